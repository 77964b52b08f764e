using System.Windows.Forms;
namespace Geo
{
    partial class EditRock
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView lvRockTypes;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.ColumnHeader chColor;
        private System.Windows.Forms.TextBox txbEdit;
        private System.Windows.Forms.Label lblNewType;
        private System.Windows.Forms.TextBox txbNewType;
        private System.Windows.Forms.TextBox txbNewColor;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnSave;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditRock));
            this.lvRockTypes = new System.Windows.Forms.ListView();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chColor = new System.Windows.Forms.ColumnHeader();
            this.txbEdit = new System.Windows.Forms.TextBox();
            this.lblNewType = new System.Windows.Forms.Label();
            this.txbNewType = new System.Windows.Forms.TextBox();
            this.txbNewColor = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.btnCcolor = new System.Windows.Forms.Button();
            this.gbAddType = new System.Windows.Forms.GroupBox();
            this.gbAddType.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvRockTypes
            // 
            this.lvRockTypes.BackColor = System.Drawing.SystemColors.Window;
            this.lvRockTypes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chType,
            this.chColor});
            this.lvRockTypes.ForeColor = System.Drawing.SystemColors.MenuText;
            this.lvRockTypes.Location = new System.Drawing.Point(12, 12);
            this.lvRockTypes.Name = "lvRockTypes";
            this.lvRockTypes.Size = new System.Drawing.Size(240, 289);
            this.lvRockTypes.TabIndex = 0;
            this.lvRockTypes.UseCompatibleStateImageBehavior = false;
            this.lvRockTypes.View = System.Windows.Forms.View.Details;
            this.lvRockTypes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvRockTypes_KeyDown);
            this.lvRockTypes.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvRockTypes_MouseDoubleClick);
            // 
            // chType
            // 
            this.chType.Text = "Type";
            this.chType.Width = 100;
            // 
            // chColor
            // 
            this.chColor.Text = "Colour";
            this.chColor.Width = 100;
            // 
            // txbEdit
            // 
            this.txbEdit.Location = new System.Drawing.Point(12, 12);
            this.txbEdit.Name = "txbEdit";
            this.txbEdit.Size = new System.Drawing.Size(100, 20);
            this.txbEdit.TabIndex = 1;
            this.txbEdit.Visible = false;
            this.txbEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbEdit_KeyDown);
            this.txbEdit.LostFocus += new System.EventHandler(this.txbEdit_LostFocus);
            // 
            // lblNewType
            // 
            this.lblNewType.AutoSize = true;
            this.lblNewType.Location = new System.Drawing.Point(6, 29);
            this.lblNewType.Name = "lblNewType";
            this.lblNewType.Size = new System.Drawing.Size(35, 13);
            this.lblNewType.TabIndex = 2;
            this.lblNewType.Text = "Name";
            // 
            // txbNewType
            // 
            this.txbNewType.Location = new System.Drawing.Point(58, 26);
            this.txbNewType.Name = "txbNewType";
            this.txbNewType.Size = new System.Drawing.Size(130, 20);
            this.txbNewType.TabIndex = 4;
            // 
            // txbNewColor
            // 
            this.txbNewColor.Enabled = false;
            this.txbNewColor.Location = new System.Drawing.Point(9, 64);
            this.txbNewColor.Name = "txbNewColor";
            this.txbNewColor.Size = new System.Drawing.Size(32, 20);
            this.txbNewColor.TabIndex = 5;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(88, 101);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(100, 30);
            this.btnAdd.TabIndex = 6;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(286, 271);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(198, 30);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCcolor
            // 
            this.btnCcolor.Location = new System.Drawing.Point(58, 61);
            this.btnCcolor.Name = "btnCcolor";
            this.btnCcolor.Size = new System.Drawing.Size(130, 25);
            this.btnCcolor.TabIndex = 8;
            this.btnCcolor.Text = "Select colour";
            this.btnCcolor.UseVisualStyleBackColor = true;
            this.btnCcolor.Click += new System.EventHandler(this.btnCcolor_Click);
            // 
            // gbAddType
            // 
            this.gbAddType.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gbAddType.Controls.Add(this.txbNewType);
            this.gbAddType.Controls.Add(this.btnCcolor);
            this.gbAddType.Controls.Add(this.lblNewType);
            this.gbAddType.Controls.Add(this.btnAdd);
            this.gbAddType.Controls.Add(this.txbNewColor);
            this.gbAddType.Location = new System.Drawing.Point(286, 12);
            this.gbAddType.Name = "gbAddType";
            this.gbAddType.Size = new System.Drawing.Size(198, 137);
            this.gbAddType.TabIndex = 9;
            this.gbAddType.TabStop = false;
            this.gbAddType.Text = "Add new type";
            // 
            // EditRock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(496, 313);
            this.Controls.Add(this.gbAddType);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txbEdit);
            this.Controls.Add(this.lvRockTypes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EditRock";
            this.Text = "Rock types";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditRock_FormClosing);
            this.gbAddType.ResumeLayout(false);
            this.gbAddType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public int selCol;
        private ColorDialog colorDialog1;
        private Button btnCcolor;
        private GroupBox gbAddType;
    }
}
