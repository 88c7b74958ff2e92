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
        private const float scale = 0.5f;
        private const int maxWallNumber = 100;

        private const float minZoom = 0.02f;

        private const float maxZoom = 2000.0f;
        private const float zoomFactor = 1.5f;

        private bool addingWall;
        private bool drawSelectRectangle;
        private bool drawPointMoveLine;
        private bool drawSelectionMove;

        private bool moveBuilding;
        private bool drawBuildingMove;

        private bool isUpdating;

        // Snap Angle Check
        private double snapAngleLength;


        private Norm norm;

        private Building building;
        private int curFloor;

        private string dataFile;

        private Report output;

        private bool needSave;

        private WallDialog wallDlg;
        private SupportDialog supDlg;

        private bool batchMode;

        private static bool internalFloorTreeUpdate = false;
        private bool internalWallTreeUpdate = false;
        private bool internalTreeListRoofDistrUpdate = false;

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
        private BarButtonItem mouseDrawActivator;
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
        /// batchMode is set only while the modal batch dialog is open. The finally block resets it
        /// even when the dialog throws.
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
        /// Loads a building file for the batch dialog. Any exception is reported as a failed load
        /// rather than propagated, so one bad file does not stop the batch. msg receives the
        /// message text filled in by loadBuilding.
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
                norm.writeSwitches();
                object result = null;
                if (norm.doBatchCalc(building, ref result, options) == true) {
                    output = norm.generateReport(building, options, result);
                    // The document must be created before setting the bookmark and exporting,
                    // because PrintingSystem.Document only has pages after CreateDocument.
                    output.CreateDocument();
                    output.PrintingSystem.Document.Bookmark = "ZALRINIX Bericht";

                    // The file name gets a year_month_day prefix. Runs of the same building and
                    // norm on one day produce the same name, so a later export replaces an earlier
                    // one.
                    string date = DateTime.Now.Year.ToString() + "_" + DateTime.Now.Month.ToString("00") + "_" + DateTime.Now.Day.ToString("00") + "-";
                    string exportFile = outdir + "\\" + date + Path.GetFileNameWithoutExtension(filename) + " - " + norm.Description + ".pdf";

                    output.ExportToPdf(exportFile);

                    return BatchCalcState.Ok;
                } else
                    return BatchCalcState.Failed;
            } catch (Exception e) {
                // A NotImplementedException from the norm is recognised by its default English
                // message text. If the message differs, it is reported as a general Exception
                // instead.
                if (e.Message == "The method or operation is not implemented.")
                    return BatchCalcState.NotImplemented;
                else
                    return BatchCalcState.Exception;
            }
        }

        /// <summary>
        /// Writes the norm's text results for the current building next to the PDF, using the same
        /// date and name scheme with a .txt extension. It returns false on any failure, including
        /// an unwritable output folder.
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
        /// Reads only the file header: an Int32 version followed by a length-prefixed string. Both
        /// are read with the Unicode encoding used by the reader. A truncated or missing file
        /// throws to the caller; no exception is caught here.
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
        /// Matches against the type's class name, not the dictionary key. It returns null when no
        /// registered norm type has that name.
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
        /// mesh of the current floor; the messages are shown when a step fails.
        /// </summary>
        private void dbBarItemFEMesh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            MeshFE_options dlg = new MeshFE_options();
            if (dlg.ShowDialog(this) != DialogResult.OK)
                return;
            StringBuilder log = new StringBuilder();
            PrepareMesh pm = new PrepareMesh(building, m => log.AppendLine(m));
            pm.netWidth = float.Parse((string)dlg.comboBoxNetwidth.SelectedItem);
            pm.maxWallSize = float.Parse((string)dlg.comboBoxWalllength.SelectedItem);
            pm.movePoints = dlg.checkBoxmovePoints.Checked;
            pm.LoadData();
            pm.CheckFloors();
            GenerateMesh gm = new GenerateMesh();
            gm.MeshInit(pm, m => log.AppendLine(m), false, "");
            gm.MeshBuilding();
            bool ok = gm.meshState == GenerateMesh.MeshState.Ok;
            if (ok) {
                string calcTemp = Application.StartupPath + "\\CalcTemp";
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
                    fe.CreateBBInputFile(true);
                    fe.do_fe_eigen();
                    ok = fe.feEigenState == CalcFeMesh.FeState.Ok && results.ReadNonLinearResults(calcTemp + "\\fe_eigen.bub");
                }
            }
            if (!ok)
                XtraMessageBox.Show(log.ToString(), "FE-Netz", MessageBoxButtons.OK, MessageBoxIcon.Error);
            new MeshPaintForm(pm.preparedBuilding.floors[curFloor], gm).Show(this);
        }
        #endregion

        #region Zeichenfunktionen

        /// <summary>
        /// Converts a mouse position in panel pixels back into drawing coordinates by inverting the
        /// current panel transform. The matrix is rebuilt on each call, so zoom and pan changes are
        /// always picked up.
        /// </summary>
        private PointF BacktrackMouse(MouseEventArgs e) {
            Matrix m = givePanelDrawMatrix(true);
            m.Invert();
            PointF[] p = { new PointF(e.X, e.Y) };
            m.TransformPoints(p);
            return p[0];
        }


        private PointF BacktrackMouse(PointF point) {
            Matrix m = givePanelDrawMatrix(true);
            m.Invert();
            PointF[] p = { point };
            m.TransformPoints(p);
            return p[0];
        }

        /// <summary>
        /// The input is truncated to whole units before transforming, so fractional coordinates
        /// lose precision. CoordsToPanelF is the variant that keeps them.
        /// </summary>
        private Point CoordsToPanel(PointF p) {
            Matrix m = givePanelDrawMatrix(true);
            Point[] t = { new Point((int)p.X, (int)p.Y) };
            m.TransformPoints(t);
            return t[0];
        }

        private PointF CoordsToPanelF(PointF p) {
            Matrix m = givePanelDrawMatrix(true);
            PointF[] t = { p };
            m.TransformPoints(t);
            return t[0];
        }

        /// <summary>
        /// A gridSize of 0 turns grid snapping off and returns the point unchanged. Example:
        /// gridSize 0.25 and X 1.37 give 1.37/0.25 = 5.48, which rounds to 5, so X becomes 1.25.
        /// The outer one-decimal round removes float noise from the product.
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
        /// Snaps the segment start→end to the nearest multiple of mouseSnapAngle degrees and, if
        /// snapAngleLength is non-zero, to a multiple of that length. Angles run from 0 to 2π,
        /// measured from the positive X axis in drawing coordinates. Example: mouseSnapAngle 45,
        /// start (0,0), end (10,9) gives angle about 0.733 rad, which snaps to π/4. The projected
        /// length is about 13.44, so the result is (9.5, 9.5).
        /// </summary>
        private PointF SnapCoordsToAngle(PointF start, PointF end) {
            double angle = 0;
            double length = Math.Sqrt(Math.Pow(end.X - start.X, 2) + Math.Pow(end.Y - start.Y, 2));
            // Coinciding points would divide by a zero length in Acos, so the angle falls back to
            // 0 and the result stays at start.
            if (start.Y != end.Y || start.X != end.X)
                if (end.Y - start.Y >= 0.0) angle = Math.Acos((end.X - start.X) / length);
                else angle = 2 * Math.PI - Math.Acos((end.X - start.X) / length);
            else angle = 0;
            if (mouseSnapAngle != 0) angle = Math.Round(angle / (mouseSnapAngle / 180 * Math.PI)) * (mouseSnapAngle / 180 * Math.PI);
            // The length is the projection of the raw vector onto the snapped direction, not the
            // raw distance. Abs keeps it non-negative when the snapped direction points away from
            // the cursor.
            length = Math.Abs((end.X - start.X) * Math.Cos(angle) + (end.Y - start.Y) * Math.Sin(angle));
            if (snapAngleLength != 0) length = Math.Round(length / snapAngleLength) * snapAngleLength;
            // Rounding to one decimal keeps drawn endpoints on the same 0.1 resolution used by
            // SnapCoordsToGrid.
            float x = start.X + (float)Math.Round(Math.Cos(angle) * length, 1);
            float y = start.Y + (float)Math.Round(Math.Sin(angle) * length, 1);
            return new PointF(x, y);
        }
        #endregion


        #region Eventhandler MainForm

        /// <summary>
        /// Any non-positive Delta counts as zooming out. Each step goes through the menu items, so
        /// zoom limits and factor are applied in one place.
        /// </summary>
        private void panelDraw_MouseWheel(object sender, MouseEventArgs e) {
            if (e.Delta > 0) menuZoomItemZoomIn.PerformClick();
            else menuZoomItemZoomOut.PerformClick();
        }

        /// <summary>
        /// userinput keeps only the last 11 typed characters, which is exactly the length of the
        /// longer trigger phrase, so older keystrokes never build up.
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


            // Escape (char 27) cancels the current mouse operation, depending on the active tab.
            // The tab is identified by its visible caption text, so renaming a tab page breaks
            // this lookup.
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
                    switch (tabFloor.SelectedTabPage.Text) {
                        case "Wandscheiben":
                            addingWall = false;
                            // Releases the cursor confinement set while drawing a wall by
                            // restoring the clip rectangle saved in orgClip.
                            Cursor.Clip = orgClip;
                            panelDraw.Invalidate();
                            // With the drawing panel focused, cancelling also drops the undo entry
                            // pushed when the operation started. Without focus, the undo entry is
                            // left in place.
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
    }
}
