namespace ZALRINIX
{
    partial class MaterialWall_EditControl
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected DevExpress.XtraEditors.LabelControl labelmm;

        protected DevExpress.XtraEditors.LabelControl labelWidth;
        protected DevExpress.XtraEditors.ComboBoxEdit masonryWidth;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelmm = new DevExpress.XtraEditors.LabelControl();
            this.labelWidth = new DevExpress.XtraEditors.LabelControl();
            this.masonryWidth = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // typeName
            // 
            this.typeName.Location = new System.Drawing.Point(68, 22);
            this.typeName.Size = new System.Drawing.Size(220, 20);
            this.typeName.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.TabIndex = 3;
            // 
            // propertyGroup
            // 
            this.propertyGroup.Controls.Add(this.masonryWidth);
            this.propertyGroup.Controls.Add(this.labelmm);
            this.propertyGroup.Controls.Add(this.labelWidth);
            this.propertyGroup.Size = new System.Drawing.Size(302, 213);
            this.propertyGroup.TabIndex = 0;
            this.propertyGroup.Text = "Eigenschaften";
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelmm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.masonryWidth, 0);
            // 
            // labelmm
            // 
            this.labelmm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelmm.Location = new System.Drawing.Point(147, 79);
            this.labelmm.Name = "labelmm";
            this.labelmm.Size = new System.Drawing.Size(16, 13);
            this.labelmm.TabIndex = 5;
            this.labelmm.Text = "mm";
            // 
            // labelWidth
            // 
            this.labelWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelWidth.Location = new System.Drawing.Point(6, 79);
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.Size = new System.Drawing.Size(56, 13);
            this.labelWidth.TabIndex = 4;
            this.labelWidth.Text = "Wanddicke:";
            // 
            // masonryWidth
            // 
            this.masonryWidth.Location = new System.Drawing.Point(68, 76);
            this.masonryWidth.Name = "masonryWidth";
            this.masonryWidth.Properties.Appearance.Options.UseTextOptions = true;
            this.masonryWidth.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.masonryWidth.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.masonryWidth.Properties.AppearanceDropDown.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.masonryWidth.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.masonryWidth.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.masonryWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.masonryWidth.Properties.Items.AddRange(new object[] {
            "70",
            "90",
            "115",
            "140",
            "150",
            "175",
            "190",
            "200",
            "240",
            "300",
            "365",
            "425",
            "490"});
            this.masonryWidth.Properties.Mask.EditMask = "N00";
            this.masonryWidth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.masonryWidth.Size = new System.Drawing.Size(73, 20);
            this.masonryWidth.TabIndex = 2;
            this.masonryWidth.EditValueChanged += new System.EventHandler(this.masonryWidth_EditValueChanged);
            // 
            // MaterialWall_EditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MaterialWall_EditControl";
            this.Size = new System.Drawing.Size(302, 213);
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
