namespace ZALRINIX
{
    partial class RepDIN_CE_Floor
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
            this.xrPanelMassPoint = new DevExpress.XtraReports.UI.XRPanel();
            this.massPointCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.ExcentricityTable = new DevExpress.XtraReports.UI.XRTable();
            this.ExcentricityTableRow = new DevExpress.XtraReports.UI.XRTableRow();
            this.ExcentricityTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.ExcentricityTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.ExcentricityTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.ExcentricityTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.ExcentricityTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.ExcentricityTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.wallVertLoads = new DevExpress.XtraReports.UI.XRTable();
            this.wallVertLoadsRow = new DevExpress.XtraReports.UI.XRTableRow();
            this.wallVertLoadsCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.wallVertLoadsCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.wallVertLoadsCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.wallVertLoadsCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.supportVertLoads = new DevExpress.XtraReports.UI.XRTable();
            this.supportVertLoadsRow = new DevExpress.XtraReports.UI.XRTableRow();
            this.supportVertLoadsCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.supportVertLoadsCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.supportVertLoadsCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.wallStiffnessPanel = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabelStiffness = new DevExpress.XtraReports.UI.XRLabel();
            this.stiffnessTable = new DevExpress.XtraReports.UI.XRTable();
            this.stiffnessTableRow = new DevExpress.XtraReports.UI.XRTableRow();
            this.stiffnessTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.stiffnessTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.stiffnessTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrWiderstandPanel = new DevExpress.XtraReports.UI.XRPanel();
            this.xrRichTextMaxShearComment = new DevExpress.XtraReports.UI.XRRichText();
            this.evidenceValuesPanel = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabelEvidence = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelMiddle = new DevExpress.XtraReports.UI.XRLabel();
            this.evidenceValuesMiddleTable = new DevExpress.XtraReports.UI.XRTable();
            this.evidenceValuesMiddleTableRow = new DevExpress.XtraReports.UI.XRTableRow();
            this.evidenceValuesMiddleTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.evidenceValuesMiddleTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.evidenceValuesMiddleTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.evidenceValuesMiddleTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.evidenceValuesMiddleTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.evidenceValuesMiddleTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.evidenceValuesMiddleTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.evidenceValuesMiddleTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.evidenceValuesMiddleTableCell9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.labelWindNote = new DevExpress.XtraReports.UI.XRLabel();
            this.concretePanel = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabelConcrete = new DevExpress.XtraReports.UI.XRLabel();
            this.concreteTable = new DevExpress.XtraReports.UI.XRTable();
            this.concreteTableRow = new DevExpress.XtraReports.UI.XRTableRow();
            this.concreteTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.concreteTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.concreteTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.concreteTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.concreteTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.concreteTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.concreteTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.wallCrashPanel = new DevExpress.XtraReports.UI.XRPanel();
            this.wallCrashPicture = new DevExpress.XtraReports.UI.XRPictureBox();
            this.labelLegendBroken = new DevExpress.XtraReports.UI.XRLabel();
            this.labelLegendConcrete = new DevExpress.XtraReports.UI.XRLabel();
            this.labelEvidenceResult = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ExcentricityTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wallVertLoads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.supportVertLoads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stiffnessTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.evidenceValuesMiddleTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.concreteTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.floorCaption,
            this.xrPanelMassPoint,
            this.ExcentricityTable,
            this.wallVertLoads,
            this.supportVertLoads,
            this.wallStiffnessPanel,
            this.stiffnessTable,
            this.xrWiderstandPanel,
            this.xrRichTextMaxShearComment,
            this.evidenceValuesPanel,
            this.xrLabelMiddle,
            this.evidenceValuesMiddleTable,
            this.labelWindNote,
            this.concretePanel,
            this.wallCrashPanel});
            this.Detail.Height = 2137;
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
            this.floorCaption.Text = "Nachweis für Stockwerk {0}";
            // 
            // xrPanelMassPoint
            // 
            this.xrPanelMassPoint.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.massPointCaption});
            this.xrPanelMassPoint.Dpi = 254F;
            this.xrPanelMassPoint.Location = new System.Drawing.Point(0, 84);
            this.xrPanelMassPoint.Name = "xrPanelMassPoint";
            this.xrPanelMassPoint.Size = new System.Drawing.Size(1799, 75);
            // 
            // massPointCaption
            // 
            this.massPointCaption.Dpi = 254F;
            this.massPointCaption.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.massPointCaption.Location = new System.Drawing.Point(0, 0);
            this.massPointCaption.Name = "massPointCaption";
            this.massPointCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.massPointCaption.Size = new System.Drawing.Size(1799, 55);
            this.massPointCaption.Text = "Massenschwerpunkt, Steifigkeitsmittelpunkt und Exzentrizitäten";
            // 
            // ExcentricityTable
            // 
            this.ExcentricityTable.Dpi = 254F;
            this.ExcentricityTable.Location = new System.Drawing.Point(0, 179);
            this.ExcentricityTable.Name = "ExcentricityTable";
            this.ExcentricityTable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.ExcentricityTableRow});
            this.ExcentricityTable.Size = new System.Drawing.Size(1760, 55);
            // 
            // ExcentricityTableRow
            // 
            this.ExcentricityTableRow.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.ExcentricityTableCell1,
            this.ExcentricityTableCell2,
            this.ExcentricityTableCell3,
            this.ExcentricityTableCell4,
            this.ExcentricityTableCell5,
            this.ExcentricityTableCell6});
            this.ExcentricityTableRow.Dpi = 254F;
            this.ExcentricityTableRow.Name = "ExcentricityTableRow";
            // 
            // ExcentricityTableCell1
            // 
            this.ExcentricityTableCell1.Dpi = 254F;
            this.ExcentricityTableCell1.Name = "ExcentricityTableCell1";
            this.ExcentricityTableCell1.Width = 200;
            // 
            // ExcentricityTableCell2
            // 
            this.ExcentricityTableCell2.Dpi = 254F;
            this.ExcentricityTableCell2.Name = "ExcentricityTableCell2";
            this.ExcentricityTableCell2.Width = 320;
            // 
            // ExcentricityTableCell3
            // 
            this.ExcentricityTableCell3.Dpi = 254F;
            this.ExcentricityTableCell3.Name = "ExcentricityTableCell3";
            this.ExcentricityTableCell3.Width = 320;
            // 
            // ExcentricityTableCell4
            // 
            this.ExcentricityTableCell4.Dpi = 254F;
            this.ExcentricityTableCell4.Name = "ExcentricityTableCell4";
            this.ExcentricityTableCell4.Width = 320;
            // 
            // ExcentricityTableCell5
            // 
            this.ExcentricityTableCell5.Dpi = 254F;
            this.ExcentricityTableCell5.Name = "ExcentricityTableCell5";
            this.ExcentricityTableCell5.Width = 300;
            // 
            // ExcentricityTableCell6
            // 
            this.ExcentricityTableCell6.Dpi = 254F;
            this.ExcentricityTableCell6.Name = "ExcentricityTableCell6";
            this.ExcentricityTableCell6.Width = 300;
            // 
            // wallVertLoads
            // 
            this.wallVertLoads.Dpi = 254F;
            this.wallVertLoads.Location = new System.Drawing.Point(0, 254);
            this.wallVertLoads.Name = "wallVertLoads";
            this.wallVertLoads.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.wallVertLoadsRow});
            this.wallVertLoads.Size = new System.Drawing.Size(1110, 40);
            // 
            // wallVertLoadsRow
            // 
            this.wallVertLoadsRow.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.wallVertLoadsCell1,
            this.wallVertLoadsCell2,
            this.wallVertLoadsCell3,
            this.wallVertLoadsCell4});
            this.wallVertLoadsRow.Dpi = 254F;
            this.wallVertLoadsRow.Name = "wallVertLoadsRow";
            // 
            // wallVertLoadsCell1
            // 
            this.wallVertLoadsCell1.Dpi = 254F;
            this.wallVertLoadsCell1.Name = "wallVertLoadsCell1";
            this.wallVertLoadsCell1.Width = 250;
            // 
            // wallVertLoadsCell2
            // 
            this.wallVertLoadsCell2.Dpi = 254F;
            this.wallVertLoadsCell2.Name = "wallVertLoadsCell2";
            this.wallVertLoadsCell2.Width = 280;
            // 
            // wallVertLoadsCell3
            // 
            this.wallVertLoadsCell3.Dpi = 254F;
            this.wallVertLoadsCell3.Name = "wallVertLoadsCell3";
            this.wallVertLoadsCell3.Width = 280;
            // 
            // wallVertLoadsCell4
            // 
            this.wallVertLoadsCell4.Dpi = 254F;
            this.wallVertLoadsCell4.Name = "wallVertLoadsCell4";
            this.wallVertLoadsCell4.Width = 300;
            // 
            // supportVertLoads
            // 
            this.supportVertLoads.Dpi = 254F;
            this.supportVertLoads.Location = new System.Drawing.Point(1150, 254);
            this.supportVertLoads.Name = "supportVertLoads";
            this.supportVertLoads.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.supportVertLoadsRow});
            this.supportVertLoads.Size = new System.Drawing.Size(630, 40);
            // 
            // supportVertLoadsRow
            // 
            this.supportVertLoadsRow.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.supportVertLoadsCell1,
            this.supportVertLoadsCell2,
            this.supportVertLoadsCell3});
            this.supportVertLoadsRow.Dpi = 254F;
            this.supportVertLoadsRow.Name = "supportVertLoadsRow";
            // 
            // supportVertLoadsCell1
            // 
            this.supportVertLoadsCell1.Dpi = 254F;
            this.supportVertLoadsCell1.Name = "supportVertLoadsCell1";
            this.supportVertLoadsCell1.Width = 210;
            // 
            // supportVertLoadsCell2
            // 
            this.supportVertLoadsCell2.Dpi = 254F;
            this.supportVertLoadsCell2.Name = "supportVertLoadsCell2";
            this.supportVertLoadsCell2.Width = 210;
            // 
            // supportVertLoadsCell3
            // 
            this.supportVertLoadsCell3.Dpi = 254F;
            this.supportVertLoadsCell3.Name = "supportVertLoadsCell3";
            this.supportVertLoadsCell3.Width = 210;
            // 
            // wallStiffnessPanel
            // 
            this.wallStiffnessPanel.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelStiffness});
            this.wallStiffnessPanel.Dpi = 254F;
            this.wallStiffnessPanel.Location = new System.Drawing.Point(0, 314);
            this.wallStiffnessPanel.Name = "wallStiffnessPanel";
            this.wallStiffnessPanel.Size = new System.Drawing.Size(1799, 55);
            // 
            // xrLabelStiffness
            // 
            this.xrLabelStiffness.Dpi = 254F;
            this.xrLabelStiffness.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabelStiffness.Location = new System.Drawing.Point(0, 0);
            this.xrLabelStiffness.Name = "xrLabelStiffness";
            this.xrLabelStiffness.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelStiffness.Size = new System.Drawing.Size(1799, 55);
            this.xrLabelStiffness.Text = "Steifigkeiten der Wandscheiben";
            // 
            // stiffnessTable
            // 
            this.stiffnessTable.Dpi = 254F;
            this.stiffnessTable.Location = new System.Drawing.Point(0, 391);
            this.stiffnessTable.Name = "stiffnessTable";
            this.stiffnessTable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.stiffnessTableRow});
            this.stiffnessTable.Size = new System.Drawing.Size(900, 40);
            // 
            // stiffnessTableRow
            // 
            this.stiffnessTableRow.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.stiffnessTableCell1,
            this.stiffnessTableCell2,
            this.stiffnessTableCell3});
            this.stiffnessTableRow.Dpi = 254F;
            this.stiffnessTableRow.Name = "stiffnessTableRow";
            // 
            // stiffnessTableCell1
            // 
            this.stiffnessTableCell1.Dpi = 254F;
            this.stiffnessTableCell1.Name = "stiffnessTableCell1";
            this.stiffnessTableCell1.Width = 300;
            // 
            // stiffnessTableCell2
            // 
            this.stiffnessTableCell2.Dpi = 254F;
            this.stiffnessTableCell2.Name = "stiffnessTableCell2";
            this.stiffnessTableCell2.Width = 300;
            // 
            // stiffnessTableCell3
            // 
            this.stiffnessTableCell3.Dpi = 254F;
            this.stiffnessTableCell3.Name = "stiffnessTableCell3";
            this.stiffnessTableCell3.Width = 300;
            // 
            // xrWiderstandPanel
            // 
            this.xrWiderstandPanel.Dpi = 254F;
            this.xrWiderstandPanel.Location = new System.Drawing.Point(0, 451);
            this.xrWiderstandPanel.Name = "xrWiderstandPanel";
            this.xrWiderstandPanel.Size = new System.Drawing.Size(1799, 20);
            // 
            // xrRichTextMaxShearComment
            // 
            this.xrRichTextMaxShearComment.Dpi = 254F;
            this.xrRichTextMaxShearComment.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrRichTextMaxShearComment.Location = new System.Drawing.Point(0, 481);
            this.xrRichTextMaxShearComment.Name = "xrRichTextMaxShearComment";
            this.xrRichTextMaxShearComment.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrRichTextMaxShearComment.Size = new System.Drawing.Size(1799, 50);
            // 
            // evidenceValuesPanel
            // 
            this.evidenceValuesPanel.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelEvidence});
            this.evidenceValuesPanel.Dpi = 254F;
            this.evidenceValuesPanel.Location = new System.Drawing.Point(0, 551);
            this.evidenceValuesPanel.Name = "evidenceValuesPanel";
            this.evidenceValuesPanel.Size = new System.Drawing.Size(1799, 55);
            // 
            // xrLabelEvidence
            // 
            this.xrLabelEvidence.Dpi = 254F;
            this.xrLabelEvidence.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabelEvidence.Location = new System.Drawing.Point(0, 0);
            this.xrLabelEvidence.Name = "xrLabelEvidence";
            this.xrLabelEvidence.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelEvidence.Size = new System.Drawing.Size(1799, 55);
            this.xrLabelEvidence.Text = "Schnittgrößen und Nachweis am Wandfuß";
            // 
            // xrLabelMiddle
            // 
            this.xrLabelMiddle.Dpi = 254F;
            this.xrLabelMiddle.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabelMiddle.Location = new System.Drawing.Point(0, 628);
            this.xrLabelMiddle.Name = "xrLabelMiddle";
            this.xrLabelMiddle.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelMiddle.Size = new System.Drawing.Size(1799, 55);
            this.xrLabelMiddle.Text = "Nachweis in Wandmitte";
            // 
            // evidenceValuesMiddleTable
            // 
            this.evidenceValuesMiddleTable.Dpi = 254F;
            this.evidenceValuesMiddleTable.Location = new System.Drawing.Point(0, 703);
            this.evidenceValuesMiddleTable.Name = "evidenceValuesMiddleTable";
            this.evidenceValuesMiddleTable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.evidenceValuesMiddleTableRow});
            this.evidenceValuesMiddleTable.Size = new System.Drawing.Size(1104, 40);
            // 
            // evidenceValuesMiddleTableRow
            // 
            this.evidenceValuesMiddleTableRow.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.evidenceValuesMiddleTableCell1,
            this.evidenceValuesMiddleTableCell2,
            this.evidenceValuesMiddleTableCell3,
            this.evidenceValuesMiddleTableCell4,
            this.evidenceValuesMiddleTableCell5,
            this.evidenceValuesMiddleTableCell6,
            this.evidenceValuesMiddleTableCell7,
            this.evidenceValuesMiddleTableCell8,
            this.evidenceValuesMiddleTableCell9});
            this.evidenceValuesMiddleTableRow.Dpi = 254F;
            this.evidenceValuesMiddleTableRow.Name = "evidenceValuesMiddleTableRow";
            // 
            // evidenceValuesMiddleTableCell1
            // 
            this.evidenceValuesMiddleTableCell1.Dpi = 254F;
            this.evidenceValuesMiddleTableCell1.Name = "evidenceValuesMiddleTableCell1";
            this.evidenceValuesMiddleTableCell1.Width = 118;
            // 
            // evidenceValuesMiddleTableCell2
            // 
            this.evidenceValuesMiddleTableCell2.Dpi = 254F;
            this.evidenceValuesMiddleTableCell2.Name = "evidenceValuesMiddleTableCell2";
            this.evidenceValuesMiddleTableCell2.Width = 20;
            // 
            // evidenceValuesMiddleTableCell3
            // 
            this.evidenceValuesMiddleTableCell3.Dpi = 254F;
            this.evidenceValuesMiddleTableCell3.Name = "evidenceValuesMiddleTableCell3";
            this.evidenceValuesMiddleTableCell3.Width = 138;
            // 
            // evidenceValuesMiddleTableCell4
            // 
            this.evidenceValuesMiddleTableCell4.Dpi = 254F;
            this.evidenceValuesMiddleTableCell4.Name = "evidenceValuesMiddleTableCell4";
            this.evidenceValuesMiddleTableCell4.Width = 138;
            // 
            // evidenceValuesMiddleTableCell5
            // 
            this.evidenceValuesMiddleTableCell5.Dpi = 254F;
            this.evidenceValuesMiddleTableCell5.Name = "evidenceValuesMiddleTableCell5";
            this.evidenceValuesMiddleTableCell5.Width = 138;
            // 
            // evidenceValuesMiddleTableCell6
            // 
            this.evidenceValuesMiddleTableCell6.Dpi = 254F;
            this.evidenceValuesMiddleTableCell6.Name = "evidenceValuesMiddleTableCell6";
            this.evidenceValuesMiddleTableCell6.Width = 138;
            // 
            // evidenceValuesMiddleTableCell7
            // 
            this.evidenceValuesMiddleTableCell7.Dpi = 254F;
            this.evidenceValuesMiddleTableCell7.Name = "evidenceValuesMiddleTableCell7";
            this.evidenceValuesMiddleTableCell7.Width = 138;
            // 
            // evidenceValuesMiddleTableCell8
            // 
            this.evidenceValuesMiddleTableCell8.Dpi = 254F;
            this.evidenceValuesMiddleTableCell8.Name = "evidenceValuesMiddleTableCell8";
            this.evidenceValuesMiddleTableCell8.Width = 138;
            // 
            // evidenceValuesMiddleTableCell9
            // 
            this.evidenceValuesMiddleTableCell9.Dpi = 254F;
            this.evidenceValuesMiddleTableCell9.Name = "evidenceValuesMiddleTableCell9";
            this.evidenceValuesMiddleTableCell9.Width = 138;
            // 
            // labelWindNote
            // 
            this.labelWindNote.Dpi = 254F;
            this.labelWindNote.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.labelWindNote.Location = new System.Drawing.Point(0, 753);
            this.labelWindNote.Name = "labelWindNote";
            this.labelWindNote.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelWindNote.Size = new System.Drawing.Size(1799, 45);
            this.labelWindNote.Text = "V_Wk, M_Wk: Schnittgrößen aus Wind (charakteristische Werte)";
            // 
            // concretePanel
            // 
            this.concretePanel.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelConcrete,
            this.concreteTable});
            this.concretePanel.Dpi = 254F;
            this.concretePanel.Location = new System.Drawing.Point(0, 818);
            this.concretePanel.Name = "concretePanel";
            this.concretePanel.Size = new System.Drawing.Size(1799, 115);
            // 
            // xrLabelConcrete
            // 
            this.xrLabelConcrete.Dpi = 254F;
            this.xrLabelConcrete.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabelConcrete.Location = new System.Drawing.Point(0, 0);
            this.xrLabelConcrete.Name = "xrLabelConcrete";
            this.xrLabelConcrete.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelConcrete.Size = new System.Drawing.Size(1799, 55);
            this.xrLabelConcrete.Text = "Wandscheiben aus Stahlbeton";
            // 
            // concreteTable
            // 
            this.concreteTable.Dpi = 254F;
            this.concreteTable.Location = new System.Drawing.Point(0, 75);
            this.concreteTable.Name = "concreteTable";
            this.concreteTable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.concreteTableRow});
            this.concreteTable.Size = new System.Drawing.Size(828, 40);
            // 
            // concreteTableRow
            // 
            this.concreteTableRow.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.concreteTableCell1,
            this.concreteTableCell2,
            this.concreteTableCell3,
            this.concreteTableCell4,
            this.concreteTableCell5,
            this.concreteTableCell6,
            this.concreteTableCell7});
            this.concreteTableRow.Dpi = 254F;
            this.concreteTableRow.Name = "concreteTableRow";
            // 
            // concreteTableCell1
            // 
            this.concreteTableCell1.Dpi = 254F;
            this.concreteTableCell1.Name = "concreteTableCell1";
            this.concreteTableCell1.Width = 118;
            // 
            // concreteTableCell2
            // 
            this.concreteTableCell2.Dpi = 254F;
            this.concreteTableCell2.Name = "concreteTableCell2";
            this.concreteTableCell2.Width = 20;
            // 
            // concreteTableCell3
            // 
            this.concreteTableCell3.Dpi = 254F;
            this.concreteTableCell3.Name = "concreteTableCell3";
            this.concreteTableCell3.Width = 138;
            // 
            // concreteTableCell4
            // 
            this.concreteTableCell4.Dpi = 254F;
            this.concreteTableCell4.Name = "concreteTableCell4";
            this.concreteTableCell4.Width = 138;
            // 
            // concreteTableCell5
            // 
            this.concreteTableCell5.Dpi = 254F;
            this.concreteTableCell5.Name = "concreteTableCell5";
            this.concreteTableCell5.Width = 138;
            // 
            // concreteTableCell6
            // 
            this.concreteTableCell6.Dpi = 254F;
            this.concreteTableCell6.Name = "concreteTableCell6";
            this.concreteTableCell6.Width = 138;
            // 
            // concreteTableCell7
            // 
            this.concreteTableCell7.Dpi = 254F;
            this.concreteTableCell7.Name = "concreteTableCell7";
            this.concreteTableCell7.Width = 138;
            // 
            // wallCrashPanel
            // 
            this.wallCrashPanel.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.wallCrashPicture,
            this.labelLegendBroken,
            this.labelLegendConcrete,
            this.labelEvidenceResult});
            this.wallCrashPanel.Dpi = 254F;
            this.wallCrashPanel.Location = new System.Drawing.Point(0, 953);
            this.wallCrashPanel.Name = "wallCrashPanel";
            this.wallCrashPanel.Size = new System.Drawing.Size(1799, 1164);
            // 
            // wallCrashPicture
            // 
            this.wallCrashPicture.Dpi = 254F;
            this.wallCrashPicture.Location = new System.Drawing.Point(0, 0);
            this.wallCrashPicture.Name = "wallCrashPicture";
            this.wallCrashPicture.Size = new System.Drawing.Size(1799, 1000);
            this.wallCrashPicture.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // labelLegendBroken
            // 
            this.labelLegendBroken.BackColor = System.Drawing.Color.Red;
            this.labelLegendBroken.Dpi = 254F;
            this.labelLegendBroken.ForeColor = System.Drawing.Color.White;
            this.labelLegendBroken.Location = new System.Drawing.Point(0, 1020);
            this.labelLegendBroken.Name = "labelLegendBroken";
            this.labelLegendBroken.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelLegendBroken.Size = new System.Drawing.Size(600, 50);
            this.labelLegendBroken.Text = "Nachweis nicht erbracht";
            this.labelLegendBroken.Visible = false;
            // 
            // labelLegendConcrete
            // 
            this.labelLegendConcrete.BackColor = System.Drawing.Color.Black;
            this.labelLegendConcrete.Dpi = 254F;
            this.labelLegendConcrete.ForeColor = System.Drawing.Color.White;
            this.labelLegendConcrete.Location = new System.Drawing.Point(620, 1020);
            this.labelLegendConcrete.Name = "labelLegendConcrete";
            this.labelLegendConcrete.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelLegendConcrete.Size = new System.Drawing.Size(600, 50);
            this.labelLegendConcrete.Text = "Wandscheibe aus Stahlbeton";
            this.labelLegendConcrete.Visible = false;
            // 
            // labelEvidenceResult
            // 
            this.labelEvidenceResult.Dpi = 254F;
            this.labelEvidenceResult.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.labelEvidenceResult.Location = new System.Drawing.Point(0, 1100);
            this.labelEvidenceResult.Name = "labelEvidenceResult";
            this.labelEvidenceResult.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.labelEvidenceResult.Size = new System.Drawing.Size(1799, 64);
            this.labelEvidenceResult.Text = "Der rechnerische Nachweis nach DIN 4149 (2005), DIN 1053-100 (2007) ist für den Lastfall Erdbeben erbracht.";
            // 
            // RepDIN_CE_Floor
            // 
            this.Version = "8.1";
            ((System.ComponentModel.ISupportInitialize)(this.ExcentricityTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wallVertLoads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.supportVertLoads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stiffnessTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.evidenceValuesMiddleTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.concreteTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        public DevExpress.XtraReports.UI.XRLabel floorCaption;
        public DevExpress.XtraReports.UI.XRPanel xrPanelMassPoint;
        public DevExpress.XtraReports.UI.XRLabel massPointCaption;
        public DevExpress.XtraReports.UI.XRTable ExcentricityTable;
        private DevExpress.XtraReports.UI.XRTableRow ExcentricityTableRow;
        private DevExpress.XtraReports.UI.XRTableCell ExcentricityTableCell1;
        private DevExpress.XtraReports.UI.XRTableCell ExcentricityTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell ExcentricityTableCell3;
        private DevExpress.XtraReports.UI.XRTableCell ExcentricityTableCell4;
        private DevExpress.XtraReports.UI.XRTableCell ExcentricityTableCell5;
        private DevExpress.XtraReports.UI.XRTableCell ExcentricityTableCell6;
        public DevExpress.XtraReports.UI.XRTable wallVertLoads;
        private DevExpress.XtraReports.UI.XRTableRow wallVertLoadsRow;
        private DevExpress.XtraReports.UI.XRTableCell wallVertLoadsCell1;
        private DevExpress.XtraReports.UI.XRTableCell wallVertLoadsCell2;
        private DevExpress.XtraReports.UI.XRTableCell wallVertLoadsCell3;
        private DevExpress.XtraReports.UI.XRTableCell wallVertLoadsCell4;
        public DevExpress.XtraReports.UI.XRTable supportVertLoads;
        private DevExpress.XtraReports.UI.XRTableRow supportVertLoadsRow;
        private DevExpress.XtraReports.UI.XRTableCell supportVertLoadsCell1;
        private DevExpress.XtraReports.UI.XRTableCell supportVertLoadsCell2;
        private DevExpress.XtraReports.UI.XRTableCell supportVertLoadsCell3;
        public DevExpress.XtraReports.UI.XRPanel wallStiffnessPanel;
        private DevExpress.XtraReports.UI.XRLabel xrLabelStiffness;
        public DevExpress.XtraReports.UI.XRTable stiffnessTable;
        private DevExpress.XtraReports.UI.XRTableRow stiffnessTableRow;
        private DevExpress.XtraReports.UI.XRTableCell stiffnessTableCell1;
        private DevExpress.XtraReports.UI.XRTableCell stiffnessTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell stiffnessTableCell3;
        public DevExpress.XtraReports.UI.XRPanel xrWiderstandPanel;
        public DevExpress.XtraReports.UI.XRRichText xrRichTextMaxShearComment;
        public DevExpress.XtraReports.UI.XRPanel evidenceValuesPanel;
        private DevExpress.XtraReports.UI.XRLabel xrLabelEvidence;
        private DevExpress.XtraReports.UI.XRLabel xrLabelMiddle;
        public DevExpress.XtraReports.UI.XRTable evidenceValuesMiddleTable;
        private DevExpress.XtraReports.UI.XRTableRow evidenceValuesMiddleTableRow;
        private DevExpress.XtraReports.UI.XRTableCell evidenceValuesMiddleTableCell1;
        private DevExpress.XtraReports.UI.XRTableCell evidenceValuesMiddleTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell evidenceValuesMiddleTableCell3;
        private DevExpress.XtraReports.UI.XRTableCell evidenceValuesMiddleTableCell4;
        private DevExpress.XtraReports.UI.XRTableCell evidenceValuesMiddleTableCell5;
        private DevExpress.XtraReports.UI.XRTableCell evidenceValuesMiddleTableCell6;
        private DevExpress.XtraReports.UI.XRTableCell evidenceValuesMiddleTableCell7;
        private DevExpress.XtraReports.UI.XRTableCell evidenceValuesMiddleTableCell8;
        private DevExpress.XtraReports.UI.XRTableCell evidenceValuesMiddleTableCell9;
        public DevExpress.XtraReports.UI.XRLabel labelWindNote;
        public DevExpress.XtraReports.UI.XRPanel concretePanel;
        private DevExpress.XtraReports.UI.XRLabel xrLabelConcrete;
        public DevExpress.XtraReports.UI.XRTable concreteTable;
        private DevExpress.XtraReports.UI.XRTableRow concreteTableRow;
        private DevExpress.XtraReports.UI.XRTableCell concreteTableCell1;
        private DevExpress.XtraReports.UI.XRTableCell concreteTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell concreteTableCell3;
        private DevExpress.XtraReports.UI.XRTableCell concreteTableCell4;
        private DevExpress.XtraReports.UI.XRTableCell concreteTableCell5;
        private DevExpress.XtraReports.UI.XRTableCell concreteTableCell6;
        private DevExpress.XtraReports.UI.XRTableCell concreteTableCell7;
        public DevExpress.XtraReports.UI.XRPanel wallCrashPanel;
        public DevExpress.XtraReports.UI.XRPictureBox wallCrashPicture;
        public DevExpress.XtraReports.UI.XRLabel labelLegendBroken;
        public DevExpress.XtraReports.UI.XRLabel labelLegendConcrete;
        public DevExpress.XtraReports.UI.XRLabel labelEvidenceResult;
    }
}
