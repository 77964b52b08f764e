/*
 * Draws a box plot of a fixed ten-value sample. Descriptive computes the summary, and six of its
 * values go into a transparent point series. A BoxPlot series linked to that series by name draws
 * the box from them, and two rock names label the X axis.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Geo
{
    public partial class BoxPlot : Form
    {
        public BoxPlot()
        {
            InitializeComponent();
            List<string> rockName = new List<string>();
            rockName.Add("Alma");
            rockName.Add("Körte");

            double[] numbersA = new double[10] { 55.62, 45.54, 73.45, 9.73, 88.42, 45.9, 63.6, 85.1, 67.2, 23.6 };
            Descriptive da = new Descriptive(numbersA);
            // Analyze must run before the AddY calls below read da.Result.
            da.Analyze();
             
            chrBox.Legends.Clear();
            ChartArea area = new ChartArea("Area");
            chrBox.ChartAreas.Clear();
            chrBox.Series.Clear();

            for (int count = 0; count < rockName.Count; count++)
            {
                // Each label spans from (count+1)*2 down to 0, so the first name sits at 2 and the
                // second at 4.
                area.AxisX.CustomLabels.Add((count + 1) * 2, 0d, rockName[count]);
            }
            chrBox.ChartAreas.Add(area);

            Series sBoxLegend = new Series("Series2");
            sBoxLegend.ChartArea = area.Name;
            sBoxLegend.ChartType = SeriesChartType.Point;
            // Transparent, so these values feed the box without showing as separate points.
            sBoxLegend.Color = System.Drawing.Color.Transparent;
            chrBox.Series.Add(sBoxLegend);
            sBoxLegend.Points.AddY(da.Result.Min);
            sBoxLegend.Points.AddY(da.Result.Max);
            sBoxLegend.Points.AddY(da.Result.FirstQuartile);
            sBoxLegend.Points.AddY(da.Result.ThirdQuartile);
            sBoxLegend.Points.AddY(da.Result.Mean);
            sBoxLegend.Points.AddY(da.Result.Median);

            Series sBox = new Series("BoxPlot");
            sBox.ChartArea = area.Name;
            sBox.ChartType = SeriesChartType.BoxPlot;
            // Refers to sBoxLegend by its name, so renaming one series means renaming the other
            // reference too.
            sBox["BoxPlotSeries"] = "Series2";
            sBox["BoxPlotShowAverage"] = "true";
            sBox["BoxPlotShowMedian"] = "true";
            sBox["BoxPlotWhiskerPercentile"] = "0"; // 0 - maximum min and max value
            chrBox.Series.Add(sBox);
        }

        private void chrBox_Customize(object sender, EventArgs e)
        {
            // Sets the box-plot points' x values to 10, 20, 30 and so on, in point order.
            int number = 10;
            // Change x value of the datapoints
            foreach (DataPoint dataPoint in chrBox.Series["BoxPlot"].Points)
            {
                dataPoint.XValue = number;
                number += 10;
            }
        }
    }
}
