using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars.Ribbon;
using System.Drawing.Printing;
using System.Diagnostics;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace ZALRINIX
{
	/// <summary>
	/// Die zentrale Klasse für die Benutzeroberfläche.
	/// </summary>
	public partial class MainForm : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Every control gets BeginInit or SuspendLayout here before its properties are set. Setup
		/// continues in InitializeComponentPart2 to Part5, in that order, and Part2 picks up
		/// repositoryItemTextEdit2 where this method stops. Bar item Ids must stay unique and below
		/// barManager.MaxItemId, which is 65.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.SuperToolTip superToolTip53 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem53 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip54 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem54 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip55 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem55 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip56 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem56 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip57 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem57 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip58 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem58 = new DevExpress.Utils.ToolTipItem();
			this.defaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
			this.barManager = new DevExpress.XtraBars.BarManager(this.components);
			this.mainMenu = new DevExpress.XtraBars.Bar();
			this.menuDatei = new DevExpress.XtraBars.BarSubItem();
			this.menuDateiItemNew = new DevExpress.XtraBars.BarButtonItem();
			this.menuDateiItemOpen = new DevExpress.XtraBars.BarButtonItem();
			this.menuDateiItemSave = new DevExpress.XtraBars.BarButtonItem();
			this.menuDateiItemSaveAs = new DevExpress.XtraBars.BarButtonItem();
			this.menuDateiItemEinstellungen = new DevExpress.XtraBars.BarButtonItem();
			this.menuDateiItemBeenden = new DevExpress.XtraBars.BarButtonItem();
			this.menuView = new DevExpress.XtraBars.BarSubItem();
			this.menuZoom = new DevExpress.XtraBars.BarSubItem();
			this.menuZoomItemZoomIn = new DevExpress.XtraBars.BarButtonItem();
			this.menuZoomItemZoomOut = new DevExpress.XtraBars.BarButtonItem();
			this.menuZoomItemReset = new DevExpress.XtraBars.BarButtonItem();
			this.menuZoomItemBestFit = new DevExpress.XtraBars.BarButtonItem();
			this.menuViewItemShowZoomBar = new DevExpress.XtraBars.BarButtonItem();
			this.menuViewItemShowMouseBar = new DevExpress.XtraBars.BarButtonItem();
			this.menuViewItemWallListVisible = new DevExpress.XtraBars.BarCheckItem();
			this.menuViewItemSupportListVisible = new DevExpress.XtraBars.BarCheckItem();
			this.menuCalc = new DevExpress.XtraBars.BarSubItem();
			this.singleFloorPlanCheck = new DevExpress.XtraBars.BarCheckItem();
			this.menuCalcItemGlobals = new DevExpress.XtraBars.BarButtonItem();
			this.menuCalcItemStart = new DevExpress.XtraBars.BarButtonItem();
			this.menuHelp = new DevExpress.XtraBars.BarSubItem();
			this.menuHelpItemHelp = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemLicense = new DevExpress.XtraBars.BarButtonItem();
			this.menuHelpItemAbout = new DevExpress.XtraBars.BarButtonItem();
			this.menuDebug = new DevExpress.XtraBars.BarSubItem();
			this.menuDebugItemBatch = new DevExpress.XtraBars.BarButtonItem();
			this.menuDebugItemNormDebug = new DevExpress.XtraBars.BarButtonItem();
			this.zoomBar = new DevExpress.XtraBars.Bar();
			this.mouseDrawBar = new DevExpress.XtraBars.Bar();
			this.barButtonItemUndo = new DevExpress.XtraBars.BarButtonItem();
			this.mouseBarCheckItemShowFloorUnder = new DevExpress.XtraBars.BarCheckItem();
			this.mouseMarkActivator = new DevExpress.XtraBars.BarButtonItem();
			this.mouseMoveActivator = new DevExpress.XtraBars.BarButtonItem();
			this.mouseDrawActivator = new DevExpress.XtraBars.BarButtonItem();
			this.mouseGridActivator = new DevExpress.XtraBars.BarButtonItem();
			this.mouseGrid = new DevExpress.XtraBars.BarEditItem();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.snapAngle = new DevExpress.XtraBars.BarEditItem();
			this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.angleLengthEdit = new DevExpress.XtraBars.BarEditItem();
			this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.dbToolBar = new DevExpress.XtraBars.Bar();
			this.dbBarItemFEMesh = new DevExpress.XtraBars.BarButtonItem();
			this.dbBarItemDBTool = new DevExpress.XtraBars.BarButtonItem();
			this.dbBarItemResults = new DevExpress.XtraBars.BarButtonItem();
			this.bar3D = new DevExpress.XtraBars.Bar();
			this.menuViewItem3D = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.barImages = new System.Windows.Forms.ImageList(this.components);
			this.menuViewItemZoomBarVisible = new DevExpress.XtraBars.BarCheckItem();
			this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
			this.splitContainerControlVert = new DevExpress.XtraEditors.SplitContainerControl();
			this.splitContainerControlHorz1 = new DevExpress.XtraEditors.SplitContainerControl();
			this.groupBuildingTree = new DevExpress.XtraEditors.GroupControl();
			this.buildingTree = new DevExpress.XtraTreeList.TreeList();
			this.btElemsIndex = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.buildingProps = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.buildingValues = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.reposBuilding = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.reposEQZone = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.reposNrOfFloors = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.reposNormDependent = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.reposWind = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.reposGridParams = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.normBoxGroup = new DevExpress.XtraEditors.GroupControl();
			this.comboBoxNorm = new DevExpress.XtraEditors.ComboBoxEdit();
			this.panelDraw = new DevExpress.XtraEditors.PanelControl();
			this.splitContainerControlHorz2 = new DevExpress.XtraEditors.SplitContainerControl();
			this.floorTree = new DevExpress.XtraTreeList.TreeList();
			this.floorName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.floorHeight = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.reposFloorHeight = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.tabFloor = new DevExpress.XtraTab.XtraTabControl();
			this.tabPageWalls = new DevExpress.XtraTab.XtraTabPage();
			this.xtraTabControlWallProperties = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPageWallProperties = new DevExpress.XtraTab.XtraTabPage();
			this.allFloorsWallCheck = new DevExpress.XtraEditors.CheckEdit();
			this.newWallGroup = new DevExpress.XtraEditors.GroupControl();
			this.point2Group = new DevExpress.XtraEditors.PanelControl();
			this.newWallX2 = new DevExpress.XtraEditors.TextEdit();
			this.newWallY2 = new DevExpress.XtraEditors.TextEdit();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.nWLY2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
			this.nWLX2 = new DevExpress.XtraEditors.LabelControl();
			this.point1Group = new DevExpress.XtraEditors.PanelControl();
			this.nWLX1 = new DevExpress.XtraEditors.LabelControl();
			this.newWallX1 = new DevExpress.XtraEditors.TextEdit();
			this.newWallY1 = new DevExpress.XtraEditors.TextEdit();
			this.nWLY1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.newWall = new DevExpress.XtraEditors.SimpleButton();
			this.refPointWallsGroup = new DevExpress.XtraEditors.GroupControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.refPointWallsRadioAuto = new ZALRINIX.ToggleButton();
			this.refPointWallsRadioFix = new ZALRINIX.ToggleButton();
			this.rPWLX = new DevExpress.XtraEditors.LabelControl();
			this.rPWLY = new DevExpress.XtraEditors.LabelControl();
			this.refPointWallsY = new DevExpress.XtraEditors.TextEdit();
			this.refPointWallsX = new DevExpress.XtraEditors.TextEdit();
			this.relCoordsWalls = new ZALRINIX.ToggleButton();
			this.deleteWall = new DevExpress.XtraEditors.SimpleButton();
			this.masonryGroup = new DevExpress.XtraEditors.GroupControl();
			this.roofLoadDistrPanel = new DevExpress.XtraEditors.PanelControl();
			this.roofLoadDistrRadioManual = new DevExpress.XtraEditors.CheckEdit();
			this.roofLoadDistrRadioAuto = new DevExpress.XtraEditors.CheckEdit();
			this.treeListDistrRoofLoad = new DevExpress.XtraTreeList.TreeList();
			this.columnRoofLoadPercent = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.reposRoofLoadDistr = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.columnRoofLoadLinear = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.label2 = new System.Windows.Forms.Label();
			this.roofLoadDistrCheckPercent = new DevExpress.XtraEditors.CheckEdit();
			this.roofLoadDistrCheckLinear = new DevExpress.XtraEditors.CheckEdit();
			this.editMaterials = new DevExpress.XtraEditors.SimpleButton();
			this.listBoxMaterial = new DevExpress.XtraEditors.ListBoxControl();
			this.label20 = new System.Windows.Forms.Label();
			this.xtraTabPageExtendedWallProperties = new DevExpress.XtraTab.XtraTabPage();
			this.wallTree = new DevExpress.XtraTreeList.TreeList();
			this.wallColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.wallPointX = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.wallPointY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.reposWallsPointEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.reposWallsNoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.tabPageSupports = new DevExpress.XtraTab.XtraTabPage();
			this.xtraTabControlSupportProperties = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPageSupportProperties = new DevExpress.XtraTab.XtraTabPage();
			this.supportPropsGroup = new DevExpress.XtraEditors.GroupControl();
			this.editMaterialsSup = new DevExpress.XtraEditors.SimpleButton();
			this.listBoxSupMaterial = new DevExpress.XtraEditors.ListBoxControl();
			this.label1 = new System.Windows.Forms.Label();
			this.deleteSupport = new DevExpress.XtraEditors.SimpleButton();
			this.allFloorsSupportCheck = new DevExpress.XtraEditors.CheckEdit();
			this.newSupportGroup = new DevExpress.XtraEditors.GroupControl();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
			this.nSuLX = new DevExpress.XtraEditors.LabelControl();
			this.newSupportY = new DevExpress.XtraEditors.TextEdit();
			this.nSuLY = new DevExpress.XtraEditors.LabelControl();
			this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
			this.newSupportX = new DevExpress.XtraEditors.TextEdit();
			this.addSupport = new DevExpress.XtraEditors.SimpleButton();
			this.relCoordsSupport = new ZALRINIX.ToggleButton();
			this.refPointSupportGroup = new DevExpress.XtraEditors.GroupControl();
			this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
			this.refPointSupportRadioAuto = new ZALRINIX.ToggleButton();
			this.refPointSupportRadioFix = new ZALRINIX.ToggleButton();
			this.rPSuLX = new DevExpress.XtraEditors.LabelControl();
			this.rPSuLY = new DevExpress.XtraEditors.LabelControl();
			this.refPointSupportY = new DevExpress.XtraEditors.TextEdit();
			this.refPointSupportX = new DevExpress.XtraEditors.TextEdit();
			this.xtraTabPageExtendedSupportProperties = new DevExpress.XtraTab.XtraTabPage();
			this.supportData = new DevExpress.XtraTreeList.TreeList();
			this.supportColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.supportPointX = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.reposSupportPointEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.supportPointY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tabPageSlabs = new DevExpress.XtraTab.XtraTabPage();
			this.xtraTabControlSlabProperties = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPageSlabProperties = new DevExpress.XtraTab.XtraTabPage();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.slabMaterialPanel = new DevExpress.XtraEditors.PanelControl();
			this.editMaterialsSlab = new DevExpress.XtraEditors.SimpleButton();
			this.allFloorsSlabMaterialCheck = new DevExpress.XtraEditors.CheckEdit();
			this.listBoxSlabMaterial = new DevExpress.XtraEditors.ListBoxControl();
			this.label3 = new System.Windows.Forms.Label();
			this.roofMaterialGroup = new DevExpress.XtraEditors.GroupControl();
			this.editMaterialsRoof = new DevExpress.XtraEditors.SimpleButton();
			this.floorInfo = new DevExpress.XtraEditors.SimpleButton();
			this.label5 = new System.Windows.Forms.Label();
			this.listBoxRoofMaterial = new DevExpress.XtraEditors.ListBoxControl();
			this.addHole = new DevExpress.XtraEditors.SimpleButton();
			this.allFloorsSlabCheck = new DevExpress.XtraEditors.CheckEdit();
			this.newPointSlabGroup = new DevExpress.XtraEditors.GroupControl();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.nPSLX = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.newPointSlabX = new DevExpress.XtraEditors.TextEdit();
			this.newPointSlabY = new DevExpress.XtraEditors.TextEdit();
			this.nPSLY = new DevExpress.XtraEditors.LabelControl();
			this.addPoint = new DevExpress.XtraEditors.SimpleButton();
			this.refPointSlabGroup = new DevExpress.XtraEditors.GroupControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.refPointSlabRadioAuto = new ZALRINIX.ToggleButton();
			this.refPointSlabRadioFix = new ZALRINIX.ToggleButton();
			this.rPSLX = new DevExpress.XtraEditors.LabelControl();
			this.rPSLY = new DevExpress.XtraEditors.LabelControl();
			this.refPointSlabY = new DevExpress.XtraEditors.TextEdit();
			this.refPointSlabX = new DevExpress.XtraEditors.TextEdit();
			this.relCoordsSlab = new ZALRINIX.ToggleButton();
			this.bracedSlab = new DevExpress.XtraEditors.CheckEdit();
			this.deleteElement = new DevExpress.XtraEditors.SimpleButton();
			this.xtraTabPageExtendedSlabProperties = new DevExpress.XtraTab.XtraTabPage();
			this.slabData = new DevExpress.XtraTreeList.TreeList();
			this.slabPolygonsColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.slabPointX = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.slabPointY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.reposPointEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.reposNoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.contextMenuStripPanelDraw = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemDesc = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
			this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
			this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
			this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
			this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
			this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
			this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
			this.menuHelpItemLicenceProducts = new DevExpress.XtraBars.BarButtonItem();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControlVert)).BeginInit();
			this.splitContainerControlVert.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControlHorz1)).BeginInit();
			this.splitContainerControlHorz1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBuildingTree)).BeginInit();
			this.groupBuildingTree.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.buildingTree)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reposBuilding)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reposEQZone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reposNrOfFloors)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reposNormDependent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reposWind)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reposGridParams)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.normBoxGroup)).BeginInit();
			this.normBoxGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxNorm.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelDraw)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControlHorz2)).BeginInit();
			this.splitContainerControlHorz2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.floorTree)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reposFloorHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabFloor)).BeginInit();
			this.tabFloor.SuspendLayout();
			this.tabPageWalls.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControlWallProperties)).BeginInit();
			this.xtraTabControlWallProperties.SuspendLayout();
			this.xtraTabPageWallProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.allFloorsWallCheck.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.newWallGroup)).BeginInit();
			this.newWallGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.point2Group)).BeginInit();
			this.point2Group.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.newWallX2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.newWallY2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.point1Group)).BeginInit();
			this.point1Group.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.newWallX1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.newWallY1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.refPointWallsGroup)).BeginInit();
			this.refPointWallsGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.refPointWallsY.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.refPointWallsX.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.masonryGroup)).BeginInit();
			this.masonryGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.roofLoadDistrPanel)).BeginInit();
			this.roofLoadDistrPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.roofLoadDistrRadioManual.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.roofLoadDistrRadioAuto.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.treeListDistrRoofLoad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reposRoofLoadDistr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.roofLoadDistrCheckPercent.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.roofLoadDistrCheckLinear.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.listBoxMaterial)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wallTree)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reposWallsPointEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reposWallsNoEdit)).BeginInit();
			this.tabPageSupports.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSupportProperties)).BeginInit();
			this.xtraTabControlSupportProperties.SuspendLayout();
			this.xtraTabPageSupportProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.supportPropsGroup)).BeginInit();
			this.supportPropsGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.listBoxSupMaterial)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.allFloorsSupportCheck.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.newSupportGroup)).BeginInit();
			this.newSupportGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.newSupportY.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.newSupportX.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.refPointSupportGroup)).BeginInit();
			this.refPointSupportGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.refPointSupportY.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.refPointSupportX.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.supportData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reposSupportPointEdit)).BeginInit();
			this.tabPageSlabs.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSlabProperties)).BeginInit();
			this.xtraTabControlSlabProperties.SuspendLayout();
			this.xtraTabPageSlabProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.slabMaterialPanel)).BeginInit();
			this.slabMaterialPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.allFloorsSlabMaterialCheck.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.listBoxSlabMaterial)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.roofMaterialGroup)).BeginInit();
			this.roofMaterialGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.listBoxRoofMaterial)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.allFloorsSlabCheck.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.newPointSlabGroup)).BeginInit();
			this.newPointSlabGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.newPointSlabX.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.newPointSlabY.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.refPointSlabGroup)).BeginInit();
			this.refPointSlabGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.refPointSlabY.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.refPointSlabX.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bracedSlab.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.slabData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reposPointEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reposNoEdit)).BeginInit();
			this.contextMenuStripPanelDraw.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// defaultLookAndFeel
			// 
			this.defaultLookAndFeel.LookAndFeel.SkinName = "McSkin";
			// 
			// barManager
			// 
			this.barManager.AllowCustomization = false;
			this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mainMenu,
            this.zoomBar,
            this.mouseDrawBar,
            this.dbToolBar,
            this.bar3D});
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.Form = this;
			this.barManager.Images = this.barImages;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.menuDatei,
            this.menuDateiItemBeenden,
            this.menuZoom,
            this.menuZoomItemZoomIn,
            this.menuZoomItemZoomOut,
            this.menuZoomItemReset,
            this.menuCalc,
            this.menuCalcItemStart,
            this.singleFloorPlanCheck,
            this.menuDateiItemEinstellungen,
            this.menuDateiItemOpen,
            this.menuDateiItemSave,
            this.menuDateiItemSaveAs,
            this.menuDateiItemNew,
            this.menuHelp,
            this.menuHelpItemAbout,
            this.menuZoomItemBestFit,
            this.menuView,
            this.menuViewItemWallListVisible,
            this.menuViewItemZoomBarVisible,
            this.menuViewItemShowZoomBar,
            this.menuHelpItemHelp,
            this.mouseDrawActivator,
            this.mouseGrid,
            this.mouseGridActivator,
            this.snapAngle,
            this.menuViewItemShowMouseBar,
            this.angleLengthEdit,
            this.dbBarItemDBTool,
            this.menuViewItemSupportListVisible,
            this.menuViewItem3D,
            this.dbBarItemFEMesh,
            this.mouseMoveActivator,
            this.mouseMarkActivator,
            this.barButtonItemUndo,
            this.mouseBarCheckItemShowFloorUnder,
            this.menuDebug,
            this.menuDebugItemBatch,
            this.menuCalcItemGlobals,
            this.menuDebugItemNormDebug,
            this.dbBarItemResults,
            this.barButtonItemLicense,
            this.menuHelpItemLicenceProducts});
			this.barManager.MainMenu = this.mainMenu;
			this.barManager.MaxItemId = 65;
			this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2,
            this.repositoryItemTextEdit3});
			this.barManager.ShowFullMenus = true;
			this.barManager.ItemPress += new DevExpress.XtraBars.ItemClickEventHandler(this.barManager_ItemPress);
			this.barManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barManager_ItemClick);
			this.barManager.HighlightedLinkChanged += new DevExpress.XtraBars.HighlightedLinkChangedEventHandler(this.barManager_HighlightedLinkChanged);
			// 
			// mainMenu
			// 
			this.mainMenu.BarItemHorzIndent = 10;
			this.mainMenu.BarName = "Menu";
			this.mainMenu.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
			this.mainMenu.DockCol = 0;
			this.mainMenu.DockRow = 0;
			this.mainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.mainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuDatei),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuView),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, this.menuCalc, "", false, false, true, 0),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuHelp),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuDebug)});
			this.mainMenu.OptionsBar.AllowQuickCustomization = false;
			this.mainMenu.OptionsBar.DisableClose = true;
			this.mainMenu.OptionsBar.DisableCustomization = true;
			this.mainMenu.OptionsBar.DrawDragBorder = false;
			this.mainMenu.OptionsBar.MultiLine = true;
			this.mainMenu.OptionsBar.UseWholeRow = true;
			this.mainMenu.Text = "Main Menu";
			// 
			// menuDatei
			// 
			this.menuDatei.Caption = "&Datei";
			this.menuDatei.Id = 0;
			this.menuDatei.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuDateiItemNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuDateiItemOpen),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuDateiItemSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuDateiItemSaveAs),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuDateiItemEinstellungen, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuDateiItemBeenden, true)});
			this.menuDatei.Name = "menuDatei";
			// 
			// menuDateiItemNew
			// 
			this.menuDateiItemNew.Caption = "&Neu";
			this.menuDateiItemNew.Id = 16;
			this.menuDateiItemNew.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N));
			this.menuDateiItemNew.Name = "menuDateiItemNew";
			this.menuDateiItemNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuDateiItemNew_ItemClick);
			// 
			// menuDateiItemOpen
			// 
			this.menuDateiItemOpen.Caption = "Ö&ffnen...";
			this.menuDateiItemOpen.Id = 13;
			this.menuDateiItemOpen.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
			this.menuDateiItemOpen.Name = "menuDateiItemOpen";
			this.menuDateiItemOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuDateiItemOpen_ItemClick);
			// 
			// menuDateiItemSave
			// 
			this.menuDateiItemSave.Caption = "&Speichern";
			this.menuDateiItemSave.Id = 14;
			this.menuDateiItemSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
			this.menuDateiItemSave.Name = "menuDateiItemSave";
			this.menuDateiItemSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuDateiItemSave_ItemClick);
			// 
			// menuDateiItemSaveAs
			// 
			this.menuDateiItemSaveAs.Caption = "Speichern &unter...";
			this.menuDateiItemSaveAs.Id = 15;
			this.menuDateiItemSaveAs.Name = "menuDateiItemSaveAs";
			this.menuDateiItemSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuDateiItemSaveAs_ItemClick);
			// 
			// menuDateiItemEinstellungen
			// 
			this.menuDateiItemEinstellungen.Caption = "&Einstellungen...";
			this.menuDateiItemEinstellungen.Id = 12;
			this.menuDateiItemEinstellungen.Name = "menuDateiItemEinstellungen";
			this.menuDateiItemEinstellungen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuDateiItemEinstellungen_ItemClick);
			// 
			// menuDateiItemBeenden
			// 
			this.menuDateiItemBeenden.Caption = "&Beenden";
			this.menuDateiItemBeenden.Id = 1;
			this.menuDateiItemBeenden.Name = "menuDateiItemBeenden";
			this.menuDateiItemBeenden.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuDateiItemBeenden_ItemClick);
			// 
			// menuView
			// 
			this.menuView.Caption = "&Ansicht";
			this.menuView.Id = 20;
			this.menuView.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuZoom),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuViewItemShowZoomBar),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuViewItemShowMouseBar),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuViewItemWallListVisible, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuViewItemSupportListVisible)});
			this.menuView.Name = "menuView";
			// 
			// menuZoom
			// 
			this.menuZoom.Caption = "&Zoom";
			this.menuZoom.Id = 2;
			this.menuZoom.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuZoomItemZoomIn),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuZoomItemZoomOut),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuZoomItemReset),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuZoomItemBestFit)});
			this.menuZoom.Name = "menuZoom";
			// 
			// menuZoomItemZoomIn
			// 
			this.menuZoomItemZoomIn.Caption = "Ver&größern";
			this.menuZoomItemZoomIn.Id = 3;
			this.menuZoomItemZoomIn.ImageIndex = 1;
			this.menuZoomItemZoomIn.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Oemplus));
			this.menuZoomItemZoomIn.Name = "menuZoomItemZoomIn";
			this.menuZoomItemZoomIn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuZoomItemZoomIn_ItemClick);
			// 
			// menuZoomItemZoomOut
			// 
			this.menuZoomItemZoomOut.Caption = "Ver&kleinern";
			this.menuZoomItemZoomOut.Id = 4;
			this.menuZoomItemZoomOut.ImageIndex = 2;
			this.menuZoomItemZoomOut.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.OemMinus));
			this.menuZoomItemZoomOut.Name = "menuZoomItemZoomOut";
			this.menuZoomItemZoomOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuZoomItemZoomOut_ItemClick);
			// 
			// menuZoomItemReset
			// 
			this.menuZoomItemReset.Caption = "Zurücksetzen";
			this.menuZoomItemReset.Id = 5;
			this.menuZoomItemReset.ImageIndex = 0;
			this.menuZoomItemReset.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D0));
			this.menuZoomItemReset.Name = "menuZoomItemReset";
			this.menuZoomItemReset.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.menuZoomItemReset.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuZoomItemReset_ItemClick);
			// 
			// menuZoomItemBestFit
			// 
			this.menuZoomItemBestFit.Caption = "BestFit";
			this.menuZoomItemBestFit.Id = 19;
			this.menuZoomItemBestFit.ImageIndex = 3;
			this.menuZoomItemBestFit.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F));
			this.menuZoomItemBestFit.Name = "menuZoomItemBestFit";
			this.menuZoomItemBestFit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.menuZoomItemBestFit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuZoomItemBestFit_ItemClick);
			// 
			// menuViewItemShowZoomBar
			// 
			this.menuViewItemShowZoomBar.Caption = "Zoom Toolbar anzeigen";
			this.menuViewItemShowZoomBar.Id = 23;
			this.menuViewItemShowZoomBar.Name = "menuViewItemShowZoomBar";
			this.menuViewItemShowZoomBar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuViewItemShowZoomBar_ItemClick);
			// 
			// menuViewItemShowMouseBar
			// 
			this.menuViewItemShowMouseBar.Caption = "Maus Toolbar anzeigen";
			this.menuViewItemShowMouseBar.Id = 32;
			this.menuViewItemShowMouseBar.Name = "menuViewItemShowMouseBar";
			this.menuViewItemShowMouseBar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuViewItemShowMouseBar_ItemClick);
			// 
			// menuViewItemWallListVisible
			// 
			this.menuViewItemWallListVisible.Caption = "Wandkoordinatenfenster";
			this.menuViewItemWallListVisible.Checked = true;
			this.menuViewItemWallListVisible.Id = 21;
			this.menuViewItemWallListVisible.Name = "menuViewItemWallListVisible";
			this.menuViewItemWallListVisible.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.menuViewItemWallListVisible_CheckedChanged);
			// 
			// menuViewItemSupportListVisible
			// 
			this.menuViewItemSupportListVisible.Caption = "Stützenkoordinatenfenster";
			this.menuViewItemSupportListVisible.Id = 47;
			this.menuViewItemSupportListVisible.Name = "menuViewItemSupportListVisible";
			this.menuViewItemSupportListVisible.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.menuViewItemSupportListVisible_CheckedChanged);
			// 
			// menuCalc
			// 
			this.menuCalc.Caption = "&Nachweis";
			this.menuCalc.Id = 8;
			this.menuCalc.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.singleFloorPlanCheck),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuCalcItemGlobals),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuCalcItemStart, true)});
			this.menuCalc.Name = "menuCalc";
			// 
			// singleFloorPlanCheck
			// 
			this.singleFloorPlanCheck.Caption = "Alle Stockwerke &gleich";
			this.singleFloorPlanCheck.Checked = true;
			this.singleFloorPlanCheck.Id = 10;
			this.singleFloorPlanCheck.Name = "singleFloorPlanCheck";
			this.singleFloorPlanCheck.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.singleFloorPlanCheck.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.singleFloorPlanCheck_CheckedChanged);
			// 
			// menuCalcItemGlobals
			// 
			this.menuCalcItemGlobals.Caption = "Nachweiseinstellungen";
			this.menuCalcItemGlobals.Id = 60;
			this.menuCalcItemGlobals.Name = "menuCalcItemGlobals";
			this.menuCalcItemGlobals.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCalcItemGlobals_ItemClick);
			// 
			// menuCalcItemStart
			// 
			this.menuCalcItemStart.Caption = "&Nachweis starten";
			this.menuCalcItemStart.Id = 9;
			this.menuCalcItemStart.Name = "menuCalcItemStart";
			this.menuCalcItemStart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCalcItemStart_ItemClick);
			// 
			// menuHelp
			// 
			this.menuHelp.Caption = "&?";
			this.menuHelp.Id = 17;
			this.menuHelp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuHelpItemHelp),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuHelpItemLicenceProducts, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLicense, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuHelpItemAbout)});
			this.menuHelp.Name = "menuHelp";
			// 
			// menuHelpItemHelp
			// 
			this.menuHelpItemHelp.Caption = "&Hilfe";
			this.menuHelpItemHelp.Id = 24;
			this.menuHelpItemHelp.Name = "menuHelpItemHelp";
			this.menuHelpItemHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuHelpItemHelp_ItemClick);
			// 
			// barButtonItemLicense
			// 
			this.barButtonItemLicense.Caption = "Lizenzinfo";
			this.barButtonItemLicense.Id = 63;
			this.barButtonItemLicense.Name = "barButtonItemLicense";
			this.barButtonItemLicense.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLicense_ItemClick);
			// 
			// menuHelpItemAbout
			// 
			this.menuHelpItemAbout.Caption = "&Über...";
			this.menuHelpItemAbout.Id = 18;
			this.menuHelpItemAbout.Name = "menuHelpItemAbout";
			this.menuHelpItemAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuHelpItemAbout_ItemClick);
			// 
			// menuDebug
			// 
			this.menuDebug.Caption = "Debug";
			this.menuDebug.Id = 58;
			this.menuDebug.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuDebugItemBatch),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuDebugItemNormDebug)});
			this.menuDebug.Name = "menuDebug";
			// 
			// menuDebugItemBatch
			// 
			this.menuDebugItemBatch.Caption = "Batch Modus";
			this.menuDebugItemBatch.Id = 59;
			this.menuDebugItemBatch.Name = "menuDebugItemBatch";
			this.menuDebugItemBatch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuDebugItemBatch_ItemClick);

			this.menuDebugItemNormDebug.Caption = "Norm debug mode";
			this.menuDebugItemNormDebug.Id = 61;
			this.menuDebugItemNormDebug.Name = "menuDebugItemNormDebug";
			this.menuDebugItemNormDebug.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuDebugItemMeshTest_ItemClick);
			// 
			// zoomBar
			// 
			this.zoomBar.BarName = "Zoom";
			this.zoomBar.DockCol = 1;
			this.zoomBar.DockRow = 1;
			this.zoomBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.zoomBar.FloatLocation = new System.Drawing.Point(338, 208);
			this.zoomBar.FloatSize = new System.Drawing.Size(201, 41);
			this.zoomBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuZoomItemZoomIn),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuZoomItemZoomOut),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuZoomItemReset),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuZoomItemBestFit)});
			this.zoomBar.Offset = 266;
			this.zoomBar.OptionsBar.AllowQuickCustomization = false;
			this.zoomBar.OptionsBar.DisableCustomization = true;
			this.zoomBar.Text = "Grundriss Zoom";
			// 
			// mouseDrawBar
			// 
			this.mouseDrawBar.BarItemHorzIndent = 5;
			this.mouseDrawBar.BarName = "mouseDraw";
			this.mouseDrawBar.DockCol = 3;
			this.mouseDrawBar.DockRow = 1;
			this.mouseDrawBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.mouseDrawBar.FloatLocation = new System.Drawing.Point(595, 235);
			this.mouseDrawBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUndo),
            new DevExpress.XtraBars.LinkPersistInfo(this.mouseBarCheckItemShowFloorUnder),
            new DevExpress.XtraBars.LinkPersistInfo(this.mouseMarkActivator, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mouseMoveActivator),
            new DevExpress.XtraBars.LinkPersistInfo(this.mouseDrawActivator),
            new DevExpress.XtraBars.LinkPersistInfo(this.mouseGridActivator, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.mouseGrid, "", false, true, true, 63),
            new DevExpress.XtraBars.LinkPersistInfo(this.snapAngle, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.angleLengthEdit)});
			this.mouseDrawBar.Offset = 334;
			this.mouseDrawBar.OptionsBar.AllowQuickCustomization = false;
			this.mouseDrawBar.OptionsBar.DisableCustomization = true;
			this.mouseDrawBar.Text = "Maussteuerung";
			// 
			// barButtonItemUndo
			// 
			this.barButtonItemUndo.Enabled = false;
			this.barButtonItemUndo.Id = 54;
			this.barButtonItemUndo.ImageIndex = 12;
			this.barButtonItemUndo.Name = "barButtonItemUndo";
			toolTipItem53.Text = "Einen Schritt rückgängig machen";
			superToolTip53.Items.Add(toolTipItem53);
			this.barButtonItemUndo.SuperTip = superToolTip53;
			this.barButtonItemUndo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUndo_ItemClick);
			// 
			// mouseBarCheckItemShowFloorUnder
			// 
			this.mouseBarCheckItemShowFloorUnder.Caption = "Unteres Stockwerk einblenden";
			this.mouseBarCheckItemShowFloorUnder.Id = 56;
			this.mouseBarCheckItemShowFloorUnder.ImageIndex = 13;
			this.mouseBarCheckItemShowFloorUnder.Name = "mouseBarCheckItemShowFloorUnder";
			toolTipItem54.Text = "Unteres Stockwerk einblenden";
			superToolTip54.Items.Add(toolTipItem54);
			this.mouseBarCheckItemShowFloorUnder.SuperTip = superToolTip54;
			this.mouseBarCheckItemShowFloorUnder.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.mouseBarCheckItemShowFloorUnder.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.mouseBarCheckItemShowFloorUnder_CheckedChanged);
			// 
			// mouseMarkActivator
			// 
			this.mouseMarkActivator.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.mouseMarkActivator.Caption = "Markieren";
			this.mouseMarkActivator.Down = true;
			this.mouseMarkActivator.GroupIndex = 1;
			this.mouseMarkActivator.Id = 53;
			this.mouseMarkActivator.ImageIndex = 8;
			this.mouseMarkActivator.Name = "mouseMarkActivator";
			toolTipItem55.Text = "Auswahlmodus aktivieren";
			superToolTip55.Items.Add(toolTipItem55);
			this.mouseMarkActivator.SuperTip = superToolTip55;
			this.mouseMarkActivator.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.mouseMarkActivator_DownChanged);
			// 
			// mouseMoveActivator
			// 
			this.mouseMoveActivator.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.mouseMoveActivator.Caption = "Zoom";
			this.mouseMoveActivator.GroupIndex = 1;
			this.mouseMoveActivator.Id = 52;
			this.mouseMoveActivator.ImageIndex = 9;
			this.mouseMoveActivator.Name = "mouseMoveActivator";
			toolTipItem56.Text = "Verschiebe- und Zoommodus aktivieren";
			superToolTip56.Items.Add(toolTipItem56);
			this.mouseMoveActivator.SuperTip = superToolTip56;
			this.mouseMoveActivator.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.mouseMoveActivator_DownChanged);
			// 
			// mouseDrawActivator
			// 
			this.mouseDrawActivator.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.mouseDrawActivator.Caption = "Mauseingabe";
			this.mouseDrawActivator.GroupIndex = 1;
			this.mouseDrawActivator.Id = 25;
			this.mouseDrawActivator.ImageIndex = 10;
			this.mouseDrawActivator.Name = "mouseDrawActivator";
			toolTipItem57.Text = "Zeichenmodus aktivieren";
			superToolTip57.Items.Add(toolTipItem57);
			this.mouseDrawActivator.SuperTip = superToolTip57;
			this.mouseDrawActivator.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.mouseDrawActivator_DownChanged);
			// 
			// mouseGridActivator
			// 
			this.mouseGridActivator.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.mouseGridActivator.Caption = "Raster aktivieren:";
			this.mouseGridActivator.Id = 28;
			this.mouseGridActivator.ImageIndex = 11;
			this.mouseGridActivator.Name = "mouseGridActivator";
			toolTipItem58.Text = "Raster aktivieren";
			superToolTip58.Items.Add(toolTipItem58);
			this.mouseGridActivator.SuperTip = superToolTip58;
			this.mouseGridActivator.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.mouseGridActivator_DownChanged);
			// 
			// mouseGrid
			// 
			this.mouseGrid.Caption = "Rastergröße:";
			this.mouseGrid.Edit = this.repositoryItemTextEdit1;
			this.mouseGrid.Id = 27;
			this.mouseGrid.Name = "mouseGrid";
			this.mouseGrid.EditValueChanged += new System.EventHandler(this.mouseGrid_EditValueChanged);
			// 
			// repositoryItemTextEdit1
			// 
			this.repositoryItemTextEdit1.Appearance.Options.UseTextOptions = true;
			this.repositoryItemTextEdit1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.repositoryItemTextEdit1.AppearanceDisabled.Options.UseTextOptions = true;
			this.repositoryItemTextEdit1.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.repositoryItemTextEdit1.AppearanceFocused.Options.UseTextOptions = true;
			this.repositoryItemTextEdit1.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.repositoryItemTextEdit1.AutoHeight = false;
			this.repositoryItemTextEdit1.DisplayFormat.FormatString = "{0:n1} cm";
			this.repositoryItemTextEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.repositoryItemTextEdit1.EditFormat.FormatString = "{0:n1} cm";
			this.repositoryItemTextEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
			// 
			// snapAngle
			// 
			this.snapAngle.Caption = "Fang-Winkel [°] (Strg):";
			this.snapAngle.Edit = this.repositoryItemTextEdit2;
			this.snapAngle.Id = 31;
			this.snapAngle.Name = "snapAngle";
			this.snapAngle.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
			this.snapAngle.EditValueChanged += new System.EventHandler(this.snapAngle_EditValueChanged);
			// 
			// repositoryItemTextEdit2
			// 
			this.repositoryItemTextEdit2.Appearance.Options.UseTextOptions = true;
			this.repositoryItemTextEdit2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.repositoryItemTextEdit2.AppearanceDisabled.Options.UseTextOptions = true;
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();
		}
	}
}
