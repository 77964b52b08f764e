namespace Geo
{
    partial class Rate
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
            this.lvRate = new System.Windows.Forms.ListView();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chT1 = new System.Windows.Forms.ColumnHeader();
            this.chT2 = new System.Windows.Forms.ColumnHeader();
            this.chT3 = new System.Windows.Forms.ColumnHeader();
            this.chT4 = new System.Windows.Forms.ColumnHeader();
            this.chT5 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvRate
            // 
            this.lvRate.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chType,
            this.chT1,
            this.chT2,
            this.chT3,
            this.chT4,
            this.chT5});
            this.lvRate.FullRowSelect = true;
            this.lvRate.GridLines = true;
            this.lvRate.Location = new System.Drawing.Point(12, 12);
            this.lvRate.Name = "lvRate";
            this.lvRate.Size = new System.Drawing.Size(576, 276);
            this.lvRate.TabIndex = 1;
            this.lvRate.UseCompatibleStateImageBehavior = false;
            this.lvRate.View = System.Windows.Forms.View.Details;
            // 
            // chType
            // 
            this.chType.Text = "Rock type";
            this.chType.Width = 100;
            // 
            // chT1
            // 
            this.chT1.Text = "< 4 mm [%]";
            this.chT1.Width = 90;
            // 
            // chT2
            // 
            this.chT2.Text = "4 - 8 mm [%]";
            this.chT2.Width = 90;
            // 
            // chT3
            // 
            this.chT3.Text = "8 - 16 mm [%]";
            this.chT3.Width = 90;
            // 
            // chT4
            // 
            this.chT4.Text = "16 - 32 mm [%]";
            this.chT4.Width = 90;
            // 
            // chT5
            // 
            this.chT5.Text = "32 mm < [%]";
            this.chT5.Width = 90;
            // 
            // Rate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.Controls.Add(this.lvRate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "Rate";
            this.Text = "Quantitative composition";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView lvRate;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.ColumnHeader chT1;
        private System.Windows.Forms.ColumnHeader chT2;
        private System.Windows.Forms.ColumnHeader chT3;
        private System.Windows.Forms.ColumnHeader chT4;
        private System.Windows.Forms.ColumnHeader chT5;
    }
}
