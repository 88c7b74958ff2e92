/*
 * Tests Building's file format and its plausibility check through TestBuilding, a subclass that
 * adds nothing of its own. Room gives the fixture floor. The round-trip test changes the customer,
 * the flags and the top floor, then saves and loads through App.Reloaded and compares field by
 * field. The older-version test writes a version 3 stream by hand and checks what the loader fills
 * in for fields that version lacks. The plausibility test calls SingleFPMode_isPlausible again
 * after each change to the support and the walls.
 */
using System.IO;
using System.Text;
using Xunit;

namespace ZALRINIX.Tests
{
    // Building (ZALRINIX.Core) is abstract; the norms derive from it without abstract members to fill.
    class TestBuilding : Building
    {
        /// <summary>
        /// A new building already holds at least one floor: the plausibility test replaces
        /// floors[0] without adding one.
        /// </summary>
        public TestBuilding() : base("Test") { }
    }

    public class BuildingTests
    {
        // One floor as the main window draws it: a closed room with a support, a slab outline and
        // an opening, every element with a type.
        static Floor Room(double height)
        {
            Floor f = new Floor();
            f.Height = height;
            // The four walls run (0,0)→(600,0)→(600,500)→(0,500)→(0,0), so each one ends where the
            // next begins and the outline closes; the last argument counts 1 to 4, and MaxWallName
            // holds the highest.
            f.walls.Add(new Wall(0, 0, 600, 0, 240, 1, 0, 1));
            f.walls.Add(new Wall(600, 0, 600, 500, 240, 1, 0, 2));
            f.walls.Add(new Wall(600, 500, 0, 500, 240, 1, 0, 3));
            f.walls.Add(new Wall(0, 500, 0, 0, 240, 1, 0, 4));
            f.MaxWallName = 4;
            // The support stands at (300,250), the room's centre, which is clear of the opening,
            // so Room on its own passes the plausibility check.
            f.supports.Add(new Support(300, 250, 900, 1, 0));
            f.slab.MaterialType = 1;
            f.slab.edgePolygon.AddRange(App.Rect(0, 0, 600, 500));
            // The opening is the square from (100,100) to (200,200), inside the 600 x 500 outline.
            f.slab.openings.Add(App.Rect(100, 100, 200, 200));
            return f;
        }

        [Fact]
        public void SaveAndLoadKeepTheBuilding()
        {
            TestBuilding b = new TestBuilding();
            b.customer.name = "Bauherr";
            b.customer.street = "Hauptstraße 1";
            b.customer.city = "Köln";
            b.customer.jobnr = "A-17";
            b.customer.notes = new string[] { "erste", "zweite" };
            b.SingleFloorPlan = false;
            b.RoofLoadDistrMode = Building.RoofLoadDistributionMode.freely;
            // Without Clear, the constructor's floor would stay first, the building would hold
            // three floors, and the Count and index checks would fail.
            b.floors.Clear();
            b.floors.Add(Room(275));
            b.floors.Add(Room(250));
            // Only the top floor gets the changed wind, wall, support and slab values, so the
            // comparison loop checks changed and untouched values alike.
            Floor top = b.floors[1];
            top.WindForceX = 12.5;
            top.WindPointOfApplicationY = 250;
            top.walls[0].MaterialType = 2;
            top.walls[0].RoofLoadBearing = true;
            top.walls[0].RoofLoadDistrFactor = 0.4;
            top.supports[0].MaterialType = 1;
            top.slab.SelfWeight = 5.5;
            top.slab.LiveLoad = 2;
            top.slab.CombinationCoefficient = 0.3;
            top.slab.IsBraced = true;
            top.slab.MaterialType = 3;

            // Reloaded writes to a temporary file and loads into a fresh TestBuilding whose floors
            // were cleared first, because Load appends.
            Building back = App.Reloaded(b);

            Assert.Equal(new[] { "Bauherr", "Hauptstraße 1", "Köln", "A-17" },
                new[] { back.customer.name, back.customer.street, back.customer.city, back.customer.jobnr });
            Assert.Equal(b.customer.notes, back.customer.notes);
            Assert.False(back.SingleFloorPlan);
            Assert.Equal(Building.RoofLoadDistributionMode.freely, back.RoofLoadDistrMode);
            Assert.Equal(2, back.floors.Count);
            for (int i = 0; i < 2; i++)
            {
                Floor f = b.floors[i], g = back.floors[i];
                // WindForceY and WindPointOfApplicationX keep whatever a new Floor starts with;
                // they are compared as well, so those values must survive the round trip too.
                Assert.Equal(new[] { f.Height, f.WindForceX, f.WindForceY, f.WindPointOfApplicationX, f.WindPointOfApplicationY },
                    new[] { g.Height, g.WindForceX, g.WindForceY, g.WindPointOfApplicationX, g.WindPointOfApplicationY });
                Assert.Equal(f.walls.Count, g.walls.Count);
                for (int j = 0; j < f.walls.Count; j++)
                {
                    Wall w = f.walls[j], v = g.walls[j];
                    Assert.Equal(new[] { w.X1, w.Y1, w.X2, w.Y2, w.RoofLoadDistrFactor }, new[] { v.X1, v.Y1, v.X2, v.Y2, v.RoofLoadDistrFactor });
                    Assert.Equal(w.Name, v.Name);
                    Assert.Equal(w.MaterialType, v.MaterialType);
                    Assert.Equal(w.RoofLoadBearing, v.RoofLoadBearing);
                }
                // Only the first support is compared, because Room adds just one.
                Assert.Equal(f.supports[0].X, g.supports[0].X);
                Assert.Equal(f.supports[0].Y, g.supports[0].Y);
                Assert.Equal(f.supports[0].MaterialType, g.supports[0].MaterialType);
                Assert.Equal(new[] { f.slab.SelfWeight, f.slab.LiveLoad, f.slab.CombinationCoefficient },
                    new[] { g.slab.SelfWeight, g.slab.LiveLoad, g.slab.CombinationCoefficient });
                Assert.Equal(f.slab.IsBraced, g.slab.IsBraced);
                Assert.Equal(f.slab.MaterialType, g.slab.MaterialType);
                // Polygon is a collection of PointF, so Assert.Equal compares the point sequences
                // in order.
                Assert.Equal(f.slab.edgePolygon, g.slab.edgePolygon);
                Assert.Equal(f.slab.openings, g.slab.openings);
            }
        }

        // Version 3 (before the single-floor-plan flag, support types and slab types): walls carry
        // width, masonry type and stone strength, supports their area.
        [Fact]
        public void OlderFileVersionLoads()
        {
            string file = Path.GetTempFileName();
            // With Encoding.Unicode, each string is written as a length prefix followed by UTF-16
            // characters.
            using (BinaryWriter w = new BinaryWriter(new FileStream(file, FileMode.Create), Encoding.Unicode))
            {
                w.Write(3); w.Write("Test");
                // The customer fields are name, street, city and job number, then the note count
                // (1) and the note itself.
                w.Write("Bauherr"); w.Write(""); w.Write(""); w.Write("7"); w.Write(1); w.Write("Notiz");
                w.Write(1);                                     // floors
                w.Write(280.0);
                w.Write(1);                                     // walls
                // The assertions read this back as X1=0, Y1=0, X2=500, Y2=0, so version 3 stores
                // X1, X2, Y1, Y2: the second value, 500, becomes X2.
                w.Write(0.0); w.Write(500.0); w.Write(0.0); w.Write(0.0);
                w.Write(365); w.Write(4); w.Write(2); w.Write(12);
                w.Write(1);                                     // supports
                // Only the third value is checked; it is read as the support's Area (625).
                w.Write(250.0); w.Write(100.0); w.Write(625.0);
                // Of these four values only the flag is checked, as IsBraced.
                w.Write(5.0); w.Write(2.0); w.Write(0.5); w.Write(true);
                // These are a point count of 3, then the float pairs (0,0), (500,0) and (500,200).
                w.Write(3); w.Write(0f); w.Write(0f); w.Write(500f); w.Write(0f); w.Write(500f); w.Write(200f);
                w.Write(0);                                     // openings
            }
            Building b = App.Loaded<TestBuilding>(file);
            File.Delete(file);

            Assert.Equal("Bauherr", b.customer.name);
            Assert.Equal(new[] { "Notiz" }, b.customer.notes);
            // Version 3 has neither field, so the loader fills in a single floor plan and the
            // unitLoad mode.
            Assert.True(b.SingleFloorPlan);
            Assert.Equal(Building.RoofLoadDistributionMode.unitLoad, b.RoofLoadDistrMode);
            Floor f = Assert.Single(b.floors);
            Assert.Equal(280.0, f.Height);
            Wall wall = Assert.Single(f.walls);
            Assert.Equal(new[] { 0.0, 0.0, 500.0, 0.0 }, new[] { wall.X1, wall.Y1, wall.X2, wall.Y2 });
            Assert.Equal(new[] { 365, 4, 2, 12 }, new[] { wall.Width, wall.MaterialType, wall.MasonryType, wall.StoneStrength });
            Assert.Equal(625.0, Assert.Single(f.supports).Area);
            Assert.True(f.slab.IsBraced);
            Assert.Equal(3, f.slab.edgePolygon.Count);
            Assert.Equal(500.0, f.maxX);
            // Every wall lies at Y 0, so maxY 200 can only come from the slab outline.
            Assert.Equal(200.0, f.maxY);
        }

        // The checks the evidence runs before calculating: a support strictly inside a slab
        // opening is a severe flaw, one on the opening's edge is not; overlapping walls are.
        [Fact]
        public void PlausibilityCheckFindsSupportInOpeningAndOverlappingWalls()
        {
            Building b = new TestBuilding();
            b.floors[0] = Room(275);
            string msg = "";
            // msg is reset before every call, so Contains only sees the text of that run.
            Assert.Equal(Building.PlausibilityState.CheckPassed, b.SingleFPMode_isPlausible(ref msg));

            // At (150,150) the support is in the middle of the opening, which spans 100 to 200, so
            // it is strictly inside.
            b.floors[0].supports[0].X = 150;
            b.floors[0].supports[0].Y = 150;
            msg = "";
            Assert.Equal(Building.PlausibilityState.SevereFlaw, b.SingleFPMode_isPlausible(ref msg));
            Assert.Contains("Stütze s1 liegt innerhalb des 1. Öffnungspolygons", msg);

            // X=200 with Y=150 puts the support on the opening's right edge, which does not count
            // as inside.
            b.floors[0].supports[0].X = 200;
            msg = "";
            Assert.Equal(Building.PlausibilityState.CheckPassed, b.SingleFPMode_isPlausible(ref msg));

            // The new wall (300,0)–(500,0) lies on the middle of wall 1 (0,0)–(600,0); the support
            // still sits on the edge.
            b.floors[0].walls.Add(new Wall(300, 0, 500, 0, 240, 1, 0, 5));
            msg = "";
            Assert.Equal(Building.PlausibilityState.SevereFlaw, b.SingleFPMode_isPlausible(ref msg));
            Assert.Contains("überlappen sich", msg);
        }
    }
}
