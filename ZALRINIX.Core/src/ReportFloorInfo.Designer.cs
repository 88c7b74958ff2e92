namespace ZALRINIX
{
    partial class ReportFloorInfo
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
            this.floorCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelWalls = new DevExpress.XtraReports.UI.XRLabel();
            this.wallTable = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLabelLoadNote = new DevExpress.XtraReports.UI.XRLabel();
            this.panelSupports = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabelSupports = new DevExpress.XtraReports.UI.XRLabel();
            this.supportTable = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrPanel2 = new DevExpress.XtraReports.UI.XRPanel();
            this.panelSlabType = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabelSlabLoads = new DevExpress.XtraReports.UI.XRLabel();
            this.slabLoadTable = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell13 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLabelPolygon = new DevExpress.XtraReports.UI.XRLabel();
            this.polygonTable = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell14 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell15 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrPageBreak1 = new DevExpress.XtraReports.UI.XRPageBreak();
            this.xrSubreportFloorPlan = new DevExpress.XtraReports.UI.XRSubreport();
            ((System.ComponentModel.ISupportInitialize)(this.wallTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.supportTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slabLoadTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.polygonTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.floorCaption,
            this.xrLabelWalls,
            this.wallTable,
            this.xrLabelLoadNote,
            this.panelSupports,
            this.xrPanel2,
            this.xrPageBreak1,
            this.xrSubreportFloorPlan});
            this.Detail.Height = 775;
            // 
            // floorCaption
            // 
            this.floorCaption.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.floorCaption.Dpi = 254F;
            this.floorCaption.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Bold);
            this.floorCaption.Location = new System.Drawing.Point(0, 0);
            this.floorCaption.Name = "floorCaption";
            this.floorCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.floorCaption.Size = new System.Drawing.Size(1799, 64);
            this.floorCaption.Text = "Grundrissdaten für Stockwerk {0}";
            // 
            // xrLabelWalls
            // 
            this.xrLabelWalls.Dpi = 254F;
            this.xrLabelWalls.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabelWalls.Location = new System.Drawing.Point(0, 85);
            this.xrLabelWalls.Name = "xrLabelWalls";
            this.xrLabelWalls.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelWalls.Size = new System.Drawing.Size(1799, 55);
            this.xrLabelWalls.Text = "Wandscheiben";
            // 
            // wallTable
            // 
            this.wallTable.Dpi = 254F;
            this.wallTable.Location = new System.Drawing.Point(0, 150);
            this.wallTable.Name = "wallTable";
            this.wallTable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1});
            this.wallTable.Size = new System.Drawing.Size(1799, 55);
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
            // xrLabelLoadNote
            // 
            this.xrLabelLoadNote.Dpi = 254F;
            this.xrLabelLoadNote.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrLabelLoadNote.Location = new System.Drawing.Point(0, 215);
            this.xrLabelLoadNote.Name = "xrLabelLoadNote";
            this.xrLabelLoadNote.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelLoadNote.Size = new System.Drawing.Size(1799, 42);
            this.xrLabelLoadNote.Text = "* v: vertikaler Lastabtrag, v+h: vertikaler und horizontaler Lastabtrag";
            // 
            // panelSupports
            // 
            this.panelSupports.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelSupports,
            this.supportTable});
            this.panelSupports.Dpi = 254F;
            this.panelSupports.Location = new System.Drawing.Point(0, 275);
            this.panelSupports.Name = "panelSupports";
            this.panelSupports.Size = new System.Drawing.Size(1799, 130);
            // 
            // xrLabelSupports
            // 
            this.xrLabelSupports.Dpi = 254F;
            this.xrLabelSupports.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabelSupports.Location = new System.Drawing.Point(0, 0);
            this.xrLabelSupports.Name = "xrLabelSupports";
            this.xrLabelSupports.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelSupports.Size = new System.Drawing.Size(1799, 55);
            this.xrLabelSupports.Text = "Stützen";
            // 
            // supportTable
            // 
            this.supportTable.Dpi = 254F;
            this.supportTable.Location = new System.Drawing.Point(0, 65);
            this.supportTable.Name = "supportTable";
            this.supportTable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow2});
            this.supportTable.Size = new System.Drawing.Size(1140, 55);
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell2,
            this.xrTableCell3,
            this.xrTableCell4,
            this.xrTableCell5,
            this.xrTableCell6,
            this.xrTableCell7});
            this.xrTableRow2.Dpi = 254F;
            this.xrTableRow2.Name = "xrTableRow2";
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.Dpi = 254F;
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.Width = 106;
            // 
            // xrTableCell3
            // 
            this.xrTableCell3.Dpi = 254F;
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.Width = 21;
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.Dpi = 254F;
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.Width = 460;
            // 
            // xrTableCell5
            // 
            this.xrTableCell5.Dpi = 254F;
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.Width = 233;
            // 
            // xrTableCell6
            // 
            this.xrTableCell6.Dpi = 254F;
            this.xrTableCell6.Name = "xrTableCell6";
            this.xrTableCell6.Width = 160;
            // 
            // xrTableCell7
            // 
            this.xrTableCell7.Dpi = 254F;
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.Width = 160;
            // 
            // xrPanel2
            // 
            this.xrPanel2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.panelSlabType,
            this.xrLabelPolygon,
            this.polygonTable});
            this.xrPanel2.Dpi = 254F;
            this.xrPanel2.Location = new System.Drawing.Point(0, 425);
            this.xrPanel2.Name = "xrPanel2";
            this.xrPanel2.Size = new System.Drawing.Size(1799, 280);
            // 
            // panelSlabType
            // 
            this.panelSlabType.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelSlabLoads,
            this.slabLoadTable});
            this.panelSlabType.Dpi = 254F;
            this.panelSlabType.Location = new System.Drawing.Point(0, 0);
            this.panelSlabType.Name = "panelSlabType";
            this.panelSlabType.Size = new System.Drawing.Size(1799, 130);
            // 
            // xrLabelSlabLoads
            // 
            this.xrLabelSlabLoads.Dpi = 254F;
            this.xrLabelSlabLoads.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabelSlabLoads.Location = new System.Drawing.Point(0, 0);
            this.xrLabelSlabLoads.Name = "xrLabelSlabLoads";
            this.xrLabelSlabLoads.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelSlabLoads.Size = new System.Drawing.Size(1799, 55);
            this.xrLabelSlabLoads.Text = "Decken- und Dachlasten";
            // 
            // slabLoadTable
            // 
            this.slabLoadTable.Dpi = 254F;
            this.slabLoadTable.Location = new System.Drawing.Point(0, 65);
            this.slabLoadTable.Name = "slabLoadTable";
            this.slabLoadTable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow3});
            this.slabLoadTable.Size = new System.Drawing.Size(1420, 55);
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell8,
            this.xrTableCell9,
            this.xrTableCell10,
            this.xrTableCell11,
            this.xrTableCell12,
            this.xrTableCell13});
            this.xrTableRow3.Dpi = 254F;
            this.xrTableRow3.Name = "xrTableRow3";
            // 
            // xrTableCell8
            // 
            this.xrTableCell8.Dpi = 254F;
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.Width = 460;
            // 
            // xrTableCell9
            // 
            this.xrTableCell9.Dpi = 254F;
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.Width = 220;
            // 
            // xrTableCell10
            // 
            this.xrTableCell10.Dpi = 254F;
            this.xrTableCell10.Name = "xrTableCell10";
            this.xrTableCell10.Width = 220;
            // 
            // xrTableCell11
            // 
            this.xrTableCell11.Dpi = 254F;
            this.xrTableCell11.Name = "xrTableCell11";
            this.xrTableCell11.Width = 150;
            // 
            // xrTableCell12
            // 
            this.xrTableCell12.Dpi = 254F;
            this.xrTableCell12.Name = "xrTableCell12";
            this.xrTableCell12.Width = 220;
            // 
            // xrTableCell13
            // 
            this.xrTableCell13.Dpi = 254F;
            this.xrTableCell13.Name = "xrTableCell13";
            this.xrTableCell13.Width = 150;
            // 
            // xrLabelPolygon
            // 
            this.xrLabelPolygon.Dpi = 254F;
            this.xrLabelPolygon.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabelPolygon.Location = new System.Drawing.Point(0, 150);
            this.xrLabelPolygon.Name = "xrLabelPolygon";
            this.xrLabelPolygon.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelPolygon.Size = new System.Drawing.Size(1799, 55);
            this.xrLabelPolygon.Text = "Decken- und Dachumriss";
            // 
            // polygonTable
            // 
            this.polygonTable.Dpi = 254F;
            this.polygonTable.Location = new System.Drawing.Point(0, 215);
            this.polygonTable.Name = "polygonTable";
            this.polygonTable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow4});
            this.polygonTable.Size = new System.Drawing.Size(1799, 55);
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell14,
            this.xrTableCell15});
            this.xrTableRow4.Dpi = 254F;
            this.xrTableRow4.Name = "xrTableRow4";
            // 
            // xrTableCell14
            // 
            this.xrTableCell14.Dpi = 254F;
            this.xrTableCell14.Name = "xrTableCell14";
            this.xrTableCell14.Width = 360;
            // 
            // xrTableCell15
            // 
            this.xrTableCell15.Dpi = 254F;
            this.xrTableCell15.Name = "xrTableCell15";
            this.xrTableCell15.Width = 1439;
            // 
            // xrPageBreak1
            // 
            this.xrPageBreak1.Dpi = 254F;
            this.xrPageBreak1.Location = new System.Drawing.Point(0, 725);
            this.xrPageBreak1.Name = "xrPageBreak1";
            // 
            // xrSubreportFloorPlan
            // 
            this.xrSubreportFloorPlan.Dpi = 254F;
            this.xrSubreportFloorPlan.Location = new System.Drawing.Point(0, 725);
            this.xrSubreportFloorPlan.Name = "xrSubreportFloorPlan";
            this.xrSubreportFloorPlan.ReportSource = new ZALRINIX.ReportFloorplan();
            this.xrSubreportFloorPlan.Size = new System.Drawing.Size(1799, 50);
            // 
            // ReportFloorInfo
            // 
            this.Version = "8.1";
            ((System.ComponentModel.ISupportInitialize)(this.wallTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.supportTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slabLoadTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.polygonTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        public DevExpress.XtraReports.UI.XRLabel floorCaption;
        private DevExpress.XtraReports.UI.XRLabel xrLabelWalls;
        public DevExpress.XtraReports.UI.XRTable wallTable;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelLoadNote;
        public DevExpress.XtraReports.UI.XRPanel panelSupports;
        private DevExpress.XtraReports.UI.XRLabel xrLabelSupports;
        public DevExpress.XtraReports.UI.XRTable supportTable;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
        public DevExpress.XtraReports.UI.XRPanel xrPanel2;
        public DevExpress.XtraReports.UI.XRPanel panelSlabType;
        private DevExpress.XtraReports.UI.XRLabel xrLabelSlabLoads;
        public DevExpress.XtraReports.UI.XRTable slabLoadTable;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell13;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPolygon;
        public DevExpress.XtraReports.UI.XRTable polygonTable;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell14;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell15;
        private DevExpress.XtraReports.UI.XRPageBreak xrPageBreak1;
        public DevExpress.XtraReports.UI.XRSubreport xrSubreportFloorPlan;
    }
}
