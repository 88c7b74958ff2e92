/*
 * Provides the abstract base for all norms: derived classes supply the calculation, the input
 * dialogs and report generation, while the base supplies default dialog methods, shared global
 * settings and the common report layout. Global settings go to an XML file in the user folder.
 * loadGlobalSettings reads that file, creating it with default values first if it is missing. The
 * Globals property exposes the loaded object, and writeSwitches writes it into switch.txt files
 * for the calculation input folders. initReport fills a report with company header data, material
 * tables for walls, supports, slabs and roof, and one subreport per floor with its tables and a
 * rendered floor plan bitmap. The _singleFloorPlan flag, set through SingleFloorPlan, is shared by
 * the floor-count dialog and the report, which then renders only the first floor.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DevExpress.XtraReports.UI;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Xml.Serialization;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    /// <summary>
    /// Abstrakte Klasse für Normen
    /// </summary>
    public abstract class Norm
    {
        /// <summary>
        /// Zeichnung des Gebäudes ist nur von einem einzigen Stockwerk möglich.
        /// </summary>
        protected bool _singleFloorPlan = true;
        /// <summary>
        /// Every instance starts with the same path under Basics.UserPath. Norms that call
        /// loadGlobalSettings and saveGlobalSettings therefore read and overwrite one shared file
        /// unless a subclass assigns a different path.
        /// </summary>
        protected string globalSettingsFile = Basics.UserPath + @"\basicNorm.ini.xml";

        /// <summary>
        /// Backing field for BuildingTreeElems. The base class never assigns it, so the property
        /// returns null unless a subclass fills it.
        /// </summary>
        protected List<TreeListEntry> buildingTreeElems;
        /// <summary>
        /// Decides in writeSwitches whether the last three switch lines come from Globals or are
        /// written as zeros. The base class never sets it, and GlobalsEnabled exposes it read-only.
        /// </summary>
        protected bool _globalsEnabled;
        /// <summary>
        /// Holds whatever object loadGlobalSettings deserialized, typed by the globalsType passed
        /// there. Globals casts it to NormGlobals.
        /// </summary>
        protected object _globalSettings;

        public string NormClassName
        {
          get
          {
            // GetType returns the runtime type, so a derived norm reports its own class name
            // rather than "Norm".
            return this.GetType().Name;
          }
        }

        /// <summary>
        /// Norm ist im Programm angemeldet und soll angezeigt werden.
        /// </summary>
        public virtual bool isActivated
        {
          // By default every norm counts as activated. A subclass can override this to report
          // false.
          get { return true; }
        }

        public List<TreeListEntry> BuildingTreeElems
        {
            get { return this.buildingTreeElems; }
        }

        public virtual CompareResult batchCompare(string file1, string file2)
        {
            // Default for norms without batch comparison. Neither file is touched and the result
            // is always ERROR.
            return CompareResult.ERROR;
        }

        public virtual void StartDebugMode(Building b)
        {
            // The default only shows a message; the building is not used.
            XtraMessageBox.Show("Für diese Norm gibt es noch keinen Debugmode");
        }

        public virtual Form GiveWindForm(Building b)
        {
            // Returning null means the norm offers no wind dialog. This method, GiveWindFormVals
            // and UpdateBuildingWindVals form one set (create the dialog, read its values, write
            // them into the building), and all three are inert by default.
            return null;
        }

        public virtual object[] GiveWindFormVals(Form dlg)
        {
            return null;
        }

        public virtual void UpdateBuildingWindVals(Form dlg, Building b)
        {
            return;
        }

        /// <summary>
        /// Same three-part pattern as the wind dialog, for grid parameters. Null means no dialog,
        /// and the other two defaults do nothing.
        /// </summary>
        public virtual Form GiveGridParamsForm(Building b)
        {
            return null;
        }

        public virtual object[] GiveGridParamsFormVals(Form dlg)
        {
            return null;
        }

        public virtual void UpdateBuildingGridParamsVals(Form dlg, Building b)
        {
            return;
        }

        public virtual simpleFloorNumberDialog GiveFloorNumberDlg(Building b)
        {
            // Prefills the dialog with the building's current floor count and this norm's
            // single-floor-plan flag. The dialog is returned without being shown, so the caller
            // decides how to display it.
            simpleFloorNumberDialog dlg = new simpleFloorNumberDialog();
            dlg.NumberOfFloors = b.floors.Count;
            dlg.SingleFloorPlan = this._singleFloorPlan;
            return dlg;
        }

        public virtual DoubleInputForm Give_psi0Dlg(double psi0)
        {
            // No psi0 dialog by default; the passed value is ignored.
            return null;
        }

        public virtual bool SingleFloorPlan
        {
            // Write-only. The stored flag changes the preset in GiveFloorNumberDlg and limits
            // initReport to a single floor subreport while true.
            set { _singleFloorPlan = (bool)value; }
        }

        /// <summary>
        /// Liefert eine Liste der Slab-Dialogelemente, die bei Normen mit Zwischenstockwerken deaktiviert werden
        /// müssen.
        /// </summary>
        public virtual List<SlabControls> getSlabControlsNotToEnable()
        {
            // Default-Implementierung
            List<SlabControls> plist = new List<SlabControls>(0);
            // Capacity zero. An empty list means no slab controls need to stay disabled for this
            // norm.
            return plist;
        }

        /// <summary>
        /// Materialentyp zurückgeben, welcher in der Grafik bzw. im Programm verwendet wird
        /// </summary>
        /// <param name="baseType">Typ des Materials, nach welchem die Liste der verwendeten Materialien aufgebaut wurde(Wand,Stütze,...)</param>
        public virtual Type getStandardMaterialType(Type baseType)
        {
            // Default-Implementierung
            if (typeof(MaterialWall) == baseType)
            {
                // The default maps each of the four accepted base types to itself, so
                // typeof(MaterialSupport) returns typeof(MaterialSupport). An override can return
                // a derived material type instead.
                return typeof(MaterialWall);
            }
            else if (typeof(MaterialSupport) == baseType)
            {
                return typeof(MaterialSupport);
            }
            else if (typeof(MaterialSlab_intermediate) == baseType)
            {
                return typeof(MaterialSlab_intermediate);
            }
            else if (typeof(MaterialSlab_roof) == baseType)
            {
                return typeof(MaterialSlab_roof);
            }
            else
            {
                // The comparisons use ==, so any other type throws, including a subclass of one of
                // the four base types.
                throw new ApplicationException("Basistyp für Eigenschaftstyp nicht zulässig!");
            }
        }

        //! Ausnahmen sind derzeit die CalcLoadAreas und die ElemSize. Diese werden global gesetzt und sind für alle
        //! Normen gleich.

        public class NormGlobals
        {
            /// <summary>
            /// Serialized by XmlSerializer through the public properties, which is why the class
            /// keeps a public parameterless constructor.
            /// </summary>
            private bool _calcLoadAreas;
            private int _elemSize;
            private bool _writeMquick;

            public NormGlobals()
            {
                // Defaults for a freshly created settings file: load areas on, element size 3, no
                // mquick file. writeSwitches turns them into the values 1, 3 and 0.
                this._calcLoadAreas = true;
                this._elemSize = 3;
                this._writeMquick = false;
            }

            /// <summary>
            /// Berechnung der Lastflächen (für Statikprogramm)
            /// </summary>
            public bool CalcLoadAreas
            {
                get { return _calcLoadAreas; }
                set { this._calcLoadAreas = value; }
            }

            /// <summary>
            /// Größe der Statikelemente.
            /// </summary>
            public int ElemSize
            {
                // Written unchanged as an integer line into switch.txt; no range check is made
                // here or in the setter.
                get { return _elemSize; }
                set { this._elemSize = value; }
            }

            /// <summary>
            /// Erstellt eine Datei mit dem Namen mquick.txt für Kontrolle der Programmeingabe aus dem Statikprogramm.
            /// </summary>
            public bool WriteMquick
            {
                // Ends up in switch.txt as 1 or 0 through Convert.ToInt32.
                get { return _writeMquick; }
                set { this._writeMquick = value; }
            }
        }

        public bool GlobalsEnabled
        {
            // Stays false unless a subclass sets _globalsEnabled.
            get { return this._globalsEnabled; }
        }

        protected virtual void loadGlobalSettings(Type globalsType)
        {
            // If the file is missing, a default instance is created and written first, so the read
            // below always finds a file. Activator.CreateInstance requires globalsType to have a
            // public parameterless constructor.
            if(! File.Exists(globalSettingsFile))
            {
                this._globalSettings = Activator.CreateInstance(globalsType);
                this.saveGlobalSettings(globalsType);
            }

            // The file is re-read even right after being created, so _globalSettings always ends
            // as the deserialized copy. XML of another shape makes Deserialize throw
            // InvalidOperationException.
            using (FileStream fs = new FileStream(globalSettingsFile, FileMode.Open, FileAccess.Read))
            {
                XmlSerializer xmlSer = new XmlSerializer(globalsType);
                this._globalSettings = xmlSer.Deserialize(fs);
            }
        }

        /// <summary>
        /// Overwrites the whole file (append is false) and serializes whatever _globalSettings
        /// holds as globalsType, so the object and the type must match.
        /// </summary>
        public virtual void saveGlobalSettings(Type globalsType)
        {
            using (StreamWriter sw = new StreamWriter(globalSettingsFile, false))
            {
                XmlSerializer xmlSer = new XmlSerializer(globalsType);
                xmlSer.Serialize(sw, this._globalSettings);
            }
        }

        public virtual void writeSwitches()
        {
            // Writes the same eight-line switch.txt into each of the two input folders that
            // exists. A missing folder is skipped and is not created.
            if (Directory.Exists(Basics.UserPath + @"\re_na\input"))
            {
                using (StreamWriter sw = new StreamWriter(Basics.UserPath + @"\re_na\input\switch.txt", false))
                {
                    // The first five lines are always zero, whatever the settings.
                    sw.WriteLine(0);
                    sw.WriteLine(0);
                    sw.WriteLine(0);
                    sw.WriteLine(0);
                    sw.WriteLine(0);
                    // Globals is read only when globals are enabled, so loadGlobalSettings must
                    // have run before this call. With default settings the file reads
                    // 0,0,0,0,0,1,3,0, one value per line.
                    if (this._globalsEnabled)
                    {
                        sw.WriteLine(Convert.ToInt32(Globals.CalcLoadAreas));
                        sw.WriteLine(Globals.ElemSize);
                        sw.WriteLine(Convert.ToInt32(Globals.WriteMquick));
                    }
                    else
                    {
                        sw.WriteLine(0);
                        sw.WriteLine(0);
                        sw.WriteLine(0);
                    }
                }
            }
            // Repeats the block above for the second folder. The line layout lives in both blocks,
            // so a change has to be made twice.
            if (Directory.Exists(Basics.UserPath + @"\din_na\input"))
            {
                using (StreamWriter sw = new StreamWriter(Basics.UserPath + @"\din_na\input\switch.txt", false))
                {
                    sw.WriteLine(0);
                    sw.WriteLine(0);
                    sw.WriteLine(0);
                    sw.WriteLine(0);
                    sw.WriteLine(0);
                    if (this._globalsEnabled)
                    {
                        sw.WriteLine(Convert.ToInt32(Globals.CalcLoadAreas));
                        sw.WriteLine(Globals.ElemSize);
                        sw.WriteLine(Convert.ToInt32(Globals.WriteMquick));
                    }
                    else
                    {
                        sw.WriteLine(0);
                        sw.WriteLine(0);
                        sw.WriteLine(0);
                    }
                }
            }
        }

        public NormGlobals Globals
        {
            get
            {
                // Requires loadGlobalSettings to have run: a null _globalSettings throws at
                // GetType, and an object that is not a NormGlobals fails the cast.
                if (this._globalSettings.GetType() == typeof(NormGlobals))
                    return (NormGlobals)this._globalSettings;
                else
                    return (NormGlobals)this._globalSettings;
            }
        }
        
        /// <summary>
        /// Dialog zum Abfragen und Berechnen der globalen Normeinstellungen. Diese sind nur für bestimmte Normen verfügbar.
        /// </summary>
        public virtual Form giveGlobalSettingsDlg()
        {
            // The dialog receives this norm instance itself, not a copy of its settings.
            return new NormGlobalsDlg(this);
        }

        /// <summary>
        /// Darstellung des Berechnungsergebnisses in Tabellenform
        /// </summary>
        /// <param name="b">Gebäude</param>
        /// <returns>Dialog für die Darstellung</returns>
        public virtual Form GiveResultWindow(Building b)
        {
            // Null means the norm has no tabular result window.
            return null;
        }

        /// <summary>
        /// Name der Normenklasse
        /// </summary>
        public abstract string Description { get;}

        /// <summary>
        /// Kurzbeschreibung der Normenklasse für Tabelle im Report.
        /// </summary>
        public abstract string[] EvidenceDescription { get;}

        public abstract bool singleFloorPlanOnly { get;}

        /// <summary>
        /// Norminitialisierung.
        /// </summary>
        protected abstract void InitNorm();

        /// <summary>
        /// Queried by initReport through its string indexer for the licence label and the
        /// watermark. The KeyFile property can replace it.
        /// </summary>
        private ZalrinixKeyFile mkf = new ZalrinixKeyFile();
        public ZalrinixKeyFile KeyFile
        {
            get { return mkf; }
            set { mkf = value; }
        }


        /// <summary>
        /// Gebäudeinitialisierung.
        /// </summary>
        /// <returns>Initialisiertes Gebäudeobjekt.</returns>
        public abstract Building GiveInitBuilding();

        /// <summary>
        /// Standardgebäude auf gewählte Norm anpassen.
        /// </summary>
        /// <param name="b">Vorgangener Gebäudestandard.</param>
        protected abstract void InitBuilding(Building b);

        /// <summary>
        /// Durchführung einer Berechnung
        /// </summary>
        /// <param name="b">Gebäude.</param>
        /// <param name="reportInfo">Berechnungszusatz für Bericht (Schrittnachweise, Zwischenergebnisse,...)</param>
        /// <param name="opts">Optionsobjekt</param>
        /// <returns>Berechnung erfolgreich durchgeführt.</returns>
        public abstract bool doCalc(Building b, ref object reportInfo, Options opts);

        /// <summary>
        /// Durchführung mehrerer Berechnungen mit jeweils verschiedenen Materialien.
        /// </summary>
        /// <param name="b">Gebäude.</param>
        /// <returns>Berechnungen erfolgreich durchgeführt.</returns>
        public abstract bool doBatchCalc(Building b, ref object reportInfo, Options opts);

        /// <summary>
        /// Ergebnisse der Berechnung in Textform für eine Direktausgabe.
        /// </summary>
        /// <param name="b">Gebäude.</param>
        public abstract void getTextResults(Building b, ref string results);

        /// <summary>
        /// Erstellen des Berichts.
        /// </summary>
        /// <param name="b">Gebäude.</param>
        /// <param name="reportInfo">Berechnungszusatz für Bericht (Schrittnachweise, Zwischenergebnisse,...)</param>
        /// <param name="opts">Optionsobjekt.</param>
        /// <returns>Erstellter Bericht.</returns>
        public abstract Report generateReport(Building b, Options opts, object reportInfo);

        /// <summary>
        /// Generic per-field dialogs keyed by a description string. GiveFormVal and
        /// UpdateBuildingVal take the same key to read the dialog back and store the value in the
        /// building.
        /// </summary>
        public abstract Form GiveForm(string descr, Building b);

        public abstract object GiveFormVal(string descr, Form dlg);

        public abstract void UpdateBuildingVal(string descr, Form dlg, Building b);

        public abstract Form GiveEQForm(Building b);

        public abstract object[] GiveEQFormVals(Form dlg);

        public abstract void UpdateBuildingEQVals(Form dlg, Building b);

        public abstract DoubleInputForm GiveLiveLoadDlg(bool roof, Building b, int curfloor);

        public abstract DoubleInputForm GiveCombCoeffDlg(bool roof, Building b, int curfloor);

        public abstract DoubleInputForm GiveLiveLoadDlg(double liveLoad);

        public abstract DoubleInputForm GiveCombCoeffDlg(double combCoeff);

        public abstract void ShowSupremeFloorInfo();

        public abstract object GiveBuildingVal(string descr, Building b);

        public abstract List<Type> getUsableMaterialTypes();

        protected virtual void initReport(Report rep, Building b, Options opts)
        {
            // Standard reports pass isSE as false, so the slab, roof and slab-load tables are
            // included.
            initReport(rep, b, opts, false);
        }

        protected virtual void initReport(Report rep, Building b, Options opts, bool isSE)
        {
            // Wasserzeichen erst zeichnen wenn Schlüsseldatei okay
            if (this.KeyFile["Serial"] != null)
            {
                // The licence label is filled only when the key file has a Serial entry; otherwise
                // it is left unchanged.
                rep.xrLabelLicense.Text = "Lizenziert für: " + (string)this.KeyFile["Serial"];
            }
            // The watermark needs all three: an overlay text, an entry for this norm's
            // Description, and that entry forbidding report export. A missing norm entry means no
            // watermark.
            if (this.KeyFile["ReportOverlayText"] != null && this.KeyFile.GetNorm(this.Description) != null && !this.KeyFile.GetNorm(this.Description).AllowReportExport)
            {
                rep.Watermark.Text = (string)this.KeyFile["ReportOverlayText"];
            }

            //Firmendaten im Report
            rep.headerName.Text = (string)opts.reportOptions.CompanyName;
            // Company address fields are copied as they are, so empty options give empty header
            // labels, which the height calculation further down checks.
            rep.headerStreet.Text = (string)opts.reportOptions.CompanyStreet;
            rep.headerPLZ.Text = (string)opts.reportOptions.CompanyPLZ;
            rep.headerCity.Text = (string)opts.reportOptions.CompanyCity;
            // Phone and fax get their prefixes only when non-empty; otherwise the labels are left
            // as they are.
            if (opts.reportOptions.CompanyPhone != "")
                rep.headerPhone.Text = "Tel.: " + opts.reportOptions.CompanyPhone;
            if (opts.reportOptions.CompanyFax != "")
                rep.headerFax.Text = "Fax: " + opts.reportOptions.CompanyFax;

            // The configured picture path is tried first, then a file of the same name in the
            // application folder. If neither exists the path becomes "" and the picture is hidden.
            // For example, a missing C:\old\logo.png falls back to StartupPath\logo.png.
            string picturePath = opts.reportOptions.CompanyInfoPicture;
            if (!File.Exists(picturePath))
            {
                // vielleicht ist das ImagePath relativ zum .exe
                picturePath = Application.StartupPath + @"\" + Path.GetFileName(picturePath);
                if (!File.Exists(picturePath))
                {
                    picturePath = "";
                }
            }

            if (picturePath == "")
            {
                rep.headerPicture.Visible = false;
            }
            else
            {
                rep.headerPicture.Visible = true;
                rep.headerPicture.Image = Image.FromFile(picturePath);
            }

            // The separator line is shown if any header field is non-empty or a picture is
            // visible. It is never hidden here, so it keeps its designer setting otherwise.
            if (opts.reportOptions.CompanyName != "" || opts.reportOptions.CompanyStreet != "" || opts.reportOptions.CompanyPLZ != "" ||
                opts.reportOptions.CompanyCity != "" || opts.reportOptions.CompanyPhone != "" || opts.reportOptions.CompanyFax != "" || rep.headerPicture.Visible == true)
            {
                rep.headerLine.Visible = true;
            }

            // Page numbers appear only when a format string is set; FirstPageNumber supplies the
            // start value.
            if (opts.reportOptions.PageNumberFormat != "")
            {
                rep.footer.StartPageNumber = opts.reportOptions.FirstPageNumber;
                rep.footer.Format = opts.reportOptions.PageNumberFormat;
                rep.footer.Visible = true;
                rep.footer.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            }

            ((ReportEvidenceHeader)rep.xrSubreportHeader.ReportSource).SetEvidence(this.EvidenceDescription);
            ((ReportEvidenceHeader)rep.xrSubreportHeader.ReportSource).SetProjectInfo(b.customer);

            // The floor count label uses every floor, even when only one floor plan is drawn.
            XRLabel noOfFloorsLabel = rep.noOfFloors;
            int noOfFloors = b.floors.Count;
            noOfFloorsLabel.Text = noOfFloors.ToString();
            // Takes the height of floor 0 only, so the building needs at least one floor. The
            // value is formatted with one decimal, so 275 gives "275.0 cm" with the current
            // culture's separator.
            rep.floorHeight.Text = String.Format("{0:f1} cm", b.floors[0].Height);

            #region Gruppierung der Wandscheibentypen

            // erstelle Tabelle, die Wände des gleichen Typs (nur ein Unterschied möglich)
            // in Liste gruppiert.
            List<List<MaterialWall>> wallTables = new List<List<MaterialWall>>();

            //Schriftart für MaterialWallExtra-Überschrift im Report
            Font font = new Font(rep.Font.FontFamily, 12, FontStyle.Bold);
            Font font2 = new Font(rep.Font.FontFamily, 12, FontStyle.Regular);

            // These two lists are reused by every table below, and each section clears or replaces
            // them before filling.
            List<List<Object>> data = new List<List<object>>();
            List<ReportColumnParams> colParams = new List<ReportColumnParams>();

            // Main wall material table: eight columns, matching the eight values added to each row
            // below.
            colParams.Add(new ReportColumnParams("Wandscheibentyp", "", "l", "", 361));
            colParams.Add(new ReportColumnParams("", "", "l", "", 20));
            colParams.Add(new ReportColumnParams("Material", "", "l", "", 431));
            colParams.Add(new ReportColumnParams("t", "[mm]", "r", "", 148));
            colParams.Add(new ReportColumnParams("E{_M_}/E{_cm_}", "[N/mm²]", "r", "f2", 220));
            colParams.Add(new ReportColumnParams("μ", "[-]", "r", "f2", 200));
            colParams.Add(new ReportColumnParams("ρ", "[kg/m³]", "r", "f2", 210));
            colParams.Add(new ReportColumnParams("α{_T_}", "[-]", "r", "", 209));

            // For each used material type, the inner loop looks up the wall material with that Id.
            // The loop does not break, so if several materials share the Id, the last one wins.
            foreach (Basics.MaterialCounter type in Basics.usedMaterialTypes)
            {
                MaterialWall mw = null;
                foreach (Material m in Basics.matLists.materials)
                {
                    if (m is MaterialWall && m.Id == type.materialType)
                    {
                        mw = (MaterialWall)m;
                    }
                }

                // Only a found wall material produces a row in the main table.
                if (mw != null)
                {
                    List<object> reportData = new List<object>();
                    reportData.Add(mw.Name);
                    reportData.Add(Basics.GetMaterialColor(opts.wallColors, type.materialType));
                    reportData.Add(mw.InternalMaterialName);

                    reportData.Add(mw.Width);
                    reportData.Add(mw["Elastizitätsmodul"]);
                    reportData.Add(mw["Querkontraktionszahl"]);
                    reportData.Add(mw["Rohdichte"]);
                    reportData.Add(mw["Temperaturausdehnungskoeff."]);

                    data.Add(reportData);
                }

                //  wall already added?
                bool found = false;
                // Groups by exact runtime type. A material joins the first group whose first
                // element has the same type, otherwise it starts a new group. For example, A and C
                // of type MaterialWall and B of a derived type, in that order, give [[A, C], [B]].
                foreach (List<MaterialWall> li in wallTables)
                {
                    if (li.Count > 0 && li[0].GetType() == mw.GetType())
                    {
                        found = true;
                        li.Add(mw);
                        break;
                    }
                }
                if (!found)
                {
                    List<MaterialWall> li = new List<MaterialWall>();
                    li.Add(mw);
                    wallTables.Add(li);
                }
            }

            //  normale Wände    -- erzeuge XRTable          
            ReportGeneration.FillExistingTable(colParams, data, rep.MaterialWallTable, ReportGeneration.captionTextNormal, ReportGeneration.normalTextNormal);

            //  weitere Wände -- erzeuge je XRTable/XRLabel für jedes einzelne       
            {
                // Each group whose type reports extra columns gets its own table in
                // panelWallExtra. The first is placed at top 0 and each later one 20 below the
                // previous table's bottom; groups with no extra columns produce no table.
                XRTable lastTable = rep.MaterialWallTable;
                colParams.Clear();
                data.Clear();
                bool firsttable = true;
                foreach (List<MaterialWall> li in wallTables)
                {
                    colParams = li[0].GetReportColumnParams();
                    if (colParams.Count != 0)
                    {
                        // Both columns are inserted at index 0 in reverse order, so the final
                        // order is name (360), colour (20), then the type's own columns.
                        colParams.Insert(0, new ReportColumnParams("", "", "", "", 20));
                        colParams.Insert(0, new ReportColumnParams("Wandscheibentyp", "", "l", "", 360));
                        data = new List<List<Object>>();
                        if (colParams.Count > 0)
                        {
                            foreach (MaterialWall mw in li)
                            {
                                List<Object> reportData = new List<object>();
                                reportData.Add(mw.Name);
                                reportData.Add(Basics.GetMaterialColor(opts.wallColors, mw.Id));
                                // The type's own values follow name and colour, in the order of
                                // its column list.
                                reportData.AddRange(mw.GetReportValues());

                                data.Add(reportData);
                            }
                        }

                        if (firsttable)
                        {
                            lastTable = ReportGeneration.FillNonExTable(colParams, data, 0, rep.panelWallExtra.Controls, ReportGeneration.captionTextNormal, ReportGeneration.normalTextNormal);
                            firsttable = false;
                        }
                        else
                        {
                            lastTable = ReportGeneration.FillNonExTable(colParams, data, lastTable.Bottom + 20, rep.panelWallExtra.Controls, ReportGeneration.captionTextNormal, ReportGeneration.normalTextNormal);
                        }
                    }
                }

                #endregion Gruppierung der Wandscheibentypen

                #region Gruppierung der Stützentypen

                // erstelle Tabelle, die Stützen des gleichen Typs (nur ein Unterschied möglich)
                // in Liste gruppiert.
                List<List<MaterialSupport>> supTables = new List<List<MaterialSupport>>();

                colParams.Clear();
                data.Clear();

                // Support material table, laid out like the wall table with the cross-section area
                // A in place of the thickness.
                colParams.Add(new ReportColumnParams("Stützentyp", "", "l", "", 361));
                colParams.Add(new ReportColumnParams("", "", "l", "", 20));
                colParams.Add(new ReportColumnParams("Material", "", "l", "", 431));
                colParams.Add(new ReportColumnParams("A", "[mm²]", "r", "", 148));
                colParams.Add(new ReportColumnParams("E{_cm_}", "[N/mm²]", "r", "f2", 220));
                colParams.Add(new ReportColumnParams("μ", "[-]", "r", "", 200));
                colParams.Add(new ReportColumnParams("ρ", "[kg/m³]", "r", "", 210));
                colParams.Add(new ReportColumnParams("α{_T_}", "[-]", "r", "", 209));


                // Only support materials placed in the building are listed. With a single floor
                // plan only floor 0's supports are searched, otherwise every floor; break leaves
                // only the inner loop, and the flag keeps the result.
                foreach (MaterialSupport type in Basics.matLists.materialsSupport)
                {
                    bool usedMaterial = false;
                    if (b.SingleFloorPlan)
                    {
                        foreach (Support supp in b.floors[0].supports)
                        {
                            if (supp.Material.Id == type.Id)
                            {
                                usedMaterial = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        foreach (Floor flo in b.floors)
                        {
                            foreach (Support supp in flo.supports)
                            {
                                if (supp.Material.Id == type.Id)
                                {
                                    usedMaterial = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (usedMaterial)
                    {
                        List<object> reportData = new List<object>();
                        reportData.Add(type.Name);
                        reportData.Add(Basics.GetSupportMaterialColor(opts.wallColors, type.Id));
                        reportData.Add(type.InternalMaterialName);

                        reportData.Add(type.Area);
                        reportData.Add(type["Elastizitätsmodul"]);
                        reportData.Add(type["Querkontraktionszahl"]);
                        reportData.Add(type["Rohdichte"]);
                        reportData.Add(type["Temperaturausdehnungskoeff."]);

                        data.Add(reportData);

                        //  support already added?
                        bool found = false;
                        foreach (List<MaterialSupport> li in supTables)
                        {
                            if (li.Count > 0 && li[0].GetType() == type.GetType())
                            {
                                found = true;
                                li.Add(type);
                                break;
                            }
                        }
                        if (!found)
                        {
                            List<MaterialSupport> li = new List<MaterialSupport>();
                            li.Add(type);
                            supTables.Add(li);
                        }
                    }
                }

                // With no used supports, both support panels are hidden and the slab and roof
                // panels move up one slot. The roof takes the slab's old Top before the slab takes
                // the support panel's Top, and panelMaterials shrinks by the support panel's
                // height.
                if (supTables.Count == 0)
                {
                    rep.panelSupportExtra.Visible = false;
                    rep.panelSupMaterials.Visible = false;
                    rep.panelRoofMaterials.Top = rep.panelSlabMaterials.Top;
                    rep.panelSlabMaterials.Top = rep.panelSupMaterials.Top;
                    XRPanel p = rep.panelMaterials;
                    p.Height = p.Height - rep.panelSupMaterials.Height;
                }

                //  normale Stützen    -- erzeuge XRTable          
                ReportGeneration.FillExistingTable(colParams, data, rep.materialSupTable, ReportGeneration.captionTextNormal, ReportGeneration.normalTextNormal);

                //  weitere Stützen -- erzeuge je XRTable/XRLabel für jedes einzelne       
                {
                    // Extra support tables are stacked in panelSupportExtra the same way as the
                    // wall tables: top 0 first, then 20 below each previous table.
                    lastTable = rep.materialSupTable;
                    colParams.Clear();
                    firsttable = true;
                    foreach (List<MaterialSupport> li in supTables)
                    {
                        colParams = li[0].GetReportColumnParams();
                        if (colParams.Count != 0)
                        {
                            colParams.Insert(0, new ReportColumnParams("", "", "l", "", 20));
                            colParams.Insert(0, new ReportColumnParams("Stützentyp", "", "l", "", 360));
                            data.Clear();
                            foreach (MaterialSupport mw in li)
                            {
                                List<Object> reportData = new List<object>();
                                reportData.Add(mw.Name);
                                reportData.Add(Basics.GetSupportMaterialColor(opts.wallColors, mw.Id));
                                reportData.AddRange(mw.GetReportValues());

                                data.Add(reportData);
                            }

                            if (firsttable)
                            {
                                lastTable = ReportGeneration.FillNonExTable(colParams, data, 0, rep.panelSupportExtra.Controls, ReportGeneration.captionTextNormal, ReportGeneration.normalTextNormal);
                                firsttable = false;
                            }
                            else
                            {
                                lastTable = ReportGeneration.FillNonExTable(colParams, data, lastTable.Bottom + 20, rep.panelSupportExtra.Controls, ReportGeneration.captionTextNormal, ReportGeneration.normalTextNormal);
                            }
                        }
                    }

                    #endregion Gruppierung der Stützentypen

                    #region Gruppierung der Deckentypen (auch systematische Ausgabe aller Deckenmaterialien)

                    // Standard reports build slab and roof tables here; isSE reports hide both
                    // panels in the else branch.
                    if (!isSE)
                    {

                        // erstelle Deckentabelle, die Stockwerksplatten des gleichen Typs (nur ein Unterschied möglich)
                        // in Liste gruppiert.
                        List<List<MaterialSlab>> slabTables = new List<List<MaterialSlab>>();

                        List<List<MaterialSlab>> roofTables = new List<List<MaterialSlab>>();

                        // With fewer than two floors there is no intermediate slab, so only the
                        // roof panel is shown, moved into the slab panel's place.
                        if (b.floors.Count < 2)
                        {
                            rep.panelSlabMaterials.Visible = false;
                            rep.panelRoofMaterials.Top = rep.panelSlabMaterials.Top;
                            XRPanel p = rep.panelMaterials;
                            p.Height = p.Height - rep.panelSlabMaterials.Height;
                        }

                        // Überschriften des Eigenschaftentyps
                        colParams.Clear();
                        data.Clear();
                        colParams.Add(new ReportColumnParams("Deckentyp", "", "l", "", 381));
                        colParams.Add(new ReportColumnParams("Material", "", "l", "", 431));
                        colParams.Add(new ReportColumnParams("t", "[mm]", "r", "", 148));
                        colParams.Add(new ReportColumnParams("E{_cm_}", "[N/mm²]", "r", "f2", 220));
                        colParams.Add(new ReportColumnParams("μ", "[-]", "r", "", 200));
                        colParams.Add(new ReportColumnParams("ρ", "[kg/m³]", "r", "", 210));
                        colParams.Add(new ReportColumnParams("α{_T_}", "[-]", "r", "", 209));

                        foreach (MaterialSlab type in Basics.matLists.materialsSlab)
                        {
                            bool usedMaterial = false;
                            // Stops before the last floor, because the top floor's slab is the
                            // roof and is reported separately. With 3 floors, floors 0 and 1 are
                            // checked.
                            for (int i = 0; i < b.floors.Count - 1; i++)
                            {
                                if (b.floors[i].slab.MaterialType == type.Id)
                                {
                                    usedMaterial = true;
                                    break;
                                }
                            }
                            if (usedMaterial)
                            {
                                List<object> reportData = new List<object>();
                                reportData.Add(type.Name);
                                reportData.Add(type.InternalMaterialName);

                                reportData.Add(type.Thickness);
                                reportData.Add(type["Elastizitätsmodul"]);
                                reportData.Add(type["Querkontraktionszahl"]);
                                reportData.Add(type["Rohdichte"]);
                                reportData.Add(type["Temperaturausdehnungskoeff."]);

                                data.Add(reportData);

                                //  material already added?
                                bool found = false;
                                foreach (List<MaterialSlab> li in slabTables)
                                {
                                    if (li.Count > 0 && li[0].GetType() == type.GetType())
                                    {
                                        found = true;
                                        li.Add(type);
                                        break;
                                    }
                                }
                                if (!found)
                                {
                                    List<MaterialSlab> mlabs = new List<MaterialSlab>();
                                    mlabs.Add(type);
                                    slabTables.Add(mlabs);
                                }
                            }
                        }

                        // The main slab table is filled first, then tables for slab types with
                        // extra columns are stacked from its bottom.
                        ReportGeneration.FillExistingTable(colParams, data, rep.materialSlabTable, ReportGeneration.captionTextNormal, ReportGeneration.normalTextNormal);
                        CreateSlabMatTable(slabTables, rep.materialSlabTable.Bottom, rep.panelSlabMaterials, "Deckentyp");

                        //Materialdarstellung für Dächer
                        data.Clear();
                        // The slab column list is reused for the roof table; only the first header
                        // changes.
                        colParams[0]._header = "Dachtyp";                     
                        // The roof table always has exactly one row, built from the top floor's
                        // slab material.
                        MaterialSlab mat = b.floors[b.floors.Count - 1].slab.Material;
                        List<object> reportData2 = new List<object>();
                        reportData2.Add(mat.Name);
                        reportData2.Add(mat.InternalMaterialName);

                        reportData2.Add(mat.Thickness);
                        reportData2.Add(mat["Elastizitätsmodul"]);
                        reportData2.Add(mat["Querkontraktionszahl"]);
                        reportData2.Add(mat["Rohdichte"]);
                        reportData2.Add(mat["Temperaturausdehnungskoeff."]);

                        data.Add(reportData2);

                        List<MaterialSlab> ls = new List<MaterialSlab>();
                        ls.Add(mat);
                        roofTables.Add(ls);

                        ReportGeneration.FillExistingTable(colParams, data, rep.materialRoofTable, ReportGeneration.captionTextNormal, ReportGeneration.normalTextNormal);
                        CreateSlabMatTable(roofTables, rep.materialRoofTable.Bottom, rep.panelRoofMaterials, "Dachtyp");
                    }
                    else
                    {
                        // Standardboxen bei Singlefloor-Normen ausblenden.
                        rep.panelSlabMaterials.Visible = false;
                        rep.panelRoofMaterials.Visible = false;
                        XRPanel p = rep.panelMaterials;
                        // Hides both panels and shrinks panelMaterials by their heights plus 50.
                        p.Height = p.Height - (rep.panelSlabMaterials.Height + rep.panelRoofMaterials.Height + 50);
                    }
                    #endregion Gruppierung der Deckentypen

                    #region Grundrisse der Stockwerke

                    // Builds one floor-info subreport per floor. With the single-floor-plan flag,
                    // the return after floor 0 ends initReport, since nothing follows the loop.
                    for (int floorNum = 0; floorNum < b.floors.Count; floorNum++)
                    {
                        if (this._singleFloorPlan && floorNum > 0)
                            return;
                        ReportFloorInfo fi = new ReportFloorInfo();

                        XRSubreport sub = new XRSubreport();
                        ((XtraReportBase)rep).Bands.GetBandByType(typeof(DetailBand)).Controls.Add(sub);
                        sub.Height = 10;
                        // Subreports stack below the materials panel at Bottom + 30 + floorNum ×
                        // 30 (height 10 plus 20 gap), so floor 2 sits at Bottom + 90.
                        sub.Location = new Point(0, rep.panelMaterials.Bottom + 30 + floorNum * (sub.Height + 20));
                        sub.ReportSource = fi;

                        if (this._singleFloorPlan)
                        {
                            fi.floorCaption.Text = "Grundrissdaten für alle Stockwerke";
                        }
                        else
                        {
                            // The caption's existing text serves as the format string and receives
                            // the 1-based floor number; floorNum 0 inserts 1.
                            fi.floorCaption.Text = String.Format(fi.floorCaption.Text, (floorNum + 1));
                        }

                        // Floors without supports hide that panel and move xrPanel2 up to 20 below
                        // where the panel started.
                        if (b.floors[floorNum].supports.Count == 0)
                        {
                            fi.panelSupports.Visible = false;
                            fi.xrPanel2.Top = fi.panelSupports.Top + 20;
                        }

                        // erstellen der verschiedenen Tabellen
                        colParams.Clear();
                        data.Clear();

                        // Widths are written as sums and differences; they evaluate to 106, 21,
                        // 460, 233, 148, 189, 160, 159, 159, 158.
                        colParams.Add(new ReportColumnParams("Nr.", "", "l", "", 266 - 160));
                        colParams.Add(new ReportColumnParams("", "", "l", "", 0 + 21));
                        colParams.Add(new ReportColumnParams("Wandscheibentyp", "", "l", "", 381 + 79));
                        colParams.Add(new ReportColumnParams("Lastabtrag*", "", "c", "", 233));
                        colParams.Add(new ReportColumnParams("t", "[mm]", "r", "", 148));
                        colParams.Add(new ReportColumnParams("l", "[cm]", "r", "f1", 169 + 20));
                        colParams.Add(new ReportColumnParams("X{_1_}", "[cm]", "r", "f1", 160));
                        colParams.Add(new ReportColumnParams("Y{_1_}", "[cm]", "r", "f1", 159));
                        colParams.Add(new ReportColumnParams("X{_2_}", "[cm]", "r", "f1", 159));
                        colParams.Add(new ReportColumnParams("Y{_2_}", "[cm]", "r", "f1", 158));

                        foreach (Wall wall in b.floors[floorNum].walls)
                        {
                            List<object> reportData = new List<object>();
                            reportData.Add(wall.NameText);
                            reportData.Add(Basics.GetMaterialColor(opts.wallColors, wall.MaterialType));
                            reportData.Add(wall.Material.Name);
                            // Supporting walls are marked "v+h", all others "v".
                            if (wall.IsSupporting)
                                reportData.Add("v+h");
                            else
                                reportData.Add("v");
                            reportData.Add(wall.Width);
                            reportData.Add(wall.Length);
                            reportData.Add(wall.X1);
                            reportData.Add(wall.Y1);
                            reportData.Add(wall.X2);
                            reportData.Add(wall.Y2);

                            data.Add(reportData);
                        }
                        ReportGeneration.FillExistingTable(colParams, data, fi.wallTable, ReportGeneration.captionTextNormal, ReportGeneration.normalTextNormal);

                        colParams.Clear();
                        data.Clear();

                        // The support table passes no widths, unlike the wall table.
                        colParams.Add(new ReportColumnParams("Nr.", "", "l"));
                        colParams.Add(new ReportColumnParams("", "", "l"));
                        colParams.Add(new ReportColumnParams("Stützentyp", "", "l"));
                        colParams.Add(new ReportColumnParams("A", "[mm²]", "r", "f1"));
                        colParams.Add(new ReportColumnParams("X", "", "r", "f1"));
                        colParams.Add(new ReportColumnParams("Y", "", "r", "f1"));

                        foreach (Support supp in b.floors[floorNum].supports)
                        {
                            List<object> reportData = new List<object>();
                            reportData.Add(supp.NameText);
                            reportData.Add(Basics.GetSupportMaterialColor(opts.wallColors, supp.MaterialType));
                            reportData.Add(supp.Material.Name);
                            reportData.Add(supp.Area);
                            reportData.Add(supp.X);
                            reportData.Add(supp.Y);

                            data.Add(reportData);
                        }
                        ReportGeneration.FillExistingTable(colParams, data, fi.supportTable, ReportGeneration.captionTextNormal, ReportGeneration.normalTextNormal,true);

                        if (!isSE)
                        {
                            // The slab load table starts with this floor's slab material. For
                            // single-plan buildings with more floors, the roof material joins that
                            // group if it has the same runtime type, else it forms a second group;
                            // an intermediate slab and a roof of different classes therefore give
                            // two groups.
                            List<List<MaterialSlab>> m = new List<List<MaterialSlab>>();
                            m.Add(new List<MaterialSlab>(new MaterialSlab[] { b.floors[floorNum].slab.Material }));
                            if (b.SingleFloorPlan && b.floors.Count > 1)
                            {
                                if (b.floors[b.floors.Count - 1].slab.Material.GetType() == b.floors[floorNum].slab.Material.GetType())
                                    m[0].Add(b.floors[b.floors.Count - 1].slab.Material);
                                else
                                {
                                    m.Add(new List<MaterialSlab>(new MaterialSlab[] { b.floors[b.floors.Count - 1].slab.Material }));
                                }
                            }
                            CreateSlabLoadTable(m, fi.slabLoadTable);
                        }
                        else
                        {
                            fi.panelSlabType.Visible = false;
                        }

                        // Polygontabelle erstellen
                        colParams.Clear();
                        data.Clear();

                        colParams.Add(new ReportColumnParams("", "", "l"));
                        colParams.Add(new ReportColumnParams("Punktliste", "[cm]", "l"));

                        // Points are joined with "; " and the trailing separator is cut off by
                        // Remove(Length − 2, 2), so three points give "p1; p2; p3". Each polygon
                        // is expected to contain points.
                        StringBuilder polygoncoords = new StringBuilder();
                        foreach (PointF point in b.floors[floorNum].slab.edgePolygon)
                        {
                            polygoncoords.Append(point.ToString());
                            polygoncoords.Append("; ");
                        }
                        polygoncoords.Remove(polygoncoords.Length - 2, 2);
                        List<object> reportData2 = new List<object>();
                        reportData2.Add("Randpolygon");
                        reportData2.Add(polygoncoords);

                        data.Add(reportData2);

                        // Each opening polygon becomes its own row, built the same way as the edge
                        // polygon.
                        foreach (Polygon hole in b.floors[floorNum].slab.openings)
                        {
                            reportData2 = new List<object>();
                            reportData2.Add("Öffnungspolygon");
                            polygoncoords = new StringBuilder();
                            foreach (PointF point in hole)
                            {
                                polygoncoords.Append(point.ToString());
                                polygoncoords.Append("; ");
                            }
                            polygoncoords.Remove(polygoncoords.Length - 2, 2);
                            reportData2.Add(polygoncoords);

                            data.Add(reportData2);
                        }
                        ReportGeneration.FillExistingTable(colParams, data, fi.polygonTable, ReportGeneration.captionTextNormal, ReportGeneration.normalTextNormal, true);

                        // Grundriss erstellen
                        Bitmap result = new Bitmap((int)Math.Ceiling(b.floors[floorNum].maxX) + 95, (int)Math.Ceiling(b.floors[floorNum].maxY) + 95);
                        Graphics g = Graphics.FromImage(result);
                        // Translate is prepended, so a model point (x, y) maps to (x + 70, H − y −
                        // 70): y points up, and the origin sits 70 px in from the left and bottom
                        // edges. With H = 1096, (0, 0) lands at (70, 1026).
                        Matrix m1 = new Matrix(1, 0, 0, -1, 70, -70);
                        m1.Translate(0, -1 * result.Height);
                        g.Transform = m1;
                        GraphicsState gState = g.Save();
                        // The axes are drawn with the origin shifted 15 units further left and
                        // down, mapping (x, y) to (x + 55, H − y − 55). Restore then returns to
                        // m1.
                        Matrix m2 = m1.Clone();
                        m2.Translate(-15, -15);
                        g.Transform = m2;
                        Basics.drawCoords(g);
                        g.Restore(gState);

                        // Koordinaten der Ecken finden
                        float maxX = 0;
                        float maxY = 0;
                        float minX = Single.MaxValue;
                        float minY = Single.MaxValue;

                        foreach (PointF point in b.floors[floorNum].slab.edgePolygon)
                        {
                            minX = Math.Min(minX, point.X);
                            minY = Math.Min(minY, point.Y);
                            maxX = Math.Max(maxX, point.X);
                            maxY = Math.Max(maxY, point.Y);
                        }

                        // Abmasse zeichnen (in Meter umrechen)
                        g.DrawLine(Pens.Black, minX, -56, minX, -36);
                        g.DrawLine(Pens.Black, minX, -46, maxX, -46);
                        g.DrawLine(Pens.Black, maxX, -56, maxX, -36);
                        g.DrawLine(Pens.Black, -56, minY, -36, minY);
                        g.DrawLine(Pens.Black, -46, minY, -46, maxY);
                        g.DrawLine(Pens.Black, -56, maxY, -36, maxY);

                        // Textmatrix wieder herstellen
                        m1.Scale(1, -1);
                        g.Transform = m1;

                        Font stringFont = new Font("Times New Roman", 20);

                        // Extents are in centimetres, divided by 100 for metres and printed with a
                        // decimal comma and up to five significant digits; 1234 gives "12,34 m".
                        CultureInfo GermanCultureInfo = new CultureInfo("de-DE");
                        NumberFormatInfo GermanNumberFormatInfo = GermanCultureInfo.NumberFormat;
                        string text = String.Format(GermanNumberFormatInfo, "{0:g5} m", (maxX - minX) / 100);
                        SizeF stringSize = g.MeasureString(text, stringFont);
                        PointF stringPos = new PointF(minX + (maxX - minX) / 2 - stringSize.Width / 2, 46 - stringSize.Height / 2);
                        g.FillRectangle(Brushes.White, stringPos.X, stringPos.Y, stringSize.Width, stringSize.Height);
                        g.DrawString(text, stringFont, Brushes.Black, stringPos);

                        GraphicsState gState2 = g.Save();
                        NumberFormatInfo GermanNumberFormatInfoY = GermanCultureInfo.NumberFormat;
                        string textY = String.Format(GermanNumberFormatInfoY, "{0:g5} m", (maxY - minY) / 100);
                        SizeF stringSize2 = g.MeasureString(textY, stringFont);
                        // The prepended translate, rotate and translate place the text reading
                        // bottom to top, centred on the vertical dimension line at x = −46 and
                        // halfway between minY and maxY.
                        Matrix m3 = m1.Clone();
                        m3.Translate(-46, 0);
                        m3.Rotate(-90);
                        m3.Translate(minY + (maxY - minY) / 2 - stringSize2.Width / 2, -1 * stringSize2.Height / 2);
                        g.Transform = m3;
                        g.FillRectangle(Brushes.White, 0, 0, stringSize2.Width, stringSize2.Height);
                        g.DrawString(textY, stringFont, Brushes.Black, 0, 0);

                        stringFont.Dispose();

                        // Restore returns to the flipped text transform. The second Scale(1, −1)
                        // undoes the first on m1, so drawFloor gets the y-up transform again.
                        g.Restore(gState2);
                        m1.Scale(1, -1);
                        g.Transform = m1;
                        Basics.drawFloor(g, opts.wallColors, b, floorNum);

                        g.Dispose();

                        // Bild im Report ersetzen
                        ReportFloorplan rep2 = (ReportFloorplan)fi.xrSubreportFloorPlan.ReportSource;
                        rep2.floorPlan.Image = result;
                        // Available image height is the page height minus margins, minus the
                        // header band, minus the footer band, minus the image's own top offset.
                        rep2.floorPlan.Height = rep2.PageHeight - rep2.Margins.Top - rep2.Margins.Bottom;
                        int headerHeight = ((XtraReportBase)rep).Bands.GetBandByType(typeof(PageHeaderBand)).Height;

                        // With a picture shown, the full header height is subtracted. Without one,
                        // each header row that stays empty (name; street, postcode and city; phone
                        // and fax) gives its height back.
                        if (!rep.headerPicture.Visible)
                        {
                            if (rep.headerName.Text == "")
                                headerHeight = headerHeight - rep.headerName.Height;
                            if (rep.headerCity.Text == "" && rep.headerPLZ.Text == "" && rep.headerStreet.Text == "")
                                headerHeight = headerHeight - rep.headerStreet.Height;
                            if (rep.headerPhone.Text == "" && rep.headerFax.Text == "")
                                headerHeight = headerHeight - rep.headerFax.Height;
                        }

                        rep2.floorPlan.Height = rep2.floorPlan.Height - headerHeight;

                        rep2.floorPlan.Height = rep2.floorPlan.Height - ((XtraReportBase)rep).Bands.GetBandByType(typeof(PageFooterBand)).Height;
                        rep2.floorPlan.Height = rep2.floorPlan.Height - rep2.floorPlan.Location.Y;

                        // Wider-than-tall bitmaps are rotated by 270°, which swaps width and
                        // height so the long side runs down the page.
                        if (result.Width > result.Height)
                            rep2.floorPlan.Image.RotateFlip(RotateFlipType.Rotate270FlipNone);

                        // The panel is resized to enclose the image from its top offset down.
                        rep2.xrPanel1.Height = rep2.floorPlan.Height + rep2.floorPlan.Location.Y;
                    }
                    #endregion Grundrisse der Stockwerke
                }
            }
        }

        /// <summary>
        /// Builds one row per slab material, group by group, into the given existing table.
        /// </summary>
        private void CreateSlabLoadTable(List<List<MaterialSlab>> matsbytype, XRTable table)
        {
            List<List<object>> slabData = new List<List<object>>();
            List<int> dontShow = new List<int>();

            List<ReportColumnParams> slabParams = new List<ReportColumnParams>();
            slabParams.Add(new ReportColumnParams("Deckentyp/Dachtyp", "", "l"));
            slabParams.Add(new ReportColumnParams("Eigengew.", "[kN/m²]", "r", "f2"));
            slabParams.Add(new ReportColumnParams("Verkehrsl. 1", "[kN/m²]", "r", "f2"));
            slabParams.Add(new ReportColumnParams("ψ{_2,1_}", "[-]", "r", "f2"));
            slabParams.Add(new ReportColumnParams("Verkehrsl. 2", "[kN/m²]", "r", "f2"));
            slabParams.Add(new ReportColumnParams("ψ{_2,2_}", "[-]", "r", "f2"));

            bool useSecLL = false;
            foreach (List<MaterialSlab> type2 in matsbytype)
            {
                foreach (MaterialSlab mslab in type2)
                {
                    if (mslab.UseSecondLiveLoad)
                    {
                        useSecLL = true;
                        break;
                    }
                }
            }
            if (!useSecLL)
            {
                dontShow.Add(4);
                dontShow.Add(5);
            }

            foreach (List<MaterialSlab> type2 in matsbytype)
            {
                foreach (MaterialSlab mslab in type2)
                {
                    List<object> data = new List<object>();
                    data.Add(mslab.Name);
                    data.Add(mslab.SelfWeight);
                    data.Add(mslab.LiveLoad1);
                    data.Add(mslab.CombinationCoefficient1);
                    //for roof:
                    if (mslab is MaterialSlab_roof)
                    {
                        // Only roof slabs fill the second live load and its coefficient; other
                        // slabs get null in both cells.
                        data.Add(mslab.LiveLoad2);
                        data.Add(mslab.CombinationCoefficient2);
                    }
                    else
                    {
                        data.Add(null);
                        data.Add(null);
                    }

                    slabData.Add(data);
                }
            }

            ReportGeneration.FillExistingTable(slabParams, slabData, table, ReportGeneration.captionTextNormal, ReportGeneration.normalTextNormal, true);
        }

        /// <summary>
        /// For each slab group whose type adds columns, a table is placed at bottom in the panel.
        /// The next table starts at the previous table's bottom with no gap, unlike the 20-unit gap
        /// between wall tables.
        /// </summary>
        private void CreateSlabMatTable(List<List<MaterialSlab>> matsbytype, int bottom, XRPanel panel, string firstColHeader)
        {
            List<List<object>> slabData = new List<List<object>>();

            List<ReportColumnParams> slabParams = new List<ReportColumnParams>();

            //Deckentabellen
            foreach (List<MaterialSlab> type2 in matsbytype)
            {
                slabParams.Clear();
                slabData.Clear();
                slabParams.Add(new ReportColumnParams(firstColHeader, "", "l", "", 380));
                slabParams.AddRange(type2[0].GetReportColumnParams());

                // The condition amounts to Count > 1, meaning the type contributed at least one
                // column beyond the header column.
                if (slabParams.Count != 1 && slabParams.Count > 1)
                {
                    foreach (MaterialSlab mslab in type2)
                    {
                        // The slab's name is inserted in front of the list returned by
                        // GetReportValues, matching the header column added first.
                        List<object> reportData = mslab.GetReportValues();
                        reportData.Insert(0, mslab.Name);
                        slabData.Add(reportData);
                    }

                    XRTable lastTable = ReportGeneration.FillNonExTable(slabParams, slabData,
                        bottom, panel.Controls, ReportGeneration.captionTextNormal, ReportGeneration.normalTextNormal);
                    bottom = lastTable.Bottom;
                }
            }
        }
    }
}
