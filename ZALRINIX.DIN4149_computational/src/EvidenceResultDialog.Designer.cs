namespace ZALRINIX
{
    partial class EvidenceResultDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabs = new DevExpress.XtraTab.XtraTabControl();
            this.resultPage = new DevExpress.XtraTab.XtraTabPage();
            this.loadAreaPage = new DevExpress.XtraTab.XtraTabPage();
            this.resultTree = new DevExpress.XtraTreeList.TreeList();
            this.colWall = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colNEd = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colNRd = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colN = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVEd = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVRd = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colV = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colNMiddle = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colOk = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.loadAreaPicture = new System.Windows.Forms.PictureBox();
            this.resultText = new DevExpress.XtraEditors.LabelControl();
            this.torsionNote = new DevExpress.XtraEditors.LabelControl();
            this.report = new DevExpress.XtraEditors.SimpleButton();
            this.simpleOnly = new DevExpress.XtraEditors.SimpleButton();
            this.cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tabs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultTree)).BeginInit();
            this.SuspendLayout();
            // 
            // tabs
            // 
            this.tabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabs.Location = new System.Drawing.Point(12, 12);
            this.tabs.Name = "tabs";
            this.tabs.Size = new System.Drawing.Size(736, 400);
            this.tabs.TabIndex = 0;
            this.tabs.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.resultPage,
            this.loadAreaPage});
            // 
            // resultPage
            // 
            this.resultPage.Controls.Add(this.resultTree);
            this.resultPage.Name = "resultPage";
            this.resultPage.Text = "Ergebnisse";
            // 
            // loadAreaPage
            // 
            this.loadAreaPage.Controls.Add(this.loadAreaPicture);
            this.loadAreaPage.Name = "loadAreaPage";
            this.loadAreaPage.Text = "Lasteinzugsflächen";
            // 
            // resultTree
            // 
            this.resultTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colWall,
            this.colNEd,
            this.colNRd,
            this.colN,
            this.colVEd,
            this.colVRd,
            this.colV,
            this.colNMiddle,
            this.colOk});
            this.resultTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultTree.Name = "resultTree";
            this.resultTree.OptionsBehavior.Editable = false;
            this.resultTree.OptionsView.ShowIndicator = false;
            this.resultTree.TabIndex = 0;
            this.resultTree.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.resultTree_NodeCellStyle);
            // 
            // colWall
            // 
            this.colWall.Caption = "Wand";
            this.colWall.FieldName = "Wand";
            this.colWall.Name = "colWall";
            this.colWall.Visible = true;
            this.colWall.VisibleIndex = 0;
            this.colWall.Width = 110;
            // 
            // colNEd
            // 
            this.colNEd.Caption = "N_Ed [kN]";
            this.colNEd.FieldName = "N_Ed [kN]";
            this.colNEd.Name = "colNEd";
            this.colNEd.Visible = true;
            this.colNEd.VisibleIndex = 1;
            this.colNEd.Width = 75;
            // 
            // colNRd
            // 
            this.colNRd.Caption = "N_Rd [kN]";
            this.colNRd.FieldName = "N_Rd [kN]";
            this.colNRd.Name = "colNRd";
            this.colNRd.Visible = true;
            this.colNRd.VisibleIndex = 2;
            this.colNRd.Width = 75;
            // 
            // colN
            // 
            this.colN.Caption = "N_Ed/N_Rd";
            this.colN.FieldName = "N_Ed/N_Rd";
            this.colN.Name = "colN";
            this.colN.Visible = true;
            this.colN.VisibleIndex = 3;
            this.colN.Width = 70;
            // 
            // colVEd
            // 
            this.colVEd.Caption = "V_Ed [kN]";
            this.colVEd.FieldName = "V_Ed [kN]";
            this.colVEd.Name = "colVEd";
            this.colVEd.Visible = true;
            this.colVEd.VisibleIndex = 4;
            this.colVEd.Width = 75;
            // 
            // colVRd
            // 
            this.colVRd.Caption = "V_Rd [kN]";
            this.colVRd.FieldName = "V_Rd [kN]";
            this.colVRd.Name = "colVRd";
            this.colVRd.Visible = true;
            this.colVRd.VisibleIndex = 5;
            this.colVRd.Width = 75;
            // 
            // colV
            // 
            this.colV.Caption = "V_Ed/V_Rd";
            this.colV.FieldName = "V_Ed/V_Rd";
            this.colV.Name = "colV";
            this.colV.Visible = true;
            this.colV.VisibleIndex = 6;
            this.colV.Width = 70;
            // 
            // colNMiddle
            // 
            this.colNMiddle.Caption = "N_Ed/N_Rd Mitte";
            this.colNMiddle.FieldName = "N_Ed/N_Rd Mitte";
            this.colNMiddle.Name = "colNMiddle";
            this.colNMiddle.Visible = true;
            this.colNMiddle.VisibleIndex = 7;
            this.colNMiddle.Width = 95;
            // 
            // colOk
            // 
            this.colOk.Caption = "erfüllt";
            this.colOk.FieldName = "erfüllt";
            this.colOk.Name = "colOk";
            this.colOk.Visible = true;
            this.colOk.VisibleIndex = 8;
            this.colOk.Width = 55;
            // 
            // loadAreaPicture
            // 
            this.loadAreaPicture.BackColor = System.Drawing.Color.White;
            this.loadAreaPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loadAreaPicture.Name = "loadAreaPicture";
            this.loadAreaPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.loadAreaPicture.TabStop = false;
            // 
            // resultText
            // 
            this.resultText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.resultText.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.resultText.Location = new System.Drawing.Point(12, 420);
            this.resultText.Name = "resultText";
            this.resultText.TabIndex = 1;
            // 
            // torsionNote
            // 
            this.torsionNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.torsionNote.Location = new System.Drawing.Point(12, 440);
            this.torsionNote.Name = "torsionNote";
            this.torsionNote.TabIndex = 2;
            this.torsionNote.Text = "Der Erhöhungsfaktor nach DIN 4149 6.2.2.4.2(8) wird nicht berücksichtigt.";
            // 
            // report
            // 
            this.report.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.report.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.report.Location = new System.Drawing.Point(382, 465);
            this.report.Name = "report";
            this.report.Size = new System.Drawing.Size(120, 23);
            this.report.TabIndex = 3;
            this.report.Text = "Bericht erstellen";
            // 
            // simpleOnly
            // 
            this.simpleOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleOnly.DialogResult = System.Windows.Forms.DialogResult.No;
            this.simpleOnly.Location = new System.Drawing.Point(508, 465);
            this.simpleOnly.Name = "simpleOnly";
            this.simpleOnly.Size = new System.Drawing.Size(150, 23);
            this.simpleOnly.TabIndex = 4;
            this.simpleOnly.Text = "Nur vereinfachter Nachweis";
            // 
            // cancel
            // 
            this.cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(664, 465);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(84, 23);
            this.cancel.TabIndex = 5;
            this.cancel.Text = "Abbrechen";
            // 
            // EvidenceResultDialog
            // 
            this.AcceptButton = this.report;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(760, 500);
            this.Controls.Add(this.tabs);
            this.Controls.Add(this.resultText);
            this.Controls.Add(this.torsionNote);
            this.Controls.Add(this.report);
            this.Controls.Add(this.simpleOnly);
            this.Controls.Add(this.cancel);
            this.MinimizeBox = false;
            this.Name = "EvidenceResultDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ergebnisse des rechnerischen Nachweises";
            ((System.ComponentModel.ISupportInitialize)(this.tabs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultTree)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraTab.XtraTabControl tabs;
        private DevExpress.XtraTab.XtraTabPage resultPage;
        private DevExpress.XtraTab.XtraTabPage loadAreaPage;
        private DevExpress.XtraTreeList.TreeList resultTree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colWall;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNEd;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNRd;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colN;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVEd;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVRd;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colV;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNMiddle;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colOk;
        private System.Windows.Forms.PictureBox loadAreaPicture;
        private DevExpress.XtraEditors.LabelControl resultText;
        private DevExpress.XtraEditors.LabelControl torsionNote;
        private DevExpress.XtraEditors.SimpleButton report;
        private DevExpress.XtraEditors.SimpleButton simpleOnly;
        private DevExpress.XtraEditors.SimpleButton cancel;
    }
}
