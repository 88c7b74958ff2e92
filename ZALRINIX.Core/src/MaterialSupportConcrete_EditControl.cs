using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;

namespace ZALRINIX
{
	/// <summary>
	/// EditControl für Beton.
	/// </summary>
	public partial class MaterialSupportConcrete_EditControl : MaterialSupport_EditControl
	{
		protected DevExpress.XtraEditors.ComboBoxEdit concreteType;
        protected DevExpress.XtraEditors.LabelControl labelConcrete;

		/// <summary>
		/// Initialisiert eine neue Instanz der <see cref="MaterialSupportConcrete_EditControl"/> Klasse.
		/// </summary>
		public MaterialSupportConcrete_EditControl()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			
		}

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="MaterialSupportConcrete_EditControl"/> Klasse.
        /// </summary>
        /// <param name="selectedType">The selected type.</param>
        /// <param name="usedNorm">The used norm.</param>
        public MaterialSupportConcrete_EditControl(MaterialSupportConcrete selectedType, Norm usedNorm)
			: base(selectedType, usedNorm)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            foreach (Concrete.ConcreteTypes enumVal in Enum.GetValues(typeof(Concrete.ConcreteTypes)))
            {
                // none is never offered, which keeps the one-off index mapping used below.
                if (enumVal != Concrete.ConcreteTypes.none)
                    concreteType.Properties.Items.Add(Concrete.ConcreteTypeNames[(int)enumVal]);
            }

            propertyTree.CellValueChanged += new CellValueChangedEventHandler(propertyTree_CellValueChanged);

            // angezeigtes EditTab
            if (curType != null)
            {
                // Combo items mirror the enum order with Undefined left out, so item index equals
                // the enum's integer value minus one. An Undefined type gives -1, which clears the
                // selection.
                concreteType.SelectedIndex = (int)((MaterialSupportConcrete)curType).ConcreteType - 1;
            }
		}

		public override MType CurType
		{
			set
			{
				base.CurType = value;

                // angezeigtes EditTab
                if (curType != null)
                {
                    // Same mapping as in the constructor: the combo index is the enum value minus
                    // one.
                    concreteType.SelectedIndex = (int)((MaterialSupportConcrete)curType).ConcreteType - 1;
                }
			}
			get
			{
				return base.CurType;
			}
		}

		// -----------------------------------------------------------------------
		private void concreteType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Any failure while filling the values is shown to the user as a message box instead
			// of being thrown.
			try
			{
				if (curType != null)
				{
					((MaterialSupportConcrete)curType).ConcreteType = (Concrete.ConcreteTypes)Enum.GetValues(typeof(Concrete.ConcreteTypes)).GetValue(concreteType.SelectedIndex + 1);
					// The line above maps the index back with +1, so -1 falls on Undefined. Here
					// -1 means no grade, and the values are reset to zero.
					if (concreteType.SelectedIndex != -1)
					{
						curType["Rohdichte"] = Concrete.GetRhoVal(concreteType.SelectedIndex);
						// The moduli are derived from the density just stored, so density must be
						// written before both modulus lines.
						curType["Elastizitätsmodul"] = Concrete.GetEModVal(concreteType.SelectedIndex, Convert.ToDouble(curType["Rohdichte"]));
						curType["Elastizitäts-Modul"] = Concrete.GetE0ModVal(concreteType.SelectedIndex, Convert.ToDouble(curType["Rohdichte"]));
						curType["Zylinderdruckfestigkeit"] = Concrete.GetFckVal(concreteType.SelectedIndex);
                        curType["Temperaturausdehnungskoeff."] = Concrete.GetAlphaTVal(concreteType.SelectedIndex);
					}
					else
					{
						curType["Rohdichte"] = 0.0;
						curType["Elastizitätsmodul"] = 0.0;
						curType["Elastizitäts-Modul"] = 0.0;
						curType["Zylinderdruckfestigkeit"] = 0.0;
					}
					propertyTree.RefreshDataSource();
				}
			}
			catch (Exception ex)
			{
                XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void propertyTree_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			// Wenn wir eine neue Rohdichte haben, den Elastizitätsmodul neu berechnen
			if (e.Node.GetDisplayText(0).StartsWith("Rohdichte"))
			{
				// Without a selected grade there is no formula, so an edited density leaves the
				// modulus as it is.
				if (concreteType.SelectedIndex != -1)
				{
					// The grade's modulus is recomputed from the density the user entered, not
					// from the grade's default density.
					curType["Elastizitätsmodul"] = Concrete.GetEModVal(concreteType.SelectedIndex, Convert.ToDouble(e.Value));
				}
				propertyTree.RefreshDataSource();
			}
		}

	}
}
