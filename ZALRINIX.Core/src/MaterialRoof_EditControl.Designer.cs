namespace ZALRINIX
{
    public partial class MaterialRoof_EditControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.loadGroup2 = new DevExpress.XtraEditors.GroupControl();
            this.buttonEdit_psi0_2 = new DevExpress.XtraEditors.ButtonEdit();
            this.useSecondLLCheck = new DevExpress.XtraEditors.CheckEdit();
            this.slabWeightCoefficient2 = new DevExpress.XtraEditors.ButtonEdit();
            this.liveLoad2 = new DevExpress.XtraEditors.ButtonEdit();
            this.selfWeightRoof = new DevExpress.XtraEditors.TextEdit();
            this.labelkNRoof = new System.Windows.Forms.Label();
            this.labelSWRoof = new DevExpress.XtraEditors.LabelControl();
            this.floorInfo = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.thickness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selfWeight1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slabWeightCoefficient1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadGroup1)).BeginInit();
            this.loadGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selfWeight2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_psi0_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loadGroup2)).BeginInit();
            this.loadGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_psi0_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.useSecondLLCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slabWeightCoefficient2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selfWeightRoof.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // thickness
            //
            this.thickness.Properties.Mask.EditMask = "N00";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(6, 110);
            this.labelControl4.Size = new System.Drawing.Size(67, 26);
            this.labelControl4.TabIndex = 14;
            this.labelControl4.Text = "Eigengewicht\r\nDeckenplatte:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(6, 202);
            this.labelControl3.Size = new System.Drawing.Size(123, 13);
            this.labelControl3.TabIndex = 18;
            this.labelControl3.Text = "Verkehrslast(en) [kN/m²]:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(6, 229);
            this.labelControl1.TabIndex = 19;
            // 
            // selfWeight1
            // 
            this.selfWeight1.Properties.Appearance.Options.UseTextOptions = true;
            this.selfWeight1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.selfWeight1.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.selfWeight1.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.selfWeight1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.selfWeight1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.selfWeight1.Properties.DisplayFormat.FormatString = "f1";
            this.selfWeight1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.selfWeight1.Properties.EditFormat.FormatString = "f1";
            this.selfWeight1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.selfWeight1.TabIndex = 2;
            // 
            // label13
            // 
            this.label13.TabIndex = 15;
            // 
            // liveLoad1
            // 
            this.liveLoad1.Properties.Appearance.Options.UseTextOptions = true;
            this.liveLoad1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.liveLoad1.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.liveLoad1.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.liveLoad1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.liveLoad1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.liveLoad1.Properties.DisplayFormat.FormatString = "f2";
            this.liveLoad1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.liveLoad1.Properties.EditFormat.FormatString = "f2";
            this.liveLoad1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // slabWeightCoefficient1
            // 
            this.slabWeightCoefficient1.Properties.Appearance.Options.UseTextOptions = true;
            this.slabWeightCoefficient1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.slabWeightCoefficient1.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.slabWeightCoefficient1.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.slabWeightCoefficient1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.slabWeightCoefficient1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.slabWeightCoefficient1.Properties.DisplayFormat.FormatString = "f1";
            this.slabWeightCoefficient1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.slabWeightCoefficient1.Properties.EditFormat.FormatString = "f1";
            this.slabWeightCoefficient1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // loadGroup1
            // 
            this.loadGroup1.AppearanceCaption.Options.UseTextOptions = true;
            this.loadGroup1.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.loadGroup1.Location = new System.Drawing.Point(135, 176);
            this.loadGroup1.TabIndex = 7;
            this.loadGroup1.Text = "1 (Decke)";
            // 
            // selfWeight2
            // 
            this.selfWeight2.Properties.Appearance.Options.UseTextOptions = true;
            this.selfWeight2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.selfWeight2.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.selfWeight2.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.selfWeight2.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.selfWeight2.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.selfWeight2.Properties.DisplayFormat.FormatString = "f1";
            this.selfWeight2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.selfWeight2.Properties.EditFormat.FormatString = "f1";
            this.selfWeight2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.selfWeight2.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.TabIndex = 16;
            // 
            // buttonEdit_psi0_1
            // 
            this.buttonEdit_psi0_1.Properties.Appearance.Options.UseTextOptions = true;
            this.buttonEdit_psi0_1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.buttonEdit_psi0_1.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.buttonEdit_psi0_1.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.buttonEdit_psi0_1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.buttonEdit_psi0_1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.buttonEdit_psi0_1.Properties.DisplayFormat.FormatString = "f1";
            this.buttonEdit_psi0_1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.buttonEdit_psi0_1.Properties.EditFormat.FormatString = "f1";
            this.buttonEdit_psi0_1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(6, 255);
            // 
            // labelControl2
            // 
            this.labelControl2.TabIndex = 10;
            // 
            // propertyGroup
            //
            this.propertyGroup.Controls.Add(this.floorInfo);		
            this.propertyGroup.Controls.Add(this.selfWeightRoof);
            this.propertyGroup.Controls.Add(this.labelkNRoof);
            this.propertyGroup.Controls.Add(this.labelSWRoof);		
            this.propertyGroup.Controls.Add(this.loadGroup2);
            this.propertyGroup.Size = new System.Drawing.Size(302, 393);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl5, 0);
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelmm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.thickness, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl3, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl4, 0);
            this.propertyGroup.Controls.SetChildIndex(this.label13, 0);
            this.propertyGroup.Controls.SetChildIndex(this.selfWeight1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.loadGroup1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.selfWeight2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.label1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.loadGroup2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelSWRoof, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelkNRoof, 0);
            this.propertyGroup.Controls.SetChildIndex(this.selfWeightRoof, 0);
            this.propertyGroup.Controls.SetChildIndex(this.floorInfo, 0);
            // 
            // loadGroup2
            // 
            this.loadGroup2.AppearanceCaption.Options.UseTextOptions = true;
            this.loadGroup2.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.loadGroup2.Controls.Add(this.buttonEdit_psi0_2);
            this.loadGroup2.Controls.Add(this.useSecondLLCheck);
            this.loadGroup2.Controls.Add(this.slabWeightCoefficient2);
            this.loadGroup2.Controls.Add(this.liveLoad2);
            this.loadGroup2.Location = new System.Drawing.Point(205, 176);
            this.loadGroup2.Name = "loadGroup2";
            this.loadGroup2.Size = new System.Drawing.Size(91, 102);
            this.loadGroup2.TabIndex = 8;
            this.loadGroup2.Text = "2 (Dach)";
            // 
            // buttonEdit_psi0_2
            // 
            this.buttonEdit_psi0_2.Location = new System.Drawing.Point(30, 76);
            this.buttonEdit_psi0_2.Name = "buttonEdit_psi0_2";
            this.buttonEdit_psi0_2.Properties.Appearance.Options.UseTextOptions = true;
            this.buttonEdit_psi0_2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.buttonEdit_psi0_2.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.buttonEdit_psi0_2.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.buttonEdit_psi0_2.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.buttonEdit_psi0_2.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.buttonEdit_psi0_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_psi0_2.Properties.DisplayFormat.FormatString = "f1";
            this.buttonEdit_psi0_2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.buttonEdit_psi0_2.Properties.EditFormat.FormatString = "f1";
            this.buttonEdit_psi0_2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.buttonEdit_psi0_2.Size = new System.Drawing.Size(55, 20);
            this.buttonEdit_psi0_2.TabIndex = 3;
            this.buttonEdit_psi0_2.Tag = "2";
            this.buttonEdit_psi0_2.Visible = false;
            this.buttonEdit_psi0_2.EditValueChanged += new System.EventHandler(this.buttonEdit_psi0_2_EditValueChanged);
            this.buttonEdit_psi0_2.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_psi0_2_ButtonPressed);
            // 
            // useSecondLLCheck
            // 
            this.useSecondLLCheck.Location = new System.Drawing.Point(7, 23);
            this.useSecondLLCheck.Name = "useSecondLLCheck";
            this.useSecondLLCheck.Properties.Caption = "";
            this.useSecondLLCheck.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.useSecondLLCheck.Size = new System.Drawing.Size(18, 19);
            this.useSecondLLCheck.TabIndex = 0;
            this.useSecondLLCheck.CheckedChanged += new System.EventHandler(this.useSecondLLCheck_CheckedChanged);
            // 
            // slabWeightCoefficient2
            // 
            this.slabWeightCoefficient2.Location = new System.Drawing.Point(30, 50);
            this.slabWeightCoefficient2.Name = "slabWeightCoefficient2";
            this.slabWeightCoefficient2.Properties.Appearance.Options.UseTextOptions = true;
            this.slabWeightCoefficient2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.slabWeightCoefficient2.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.slabWeightCoefficient2.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.slabWeightCoefficient2.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.slabWeightCoefficient2.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.slabWeightCoefficient2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.slabWeightCoefficient2.Properties.DisplayFormat.FormatString = "f1";
            this.slabWeightCoefficient2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.slabWeightCoefficient2.Properties.EditFormat.FormatString = "f1";
            this.slabWeightCoefficient2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.slabWeightCoefficient2.Size = new System.Drawing.Size(55, 20);
            this.slabWeightCoefficient2.TabIndex = 2;
            this.slabWeightCoefficient2.Tag = "2";
            this.slabWeightCoefficient2.EditValueChanged += new System.EventHandler(this.slabWeightCoefficient2_EditValueChanged);
            this.slabWeightCoefficient2.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.slabWeightCoefficient2_ButtonPressed);
            // 
            // liveLoad2
            // 
            this.liveLoad2.EnterMoveNextControl = true;
            this.liveLoad2.Location = new System.Drawing.Point(30, 22);
            this.liveLoad2.Name = "liveLoad2";
            this.liveLoad2.Properties.Appearance.Options.UseTextOptions = true;
            this.liveLoad2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.liveLoad2.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.liveLoad2.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.liveLoad2.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.liveLoad2.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.liveLoad2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.liveLoad2.Properties.DisplayFormat.FormatString = "f2";
            this.liveLoad2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.liveLoad2.Properties.EditFormat.FormatString = "f2";
            this.liveLoad2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.liveLoad2.Size = new System.Drawing.Size(55, 20);
            this.liveLoad2.TabIndex = 1;
            this.liveLoad2.Tag = "2";
            this.liveLoad2.EditValueChanged += new System.EventHandler(this.liveLoad2_EditValueChanged);
            this.liveLoad2.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.liveLoad2_ButtonPressed);
            // 
            // selfWeightRoof
            // 
            this.selfWeightRoof.EnterMoveNextControl = true;
            this.selfWeightRoof.Location = new System.Drawing.Point(106, 142);
            this.selfWeightRoof.Name = "selfWeightRoof";
            this.selfWeightRoof.Properties.Appearance.Options.UseTextOptions = true;
            this.selfWeightRoof.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.selfWeightRoof.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.selfWeightRoof.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.selfWeightRoof.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.selfWeightRoof.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.selfWeightRoof.Properties.DisplayFormat.FormatString = "f1";
            this.selfWeightRoof.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.selfWeightRoof.Properties.EditFormat.FormatString = "f1";
            this.selfWeightRoof.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.selfWeightRoof.Size = new System.Drawing.Size(59, 20);
            this.selfWeightRoof.TabIndex = 4;
            this.selfWeightRoof.Tag = "2";
            this.selfWeightRoof.ToolTip = "Deckeneigengewicht + Aufbaulasten";
            this.selfWeightRoof.EditValueChanged += new System.EventHandler(this.selfWeightRoof_EditValueChanged);
            // 
            // labelkNRoof
            // 
            this.labelkNRoof.AutoSize = true;
            this.labelkNRoof.Location = new System.Drawing.Point(171, 146);
            this.labelkNRoof.Name = "labelkNRoof";
            this.labelkNRoof.Size = new System.Drawing.Size(37, 13);
            this.labelkNRoof.TabIndex = 5;
            this.labelkNRoof.Text = "kN/m²";
            // 
            // labelSWRoof
            // 
            this.labelSWRoof.Location = new System.Drawing.Point(6, 146);
            this.labelSWRoof.Name = "labelSWRoof";
            this.labelSWRoof.Size = new System.Drawing.Size(94, 13);
            this.labelSWRoof.TabIndex = 17;
            this.labelSWRoof.Text = "Eigengewicht Dach:";
            // 
            // floorInfo
            // 
            this.floorInfo.Cursor = System.Windows.Forms.Cursors.Help;
            this.floorInfo.Image = global::ZALRINIX.Properties.Resources.information_icon_stuart_klein;
            this.floorInfo.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.floorInfo.Location = new System.Drawing.Point(262, 141);
            this.floorInfo.Name = "floorInfo";
            this.floorInfo.Size = new System.Drawing.Size(23, 21);
            this.floorInfo.TabIndex = 9;
            this.floorInfo.Click += new System.EventHandler(this.floorInfo_Click);
            // 
            // MaterialRoof_EditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "MaterialRoof_EditControl";
            this.Size = new System.Drawing.Size(302, 393);
            ((System.ComponentModel.ISupportInitialize)(this.thickness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selfWeight1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slabWeightCoefficient1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadGroup1)).EndInit();
            this.loadGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selfWeight2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_psi0_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loadGroup2)).EndInit();
            this.loadGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_psi0_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.useSecondLLCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slabWeightCoefficient2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selfWeightRoof.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        protected DevExpress.XtraEditors.GroupControl loadGroup2;
        protected DevExpress.XtraEditors.CheckEdit useSecondLLCheck;
        protected DevExpress.XtraEditors.ButtonEdit slabWeightCoefficient2;
        protected DevExpress.XtraEditors.ButtonEdit liveLoad2;
        protected DevExpress.XtraEditors.TextEdit selfWeightRoof;
        protected System.Windows.Forms.Label labelkNRoof;
        protected DevExpress.XtraEditors.LabelControl labelSWRoof;
        protected DevExpress.XtraEditors.SimpleButton floorInfo;
        protected DevExpress.XtraEditors.ButtonEdit buttonEdit_psi0_2;
	}
}
