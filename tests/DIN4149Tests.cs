/*
 * Checks the simplified DIN 4149 evidence: House draws a rectangular masonry house with the same
 * four outer walls on every floor, and Check runs one condition of a new norm instance on it,
 * picked by index from seConditions. The tests read the condition's Passed flag and its report
 * values, and move one input across the condition's limit to see the result flip. The batch
 * evidence with its text output, the elastic spectrum shared with the other DIN 4149 norm and a
 * save-and-load round trip of the earthquake data are checked as well.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZALRINIX.Tests
{
    // The norm "DIN 4149 - Vereinfachter Nachweis" (ZALRINIX.DIN4149_konstruktive_Regeln) and what
    // it shares with the other DIN 4149 norm (ZALRINIX.DIN4149): the rules of the simplified
    // evidence, the spectrum, the building file and the report.
    public class DIN4149Tests
    {
        /// <summary>
        /// Positions of the tested conditions in seConditions; only these indices are used.
        /// </summary>
        const int MaxFloors = 0, MaxFloorHeight = 1, CompactFloorPlan = 2, PointDistance = 5, LongWalls = 6, WallArea = 7;

        // A house drawn as in the main window: floors of 2.75 m with a 10 m x 8 m slab and 24 cm
        // outer walls of simple masonry with the given stone strength class; zone 1 on A-R.
        static BuildingDINconstr House(int floors, int stone, float length = 1000, float depth = 800)
        {
            // One material per stone class, id 9000 + class, added once to the shared list;
            // House(1, 12) gives 9012, which the batch test reuses for its extra wall.
            int id = 9000 + stone;
            if (!Basics.matLists.materials.Exists(m => m.Id == id))
            {
                MaterialSimpleMasonry mw = new MaterialSimpleMasonry(id, "Mauerwerk SFK " + stone, "HLz", stone, "IIa", true);
                mw.Width = 240;
                Basics.matLists.materials.Add(mw);
            }
            // The norm's initial floors are cleared, so the loop below builds exactly the
            // requested number.
            BuildingDINconstr b = (BuildingDINconstr)new DIN4149_konstruktive_Regeln().GiveInitBuilding();
            b.EQZone = 1;
            b.SubSoilClass = 'A';
            b.BedrockClass = 'R';
            b.floors.Clear();
            for (int i = 0; i < floors; i++)
            {
                Floor f = new Floor();
                f.Height = 275;
                // The walls run around the outline with lengths in cm and a width of 240 mm;
                // walls[1] is the right-hand wall in y.
                f.walls.Add(new Wall(0, 0, length, 0, 240, id, stone, 1));
                f.walls.Add(new Wall(length, 0, length, depth, 240, id, stone, 2));
                f.walls.Add(new Wall(length, depth, 0, depth, 240, id, stone, 3));
                f.walls.Add(new Wall(0, depth, 0, 0, 240, id, stone, 4));
                // MaxWallName matches the highest of the four wall names.
                f.MaxWallName = 4;
                f.slab.edgePolygon.AddRange(new PointF[] { new PointF(0, 0), new PointF(length, 0), new PointF(length, depth), new PointF(0, depth) });
                f.findMaxValues();
                b.floors.Add(f);
            }
            return b;
        }

        // Runs one condition as the evidence dialog does.
        static ConditionResult Check(Building b, int condition)
        {
            // A fresh norm on every call, so no condition carries state from an earlier check.
            Condition c = new DIN4149_konstruktive_Regeln().seConditions[condition];
            c.doCondition(b);
            return c.Status;
        }

        [Fact]
        public void BatchEvidenceGivesTheConditionsAsText()
        {
            DIN4149_konstruktive_Regeln norm = new DIN4149_konstruktive_Regeln();
            BuildingDINconstr b = House(1, 12);
            // A 50 cm wall of 115 mm on the same material, placed inside the front wall.
            b.floors[0].walls.Add(new Wall(500, 0, 500, 50, 115, 9012, 12, 5));

            object info = null;
            Assert.True(norm.doBatchCalc(b, ref info, new Options()));
            Assert.False(b.floors[0].walls[4].IsSupporting);   // 50 cm is too short for a shear wall
            string text = "";
            // getTextResults fills text through the ref parameter with one line per condition and
            // its outcome.
            norm.getTextResults(b, ref text);
            Assert.Contains("Geschosshöhe höchstens 3,50 m: erfüllt", text);
            Assert.Contains("Wirken die Decken als starre Scheiben?: nicht erfüllt", text);

        }

        [Fact]
        public void MaxFloorsDependsOnZoneAndCategory()
        {
            // Four floors pass in zone 1, three floors fail in zone 3, and in zone 2 significance
            // category 3 is rejected as a whole.
            Assert.True(Check(House(4, 12), MaxFloors).Passed);
            BuildingDINconstr b = House(3, 12);
            b.EQZone = 3;
            Assert.False(Check(b, MaxFloors).Passed);
            b.EQZone = 2;
            b.SignificanceCategory = 3;
            ConditionResult r = Check(b, MaxFloors);
            Assert.False(r.Passed);
            Assert.Equal("nicht zulässig", r.ReportOutputValues[1]);
        }

        [Fact]
        public void MaxFloorHeightIs350cm()
        {
            BuildingDINconstr b = House(1, 12);
            Assert.True(Check(b, MaxFloorHeight).Passed);
            // 351 cm is the first whole centimetre above the 350 cm limit.
            b.floors[0].Height = 351;
            Assert.False(Check(b, MaxFloorHeight).Passed);
        }

        [Fact]
        public void CompactFloorPlanNeedsSideRatioOfAQuarter()
        {
            // 250/1000 = 0.25 passes and 240/1000 = 0.24 fails, so the limit of a quarter is
            // itself allowed.
            Assert.True(Check(House(1, 12, 1000, 250), CompactFloorPlan).Passed);
            Assert.False(Check(House(1, 12, 1000, 240), CompactFloorPlan).Passed);
        }

        [Fact]
        public void PointDistanceFollowsTheUsersAnswer()
        {
            foreach (DialogResult answer in new[] { DialogResult.Yes, DialogResult.No })
            {
                bool passed = false;
                // The condition asks the user; the callback gives the answer, and the check passes
                // exactly when that answer is Yes.
                App.Answering(q => { q.DialogResult = answer; return true; }, () => passed = Check(House(1, 12), PointDistance).Passed);
                Assert.Equal(answer == DialogResult.Yes, passed);
            }
        }

        [Fact]
        public void LongWallsNeedTwoPerDirection()
        {
            BuildingDINconstr b = House(1, 12);
            Assert.True(Check(b, LongWalls).Passed);
            // Removing the right-hand wall leaves only one long wall in y.
            b.floors[0].walls.RemoveAt(1);
            Assert.False(Check(b, LongWalls).Passed);
        }

        [Fact]
        public void WallAreaMustReachTheTableShareOfTheFloorArea()
        {
            ConditionResult r = Check(House(1, 12), WallArea);
            Assert.True(r.Passed);
            // A passed wall-area check reports output index 0.
            Assert.Equal(0, r.ReportOutputIndex);
            // three floors of stone class 4 need 6.5 % of the floor area in each direction
            r = Check(House(3, 4), WallArea);
            Assert.False(r.Passed);
            // Spaces and points are removed from the reported share so the comparison does not
            // depend on number formatting.
            Assert.Equal("6,5%", ((string)r.ReportOutputValues[7]).Replace(" ", "").Replace(".", ","));
        }

        [Fact]
        public void SpectrumPlateauIsSTimes25TimesAg()
        {
            // zone 2 (ag = 0.6 m/s²) on C-R (S = 1.5, T_B 0.05 s, T_C 0.3 s), category II, 5 % damping
            ZedGraph.PointPairList s = ElasticSpectrum.giveSpectrum(2, 'C', 'R', 0.05, 2);
            // At T = 0 the spectrum equals a_g · S = 0.6 · 1.5 = 0.9.
            Assert.Equal(0.9, s[0].Y, 6);
            // 0.2 s lies between T_B and T_C, on the plateau 1.5 · 2.5 · 0.6 = 2.25.
            Assert.Equal(1.5 * 2.5 * 0.6, s.First(p => Math.Abs(p.X - 0.2) < 1e-9).Y, 6);
            Assert.Equal(1.5 * 2.5 * 0.6, s.Max(p => p.Y), 6);
            // Past T_C the value falls as T_C/T: 2.25 · 0.3 / 1.0 = 0.675.
            Assert.Equal(2.25 * 0.3 / 1.0, s.First(p => Math.Abs(p.X - 1.0) < 1e-9).Y, 6);
        }

        [Fact]
        public void SaveAndLoadKeepTheEarthquakeData()
        {
            BuildingDINconstr b = House(1, 12);
            b.SignificanceCategory = 3;
            b.SubSoilClass = 'C';
            b.BedrockClass = 'S';
            b.State = "Nordrhein-Westfalen";
            b.District = "Düren";
            b.Township = "Düren";
            b.Boundary = "Düren";
            BuildingDINconstr back = App.Reloaded(b);
            Assert.Equal(1, back.floors.Count);
            // Underground is not set by the test; it follows from the soil and bedrock classes as
            // "C-S", and EQZone 1 comes from House.
            Assert.Equal(new object[] { 1, 3, 'C', 'S', "C-S", "Nordrhein-Westfalen", "Düren", "Düren", "Düren" },
                new object[] { back.EQZone, back.SignificanceCategory, back.SubSoilClass, back.BedrockClass, back.Underground,
                    back.State, back.District, back.Township, back.Boundary });
        }
    }
}
