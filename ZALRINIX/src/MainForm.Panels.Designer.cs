namespace ZALRINIX
{
    public partial class MainForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Builds toolbars, split layout, building and floor trees, and wall-entry tabs.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZALRINIX.MainForm));
            this.repositoryItemTextEdit2.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.repositoryItemTextEdit2.AppearanceFocused.Options.UseTextOptions = true;
            this.repositoryItemTextEdit2.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.DisplayFormat.FormatString = "n1";
            this.repositoryItemTextEdit2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEdit2.EditFormat.FormatString = "n1";
            this.repositoryItemTextEdit2.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            this.angleLengthEdit.Caption = "Fang-Länge [cm] (Strg):";
            this.angleLengthEdit.Edit = this.repositoryItemTextEdit3;
            this.angleLengthEdit.Id = 34;
            this.angleLengthEdit.Name = "angleLengthEdit";
            this.angleLengthEdit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            this.angleLengthEdit.EditValueChanged += new System.EventHandler(this.angleLengthEdit_EditValueChanged);

            this.repositoryItemTextEdit3.Appearance.Options.UseTextOptions = true;
            this.repositoryItemTextEdit3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.repositoryItemTextEdit3.AppearanceDisabled.Options.UseTextOptions = true;
            this.repositoryItemTextEdit3.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.repositoryItemTextEdit3.AppearanceFocused.Options.UseTextOptions = true;
            this.repositoryItemTextEdit3.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.repositoryItemTextEdit3.AutoHeight = false;
            this.repositoryItemTextEdit3.DisplayFormat.FormatString = "n1";
            this.repositoryItemTextEdit3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEdit3.EditFormat.FormatString = "n1";
            this.repositoryItemTextEdit3.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";

            // 
            // dbToolBar
            // 
            this.dbToolBar.BarItemHorzIndent = 5;
            this.dbToolBar.BarName = "DB";
            this.dbToolBar.DockCol = 0;
            this.dbToolBar.DockRow = 1;
            this.dbToolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.dbToolBar.FloatLocation = new System.Drawing.Point(194, 209);
            this.dbToolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.dbBarItemFEMesh),
            new DevExpress.XtraBars.LinkPersistInfo(this.dbBarItemDBTool),
            new DevExpress.XtraBars.LinkPersistInfo(this.dbBarItemResults)});
            this.dbToolBar.OptionsBar.AllowQuickCustomization = false;
            this.dbToolBar.OptionsBar.DisableCustomization = true;
            this.dbToolBar.OptionsBar.Hidden = true;
            this.dbToolBar.Text = "DB";
            this.dbToolBar.Visible = false;

            // 
            // dbBarItemFEMesh
            // 
            this.dbBarItemFEMesh.Caption = "FE-Netz";
            this.dbBarItemFEMesh.Id = 50;
            this.dbBarItemFEMesh.Name = "dbBarItemFEMesh";
            this.dbBarItemFEMesh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.dbBarItemFEMesh_ItemClick);
            // 
            // dbBarItemDBTool
            // 
            this.dbBarItemDBTool.Caption = "DB_Tool";
            this.dbBarItemDBTool.Id = 39;
            this.dbBarItemDBTool.Name = "dbBarItemDBTool";
            this.dbBarItemDBTool.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.dbBarItemDBTool_ItemClick);
            // 
            // dbBarItemResults
            // 
            this.dbBarItemResults.Caption = "Ergebnisse";
            this.dbBarItemResults.Id = 62;
            this.dbBarItemResults.Name = "dbBarItemResults";
            this.dbBarItemResults.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.dbBarItemResults_ItemClick);
            // 
            // bar3D
            // 
            this.bar3D.BarName = "3D";
            this.bar3D.DockCol = 2;
            this.bar3D.DockRow = 1;
            this.bar3D.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar3D.FloatLocation = new System.Drawing.Point(410, 207);
            this.bar3D.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuViewItem3D)});
            this.bar3D.Offset = 297;
            this.bar3D.OptionsBar.AllowQuickCustomization = false;
            this.bar3D.OptionsBar.DisableCustomization = true;
            this.bar3D.OptionsBar.Hidden = true;
            this.bar3D.Text = "3D";
            // 
            // menuViewItem3D
            // 
            this.menuViewItem3D.AllowAllUp = true;
            this.menuViewItem3D.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.menuViewItem3D.Caption = "3D-Ansicht";
            this.menuViewItem3D.Id = 48;
            this.menuViewItem3D.Name = "menuViewItem3D";

            this.menuViewItem3D.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.menuViewItem3D_DownChanged);

            this.toolTipController.SetSuperTip(this.barDockControlTop, null);
            this.toolTipController.SetSuperTip(this.barDockControlBottom, null);
            this.toolTipController.SetSuperTip(this.barDockControlLeft, null);
            this.toolTipController.SetSuperTip(this.barDockControlRight, null);

            this.barImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("barImages.ImageStream")));
            this.barImages.TransparentColor = System.Drawing.Color.Transparent;
            this.barImages.Images.SetKeyName(0, "ZoomReset.ico");
            this.barImages.Images.SetKeyName(1, "ZoomIn.ico");
            this.barImages.Images.SetKeyName(2, "ZoomOut.ico");
            this.barImages.Images.SetKeyName(3, "ZoomFit.ico");
            this.barImages.Images.SetKeyName(4, "move.ico");
            this.barImages.Images.SetKeyName(5, "AddSlotOption.ico");
            this.barImages.Images.SetKeyName(6, "icon3.ico");
            this.barImages.Images.SetKeyName(7, "TortoiseAdded.ico");
            this.barImages.Images.SetKeyName(8, "14_select.png");
            this.barImages.Images.SetKeyName(9, "move.png");
            this.barImages.Images.SetKeyName(10, "pencil.png");
            this.barImages.Images.SetKeyName(11, "grid.png");
            this.barImages.Images.SetKeyName(12, "undo.png");
            this.barImages.Images.SetKeyName(13, "aiga_stairs_down_.png");
            //
            //menuViewItemZoomBarVisible
            //
            this.menuViewItemZoomBarVisible.Caption = "Zoom Toolbar anzeigen";
            this.menuViewItemZoomBarVisible.Checked = true;
            this.menuViewItemZoomBarVisible.Id = 22;
            this.menuViewItemZoomBarVisible.Name = "menuViewItemZoomBarVisible";

            // splitContainerControlVert
            // 
            this.splitContainerControlVert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControlVert.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControlVert.Horizontal = false;
            this.splitContainerControlVert.Location = new System.Drawing.Point(0, 48);
            this.splitContainerControlVert.Name = "splitContainerControlVert";
            // 
            // splitContainerControlVert.Panel1
            // 
            this.splitContainerControlVert.Panel1.Controls.Add(this.splitContainerControlHorz1);
            this.splitContainerControlVert.Panel1.Text = "splitContainerControl2_Panel1";
            // 
            // splitContainerControlVert.Panel2
            // 
            this.splitContainerControlVert.Panel2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.splitContainerControlVert.Panel2.AppearanceCaption.Options.UseFont = true;
            this.splitContainerControlVert.Panel2.Controls.Add(this.splitContainerControlHorz2);
            this.splitContainerControlVert.Panel2.ShowCaption = true;
            this.splitContainerControlVert.Panel2.Text = "Stockwerksdaten";
            this.splitContainerControlVert.Size = new System.Drawing.Size(1272, 905);
            this.splitContainerControlVert.SplitterPosition = 332;
            this.toolTipController.SetSuperTip(this.splitContainerControlVert, null);
            this.splitContainerControlVert.TabIndex = 5;
            this.splitContainerControlVert.Text = "splitContainerControl2";
            // 
            // splitContainerControlHorz1
            // 
            this.splitContainerControlHorz1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControlHorz1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitContainerControlHorz1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControlHorz1.Name = "splitContainerControlHorz1";
            // 
            // splitContainerControlHorz1.Panel1
            // 
            this.splitContainerControlHorz1.Panel1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.splitContainerControlHorz1.Panel1.AppearanceCaption.Options.UseFont = true;
            this.splitContainerControlHorz1.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitContainerControlHorz1.Panel1.Controls.Add(this.groupBuildingTree);
            this.splitContainerControlHorz1.Panel1.Controls.Add(this.normBoxGroup);
            // 
            // splitContainerControlHorz1.Panel2
            // 
            this.splitContainerControlHorz1.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitContainerControlHorz1.Panel2.Controls.Add(this.panelDraw);
            this.splitContainerControlHorz1.Panel2.Text = "splitContainerControl2_Panel2";
            this.splitContainerControlHorz1.Size = new System.Drawing.Size(1268, 563);
            this.splitContainerControlHorz1.SplitterPosition = 264;
            this.toolTipController.SetSuperTip(this.splitContainerControlHorz1, null);
            this.splitContainerControlHorz1.TabIndex = 0;
            this.splitContainerControlHorz1.Text = "splitContainerControl2";
            // 
            // groupBuildingTree
            // 
            this.groupBuildingTree.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBuildingTree.AppearanceCaption.Options.UseFont = true;
            this.groupBuildingTree.Controls.Add(this.buildingTree);
            this.groupBuildingTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBuildingTree.Location = new System.Drawing.Point(0, 54);
            this.groupBuildingTree.Name = "groupBuildingTree";
            this.groupBuildingTree.Size = new System.Drawing.Size(264, 509);
            this.toolTipController.SetSuperTip(this.groupBuildingTree, null);
            this.groupBuildingTree.TabIndex = 5;
            this.groupBuildingTree.Text = "Gebäude- und Lastdaten";
            // 
            // buildingTree
            // 
            this.buildingTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.btElemsIndex,
            this.buildingProps,
            this.buildingValues});
            this.buildingTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buildingTree.Location = new System.Drawing.Point(2, 22);
            this.buildingTree.Name = "buildingTree";
            this.buildingTree.BeginUnboundLoad();
            this.buildingTree.AppendNode(new object[] { "Gebäude", "Gebäude", null}, -1);
            this.buildingTree.AppendNode(new object[] { "Stockwerke", "Projektdaten", null}, 0);
            this.buildingTree.AppendNode(new object[] { null, "Stockwerke", null}, 0);
            this.buildingTree.AppendNode(new object[] { "Erdbebendaten", "Erdbebendaten", null}, -1);
            this.buildingTree.AppendNode(new object[] { null, "Winddaten", null}, -1);
            this.buildingTree.AppendNode(new object[] { null, "Netz-Parameter", null}, -1);
            this.buildingTree.EndUnboundLoad();
            this.buildingTree.OptionsBehavior.AutoMoveRowFocus = true;
            this.buildingTree.OptionsBehavior.ResizeNodes = false;
            this.buildingTree.OptionsMenu.EnableColumnMenu = false;
            this.buildingTree.OptionsMenu.EnableFooterMenu = false;
            this.buildingTree.OptionsView.ShowColumns = false;
            this.buildingTree.OptionsView.ShowIndicator = false;
            this.buildingTree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.reposBuilding,
            this.reposEQZone,
            this.reposNrOfFloors,
            this.reposNormDependent,
            this.reposWind,
            this.reposGridParams});
            this.buildingTree.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
            this.buildingTree.Size = new System.Drawing.Size(260, 485);
            this.buildingTree.TabIndex = 1;
            this.buildingTree.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.buildingTree_NodeCellStyle);
            this.buildingTree.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.buildingTree_CustomNodeCellEdit);
            // 
            // btElemsIndex
            // 
            this.btElemsIndex.Caption = "treeListColumn1";
            this.btElemsIndex.FieldName = "treeListColumn1";
            this.btElemsIndex.Name = "btElemsIndex";
            this.btElemsIndex.OptionsColumn.AllowEdit = false;
            this.btElemsIndex.OptionsColumn.AllowFocus = false;
            this.btElemsIndex.OptionsColumn.AllowMove = false;
            this.btElemsIndex.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.btElemsIndex.OptionsColumn.AllowSize = false;
            this.btElemsIndex.OptionsColumn.AllowSort = false;
            this.btElemsIndex.OptionsColumn.ReadOnly = true;
            this.btElemsIndex.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // buildingProps
            // 
            this.buildingProps.Caption = "Gebäude-Eigenschaften";
            this.buildingProps.FieldName = "Gebäude-Eigenschaften";
            this.buildingProps.MinWidth = 64;
            this.buildingProps.Name = "buildingProps";
            this.buildingProps.OptionsColumn.AllowEdit = false;
            this.buildingProps.OptionsColumn.AllowFocus = false;
            this.buildingProps.OptionsColumn.AllowMove = false;
            this.buildingProps.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.buildingProps.OptionsColumn.AllowSort = false;
            this.buildingProps.OptionsColumn.ReadOnly = true;
            this.buildingProps.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.buildingProps.Visible = true;
            this.buildingProps.VisibleIndex = 0;
            this.buildingProps.Width = 180;
            // 
            // buildingValues
            // 
            this.buildingValues.Caption = "Werte";
            this.buildingValues.FieldName = "Werte";
            this.buildingValues.Name = "buildingValues";
            this.buildingValues.OptionsColumn.AllowMove = false;
            this.buildingValues.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.buildingValues.OptionsColumn.AllowSort = false;
            this.buildingValues.OptionsColumn.ReadOnly = true;
            this.buildingValues.Visible = true;
            this.buildingValues.VisibleIndex = 1;
            this.buildingValues.Width = 85;
            // 
            // reposBuilding
            // 
            this.reposBuilding.AutoHeight = false;
            this.reposBuilding.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.reposBuilding.Name = "reposBuilding";
            this.reposBuilding.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.reposBuilding.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.reposBuilding_ButtonPressed);
            // 
            // reposEQZone
            // 
            this.reposEQZone.AutoHeight = false;
            this.reposEQZone.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.reposEQZone.Name = "reposEQZone";
            this.reposEQZone.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.reposEQZone.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.reposEQZone_ButtonPressed);
            // 
            // reposNrOfFloors
            // 
            this.reposNrOfFloors.AutoHeight = false;
            this.reposNrOfFloors.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.reposNrOfFloors.Name = "reposNrOfFloors";
            this.reposNrOfFloors.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.reposNrOfFloors.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.reposNrOfFloors_ButtonPressed);
            // 
            // reposNormDependent
            // 
            this.reposNormDependent.AutoHeight = false;
            this.reposNormDependent.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.reposNormDependent.Name = "reposNormDependent";
            this.reposNormDependent.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.reposNormDependent.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.reposNormDependent_ButtonPressed);
            // 
            // reposWind
            // 
            this.reposWind.AutoHeight = false;
            this.reposWind.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.reposWind.Name = "reposWind";
            this.reposWind.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.reposWind.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.reposWind_ButtonPressed);
            // 
            // reposGridParams
            // 
            this.reposGridParams.AutoHeight = false;
            this.reposGridParams.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.reposGridParams.Name = "reposGridParams";
            this.reposGridParams.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.reposGridParams.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.reposGridParams_ButtonPressed);
            // 
            // normBoxGroup
            // 
            this.normBoxGroup.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.normBoxGroup.AppearanceCaption.Options.UseFont = true;
            this.normBoxGroup.Controls.Add(this.comboBoxNorm);
            this.normBoxGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.normBoxGroup.Location = new System.Drawing.Point(0, 0);
            this.normBoxGroup.Name = "normBoxGroup";
            this.normBoxGroup.Size = new System.Drawing.Size(264, 54);
            this.toolTipController.SetSuperTip(this.normBoxGroup, null);
            this.normBoxGroup.TabIndex = 4;
            this.normBoxGroup.Text = "Nachweis nach:";
            // 
            // comboBoxNorm
            // 
            this.comboBoxNorm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxNorm.Location = new System.Drawing.Point(2, 22);
            this.comboBoxNorm.Name = "comboBoxNorm";
            this.comboBoxNorm.Properties.AutoComplete = false;
            this.comboBoxNorm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxNorm.Properties.DropDownRows = 4;
            this.comboBoxNorm.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxNorm.Size = new System.Drawing.Size(260, 20);
            this.comboBoxNorm.TabIndex = 3;
            this.comboBoxNorm.ToolTipController = this.toolTipController;
            this.comboBoxNorm.SelectedIndexChanged += new System.EventHandler(this.comboBoxNorm_SelectedIndexChanged);
            this.comboBoxNorm.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.comboBoxNorm_EditValueChanging);
            // 
            // panelDraw
            // 
            this.panelDraw.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.panelDraw.Appearance.Options.UseBackColor = true;
            this.panelDraw.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelDraw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDraw.Location = new System.Drawing.Point(0, 0);
            this.panelDraw.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.panelDraw.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelDraw.Name = "panelDraw";
            this.panelDraw.Size = new System.Drawing.Size(998, 563);
            this.toolTipController.SetSuperTip(this.panelDraw, null);
            this.panelDraw.TabIndex = 1;
            this.panelDraw.MouseLeave += new System.EventHandler(this.panelDraw_MouseLeave);
            this.panelDraw.Paint += new System.Windows.Forms.PaintEventHandler(this.panelDraw_Paint);
            this.panelDraw.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelDraw_MouseMove);
            this.panelDraw.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelDraw_MouseClick);
            this.panelDraw.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelDraw_MouseDown);
            this.panelDraw.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelDraw_MouseUp);
            // 
            // splitContainerControlHorz2
            // 
            this.splitContainerControlHorz2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControlHorz2.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitContainerControlHorz2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControlHorz2.Name = "splitContainerControlHorz2";
            // 
            // splitContainerControlHorz2.Panel1
            // 
            this.splitContainerControlHorz2.Panel1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.splitContainerControlHorz2.Panel1.AppearanceCaption.Options.UseFont = true;
            this.splitContainerControlHorz2.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitContainerControlHorz2.Panel1.Controls.Add(this.floorTree);
            this.splitContainerControlHorz2.Panel1.Text = "Stockwerke";
            // 
            // splitContainerControlHorz2.Panel2
            // 
            this.splitContainerControlHorz2.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitContainerControlHorz2.Panel2.Controls.Add(this.tabFloor);
            this.splitContainerControlHorz2.Panel2.Text = "splitContainerControl2_Panel2";
            this.splitContainerControlHorz2.Size = new System.Drawing.Size(1268, 308);
            this.splitContainerControlHorz2.SplitterPosition = 264;
            this.toolTipController.SetSuperTip(this.splitContainerControlHorz2, null);
            this.splitContainerControlHorz2.TabIndex = 0;
            this.splitContainerControlHorz2.Text = "splitContainerControl2";
            // 
            // floorTree
            //            
            this.floorTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.floorName,
            this.floorHeight});
            this.floorTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.floorTree.Location = new System.Drawing.Point(0, 0);
            this.floorTree.Name = "floorTree";
            this.floorTree.BeginUnboundLoad();
            this.floorTree.AppendNode(new object[] {
            "1",
            "0"}, -1);
            this.floorTree.EndUnboundLoad();
            this.floorTree.OptionsBehavior.AutoMoveRowFocus = true;
            this.floorTree.OptionsBehavior.ResizeNodes = false;
            this.floorTree.OptionsMenu.EnableColumnMenu = false;
            this.floorTree.OptionsMenu.EnableFooterMenu = false;
            this.floorTree.OptionsView.ShowButtons = false;
            this.floorTree.OptionsView.ShowIndicator = false;
            this.floorTree.OptionsView.ShowRoot = false;
            this.floorTree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.reposFloorHeight});
            this.floorTree.Size = new System.Drawing.Size(264, 308);
            this.floorTree.TabIndex = 0;
            this.floorTree.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            this.floorTree.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.floorTree_NodeCellStyle);
            this.floorTree.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.floorTree_FocusedNodeChanged);
            this.floorTree.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.floorTree_BeforeFocusNode);
            this.floorTree.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.floorTree_CellValueChanged);
            this.floorTree.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.floorTree_ShowingEditor);
            // 
            // floorName
            // 
            this.floorName.AppearanceCell.Options.UseTextOptions = true;
            this.floorName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.floorName.Caption = "Stockwerk";
            this.floorName.FieldName = "Stockwerk";
            this.floorName.Name = "floorName";
            this.floorName.OptionsColumn.AllowEdit = false;
            this.floorName.OptionsColumn.AllowFocus = false;
            this.floorName.OptionsColumn.AllowMove = false;
            this.floorName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.floorName.OptionsColumn.AllowSort = false;
            this.floorName.OptionsColumn.ReadOnly = true;
            this.floorName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.floorName.Visible = true;
            this.floorName.VisibleIndex = 0;
            this.floorName.Width = 132;
            // 
            // floorHeight
            // 
            this.floorHeight.Caption = "Höhe [cm]";
            this.floorHeight.ColumnEdit = this.reposFloorHeight;
            this.floorHeight.FieldName = "Höhe";
            this.floorHeight.Name = "floorHeight";
            this.floorHeight.OptionsColumn.AllowMove = false;
            this.floorHeight.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.floorHeight.OptionsColumn.AllowSort = false;
            this.floorHeight.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.floorHeight.Visible = true;
            this.floorHeight.VisibleIndex = 1;
            this.floorHeight.Width = 141;
            // 
            // reposFloorHeight
            // 
            this.reposFloorHeight.AutoHeight = false;
            this.reposFloorHeight.DisplayFormat.FormatString = "f0";
            this.reposFloorHeight.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.reposFloorHeight.EditFormat.FormatString = "f0";
            this.reposFloorHeight.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.reposFloorHeight.Name = "reposFloorHeight";
            this.reposFloorHeight.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.reposFloorHeight_EditValueChanging);
            this.reposFloorHeight.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.reposFloorHeight_ParseEditValue);
            // 
            // tabFloor
            // 
            this.tabFloor.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabFloor.Appearance.Options.UseForeColor = true;
            this.tabFloor.CausesValidation = false;
            this.tabFloor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabFloor.Location = new System.Drawing.Point(0, 0);
            this.tabFloor.Name = "tabFloor";
            this.tabFloor.SelectedTabPage = this.tabPageWalls;
            this.tabFloor.Size = new System.Drawing.Size(998, 308);
            this.tabFloor.TabIndex = 5;
            this.tabFloor.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageWalls,
            this.tabPageSupports,
            this.tabPageSlabs});

            this.tabFloor.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabFloor_SelectedPageChanged);

            // 
            // tabPageWalls
            // 
            this.tabPageWalls.AutoScroll = true;
            this.tabPageWalls.AutoScrollMinSize = new System.Drawing.Size(934, 240);
            this.tabPageWalls.CausesValidation = false;
            this.tabPageWalls.Controls.Add(this.xtraTabControlWallProperties);
            this.tabPageWalls.Controls.Add(this.wallTree);
            this.tabPageWalls.Name = "tabPageWalls";
            this.tabPageWalls.Size = new System.Drawing.Size(988, 277);
            this.tabPageWalls.Text = "Wandscheiben";
            // 
            // xtraTabControlWallProperties
            // 
            this.xtraTabControlWallProperties.Location = new System.Drawing.Point(286, 3);
            this.xtraTabControlWallProperties.Name = "xtraTabControlWallProperties";
            this.xtraTabControlWallProperties.SelectedTabPage = this.xtraTabPageWallProperties;
            this.xtraTabControlWallProperties.Size = new System.Drawing.Size(697, 273);
            this.xtraTabControlWallProperties.TabIndex = 1;
            this.xtraTabControlWallProperties.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageWallProperties,
            this.xtraTabPageExtendedWallProperties});
            // 
            // xtraTabPageWallProperties
            // 
            this.xtraTabPageWallProperties.Controls.Add(this.allFloorsWallCheck);
            this.xtraTabPageWallProperties.Controls.Add(this.newWallGroup);
            this.xtraTabPageWallProperties.Controls.Add(this.refPointWallsGroup);
            this.xtraTabPageWallProperties.Controls.Add(this.relCoordsWalls);
            this.xtraTabPageWallProperties.Controls.Add(this.deleteWall);
            this.xtraTabPageWallProperties.Controls.Add(this.masonryGroup);
            this.xtraTabPageWallProperties.Name = "xtraTabPageWallProperties";
            this.xtraTabPageWallProperties.Size = new System.Drawing.Size(687, 242);
            this.xtraTabPageWallProperties.Text = "Eigenschaften";
            // 
            // allFloorsWallCheck
            // 
            this.allFloorsWallCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.allFloorsWallCheck.EditValue = true;
            this.allFloorsWallCheck.Location = new System.Drawing.Point(3, 176);
            this.allFloorsWallCheck.Name = "allFloorsWallCheck";
            this.allFloorsWallCheck.Properties.Caption = "in allen Stockwerken hinzufügen";
            this.allFloorsWallCheck.Size = new System.Drawing.Size(197, 20);
            this.allFloorsWallCheck.TabIndex = 12;
            this.allFloorsWallCheck.Visible = false;

            // 
            // newWallGroup
            // 
            this.newWallGroup.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.newWallGroup.Controls.Add(this.point2Group);
            this.newWallGroup.Controls.Add(this.point1Group);
            this.newWallGroup.Controls.Add(this.newWall);
            this.newWallGroup.Location = new System.Drawing.Point(3, 89);
            this.newWallGroup.Name = "newWallGroup";
            this.newWallGroup.Size = new System.Drawing.Size(326, 81);
            this.toolTipController.SetSuperTip(this.newWallGroup, null);
            this.newWallGroup.TabIndex = 8;
            this.newWallGroup.Text = "Neue Wandscheibe";
            // 
            // point2Group
            // 
            this.point2Group.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.point2Group.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.point2Group.Controls.Add(this.newWallX2);
            this.point2Group.Controls.Add(this.newWallY2);
            this.point2Group.Controls.Add(this.labelControl9);
            this.point2Group.Controls.Add(this.nWLY2);
            this.point2Group.Controls.Add(this.labelControl10);
            this.point2Group.Controls.Add(this.nWLX2);
            this.point2Group.Location = new System.Drawing.Point(2, 50);
            this.point2Group.Margin = new System.Windows.Forms.Padding(0);
            this.point2Group.Name = "point2Group";
            this.point2Group.Size = new System.Drawing.Size(240, 28);
            this.toolTipController.SetSuperTip(this.point2Group, null);
            this.point2Group.TabIndex = 1;
            // 
            // newWallX2
            // 
            this.newWallX2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.newWallX2.EnterMoveNextControl = true;
            this.newWallX2.Location = new System.Drawing.Point(28, 3);
            this.newWallX2.Name = "newWallX2";
            this.newWallX2.Properties.Appearance.Options.UseTextOptions = true;
            this.newWallX2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.newWallX2.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.newWallX2.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.newWallX2.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.newWallX2.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.newWallX2.Properties.DisplayFormat.FormatString = "f1";
            this.newWallX2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.newWallX2.Properties.EditFormat.FormatString = "f1";
            this.newWallX2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.newWallX2.Size = new System.Drawing.Size(68, 20);
            this.newWallX2.TabIndex = 0;
            this.newWallX2.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            this.newWallX2.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.newWallX2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.newWallX2.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            // 
            // newWallY2
            // 
            this.newWallY2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.newWallY2.EnterMoveNextControl = true;
            this.newWallY2.Location = new System.Drawing.Point(148, 3);
            this.newWallY2.Name = "newWallY2";
            this.newWallY2.Properties.Appearance.Options.UseTextOptions = true;
            this.newWallY2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.newWallY2.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.newWallY2.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.newWallY2.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.newWallY2.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.newWallY2.Properties.DisplayFormat.FormatString = "f1";
            this.newWallY2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.newWallY2.Properties.EditFormat.FormatString = "f1";
            this.newWallY2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.newWallY2.Size = new System.Drawing.Size(68, 20);
            this.newWallY2.TabIndex = 1;
            this.newWallY2.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            this.newWallY2.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.newWallY2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.newWallY2.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            // 
            // labelControl9
            // 
            this.labelControl9.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.labelControl9.Location = new System.Drawing.Point(222, 6);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(13, 13);
            this.labelControl9.TabIndex = 12;
            this.labelControl9.Text = "cm";
            // 
            // nWLY2
            // 
            this.nWLY2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.nWLY2.Location = new System.Drawing.Point(126, 6);
            this.nWLY2.Name = "nWLY2";
            this.nWLY2.Size = new System.Drawing.Size(16, 13);
            this.nWLY2.TabIndex = 11;
            this.nWLY2.Text = "Y2:";
            // 
            // labelControl10
            // 
            this.labelControl10.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.labelControl10.Location = new System.Drawing.Point(102, 6);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(13, 13);
            this.labelControl10.TabIndex = 10;
            this.labelControl10.Text = "cm";
            // 
            // nWLX2
            // 
            this.nWLX2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.nWLX2.Location = new System.Drawing.Point(6, 6);
            this.nWLX2.Name = "nWLX2";
            this.nWLX2.Size = new System.Drawing.Size(16, 13);
            this.nWLX2.TabIndex = 9;
            this.nWLX2.Text = "X2:";
            // 
            // point1Group
            // 
            this.point1Group.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.point1Group.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.point1Group.Controls.Add(this.nWLX1);
            this.point1Group.Controls.Add(this.newWallX1);
            this.point1Group.Controls.Add(this.newWallY1);
            this.point1Group.Controls.Add(this.nWLY1);
            this.point1Group.Controls.Add(this.labelControl8);
            this.point1Group.Controls.Add(this.labelControl7);
            this.point1Group.Location = new System.Drawing.Point(2, 22);
            this.point1Group.Margin = new System.Windows.Forms.Padding(0);
            this.point1Group.Name = "point1Group";
            this.point1Group.Size = new System.Drawing.Size(240, 28);
            this.toolTipController.SetSuperTip(this.point1Group, null);
            this.point1Group.TabIndex = 0;
            // 
            // nWLX1
            // 
            this.nWLX1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.nWLX1.Location = new System.Drawing.Point(6, 6);
            this.nWLX1.Name = "nWLX1";
            this.nWLX1.Size = new System.Drawing.Size(16, 13);
            this.nWLX1.TabIndex = 5;
            this.nWLX1.Text = "X1:";
            // 
            // newWallX1
            // 
            this.newWallX1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.newWallX1.EnterMoveNextControl = true;
            this.newWallX1.Location = new System.Drawing.Point(28, 3);
            this.newWallX1.Name = "newWallX1";
            this.newWallX1.Properties.Appearance.Options.UseTextOptions = true;
            this.newWallX1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.newWallX1.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.newWallX1.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.newWallX1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.newWallX1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.newWallX1.Properties.DisplayFormat.FormatString = "f1";
            this.newWallX1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.newWallX1.Properties.EditFormat.FormatString = "f1";
            this.newWallX1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.newWallX1.Size = new System.Drawing.Size(68, 20);
            this.newWallX1.TabIndex = 0;
            this.newWallX1.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            this.newWallX1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.newWallX1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.newWallX1.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            // 
            // newWallY1
            // 
            this.newWallY1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.newWallY1.EnterMoveNextControl = true;
            this.newWallY1.Location = new System.Drawing.Point(148, 3);
            this.newWallY1.Name = "newWallY1";
            this.newWallY1.Properties.Appearance.Options.UseTextOptions = true;
            this.newWallY1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.newWallY1.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.newWallY1.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.newWallY1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.newWallY1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.newWallY1.Properties.DisplayFormat.FormatString = "f1";
            this.newWallY1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.newWallY1.Properties.EditFormat.FormatString = "f1";
            this.newWallY1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.newWallY1.Size = new System.Drawing.Size(68, 20);
            this.newWallY1.TabIndex = 1;
            this.newWallY1.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            this.newWallY1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.newWallY1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.newWallY1.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            // 
            // nWLY1
            // 
            this.nWLY1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.nWLY1.Location = new System.Drawing.Point(126, 6);
            this.nWLY1.Name = "nWLY1";
            this.nWLY1.Size = new System.Drawing.Size(16, 13);
            this.nWLY1.TabIndex = 7;
            this.nWLY1.Text = "Y1:";
            // 
            // labelControl8
            // 
            this.labelControl8.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.labelControl8.Location = new System.Drawing.Point(102, 6);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(13, 13);
            this.labelControl8.TabIndex = 6;
            this.labelControl8.Text = "cm";
            // 
            // labelControl7
            // 
            this.labelControl7.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.labelControl7.Location = new System.Drawing.Point(222, 6);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(13, 13);
            this.labelControl7.TabIndex = 8;
            this.labelControl7.Text = "cm";
            // 
            // newWall
            // 
            this.newWall.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.newWall.Location = new System.Drawing.Point(251, 23);
            this.newWall.Name = "newWall";
            this.newWall.Size = new System.Drawing.Size(70, 23);
            this.newWall.TabIndex = 2;
            this.newWall.Text = "Hinzufügen";
            this.newWall.Click += new System.EventHandler(this.newWall_Click);
            // 
            // refPointWallsGroup
            // 
            this.refPointWallsGroup.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.refPointWallsGroup.Controls.Add(this.labelControl5);
            this.refPointWallsGroup.Controls.Add(this.labelControl6);
            this.refPointWallsGroup.Controls.Add(this.refPointWallsRadioAuto);
            this.refPointWallsGroup.Controls.Add(this.refPointWallsRadioFix);
            this.refPointWallsGroup.Controls.Add(this.rPWLX);
            this.refPointWallsGroup.Controls.Add(this.rPWLY);
            this.refPointWallsGroup.Controls.Add(this.refPointWallsY);
            this.refPointWallsGroup.Controls.Add(this.refPointWallsX);
            this.refPointWallsGroup.Enabled = false;
        }
    }
}
