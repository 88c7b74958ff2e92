namespace ZALRINIX
{
    partial class RepDIN_CE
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
            this.floorMassPanel = new DevExpress.XtraReports.UI.XRPanel();
            this.floorMassCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.periodPanel = new DevExpress.XtraReports.UI.XRPanel();
            this.periodCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.floorForceTable = new DevExpress.XtraReports.UI.XRTable();
            this.floorForceTableRow = new DevExpress.XtraReports.UI.XRTableRow();
            this.floorForceTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.floorForceTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.floorForceTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.torsionConditionText = new DevExpress.XtraReports.UI.XRLabel();
            this.windForcePanel = new DevExpress.XtraReports.UI.XRPanel();
            this.windForceTable = new DevExpress.XtraReports.UI.XRTable();
            this.windForceTableRow = new DevExpress.XtraReports.UI.XRTableRow();
            this.windForceTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.windForceTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.windForceTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.windForceTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.windForceTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            ((System.ComponentModel.ISupportInitialize)(this.floorForceTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.windForceTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.floorMassPanel,
            this.periodPanel,
            this.floorForceTable,
            this.torsionConditionText,
            this.windForcePanel});
            this.Detail.Height = 414;
            // 
            // floorMassPanel
            // 
            this.floorMassPanel.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.floorMassCaption});
            this.floorMassPanel.Dpi = 254F;
            this.floorMassPanel.Location = new System.Drawing.Point(0, 0);
            this.floorMassPanel.Name = "floorMassPanel";
            this.floorMassPanel.Size = new System.Drawing.Size(1799, 84);
            // 
            // floorMassCaption
            // 
            this.floorMassCaption.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.floorMassCaption.Dpi = 254F;
            this.floorMassCaption.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Bold);
            this.floorMassCaption.Location = new System.Drawing.Point(0, 0);
            this.floorMassCaption.Name = "floorMassCaption";
            this.floorMassCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.floorMassCaption.Size = new System.Drawing.Size(1799, 64);
            this.floorMassCaption.Text = "Rechnerischer Nachweis: Massen der Stockwerke";
            // 
            // periodPanel
            // 
            this.periodPanel.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.periodCaption});
            this.periodPanel.Dpi = 254F;
            this.periodPanel.Location = new System.Drawing.Point(0, 104);
            this.periodPanel.Name = "periodPanel";
            this.periodPanel.Size = new System.Drawing.Size(1799, 75);
            // 
            // periodCaption
            // 
            this.periodCaption.Dpi = 254F;
            this.periodCaption.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.periodCaption.Location = new System.Drawing.Point(0, 0);
            this.periodCaption.Name = "periodCaption";
            this.periodCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.periodCaption.Size = new System.Drawing.Size(1799, 55);
            this.periodCaption.Text = "Eigenperioden und Gesamterdbebenkraft";
            // 
            // floorForceTable
            // 
            this.floorForceTable.Dpi = 254F;
            this.floorForceTable.Location = new System.Drawing.Point(0, 199);
            this.floorForceTable.Name = "floorForceTable";
            this.floorForceTable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.floorForceTableRow});
            this.floorForceTable.Size = new System.Drawing.Size(1200, 55);
            // 
            // floorForceTableRow
            // 
            this.floorForceTableRow.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.floorForceTableCell1,
            this.floorForceTableCell2,
            this.floorForceTableCell3});
            this.floorForceTableRow.Dpi = 254F;
            this.floorForceTableRow.Name = "floorForceTableRow";
            // 
            // floorForceTableCell1
            // 
            this.floorForceTableCell1.Dpi = 254F;
            this.floorForceTableCell1.Name = "floorForceTableCell1";
            this.floorForceTableCell1.Width = 300;
            // 
            // floorForceTableCell2
            // 
            this.floorForceTableCell2.Dpi = 254F;
            this.floorForceTableCell2.Name = "floorForceTableCell2";
            this.floorForceTableCell2.Width = 450;
            // 
            // floorForceTableCell3
            // 
            this.floorForceTableCell3.Dpi = 254F;
            this.floorForceTableCell3.Name = "floorForceTableCell3";
            this.floorForceTableCell3.Width = 450;
            // 
            // torsionConditionText
            // 
            this.torsionConditionText.Dpi = 254F;
            this.torsionConditionText.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.torsionConditionText.Location = new System.Drawing.Point(0, 274);
            this.torsionConditionText.Name = "torsionConditionText";
            this.torsionConditionText.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.torsionConditionText.Size = new System.Drawing.Size(1799, 55);
            this.torsionConditionText.Text = "* Die Bedingungen nach DIN 4149 6.2.2.4.2(8) sind nicht erfüllt, der Erhöhungsfaktor wird nicht angesetzt.";
            this.torsionConditionText.Visible = false;
            // 
            // windForcePanel
            // 
            this.windForcePanel.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.windForceTable});
            this.windForcePanel.Dpi = 254F;
            this.windForcePanel.Location = new System.Drawing.Point(0, 339);
            this.windForcePanel.Name = "windForcePanel";
            this.windForcePanel.Size = new System.Drawing.Size(1799, 75);
            // 
            // windForceTable
            // 
            this.windForceTable.Dpi = 254F;
            this.windForceTable.Location = new System.Drawing.Point(0, 20);
            this.windForceTable.Name = "windForceTable";
            this.windForceTable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.windForceTableRow});
            this.windForceTable.Size = new System.Drawing.Size(1790, 55);
            // 
            // windForceTableRow
            // 
            this.windForceTableRow.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.windForceTableCell1,
            this.windForceTableCell2,
            this.windForceTableCell3,
            this.windForceTableCell4,
            this.windForceTableCell5});
            this.windForceTableRow.Dpi = 254F;
            this.windForceTableRow.Name = "windForceTableRow";
            // 
            // windForceTableCell1
            // 
            this.windForceTableCell1.Dpi = 254F;
            this.windForceTableCell1.Name = "windForceTableCell1";
            this.windForceTableCell1.Width = 250;
            // 
            // windForceTableCell2
            // 
            this.windForceTableCell2.Dpi = 254F;
            this.windForceTableCell2.Name = "windForceTableCell2";
            this.windForceTableCell2.Width = 350;
            // 
            // windForceTableCell3
            // 
            this.windForceTableCell3.Dpi = 254F;
            this.windForceTableCell3.Name = "windForceTableCell3";
            this.windForceTableCell3.Width = 350;
            // 
            // windForceTableCell4
            // 
            this.windForceTableCell4.Dpi = 254F;
            this.windForceTableCell4.Name = "windForceTableCell4";
            this.windForceTableCell4.Width = 420;
            // 
            // windForceTableCell5
            // 
            this.windForceTableCell5.Dpi = 254F;
            this.windForceTableCell5.Name = "windForceTableCell5";
            this.windForceTableCell5.Width = 420;
            // 
            // RepDIN_CE
            // 
            this.Version = "8.1";
            ((System.ComponentModel.ISupportInitialize)(this.floorForceTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.windForceTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        public DevExpress.XtraReports.UI.XRPanel floorMassPanel;
        public DevExpress.XtraReports.UI.XRLabel floorMassCaption;
        public DevExpress.XtraReports.UI.XRPanel periodPanel;
        public DevExpress.XtraReports.UI.XRLabel periodCaption;
        public DevExpress.XtraReports.UI.XRTable floorForceTable;
        private DevExpress.XtraReports.UI.XRTableRow floorForceTableRow;
        private DevExpress.XtraReports.UI.XRTableCell floorForceTableCell1;
        private DevExpress.XtraReports.UI.XRTableCell floorForceTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell floorForceTableCell3;
        public DevExpress.XtraReports.UI.XRLabel torsionConditionText;
        public DevExpress.XtraReports.UI.XRPanel windForcePanel;
        public DevExpress.XtraReports.UI.XRTable windForceTable;
        private DevExpress.XtraReports.UI.XRTableRow windForceTableRow;
        private DevExpress.XtraReports.UI.XRTableCell windForceTableCell1;
        private DevExpress.XtraReports.UI.XRTableCell windForceTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell windForceTableCell3;
        private DevExpress.XtraReports.UI.XRTableCell windForceTableCell4;
        private DevExpress.XtraReports.UI.XRTableCell windForceTableCell5;
    }
}
