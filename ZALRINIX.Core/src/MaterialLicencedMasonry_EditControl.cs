/*
 * Edits a licensed-masonry material through cascading combo boxes. The selected licence group
 * fills the licence list, and the selected licence fills the permitted stone strengths, widths,
 * mortars and bulk-density classes. Each choice is written back into the material held in curType.
 * The constructor and the CurType setter copy stored values into the controls; since assigning a
 * selection fires the SelectedIndexChanged handlers, which call SetPropertyVals, both first save
 * and then restore two property values those calls overwrite. SetPropertyVals derives the material
 * properties from LicencedMasonry_Data lookups and refreshes propertyTree.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Xml.Schema;

namespace ZALRINIX
{
	public class MaterialLicencedMasonry_EditControl : MaterialCommonMasonry_EditControl
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Only filled once a licence group is chosen; its selection drives the lists of every
		/// combo below it.
		/// </summary>
		protected DevExpress.XtraEditors.ComboBoxEdit comboBoxLicenseNr;
		protected DevExpress.XtraEditors.ComboBoxEdit comboBoxMortar;
		protected DevExpress.XtraEditors.ComboBoxEdit comboBoxWidth;
		protected DevExpress.XtraEditors.SimpleButton buttonShortInfo;
		protected DevExpress.XtraEditors.SimpleButton buttonLicence;
		protected DevExpress.XtraEditors.LabelControl labelControl6;
		/// <summary>
		/// Items are strings formatted with "f1", so any value selected in code must be formatted
		/// the same way to match.
		/// </summary>
		protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBulkDensitiyClass;
		protected DevExpress.XtraEditors.LabelControl labelLicenseName;
		protected DevExpress.XtraEditors.CheckEdit checkReducedAmountOfOffset;
		protected DevExpress.XtraEditors.LabelControl labelLicGroup;
		protected DevExpress.XtraEditors.ComboBoxEdit comboBoxLicenceGroup;

		public MaterialLicencedMasonry_EditControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
    
		public MaterialLicencedMasonry_EditControl(MaterialLicencedMasonry selectedType, Norm usedNorm) : base(selectedType, usedNorm)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Drops the base class's stone strengths, so this combo only ever offers the values
			// permitted for the selected licence.
			comboBoxStoneStrength.Properties.Items.Clear();

			// Only the group list is filled up front; every other list is filled by the handlers
			// as selections cascade.
			foreach (string licenceGroup in LicencedMasonry_Data.GetLicenceGroupNames())
				comboBoxLicenceGroup.Properties.Items.Add(licenceGroup);

			if (curType != null)
			{
				// SetPropertyVals, reached through the handlers fired below, writes these two
				// properties from the licence tables, or 0 when no licence is selected, so the
				// stored values are saved here and put back at the end.
				double eModulFactorBackup = Convert.ToDouble(curType["Querkontraktionszahl"]);
				double tkBackup = Convert.ToDouble(curType["Temperaturausdehnungskoeff."]);

				// The group must be selected before the licence, because the group handler is what
				// fills comboBoxLicenseNr's item list.
				comboBoxLicenceGroup.SelectedItem = ((MaterialLicencedMasonry)curType).LicenceGroup;
				comboBoxLicenseNr.SelectedItem = ((MaterialLicencedMasonry)curType).LicenseName;

				if (((MaterialLicencedMasonry)curType).Width > 0)
					comboBoxWidth.SelectedItem = ((MaterialLicencedMasonry)curType).Width;
				else
				{
					// A width of 0 or less is treated as "not set" and leaves the combo without a
					// selection.
					comboBoxWidth.SelectedIndex = -1;
					comboBoxWidth.SelectedItem = null;
				}

				if (((MaterialLicencedMasonry)curType).Stonestrength > 0)
					comboBoxStoneStrength.SelectedItem = ((MaterialLicencedMasonry)curType).Stonestrength;
				else
				{
					comboBoxStoneStrength.SelectedIndex = -1;
					comboBoxStoneStrength.SelectedItem = null;
				}


				// The stored value is a density, not a class, so it is mapped back to its class
				// and formatted with "f1" to match the item strings added by the licence handler.
				if (Convert.ToDouble(curType["Rohdichte"]) != 0)
					comboBoxBulkDensitiyClass.SelectedItem = LicencedMasonry_Data.GetBulkDensityClass(((MaterialLicencedMasonry)curType).LicenceGroup, ((MaterialLicencedMasonry)curType).LicenseName, Convert.ToDouble(curType["Rohdichte"])).ToString("f1");
				else
				{
					comboBoxBulkDensitiyClass.SelectedItem = null;
					comboBoxBulkDensitiyClass.SelectedIndex = -1;
				}

				comboBoxMortar.SelectedItem = ((MaterialLicencedMasonry)curType).MortarVal;
				checkReducedAmountOfOffset.Checked = ((MaterialLicencedMasonry)curType).AmountOfOffsetReduced;

				curType["Querkontraktionszahl"] = eModulFactorBackup;
				curType["Temperaturausdehnungskoeff."] = tkBackup;
			}
		}


		/// <summary>
		/// Mirrors the constructor's loading sequence when a different material is assigned to an
		/// existing control.
		/// </summary>
		public override MType CurType
		{
			get { return base.CurType; }
			set
			{
				base.CurType = value;

				if (curType != null)
				{
					double eModulFactorBackup = Convert.ToDouble(curType["Querkontraktionszahl"]);
					double tkBackup = Convert.ToDouble(curType["Temperaturausdehnungskoeff."]);
					
					comboBoxLicenceGroup.SelectedItem = ((MaterialLicencedMasonry)curType).LicenceGroup;
					comboBoxLicenseNr.SelectedItem = ((MaterialLicencedMasonry)curType).LicenseName;

					if (((MaterialLicencedMasonry)curType).Width > 0)
						comboBoxWidth.SelectedItem = ((MaterialLicencedMasonry)curType).Width;
					else
					{
						comboBoxWidth.SelectedIndex = -1;
						comboBoxWidth.SelectedItem = null;
					}

					if (((MaterialLicencedMasonry)curType).Stonestrength > 0)
						comboBoxStoneStrength.SelectedItem = ((MaterialLicencedMasonry)curType).Stonestrength;
					else
					{
						comboBoxStoneStrength.SelectedIndex = -1;
						comboBoxStoneStrength.SelectedItem = null;
					}

					if (Convert.ToDouble(curType["Rohdichte"]) != 0)
						comboBoxBulkDensitiyClass.SelectedItem = LicencedMasonry_Data.GetBulkDensityClass(((MaterialLicencedMasonry)curType).LicenceGroup, ((MaterialLicencedMasonry)curType).LicenseName, Convert.ToDouble(curType["Rohdichte"])).ToString("f1");
					else
					{
						comboBoxBulkDensitiyClass.SelectedItem = null;
						comboBoxBulkDensitiyClass.SelectedIndex = -1;
					}

					comboBoxMortar.SelectedItem = ((MaterialLicencedMasonry)curType).MortarVal;
					checkReducedAmountOfOffset.Checked = ((MaterialLicencedMasonry)curType).AmountOfOffsetReduced;

					curType["Querkontraktionszahl"] = eModulFactorBackup;
					curType["Temperaturausdehnungskoeff."] = tkBackup;
				}
			}
		}

		/// <summary>
		/// Clearing the licence selection first fires the licence handler, which resets all
		/// dependent combos before the licence list itself is emptied and refilled.
		/// </summary>
		private void comboBoxLicenceGroup_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (curType != null)
				{
					comboBoxLicenseNr.SelectedItem = null;
					comboBoxLicenseNr.SelectedIndex = -1;

					comboBoxLicenseNr.Properties.Items.Clear();

					if (comboBoxLicenceGroup.SelectedIndex != -1)
					{
						string licenceGroup = comboBoxLicenceGroup.SelectedItem.ToString();
						((MaterialLicencedMasonry)curType).LicenceGroup = licenceGroup;
						

						foreach (string licenceName in LicencedMasonry_Data.GetLicenceNames(licenceGroup))
							comboBoxLicenseNr.Properties.Items.Add(licenceName);
					}
					else
						((MaterialLicencedMasonry)curType).LicenceGroup = string.Empty;
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Resets the dependent selections before clearing their item lists; each reset fires that
		/// combo's own handler, which stores the cleared value (0 or none) in the material.
		/// </summary>
		private void comboBoxLicenseNr_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (curType != null)
				{
					comboBoxStoneStrength.SelectedItem = null;
					comboBoxStoneStrength.SelectedIndex = -1;
					comboBoxWidth.SelectedItem = null;
					comboBoxWidth.SelectedIndex = -1;
					comboBoxMortar.SelectedItem = null;
					comboBoxMortar.SelectedIndex = -1;
					comboBoxBulkDensitiyClass.SelectedItem = null;
					comboBoxBulkDensitiyClass.SelectedIndex = -1;

					comboBoxStoneStrength.Properties.Items.Clear();
					comboBoxWidth.Properties.Items.Clear();
					comboBoxMortar.Properties.Items.Clear();
					comboBoxBulkDensitiyClass.Properties.Items.Clear();

					if (comboBoxLicenseNr.SelectedIndex != -1)
					{
						string licenceGroup = ((MaterialLicencedMasonry)curType).LicenceGroup;
						string licenceName = comboBoxLicenseNr.SelectedItem.ToString();
						((MaterialLicencedMasonry)curType).LicenseName = licenceName;

						// The item lists take values in the order LicencedMasonry_Data returns
						// them, and SetPropertyVals later passes list positions rather than values
						// back to the same tables.
						foreach (int strength in LicencedMasonry_Data.GetPermittedStoneStrengths(licenceGroup, licenceName))
							comboBoxStoneStrength.Properties.Items.Add(strength);

						foreach (int width in LicencedMasonry_Data.GetPermittedWidths(licenceGroup, licenceName))
							comboBoxWidth.Properties.Items.Add(width);

						foreach (Masonry_Definitions.MortarGroup mortar in LicencedMasonry_Data.GetPermittedMortars(licenceGroup, licenceName))
							comboBoxMortar.Properties.Items.Add(mortar);

						foreach (double bulkDensitiyClass in LicencedMasonry_Data.GetPermittedBulkDensityClasses(licenceGroup, licenceName))
							comboBoxBulkDensitiyClass.Properties.Items.Add(bulkDensitiyClass.ToString("f1"));

						// Both buttons need a selected licence to look up their text or file, so
						// they are only enabled here.
						buttonShortInfo.Enabled = true;
						buttonLicence.Enabled = true;
						
						labelLicenseName.Text = LicencedMasonry_Data.GetShortName(licenceGroup, licenceName);
					}
					else
					{
						((MaterialLicencedMasonry)curType).LicenseName = string.Empty;

						buttonShortInfo.Enabled = false;
						buttonLicence.Enabled = false;

						labelLicenseName.Text = string.Empty;
					}

					// Runs on both branches so the derived properties fall back to 0 when the
					// licence is cleared.
					SetPropertyVals();
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		private void buttonShortInfo_Click(object sender, EventArgs e)
		{
			try
			{
				// The group comes from the material and the licence from the combo; both must
				// match for the lookup.
				if (comboBoxLicenseNr.SelectedIndex != -1)
					XtraMessageBox.Show(LicencedMasonry_Data.GetShortInfo(((MaterialLicencedMasonry)curType).LicenceGroup, comboBoxLicenseNr.SelectedItem.ToString()), "Kurzinformation", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		private void buttonLicence_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process process = new System.Diagnostics.Process();

			try
			{
				if (comboBoxLicenseNr.SelectedIndex != -1)
				{
					// Builds the path from the application's startup folder, a "Zulassungen"
					// subfolder and the file name stored for the licence, then starts it as a
					// process.
					process.StartInfo.FileName = Application.StartupPath + @"\Zulassungen\" + LicencedMasonry_Data.GetFileName(((MaterialLicencedMasonry)curType).LicenceGroup, comboBoxLicenseNr.SelectedItem.ToString());

					process.Start();
				}
			}
			catch (Exception ex)
			{
				if (process != null)
					process.Close();

				XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}


		private void comboBoxWidth_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (curType != null)
				{
					((MaterialLicencedMasonry)curType).Width = Convert.ToInt32(comboBoxWidth.SelectedItem);
					SetPropertyVals();
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		private void comboBoxStoneStrength_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (curType != null)
				{
					((MaterialLicencedMasonry)curType).Stonestrength = Convert.ToInt32(comboBoxStoneStrength.SelectedItem);
					SetPropertyVals();
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		private void comboBoxBulkDensitiyClass_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (curType != null)
				{
					// The selected class text is parsed back to a double and converted to a
					// density for the licence. Unlike the other handlers, this only refreshes the
					// tree and does not recompute the derived properties.
					if (comboBoxBulkDensitiyClass.SelectedIndex != -1)
						curType["Rohdichte"] = LicencedMasonry_Data.GetBulkDensity(((MaterialLicencedMasonry)curType).LicenceGroup, comboBoxLicenseNr.SelectedItem.ToString(), Convert.ToDouble(comboBoxBulkDensitiyClass.SelectedItem.ToString()));
					else
						curType["Rohdichte"] = 0.0;

					propertyTree.RefreshDataSource();
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		private void comboBoxMortar_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (curType != null)
				{
					// A cleared mortar is stored as MortarGroup.none, which forces E-modulus, fk
					// and fvk0 to 0 in SetPropertyVals.
					if (comboBoxMortar.SelectedIndex != -1)
						((MaterialLicencedMasonry)curType).MortarVal = (Masonry_Definitions.MortarGroup)comboBoxMortar.SelectedItem;
					else
						((MaterialLicencedMasonry)curType).MortarVal = Masonry_Definitions.MortarGroup.none;

					SetPropertyVals();
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		private void checkReducedAmountOfOffset_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (curType != null)
					((MaterialLicencedMasonry)curType).AmountOfOffsetReduced = checkReducedAmountOfOffset.Checked;
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}


		/// <summary>
		/// Recomputes the derived mechanical properties from the current selections and writes them
		/// into the material by property name.
		/// </summary>
		private void SetPropertyVals()
		{
			MaterialLicencedMasonry mat = (MaterialLicencedMasonry)curType;
			
			double calculatedEModul = 0;

			// The E-modulus needs a licence, a mortar and a stone strength. It is the licence's
			// factor times fk; for example, a factor of 1000 and an fk of 5.0 give 5000.
			if (String.Empty == mat.LicenseName || Masonry_Definitions.MortarGroup.none == mat.MortarVal || 0 == mat.Stonestrength)
				calculatedEModul = 0;
			else if (comboBoxLicenseNr.SelectedIndex != -1 && comboBoxStoneStrength.SelectedIndex != -1 && comboBoxMortar.SelectedIndex != -1)
				calculatedEModul = LicencedMasonry_Data.GetEModFactor(comboBoxLicenceGroup.SelectedItem.ToString(), comboBoxLicenseNr.SelectedItem.ToString()) * LicencedMasonry_Data.GetFkValue(comboBoxLicenceGroup.SelectedItem.ToString(), comboBoxLicenseNr.SelectedItem.ToString(), comboBoxStoneStrength.SelectedIndex, comboBoxMortar.SelectedIndex);
			else
				calculatedEModul = 0;


			double fk = 0;
			double fvk0 = 0;

			// fk and fvk0 both depend on the mortar index, so both are 0 whenever no mortar is set
			// or selected.
			if (Masonry_Definitions.MortarGroup.none == mat.MortarVal)
			{
				fk = 0;
				fvk0 = 0;
			}
			else if (comboBoxStoneStrength.SelectedIndex != -1 && comboBoxMortar.SelectedIndex != -1)
			{
				// fk additionally needs a nonzero stone strength, while fvk0 only needs the
				// mortar.
				if (0 == mat.Stonestrength)
					fk = 0;
				else
					fk = LicencedMasonry_Data.GetFkValue(comboBoxLicenceGroup.SelectedItem.ToString(), comboBoxLicenseNr.SelectedItem.ToString(), comboBoxStoneStrength.SelectedIndex, comboBoxMortar.SelectedIndex);

				fvk0 = LicencedMasonry_Data.GetFvk0Value(comboBoxLicenceGroup.SelectedItem.ToString(), comboBoxLicenseNr.SelectedItem.ToString(), comboBoxMortar.SelectedIndex);
			}
			else
			{
				fk = 0;
				fvk0 = 0;
			}


			double fx2 = 0;

			// fx2 depends only on the stone-strength position, not on the mortar.
			if (0 == mat.Stonestrength)
				fx2 = 0;
			else
			{
				if (comboBoxStoneStrength.SelectedIndex != -1)
					fx2 = LicencedMasonry_Data.GetFx2Value(comboBoxLicenceGroup.SelectedItem.ToString(), comboBoxLicenseNr.SelectedItem.ToString(), comboBoxStoneStrength.SelectedIndex);
				else
					fx2 = 0;
			}


			double calculatedEModulFactor = 0;
			double calculatedTk = 0;

			// These two stay 0 without a licence, which is why the loaders save and restore the
			// stored values around their selection changes.
			if (comboBoxLicenseNr.SelectedIndex != -1)
			{
				calculatedEModulFactor = LicencedMasonry_Data.GetMueValue(comboBoxLicenceGroup.SelectedItem.ToString(), comboBoxLicenseNr.SelectedItem.ToString());
				calculatedTk = LicencedMasonry_Data.GetAlphaTValue(comboBoxLicenceGroup.SelectedItem.ToString(), comboBoxLicenseNr.SelectedItem.ToString());
			}


			// Properties whose names match no case are left unchanged.
			foreach (MTypeProperty prop in mat.Properties)
			{
				switch (prop.Name)
				{
					case "Elastizitätsmodul":
						prop.Value = calculatedEModul;
						break;
					case "Querkontraktionszahl":
						prop.Value = calculatedEModulFactor;
						break;
					case "Temperaturausdehnungskoeff.":
						prop.Value = calculatedTk;
						break;
					case "Druckfestigkeit":
						prop.Value = fk;
						break;
					case "Abgem. Haftscherfestigkeit":
						prop.Value = fvk0;
						break;
					case "Zugf. p. z. Lagerfuge":
						prop.Value = fx2;
						break;
					case "Steinzugfestigkeit":
						// Stone tensile strength is the licence's factor times the stored stone
						// strength; for example, 0.025 × 12 gives 0.3.
						if (comboBoxLicenseNr.SelectedIndex != -1)
							prop.Value = LicencedMasonry_Data.GetStoneGripFactor(comboBoxLicenceGroup.SelectedItem.ToString(), comboBoxLicenseNr.SelectedItem.ToString()) * mat.Stonestrength;
						else
							prop.Value = 0.0;
						
						
						break;
				}
			}

			// Pushes the new property values to the displayed tree.
			propertyTree.RefreshDataSource();
		}



		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on an explicit dispose, and the base class
			// is always disposed afterwards.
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
		/// Places the new licence controls, disables and hides the base class's mortar, brickType,
		/// jointMortared and masonryWidth editors, and wires up the handlers that drive the
		/// selection cascade.
		/// </summary>
		private void InitializeComponent()
		{
			this.comboBoxLicenseNr = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxWidth = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxMortar = new DevExpress.XtraEditors.ComboBoxEdit();
			this.buttonShortInfo = new DevExpress.XtraEditors.SimpleButton();
			this.buttonLicence = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxBulkDensitiyClass = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelLicenseName = new DevExpress.XtraEditors.LabelControl();
			this.checkReducedAmountOfOffset = new DevExpress.XtraEditors.CheckEdit();
			this.labelLicGroup = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxLicenceGroup = new DevExpress.XtraEditors.ComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
			this.propertyGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxLicenseNr.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxWidth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxBulkDensitiyClass.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkReducedAmountOfOffset.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxLicenceGroup.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(3, 215);
			this.labelControl1.TabIndex = 23;
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(6, 87);
			this.labelControl3.Size = new System.Drawing.Size(95, 13);
			this.labelControl3.Text = "Zulassungsnummer:";
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(6, 163);
			this.labelControl4.TabIndex = 21;
			// 
			// mortar
			// 
			this.mortar.Enabled = false;
			this.mortar.Location = new System.Drawing.Point(238, 142);
			this.mortar.Size = new System.Drawing.Size(11, 20);
			this.mortar.TabIndex = 18;
			this.mortar.Visible = false;
			// 
			// brickType
			// 
			this.brickType.Enabled = false;
			this.brickType.Location = new System.Drawing.Point(222, 141);
			this.brickType.Size = new System.Drawing.Size(10, 20);
			this.brickType.TabIndex = 17;
			this.brickType.Visible = false;
			// 
			// jointMortared
			// 
			this.jointMortared.Enabled = false;
			this.jointMortared.Location = new System.Drawing.Point(273, 144);
			this.jointMortared.Size = new System.Drawing.Size(11, 19);
			this.jointMortared.TabIndex = 20;
			this.jointMortared.Visible = false;
			// 
			// comboBoxStoneStrength
			// 
			this.comboBoxStoneStrength.Location = new System.Drawing.Point(106, 160);
			this.comboBoxStoneStrength.Size = new System.Drawing.Size(68, 20);
			this.comboBoxStoneStrength.SelectedIndexChanged += new System.EventHandler(this.comboBoxStoneStrength_SelectedIndexChanged);
			// 
			// labelmm
			// 
			this.labelmm.Location = new System.Drawing.Point(181, 134);
			this.labelmm.TabIndex = 15;
			// 
			// labelWidth
			// 
			this.labelWidth.Location = new System.Drawing.Point(3, 134);
			this.labelWidth.TabIndex = 14;
			// 
			// masonryWidth
			// 
			this.masonryWidth.Enabled = false;
			this.masonryWidth.Location = new System.Drawing.Point(201, 141);
			this.masonryWidth.Properties.Appearance.Options.UseTextOptions = true;
			this.masonryWidth.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.masonryWidth.Properties.AppearanceDisabled.Options.UseTextOptions = true;
			this.masonryWidth.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.masonryWidth.Properties.AppearanceDropDown.Options.UseTextOptions = true;
			this.masonryWidth.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.masonryWidth.Properties.AppearanceFocused.Options.UseTextOptions = true;
			this.masonryWidth.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.masonryWidth.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
			this.masonryWidth.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.masonryWidth.Size = new System.Drawing.Size(15, 20);
			this.masonryWidth.TabIndex = 16;
			this.masonryWidth.Visible = false;
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(9, 23);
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
			this.propertyGroup.Controls.Add(this.comboBoxWidth);
			this.propertyGroup.Controls.Add(this.comboBoxLicenseNr);
			this.propertyGroup.Controls.Add(this.labelLicenseName);
			this.propertyGroup.Size = new System.Drawing.Size(302, 379);
			this.propertyGroup.Controls.SetChildIndex(this.labelLicenseName, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelmm, 0);
			this.propertyGroup.Controls.SetChildIndex(this.brickType, 0);
			this.propertyGroup.Controls.SetChildIndex(this.mortar, 0);
			this.propertyGroup.Controls.SetChildIndex(this.jointMortared, 0);
			this.propertyGroup.Controls.SetChildIndex(this.masonryWidth, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControl3, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelWidth, 0);
			this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControl4, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControl1, 0);
			this.propertyGroup.Controls.SetChildIndex(this.comboBoxLicenseNr, 0);
			this.propertyGroup.Controls.SetChildIndex(this.comboBoxWidth, 0);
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
			// comboBoxLicenseNr
			// 
			this.comboBoxLicenseNr.Location = new System.Drawing.Point(106, 84);
			this.comboBoxLicenseNr.Name = "comboBoxLicenseNr";
			this.comboBoxLicenseNr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxLicenseNr.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxLicenseNr.Size = new System.Drawing.Size(110, 20);
			this.comboBoxLicenseNr.TabIndex = 1;
			this.comboBoxLicenseNr.SelectedIndexChanged += new System.EventHandler(this.comboBoxLicenseNr_SelectedIndexChanged);
			// 
			// comboBoxWidth
			// 
			this.comboBoxWidth.Location = new System.Drawing.Point(106, 131);
			this.comboBoxWidth.Name = "comboBoxWidth";
			this.comboBoxWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxWidth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxWidth.Size = new System.Drawing.Size(68, 20);
			this.comboBoxWidth.TabIndex = 2;
			this.comboBoxWidth.SelectedIndexChanged += new System.EventHandler(this.comboBoxWidth_SelectedIndexChanged);
			// 
			// comboBoxMortar
			// 
			this.comboBoxMortar.Location = new System.Drawing.Point(105, 212);
			this.comboBoxMortar.Name = "comboBoxMortar";
			this.comboBoxMortar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxMortar.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxMortar.Size = new System.Drawing.Size(180, 20);
			this.comboBoxMortar.TabIndex = 5;
			this.comboBoxMortar.SelectedIndexChanged += new System.EventHandler(this.comboBoxMortar_SelectedIndexChanged);
			// 
			// buttonShortInfo
			// 
			this.buttonShortInfo.Enabled = false;
			this.buttonShortInfo.Location = new System.Drawing.Point(222, 85);
			this.buttonShortInfo.Name = "buttonShortInfo";
			this.buttonShortInfo.Size = new System.Drawing.Size(71, 21);
			this.buttonShortInfo.TabIndex = 8;
			this.buttonShortInfo.Text = "Info";
			this.buttonShortInfo.Click += new System.EventHandler(this.buttonShortInfo_Click);
			// 
			// buttonLicence
			// 
			this.buttonLicence.Enabled = false;
			this.buttonLicence.Location = new System.Drawing.Point(222, 112);
			this.buttonLicence.Name = "buttonLicence";
			this.buttonLicence.Size = new System.Drawing.Size(71, 21);
			this.buttonLicence.TabIndex = 9;
			this.buttonLicence.Text = "Zulassung";
			this.buttonLicence.Click += new System.EventHandler(this.buttonLicence_Click);
			// 
			// labelControl6
			// 
			this.labelControl6.Location = new System.Drawing.Point(3, 189);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(81, 13);
			this.labelControl6.TabIndex = 22;
			this.labelControl6.Text = "Rohdichteklasse:";
			// 
			// comboBoxBulkDensitiyClass
			// 
			this.comboBoxBulkDensitiyClass.Location = new System.Drawing.Point(105, 186);
			this.comboBoxBulkDensitiyClass.Name = "comboBoxBulkDensitiyClass";
			this.comboBoxBulkDensitiyClass.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxBulkDensitiyClass.Properties.DisplayFormat.FormatString = "f1";
			this.comboBoxBulkDensitiyClass.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.comboBoxBulkDensitiyClass.Properties.EditFormat.FormatString = "f1";
			this.comboBoxBulkDensitiyClass.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.comboBoxBulkDensitiyClass.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxBulkDensitiyClass.Size = new System.Drawing.Size(114, 20);
			this.comboBoxBulkDensitiyClass.TabIndex = 4;
			this.comboBoxBulkDensitiyClass.SelectedIndexChanged += new System.EventHandler(this.comboBoxBulkDensitiyClass_SelectedIndexChanged);
			// 
			// labelLicenseName
			// 
			this.labelLicenseName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelLicenseName.Location = new System.Drawing.Point(60, 110);
			this.labelLicenseName.Name = "labelLicenseName";
			this.labelLicenseName.Size = new System.Drawing.Size(156, 0);
			this.labelLicenseName.TabIndex = 13;
			// 
			// checkReducedAmountOfOffset
			// 
			this.checkReducedAmountOfOffset.Location = new System.Drawing.Point(105, 239);
			this.checkReducedAmountOfOffset.Name = "checkReducedAmountOfOffset";
			this.checkReducedAmountOfOffset.Properties.Caption = "vermindertes Überbindemaß";
			this.checkReducedAmountOfOffset.Size = new System.Drawing.Size(179, 19);
			this.checkReducedAmountOfOffset.TabIndex = 7;
			this.checkReducedAmountOfOffset.CheckedChanged += new System.EventHandler(this.checkReducedAmountOfOffset_CheckedChanged);
			// 
			// labelLicGroup
			// 
			this.labelLicGroup.Location = new System.Drawing.Point(6, 61);
			this.labelLicGroup.Name = "labelLicGroup";
			this.labelLicGroup.Size = new System.Drawing.Size(75, 13);
			this.labelLicGroup.TabIndex = 503;
			this.labelLicGroup.Text = "Produktgruppe:";
			// 
			// comboBoxLicenceGroup
			// 
			this.comboBoxLicenceGroup.Location = new System.Drawing.Point(106, 58);
			this.comboBoxLicenceGroup.Name = "comboBoxLicenceGroup";
			this.comboBoxLicenceGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxLicenceGroup.Properties.DisplayFormat.FormatString = "f1";
			this.comboBoxLicenceGroup.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.comboBoxLicenceGroup.Properties.EditFormat.FormatString = "f1";
			this.comboBoxLicenceGroup.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.comboBoxLicenceGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxLicenceGroup.Size = new System.Drawing.Size(110, 20);
			this.comboBoxLicenceGroup.TabIndex = 502;
			this.comboBoxLicenceGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxLicenceGroup_SelectedIndexChanged);
			// 
			// MaterialLicencedMasonry_EditControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "MaterialLicencedMasonry_EditControl";
			this.Size = new System.Drawing.Size(302, 379);
			((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
			this.propertyGroup.ResumeLayout(false);
			this.propertyGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxLicenseNr.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxBulkDensitiyClass.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkReducedAmountOfOffset.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxLicenceGroup.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
