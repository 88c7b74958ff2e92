/*
 * Lets the user pick an earthquake zone, a bedrock class and a subsoil class, and plots the
 * elastic response spectrum that follows from them. The classes can be picked directly, or found
 * by narrowing a place through four cascading lookups: state, district, township and boundary.
 * Each lookup has its own typed DataSet, BindingSource and table adapter. Choosing a level refills
 * the next level's list and refilters the zone and bedrock lists, selecting automatically when
 * only one row remains. Changes to zone, bedrock, subsoil or damping redraw the chart through
 * drawSpectrum, and OK closes the dialog only when zone, bedrock and subsoil are filled, after
 * which callers read the choices through the public properties.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using ZedGraph;
using System;
using System.Collections.Generic;
using System.Text;

namespace ZALRINIX
{
	/// <summary>
	/// Modal form: Cancel closes through the cancel button's DialogResult, OK through ok_Click
	/// after validation.
	/// </summary>
	public class EQZoneDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Designer container; the binding sources are created inside it and are disposed with it
        /// in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl positionGroupBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private ZedGraph.ZedGraphControl spectrum;
        /// <summary>
        /// Each place level and the zone and bedrock lists own a separate dataset, binding source
        /// and adapter, so refilling one list leaves the others intact; all of them use a table
        /// named EQZone.
        /// </summary>
        private stateDataSet stateDataSet;
        private System.Windows.Forms.BindingSource stateBindingSource;
        private ZALRINIX.stateDataSetTableAdapters.EQZoneTableAdapter stateTableAdapter;
        private districtDataSet districtDataSet;
        private System.Windows.Forms.BindingSource districtBindingSource;
        private ZALRINIX.districtDataSetTableAdapters.EQZoneTableAdapter districtTableAdapter;
        private townshipDataSet townshipDataSet;
        private System.Windows.Forms.BindingSource townshipBindingSource;
        private ZALRINIX.townshipDataSetTableAdapters.EQZoneTableAdapter townshipTableAdapter;
        private boundaryDataSet boundaryDataSet;
        private System.Windows.Forms.BindingSource boundaryBindingSource;
        private ZALRINIX.boundaryDataSetTableAdapters.EQZoneTableAdapter boundaryTableAdapter;
        private eqZoneDataSet eqZoneDataSet;
        private System.Windows.Forms.BindingSource eqZoneBindingSource;
        private ZALRINIX.eqZoneDataSetTableAdapters.EQZoneTableAdapter eqZoneTableAdapter;
        private System.Windows.Forms.Label label6;
        private bedrockDataSet bedrockDataSet;
        private System.Windows.Forms.BindingSource bedrockBindingSource;
        private ZALRINIX.bedrockDataSetTableAdapters.EQZoneTableAdapter bedrockTableAdapter;
        private DevExpress.XtraEditors.LookUpEdit state;
        private DevExpress.XtraEditors.LookUpEdit boundary;
        private DevExpress.XtraEditors.LookUpEdit township;
        private DevExpress.XtraEditors.LookUpEdit district;
        private DevExpress.XtraEditors.LookUpEdit bedrock;
        private DevExpress.XtraEditors.LookUpEdit eqZone;
        private DevExpress.XtraEditors.SimpleButton ok;
        private DevExpress.XtraEditors.SimpleButton cancel;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.ComboBoxEdit subSoil;
        private DevExpress.XtraEditors.SimpleButton delPlace;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraEditors.SpinEdit viscousDamping;
        private System.Windows.Forms.Label eq23text;
        private DevExpress.XtraEditors.LabelControl signiCatLabel;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.Label eq0text;
        private System.Windows.Forms.Label eqNullText;
        /// <summary>
        /// Points of the last drawn spectrum; replaced on every call of drawSpectrum that draws.
        /// </summary>
        private ZedGraph.PointPairList specPoints;
        /// <summary>
        /// Significance category passed into the spectrum calculation and shown in signiCatLabel;
        /// set by the constructors or the SigniCat setter.
        /// </summary>
        private int signiCat;
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Each place LookUpEdit uses the same column as display and value member, so its EditValue
        /// is the name string the handlers pass to the adapters; bedrock and eqZone use the columns
        /// GUK and EZON the same way. Every input's event handler is attached here, so any
        /// EditValue assignment after this call runs the cascade.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EQZoneDialog));
            this.positionGroupBox = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.boundary = new DevExpress.XtraEditors.LookUpEdit();
            this.boundaryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.boundaryDataSet = new ZALRINIX.boundaryDataSet();
            this.township = new DevExpress.XtraEditors.LookUpEdit();
            this.townshipBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.townshipDataSet = new ZALRINIX.townshipDataSet();
            this.district = new DevExpress.XtraEditors.LookUpEdit();
            this.districtBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.districtDataSet = new ZALRINIX.districtDataSet();
            this.state = new DevExpress.XtraEditors.LookUpEdit();
            this.stateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.stateDataSet = new ZALRINIX.stateDataSet();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.spectrum = new ZedGraph.ZedGraphControl();
            this.label6 = new System.Windows.Forms.Label();
            this.bedrock = new DevExpress.XtraEditors.LookUpEdit();
            this.bedrockBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bedrockDataSet = new ZALRINIX.bedrockDataSet();
            this.eqZone = new DevExpress.XtraEditors.LookUpEdit();
            this.eqZoneBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.eqZoneDataSet = new ZALRINIX.eqZoneDataSet();
            this.ok = new DevExpress.XtraEditors.SimpleButton();
            this.cancel = new DevExpress.XtraEditors.SimpleButton();
            this.label7 = new System.Windows.Forms.Label();
            this.subSoil = new DevExpress.XtraEditors.ComboBoxEdit();
            this.delPlace = new DevExpress.XtraEditors.SimpleButton();
            this.label8 = new System.Windows.Forms.Label();
            this.viscousDamping = new DevExpress.XtraEditors.SpinEdit();
            this.eq23text = new System.Windows.Forms.Label();
            this.signiCatLabel = new DevExpress.XtraEditors.LabelControl();
            this.stateTableAdapter = new ZALRINIX.stateDataSetTableAdapters.EQZoneTableAdapter();
            this.districtTableAdapter = new ZALRINIX.districtDataSetTableAdapters.EQZoneTableAdapter();
            this.townshipTableAdapter = new ZALRINIX.townshipDataSetTableAdapters.EQZoneTableAdapter();
            this.boundaryTableAdapter = new ZALRINIX.boundaryDataSetTableAdapters.EQZoneTableAdapter();
            this.eqZoneTableAdapter = new ZALRINIX.eqZoneDataSetTableAdapters.EQZoneTableAdapter();
            this.bedrockTableAdapter = new ZALRINIX.bedrockDataSetTableAdapters.EQZoneTableAdapter();
            this.eq0text = new System.Windows.Forms.Label();
            this.eqNullText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.positionGroupBox)).BeginInit();
            this.positionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.boundary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boundaryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boundaryDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.township.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.townshipBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.townshipDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.district.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.districtBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.districtDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.state.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bedrock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bedrockBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bedrockDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eqZone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eqZoneBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eqZoneDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subSoil.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viscousDamping.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // positionGroupBox
            // 
            this.positionGroupBox.Controls.Add(this.labelControl1);
            this.positionGroupBox.Controls.Add(this.boundary);
            this.positionGroupBox.Controls.Add(this.township);
            this.positionGroupBox.Controls.Add(this.district);
            this.positionGroupBox.Controls.Add(this.state);
            this.positionGroupBox.Controls.Add(this.label4);
            this.positionGroupBox.Controls.Add(this.label3);
            this.positionGroupBox.Controls.Add(this.label2);
            this.positionGroupBox.Controls.Add(this.label1);
            this.positionGroupBox.Location = new System.Drawing.Point(12, 12);
            this.positionGroupBox.Name = "positionGroupBox";
            this.positionGroupBox.Size = new System.Drawing.Size(619, 141);
            this.positionGroupBox.TabIndex = 0;
            this.positionGroupBox.Text = "Auswahl nach Ort:";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(9, 21);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(605, 52);
            this.labelControl1.TabIndex = 13;
            this.labelControl1.Text = resources.GetString("labelControl1.Text");
            // 
            // boundary
            // 
            this.boundary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.boundary.Location = new System.Drawing.Point(450, 102);
            this.boundary.Name = "boundary";
            this.boundary.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.boundary.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Gemarkung_Name", "Gemarkung", 106, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default)});
            this.boundary.Properties.DataSource = this.boundaryBindingSource;
            this.boundary.Properties.DisplayMember = "Gemarkung_Name";
            this.boundary.Properties.DropDownRows = 8;
            this.boundary.Properties.NullText = "";
            this.boundary.Properties.ValueMember = "Gemarkung_Name";
            this.boundary.Size = new System.Drawing.Size(156, 22);
            this.boundary.TabIndex = 8;
            this.boundary.EditValueChanged += new System.EventHandler(this.boundary_EditValueChanged);
            // 
            // boundaryBindingSource
            // 
            this.boundaryBindingSource.DataMember = "EQZone";
            this.boundaryBindingSource.DataSource = this.boundaryDataSet;
            // 
            // boundaryDataSet
            // 
            this.boundaryDataSet.DataSetName = "boundaryDataSet";
            this.boundaryDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // township
            // 
            this.township.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.township.Location = new System.Drawing.Point(288, 102);
            this.township.Name = "township";
            this.township.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.township.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Gemeinde_Name", "Gemeinde", 99, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default)});
            this.township.Properties.DataSource = this.townshipBindingSource;
            this.township.Properties.DisplayMember = "Gemeinde_Name";
            this.township.Properties.DropDownRows = 8;
            this.township.Properties.NullText = "";
            this.township.Properties.ValueMember = "Gemeinde_Name";
            this.township.Size = new System.Drawing.Size(156, 22);
            this.township.TabIndex = 7;
            this.township.EditValueChanged += new System.EventHandler(this.township_EditValueChanged);
            // 
            // townshipBindingSource
            // 
            this.townshipBindingSource.DataMember = "EQZone";
            this.townshipBindingSource.DataSource = this.townshipDataSet;
            // 
            // townshipDataSet
            // 
            this.townshipDataSet.DataSetName = "townshipDataSet";
            this.townshipDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // district
            // 
            this.district.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.district.Location = new System.Drawing.Point(126, 102);
            this.district.Name = "district";
            this.district.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.district.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Kreis_Name", "Kreis", 75, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default)});
            this.district.Properties.DataSource = this.districtBindingSource;
            this.district.Properties.DisplayMember = "Kreis_Name";
            this.district.Properties.DropDownRows = 8;
            this.district.Properties.NullText = "";
            this.district.Properties.ValueMember = "Kreis_Name";
            this.district.Size = new System.Drawing.Size(156, 22);
            this.district.TabIndex = 6;
            this.district.EditValueChanged += new System.EventHandler(this.district_EditValueChanged);
            // 
            // districtBindingSource
            // 
            this.districtBindingSource.DataMember = "EQZone";
            this.districtBindingSource.DataSource = this.districtDataSet;
            // 
            // districtDataSet
            // 
            this.districtDataSet.DataSetName = "districtDataSet";
            this.districtDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // state
            // 
            this.state.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.state.Location = new System.Drawing.Point(10, 102);
            this.state.Name = "state";
            this.state.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.state.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Land", "Bundesland", 42, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default)});
            this.state.Properties.DataSource = this.stateBindingSource;
            this.state.Properties.DisplayMember = "Land";
            this.state.Properties.DropDownRows = 8;
            this.state.Properties.NullText = "";
            this.state.Properties.ValueMember = "Land";
            this.state.Size = new System.Drawing.Size(110, 22);
            this.state.TabIndex = 5;
            this.state.EditValueChanged += new System.EventHandler(this.state_EditValueChanged);
            // 
            // stateBindingSource
            // 
            this.stateBindingSource.DataMember = "EQZone";
            this.stateBindingSource.DataSource = this.stateDataSet;
            // 
            // stateDataSet
            // 
            this.stateDataSet.DataSetName = "stateDataSet";
            this.stateDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(447, 86);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Gemarkung:";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(285, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Gemeinde:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(123, 86);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Kreis:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Bundesland:";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 170);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Erdbebenzone:";
            // 
            // spectrum
            // 
            this.spectrum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.spectrum.Location = new System.Drawing.Point(12, 308);
            this.spectrum.Name = "spectrum";
            this.spectrum.ScrollMaxX = 0;
            this.spectrum.ScrollMaxY = 0;
            this.spectrum.ScrollMaxY2 = 0;
            this.spectrum.ScrollMinX = 0;
            this.spectrum.ScrollMinY = 0;
            this.spectrum.ScrollMinY2 = 0;
            this.spectrum.Size = new System.Drawing.Size(511, 383);
            this.spectrum.TabIndex = 6;
            this.spectrum.TabStop = false;
            this.spectrum.Paint += new System.Windows.Forms.PaintEventHandler(this.spectrum_Paint);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(273, 171);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(93, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Untergrundklasse:";
            // 
            // bedrock
            // 
            this.bedrock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bedrock.Location = new System.Drawing.Point(372, 166);
            this.bedrock.Name = "bedrock";
            this.bedrock.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.bedrock.Properties.DataSource = this.bedrockBindingSource;
            this.bedrock.Properties.DisplayMember = "GUK";
            this.bedrock.Properties.DropDownRows = 5;
            this.bedrock.Properties.NullText = "";
            this.bedrock.Properties.ShowHeader = false;
            this.bedrock.Properties.ValueMember = "GUK";
            this.bedrock.Size = new System.Drawing.Size(75, 22);
            this.bedrock.TabIndex = 2;
            this.bedrock.EditValueChanged += new System.EventHandler(this.bedrock_EditValueChanged);
            // 
            // bedrockBindingSource
            // 
            this.bedrockBindingSource.DataMember = "EQZone";
            this.bedrockBindingSource.DataSource = this.bedrockDataSet;
            // 
            // bedrockDataSet
            // 
            this.bedrockDataSet.DataSetName = "bedrockDataSet";
            this.bedrockDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // eqZone
            // 
            this.eqZone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.eqZone.Location = new System.Drawing.Point(94, 166);
            this.eqZone.Name = "eqZone";
            this.eqZone.Properties.Appearance.Options.UseTextOptions = true;
            this.eqZone.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.eqZone.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.eqZone.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.eqZone.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.eqZone.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.eqZone.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.eqZone.Properties.DataSource = this.eqZoneBindingSource;
            this.eqZone.Properties.DisplayMember = "EZON";
            this.eqZone.Properties.NullText = "";
            this.eqZone.Properties.ShowHeader = false;
            this.eqZone.Properties.ValueMember = "EZON";
            this.eqZone.Size = new System.Drawing.Size(75, 22);
            this.eqZone.TabIndex = 1;
            this.eqZone.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.eqZone_ListChanged);
            this.eqZone.EditValueChanged += new System.EventHandler(this.eqZone_EditValueChanged);
            // 
            // eqZoneBindingSource
            // 
            this.eqZoneBindingSource.DataMember = "EQZone";
            this.eqZoneBindingSource.DataSource = this.eqZoneDataSet;
            // 
            // eqZoneDataSet
            // 
            this.eqZoneDataSet.DataSetName = "eqZoneDataSet";
            this.eqZoneDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ok
            // 
            this.ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ok.Location = new System.Drawing.Point(542, 638);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 23);
            this.ok.TabIndex = 4;
            this.ok.Text = "OK";
            this.ok.Click += new System.EventHandler(this.ok_Click);
            // 
            // cancel
            // 
            this.cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(542, 668);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 23);
            this.cancel.TabIndex = 5;
            this.cancel.Text = "Abbrechen";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(273, 199);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(86, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "Baugrundklasse:";
            // 
            // subSoil
            // 
            this.subSoil.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.subSoil.Location = new System.Drawing.Point(372, 195);
            this.subSoil.Name = "subSoil";
            this.subSoil.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.subSoil.Properties.DropDownRows = 5;
            this.subSoil.Properties.Sorted = true;
            this.subSoil.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.subSoil.Size = new System.Drawing.Size(75, 22);
            this.subSoil.TabIndex = 3;
            this.subSoil.EditValueChanged += new System.EventHandler(this.subSoil_EditValueChanged);
            // 
            // delPlace
            // 
            this.delPlace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.delPlace.Appearance.Options.UseTextOptions = true;
            this.delPlace.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.delPlace.Location = new System.Drawing.Point(542, 166);
            this.delPlace.Name = "delPlace";
            this.delPlace.Size = new System.Drawing.Size(75, 43);
            this.delPlace.TabIndex = 8;
            this.delPlace.Text = "Ortsauswahl neu beginnen";
            this.delPlace.Click += new System.EventHandler(this.delPlace_Click);
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 284);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(98, 13);
            this.label8.TabIndex = 9;
            this.label8.Text = "viskose Dämpfung:";
            // 
            // viscousDamping
            // 
            this.viscousDamping.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.viscousDamping.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.viscousDamping.Location = new System.Drawing.Point(113, 280);
            this.viscousDamping.Name = "viscousDamping";
            this.viscousDamping.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.viscousDamping.Properties.DisplayFormat.FormatString = "p1";
            this.viscousDamping.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.viscousDamping.Properties.EditFormat.FormatString = "p1";
            this.viscousDamping.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.viscousDamping.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            196608});
            this.viscousDamping.Properties.Mask.EditMask = "p1";
            this.viscousDamping.Properties.MaxValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.viscousDamping.Size = new System.Drawing.Size(76, 22);
            this.viscousDamping.TabIndex = 10;
            this.viscousDamping.ToolTip = "Werte > 5% sind besonders zu begründen, vgl. DIN 4149, Abschnitt 5.4.2(3)";
            this.viscousDamping.EditValueChanged += new System.EventHandler(this.viscousDamping_EditValueChanged);
            // 
            // eq23text
            // 
            this.eq23text.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.eq23text.Location = new System.Drawing.Point(9, 225);
            this.eq23text.Name = "eq23text";
            this.eq23text.Size = new System.Drawing.Size(563, 41);
            this.eq23text.TabIndex = 11;
            this.eq23text.Text = resources.GetString("eq23text.Text");
            this.eq23text.Visible = false;
            // 
            // signiCatLabel
            // 
            this.signiCatLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.signiCatLabel.Location = new System.Drawing.Point(276, 284);
            this.signiCatLabel.Name = "signiCatLabel";
            this.signiCatLabel.Size = new System.Drawing.Size(106, 13);
            this.signiCatLabel.TabIndex = 12;
            this.signiCatLabel.Text = "Bedeutungskategorie:";
            // 
            // stateTableAdapter
            // 
            this.stateTableAdapter.ClearBeforeFill = true;
            // 
            // districtTableAdapter
            // 
            this.districtTableAdapter.ClearBeforeFill = true;
            // 
            // townshipTableAdapter
            // 
            this.townshipTableAdapter.ClearBeforeFill = true;
            // 
            // boundaryTableAdapter
            // 
            this.boundaryTableAdapter.ClearBeforeFill = true;
            // 
            // eqZoneTableAdapter
            // 
            this.eqZoneTableAdapter.ClearBeforeFill = true;
            // 
            // bedrockTableAdapter
            // 
            this.bedrockTableAdapter.ClearBeforeFill = true;
            // 
            // eq0text
            // 
            this.eq0text.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.eq0text.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eq0text.Location = new System.Drawing.Point(9, 225);
            this.eq0text.Name = "eq0text";
            this.eq0text.Size = new System.Drawing.Size(285, 41);
            this.eq0text.TabIndex = 13;
            this.eq0text.Text = "Für die Erdbebenzone 0 ist kein Nachweis notwendig.";
            this.eq0text.Visible = false;
            // 
            // eqNullText
            // 
            this.eqNullText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.eqNullText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eqNullText.Location = new System.Drawing.Point(12, 225);
            this.eqNullText.Name = "eqNullText";
            this.eqNullText.Size = new System.Drawing.Size(584, 52);
            this.eqNullText.TabIndex = 14;
            this.eqNullText.Text = "Für die Ortsauswahl liegen keine Datenbankeinträge vor.\r\nEs wird auf die Karten " +
                "der Erdbebenzonen und geologischen Untergrundklassen der einzelnen Bundesländer " +
                "verwiesen.";
            this.eqNullText.Visible = false;
            // 
            // EQZoneDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(643, 703);
            this.Controls.Add(this.eqNullText);
            this.Controls.Add(this.eq0text);
            this.Controls.Add(this.signiCatLabel);
            this.Controls.Add(this.eq23text);
            this.Controls.Add(this.viscousDamping);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.delPlace);
            this.Controls.Add(this.subSoil);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.eqZone);
            this.Controls.Add(this.bedrock);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.spectrum);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.positionGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EQZoneDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Erdbebendaten";
            ((System.ComponentModel.ISupportInitialize)(this.positionGroupBox)).EndInit();
            this.positionGroupBox.ResumeLayout(false);
            this.positionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.boundary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.boundaryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.boundaryDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.township.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.townshipBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.townshipDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.district.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.districtBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.districtDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.state.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bedrock.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bedrockBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bedrockDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eqZone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eqZoneBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eqZoneDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subSoil.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viscousDamping.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Constructor for new viscous Damping
        /// </summary>
        /// <param name="sCat">Significance Category</param>
        /// <param name="vDamp">Viscous Damping</param>
        public EQZoneDialog(int sCat, float vDamp)
        {
            // Must run first: it creates the controls and adapters that the following lines and
            // InitData use.
            InitializeComponent();
            this.signiCat = sCat;
            this.signiCatLabel.Text = string.Format("Bedeutungskategorie: {0}", this.signiCat);
            // Setting the damping fires viscousDamping_EditValueChanged; drawSpectrum returns
            // without drawing because no zone is chosen yet.
            this.viscousDamping.EditValue = vDamp;
            InitData();
        }

        /// <summary>
        /// Constructor to change existing values from editing a template dynamically
        /// </summary>
        public EQZoneDialog(int sCat, float vDamp, int eqz, char subs, char bedr, string sta, string distr, string town, string bound, bool showViscDamp)
        {
            // Must run first, as in the other constructor, because it creates every control used
            // below.
            InitializeComponent();
            // Hiding only removes the editor from view; the passed damping is still stored and
            // used for the spectrum.
            if (!showViscDamp)
            {
                this.label8.Visible = false;
                this.viscousDamping.Visible = false;
            }
            this.signiCat = sCat;
            this.signiCatLabel.Text = string.Format("Bedeutungskategorie: {0}", this.signiCat);
            this.viscousDamping.EditValue = vDamp;
            // Lists are loaded before the stored place is restored, since the lookups resolve
            // their values against the bound rows.
            InitData();
            // Levels are restored top-down, and only while each one is non-empty. Every assignment
            // fires its handler, which refills the next list and resets the lower levels to null,
            // so a child set before its parent would be wiped. Example: sta and distr given, town
            // empty, so state and district are set and township and boundary stay empty.
            if (sta != string.Empty)
            {
                this.state.EditValue = sta;
                if (distr != string.Empty)
                {
                    this.district.EditValue = distr;
                    if (town != string.Empty)
                    {
                        this.township.EditValue = town;
                        if (bound != string.Empty)
                        {
                            this.boundary.EditValue = bound;
                        }
                    }
                }
            }
            // The zone is applied after the place cascade because each handler may auto-select or
            // clear eqZone, so the stored zone wins. A zero zone with no state leaves the box
            // empty, while zone 0 with a state is kept as 0.
            if ((0 == eqz) && (string.Empty == sta))
            {
                this.eqZone.EditValue = null;
            }
            else
            {
                this.eqZone.EditValue = eqz;
            }
            // A '\0' char means no stored class. Setting subsoil fires subSoil_EditValueChanged,
            // which rebuilds the bedrock list only when no state is selected.
            if (subs != '\0')
            {
                this.subSoil.EditValue = subs;
            }
            if (bedr != '\0')
            {
                // The bedrock lookup's value member is a string column, so the char is converted
                // before assignment.
                this.bedrock.EditValue = bedr.ToString();
            }
        }

        /// <summary>
        /// Fills the dialog with its starting content; delPlace_Click repeats the list part of this
        /// to reset the dialog.
        /// </summary>
        private void InitData()
        {
            // Without a place filter, the zone list holds every distinct zone and the state list
            // every distinct state.
            eqZoneTableAdapter.FillDistinct(this.eqZoneDataSet.EQZone);
            stateTableAdapter.FillDistinct(this.stateDataSet.EQZone);
            // The bedrock list starts from the fixed permitted classes rather than the database,
            // so a class can be picked without choosing a place.
            foreach (char c in DIN4149_base.permittedBedrockClasses)
            {
                    this.bedrockDataSet.EQZone.AddEQZoneRow(c.ToString());
            }
            this.subSoil.Properties.Items.AddRange(DIN4149_base.permittedSubSoilClasses);

            // Chart captions and axis styling are set once here; later redraws only replace curves
            // and scale.
            this.spectrum.GraphPane.Title.Text = "Elastisches Antwortspektrum";
            this.spectrum.GraphPane.XAxis.Title.Text = "T [s]";
            this.spectrum.GraphPane.YAxis.Title.Text = "Se(T)";
            // Tics are drawn on one side of each axis only, and the chart frame is hidden.
            this.spectrum.GraphPane.XAxis.MajorTic.IsOpposite = false;
            this.spectrum.GraphPane.XAxis.MinorTic.IsOpposite = false;
            this.spectrum.GraphPane.YAxis.MajorTic.IsOpposite = false;
            this.spectrum.GraphPane.YAxis.MinorTic.IsOpposite = false;
            this.spectrum.GraphPane.Chart.Border.IsVisible = false;
        }

        /// <summary>
        /// returns selected eqzone
        /// </summary>
        public int EQZone
        {
            // Convert.ToInt32 returns 0 for a null selection, so an empty box reads like zone 0;
            // ok_Click refuses to close with an empty zone.
            get { return Convert.ToInt32(eqZone.EditValue); }
        }
        /// <summary>
        /// returns selected subsoil class
        /// </summary>
        public char Subsoil
        {
            // Convert.ToChar returns '\0' when nothing is selected.
            get { return Convert.ToChar(subSoil.EditValue); }
        }
        /// <summary>
        /// returns selected bedrock class
        /// </summary>
        public char Bedrock
        {
            // The bedrock EditValue is a one-character string from the GUK column; Convert.ToChar
            // accepts it and returns '\0' for null.
            get { return Convert.ToChar(bedrock.EditValue); }
        }

        /// <summary>
        /// returns the full underground class for DIN4149
        /// </summary>
        public string Underground
        {
            // Joins both classes with a dash, subsoil first: subsoil 'C' and bedrock 'R' give
            // "C-R".
            get { return string.Format("{0}-{1}", Subsoil, Bedrock); }
        }
        /// <summary>
        /// Represents the value of the LookUpEdit Land in form EQZDialog
        /// </summary>
        public string State
        {
            // Empty string instead of null, matching the second constructor, which treats an empty
            // level as not set.
            get
            {
                if (this.state.EditValue != null)
                    return this.state.EditValue.ToString();
                else
                    return string.Empty;
            }
        }
        /// <summary>
        /// Represents the value of the LookUpEdit Kreis in form EQZDialog
        /// </summary>
        public string District
        {
            // Same null-to-empty rule as State.
            get
            {
                if (this.district.EditValue != null)
                    return this.district.EditValue.ToString();
                else
                    return string.Empty;
            }
        }
        /// <summary>
        /// Represents the value of the LookUpEdit Gemeinde in form EQZDialog
        /// </summary>
        public string Township
        {
            // Same rule as State; an empty township stops the second constructor from restoring
            // any boundary.
            get
            {
                if (this.township.EditValue != null)
                    return this.township.EditValue.ToString();
                else
                    return string.Empty;
            }
        }
        /// <summary>
        /// Represents the value of the LookUpEdit Gemarkung in form EQZDialog
        /// </summary>
        public string Boundary
        {
            // Same rule as State; empty when the place was narrowed only down to township or
            // above.
            get
            {
                if (this.boundary.EditValue != null)
                    return this.boundary.EditValue.ToString();
                else
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// sets the significance category and shows it in its label
        /// </summary>
        public int SigniCat
        {
            // Updates the field and label only; the current spectrum is not redrawn until another
            // input changes.
            set
            {
                signiCat = value;
                signiCatLabel.Text = string.Format("Bedeutungskategorie: {0}", signiCat);
            }
        }

        /// <summary>
        /// returns the ammount of viscous damping remaining in the building
        /// </summary>
        public float ViscDamp
        {
            // The spin editor holds a fraction shown as a percent with one decimal ("p1"), so 0.05
            // reads as 5.0 %; Convert.ToSingle yields 0 for null.
            get { return Convert.ToSingle(viscousDamping.EditValue); }
            // Assigning fires viscousDamping_EditValueChanged and so a redraw once the other
            // inputs are set.
            set { viscousDamping.EditValue = value; }
        }

        /// <summary>
        /// Top level of the place cascade: narrows the district, zone and bedrock lists to the
        /// chosen state and clears the lower levels; a null state, as after delPlace, does nothing.
        /// </summary>
        private void state_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (state.EditValue != null)
                {
                    // Lower lists are emptied first so townships or boundaries from the previous
                    // state cannot be picked.
                    townshipDataSet.Clear();
                    boundaryDataSet.Clear();

                    districtTableAdapter.FillDistinct(districtDataSet.EQZone, state.EditValue.ToString());
                    
                    eqZoneTableAdapter.FillByState(eqZoneDataSet.EQZone, state.EditValue.ToString());
                    // Exactly one matching zone is selected automatically, and none clears the
                    // box; with several, the current value is left for the user to pick from the
                    // narrowed list.
                    if (1 == eqZoneDataSet.EQZone.Count)
                        eqZone.ItemIndex = 0;
                    else
                    {
                        if (0 == eqZoneDataSet.EQZone.Count)
                            eqZone.EditValue = null;
                    }

                    // Bedrock follows the same one, none or many rule as the zone.
                    bedrockTableAdapter.FillByState(bedrockDataSet.EQZone, state.EditValue.ToString());
                    if (1 == bedrockDataSet.EQZone.Count)
                        bedrock.ItemIndex = 0;
                    else
                    {
                        if (0 == bedrockDataSet.EQZone.Count)
                            bedrock.EditValue = null;
                    }

                    // Reset last, after the lists are refilled; the lower handlers see null and
                    // return without querying.
                    district.EditValue = null;
                    township.EditValue = null;
                    boundary.EditValue = null;
                }
            }
            catch (Exception ex)
            {
                // Database or conversion errors are shown to the user instead of leaving the event
                // handler.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Second level: reads the selected state together with the district to refill townships
        /// and narrow zone and bedrock, so a state must already be chosen.
        /// </summary>
        private void district_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (district.EditValue != null)
                {
                    // Only boundaries are cleared here; the township list is replaced by the fill
                    // below.
                    boundaryDataSet.Clear();

                    townshipTableAdapter.FillDistinct(townshipDataSet.EQZone, state.EditValue.ToString(), district.EditValue.ToString());
                    eqZoneTableAdapter.FillByDistrict(eqZoneDataSet.EQZone, state.EditValue.ToString(), district.EditValue.ToString());
                    if (1 == eqZoneDataSet.EQZone.Count)
                        eqZone.ItemIndex = 0;
                    else
                    {
                        if (0 == eqZoneDataSet.EQZone.Count)
                            eqZone.EditValue = null;
                    }
                    bedrockTableAdapter.FillByDistrict(bedrockDataSet.EQZone, state.EditValue.ToString(), district.EditValue.ToString());
                    if (1 == bedrockDataSet.EQZone.Count)
                        bedrock.ItemIndex = 0;
                    else
                    {
                        if (0 == bedrockDataSet.EQZone.Count)
                            bedrock.EditValue = null;
                    }
                    // Lower levels are reset so no township or boundary from the previous district
                    // stays selected.
                    township.EditValue = null;
                    boundary.EditValue = null;
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Third level: filters by state, district and township, so both upper levels must hold
        /// values.
        /// </summary>
        private void township_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (township.EditValue != null)
                {
                    boundaryTableAdapter.FillDistinct(boundaryDataSet.EQZone, state.EditValue.ToString(), district.EditValue.ToString(), township.EditValue.ToString());
                    eqZoneTableAdapter.FillByTownship(eqZoneDataSet.EQZone, state.EditValue.ToString(), district.EditValue.ToString(), township.EditValue.ToString());
                    if (1 == eqZoneDataSet.EQZone.Count)
                        eqZone.ItemIndex = 0;
                    else
                    {
                        if (0 == eqZoneDataSet.EQZone.Count)
                            eqZone.EditValue = null;
                    }
                    bedrockTableAdapter.FillByTownship(bedrockDataSet.EQZone, state.EditValue.ToString(), district.EditValue.ToString(), township.EditValue.ToString());
                    if (1 == bedrockDataSet.EQZone.Count)
                        bedrock.ItemIndex = 0;
                    else
                    {
                        if (0 == bedrockDataSet.EQZone.Count)
                            bedrock.EditValue = null;
                    }
                    // Only boundary remains below township, and it is reset.
                    boundary.EditValue = null;
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lowest level: narrows zone and bedrock to the full four-part place; it has no child list
        /// to refill or reset.
        /// </summary>
        private void boundary_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (boundary.EditValue != null)
                {
                    eqZoneTableAdapter.FillByBoundary(eqZoneDataSet.EQZone, state.EditValue.ToString(), district.EditValue.ToString(), township.EditValue.ToString(), boundary.EditValue.ToString());
                    if (1 == eqZoneDataSet.EQZone.Count)
                        eqZone.ItemIndex = 0;
                    else
                    {
                        if (0 == eqZoneDataSet.EQZone.Count)
                            eqZone.EditValue = null;
                    }
                    bedrockTableAdapter.FillByBoundary(bedrockDataSet.EQZone, state.EditValue.ToString(), district.EditValue.ToString(), township.EditValue.ToString(), boundary.EditValue.ToString());
                    if (1 == bedrockDataSet.EQZone.Count)
                        bedrock.ItemIndex = 0;
                    else
                    {
                        if (0 == bedrockDataSet.EQZone.Count)
                            bedrock.EditValue = null;
                    }
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Limits subsoil choices to those paired with the chosen bedrock class in ugParameters,
        /// then tries to redraw.
        /// </summary>
        private void bedrock_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (bedrock.EditValue != null)
                {
                    // The list is rebuilt from scratch, and Contains keeps each subsoil class
                    // once. Example: pairs (R,A), (R,B), (R,A) for bedrock R give the items A and
                    // B.
                    this.subSoil.Properties.Items.Clear();
                    for (int i = 0; i < DIN4149_base.dinParams.ugParameters.Length; i++)
                    {
                        if ((Convert.ToString(bedrock.EditValue)[0] == DIN4149_base.dinParams.ugParameters[i].BedrockClass) && (!this.subSoil.Properties.Items.Contains(DIN4149_base.dinParams.ugParameters[i].SubSoilClass)))
                            this.subSoil.Properties.Items.Add(DIN4149_base.dinParams.ugParameters[i].SubSoilClass);
                    }
                }
                // Runs even when bedrock was cleared; drawSpectrum itself skips drawing while any
                // input is null.
                drawSpectrum();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reverse filter: when no place is selected, limits bedrock choices to those paired with
        /// the chosen subsoil class.
        /// </summary>
        private void subSoil_EditValueChanged(object sender, EventArgs e)
        {
            bool found = false;
            try
            {
                // With a state selected, the bedrock list comes from the database and is left
                // alone.
                if ((subSoil.EditValue != null) && (state.EditValue == null))
                {
                    bedrockDataSet.Clear();
                    for (int i = 0; i < DIN4149_base.dinParams.ugParameters.Length; i++)
                    {
                        if (DIN4149_base.dinParams.ugParameters[i].SubSoilClass == Convert.ToString(subSoil.EditValue)[0])
                        {
                            // found starts true for each matching pair and is ANDed with a
                            // not-equal test against every listed bedrock row, so it stays true
                            // only for a class not yet listed, which keeps the list free of
                            // duplicates.
                            found = true;
                            foreach (bedrockDataSet.EQZoneRow row in bedrockDataSet.EQZone.Rows)
                            {
                                found &= !(row.GUK[0] == DIN4149_base.dinParams.ugParameters[i].BedrockClass);
                            }
                            if (found)
                                bedrockDataSet.EQZone.AddEQZoneRow(DIN4149_base.dinParams.ugParameters[i].BedrockClass.ToString());
                        }
                    }
                }
                drawSpectrum();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void eqZone_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A null zone shows the no-data message only when the zone list itself is empty,
                // that is, when the place query found nothing.
                if (eqZone.EditValue == null)
                {
                    eq0text.Hide();
                    eq23text.Hide();
                    if (eqZoneDataSet.EQZone.Count == 0)
                        eqNullText.Show();
                    else
                        eqNullText.Hide();
                }
                else
                {
                    // Zone 0 shows the note that no verification is needed, zones 2 and 3 show the
                    // longer note, and any other zone shows no note.
                    switch (Convert.ToInt32(eqZone.EditValue))
                    {
                        case 0:
                            eq0text.Show();
                            eq23text.Hide();
                            eqNullText.Hide();
                            break;
                        case 2:
                        case 3:
                            eq0text.Hide();
                            eq23text.Show();
                            eqNullText.Hide();
                            break;
                        default:
                            eq0text.Hide();
                            eq23text.Hide();
                            eqNullText.Hide();
                            break;
                    }
                }
                drawSpectrum();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Hides the no-data message as soon as the zone list has rows again, for example after
        /// delPlace reloads all zones.
        /// </summary>
        private void eqZone_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            try
            {
                if (eqZoneDataSet.EQZone.Count > 0)
                    eqNullText.Hide();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Every damping change attempts a redraw.
        /// </summary>
        private void viscousDamping_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                drawSpectrum();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resets the dialog to its opening state: full bedrock and subsoil choices, all zones and
        /// states, empty place levels and an empty chart.
        /// </summary>
        private void delPlace_Click(object sender, EventArgs e)
        {
            try
            {
                // Lists are restored before the edit values are nulled, so the handlers fired by
                // the null assignments return early or skip drawing.
                bedrockDataSet.Clear();
                subSoil.Properties.Items.Clear();
                foreach (char c in DIN4149_base.permittedBedrockClasses)
                {
                    bedrockDataSet.EQZone.AddEQZoneRow(c.ToString());
                }
                subSoil.Properties.Items.AddRange(DIN4149_base.permittedSubSoilClasses);
                eqZoneTableAdapter.FillDistinct(eqZoneDataSet.EQZone);
                stateTableAdapter.FillDistinct(stateDataSet.EQZone);
                districtDataSet.Clear();
                townshipDataSet.Clear();
                boundaryDataSet.Clear();


                eqZone.EditValue = null;
                bedrock.EditValue = null;
                subSoil.EditValue = null;
                state.EditValue = null;
                district.EditValue = null;
                township.EditValue = null;
                boundary.EditValue = null;
                // Curves are removed here because drawSpectrum leaves the chart untouched while
                // inputs are missing.
                spectrum.GraphPane.CurveList.Clear();
                spectrum.AxisChange();
                spectrum.Invalidate();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Draws only when zone, subsoil, bedrock and damping are all set, and otherwise keeps the
        /// previous curve. The first character of the subsoil and bedrock values is passed as the
        /// class.
        /// </summary>
        private void drawSpectrum()
        {
            if ((eqZone.EditValue != null) && (subSoil.EditValue != null) && (bedrock.EditValue != null) && (viscousDamping.EditValue != null))
            {
                specPoints = ElasticSpectrum.giveSpectrum(Convert.ToInt32(eqZone.EditValue), subSoil.EditValue.ToString()[0], bedrock.EditValue.ToString()[0], Convert.ToDouble(viscousDamping.EditValue), this.signiCat);
                spectrum.GraphPane.CurveList.Clear();
                spectrum.GraphPane.AddCurve("", specPoints, System.Drawing.Color.Black, SymbolType.Star);
                // AxisChange rescales to the new data, and the X maximum is fixed afterwards so
                // every spectrum shows periods up to 4.1 s.
                spectrum.AxisChange();
                spectrum.GraphPane.XAxis.Scale.Max = 4.1;
                spectrum.Invalidate();
            }
        }
        /// <summary>
        /// Draws the graph pane onto the control's paint graphics on each repaint.
        /// </summary>
        private void spectrum_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            spectrum.GraphPane.Draw(e.Graphics);
        }

        /// <summary>
        /// Adds a message line for each missing zone, bedrock or subsoil value and closes with OK
        /// only when none is missing; damping and place are not required.
        /// </summary>
        private void ok_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder fehltext = new StringBuilder();
                bool hatAlles = true;
                if (eqZone.EditValue == null)
                {
                    fehltext.AppendLine("Bitte Erdbebenzone angeben!");
                    hatAlles = false;
                }
                if (bedrock.EditValue == null)
                {
                    fehltext.AppendLine("Bitte Untergrundklasse angeben!");
                    hatAlles = false;
                }
                if (subSoil.EditValue == null)
                {
                    fehltext.AppendLine("Bitte Baugrundklasse angeben!");
                    hatAlles = false;
                }
                // Setting DialogResult closes a modally shown form and returns OK to the caller.
                if (hatAlles)
                    this.DialogResult = DialogResult.OK;
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(fehltext.ToString(), "Fehlende Eingabe!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
