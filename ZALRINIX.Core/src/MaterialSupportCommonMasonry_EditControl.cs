/*
 * Edits the masonry-specific values of a material-support type. It adds four fields to the
 * inherited editor: brick type, stone strength, mortar group and whether butt joints are mortared.
 * When a type arrives through the constructor or the CurType setter, each field is filled from
 * that type. Each field's change handler then writes the value back into the same object, held in
 * the inherited curType field. Any exception raised while writing back is shown in a message box
 * instead of being rethrown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
	/// <summary>
	/// Summary description for MaterialSupportCommonMasonry_EditControl.
	/// </summary>
	public class MaterialSupportCommonMasonry_EditControl : ZALRINIX.MaterialSupport_EditControl
	{
        protected DevExpress.XtraEditors.CheckEdit jointMortared;
        /// <summary>
        /// Integer-only spinner using an N00 mask, with a designer maximum of 60 and a start value
        /// of 0.
        /// </summary>
        protected DevExpress.XtraEditors.SpinEdit stoneStrengthSpin;
        protected DevExpress.XtraEditors.TextEdit mortar;
        protected DevExpress.XtraEditors.TextEdit brickType;
        protected DevExpress.XtraEditors.LabelControl labelControl1;
        protected DevExpress.XtraEditors.LabelControl labelControl3;
        protected DevExpress.XtraEditors.LabelControl labelControl4;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then lets the base control
		/// release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.jointMortared = new DevExpress.XtraEditors.CheckEdit();
            this.stoneStrengthSpin = new DevExpress.XtraEditors.SpinEdit();
            this.mortar = new DevExpress.XtraEditors.TextEdit();
            this.brickType = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.area.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stoneStrengthSpin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // area
            // 
            // 
            // area.Properties
            // 
            this.area.Properties.DisplayFormat.FormatString = "f1";
            this.area.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.area.Properties.EditFormat.FormatString = "f1";
            this.area.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.area.Location = new System.Drawing.Point(82, 75);
            // 
            // labelCm
            // 
            this.labelCm.Location = new System.Drawing.Point(161, 79);
            this.labelCm.TabIndex = 9;
            // 
            // labelArea
            // 
            this.labelArea.TabIndex = 8;
            // 
            // labelControl2
            // 
            this.labelControl2.TabIndex = 7;
            // 
            // propertyGroup
            // 
            this.propertyGroup.Controls.Add(this.jointMortared);
            this.propertyGroup.Controls.Add(this.stoneStrengthSpin);
            this.propertyGroup.Controls.Add(this.mortar);
            this.propertyGroup.Controls.Add(this.brickType);
            this.propertyGroup.Controls.Add(this.labelControl1);
            this.propertyGroup.Controls.Add(this.labelControl3);
            this.propertyGroup.Controls.Add(this.labelControl4);
            this.propertyGroup.Size = new System.Drawing.Size(302, 320);
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelArea, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelCm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.area, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl4, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl3, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.brickType, 0);
            this.propertyGroup.Controls.SetChildIndex(this.mortar, 0);
            this.propertyGroup.Controls.SetChildIndex(this.stoneStrengthSpin, 0);
            this.propertyGroup.Controls.SetChildIndex(this.jointMortared, 0);
            // 
            // jointMortared
            // 
            this.jointMortared.Location = new System.Drawing.Point(80, 179);
            this.jointMortared.Name = "jointMortared";
            this.jointMortared.Properties.Caption = "Stoßfugen vermörtelt";
            this.jointMortared.Size = new System.Drawing.Size(140, 19);
            this.jointMortared.TabIndex = 5;
            this.jointMortared.CheckedChanged += new System.EventHandler(this.jointMortared_CheckedChanged);
            // 
            // stoneStrengthSpin
            // 
            this.stoneStrengthSpin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.stoneStrengthSpin.Location = new System.Drawing.Point(82, 127);
            this.stoneStrengthSpin.Name = "stoneStrengthSpin";
            this.stoneStrengthSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.stoneStrengthSpin.Properties.IsFloatValue = false;
            this.stoneStrengthSpin.Properties.Mask.EditMask = "N00";
            this.stoneStrengthSpin.Properties.MaxValue = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.stoneStrengthSpin.Size = new System.Drawing.Size(59, 20);
            this.stoneStrengthSpin.TabIndex = 3;
            this.stoneStrengthSpin.EditValueChanged += new System.EventHandler(this.stoneStrengthSpin_EditValueChanged);
            // 
            // mortar
            // 
            this.mortar.Location = new System.Drawing.Point(82, 153);
            this.mortar.Name = "mortar";
            this.mortar.Size = new System.Drawing.Size(214, 20);
            this.mortar.TabIndex = 4;
            this.mortar.EditValueChanged += new System.EventHandler(this.mortar_EditValueChanged);
            // 
            // brickType
            // 
            this.brickType.Location = new System.Drawing.Point(82, 101);
            this.brickType.Name = "brickType";
            this.brickType.Size = new System.Drawing.Size(214, 20);
            this.brickType.TabIndex = 2;
            this.brickType.EditValueChanged += new System.EventHandler(this.brickType_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(8, 156);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(68, 13);
            this.labelControl1.TabIndex = 12;
            this.labelControl1.Text = "Mörtelgruppe:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(8, 104);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(28, 13);
            this.labelControl3.TabIndex = 10;
            this.labelControl3.Text = "Stein:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(8, 130);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(22, 13);
            this.labelControl4.TabIndex = 11;
            this.labelControl4.Text = "SFK:";
            // 
            // MaterialSupportCommonMasonry_EditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "MaterialSupportCommonMasonry_EditControl";
            this.Size = new System.Drawing.Size(302, 320);
            ((System.ComponentModel.ISupportInitialize)(this.area.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stoneStrengthSpin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Used by the designer; no type is loaded, so the fields keep their designer defaults.
		/// </summary>
		public MaterialSupportCommonMasonry_EditControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		/// <summary>
		/// The base constructor receives the type as a MaterialSupport and stores it in curType,
		/// which the block below reads back.
		/// </summary>
		public MaterialSupportCommonMasonry_EditControl(MaterialSupportCommonMasonry selectedType, Norm usedNorm): base((MaterialSupport)selectedType,usedNorm)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// With a null type, the fields stay at their defaults, for example 0 in the strength
			// spinner.
			if (this.curType!=null)
			{
				this.brickType.EditValue=((MaterialSupportCommonMasonry)this.curType).BrickType;

				this.stoneStrengthSpin.EditValue=((MaterialSupportCommonMasonry)this.curType).Stonestrength;

				this.mortar.EditValue=((MaterialSupportCommonMasonry)this.curType).Mortar;
				this.jointMortared.Checked=((MaterialSupportCommonMasonry)this.curType).ButtJointMortared;
			}
		}

		#region Properties

		/// <summary>
		/// The setter replaces the edited type and refreshes all four fields; a type that is not
		/// masonry fails the cast and throws here.
		/// </summary>
		public override ZALRINIX.MType CurType
		{
			get{return base.CurType;}
			set{
				// The base is updated first so that the change events fired by filling the fields
				// write into the new type, not the previous one.
				base.CurType=value;
				if (this.curType!=null)
				{
					this.brickType.EditValue=((MaterialSupportCommonMasonry)this.curType).BrickType;

					this.stoneStrengthSpin.EditValue=((MaterialSupportCommonMasonry)this.curType).Stonestrength;

					this.mortar.EditValue=((MaterialSupportCommonMasonry)this.curType).Mortar;
					this.jointMortared.Checked=((MaterialSupportCommonMasonry)this.curType).ButtJointMortared;

				}
			}
		}

        /// <summary>
        /// Change handlers push the edited value into curType. A failed cast or conversion is
        /// caught and reported rather than propagated.
        /// </summary>
        private void brickType_EditValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (this.curType != null)
                    ((MaterialSupportCommonMasonry)this.curType).BrickType = this.brickType.EditValue.ToString();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The spinner holds a decimal, so Convert.ToInt32 turns, for example, 24m into 24 before
        /// it is stored.
        /// </summary>
        private void stoneStrengthSpin_EditValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (this.curType != null)
                    ((MaterialSupportCommonMasonry)this.curType).Stonestrength = Convert.ToInt32(this.stoneStrengthSpin.EditValue);
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
                
        private void mortar_EditValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (this.curType != null)
                    ((MaterialSupportCommonMasonry)this.curType).Mortar = this.mortar.EditValue.ToString();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Mirrors the checkbox state into the type each time it is toggled.
        /// </summary>
        private void jointMortared_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (this.curType != null)
                    ((MaterialSupportCommonMasonry)this.curType).ButtJointMortared = this.jointMortared.Checked;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }
		#endregion
	}// end of public class MaterialSupportCommonMasonry_EditControl : ZALRINIX.MaterialSupport_EditControl
}// end of namespace ZALRINIX
