namespace Geo
{
    partial class Roundness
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
            this.lvRoundness = new System.Windows.Forms.ListView();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chVeryAngular = new System.Windows.Forms.ColumnHeader();
            this.chAngular = new System.Windows.Forms.ColumnHeader();
            this.chSubAngular = new System.Windows.Forms.ColumnHeader();
            this.chSubRounded = new System.Windows.Forms.ColumnHeader();
            this.chRounded = new System.Windows.Forms.ColumnHeader();
            this.chWellRounded = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvRoundness
            // 
            this.lvRoundness.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chType,
            this.chVeryAngular,
            this.chAngular,
            this.chSubAngular,
            this.chSubRounded,
            this.chRounded,
            this.chWellRounded});
            this.lvRoundness.FullRowSelect = true;
            this.lvRoundness.GridLines = true;
            this.lvRoundness.Location = new System.Drawing.Point(12, 12);
            this.lvRoundness.Name = "lvRoundness";
            this.lvRoundness.Size = new System.Drawing.Size(636, 276);
            this.lvRoundness.TabIndex = 1;
            this.lvRoundness.UseCompatibleStateImageBehavior = false;
            this.lvRoundness.View = System.Windows.Forms.View.Details;
            // 
            // chType
            // 
            this.chType.Text = "Rock type";
            this.chType.Width = 100;
            // 
            // chVeryAngular
            // 
            this.chVeryAngular.Text = "Very angular";
            this.chVeryAngular.Width = 85;
            // 
            // chAngular
            // 
            this.chAngular.Text = "Angular";
            this.chAngular.Width = 85;
            // 
            // chSubAngular
            // 
            this.chSubAngular.Text = "Sub-angular";
            this.chSubAngular.Width = 85;
            // 
            // chSubRounded
            // 
            this.chSubRounded.Text = "Sub-rounded";
            this.chSubRounded.Width = 85;
            // 
            // chRounded
            // 
            this.chRounded.Text = "Rounded";
            this.chRounded.Width = 85;
            // 
            // chWellRounded
            // 
            this.chWellRounded.Text = "Well rounded";
            this.chWellRounded.Width = 85;
            // 
            // Roundness
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 300);
            this.Controls.Add(this.lvRoundness);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "Roundness";
            this.Text = "Roundness";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView lvRoundness;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.ColumnHeader chVeryAngular;
        private System.Windows.Forms.ColumnHeader chAngular;
        private System.Windows.Forms.ColumnHeader chSubAngular;
        private System.Windows.Forms.ColumnHeader chSubRounded;
        private System.Windows.Forms.ColumnHeader chRounded;
        private System.Windows.Forms.ColumnHeader chWellRounded;
    }
}
