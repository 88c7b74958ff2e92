/*
 * Edits a concrete roof material. A combo box lists the concrete types, and choosing one writes
 * density, moduli, cylinder strength and thermal coefficient into the current type's named
 * properties. It then recomputes the first self-weight field from thickness and density and
 * refreshes the property tree. Editing the density in the tree recomputes the moduli for the
 * selected type. Combo index i stands for the enum value at position i+1 of Enum.GetValues, so the
 * list must be filled before any index is set.
 */
using System;
using System.Windows.Forms;

namespace ZALRINIX
{
    public partial class MaterialRoofConcrete_EditControl : ZALRINIX.MaterialRoof_EditControl
    {
        public MaterialRoofConcrete_EditControl()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ctor including passing of initial/selected type
        /// </summary>
        /// <param name="selectedType">Type which characteristics should be editable</param>
        public MaterialRoofConcrete_EditControl( MaterialRoofConcrete selectedType, Norm usedNorm)
            : base(selectedType, usedNorm)
        {
            InitializeComponent();
            // The enum value whose integer is 0 is left out, so the combo holds one entry fewer
            // than the enum has values.
            foreach (Concrete.ConcreteTypes c in Enum.GetValues(typeof(Concrete.ConcreteTypes)))
            {
                if ((int)c != 0)
                {
                    concreteType.Properties.Items.Add(Concrete.ConcreteTypeNames[(int)(c)]);
                }
            }

            propertyTree.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(propertyTree_CellValueChanged);

            if (curType != null)
            {
                // Setting the index raises SelectedIndexChanged when it differs from the current
                // one, so the handler rewrites the derived values on curType; e.g. a type whose
                // ConcreteType is 3 selects index 2.
                concreteType.SelectedIndex = (int)(((MaterialRoofConcrete)curType).ConcreteType)-1;
            }
        }

        /// <summary>
        /// set/get property CurType
        /// </summary>
        public override MType CurType
        {
            get
            {
                return base.CurType;
            }
            set
            {
                base.CurType = value;
                if (curType != null)
                {
                    // Same mapping as in the constructor, so assigning a new type can overwrite
                    // its density-derived values through the handler.
                    concreteType.SelectedIndex = (int)(((MaterialRoofConcrete)curType).ConcreteType) - 1;
                }
            }
        }

        private void concreteType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // With no selection, SelectedIndex is -1 and the type receives the first enum
                // value. The Concrete lookups below take the combo index itself, not the enum
                // value.
                if (curType != null)
                {
                    ((MaterialRoofConcrete)curType).ConcreteType = (Concrete.ConcreteTypes)Enum.GetValues(typeof(Concrete.ConcreteTypes)).GetValue(concreteType.SelectedIndex + 1);
                    if (concreteType.SelectedIndex != -1)
                    {
                        curType["Rohdichte"] = Concrete.GetRhoVal(concreteType.SelectedIndex);
                        curType["Elastizitätsmodul"] = Concrete.GetEModVal(concreteType.SelectedIndex, Convert.ToDouble(curType["Rohdichte"]));
                        curType["Elastizitäts-Modul"] = Concrete.GetE0ModVal(concreteType.SelectedIndex, Convert.ToDouble(curType["Rohdichte"]));
                        curType["Zylinderdruckfestigkeit"] = Concrete.GetFckVal(concreteType.SelectedIndex);
                        curType["Temperaturausdehnungskoeff."] = Concrete.GetAlphaTVal(concreteType.SelectedIndex);
                        if (thickness.EditValue != null)
                        {
                            // The thickness is divided by 1000 and multiplied by density/1000 and
                            // by 10; e.g. 200 and 2500 give 0.2 × 2.5 × 10 = 5.0.
                            selfWeight1.EditValue = Convert.ToDouble(thickness.EditValue) / 1000.0 * Convert.ToDouble(curType["Rohdichte"]) / 1000.0 * 10.0;
                        }
                        else
                        {
                            selfWeight1.EditValue = 0.0;
                        }
                    }
                    else
                    {
                        // Without a selection these four values and the self weight become zero;
                        // the thermal coefficient keeps its previous value.
                        curType["Rohdichte"] = 0.0;
                        curType["Elastizitätsmodul"] = 0.0;
                        curType["Elastizitäts-Modul"] = 0.0;
                        curType["Zylinderdruckfestigkeit"] = 0.0;
                        selfWeight1.EditValue = 0.0;
                    }

                    // Refresh so the tree shows the values just written to curType.
                    propertyTree.RefreshDataSource();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        void propertyTree_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            // The node is matched by the display text of its first column, so any property whose
            // name begins with "Rohdichte" triggers the recalculation; e.Value is the newly
            // entered density.
            if (e.Node.GetDisplayText(0).StartsWith("Rohdichte"))
            {
                // Without a selected concrete type the moduli stay unchanged and only the tree is
                // refreshed.
                if (concreteType.SelectedIndex != -1)
                {
                    curType["Elastizitätsmodul"] = Concrete.GetEModVal(concreteType.SelectedIndex, Convert.ToDouble(e.Value));
                    // MaterialRoofConcrete gets its second modulus recomputed on
                    // density edits.
                    if (curType is MaterialRoofConcrete)
                    {
                        curType["Elastizitäts-Modul"] = Concrete.GetE0ModVal(concreteType.SelectedIndex, Convert.ToDouble(e.Value));
                    }
                }
                propertyTree.RefreshDataSource();
            }
        }
    }
}
