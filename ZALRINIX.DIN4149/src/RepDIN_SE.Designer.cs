namespace ZALRINIX
{
    partial class RepDIN_SE
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.seCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.seTable = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.seResult = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.seTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.seCaption,
            this.seTable,
            this.seResult});
            this.Detail.Height = 254;
            // 
            // seCaption
            // 
            this.seCaption.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.seCaption.Dpi = 254F;
            this.seCaption.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Bold);
            this.seCaption.Location = new System.Drawing.Point(0, 0);
            this.seCaption.Name = "seCaption";
            this.seCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.seCaption.Size = new System.Drawing.Size(1799, 64);
            this.seCaption.Text = "Vereinfachter Nachweis nach DIN 4149, Abschnitt 11.6";
            // 
            // seTable
            // 
            this.seTable.Dpi = 254F;
            this.seTable.Location = new System.Drawing.Point(0, 85);
            this.seTable.Name = "seTable";
            this.seTable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1});
            this.seTable.Size = new System.Drawing.Size(1799, 55);
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1});
            this.xrTableRow1.Dpi = 254F;
            this.xrTableRow1.Name = "xrTableRow1";
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.Dpi = 254F;
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.Width = 1799;
            // 
            // seResult
            // 
            this.seResult.Dpi = 254F;
            this.seResult.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.seResult.Location = new System.Drawing.Point(0, 170);
            this.seResult.Name = "seResult";
            this.seResult.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.seResult.Size = new System.Drawing.Size(1799, 64);
            this.seResult.Text = "seResult";
            // 
            // RepDIN_SE
            // 
            this.Version = "8.1";
            ((System.ComponentModel.ISupportInitialize)(this.seTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private DevExpress.XtraReports.UI.XRLabel seCaption;
        public DevExpress.XtraReports.UI.XRTable seTable;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        public DevExpress.XtraReports.UI.XRLabel seResult;
    }
}
