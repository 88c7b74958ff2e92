namespace ZALRINIX
{
    partial class ReportDIN4149constr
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
            this.components = new System.ComponentModel.Container();
            this.eqZoneIndicator = new DevExpress.XtraReports.UI.XRLabel();
            this.eqZone = new DevExpress.XtraReports.UI.XRLabel();
            this.ugTypeIndicator = new DevExpress.XtraReports.UI.XRLabel();
            this.ugType = new DevExpress.XtraReports.UI.XRLabel();
            this.signiCatIndicator = new DevExpress.XtraReports.UI.XRLabel();
            this.signiCat = new DevExpress.XtraReports.UI.XRLabel();
            this.elastSpectrum = new ZedGraph.ZedGraphControl();
            this.winControlContainer1 = new DevExpress.XtraReports.UI.WinControlContainer();
            this.subrepSimpleEvidence = new DevExpress.XtraReports.UI.XRSubreport();
            ((System.ComponentModel.ISupportInitialize)(this.MaterialWallTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.materialSlabTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.materialSupTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.materialRoofTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // floorHeight
            // 
            this.floorHeight.Location = new System.Drawing.Point(656, 548);
            // 
            // noOfFloors
            // 
            this.noOfFloors.Location = new System.Drawing.Point(656, 485);
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.subrepSimpleEvidence,
            this.winControlContainer1,
            this.signiCat,
            this.signiCatIndicator,
            this.ugType,
            this.ugTypeIndicator,
            this.eqZone,
            this.eqZoneIndicator});
            this.Detail.Height = 1520;
            // 
            // floorHeightIndicator
            // 
            this.floorHeightIndicator.Location = new System.Drawing.Point(0, 548);
            // 
            // noOfFloorsIndicator
            // 
            this.noOfFloorsIndicator.Location = new System.Drawing.Point(0, 485);
            // 
            // panel3DView
            // 
            this.panel3DView.Location = new System.Drawing.Point(1460, 826);
            // 
            // panelMaterials
            // 
            this.panelMaterials.Location = new System.Drawing.Point(0, 952);
            // 
            // xrLabelMatDataCaption
            // 
            this.xrLabelMatDataCaption.Location = new System.Drawing.Point(0, 847);
            // 
            // eqZoneIndicator
            // 
            this.eqZoneIndicator.Dpi = 254F;
            this.eqZoneIndicator.Location = new System.Drawing.Point(0, 296);
            this.eqZoneIndicator.Name = "eqZoneIndicator";
            this.eqZoneIndicator.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.eqZoneIndicator.Size = new System.Drawing.Size(635, 63);
            this.eqZoneIndicator.Text = "Erdbebenzone:";
            // 
            // eqZone
            // 
            this.eqZone.Dpi = 254F;
            this.eqZone.Location = new System.Drawing.Point(656, 296);
            this.eqZone.Name = "eqZone";
            this.eqZone.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.eqZone.Size = new System.Drawing.Size(254, 63);
            this.eqZone.Text = "eqZone";
            // 
            // ugTypeIndicator
            // 
            this.ugTypeIndicator.Dpi = 254F;
            this.ugTypeIndicator.Location = new System.Drawing.Point(0, 359);
            this.ugTypeIndicator.Name = "ugTypeIndicator";
            this.ugTypeIndicator.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ugTypeIndicator.Size = new System.Drawing.Size(635, 63);
            this.ugTypeIndicator.Text = "Untergrundtyp:";
            // 
            // ugType
            // 
            this.ugType.Dpi = 254F;
            this.ugType.Location = new System.Drawing.Point(656, 359);
            this.ugType.Name = "ugType";
            this.ugType.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ugType.Size = new System.Drawing.Size(254, 63);
            this.ugType.Text = "ugType";
            // 
            // signiCatIndicator
            // 
            this.signiCatIndicator.Dpi = 254F;
            this.signiCatIndicator.Location = new System.Drawing.Point(0, 422);
            this.signiCatIndicator.Name = "signiCatIndicator";
            this.signiCatIndicator.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.signiCatIndicator.Size = new System.Drawing.Size(635, 63);
            this.signiCatIndicator.Text = "Bedeutungskategorie:";
            // 
            // signiCat
            // 
            this.signiCat.Dpi = 254F;
            this.signiCat.Location = new System.Drawing.Point(656, 422);
            this.signiCat.Name = "signiCat";
            this.signiCat.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.signiCat.Size = new System.Drawing.Size(254, 63);
            this.signiCat.Text = "signiCat";
            // 
            // elastSpectrum
            // 
            this.elastSpectrum.Location = new System.Drawing.Point(0, 0);
            this.elastSpectrum.Name = "elastSpectrum";
            this.elastSpectrum.ScrollMaxX = 0D;
            this.elastSpectrum.ScrollMaxY = 0D;
            this.elastSpectrum.ScrollMaxY2 = 0D;
            this.elastSpectrum.ScrollMinX = 0D;
            this.elastSpectrum.ScrollMinY = 0D;
            this.elastSpectrum.ScrollMinY2 = 0D;
            this.elastSpectrum.Size = new System.Drawing.Size(304, 192);
            this.elastSpectrum.TabIndex = 0;
            // 
            // winControlContainer1
            // 
            this.winControlContainer1.Dpi = 254F;
            this.winControlContainer1.Location = new System.Drawing.Point(952, 296);
            this.winControlContainer1.Name = "winControlContainer1";
            this.winControlContainer1.Size = new System.Drawing.Size(804, 508);
            this.winControlContainer1.WinControl = elastSpectrum;
            // 
            // subrepSimpleEvidence
            // 
            this.subrepSimpleEvidence.Dpi = 254F;
            this.subrepSimpleEvidence.Location = new System.Drawing.Point(0, 1480);
            this.subrepSimpleEvidence.Name = "subrepSimpleEvidence";
            this.subrepSimpleEvidence.Size = new System.Drawing.Size(100, 23);
            // 
            // ReportDIN4149constr
            // 
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "8.1";
            ((System.ComponentModel.ISupportInitialize)(this.MaterialWallTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.materialSlabTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.materialSupTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.materialRoofTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private DevExpress.XtraReports.UI.XRLabel eqZoneIndicator;
        public DevExpress.XtraReports.UI.XRLabel eqZone;
        private DevExpress.XtraReports.UI.XRLabel ugTypeIndicator;
        public DevExpress.XtraReports.UI.XRLabel ugType;
        private DevExpress.XtraReports.UI.XRLabel signiCatIndicator;
        public DevExpress.XtraReports.UI.XRLabel signiCat;
        private DevExpress.XtraReports.UI.WinControlContainer winControlContainer1;
        public ZedGraph.ZedGraphControl elastSpectrum;
        public DevExpress.XtraReports.UI.XRSubreport subrepSimpleEvidence;
    }
}
