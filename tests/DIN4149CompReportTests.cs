using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using Xunit;

namespace ZALRINIX.Tests
{
    // The norm "DIN 4149 - DIN 1053-100 (2D)" as the user meets it: its dialogs (evidence
    // results, wind loads, earthquake values) and the report of the computational evidence.
    public class DIN4149CompReportTests
    {
        static DIN4149CompReportTests() { App.ApplicationData(); }

        // the norm's standard types as the program's start ships them to the user folder
        static MaterialCollections ShippedTypes()
        {
            using (FileStream fs = File.OpenRead(Basics.UserPath + "\\DIN4149_computational_stdMats.xml"))
                return (MaterialCollections)new XmlSerializer(typeof(MaterialCollections),
                    new[] { typeof(MaterialDIN1053_100), typeof(MaterialSlab_intermediate), typeof(MaterialSlab_roof) }).Deserialize(fs);
        }

        // A two-storey house of the norm's shipped types (17.5 cm sand-lime masonry, slab, roof
        // with the given live load): 10 m x 8 m with an inner wall, zone 2 on B-R.
        static BuildingDINcomp House(double roofLiveLoad)
        {
            MaterialCollections std = ShippedTypes();
            MaterialWall mw = (MaterialWall)std.materials[0];
            mw.Id = 9500;
            Basics.matLists.materials.RemoveAll(m => m.Id == mw.Id);
            Basics.matLists.materials.Add(mw);
            MaterialSlab roof = (MaterialSlab)std.materialsRoof[0];
            roof.LiveLoad1 = roofLiveLoad;
            roof.CombinationCoefficient1 = 0.5;
            BuildingDINcomp b = (BuildingDINcomp)new DIN4149_computational().GiveInitBuilding();
            b.EQZone = 2;
            b.SubSoilClass = 'B';
            b.BedrockClass = 'R';
            b.floors.Clear();
            PointF[] p = { new PointF(0, 0), new PointF(1000, 0), new PointF(1000, 800), new PointF(0, 800) };
            for (int k = 0; k < 2; k++)
            {
                Floor f = new Floor();
                f.Height = 275;
                for (int i = 0; i < 4; i++)
                    f.walls.Add(new Wall(p[i].X, p[i].Y, p[(i + 1) % 4].X, p[(i + 1) % 4].Y, 175, mw.Id, 12, i + 1));
                f.walls.Add(new Wall(500, 0, 500, 500, 175, mw.Id, 12, 5));
                f.MaxWallName = 5;
                f.slab.edgePolygon.AddRange(p);
                f.slab.Material = k == 0 ? (MaterialSlab)std.materialsSlab[0] : roof;
                b.floors.Add(f);
            }
            return b;
        }

        // the report of the batch calculation of House(roofLiveLoad)
        static Report Calculated(double roofLiveLoad, out BuildingDINcomp b)
        {
            DIN4149_computational norm = new DIN4149_computational();
            b = House(roofLiveLoad);
            object info = null;
            Assert.True(norm.doBatchCalc(b, ref info, new Options()));
            return norm.generateReport(b, new Options(), info);
        }

        // the evidence of the first floor (the first subreport RepDIN_CE_Floor in RepDIN_CE)
        static RepDIN_CE_Floor FloorReport(Report rep)
        {
            XtraReport ce = ((ReportDIN4149_comp)rep).subrepCalcEvidence.ReportSource;
            return (RepDIN_CE_Floor)ce.Bands[BandKind.Detail].Controls.OfType<XRSubreport>().First().ReportSource;
        }

        // Opening a type in its editor, as SimpleMaterialsDialog does, changes none of its values:
        // the shipped types hold what the editors write, and a slab keeps its stored self weight
        // even where it is not thickness times density.
        [Fact]
        public void TypesKeepTheirValuesWhenOpenedInTheirEditors()
        {
            MaterialCollections std = ShippedTypes();
            Norm norm = new DIN4149_computational();
            Material ownWeight = new MaterialSlab_intermediate(2, "Decke", 180, 4.5, 1.5, false, 2.0, 0.3, 0, 0, 0.7, 0);
            foreach (Material m in std.materials.Concat(std.materialsSlab).Concat(std.materialsRoof).Concat(new[] { ownWeight }))
            {
                Func<object[]> values = () => m.Properties.Select(p => p.Value).Concat(new object[] { (m as MaterialSlab)?.SelfWeight }).ToArray();
                object[] before = values();
                using (Material_EditControl ec = m.GetEditControl(norm))
                    if (ec is MaterialDIN1053_100_EditControl)   // it shows the stored density class and a stone form
                    {
                        Assert.Equal(((MaterialDIN1053_100)m).BulkDensityClass, App.Get<ComboBoxEdit>(ec, "comboBoxBulkDensitiyClass").SelectedItem);
                        Assert.NotEqual(-1, App.Get<ComboBoxEdit>(ec, "comboBoxGripType").SelectedIndex);
                    }
                Assert.Equal(before, values());
            }
        }

        [Fact]
        public void ReportAfterBatchCalcHoldsPeriodsAndEachWallsEvidence()
        {
            BuildingDINcomp b;
            Report rep = Calculated(1.0, out b);
            string text = App.PdfText(rep);

            Assert.Contains("Rechnerischer Nachweis nach DIN 4149 (2005) in Kombination mit DIN", text);
            Assert.Matches(@"Decke 1\s+80,00\s+6,00\s", text);   // g_k of the shipped slab type
            foreach (double v in new[] { b.PeriodX, b.PeriodY })
                Assert.Contains(v.ToString("f4"), text);
            foreach (Floor f in b.floors)
                Assert.Contains(((DINCompSpecifics_Floor)f.CalcVals).EquivalentMass.ToString("f2"), text);
            foreach (Floor f in b.floors)
            {
                Assert.Contains("Nachweis für Stockwerk " + (b.floors.IndexOf(f) + 1), text);
                foreach (Wall w in f.walls)
                {
                    DINCompSpecifics_Wall s = (DINCompSpecifics_Wall)w.CalcVals;
                    Assert.Contains((s.ShearForceFoot / s.MaxShearForceFoot).ToString("f2"), text);
                    Assert.Contains((s.NormalForceMiddle / s.MaxNormalForceMiddle).ToString("f2"), text);
                }
            }
            Assert.Contains("ist für den Lastfall Erdbeben erbracht.", text);
            Assert.DoesNotContain("n.e.", text);
            // the mid-height table: N_Ed/N_Rd right after N_Rd, no shear capacity
            XRTable middle = FloorReport(rep).evidenceValuesMiddleTable;
            Assert.All(middle.Rows.Skip(1), r => Assert.Equal(9, r.Cells.Count));
            // a caption over several columns is centred over all of them
            Assert.All(middle.Rows[0].Cells, c => Assert.Equal(c.Width, c.Controls[0].Width));
        }

        [Fact]
        public void OverloadedWallsAreMarkedNotProvenInTheReport()
        {
            BuildingDINcomp b;
            Report rep = Calculated(1000.0, out b);
            string text = App.PdfText(rep);
            Assert.Contains("n.e.", text);
            Assert.Contains("ist für den Lastfall Erdbeben nicht erbracht.", text);
            Assert.True(FloorReport(rep).labelLegendBroken.Visible);

            // a mid-height capacity that can't be given (NaN) fails the wall, in the report and
            // in the evidence dialog
            DIN4149_computational norm = new DIN4149_computational();
            b = House(1.0);
            object info = null;
            Assert.True(norm.doBatchCalc(b, ref info, new Options()));
            ((DINCompSpecifics_Wall)b.floors[0].walls[0].CalcVals).MaxNormalForceMiddle = double.NaN;
            Assert.Contains("ist für den Lastfall Erdbeben nicht erbracht.", App.PdfText(norm.generateReport(b, new Options(), info)));
            using (EvidenceResultDialog dlg = new EvidenceResultDialog(b, false, new Options(), "DIN 4149", norm.Globals.ElemSize, norm.Globals.UseTorsionFactor))
                Assert.Contains("nicht erbracht", App.Get<LabelControl>(dlg, "resultText").Text);
        }

        [Fact]
        public void EvidenceDialogListsTheWallsAndItsAnswerPicksTheReport()
        {
            DIN4149_computational norm = new DIN4149_computational();
            BuildingDINcomp b = House(1000.0);
            List<string> shown = new List<string>();
            object info = null;
            bool done = false;
            App.Answering(f =>
            {
                if (f is EvidenceResultDialog)
                {
                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode floor in App.Get<TreeList>(f, "resultTree").Nodes)
                        foreach (DevExpress.XtraTreeList.Nodes.TreeListNode wall in floor.Nodes)
                            shown.Add(floor.GetValue(0) + " " + wall.GetValue(0) + " " + wall.GetValue(8));
                    f.DialogResult = DialogResult.Yes;
                }
                else
                    // "Soll zuerst der vereinfachte Nachweis ... geführt werden?"
                    f.DialogResult = DialogResult.No;
                return true;
            }, () => done = norm.doCalc(b, ref info, new Options()));

            Assert.True(done);
            Assert.Equal(DIN4149_comp_base.ReportsNeeded.CE, info);
            Assert.Equal(10, shown.Count);
            Assert.Contains("Stockwerk 1 w1 nein", shown);
        }

        [Fact]
        public void WindDialogValuesReachTheFloors()
        {
            DIN4149_computational norm = new DIN4149_computational();
            BuildingDINcomp b = House(1.0);
            Form dlg = norm.GiveWindForm(b);
            TreeList tree = App.Get<TreeList>(dlg, "windLoadTree");
            tree.Nodes[0].SetValue(1, 12.5);
            tree.Nodes[1].SetValue(2, 20.0);
            // one floor plan: the point of application of the first floor holds for all
            tree.Nodes[0].SetValue(3, 450.0);
            norm.UpdateBuildingWindVals(dlg, b);
            dlg.Dispose();

            Assert.Equal(new[] { 12.5, 0.0, 450.0 }, new[] { b.floors[0].WindForceX, b.floors[0].WindForceY, b.floors[0].WindPointOfApplicationX });
            Assert.Equal(new[] { 0.0, 20.0, 450.0 }, new[] { b.floors[1].WindForceX, b.floors[1].WindForceY, b.floors[1].WindPointOfApplicationX });
        }

    }
}
