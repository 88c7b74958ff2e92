using System.Drawing;
using System.Text.RegularExpressions;
using Xunit;

namespace ZALRINIX.Tests
{
    // The evidence report as the batch calculation writes it (MainForm.batchCalc): the norm fills
    // it through Norm.initReport, CreateDocument lays it out and ExportToPdf writes the PDF.
    public class ReportTests
    {
        const int WallType = 9600, SupportType = 9600;

        // Two floors of 10 m x 8 m: outer walls, seven cross walls, a support and the slab outline.
        static BuildingDINconstr House(Norm norm, bool support)
        {
            Basics.matLists.materials.RemoveAll(m => m.Id == WallType);
            Basics.matLists.materials.Add(new MaterialSimpleMasonry(WallType, "Kalksandstein", "KS", 12, "IIa", true));
            Basics.matLists.materialsSupport.RemoveAll(m => m.Id == SupportType);
            Basics.matLists.materialsSupport.Add(new MaterialSupport().CreateNewInstance(SupportType, "Stahlbetonstütze"));
            BuildingDINconstr b = (BuildingDINconstr)norm.GiveInitBuilding();
            b.EQZone = 1;
            b.floors.Clear();
            for (int i = 0; i < 2; i++)
            {
                Floor f = new Floor();
                f.Height = 275;
                f.walls.Add(new Wall(0, 0, 1000, 0, 240, WallType, 12, 1));
                f.walls.Add(new Wall(1000, 0, 1000, 800, 240, WallType, 12, 2));
                f.walls.Add(new Wall(1000, 800, 0, 800, 240, WallType, 12, 3));
                f.walls.Add(new Wall(0, 800, 0, 0, 240, WallType, 12, 4));
                for (int j = 1; j <= 7; j++)
                    f.walls.Add(new Wall(125 * j, 0, 125 * j, 800, 115, WallType, 12, 4 + j));
                if (support)
                    f.supports.Add(new Support(500, 400, 900, SupportType, 1));
                f.slab.edgePolygon.AddRange(new PointF[] { new PointF(0, 0), new PointF(1000, 0), new PointF(1000, 800), new PointF(0, 800) });
                f.findMaxValues();
                b.floors.Add(f);
            }
            return b;
        }

        // Exports the report of the building as the batch calculation does; returns the PDF's
        // text, pages separated by form feeds.
        static string ExportedText(Norm norm, Building b)
        {
            ZalrinixKeyFile demo = new ZalrinixKeyFile();
            demo.AddDefaultValues();
            norm.KeyFile = demo;
            Basics.usedMaterialTypes.Clear();
            foreach (Floor f in b.floors)
                foreach (Wall w in f.walls)
                    Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMat, 0, w.MaterialType);
            object info = null;
            Assert.True(norm.doBatchCalc(b, ref info, new Options()));
            Report rep = norm.generateReport(b, new Options(), info);
            foreach (Floor f in b.floors)
                foreach (Wall w in f.walls)
                    Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.delMat, 0, w.MaterialType);
            Assert.Equal("DEMO", rep.Watermark.Text);   // the demo key's overlay on this norm's report
            return App.PdfText(rep);
        }

        [Fact]
        public void ReportOfTwoFloorsIsExportedAsPdf()
        {
            Norm norm = new DIN4149_konstruktive_Regeln();
            string text = ExportedText(norm, House(norm, true));
            string[] pages = text.Split('\f');

            // title page, building data over two pages, the floor plan, the simplified evidence
            Assert.Equal(6, pages.Length);   // pdftotext ends the last page with a form feed too
            Assert.Contains("Nachweis der Standsicherheit", pages[0]);
            Assert.Contains("Seite 1", pages[0]);
            Assert.Matches(@"Anzahl der Stockwerke:\s+2", pages[1]);
            // this norm has one floor plan for all floors
            Assert.Contains("Grundrissdaten für alle Stockwerke", text);
            string f1 = "{0:f1}";
            Assert.Matches(string.Format(@"w2\s.*\s{0}\s+{1}\s+{0}\s+{2}", Regex.Escape(string.Format(f1, 1000.0)),
                Regex.Escape(string.Format(f1, 0.0)), Regex.Escape(string.Format(f1, 800.0))), text);
            Assert.Contains("Stahlbetonstütze", text);
            Assert.Matches(@"^\s*Grundriss\s", pages[3]);
            Assert.Contains("Seite 4", pages[3]);
            Assert.Contains("Vereinfachter Nachweis nach DIN 4149, Abschnitt 11.6", pages[4]);
            foreach (string s in new[] { "Anzahl der Vollgeschosse", "Geschosshöhe höchstens", "Kompakter Grundriss",
                "Wirken die Decken", "Steifigkeitsmittelpunkt", "Querschnittsfläche der", "Der vereinfachte Nachweis konnte nicht erbracht werden" })
                Assert.Contains(s, pages[4]);
        }

        [Fact]
        public void FloorsWithoutSupportsLeaveOutTheSupportTables()
        {
            Norm norm = new DIN4149_konstruktive_Regeln();
            string text = ExportedText(norm, House(norm, false));
            Assert.DoesNotContain("Stützentyp", text);
            Assert.DoesNotContain("Stützen", text.Split('\f')[1]);
            Assert.Contains("Decken- und Dachumriss", text);
        }
    }
}
