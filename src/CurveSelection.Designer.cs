using System.Windows.Forms;
namespace Geo
{
    partial class CurveSelection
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CurveSelection));
            this.lvCurves = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvCurves
            // 
            this.lvCurves.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chType});
            this.lvCurves.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lvCurves.FullRowSelect = true;
            this.lvCurves.Location = new System.Drawing.Point(13, 13);
            this.lvCurves.MultiSelect = false;
            this.lvCurves.Name = "lvCurves";
            this.lvCurves.Size = new System.Drawing.Size(453, 510);
            this.lvCurves.TabIndex = 0;
            this.lvCurves.UseCompatibleStateImageBehavior = false;
            this.lvCurves.View = System.Windows.Forms.View.Details;
            this.lvCurves.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvCurves_MouseDoubleClick);
            // 
            // chName
            // 
            this.chName.Text = "Name";
            this.chName.Width = 264;
            // 
            // chType
            // 
            this.chType.Text = "Type";
            this.chType.Width = 142;
            // 
            // CurveSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(479, 535);
            this.Controls.Add(this.lvCurves);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CurveSelection";
            this.Text = "Curves";
            this.ResumeLayout(false);

        }

        #endregion

        private ListView lvCurves;
        private ColumnHeader chName;
        private ColumnHeader chType;
    }
}
