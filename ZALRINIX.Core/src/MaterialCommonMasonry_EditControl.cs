/*
 * Edit panel for a masonry material that extends the wall edit control with four more editors: a
 * brick-type text box, a stone-strength combo with fixed values, a mortar text box and a
 * butt-joint checkbox. The constructor and the CurType setter both copy the current material's
 * fields into these editors. Each editor's change handler writes its value back onto the same
 * inherited curType object. Handlers do nothing while curType is null, and they show any exception
 * in a message box instead of letting it propagate.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
	/// <summary>
	/// Summary description for MaterialCommonMasonry_EditControl.
	/// </summary>
	public class MaterialCommonMasonry_EditControl : ZALRINIX.MaterialWall_EditControl
	{
        /// <summary>
        /// Container for designer-created components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The editors are protected, so subclasses can reach them.
        /// </summary>
        protected DevExpress.XtraEditors.LabelControl labelControl1;
        protected DevExpress.XtraEditors.LabelControl labelControl3;
        protected DevExpress.XtraEditors.LabelControl labelControl4;
        protected DevExpress.XtraEditors.TextEdit mortar;
        protected DevExpress.XtraEditors.TextEdit brickType;
        protected DevExpress.XtraEditors.CheckEdit jointMortared;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxStoneStrength;
    
		public MaterialCommonMasonry_EditControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// The material and norm go to the base first. InitializeComponent wires the change
		/// handlers before the fields are loaded, so each assignment below raises a handler that
		/// writes the same value back.
		/// </summary>
		public MaterialCommonMasonry_EditControl(MaterialCommonMasonry selectedType, Norm usedNorm) : base(selectedType,usedNorm)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
        
            if(this.curType != null)
            {
                brickType.EditValue = ((MaterialCommonMasonry) this.curType).BrickType;
                // A strength of 0 or less counts as "no value". The combo items are strings, so a
                // strength of 12 is turned into "12" to select that item.
                if(((MaterialCommonMasonry) this.curType).Stonestrength > 0)
                    comboBoxStoneStrength.SelectedItem = ((MaterialCommonMasonry) this.curType).Stonestrength.ToString();
                else
                {
                    // Clearing the selection raises SelectedIndexChanged. Convert.ToInt32 of a
                    // null item gives 0, so Stonestrength is stored as 0.
                    comboBoxStoneStrength.SelectedIndex = -1;
                    comboBoxStoneStrength.SelectedItem = null;
                }
                mortar.EditValue = ((MaterialCommonMasonry) this.curType).Mortar;
                jointMortared.Checked = ((MaterialCommonMasonry) this.curType).ButtJointMortared;
            }
		}

		/// <summary>
		/// The getter simply defers to the base. The setter also refreshes the masonry editors.
		/// </summary>
		public override MType CurType
		{
			get
			{
				return base.CurType;
			}
			set
			{
				// The base setter runs first. The refresh below reads this.curType rather than
				// value.
				base.CurType = value;
                if(this.curType != null)
                {
                    // This repeats the constructor's loading steps, including clearing the combo
                    // when there is no positive strength.
                    this.brickType.EditValue = ((MaterialCommonMasonry) this.curType).BrickType;
                    if(((MaterialCommonMasonry) this.curType).Stonestrength > 0)
                        comboBoxStoneStrength.SelectedItem = ((MaterialCommonMasonry) this.curType).Stonestrength.ToString();
                    else
                    {
                        comboBoxStoneStrength.SelectedIndex = -1;
                        comboBoxStoneStrength.SelectedItem = null;
                    }
                    mortar.EditValue = ((MaterialCommonMasonry) this.curType).Mortar;
                    jointMortared.Checked = ((MaterialCommonMasonry) this.curType).ButtJointMortared;
                }
			}
		}

        /// <summary>
        /// Stores the text on the material. An empty or null EditValue makes ToString throw, and
        /// the catch reports that in the message box.
        /// </summary>
        private void brickType_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if(this.curType != null)
                {
                    ((MaterialCommonMasonry) this.curType).BrickType = brickType.EditValue.ToString();
                }            
            }
            catch(Exception ex)
            {
                // The same fixed German error caption is used in all four handlers.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Converts the selected string, for example "16", to the integer 16. A null selection
        /// gives 0.
        /// </summary>
        private void comboBoxStoneStrength_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if(this.curType != null)
                {
                    ((MaterialCommonMasonry) this.curType).Stonestrength = Convert.ToInt32(comboBoxStoneStrength.SelectedItem);
                }            
            }
            catch(Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void mortar_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if(this.curType != null)
                {
                    ((MaterialCommonMasonry) this.curType).Mortar = mortar.EditValue.ToString();
                }            
            }
            catch(Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The checkbox state is copied as a bool, so no conversion can fail here.
        /// </summary>
        private void jointMortared_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if(this.curType != null)
                {
                    ((MaterialCommonMasonry) this.curType).ButtJointMortared = jointMortared.Checked;
                }            
            }
            catch(Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released, and only when called from Dispose rather than
			// a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base is always disposed, whatever the flag is.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.brickType = new DevExpress.XtraEditors.TextEdit();
            this.mortar = new DevExpress.XtraEditors.TextEdit();
            this.jointMortared = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxStoneStrength = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelmm
            // 
            this.labelmm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.labelmm.Location = new System.Drawing.Point(161, 77);
            // 
            // labelWidth
            // 
            this.labelWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.labelWidth.Location = new System.Drawing.Point(8, 77);
            // 
            // masonryWidth
            // 
            this.masonryWidth.Location = new System.Drawing.Point(82, 73);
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
            this.masonryWidth.Properties.Mask.EditMask = "N00";
            this.masonryWidth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.masonryWidth.TabIndex = 1;
            // 
            // typeName
            // 
            this.typeName.Location = new System.Drawing.Point(82, 22);
            this.typeName.Size = new System.Drawing.Size(206, 20);
            // 
            // labelControl2
            // 
            this.labelControl2.TabIndex = 7;
            // 
            // propertyGroup
            // 
            this.propertyGroup.Controls.Add(this.comboBoxStoneStrength);
            this.propertyGroup.Controls.Add(this.jointMortared);
            this.propertyGroup.Controls.Add(this.mortar);
            this.propertyGroup.Controls.Add(this.brickType);
            this.propertyGroup.Controls.Add(this.labelControl1);
            this.propertyGroup.Controls.Add(this.labelControl3);
            this.propertyGroup.Controls.Add(this.labelControl4);
            this.propertyGroup.Size = new System.Drawing.Size(302, 320);
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.masonryWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl4, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl3, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.brickType, 0);
            this.propertyGroup.Controls.SetChildIndex(this.mortar, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelmm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.jointMortared, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxStoneStrength, 0);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(8, 105);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(28, 13);
            this.labelControl3.TabIndex = 11;
            this.labelControl3.Text = "Stein:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(8, 134);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(22, 13);
            this.labelControl4.TabIndex = 12;
            this.labelControl4.Text = "SFK:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(8, 162);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(68, 13);
            this.labelControl1.TabIndex = 13;
            this.labelControl1.Text = "Mörtelgruppe:";
            // 
            // brickType
            // 
            this.brickType.Location = new System.Drawing.Point(82, 101);
            this.brickType.Name = "brickType";
            this.brickType.Size = new System.Drawing.Size(214, 20);
            this.brickType.TabIndex = 2;
            this.brickType.EditValueChanged += new System.EventHandler(this.brickType_EditValueChanged);
            // 
            // mortar
            // 
            this.mortar.Location = new System.Drawing.Point(82, 158);
            this.mortar.Name = "mortar";
            this.mortar.Size = new System.Drawing.Size(214, 20);
            this.mortar.TabIndex = 4;
            this.mortar.EditValueChanged += new System.EventHandler(this.mortar_EditValueChanged);
            // 
            // jointMortared
            // 
            this.jointMortared.Location = new System.Drawing.Point(80, 186);
            this.jointMortared.Name = "jointMortared";
            this.jointMortared.Properties.Caption = "Stoßfugen vermörtelt";
            this.jointMortared.Size = new System.Drawing.Size(140, 18);
            this.jointMortared.TabIndex = 5;
            this.jointMortared.CheckedChanged += new System.EventHandler(this.jointMortared_CheckedChanged);
            // 
            // comboBoxStoneStrength
            // 
            this.comboBoxStoneStrength.Location = new System.Drawing.Point(82, 131);
            this.comboBoxStoneStrength.Name = "comboBoxStoneStrength";
            this.comboBoxStoneStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxStoneStrength.Properties.Items.AddRange(new object[] {
            "2",
            "4",
            "6",
            "8",
            "10",
            "12",
            "16",
            "20",
            "28",
            "36"});
            this.comboBoxStoneStrength.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxStoneStrength.Size = new System.Drawing.Size(73, 20);
            this.comboBoxStoneStrength.TabIndex = 501;
            this.comboBoxStoneStrength.SelectedIndexChanged += new System.EventHandler(this.comboBoxStoneStrength_SelectedIndexChanged);
            // 
            // MaterialCommonMasonry_EditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "MaterialCommonMasonry_EditControl";
            this.Size = new System.Drawing.Size(302, 320);
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
