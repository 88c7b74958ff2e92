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
    // The evidence started from the main window (006), its batch twin and the batch dialog's
    // comparison of results, on the norm "DIN 4149 - Vereinfachter Nachweis".
    public class CalcTests
    {
        const string Norm = " - DIN 4149 - Vereinfachter Nachweis";

        // A one-storey house of the simplified norm, 10 m x 8 m with 24 cm masonry and a roof
        // type, saved with its types as the File menu saves it; the file is dir\house.bd.
        static string SavedHouse(MainForm f, string dir)
        {
            Basics.matLists.materials.Add(new MaterialSimpleMasonry(1, "MW 24", "HLz", 12, "IIa", true) { Width = 240 });
            Basics.matLists.materialsRoof.Add(new MaterialSlab_roof(2, "Dach"));
            BuildingDINconstr b = (BuildingDINconstr)new DIN4149_konstruktive_Regeln().GiveInitBuilding();
            b.EQZone = 1;
            Floor fl = b.floors[0];
            fl.Height = 275;
            PointF[] p = { new PointF(0, 0), new PointF(1000, 0), new PointF(1000, 800), new PointF(0, 800) };
            for (int i = 0; i < 4; i++)
                fl.walls.Add(new Wall(p[i].X, p[i].Y, p[(i + 1) % 4].X, p[(i + 1) % 4].Y, 240, 1, 12, i + 1));
            fl.MaxWallName = 4;
            fl.slab.edgePolygon.AddRange(p);
            fl.slab.MaterialType = 2;
            fl.findMaxValues();
            string file = Path.Combine(dir, "house.bd");
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                b.Save(fs);
                Call(f, "WriteBuildingMatLists", fs);
            }
            return file;
        }

        static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void ABuildingWithoutWallsIsRefusedWithItsMessage()
        {
            MainForm f = Started();
            string text = Assert.Single(Answering(Closing, () => Call(f, "menuCalcItemStart_ItemClick", null, null)));
            Assert.StartsWith("Plausibilitätsprüfung: ", text);
            Assert.Contains("Es wurden keine Wandscheiben eingegeben.", text);
            Assert.Null(Get<Report>(f, "output"));
            f.Close();
        }

        [Fact]
        public void BatchDialogRunsAFolderAndMarksEqualAndDifferingResults()
        {
            MainForm f = Started();
            string start = TempDir(), older = TempDir(), newer = TempDir();
            SavedHouse(f, start);
            Directory.CreateDirectory(Path.Combine(start, "Ergebnisse"));
            BatchDialog dlg = new BatchDialog(f);
            Get<TextEdit>(dlg, "textEditStartDir").Text = start;
            Get<TextEdit>(dlg, "textEditResultsDir").Text = Path.Combine(start, "Ergebnisse");
            Call(dlg, "simpleButtonStart_Click", null, EventArgs.Empty);
            Assert.Contains("Berechnung erfolgreich", Get<ListBoxControl>(dlg, "listBoxControlLog").Items.Cast<object>());
            Assert.Single(Directory.GetFiles(Path.Combine(start, "Ergebnisse"), "*-house" + Norm + ".pdf"));
            string[] lines = File.ReadAllLines(Assert.Single(Directory.GetFiles(Path.Combine(start, "Ergebnisse"), "*.txt")));
            File.WriteAllLines(Path.Combine(older, "2020_01_01-house" + Norm + ".txt"), lines);
            File.WriteAllLines(Path.Combine(newer, "2020_02_01-house" + Norm + ".txt"), lines);

            Get<TextEdit>(dlg, "textEditCompareDir1").Text = older;
            Get<TextEdit>(dlg, "textEditCompareDir2").Text = newer;
            Get<ListBoxControl>(dlg, "listBoxControlAvailData").Items.Add("2020_01_01");
            Get<ListBoxControl>(dlg, "listBoxControlAvailData2").Items.Add("2020_02_01");
            Get<ListBoxControl>(dlg, "listBoxControlAvailData").SelectedIndex = 0;
            Get<ListBoxControl>(dlg, "listBoxControlAvailData2").SelectedIndex = 0;
            ListBoxControl results = Get<ListBoxControl>(dlg, "listBoxControlResults");

            Assert.Empty(Answering(Closing, () => Call(dlg, "simpleButtonCompare_Click", null, EventArgs.Empty)));
            Assert.Equal("house.bd (Identisch)", Assert.Single(results.Items.Cast<object>()));

            lines[0] = "anders";
            File.WriteAllLines(Path.Combine(newer, "2020_02_01-house" + Norm + ".txt"), lines);
            Call(dlg, "simpleButtonCompare_Click", null, EventArgs.Empty);
            Assert.Equal("house.bd (0-20% versch.)", Assert.Single(results.Items.Cast<object>()));
            f.Close();
            foreach (string d in new[] { start, older, newer })
                Directory.Delete(d, true);
        }
    }
}
