namespace ZALRINIX
{
    partial class WindDialog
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
            this.cancel = new DevExpress.XtraEditors.SimpleButton();
            this.ok = new DevExpress.XtraEditors.SimpleButton();
            this.windLoadTree = new DevExpress.XtraTreeList.TreeList();
            this.colFloorNr = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colForceX = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.reposForceEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colForceY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPoAX = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPoAY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.windLoadTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposForceEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // cancel
            // 
            this.cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(292, 238);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 23);
            this.cancel.TabIndex = 7;
            this.cancel.Text = "Abbrechen";
            // 
            // ok
            // 
            this.ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ok.Location = new System.Drawing.Point(99, 238);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 23);
            this.ok.TabIndex = 6;
            this.ok.Text = "OK";
            // 
            // windLoadTree
            // 
            this.windLoadTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colFloorNr,
            this.colForceX,
            this.colForceY,
            this.colPoAX,
            this.colPoAY});
            this.windLoadTree.Location = new System.Drawing.Point(13, 13);
            this.windLoadTree.Name = "windLoadTree";
            this.windLoadTree.OptionsBehavior.AutoFocusNewNode = true;
            this.windLoadTree.OptionsBehavior.AutoMoveRowFocus = true;
            this.windLoadTree.OptionsBehavior.AutoPopulateColumns = false;
            this.windLoadTree.OptionsBehavior.AutoSelectAllInEditor = false;
            this.windLoadTree.OptionsBehavior.EnterMovesNextColumn = true;
            this.windLoadTree.OptionsBehavior.ResizeNodes = false;
            this.windLoadTree.OptionsBehavior.UseTabKey = true;
            this.windLoadTree.OptionsMenu.EnableColumnMenu = false;
            this.windLoadTree.OptionsMenu.EnableFooterMenu = false;
            this.windLoadTree.OptionsSelection.InvertSelection = true;
            this.windLoadTree.OptionsView.ShowButtons = false;
            this.windLoadTree.OptionsView.ShowIndicator = false;
            this.windLoadTree.OptionsView.ShowRoot = false;
            this.windLoadTree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.reposForceEdit});
            this.windLoadTree.Size = new System.Drawing.Size(441, 179);
            this.windLoadTree.TabIndex = 8;
            this.windLoadTree.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.windLoadTree_NodeCellStyle);
            this.windLoadTree.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.windLoadTree_CellValueChanged);
            this.windLoadTree.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.windLoadTree_ShowingEditor);
            // 
            // colFloorNr
            // 
            this.colFloorNr.Caption = "Stockwerk";
            this.colFloorNr.FieldName = "Stockwerk";
            this.colFloorNr.Name = "colFloorNr";
            this.colFloorNr.OptionsColumn.AllowEdit = false;
            this.colFloorNr.OptionsColumn.AllowFocus = false;
            this.colFloorNr.OptionsColumn.AllowMove = false;
            this.colFloorNr.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colFloorNr.OptionsColumn.AllowSort = false;
            this.colFloorNr.OptionsColumn.ReadOnly = true;
            this.colFloorNr.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            this.colFloorNr.Visible = true;
            this.colFloorNr.VisibleIndex = 0;
            this.colFloorNr.Width = 69;
            // 
            // colForceX
            // 
            this.colForceX.AppearanceCell.Options.UseTextOptions = true;
            this.colForceX.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colForceX.Caption = "Fx [kN]";
            this.colForceX.ColumnEdit = this.reposForceEdit;
            this.colForceX.FieldName = "Fx [kN]";
            this.colForceX.Name = "colForceX";
            this.colForceX.OptionsColumn.AllowMove = false;
            this.colForceX.OptionsColumn.AllowSort = false;
            this.colForceX.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            this.colForceX.Visible = true;
            this.colForceX.VisibleIndex = 1;
            this.colForceX.Width = 80;
            // 
            // reposForceEdit
            // 
            this.reposForceEdit.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.reposForceEdit.Appearance.Options.UseTextOptions = true;
            this.reposForceEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.reposForceEdit.AppearanceDisabled.Options.UseTextOptions = true;
            this.reposForceEdit.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.reposForceEdit.AppearanceFocused.Options.UseTextOptions = true;
            this.reposForceEdit.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.reposForceEdit.AppearanceReadOnly.Options.UseTextOptions = true;
            this.reposForceEdit.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.reposForceEdit.AutoHeight = false;
            this.reposForceEdit.Mask.EditMask = "f2";
            this.reposForceEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.reposForceEdit.Mask.UseMaskAsDisplayFormat = true;
            this.reposForceEdit.Name = "reposForceEdit";
            // 
            // colForceY
            // 
            this.colForceY.AppearanceCell.Options.UseTextOptions = true;
            this.colForceY.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colForceY.Caption = "Fy [kN]";
            this.colForceY.ColumnEdit = this.reposForceEdit;
            this.colForceY.FieldName = "Fy [kN]";
            this.colForceY.Name = "colForceY";
            this.colForceY.OptionsColumn.AllowMove = false;
            this.colForceY.OptionsColumn.AllowSort = false;
            this.colForceY.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            this.colForceY.Visible = true;
            this.colForceY.VisibleIndex = 2;
            this.colForceY.Width = 80;
            // 
            // colPoAX
            // 
            this.colPoAX.AppearanceCell.Options.UseTextOptions = true;
            this.colPoAX.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPoAX.Caption = "Lastangriffsp. x [cm]";
            this.colPoAX.ColumnEdit = this.reposForceEdit;
            this.colPoAX.FieldName = "Lastangriffsp. x [cm]";
            this.colPoAX.Name = "colPoAX";
            this.colPoAX.OptionsColumn.AllowMove = false;
            this.colPoAX.OptionsColumn.AllowSort = false;
            this.colPoAX.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            this.colPoAX.Visible = true;
            this.colPoAX.VisibleIndex = 3;
            this.colPoAX.Width = 115;
            // 
            // colPoAY
            // 
            this.colPoAY.AppearanceCell.Options.UseTextOptions = true;
            this.colPoAY.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPoAY.Caption = "Lastangriffsp. y [cm]";
            this.colPoAY.ColumnEdit = this.reposForceEdit;
            this.colPoAY.FieldName = "Lastangriffsp. Y [cm]";
            this.colPoAY.Name = "colPoAY";
            this.colPoAY.OptionsColumn.AllowMove = false;
            this.colPoAY.OptionsColumn.AllowSort = false;
            this.colPoAY.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            this.colPoAY.Visible = true;
            this.colPoAY.VisibleIndex = 4;
            this.colPoAY.Width = 114;
            // 
            // WindDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(466, 273);
            this.Controls.Add(this.windLoadTree);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WindDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Winddaten";
            ((System.ComponentModel.ISupportInitialize)(this.windLoadTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposForceEdit)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.SimpleButton cancel;
        private DevExpress.XtraEditors.SimpleButton ok;
        private DevExpress.XtraTreeList.TreeList windLoadTree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFloorNr;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colForceX;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colForceY;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit reposForceEdit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPoAX;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPoAY;
    }
}
