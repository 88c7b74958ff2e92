namespace ZALRINIX
{
    partial class AboutBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox info;
        private System.Windows.Forms.Button close;
        private System.Windows.Forms.PictureBox logo;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxModules;
        private ScrollBox scrollBox1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutBox));
            this.info = new System.Windows.Forms.TextBox();
            this.close = new System.Windows.Forms.Button();
            this.logo = new System.Windows.Forms.PictureBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.checkedListBoxModules = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.scrollBox1 = new ZALRINIX.ScrollBox();

            ((System.ComponentModel.ISupportInitialize)(this.logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxModules)).BeginInit();
            this.SuspendLayout();

            // 
            // info
            // 
            this.info.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.info.Location = new System.Drawing.Point(12, 12);
            this.info.Multiline = true;
            this.info.Name = "info";
            this.info.ReadOnly = true;
            this.info.Size = new System.Drawing.Size(451, 244);
            this.info.TabIndex = 1;
            this.info.Text = resources.GetString("info.Text");
            // 
            // close
            // 
            this.close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.close.Location = new System.Drawing.Point(372, 403);
            this.close.Name = "close";
            this.close.Size = new System.Drawing.Size(75, 23);
            this.close.TabIndex = 0;
            this.close.Text = "Schließen";
            this.close.UseVisualStyleBackColor = true;
            // 
            // logo
            // 
            this.logo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.logo.Image = ZALRINIX.Properties.Resources.sdalogo;
            this.logo.InitialImage = null;
            this.logo.Location = new System.Drawing.Point(12, 385);
            this.logo.Name = "logo";
            this.logo.Size = new System.Drawing.Size(76, 50);
            this.logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.logo.TabIndex = 0;
            this.logo.TabStop = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(132, 262);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(81, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Modul-Übersicht:";
            // 
            // checkedListBoxModules
            // 
            this.checkedListBoxModules.Enabled = false;
            this.checkedListBoxModules.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("DIN 4149 - Vereinfachter Nachweis"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("DIN 4149 - DIN 1053-100 (2D)"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("DIN 4149 - DIN 1053-100 (3D)")});
            this.checkedListBoxModules.Location = new System.Drawing.Point(47, 281);
            this.checkedListBoxModules.Name = "checkedListBoxModules";
            this.checkedListBoxModules.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.checkedListBoxModules.Size = new System.Drawing.Size(381, 95);
            this.checkedListBoxModules.TabIndex = 3;

            // 
            // scrollBox1
            // 
            this.scrollBox1.angle = 175F;
            this.scrollBox1.BackColor = System.Drawing.SystemColors.ControlText;
            this.scrollBox1.BackgroundImage = null;
            this.scrollBox1.endColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(167)))));
            this.scrollBox1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scrollBox1.LineSpacing = 20;
            this.scrollBox1.Location = new System.Drawing.Point(12, 12);
            this.scrollBox1.Margin = new System.Windows.Forms.Padding(0);
            this.scrollBox1.Name = "scrollBox1";
            this.scrollBox1.ScrollingStep = 1;
            this.scrollBox1.ScrollingTime = 10;
            this.scrollBox1.Size = new System.Drawing.Size(451, 244);
            this.scrollBox1.startColor = System.Drawing.Color.RoyalBlue;
            this.scrollBox1.TabIndex = 4;
            this.scrollBox1.TabStop = false;
            this.scrollBox1.Visible = false;
            this.scrollBox1.XMargin = 0;
            this.scrollBox1.YMargin = 0;
            this.scrollBox1.YOffset = 0;
			
			// 
            // AboutBox
            //
            this.AcceptButton = this.close;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(475, 447);
            this.Controls.Add(this.scrollBox1);
            this.Controls.Add(this.checkedListBoxModules);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.close);
            this.Controls.Add(this.info);
            this.Controls.Add(this.logo);

            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Über ZALRINIX";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AboutBox_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxModules)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
