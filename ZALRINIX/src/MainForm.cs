/*
 * MainForm's batch entry points, the FE test run and the interactive drawing panel for walls,
 * supports and slab points of one floor. Batch code loads a building file, checks plausibility for
 * the chosen plan mode, lets the norm calculate, and exports a PDF report or a text result named
 * after the date, the file and the norm. Drawing code maps mouse pixels to drawing coordinates
 * through the inverted panel matrix, snaps them to grid and angle, and hit-tests elements of
 * building.floors[curFloor]. Shared flags are set on MouseDown, updated on MouseMove and acted on
 * by MouseUp or MouseClick, which take undo steps, set needSave and repaint through Invalidate.
 */
namespace ZALRINIX {
    using DevExpress.LookAndFeel;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraBars;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraPrinting.BarCode;
    using DevExpress.XtraReports.UI;
    using ZALRINIX.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;
    using System.Text;
    using System.Security.Cryptography;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraTab;

    public partial class MainForm : XtraForm {
        /// <summary>
        /// Pixels per drawing unit are zoom * scale: BestFit divides its pixel fit by scale, and
        /// IsNear and WallAt turn 5 pixels into 5 / (zoom * scale) drawing units, so at zoom 1 one
        /// unit is half a pixel.
        /// </summary>
        private const float scale = 0.5f;
        private const int maxWallNumber = 100;

        /// <summary>
        /// Zoom in and out multiply or divide by zoomFactor and clamp to [minZoom, maxZoom], so
        /// from 1 the steps go 1.5, 2.25, 3.375; BestFit clamps its result to the same range.
        /// </summary>
        private const float minZoom = 0.02f;

        private const float maxZoom = 2000.0f;
        private const float zoomFactor = 1.5f;

        /// <summary>
        /// True from the first click of a wall in draw mode until the second click, Escape, or
        /// leaving draw mode; while it is set the cursor is clipped to the panel and MouseMove
        /// tracks the end point.
        /// </summary>
        private bool addingWall;
        /// <summary>
        /// Drag flags set by panelDraw_MouseDown and read by panelDraw_MouseUp, which acts on the
        /// first true one in the order move, point move, rectangle; MouseUp and MouseLeave clear
        /// them all.
        /// </summary>
        private bool drawSelectRectangle;
        private bool drawPointMoveLine;
        private bool drawSelectionMove;

        /// <summary>
        /// moveBuilding marks a press on a wall or support in move mode; drawBuildingMove becomes
        /// true only once the mouse moves with the left button held, so a press and release without
        /// movement moves nothing.
        /// </summary>
        private bool moveBuilding;
        private bool drawBuildingMove;

        private bool isUpdating;

        // Snap Angle Check
        private double snapAngleLength;
        /// <summary>
        /// Follows the Ctrl key through KeyDown and KeyUp; SnapMouse applies the angle snap only
        /// while it is true, and snapAngleLength above is its length step, 0 meaning lengths are
        /// not stepped.
        /// </summary>
        private bool snapAngleCheck;


        private Norm norm;

        private Building building;
        /// <summary>
        /// Index into building.floors of the shown floor; hit tests, drags, point moves and best
        /// fit work on building.floors[curFloor] alone, only the whole-plan move touches every
        /// floor.
        /// </summary>
        private int curFloor;

        private string dataFile;

        /// <summary>
        /// Holds the report generated by the last successful batchCalc.
        /// </summary>
        private Report output;

        /// <summary>
        /// Set after each change made from the drawing panel, such as a move or a point move.
        /// </summary>
        private bool needSave;

        /// <summary>
        /// The two coordinate list windows; the view menu check items show and hide these instances
        /// rather than creating new ones.
        /// </summary>
        private WallDialog wallDlg;
        private SupportDialog supDlg;

        /// <summary>
        /// True only while the batch dialog is open; menuDebugItemBatch_ItemClick resets it in
        /// finally, also when the dialog throws.
        /// </summary>
        private bool batchMode;

        private static bool internalFloorTreeUpdate = false;
        private bool internalWallTreeUpdate = false;
        private bool internalTreeListRoofDistrUpdate = false;

        /// <summary>
        /// Handed to the norm as KeyFile before a batch calculation writes its switches.
        /// </summary>
        private ZalrinixKeyFile mkf;

        private bool allowSave;
        private bool allowSettings;
        private bool allowDebug;
        private bool allowToolBar;

        private System.ComponentModel.IContainer components;
        private DefaultLookAndFeel defaultLookAndFeel;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private Bar mainMenu;
        private BarSubItem menuDatei;
        private BarButtonItem menuDateiItemBeenden;
        private BarSubItem menuZoom;
        private BarButtonItem menuZoomItemZoomIn;
        private BarButtonItem menuZoomItemZoomOut;
        private BarButtonItem menuZoomItemReset;
        private BarSubItem menuCalc;
        private BarButtonItem menuCalcItemStart;
        private BarCheckItem singleFloorPlanCheck;
        private BarButtonItem menuDateiItemEinstellungen;
        private BarButtonItem menuDateiItemOpen;
        private BarButtonItem menuDateiItemSave;
        private BarButtonItem menuDateiItemSaveAs;
        private BarButtonItem menuDateiItemNew;
        private Bar zoomBar;
        private System.Windows.Forms.ImageList barImages;
        private BarSubItem menuHelp;
        private BarButtonItem menuHelpItemAbout;
        private DevExpress.Utils.ToolTipController toolTipController;
        private SplitContainerControl splitContainerControlVert;
        private SplitContainerControl splitContainerControlHorz1;
        private SplitContainerControl splitContainerControlHorz2;
        private TreeList buildingTree;
        private TreeListColumn buildingProps;
        private TreeListColumn buildingValues;
        private RepositoryItemButtonEdit reposBuilding;
        private RepositoryItemButtonEdit reposEQZone;
        private RepositoryItemTextEdit reposFloorHeight;
        private PanelControl panelDraw;
        /// <summary>
        /// The handlers choose their behaviour by SelectedTabPage.Text being "Wandscheiben",
        /// "Stützen" or "Decke", so the captions of these tab pages and the strings in the code
        /// must stay equal; any other caption makes those switches do nothing.
        /// </summary>
        private XtraTabControl tabFloor;
        private XtraTabPage tabPageWalls;
        private XtraTabPage tabPageSlabs;
        private SimpleButton addHole;
        private TreeList slabData;
        private TreeListColumn slabPolygonsColumn;
        private TreeListColumn slabPointX;
        private TreeListColumn slabPointY;
        private RepositoryItemTextEdit reposPointEdit;
        private RepositoryItemButtonEdit reposNoEdit;
        private TreeList floorTree;
        private TreeListColumn floorName;
        private TreeListColumn floorHeight;
        private BarButtonItem menuZoomItemBestFit;
        private RepositoryItemButtonEdit reposNrOfFloors;
        private BarSubItem menuView;
        private BarCheckItem menuViewItemWallListVisible;
        private BarCheckItem menuViewItemZoomBarVisible;
        private BarButtonItem menuViewItemShowZoomBar;
        private BarButtonItem menuHelpItemHelp;
        private RepositoryItemButtonEdit reposNormDependent;
        private TreeListColumn btElemsIndex;
        private ComboBoxEdit comboBoxNorm;
        private GroupControl groupBuildingTree;
        private GroupControl normBoxGroup;
        private TreeList wallTree;
        private TreeListColumn wallColumn;
        private TreeListColumn wallPointX;
        private TreeListColumn wallPointY;
        private RepositoryItemTextEdit reposWallsPointEdit;
        private RepositoryItemButtonEdit reposWallsNoEdit;
        private Bar mouseDrawBar;
        /// <summary>
        /// Mouse bar mode buttons: MouseDown returns at once while draw mode is down, move mode is
        /// tested next, and the mark handling runs in the remaining case.
        /// </summary>
        private BarButtonItem mouseDrawActivator;
        /// <summary>
        /// Its edit value becomes gridSize through mouseGrid_EditValueChanged; mouseGridActivator
        /// decides whether snapping to that grid applies at all.
        /// </summary>
        private BarEditItem mouseGrid;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private BarButtonItem mouseGridActivator;
        private BarEditItem snapAngle;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private BarButtonItem menuViewItemShowMouseBar;
        private BarEditItem angleLengthEdit;
        private RepositoryItemTextEdit repositoryItemTextEdit3;
        private Bar dbToolBar;
        private BarButtonItem dbBarItemDBTool;
        private XtraTabPage tabPageSupports;
        private TreeList supportData;
        private TreeListColumn supportColumn;
        private TreeListColumn supportPointX;
        private TreeListColumn supportPointY;
        private SimpleButton deleteSupport;
        private RepositoryItemTextEdit reposSupportPointEdit;
        private BarCheckItem menuViewItemSupportListVisible;
        private BarButtonItem menuViewItem3D;
        private Bar bar3D;
        private BarButtonItem dbBarItemFEMesh;
        private RepositoryItemButtonEdit reposWind;
        private System.Windows.Forms.HelpProvider helpProvider;
        /// <summary>
        /// Shown by a right click on the panel only when walls or supports are marked on their tab;
        /// its caption line tells which kind.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPanelDraw;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDesc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private BarButtonItem mouseMarkActivator;
        private BarButtonItem mouseMoveActivator;
        private LabelControl labelControl15;
        private TextEdit textEdit1;
        private TextEdit textEdit2;
        private LabelControl labelControl16;
        private LabelControl labelControl17;
        private LabelControl labelControl18;
        private LabelControl labelControl19;
        private LabelControl labelControl20;
        private TextEdit textEdit3;
        private LabelControl labelControl21;
        private LabelControl labelControl22;
        private TextEdit textEdit4;
        private BarButtonItem barButtonItemUndo;
        private RepositoryItemButtonEdit reposGridParams;
        private BarCheckItem mouseBarCheckItemShowFloorUnder;
        private BarSubItem menuDebug;
        private BarButtonItem menuDebugItemBatch;
        private BarButtonItem menuCalcItemGlobals;
        private BarButtonItem menuDebugItemNormDebug;
        private XtraTabControl xtraTabControlWallProperties;
        private XtraTabPage xtraTabPageWallProperties;
        private XtraTabPage xtraTabPageExtendedWallProperties;
        private CheckEdit allFloorsWallCheck;
        private GroupControl newWallGroup;
        private PanelControl point2Group;
        private TextEdit newWallX2;
        private TextEdit newWallY2;
        private LabelControl labelControl9;
        private LabelControl nWLY2;
        private LabelControl labelControl10;
        private LabelControl nWLX2;
        private PanelControl point1Group;
        private LabelControl nWLX1;
        private TextEdit newWallX1;
        private TextEdit newWallY1;
        private LabelControl nWLY1;
        private LabelControl labelControl8;
        private LabelControl labelControl7;
        private SimpleButton newWall;
        private GroupControl refPointWallsGroup;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private ToggleButton refPointWallsRadioAuto;
        private ToggleButton refPointWallsRadioFix;
        private LabelControl rPWLX;
        private LabelControl rPWLY;
        private TextEdit refPointWallsY;
        private TextEdit refPointWallsX;
        private ToggleButton relCoordsWalls;
        private SimpleButton deleteWall;
        private GroupControl masonryGroup;
        private PanelControl roofLoadDistrPanel;
        private CheckEdit roofLoadDistrRadioManual;
        private CheckEdit roofLoadDistrRadioAuto;
        private TreeList treeListDistrRoofLoad;
        private TreeListColumn columnRoofLoadPercent;
        private RepositoryItemSpinEdit reposRoofLoadDistr;
        private TreeListColumn columnRoofLoadLinear;
        private System.Windows.Forms.Label label2;
        private CheckEdit roofLoadDistrCheckPercent;
        private CheckEdit roofLoadDistrCheckLinear;
        private SimpleButton editMaterials;
        private ListBoxControl listBoxMaterial;
        private System.Windows.Forms.Label label20;
        private XtraTabControl xtraTabControlSupportProperties;
        private XtraTabPage xtraTabPageSupportProperties;
        private GroupControl supportPropsGroup;
        private SimpleButton editMaterialsSup;
        private ListBoxControl listBoxSupMaterial;
        private System.Windows.Forms.Label label1;
        private CheckEdit allFloorsSupportCheck;
        private GroupControl newSupportGroup;
        private PanelControl panelControl1;
        private LabelControl labelControl12;
        private LabelControl nSuLX;
        private TextEdit newSupportY;
        private LabelControl nSuLY;
        private LabelControl labelControl14;
        private TextEdit newSupportX;
        private SimpleButton addSupport;
        private ToggleButton relCoordsSupport;
        private GroupControl refPointSupportGroup;
        private LabelControl labelControl11;
        private LabelControl labelControl13;
        private ToggleButton refPointSupportRadioAuto;
        private ToggleButton refPointSupportRadioFix;
        private LabelControl rPSuLX;
        private LabelControl rPSuLY;
        private TextEdit refPointSupportY;
        private TextEdit refPointSupportX;
        private XtraTabPage xtraTabPageExtendedSupportProperties;
        private XtraTabControl xtraTabControlSlabProperties;
        private XtraTabPage xtraTabPageSlabProperties;
        private GroupControl groupControl1;
        private PanelControl slabMaterialPanel;
        private SimpleButton editMaterialsSlab;
        private CheckEdit allFloorsSlabMaterialCheck;
        private ListBoxControl listBoxSlabMaterial;
        private System.Windows.Forms.Label label3;
        private GroupControl roofMaterialGroup;
        private SimpleButton editMaterialsRoof;
        private SimpleButton floorInfo;
        private System.Windows.Forms.Label label5;
        private ListBoxControl listBoxRoofMaterial;
        private CheckEdit allFloorsSlabCheck;
        private GroupControl newPointSlabGroup;
        private PanelControl panelControl2;
        private LabelControl labelControl4;
        private LabelControl nPSLX;
        private LabelControl labelControl3;
        private TextEdit newPointSlabX;
        private TextEdit newPointSlabY;
        private LabelControl nPSLY;
        private SimpleButton addPoint;
        private GroupControl refPointSlabGroup;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private ToggleButton refPointSlabRadioAuto;
        private ToggleButton refPointSlabRadioFix;
        private LabelControl rPSLX;
        private LabelControl rPSLY;
        private TextEdit refPointSlabY;
        private TextEdit refPointSlabX;
        private ToggleButton relCoordsSlab;
        private CheckEdit bracedSlab;
        private SimpleButton deleteElement;
        private XtraTabPage xtraTabPageExtendedSlabProperties;
        private BarButtonItem dbBarItemResults;
        private BarButtonItem barButtonItemLicense;
        private BarButtonItem menuHelpItemLicenceProducts;

        #region Batch-Mode
        /// <summary>
        /// batchMode is true for exactly as long as the modal BatchDialog runs, so code called from
        /// the dialog can tell a batch run from interactive use.
        /// </summary>
        private void menuDebugItemBatch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            try {
                batchMode = true;
                BatchDialog dlg = new BatchDialog(this);
                dlg.ShowDialog();
            } catch (Exception) {
            } finally {
                batchMode = false;
            }
        }

        /// <summary>
        /// loadBuilding gets true and b by reference, and the value b has afterwards is the result;
        /// msg carries the loader's messages back to the caller, and any exception gives false.
        /// </summary>
        public bool batchLoad(string filename, ref string msg) {
            try {
                bool b = true;
                loadBuilding(filename, true, ref b, ref msg);
                return b;
            } catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Checks plausibility for the current single- or multi-floor-plan mode before calculating.
        /// Only CheckPassed and MinorFlaw go on to the calculation; every other state,
        /// including unknown ones, ends the run without a report. The mode follows the
        /// singleFloorPlanCheck menu state, not the file.
        /// </summary>
        public BatchCalcState batchCalc(string outdir, string filename) {
            try {
                string msg;
                // The singleFloorPlanCheck menu state picks the test; both switches map states the
                // same way: NoCalc gives NotNeeded, the flaw states and any unlisted one give
                // NotPossible, and only the two passing states fall through.
                if (singleFloorPlanCheck.Checked) {
                    msg = "";
                    switch (building.SingleFPMode_isPlausible(ref msg)) {
                        case Building.PlausibilityState.MinorFlaw:
                            break;
                        case Building.PlausibilityState.CheckPassed:
                            break;
                        case Building.PlausibilityState.NoCalc:
                            return BatchCalcState.NotNeeded;
                        case Building.PlausibilityState.SevereFlaw:
                            return BatchCalcState.NotPossible;
                        case Building.PlausibilityState.CriticalFlaw:
                            return BatchCalcState.NotPossible;
                        default:
                            return BatchCalcState.NotPossible;
                    }
                } else {
                    msg = "";
                    switch (building.MultiFPMode_isPlausible(ref msg)) {
                        case Building.PlausibilityState.MinorFlaw:
                            break;
                        case Building.PlausibilityState.CheckPassed:
                            break;
                        case Building.PlausibilityState.NoCalc:
                            return BatchCalcState.NotNeeded;
                        case Building.PlausibilityState.SevereFlaw:
                            return BatchCalcState.NotPossible;
                        case Building.PlausibilityState.CriticalFlaw:
                            return BatchCalcState.NotPossible;
                        default:
                            return BatchCalcState.NotPossible;
                    }
                }

                // Calc building
                norm.KeyFile = mkf;
                // The key file is set on the norm before its switches are written and the
                // calculation starts.
                norm.writeSwitches();
                object result = null;
                // doBatchCalc fills result, which goes unchanged into generateReport; a false
                // return gives Failed and writes no file.
                if (norm.doBatchCalc(building, ref result, options) == true) {
                    output = norm.generateReport(building, options, result);
                    // CreateDocument builds the pages first, so the bookmark title and the PDF
                    // export work on a finished document.
                    output.CreateDocument();
                    output.PrintingSystem.Document.Bookmark = "ZALRINIX Bericht";

                    // Prefix of the year, the two-digit month and day and a dash, giving names
                    // like yyyy_MM_dd-Haus - <norm Description>.pdf for a file named Haus with any
                    // extension; a trailing backslash in outdir yields a doubled one.
                    string date = DateTime.Now.Year.ToString() + "_" + DateTime.Now.Month.ToString("00") + "_" + DateTime.Now.Day.ToString("00") + "-";
                    string exportFile = outdir + "\\" + date + Path.GetFileNameWithoutExtension(filename) + " - " + norm.Description + ".pdf";

                    output.ExportToPdf(exportFile);

                    return BatchCalcState.Ok;
                } else
                    return BatchCalcState.Failed;
            } catch (Exception e) {
                // "The method or operation is not implemented." is the default message of
                // NotImplementedException, so a norm that throws it is reported as NotImplemented;
                // a changed message would turn it into Exception.
                if (e.Message == "The method or operation is not implemented.")
                    return BatchCalcState.NotImplemented;
                else
                    return BatchCalcState.Exception;
            }
        }

        /// <summary>
        /// Writes the norm's text results under the same name pattern as batchCalc's PDF but with
        /// .txt; File.WriteAllText replaces an existing file of that name, and any failure gives
        /// false.
        /// </summary>
        public bool batchSave(string outdir, string filename) {
            try {
                string date = DateTime.Now.Year.ToString() + "_" + DateTime.Now.Month.ToString("00") + "_" + DateTime.Now.Day.ToString("00") + "-";
                string exportFile = outdir + "\\" + date + Path.GetFileNameWithoutExtension(filename) + " - " + norm.Description + ".txt";
                string textOutput = "";
                norm.getTextResults(building, ref textOutput);
                File.WriteAllText(exportFile, textOutput);
                return true;
            } catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Reads only the head of a building file: an Int32 and then the norm name as a
        /// length-prefixed Unicode string, which is what BinaryReader.ReadString expects; the
        /// stream is closed by the using block.
        /// </summary>
        public string batchGetNormName(string filename) {
            string normName = "";
            using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read)) {
                BinaryReader br = new BinaryReader(fs, Encoding.Unicode);
                int version = br.ReadInt32();
                normName = br.ReadString();
            }
            return normName;
        }

        /// <summary>
        /// Returns a new instance of the first entry of normTypes whose type name equals desc, so
        /// desc must be the class name, not a display text; null when none matches.
        /// </summary>
        public Norm batchGetNorm(string desc) {
            foreach (KeyValuePair<string, Type> kvp in normTypes) {
                if (kvp.Value.Name == desc) {
                    return (Norm)Activator.CreateInstance(kvp.Value);
                }
            }
            return null;
        }



        #endregion

        #region Debug
        /// <summary>
        /// Any exception of the norm's debug mode is shown as a message and goes no further.
        /// </summary>
        private void menuDebugItemMeshTest_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            try {
                norm.StartDebugMode(building);
            }
            catch (Exception batchError) {
                XtraMessageBox.Show(batchError.Message);
            }
        }

        /// <summary>
        /// FE-Netz: meshes the building with the chosen grid and wall piece length, runs the FE
        /// solver (files\bubrec.exe, its files in CalcTemp) and reads its results, then shows the
        /// mesh of the current floor when meshing worked; the messages are shown when a step fails.
        /// </summary>
        private void dbBarItemFEMesh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            // Cancelling the options dialog ends the run before anything is meshed.
            MeshFE_options dlg = new MeshFE_options();
            if (dlg.ShowDialog(this) != DialogResult.OK)
                return;
            // Every step writes to the same log through its lambda, so the message shown on
            // failure holds the whole run in order.
            StringBuilder log = new StringBuilder();
            PrepareMesh pm = new PrepareMesh(building, m => log.AppendLine(m));
            // float.Parse uses the current culture on the combo box texts and throws on a
            // non-number; nothing in this handler catches it.
            pm.netWidth = float.Parse((string)dlg.comboBoxNetwidth.SelectedItem);
            pm.maxWallSize = float.Parse((string)dlg.comboBoxWalllength.SelectedItem);
            pm.movePoints = dlg.checkBoxmovePoints.Checked;
            // Data is loaded and floors checked before GenerateMesh receives the prepared
            // building, and MeshInit must come before MeshBuilding.
            pm.LoadData();
            pm.CheckFloors();
            GenerateMesh gm = new GenerateMesh();
            gm.MeshInit(pm, m => log.AppendLine(m), false, "");
            gm.MeshBuilding();
            // ok stays true only while each step succeeds: meshing, the linear FE run and reading
            // fe.bub, then the eigen run and reading fe_eigen.bub.
            bool ok = gm.meshState == GenerateMesh.MeshState.Ok;
            if (ok) {
                string calcTemp = Application.StartupPath + "\\CalcTemp";
                // CreateDirectory does nothing when CalcTemp already exists, so repeated runs
                // reuse it.
                Directory.CreateDirectory(calcTemp);
                CalcFeMesh fe = new CalcFeMesh(gm, m => log.AppendLine(m));
                fe.startpath = Application.StartupPath;
                fe.bubpath = "\\files\\bubrec.exe";
                fe.CreateBBInputFile(false);
                fe.do_fe();
                MeshResults results = new MeshResults(m => log.AppendLine(m), gm);
                ok = fe.feState == CalcFeMesh.FeState.Ok && results.ReadLinearResults(calcTemp + "\\fe.bub");
                if (ok) {
                    results.GetRawResults();
                    results.GetRelevantResults();
                    // The second input file, written with true, feeds the eigen run, and only
                    // after the linear results have been read and reduced.
                    fe.CreateBBInputFile(true);
                    fe.do_fe_eigen();
                    ok = fe.feEigenState == CalcFeMesh.FeState.Ok && results.ReadNonLinearResults(calcTemp + "\\fe_eigen.bub");
                }
            }
            if (!ok)
                XtraMessageBox.Show(log.ToString(), "FE-Netz", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // The mesh window opens whenever meshing worked, even if a later FE step failed and
            // the log was shown.
            if (gm.meshState == GenerateMesh.MeshState.Ok)
                new MeshPaintForm(pm.preparedBuilding.floors[curFloor], gm).Show(this);
        }

        /// <summary>
        /// Ergebnisse: the norm's table of the results, where it has one.
        /// </summary>
        private void dbBarItemResults_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            // A norm without a result table returns null and the click does nothing.
            Form dlg = norm.GiveResultWindow(building);
            if (dlg != null)
                dlg.Show(this);
        }
        #endregion

        #region Zeichenfunktionen

        /// <summary>
        /// Inverting the panel matrix maps a pixel back to drawing coordinates; the same matrix
        /// forward is CoordsToPanelF, so the two are inverse to each other.
        /// </summary>
        private PointF BacktrackMouse(MouseEventArgs e) {
            Matrix m = givePanelDrawMatrix(true);
            m.Invert();
            PointF[] p = { new PointF(e.X, e.Y) };
            m.TransformPoints(p);
            return p[0];
        }


        /// <summary>
        /// Same mapping for stored panel points such as selRectStartPoint and selRectEndPoint.
        /// </summary>
        private PointF BacktrackMouse(PointF point) {
            Matrix m = givePanelDrawMatrix(true);
            m.Invert();
            PointF[] p = { point };
            m.TransformPoints(p);
            return p[0];
        }

        /// <summary>
        /// The cast to int drops the fraction of the drawing coordinates before transforming, so
        /// 12.7 is placed as 12; CoordsToPanelF keeps the fraction.
        /// </summary>
        private Point CoordsToPanel(PointF p) {
            Matrix m = givePanelDrawMatrix(true);
            Point[] t = { new Point((int)p.X, (int)p.Y) };
            m.TransformPoints(t);
            return t[0];
        }

        /// <summary>
        /// Used where a drawing point must become an exact panel point, as the fixed wall end in a
        /// point move.
        /// </summary>
        private PointF CoordsToPanelF(PointF p) {
            Matrix m = givePanelDrawMatrix(true);
            PointF[] t = { p };
            m.TransformPoints(t);
            return t[0];
        }

        /// <summary>
        /// A gridSize of 0 turns grid snapping off and returns the point unchanged. Example:
        /// gridSize 12.5 and X 40.3 give 40.3/12.5 = 3.22, which rounds to 3, so X becomes 37.5.
        /// The outer one-decimal round removes float noise from the product and keeps the point on
        /// the 0.1 resolution of entered coordinates, so on a grid of 0.25, 1.25 becomes 1.2.
        /// </summary>
        private PointF SnapCoordsToGrid(PointF p) {
            if (gridSize != 0) {
                float x = (float)Math.Round(Math.Round(p.X / gridSize) * gridSize, 1);
                float y = (float)Math.Round(Math.Round(p.Y / gridSize) * gridSize, 1);

                return new PointF(x, y);
            }
            return p;
        }


        /// <summary>
        /// Turns start→end into an angle in [0, 2π), the half-plane of end.Y below start taking the
        /// 2π - acos branch, and equal points getting 0. Example: start (0,0), end (10,1), snap
        /// 15°: the angle is about 5.7°, rounding 5.7/15 gives 0, the projected length is |10·1 +
        /// 1·0| = 10, and with a length step of 3 it becomes 9, so the result is (9,0).
        /// </summary>
        private PointF SnapCoordsToAngle(PointF start, PointF end) {
            double angle = 0;
            double length = Math.Sqrt(Math.Pow(end.X - start.X, 2) + Math.Pow(end.Y - start.Y, 2));
            if (start.Y != end.Y || start.X != end.X)
                if (end.Y - start.Y >= 0.0) angle = Math.Acos((end.X - start.X) / length);
                else angle = 2 * Math.PI - Math.Acos((end.X - start.X) / length);
            else angle = 0;
            // mouseSnapAngle is in degrees and is converted to radians; 0 leaves the angle as
            // measured.
            if (mouseSnapAngle != 0) angle = Math.Round(angle / (mouseSnapAngle / 180 * Math.PI)) * (mouseSnapAngle / 180 * Math.PI);
            // The length is the projection of the real vector on the snapped direction, not its
            // full length, so the end point slides onto the snapped ray; the absolute value keeps
            // it non-negative.
            length = Math.Abs((end.X - start.X) * Math.Cos(angle) + (end.Y - start.Y) * Math.Sin(angle));
            if (snapAngleLength != 0) length = Math.Round(length / snapAngleLength) * snapAngleLength;
            // Both offsets are rounded to one decimal to match the resolution of entered
            // coordinates.
            float x = start.X + (float)Math.Round(Math.Cos(angle) * length, 1);
            float y = start.Y + (float)Math.Round(Math.Sin(angle) * length, 1);
            return new PointF(x, y);
        }
        #endregion


        #region Eventhandler MainForm

        /// <summary>
        /// Each wheel notch zooms by one step through the same items as the menu, so clamping and
        /// repainting stay in one place.
        /// </summary>
        private void panelDraw_MouseWheel(object sender, MouseEventArgs e) {
            if (e.Delta > 0) menuZoomItemZoomIn.PerformClick();
            else menuZoomItemZoomOut.PerformClick();
        }

        /// <summary>
        /// userinput keeps only its last 11 characters, the length of the longer keyword, and the
        /// test ignores case; typing either keyword switches the skin of the whole application.
        /// </summary>
        private void MainForm_KeyPress(object sender, KeyPressEventArgs e) {
            userinput += e.KeyChar;
            if (userinput.Length > 11) userinput = userinput.Substring(userinput.Length - 11);
            if (userinput.ToUpper().Contains("ICHWILLROSA")) {

                defaultLookAndFeel.LookAndFeel.Style = LookAndFeelStyle.Skin;
                defaultLookAndFeel.LookAndFeel.SkinName = "Valentine";
            }
            if (userinput.ToUpper().Contains("HOHOHOHO")) {
                defaultLookAndFeel.LookAndFeel.Style = LookAndFeelStyle.Skin;
                defaultLookAndFeel.LookAndFeel.SkinName = "Xmas 2008 Blue";
            }


            // Escape (character 27) with the panel focused: in mark mode it clears the marking of
            // the current tab, and for the slab it drops the chosen point.
            if (panelDraw.Focused && e.KeyChar == ((char)27)) {
                if (mouseMarkActivator.Down) {
                    switch (tabFloor.SelectedTabPage.Text) {
                        case "Wandscheiben":
                            wallTree.Selection.Clear();
                            break;
                        case "Stützen":
                            supportData.Selection.Clear();
                            break;
                        case "Decke":
                            slabData.FocusedNode = null;
                            break;
                    }
                }
                else if (mouseDrawActivator.Down) {
                    // In draw mode Escape drops a wall begun with its first click, frees the
                    // cursor clip and removes the undo step taken at that click; on the slab tab
                    // it drops the chosen point and also removes the last undo step.
                    switch (tabFloor.SelectedTabPage.Text) {
                        case "Wandscheiben":
                            addingWall = false;
                            Cursor.Clip = orgClip;
                            panelDraw.Invalidate();
                            RemoveLastUndo();
                            break;
                        case "Decke":
                            slabData.FocusedNode = null;
                            panelDraw.Invalidate();
                            RemoveLastUndo();
                            break;
                    }
                }
            }
            else if (e.KeyChar == ((char)27)) {
                // Without panel focus Escape tests draw mode before mark mode and ends drawing the
                // same way, but leaves the undo stack as it is.
                if (mouseDrawActivator.Down) {
                    switch (tabFloor.SelectedTabPage.Text) {
                        case "Wandscheiben":
                            addingWall = false;
                            Cursor.Clip = orgClip;
                            panelDraw.Invalidate();
                            break;
                        case "Decke":
                            slabData.FocusedNode = null;
                            panelDraw.Invalidate();
                            break;
                    }
                }
                else if (mouseMarkActivator.Down) {
                    switch (tabFloor.SelectedTabPage.Text) {
                        case "Wandscheiben":
                            wallTree.Selection.Clear();
                            break;
                        case "Stützen":
                            supportData.Selection.Clear();
                            break;
                        case "Decke":
                            slabData.FocusedNode = null;
                            break;
                    }
                }
            }

        }
        #endregion

        #region Zoom and view

        /// <summary>
        /// Example: zoom 1000 becomes min(1500, 2000) = 1500, and a further step stops at 2000.
        /// </summary>
        private void menuZoomItemZoomIn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            zoom = Math.Min(zoom * zoomFactor, maxZoom);
            panelDraw.Invalidate();
        }

        private void menuZoomItemZoomOut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            zoom = Math.Max(zoom / zoomFactor, minZoom);
            panelDraw.Invalidate();
        }

        /// <summary>
        /// Back to zoom 1 and no shift, which places the drawing origin where givePanelDrawMatrix
        /// puts it.
        /// </summary>
        private void menuZoomItemReset_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            zoom = 1.0f;
            paintOffset = new PointF(0, 0);
            panelDraw.Invalidate();
        }

        /// <summary>
        /// Zooms and shifts the view so that the extent of the current floor fills the drawing panel:
        /// its lower left corner goes where the origin is drawn (25 px from the left, 45 px from the
        /// bottom, givePanelDrawMatrix), with a margin on the other sides. An empty floor resets the zoom.
        /// </summary>
        private void menuZoomItemBestFit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            // findMaxValues and findMinValues must run first so that minX to maxY describe the
            // current elements.
            Floor floor = building.floors[curFloor];
            floor.findMaxValues();
            floor.findMinValues();
            double width = floor.maxX - floor.minX, height = floor.maxY - floor.minY;
            if (width <= 0 && height <= 0) {
                menuZoomItemReset_ItemClick(sender, e);
                return;
            }
            // Pixels per unit that fit each axis, with 50 and 65 pixels kept free; an axis of
            // extent 0 does not limit. Example: panel 1050×665, floor 100×200 wide and high gives
            // min(10, 3) = 3, so zoom becomes 3 / 0.5 = 6.
            double fit = Math.Min(width > 0 ? (panelDraw.ClientSize.Width - 50) / width : double.MaxValue,
                height > 0 ? (panelDraw.ClientSize.Height - 65) / height : double.MaxValue);
            zoom = (float)Math.Max(minZoom, Math.Min(maxZoom, fit / scale));
            // The shift is in pixels, minX·zoom·scale, moving the lower left corner of the floor
            // onto the drawn origin.
            paintOffset = new PointF((float)(-floor.minX * zoom * scale), (float)(-floor.minY * zoom * scale));
            panelDraw.Invalidate();
        }

        private void menuViewItemShowZoomBar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            zoomBar.Visible = true;
        }

        private void menuViewItemShowMouseBar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            mouseDrawBar.Visible = true;
        }

        /// <summary>
        /// The window with the coordinates of the floor's walls (WallDialog); it is shown while the
        /// view menu item is checked, and closing it unchecks the item.
        /// </summary>
        public bool WallListVisible {
            get { return menuViewItemWallListVisible.Checked; }
            set { menuViewItemWallListVisible.Checked = value; }
        }

        /// <summary>
        /// The window with the coordinates of the floor's supports (SupportDialog), as WallListVisible.
        /// </summary>
        public bool SupportListVisible {
            get { return menuViewItemSupportListVisible.Checked; }
            set { menuViewItemSupportListVisible.Checked = value; }
        }

        private void menuViewItemWallListVisible_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            if (WallListVisible) wallDlg.Show();
            else wallDlg.Hide();
        }

        private void menuViewItemSupportListVisible_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            if (SupportListVisible) supDlg.Show();
            else supDlg.Hide();
        }

        /// <summary>
        /// The program has no 3D view (no renderer is part of it; MainForm_Load keeps bar3D hidden),
        /// so the 3D item does nothing.
        /// </summary>
        private void menuViewItem3D_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        }

        // The bar manager's events and the data base tool of the tool bar have no purpose shown
        // anywhere in the program; their handlers stay empty.
        private void barManager_ItemPress(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        }

        private void barManager_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        }

        private void barManager_HighlightedLinkChanged(object sender, DevExpress.XtraBars.HighlightedLinkChangedEventArgs e) {
        }

        private void dbBarItemDBTool_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        }
        #endregion

        #region Mouse bar and drawing panel

        /// <summary>
        /// Only the cursor changes; the mode itself is read from the buttons' Down state wherever
        /// it matters.
        /// </summary>
        private void mouseMarkActivator_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            if (mouseMarkActivator.Down) panelDraw.Cursor = Cursors.Default;
            panelDraw.Invalidate();
        }

        private void mouseMoveActivator_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            if (mouseMoveActivator.Down) panelDraw.Cursor = Cursors.SizeAll;
            panelDraw.Invalidate();
        }

        /// <summary>
        /// Leaving the draw mode drops a wall whose start point is set, as Escape does.
        /// </summary>
        private void mouseDrawActivator_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            if (mouseDrawActivator.Down) {
                panelDraw.Cursor = Cursors.Cross;
            } else if (addingWall) {
                addingWall = false;
                Cursor.Clip = orgClip;
                // Matches the Save_undo taken at the wall's first click, so leaving draw mode
                // mid-wall leaves no empty undo step.
                RemoveLastUndo();
            }
            panelDraw.Invalidate();
        }

        private void mouseGridActivator_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            panelDraw.Invalidate();
        }

        /// <summary>
        /// The grid size, the snap angle and the snap length take what is entered; text that is no
        /// number brings the last value back.
        /// </summary>
        private void mouseGrid_EditValueChanged(object sender, EventArgs e) {
            gridSize = (float)ReadNumber(mouseGrid, gridSize);
            panelDraw.Invalidate();
        }

        private void snapAngle_EditValueChanged(object sender, EventArgs e) {
            mouseSnapAngle = ReadNumber(snapAngle, mouseSnapAngle);
        }

        private void angleLengthEdit_EditValueChanged(object sender, EventArgs e) {
            snapAngleLength = ReadNumber(angleLengthEdit, snapAngleLength);
        }

        private double ReadNumber(BarEditItem item, double last) {
            try {
                return Convert.ToDouble(item.EditValue);
            } catch (Exception) {
                item.EditValue = last;
                return last;
            }
        }

        private void mouseBarCheckItemShowFloorUnder_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            panelDraw.Invalidate();
        }

        /// <summary>
        /// Ctrl held down snaps the wall being drawn to the snap angle (and length); Delete removes
        /// the marked elements while the drawing panel has the focus.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e) {
            // Every key press updates the Ctrl state, so releasing Ctrl mid-drag stops the angle
            // snap with the next mouse move.
            snapAngleCheck = e.Control;
            if (e.KeyCode == Keys.Delete && panelDraw.Focused)
                toolStripMenuItemDel_Click(sender, e);
        }

        private void MainForm_KeyUp(object sender, KeyEventArgs e) {
            snapAngleCheck = e.Control;
        }

        /// <summary>
        /// Deletes the marked walls or supports, or on the slab tab the chosen point or opening.
        /// </summary>
        private void toolStripMenuItemDel_Click(object sender, EventArgs e) {
            // On the slab tab deleteElement_Click always runs; on the other tabs only when
            // something is marked.
            switch (tabFloor.SelectedTabPage.Text) {
                case "Wandscheiben":
                    if (wallTree.Selection.Count > 0) deleteWall_Click(sender, e);
                    break;
                case "Stützen":
                    if (supportData.Selection.Count > 0) deleteSupport_Click(sender, e);
                    break;
                case "Decke":
                    deleteElement_Click(sender, e);
                    break;
            }
            panelDraw.Invalidate();
        }

        /// <summary>
        /// The drawing point under the mouse, rounded to one decimal as entered coordinates are: on
        /// the grid while it is on and, with angle and Ctrl held down, at a multiple of the snap angle
        /// from point1.
        /// </summary>
        private PointF SnapMouse(MouseEventArgs e, bool angle) {
            // The grid is applied before the angle, so the angle snap starts from a grid point and
            // may leave the grid again.
            PointF p = BacktrackMouse(e);
            if (mouseGridActivator.Down) p = SnapCoordsToGrid(p);
            if (angle && snapAngleCheck) p = SnapCoordsToAngle(point1, p);
            // The final rounding holds also when neither snap is on.
            return new PointF((float)Math.Round(p.X, 1), (float)Math.Round(p.Y, 1));
        }

        /// <summary>
        /// Whether the drawing point p lies within a few pixels of (x, y).
        /// </summary>
        private bool IsNear(PointF p, double x, double y, double size) {
            // Example: at zoom 2 one unit is one pixel, so 5 pixels are 5 units; with size 4 a
            // press within 9 units on both axes is near.
            double tolerance = 5 / (zoom * scale) + size;
            return Math.Abs(p.X - x) <= tolerance && Math.Abs(p.Y - y) <= tolerance;
        }

        /// <summary>
        /// The wall of the current floor drawn under the drawing point p, -1 if none.
        /// </summary>
        private int WallAt(PointF p) {
            // Searching from the highest index makes the wall with the highest index win where
            // walls overlap.
            List<Wall> walls = building.floors[curFloor].walls;
            for (int i = walls.Count - 1; i >= 0; i--) {
                Wall w = walls[i];
                // t is the projection of p onto the wall clamped to [0, 1], so beyond an end the
                // distance is measured to that end; a wall of length 0 uses its start point.
                double dx = w.X2 - w.X1, dy = w.Y2 - w.Y1, l = dx * dx + dy * dy;
                double t = l == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - w.X1) * dx + (p.Y - w.Y1) * dy) / l));
                // Hit when the distance is within 5 pixels plus Width / 20 drawing units.
                if (Math.Sqrt(Math.Pow(p.X - w.X1 - t * dx, 2) + Math.Pow(p.Y - w.Y1 - t * dy, 2)) <= 5 / (zoom * scale) + w.Width / 20.0)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// The support of the current floor drawn under the drawing point p, -1 if none.
        /// </summary>
        private int SupportAt(PointF p) {
            List<Support> supports = building.floors[curFloor].supports;
            // Highest index first as in WallAt; the tolerance grows with the square root of the
            // area divided by 20.
            for (int i = supports.Count - 1; i >= 0; i--)
                if (IsNear(p, supports[i].X, supports[i].Y, Math.Sqrt(supports[i].Area) / 20.0))
                    return i;
            return -1;
        }

        /// <summary>
        /// Mark mode: on a marked element the drag moves the marked elements, on an end of the one
        /// marked wall or on a point of the chosen slab polygon it moves that point, elsewhere it
        /// draws the selection rectangle. Move mode: on a wall or support the drag moves the floor
        /// plan, elsewhere it shifts the view.
        /// </summary>
        private void panelDraw_MouseDown(object sender, MouseEventArgs e) {
            // The focus is taken first because Delete and Escape act on the panel only while it is
            // focused.
            panelDraw.Focus();
            if (e.Button != MouseButtons.Left || mouseDrawActivator.Down)
                return;
            // All three panel points start at the press; MouseMove moves selRectEndPoint or
            // lastPosition, and MouseUp compares them.
            selRectStartPoint = selRectEndPoint = lastPosition = e.Location;
            PointF p = BacktrackMouse(e);
            if (mouseMoveActivator.Down) {
                // In move mode a press on any element of the current floor arms a plan move; a
                // press on empty space pans the view.
                moveBuilding = WallAt(p) >= 0 || SupportAt(p) >= 0;
                return;
            }
            switch (tabFloor.SelectedTabPage.Text) {
                case "Wandscheiben":
                    // Point moves of a wall are offered only when exactly one wall is marked; its
                    // X1 end is tested first and wins when both ends are near.
                    if (wallTree.Selection.Count == 1) {
                        Wall w = building.floors[curFloor].walls[SelectedWallIds[0]];
                        wallMoveX1 = IsNear(p, w.X1, w.Y1, 4);
                        drawPointMoveLine = wallMoveX1 || IsNear(p, w.X2, w.Y2, 4);
                        if (drawPointMoveLine) {
                            // The line is drawn from the end that stays.
                            point1 = wallMoveX1 ? new PointF((float)w.X2, (float)w.Y2) : new PointF((float)w.X1, (float)w.Y1);
                            // The rubber line is drawn from the fixed end to the mouse, and point1
                            // is also the origin SnapMouse uses for the angle snap.
                            selRectStartPoint = CoordsToPanelF(point1);
                            return;
                        }
                    }
                    // A drag moves the marked walls only when it starts on one of them; otherwise
                    // it becomes a selection rectangle.
                    drawSelectionMove = SelectedWallIds.Contains(WallAt(p));
                    break;
                case "Stützen":
                    drawSelectionMove = SelectedSupportIds.Contains(SupportAt(p));
                    break;
                case "Decke":
                    // Finds the point of the chosen polygon under the press within 5 pixels; -1
                    // when none or no polygon is chosen. The slab tab never draws a selection
                    // rectangle.
                    polyMovePointIndex = SelectedPolygon == null ? -1 : SelectedPolygon.FindIndex(q => IsNear(p, q.X, q.Y, 0));
                    drawPointMoveLine = polyMovePointIndex >= 0;
                    return;
            }
            drawSelectRectangle = !drawSelectionMove;
        }

        private void panelDraw_MouseMove(object sender, MouseEventArgs e) {
            if (mouseDrawActivator.Down) {
                // In draw mode only the rubber point is tracked: while a wall is begun, and on the
                // slab tab always.
                if (addingWall || tabFloor.SelectedTabPage.Text == "Decke") {
                    // The angle snap applies only to the second point of a wall.
                    lastPointCm = SnapMouse(e, addingWall);
                    panelDraw.Invalidate();
                }
                return;
            }
            if (e.Button != MouseButtons.Left)
                return;
            // Panning moves paintOffset by the pixel movement since the last event; the Y part is
            // subtracted because the offset counts up while screen Y counts down.
            if (mouseMoveActivator.Down && !moveBuilding) {
                paintOffset.X += e.X - lastPosition.X;
                paintOffset.Y -= e.Y - lastPosition.Y;
                lastPosition = e.Location;
            } else {
                // Any other left-button drag grows the rectangle or move vector, and a plan move
                // becomes real only here.
                selRectEndPoint = e.Location;
                drawBuildingMove = moveBuilding;
            }
            panelDraw.Invalidate();
        }

        private void panelDraw_MouseUp(object sender, MouseEventArgs e) {
            if (e.Button != MouseButtons.Left)
                return;
            selRectEndPoint = e.Location;
            try {
                // One action per release, in this order: a move by drag, a point move, a rectangle
                // selection, and finally choosing a slab point with a plain click in mark mode.
                if (drawBuildingMove || drawSelectionMove)
                    MoveByDrag(drawBuildingMove);
                else if (drawPointMoveLine)
                    MovePoint(e);
                else if (drawSelectRectangle)
                    SelectInRectangle();
                else if (mouseMarkActivator.Down && tabFloor.SelectedTabPage.Text == "Decke")
                    FocusSlabPoint(BacktrackMouse(e));
            } catch (Exception ex) {
                XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // All flags are reset after the action and after an error, so the next press starts
            // clean.
            drawSelectRectangle = drawSelectionMove = drawPointMoveLine = drawBuildingMove = moveBuilding = false;
            panelDraw.Invalidate();
        }

        /// <summary>
        /// Draw mode: a wall takes two clicks (start and end point), a support or a point of the chosen
        /// slab polygon one; they are added as with the input fields of their tab, so in relative mode
        /// the fields get the offsets from the reference point. The right button opens the menu of the
        /// marked walls or supports.
        /// </summary>
        private void panelDraw_MouseClick(object sender, MouseEventArgs e) {
            try {
                // Right clicks only open the context menu and never reach the drawing code below.
                if (e.Button == MouseButtons.Right) {
                    bool walls = tabFloor.SelectedTabPage.Text == "Wandscheiben" && wallTree.Selection.Count > 0;
                    if (walls || (tabFloor.SelectedTabPage.Text == "Stützen" && supportData.Selection.Count > 0)) {
                        toolStripMenuItemDesc.Text = walls ? "Markierte Wände" : "Markierte Stützen";
                        contextMenuStripPanelDraw.Show(panelDraw, e.Location);
                    }
                    return;
                }
                if (e.Button != MouseButtons.Left || !mouseDrawActivator.Down)
                    return;
                // The position is snapped as in MouseMove, so the click lands where the rubber
                // line was drawn.
                PointF p = SnapMouse(e, addingWall);
                switch (tabFloor.SelectedTabPage.Text) {
                    case "Wandscheiben":
                        if (!addingWall) {
                            // The undo step is taken when the wall is begun, so that Escape can drop it.
                            Save_undo();
                            // lastPointCm starts at the first point so that the rubber line has
                            // length 0 until the mouse moves.
                            point1 = lastPointCm = p;
                            addingWall = true;
                            // The cursor is kept within the panel until the wall ends, and orgClip
                            // is restored afterwards.
                            Cursor.Clip = panelDraw.RectangleToScreen(panelDraw.ClientRectangle);
                            break;
                        }
                        addingWall = false;
                        Cursor.Clip = orgClip;
                        // Both points go through the same input fields as typed coordinates, so
                        // newWall_Click checks and adds them exactly as for typed input.
                        EnterPoint(newWallX1, newWallY1, point1, relCoordsWalls, refPointWallsX, refPointWallsY);
                        EnterPoint(newWallX2, newWallY2, p, relCoordsWalls, refPointWallsX, refPointWallsY);
                        newWall_Click(sender, e);
                        // newWall_Click takes its own undo step.
                        RemoveLastUndo();
                        break;
                    case "Stützen":
                        // Supports and slab points take one click each and reuse the add buttons'
                        // handlers the same way.
                        EnterPoint(newSupportX, newSupportY, p, relCoordsSupport, refPointSupportX, refPointSupportY);
                        addSupport_Click(sender, e);
                        break;
                    case "Decke":
                        EnterPoint(newPointSlabX, newPointSlabY, p, relCoordsSlab, refPointSlabX, refPointSlabY);
                        addPoint_Click(sender, e);
                        break;
                }
                panelDraw.Invalidate();
            } catch (Exception ex) {
                XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Leaving the panel ends a selection rectangle or a drag without a change.
        /// </summary>
        private void panelDraw_MouseLeave(object sender, EventArgs e) {
            drawSelectRectangle = drawSelectionMove = drawPointMoveLine = drawBuildingMove = moveBuilding = false;
            panelDraw.Invalidate();
        }

        /// <summary>
        /// Puts a drawn point into the input fields of a tab: absolute, or in relative mode as the
        /// offset from the reference point.
        /// </summary>
        private void EnterPoint(TextEdit x, TextEdit y, PointF p, ToggleButton relative, TextEdit refX, TextEdit refY) {
            // Example: drawn point (12.34, 5) with relative mode on and reference (10, 0) puts 2.3
            // and 5 into the fields; a reference field that is no number throws and is shown by
            // MouseClick.
            x.EditValue = Math.Round(p.X - (relative.Down ? Convert.ToDouble(refX.EditValue) : 0), 1);
            y.EditValue = Math.Round(p.Y - (relative.Down ? Convert.ToDouble(refY.EditValue) : 0), 1);
        }

        /// <summary>
        /// Moves the marked walls or supports, or the whole floor plan of all floors, by the drag, on
        /// the grid as Paint shows it; the move stops where a coordinate would get below 0.
        /// </summary>
        private void MoveByDrag(bool wholePlan) {
            // The stored panel points are mapped back, then snapped to the grid like Paint's
            // preview, so the move matches what was drawn.
            PointF from = BacktrackMouse(selRectStartPoint), to = BacktrackMouse(selRectEndPoint);
            if (mouseGridActivator.Down) {
                from = SnapCoordsToGrid(from);
                to = SnapCoordsToGrid(to);
            }
            Floor floor = building.floors[curFloor];
            bool walls = tabFloor.SelectedTabPage.Text == "Wandscheiben";
            List<int> wallIds = SelectedWallIds, supportIds = SelectedSupportIds;
            // Smallest X and Y of what moves: of all floors for the whole plan, else of the marked
            // walls' ends or supports.
            double minX = double.MaxValue, minY = double.MaxValue;
            if (wholePlan) {
                foreach (Floor f in building.floors) {
                    f.findMaxValues();
                    f.findMinValues();
                    minX = Math.Min(minX, f.minX);
                    minY = Math.Min(minY, f.minY);
                }
            } else if (walls) {
                foreach (int i in wallIds) {
                    minX = Math.Min(minX, Math.Min(floor.walls[i].X1, floor.walls[i].X2));
                    minY = Math.Min(minY, Math.Min(floor.walls[i].Y1, floor.walls[i].Y2));
                }
            } else {
                foreach (int i in supportIds) {
                    minX = Math.Min(minX, floor.supports[i].X);
                    minY = Math.Min(minY, floor.supports[i].Y);
                }
            }
            // The shift is rounded to one decimal and limited to -min, so no coordinate gets below
            // 0. Example: marked walls with smallest X 2.0 dragged by -5.3 move by -2.0.
            double dx = Math.Max(Math.Round(to.X - from.X, 1), -minX), dy = Math.Max(Math.Round(to.Y - from.Y, 1), -minY);
            if (dx == 0 && dy == 0)
                return;
            // The undo step is taken only when something really moves.
            Save_undo();
            if (wholePlan) {
                building.moveFloorPlan(dx, dy);
            } else if (walls) {
                foreach (int i in wallIds) {
                    Wall w = floor.walls[i];
                    // Each coordinate is rounded again to one decimal, and calcLine follows so the
                    // wall's derived line data matches its new ends.
                    w.X1 = Math.Round(w.X1 + dx, 1);
                    w.Y1 = Math.Round(w.Y1 + dy, 1);
                    w.X2 = Math.Round(w.X2 + dx, 1);
                    w.Y2 = Math.Round(w.Y2 + dy, 1);
                    w.calcLine();
                }
            } else {
                foreach (int i in supportIds) {
                    floor.supports[i].X = Math.Round(floor.supports[i].X + dx, 1);
                    floor.supports[i].Y = Math.Round(floor.supports[i].Y + dy, 1);
                }
            }
            // Only the current floor's extent is updated here; a whole-plan move leaves that to
            // moveFloorPlan.
            floor.findMaxValues();
            ShowFloor();
            // The marking is set again after ShowFloor on the nodes with the same indices, as a
            // move does not change the order.
            wallTree.Selection.Set(wallIds.ConvertAll(i => wallTree.Nodes[i]));
            supportData.Selection.Set(supportIds.ConvertAll(i => supportData.Nodes[i]));
            needSave = true;
        }

        /// <summary>
        /// Moves the dragged end of the marked wall (on the grid and, with Ctrl, at the snap angle
        /// from the other end) or the dragged point of the chosen slab polygon; a position that the
        /// tab's checks refuse leaves it where it was.
        /// </summary>
        private void MovePoint(MouseEventArgs e) {
            Floor floor = building.floors[curFloor];
            if (tabFloor.SelectedTabPage.Text == "Decke") {
                Polygon poly = SelectedPolygon;
                PointF q = SnapMouse(e, false);
                int polyId = SelectedPolygonId;
                // PointF equality compares both coordinates exactly, so dropping a point where it
                // was only focuses it, with no undo step.
                if (q == poly[polyMovePointIndex]) {
                    slabData.FocusedNode = slabData.Nodes[polyId].Nodes[polyMovePointIndex];
                } else if (poly.Contains(q) || q.X < 0 || q.Y < 0) {
                    XtraMessageBox.Show(q.X < 0 || q.Y < 0 ? "Die Absolutkoordinaten von Deckenpunkten müssen positiv sein!\n\nDie Änderung wurde nicht übernommen."
                        : "Der eingegebene Punkt ist schon in diesem Polygon enthalten.\n\nDie Änderung wurde nicht übernommen.",
                        "Eingabefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                } else {
                    Save_undo();
                    poly[polyMovePointIndex] = q;
                    floor.findMaxValues();
                    slabData.FocusedNode = slabData.Nodes[polyId].Nodes[polyMovePointIndex];
                    updateAllTabTrees();
                    needSave = true;
                }
                return;
            }
            // Only reached with exactly one marked wall, as MouseDown arms the point move only
            // then.
            int id = SelectedWallIds[0];
            Wall w = floor.walls[id];
            PointF p = SnapMouse(e, true);
            // The old end is kept so that a refused position can be put back.
            double x = wallMoveX1 ? w.X1 : w.X2, y = wallMoveX1 ? w.Y1 : w.Y2;
            // The undo step is taken before validating and removed again when validateWall
            // refuses, so a refused move leaves the undo stack as it was.
            Save_undo();
            if (wallMoveX1) {
                w.X1 = p.X;
                w.Y1 = p.Y;
            } else {
                w.X2 = p.X;
                w.Y2 = p.Y;
            }
            string tooltip;
            if (!validateWall(w, floor, out tooltip)) {
                if (wallMoveX1) {
                    w.X1 = x;
                    w.Y1 = y;
                } else {
                    w.X2 = x;
                    w.Y2 = y;
                }
                w.calcLine();
                RemoveLastUndo();
                XtraMessageBox.Show("Die eingegebenen Koordinaten enthalten Fehler.\nFolgende Probleme sind aufgetreten:\n\n" + tooltip,
                    "Wandkoordinaten fehlerhaft!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            floor.findMaxValues();
            ShowFloor();
            wallTree.Selection.Set(new TreeListNode[] { wallTree.Nodes[id] });
            needSave = true;
        }

        /// <summary>
        /// Marks the walls or supports inside the selection rectangle, or after a mere click the one
        /// under the mouse; with Ctrl the marked ones stay marked.
        /// </summary>
        private void SelectInRectangle() {
            PointF a = BacktrackMouse(selRectStartPoint), b = BacktrackMouse(selRectEndPoint);
            // A release less than 3 pixels from the press on both axes counts as a click and picks
            // the element under it.
            bool click = Math.Abs(selRectEndPoint.X - selRectStartPoint.X) < 3 && Math.Abs(selRectEndPoint.Y - selRectStartPoint.Y) < 3;
            // Bounds are inclusive and work for a rectangle drawn in any direction.
            Func<double, double, bool> inside = (x, y) => x >= Math.Min(a.X, b.X) && x <= Math.Max(a.X, b.X) && y >= Math.Min(a.Y, b.Y) && y <= Math.Max(a.Y, b.Y);
            bool add = (Control.ModifierKeys & Keys.Control) != 0;
            Floor floor = building.floors[curFloor];
            List<int> ids = new List<int>();
            if (tabFloor.SelectedTabPage.Text == "Wandscheiben") {
                int hit = click ? WallAt(a) : -1;
                // A wall is taken only when both of its ends lie inside the rectangle.
                for (int i = 0; i < floor.walls.Count; i++)
                    if (click ? i == hit : inside(floor.walls[i].X1, floor.walls[i].Y1) && inside(floor.walls[i].X2, floor.walls[i].Y2))
                        ids.Add(i);
                // With Ctrl the earlier marking is added to the new one.
                if (add) ids.AddRange(SelectedWallIds);
                wallTree.Selection.Set(ids.ConvertAll(i => wallTree.Nodes[i]));
            } else if (tabFloor.SelectedTabPage.Text == "Stützen") {
                int hit = click ? SupportAt(a) : -1;
                for (int i = 0; i < floor.supports.Count; i++)
                    if (click ? i == hit : inside(floor.supports[i].X, floor.supports[i].Y))
                        ids.Add(i);
                if (add) ids.AddRange(SelectedSupportIds);
                supportData.Selection.Set(ids.ConvertAll(i => supportData.Nodes[i]));
            }
        }

        /// <summary>
        /// Chooses the point of the slab outline or of an opening under the drawing point p.
        /// </summary>
        private void FocusSlabPoint(PointF p) {
            Slab slab = building.floors[curFloor].slab;
            // k = 0 is the slab outline and k ≥ 1 opening k - 1; the first polygon with a point
            // near p wins, and a click near nothing leaves the focus as it was.
            for (int k = 0; k <= slab.openings.Count; k++) {
                int i = (k == 0 ? slab.edgePolygon : slab.openings[k - 1]).FindIndex(q => IsNear(p, q.X, q.Y, 0));
                if (i >= 0) {
                    // The slab tree holds the outline as node 0 and the openings after it, each
                    // with its points as child nodes in polygon order.
                    slabData.FocusedNode = slabData.Nodes[k].Nodes[i];
                    return;
                }
            }
        }
        #endregion
    }
}
