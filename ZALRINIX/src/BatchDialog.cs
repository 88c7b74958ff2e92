/*
 * A two-tab batch dialog that drives a host MainForm. The calculation tab finds every .bd file
 * below a start folder. For each one, MainForm loads and calculates it, saves the results when the
 * calculation succeeds, and each step is logged. The comparison tab scans two result folders for
 * .txt files, lists the dataset keys found in their names, pairs files of two chosen keys by their
 * remaining name, and has the matching Norm rate how far each pair differs. Both tabs use
 * GetAllFileNames to walk folders, and the comparison also needs the start folder, because each
 * pair's norm is found from its sample file there.
 */
namespace ZALRINIX
{
	/// <summary>
	/// Modal batch form whose buttons do all the work on the UI thread; the only link to the
	/// calculation logic is the MainForm passed to the constructor.
	/// </summary>
	public class BatchDialog : DevExpress.XtraEditors.XtraForm
	{
		// Zugriff auf das Hauptformular 
		private MainForm mf;
		/// <summary>
		/// Designer container released in Dispose; InitializeComponent never assigns it, so it may
		/// stay null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.ListBoxControl listBoxControlLog;
		private DevExpress.XtraEditors.TextEdit textEditStartDir;
		private DevExpress.XtraEditors.LabelControl labelControlStartDir;
		private DevExpress.XtraEditors.SimpleButton simpleButtonGetStartDir;
		private DevExpress.XtraEditors.SimpleButton simpleButtonGetResultsDir;
		private DevExpress.XtraEditors.LabelControl labelControlResultsDir;
		private DevExpress.XtraEditors.TextEdit textEditResultsDir;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCompareDir1;
		private DevExpress.XtraEditors.LabelControl labelControlCompareDir1;
		private DevExpress.XtraEditors.TextEdit textEditCompareDir1;
		private DevExpress.XtraEditors.SimpleButton simpleButtonStart;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
		private DevExpress.XtraTab.XtraTabControl xtraTabControlMain;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageCalc;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageCompare;
		private DevExpress.XtraEditors.LabelControl labelControlAvailData;
		private DevExpress.XtraEditors.ListBoxControl listBoxControlAvailData;
		private DevExpress.XtraEditors.LabelControl labelControlAvailData2;
		private DevExpress.XtraEditors.ListBoxControl listBoxControlAvailData2;
		private DevExpress.XtraEditors.LabelControl labelControlCompareDir2;
		private DevExpress.XtraEditors.TextEdit textEditCompareDir2;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCompareDir2;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCompare;
		private DevExpress.XtraEditors.ListBoxControl listBoxControlResults;
		
		// Delegat for Message an Loglistbox um Cross-Thread-Operation weiterzugeben
		private delegate void MsgHandler(string msg);
		// Ausgabe einer Meldung im Logfeld
		public void Message (string msg)	
		{
			// Every exception is swallowed so that logging can never abort the batch loop that
			// calls it.
			try
			{						
				// When called from another thread, Invoke re-enters this method on the UI thread
				// and blocks the caller until the line has been added.
				if (this.listBoxControlLog.InvokeRequired)	
				{	
					MsgHandler d = new MsgHandler(Message);	
					this.Invoke(d,new object[] {msg});					
				}	
				else
				{			
					// Nachricht im Listfeld anzeigen
					this.listBoxControlLog.Items.Add(msg);
					// Selecting the newest entry keeps the log scrolled to the latest message.
					this.listBoxControlLog.SelectedIndex = this.listBoxControlLog.Items.Count-1;							
				}
			}
			catch(System.Exception) 
			{
			}
		}
		/// <summary>
		/// Dataset keys found in the source folder, deduplicated in first-seen order; the list box
		/// for the source folder mirrors this list.
		/// </summary>
		private System.Collections.Generic.List<string> dates = new System.Collections.Generic.List<string>();
		/// <summary>
		/// Same as dates, but for the target folder and its list box.
		/// </summary>
		private System.Collections.Generic.List<string> dates2 = new System.Collections.Generic.List<string>();
		
		/// <summary>
		/// One matched pair: the full paths of the source and target result files and the .bd
		/// sample name derived from them.
		/// </summary>
		private class CompareResults
		{
			public string filename1 = "";
			public string filename2 = "";
			public string shortname = "";
		}
		/// <summary>
		/// Pairs built by the last comparison run; cleared at the start of each run.
		/// </summary>
		private System.Collections.Generic.List<CompareResults> compareResults = new System.Collections.Generic.List<CompareResults>();
		
		public BatchDialog(MainForm mf)
		{
			InitializeComponent();
			// Kept for the batch calls to load, calculate, save and look up norms.
			this.mf = mf;
		}

		private void simpleButtonGetStartDir_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();
			dlg.SelectedPath = "f:\\__SVN\\batch_test";
			if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.textEditStartDir.Text = dlg.SelectedPath;
				// The results folder is preset to a subfolder of the chosen start folder, but it
				// can still be changed afterwards.
				this.textEditResultsDir.Text = dlg.SelectedPath + "\\Ergebnisse";
			}
		}

		/// <summary>
		/// Iterative depth-first walk: each folder's matching files are added before its subfolders
		/// are pushed, and subfolders come off the stack in reverse order. A missing or empty base
		/// path makes Directory.GetFiles throw, which callers either catch or let escape.
		/// </summary>
		private System.Collections.Generic.List<string> GetAllFileNames(string baseDir, string fileType)
		{
			System.Collections.Generic.List<string> res = new System.Collections.Generic.List<string>();
			System.Collections.Generic.Stack<string> dirs = new System.Collections.Generic.Stack<string>();
						 
			dirs.Push(baseDir);
			while (dirs.Count > 0)
			{
				string currentDir = dirs.Pop();
				foreach (string file in System.IO.Directory.GetFiles(currentDir, fileType))
				{
					res.Add(file);
				}
				foreach (string subDir in System.IO.Directory.GetDirectories(currentDir))
				{
					dirs.Push(subDir);
				}
			}
			return res;
		}

		private void CalcThread()
		{
		}
		
		/// <summary>
		/// Runs the whole batch synchronously on the UI thread, so Message writes to the log
		/// directly rather than through Invoke.
		/// </summary>
		private void simpleButtonStart_Click(object sender, System.EventArgs e)
		{
			// Testen ob Dateien vorhanden sind
			if (this.textEditStartDir.Text != "" &&
				this.textEditResultsDir.Text != "")
			{
				System.Collections.Generic.List<string> files = null;
				
				// Rekursives Verzeichnis Einlesen
				try
				{
					// A failed scan logs its error and returns before the loop, so files is never
					// null below.
					files = GetAllFileNames(this.textEditStartDir.Text, "*.bd");
				}
				catch (System.Exception ex)
				{
					Message(ex.Message);
					return;
				}
								
				int i = 0;
                string smsg;
				foreach (string file in files)
				{
					// Each file has its own try, so an exception in one file is logged and the
					// loop goes on with the next file.
					try
					{ 
						i += 1;
						// The window title shows progress, for example "Bearbeite Datei 3 von 10"
						// for the third of ten files.
						this.Text = "Bearbeite Datei " + i.ToString() + " von " + files.Count;
						smsg = "";
						// Binäre Datei einlesen
						if (!mf.batchLoad(file,ref smsg))
						{
							Message("Fehler" + smsg);
						}							
						else
						{
							Message("Datei "+ file + " erfolgreich geladen");
							
							// rechnen, Ergebnisse in die Testdatei schreiben
							switch (mf.batchCalc(this.textEditResultsDir.Text, file))
							{							
								case MainForm.BatchCalcState.Exception:
									Message("Schwerwiegender Fehler aufgetreten");
									break;
								case MainForm.BatchCalcState.Failed:
									Message("Berechnung fehlgeschlagen");
									break;
								case MainForm.BatchCalcState.None:
									Message("Dieser Punkt sollte nie erreicht werden...");
									break;
								case MainForm.BatchCalcState.NotImplemented:
									Message("BatchModus nicht verfügbar");
									break;
								case MainForm.BatchCalcState.NotNeeded:
									Message("Berechnung nicht notwendig");
									break;
								case MainForm.BatchCalcState.NotPossible:
									Message("Berechnung nicht möglich");
									break;
								case MainForm.BatchCalcState.Ok:
									Message("Berechnung erfolgreich");
									mf.batchSave(this.textEditResultsDir.Text, file);									
									break;
								default:
									Message("Dieser Punkt sollte nie erreicht werden...");
									break;
							}
						}												
					}
					catch (System.Exception ex)
					{
						Message(ex.Message);
					}
				}
				Message("Verarbeitung beendet");
				this.Text = "Fertig";
			}
			else
			{
				// Shown when either folder field is empty; nothing is scanned.
				DevExpress.XtraEditors.XtraMessageBox.Show("Bitte Verzeichnisse angeben");				
			}
		}

		private void simpleButtonGetResultsDir_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();
			dlg.SelectedPath = "f:\\__SVN\\batch_test";
			if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.textEditResultsDir.Text = dlg.SelectedPath;
			}
		}

		/// <summary>
		/// Handler for the source folder button. A file's dataset key is the text before its first
		/// '-', if that text splits on '_' into exactly three non-empty parts. For example,
		/// "a_b_c-sample1 - Norm.txt" gives "a_b_c", while "a_b-x.txt" has only two parts and is
		/// skipped.
		/// </summary>
		private void simpleButtonGetOldResultsDir_Click(object sender, System.EventArgs e)
		{

			System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();
			dlg.SelectedPath = "f:\\__SVN\\batch_test";
			if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.textEditCompareDir1.Text = dlg.SelectedPath;
				this.listBoxControlAvailData.Items.Clear();

				// Auflistung der vorhandenen Datensätze
				System.Collections.Generic.List<string> files = null;
				
				// Rekursives Verzeichnis Einlesen
				files = GetAllFileNames(dlg.SelectedPath, "*.txt");
				dates.Clear();
				foreach (string file in files)
				{					
					// verfügbare Datensätze ermitteln
					string fname = System.IO.Path.GetFileNameWithoutExtension(file);
					// RemoveEmptyEntries means a name made only of dashes yields no parts, which
					// the length check then skips.
					string [] strSplit = fname.Split(new char[] {'-'},System.StringSplitOptions.RemoveEmptyEntries);
					if (strSplit.Length >= 1)
					{
						// Empty pieces are dropped here too, so "a__b_c" also counts as three
						// parts and gives the key "a_b_c".
						string [] dateSplit = strSplit[0].Split(new char[] {'_'},System.StringSplitOptions.RemoveEmptyEntries);
						if (dateSplit.Length == 3)
						{
							string sDate = dateSplit[0] + "_" + dateSplit[1] + "_" + dateSplit[2];
							if (!dates.Contains(sDate))
							{
								dates.Add(sDate);		
							}
						}
					}
				}
				// Listbox füllen
				foreach (string sDate in dates)
				{
					this.listBoxControlAvailData.Items.Add(sDate);
				}
			}
		
		}

		private void simpleButtonOk_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult closes the form when it is shown modally.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		/// <summary>
		/// Mirrors the source folder handler for the target folder, filling dates2 and the second
		/// list box.
		/// </summary>
		private void simpleButtonCompareDir2_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();
			dlg.SelectedPath = "f:\\__SVN\\batch_test";
			if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.textEditCompareDir2.Text = dlg.SelectedPath;
				this.listBoxControlAvailData2.Items.Clear();

				// Auflistung der vorhandenen Datensätze
				System.Collections.Generic.List<string> files = null;
				
				// Rekursives Verzeichnis Einlesen
				files = GetAllFileNames(dlg.SelectedPath, "*.txt");
				dates2.Clear();
				foreach (string file in files)
				{					
					// verfügbare Datensätze ermitteln
					string fname = System.IO.Path.GetFileNameWithoutExtension(file);
					string [] strSplit = fname.Split(new char[] {'-'},System.StringSplitOptions.RemoveEmptyEntries);
					if (strSplit.Length >= 1)
					{
						string [] dateSplit = strSplit[0].Split(new char[] {'_'},System.StringSplitOptions.RemoveEmptyEntries);
						if (dateSplit.Length == 3)
						{
							string sDate = dateSplit[0] + "_" + dateSplit[1] + "_" + dateSplit[2];
							if (!dates2.Contains(sDate))
							{
								dates2.Add(sDate);		
							}
						}
					}
				}
				// Listbox füllen
				foreach (string sDate in dates2)
				{
					this.listBoxControlAvailData2.Items.Add(sDate);
				}
			}
		}

		private void simpleButtonCompare_Click(object sender, System.EventArgs e)
		{
            try
            {
                // The start folder is needed later to find the .bd sample file that decides each
                // pair's norm.
                if (this.textEditStartDir.Text == "")
                {
                    // fehler
					DevExpress.XtraEditors.XtraMessageBox.Show("Pfad für Beispieldatein angeben");
                    return;              
                }
                int index1 = this.listBoxControlAvailData.SelectedIndex;
                int index2 = this.listBoxControlAvailData2.SelectedIndex;
                // SelectedIndex is -1 while a list has no selection, so both lists need a chosen
                // key.
                if (index1 > -1 && index2 > -1)
                {
                    string srcName= (string)this.listBoxControlAvailData.SelectedItem;
                    string dstName = (string)this.listBoxControlAvailData2.SelectedItem;
                    // The two keys are compared as text, so the same key is rejected even when it
                    // comes from two different folders.
                    if (srcName == dstName)
                    {
                        // fehler
						DevExpress.XtraEditors.XtraMessageBox.Show("2 unterschiedliche Datensätze auswählen");
                        return;              
                    }
				    // Auflistung der vorhandenen Datensätze
				    System.Collections.Generic.List<string> files1 = null;
				    System.Collections.Generic.List<string> files2 = null;
				
				    // Rekursives Verzeichnis Einlesen
				    files1 = GetAllFileNames(this.textEditCompareDir1.Text, "" + srcName + "*.txt");
				    files2 = GetAllFileNames(this.textEditCompareDir2.Text, "" + dstName + "*.txt");
				    this.listBoxControlResults.Items.Clear();

                    compareResults.Clear();
				    foreach (string file1 in files1)
				    {
					    // Every source file is tried against every target file; a pair matches
					    // only when both names are equal once the "key-" prefix is removed.
					    foreach (string file2 in files2)
					    {
						    string shortname1 = System.IO.Path.GetFileName(file1);
						    string shortname2 = System.IO.Path.GetFileName(file2);
						    // For example, with key "a_b_c", "a_b_c-sample1 - Norm.txt" becomes
						    // "sample1 - Norm.txt".
						    shortname1 = shortname1.Replace("" + srcName + "-", "");
						    shortname2 = shortname2.Replace("" + dstName + "-", "");
						    if (shortname1 == shortname2)
						    {
                                CompareResults cr = new CompareResults();
						        cr.filename1 = file1;
						        cr.filename2 = file2;
                                // The compared files end in " - ", the norm and .txt (as batchSave
                                // names them), but the sample input is looked up under the building's
                                // name with the .bd extension. For example,
                                // "a_b_c-sample1 - Norm.txt" gives "sample1.bd".
                                cr.shortname = System.IO.Path.GetFileNameWithoutExtension(shortname1.Split(new string[] { " - " }, System.StringSplitOptions.None)[0]) + ".bd";
						        compareResults.Add(cr);
						    }
					    }
				    }
                    // Normdaten ermitteln
                    string normFilename;
                    foreach(CompareResults cr in compareResults)
                    {
					    normFilename = "";
					    // The sample is looked up directly in the start folder, not in its
					    // subfolders; an empty norm name marks the pair as an error and moves on
					    // to the next pair.
					    normFilename = mf.batchGetNormName(this.textEditStartDir.Text + "\\" + cr.shortname);
					    if (normFilename == "")
                        {
						   	this.listBoxControlResults.Items.Add(cr.shortname + " (Fehler)");
						    continue;
                        }
					    ZALRINIX.Norm norm;
					    norm = mf.batchGetNorm(normFilename);
					    CompareResult res;
					    // The chosen Norm decides how the two result files differ; each known
					    // outcome maps to one labelled line in the result list.
					    res = norm.batchCompare(cr.filename1, cr.filename2);
					    // A result that matches none of these branches adds no line for the pair.
					    if (res == CompareResult.ERROR)
					    {
						    this.listBoxControlResults.Items.Add(cr.shortname + " (Fehler)");
					    }
					    else if (res == CompareResult.EQUAL)
					    {
						    this.listBoxControlResults.Items.Add(cr.shortname + " (Identisch)");
					    }
					    else if (res == CompareResult.DIFF01)
					    {
						    this.listBoxControlResults.Items.Add(cr.shortname + " (0-20% versch.)");
					    }
					    else if (res == CompareResult.DIFF23)
					    {
						    this.listBoxControlResults.Items.Add(cr.shortname + " (20-40% versch.)");
					    }
					    else if (res == CompareResult.DIFF45)
					    {
						    this.listBoxControlResults.Items.Add(cr.shortname + " (40-60% versch.)");
					    }
					    else if (res == CompareResult.DIFF67)
					    {
						    this.listBoxControlResults.Items.Add(cr.shortname + " (60-80% versch.)");
					    }
					    else if (res == CompareResult.DIFF)
					    {
						    this.listBoxControlResults.Items.Add(cr.shortname + " (80-100% versch.)");
					    }
                    }
                }
                else
                {
                    // fehler
					DevExpress.XtraEditors.XtraMessageBox.Show("Keine Datensätze ausgewählt");
                }
            }
			catch(System.Exception e1)
			{
				// Any exception ends the whole comparison run, and pairs already listed stay in
				// the result list.
				DevExpress.XtraEditors.XtraMessageBox.Show("Fehler: " + e1.Message);
			}
		}


		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}



		#region Vom Windows Form Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. Der Inhalt der
		/// Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.listBoxControlLog = new DevExpress.XtraEditors.ListBoxControl();
			this.textEditStartDir = new DevExpress.XtraEditors.TextEdit();
			this.labelControlStartDir = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonGetStartDir = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonGetResultsDir = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlResultsDir = new DevExpress.XtraEditors.LabelControl();
			this.textEditResultsDir = new DevExpress.XtraEditors.TextEdit();
			this.simpleButtonCompareDir1 = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlCompareDir1 = new DevExpress.XtraEditors.LabelControl();
			this.textEditCompareDir1 = new DevExpress.XtraEditors.TextEdit();
			this.simpleButtonStart = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
			this.xtraTabControlMain = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPageCalc = new DevExpress.XtraTab.XtraTabPage();
			this.xtraTabPageCompare = new DevExpress.XtraTab.XtraTabPage();
			this.simpleButtonCompare = new DevExpress.XtraEditors.SimpleButton();
			this.listBoxControlResults = new DevExpress.XtraEditors.ListBoxControl();
			this.labelControlCompareDir2 = new DevExpress.XtraEditors.LabelControl();
			this.textEditCompareDir2 = new DevExpress.XtraEditors.TextEdit();
			this.simpleButtonCompareDir2 = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlAvailData2 = new DevExpress.XtraEditors.LabelControl();
			this.listBoxControlAvailData2 = new DevExpress.XtraEditors.ListBoxControl();
			this.labelControlAvailData = new DevExpress.XtraEditors.LabelControl();
			this.listBoxControlAvailData = new DevExpress.XtraEditors.ListBoxControl();
			((System.ComponentModel.ISupportInitialize)(this.listBoxControlLog)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditStartDir.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditResultsDir.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditCompareDir1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControlMain)).BeginInit();
			this.xtraTabControlMain.SuspendLayout();
			this.xtraTabPageCalc.SuspendLayout();
			this.xtraTabPageCompare.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.listBoxControlResults)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditCompareDir2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.listBoxControlAvailData2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.listBoxControlAvailData)).BeginInit();
			this.SuspendLayout();
			// 
			// listBoxControlLog
			// 
			this.listBoxControlLog.Location = new System.Drawing.Point(6, 0);
			this.listBoxControlLog.Name = "listBoxControlLog";
			this.listBoxControlLog.Size = new System.Drawing.Size(894, 318);
			this.listBoxControlLog.TabIndex = 0;
			// 
			// textEditStartDir
			// 
			this.textEditStartDir.Location = new System.Drawing.Point(6, 343);
			this.textEditStartDir.Name = "textEditStartDir";
			this.textEditStartDir.Size = new System.Drawing.Size(378, 20);
			this.textEditStartDir.TabIndex = 1;
			// 
			// labelControlStartDir
			// 
			this.labelControlStartDir.Location = new System.Drawing.Point(6, 324);
			this.labelControlStartDir.Name = "labelControlStartDir";
			this.labelControlStartDir.Size = new System.Drawing.Size(139, 13);
			this.labelControlStartDir.TabIndex = 2;
			this.labelControlStartDir.Text = "Verzeichnis für Testbeispiele:";
			// 
			// simpleButtonGetStartDir
			// 
			this.simpleButtonGetStartDir.Location = new System.Drawing.Point(390, 340);
			this.simpleButtonGetStartDir.Name = "simpleButtonGetStartDir";
			this.simpleButtonGetStartDir.Size = new System.Drawing.Size(35, 23);
			this.simpleButtonGetStartDir.TabIndex = 3;
			this.simpleButtonGetStartDir.Text = "...";
			this.simpleButtonGetStartDir.Click += new System.EventHandler(this.simpleButtonGetStartDir_Click);
			// 
			// simpleButtonGetResultsDir
			// 
			this.simpleButtonGetResultsDir.Location = new System.Drawing.Point(390, 385);
			this.simpleButtonGetResultsDir.Name = "simpleButtonGetResultsDir";
			this.simpleButtonGetResultsDir.Size = new System.Drawing.Size(35, 23);
			this.simpleButtonGetResultsDir.TabIndex = 6;
			this.simpleButtonGetResultsDir.Text = "...";
			this.simpleButtonGetResultsDir.Click += new System.EventHandler(this.simpleButtonGetResultsDir_Click);
			// 
			// labelControlResultsDir
			// 
			this.labelControlResultsDir.Location = new System.Drawing.Point(6, 369);
			this.labelControlResultsDir.Name = "labelControlResultsDir";
			this.labelControlResultsDir.Size = new System.Drawing.Size(129, 13);
			this.labelControlResultsDir.TabIndex = 5;
			this.labelControlResultsDir.Text = "Verzeichnis für Ergebnisse:";
			// 
			// textEditResultsDir
			// 
			this.textEditResultsDir.Location = new System.Drawing.Point(6, 388);
			this.textEditResultsDir.Name = "textEditResultsDir";
			this.textEditResultsDir.Size = new System.Drawing.Size(378, 20);
			this.textEditResultsDir.TabIndex = 4;
			// 
			// simpleButtonCompareDir1
			// 
			this.simpleButtonCompareDir1.Location = new System.Drawing.Point(164, 314);
			this.simpleButtonCompareDir1.Name = "simpleButtonCompareDir1";
			this.simpleButtonCompareDir1.Size = new System.Drawing.Size(35, 23);
			this.simpleButtonCompareDir1.TabIndex = 9;
			this.simpleButtonCompareDir1.Text = "...";
			this.simpleButtonCompareDir1.Click += new System.EventHandler(this.simpleButtonGetOldResultsDir_Click);
			// 
			// labelControlCompareDir1
			// 
			this.labelControlCompareDir1.Location = new System.Drawing.Point(3, 298);
			this.labelControlCompareDir1.Name = "labelControlCompareDir1";
			this.labelControlCompareDir1.Size = new System.Drawing.Size(155, 13);
			this.labelControlCompareDir1.TabIndex = 8;
			this.labelControlCompareDir1.Text = "Verzeichnis für Quelldatensätze:";
			// 
			// textEditCompareDir1
			// 
			this.textEditCompareDir1.Location = new System.Drawing.Point(3, 317);
			this.textEditCompareDir1.Name = "textEditCompareDir1";
			this.textEditCompareDir1.Size = new System.Drawing.Size(155, 20);
			this.textEditCompareDir1.TabIndex = 7;
			// 
			// simpleButtonStart
			// 
			this.simpleButtonStart.Location = new System.Drawing.Point(825, 391);
			this.simpleButtonStart.Name = "simpleButtonStart";
			this.simpleButtonStart.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonStart.TabIndex = 10;
			this.simpleButtonStart.Text = "Start";
			this.simpleButtonStart.Click += new System.EventHandler(this.simpleButtonStart_Click);
			// 
			// simpleButtonOk
			// 
			this.simpleButtonOk.Location = new System.Drawing.Point(849, 466);
			this.simpleButtonOk.Name = "simpleButtonOk";
			this.simpleButtonOk.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonOk.TabIndex = 11;
			this.simpleButtonOk.Text = "Ok";
			this.simpleButtonOk.Click += new System.EventHandler(this.simpleButtonOk_Click);
			// 
			// xtraTabControlMain
			// 
			this.xtraTabControlMain.Location = new System.Drawing.Point(12, 12);
			this.xtraTabControlMain.Name = "xtraTabControlMain";
			this.xtraTabControlMain.SelectedTabPage = this.xtraTabPageCalc;
			this.xtraTabControlMain.Size = new System.Drawing.Size(912, 448);
			this.xtraTabControlMain.TabIndex = 12;
			this.xtraTabControlMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
																								xtraTabPageCalc,
																								xtraTabPageCompare});
			// 
			// xtraTabPageCalc
			// 
			this.xtraTabPageCalc.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.listBoxControlLog,
																						  this.labelControlStartDir,
																						  this.simpleButtonStart,
																						  this.textEditStartDir,
																						  this.simpleButtonGetStartDir,
																						  this.textEditResultsDir,
																						  this.labelControlResultsDir,
																						  this.simpleButtonGetResultsDir});
			this.xtraTabPageCalc.Name = "xtraTabPageCalc";
			this.xtraTabPageCalc.Size = new System.Drawing.Size(903, 417);
			this.xtraTabPageCalc.Text = "Rechnen";
			// 
			// xtraTabPageCompare
			// 
			this.xtraTabPageCompare.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.simpleButtonCompare,
																							 this.listBoxControlResults,
																							 this.labelControlCompareDir2,
																							 this.textEditCompareDir2,
																							 this.simpleButtonCompareDir2,
																							 this.labelControlAvailData2,
																							 this.listBoxControlAvailData2,
																							 this.labelControlAvailData,
																							 this.listBoxControlAvailData,
																							 this.labelControlCompareDir1,
																							 this.textEditCompareDir1,
																							 this.simpleButtonCompareDir1});
			this.xtraTabPageCompare.Name = "xtraTabPageCompare";
			this.xtraTabPageCompare.Size = new System.Drawing.Size(903, 417);
			this.xtraTabPageCompare.Text = "Vergleichen";
			// 
			// simpleButtonCompare
			// 
			this.simpleButtonCompare.Location = new System.Drawing.Point(396, 22);
			this.simpleButtonCompare.Name = "simpleButtonCompare";
			this.simpleButtonCompare.Size = new System.Drawing.Size(89, 23);
			this.simpleButtonCompare.TabIndex = 18;
			this.simpleButtonCompare.Text = "Starte Vergleich";
			this.simpleButtonCompare.Click += new System.EventHandler(this.simpleButtonCompare_Click);
			// 
			// listBoxControlResults
			// 
			this.listBoxControlResults.Location = new System.Drawing.Point(541, 22);
			this.listBoxControlResults.Name = "listBoxControlResults";
			this.listBoxControlResults.Size = new System.Drawing.Size(352, 270);
			this.listBoxControlResults.TabIndex = 17;
			// 
			// labelControlCompareDir2
			// 
			this.labelControlCompareDir2.Location = new System.Drawing.Point(210, 298);
			this.labelControlCompareDir2.Name = "labelControlCompareDir2";
			this.labelControlCompareDir2.Size = new System.Drawing.Size(147, 13);
			this.labelControlCompareDir2.TabIndex = 15;
			this.labelControlCompareDir2.Text = "Verzeichnis für Zieldatensätze:";
			// 
			// textEditCompareDir2
			// 
			this.textEditCompareDir2.Location = new System.Drawing.Point(210, 317);
			this.textEditCompareDir2.Name = "textEditCompareDir2";
			this.textEditCompareDir2.Size = new System.Drawing.Size(155, 20);
			this.textEditCompareDir2.TabIndex = 14;
			// 
			// simpleButtonCompareDir2
			// 
			this.simpleButtonCompareDir2.Location = new System.Drawing.Point(371, 314);
			this.simpleButtonCompareDir2.Name = "simpleButtonCompareDir2";
			this.simpleButtonCompareDir2.Size = new System.Drawing.Size(35, 23);
			this.simpleButtonCompareDir2.TabIndex = 16;
			this.simpleButtonCompareDir2.Text = "...";
			this.simpleButtonCompareDir2.Click += new System.EventHandler(this.simpleButtonCompareDir2_Click);
			// 
			// labelControlAvailData2
			// 
			this.labelControlAvailData2.Location = new System.Drawing.Point(210, 3);
			this.labelControlAvailData2.Name = "labelControlAvailData2";
			this.labelControlAvailData2.Size = new System.Drawing.Size(112, 13);
			this.labelControlAvailData2.TabIndex = 13;
			this.labelControlAvailData2.Text = "Verfügbare Datensätze";
			// 
			// listBoxControlAvailData2
			// 
			this.listBoxControlAvailData2.Location = new System.Drawing.Point(210, 22);
			this.listBoxControlAvailData2.Name = "listBoxControlAvailData2";
			this.listBoxControlAvailData2.Size = new System.Drawing.Size(180, 270);
			this.listBoxControlAvailData2.TabIndex = 12;
			// 
			// labelControlAvailData
			// 
			this.labelControlAvailData.Location = new System.Drawing.Point(3, 3);
			this.labelControlAvailData.Name = "labelControlAvailData";
			this.labelControlAvailData.Size = new System.Drawing.Size(112, 13);
			this.labelControlAvailData.TabIndex = 11;
			this.labelControlAvailData.Text = "Verfügbare Datensätze";
			// 
			// listBoxControlAvailData
			// 
			this.listBoxControlAvailData.Location = new System.Drawing.Point(3, 22);
			this.listBoxControlAvailData.Name = "listBoxControlAvailData";
			this.listBoxControlAvailData.Size = new System.Drawing.Size(180, 270);
			this.listBoxControlAvailData.TabIndex = 10;
			// 
			// BatchDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(928, 501);
			this.Controls.Add(this.xtraTabControlMain);
			this.Controls.Add(this.simpleButtonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BatchDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "BatchDialog";
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.listBoxControlLog)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditStartDir.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditResultsDir.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditCompareDir1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControlMain)).EndInit();
			this.xtraTabControlMain.ResumeLayout(false);
			this.xtraTabPageCalc.ResumeLayout(false);
			this.xtraTabPageCalc.PerformLayout();
			this.xtraTabPageCompare.ResumeLayout(false);
			this.xtraTabPageCompare.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.listBoxControlResults)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditCompareDir2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.listBoxControlAvailData2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.listBoxControlAvailData)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
