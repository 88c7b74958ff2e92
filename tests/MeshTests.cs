using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace ZALRINIX.Tests
{
    // The FE path as the "FE-Netz" item runs it: PrepareMesh and GenerateMesh turn one floor into
    // nodes and elements, CalcFeMesh writes the solver input and runs the solver (files\bubrec.exe),
    // MeshResults reads the results (bubhelp) into wall and floor results.
    public class MeshTests : IDisposable
    {
        readonly MaterialCollections saved = Basics.matLists;
        static readonly string calcTemp = Application.StartupPath + "\\CalcTemp";

        public MeshTests()
        {
            UseMaterials();
            Directory.CreateDirectory(calcTemp);
        }

        public void Dispose() { Basics.matLists = saved; }

        static void UseMaterials()
        {
            Basics.matLists = new MaterialCollections();
            Basics.matLists.materials.Add(Mat(new MaterialWall(1, 240)));
            Basics.matLists.materialsSupport.Add(Mat(new MaterialSupport(1, 900.0)));
            Basics.matLists.materialsRoof.Add(Mat(new MaterialSlab_roof(1, "Dach", 200, 0, 1.5, true, 2.0, 0, 0.75, 0, 0, 0, 0.5)));
        }

        static Material Mat(Material m)
        {
            m["Elastizitätsmodul"] = 3000.0;
            m["Querkontraktionszahl"] = 0.2;
            m["Rohdichte"] = 2000.0;
            m["Temperaturausdehnungskoeff."] = 1e-5;
            return m;
        }

        // One floor, 2.5 m high: four outer walls on the slab outline, an inner wall at x = 300
        // that ends in the room, a support and an opening.
        static Building OneFloor(Polygon opening)
        {
            Building b = new TestBuilding();
            b.SingleFloorPlan = false;
            b.floors.Clear();
            b.floors.Add(Room(opening));
            return b;
        }

        static Floor Room(Polygon opening)
        {
            Floor f = new Floor();
            f.Height = 250;
            f.walls.Add(new Wall(0, 0, 600, 0, 240, 1, 0, 1));
            f.walls.Add(new Wall(600, 0, 600, 500, 240, 1, 0, 2));
            f.walls.Add(new Wall(600, 500, 0, 500, 240, 1, 0, 3));
            f.walls.Add(new Wall(0, 500, 0, 0, 240, 1, 0, 4));
            f.walls.Add(new Wall(300, 0, 300, 350, 240, 1, 0, 5));
            f.supports.Add(new Support(150, 250, 900, 1, 1));
            f.slab.MaterialType = 1;
            f.slab.Material = (MaterialSlab)Basics.matLists.materialsRoof[0];
            f.slab.edgePolygon.AddRange(App.Rect(0, 0, 600, 500));
            f.slab.openings.Add(opening);
            return f;
        }

        static GenerateMesh Mesh(Building b)
        {
            PrepareMesh pm = new PrepareMesh(b, null);
            pm.LoadData();
            pm.CheckFloors();
            GenerateMesh gm = new GenerateMesh();
            gm.MeshInit(pm, null, false, "");
            gm.MeshBuilding();
            Assert.Equal(GenerateMesh.MeshState.Ok, gm.meshState);
            return gm;
        }

        static double Area(GenerateMesh gm, GenerateMesh.Element e)
        {
            GenerateMesh.Node a = gm.nodeList[e.newNode1], b = gm.nodeList[e.newNode2], c = gm.nodeList[e.newNode3], d = gm.nodeList[e.newNode4];
            double[] u = { c.x - a.x, c.y - a.y, c.z - a.z }, v = { d.x - b.x, d.y - b.y, d.z - b.z };
            return 0.5 * Math.Sqrt(Math.Pow(u[1] * v[2] - u[2] * v[1], 2) + Math.Pow(u[2] * v[0] - u[0] * v[2], 2) + Math.Pow(u[0] * v[1] - u[1] * v[0], 2));
        }

        static CalcFeMesh Calc(GenerateMesh gm)
        {
            CalcFeMesh fe = new CalcFeMesh(gm, null);
            fe.startpath = Application.StartupPath;
            fe.bubpath = "\\files\\bubrec.exe";
            return fe;
        }

        [Fact]
        public void MeshBuildingTurnsTheFloorIntoSlabWallAndSupportElements()
        {
            GenerateMesh gm = Mesh(OneFloor(App.Rect(400, 100, 500, 200)));

            // One range each, in order: the (roof) slab, the five walls, the support.
            Assert.Equal(new[] { "Roof -1 -1", "Wall 0 -1", "Wall 1 -1", "Wall 2 -1", "Wall 3 -1", "Wall 4 -1", "Support -1 0" },
                gm.elementCountInfoList.Select(i => i.partOf + " " + i.wall + " " + i.support));
            Assert.All(gm.elementList, e => Assert.All(e.eleType == GenerateMesh.ElementType.Line ? new[] { e.newNode1, e.newNode2 }
                : new[] { e.newNode1, e.newNode2, e.newNode3, e.newNode4 }, n => Assert.InRange(n, 0, gm.nodeList.Count - 1)));
            Assert.Equal(gm.nodeList.Count, gm.nodeList.Select(n => n.x + " " + n.y + " " + n.z).Distinct().Count());

            // The slab: the outline less the opening, at the floor's top. The walls and the support
            // meet it in its own nodes, so the mesher had their points as hard edges and nodes.
            List<GenerateMesh.Element> slab = gm.elementList.Where(e => e.partOf == GenerateMesh.PartOf.Roof).ToList();
            Assert.All(slab, e => Assert.Equal(GenerateMesh.ElementType.Quad, e.eleType));
            Assert.Equal(600 * 500 - 100 * 100, slab.Sum(e => Area(gm, e)), 3);
            Assert.All(slab, e => Assert.True(new[] { e.newNode1, e.newNode2, e.newNode3, e.newNode4 }.All(n => gm.nodeList[n].z == 250)));
            Assert.All(gm.nodeList.Where(n => n.z == 250), n => Assert.Equal(GenerateMesh.PartOf.Roof, n.partOf));

            // Each wall: quads in its own plane, from the floor's foot to its top.
            double[] lengths = { 600, 500, 600, 500, 350 };
            for (int w = 0; w < 5; w++)
            {
                List<GenerateMesh.Element> wall = gm.elementList.Where(e => e.partOf == GenerateMesh.PartOf.Wall && e.wallNr == w).ToList();
                Assert.All(wall, e => Assert.Equal(GenerateMesh.ElementType.Quad, e.eleType));
                Assert.Equal(lengths[w] * 250, wall.Sum(e => Area(gm, e)), 3);
                Wall src = gm.build.floors[0].walls[w];
                Assert.All(wall, e => Assert.True(new[] { e.newNode1, e.newNode2, e.newNode3, e.newNode4 }
                    .All(n => src.X1 == src.X2 ? gm.nodeList[n].x == src.X1 : gm.nodeList[n].y == src.Y1)));
            }

            // The support: a line from the slab down to the foot.
            GenerateMesh.Element sup = Assert.Single(gm.elementList, e => e.partOf == GenerateMesh.PartOf.Support);
            Assert.Equal(GenerateMesh.ElementType.Line, sup.eleType);
            GenerateMesh.Node top = gm.nodeList[sup.newNode1], foot = gm.nodeList[sup.newNode2];
            Assert.Equal(new[] { 150.0, 250, 250, 150, 250, 0 }, new[] { top.x, top.y, top.z, foot.x, foot.y, foot.z });
        }

        // An opening drawn the other way round is turned before it goes to the mesher.
        [Fact]
        public void OpeningsOfEitherWindingAreLeftOut()
        {
            Polygon clockwise = new Polygon { new PointF(400, 100), new PointF(400, 200), new PointF(500, 200), new PointF(500, 100) };
            GenerateMesh gm = Mesh(OneFloor(clockwise));
            Assert.Equal(600 * 500 - 100 * 100, gm.elementList.Where(e => e.partOf == GenerateMesh.PartOf.Roof).Sum(e => Area(gm, e)), 3);
        }

        [Fact]
        public void CreateBBInputFileWritesTheBuildingsRecords()
        {
            GenerateMesh gm = Mesh(OneFloor(App.Rect(400, 100, 500, 200)));
            CalcFeMesh fe = Calc(gm);
            fe.CreateBBInputFile(false);
            string[] lines = File.ReadAllLines(calcTemp + "\\fe.ein");
            Func<string, string[][]> rec = code => lines.Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                .Where(t => t.Length > 0 && t[0] == code).ToArray();

            string[][] nodes = rec("23");
            Assert.Equal(gm.nodeList.Count, nodes.Length);
            GenerateMesh.Node foot = gm.nodeList.Single(n => n.x == 150 && n.y == 250 && n.z == 0);
            Assert.Contains(nodes, t => t[3] == (foot.newNumber + 1).ToString() && t[4] == "1.500000" && t[5] == "2.500000" && t[6] == "0.000000");
            Assert.Equal(gm.nodeList.Count(n => n.z == 0), rec("24").Length);

            // Materials and cross-sections: the roof, five walls, the support (m, kN).
            Assert.Equal(new[] { "3000000.000000" }, rec("30").Select(t => t[3]).Distinct());
            Assert.Equal(new[] { "20.000000000" }, rec("30").Select(t => t[5]).Distinct());
            Assert.Equal(new[] { "0.200000", "0.240000", "0.240000", "0.240000", "0.240000", "0.240000", "0.000900" }, rec("31").Select(t => t[3]));

            // Each element with its part's material, in element order, with its type.
            Assert.Equal(gm.elementList.Select(e => e.partOf == GenerateMesh.PartOf.Roof ? "1" : e.partOf == GenerateMesh.PartOf.Wall ? (e.wallNr + 2).ToString() : "7"),
                rec("36").Select(t => t[2]));
            Assert.Equal(gm.elementList.Select(e => e.eleType == GenerateMesh.ElementType.Line ? "101" : "215"), rec("37").Select(t => t[2]));
            string[] line = rec("37").Single(t => t[2] == "101");
            GenerateMesh.Element sup = gm.elementList.Last();
            Assert.Equal(new[] { (sup.newNode1 + 1).ToString(), (sup.newNode2 + 1).ToString() }, line.Skip(4).Take(2));

            // Self-weight on all elements; dead (1.5 + 0.5) and live (2 + 0.75) load on the roof's range.
            int roofEnd = gm.elementCountInfoList[0].endElement + 1;
            Assert.Equal(new[] { "43", "1", "1", "0", "0", "-1", gm.elementList.Count.ToString() }, rec("43").Single().Take(7));
            Assert.Equal(new[] { new[] { "44", "2", "1", "1", "0", "0", "-2.00", roofEnd.ToString() }, new[] { "44", "3", "1", "1", "0", "0", "-2.75", roofEnd.ToString() } },
                rec("44").Select(t => t.Take(8).ToArray()));
            Assert.Equal(new[] { "4 1 1 2 1", "5 1 1 3 1", "6 1 1 2 1 3 1" }, rec("49").Select(t => string.Join(" ", t.Skip(1))));
            Assert.Empty(rec("61"));

            // The eigenfrequency input adds the dynamic blocks.
            fe.CreateBBInputFile(true);
            string eigen = File.ReadAllText(calcTemp + "\\fe_eigen.ein");
            Assert.Contains("\n61 0 0 2 9.81 1", eigen);
            Assert.Contains("\n62 12 8 1000", eigen);
        }

        // A part whose material is not in the lists stops the calculation before any file.
        [Fact]
        public void MissingMaterialStopsTheCalculation()
        {
            GenerateMesh gm = Mesh(OneFloor(App.Rect(400, 100, 500, 200)));
            Basics.matLists.materialsSupport.Clear();
            File.Delete(calcTemp + "\\fe.ein");
            CalcFeMesh fe = Calc(gm);
            fe.CreateBBInputFile(false);
            fe.do_fe();
            Assert.Equal(CalcFeMesh.FeState.Error, fe.feState);
            Assert.False(File.Exists(calcTemp + "\\fe.ein"));
        }

        [Fact]
        public void SolverResultsBecomeWallAndFloorResults()
        {
            GenerateMesh gm = Mesh(OneFloor(App.Rect(400, 100, 500, 200)));
            CalcFeMesh fe = Calc(gm);
            fe.CreateBBInputFile(false);
            fe.do_fe();
            Assert.Equal(CalcFeMesh.FeState.Ok, fe.feState);

            MeshResults mr = new MeshResults(null, gm);
            Assert.True(mr.ReadLinearResults(calcTemp + "\\fe.bub"));
            mr.GetRawResults();
            mr.GetRelevantResults();

            // The three load cases and their three combinations.
            Assert.Equal(6, mr.loadCaseList.Count);
            MeshResults.FloorResult fr = Assert.Single(mr.loadCaseList[0].florrResultList);
            Assert.Equal(5, fr.wallResultList.Count);
            MeshResults.SupportResult sr = Assert.Single(fr.supportResultList);
            Assert.Equal(GenerateMesh.ElementType.Line, Assert.Single(sr.elementResultList).element.eleType);

            double[] lengths = { 600, 500, 600, 500, 350 };
            for (int w = 0; w < 5; w++)
            {
                MeshResults.WallResult wr = fr.wallResultList[w];
                Assert.Equal(gm.elementList.Count(e => e.partOf == GenerateMesh.PartOf.Wall && e.wallNr == w), wr.elementResultList.Count);
                Assert.All(wr.elementResultList, er => Assert.Equal(w, er.element.wallNr));
                // Top, middle and bottom row each run the wall's length, in order along the wall.
                foreach (List<MeshResults.RowElementInfo> row in new[] { wr.topRow, wr.middleRow, wr.bottomRow })
                {
                    Assert.Equal(lengths[w], row.Sum(r => wr.elementResultList[r.index].length), 3);
                    List<float> along = row.Select(r => wr.elementResultList[r.index].element.points(gm.nodeList)
                        .Average(p => w % 2 == 0 && w < 4 ? p.X : p.Y)).ToList();
                    Assert.Equal(along.OrderBy(a => a), along);
                }
            }
        }

        // A solver run that reports errors, and a result file that is not there, give no results.
        [Fact]
        public void FailedSolverRunGivesNoResults()
        {
            GenerateMesh gm = Mesh(OneFloor(App.Rect(400, 100, 500, 200)));
            CalcFeMesh fe = Calc(gm);
            File.Delete(calcTemp + "\\fe.ein");
            fe.do_fe();
            Assert.Equal(CalcFeMesh.FeState.Error, fe.feState);
            Assert.False(new MeshResults(null, gm).ReadLinearResults(calcTemp + "\\missing.bub"));
        }

        // The "FE-Netz" item, hidden by the demo key and shown here, runs the path to the mesh window.
        [Fact]
        public void FEMeshItemRunsThePathToTheMeshWindow()
        {
            MainForm f = App.Started();
            UseMaterials();
            App.Get<Building>(f, "building").floors[0] = Room(App.Rect(400, 100, 500, 200));
            App.Get<Bar>(f, "dbToolBar").Visible = true;
            File.Delete(calcTemp + "\\fe.bub");
            List<string> otherDialogs = new List<string>();
            App.Answering(dlg =>
            {
                if (dlg is MeshFE_options)
                {
                    dlg.DialogResult = DialogResult.OK;
                    return true;
                }
                otherDialogs.Add(dlg.Text);
                return false;
            }, () => App.Get<BarButtonItem>(f, "dbBarItemFEMesh").PerformClick());

            Assert.Empty(otherDialogs);
            Assert.True(File.Exists(calcTemp + "\\fe.bub"));
            Form mesh = Assert.Single(Application.OpenForms.OfType<MeshPaintForm>());
            mesh.Close();
            f.Close();
        }
    }
}
