namespace Geo
{
    partial class BoxPlot
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            this.chrBox = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.chrBox)).BeginInit();
            this.SuspendLayout();
            // 
            // chrBox
            // 
            chartArea1.Name = "ChartArea1";
            this.chrBox.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chrBox.Legends.Add(legend1);
            this.chrBox.Location = new System.Drawing.Point(143, 12);
            this.chrBox.Name = "chrBox";
            this.chrBox.Size = new System.Drawing.Size(751, 479);
            this.chrBox.TabIndex = 0;
            this.chrBox.Text = "Quartiles";
            // 
            // BoxPlot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(906, 522);
            this.Controls.Add(this.chrBox);
            this.Name = "BoxPlot";
            this.Text = "BoxPlot";
            ((System.ComponentModel.ISupportInitialize)(this.chrBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataVisualization.Charting.Chart chrBox;
    }
}
