namespace ZALRINIX
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;

    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;

    using DevExpress.XtraTab;
    using DevExpress.XtraTab.ViewInfo;

    using DevExpress.XtraEditors.Repository;

    public partial class MainForm : DevExpress.XtraEditors.XtraForm
    {
      #region Vom Windows Form-Designer generierter Code
      /// <summary>
      /// Erforderliche Methode für die Designerunterstützung. 
      /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
      /// </summary>
      private void InitializeComponentPart4()
      {
      this.refPointSupportX.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.refPointSupportX.EditValue = "0,0";
      this.refPointSupportX.EnterMoveNextControl = true;
      this.refPointSupportX.Location = new System.Drawing.Point(21, 23);
      this.refPointSupportX.Name = "refPointSupportX";
      this.refPointSupportX.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
      this.refPointSupportX.Properties.Appearance.Options.UseTextOptions = true;
      this.refPointSupportX.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.refPointSupportX.Properties.AppearanceDisabled.Options.UseTextOptions = true;
      this.refPointSupportX.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.refPointSupportX.Properties.DisplayFormat.FormatString = "f1";
      this.refPointSupportX.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.refPointSupportX.Properties.EditFormat.FormatString = "f1";
      this.refPointSupportX.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.refPointSupportX.Size = new System.Drawing.Size(68, 20);
      this.refPointSupportX.TabIndex = 0;
      this.refPointSupportX.EditValueChanged += new System.EventHandler(this.refPointChanged);
      this.refPointSupportX.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.immediateEditors_EditValueChanging);
      this.refPointSupportX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
      this.refPointSupportX.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);

      //
      // xtraTabPageExtendedSupportProperties
      //
      this.xtraTabPageExtendedSupportProperties.Name = "xtraTabPageExtendedSupportProperties";
      this.xtraTabPageExtendedSupportProperties.PageVisible = false;
      this.xtraTabPageExtendedSupportProperties.Size = new System.Drawing.Size(687, 242);
      this.xtraTabPageExtendedSupportProperties.Text = "Erweiterte Eigenschaften";
      

      // 
      // supportData
      // 
      this.supportData.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.supportColumn,
            this.supportPointX,
            this.supportPointY});
      this.supportData.Dock = System.Windows.Forms.DockStyle.Left;
      this.supportData.Location = new System.Drawing.Point(0, 0);
      this.supportData.Name = "supportData";
      this.supportData.OptionsBehavior.AutoFocusNewNode = true;
      this.supportData.OptionsBehavior.AutoMoveRowFocus = true;
      this.supportData.OptionsBehavior.AutoPopulateColumns = false;
      this.supportData.OptionsBehavior.AutoSelectAllInEditor = false;
      this.supportData.OptionsBehavior.EnterMovesNextColumn = true;
      this.supportData.OptionsBehavior.KeepSelectedOnClick = false;
      this.supportData.OptionsBehavior.ResizeNodes = false;
      this.supportData.OptionsMenu.EnableColumnMenu = false;
      this.supportData.OptionsMenu.EnableFooterMenu = false;
      this.supportData.OptionsSelection.MultiSelect = true;
      this.supportData.OptionsView.ShowIndicator = false;
      this.supportData.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.reposSupportPointEdit});
      this.supportData.Size = new System.Drawing.Size(280, 277);
      this.supportData.TabIndex = 3;
      this.supportData.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.supportData_NodeCellStyle);
      this.supportData.SelectionChanged += new System.EventHandler(this.supportData_SelectionChanged);
      this.supportData.Validating += new System.ComponentModel.CancelEventHandler(this.supportData_Validating);
      this.supportData.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.supportData_BeforeFocusNode);
      this.supportData.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.supportData_CellValueChanged);
      // 
      // supportColumn
      // 
      this.supportColumn.Caption = "Stütze";
      this.supportColumn.FieldName = "Stütze";
      this.supportColumn.Name = "supportColumn";
      this.supportColumn.OptionsColumn.AllowEdit = false;
      this.supportColumn.OptionsColumn.AllowFocus = false;
      this.supportColumn.OptionsColumn.AllowMove = false;
      this.supportColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.supportColumn.OptionsColumn.AllowSort = false;
      this.supportColumn.OptionsColumn.ReadOnly = true;
      this.supportColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
      this.supportColumn.Visible = true;
      this.supportColumn.VisibleIndex = 0;
      this.supportColumn.Width = 139;

      // 
      // supportPointX
      // 
      this.supportPointX.Caption = "X";
      this.supportPointX.ColumnEdit = this.reposSupportPointEdit;
      this.supportPointX.FieldName = "X";
      this.supportPointX.Name = "supportPointX";
      this.supportPointX.OptionsColumn.AllowMove = false;
      this.supportPointX.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.supportPointX.OptionsColumn.AllowSort = false;
      this.supportPointX.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
      this.supportPointX.Visible = true;
      this.supportPointX.VisibleIndex = 1;
      this.supportPointX.Width = 79;
      // 
      // reposSupportPointEdit
      // 
      this.reposSupportPointEdit.Appearance.Options.UseTextOptions = true;
      this.reposSupportPointEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.reposSupportPointEdit.AppearanceDisabled.Options.UseTextOptions = true;
      this.reposSupportPointEdit.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.reposSupportPointEdit.AppearanceFocused.Options.UseTextOptions = true;
      this.reposSupportPointEdit.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.reposSupportPointEdit.AppearanceReadOnly.Options.UseTextOptions = true;
      this.reposSupportPointEdit.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.reposSupportPointEdit.AutoHeight = false;
      this.reposSupportPointEdit.DisplayFormat.FormatString = "#0.0 cm";
      this.reposSupportPointEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.reposSupportPointEdit.EditFormat.FormatString = "#0.0 cm";
      this.reposSupportPointEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.reposSupportPointEdit.Mask.EditMask = "#########0.0 cm";
      this.reposSupportPointEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      this.reposSupportPointEdit.Name = "reposSupportPointEdit";
      // 
      // supportPointY
      // 
      this.supportPointY.Caption = "Y";
      this.supportPointY.ColumnEdit = this.reposSupportPointEdit;
      this.supportPointY.FieldName = "Y";
      this.supportPointY.Name = "supportPointY";
      this.supportPointY.OptionsColumn.AllowMove = false;
      this.supportPointY.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.supportPointY.OptionsColumn.AllowSort = false;
      this.supportPointY.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
      this.supportPointY.Visible = true;
      this.supportPointY.VisibleIndex = 2;
      this.supportPointY.Width = 79;


      // 
      // tabPageSlabs
      // 
      this.tabPageSlabs.AutoScroll = true;
      this.tabPageSlabs.AutoScrollMinSize = new System.Drawing.Size(934, 240);
      this.tabPageSlabs.Controls.Add(this.xtraTabControlSlabProperties);
      this.tabPageSlabs.Controls.Add(this.slabData);
      this.tabPageSlabs.Name = "tabPageSlabs";
      this.tabPageSlabs.Size = new System.Drawing.Size(988, 277);
      this.tabPageSlabs.Text = "Decke";
      // 
      // xtraTabControlSlabProperties
      // 

      this.xtraTabControlSlabProperties.Location = new System.Drawing.Point(286, 3);
      this.xtraTabControlSlabProperties.Name = "xtraTabControlSlabProperties";
      this.xtraTabControlSlabProperties.SelectedTabPage = this.xtraTabPageSlabProperties;
      this.xtraTabControlSlabProperties.Size = new System.Drawing.Size(697, 273);
      this.xtraTabControlSlabProperties.TabIndex = 4;
      this.xtraTabControlSlabProperties.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageSlabProperties,
            this.xtraTabPageExtendedSlabProperties});
      // 
      // xtraTabPageSlabProperties
      // 

      this.xtraTabPageSlabProperties.Controls.Add(this.groupControl1);
      this.xtraTabPageSlabProperties.Controls.Add(this.addHole);
      this.xtraTabPageSlabProperties.Controls.Add(this.allFloorsSlabCheck);
      this.xtraTabPageSlabProperties.Controls.Add(this.newPointSlabGroup);
      this.xtraTabPageSlabProperties.Controls.Add(this.refPointSlabGroup);
      this.xtraTabPageSlabProperties.Controls.Add(this.relCoordsSlab);
      this.xtraTabPageSlabProperties.Controls.Add(this.bracedSlab);
      this.xtraTabPageSlabProperties.Controls.Add(this.deleteElement);
      this.xtraTabPageSlabProperties.Name = "xtraTabPageSlabProperties";
      this.xtraTabPageSlabProperties.Size = new System.Drawing.Size(687, 242);
      this.xtraTabPageSlabProperties.Text = "Eigenschaften";
      // 
      // groupControl1
      // 
      this.groupControl1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.groupControl1.Controls.Add(this.slabMaterialPanel);
      this.groupControl1.Controls.Add(this.roofMaterialGroup);
      this.groupControl1.Location = new System.Drawing.Point(337, 3);
      this.groupControl1.Name = "groupControl1";
      this.groupControl1.Size = new System.Drawing.Size(348, 235);
      this.toolTipController.SetSuperTip(this.groupControl1, null);
      this.groupControl1.TabIndex = 40;
      this.groupControl1.Text = "Eigenschaften";
      // 
      // slabMaterialPanel
      // 
      this.slabMaterialPanel.Controls.Add(this.editMaterialsSlab);
      this.slabMaterialPanel.Controls.Add(this.allFloorsSlabMaterialCheck);
      this.slabMaterialPanel.Controls.Add(this.listBoxSlabMaterial);
      this.slabMaterialPanel.Controls.Add(this.label3);
      this.slabMaterialPanel.Location = new System.Drawing.Point(6, 26);
      this.slabMaterialPanel.Name = "slabMaterialPanel";
      this.slabMaterialPanel.Size = new System.Drawing.Size(165, 204);
      this.toolTipController.SetSuperTip(this.slabMaterialPanel, null);
      this.slabMaterialPanel.TabIndex = 34;
      // 
      // editMaterialsSlab
      // 
      this.editMaterialsSlab.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.editMaterialsSlab.Appearance.Options.UseTextOptions = true;
      this.editMaterialsSlab.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.editMaterialsSlab.Location = new System.Drawing.Point(12, 176);
      this.editMaterialsSlab.Name = "editMaterialsSlab";
      this.editMaterialsSlab.Size = new System.Drawing.Size(140, 23);
      this.editMaterialsSlab.TabIndex = 27;
      this.editMaterialsSlab.Text = "Deckentypen bearbeiten";
      this.editMaterialsSlab.Click += new System.EventHandler(this.editMaterialsSlab_Click);
      // 
      // allFloorsSlabMaterialCheck
      // 
      this.allFloorsSlabMaterialCheck.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.allFloorsSlabMaterialCheck.EditValue = true;
      this.allFloorsSlabMaterialCheck.Location = new System.Drawing.Point(5, 7);
      this.allFloorsSlabMaterialCheck.Name = "allFloorsSlabMaterialCheck";
      this.allFloorsSlabMaterialCheck.Properties.Appearance.Options.UseTextOptions = true;
      this.allFloorsSlabMaterialCheck.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.allFloorsSlabMaterialCheck.Properties.AppearanceDisabled.Options.UseTextOptions = true;
      this.allFloorsSlabMaterialCheck.Properties.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.allFloorsSlabMaterialCheck.Properties.AppearanceFocused.Options.UseTextOptions = true;
      this.allFloorsSlabMaterialCheck.Properties.AppearanceFocused.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.allFloorsSlabMaterialCheck.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
      this.allFloorsSlabMaterialCheck.Properties.AppearanceReadOnly.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.allFloorsSlabMaterialCheck.Properties.AutoHeight = false;
      this.allFloorsSlabMaterialCheck.Properties.Caption = "Typ in allen Stockwerken außer dem obersten ändern";
      this.allFloorsSlabMaterialCheck.Size = new System.Drawing.Size(155, 30);
      this.allFloorsSlabMaterialCheck.TabIndex = 29;
      this.allFloorsSlabMaterialCheck.Visible = false;
      // 
      // listBoxSlabMaterial
      // 
      this.listBoxSlabMaterial.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.listBoxSlabMaterial.Location = new System.Drawing.Point(5, 60);
      this.listBoxSlabMaterial.Name = "listBoxSlabMaterial";
      this.listBoxSlabMaterial.Size = new System.Drawing.Size(152, 110);
      this.listBoxSlabMaterial.TabIndex = 23;
      this.listBoxSlabMaterial.DoubleClick += new System.EventHandler(this.listBoxSlabMaterial_DoubleClick);
      this.listBoxSlabMaterial.SelectedIndexChanged += new System.EventHandler(this.listBoxSlabMaterial_SelectedIndexChanged);
      // 
      // label3
      // 
      this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(5, 40);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(62, 13);
      this.toolTipController.SetSuperTip(this.label3, null);
      this.label3.TabIndex = 21;
      this.label3.Text = "Deckentyp:";
      // 
      // roofMaterialGroup
      // 
      this.roofMaterialGroup.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.roofMaterialGroup.Controls.Add(this.editMaterialsRoof);
      this.roofMaterialGroup.Controls.Add(this.floorInfo);
      this.roofMaterialGroup.Controls.Add(this.label5);
      this.roofMaterialGroup.Controls.Add(this.listBoxRoofMaterial);
      this.roofMaterialGroup.Location = new System.Drawing.Point(172, 26);
      this.roofMaterialGroup.Name = "roofMaterialGroup";
      this.roofMaterialGroup.Size = new System.Drawing.Size(164, 204);
      this.toolTipController.SetSuperTip(this.roofMaterialGroup, null);
      this.roofMaterialGroup.TabIndex = 31;
      this.roofMaterialGroup.Text = "oberstes Stockwerk";
      // 
      // editMaterialsRoof
      // 
      this.editMaterialsRoof.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.editMaterialsRoof.Appearance.Options.UseTextOptions = true;
      this.editMaterialsRoof.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.editMaterialsRoof.Location = new System.Drawing.Point(12, 176);
      this.editMaterialsRoof.Name = "editMaterialsRoof";
      this.editMaterialsRoof.Size = new System.Drawing.Size(140, 23);
      this.editMaterialsRoof.TabIndex = 32;
      this.editMaterialsRoof.Text = "Dachtypen bearbeiten";
      this.editMaterialsRoof.Click += new System.EventHandler(this.editMaterialsRoof_Click);
      // 
      // floorInfo
      // 
      this.floorInfo.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.floorInfo.Cursor = System.Windows.Forms.Cursors.Help;
      this.floorInfo.Image = global::ZALRINIX.Properties.Resources.information_icon_stuart_klein;
      this.floorInfo.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
      this.floorInfo.Location = new System.Drawing.Point(136, 21);
      this.floorInfo.Name = "floorInfo";
      this.floorInfo.Size = new System.Drawing.Size(23, 21);
      this.floorInfo.TabIndex = 8;
      this.floorInfo.Click += new System.EventHandler(this.floorInfo_Click);
      // 
      // label5
      // 
      this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(5, 28);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(51, 13);
      this.toolTipController.SetSuperTip(this.label5, null);
      this.label5.TabIndex = 29;
      this.label5.Text = "Dachtyp:";
      // 
      // listBoxRoofMaterial
      // 
      this.listBoxRoofMaterial.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.listBoxRoofMaterial.Location = new System.Drawing.Point(5, 45);
      this.listBoxRoofMaterial.Name = "listBoxRoofMaterial";
      this.listBoxRoofMaterial.Size = new System.Drawing.Size(154, 125);
      this.listBoxRoofMaterial.TabIndex = 31;
      this.listBoxRoofMaterial.DoubleClick += new System.EventHandler(this.listBoxRoofMaterial_DoubleClick);
      this.listBoxRoofMaterial.SelectedIndexChanged += new System.EventHandler(this.listBoxRoofMaterial_SelectedIndexChanged);
      // 
      // addHole
      // 
      this.addHole.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.addHole.Location = new System.Drawing.Point(3, 184);
      this.addHole.Name = "addHole";
      this.addHole.Size = new System.Drawing.Size(139, 23);
      this.addHole.TabIndex = 3;
      this.addHole.Tag = "1";
      this.addHole.Text = "Neues Öffnungspolygon";
      this.addHole.Click += new System.EventHandler(this.addHole_Click);
      // 
      // allFloorsSlabCheck
      // 
      this.allFloorsSlabCheck.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.allFloorsSlabCheck.EditValue = true;
      this.allFloorsSlabCheck.Location = new System.Drawing.Point(3, 150);
      this.allFloorsSlabCheck.Name = "allFloorsSlabCheck";
      this.allFloorsSlabCheck.Properties.Caption = "in allen Stockwerken hinzufügen";
      this.allFloorsSlabCheck.Size = new System.Drawing.Size(181, 20);
      this.allFloorsSlabCheck.TabIndex = 39;
      this.allFloorsSlabCheck.Visible = false;
      // 
      // newPointSlabGroup
      // 
      this.newPointSlabGroup.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.newPointSlabGroup.Controls.Add(this.panelControl2);
      this.newPointSlabGroup.Controls.Add(this.addPoint);
      this.newPointSlabGroup.Location = new System.Drawing.Point(3, 89);
      this.newPointSlabGroup.Name = "newPointSlabGroup";
      this.newPointSlabGroup.Size = new System.Drawing.Size(326, 55);
      this.toolTipController.SetSuperTip(this.newPointSlabGroup, null);
      this.newPointSlabGroup.TabIndex = 35;
      this.newPointSlabGroup.Text = "Neuer Punkt";
      //
      // panelControl2
      //
      this.panelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl2.Controls.Add(this.labelControl4);
      this.panelControl2.Controls.Add(this.nPSLX);
      this.panelControl2.Controls.Add(this.labelControl3);
      this.panelControl2.Controls.Add(this.newPointSlabX);
      this.panelControl2.Controls.Add(this.newPointSlabY);
      this.panelControl2.Controls.Add(this.nPSLY);
      this.panelControl2.Location = new System.Drawing.Point(2, 22);
      this.panelControl2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
      this.panelControl2.Name = "panelControl2";
      this.panelControl2.Size = new System.Drawing.Size(240, 28);
      this.toolTipController.SetSuperTip(this.panelControl2, null);
      this.panelControl2.TabIndex = 1;

      // 
      // labelControl4
      //
      this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.labelControl4.Location = new System.Drawing.Point(222, 6);
      this.labelControl4.Name = "labelControl4";
      this.labelControl4.Size = new System.Drawing.Size(13, 13);
      this.labelControl4.TabIndex = 6;
      this.labelControl4.Text = "cm";
      //
      // nPSLX
      //
      this.nPSLX.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.nPSLX.Location = new System.Drawing.Point(6, 6);
      this.nPSLX.Name = "nPSLX";
      this.nPSLX.Size = new System.Drawing.Size(10, 13);
      this.nPSLX.TabIndex = 3;
      this.nPSLX.Text = "X:";

      // 
      // labelControl3
      //
      this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.labelControl3.Location = new System.Drawing.Point(102, 6);
      this.labelControl3.Name = "labelControl3";
      this.labelControl3.Size = new System.Drawing.Size(13, 13);
      this.labelControl3.TabIndex = 4;
      this.labelControl3.Text = "cm";
      // 
      // newPointSlabX
      // 
      this.newPointSlabX.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.newPointSlabX.EnterMoveNextControl = true;
      this.newPointSlabX.Location = new System.Drawing.Point(28, 3);
      this.newPointSlabX.Name = "newPointSlabX";
      this.newPointSlabX.Properties.Appearance.Options.UseTextOptions = true;
      this.newPointSlabX.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.newPointSlabX.Properties.AppearanceDisabled.Options.UseTextOptions = true;
      this.newPointSlabX.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.newPointSlabX.Properties.AppearanceFocused.Options.UseTextOptions = true;
      this.newPointSlabX.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.newPointSlabX.Properties.DisplayFormat.FormatString = "f1";
      this.newPointSlabX.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.newPointSlabX.Properties.EditFormat.FormatString = "f1";
      this.newPointSlabX.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.newPointSlabX.Size = new System.Drawing.Size(68, 20);
      this.newPointSlabX.TabIndex = 0;
      this.newPointSlabX.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
      this.newPointSlabX.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
      this.newPointSlabX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
      this.newPointSlabX.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);

      // 
      // newPointSlabY
      // 
      this.newPointSlabY.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.newPointSlabY.EnterMoveNextControl = true;
      this.newPointSlabY.Location = new System.Drawing.Point(148, 3);
      this.newPointSlabY.Name = "newPointSlabY";
      this.newPointSlabY.Properties.Appearance.Options.UseTextOptions = true;
      this.newPointSlabY.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.newPointSlabY.Properties.AppearanceDisabled.Options.UseTextOptions = true;
      this.newPointSlabY.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.newPointSlabY.Properties.AppearanceFocused.Options.UseTextOptions = true;
      this.newPointSlabY.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.newPointSlabY.Properties.DisplayFormat.FormatString = "f1";
      this.newPointSlabY.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.newPointSlabY.Properties.EditFormat.FormatString = "f1";
      this.newPointSlabY.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.newPointSlabY.Size = new System.Drawing.Size(68, 20);
      this.newPointSlabY.TabIndex = 1;
      this.newPointSlabY.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
      this.newPointSlabY.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
      this.newPointSlabY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
      this.newPointSlabY.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);

      // 
      // nPSLY
      // 
      this.nPSLY.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.nPSLY.Location = new System.Drawing.Point(126, 6);
      this.nPSLY.Name = "nPSLY";
      this.nPSLY.Size = new System.Drawing.Size(10, 13);
      this.nPSLY.TabIndex = 5;
      this.nPSLY.Text = "Y:";
      // 
      // addPoint
      // 
      this.addPoint.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.addPoint.Location = new System.Drawing.Point(251, 23);
      this.addPoint.Name = "addPoint";
      this.addPoint.Size = new System.Drawing.Size(70, 23);
      this.addPoint.TabIndex = 2;
      this.addPoint.Text = "Hinzufügen";
      this.addPoint.Click += new System.EventHandler(this.addPoint_Click);
      // 
      // refPointSlabGroup
      // 
      this.refPointSlabGroup.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.refPointSlabGroup.Controls.Add(this.labelControl2);
      this.refPointSlabGroup.Controls.Add(this.labelControl1);
      this.refPointSlabGroup.Controls.Add(this.refPointSlabRadioAuto);
      this.refPointSlabGroup.Controls.Add(this.refPointSlabRadioFix);
      this.refPointSlabGroup.Controls.Add(this.rPSLX);
      this.refPointSlabGroup.Controls.Add(this.rPSLY);
      this.refPointSlabGroup.Controls.Add(this.refPointSlabY);
      this.refPointSlabGroup.Controls.Add(this.refPointSlabX);
      this.refPointSlabGroup.Enabled = false;
      this.refPointSlabGroup.Location = new System.Drawing.Point(3, 33);
      this.refPointSlabGroup.Name = "refPointSlabGroup";
      this.refPointSlabGroup.Size = new System.Drawing.Size(326, 50);
      this.toolTipController.SetSuperTip(this.refPointSlabGroup, null);
      this.refPointSlabGroup.TabIndex = 34;
      this.refPointSlabGroup.Text = "Bezugspunkt";
      // 
      // labelControl2
      // 
      this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.labelControl2.Location = new System.Drawing.Point(215, 26);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Size = new System.Drawing.Size(13, 13);
      this.labelControl2.TabIndex = 7;
      this.labelControl2.Text = "cm";
      // 
      // labelControl1
      // 
      this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.labelControl1.Location = new System.Drawing.Point(95, 26);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(13, 13);
      this.labelControl1.TabIndex = 5;
      this.labelControl1.Text = "cm";
      // 
      // refPointSlabRadioAuto
      // 
      this.refPointSlabRadioAuto.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.refPointSlabRadioAuto.Down = false;
      this.refPointSlabRadioAuto.GroupIndex = 1;
      this.refPointSlabRadioAuto.Location = new System.Drawing.Point(284, 23);
      this.refPointSlabRadioAuto.Name = "refPointSlabRadioAuto";
      this.refPointSlabRadioAuto.Size = new System.Drawing.Size(35, 23);
      this.refPointSlabRadioAuto.TabIndex = 1;
      this.refPointSlabRadioAuto.Text = "auto";
      // 
      // refPointSlabRadioFix
      // 
      this.refPointSlabRadioFix.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.refPointSlabRadioFix.Down = true;
      this.refPointSlabRadioFix.GroupIndex = 1;
      this.refPointSlabRadioFix.Location = new System.Drawing.Point(249, 23);
      this.refPointSlabRadioFix.Name = "refPointSlabRadioFix";
      this.refPointSlabRadioFix.Size = new System.Drawing.Size(35, 23);
      this.refPointSlabRadioFix.TabIndex = 0;
      this.refPointSlabRadioFix.Text = "fest";
      // 
      // rPSLX
      // 
      this.rPSLX.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.rPSLX.Location = new System.Drawing.Point(5, 26);
      this.rPSLX.Name = "rPSLX";
      this.rPSLX.Size = new System.Drawing.Size(10, 13);
      this.rPSLX.TabIndex = 4;
      this.rPSLX.Text = "X:";
      // 
      // rPSLY
      // 
      this.rPSLY.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.rPSLY.Location = new System.Drawing.Point(125, 26);
      this.rPSLY.Name = "rPSLY";
      this.rPSLY.Size = new System.Drawing.Size(10, 13);
      this.rPSLY.TabIndex = 6;
      this.rPSLY.Text = "Y:";
      // 
      // refPointSlabY
      // 
      this.refPointSlabY.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.refPointSlabY.EditValue = "0,0";
      this.refPointSlabY.EnterMoveNextControl = true;
      this.refPointSlabY.Location = new System.Drawing.Point(141, 23);
      this.refPointSlabY.Name = "refPointSlabY";
      this.refPointSlabY.Properties.Appearance.Options.UseTextOptions = true;
      this.refPointSlabY.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.refPointSlabY.Properties.AppearanceDisabled.Options.UseTextOptions = true;
      this.refPointSlabY.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.refPointSlabY.Properties.AppearanceFocused.Options.UseTextOptions = true;
      this.refPointSlabY.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.refPointSlabY.Properties.DisplayFormat.FormatString = "f1";
      this.refPointSlabY.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.refPointSlabY.Properties.EditFormat.FormatString = "f1";
      this.refPointSlabY.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.refPointSlabY.Size = new System.Drawing.Size(68, 20);
      this.refPointSlabY.TabIndex = 3;
      this.refPointSlabY.EditValueChanged += new System.EventHandler(this.refPointChanged);
      this.refPointSlabY.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.immediateEditors_EditValueChanging);
      this.refPointSlabY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
      this.refPointSlabY.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);

      // 
      // refPointSlabX
      // 
      this.refPointSlabX.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.refPointSlabX.EditValue = "0,0";
      this.refPointSlabX.EnterMoveNextControl = true;
      this.refPointSlabX.Location = new System.Drawing.Point(21, 23);
      this.refPointSlabX.Name = "refPointSlabX";
      this.refPointSlabX.Properties.Appearance.Options.UseTextOptions = true;
      this.refPointSlabX.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.refPointSlabX.Properties.AppearanceDisabled.Options.UseTextOptions = true;
      this.refPointSlabX.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.refPointSlabX.Properties.AppearanceFocused.Options.UseTextOptions = true;
      this.refPointSlabX.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.refPointSlabX.Properties.DisplayFormat.FormatString = "f1";
      this.refPointSlabX.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.refPointSlabX.Properties.EditFormat.FormatString = "f1";
      this.refPointSlabX.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.refPointSlabX.Size = new System.Drawing.Size(68, 20);
      this.refPointSlabX.TabIndex = 2;
      this.refPointSlabX.EditValueChanged += new System.EventHandler(this.refPointChanged);
      this.refPointSlabX.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.immediateEditors_EditValueChanging);
      this.refPointSlabX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
      this.refPointSlabX.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
      // 
      // relCoordsSlab
      // 
      this.relCoordsSlab.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.relCoordsSlab.Down = false;
      this.relCoordsSlab.GroupIndex = -1;
      this.relCoordsSlab.Location = new System.Drawing.Point(210, 150);
      this.relCoordsSlab.Name = "relCoordsSlab";
      this.relCoordsSlab.Size = new System.Drawing.Size(121, 23);
      this.relCoordsSlab.TabIndex = 38;
      this.relCoordsSlab.Text = "rel. Koordinaten";
      this.relCoordsSlab.Click += new System.EventHandler(this.relCoordsSlab_Click);
      // 
      // bracedSlab
      // 
      this.bracedSlab.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.bracedSlab.Location = new System.Drawing.Point(3, 4);
      this.bracedSlab.Name = "bracedSlab";
      this.bracedSlab.Properties.Appearance.Options.UseTextOptions = true;
      this.bracedSlab.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.bracedSlab.Properties.AppearanceDisabled.Options.UseTextOptions = true;
      this.bracedSlab.Properties.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.bracedSlab.Properties.AppearanceFocused.Options.UseTextOptions = true;
      this.bracedSlab.Properties.AppearanceFocused.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.bracedSlab.Properties.AutoHeight = false;
      this.bracedSlab.Properties.Caption = "Geschossdecke mit aussteifender Scheibenwirkung";
      this.bracedSlab.Size = new System.Drawing.Size(319, 23);
      this.bracedSlab.TabIndex = 37;
      this.bracedSlab.CheckedChanged += new System.EventHandler(this.bracedSlab_CheckedChanged);
      // 
      // deleteElement
      // 
      this.deleteElement.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.deleteElement.Location = new System.Drawing.Point(3, 213);
      this.deleteElement.Name = "deleteElement";
      this.deleteElement.Size = new System.Drawing.Size(139, 23);
      this.deleteElement.TabIndex = 36;
      this.deleteElement.Text = "Element löschen";
      this.deleteElement.Click += new System.EventHandler(this.deleteElement_Click);
      // 
      // xtraTabPageExtendedSlabProperties
      // 
      this.xtraTabPageExtendedSlabProperties.Name = "xtraTabPageExtendedSlabProperties";
      this.xtraTabPageExtendedSlabProperties.PageVisible = false;
      this.xtraTabPageExtendedSlabProperties.Size = new System.Drawing.Size(687, 242);
      this.xtraTabPageExtendedSlabProperties.Text = "Erweiterte Eigenschaften";
      
      // 
      // slabData
      // 
      this.slabData.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.slabPolygonsColumn,
            this.slabPointX,
            this.slabPointY});
      this.slabData.Dock = System.Windows.Forms.DockStyle.Left;
      this.slabData.Location = new System.Drawing.Point(0, 0);
      this.slabData.Name = "slabData";
      this.slabData.BeginUnboundLoad();
      this.slabData.AppendNode(new object[] {
            "Randpolygon",
            null,
            null}, -1);
      this.slabData.EndUnboundLoad();
      this.slabData.OptionsBehavior.AutoFocusNewNode = true;
      this.slabData.OptionsBehavior.AutoMoveRowFocus = true;
      this.slabData.OptionsBehavior.AutoPopulateColumns = false;
      this.slabData.OptionsBehavior.AutoSelectAllInEditor = false;
      this.slabData.OptionsBehavior.EnterMovesNextColumn = true;
      this.slabData.OptionsBehavior.ResizeNodes = false;
      this.slabData.OptionsMenu.EnableColumnMenu = false;
      this.slabData.OptionsMenu.EnableFooterMenu = false;
      this.slabData.OptionsView.ShowIndicator = false;
      this.slabData.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.reposPointEdit,
            this.reposNoEdit});
      this.slabData.Size = new System.Drawing.Size(280, 277);
      this.slabData.TabIndex = 0;
      this.slabData.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.slabData_NodeCellStyle);
      this.slabData.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.slabData_CustomNodeCellEdit);
      this.slabData.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.slabData_FocusedNodeChanged);
      this.slabData.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.slabData_CellValueChanged);
      // 
      // slabPolygonsColumn
      // 
      this.slabPolygonsColumn.Caption = "Rand-/Öffnungspolygone";
      this.slabPolygonsColumn.FieldName = "Randpolygone";
      this.slabPolygonsColumn.MinWidth = 28;
      this.slabPolygonsColumn.Name = "slabPolygonsColumn";
      this.slabPolygonsColumn.OptionsColumn.AllowEdit = false;
      this.slabPolygonsColumn.OptionsColumn.AllowFocus = false;
      this.slabPolygonsColumn.OptionsColumn.AllowMove = false;
      this.slabPolygonsColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.slabPolygonsColumn.OptionsColumn.AllowSort = false;
      this.slabPolygonsColumn.OptionsColumn.ReadOnly = true;
      this.slabPolygonsColumn.Visible = true;
      this.slabPolygonsColumn.VisibleIndex = 0;
      this.slabPolygonsColumn.Width = 139;
      // 
      // slabPointX
      // 
      this.slabPointX.Caption = "X";
      this.slabPointX.FieldName = "X";
      this.slabPointX.Name = "slabPointX";
      this.slabPointX.OptionsColumn.AllowMove = false;
      this.slabPointX.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.slabPointX.OptionsColumn.AllowSort = false;
      this.slabPointX.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
      this.slabPointX.Visible = true;
      this.slabPointX.VisibleIndex = 1;
      this.slabPointX.Width = 79;
      // 
      // slabPointY
      // 
      this.slabPointY.Caption = "Y";
      this.slabPointY.FieldName = "Y";
      this.slabPointY.Name = "slabPointY";
      this.slabPointY.OptionsColumn.AllowMove = false;
      this.slabPointY.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.slabPointY.OptionsColumn.AllowSort = false;
      this.slabPointY.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
      this.slabPointY.Visible = true;
      this.slabPointY.VisibleIndex = 2;
      this.slabPointY.Width = 79;
      // 
      // reposPointEdit
      // 
      this.reposPointEdit.Appearance.Options.UseTextOptions = true;
      this.reposPointEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.reposPointEdit.AppearanceDisabled.Options.UseTextOptions = true;
      this.reposPointEdit.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.reposPointEdit.AppearanceFocused.Options.UseTextOptions = true;
      this.reposPointEdit.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.reposPointEdit.AutoHeight = false;
      this.reposPointEdit.DisplayFormat.FormatString = "#0.0 cm";
      this.reposPointEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.reposPointEdit.EditFormat.FormatString = "#0.0 cm";
      this.reposPointEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.reposPointEdit.Mask.EditMask = "#########0.0 cm";
      this.reposPointEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      this.reposPointEdit.Name = "reposPointEdit";
      this.reposPointEdit.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.reposPointEdit_ParseEditValue);
      // 
      // reposNoEdit
      // 
      this.reposNoEdit.AutoHeight = false;
      this.reposNoEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleRight, null)});
      this.reposNoEdit.Name = "reposNoEdit";
      this.reposNoEdit.ReadOnly = true;
      this.reposNoEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

      // 
      // contextMenuStripPanelDraw
      // 
      this.contextMenuStripPanelDraw.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDesc,
            this.toolStripSeparator1,
            this.toolStripMenuItemDel,
            this.toolStripMenuItemEdit});
      this.contextMenuStripPanelDraw.Name = "contextMenuStripPanelDraw";
      this.contextMenuStripPanelDraw.Size = new System.Drawing.Size(171, 76);
      this.toolTipController.SetSuperTip(this.contextMenuStripPanelDraw, null);
      // 
      // toolStripMenuItemDesc
      // 
      this.toolStripMenuItemDesc.Enabled = false;
      this.toolStripMenuItemDesc.Name = "toolStripMenuItemDesc";
      this.toolStripMenuItemDesc.Size = new System.Drawing.Size(170, 22);
      this.toolStripMenuItemDesc.Text = "Markierte Wände";
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(167, 6);
      // 
      // toolStripMenuItemDel
      // 
      this.toolStripMenuItemDel.Name = "toolStripMenuItemDel";
      this.toolStripMenuItemDel.Size = new System.Drawing.Size(170, 22);
      this.toolStripMenuItemDel.Text = "Löschen";
      this.toolStripMenuItemDel.Click += new System.EventHandler(this.toolStripMenuItemDel_Click);
      // 
      // toolStripMenuItemEdit
      // 
      this.toolStripMenuItemEdit.Name = "toolStripMenuItemEdit";
      this.toolStripMenuItemEdit.Size = new System.Drawing.Size(170, 22);
      this.toolStripMenuItemEdit.Text = "Material zuweisen";
      
      this.helpProvider.HelpNamespace = "M-Design Hilfe.chm";


      //
      //labelControl15
      //
      this.labelControl15.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.labelControl15.Location = new System.Drawing.Point(6, 8);
      this.labelControl15.Name = "labelControl15";
      this.labelControl15.Size = new System.Drawing.Size(16, 13);
      this.labelControl15.TabIndex = 5;
      this.labelControl15.Text = "X1:";
      // 
      // textEdit1
      // 
      this.textEdit1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
      this.textEdit1.EnterMoveNextControl = true;
      this.textEdit1.Location = new System.Drawing.Point(28, 3);
      this.textEdit1.Name = "textEdit1";
      this.textEdit1.Properties.Appearance.Options.UseTextOptions = true;
      this.textEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.textEdit1.Properties.AppearanceDisabled.Options.UseTextOptions = true;
      this.textEdit1.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.textEdit1.Properties.AppearanceFocused.Options.UseTextOptions = true;
      this.textEdit1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.textEdit1.Properties.DisplayFormat.FormatString = "f1";
      this.textEdit1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.textEdit1.Properties.EditFormat.FormatString = "f1";
    }
      #endregion
    }
}
