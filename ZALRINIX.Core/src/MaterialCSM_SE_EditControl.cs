/*
 * Edits the material settings of a MaterialCSM_SE wall type through three editors: a material
 * lookup filled with rows for the current norm, a stone strength class combo, and a width lookup
 * filled with masonry rows for the chosen material. Picking a material stores its id in the type,
 * reloads the width list, clears the width and copies the material row's modulus and density into
 * the type's property list. Picking a width stores its MWId and thickness. Material id 1 unlocks
 * the strength combo for manual entry. Any other id takes the strength class from the material
 * row.
 */
namespace ZALRINIX
{
    using System;
    using System.ComponentModel;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraTreeList;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Data;

    using ZALRINIX.materialDataSetTableAdapters;
    using ZALRINIX.masonryDataSetTableAdapters;

    public class MaterialCSM_SE_EditControl : MaterialWall_EditControl
    {
        /// <summary>
        /// Container for the binding sources; Dispose releases it along with the base control.
        /// </summary>
        private IContainer components;
        protected LookUpEdit matDBLookup;
        protected ComboBoxEdit stoneStrength;
        protected LabelControl labelControl3;
        protected LabelControl labelControl4;
        private BindingSource materialBindingSource;
        private materialDataSet materialDataSet;
        private MaterialTableAdapter materialTableAdapter;
        private BindingSource mWTypenBindingSource;
        private masonryDataSet masonryDataSet;
        private MWTypenTableAdapter mwTypenTableAdapter;
        protected LookUpEdit widthLookUp;
        /// <summary>
        /// Set by the CurType setter around its material assignment. While it is set,
        /// widthLookUp_EditValueChanged ignores the width being cleared, so the type keeps its
        /// stored masonry id.
        /// </summary>
        protected bool internalUpdate = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds matDBLookup to MaterialId values shown as MaterialKurzBez, and widthLookUp to MWId
        /// values shown as Dicke, sorted ascending. Each BeginInit has a matching EndInit so the
        /// editors apply their settings together.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.matDBLookup = new DevExpress.XtraEditors.LookUpEdit();
            this.materialBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.materialDataSet = new ZALRINIX.materialDataSet();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.stoneStrength = new DevExpress.XtraEditors.ComboBoxEdit();
            this.materialTableAdapter = new ZALRINIX.materialDataSetTableAdapters.MaterialTableAdapter();
            this.masonryDataSet = new ZALRINIX.masonryDataSet();
            this.mwTypenTableAdapter = new ZALRINIX.masonryDataSetTableAdapters.MWTypenTableAdapter();
            this.mWTypenBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.widthLookUp = new DevExpress.XtraEditors.LookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.matDBLookup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.materialBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.materialDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stoneStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.masonryDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mWTypenBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthLookUp.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelmm
            // 
            this.labelmm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.labelmm.Enabled = false;
            this.labelmm.Location = new System.Drawing.Point(272, 145);
            this.labelmm.TabIndex = 11;
            this.labelmm.Visible = false;
            // 
            // labelWidth
            // 
            this.labelWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.labelWidth.Location = new System.Drawing.Point(6, 134);
            this.labelWidth.TabIndex = 10;
            // 
            // masonryWidth
            // 
            this.masonryWidth.Enabled = false;
            this.masonryWidth.Location = new System.Drawing.Point(215, 119);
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
            this.masonryWidth.Properties.Mask.EditMask = "N00";
            this.masonryWidth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.masonryWidth.TabIndex = 5;
            this.masonryWidth.Visible = false;
            // 
            // typeName
            // 
            this.typeName.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.TabIndex = 7;
            // 
            // propertyGroup
            // 
            this.propertyGroup.Controls.Add(this.widthLookUp);
            this.propertyGroup.Controls.Add(this.matDBLookup);
            this.propertyGroup.Controls.Add(this.labelControl3);
            this.propertyGroup.Controls.Add(this.labelControl4);
            this.propertyGroup.Controls.Add(this.stoneStrength);
            this.propertyGroup.Size = new System.Drawing.Size(302, 272);
            this.propertyGroup.TabIndex = 0;
            this.propertyGroup.Controls.SetChildIndex(this.labelWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelmm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.masonryWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.stoneStrength, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl4, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl3, 0);
            this.propertyGroup.Controls.SetChildIndex(this.matDBLookup, 0);
            this.propertyGroup.Controls.SetChildIndex(this.widthLookUp, 0);
            // 
            // matDBLookup
            // 
            this.matDBLookup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.matDBLookup.Location = new System.Drawing.Point(68, 74);
            this.matDBLookup.Name = "matDBLookup";
            this.matDBLookup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.matDBLookup.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MaterialId", "Id", 67, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MaterialKurzBez", "Kurzbezeichnung", 82, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MaterialBez", "Material", 82, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MörtelBez", "Mörtel", 53, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Rohdichteklasse", "Rohdichteklasse", 83, DevExpress.Utils.FormatType.Numeric, "", true, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Steindruckfestigkeitsklasse", "Steindruckfestigkeitsklasse", 134, DevExpress.Utils.FormatType.Numeric, "", true, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Steindruckfestigkeit", "Steindruckfestigkeit", 100, DevExpress.Utils.FormatType.Numeric, "#0,0 N/mm²", true, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Rohdichte", "Rohdichte", 54, DevExpress.Utils.FormatType.Numeric, "#0,0 kg/m³", true, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None)});
            this.matDBLookup.Properties.DataSource = this.materialBindingSource;
            this.matDBLookup.Properties.DisplayMember = "MaterialKurzBez";
            this.matDBLookup.Properties.NullText = "";
            this.matDBLookup.Properties.PopupWidth = 550;
            this.matDBLookup.Properties.ValueMember = "MaterialId";
            this.matDBLookup.Size = new System.Drawing.Size(220, 20);
            this.matDBLookup.TabIndex = 1;
            this.matDBLookup.EditValueChanged += new System.EventHandler(this.matDBLookup_EditValueChanged);
            // 
            // materialBindingSource
            // 
            this.materialBindingSource.AllowNew = false;
            this.materialBindingSource.DataMember = "Material";
            this.materialBindingSource.DataSource = this.materialDataSet;
            // 
            // materialDataSet
            // 
            this.materialDataSet.DataSetName = "materialDataSet";
            this.materialDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl3.Location = new System.Drawing.Point(6, 78);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(42, 13);
            this.labelControl3.TabIndex = 8;
            this.labelControl3.Text = "Material:";
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl4.Location = new System.Drawing.Point(6, 106);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(22, 13);
            this.labelControl4.TabIndex = 9;
            this.labelControl4.Text = "SFK:";
            // 
            // stoneStrength
            // 
            this.stoneStrength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.stoneStrength.Enabled = false;
            this.stoneStrength.Location = new System.Drawing.Point(68, 102);
            this.stoneStrength.Name = "stoneStrength";
            this.stoneStrength.Properties.Appearance.Options.UseTextOptions = true;
            this.stoneStrength.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.stoneStrength.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.stoneStrength.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.stoneStrength.Properties.AppearanceDropDown.Options.UseTextOptions = true;
            this.stoneStrength.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.stoneStrength.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.stoneStrength.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.stoneStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.stoneStrength.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.stoneStrength.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.stoneStrength.Properties.Items.AddRange(new object[] {
            "2",
            "4",
            "6",
            "8",
            "10",
            "12",
            "16",
            "20",
            "28"});
            this.stoneStrength.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.stoneStrength.Size = new System.Drawing.Size(95, 20);
            this.stoneStrength.TabIndex = 2;
            this.stoneStrength.SelectedIndexChanged += new System.EventHandler(this.stoneStrength_SelectedIndexChanged);
            // 
            // materialTableAdapter
            // 
            this.materialTableAdapter.ClearBeforeFill = true;
            // 
            // masonryDataSet
            // 
            this.masonryDataSet.DataSetName = "masonryDataSet";
            this.masonryDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // mwTypenTableAdapter
            // 
            this.mwTypenTableAdapter.ClearBeforeFill = true;
            // 
            // mWTypenBindingSource
            // 
            this.mWTypenBindingSource.DataMember = "MWTypen";
            this.mWTypenBindingSource.DataSource = this.masonryDataSet;
            // 
            // widthLookUp
            // 
            this.widthLookUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.widthLookUp.Location = new System.Drawing.Point(68, 130);
            this.widthLookUp.Name = "widthLookUp";
            this.widthLookUp.Properties.Appearance.Options.UseTextOptions = true;
            this.widthLookUp.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.widthLookUp.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.widthLookUp.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.widthLookUp.Properties.AppearanceDropDown.Options.UseTextOptions = true;
            this.widthLookUp.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.widthLookUp.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.widthLookUp.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.widthLookUp.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.widthLookUp.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.widthLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.widthLookUp.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Dicke", "Dicke", 31, DevExpress.Utils.FormatType.Numeric, "0 mm", true, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.widthLookUp.Properties.DataSource = this.mWTypenBindingSource;
            this.widthLookUp.Properties.DisplayFormat.FormatString = "#0 mm";
            this.widthLookUp.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.widthLookUp.Properties.DisplayMember = "Dicke";
            this.widthLookUp.Properties.EditFormat.FormatString = "#0 mm";
            this.widthLookUp.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.widthLookUp.Properties.NullText = "";
            this.widthLookUp.Properties.PopupWidth = 100;
            this.widthLookUp.Properties.ValueMember = "MWId";
            this.widthLookUp.Size = new System.Drawing.Size(95, 20);
            this.widthLookUp.TabIndex = 3;
            this.widthLookUp.EditValueChanged += new System.EventHandler(this.widthLookUp_EditValueChanged);
            // 
            // MaterialCSM_SE_EditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MaterialCSM_SE_EditControl";
            this.Size = new System.Drawing.Size(302, 272);
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.matDBLookup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.materialBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.materialDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stoneStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.masonryDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mWTypenBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthLookUp.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        public MaterialCSM_SE_EditControl()
        {
            this.InitializeComponent();
        }

        public MaterialCSM_SE_EditControl(MaterialCSM_SE selectedType, Norm usedNorm)
            : base(selectedType, usedNorm)
        {
            

            this.InitializeComponent();

            // Fill needed DataSets
            this.materialTableAdapter.FillByNorm(this.materialDataSet.Material, "%" + this.norm.NormClassName + "%");
            
            if (this.curType != null)
            {
                this.matDBLookup.EditValue = ((MaterialCSM_SE)this.curType).MatTypeDB;
                // Id 1 marks a user-defined material, whose strength comes from the type itself
                // rather than from a table row.
                if (1 == ((MaterialCSM_SE)this.curType).MatTypeDB)
                {
                    //*** Userdefined MT ***
                    this.stoneStrength.Enabled = true;
                    this.stoneStrength.SelectedItem = ((MaterialCSM_SE)this.curType).StoneStrength.ToString();
                }
                else
                {
                    this.stoneStrength.Enabled = false;
                    // Shows the row's strength class as text so that it matches the string items
                    // of the combo.
                    this.stoneStrength.SelectedItem = this.materialDataSet.Material.FindByMaterialId(((MaterialCSM_SE)this.curType).MatTypeDB).Steindruckfestigkeitsklasse.ToString();
                    ((MaterialCSM_SE)this.curType).StoneStrength = Convert.ToInt32(this.stoneStrength.EditValue);
                }
                this.widthLookUp.EditValue = ((MaterialCSM_SE)this.curType).MasTypeDB;
            }
        }

        /// <summary>
        /// Replacing the type reloads all three editors from it, in the same order as the
        /// two-argument constructor.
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
                if (this.curType != null)
                {
                    // Setting the material raises matDBLookup_EditValueChanged, which clears the
                    // width. The flag stops that clear from resetting MasTypeDB before it is shown
                    // again below.
                    this.internalUpdate = true;
                    this.matDBLookup.EditValue = ((MaterialCSM_SE)this.curType).MatTypeDB;
                    this.internalUpdate = false;
                    if (1 == ((MaterialCSM_SE)this.curType).MatTypeDB)
                    {
                        //*** Userdefined MT ***
                        this.stoneStrength.Enabled = true;
                        this.stoneStrength.SelectedItem = ((MaterialCSM_SE)this.curType).StoneStrength.ToString();
                    }
                    else
                    {
                        this.stoneStrength.Enabled = false;
                        this.stoneStrength.SelectedItem = this.materialDataSet.Material.FindByMaterialId(((MaterialCSM_SE)this.curType).MatTypeDB).Steindruckfestigkeitsklasse.ToString();
                        ((MaterialCSM_SE)this.curType).StoneStrength = Convert.ToInt32(this.stoneStrength.EditValue);
                    }
                    this.widthLookUp.EditValue = ((MaterialCSM_SE)this.curType).MasTypeDB;
                }
            }
        }

        protected virtual void matDBLookup_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    if (null != this.matDBLookup.EditValue)
                    {
                        ((MaterialCSM_SE)this.curType).MatTypeDB = Convert.ToInt32(this.matDBLookup.EditValue);
                        // ClearBeforeFill is set, so the width list holds only the new material's
                        // masonry types.
                        this.mwTypenTableAdapter.FillByMaterial(masonryDataSet.MWTypen, ((MaterialCSM_SE)this.curType).MatTypeDB);
                        // The old MWId may not belong to the new material, so the width is emptied
                        // until a new choice is made.
                        this.widthLookUp.EditValue = null;
                        if (1 == ((MaterialCSM_SE)this.curType).MatTypeDB)
                        {
                            //*** Userdefined MT ***
                            this.stoneStrength.Enabled = true;
                        }
                        else
                        {
                            this.stoneStrength.Enabled = false;
                            this.stoneStrength.SelectedItem = this.materialDataSet.Material.FindByMaterialId(((MaterialCSM_SE)this.curType).MatTypeDB).Steindruckfestigkeitsklasse.ToString();
                        }
                        // The property values below are copied from this row.
                        materialDataSet.MaterialRow MrRow = this.materialDataSet.Material.FindByMaterialId(((MaterialCSM_SE)this.curType).MatTypeDB);

                        //*** COPY ELEMENTS TO MODEL AND LIST ***
                        foreach (MTypeProperty MTP in this.curType.Properties)
                        {
                            switch (MTP.Name)
                            {
                                case "Elastizitätsmodul":
                                    // Database nulls become 0.0 rather than leaving the previous
                                    // material's value in the property.
                                    if (!MrRow.Is_MW_E_ModulNull())
                                        MTP.Value = MrRow._MW_E_Modul;
                                    else
                                        MTP.Value = 0.0;
                                    break;
                                case "Rohdichte":
                                    if (!MrRow.IsRohdichteNull())
                                        MTP.Value = MrRow.Rohdichte;
                                    else
                                        MTP.Value = 0.0;
                                    break;
                            }
                        }
                        // The property tree does not see the changed values until its data source
                        // is refreshed.
                        this.propertyTree.RefreshDataSource();
                    }
                    else
                    {
                        // A cleared material only locks the strength combo. MatTypeDB, the widths
                        // and the properties keep their last values.
                        this.stoneStrength.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

		protected virtual void stoneStrength_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
        		if(curType != null)
        		{
        			// An index of -1 means no item is selected, which is stored as strength 0.
        			if (this.stoneStrength.SelectedIndex != -1)
	        		{
        				((MaterialCSM_SE)curType).StoneStrength = Convert.ToInt32(this.stoneStrength.SelectedItem);
	        		}
        			else
        			{
        				((MaterialCSM_SE)curType).StoneStrength = 0;
        			}
	        	}
      		}
	        catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void widthLookUp_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Skipped while CurType is loading so that clearing the width does not overwrite
                // the stored masonry id.
                if (this.curType != null && !this.internalUpdate)
                {
                    if (null != this.widthLookUp.EditValue)
                    {
                        ((MaterialCSM_SE)this.curType).MasTypeDB = Convert.ToInt32(this.widthLookUp.EditValue);
                        // -1 means no masonry type is selected. Otherwise the thickness is read
                        // from the MWTypen rows that the last material choice loaded.
                        if (((MaterialCSM_SE)this.curType).MasTypeDB != -1)
                            ((MaterialCSM_SE)this.curType).Width = this.masonryDataSet.MWTypen.FindByMWId(((MaterialCSM_SE)this.curType).MasTypeDB).Dicke;
                        else
                            ((MaterialCSM_SE)this.curType).Width = 0;
                    }
                    else
                    {
                        ((MaterialCSM_SE)curType).MasTypeDB = -1;
                        ((MaterialCSM_SE)curType).Width = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any conversion or lookup failure is shown to the user and the model keeps
                // whatever had already been written.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
    }
}
