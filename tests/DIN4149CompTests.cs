/*
 * Checks the computational DIN 4149 norm by drawing a small masonry house, running the norm's
 * batch calculation on it and comparing the masses, periods, spectral accelerations and wall
 * forces it stores with values the test works out by hand. House registers the test's wall and
 * support materials once in the shared Basics.matLists, then builds the floors on a building the
 * norm itself creates. EIe, Sd and WallMass repeat the stiffness, spectrum and wall-mass formulas
 * with the same constants, so each expected value is traced from the input alone. Each test makes
 * its norm through Norm, builds the house and calls doBatchCalc before it reads a floor's or
 * wall's CalcVals through Vals.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace ZALRINIX.Tests
{
    // The norm "DIN 4149 - DIN 1053-100 (2D)" (ZALRINIX.DIN4149_computational on
    // ZALRINIX.DIN4149_comp): the batch calculation with its outside programs (load distribution,
    // periods), the forces and the masonry evidence.
    public class DIN4149CompTests
    {
        /// <summary>
        /// Ids under which the test's wall and support materials are stored in the shared lists;
        /// House looks them up so that repeated calls add each material only once.
        /// </summary>
        const int WallType = 9400, SupportType = 9401;
        /// <summary>
        /// T and H are in metres, matching the 175 mm wall width and the 275 cm floor height House
        /// sets; E is written into the material divided by 1000 (4750), and Rho is the density used
        /// by both the material and WallMass.
        /// </summary>
        const double E = 4750e3, Rho = 1800, T = 0.175, H = 2.75;

        /// <summary>
        /// Runs once, before any test of this class builds a house, so App.ApplicationData has run
        /// before Basics.matLists is read or extended.
        /// </summary>
        static DIN4149CompTests() { App.ApplicationData(); }

        // A 10 m x 8 m house of 17.5 cm sand-lime masonry (KS 12, NM IIa) as drawn in the main
        // window: one floor plan of 2.75 m, an intermediate slab (g = 6.0, q = 2.0, ψ2 = 0.3) and a
        // roof (g = 5.0 + 1.0 roof, q = 2.0, ψ2 = 0.5); zone 2 on B-R.
        static BuildingDINcomp House(DIN4149_computational norm, int floors)
        {
            // Basics.matLists is static and shared by every test, so the material is added only
            // when no entry with this id exists yet; later House calls reuse the first one.
            if (!Basics.matLists.materials.Exists(m => m.Id == WallType))
            {
                MaterialDIN1053_100 m = new MaterialDIN1053_100(WallType, "KS 12 / NM IIa", Masonry_Definitions.BuildingBrickType.Kalksandsteine, 12, Masonry_Definitions.MortarGroup.IIa, true, "1.8");
                m.Width = 175;
                // The material holds the modulus divided by 1000, while EIe works with E itself,
                // so both sides of the comparison rest on the same value.
                m["Elastizitätsmodul"] = E / 1000;
                m["Rohdichte"] = Rho;
                m["Druckfestigkeit"] = 5.0;
                m["Abgem. Haftscherfestigkeit"] = 0.18;
                m["Steinzugfestigkeit"] = 0.6;
                Basics.matLists.materials.Add(m);
            }
            if (!Basics.matLists.materialsSupport.Exists(m => m.Id == SupportType))
                Basics.matLists.materialsSupport.Add(new MaterialSupport(SupportType, 90000));
            // The building is created by the norm, so it is a BuildingDINcomp and already has a
            // first floor, which receives the plan below.
            BuildingDINcomp b = (BuildingDINcomp)norm.GiveInitBuilding();
            b.EQZone = 2;
            b.SubSoilClass = 'B';
            b.BedrockClass = 'R';
            Floor f = b.floors[0];
            // Floor heights are in centimetres: 2.75 · 100 = 275.
            f.Height = H * 100;
            // Coordinates in cm around the 10 m × 8 m rectangle; walls[0] and walls[1] run in x
            // and the other two in y, and walls[0] is the one whose foot forces the tests read.
            f.walls.Add(new Wall(0, 0, 1000, 0, 175, WallType, 12, 1));
            f.walls.Add(new Wall(0, 800, 1000, 800, 175, WallType, 12, 2));
            f.walls.Add(new Wall(1000, 0, 1000, 800, 175, WallType, 12, 3));
            f.walls.Add(new Wall(0, 800, 0, 0, 175, WallType, 12, 4));
            // The slab outline of 10 m × 8 m gives the 80 m² that the expected masses and slab
            // loads multiply by.
            f.slab.edgePolygon.AddRange(new PointF[] { new PointF(0, 0), new PointF(1000, 0), new PointF(1000, 800), new PointF(0, 800) });
            // Only the first floor gets walls and an outline here; this loop adds floors - 1 empty
            // Floor objects.
            for (int i = 1; i < floors; i++)
                b.floors.Add(new Floor());
            for (int i = 0; i < floors; i++)
            {
                b.floors[i].slab.MaterialType = 1;
                // The test i < floors - 1 gives every floor but the top an intermediate slab and
                // the top one the roof: with one floor the only slab is the roof, with two floor 0
                // is intermediate and floor 1 the roof.
                b.floors[i].slab.Material = i < floors - 1 ? (MaterialSlab)new MaterialSlab_intermediate(1, "Decke", 180, 4.5, 1.5, false, 2.0, 0.3, 0, 0, 0.7, 0)
                    : new MaterialSlab_roof(1, "Dach", 180, 4.5, 0.5, false, 2.0, 0.5, 0, 0, 0, 0, 1.0);
            }
            return b;
        }

        /// <summary>
        /// Plain casts of the values the batch calculation leaves on a floor or wall; a CalcVals of
        /// another type throws InvalidCastException.
        /// </summary>
        static DINCompSpecifics_Floor Vals(Floor f) { return (DINCompSpecifics_Floor)f.CalcVals; }
        static DINCompSpecifics_Wall Vals(Wall w) { return (DINCompSpecifics_Wall)w.CalcVals; }

        // E·I_e of a wall of length l [m], I reduced for shear over the building's height
        static double EIe(double l, double height)
        {
            // Second moment of area for bending in the wall's plane: for l = 10 this is 1000 ·
            // 0.175 / 12 ≈ 14.583.
            double i = l * l * l * T / 12;
            // The divisor 1 + 3.64·I/(h²·0.4·l·T) lowers the bending stiffness for shear; for l =
            // 10 and h = 2.75 it is 1 + 53.083/5.294 ≈ 11.03, so EIe ≈ 1.322·E.
            return E * i / (1 + 3.64 * i / (height * height * 0.4 * l * T));
        }

        // S_d(T) on B-R (S = 1.25, T_B = 0.05 s, T_C = 0.25 s), zone 2 (a_g = 0.6), γ_I = 1.0, q = 1.5
        static double Sd(double t)
        {
            // a_g · S = 0.6 · 1.25 = 0.75, the value at t = 0.
            double a = 0.6 * 1.25;
            // Rises linearly up to T_B and then stays on the plateau 0.75 · 2.5/1.5 = 1.25; with
            // no falling branch past T_C it only matches the norm for periods up to 0.25 s.
            return t <= 0.05 ? a * (1 + t / 0.05 * (2.5 / 1.5 - 1)) : a * 2.5 / 1.5;
        }

        /// <summary>
        /// 36 m of wall (2 · 10 + 2 · 8) times thickness, height and density, divided by 1000; for
        /// H = 2.75 this is 36 · 0.175 · 2.75 · 1800 / 1000 = 31.185.
        /// </summary>
        static double WallMass(double height) { return 36 * T * height * Rho / 1000; }

        /// <summary>
        /// Both flags are set on norm.Globals before any house is built, so each test starts from
        /// known settings instead of the defaults.
        /// </summary>
        static DIN4149_computational Norm(bool torsionFactor = true)
        {
            DIN4149_computational norm = new DIN4149_computational();
            norm.Globals.UseTorsionFactor = torsionFactor;
            norm.Globals.alpha_S_attenuated = true;
            return norm;
        }

        [Fact]
        public void OneStoreyHouseFollowsFromItsInput()
        {
            DIN4149_computational norm = Norm();
            BuildingDINcomp b = House(norm, 1);
            object info = null;
            // doBatchCalc returns whether the calculation succeeded and hands back through info
            // which reports are needed.
            Assert.True(norm.doBatchCalc(b, ref info, new Options()));
            Assert.Equal(DIN4149_comp_base.ReportsNeeded.CE, info);

            DINCompSpecifics_Floor fv = Vals(b.floors[0]);
            // The roof carries 6.0 plus φ·ψ2·q = 1.0 · 0.5 · 2.0: 80 · 7.0 / 9.81 ≈ 57.085, plus
            // 31.185 of walls, gives ≈ 88.27.
            double mass = 80 * (6.0 + 1.0 * 0.5 * 2.0) / 9.81 + WallMass(H);
            Assert.Equal(mass, fv.EquivalentMass, 6);
            // single storey: T = 2π·√(M / k), k = 3·Σ E·I_e / H³ of the walls in that direction
            double tx = 2 * Math.PI * Math.Sqrt(mass / (3 * 2 * EIe(10, H) / Math.Pow(H, 3)));
            // The 8 m walls are less stiff, so ty ≈ 0.0503 s lies just above T_B = 0.05, and
            // Sd(ty) is the plateau value 1.25.
            double ty = 2 * Math.PI * Math.Sqrt(mass / (3 * 2 * EIe(8, H) / Math.Pow(H, 3)));
            Assert.Equal(tx, b.PeriodX, 6);
            Assert.Equal(ty, b.PeriodY, 6);
            // Sd(0.0438) = 0.75 · (1 + 0.877 · 2/3) ≈ 1.19.
            Assert.Equal(Sd(tx), b.GroundAccelerationX, 6);
            Assert.Equal(1.0, b.lambdaX);
            // the symmetric house meets the condition of the factor 1.25, which covers torsion
            Assert.True(b.TorsionCondFulfilled);
            // Single storey: the whole base force 1.25 · Sd · M lies on this floor, ≈ 1.25 · 1.19
            // · 88.27 ≈ 131.
            Assert.Equal(1.25 * Sd(tx) * mass, fv.ForceByHeightX, 6);
            Assert.Equal(1.25 * Sd(ty) * mass, fv.ForceByHeightY, 6);
            DINCompSpecifics_Wall w1 = Vals(b.floors[0].walls[0]);
            // The two x-walls are equally stiff, so each carries half the floor force, and its
            // foot moment is that shear times the storey height.
            Assert.Equal(fv.ForceByHeightX / 2, w1.ShearForceFoot, 6);
            Assert.Equal(fv.ForceByHeightX / 2 * H, w1.MomentumFoot, 6);
            foreach (Wall w in b.floors[0].walls)
            {
                // Every wall carries some normal and shear force (at least 1 %) and none exceeds
                // its capacity.
                Assert.InRange(Vals(w).NormalForceFoot / Vals(w).MaxNormalForceFoot, 0.01, 1.0);
                Assert.InRange(Vals(w).ShearForceFoot / Vals(w).MaxShearForceFoot, 0.01, 1.0);
            }
        }

        [Fact]
        public void TwoStoreysShareTheBaseForceByHeight()
        {
            DIN4149_computational norm = Norm();
            BuildingDINcomp b = House(norm, 2);
            object info = null;
            Assert.True(norm.doBatchCalc(b, ref info, new Options()));

            // φ = 0.5 below the top floor (use type 1)
            double m1 = 80 * (6.0 + 0.5 * 0.3 * 2.0) / 9.81 + WallMass(H);
            double m2 = 80 * (6.0 + 1.0 * 0.5 * 2.0) / 9.81 + WallMass(H);
            Assert.Equal(m1, Vals(b.floors[0]).EquivalentMass, 6);
            Assert.Equal(m2, Vals(b.floors[1]).EquivalentMass, 6);

            // the walls as one cantilever of 5.5 m: flexibilities, K = F⁻¹, det(K - ω²M) = 0
            double ei = 2 * EIe(10, 2 * H);
            // Flexibilities of a cantilever loaded at H and 2H: f12 = H²(3 · 2H − H) / (6EI) =
            // 5H³/(6EI).
            double f11 = Math.Pow(H, 3) / (3 * ei), f22 = Math.Pow(2 * H, 3) / (3 * ei), f12 = 5 * Math.Pow(H, 3) / (6 * ei);
            double det = f11 * f22 - f12 * f12;
            // Inverting the 2 × 2 flexibility matrix gives the stiffness matrix K.
            double k11 = f22 / det, k22 = f11 / det, k12 = -f12 / det;
            double tr = k11 / m1 + k22 / m2, d = (k11 * k22 - k12 * k12) / (m1 * m2);
            // ω² are the roots of ω⁴ − tr·ω² + d = 0; the smaller root gives the fundamental
            // period t1.
            double t1 = 2 * Math.PI / Math.Sqrt((tr - Math.Sqrt(tr * tr - 4 * d)) / 2);
            Assert.Equal(t1, b.PeriodX, 6);

            double f1 = Vals(b.floors[0]).ForceByHeightX, f2 = Vals(b.floors[1]).ForceByHeightX;
            // The floor forces together equal 1.25 · Sd(t1) times the total mass.
            Assert.Equal(1.25 * Sd(t1) * (m1 + m2), f1 + f2, 6);
            // They are distributed in proportion to height times mass: f2/f1 = 2H·m2 / (H·m1).
            Assert.Equal(2 * H * m2 / (H * m1), f2 / f1, 9);
            DINCompSpecifics_Wall ground = Vals(b.floors[0].walls[0]);
            // The ground-floor wall takes half the shear of both floors, and its foot moment adds
            // each floor force times its height above the foot.
            Assert.Equal((f1 + f2) / 2, ground.ShearForceFoot, 6);
            Assert.Equal((f1 * H + f2 * 2 * H) / 2, ground.MomentumFoot, 6);
            // The upper wall carries half of the top floor's force only.
            Assert.Equal(f2 / 2, Vals(b.floors[1].walls[0]).ShearForceFoot, 6);
            // the upper wall stands on the lower one
            Assert.Equal(2 * Vals(b.floors[1].walls[0]).NormalForceFootFromWalls, ground.NormalForceFootFromWalls, 9);
            Assert.Equal(Vals(b.floors[1].walls[0]).NormalForceFootFromRoof, ground.NormalForceFootFromRoof, 9);
        }

        [Fact]
        public void WithoutTheTorsionFactorTheEccentricitiesLoadTheWalls()
        {
            DIN4149_computational norm = Norm(false);
            // the settings dialog, its torsion factor and element size changed, then cancelled
            int elemSize = norm.Globals.ElemSize;
            Form settings = norm.giveGlobalSettingsDlg();
            App.Answering(dlg =>
            {
                App.Get<CheckEdit>(dlg, "checkEditUseTorsionFactor").Checked = true;
                App.Get<SpinEdit>(dlg, "spinElementSize").EditValue = elemSize + 10m;
                return false;
            }, () => settings.ShowDialog());
            Assert.False(norm.Globals.UseTorsionFactor);
            Assert.Equal(elemSize, norm.Globals.ElemSize);
            BuildingDINcomp b = House(norm, 1);
            object info = null;
            Assert.True(norm.doBatchCalc(b, ref info, new Options()));

            DINCompSpecifics_Floor fv = Vals(b.floors[0]);
            double mass = fv.EquivalentMass;
            Assert.Equal(Sd(b.PeriodX) * mass, fv.ForceByHeightX, 6);
            // e0 = 0, e1 = 5 % of the floor: 0.4 m for forces in x, 0.5 m for forces in y; the
            // walls in x sit 4 m from the stiffness midpoint
            double eix = EIe(10, H), eiy = EIe(8, H);
            double kt = 2 * eix * 16 + 2 * eiy * 25;
            Assert.Equal(kt, fv.TorsionalStiffness, 3);
            Assert.Equal(0.4, fv.RandomExcentricityY, 9);
            Assert.Equal(0.0, fv.ExtraExcentricityY, 6);
            double v = fv.ForceByHeightX / 2 + eix * 4 * 0.4 * fv.ForceByHeightX / kt + 0.3 * eix * 4 * 0.5 * fv.ForceByHeightY / kt;
            Assert.Equal(v, Vals(b.floors[0].walls[0]).ShearForceFoot, 6);
        }

        [Fact]
        public void UnitLoadsCarryTheWholeSlab()
        {
            // One support in the middle of the slab's right half and a 2 m × 2 m opening, which
            // takes 4 m² off the loaded area.
            DIN4149_computational norm = Norm();
            BuildingDINcomp b = House(norm, 1);
            Floor f = b.floors[0];
            f.supports.Add(new Support(700, 400, 90000, SupportType, 0));
            f.slab.openings.Add(new Polygon { new PointF(200, 200), new PointF(400, 200), new PointF(400, 400), new PointF(200, 400) });
            object info = null;
            Assert.True(norm.doBatchCalc(b, ref info, new Options()));

            // The load distribution reaches every wall and the support with a positive unit load.
            Assert.All(f.walls, w => Assert.True(Vals(w).UnitLoad > 0));
            Assert.True(f.supports[0].UnitLoad > 0);
            double sum = f.walls.Sum(w => Vals(w).NormalForceFootFromSlabs + Vals(w).NormalForceFootFromRoof)
                + f.supports[0].Surcharge + f.supports[0].SurchargeFromRoof;
            // Slab and roof loads on the walls plus the support loads add up to the loaded area
            // times g + ψ2·q: (80 − 4) · 7.0 = 532.
            Assert.Equal((80 - 4) * (6.0 + 0.5 * 2.0), sum, 6);
        }

        [Fact]
        public void SaveAndLoadKeepTheNormValues()
        {
            DIN4149_computational norm = Norm();
            BuildingDINcomp b = House(norm, 1);
            b.UseType = 2;
            b.ViscousDamping = 0.07;
            b.NonstrElements = 3;
            // App.Reloaded returns the building after a save-and-load round trip; EQZone = 2 comes
            // from House and must survive too.
            BuildingDINcomp back = App.Reloaded(b);
            Assert.Equal(2, back.UseType);
            Assert.Equal(0.07, back.ViscousDamping);
            Assert.Equal(3, back.NonstrElements);
            Assert.Equal(2, back.EQZone);
        }
    }
}
