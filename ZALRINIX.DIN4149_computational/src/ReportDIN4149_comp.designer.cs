namespace ZALRINIX
{
    partial class ReportDIN4149_comp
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
            this.ugType = new DevExpress.XtraReports.UI.XRLabel();
            this.ugTypeIndicator = new DevExpress.XtraReports.UI.XRLabel();
            this.signiCatIndicator = new DevExpress.XtraReports.UI.XRLabel();
            this.signiCat = new DevExpress.XtraReports.UI.XRLabel();
            this.useType = new DevExpress.XtraReports.UI.XRLabel();
            this.useTypeIndicator = new DevExpress.XtraReports.UI.XRLabel();
            this.viscDampIndicator = new DevExpress.XtraReports.UI.XRLabel();
            this.viscDamp = new DevExpress.XtraReports.UI.XRLabel();
            this.elastSpectrum = new ZedGraph.ZedGraphControl();
            this.winControlContainer1 = new DevExpress.XtraReports.UI.WinControlContainer();
            this.subrepCalcEvidence = new DevExpress.XtraReports.UI.XRSubreport();
            this.resultSeperator = new DevExpress.XtraReports.UI.XRPageBreak();
            this.subrepSimpleEvidence = new DevExpress.XtraReports.UI.XRSubreport();
            ((System.ComponentModel.ISupportInitialize)(this.MaterialWallTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.materialSlabTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.materialSupTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.materialRoofTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // floorHeight
            // 
            this.floorHeight.Location = new System.Drawing.Point(656, 674);
            // 
            // noOfFloors
            // 
            this.noOfFloors.Location = new System.Drawing.Point(656, 611);
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.subrepSimpleEvidence,
            this.resultSeperator,
            this.subrepCalcEvidence,
            this.winControlContainer1,
            this.viscDamp,
            this.viscDampIndicator,
            this.useTypeIndicator,
            this.useType,
            this.signiCat,
            this.signiCatIndicator,
            this.ugTypeIndicator,
            this.ugType,
            this.eqZone,
            this.eqZoneIndicator});
            this.Detail.Height = 1942;
            // 
            // floorHeightIndicator
            // 
            this.floorHeightIndicator.Location = new System.Drawing.Point(0, 674);
            // 
            // noOfFloorsIndicator
            // 
            this.noOfFloorsIndicator.Location = new System.Drawing.Point(0, 611);
            // 
            // panel3DView
            // 
            this.panel3DView.Location = new System.Drawing.Point(1460, 826);
            // 
            // panelMaterials
            // 
            this.panelMaterials.Location = new System.Drawing.Point(0, 952);
            // 
            // panelSlabMaterials
            // 
            this.panelSlabMaterials.Location = new System.Drawing.Point(0, 444);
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
            // ugType
            // 
            this.ugType.Dpi = 254F;
            this.ugType.Location = new System.Drawing.Point(656, 359);
            this.ugType.Name = "ugType";
            this.ugType.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ugType.Size = new System.Drawing.Size(254, 63);
            this.ugType.Text = "ugType";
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
            // useType
            // 
            this.useType.Dpi = 254F;
            this.useType.Location = new System.Drawing.Point(656, 485);
            this.useType.Name = "useType";
            this.useType.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.useType.Size = new System.Drawing.Size(254, 63);
            this.useType.Text = "useType";
            // 
            // useTypeIndicator
            // 
            this.useTypeIndicator.Dpi = 254F;
            this.useTypeIndicator.Location = new System.Drawing.Point(0, 485);
            this.useTypeIndicator.Name = "useTypeIndicator";
            this.useTypeIndicator.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.useTypeIndicator.Size = new System.Drawing.Size(635, 63);
            this.useTypeIndicator.Text = "Art der Verkehrslasten:";
            // 
            // viscDampIndicator
            // 
            this.viscDampIndicator.Dpi = 254F;
            this.viscDampIndicator.Location = new System.Drawing.Point(0, 548);
            this.viscDampIndicator.Name = "viscDampIndicator";
            this.viscDampIndicator.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.viscDampIndicator.Size = new System.Drawing.Size(635, 63);
            this.viscDampIndicator.Text = "viskose Dämpfung:";
            // 
            // viscDamp
            // 
            this.viscDamp.Dpi = 254F;
            this.viscDamp.Location = new System.Drawing.Point(656, 548);
            this.viscDamp.Name = "viscDamp";
            this.viscDamp.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.viscDamp.Size = new System.Drawing.Size(254, 63);
            this.viscDamp.Text = "viscDamp";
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
            // subrepCalcEvidence
            // 
            this.subrepCalcEvidence.Dpi = 254F;
            this.subrepCalcEvidence.Location = new System.Drawing.Point(0, 1905);
            this.subrepCalcEvidence.Name = "subrepCalcEvidence";
            this.subrepCalcEvidence.Size = new System.Drawing.Size(100, 23);
            // 
            // resultSeperator
            // 
            this.resultSeperator.Dpi = 254F;
            this.resultSeperator.Location = new System.Drawing.Point(0, 1884);
            this.resultSeperator.Name = "resultSeperator";
            this.resultSeperator.Visible = false;
            // 
            // subrepSimpleEvidence
            // 
            this.subrepSimpleEvidence.Dpi = 254F;
            this.subrepSimpleEvidence.Location = new System.Drawing.Point(0, 1855);
            this.subrepSimpleEvidence.Name = "subrepSimpleEvidence";
            this.subrepSimpleEvidence.Size = new System.Drawing.Size(100, 23);
            // 
            // ReportDIN4149_comp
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

        public DevExpress.XtraReports.UI.XRLabel viscDamp;
        private DevExpress.XtraReports.UI.XRLabel viscDampIndicator;
        private DevExpress.XtraReports.UI.XRLabel useTypeIndicator;
        public DevExpress.XtraReports.UI.XRLabel useType;
        public DevExpress.XtraReports.UI.XRLabel signiCat;
        private DevExpress.XtraReports.UI.XRLabel signiCatIndicator;
        private DevExpress.XtraReports.UI.XRLabel ugTypeIndicator;
        public DevExpress.XtraReports.UI.XRLabel ugType;
        public DevExpress.XtraReports.UI.XRLabel eqZone;
        private DevExpress.XtraReports.UI.XRLabel eqZoneIndicator;
        private DevExpress.XtraReports.UI.WinControlContainer winControlContainer1;
        public ZedGraph.ZedGraphControl elastSpectrum;
        public DevExpress.XtraReports.UI.XRSubreport subrepSimpleEvidence;
        public DevExpress.XtraReports.UI.XRPageBreak resultSeperator;
        public DevExpress.XtraReports.UI.XRSubreport subrepCalcEvidence;
    }
}
