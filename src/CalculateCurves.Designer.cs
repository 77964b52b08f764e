namespace Geo
{
    partial class CalculateCurves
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
            this.lvResults = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chL = new System.Windows.Forms.ColumnHeader();
            this.chD = new System.Windows.Forms.ColumnHeader();
            this.chConvexC = new System.Windows.Forms.ColumnHeader();
            this.chConcaveC = new System.Windows.Forms.ColumnHeader();
            this.chStraightC = new System.Windows.Forms.ColumnHeader();
            this.chArea = new System.Windows.Forms.ColumnHeader();
            this.chVP = new System.Windows.Forms.ColumnHeader();
            this.chWaddellR = new System.Windows.Forms.ColumnHeader();
            this.chRileyS = new System.Windows.Forms.ColumnHeader();
            this.chWaddellS = new System.Windows.Forms.ColumnHeader();
            this.btnCPV = new System.Windows.Forms.Button();
            this.btnRate = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnStatistics = new System.Windows.Forms.Button();
            this.btnRound = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvResults
            // 
            this.lvResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chType,
            this.chD,
            this.chArea,
            this.chL,
            this.chConvexC,
            this.chConcaveC,
            this.chStraightC,
            this.chVP,
            this.chWaddellR,
            this.chWaddellS,
            this.chRileyS});
            this.lvResults.FullRowSelect = true;
            this.lvResults.GridLines = true;
            this.lvResults.Location = new System.Drawing.Point(12, 58);
            this.lvResults.Name = "lvResults";
            this.lvResults.Size = new System.Drawing.Size(965, 500);
            this.lvResults.TabIndex = 1;
            this.lvResults.UseCompatibleStateImageBehavior = false;
            this.lvResults.View = System.Windows.Forms.View.Details;
            this.lvResults.VirtualListSize = 10;
            // 
            // chName
            // 
            this.chName.Text = "Name";
            // 
            // chType
            // 
            this.chType.Text = "Rock type";
            this.chType.Width = 80;
            // 
            // chL
            // 
            this.chL.DisplayIndex = 2;
            this.chL.Text = "Perimeter [mm]";
            this.chL.Width = 100;
            // 
            // chD
            // 
            this.chD.DisplayIndex = 3;
            this.chD.Text = "Diameter [mm]";
            // 
            // chConvexC
            // 
            this.chConvexC.DisplayIndex = 4;
            this.chConvexC.Text = "Convex (V) [mm]";
            this.chConvexC.Width = 71;
            // 
            // chConcaveC
            // 
            this.chConcaveC.DisplayIndex = 5;
            this.chConcaveC.Text = "Concave (C) [mm]";
            this.chConcaveC.Width = 71;
            // 
            // chStraightC
            // 
            this.chStraightC.DisplayIndex = 6;
            this.chStraightC.Text = "Straight (P) [mm]";
            this.chStraightC.Width = 75;
            // 
            // chArea
            // 
            this.chArea.DisplayIndex = 7;
            this.chArea.Text = "Area [mm2]";
            // 
            // chVP
            // 
            this.chVP.Text = "V/Perimeter";
            this.chVP.Width = 80;
            // 
            // chWaddellR
            // 
            this.chWaddellR.Text = "Wadell\'s roundness";
            this.chWaddellR.Width = 90;
            // 
            // chRileyS
            // 
            this.chRileyS.DisplayIndex = 10;
            this.chRileyS.Text = "Riley\'s sphericity";
            this.chRileyS.Width = 90;
            // 
            // chWaddellS
            // 
            this.chWaddellS.DisplayIndex = 11;
            this.chWaddellS.Text = "Wadell\'s sphericity";
            this.chWaddellS.Width = 90;
            // 
            // btnCPV
            // 
            this.btnCPV.Location = new System.Drawing.Point(168, 12);
            this.btnCPV.Name = "btnCPV";
            this.btnCPV.Size = new System.Drawing.Size(150, 40);
            this.btnCPV.TabIndex = 2;
            this.btnCPV.Text = "CPV";
            this.btnCPV.UseVisualStyleBackColor = true;
            this.btnCPV.Click += new System.EventHandler(this.btnCPV_Click);
            // 
            // btnRate
            // 
            this.btnRate.Location = new System.Drawing.Point(324, 12);
            this.btnRate.Name = "btnRate";
            this.btnRate.Size = new System.Drawing.Size(150, 40);
            this.btnRate.TabIndex = 3;
            this.btnRate.Text = "Quantitative composition";
            this.btnRate.UseVisualStyleBackColor = true;
            this.btnRate.Click += new System.EventHandler(this.btnRate_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(827, 32);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(150, 20);
            this.btnCopy.TabIndex = 5;
            this.btnCopy.Text = "Copy to clipboard";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnStatistics
            // 
            this.btnStatistics.Location = new System.Drawing.Point(12, 12);
            this.btnStatistics.Name = "btnStatistics";
            this.btnStatistics.Size = new System.Drawing.Size(150, 40);
            this.btnStatistics.TabIndex = 6;
            this.btnStatistics.Text = "Statistics";
            this.btnStatistics.UseVisualStyleBackColor = true;
            this.btnStatistics.Click += new System.EventHandler(this.btnStatistics_Click);
            // 
            // btnRound
            // 
            this.btnRound.Location = new System.Drawing.Point(480, 12);
            this.btnRound.Name = "btnRound";
            this.btnRound.Size = new System.Drawing.Size(150, 40);
            this.btnRound.TabIndex = 7;
            this.btnRound.Text = "Roundness";
            this.btnRound.UseVisualStyleBackColor = true;
            this.btnRound.Click += new System.EventHandler(this.btnRound_Click);
            // 
            // CalculateCurves
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(989, 571);
            this.Controls.Add(this.btnRound);
            this.Controls.Add(this.btnStatistics);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnRate);
            this.Controls.Add(this.btnCPV);
            this.Controls.Add(this.lvResults);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "CalculateCurves";
            this.Text = "Results";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView lvResults;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.ColumnHeader chL;
        private System.Windows.Forms.ColumnHeader chD;
        private System.Windows.Forms.ColumnHeader chConvexC;
        private System.Windows.Forms.ColumnHeader chConcaveC;
        private System.Windows.Forms.ColumnHeader chStraightC;
        private System.Windows.Forms.ColumnHeader chArea;
        private System.Windows.Forms.Button btnCPV;
        private System.Windows.Forms.Button btnRate;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.ColumnHeader chVP;
        private System.Windows.Forms.ColumnHeader chWaddellR;
        private System.Windows.Forms.ColumnHeader chRileyS;
        private System.Windows.Forms.ColumnHeader chWaddellS;
        private System.Windows.Forms.Button btnStatistics;
        private System.Windows.Forms.Button btnRound;
    }
}
