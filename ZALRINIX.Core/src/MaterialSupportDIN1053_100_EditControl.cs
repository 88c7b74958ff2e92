/*
 * Edits a masonry material type under DIN 1053-100 through combo boxes for brick type, stone
 * strength, bulk density class, mortar group and stone form, plus a mortared-joint check box.
 * Loading a type, in the constructor or the CurType setter, selects the matching combo entries.
 * Each selection change raises a handler that writes the choice into the type and calls
 * SetPropertyVals, which looks up derived values in DIN1053_100_Tables and refreshes the property
 * tree. Because those handlers also overwrite Querkontraktionszahl and
 * Temperaturausdehnungskoeff., loading saves both values first and writes them back at the end.
 * Stone form is not stored on the type; it is recovered from the ratio of Steinzugfestigkeit to
 * stone strength.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ZALRINIX
{
	public class MaterialSupportDIN1053_100_EditControl : MaterialSupportCommonMasonry_EditControl
	{
		#region Constructors
		/// <summary>
		/// Only lays out the controls, so the brick and mortar combos stay empty because their
		/// items are filled only by the other constructor.
		/// </summary>
		public MaterialSupportDIN1053_100_EditControl() : base()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Fills the enum-based combos and then mirrors the given type's values into every combo,
		/// keeping the two values that the selection handlers would otherwise replace.
		/// </summary>
		public MaterialSupportDIN1053_100_EditControl(MaterialSupportDIN1053_100 selectedType, Norm usedNorm) : base((MaterialSupportCommonMasonry)selectedType, usedNorm)
		{
			this.InitializeComponent();

			#region Init ComboBoxes already allowed values (init only, all changes later are done in SetPropertyValues())
			// set combobox items BrickType
			foreach (Masonry_Definitions.BuildingBrickType value in Enum.GetValues(typeof(Masonry_Definitions.BuildingBrickType)))
			{
				// The none member is left out of the list, so "no choice" is shown as
				// SelectedIndex -1 rather than as an item.
				if (value != Masonry_Definitions.BuildingBrickType.none)
					comboBoxBrick.Properties.Items.Add(value);
			}

			// set combobox items Mortar
			foreach (Masonry_Definitions.MortarGroup value in Enum.GetValues(typeof(Masonry_Definitions.MortarGroup)))
			{
				if (value != Masonry_Definitions.MortarGroup.none)
					comboBoxMortar.Properties.Items.Add(value);
			}
			#endregion

			#region Initialize comboboxes based on type property values

			if (curType != null)
			{
				#region Save properties, to drop them after setting combobox selected values (event drops user inputs)
				// Setting SelectedItem below raises SelectedIndexChanged when the selection
				// changes, and the handlers run SetPropertyVals, which writes Mue and aT over
				// these two properties.
				double TQ = Convert.ToDouble(curType["Querkontraktionszahl"]);
				double TA = Convert.ToDouble(curType["Temperaturausdehnungskoeff."]);
				#endregion

				#region Set combobox values from type properties
				// set combobox selected item bricktype
				if (((MaterialSupportDIN1053_100)curType).BrickTypeVal != Masonry_Definitions.BuildingBrickType.none)
				{
					comboBoxBrick.SelectedItem = ((MaterialSupportDIN1053_100)curType).BrickTypeVal;
				}
				else
				{
					comboBoxBrick.SelectedItem = null;
					comboBoxBrick.SelectedIndex = -1;
				}

				// set combobox selected item stone strength
				if (((MaterialSupportDIN1053_100)curType).Stonestrength > 0)
				{
					comboBoxStoneStrength.SelectedItem = ((MaterialSupportDIN1053_100)curType).Stonestrength.ToString();
				}
				else
				{
					comboBoxStoneStrength.SelectedItem = null;
					comboBoxStoneStrength.SelectedIndex = -1;
				}

				// set comboboxselected item bulkdensity
				if (((MaterialSupportDIN1053_100)curType).BulkDensityClass != String.Empty)
				{
					comboBoxBulkDensitiyClass.SelectedItem = ((MaterialSupportDIN1053_100)curType).BulkDensityClass;
				}
				else
				{
					comboBoxBulkDensitiyClass.SelectedItem = null;
					comboBoxBulkDensitiyClass.SelectedIndex = -1;
				}

				// set combobox selected item mortar
				if (((MaterialSupportDIN1053_100)curType).MortarVal != Masonry_Definitions.MortarGroup.none)
				{
					comboBoxMortar.SelectedItem = ((MaterialSupportDIN1053_100)curType).MortarVal;
				}
				else
				{
					comboBoxMortar.SelectedItem = null;
					comboBoxMortar.SelectedIndex = -1;
				}

				// set combobox selected item gip type
				double gripPropertyValue = Convert.ToDouble(((MaterialSupportDIN1053_100)curType)["Steinzugfestigkeit"]);
				// Stone form is derived from the ratio. For example, a Steinzugfestigkeit of 0.48
				// with stone strength 12 gives 0.04, which selects index 2. Rounding to six places
				// absorbs floating-point error from the multiplication in SetPropertyVals. With
				// stone strength 0 the quotient is NaN or infinite, matches no case, and leaves no
				// selection.
				if (Math.Round(gripPropertyValue / ((MaterialSupportDIN1053_100)curType).Stonestrength, 6) == 0.025)
				{
					// Hohlblocksteine
					comboBoxGripType.SelectedIndex = 0;
				}
				else if (Math.Round(gripPropertyValue / ((MaterialSupportDIN1053_100)curType).Stonestrength, 6) == 0.033)
				{
					// lochsteine
					comboBoxGripType.SelectedIndex = 1;
				}
				else if (Math.Round(gripPropertyValue / ((MaterialSupportDIN1053_100)curType).Stonestrength, 6) == 0.04)
				{
					// vollsteine
					comboBoxGripType.SelectedIndex = 2;
				}
				else
				{
					// default
					comboBoxGripType.SelectedIndex = -1;
					comboBoxGripType.SelectedItem = null;
				}
				#endregion

				#region Drop properties belonging to comboboxes, to make shure that the values property value isnt the same after intialization
				// Restores the values saved before the combos were set, replacing whatever the
				// handlers computed during initialization.
				curType["Querkontraktionszahl"] = TQ;
				curType["Temperaturausdehnungskoeff."] = TA;
				#endregion
			}
			#endregion
		}
		#endregion

		#region Properties
		public override MType CurType
		{
			get
			{
				return base.CurType;
			}
			set
			{
				#region Save properties, to drop them after setting combobox selected values (event drops user inputs)
				// Read before base.CurType, whose stone strength update already recomputes them.
				double TQ = Convert.ToDouble(value?["Querkontraktionszahl"]);
				double TA = Convert.ToDouble(value?["Temperaturausdehnungskoeff."]);
				#endregion
				// The combo handlers act on curType, so the base setter runs before any selection
				// is changed here. The rest repeats the constructor's mirroring for the newly
				// assigned type.
				base.CurType = value;
				if(curType != null)
				{

					#region Set combobox values from type properties
					// set combobox selected item bricktype
					if (((MaterialSupportDIN1053_100)curType).BrickTypeVal != Masonry_Definitions.BuildingBrickType.none)
					{
						comboBoxBrick.SelectedItem = ((MaterialSupportDIN1053_100)curType).BrickTypeVal;
					}
					else
					{
						comboBoxBrick.SelectedItem = null;
						comboBoxBrick.SelectedIndex = -1;
					}

					// set combobox selected item stone strength
					if (((MaterialSupportDIN1053_100)curType).Stonestrength > 0)
					{
						comboBoxStoneStrength.SelectedItem = ((MaterialSupportDIN1053_100)curType).Stonestrength.ToString();
					}
					else
					{
						comboBoxStoneStrength.SelectedItem = null;
						comboBoxStoneStrength.SelectedIndex = -1;
					}

					// set comboboxselected item bulkdensity
					if (((MaterialSupportDIN1053_100)curType).BulkDensityClass != String.Empty)
					{
						comboBoxBulkDensitiyClass.SelectedItem = ((MaterialSupportDIN1053_100)curType).BulkDensityClass;
					}
					else
					{
						comboBoxBulkDensitiyClass.SelectedItem = null;
						comboBoxBulkDensitiyClass.SelectedIndex = -1;
					}

					// set combobox selected item mortar
					if (((MaterialSupportDIN1053_100)curType).MortarVal != Masonry_Definitions.MortarGroup.none)
					{
						comboBoxMortar.SelectedItem = ((MaterialSupportDIN1053_100)curType).MortarVal;
					}
					else
					{
						comboBoxMortar.SelectedItem = null;
						comboBoxMortar.SelectedIndex = -1;
					}

					// set combobox selected item gip type
					double gripPropertyValue = Convert.ToDouble(((MaterialSupportDIN1053_100)curType)["Steinzugfestigkeit"]);
					if (Math.Round(gripPropertyValue / ((MaterialSupportDIN1053_100)curType).Stonestrength, 6) == 0.025)
					{
						// Hohlblocksteine
						comboBoxGripType.SelectedIndex = 0;
					}
					else if (Math.Round(gripPropertyValue / ((MaterialSupportDIN1053_100)curType).Stonestrength, 6) == 0.033)
					{
						// lochsteine
						comboBoxGripType.SelectedIndex = 1;
					}
					else if (Math.Round(gripPropertyValue / ((MaterialSupportDIN1053_100)curType).Stonestrength, 6) == 0.04)
					{
						// vollsteine
						comboBoxGripType.SelectedIndex = 2;
					}
					else
					{
						// default
						comboBoxGripType.SelectedIndex = -1;
						comboBoxGripType.SelectedItem = null;
					}
					#endregion

					#region Drop properties belonging to comboboxes, to make shure that the values property value isnt the same after intialization
					curType["Querkontraktionszahl"] = TQ;
					curType["Temperaturausdehnungskoeff."] = TA;
					#endregion
				}
			}
		}
		#endregion
		
		#region EventHandling
		/// <summary>
		/// A cleared selection maps back to BuildingBrickType.none, which makes SetPropertyVals
		/// zero the elastic modulus and skip the Mue and aT lookups.
		/// </summary>
		private void comboBoxBrick_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// set type property of material property brickType
				if (curType != null)
				{
					if (comboBoxBrick.SelectedIndex != -1)
					{
						((MaterialSupportDIN1053_100)curType).BrickTypeVal = (Masonry_Definitions.BuildingBrickType)comboBoxBrick.SelectedItem;
					}
					else
					{
						((MaterialSupportDIN1053_100)curType).BrickTypeVal = Masonry_Definitions.BuildingBrickType.none;
					}

					// set all other values depending on changes of brickType
					SetPropertyVals();
				}	
			}
			catch (Exception ex)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Convert.ToInt32 turns the item text "12" into 12. A cleared selection gives a null item,
		/// which converts to 0, so the stone-strength-dependent values become 0.
		/// </summary>
		private void comboBoxStoneStrength_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// set type property of material property stoneStrength
				if (curType != null)
				{
					// set type property
					((MaterialSupportDIN1053_100)curType).Stonestrength = Convert.ToInt32(comboBoxStoneStrength.SelectedItem);

						// set all other values depending on changes of stoneStrength
						SetPropertyVals();
				}
			}
			catch (Exception ex)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// Unlike the other handlers, this one sets only the class and Rohdichte and refreshes the
		/// tree. SetPropertyVals is not called, because no value it computes depends on density.
		/// </summary>
		private void comboBoxBulkDensitiyClass_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// set type property of material property bulkDensityClass
				if (curType != null)
				{
					if (comboBoxBulkDensitiyClass.SelectedIndex != -1)
					{
						((MaterialSupportDIN1053_100)curType).BulkDensityClass = comboBoxBulkDensitiyClass.SelectedItem.ToString();

						// The class is parsed from the item text, such as "0,80", with the comma
						// read as the decimal separator. Above 1.5 the density is class × 1000, so 1.8 gives 1800.
						// Otherwise 0.2 is added first, so 0.8 gives 1000 and 1.4 gives 1600.
						double temp = Math.Round(Convert.ToDouble(comboBoxBulkDensitiyClass.SelectedItem.ToString().Replace(',', '.'), CultureInfo.InvariantCulture), 2);
						if (temp > 1.5)
							curType["Rohdichte"] = Math.Round(temp * 1000);
						else
							curType["Rohdichte"] = Math.Round((temp + 0.2) * 1000);
					}
					else
					{
						((MaterialSupportDIN1053_100)curType).BulkDensityClass = String.Empty;
						// Clearing the class also clears the stored density to 0.
						curType["Rohdichte"] = 0d;
					}

					// refresh data source to publish changes
					propertyTree.RefreshDataSource();
				}
			}
			catch (Exception ex)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		private void comboBoxMortar_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// set type property of material property mortar
				if (curType != null)
				{
					if (comboBoxMortar.SelectedIndex != -1)
					{
						((MaterialSupportDIN1053_100)curType).MortarVal = (Masonry_Definitions.MortarGroup)comboBoxMortar.SelectedItem;
					}
					else
					{
						((MaterialSupportDIN1053_100)curType).MortarVal = Masonry_Definitions.MortarGroup.none;
					}

					// set all other values depending on changes of mortar
					SetPropertyVals();
				}
			}
			catch (Exception ex)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The check box state feeds the adhesive shear strength lookup in SetPropertyVals.
		/// </summary>
		private void jointMortared_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// set type property of material property mortared
				if (curType != null)
				{
					((MaterialSupportDIN1053_100)curType).ButtJointMortared = jointMortared.Checked;

					// set all other values depending on changes of mortared
					SetPropertyVals();
				}
			}
			catch (Exception ex)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Stone form has no property on the type, so only the recomputation runs. Its effect is
		/// the Steinzugfestigkeit value written there.
		/// </summary>
		private void comboBoxGripType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				//  set all other values depending on changes of gripType
				if (curType != null)
					SetPropertyVals();
			}
			catch (Exception ex)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Recomputes every derived property from the current type and combo selections and writes
		/// the results into the type's properties by name. Each value falls back to 0 when an input
		/// it needs is missing. NaN returned by a table lookup marks a material combination without
		/// a defined value.
		/// </summary>
		private void SetPropertyVals()
		{
			MaterialSupportDIN1053_100 type = (MaterialSupportDIN1053_100)curType;

			double eMod = 0;
			double masonryStrength = 0;
			double adhesiveStrength = 0;
			double steelSheetringStrength = 0;
			double Mue = 0;
			double aT = 0;

			// calculate eMod based on materials
			if (type.BrickTypeVal == Masonry_Definitions.BuildingBrickType.none || type.MortarVal == Masonry_Definitions.MortarGroup.none || type.Stonestrength == 0)
			{
				// The elastic modulus needs brick, mortar and stone strength, both on the type and
				// as a combo selection.
				eMod = 0;
			}
			else if (comboBoxBrick.SelectedIndex != -1 && comboBoxStoneStrength.SelectedIndex != -1 && comboBoxMortar.SelectedIndex != -1)
			{
				// The stone strength combo index is the table row, so 2 reads row 0 and 12 reads
				// row 5. Enum values minus one are zero-based columns, so a member with value 1
				// reads column 0.
				eMod = DIN1053_100_Tables.GetEModFactor((int)type.BrickTypeVal - 1) * DIN1053_100_Tables.GetFkValue(comboBoxStoneStrength.SelectedIndex, (int)type.MortarVal - 1);
			}
			else
			{
				eMod = 0;
			}

			// calculate masonry strength based on materials
			if (type.MortarVal == Masonry_Definitions.MortarGroup.none)
			{
				masonryStrength = 0;
				adhesiveStrength = 0;
			}
			else if (comboBoxStoneStrength.SelectedIndex != -1 && comboBoxMortar.SelectedIndex != -1)
			{
				if (type.Stonestrength == 0)
				{
					masonryStrength = 0;
				}
				else
				{
					masonryStrength = DIN1053_100_Tables.GetFkValue(comboBoxStoneStrength.SelectedIndex, (int)type.MortarVal - 1);	
				}

				// Adhesive strength depends only on mortar group and the joint check box, so it is
				// set even when stone strength is 0.
				adhesiveStrength = DIN1053_100_Tables.GetFvk0Value((int)type.MortarVal - 1, jointMortared.Checked);
			}
			else
			{
				masonryStrength = 0;
				adhesiveStrength = 0;
			}
			
			// calculate steel sheetring based on materials
			if (type.Stonestrength == 0)
			{
				steelSheetringStrength = 0;
			}
			else if (comboBoxStoneStrength.SelectedIndex != -1)
			{
				// This lookup depends on the stone strength row alone.
				steelSheetringStrength = DIN1053_100_Tables.GetFx2Value(comboBoxStoneStrength.SelectedIndex);
			}
			else
			{
				steelSheetringStrength = 0;
			}

			// Kontrolle
			if (comboBoxBrick.SelectedIndex != -1 && type.BrickTypeVal != Masonry_Definitions.BuildingBrickType.none)
			{
				// Mue and aT keep their initial 0 when no brick type is chosen, and they are not
				// part of the NaN warning check.
				Mue = DIN1053_100_Tables.GetMueValue((int)type.BrickTypeVal - 1);
				aT = DIN1053_100_Tables.GetAlphaTValue((int)type.BrickTypeVal - 1);
			}

			// Any NaN among the four table-based values shows both warning labels. Otherwise both
			// are hidden, so the warning always reflects the latest combination.
			if (Double.IsNaN(eMod) || Double.IsNaN(masonryStrength) || Double.IsNaN(adhesiveStrength) || Double.IsNaN(steelSheetringStrength))
			{
				// show warning if a material combination has no defined value
				labelWarning.Visible = true;
				labelWarnText.Visible = true;
			}
			else
			{
				// hide warning if material combination has value
				labelWarning.Visible = false;
				labelWarnText.Visible = false;
			}

			// Properties are matched by their exact names, and a name not listed keeps its value.
			foreach (MTypeProperty property in type.Properties)
			{
				switch(property.Name)
				{
					case "Elastizitätsmodul":
						property.Value = eMod;
						break;
					case "Querkontraktionszahl":
						property.Value = Mue;
						break;
					case "Temperaturausdehnungskoeff.":
						property.Value = aT;
						break;
					case "Druckfestigkeit":
						property.Value = masonryStrength;
						break;
					case "Abgem. Haftscherfestigkeit":
						property.Value = adhesiveStrength;
						break;
					case "Zugf. p. z. Lagerfuge":
						property.Value = steelSheetringStrength;
						break;
					case "Steinzugfestigkeit":
						// With no stone form selected there is no matching case, so
						// Steinzugfestigkeit keeps its previous value. For example, stone strength
						// 12 gives 0.3, 0.396 or 0.48 for indexes 0, 1 and 2.
						switch (comboBoxGripType.SelectedIndex)
						{
							case 0: // Hohlblocksteine
								property.Value = 0.025 * type.Stonestrength;
								break;
							case 1: // lochsteine
								property.Value = 0.033 * type.Stonestrength;
								break;
							case 2: // vollsteine
								property.Value = 0.04 * type.Stonestrength;
								break;
						}
						break;
				}	
			}

			// refresh data source to publish changes
			propertyTree.RefreshDataSource();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Positions the inherited controls, hides and disables stoneStrengthSpin, mortar and
		/// brickType so the combos take their place, and adds and wires the five new controls. The
		/// order of the stone strength items must match the rows of DIN1053_100_Tables, because
		/// SetPropertyVals passes the selected index straight to the lookups.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxBulkDensitiyClass = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelWarnText = new DevExpress.XtraEditors.LabelControl();
			this.labelWarning = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxGripType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxMortar = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxStoneStrength = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxBrick = new DevExpress.XtraEditors.ComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stoneStrengthSpin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.area.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
			this.propertyGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxBulkDensitiyClass.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxGripType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxBrick.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// jointMortared
			// 
			this.jointMortared.Location = new System.Drawing.Point(94, 212);
			this.jointMortared.TabIndex = 6;
			this.jointMortared.CheckedChanged += new System.EventHandler(this.jointMortared_CheckedChanged);
			// 
			// stoneStrengthSpin
			// 
			this.stoneStrengthSpin.Enabled = false;
			this.stoneStrengthSpin.Location = new System.Drawing.Point(240, 75);
			this.stoneStrengthSpin.Properties.Mask.EditMask = "N00";
			this.stoneStrengthSpin.Size = new System.Drawing.Size(13, 20);
			this.stoneStrengthSpin.TabIndex = 13;
			this.stoneStrengthSpin.Visible = false;
			// 
			// mortar
			// 
			this.mortar.Enabled = false;
			this.mortar.Location = new System.Drawing.Point(259, 75);
			this.mortar.Size = new System.Drawing.Size(13, 20);
			this.mortar.TabIndex = 14;
			this.mortar.Visible = false;
			// 
			// brickType
			// 
			this.brickType.Enabled = false;
			this.brickType.Location = new System.Drawing.Point(221, 76);
			this.brickType.Size = new System.Drawing.Size(13, 20);
			this.brickType.TabIndex = 12;
			this.brickType.Visible = false;
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(8, 189);
			this.labelControl1.TabIndex = 18;
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(8, 111);
			this.labelControl3.TabIndex = 15;
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(8, 137);
			this.labelControl4.TabIndex = 16;
			// 
			// area
			// 
			this.area.Location = new System.Drawing.Point(96, 75);
			this.area.Properties.DisplayFormat.FormatString = "f1";
			this.area.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.area.Properties.EditFormat.FormatString = "f1";
			this.area.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			// 
			// labelCm
			// 
			this.labelCm.Location = new System.Drawing.Point(175, 79);
			this.labelCm.TabIndex = 11;
			// 
			// labelArea
			// 
			this.labelArea.TabIndex = 10;
			// 
			// labelControl2
			// 
			this.labelControl2.TabIndex = 9;
			// 
			// propertyGroup
			// 
			this.propertyGroup.Controls.Add(this.labelControl6);
			this.propertyGroup.Controls.Add(this.comboBoxBulkDensitiyClass);
			this.propertyGroup.Controls.Add(this.labelWarnText);
			this.propertyGroup.Controls.Add(this.labelWarning);
			this.propertyGroup.Controls.Add(this.labelControl5);
			this.propertyGroup.Controls.Add(this.comboBoxGripType);
			this.propertyGroup.Controls.Add(this.comboBoxMortar);
			this.propertyGroup.Controls.Add(this.comboBoxStoneStrength);
			this.propertyGroup.Controls.Add(this.comboBoxBrick);
			this.propertyGroup.Size = new System.Drawing.Size(302, 370);
			this.propertyGroup.Controls.SetChildIndex(this.mortar, 0);
			this.propertyGroup.Controls.SetChildIndex(this.stoneStrengthSpin, 0);
			this.propertyGroup.Controls.SetChildIndex(this.brickType, 0);
			this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelArea, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelCm, 0);
			this.propertyGroup.Controls.SetChildIndex(this.area, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControl4, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControl3, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControl1, 0);
			this.propertyGroup.Controls.SetChildIndex(this.jointMortared, 0);
			this.propertyGroup.Controls.SetChildIndex(this.comboBoxBrick, 0);
			this.propertyGroup.Controls.SetChildIndex(this.comboBoxStoneStrength, 0);
			this.propertyGroup.Controls.SetChildIndex(this.comboBoxMortar, 0);
			this.propertyGroup.Controls.SetChildIndex(this.comboBoxGripType, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControl5, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelWarning, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelWarnText, 0);
			this.propertyGroup.Controls.SetChildIndex(this.comboBoxBulkDensitiyClass, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControl6, 0);
			// 
			// labelControl6
			// 
			this.labelControl6.Location = new System.Drawing.Point(8, 163);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(81, 13);
			this.labelControl6.TabIndex = 17;
			this.labelControl6.Text = "Rohdichteklasse:";
			// 
			// comboBoxBulkDensitiyClass
			// 
			this.comboBoxBulkDensitiyClass.Location = new System.Drawing.Point(96, 160);
			this.comboBoxBulkDensitiyClass.Name = "comboBoxBulkDensitiyClass";
			this.comboBoxBulkDensitiyClass.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxBulkDensitiyClass.Properties.Items.AddRange(new object[] {
				"0,35",
				"0,40",
				"0,45",
				"0,50",
				"0,55",
				"0,60",
				"0,65",
				"0,70",
				"0,80",
				"0,90",
				"1,0",
				"1,2",
				"1,4",
				"1,6",
				"1,8",
				"2,0",
				"2,2",
				"2,4"});
			this.comboBoxBulkDensitiyClass.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxBulkDensitiyClass.Size = new System.Drawing.Size(114, 20);
			this.comboBoxBulkDensitiyClass.TabIndex = 4;
			this.comboBoxBulkDensitiyClass.SelectedIndexChanged += new System.EventHandler(this.comboBoxBulkDensitiyClass_SelectedIndexChanged);
			// 
			// labelWarnText
			// 
			this.labelWarnText.Appearance.Options.UseTextOptions = true;
			this.labelWarnText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelWarnText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelWarnText.Location = new System.Drawing.Point(216, 127);
			this.labelWarnText.Name = "labelWarnText";
			this.labelWarnText.Size = new System.Drawing.Size(72, 78);
			this.labelWarnText.TabIndex = 21;
			this.labelWarnText.Text = "Die Material- kombination ist nicht eindeutig geregelt! Siehe DIN 1053-100.";
			this.labelWarnText.Visible = false;
			// 
			// labelWarning
			// 
			this.labelWarning.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelWarning.Appearance.ForeColor = System.Drawing.Color.Red;
			this.labelWarning.Appearance.Options.UseFont = true;
			this.labelWarning.Appearance.Options.UseForeColor = true;
			this.labelWarning.Location = new System.Drawing.Point(216, 102);
			this.labelWarning.Name = "labelWarning";
			this.labelWarning.Size = new System.Drawing.Size(70, 19);
			this.labelWarning.TabIndex = 20;
			this.labelWarning.Text = "Hinweis:";
			this.labelWarning.Visible = false;
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(8, 240);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(50, 13);
			this.labelControl5.TabIndex = 19;
			this.labelControl5.Text = "Steinform:";
			// 
			// comboBoxGripType
			// 
			this.comboBoxGripType.Location = new System.Drawing.Point(96, 237);
			this.comboBoxGripType.Name = "comboBoxGripType";
			this.comboBoxGripType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxGripType.Properties.Items.AddRange(new object[] {
				"Hohlblocksteine",
				"Hochlochsteine und Steine mit Grifflöchern oder Grifföffnungen",
				"Vollsteine ohne Grifflöcher oder Grifföffnungen"});
			this.comboBoxGripType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxGripType.Size = new System.Drawing.Size(192, 20);
			this.comboBoxGripType.TabIndex = 7;
			this.comboBoxGripType.SelectedIndexChanged += new System.EventHandler(this.comboBoxGripType_SelectedIndexChanged);
			// 
			// comboBoxMortar
			// 
			this.comboBoxMortar.Location = new System.Drawing.Point(96, 186);
			this.comboBoxMortar.Name = "comboBoxMortar";
			this.comboBoxMortar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxMortar.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxMortar.Size = new System.Drawing.Size(114, 20);
			this.comboBoxMortar.TabIndex = 5;
			this.comboBoxMortar.SelectedIndexChanged += new System.EventHandler(this.comboBoxMortar_SelectedIndexChanged);
			// 
			// comboBoxStoneStrength
			// 
			this.comboBoxStoneStrength.Location = new System.Drawing.Point(96, 134);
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
			this.comboBoxStoneStrength.Size = new System.Drawing.Size(114, 20);
			this.comboBoxStoneStrength.TabIndex = 3;
			this.comboBoxStoneStrength.SelectedIndexChanged += new System.EventHandler(this.comboBoxStoneStrength_SelectedIndexChanged);
			// 
			// comboBoxBrick
			// 
			this.comboBoxBrick.Location = new System.Drawing.Point(96, 108);
			this.comboBoxBrick.Name = "comboBoxBrick";
			this.comboBoxBrick.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxBrick.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxBrick.Size = new System.Drawing.Size(114, 20);
			this.comboBoxBrick.TabIndex = 2;
			this.comboBoxBrick.SelectedIndexChanged += new System.EventHandler(this.comboBoxBrick_SelectedIndexChanged);
			// 
			// MaterialSupportDIN1053_100_EditControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "MaterialSupportDIN1053_100_EditControl";
			this.Size = new System.Drawing.Size(302, 370);
			((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stoneStrengthSpin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.area.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
			this.propertyGroup.ResumeLayout(false);
			this.propertyGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxBulkDensitiyClass.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxGripType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxBrick.Properties)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region Attributes
		private System.ComponentModel.IContainer components;
		protected DevExpress.XtraEditors.LabelControl labelControl6;
		/// <summary>
		/// Items are text with a comma decimal separator, which the selection handler parses
		/// invariantly after replacing the comma.
		/// </summary>
		protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBulkDensitiyClass;
		protected DevExpress.XtraEditors.LabelControl labelWarnText;
		protected DevExpress.XtraEditors.LabelControl labelWarning;
		protected DevExpress.XtraEditors.LabelControl labelControl5;
		protected DevExpress.XtraEditors.ComboBoxEdit comboBoxGripType;
		protected DevExpress.XtraEditors.ComboBoxEdit comboBoxMortar;
		/// <summary>
		/// Holds stone strengths as text, so SelectedItem is set with the number's ToString form,
		/// and the selected index doubles as the table row.
		/// </summary>
		protected DevExpress.XtraEditors.ComboBoxEdit comboBoxStoneStrength;
		protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBrick;
		#endregion
	}
}
