namespace ZALRINIX
{
    partial class Report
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
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.headerName = new DevExpress.XtraReports.UI.XRLabel();
            this.headerStreet = new DevExpress.XtraReports.UI.XRLabel();
            this.headerPLZ = new DevExpress.XtraReports.UI.XRLabel();
            this.headerCity = new DevExpress.XtraReports.UI.XRLabel();
            this.headerPhone = new DevExpress.XtraReports.UI.XRLabel();
            this.headerFax = new DevExpress.XtraReports.UI.XRLabel();
            this.headerPicture = new DevExpress.XtraReports.UI.XRPictureBox();
            this.headerLine = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabelLicense = new DevExpress.XtraReports.UI.XRLabel();
            this.footer = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrSubreportHeader = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrPageBreak1 = new DevExpress.XtraReports.UI.XRPageBreak();
            this.xrLabelBuildingCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.noOfFloorsIndicator = new DevExpress.XtraReports.UI.XRLabel();
            this.noOfFloors = new DevExpress.XtraReports.UI.XRLabel();
            this.floorHeightIndicator = new DevExpress.XtraReports.UI.XRLabel();
            this.floorHeight = new DevExpress.XtraReports.UI.XRLabel();
            this.panel3DView = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabelMatDataCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.panelMaterials = new DevExpress.XtraReports.UI.XRPanel();
            this.MaterialWallTable = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.panelWallExtra = new DevExpress.XtraReports.UI.XRPanel();
            this.panelSupMaterials = new DevExpress.XtraReports.UI.XRPanel();
            this.materialSupTable = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.panelSupportExtra = new DevExpress.XtraReports.UI.XRPanel();
            this.panelSlabMaterials = new DevExpress.XtraReports.UI.XRPanel();
            this.materialSlabTable = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.panelRoofMaterials = new DevExpress.XtraReports.UI.XRPanel();
            this.materialRoofTable = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            ((System.ComponentModel.ISupportInitialize)(this.MaterialWallTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.materialSupTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.materialSlabTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.materialRoofTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrSubreportHeader,
            this.xrPageBreak1,
            this.xrLabelBuildingCaption,
            this.noOfFloorsIndicator,
            this.noOfFloors,
            this.floorHeightIndicator,
            this.floorHeight,
            this.panel3DView,
            this.xrLabelMatDataCaption,
            this.panelMaterials});
            this.Detail.Height = 1120;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.headerName,
            this.headerStreet,
            this.headerPLZ,
            this.headerCity,
            this.headerPhone,
            this.headerFax,
            this.headerPicture,
            this.headerLine});
            this.PageHeader.Dpi = 254F;
            this.PageHeader.Height = 185;
            this.PageHeader.Name = "PageHeader";
            // 
            // headerName
            // 
            this.headerName.CanShrink = true;
            this.headerName.Dpi = 254F;
            this.headerName.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Bold);
            this.headerName.Location = new System.Drawing.Point(0, 0);
            this.headerName.Name = "headerName";
            this.headerName.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.headerName.Size = new System.Drawing.Size(1250, 64);
            this.headerName.Text = "";
            // 
            // headerStreet
            // 
            this.headerStreet.CanShrink = true;
            this.headerStreet.Dpi = 254F;
            this.headerStreet.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.headerStreet.Location = new System.Drawing.Point(0, 64);
            this.headerStreet.Name = "headerStreet";
            this.headerStreet.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.headerStreet.Size = new System.Drawing.Size(600, 50);
            this.headerStreet.Text = "";
            // 
            // headerPLZ
            // 
            this.headerPLZ.CanShrink = true;
            this.headerPLZ.Dpi = 254F;
            this.headerPLZ.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.headerPLZ.Location = new System.Drawing.Point(600, 64);
            this.headerPLZ.Name = "headerPLZ";
            this.headerPLZ.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.headerPLZ.Size = new System.Drawing.Size(150, 50);
            this.headerPLZ.Text = "";
            // 
            // headerCity
            // 
            this.headerCity.CanShrink = true;
            this.headerCity.Dpi = 254F;
            this.headerCity.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.headerCity.Location = new System.Drawing.Point(750, 64);
            this.headerCity.Name = "headerCity";
            this.headerCity.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.headerCity.Size = new System.Drawing.Size(500, 50);
            this.headerCity.Text = "";
            // 
            // headerPhone
            // 
            this.headerPhone.CanShrink = true;
            this.headerPhone.Dpi = 254F;
            this.headerPhone.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.headerPhone.Location = new System.Drawing.Point(0, 114);
            this.headerPhone.Name = "headerPhone";
            this.headerPhone.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.headerPhone.Size = new System.Drawing.Size(600, 50);
            this.headerPhone.Text = "";
            // 
            // headerFax
            // 
            this.headerFax.CanShrink = true;
            this.headerFax.Dpi = 254F;
            this.headerFax.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.headerFax.Location = new System.Drawing.Point(600, 114);
            this.headerFax.Name = "headerFax";
            this.headerFax.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.headerFax.Size = new System.Drawing.Size(650, 50);
            this.headerFax.Text = "";
            // 
            // headerPicture
            // 
            this.headerPicture.Dpi = 254F;
            this.headerPicture.Location = new System.Drawing.Point(1300, 0);
            this.headerPicture.Name = "headerPicture";
            this.headerPicture.Size = new System.Drawing.Size(499, 164);
            this.headerPicture.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            this.headerPicture.Visible = false;
            // 
            // headerLine
            // 
            this.headerLine.Dpi = 254F;
            this.headerLine.Location = new System.Drawing.Point(0, 170);
            this.headerLine.Name = "headerLine";
            this.headerLine.Size = new System.Drawing.Size(1799, 10);
            this.headerLine.Visible = false;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelLicense,
            this.footer});
            this.PageFooter.Dpi = 254F;
            this.PageFooter.Height = 64;
            this.PageFooter.Name = "PageFooter";
            // 
            // xrLabelLicense
            // 
            this.xrLabelLicense.Dpi = 254F;
            this.xrLabelLicense.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrLabelLicense.Location = new System.Drawing.Point(0, 10);
            this.xrLabelLicense.Name = "xrLabelLicense";
            this.xrLabelLicense.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelLicense.Size = new System.Drawing.Size(1200, 45);
            this.xrLabelLicense.Text = "";
            // 
            // footer
            // 
            this.footer.Dpi = 254F;
            this.footer.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.footer.Format = "Seite {0}";
            this.footer.Location = new System.Drawing.Point(1299, 10);
            this.footer.Name = "footer";
            this.footer.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.footer.Size = new System.Drawing.Size(500, 45);
            this.footer.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.footer.Visible = false;
            // 
            // xrSubreportHeader
            // 
            this.xrSubreportHeader.Dpi = 254F;
            this.xrSubreportHeader.Location = new System.Drawing.Point(0, 0);
            this.xrSubreportHeader.Name = "xrSubreportHeader";
            this.xrSubreportHeader.ReportSource = new ZALRINIX.ReportEvidenceHeader();
            this.xrSubreportHeader.Size = new System.Drawing.Size(1799, 50);
            // 
            // xrPageBreak1
            // 
            this.xrPageBreak1.Dpi = 254F;
            this.xrPageBreak1.Location = new System.Drawing.Point(0, 64);
            this.xrPageBreak1.Name = "xrPageBreak1";
            // 
            // xrLabelBuildingCaption
            // 
            this.xrLabelBuildingCaption.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelBuildingCaption.Dpi = 254F;
            this.xrLabelBuildingCaption.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Bold);
            this.xrLabelBuildingCaption.Location = new System.Drawing.Point(0, 191);
            this.xrLabelBuildingCaption.Name = "xrLabelBuildingCaption";
            this.xrLabelBuildingCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelBuildingCaption.Size = new System.Drawing.Size(1799, 64);
            this.xrLabelBuildingCaption.Text = "Gebäudedaten";
            // 
            // noOfFloorsIndicator
            // 
            this.noOfFloorsIndicator.Dpi = 254F;
            this.noOfFloorsIndicator.Location = new System.Drawing.Point(0, 296);
            this.noOfFloorsIndicator.Name = "noOfFloorsIndicator";
            this.noOfFloorsIndicator.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.noOfFloorsIndicator.Size = new System.Drawing.Size(635, 63);
            this.noOfFloorsIndicator.Text = "Anzahl der Stockwerke:";
            // 
            // noOfFloors
            // 
            this.noOfFloors.Dpi = 254F;
            this.noOfFloors.Location = new System.Drawing.Point(656, 296);
            this.noOfFloors.Name = "noOfFloors";
            this.noOfFloors.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.noOfFloors.Size = new System.Drawing.Size(254, 63);
            this.noOfFloors.Text = "noOfFloors";
            // 
            // floorHeightIndicator
            // 
            this.floorHeightIndicator.Dpi = 254F;
            this.floorHeightIndicator.Location = new System.Drawing.Point(0, 359);
            this.floorHeightIndicator.Name = "floorHeightIndicator";
            this.floorHeightIndicator.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.floorHeightIndicator.Size = new System.Drawing.Size(635, 63);
            this.floorHeightIndicator.Text = "Stockwerkshöhe:";
            // 
            // floorHeight
            // 
            this.floorHeight.Dpi = 254F;
            this.floorHeight.Location = new System.Drawing.Point(656, 359);
            this.floorHeight.Name = "floorHeight";
            this.floorHeight.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.floorHeight.Size = new System.Drawing.Size(254, 63);
            this.floorHeight.Text = "floorHeight";
            // 
            // panel3DView
            // 
            this.panel3DView.Dpi = 254F;
            this.panel3DView.Location = new System.Drawing.Point(1460, 296);
            this.panel3DView.Name = "panel3DView";
            this.panel3DView.Size = new System.Drawing.Size(339, 126);
            // 
            // xrLabelMatDataCaption
            // 
            this.xrLabelMatDataCaption.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabelMatDataCaption.Dpi = 254F;
            this.xrLabelMatDataCaption.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Bold);
            this.xrLabelMatDataCaption.Location = new System.Drawing.Point(0, 532);
            this.xrLabelMatDataCaption.Name = "xrLabelMatDataCaption";
            this.xrLabelMatDataCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelMatDataCaption.Size = new System.Drawing.Size(1799, 64);
            this.xrLabelMatDataCaption.Text = "Materialdaten";
            // 
            // panelMaterials
            // 
            this.panelMaterials.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.MaterialWallTable,
            this.panelWallExtra,
            this.panelSupMaterials,
            this.panelSlabMaterials,
            this.panelRoofMaterials});
            this.panelMaterials.Dpi = 254F;
            this.panelMaterials.Location = new System.Drawing.Point(0, 637);
            this.panelMaterials.Name = "panelMaterials";
            this.panelMaterials.Size = new System.Drawing.Size(1799, 460);
            // 
            // MaterialWallTable
            // 
            this.MaterialWallTable.Dpi = 254F;
            this.MaterialWallTable.Location = new System.Drawing.Point(0, 0);
            this.MaterialWallTable.Name = "MaterialWallTable";
            this.MaterialWallTable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1});
            this.MaterialWallTable.Size = new System.Drawing.Size(1799, 55);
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
            // panelWallExtra
            // 
            this.panelWallExtra.Dpi = 254F;
            this.panelWallExtra.Location = new System.Drawing.Point(0, 55);
            this.panelWallExtra.Name = "panelWallExtra";
            this.panelWallExtra.Size = new System.Drawing.Size(1799, 10);
            // 
            // panelSupMaterials
            // 
            this.panelSupMaterials.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.materialSupTable,
            this.panelSupportExtra});
            this.panelSupMaterials.Dpi = 254F;
            this.panelSupMaterials.Location = new System.Drawing.Point(0, 110);
            this.panelSupMaterials.Name = "panelSupMaterials";
            this.panelSupMaterials.Size = new System.Drawing.Size(1799, 100);
            // 
            // materialSupTable
            // 
            this.materialSupTable.Dpi = 254F;
            this.materialSupTable.Location = new System.Drawing.Point(0, 0);
            this.materialSupTable.Name = "materialSupTable";
            this.materialSupTable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow2});
            this.materialSupTable.Size = new System.Drawing.Size(1799, 55);
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell2});
            this.xrTableRow2.Dpi = 254F;
            this.xrTableRow2.Name = "xrTableRow2";
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.Dpi = 254F;
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.Width = 1799;
            // 
            // panelSupportExtra
            // 
            this.panelSupportExtra.Dpi = 254F;
            this.panelSupportExtra.Location = new System.Drawing.Point(0, 55);
            this.panelSupportExtra.Name = "panelSupportExtra";
            this.panelSupportExtra.Size = new System.Drawing.Size(1799, 10);
            // 
            // panelSlabMaterials
            // 
            this.panelSlabMaterials.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.materialSlabTable});
            this.panelSlabMaterials.Dpi = 254F;
            this.panelSlabMaterials.Location = new System.Drawing.Point(0, 235);
            this.panelSlabMaterials.Name = "panelSlabMaterials";
            this.panelSlabMaterials.Size = new System.Drawing.Size(1799, 100);
            // 
            // materialSlabTable
            // 
            this.materialSlabTable.Dpi = 254F;
            this.materialSlabTable.Location = new System.Drawing.Point(0, 0);
            this.materialSlabTable.Name = "materialSlabTable";
            this.materialSlabTable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow3});
            this.materialSlabTable.Size = new System.Drawing.Size(1799, 55);
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell3});
            this.xrTableRow3.Dpi = 254F;
            this.xrTableRow3.Name = "xrTableRow3";
            // 
            // xrTableCell3
            // 
            this.xrTableCell3.Dpi = 254F;
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.Width = 1799;
            // 
            // panelRoofMaterials
            // 
            this.panelRoofMaterials.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.materialRoofTable});
            this.panelRoofMaterials.Dpi = 254F;
            this.panelRoofMaterials.Location = new System.Drawing.Point(0, 360);
            this.panelRoofMaterials.Name = "panelRoofMaterials";
            this.panelRoofMaterials.Size = new System.Drawing.Size(1799, 100);
            // 
            // materialRoofTable
            // 
            this.materialRoofTable.Dpi = 254F;
            this.materialRoofTable.Location = new System.Drawing.Point(0, 0);
            this.materialRoofTable.Name = "materialRoofTable";
            this.materialRoofTable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow4});
            this.materialRoofTable.Size = new System.Drawing.Size(1799, 55);
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell4});
            this.xrTableRow4.Dpi = 254F;
            this.xrTableRow4.Name = "xrTableRow4";
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.Dpi = 254F;
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.Width = 1799;
            // 
            // Report
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.PageHeader,
            this.PageFooter});
            this.Version = "8.1";
            ((System.ComponentModel.ISupportInitialize)(this.MaterialWallTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.materialSupTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.materialSlabTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.materialRoofTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        public DevExpress.XtraReports.UI.XRLabel headerName;
        public DevExpress.XtraReports.UI.XRLabel headerStreet;
        public DevExpress.XtraReports.UI.XRLabel headerPLZ;
        public DevExpress.XtraReports.UI.XRLabel headerCity;
        public DevExpress.XtraReports.UI.XRLabel headerPhone;
        public DevExpress.XtraReports.UI.XRLabel headerFax;
        public DevExpress.XtraReports.UI.XRPictureBox headerPicture;
        public DevExpress.XtraReports.UI.XRLine headerLine;
        public DevExpress.XtraReports.UI.XRLabel xrLabelLicense;
        public DevExpress.XtraReports.UI.XRPageInfo footer;
        public DevExpress.XtraReports.UI.XRSubreport xrSubreportHeader;
        private DevExpress.XtraReports.UI.XRPageBreak xrPageBreak1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelBuildingCaption;
        public DevExpress.XtraReports.UI.XRLabel noOfFloorsIndicator;
        public DevExpress.XtraReports.UI.XRLabel noOfFloors;
        public DevExpress.XtraReports.UI.XRLabel floorHeightIndicator;
        public DevExpress.XtraReports.UI.XRLabel floorHeight;
        public DevExpress.XtraReports.UI.XRPanel panel3DView;
        public DevExpress.XtraReports.UI.XRLabel xrLabelMatDataCaption;
        public DevExpress.XtraReports.UI.XRPanel panelMaterials;
        public DevExpress.XtraReports.UI.XRTable MaterialWallTable;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        public DevExpress.XtraReports.UI.XRPanel panelWallExtra;
        public DevExpress.XtraReports.UI.XRPanel panelSupMaterials;
        public DevExpress.XtraReports.UI.XRTable materialSupTable;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        public DevExpress.XtraReports.UI.XRPanel panelSupportExtra;
        public DevExpress.XtraReports.UI.XRPanel panelSlabMaterials;
        public DevExpress.XtraReports.UI.XRTable materialSlabTable;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
        public DevExpress.XtraReports.UI.XRPanel panelRoofMaterials;
        public DevExpress.XtraReports.UI.XRTable materialRoofTable;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
    }
}
