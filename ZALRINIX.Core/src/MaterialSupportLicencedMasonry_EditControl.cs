/*
 * Edits a licensed masonry material type through a chain of dependent combo boxes: licence group,
 * then licence, then brick strength, mortar group and bulk density class. All lists are filled
 * from LicencedMasonry_Data. Every handler works on the shared curType from the base class and
 * does nothing while it is null. The strength, mortar and licence handlers end in SetPropertyVals,
 * which derives the material values from the current combo indices, writes them into the type's
 * property list by name and refreshes propertyTree. The constructor and the CurType setter load a
 * type by selecting each combo in dependency order, so the handlers refill the lists in that same
 * order.
 */
#define DEBUGTEST
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace ZALRINIX
{
	/// <summary>
	/// zugelassenem Mauerwerk
	/// </summary>
	public class MaterialSupportLicencedMasonry_EditControl : ZALRINIX.MaterialSupportCommonMasonry_EditControl
	{
		#region Felder
		/// <summary>
		/// Holds designer-owned components; Dispose releases it only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		protected DevExpress.XtraEditors.CheckEdit checkReducedAmountOfOffset;
		protected DevExpress.XtraEditors.LabelControl labelControl6;
		/// <summary>
		/// Items are density classes stored as "f1" strings, not numbers, so any selection by value
		/// must use the same string format.
		/// </summary>
		protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBulkDensitiyClass;
		protected DevExpress.XtraEditors.SimpleButton buttonLicence;
		protected DevExpress.XtraEditors.SimpleButton buttonShortInfo;
		/// <summary>
		/// Items are Masonry_Definitions.MortarGroup values, so a stored MortarVal can be selected
		/// by value.
		/// </summary>
		protected DevExpress.XtraEditors.ComboBoxEdit comboBoxMortar;
		/// <summary>
		/// Items are boxed ints, so selecting a stored Stonestrength only matches when an int item
		/// with that value exists.
		/// </summary>
		protected DevExpress.XtraEditors.ComboBoxEdit comboBoxStoneStrength;
		/// <summary>
		/// Lists only the licences of the selected group and is cleared and refilled on each group
		/// change.
		/// </summary>
		protected DevExpress.XtraEditors.ComboBoxEdit comboBoxLicenseNr;
		protected DevExpress.XtraEditors.LabelControl labelLicenseName;
		protected DevExpress.XtraEditors.LabelControl labelLicGroup;
		protected DevExpress.XtraEditors.ComboBoxEdit comboBoxLicenceGroup;
		#endregion

		#region Konstruktoren
		/// <summary>
		/// Konstruktor: nichts ausgewählt
		/// </summary>
		public MaterialSupportLicencedMasonry_EditControl() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Konstruktor: LicencedMasonry wurde ausgewählt
		/// </summary>
		/// <param name="selectedType">ausgewählter Typ</param>
		public MaterialSupportLicencedMasonry_EditControl(MaterialSupportLicencedMasonry selectedType, Norm usedNorm) : base(selectedType, usedNorm)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Werte der Produktgruppen-Dropdown-Liste eintragen
			foreach(String enText in LicencedMasonry_Data.GetLicenceGroupNames())
			{
				// The group list is filled before any selection is restored, because the restore
				// below can only select a group that is already an item.
				this.comboBoxLicenceGroup.Properties.Items.Add(enText);
			}
			// A null curType leaves every combo empty. The handlers also ignore events until a
			// type is set.
			if(curType != null)
			{
                // Save Poisson's ratio and the thermal expansion value before setting the combo
                // boxes. Each selection change fires a handler that ends in SetPropertyVals, which
                // overwrites both values, and sets them to 0.0 while no licence is selected.
                double constant1 = Convert.ToDouble(curType["Querkontraktionszahl"]);
                double constant2 = Convert.ToDouble(curType["Temperaturausdehnungskoeff."]);
				// The order matters. Setting the group fills the licence list, and setting the
				// licence fills the strength, mortar and density lists. A value set before its
				// list is filled cannot be selected.
				this.comboBoxLicenceGroup.SelectedItem = ((MaterialSupportLicencedMasonry)curType).LicenceGroup;
				this.comboBoxLicenseNr.SelectedItem = ((MaterialSupportLicencedMasonry)curType).LicenseName;
				// Area has no handler in this class, so setting it does not recompute any value.
				this.area.EditValue = ((MaterialSupportLicencedMasonry)curType).Area;
				// A strength of zero or less means nothing is chosen, so the selection is cleared.
				if(((MaterialSupportLicencedMasonry)curType).Stonestrength > 0)
				{
					this.comboBoxStoneStrength.SelectedItem = ((MaterialSupportLicencedMasonry)curType).Stonestrength;
				}
				else
				{
					// Both the index and the item are reset. The strength handler then converts
					// the null item to 0 and stores it.
					this.comboBoxStoneStrength.SelectedIndex = -1;
					this.comboBoxStoneStrength.SelectedItem = null;
				}
				// A bulk density of 0.0 means no density class is set. Otherwise the class is
				// looked up from the stored density and formatted with "f1" so it matches the item
				// strings added in the licence handler.
				if(Convert.ToDouble(curType["Rohdichte"]) != 0.0)
				{
					// Example: a stored density is mapped back to its class, say 1.2, and
					// formatted as "1.2" to match an existing item.
					this.comboBoxBulkDensitiyClass.SelectedItem = LicencedMasonry_Data.GetBulkDensityClass(
						((MaterialSupportLicencedMasonry)curType).LicenceGroup,
						((MaterialSupportLicencedMasonry)curType).LicenseName,
						Convert.ToDouble(curType["Rohdichte"])).ToString("f1");
				}
				else
				{
					this.comboBoxBulkDensitiyClass.SelectedItem = null;
					this.comboBoxBulkDensitiyClass.SelectedIndex = -1;
				}
				// Setting the mortar fires its handler, which writes MortarVal back and runs
				// SetPropertyVals once more with the full selection.
				this.comboBoxMortar.SelectedItem = ((MaterialSupportLicencedMasonry)curType).MortarVal;
				// Restored last, because the offset flag has no effect on any computed value.
				this.checkReducedAmountOfOffset.Checked = ((MaterialSupportLicencedMasonry)curType).AmountOfOffsetReduced;
                    // #1826
                    curType["Querkontraktionszahl"] = constant1;
                    // Restored only after every selection handler has run. Any later handler call
                    // would overwrite these values again.
                    curType["Temperaturausdehnungskoeff."] = constant2;
			}
		}
		#endregion

        #region Properties
        /// <summary>
		/// rufende Instanz des Typenauswahldialoges
		/// </summary>
		public override MType CurType
		{
			// Only returns the base value. The override is needed for the setter.
			get
			{
				return base.CurType;
			}
			set
			{
				// The base setter runs first, so curType already holds the new type when the
				// combos below fire their handlers.
				base.CurType = value;
				if(curType != null)
				{
                    // Same as in the constructor: save both values, because the selection changes
                    // below run SetPropertyVals and overwrite them.
                    double constant1 = Convert.ToDouble(curType["Querkontraktionszahl"]);
                    double constant2 = Convert.ToDouble(curType["Temperaturausdehnungskoeff."]);
					// Same restore sequence as the constructor. Group first, then licence, then
					// the values that depend on the licence lists.
					this.comboBoxLicenceGroup.SelectedItem = ((MaterialSupportLicencedMasonry)curType).LicenceGroup;
					this.comboBoxLicenseNr.SelectedItem = ((MaterialSupportLicencedMasonry)curType).LicenseName;
					// The area is set without going through a handler and triggers no recompute.
					this.area.EditValue = ((MaterialSupportLicencedMasonry)curType).Area;
					if(((MaterialSupportLicencedMasonry)curType).Stonestrength > 0)
					{
						this.comboBoxStoneStrength.SelectedItem = ((MaterialSupportLicencedMasonry)curType).Stonestrength;
					}
					else
					{
						// Clearing makes the strength handler store 0, which SetPropertyVals reads
						// as no strength chosen.
						this.comboBoxStoneStrength.SelectedIndex = -1;
						this.comboBoxStoneStrength.SelectedItem = null;
					}
					if(Convert.ToDouble(curType["Rohdichte"]) != 0.0)
					{
						// The class is looked up with the type's own group and licence, which are
						// selected just above.
						this.comboBoxBulkDensitiyClass.SelectedItem = LicencedMasonry_Data.GetBulkDensityClass(
							((MaterialSupportLicencedMasonry)curType).LicenceGroup,
							((MaterialSupportLicencedMasonry)curType).LicenseName,
							Convert.ToDouble(curType["Rohdichte"])).ToString("f1");
					}
					else
					{
						// The density handler writes 0.0 into "Rohdichte" when the index becomes
						// -1.
						this.comboBoxBulkDensitiyClass.SelectedItem = null;
						this.comboBoxBulkDensitiyClass.SelectedIndex = -1;
					}
					// Fires the mortar handler, so the derived values are recomputed with the
					// restored mortar.
					this.comboBoxMortar.SelectedItem = ((MaterialSupportLicencedMasonry)curType).MortarVal;
					// Only the flag is copied. No derived value depends on it.
					this.checkReducedAmountOfOffset.Checked = ((MaterialSupportLicencedMasonry)curType).AmountOfOffsetReduced;
                    // #1826
                    curType["Querkontraktionszahl"] = constant1;
                    curType["Temperaturausdehnungskoeff."] = constant2;
				}
			}
		}
		#endregion

		#region Event-Handler
		/// <summary>
		/// neue Produktgruppe ausgewählt
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBoxLicenceGroup_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try 
			{
				// Selections made while no type is set change no model state.
				if(curType != null)
				{
					// Clearing the licence selection fires its own handler, which empties the
					// strength, mortar and density lists. A new group therefore resets everything
					// that depends on it.
					this.comboBoxLicenseNr.SelectedItem = null;
					this.comboBoxLicenseNr.SelectedIndex = -1;
					// Items are cleared only after the selection is reset. This way the licence
					// handler sees index -1 and takes its "no licence" branch.
					this.comboBoxLicenseNr.Properties.Items.Clear();
					if(this.comboBoxLicenceGroup.SelectedIndex != -1)
					{
						// The group name is the item's string form and is the key for every later
						// LicencedMasonry_Data lookup.
						string selectedLicGroup = this.comboBoxLicenceGroup.SelectedItem.ToString();
						((MaterialSupportLicencedMasonry)curType).LicenceGroup = selectedLicGroup;
						// Only licences of the selected group are offered, so any later lookup
						// always uses a group and licence pair from the data class.
						foreach(string enText in LicencedMasonry_Data.GetLicenceNames(selectedLicGroup))
						{
							this.comboBoxLicenseNr.Properties.Items.Add(enText);
						}
					}
					else
					{
						((MaterialSupportLicencedMasonry)curType).LicenceGroup = string.Empty;
					}
				}
			}
			catch(Exception exep)
			{
				// Any exception is only shown. State set before the failure stays in place.
				XtraMessageBox.Show(exep.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// neue Porenbetonzulassung ausgewählt
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBoxLicenseNr_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try 
			{
				// Without a type the dependent lists are not rebuilt.
				if(curType != null)
				{
					// Clear the selections before clearing the items. Each reset fires its handler
					// and writes "none" or 0.0 into the type.
					this.comboBoxStoneStrength.SelectedItem = null;
					this.comboBoxStoneStrength.SelectedIndex = -1;
					this.comboBoxMortar.SelectedItem = null;
					this.comboBoxMortar.SelectedIndex = -1;
					this.comboBoxBulkDensitiyClass.SelectedItem = null;
					this.comboBoxBulkDensitiyClass.SelectedIndex = -1;
					this.comboBoxStoneStrength.Properties.Items.Clear();
					this.comboBoxMortar.Properties.Items.Clear();
					this.comboBoxBulkDensitiyClass.Properties.Items.Clear();
					if(this.comboBoxLicenseNr.SelectedIndex != -1)
					{
                        // The group is read from its combo. The licence list is only filled after
                        // a group is chosen, so a selected licence implies a selected group.
                        string licenceGroup = this.comboBoxLicenceGroup.SelectedItem.ToString();
                        string licenceName = this.comboBoxLicenseNr.SelectedItem.ToString();
						((MaterialSupportLicencedMasonry)curType).LicenseName = licenceName;
						// Items are added in the order the data class returns them.
						// SetPropertyVals passes combo indices, not values, to the lookups, so
						// this order must match the data tables.
						foreach(int enInt in LicencedMasonry_Data.GetPermittedStoneStrengths(licenceGroup, licenceName))
						{
							this.comboBoxStoneStrength.Properties.Items.Add(enInt);
						}
						foreach(Masonry_Definitions.MortarGroup enMG in LicencedMasonry_Data.GetPermittedMortars(licenceGroup, licenceName))
						{
							this.comboBoxMortar.Properties.Items.Add(enMG);
						}
						foreach(double enDouble in LicencedMasonry_Data.GetPermittedBulkDensityClasses(licenceGroup, licenceName))
						{
							// Density classes are stored as "f1" strings. The density handler
							// parses the string back into a double.
							this.comboBoxBulkDensitiyClass.Properties.Items.Add(enDouble.ToString("f1"));
						}
						// Both buttons need a group and licence pair, so they are enabled only
						// here and disabled in the else branch.
						this.buttonShortInfo.Enabled = true;
						this.buttonLicence.Enabled = true;
						// The label shows the short name from the data class for the selected
						// pair.
						this.labelLicenseName.Text = LicencedMasonry_Data.GetShortName(licenceGroup, licenceName);
					}
					else
					{
						((MaterialSupportLicencedMasonry)curType).LicenseName = string.Empty;
						this.buttonShortInfo.Enabled = false;
						this.buttonLicence.Enabled = false;
						this.labelLicenseName.Text = string.Empty;
					}
					// Recompute the derived values. Nu and T become 0.0 here when no licence is
					// selected.
					SetPropertyVals();
				}
			}
			catch(Exception exep)
			{
				// Shown errors do not undo any list or selection changes made earlier in the
				// handler.
				XtraMessageBox.Show(exep.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Kurzinfo anzeigen
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonShortInfo_Click(object sender, System.EventArgs e)
		{
			try 
			{
				// With no licence selected the click does nothing, even though the button is
				// normally disabled in that state.
				if(this.comboBoxLicenseNr.SelectedIndex != -1)
				{
					// The text comes from the data class for the selected group and licence pair.
					XtraMessageBox.Show(
                        LicencedMasonry_Data.GetShortInfo(
                            this.comboBoxLicenceGroup.SelectedItem.ToString(),
                            this.comboBoxLicenseNr.SelectedItem.ToString()), 
                            "Kurzinformation", 
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Information);
				}
			}
			catch(Exception exep)
			{
				XtraMessageBox.Show(exep.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Zulassung anzeigen
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonLicence_Click(object sender, System.EventArgs e)
		{
			// Created outside the try so the catch block can close it if starting fails.
			Process myProc = new Process();
			try 
			{
				// Without a selected licence no file name can be built, so nothing is started.
				if(this.comboBoxLicenseNr.SelectedIndex != -1)
				{
					// The document is expected in the "Zulassungen" folder next to the executable.
					// Its file name comes from the group and licence pair.
					myProc.StartInfo.FileName = System.Windows.Forms.Application.StartupPath 
                        + "\\Zulassungen\\" 
                        + LicencedMasonry_Data.GetFileName(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString());
					// Starts a process for the composed path. If the file is missing, the
					// exception is caught and its message is shown.
					myProc.Start();
				}
			}
			catch(Exception exep)
			{
				// Always true here, because myProc is assigned before the try.
				if(myProc != null)
				{ myProc.Close(); }
				XtraMessageBox.Show(exep.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		#endregion
		/// <summary>
		/// Stores the selected strength and recomputes. It runs for user picks and for the resets
		/// made by the licence handler.
		/// </summary>
		private void comboBoxStoneStrength_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try 
			{
				if(curType != null)
				{
					((MaterialSupportLicencedMasonry)curType).Stonestrength = Convert.ToInt32(this.comboBoxStoneStrength.SelectedItem);
					// Strength feeds the elastic modulus, compressive strength, tensile values and
					// brick tensile strength, so it always triggers a recompute.
					SetPropertyVals();
				}
			}
			catch(Exception exep)
			{
				XtraMessageBox.Show(exep.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Maps the chosen density class to a stored bulk density, or to 0.0 when cleared.
		/// </summary>
		private void comboBoxBulkDensitiyClass_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try 
			{
				if(curType != null)
				{
					// Group and licence are read from their combos. Density items exist only after
					// both are chosen.
					if(this.comboBoxBulkDensitiyClass.SelectedIndex != -1)
					{
						// The stored density comes from the class through the licence data.
						// Example: class "1.2" is parsed to 1.2 and passed with the group and
						// licence.
						curType["Rohdichte"] = LicencedMasonry_Data.GetBulkDensity(
							this.comboBoxLicenceGroup.SelectedItem.ToString(),
							this.comboBoxLicenseNr.SelectedItem.ToString(),
							Convert.ToDouble(this.comboBoxBulkDensitiyClass.SelectedItem.ToString()));
					}
					else
					{
						// 0.0 is the "no density" value. The constructor and the setter test for
						// it when restoring.
						curType["Rohdichte"] = (double)0.0;
					}
					// Only a refresh is done here. Density does not feed any value computed in
					// SetPropertyVals.
					this.propertyTree.RefreshDataSource();
				}
			}
			catch(Exception exep)
			{
				XtraMessageBox.Show(exep.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Writes the mortar group into the type and recomputes, because the mortar index feeds the
		/// strength tables.
		/// </summary>
		private void comboBoxMortar_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try 
			{
				if(curType != null)
				{
					// The selected item is cast back to MortarGroup, which works only because the
					// items were added as enum values.
					if(this.comboBoxMortar.SelectedIndex != -1)
					{
						((MaterialSupportLicencedMasonry)curType).MortarVal = (Masonry_Definitions.MortarGroup)this.comboBoxMortar.SelectedItem;
					}
					else
					{
						((MaterialSupportLicencedMasonry)curType).MortarVal = Masonry_Definitions.MortarGroup.none;
					}
					SetPropertyVals();
				}
			}
			catch(Exception exep)
			{
				XtraMessageBox.Show(exep.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Stores only the offset flag. No recompute follows, because SetPropertyVals does not use
		/// it.
		/// </summary>
		private void checkReducedAmountOfOffset_CheckedChanged(object sender, System.EventArgs e)
		{
			try 
			{
				if(curType != null)
				{
					((MaterialSupportLicencedMasonry)curType).AmountOfOffsetReduced = this.checkReducedAmountOfOffset.Checked;
				}
			}
			catch(Exception exep)
			{
				XtraMessageBox.Show(exep.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}
		#region Zugehöriges Editcontrol aktualisieren
		/// <summary>
		/// Eigenschaften des gewählten Typs setzen
		/// </summary>
		private void SetPropertyVals()
		{
			// selektierten Typ ermitteln
			MaterialSupportLicencedMasonry selType = curType as MaterialSupportLicencedMasonry;

			// Every value starts at 0.0 and stays there when its inputs are incomplete. Zero
			// stands for "not determinable".
			double Elasticity = 0.0, BModulus = 0.0, SbModulus = 0.0, RShear = 0.0, Nu = 0.0, T = 0.0;
			// Werte erzeugen
			if(selType.LicenseName == String.Empty || selType.MortarVal == Masonry_Definitions.MortarGroup.none || selType.Stonestrength == 0)
			{
				// Type values and combo indices are both checked. A stored value without a
				// matching selected item still yields 0.0.
				Elasticity = 0.0;
			}
			else if(this.comboBoxLicenseNr.SelectedIndex != -1 && this.comboBoxStoneStrength.SelectedIndex != -1 && this.comboBoxMortar.SelectedIndex != -1)
			{
				// Elastic modulus = licence factor × characteristic strength. Example: a factor of
				// 1000 and an fk of 5.0 give 5000.
				Elasticity = LicencedMasonry_Data.GetEModFactor(
					this.comboBoxLicenceGroup.SelectedItem.ToString(),
					this.comboBoxLicenseNr.SelectedItem.ToString()) * 
					LicencedMasonry_Data.GetFkValue(
					this.comboBoxLicenceGroup.SelectedItem.ToString(),
					this.comboBoxLicenseNr.SelectedItem.ToString(),
					this.comboBoxStoneStrength.SelectedIndex,
					this.comboBoxMortar.SelectedIndex);
			}
			else
			{
				// Reached when the type has values but a combo has no selection, for example
				// during restore before all lists are set.
				Elasticity = 0.0;
			}
			// Without a mortar group, neither the compressive strength nor the initial shear
			// strength can be taken from the tables.
			if(selType.MortarVal == Masonry_Definitions.MortarGroup.none)
			{
				BModulus = 0.0;
				RShear = 0.0;
			}
			else if(this.comboBoxStoneStrength.SelectedIndex != -1 && this.comboBoxMortar.SelectedIndex != -1)
			{
				// A mortar without a strength gives no compressive strength, but the shear value
				// below can still be set.
				if(selType.Stonestrength == 0)
				{
					BModulus = 0.0;
				}
				else
				{
					BModulus = LicencedMasonry_Data.GetFkValue(
						this.comboBoxLicenceGroup.SelectedItem.ToString(),
						this.comboBoxLicenseNr.SelectedItem.ToString(),
						this.comboBoxStoneStrength.SelectedIndex,
						this.comboBoxMortar.SelectedIndex);
				}
				// Initial shear strength depends only on the mortar index, not on the brick
				// strength.
				RShear = LicencedMasonry_Data.GetFvk0Value(
					this.comboBoxLicenceGroup.SelectedItem.ToString(),
					this.comboBoxLicenseNr.SelectedItem.ToString(),
					this.comboBoxMortar.SelectedIndex);
			}
			else
			{
				BModulus = 0.0;
				RShear = 0.0;
			}
            // Strength 0 is how a cleared strength selection reaches this method.
            if(selType.Stonestrength == 0)
            {
                SbModulus = 0.0;
            }
            else if(this.comboBoxStoneStrength.SelectedIndex != -1)
            {
				// Tensile strength parallel to the bed joint depends only on the strength index,
				// not on the mortar.
				SbModulus = LicencedMasonry_Data.GetFx2Value(
					this.comboBoxLicenceGroup.SelectedItem.ToString(),
					this.comboBoxLicenseNr.SelectedItem.ToString(),
					this.comboBoxStoneStrength.SelectedIndex);
            }
            else
            {
                SbModulus = 0.0;
            }
			// Nu and T depend only on the licence. Without a licence they stay 0.0.
			if(this.comboBoxLicenseNr.SelectedIndex != -1)
			{
				// Nu and T are written into the property list below. The constructor and setter
				// then restore the values they saved.
				Nu = LicencedMasonry_Data.GetMueValue(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString());
				T = LicencedMasonry_Data.GetAlphaTValue(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString());
			}

			// Values are matched by the German property name. Renaming a property in the type
			// breaks this silently, because the default case ignores unknown names.
			foreach(MTypeProperty enType in selType.Properties)
			{
				// Each known name gets one computed value. Names not listed keep their existing
				// values.
				switch(enType.Name)
				{
					case "Elastizitätsmodul":
						enType.Value = Elasticity;
						break;
					case "Querkontraktionszahl":
						enType.Value = Nu;
						break;
					case "Temperaturausdehnungskoeff.":
						enType.Value = T;
						break;
					case "Druckfestigkeit":
						enType.Value = BModulus;
						break;
					case "Abgem. Haftscherfestigkeit":
						enType.Value = RShear;
						break;
					case "Zugf. p. z. Lagerfuge":
						enType.Value = SbModulus;
						break;
					case "Steinzugfestigkeit":
						// Unlike the other lookups, this uses the stored strength value, not the
						// combo index.
						if(this.comboBoxLicenseNr.SelectedIndex != -1)
						{
							// Brick tensile strength = licence factor × brick strength value.
							// Example: a factor of 0.05 and a strength of 12 give 0.6.
							enType.Value = LicencedMasonry_Data.GetStoneGripFactor(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString()) * selType.Stonestrength;
						}
						else
						{
							enType.Value = 0.0;
						}
						break;
					// Properties not derived here, such as "Rohdichte", are left unchanged.
					default:
						break;
				}
			}
			// The tree shows the property list, so it is refreshed once after all values are
			// written.
			this.propertyTree.RefreshDataSource();
		}
		#endregion

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Always called, so the base control releases its own resources either way.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.checkReducedAmountOfOffset = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxBulkDensitiyClass = new DevExpress.XtraEditors.ComboBoxEdit();
			this.buttonLicence = new DevExpress.XtraEditors.SimpleButton();
			this.buttonShortInfo = new DevExpress.XtraEditors.SimpleButton();
			this.comboBoxMortar = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxStoneStrength = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxLicenseNr = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelLicenseName = new DevExpress.XtraEditors.LabelControl();
			this.labelLicGroup = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxLicenceGroup = new DevExpress.XtraEditors.ComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stoneStrengthSpin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.area.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
			this.propertyGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkReducedAmountOfOffset.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxBulkDensitiyClass.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxLicenseNr.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxLicenceGroup.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// jointMortared
			// 
			this.jointMortared.Enabled = false;
			this.jointMortared.Location = new System.Drawing.Point(261, 150);
			this.jointMortared.Size = new System.Drawing.Size(12, 19);
			this.jointMortared.TabIndex = 21;
			this.jointMortared.Visible = false;
			// 
			// stoneStrengthSpin
			// 
			this.stoneStrengthSpin.Enabled = false;
			this.stoneStrengthSpin.Location = new System.Drawing.Point(229, 148);
			this.stoneStrengthSpin.Properties.Mask.EditMask = "N00";
			this.stoneStrengthSpin.Size = new System.Drawing.Size(10, 20);
			this.stoneStrengthSpin.TabIndex = 19;
			this.stoneStrengthSpin.Visible = false;
			// 
			// mortar
			// 
			this.mortar.Enabled = false;
			this.mortar.Location = new System.Drawing.Point(245, 148);
			this.mortar.Size = new System.Drawing.Size(10, 20);
			this.mortar.TabIndex = 20;
			this.mortar.Visible = false;
			// 
			// brickType
			// 
			this.brickType.Enabled = false;
			this.brickType.Location = new System.Drawing.Point(213, 148);
			this.brickType.Size = new System.Drawing.Size(10, 20);
			this.brickType.TabIndex = 18;
			this.brickType.Visible = false;
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(8, 217);
			this.labelControl1.TabIndex = 17;
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(8, 88);
			this.labelControl3.Size = new System.Drawing.Size(95, 13);
			this.labelControl3.TabIndex = 11;
			this.labelControl3.Text = "Zulassungsnummer:";
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(8, 164);
			this.labelControl4.TabIndex = 15;
			// 
			// area
			// 
			this.area.Location = new System.Drawing.Point(109, 135);
			this.area.Properties.DisplayFormat.FormatString = "f1";
			this.area.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.area.Properties.EditFormat.FormatString = "f1";
			this.area.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.area.Size = new System.Drawing.Size(48, 20);
			this.area.TabIndex = 2;
			// 
			// labelCm
			// 
			this.labelCm.Location = new System.Drawing.Point(163, 139);
			this.labelCm.TabIndex = 14;
			// 
			// labelArea
			// 
			this.labelArea.Location = new System.Drawing.Point(8, 138);
			this.labelArea.TabIndex = 13;
			// 
			// labelControl2
			// 
			this.labelControl2.TabIndex = 10;
			// 
			// propertyGroup
			// 
			this.propertyGroup.Controls.Add(this.labelLicGroup);
			this.propertyGroup.Controls.Add(this.comboBoxLicenceGroup);
			this.propertyGroup.Controls.Add(this.checkReducedAmountOfOffset);
			this.propertyGroup.Controls.Add(this.labelControl6);
			this.propertyGroup.Controls.Add(this.comboBoxBulkDensitiyClass);
			this.propertyGroup.Controls.Add(this.buttonLicence);
			this.propertyGroup.Controls.Add(this.buttonShortInfo);
			this.propertyGroup.Controls.Add(this.comboBoxMortar);
			this.propertyGroup.Controls.Add(this.comboBoxStoneStrength);
			this.propertyGroup.Controls.Add(this.comboBoxLicenseNr);
			this.propertyGroup.Controls.Add(this.labelLicenseName);
			this.propertyGroup.Size = new System.Drawing.Size(302, 377);
			this.propertyGroup.Controls.SetChildIndex(this.labelLicenseName, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControl3, 0);
			this.propertyGroup.Controls.SetChildIndex(this.area, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelCm, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelArea, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControl4, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControl1, 0);
			this.propertyGroup.Controls.SetChildIndex(this.jointMortared, 0);
			this.propertyGroup.Controls.SetChildIndex(this.mortar, 0);
			this.propertyGroup.Controls.SetChildIndex(this.stoneStrengthSpin, 0);
			this.propertyGroup.Controls.SetChildIndex(this.brickType, 0);
			this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
			this.propertyGroup.Controls.SetChildIndex(this.comboBoxLicenseNr, 0);
			this.propertyGroup.Controls.SetChildIndex(this.comboBoxStoneStrength, 0);
			this.propertyGroup.Controls.SetChildIndex(this.comboBoxMortar, 0);
			this.propertyGroup.Controls.SetChildIndex(this.buttonShortInfo, 0);
			this.propertyGroup.Controls.SetChildIndex(this.buttonLicence, 0);
			this.propertyGroup.Controls.SetChildIndex(this.comboBoxBulkDensitiyClass, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControl6, 0);
			this.propertyGroup.Controls.SetChildIndex(this.checkReducedAmountOfOffset, 0);
			this.propertyGroup.Controls.SetChildIndex(this.comboBoxLicenceGroup, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelLicGroup, 0);
			// 
			// checkReducedAmountOfOffset
			// 
			this.checkReducedAmountOfOffset.Location = new System.Drawing.Point(109, 240);
			this.checkReducedAmountOfOffset.Name = "checkReducedAmountOfOffset";
			this.checkReducedAmountOfOffset.Properties.Caption = "vermindertes Überbindemaß";
			this.checkReducedAmountOfOffset.Size = new System.Drawing.Size(179, 19);
			this.checkReducedAmountOfOffset.TabIndex = 6;
			this.checkReducedAmountOfOffset.CheckedChanged += new System.EventHandler(this.checkReducedAmountOfOffset_CheckedChanged);
			// 
			// labelControl6
			// 
			this.labelControl6.Location = new System.Drawing.Point(8, 189);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(81, 13);
			this.labelControl6.TabIndex = 16;
			this.labelControl6.Text = "Rohdichteklasse:";
			// 
			// comboBoxBulkDensitiyClass
			// 
			this.comboBoxBulkDensitiyClass.Location = new System.Drawing.Point(109, 187);
			this.comboBoxBulkDensitiyClass.Name = "comboBoxBulkDensitiyClass";
			this.comboBoxBulkDensitiyClass.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxBulkDensitiyClass.Properties.DisplayFormat.FormatString = "f1";
			this.comboBoxBulkDensitiyClass.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.comboBoxBulkDensitiyClass.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxBulkDensitiyClass.Size = new System.Drawing.Size(114, 20);
			this.comboBoxBulkDensitiyClass.TabIndex = 4;
			this.comboBoxBulkDensitiyClass.SelectedIndexChanged += new System.EventHandler(this.comboBoxBulkDensitiyClass_SelectedIndexChanged);
			// 
			// buttonLicence
			// 
			this.buttonLicence.Enabled = false;
			this.buttonLicence.Location = new System.Drawing.Point(226, 113);
			this.buttonLicence.Name = "buttonLicence";
			this.buttonLicence.Size = new System.Drawing.Size(71, 21);
			this.buttonLicence.TabIndex = 8;
			this.buttonLicence.Text = "Zulassung";
			this.buttonLicence.Click += new System.EventHandler(this.buttonLicence_Click);
			// 
			// buttonShortInfo
			// 
			this.buttonShortInfo.Enabled = false;
			this.buttonShortInfo.Location = new System.Drawing.Point(226, 86);
			this.buttonShortInfo.Name = "buttonShortInfo";
			this.buttonShortInfo.Size = new System.Drawing.Size(71, 21);
			this.buttonShortInfo.TabIndex = 7;
			this.buttonShortInfo.Text = "Info";
			this.buttonShortInfo.Click += new System.EventHandler(this.buttonShortInfo_Click);
			// 
			// comboBoxMortar
			// 
			this.comboBoxMortar.Location = new System.Drawing.Point(109, 213);
			this.comboBoxMortar.Name = "comboBoxMortar";
			this.comboBoxMortar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxMortar.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxMortar.Size = new System.Drawing.Size(180, 20);
			this.comboBoxMortar.TabIndex = 5;
			this.comboBoxMortar.SelectedIndexChanged += new System.EventHandler(this.comboBoxMortar_SelectedIndexChanged);
			// 
			// comboBoxStoneStrength
			// 
			this.comboBoxStoneStrength.Location = new System.Drawing.Point(109, 161);
			this.comboBoxStoneStrength.Name = "comboBoxStoneStrength";
			this.comboBoxStoneStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxStoneStrength.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxStoneStrength.Size = new System.Drawing.Size(69, 20);
			this.comboBoxStoneStrength.TabIndex = 3;
			this.comboBoxStoneStrength.SelectedIndexChanged += new System.EventHandler(this.comboBoxStoneStrength_SelectedIndexChanged);
			// 
			// comboBoxLicenseNr
			// 
			this.comboBoxLicenseNr.Location = new System.Drawing.Point(110, 85);
			this.comboBoxLicenseNr.Name = "comboBoxLicenseNr";
			this.comboBoxLicenseNr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																										new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxLicenseNr.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxLicenseNr.Size = new System.Drawing.Size(110, 20);
			this.comboBoxLicenseNr.TabIndex = 1;
			this.comboBoxLicenseNr.SelectedIndexChanged += new System.EventHandler(this.comboBoxLicenseNr_SelectedIndexChanged);
			// 
			// labelLicenseName
			// 
			this.labelLicenseName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelLicenseName.Location = new System.Drawing.Point(63, 110);
			this.labelLicenseName.Name = "labelLicenseName";
			this.labelLicenseName.Size = new System.Drawing.Size(156, 0);
			this.labelLicenseName.TabIndex = 12;
			// 
			// labelLicGroup
			// 
			this.labelLicGroup.Location = new System.Drawing.Point(9, 62);
			this.labelLicGroup.Name = "labelLicGroup";
			this.labelLicGroup.Size = new System.Drawing.Size(75, 13);
			this.labelLicGroup.TabIndex = 505;
			this.labelLicGroup.Text = "Produktgruppe:";
			// 
			// comboBoxLicenceGroup
			// 
			this.comboBoxLicenceGroup.Location = new System.Drawing.Point(109, 59);
			this.comboBoxLicenceGroup.Name = "comboBoxLicenceGroup";
			this.comboBoxLicenceGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxLicenceGroup.Properties.DisplayFormat.FormatString = "f1";
			this.comboBoxLicenceGroup.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.comboBoxLicenceGroup.Properties.EditFormat.FormatString = "f1";
			this.comboBoxLicenceGroup.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.comboBoxLicenceGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxLicenceGroup.Size = new System.Drawing.Size(110, 20);
			this.comboBoxLicenceGroup.TabIndex = 504;
			this.comboBoxLicenceGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxLicenceGroup_SelectedIndexChanged);
			// 
			// MaterialSupportLicencedMasonry_EditControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "MaterialSupportLicencedMasonry_EditControl";
			this.Size = new System.Drawing.Size(302, 377);
			((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stoneStrengthSpin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.area.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
			this.propertyGroup.ResumeLayout(false);
			this.propertyGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkReducedAmountOfOffset.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxBulkDensitiyClass.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxLicenseNr.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxLicenceGroup.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
