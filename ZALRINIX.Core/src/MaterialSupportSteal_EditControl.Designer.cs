namespace ZALRINIX
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using System;


    public partial class MaterialSupportSteal_EditControl : MaterialSupport_EditControl
    {
        private System.ComponentModel.IContainer components;

        protected DevExpress.XtraEditors.ComboBoxEdit stealType;
        protected DevExpress.XtraEditors.LabelControl labelSteal;
        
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
            this.stealType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelSteal = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.area.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stealType.Properties)).BeginInit();
            base.SuspendLayout();
            this.area.Properties.DisplayFormat.FormatString = "f1";
            this.area.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.area.Properties.EditFormat.FormatString = "f1";
            this.area.Properties.EditFormat.FormatType = FormatType.Numeric;
            this.area.Size = new System.Drawing.Size(0x49, 20);
            this.propertyGroup.Controls.Add(this.stealType);
            this.propertyGroup.Controls.Add(this.labelSteal);
            this.propertyGroup.Size = new System.Drawing.Size(0x12e, 0xef);
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelArea, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelCm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.area, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelSteal, 0);
            this.propertyGroup.Controls.SetChildIndex(this.stealType, 0);
            this.stealType.Location = new System.Drawing.Point(0x3c, 100);
            this.stealType.Name = "stealType";
            this.stealType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.stealType.Size = new System.Drawing.Size(100, 20);
            this.stealType.TabIndex = 0x10;
            this.stealType.SelectedIndexChanged += new EventHandler(this.stealType_SelectedIndexChanged);
            this.labelSteal.Location = new System.Drawing.Point(6, 0x68);
            this.labelSteal.Name = "labelSteal";
            this.labelSteal.Size = new System.Drawing.Size(0x1c, 13);
            this.labelSteal.TabIndex = 0x11;
            this.labelSteal.Text = "Stahl:";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.Name = "MaterialSupportSteal_EditControl";
            base.Size = new System.Drawing.Size(0x12e, 0xef);
            ((System.ComponentModel.ISupportInitialize)(this.area.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stealType.Properties)).EndInit();
            base.ResumeLayout(false);
        }
    }
}
