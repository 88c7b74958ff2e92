namespace ZALRINIX
{
    partial class LicenseForm
    {

        #region Vom Windows Form Designer generierter Code

        /// <summary>
        /// Erforderliche Designer-Variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlUser = new DevExpress.XtraEditors.LabelControl();
            this.textEditUser = new DevExpress.XtraEditors.TextEdit();
            this.textEditCompany = new DevExpress.XtraEditors.TextEdit();
            this.labelControlCompany = new DevExpress.XtraEditors.LabelControl();
            this.textEditSerial = new DevExpress.XtraEditors.TextEdit();
            this.labelControlSerial = new DevExpress.XtraEditors.LabelControl();
            this.checkEditAllowSave = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditAllowSettings = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditToolBar = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditDebug = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonImport = new DevExpress.XtraEditors.SimpleButton();
            this.treeListNorm = new DevExpress.XtraTreeList.TreeList();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colActivated = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colReport = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colExport = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colExpires = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colEnddate = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.dataSetNorm = new System.Data.DataSet();
            this.dataTableNorm = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.checkEditExpires = new DevExpress.XtraEditors.CheckEdit();
            this.groupControlMain = new DevExpress.XtraEditors.GroupControl();
            this.groupControlNormen = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.textEditUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSerial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllowSave.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllowSettings.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditToolBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDebug.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListNorm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetNorm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableNorm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExpires.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMain)).BeginInit();
            this.groupControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlNormen)).BeginInit();
            this.groupControlNormen.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControlUser
            // 
            this.labelControlUser.Enabled = false;
            this.labelControlUser.Location = new System.Drawing.Point(5, 26);
            this.labelControlUser.Name = "labelControlUser";
            this.labelControlUser.Size = new System.Drawing.Size(73, 13);
            this.labelControlUser.TabIndex = 0;
            this.labelControlUser.Text = "Benutzername:";
            // 
            // textEditUser
            // 
            this.textEditUser.Location = new System.Drawing.Point(5, 45);
            this.textEditUser.Name = "textEditUser";
            this.textEditUser.Properties.ReadOnly = true;
            this.textEditUser.Size = new System.Drawing.Size(191, 20);
            this.textEditUser.TabIndex = 1;
            // 
            // textEditCompany
            // 
            this.textEditCompany.Location = new System.Drawing.Point(5, 90);
            this.textEditCompany.Name = "textEditCompany";
            this.textEditCompany.Properties.ReadOnly = true;
            this.textEditCompany.Size = new System.Drawing.Size(191, 20);
            this.textEditCompany.TabIndex = 3;
            // 
            // labelControlCompany
            // 
            this.labelControlCompany.Enabled = false;
            this.labelControlCompany.Location = new System.Drawing.Point(5, 71);
            this.labelControlCompany.Name = "labelControlCompany";
            this.labelControlCompany.Size = new System.Drawing.Size(30, 13);
            this.labelControlCompany.TabIndex = 2;
            this.labelControlCompany.Text = "Firma:";
            // 
            // textEditSerial
            // 
            this.textEditSerial.Location = new System.Drawing.Point(5, 135);
            this.textEditSerial.Name = "textEditSerial";
            this.textEditSerial.Properties.ReadOnly = true;
            this.textEditSerial.Size = new System.Drawing.Size(191, 20);
            this.textEditSerial.TabIndex = 5;
            // 
            // labelControlSerial
            // 
            this.labelControlSerial.Enabled = false;
            this.labelControlSerial.Location = new System.Drawing.Point(5, 116);
            this.labelControlSerial.Name = "labelControlSerial";
            this.labelControlSerial.Size = new System.Drawing.Size(72, 13);
            this.labelControlSerial.TabIndex = 4;
            this.labelControlSerial.Text = "Seriennummer:";
            // 
            // checkEditAllowSave
            // 
            this.checkEditAllowSave.Location = new System.Drawing.Point(5, 161);
            this.checkEditAllowSave.Name = "checkEditAllowSave";
            this.checkEditAllowSave.Properties.Caption = "Speichern erlaubt";
            this.checkEditAllowSave.Properties.ReadOnly = true;
            this.checkEditAllowSave.Size = new System.Drawing.Size(191, 20);
            this.checkEditAllowSave.TabIndex = 6;
            // 
            // checkEditAllowSettings
            // 
            this.checkEditAllowSettings.Location = new System.Drawing.Point(5, 187);
            this.checkEditAllowSettings.Name = "checkEditAllowSettings";
            this.checkEditAllowSettings.Properties.Caption = "Einstellungen bearbeiten erlaubt";
            this.checkEditAllowSettings.Properties.ReadOnly = true;
            this.checkEditAllowSettings.Size = new System.Drawing.Size(191, 20);
            this.checkEditAllowSettings.TabIndex = 7;
            // 
            // checkEditToolBar
            // 
            this.checkEditToolBar.Location = new System.Drawing.Point(5, 213);
            this.checkEditToolBar.Name = "checkEditToolBar";
            this.checkEditToolBar.Properties.Caption = "DbTool Toolbar anzeigen";
            this.checkEditToolBar.Properties.ReadOnly = true;
            this.checkEditToolBar.Size = new System.Drawing.Size(191, 20);
            this.checkEditToolBar.TabIndex = 8;
            // 
            // checkEditDebug
            // 
            this.checkEditDebug.Location = new System.Drawing.Point(5, 265);
            this.checkEditDebug.Name = "checkEditDebug";
            this.checkEditDebug.Properties.Caption = "Debug Menu";
            this.checkEditDebug.Properties.ReadOnly = true;
            this.checkEditDebug.Size = new System.Drawing.Size(191, 20);
            this.checkEditDebug.TabIndex = 9;
            // 
            // simpleButtonOk
            // 
            this.simpleButtonOk.Location = new System.Drawing.Point(12, 315);
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonOk.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOk.TabIndex = 10;
            this.simpleButtonOk.Text = "Ok";
            this.simpleButtonOk.Click += new System.EventHandler(this.simpleButtonOk_Click);
            // 
            // simpleButtonImport
            // 
            this.simpleButtonImport.Location = new System.Drawing.Point(93, 315);
            this.simpleButtonImport.Name = "simpleButtonImport";
            this.simpleButtonImport.Size = new System.Drawing.Size(181, 23);
            this.simpleButtonImport.TabIndex = 11;
            this.simpleButtonImport.Text = "Lizenzdatei importieren";
            this.simpleButtonImport.Click += new System.EventHandler(this.simpleButtonImport_Click);
            // 
            // treeListNorm
            // 
            this.treeListNorm.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName,
            this.colActivated,
            this.colReport,
            this.colExport,
            this.colExpires,
            this.colEnddate});
            this.treeListNorm.DataMember = "Norm";
            this.treeListNorm.DataSource = this.dataSetNorm;
            this.treeListNorm.Location = new System.Drawing.Point(5, 32);
            this.treeListNorm.Name = "treeListNorm";
            this.treeListNorm.OptionsBehavior.Editable = false;
            this.treeListNorm.OptionsMenu.EnableColumnMenu = false;
            this.treeListNorm.OptionsMenu.EnableFooterMenu = false;
            this.treeListNorm.OptionsView.ShowButtons = false;
            this.treeListNorm.OptionsView.ShowIndicator = false;
            this.treeListNorm.OptionsView.ShowRoot = false;
            this.treeListNorm.ParentFieldName = "Name";
            this.treeListNorm.Size = new System.Drawing.Size(824, 253);
            this.treeListNorm.TabIndex = 12;
            // 
            // colName
            // 
            this.colName.Caption = "Norm";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowMove = false;
            this.colName.OptionsColumn.AllowSort = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 258;
            // 
            // colActivated
            // 
            this.colActivated.Caption = "Freigeschaltet";
            this.colActivated.FieldName = "Activated";
            this.colActivated.Name = "colActivated";
            this.colActivated.OptionsColumn.AllowMove = false;
            this.colActivated.OptionsColumn.AllowSort = false;
            this.colActivated.Visible = true;
            this.colActivated.VisibleIndex = 1;
            this.colActivated.Width = 97;
            // 
            // colReport
            // 
            this.colReport.Caption = "Bericht erstellen";
            this.colReport.FieldName = "Report";
            this.colReport.Name = "colReport";
            this.colReport.OptionsColumn.AllowMove = false;
            this.colReport.OptionsColumn.AllowSort = false;
            this.colReport.Visible = true;
            this.colReport.VisibleIndex = 2;
            this.colReport.Width = 96;
            // 
            // colExport
            // 
            this.colExport.Caption = "Bericht exportieren";
            this.colExport.FieldName = "Export";
            this.colExport.Name = "colExport";
            this.colExport.OptionsColumn.AllowMove = false;
            this.colExport.OptionsColumn.AllowSort = false;
            this.colExport.Visible = true;
            this.colExport.VisibleIndex = 3;
            this.colExport.Width = 96;
            // 
            // colExpires
            // 
            this.colExpires.Caption = "Läuft ab";
            this.colExpires.FieldName = "Expires";
            this.colExpires.Name = "colExpires";
            this.colExpires.OptionsColumn.AllowMove = false;
            this.colExpires.OptionsColumn.AllowSort = false;
            this.colExpires.Visible = true;
            this.colExpires.VisibleIndex = 4;
            this.colExpires.Width = 96;
            // 
            // colEnddate
            // 
            this.colEnddate.Caption = "Ablaufdatum";
            this.colEnddate.FieldName = "Enddate";
            this.colEnddate.Name = "colEnddate";
            this.colEnddate.OptionsColumn.AllowMove = false;
            this.colEnddate.OptionsColumn.AllowSort = false;
            this.colEnddate.Visible = true;
            this.colEnddate.VisibleIndex = 5;
            // 
            // dataSetNorm
            // 
            this.dataSetNorm.DataSetName = "NewDataSet";
            this.dataSetNorm.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableNorm});
            // 
            // dataTableNorm
            // 
            this.dataTableNorm.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6});
            this.dataTableNorm.TableName = "Norm";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Name";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Activated";
            this.dataColumn2.DataType = typeof(bool);
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Report";
            this.dataColumn3.DataType = typeof(bool);
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "Export";
            this.dataColumn4.DataType = typeof(bool);
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "Expires";
            this.dataColumn5.DataType = typeof(bool);
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "Enddate";
            this.dataColumn6.DataType = typeof(System.DateTime);
            // 
            // checkEditExpires
            // 
            this.checkEditExpires.Location = new System.Drawing.Point(5, 239);
            this.checkEditExpires.Name = "checkEditExpires";
            this.checkEditExpires.Properties.Caption = "Läuft ab";
            this.checkEditExpires.Properties.ReadOnly = true;
            this.checkEditExpires.Size = new System.Drawing.Size(191, 20);
            this.checkEditExpires.TabIndex = 13;
            // 
            // groupControlMain
            // 
            this.groupControlMain.Controls.Add(this.labelControlUser);
            this.groupControlMain.Controls.Add(this.textEditUser);
            this.groupControlMain.Controls.Add(this.checkEditExpires);
            this.groupControlMain.Controls.Add(this.labelControlCompany);
            this.groupControlMain.Controls.Add(this.textEditCompany);
            this.groupControlMain.Controls.Add(this.labelControlSerial);
            this.groupControlMain.Controls.Add(this.textEditSerial);
            this.groupControlMain.Controls.Add(this.checkEditDebug);
            this.groupControlMain.Controls.Add(this.checkEditAllowSave);
            this.groupControlMain.Controls.Add(this.checkEditToolBar);
            this.groupControlMain.Controls.Add(this.checkEditAllowSettings);
            this.groupControlMain.Location = new System.Drawing.Point(12, 12);
            this.groupControlMain.Name = "groupControlMain";
            this.groupControlMain.Size = new System.Drawing.Size(213, 297);
            this.groupControlMain.TabIndex = 15;
            this.groupControlMain.Text = "Hauptprogramm";
            // 
            // groupControlNormen
            // 
            this.groupControlNormen.Controls.Add(this.treeListNorm);
            this.groupControlNormen.Location = new System.Drawing.Point(231, 12);
            this.groupControlNormen.Name = "groupControlNormen";
            this.groupControlNormen.Size = new System.Drawing.Size(834, 297);
            this.groupControlNormen.TabIndex = 16;
            this.groupControlNormen.Text = "Nachweismodule";
            // 
            // LicenseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1077, 346);
            this.Controls.Add(this.groupControlNormen);
            this.Controls.Add(this.groupControlMain);
            this.Controls.Add(this.simpleButtonImport);
            this.Controls.Add(this.simpleButtonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "LicenseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lizenzinformationen";
            ((System.ComponentModel.ISupportInitialize)(this.textEditUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSerial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllowSave.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllowSettings.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditToolBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDebug.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListNorm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetNorm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableNorm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExpires.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMain)).EndInit();
            this.groupControlMain.ResumeLayout(false);
            this.groupControlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlNormen)).EndInit();
            this.groupControlNormen.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlUser;
        private DevExpress.XtraEditors.TextEdit textEditUser;
        private DevExpress.XtraEditors.TextEdit textEditCompany;
        private DevExpress.XtraEditors.LabelControl labelControlCompany;
        private DevExpress.XtraEditors.TextEdit textEditSerial;
        private DevExpress.XtraEditors.LabelControl labelControlSerial;
        private DevExpress.XtraEditors.CheckEdit checkEditAllowSave;
        private DevExpress.XtraEditors.CheckEdit checkEditAllowSettings;
        private DevExpress.XtraEditors.CheckEdit checkEditToolBar;
        private DevExpress.XtraEditors.CheckEdit checkEditDebug;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.SimpleButton simpleButtonImport;
        private DevExpress.XtraTreeList.TreeList treeListNorm;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colActivated;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colReport;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colExport;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colExpires;
        private System.Data.DataSet dataSetNorm;
        private System.Data.DataTable dataTableNorm;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private DevExpress.XtraEditors.CheckEdit checkEditExpires;
        private DevExpress.XtraEditors.GroupControl groupControlMain;
        private DevExpress.XtraEditors.GroupControl groupControlNormen;
        private System.Data.DataColumn dataColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colEnddate;
    }
}
