/*
 * Designer half of the NewCurve dialog, which lays out a fixed tool window with a name text box, a
 * rock type combo box and Add and Cancel buttons wired to the click handlers, and disposes the
 * component container when the form is disposed.
 */
namespace Geo
{
    partial class NewCurve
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewCurve));
            this.lblCurveName = new System.Windows.Forms.Label();
            this.txbCurveName = new System.Windows.Forms.TextBox();
            this.btnNewCurve = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cbRockType = new System.Windows.Forms.ComboBox();
            this.lblCurveType = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCurveName
            // 
            this.lblCurveName.AutoSize = true;
            this.lblCurveName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblCurveName.Location = new System.Drawing.Point(25, 23);
            this.lblCurveName.Name = "lblCurveName";
            this.lblCurveName.Size = new System.Drawing.Size(45, 16);
            this.lblCurveName.TabIndex = 7;
            this.lblCurveName.Text = "Name";
            // 
            // txbCurveName
            // 
            this.txbCurveName.Location = new System.Drawing.Point(76, 22);
            this.txbCurveName.Name = "txbCurveName";
            this.txbCurveName.Size = new System.Drawing.Size(170, 20);
            this.txbCurveName.TabIndex = 6;
            // 
            // btnNewCurve
            // 
            this.btnNewCurve.Location = new System.Drawing.Point(28, 96);
            this.btnNewCurve.Name = "btnNewCurve";
            this.btnNewCurve.Size = new System.Drawing.Size(100, 30);
            this.btnNewCurve.TabIndex = 5;
            this.btnNewCurve.Text = "Add";
            this.btnNewCurve.UseVisualStyleBackColor = true;
            this.btnNewCurve.Click += new System.EventHandler(this.btnNewCurve_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(146, 96);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cbRockType
            // 
            this.cbRockType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRockType.FormattingEnabled = true;
            this.cbRockType.Location = new System.Drawing.Point(76, 48);
            this.cbRockType.Name = "cbRockType";
            this.cbRockType.Size = new System.Drawing.Size(170, 21);
            this.cbRockType.TabIndex = 9;
            // 
            // lblCurveType
            // 
            this.lblCurveType.AutoSize = true;
            this.lblCurveType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblCurveType.Location = new System.Drawing.Point(25, 49);
            this.lblCurveType.Name = "lblCurveType";
            this.lblCurveType.Size = new System.Drawing.Size(40, 16);
            this.lblCurveType.TabIndex = 10;
            this.lblCurveType.Text = "Type";
            // 
            // NewCurve
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 138);
            this.Controls.Add(this.lblCurveType);
            this.Controls.Add(this.cbRockType);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblCurveName);
            this.Controls.Add(this.txbCurveName);
            this.Controls.Add(this.btnNewCurve);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "NewCurve";
            this.Text = "Add curve";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblCurveName;
        protected System.Windows.Forms.TextBox txbCurveName;
        protected System.Windows.Forms.Button btnNewCurve;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// The DropDownList style lets the user pick only a listed rock name, which the Add handler
        /// then matches against the board's rocks.
        /// </summary>
        protected System.Windows.Forms.ComboBox cbRockType;
        private System.Windows.Forms.Label lblCurveType;
    }
}
