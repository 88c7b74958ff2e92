namespace ZALRINIX
{
    partial class ReportFloorplan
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
            this.xrPanel1 = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabelFloorPlan = new DevExpress.XtraReports.UI.XRLabel();
            this.floorPlan = new DevExpress.XtraReports.UI.XRPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel1});
            this.Detail.Height = 2000;
            // 
            // xrPanel1
            // 
            this.xrPanel1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelFloorPlan,
            this.floorPlan});
            this.xrPanel1.Dpi = 254F;
            this.xrPanel1.Location = new System.Drawing.Point(0, 0);
            this.xrPanel1.Name = "xrPanel1";
            this.xrPanel1.Size = new System.Drawing.Size(1799, 2000);
            // 
            // xrLabelFloorPlan
            // 
            this.xrLabelFloorPlan.Dpi = 254F;
            this.xrLabelFloorPlan.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Bold);
            this.xrLabelFloorPlan.Location = new System.Drawing.Point(0, 0);
            this.xrLabelFloorPlan.Name = "xrLabelFloorPlan";
            this.xrLabelFloorPlan.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelFloorPlan.Size = new System.Drawing.Size(1799, 64);
            this.xrLabelFloorPlan.Text = "Grundriss";
            // 
            // floorPlan
            // 
            this.floorPlan.Dpi = 254F;
            this.floorPlan.Location = new System.Drawing.Point(0, 85);
            this.floorPlan.Name = "floorPlan";
            this.floorPlan.Size = new System.Drawing.Size(1799, 1900);
            this.floorPlan.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // ReportFloorplan
            // 
            this.Version = "8.1";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        public DevExpress.XtraReports.UI.XRPanel xrPanel1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelFloorPlan;
        public DevExpress.XtraReports.UI.XRPictureBox floorPlan;
    }
}
