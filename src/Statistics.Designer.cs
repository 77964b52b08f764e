namespace Geo
{
    partial class Statistics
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
            this.lvStatistics = new System.Windows.Forms.ListView();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chCount = new System.Windows.Forms.ColumnHeader();
            this.chMin = new System.Windows.Forms.ColumnHeader();
            this.chMax = new System.Windows.Forms.ColumnHeader();
            this.chMean = new System.Windows.Forms.ColumnHeader();
            this.chMedian = new System.Windows.Forms.ColumnHeader();
            this.chQ1 = new System.Windows.Forms.ColumnHeader();
            this.chQ3 = new System.Windows.Forms.ColumnHeader();
            this.chStdDev = new System.Windows.Forms.ColumnHeader();
            this.lblValue = new System.Windows.Forms.Label();
            this.cbValue = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(12, 15);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(37, 13);
            this.lblValue.TabIndex = 2;
            this.lblValue.Text = "Value";
            // 
            // cbValue
            // 
            this.cbValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbValue.FormattingEnabled = true;
            this.cbValue.Items.AddRange(new object[] {
            "Diameter [mm]",
            "Area [mm2]",
            "Perimeter [mm]",
            "V/Perimeter",
            "Wadell\'s roundness",
            "Wadell\'s sphericity",
            "Riley\'s sphericity"});
            this.cbValue.Location = new System.Drawing.Point(60, 12);
            this.cbValue.Name = "cbValue";
            this.cbValue.Size = new System.Drawing.Size(170, 21);
            this.cbValue.TabIndex = 0;
            this.cbValue.SelectedIndexChanged += new System.EventHandler(this.cbValue_SelectedIndexChanged);
            // 
            // lvStatistics
            // 
            this.lvStatistics.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chType,
            this.chCount,
            this.chMin,
            this.chMax,
            this.chMean,
            this.chMedian,
            this.chQ1,
            this.chQ3,
            this.chStdDev});
            this.lvStatistics.FullRowSelect = true;
            this.lvStatistics.GridLines = true;
            this.lvStatistics.Location = new System.Drawing.Point(12, 42);
            this.lvStatistics.Name = "lvStatistics";
            this.lvStatistics.Size = new System.Drawing.Size(746, 246);
            this.lvStatistics.TabIndex = 1;
            this.lvStatistics.UseCompatibleStateImageBehavior = false;
            this.lvStatistics.View = System.Windows.Forms.View.Details;
            // 
            // chType
            // 
            this.chType.Text = "Rock type";
            this.chType.Width = 100;
            // 
            // chCount
            // 
            this.chCount.Text = "Count";
            this.chCount.Width = 50;
            // 
            // chMin
            // 
            this.chMin.Text = "Minimum";
            this.chMin.Width = 80;
            // 
            // chMax
            // 
            this.chMax.Text = "Maximum";
            this.chMax.Width = 80;
            // 
            // chMean
            // 
            this.chMean.Text = "Mean";
            this.chMean.Width = 80;
            // 
            // chMedian
            // 
            this.chMedian.Text = "Median";
            this.chMedian.Width = 80;
            // 
            // chQ1
            // 
            this.chQ1.Text = "First quartile";
            this.chQ1.Width = 80;
            // 
            // chQ3
            // 
            this.chQ3.Text = "Third quartile";
            this.chQ3.Width = 80;
            // 
            // chStdDev
            // 
            this.chStdDev.Text = "Std. deviation";
            this.chStdDev.Width = 80;
            // 
            // Statistics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 300);
            this.Controls.Add(this.cbValue);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lvStatistics);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "Statistics";
            this.Text = "Statistics";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListView lvStatistics;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.ColumnHeader chCount;
        private System.Windows.Forms.ColumnHeader chMin;
        private System.Windows.Forms.ColumnHeader chMax;
        private System.Windows.Forms.ColumnHeader chMean;
        private System.Windows.Forms.ColumnHeader chMedian;
        private System.Windows.Forms.ColumnHeader chQ1;
        private System.Windows.Forms.ColumnHeader chQ3;
        private System.Windows.Forms.ColumnHeader chStdDev;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.ComboBox cbValue;
    }
}
