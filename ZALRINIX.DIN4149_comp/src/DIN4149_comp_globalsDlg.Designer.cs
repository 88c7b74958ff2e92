namespace ZALRINIX
{
    partial class DIN4149_comp_globalsDlg
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.RadioGroup radioGroupAlphaS;
        protected DevExpress.XtraEditors.SimpleButton infoButton;
        private DevExpress.XtraEditors.CheckEdit checkEditUseTorsionFactor;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroupAlphaS = new DevExpress.XtraEditors.RadioGroup();
            this.infoButton = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditUseTorsionFactor = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.checkCalcLoadAreas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinElementSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkWriteMquick.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupAlphaS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseTorsionFactor.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(312, 210);
            // 
            // ok
            // 
            this.ok.Location = new System.Drawing.Point(120, 210);
            // 
            // spinElementSize.Properties
            // 
            this.spinElementSize.Properties.Mask.EditMask = "N00";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(14, 74);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(428, 13);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "Schubtragfähigkeitsbeiwert alpha_s für Erdbeben nach DIN 1053-100, Abschnitt 8.9" +
                ".5.1:";
            // 
            // radioGroupAlphaS
            // 
            this.radioGroupAlphaS.Location = new System.Drawing.Point(13, 93);
            this.radioGroupAlphaS.Name = "radioGroupAlphaS";
            this.radioGroupAlphaS.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Minimum (1,125*l; 1,333*l_c)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Minimum (1,0*l; 1,0*l_c)")});
            this.radioGroupAlphaS.Size = new System.Drawing.Size(181, 52);
            this.radioGroupAlphaS.TabIndex = 4;
            this.radioGroupAlphaS.EditValueChanged += new System.EventHandler(this.radioGroupAlphaS_EditValueChanged);
            // 
            // infoButton
            // 
            this.infoButton.Cursor = System.Windows.Forms.Cursors.Help;
            this.infoButton.Image = global::ZALRINIX.Properties.Resources.information_icon_small;
            this.infoButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.infoButton.Location = new System.Drawing.Point(200, 93);
            this.infoButton.Name = "infoButton";
            this.infoButton.Size = new System.Drawing.Size(23, 21);
            this.infoButton.TabIndex = 10;
            this.infoButton.Click += new System.EventHandler(this.infoButton_Click);
            // 
            // checkEditUseTorsionFactor
            // 
            this.checkEditUseTorsionFactor.Location = new System.Drawing.Point(11, 175);
            this.checkEditUseTorsionFactor.Name = "checkEditUseTorsionFactor";
            // 
            // 
            // 
            this.checkEditUseTorsionFactor.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditUseTorsionFactor.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditUseTorsionFactor.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.checkEditUseTorsionFactor.Properties.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditUseTorsionFactor.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.checkEditUseTorsionFactor.Properties.AppearanceFocused.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditUseTorsionFactor.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.checkEditUseTorsionFactor.Properties.AppearanceReadOnly.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditUseTorsionFactor.Properties.Caption = "Erhöhungsfaktor 1,25 nach DIN 4149, Abschnitt 6.2.2.4.2(8) berücksichtigen";
            this.checkEditUseTorsionFactor.Size = new System.Drawing.Size(482, 20);
            this.checkEditUseTorsionFactor.TabIndex = 12;
            this.checkEditUseTorsionFactor.CheckedChanged += new System.EventHandler(this.checkEditUseTorsionFactor_CheckedChanged);
            // 
            // DIN4149_comp_globalsDlg
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = null;
            this.ClientSize = new System.Drawing.Size(506, 245);
            this.Controls.Add(this.checkEditUseTorsionFactor);
            this.Controls.Add(this.infoButton);
            this.Controls.Add(this.radioGroupAlphaS);
            this.Controls.Add(this.labelControl3);
            this.Name = "DIN4149_comp_globalsDlg";
            this.Text = "Einstellungen für Nachweis nach DIN 4149 in Verbindung mit DIN 1053-100";
            this.Controls.SetChildIndex(this.infoButtonElSize, 0);
            this.Controls.SetChildIndex(this.checkWriteMquick, 0);
            this.Controls.SetChildIndex(this.ok, 0);
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.checkCalcLoadAreas, 0);
            this.Controls.SetChildIndex(this.spinElementSize, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.radioGroupAlphaS, 0);
            this.Controls.SetChildIndex(this.infoButton, 0);
            this.Controls.SetChildIndex(this.checkEditUseTorsionFactor, 0);
            ((System.ComponentModel.ISupportInitialize)(this.checkCalcLoadAreas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinElementSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkWriteMquick.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupAlphaS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseTorsionFactor.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
