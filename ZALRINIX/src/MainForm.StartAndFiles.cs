using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Data;
using System.Xml.Serialization;
using System.Security.Principal;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;



namespace ZALRINIX
{
	public partial class MainForm :
		DevExpress.XtraEditors.XtraForm
	{
	    #region init

	    public MainForm( string filename, ZalrinixKeyFile mkf )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			DevExpress.UserSkins.BonusSkins.Register();

            this.mkf = mkf;

            UpdateFromLicense();
            barButtonItemLicense.Visibility = BarItemVisibility.Never;

            ReadIniFile();
			// Skin setzen #########################
            switch (options.skinName)
            {
                case "Money Twins":
                    defaultLookAndFeel.LookAndFeel.Style = LookAndFeelStyle.Skin;
                    defaultLookAndFeel.LookAndFeel.SkinName = "Money Twins";
                    break;
                case "Stardust":
                    defaultLookAndFeel.LookAndFeel.Style = LookAndFeelStyle.Skin;
                    defaultLookAndFeel.LookAndFeel.SkinName = "Stardust";
                    break;
                case "McSkin":
                    defaultLookAndFeel.LookAndFeel.Style = LookAndFeelStyle.Skin;
                    defaultLookAndFeel.LookAndFeel.SkinName = "McSkin";
                    break;
                default:
                    defaultLookAndFeel.LookAndFeel.Style = LookAndFeelStyle.Style3D;
                    defaultLookAndFeel.LookAndFeel.SkinName = "";
                    break;
            }

            if (DateTime.Now.Month == 12 && DateTime.Now.Day == 25)
            {
                defaultLookAndFeel.LookAndFeel.Style = LookAndFeelStyle.Skin;
                defaultLookAndFeel.LookAndFeel.SkinName = "Xmas 2008 Blue";
            }
            
            // END Skin setzen #########################

            panelDraw.BackColor = Color.FromArgb( options.wallBackground );

            initNormTypes();

			if( normTypes.Count == 0 )
				throw new System.ApplicationException( "Keine gültigen Normen gefunden!" );


            needSave = false;
            
			wallDlg = new WallDialog( this );
            wallDlg.StartPosition = FormStartPosition.Manual;
            wallDlg.Location = new Point( Right-wallDlg.Width-18, Bottom-wallDlg.Height-280);
			
			supDlg = new SupportDialog( this );
            supDlg.StartPosition = FormStartPosition.Manual;
            supDlg.Location = new Point(Right - supDlg.Width - 18, Bottom - supDlg.Height - 510);
            
            if( allowToolBar )
                dbToolBar.Visible = true;

            filePara = filename;

            if( !allowSave )
            {
                menuDateiItemSave.Enabled =     false;
                menuDateiItemSaveAs.Enabled =   false;
            }

            if (!allowSettings)
            {
                menuDateiItemEinstellungen.Enabled = false;
            }
        }

        /// <summary>
        /// Takes the rights of the key file: saving, settings, the debug menu and the tool bar.
        /// </summary>
        private void UpdateFromLicense()
        {
            allowSave = true.Equals(mkf["AllowSave"]);
            allowSettings = true.Equals(mkf["AllowSettings"]);
            allowDebug = true.Equals(mkf["DebugMenu"]);
            allowToolBar = true.Equals(mkf["ToolBar"]);
        }

        /// <summary>
        /// Reads the user's settings; a missing or unreadable file leaves the defaults.
        /// </summary>
        private void ReadIniFile()
        {
            try
            {
                using (FileStream iniFile = new FileStream(IniFile, FileMode.Open, FileAccess.Read))
                    options = (Options)new XmlSerializer(typeof(Options)).Deserialize(iniFile);
            }
            catch (Exception)
            {
                options = new Options();
            }
        }

        #endregion
        #region handler
        private void MainForm_Load( object sender, System.EventArgs e )
		{
			
			try
			{
                wallDlg.Show(); 
				helpProvider.HelpNamespace = Application.StartupPath + @"\ZALRINIX Hilfe.chm";

				bar3D.Visible = false;

                // Hide buttons that are not needed in release version.
                menuHelpItemLicenceProducts.Visibility = BarItemVisibility.Never; 

				if( !allowDebug)
				{
					menuDebug.Visibility =			BarItemVisibility.Never;
					menuDebug.Enabled =				false;
					menuDebugItemBatch.Enabled =	false;
				}

                // Config Materiallisten.
                this.listBoxMaterial.DataSource     = Basics.matLists.materials;
                this.listBoxMaterial.DisplayMember  = "Name";
                this.listBoxMaterial.ValueMember    = "Id";
				this.listBoxSupMaterial.DataSource =                    Basics.matLists.materialsSupport;
				this.listBoxSupMaterial.DisplayMember =					"Name";
				this.listBoxSupMaterial.ValueMember =					"Id";
                this.listBoxSlabMaterial.DataSource =                   Basics.matLists.materialsSlab;
                this.listBoxSlabMaterial.DisplayMember =                "Name";
                this.listBoxSlabMaterial.ValueMember =                  "Id";
                this.listBoxRoofMaterial.DataSource =                   Basics.matLists.materialsRoof;
                this.listBoxRoofMaterial.DisplayMember =                "Name";
                this.listBoxRoofMaterial.ValueMember =                  "Id";

				this.comboBoxNorm.SelectedIndex =						0;
				this.singleFloorPlanCheck.Checked =						true;

                this.slabMaterialPanel.Enabled =						false;  


                this.mouseGrid.EditValue = gridSize;
                this.snapAngle.EditValue = mouseSnapAngle;
                this.angleLengthEdit.EditValue = snapAngleLength;

                if (System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Width < 1280)
                {
                    splitContainerControlHorz2.SplitterPosition = 110;
                    wallDlg.Location = new Point(SystemInformation.PrimaryMonitorSize.Width - wallDlg.Width - 18, SystemInformation.PrimaryMonitorSize.Height - wallDlg.Height - 280);

                    supDlg.Location = new Point(SystemInformation.PrimaryMonitorSize.Width - supDlg.Width - 18, SystemInformation.PrimaryMonitorSize.Height - supDlg.Height - 520);

                }
                panelDraw.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.panelDraw_MouseWheel);

                if (filePara != String.Empty)
                    loadBuilding(filePara);
            }
			catch( Exception c )
			{
				DevExpress.XtraEditors.XtraMessageBox.Show( 
					c.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}


        private void MainForm_Shown(object sender, EventArgs e)
        {
            if (SplashScreen.splashScreen != null)
            {
                SplashScreen.splashScreen.Owner = this;
            }

            SplashScreen.CloseSplash();
            

            this.Activate();
            this.BringToFront(); 

            foreach (DevExpress.XtraTab.XtraTabPage p in this.tabFloor.TabPages)
            {
                this.tabFloor.SelectedTabPage = p;
            }
            this.tabFloor.SelectedTabPage = this.tabPageWalls;
        }

        /// <summary>
        /// Asks to save changes before the window closes; Cancel, or a save that did not happen,
        /// keeps it open.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (needSave && allowSave)
            {
                switch (DevExpress.XtraEditors.XtraMessageBox.Show(
                    "Änderungen speichern?",
                    titleText,
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question))
                {
                    case System.Windows.Forms.DialogResult.Yes:
                        menuDateiItemSave_ItemClick(null, null);
                        e.Cancel = needSave;
                        break;
                    case System.Windows.Forms.DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }

        private void menuDateiItemNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            initNewBuilding();
        }

        private void menuDateiItemOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Gebäudedateien (*.bd)|*.bd";
            if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                loadBuilding(dlg.FileName);
            dlg.Dispose();
        }

        /// <summary>
        /// Writes the building and then its types into one file; without a file name yet, asks for
        /// one first.
        /// </summary>
        private void menuDateiItemSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (dataFile == String.Empty)
            {
                menuDateiItemSaveAs_ItemClick(sender, e);
                return;
            }
            try
            {
                using (FileStream outFile = new FileStream(dataFile, FileMode.Create))
                {
                    building.Save(outFile);
                    WriteBuildingMatLists(outFile);
                }
                needSave = false;
                this.Text = titleText + titleSuffix + " - " + Path.GetFileName(dataFile);
            }
            catch (Exception exc)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    exc.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void menuDateiItemSaveAs_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Gebäudedateien (*.bd)|*.bd";
            dlg.FileName = dataFile;
            if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                dataFile = dlg.FileName;
                menuDateiItemSave_ItemClick(sender, e);
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Edits the company data and page numbering of the report and keeps them in the ini file.
        /// </summary>
        private void menuDateiItemEinstellungen_ItemClick(object sender, ItemClickEventArgs e)
        {
            XtraForm dlg = new XtraForm();
            dlg.Text = "Einstellungen";
            dlg.StartPosition = FormStartPosition.CenterParent;
            PropertyGrid grid = new PropertyGrid();
            grid.Dock = DockStyle.Fill;
            grid.SelectedObject = options.reportOptions;
            SimpleButton ok = new SimpleButton();
            ok.Text = "OK";
            ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            ok.Dock = DockStyle.Bottom;
            ok.Height = 28;
            dlg.Controls.Add(grid);
            dlg.Controls.Add(ok);
            try
            {
                if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    using (FileStream iniFile = new FileStream(IniFile, FileMode.Create))
                        new XmlSerializer(typeof(Options)).Serialize(iniFile, options);
                }
                else
                    ReadIniFile();
            }
            catch (Exception exc)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    exc.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            dlg.Dispose();
        }

        private void menuDateiItemBeenden_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Nachweis starten: the interactive twin of batchCalc. The plausibility check shows its
        /// messages and stops on anything worse than a minor flaw; the norm's evidence then runs
        /// with the user, and its report is previewed, where Export PDF and Close go through
        /// ExportToPDFCommandHandler.
        /// </summary>
        private void menuCalcItemStart_ItemClick(object sender, ItemClickEventArgs e)
        {
            string msg = "";
            Building.PlausibilityState state = singleFloorPlanCheck.Checked ? building.SingleFPMode_isPlausible(ref msg) : building.MultiFPMode_isPlausible(ref msg);
            switch (state)
            {
                case Building.PlausibilityState.CheckPassed:
                    break;
                case Building.PlausibilityState.MinorFlaw:
                    DevExpress.XtraEditors.XtraMessageBox.Show(msg, "Plausibilitätsprüfung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case Building.PlausibilityState.NoCalc:
                    DevExpress.XtraEditors.XtraMessageBox.Show(msg, "Plausibilitätsprüfung", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                default:
                    DevExpress.XtraEditors.XtraMessageBox.Show(msg, "Plausibilitätsprüfung", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
            }
            try
            {
                norm.KeyFile = mkf;
                norm.writeSwitches();
                object result = null;
                if (!norm.doCalc(building, ref result, options))
                    return;
                output = norm.generateReport(building, options, result);
                output.CreateDocument();
                output.PrintingSystem.Document.Bookmark = "ZALRINIX Bericht";
                string name = dataFile == String.Empty ? "" : Path.GetFileNameWithoutExtension(dataFile) + " - ";
                output.PrintingSystem.AddCommandHandler(new ExportToPDFCommandHandler(name + norm.Description + ".pdf"));
                output.ShowPreviewDialog();
            }
            catch (Exception exc)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    exc.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Nachweiseinstellungen: the norm's dialog saves its global settings on OK.
        /// </summary>
        private void menuCalcItemGlobals_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (Form dlg = norm.giveGlobalSettingsDlg())
                dlg.ShowDialog(this);
        }

        private void menuHelpItemHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            Help.ShowHelp(this, helpProvider.HelpNamespace);
        }

        private void menuHelpItemAbout_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (AboutBox about = new AboutBox(normTypes))
                about.ShowDialog(this);
        }

        private void barButtonItemLicense_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (LicenseForm license = new LicenseForm(mkf, normTypes))
                license.ShowDialog(this);
        }

        /// <summary>
        /// Lists the approved masonry products found under Zulassungen\, by product group.
        /// </summary>
        private void menuHelpItemLicenceProducts_ItemClick(object sender, ItemClickEventArgs e)
        {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            foreach (string group in LicencedMasonry_Data.GetLicenceGroupNames())
            {
                text.AppendLine(group + ":");
                foreach (string name in LicencedMasonry_Data.GetLicenceNames(group))
                    text.AppendLine("    " + name);
            }
            DevExpress.XtraEditors.XtraMessageBox.Show(text.ToString(), "Zulassungsprodukte");
        }
        #endregion

        #region attribs


#if DEBUG
        readonly string IniFile = Basics.UserPath + @"\zalrinix_DEBUG.ini.xml";
#else
        readonly string IniFile = Basics.UserPath + @"\zalrinix.ini.xml";
#endif


        readonly string MaterialCollectionPerNorm = Basics.UserPath + @"\{0}_stdMats.xml";

        string userinput = "";

        private List<Wall> copyPasteWallList = new List<Wall>();
        private List<Support> copyPasteSupportList = new List<Support>();

        public Options options = new Options();

        #region relatedToView
        

        float zoom = 1.0f;
        PointF paintOffset = new PointF( 0f ,0f );

        private PointF lastPointCm = new PointF();
        private PointF point1 = new PointF();
        private PointF point2 = new PointF();
        private PointF selRectStartPoint = new PointF();
        private PointF selRectEndPoint = new PointF();
        private PointF lastPosition = new PointF();
        private int polyMovePointIndex = -1;
        private bool wallMoveX1 = true; // true if moving X1
		private	float gridSize = 12.5f;
		private double mouseSnapAngle = 30;

		private Rectangle orgClip = Cursor.Clip;

        private Dictionary<string, Type> normTypes    = new Dictionary<string, Type>();

        private string titleText = "ZALRINIX";
        private string filePara = "";
        private PointF emptyPoint = new PointF(-1, -1);

        #endregion
        private string titleSuffix = "";

        private List<MainForm.UndoObject> undo_list = new List<MainForm.UndoObject>();
        private int max_undo = 50;
        #endregion

        #region methods

        #region MatList IO

        // The material classes the type files hold; WriteMatLists and ReadMatLists use the same set.
        static readonly Type[] types = {
                   typeof(MaterialCSM_SE)             	    //walls
                  ,typeof(MaterialWall)
                  ,typeof(MaterialCommonMasonry)
                  ,typeof(MaterialSimpleMasonry)
                  ,typeof(MaterialCommonMasonryEC6)
                  ,typeof(MaterialDIN1053_100)
                  ,typeof(MaterialLicencedMasonry)
                  ,typeof(MaterialWallConcreteArbitrary)
                  ,typeof(MaterialWallConcrete)
                  ,typeof(MaterialSupport)					//supports
                  ,typeof(MaterialSupport_limited)
                  ,typeof(MaterialSupportCommonMasonry)
                  ,typeof(MaterialSupportDIN1053_100)
                  ,typeof(MaterialSupportLicencedMasonry)
                  ,typeof(MaterialSupportStealArbitrary)
                  ,typeof(MaterialSupportSteal)
                  ,typeof(MaterialSupportConcreteArbitrary)
                  ,typeof(MaterialSupportConcrete)
                  ,typeof(MaterialSlab)						//slabs
                  ,typeof(MaterialSlab_intermediate)
                  ,typeof(MaterialSlabConcreteArbitrary)
                  ,typeof(MaterialSlabConcrete)
                  ,typeof(MaterialSlab_roof)                //roofs
                  ,typeof(MaterialRoofConcreteArbitrary)
                  ,typeof(MaterialRoofConcrete)
                };

        private void WriteMatLists(FileStream outFile, MaterialCollections matLists)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(MaterialCollections), types);
                serializer.Serialize(outFile, matLists);


            }
            catch (System.Exception ex)
            {
                throw new System.IO.IOException("Eigenschaftstypen konnten nicht geschrieben werden!", ex);
            }

        }

        private void WriteBuildingMatLists(FileStream outFile)
        {
            this.WriteMatLists(outFile, Basics.matLists);
        }


        private void ReadBuildingMatLists(FileStream inFile)
        {
            MaterialCollections matColls = this.ReadMatLists(inFile);
            
			foreach (Material m in matColls.materials)
			{
				if (!Basics.matLists.materials.Contains(m))
				{
					Basics.matLists.materials.Add(m);
				}
			}
			foreach (Material m in matColls.materialsSupport)
			{
				if (!Basics.matLists.materialsSupport.Contains(m))
				{
					Basics.matLists.materialsSupport.Add(m);
				}
			}
			foreach (Material m in matColls.materialsSlab)
			{
				if (!Basics.matLists.materialsSlab.Contains(m))
				{
					Basics.matLists.materialsSlab.Add(m);
				}
			}
            foreach (Material m in matColls.materialsRoof)
			{
				if (!Basics.matLists.materialsRoof.Contains(m))
				{
					Basics.matLists.materialsRoof.Add(m);
				}
			}
            Basics.matLists.materials.Sort();
            Basics.matLists.materialsSupport.Sort();
            Basics.matLists.materialsSlab.Sort();
            Basics.matLists.materialsRoof.Sort();
        }

        private MaterialCollections ReadMatLists(FileStream inFile)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(MaterialCollections), types);
                return (MaterialCollections)serializer.Deserialize(inFile);
            }
            catch (System.Exception ex)
            {
                throw new System.IO.IOException("Eigenschaftstypen konnten nicht gelesen werden!", ex);
            }
        }

        /// <summary>
        /// Reads the standard types of the current norm (UserPath\&lt;norm class&gt;_stdMats.xml) into
        /// Basics.matListsStd; without the file the standard lists stay empty.
        /// </summary>
        private void ReadStdMatLists()
        {
            string file = string.Format(MaterialCollectionPerNorm, norm.NormClassName);
            Basics.matListsStd = new MaterialCollections();
            if (!File.Exists(file))
                return;
            using (FileStream inFile = new FileStream(file, FileMode.Open, FileAccess.Read))
                Basics.matListsStd = this.ReadMatLists(inFile);
            foreach (List<Material> list in new List<Material>[] { Basics.matListsStd.materials, Basics.matListsStd.materialsSupport, Basics.matListsStd.materialsSlab, Basics.matListsStd.materialsRoof })
                foreach (Material m in list)
                    m.IsStandard = true;
        }

        private void WriteStdMatLists()
        {
            using (FileStream outFile = new FileStream(string.Format(MaterialCollectionPerNorm, norm.NormClassName), FileMode.Create))
                this.WriteMatLists(outFile, Basics.matListsStd);
        }
        #endregion

        #region properties

        public int FocusedWallId
		{
            get
            {
                if (this.wallTree.FocusedNode != null)
                {
                    return this.wallTree.Nodes.IndexOf(wallTree.FocusedNode.RootNode);
                }
                return -1;
            }
        }

        public List<int> SelectedWallIds
        {
            get
            {
                List<int> selectedWalls = new List<int>();
                foreach (TreeListNode t in wallTree.Selection)
                {
                    selectedWalls.Add(wallTree.Nodes.IndexOf(t.RootNode));
                }
                return selectedWalls;
            }
        }
        /// <summary>
        /// List of selected walls in Distribution of roof load window.
        /// </summary>
        public List<int> RoofDistrSelectedWallIds
        {
            get
            {
                List<int> selectedWalls = new List<int>();
                foreach (TreeListNode t in this.treeListDistrRoofLoad.Selection)
                {
                    selectedWalls.Add(this.treeListDistrRoofLoad.Nodes.IndexOf(t));
                }
                return selectedWalls;
            }
        }

        public List<int> SelectedSupportIds
        {
            get
            {
                List<int> selectedSupports = new List<int>();
                foreach (TreeListNode t in supportData.Selection)
                {
                    selectedSupports.Add(this.supportData.Nodes.IndexOf(t));
                }
                return selectedSupports;
            }
        }

        Polygon SelectedPolygon
        {
            get
            {
                if (slabData.FocusedNode != null)
                {
                    if (slabData.FocusedNode.RootNode == slabData.Nodes[0])
                        return building.floors[this.curFloor].slab.edgePolygon;
                    else
                        return building.floors[this.curFloor].slab.openings[slabData.Nodes.IndexOf(slabData.FocusedNode.RootNode)-1];
                }
                else
                    return null;
            }
        }

        int SelectedPolygonId
        {
            get
            {
                if (slabData.FocusedNode != null)
                {
                    return slabData.Nodes.IndexOf(slabData.FocusedNode.RootNode);
                }
                else
                    return -1;
            }
        }
        int SelectedPointId
        {
            get
            {
                if (slabData.FocusedNode != null)
                {
                    if (slabData.FocusedNode.ParentNode == null)
                        return slabData.FocusedNode.Nodes.Count - 1;
                    else
                        return slabData.FocusedNode.RootNode.Nodes.IndexOf(slabData.FocusedNode);
                }
                else
                    return -1;
            }
        }
        PointF SelectedPoint
        {
            get
            {
                if (slabData.FocusedNode != null)
                {
                    if (slabData.FocusedNode.ParentNode != null)
                    {
                        return SelectedPolygon[slabData.FocusedNode.RootNode.Nodes.IndexOf(slabData.FocusedNode)];
                    }
                    else
                        return emptyPoint;
                }
                else
                    return emptyPoint;
            }
        }
        #endregion

        private static Type[] GetLoadableTypes(Assembly asm)
        {
            try
            {
                return asm.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return Array.FindAll(ex.Types, delegate(Type t) { return t != null; });
            }
        }

        /// <summary>
        /// Searches DLLs for types that are derived from type Norm. These are stored in property normTypes.
        /// </summary>
        void initNormTypes()
        {
            try
            {

                string[] dllList = Directory.GetFiles(Application.StartupPath, @"*.dll");
                Assembly sb;

                foreach (string dll in dllList)
                {
                    sb = null;
                    try
                    {
                        sb = Assembly.LoadFile(dll);
                    }
                    catch (Exception)
                    { }

                    if (sb != null)
                        foreach (Type typ in GetLoadableTypes(sb))
                        {
                            if (!typ.IsAbstract && typ.IsSubclassOf(typeof(Norm)))
                            {
                                Norm norm = (Norm)Activator.CreateInstance(typ);
                                normTypes.Add(norm.Description, typ);
                                this.comboBoxNorm.Properties.Items.Add(norm.Description);
                            }
                        }
                }
            }
            catch (System.Exception exc)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    exc.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Initializes the interface controls. Resets all fields/ controls and the visible scope of the drawing panel.
        /// </summary>
        void initControls()
        {
            
            this.ResetUndo();

            this.wallTree.ClearNodes();

			newWallX1.EditValue = null;
			newWallX2.EditValue = null;
			newWallY1.EditValue = null;
			newWallY2.EditValue = null;
			refPointWallsX.EditValue = 0.0;
			refPointWallsY.EditValue = 0.0;
			refPointSlabX.EditValue = 0.0;	
			refPointSlabY.EditValue = 0.0;
			refPointSupportX.EditValue = 0.0;
			refPointSupportY.EditValue = 0.0;
			newPointSlabX.EditValue = null;
			newPointSlabY.EditValue = null;
			newSupportX.EditValue = null;
			newSupportY.EditValue = null;
			refPointWallsRadioAuto.Down = false;
			refPointSlabRadioAuto.Down = false;
			refPointSupportRadioAuto.Down = false;
			refPointWallsRadioFix.Down = true;
			refPointSlabRadioFix.Down = true;
			refPointSupportRadioFix.Down = true;			
            this.relCoordsWalls.Down = false;
			this.relCoordsSlab.Down = false;
			this.relCoordsSupport.Down = false;

			refPointWallsGroup.Enabled = false;
			refPointSlabGroup.Enabled = false;
			refPointSupportGroup.Enabled = false;
            newWall.Enabled = true;
			this.nWLX1.Text = "X1:";
			this.nWLX2.Text = "X2:";
			this.nWLY1.Text = "Y1:";
			this.nWLY2.Text = "Y2:";
			this.nPSLX.Text = "X:";
			this.nPSLY.Text = "Y:";
			this.nSuLX.Text = "X:";
			this.nSuLY.Text = "Y:";
			this.roofLoadDistrCheckLinear.Checked = false;
			this.roofLoadDistrCheckPercent.Checked = false;
			this.roofLoadDistrRadioAuto.Checked = true;

			refPointSlabGroup.Enabled = false;
			this.newPointSlabGroup.Enabled = false;
            this.slabData.Enabled = false;
            this.addHole.Enabled = false;
            this.relCoordsSlab.Enabled = false;
            this.deleteElement.Enabled = false;
            this.slabMaterialPanel.Enabled = false;
            this.roofMaterialGroup.Enabled = false;

            if (norm != null)
                this.roofLoadDistrPanel.Enabled = !norm.getSlabControlsNotToEnable().Contains(SlabControls.ROOF_LOAD_DISTR);

            if (norm != null)
                this.menuCalcItemGlobals.Enabled = norm.GlobalsEnabled;
            else
                this.menuCalcItemGlobals.Enabled = false;

            this.tabFloor.SelectedTabPage =    this.tabPageWalls;

            this.Text = titleText + titleSuffix;

            this.panelDraw.Invalidate();

				this.buildingTree.BeginUpdate();

				#region Remove custom nodes
                while (this.buildingTree.Nodes[0].Nodes.Count > 2)
                {
                    this.buildingTree.DeleteNode(this.buildingTree.Nodes[0].LastNode);
                }
                while (this.buildingTree.Nodes[1].Nodes.Count > 0)
                {
                    this.buildingTree.DeleteNode(this.buildingTree.Nodes[1].LastNode);
                }
                while (this.buildingTree.Nodes[2].Nodes.Count > 0)
                {
                    this.buildingTree.DeleteNode(this.buildingTree.Nodes[2].LastNode);
                }
                while (this.buildingTree.Nodes[3].Nodes.Count > 0)
                {
                    this.buildingTree.DeleteNode(this.buildingTree.Nodes[3].LastNode);
                }
				#endregion

				this.buildingTree.Nodes[0].SetValue(2, null);			// clear 'Norm dependant'.
                this.buildingTree.Nodes[0].FirstNode.SetValue(2, null); //EarthquakeDetails
                this.buildingTree.Nodes[0].Nodes[1].SetValue(2, 1);		// Reset 'Externe Daten'-IsLeaf.
                this.buildingTree.Nodes[1].SetValue(2, null);			// clear 'AnsatzStockwerk'.
                this.buildingTree.Nodes[2].SetValue(2, null);			// clear 'StoreyLoads'.
                this.buildingTree.Nodes[3].SetValue(2, null);			// clear 'StoreyConnections'.


                if (norm != null)
                {
                    foreach (TreeListEntry entry in norm.BuildingTreeElems)
                    {
                        this.buildingTree.AppendNode(new object[] { norm.BuildingTreeElems.IndexOf(entry), entry.Description, entry.InitialValue }, this.buildingTree.Nodes[(int)entry.Type]);
                    }
                }
                

                if (this.buildingTree.Nodes[2].Nodes.Count == 0)
                    this.buildingTree.Nodes[2].Visible = false;
                else
                    this.buildingTree.Nodes[2].Visible = true;

                if (this.buildingTree.Nodes[3].Nodes.Count == 0)
                    this.buildingTree.Nodes[3].Visible = false;
                else
                    this.buildingTree.Nodes[3].Visible = true;

                this.buildingTree.EndUpdate();
				this.buildingTree.CollapseAll();
                this.buildingTree.FocusedNode = this.buildingTree.Nodes[0];

            floorTree.BeginUpdate();
			floorTree.ClearNodes();

			floorTree.AppendNode( new object[] { "1", building.floors[0].Height }, null);

			floorTree.EndUpdate();

			this.floorTree.FocusedNode = this.floorTree.Nodes.FirstNode;


			Basics.matLists.materials.Clear();			
			Basics.matLists.materialsSupport.Clear();
			Basics.matLists.materialsSlab.Clear();
			Basics.matLists.materialsRoof.Clear();			
			this.ReadStdMatLists();
			listBoxMaterial.Refresh();
			listBoxSupMaterial.Refresh();
			listBoxSlabMaterial.Refresh();
			listBoxRoofMaterial.Refresh();

			listBoxMaterial.SelectedIndex =	-1;
			listBoxSupMaterial.SelectedIndex =	-1;
			if (Basics.matLists.materialsSlab.Count > 0)
				listBoxSlabMaterial.SelectedIndex =	0;
			else
				listBoxSlabMaterial.SelectedIndex =	-1;

			if (Basics.matLists.materialsRoof.Count > 0)
                listBoxRoofMaterial.SelectedIndex = 0;
            else
                listBoxRoofMaterial.SelectedIndex = -1;

            zoom = 1.0f;
            paintOffset = new PointF(0, 0);
            this.curFloor = 0;
            this.dataFile = String.Empty;

			Basics.usedMasonryTypes = new List<Basics.MasonryCounter>();
			Basics.usedMaterialTypes = new List<Basics.MaterialCounter>();

            deleteWall.Enabled = false;

            this.buildingTree.Select();
		}


		/// <summary>
		/// Creates a new empty building.
		/// </summary>
		/// <returns></returns>
		bool initNewBuilding()
		{					
			if( needSave && allowSave )
			{
                switch (DevExpress.XtraEditors.XtraMessageBox.Show(
                    "Änderungen speichern?",
                    titleText,
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question))
                {
                    case System.Windows.Forms.DialogResult.No:
                        break;

                    case System.Windows.Forms.DialogResult.Yes:
                        menuDateiItemSave_ItemClick(null, null);
                        if (needSave)
                            return false;
                        break;
                    case System.Windows.Forms.DialogResult.Cancel:
                        return false;

                    default:
                        return false;
                }
			}
            if (norm != null)
            {
                building = norm.GiveInitBuilding();
                initControls();
            }
            else
                return false;

			needSave = false;

            return true;
		}

        private void loadBuilding(string filename)
        {
            bool ok = true;
            string msg = string.Empty;
            loadBuilding(filename, false, ref ok, ref msg);
        }

        /// <summary>
        /// Opens a building file: chooses the norm it was written for, reads the building and then
        /// its types, and shows them. In batch mode an error goes into msg instead of a message box;
        /// ok tells whether the file was read.
        /// </summary>
        private void loadBuilding(string filename, bool batch, ref bool ok, ref string msg)
        {
            ok = false;
            // Asks to save the current building and starts a new one; cancelled, nothing is read.
            if (!initNewBuilding())
                return;
            FileStream inFile = null;
            try
            {
                // The file names the class of its norm (as batchGetNorm finds it).
                string normName = batchGetNormName(filename);
                foreach (KeyValuePair<string, Type> kvp in normTypes)
                    if (kvp.Value.Name == normName)
                        comboBoxNorm.EditValue = kvp.Key;

                inFile = new FileStream(filename, FileMode.Open, FileAccess.Read);
                // Load appends the file's floors to those the building already has.
                building.floors.Clear();
                if (building.Load(inFile))
                {
                    ReadBuildingMatLists(inFile);
                    ok = true;
                }
            }
            catch (Exception exc)
            {
                msg = exc.Message;
                if (!batch)
                    DevExpress.XtraEditors.XtraMessageBox.Show(
                        exc.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (inFile != null)
                    inFile.Close();
            }
            if (!ok)
            {
                initNewBuilding();
                return;
            }

            // The elements get their types by id; the slab of the top floor is the roof.
            foreach (Floor f in building.floors)
            {
                foreach (Wall w in f.walls)
                    w.Material = (MaterialWall)Basics.matLists.materials.Find(m => m.Id == w.MaterialType);
                foreach (Support s in f.supports)
                    s.Material = (MaterialSupport)Basics.matLists.materialsSupport.Find(m => m.Id == s.MaterialType);
                List<Material> slabTypes = f == building.floors[building.floors.Count - 1] ? Basics.matLists.materialsRoof : Basics.matLists.materialsSlab;
                f.slab.Material = (MaterialSlab)slabTypes.Find(m => m.Id == f.slab.MaterialType);
            }
            singleFloorPlanCheck.Checked = building.SingleFloorPlan;
            Update_data();
            panelDraw.Invalidate();

            dataFile = filename;
            this.Text = titleText + titleSuffix + " - " + Path.GetFileName(filename);
            needSave = false;
        }

		#endregion methods
		
		private void comboBoxNorm_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
			if (!batchMode)
			{
                if (needSave && allowSave)
                {
                    switch (DevExpress.XtraEditors.XtraMessageBox.Show(
                        "Änderungen speichern?",
                        titleText,
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question))
                    {
                        case System.Windows.Forms.DialogResult.Yes:
                            menuDateiItemSave_ItemClick(null, null);
                            if (needSave)
                            {
                                e.Cancel = true;
                                return;
                            }
                            break;
                        case System.Windows.Forms.DialogResult.No:
                            needSave = false;
                            break;
                        case System.Windows.Forms.DialogResult.Cancel:
                            e.Cancel = true;
                            return;
                        default:
                            return;
                            
                    }
                }

				if ( e.OldValue != null && e.OldValue.ToString() != string.Empty && building != null && building.floors[0].walls.Count > 0 &&
					System.Windows.Forms.DialogResult.Yes != DevExpress.XtraEditors.XtraMessageBox.Show(
						"Aufgrund der Unterschiede zwischen den Nachweisen können nicht alle Daten übertragen werden.\n\nDie Eigenschaften der Grundrisselemente gehen auf jeden Fall verloren." +
						"\nFalls die Nachweistypen unterschiedliche Arten von Gebäude- oder Erdbebendaten verwenden, gehen diese ebenfalls verloren." +
						"\n\nSind Sie sicher, dass sie das Nachweisverfahren ändern möchten?",
						"Nachweisverfahren ändern?",
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question)
					)
				{
					e.Cancel = true;
					return;
				}
				else
				{
					// Check if new norm requires only single storey plans
					Norm tmpNorm = (Norm)Activator.CreateInstance(normTypes[e.NewValue.ToString()]);
					if (tmpNorm.singleFloorPlanOnly)
					{
						if (!singleFloorPlanCheck.Checked && 
							System.Windows.Forms.DialogResult.Yes != DevExpress.XtraEditors.XtraMessageBox.Show(
							"Der gewählte Nachweistyp unterstützt nur den Einzelstockwerksmodus!" +
							"\nDurch die Änderung des Nachweistyps werden alle vom ersten Stockwerk " +
							"abweichenden Geometrieinformationen unwiederbringlich verloren gehen!" +
							"\n\nSind Sie sicher, dass der Nachweistyp geändert werden soll?",
							"Mehrstockwerksmodus nicht verfügbar!",
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Warning)
							)
						{
							e.Cancel = true;
							return;
						}
						singleFloorPlanCheck.Checked = true;
					}
				}
			}
		}

		/// <summary>
		/// Creates the chosen norm and a building for it. A building drawn before keeps its geometry
		/// and, as far as the norm allows, its data; its element types are dropped.
		/// </summary>
		private void comboBoxNorm_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				Building old = building;
				norm = (Norm)Activator.CreateInstance(normTypes[comboBoxNorm.EditValue.ToString()]);
				norm.KeyFile = mkf;
				building = norm.GiveInitBuilding();
				initControls();
				if (old != null)
				{
					building.importBaseParts(old);
					building.importNormParts(old);
					foreach (Floor f in building.floors)
					{
						foreach (Wall w in f.walls) { w.MaterialType = -1; w.Material = null; }
						foreach (Support s in f.supports) { s.MaterialType = -1; s.Material = null; }
						f.slab.MaterialType = -1;
						f.slab.Material = null;
					}
					Update_data();
				}
			}
			catch (Exception exc)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(
					exc.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}


	}
}
