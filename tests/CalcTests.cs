/*
 * Drives the simplified evidence through MainForm and BatchDialog by calling their private
 * handlers via reflection, with App.Answering handling the modal windows. SavedHouse writes a
 * house and MainForm's type lists to house.bd in a fresh temporary folder. The main-window test
 * loads that file and runs the calculation. The batch test first runs a folder, then copies its
 * text result into two compare folders under date prefixes and compares them once identical and
 * once changed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;
using static ZALRINIX.Tests.App;

namespace ZALRINIX.Tests
{
    // The evidence started from the main window (ZALRINIX), its batch twin and the batch dialog's
    // comparison of results, on the norm "DIN 4149 - Vereinfachter Nachweis".
    public class CalcTests
    {
        /// <summary>
        /// The leading " - " separates this suffix from the building's file name in the batch
        /// output names, after a prefix matched by the wildcard.
        /// </summary>
        const string Norm = " - DIN 4149 - Vereinfachter Nachweis";

        // A house of the simplified norm as the main window lets a user draw it: 10 m x 8 m with
        // 24 cm walls of a "Mauerwerk vereinfacht" type and the slab outline, no slab or roof type
        // (this norm has none), the floors sharing one plan; saved with its types as the File menu
        // saves it, the file is dir\house.bd.
        static string SavedHouse(MainForm f, string dir, int floors = 1)
        {
            // The walls' sixth argument, 1, refers to this type through its first constructor
            // value, the way the computational test passes mw.Id in that place.
            Basics.matLists.materials.Add(new MaterialSimpleMasonry(1, "MW 24", "HLz", 12, "IIa", true) { Width = 240 });
            BuildingDINconstr b = (BuildingDINconstr)new DIN4149_konstruktive_Regeln().GiveInitBuilding();
            b.EQZone = 1;
            Floor fl = b.floors[0];
            fl.Height = 275;
            PointF[] p = { new PointF(0, 0), new PointF(1000, 0), new PointF(1000, 800), new PointF(0, 800) };
            // (i + 1) % 4 closes the loop: for i = 3 the wall runs from (0,800) back to (0,0).
            for (int i = 0; i < 4; i++)
                fl.walls.Add(new Wall(p[i].X, p[i].Y, p[(i + 1) % 4].X, p[(i + 1) % 4].Y, 240, 1, 12, i + 1));
            fl.MaxWallName = 4;
            fl.slab.edgePolygon.AddRange(p);
            fl.findMaxValues();
            // With floors = 1 no copy is added; with 2, one copy of the first floor is added, so
            // both floors share its plan.
            for (int i = 1; i < floors; i++)
                b.floors.Add(new Floor(fl));
            string file = Path.Combine(dir, "house.bd");
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                b.Save(fs);
                // The type lists follow the building in the same stream, and loadBuilding reads
                // this file back.
                Call(f, "WriteBuildingMatLists", fs);
            }
            return file;
        }

        static string TempDir()
        {
            // A random name keeps each test's folders apart; the callers delete them recursively.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void ABuildingWithoutWallsIsRefusedWithItsMessage()
        {
            MainForm f = Started();
            // Closing returns false, so each modal window is closed unanswered; Assert.Single
            // demands that exactly one message box appeared.
            string text = Assert.Single(Answering(Closing, () => Call(f, "menuCalcItemStart_ItemClick", null, null)));
            Assert.StartsWith("Plausibilitätsprüfung: ", text);
            Assert.Contains("Es wurden keine Wandscheiben eingegeben.", text);
            Assert.Null(Get<Report>(f, "output"));
            f.Close();
        }

        [Fact]
        public void EvidenceFromTheMainWindowReachesTheConditionsAndTheReport()
        {
            MainForm f = Started();
            string dir = TempDir();
            foreach (int floors in new[] { 1, 2 })
            {
                // Both passes write house.bd into the same folder, so the two-floor file
                // overwrites the one-floor file.
                Call(f, "loadBuilding", SavedHouse(f, dir, floors));
                bool conditions = false;
                List<string> shown = Answering(dlg =>
                {
                    conditions |= dlg is SimpleEvidenceDialog;
                    if (dlg is SimpleEvidenceDialog || dlg.GetType().Name == "MessageBoxForm")
                        dlg.DialogResult = DialogResult.No;   // "nur vereinfachter Nachweis", then the report not saved
                    else
                        dlg.BeginInvoke((Action)dlg.Close);   // the preview, whose close asks in a window of its own
                    // Returning true keeps Answering from closing the window itself.
                    return true;
                }, () => Call(f, "menuCalcItemStart_ItemClick", null, null));
                Assert.True(conditions);
                // SimpleEvidenceDialog is not a MessageBoxForm, so the close question is the only
                // entry in shown.
                Assert.Equal("Berichtsvorschau schließen: Möchten Sie den Bericht speichern?", Assert.Single(shown));
                string text = PdfText(Get<Report>(f, "output"));
                // \s+ allows for the spaces that pdftotext -layout puts between the label and the
                // number.
                Assert.Matches(@"Anzahl der Stockwerke:\s+" + floors, text);
                Assert.Contains("Vereinfachter Nachweis nach DIN 4149, Abschnitt 11.6", text);
            }
            f.Close();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void BatchDialogRunsAFolderAndMarksEqualAndDifferingResults()
        {
            MainForm f = Started();
            string start = TempDir(), older = TempDir(), newer = TempDir();
            SavedHouse(f, start);
            Directory.CreateDirectory(Path.Combine(start, "Ergebnisse"));
            BatchDialog dlg = new BatchDialog(f);
            // a start folder that does not exist is reported in the log
            Get<TextEdit>(dlg, "textEditStartDir").Text = Path.Combine(start, "fehlt");
            Get<TextEdit>(dlg, "textEditResultsDir").Text = Path.Combine(start, "Ergebnisse");
            // The handler is called directly with a null sender, and no modal window is expected.
            Call(dlg, "simpleButtonStart_Click", null, EventArgs.Empty);
            Assert.Contains("fehlt", Assert.Single(Get<ListBoxControl>(dlg, "listBoxControlLog").Items.Cast<object>()).ToString());
            Get<TextEdit>(dlg, "textEditStartDir").Text = start;
            Call(dlg, "simpleButtonStart_Click", null, EventArgs.Empty);
            Assert.Contains("Berechnung erfolgreich", Get<ListBoxControl>(dlg, "listBoxControlLog").Items.Cast<object>());
            // The PDF's name is the date prefix, the file name and the norm suffix.
            Assert.Single(Directory.GetFiles(Path.Combine(start, "Ergebnisse"), "*-house" + Norm + ".pdf"));
            string[] lines = File.ReadAllLines(Assert.Single(Directory.GetFiles(Path.Combine(start, "Ergebnisse"), "*.txt")));
            File.WriteAllLines(Path.Combine(older, "2020_01_01-house" + Norm + ".txt"), lines);
            File.WriteAllLines(Path.Combine(newer, "2020_02_01-house" + Norm + ".txt"), lines);

            Get<TextEdit>(dlg, "textEditCompareDir1").Text = older;
            Get<TextEdit>(dlg, "textEditCompareDir2").Text = newer;
            // The lists are filled by hand with the prefixes of the two copied files, and each one
            // selects its only entry.
            Get<ListBoxControl>(dlg, "listBoxControlAvailData").Items.Add("2020_01_01");
            Get<ListBoxControl>(dlg, "listBoxControlAvailData2").Items.Add("2020_02_01");
            Get<ListBoxControl>(dlg, "listBoxControlAvailData").SelectedIndex = 0;
            Get<ListBoxControl>(dlg, "listBoxControlAvailData2").SelectedIndex = 0;
            ListBoxControl results = Get<ListBoxControl>(dlg, "listBoxControlResults");

            // Identical files open no message box, and the single result entry is marked
            // "(Identisch)".
            Assert.Empty(Answering(Closing, () => Call(dlg, "simpleButtonCompare_Click", null, EventArgs.Empty)));
            Assert.Equal("house.bd (Identisch)", Assert.Single(results.Items.Cast<object>()));

            lines[0] = "anders";
            File.WriteAllLines(Path.Combine(newer, "2020_02_01-house" + Norm + ".txt"), lines);
            // Now that the first line differs, the entry carries the 0-20% mark; the call runs
            // without Answering, so any modal window would block it.
            Call(dlg, "simpleButtonCompare_Click", null, EventArgs.Empty);
            Assert.Equal("house.bd (0-20% versch.)", Assert.Single(results.Items.Cast<object>()));
            f.Close();
            foreach (string d in new[] { start, older, newer })
                Directory.Delete(d, true);
        }
    }
}
