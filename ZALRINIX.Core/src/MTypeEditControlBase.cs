/*
 * Shows one MType's name in a text box inside a group box and lets the user rename it. Assigning a
 * type, through the constructor or CurType, copies its name into the box and enables the group's
 * editors unless the type is a standard one. Each edit is written straight into the type. The
 * hosting form, which must implement IMTypeDialog, is then asked to refresh its lists and to check
 * the name for duplicates.
 */
namespace ZALRINIX
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using DevExpress.XtraEditors;


	public class MTypeEditControlBase : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components = null;
		protected DevExpress.XtraEditors.GroupControl propertyGroup;
		/// <summary>
		/// Null means no type is being edited; every handler below then does nothing.
		/// </summary>
		protected MType curType;
		protected DevExpress.XtraEditors.TextEdit typeName;
		protected DevExpress.XtraEditors.LabelControl labelControl2;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
#region Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.typeName = new DevExpress.XtraEditors.TextEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.propertyGroup = new DevExpress.XtraEditors.GroupControl();
			((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
			this.propertyGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// typeName
			// 
			this.typeName.Location = new System.Drawing.Point(60, 22);
			this.typeName.Name = "typeName";
			this.typeName.Size = new System.Drawing.Size(228, 20);
			this.typeName.TabIndex = 0;
			this.typeName.Validating += new System.ComponentModel.CancelEventHandler(this.typeName_Validating);
			this.typeName.EditValueChanged += new System.EventHandler(this.typeName_EditValueChanged);
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(6, 26);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(48, 13);
			this.labelControl2.TabIndex = 2;
			this.labelControl2.Text = "Typname:";
			// 
			// propertyGroup
			// 
			this.propertyGroup.Controls.Add(this.labelControl2);
			this.propertyGroup.Controls.Add(this.typeName);
			this.propertyGroup.Location = new System.Drawing.Point(3, 3);
			this.propertyGroup.Name = "propertyGroup";
			this.propertyGroup.Size = new System.Drawing.Size(294, 100);
			this.propertyGroup.TabIndex = 0;
			this.propertyGroup.Text = "Eigenschaften des gewählten Typs";
			// 
			// MTypeEditControlBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.propertyGroup);
			this.Name = "MTypeEditControlBase";
			this.Size = new System.Drawing.Size(302, 109);
			this.Load += new System.EventHandler(this.MTypeEditControlBase_Load);
			((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
			this.propertyGroup.ResumeLayout(false);
			this.propertyGroup.PerformLayout();
			this.ResumeLayout(false);

		}
#endregion
		public MTypeEditControlBase()
		{
			InitializeComponent();
		}
		public MTypeEditControlBase(MType selectedType)
		{
			InitializeComponent();
			curType = selectedType;
			if (curType != null)
			{
				this.typeName.EditValue = curType.Name;
			}
		}
		/// <summary>
		/// The constructor only copies the name, so this pass sets the enabled state for a type
		/// handed in there.
		/// </summary>
		private void MTypeEditControlBase_Load(object sender, System.EventArgs e)
		{
			if (curType != null)
			{
				foreach (Control ioCtrl in propertyGroup.Controls)
				{
					// Only controls whose exact runtime type is TreeList are left alone; a
					// subclass of TreeList fails this comparison and gets switched too.
					if (ioCtrl.GetType() != typeof(DevExpress.XtraTreeList.TreeList))
					{
						ioCtrl.Enabled = !curType.IsStandard;
					}
				}
			}
		}

		public virtual MType CurType
		{
			set
			{
				// curType is assigned before EditValue, so any EditValueChanged raised by the next
				// line writes into the new type rather than the previous one.
				curType = value;
				if (curType != null)
				{
					this.typeName.EditValue = curType.Name;
					foreach (Control ioCtrl in propertyGroup.Controls)
					{
						if (ioCtrl.GetType() != typeof(DevExpress.XtraTreeList.TreeList))
						{
							ioCtrl.Enabled = !curType.IsStandard;
						}
					}
				}
			}
			get { return curType; }
		}

		protected void refreshParent()
		{
			// Without a parent there is no form to refresh; once parented, FindForm's result is
			// cast to IMTypeDialog.
			if (this.Parent != null)
			{
				IMTypeDialog mTypeDialog = (IMTypeDialog)this.FindForm();
				mTypeDialog.refreshLists();
			}
		}

		protected void typeName_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (curType != null)
				{
					// A null EditValue makes ToString throw; the catch below shows that in a
					// message box instead of letting it escape.
					curType.Name = this.typeName.EditValue.ToString();
					refreshParent();
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void typeName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.Parent != null && curType != null)
			{
				IMTypeDialog mTypeDialog = (IMTypeDialog)this.FindForm();
				// By this point EditValueChanged has already stored the text in curType.Name;
				// setting Cancel only keeps focus in the box and shows ErrorText.
				if (mTypeDialog.nameFound(curType.Id, this.typeName.EditValue.ToString()))
				{
					this.typeName.ErrorText = "Name schon vergeben";
					e.Cancel = true;
				}
			}
		}
	}
}
