namespace ZALRINIX
{
    partial class SimpleEvidenceDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.evidenceTree = new DevExpress.XtraTreeList.TreeList();
            this.evidenceText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.reposMultiLine = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.evidenceStatus = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.evidenceComment = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.reposYesNo = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.reposComment = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.simpleOnly = new DevExpress.XtraEditors.SimpleButton();
            this.cancel = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.startCalc = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.evidenceTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposMultiLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposYesNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposComment)).BeginInit();
            this.SuspendLayout();
            // 
            // evidenceTree
            // 
            this.evidenceTree.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.evidenceTree.Appearance.Row.Options.UseFont = true;
            this.evidenceTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.evidenceText,
            this.evidenceStatus,
            this.evidenceComment});
            this.evidenceTree.Location = new System.Drawing.Point(13, 61);
            this.evidenceTree.Name = "evidenceTree";
            this.evidenceTree.OptionsBehavior.AutoFocusNewNode = true;
            this.evidenceTree.OptionsBehavior.AutoPopulateColumns = false;
            this.evidenceTree.OptionsBehavior.ResizeNodes = false;
            this.evidenceTree.OptionsMenu.EnableColumnMenu = false;
            this.evidenceTree.OptionsMenu.EnableFooterMenu = false;
            this.evidenceTree.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.evidenceTree.OptionsView.ShowButtons = false;
            this.evidenceTree.OptionsView.ShowFocusedFrame = false;
            this.evidenceTree.OptionsView.ShowHorzLines = false;
            this.evidenceTree.OptionsView.ShowIndicator = false;
            this.evidenceTree.OptionsView.ShowRoot = false;
            this.evidenceTree.OptionsView.ShowVertLines = false;
            this.evidenceTree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.reposYesNo,
            this.reposMultiLine,
            this.reposComment});
            this.evidenceTree.Size = new System.Drawing.Size(766, 529);
            this.evidenceTree.TabIndex = 1;
            this.evidenceTree.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.evidenceTree_NodeCellStyle);
            this.evidenceTree.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.evidenceTree_BeforeFocusNode);
            this.evidenceTree.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.evidenceTree_CustomNodeCellEdit);
            this.evidenceTree.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.evidenceTree_ShowingEditor);
            // 
            // evidenceText
            // 
            this.evidenceText.AppearanceCell.Options.UseTextOptions = true;
            this.evidenceText.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.evidenceText.Caption = "Bedingung";
            this.evidenceText.ColumnEdit = this.reposMultiLine;
            this.evidenceText.FieldName = "Bedingung";
            this.evidenceText.Name = "evidenceText";
            this.evidenceText.OptionsColumn.AllowEdit = false;
            this.evidenceText.OptionsColumn.AllowFocus = false;
            this.evidenceText.OptionsColumn.AllowMove = false;
            this.evidenceText.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.evidenceText.OptionsColumn.AllowSort = false;
            this.evidenceText.OptionsColumn.ReadOnly = true;
            this.evidenceText.OptionsColumn.ShowInCustomizationForm = false;
            this.evidenceText.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.evidenceText.VisibleIndex = 0;
            this.evidenceText.Width = 463;
            // 
            // reposMultiLine
            // 
            this.reposMultiLine.AllowFocused = false;
            this.reposMultiLine.Name = "reposMultiLine";
            this.reposMultiLine.ReadOnly = true;
            // 
            // evidenceStatus
            // 
            this.evidenceStatus.AppearanceCell.Options.UseTextOptions = true;
            this.evidenceStatus.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.evidenceStatus.Caption = "Status";
            this.evidenceStatus.FieldName = "Status";
            this.evidenceStatus.Name = "evidenceStatus";
            this.evidenceStatus.OptionsColumn.AllowMove = false;
            this.evidenceStatus.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.evidenceStatus.OptionsColumn.AllowSort = false;
            this.evidenceStatus.OptionsColumn.ReadOnly = true;
            this.evidenceStatus.OptionsColumn.ShowInCustomizationForm = false;
            this.evidenceStatus.VisibleIndex = 1;
            this.evidenceStatus.Width = 124;
            // 
            // evidenceComment
            // 
            this.evidenceComment.Caption = "eigener Kommentar für Bericht";
            this.evidenceComment.FieldName = "eigener Kommentar für Bericht";
            this.evidenceComment.Name = "evidenceComment";
            this.evidenceComment.OptionsColumn.AllowMove = false;
            this.evidenceComment.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.evidenceComment.OptionsColumn.AllowSort = false;
            this.evidenceComment.OptionsColumn.ShowInCustomizationForm = false;
            this.evidenceComment.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.evidenceComment.VisibleIndex = 2;
            this.evidenceComment.Width = 175;
            // 
            // reposYesNo
            // 
            this.reposYesNo.AutoHeight = false;
            this.reposYesNo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Ja", -1, true, true, true, DevExpress.Utils.HorzAlignment.Near, null),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Nein", -1, true, true, false, DevExpress.Utils.HorzAlignment.Near, null)});
            this.reposYesNo.Name = "reposYesNo";
            this.reposYesNo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.reposYesNo.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.reposYesNo_ButtonClick);
            // 
            // reposComment
            // 
            this.reposComment.AutoHeight = false;
            this.reposComment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.reposComment.Name = "reposComment";
            this.reposComment.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.reposComment_CloseUp);
            // 
            // simpleOnly
            // 
            this.simpleOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleOnly.Appearance.Options.UseTextOptions = true;
            this.simpleOnly.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleOnly.DialogResult = System.Windows.Forms.DialogResult.No;
            this.simpleOnly.Enabled = false;
            this.simpleOnly.Location = new System.Drawing.Point(12, 596);
            this.simpleOnly.Name = "simpleOnly";
            this.simpleOnly.Size = new System.Drawing.Size(137, 39);
            this.simpleOnly.TabIndex = 2;
            this.simpleOnly.Text = "Bericht für vereinfachten Nachweis erstellen";
            // 
            // cancel
            // 
            this.cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cancel.Appearance.Options.UseTextOptions = true;
            this.cancel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(642, 596);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(137, 39);
            this.cancel.TabIndex = 5;
            this.cancel.Text = "Nachweis abbrechen";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(657, 35);
            this.label1.TabIndex = 0;
            this.label1.Text = "Für den vereinfachten Nachweis werden als maßgebende Gebäuderichtungen die x- und y-Richtung des Zeichenfeldes vorausgesetzt!";
            // 
            // startCalc
            // 
            this.startCalc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.startCalc.Appearance.Options.UseTextOptions = true;
            this.startCalc.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.startCalc.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.startCalc.Location = new System.Drawing.Point(327, 596);
            this.startCalc.Name = "startCalc";
            this.startCalc.Size = new System.Drawing.Size(137, 39);
            this.startCalc.TabIndex = 3;
            this.startCalc.Text = "rechnerischen Nachweis starten";
            // 
            // SimpleEvidenceDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(791, 647);
            this.Controls.Add(this.startCalc);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.simpleOnly);
            this.Controls.Add(this.evidenceTree);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SimpleEvidenceDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Vereinfachter Nachweis nach DIN 4149, Abschnitt 11.6";
            this.Shown += new System.EventHandler(this.SimpleEvidenceDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.evidenceTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposMultiLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposYesNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposComment)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraTreeList.TreeList evidenceTree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn evidenceText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn evidenceStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit reposYesNo;
        private DevExpress.XtraEditors.SimpleButton simpleOnly;
        private DevExpress.XtraEditors.SimpleButton cancel;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit reposMultiLine;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn evidenceComment;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit reposComment;
        private DevExpress.XtraEditors.SimpleButton startCalc;
    }
}
