using System;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    public class MaterialDIN1053_100_EditControl : MaterialCommonMasonry_EditControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBrick;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxMortar;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxGripType;
        protected DevExpress.XtraEditors.LabelControl labelControl5;
        protected DevExpress.XtraEditors.LabelControl labelWarnText;
        protected DevExpress.XtraEditors.LabelControl labelWarning;
        protected DevExpress.XtraEditors.LabelControl labelControl6;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBulkDensitiyClass;

        /// <summary>
        /// Initializes an edit-control for a masonry under DIN 1053-100.
        /// </summary>
        public MaterialDIN1053_100_EditControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes an edit-control for a masonry of a given masonry-type under DIN 1053-100
        /// </summary>
        /// <param name="selectedType">The masonry-type</param>
        /// <param name="usedNorm">Norm the masonry is design under</param>
        public MaterialDIN1053_100_EditControl(MaterialDIN1053_100 selectedType, Norm usedNorm)
            : base(selectedType,usedNorm)
        {
            InitializeComponent();

            // add all masonry-brick-types
            foreach (Masonry_Definitions.BuildingBrickType brickType in Enum.GetValues(typeof(Masonry_Definitions.BuildingBrickType)))
            {
                if (brickType != Masonry_Definitions.BuildingBrickType.none)
                    comboBoxBrick.Properties.Items.Add(brickType);
            }

            // add all mortar-group-types
            foreach (Masonry_Definitions.MortarGroup mGroup in Enum.GetValues(typeof(Masonry_Definitions.MortarGroup)))
            {
                if (mGroup != Masonry_Definitions.MortarGroup.none)
                    comboBoxMortar.Properties.Items.Add(mGroup);
            }

            {
                {
                    double poisson=0;
                    double TempEpsilon=0;
                    double grip;

                    if (curType != null)
                    {

                       poisson = Convert.ToDouble(curType["Querkontraktionszahl"]);
                       TempEpsilon = Convert.ToDouble(curType["Temperaturausdehnungskoeff."]);
                       
                        // set brick-type (current-type dependent)
                        if (((MaterialDIN1053_100)curType).BrickTypeVal != Masonry_Definitions.BuildingBrickType.none)
                            comboBoxBrick.SelectedItem = ((MaterialDIN1053_100)curType).BrickTypeVal;
                        else
                        {
                            comboBoxBrick.SelectedItem = null;
                            comboBoxBrick.SelectedIndex = -1;
                        }

                        // set stone-strength (current-type dependent)
                        if (((MaterialDIN1053_100)curType).Stonestrength > 0)
                            comboBoxStoneStrength.SelectedItem = ((MaterialDIN1053_100)curType).Stonestrength.ToString();
                        else
                        {
                            comboBoxStoneStrength.SelectedItem = null;
                            comboBoxStoneStrength.SelectedIndex = -1;
                        }

                        // set bulk-density class(current-type dependent)
                        if (((MaterialDIN1053_100)curType).BulkDensityClass != String.Empty)
                            comboBoxBulkDensitiyClass.SelectedItem = ((MaterialDIN1053_100)curType).BulkDensityClass;
                        else
                        {
                            comboBoxBulkDensitiyClass.SelectedItem = null;
                            comboBoxBulkDensitiyClass.SelectedIndex = -1;
                        }

                        // set mortar-group (current-type dependent)
                        if (((MaterialDIN1053_100)curType).MortarVal != Masonry_Definitions.MortarGroup.none)
                            comboBoxMortar.SelectedItem = ((MaterialDIN1053_100)curType).MortarVal;
                        else
                        {
                            comboBoxMortar.SelectedItem = null;
                            comboBoxMortar.SelectedIndex = -1;
                        }

                        // set grip-type (current-type dependent)
                        grip = Convert.ToDouble(((MaterialDIN1053_100)curType)["Steinzugfestigkeit"]);

                        if (0.025 == Math.Round((grip / ((MaterialDIN1053_100)curType).Stonestrength), 6))
                            comboBoxGripType.SelectedIndex = 0;
                        else if (0.033 == Math.Round((grip / ((MaterialDIN1053_100)curType).Stonestrength), 6))
                            comboBoxGripType.SelectedIndex = 1;
                        else if (0.04 == Math.Round((grip / ((MaterialDIN1053_100)curType).Stonestrength), 6))
                            comboBoxGripType.SelectedIndex = 2;
                        else
                        {
                            comboBoxGripType.SelectedIndex = -1;
                            comboBoxGripType.SelectedItem = null;
                        }

                        curType["Querkontraktionszahl"] = poisson;
                        curType["Temperaturausdehnungskoeff."] = TempEpsilon;


                    }
                }
            }

        }


        #region property

        /// <summary>
        /// Access the current masonry-type and updates several masonry-type dependent graphic elements
        /// </summary>
        /// <value>
        /// The cur type.
        /// </value>
        public override MType CurType
        {
            get
            {
                return base.CurType;
            }

            set
            {
                // Read before base.CurType, whose stone strength update already recomputes them.
                double poisson = Convert.ToDouble(value?["Querkontraktionszahl"]);
                double TempEpsilon = Convert.ToDouble(value?["Temperaturausdehnungskoeff."]);
                base.CurType = value;
                if (curType != null)
                {

                    // set brick-type (current-type dependent)
                    if (((MaterialDIN1053_100)curType).BrickTypeVal != Masonry_Definitions.BuildingBrickType.none)
                        comboBoxBrick.SelectedItem = ((MaterialDIN1053_100)curType).BrickTypeVal;
                    else
                    {
                        comboBoxBrick.SelectedItem = null;
                        comboBoxBrick.SelectedIndex = -1;
                    }

                    // set stone-strength (current-type dependent)
                    if (((MaterialDIN1053_100)curType).Stonestrength > 0)
                        comboBoxStoneStrength.SelectedItem = ((MaterialDIN1053_100)curType).Stonestrength.ToString();
                    else
                    {
                        comboBoxStoneStrength.SelectedItem = null;
                        comboBoxStoneStrength.SelectedIndex = -1;
                    }

                    // set bulk-density class(current-type dependent)
                    if (((MaterialDIN1053_100)curType).BulkDensityClass != String.Empty)
                        comboBoxBulkDensitiyClass.SelectedItem = ((MaterialDIN1053_100)curType).BulkDensityClass;
                    else
                    {
                        comboBoxBulkDensitiyClass.SelectedItem = null;
                        comboBoxBulkDensitiyClass.SelectedIndex = -1;
                    }

                    // set mortar-group (current-type dependent)
                    if (((MaterialDIN1053_100)curType).MortarVal != Masonry_Definitions.MortarGroup.none)
                        comboBoxMortar.SelectedItem = ((MaterialDIN1053_100)curType).MortarVal;
                    else
                    {
                        comboBoxMortar.SelectedItem = null;
                        comboBoxMortar.SelectedIndex = -1;
                    }

                    // set grip type (current-type dependent)
                    double grip = Convert.ToDouble(((MaterialDIN1053_100)curType)["Steinzugfestigkeit"]);

                    if (0.025 == Math.Round((grip / ((MaterialDIN1053_100)curType).Stonestrength), 6))
                        comboBoxGripType.SelectedIndex = 0;
                    else if (0.033 == Math.Round((grip / ((MaterialDIN1053_100)curType).Stonestrength), 6))
                        comboBoxGripType.SelectedIndex = 1;
                    else if (0.04 == Math.Round((grip / ((MaterialDIN1053_100)curType).Stonestrength), 6))
                        comboBoxGripType.SelectedIndex = 2;
                    else
                    {
                        comboBoxGripType.SelectedIndex = -1;
                        comboBoxGripType.SelectedItem = null;
                    }

                    curType["Querkontraktionszahl"] = poisson;
                    curType["Temperaturausdehnungskoeff."] = TempEpsilon;
                }
        }
        }
        #endregion


        #region control events
        private void comboBoxBrick_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
        }

        /// <summary>
        /// Event handling the edit of brick-type
        /// </summary>
        private void comboBoxBrick_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    if (comboBoxBrick.SelectedIndex != -1)
                        ((MaterialDIN1053_100)curType).BrickTypeVal = (Masonry_Definitions.BuildingBrickType)comboBoxBrick.SelectedItem;
                    else
                        ((MaterialDIN1053_100)curType).BrickTypeVal = Masonry_Definitions.BuildingBrickType.none;

                    SetPropertyVals();

                }

            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Event handling the edit of stone-strength
        /// </summary>
        private void comboBoxStoneStrength_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    ((MaterialDIN1053_100)curType).Stonestrength = Convert.ToInt32(comboBoxStoneStrength.SelectedItem);
                    SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Event handling the edit of bulk-density class
        /// </summary>
        private void comboBoxBulkDensitiyClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    if (comboBoxBulkDensitiyClass.SelectedIndex != -1)
                    {
                        ((MaterialDIN1053_100)curType).BulkDensityClass = comboBoxBulkDensitiyClass.SelectedItem.ToString();

                        double bulkDensity = Math.Round(Convert.ToDouble(comboBoxBulkDensitiyClass.SelectedItem.ToString().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture), 2);

                        if (bulkDensity > 1.5)
                            curType["Rohdichte"] = Math.Round(bulkDensity * 1000.0);
                        else
                            curType["Rohdichte"] = Math.Round((bulkDensity + 0.2) * 1000.0);
                    }
                    else
                    {
                        ((MaterialDIN1053_100)curType).BulkDensityClass = String.Empty;
                        curType["Rohdichte"] = 0.0;
                    }

                    this.propertyTree.RefreshDataSource();

                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Event handling the edit of mortar
        /// </summary>
        private void comboBoxMortar_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    if (comboBoxMortar.SelectedIndex != -1)
                        ((MaterialDIN1053_100)curType).MortarVal = (Masonry_Definitions.MortarGroup)comboBoxMortar.SelectedItem;
                    else
                        ((MaterialDIN1053_100)curType).MortarVal = Masonry_Definitions.MortarGroup.none;

                    SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Event handling the edit of mortared joint-checkbox
        /// </summary>
        private void jointMortared_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    ((MaterialDIN1053_100)curType).ButtJointMortared = jointMortared.Checked;
                    SetPropertyVals();
                }

            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Event handling the edit of grip type
        /// </summary>
        private void comboBoxGripType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.curType != null)
                    SetPropertyVals();

            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets the property values for some types and stones by searching in brickdata and bonddata
        /// </summary>
        private void SetPropertyVals()
        {
            MaterialDIN1053_100 curType = (MaterialDIN1053_100)base.curType;

            double EMod = 0;
            double Fk = 0;
            double Fve = 0;
            double Ft = 0;
            double mue = 0;
            double TempEpsilon = 0;

            // test if the essential components are set for Emod, Fk, Fve, Ft
            if (curType.BrickTypeVal == Masonry_Definitions.BuildingBrickType.none ||
                curType.MortarVal == Masonry_Definitions.MortarGroup.none ||
                curType.Stonestrength == 0)
                EMod = 0;
            else if (this.comboBoxBrick.SelectedIndex != -1 && this.comboBoxStoneStrength.SelectedIndex != -1 && this.comboBoxMortar.SelectedIndex != -1)
            {
                // calculate young's modulus value
                EMod = DIN1053_100_Tables.GetEModFactor((int)curType.BrickTypeVal - 1) * DIN1053_100_Tables.GetFkValue(this.comboBoxStoneStrength.SelectedIndex, (int)curType.MortarVal - 1);
            }
            else
                EMod = 0;


            if (curType.MortarVal == Masonry_Definitions.MortarGroup.none)
            {
                Fk = 0;
                Fve = 0;
            }
            else if (this.comboBoxStoneStrength.SelectedIndex != -1 &&
                this.comboBoxMortar.SelectedIndex != -1)
            {
                // calculate characteristic compression strength
                if (curType.Stonestrength == 0)
                    Fk = 0;
                else
                    Fk = DIN1053_100_Tables.GetFkValue(this.comboBoxStoneStrength.SelectedIndex, (int)curType.MortarVal - 1);

                // calculate characteristic bond-shearing strenght
                Fve = DIN1053_100_Tables.GetFvk0Value((int)curType.MortarVal - 1, this.jointMortared.Checked);
            }
            else
            {
                Fk = 0;
                Fve = 0;
            }


            // calculate characteristic bond-tensile strength
            if (curType.Stonestrength == 0)
                Ft = 0;
            else if (this.comboBoxStoneStrength.SelectedIndex != -1)
                Ft = DIN1053_100_Tables.GetFx2Value(this.comboBoxStoneStrength.SelectedIndex);
            else
                Ft = 0;



            if (this.comboBoxBrick.SelectedIndex != -1)
            {
                if (curType.BrickTypeVal != Masonry_Definitions.BuildingBrickType.none)
                {
                    mue = DIN1053_100_Tables.GetMueValue((int)curType.BrickTypeVal - 1);
                    TempEpsilon = DIN1053_100_Tables.GetAlphaTValue((int)curType.BrickTypeVal - 1);
                }
            }


            // if one of the values is NaN: there is no brick or bondtype matching, so a warning should be displayed
            if (double.IsNaN(EMod) || double.IsNaN(Fk) || double.IsNaN(Fve) || double.IsNaN(Ft))
            {
                this.labelWarning.Visible = true;
                this.labelWarnText.Visible = true;
            }
            else
            {
                this.labelWarning.Visible = false;
                this.labelWarnText.Visible = false;
            }


            // put Emod, Fk, Fve, Ft into property values
            foreach (var prop in curType.Properties)
            {
                switch (prop.Name)
                {
                    case "Elastizitätsmodul":
                        prop.Value = EMod;
                        break;
                    case "Querkontraktionszahl":
                        prop.Value = mue;
                        break;
                    case "Temperaturausdehnungskoeff.":
                        prop.Value =TempEpsilon;
                        break;
                    case "Druckfestigkeit":
                        prop.Value = Fk;
                        break;
                    case "Abgem. Haftscherfestigkeit":
                        prop.Value = Fve;
                        break;
                    case "Zugf. p. z. Lagerfuge":
                       prop.Value= Ft;
                       break;
                    case "Steinzugfestigkeit":
                        switch (comboBoxGripType.SelectedIndex)
                        {
                            case 0:
                                prop.Value = 0.025 * curType.Stonestrength;
                                break;
                            case 1:
                                prop.Value = 0.033 * curType.Stonestrength;
                                break;
                            case 2:
                                prop.Value = 0.040 * curType.Stonestrength;
                                break;
                        }
                        break;

               } 
            }

            // The data source changed
            this.propertyTree.RefreshDataSource();
        }
        #endregion


        #region windows code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }





        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxBrick = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxMortar = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxGripType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelWarning = new DevExpress.XtraEditors.LabelControl();
            this.labelWarnText = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxBulkDensitiyClass = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBrick.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxGripType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBulkDensitiyClass.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(9, 184);
            this.labelControl1.TabIndex = 15;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(9, 104);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(9, 132);
            // 
            // mortar
            // 
            this.mortar.Enabled = false;
            this.mortar.Location = new System.Drawing.Point(270, 73);
            this.mortar.Size = new System.Drawing.Size(16, 20);
            this.mortar.TabIndex = 20;
            this.mortar.Visible = false;
            // 
            // brickType
            // 
            this.brickType.Enabled = false;
            this.brickType.Location = new System.Drawing.Point(226, 73);
            this.brickType.Size = new System.Drawing.Size(16, 20);
            this.brickType.TabIndex = 18;
            this.brickType.Visible = false;
            // 
            // jointMortared
            // 
            this.jointMortared.Location = new System.Drawing.Point(94, 209);
            this.jointMortared.Size = new System.Drawing.Size(130, 19);
            this.jointMortared.TabIndex = 7;
            this.jointMortared.CheckedChanged += new System.EventHandler(this.jointMortared_CheckedChanged);
            // 
            // comboBoxStoneStrength
            // 
            this.comboBoxStoneStrength.Location = new System.Drawing.Point(96, 129);
            this.comboBoxStoneStrength.Size = new System.Drawing.Size(114, 20);
            this.comboBoxStoneStrength.SelectedIndexChanged += new System.EventHandler(this.comboBoxStoneStrength_SelectedIndexChanged);
            // 
            // labelmm
            // 
            this.labelmm.Location = new System.Drawing.Point(176, 76);
            this.labelmm.TabIndex = 17;
            // 
            // labelWidth
            // 
            this.labelWidth.Location = new System.Drawing.Point(9, 76);
            this.labelWidth.TabIndex = 11;
            // 
            // masonryWidth
            // 
            this.masonryWidth.Location = new System.Drawing.Point(96, 73);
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
            // 
            // typeName
            // 
            this.typeName.Location = new System.Drawing.Point(96, 22);
            this.typeName.Size = new System.Drawing.Size(192, 20);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(9, 23);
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
            this.propertyGroup.Controls.Add(this.comboBoxBrick);
            this.propertyGroup.Size = new System.Drawing.Size(302, 370);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxBrick, 0);
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelmm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.masonryWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl4, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl3, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.brickType, 0);
            this.propertyGroup.Controls.SetChildIndex(this.mortar, 0);
            this.propertyGroup.Controls.SetChildIndex(this.jointMortared, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxStoneStrength, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxMortar, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxGripType, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl5, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelWarning, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelWarnText, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxBulkDensitiyClass, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl6, 0);
            // 
            // comboBoxBrick
            // 
            this.comboBoxBrick.Location = new System.Drawing.Point(96, 101);
            this.comboBoxBrick.Name = "comboBoxBrick";
            this.comboBoxBrick.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxBrick.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxBrick.Size = new System.Drawing.Size(114, 20);
            this.comboBoxBrick.TabIndex = 2;
            this.comboBoxBrick.SelectedIndexChanged += new System.EventHandler(this.comboBoxBrick_SelectedIndexChanged);
            this.comboBoxBrick.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.comboBoxBrick_EditValueChanging);
            // 
            // comboBoxMortar
            // 
            this.comboBoxMortar.Location = new System.Drawing.Point(96, 181);
            this.comboBoxMortar.Name = "comboBoxMortar";
            this.comboBoxMortar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxMortar.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxMortar.Size = new System.Drawing.Size(114, 20);
            this.comboBoxMortar.TabIndex = 5;
            this.comboBoxMortar.SelectedIndexChanged += new System.EventHandler(this.comboBoxMortar_SelectedIndexChanged);
            // 
            // comboBoxGripType
            // 
            this.comboBoxGripType.Location = new System.Drawing.Point(96, 234);
            this.comboBoxGripType.Name = "comboBoxGripType";
            this.comboBoxGripType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxGripType.Properties.Items.AddRange(new object[] {
            "Hohlblocksteine",
            "Hochlochsteine und Steine mit Grifflöchern oder Grifföffnungen",
            "Vollsteine ohne Grifflöcher oder Grifföffnungen"});
            this.comboBoxGripType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxGripType.Size = new System.Drawing.Size(192, 20);
            this.comboBoxGripType.TabIndex = 8;
            this.comboBoxGripType.SelectedIndexChanged += new System.EventHandler(this.comboBoxGripType_SelectedIndexChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(9, 237);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(50, 13);
            this.labelControl5.TabIndex = 16;
            this.labelControl5.Text = "Steinform:";
            // 
            // labelWarning
            // 
            this.labelWarning.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWarning.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelWarning.Appearance.Options.UseFont = true;
            this.labelWarning.Appearance.Options.UseForeColor = true;
            this.labelWarning.Location = new System.Drawing.Point(217, 100);
            this.labelWarning.Name = "labelWarning";
            this.labelWarning.Size = new System.Drawing.Size(70, 19);
            this.labelWarning.TabIndex = 21;
            this.labelWarning.Text = "Hinweis:";
            this.labelWarning.Visible = false;
            // 
            // labelWarnText
            // 
            this.labelWarnText.Appearance.Options.UseTextOptions = true;
            this.labelWarnText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelWarnText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelWarnText.Location = new System.Drawing.Point(216, 125);
            this.labelWarnText.Name = "labelWarnText";
            this.labelWarnText.Size = new System.Drawing.Size(72, 78);
            this.labelWarnText.TabIndex = 22;
            this.labelWarnText.Text = "Die Material- kombination ist nicht eindeutig geregelt! Siehe DIN 1053-100.";
            this.labelWarnText.Visible = false;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(9, 158);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(81, 13);
            this.labelControl6.TabIndex = 14;
            this.labelControl6.Text = "Rohdichteklasse:";
            // 
            // comboBoxBulkDensitiyClass
            // 
            this.comboBoxBulkDensitiyClass.Location = new System.Drawing.Point(96, 155);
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
            // MaterialDIN1053_100_EditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "MaterialDIN1053_100_EditControl";
            this.Size = new System.Drawing.Size(302, 370);
            ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBrick.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxGripType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBulkDensitiyClass.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

    }
}
