/*
 * Edits a steel support material type through a combo box listing every steel type except none.
 * The constructor and the CurType setter select the combo entry from the current object's
 * StealType. A selection change writes the chosen type back and copies its density, elastic
 * modulus, Poisson ratio and thermal expansion into the object's named properties. It then
 * refreshes the property tree.
 */
namespace ZALRINIX
{
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class MaterialSupportSteal_EditControl : MaterialSupport_EditControl
    {

        public MaterialSupportSteal_EditControl()
	    {
		    //
		    // Required for Windows Form Designer support
		    //
		    this.InitializeComponent();
	    }

        public MaterialSupportSteal_EditControl(MaterialSupportSteal selectedType, Norm usedNorm): base(selectedType, usedNorm)
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            // Skipping none makes each combo position sit one below the enum value's integer,
            // which the index arithmetic below relies on.
            foreach (Steal.StealTypes localStealType in Enum.GetValues(typeof(Steal.StealTypes)))
		    {
                if (localStealType != Steal.StealTypes.none)
			    {
                    this.stealType.Properties.Items.Add(Steal.StealTypeNames[(int) localStealType]);
			    }  
		    }

            if (this.curType != null)
            {
                // The combo index is the enum's integer value minus one, so a StealType of 1
                // selects entry 0.
                this.stealType.SelectedIndex = (int)((MaterialSupportSteal)this.curType).StealType - 1;
            }
            
        }


        public override  MType CurType
        {
            get
            {
                return base.CurType;
            }
            set
            {
                // The base setter runs first so that curType already holds the new object when the
                // combo is synced.
                base.CurType = value;
                if (this.curType != null)
                {
                        this.stealType.SelectedIndex = (int)((MaterialSupportSteal)this.curType).StealType-1;
                }
            }
        }

        void stealType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The enum is read back by position, GetValues at SelectedIndex + 1: index 0 gives
                // the second declared value, and -1 gives the first.
                if (this.curType != null)
                {
                    ((MaterialSupportSteal)this.curType).StealType = (Steal.StealTypes)System.Enum.GetValues(typeof(Steal.StealTypes)).GetValue(this.stealType.SelectedIndex + 1);
                    if (this.stealType.SelectedIndex != -1)
                    {
                        // The Steal lookups take the combo index itself, not the enum value.
                        this.curType["Rohdichte"]               = Steal.GetRhoVal  (this.stealType.SelectedIndex);
                        this.curType["Elastizitätsmodul"]       = Steal.GetEModVal (this.stealType.SelectedIndex);
                        this.curType["Querkontraktionszahl"]    = Steal.GetMueVal  (this.stealType.SelectedIndex);
                        this.curType["Temperaturausdehnungskoeff."] = Steal.GetAlphaTVal(this.stealType.SelectedIndex);
                    }
                    else
                    {
                        // With no selection, all four material values are reset to 0.0.
                        this.curType["Rohdichte"]               = 0.0;
                        this.curType["Elastizitätsmodul"]       = 0.0;
                        this.curType["Querkontraktionszahl"]    = 0.0;
                        this.curType["Temperaturausdehnungskoeff."] = 0.0;
                    }

                    // Refreshing the tree shows the new values.
                    this.propertyTree.RefreshDataSource();
                }
            }
            catch (Exception exception)
            {
                // Any exception in this handler is shown in a message box and not rethrown.
                XtraMessageBox.Show(exception.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }          

        }

    }
}
