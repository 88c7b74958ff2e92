/*
 * Adds a concrete-type combo box to the slab edit control and keeps the edited material's concrete
 * values in step with it. The constructor fills the combo from the concrete type enum, leaving out
 * the entry whose value is 0. Combo index i therefore stands for enum value i+1. Choosing a type
 * writes density, the two moduli, strength and the thermal coefficient into the edited type's
 * named properties and recomputes self weight. Editing the density row in the property tree
 * recomputes the moduli. Both paths refresh the tree afterwards.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;


namespace ZALRINIX
{
    /// <summary>
    /// The edit control for concronte slabs (defined by thickness and padding type)
    /// </summary>
    // ReSharper disable InconsistentNaming
    public class MaterialSlabConcrete_EditControl : ZALRINIX.MaterialSlab_EditControl
    // ReSharper restore InconsistentNaming
    {
        /// <summary>
        /// Holds designer components; it is disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;	
        protected DevExpress.XtraEditors.ComboBoxEdit concreteType;
        protected DevExpress.XtraEditors.LabelControl labelConcrete;

        /// <summary>
        /// constructor   
        /// </summary>
        public MaterialSlabConcrete_EditControl() : base()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// constructor for the control
        /// </summary>
        /// <param name="selectedType">the selected concrete to edit</param>
        /// <param name="usedNorm">the Norm</param>
        public MaterialSlabConcrete_EditControl(MaterialSlabConcrete selectedType, Norm usedNorm)
            : base(selectedType, usedNorm,false)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

	
            // Entries with value 0 are skipped, so the combo list begins at the enum's next value
            // and every index below is offset by one.
            foreach (Concrete.ConcreteTypes concr in Enum.GetValues(typeof(Concrete.ConcreteTypes)))
            {
                if ((int)(concr) != 0)
                {
                    concreteType.Properties.Items.Add(Concrete.ConcreteTypeNames[(int)(concr)]);
                }
            }

            // Hooked here, after the base constructor has built the tree, so that density edits
            // can recompute the moduli.
            propertyTree.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(propertyTree_CellValueChanged);
            if (curType != null)
            {
                // Undoes the offset from the fill loop: a concrete type with value 3 selects combo
                // index 2.
                concreteType.SelectedIndex =  (int)((MaterialSlabConcrete)(curType)).ConcreteType - 1;
            }
        }


		
        /// <summary>
        /// The edited concrete type
        /// </summary>
        public override ZALRINIX.MType CurType
        {
            get
            {
                return(base.CurType);
            }
            set
            {
                // The base setter runs first so that curType already holds the new value when the
                // combo is synced to it.
                base.CurType = value;
                if (curType != null)
                {
                    concreteType.SelectedIndex =  (int)((MaterialSlabConcrete)(curType)).ConcreteType - 1;
                }
            }
        }

        /// <summary>
        /// Event handle for changing the type of the concrete
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">event arguments</param>
        private void concreteType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Maps the index back through the offset: index 2 reads enum position 3. With
                // index -1 this reads position 0.
                if (curType != null)
                {
                    ((MaterialSlabConcrete)(curType)).ConcreteType = (Concrete.ConcreteTypes)(Enum.GetValues(typeof(Concrete.ConcreteTypes)).GetValue(concreteType.SelectedIndex + 1));
                    if (concreteType.SelectedIndex != -1)
                    {
                        // The Concrete lookups take the combo index, not the enum value. Density
                        // is written first because both moduli are computed from it.
                        curType["Rohdichte"] =  Concrete.GetRhoVal(concreteType.SelectedIndex);
                        curType["Elastizitätsmodul"] = Concrete.GetEModVal(concreteType.SelectedIndex, Convert.ToDouble(curType["Rohdichte"]));
                        curType["Elastizitäts-Modul"] = Concrete.GetE0ModVal(concreteType.SelectedIndex, Convert.ToDouble(curType["Rohdichte"]));    
                        curType["Zylinderdruckfestigkeit"] =  Concrete.GetFckVal(concreteType.SelectedIndex);
                        curType["Temperaturausdehnungskoeff."] = Concrete.GetAlphaTVal(concreteType.SelectedIndex);
                        if (thickness.EditValue != null)
                        {
                            // Self weight is thickness/1000 times density/1000 times 10. For 200
                            // and 2400 this gives 0.2 × 2.4 × 10 = 4.8, shown with one decimal.
                            selfWeight1.EditValue = Convert.ToDouble(thickness.EditValue) / 1000 *
                                Convert.ToDouble(curType["Rohdichte"]) / 1000 * 10;
                        }
                        else
                        {
                            selfWeight1.EditValue = (double)0;
                        }
                        
                    }
                    else
                    {
                        // With no selection, density, both moduli, strength and self weight are
                        // set to zero.
                        curType["Rohdichte"] =  (double)0;
                        curType["Elastizitätsmodul"] = (double)0;
                        curType["Elastizitäts-Modul"] = (double)0;
                        curType["Zylinderdruckfestigkeit"] = (double)0;
                        selfWeight1.EditValue = (double)0;
                    }

                    // Rebinds the tree so it shows the values just written into curType.
                    propertyTree.RefreshDataSource();
                }
            }
            catch (Exception except)
            {
                // Any exception from the lookups or conversions ends here as a message box; it is
                // not rethrown.
                XtraMessageBox.Show(except.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Event handler for the value changed event.
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">The event parameters</param>
        private void propertyTree_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            // The row is recognised by the text in its first column, so renaming the density
            // property would disable this recalculation.
            if (e.Node.GetDisplayText(0).StartsWith("Rohdichte"))
            {
                if (concreteType.SelectedIndex != -1)
                {
                    // Uses the newly entered density (e.Value), because it may not yet be stored
                    // in curType.
                    curType["Elastizitätsmodul"] = Concrete.GetEModVal(concreteType.SelectedIndex, Convert.ToDouble(e.Value));
                    // The second modulus is recomputed only for MaterialSlabConcreteArbitrary; for
                    // other slab types only the first modulus follows the density.
                    if (curType is MaterialSlabConcreteArbitrary)
                    {
                        curType["Elastizitäts-Modul"] = Concrete.GetE0ModVal(concreteType.SelectedIndex, Convert.ToDouble(e.Value));
                    }
                }
                propertyTree.RefreshDataSource();
            }
        }



        #region Vom Komponenten-Designer generierter Code
        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes the designer container only on explicit disposal, then lets the base class
            // release its own controls.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );

        }
        

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.concreteType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelConcrete = new DevExpress.XtraEditors.LabelControl();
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
            ((System.ComponentModel.ISupportInitialize)(this.concreteType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // thickness
            // 
            this.thickness.Properties.Mask.EditMask = "N00";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(8, 136);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(8, 186);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(6, 212);
            // 
            // selfWeight1
            // 
            this.selfWeight1.Location = new System.Drawing.Point(81, 132);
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
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(146, 136);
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
            this.slabWeightCoefficient1.Location = new System.Drawing.Point(6, 48);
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
            this.loadGroup1.Location = new System.Drawing.Point(138, 161);
            // 
            // selfWeight2
            // 
            this.selfWeight2.Location = new System.Drawing.Point(194, 132);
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
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(259, 136);
            // 
            // buttonEdit_psi0_1
            // 
            this.buttonEdit_psi0_1.Location = new System.Drawing.Point(6, 74);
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
            this.labelControl5.Location = new System.Drawing.Point(6, 238);
            // 
            // propertyGroup
            // 
            this.propertyGroup.Controls.Add(this.concreteType);
            this.propertyGroup.Controls.Add(this.labelConcrete);
            this.propertyGroup.Size = new System.Drawing.Size(302, 376);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl5, 0);
            this.propertyGroup.Controls.SetChildIndex(this.selfWeight2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.label1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.loadGroup1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.selfWeight1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelmm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.thickness, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl3, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl4, 0);
            this.propertyGroup.Controls.SetChildIndex(this.label13, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelConcrete, 0);
            this.propertyGroup.Controls.SetChildIndex(this.concreteType, 0);
            // 
            // concreteType
            // 
            this.concreteType.Location = new System.Drawing.Point(81, 104);
            this.concreteType.Name = "concreteType";
            this.concreteType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.concreteType.Size = new System.Drawing.Size(100, 20);
            this.concreteType.TabIndex = 2;
            this.concreteType.SelectedIndexChanged += new System.EventHandler(this.concreteType_SelectedIndexChanged);
            // 
            // labelConcrete
            // 
            this.labelConcrete.Location = new System.Drawing.Point(8, 108);
            this.labelConcrete.Name = "labelConcrete";
            this.labelConcrete.Size = new System.Drawing.Size(32, 13);
            this.labelConcrete.TabIndex = 24;
            this.labelConcrete.Text = "Beton:";
            // 
            // MaterialSlabConcrete_EditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "MaterialSlabConcrete_EditControl";
            this.Size = new System.Drawing.Size(302, 376);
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
            ((System.ComponentModel.ISupportInitialize)(this.concreteType.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }

}
