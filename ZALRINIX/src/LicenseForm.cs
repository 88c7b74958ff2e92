using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using System.IO;
using tools;
using static tools.Tools;
using System.Reflection;
using System.Security.Cryptography;

namespace ZALRINIX
{
    public partial class LicenseForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Dictionary mit verfügbaren Normen.
        /// </summary>
        private Dictionary<string, Type> normDict;

        /// <summary>
        /// Öffentlicher Konstruktor
        /// </summary>
        public LicenseForm(ZalrinixKeyFile mkf,Dictionary<string,Type> normDict)
        {
            InitializeComponent();
            try
            {
                this.normDict = normDict;
                // Without a key file, every control keeps its designer default. normDict is stored
                // before this return.
                if (mkf == null) return;
                // Info über Hauptprogramm-Freischaltungen anzeigen
                if (mkf["AllowSave"] != null)
                    this.checkEditAllowSave.Checked = (bool)mkf["AllowSave"];
                if (mkf["AllowSettings"] != null)
                    this.checkEditAllowSettings.Checked = (bool)mkf["AllowSettings"];
                // When DebugMenu is false, the checkbox is hidden instead of shown unchecked.
                if (mkf["DebugMenu"] != null)
                    if ((bool)mkf["DebugMenu"]) this.checkEditDebug.Checked = (bool)mkf["DebugMenu"];
                    else this.checkEditDebug.Visible = false;
                if (mkf["ToolBar"] != null)
                    this.checkEditToolBar.Checked = (bool)mkf["ToolBar"];
                if (mkf["Expires"] != null)
                {
                    // The end date is added to the caption only when the licence expires and an
                    // EndDate entry exists.
                    if (mkf["EndDate"] != null && (bool)mkf["Expires"])
                        this.checkEditExpires.Text += " (" + ((DateTime)(mkf["EndDate"])).ToShortDateString() + ")";
                    this.checkEditExpires.Checked = (bool)mkf["Expires"];
                }
                if (mkf["Name"] != null) this.textEditUser.Text = (string)mkf["Name"];
                if (mkf["Company"] != null) this.textEditCompany.Text = (string)mkf["Company"];
                if (mkf["Serial"] != null) this.textEditSerial.Text = (string)mkf["Serial"];

                // Info über Nachweismodule anzeigen
                foreach (NormProperty np in mkf.NormProperties)
                    if(normDict.ContainsKey(np.name))
                    {
                        // Only modules present in normDict get a row. The column indices below
                        // must follow the order of dataTableNorm: Name, Activated, Report, Export,
                        // Expires, Enddate.
                        this.dataSetNorm.Tables[0].Rows.Add();
                        int index = this.dataSetNorm.Tables[0].Rows.Count - 1;
                        this.dataSetNorm.Tables[0].Rows[index][0] = np.name;
                        this.dataSetNorm.Tables[0].Rows[index][1] = np.activated;
                        this.dataSetNorm.Tables[0].Rows[index][2] = np.AllowReport;
                        this.dataSetNorm.Tables[0].Rows[index][3] = np.AllowReportExport;
                        this.dataSetNorm.Tables[0].Rows[index][4] = np.expires;
                        // Enddate stays DBNull for modules that do not expire, so the tree shows
                        // an empty cell rather than a date.
                        if(np.expires)this.dataSetNorm.Tables[0].Rows[index][5] = np.enddate;
                    }
            }
            catch (Exception) { }
        }

        // EVENTS

        /// <summary>
        /// Event Handler für 'Ok'-Button.
        /// </summary>
        private void simpleButtonOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modally shown form.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Event Handler für 'Lizenzdatei importieren'-Button. Eine neue Lizenzdatei (zalrinix.lic) 
        /// kann per OpenFileDialog ausgewählt und ins Verzeichnis
        /// von zalrinix.exe kopiert werden.
        /// </summary>
        private void simpleButtonImport_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    RSAParameters pubKey = new RSAParameters(); // Public Key-Objekt (siehe c#-Doku: RSAParameters)
                    // The resource name must match the embedded resource name, which is the
                    // default namespace plus the file name. Otherwise no stream is found and
                    // LoadPubKey has nothing to read.
                    Stream file = Assembly.GetExecutingAssembly().GetManifestResourceStream("ZALRINIX.pubKey.xml");
                    Rsa rsa = new Rsa();
                    KeyFile kf = new ZalrinixKeyFile(); // KeyFile-Objekt
                    if (!rsa.LoadPubKey(ref pubKey, file)) // Public Key (aus der Ressource:Assembly) laden
                    {
                        XtraMessageBox.Show("Fehler beim Laden des public Keys!", "Schwerer Fehler");
                        return;
                    }
                    // kf is passed by ref and replaced with the loaded ZalrinixKeyFile.
                    if (!KeyFile.LoadKeyFile(ofd.FileName, ref kf, typeof(ZalrinixKeyFile))) // Lizenzdatei laden.
                    {
                        XtraMessageBox.Show("Laden der Lizenzdatei fehlgeschlagen!", "Schwerer Fehler");
                        return;
                    }
                    // The file is checked against the public key before it is saved, so a file
                    // that fails this check never replaces zalrinix.lic.
                    if (!kf.VerifyHash(pubKey)) // Gültigkeit überprüfen
                    {
                        XtraMessageBox.Show("Fehler beim Überprüfen der Lizenzdatei!", "Schwerer Fehler");
                        return;
                    }
                    string dir = Application.StartupPath;
                    // This overwrites any existing zalrinix.lic in the application directory. The
                    // licence shown in this dialog is not reloaded, so the new one only applies
                    // after a restart.
                    if (!KeyFile.SaveKeyFile(dir + @"\zalrinix.lic", kf, typeof(ZalrinixKeyFile))) // Lizenzdatei ins Anwendungsverzeichnis kopieren
                    {
                        XtraMessageBox.Show("Fehler beim Speichern der Lizenzdatei!", "Schwerer Fehler");
                        return;
                    }
                    XtraMessageBox.Show("Die Lizenzdatei wurde erfolgreich importiert!", "Bitte ZALRINIX neu starten");
                }
            }
            catch (Exception) { }
        }

    }
}
