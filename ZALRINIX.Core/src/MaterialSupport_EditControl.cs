/*
 * Extends the base material editor with a spin editor for the cross-section area of a
 * MaterialSupport, shown in mm². The constructor and the CurType setter copy the type's Area into
 * the editor. The editor's change handler converts its decimal value to double and writes it back
 * into curType. Errors during that write are shown in a message box instead of propagating.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace ZALRINIX
{
	/// <summary>
	/// Edit control for support materials.
	/// </summary>
	public class MaterialSupport_EditControl : ZALRINIX.Material_EditControl
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Shows one decimal place, steps by 0.1 and accepts values up to 1,000,000.
		/// </summary>
		protected DevExpress.XtraEditors.SpinEdit area;
		protected DevExpress.XtraEditors.LabelControl labelCm;
		protected DevExpress.XtraEditors.LabelControl labelArea;

		public MaterialSupport_EditControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public MaterialSupport_EditControl(MaterialSupport selectedType, Norm usedNorm): base (selectedType, usedNorm)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// update Controls
			if (curType!=null)
			{
				this.area.EditValue = ((MaterialSupport)curType).Area;
			}
		}

		//---------------------------------Implicit Event-Delegates----------------

		/// <summary>
		///  Gets or sets the typeclass for this control
		/// </summary>
		public override MType CurType
		{
			// nicht lazy. Es wird immer eine Referenz zurückgeliefert. evtl. wird diese nicht ausgefüllt!
			get {   return base.CurType; }
			set
			{  base.CurType = value; 
				// The value must be a MaterialSupport; otherwise the cast below throws after base
				// has already stored it.
				if (curType!=null)
				{ // update Controls
					//make a cast to init the area value
					this.area.EditValue = ((MaterialSupport)curType).Area;
				}
			} 
		}


		//---------------------------------Private Event-Delegates----------------

		private void area_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Before a type is assigned, edits, including the designer's initial 0, are kept
				// only in the editor.
				if (curType!=null)
				{
					// write edit value in curType member
					((MaterialSupport)curType).Area  = Convert.ToDouble(area.EditValue);
				}
			}
			catch (Exception exp)
			{
				// Any failure from the conversion or the Area setter lands here, and the editor
				// keeps the value it shows.
				XtraMessageBox.Show(exp.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}



		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		
		private void InitializeComponent()
		{
            this.area = new DevExpress.XtraEditors.SpinEdit();
            this.labelCm = new DevExpress.XtraEditors.LabelControl();
            this.labelArea = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.area.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // propertyGroup
            // 
            this.propertyGroup.Controls.Add(this.area);
            this.propertyGroup.Controls.Add(this.labelCm);
            this.propertyGroup.Controls.Add(this.labelArea);
            this.propertyGroup.Size = new System.Drawing.Size(302, 214);
            this.propertyGroup.Text = "Eigenschaften";
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelArea, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelCm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.area, 0);
            // 
            // area
            // 
            this.area.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.area.Location = new System.Drawing.Point(60, 74);
            this.area.Name = "area";
            this.area.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.area.Properties.DisplayFormat.FormatString = "f1";
            this.area.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.area.Properties.EditFormat.FormatString = "f1";
            this.area.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.area.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.area.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.area.Size = new System.Drawing.Size(73, 20);
            this.area.TabIndex = 1;
            this.area.EditValueChanged += new System.EventHandler(this.area_EditValueChanged);
            // 
            // labelCm
            // 
            this.labelCm.Location = new System.Drawing.Point(139, 78);
            this.labelCm.Name = "labelCm";
            this.labelCm.Size = new System.Drawing.Size(21, 13);
            this.labelCm.TabIndex = 6;
            this.labelCm.Text = "mm²";
            // 
            // labelArea
            // 
            this.labelArea.Location = new System.Drawing.Point(6, 78);
            this.labelArea.Name = "labelArea";
            this.labelArea.Size = new System.Drawing.Size(35, 13);
            this.labelArea.TabIndex = 5;
            this.labelArea.Text = "Fläche:";
            // 
            // MaterialSupport_EditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MaterialSupport_EditControl";
            this.Size = new System.Drawing.Size(302, 214);
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.area.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
