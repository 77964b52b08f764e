/*
 * Computes summary statistics of a sample into a DescriptiveResult. The data is given to the
 * constructor, and Analyze must run before Result is read; the parameterless constructor leaves
 * data null, so Analyze then throws. Analyze makes two passes over the data for sums and central
 * moments. It then sorts a copy and takes quartiles through the interpolating percentile, which
 * Result.Percentile also uses on the copy it keeps.
 */
using System;

namespace Geo
{
    public class Descriptive
    {
        public Descriptive()
        {
        }

        public Descriptive(double[] dataVariable)
        {
            // The reference is kept; Analyze reads it and sorts only a copy.
            this.data = dataVariable;
        }

        private double[] data, sortedData;

        /// <summary>
        /// Reused by each Analyze call, which overwrites its fields.
        /// </summary>
        public DescriptiveResult Result = new DescriptiveResult();

        public void Analyze()
        {
            Result.Count = 0;
            Result.Mean = Result.Range = Result.Max = Result.Min = Result.Sum = Result.Variance = Result.StdDev = 0.0F;
            double A = 0;
            double B = 0;
            double[] X2 = new double[data.Length];
            double TempLogSum = 0;
            double TempInverse = 0;

            for (int i = 0; i < data.Length; i++)
            {
                if (i == 0)
                {
                    Result.Min = data[i];
                    Result.Max = data[i];
                    Result.Mean = data[i];
                    Result.Range = 0;
                }
                else
                {
                    if (data[i] < Result.Min)
                        Result.Min = data[i];
                    if (data[i] > Result.Max)
                        Result.Max = data[i];
                }
                Result.Sum += data[i];
                X2[i] = Math.Pow(data[i], 2);
                A += X2[i];
                // The logarithms are summed, as a running product overflows on a long sample.
                TempLogSum = TempLogSum + Math.Log(data[i]);
                // A zero value makes the inverse sum infinite and HarmonicMean 0, and it also
                // makes GeometricMean 0; a negative value makes GeometricMean NaN.
                TempInverse = TempInverse + (1 / data[i]);
            }
            // An empty array passes both loops but throws IndexOutOfRangeException at the
            // quartiles.
            Result.Count = (uint)data.Length;
            double n = Result.Count;
            Result.Mean = Result.Sum / n;
            Result.GeometricMean = Math.Exp(TempLogSum / n);
            Result.HarmonicMean = 1 / (TempInverse / n);
            Result.Range = Result.Max - Result.Min;

            double TempAbsoluteSum = 0;
            double TempDeviationSquare = 0;
            double TempDeviationCube = 0;
            double TempDeviationQuart = 0;

            for (int i = 0; i < data.Length; i++)
            {
                double TempDeviation = data[i] - Result.Mean;
                double TempDeviationSQ1 = TempDeviation * TempDeviation;
                double TempDeviationSQ2 = TempDeviationSQ1 * TempDeviation;
                double TempDeviationSQ3 = TempDeviationSQ2 * TempDeviation;

                TempAbsoluteSum += Math.Abs(TempDeviation);
                TempDeviationSquare += TempDeviationSQ1;
                TempDeviationCube += TempDeviationSQ2;
                TempDeviationQuart += TempDeviationSQ3;
            }

            Result.SumOfError = TempAbsoluteSum;
            Result.SumOfErrorSquare = TempDeviationSquare;
            B = TempDeviationSquare;

            // Sample variance with n - 1; a single value gives 0 / 0, so NaN.
            Result.Variance = B / (Result.Count - 1d);
            Result.StdDev = Math.Sqrt(Result.Variance);

            double TempSkewness = 0;
            for (int i = 0; i < data.Length; i++)
            {
                TempSkewness += Math.Pow((data[i] - Result.Mean) / Result.StdDev, 3);
            }
            // Adjusted skewness: n / ((n - 1)(n - 2)) times the sum of cubed z-scores, which needs
            // at least three values.
            Result.Skewness = (n / (n - 1) / (n - 2)) * TempSkewness;

            double TempVariance = Math.Pow(B, 2);
            // The fourth-power sum is divided by B squared rather than by the squared variance,
            // and the (n + 1)n(n - 1) / ((n - 2)(n - 3)) factor balances this, giving the usual
            // sample excess kurtosis; it needs at least four values.
            Result.Kurtosis = ((n + 1) * n * (n - 1) / ((n - 2) * (n - 3)) * (TempDeviationQuart / TempVariance)) - 3 * Math.Pow((n - 1), 2) / ((n - 2) * (n - 3));
            sortedData = new double[data.Length];
            data.CopyTo(sortedData, 0);
            // Result gets its own sorted copy, so Percentile works after this call.
            Array.Sort(sortedData);
            Result.sortedData = new double[data.Length];
            sortedData.CopyTo(Result.sortedData, 0);

            // Első és 3. kvartilis kiszámítása - kvázi kivezetés a dobozból.
            Result.FirstQuartile = percentile(sortedData, 25);
            Result.ThirdQuartile = percentile(sortedData, 75);
            Result.Median = percentile(sortedData, 50); // Medián, már elvileg megvan.
            // Q3 minus Q1, computed again rather than read from the fields set above.
            Result.IQR = percentile(sortedData, 75) - percentile(sortedData, 25); // Ez meg csak önszórakoztatás.
        }

        /// <summary>
        /// Percentile computation.
        /// </summary>
        /// <param name="sortedData">The sorted sample.</param> 
        /// <param name="p">The percentile, from 0 to 100.</param>
        /// <returns>The interpolated value at the given percentile.</returns>
        internal static double percentile(
             double[] sortedData, double p)
        {
            // algoritmus Source: Wikipedia

            if (p >= 100.0d || sortedData.Length == 1) return sortedData[sortedData.Length - 1];

            // position only picks the branch; n is the 1-based rank p/100 × (N - 1) + 1. E.g. the
            // ten BoxPlot values at p = 25 give position 2.75 and n = 3.25, so 45.54 + 0.25 ×
            // (45.9 − 45.54) = 45.63.
            double position = (sortedData.Length + 1) * p / 100;
            double leftNumber = 0.0d, rightNumber = 0.0d;

            double n = p / 100d * (sortedData.Length - 1) + 1d;

            if (position >= 1)
            {
                leftNumber = sortedData[(int)Math.Floor(n) - 1];
                rightNumber = sortedData[(int)Math.Floor(n)];
            }
            else
            {
                leftNumber = sortedData[0]; // first data
                rightNumber = sortedData[1]; // second data
            }

            if (leftNumber == rightNumber)
                return leftNumber;
            else
            {
                    // The fractional part of the rank weights the step toward the right neighbour.
                    double part = n - Math.Floor(n);
                    return leftNumber + part * (rightNumber - leftNumber);
            }
        }
    }

    public class DescriptiveResult
    {
        /// <summary>
        /// Set by Analyze; calling Percentile before that meets a null array.
        /// </summary>
        internal double[] sortedData;

        public uint Count;
        public double Sum;
        public double Mean;
        public double GeometricMean;
        public double HarmonicMean;
        public double Min, Max, Range;
        public double Variance, StdDev;
        public double Skewness, Kurtosis;
        public double IQR, Median, FirstQuartile, ThirdQuartile;

        internal double SumOfError;
        internal double SumOfErrorSquare;


        public DescriptiveResult()
        {
        }

      
        /// <summary>
        /// Needs a prior Analyze on the owning Descriptive, since it reads the sorted copy.
        /// </summary>
        public double Percentile(double percent)
        {
            return Descriptive.percentile(this.sortedData, percent);
        }
    }
}
