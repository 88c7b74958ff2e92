using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    //##################################################################################
    // The computational evidence of DIN 4149 (2005) with DIN 1053-100 (2007), as the steps
    // DIN4149_computational runs one after the other: lateral force method on the shear walls,
    // which act as cantilevers over the building's height and are coupled by rigid slabs; the
    // periods come from the outside program JACOBI, the tributary slab areas from
    // Massenverteilung. Units: m, kN, t, s.
    //##################################################################################
    public abstract partial class DIN4149_comp_base : DIN4149_base
    {
        /// <summary>
        /// parts of the report: simplified evidence, computational evidence
        /// </summary>
        [Flags]
        public enum ReportsNeeded
        {
            SE = 1,
            CE = 2,
            SEAndCE = SE | CE
        }

        /// <summary>
        /// the global settings of the computational evidence
        /// </summary>
        public class DIN4149_comp_globals : NormGlobals
        {
            /// <summary>α_s = min(1,125·l; 1,333·l_c) instead of min(l; l_c) (DIN 1053-100, 8.9.5.1)</summary>
            public bool alpha_S_attenuated { get; set; } = true;
            /// <summary>torsion by the factor 1,25 of DIN 4149, 6.2.2.4.2(8) where its condition holds</summary>
            public bool UseTorsionFactor { get; set; } = true;
        }

        public new DIN4149_comp_globals Globals
        {
            get { return (DIN4149_comp_globals)this._globalSettings; }
        }

        /// <summary>behaviour factor q of unreinforced masonry and plateau factor β0 of DIN 4149</summary>
        protected const double q = 1.5, beta0 = 2.5;

        /// <summary>working folder of the outside programs and the files of the period calculation</summary>
        protected readonly string compEvidPath = Basics.UserPath + "\\din_na";
        protected readonly string JacobiProgram = Basics.UserPath + "\\din_na\\JACOBI.exe";
        protected readonly string K_MatrixFile = Basics.UserPath + "\\din_na\\jacobi_k.txt";
        protected readonly string massesFile = Basics.UserPath + "\\din_na\\jacobi_m.txt";
        protected readonly string JacobiTmpFile = Basics.UserPath + "\\din_na\\jacobi.tmp";
        protected readonly string JacobiOutFile = Basics.UserPath + "\\din_na\\jacobi.out";
        protected readonly string EigenformFile = Basics.UserPath + "\\din_na\\eigenform.txt";
        protected readonly string periFile = Basics.UserPath + "\\din_na\\peri.txt";

        protected delegate void doExternalProg(string exe, string workDir, LogForm log, out bool success);

        /// <summary>
        /// Runs an outside program in workDir and writes its output lines into the log; success is
        /// its exit code 0. Closing the log before the end cancels the run.
        /// </summary>
        protected void callFortran(string exe, string workDir, LogForm log, out bool success)
        {
            success = false;
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo(exe);
                psi.WorkingDirectory = workDir;
                psi.UseShellExecute = false;
                psi.CreateNoWindow = true;
                psi.RedirectStandardOutput = true;
                using (Process p = Process.Start(psi))
                {
                    string line;
                    while ((line = p.StandardOutput.ReadLine()) != null)
                    {
                        if (log.IsDisposed)
                        {
                            p.Kill();
                            return;
                        }
                        log.Message(line);
                    }
                    p.WaitForExit();
                    success = p.ExitCode == 0 && !log.IsDisposed;
                }
            }
            catch (Exception ex)
            {
                if (!log.IsDisposed)
                    log.Message(ex.Message);
            }
        }

        protected override void InitNorm()
        {
            base.InitNorm();
            // the wind loads of the floors, edited in the WindDialog (GiveWindForm)
            buildingTreeElems.Add(new TreeListEntry("Windlasten", DevExpress.Utils.HorzAlignment.Center, true, TreeListEntry.entryType.wind));
            this._globalsEnabled = true;
            this.loadGlobalSettings(typeof(DIN4149_comp_globals));
        }

        /// <summary>
        /// the types the evidence handles: masonry of DIN 1053-100 (also licensed or with its own
        /// values) and concrete walls, the matching supports, slabs and roofs
        /// </summary>
        public override List<Type> getUsableMaterialTypes()
        {
            return new List<Type>(new Type[] { typeof(MaterialDIN1053_100), typeof(MaterialLicencedMasonry), typeof(MaterialCommonMasonry),
                typeof(MaterialWallConcreteArbitrary), typeof(MaterialSupportDIN1053_100), typeof(MaterialSupportLicencedMasonry),
                typeof(MaterialSupportConcreteArbitrary), typeof(MaterialSupportStealArbitrary), typeof(MaterialSlab_intermediate), typeof(MaterialSlab_roof) });
        }

        /// <summary>
        /// new wall and support types are masonry of DIN 1053-100
        /// </summary>
        public override Type getStandardMaterialType(Type baseType)
        {
            if (typeof(MaterialWall) == baseType)
                return typeof(MaterialDIN1053_100);
            if (typeof(MaterialSupport) == baseType)
                return typeof(MaterialSupportDIN1053_100);
            return base.getStandardMaterialType(baseType);
        }

        /// <summary>
        /// Offers the simplified evidence first; doSE tells whether it was run, DoCE whether the
        /// computational evidence follows. False: cancelled.
        /// </summary>
        protected bool DoSimpleEvidence(BuildingDINcomp_base b, ref bool doSE, ref DialogResult DoCE)
        {
            DialogResult ask = XtraMessageBox.Show("Soll zuerst der vereinfachte Nachweis nach DIN 4149, Abschnitt 11.6 geführt werden?",
                "Vereinfachter Nachweis", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (ask == DialogResult.Cancel)
                return false;
            doSE = ask == DialogResult.Yes;
            DoCE = DialogResult.Yes;
            if (doSE)
            {
                foreach (Condition c in seConditions)
                    c.UserComment = string.Empty;
                using (SimpleEvidenceDialog dlg = new SimpleEvidenceDialog(b, seConditions))
                {
                    // Yes: "rechnerischen Nachweis starten", No: report of the simplified evidence only
                    DoCE = dlg.ShowDialog();
                }
            }
            return DoCE == DialogResult.Yes || DoCE == DialogResult.No;
        }

        /// <summary>
        /// Single floor plan: every floor gets the walls, supports, slab outline and height of the
        /// first floor (with their unit loads); the top floor keeps its roof type.
        /// </summary>
        protected void SFP_CopyFirstFloor(BuildingDINcomp_base b)
        {
            Floor f0 = b.floors[0];
            for (int i = 1; i < b.floors.Count; i++)
            {
                Floor f = b.floors[i];
                f.Height = f0.Height;
                f.walls = f0.walls.ConvertAll(w => new Wall(w));
                f.supports = f0.supports.ConvertAll(s => new Support(s));
                Slab slab = new Slab(f0.slab);
                if (i == b.floors.Count - 1)
                {
                    slab.MaterialType = f.slab.MaterialType;
                    slab.Material = f.slab.Material;
                }
                f.slab = slab;
                f.CalcVals = new DINCompSpecifics_Floor((DINCompSpecifics_Floor)f0.CalcVals);
                f.findMaxValues();
            }
        }

        /// <summary>
        /// Mass centroid of the floor and, of each shear wall, the moment of inertia reduced for
        /// shear deformation of a cantilever of the building's height H (G = 0,4·E):
        /// I_e = I / (1 + 3,64·I / (H²·0,4·A)), its shares for forces in x and y and the
        /// stiffness midpoint.
        /// </summary>
        protected void CalcMidpoints(BuildingDINcomp_base b, Floor f, double totalHeight)
        {
            DINCompSpecifics_Floor fv = (DINCompSpecifics_Floor)f.CalcVals;
            PointF centroid = f.Centroid();
            fv.CentroidX = centroid.X / 100.0;
            fv.CentroidY = centroid.Y / 100.0;
            double kx = 0.0, ky = 0.0, sx = 0.0, sy = 0.0;
            foreach (Wall w in f.walls)
            {
                DINCompSpecifics_Wall wv = (DINCompSpecifics_Wall)w.CalcVals;
                wv.CentroidX = (w.X1 + w.X2) / 200.0;
                wv.CentroidY = (w.Y1 + w.Y2) / 200.0;
                if (!w.IsSupporting)
                    continue;
                double e = Convert.ToDouble(w.Material["Elastizitätsmodul"]) * 1000.0;
                double l = w.Length / 100.0, t = w.Width / 1000.0;
                double i = l * l * l * t / 12.0;
                wv.ReducedMomentOfInertia = i / (1.0 + 3.64 * i / (totalHeight * totalHeight * 0.4 * l * t));
                double alpha = w.NormalAngle - Math.PI / 2.0;
                wv.BendingStiffness_ = e * wv.ReducedMomentOfInertia;
                wv.BendingStiffnessX = wv.BendingStiffness_ * Math.Pow(Math.Sin(alpha), 2);
                wv.BendingStiffnessY = wv.BendingStiffness_ * Math.Pow(Math.Cos(alpha), 2);
                wv.uw = Math.Pow(totalHeight, 3) / (3.0 * wv.BendingStiffness_);
                kx += wv.BendingStiffnessY;
                ky += wv.BendingStiffnessX;
                sx += wv.BendingStiffnessX * wv.CentroidX;
                sy += wv.BendingStiffnessY * wv.CentroidY;
            }
            fv.StiffnessX = kx;
            fv.StiffnessY = ky;
            fv.StiffnessMidpointX = sx / ky;
            fv.StiffnessMidpointY = sy / kx;
        }

        /// <summary>
        /// (cos α, sin α, r) of a wall: its direction and the lever of its line about the
        /// stiffness midpoint, so that its displacement in its plane is this times (u_x, u_y, φ)
        /// </summary>
        private static double[] WallVector(Wall w, DINCompSpecifics_Floor fv)
        {
            DINCompSpecifics_Wall wv = (DINCompSpecifics_Wall)w.CalcVals;
            double alpha = w.NormalAngle - Math.PI / 2.0, c = Math.Cos(alpha), s = Math.Sin(alpha);
            return new double[] { c, s, (wv.CentroidX - fv.StiffnessMidpointX) * s - (wv.CentroidY - fv.StiffnessMidpointY) * c };
        }

        /// <summary>
        /// Stiffness matrix of the rigid floor for (u_x, u_y, φ) about the stiffness midpoint from
        /// its shear walls; its φφ term is the torsional stiffness, its inverse the flexibility
        /// matrix.
        /// </summary>
        protected void CalcFlexibilityMatrix(Floor f)
        {
            DINCompSpecifics_Floor fv = (DINCompSpecifics_Floor)f.CalcVals;
            double[,] k = new double[3, 3];
            foreach (Wall w in f.walls)
            {
                if (!w.IsSupporting)
                    continue;
                double[] v = WallVector(w, fv);
                double ei = ((DINCompSpecifics_Wall)w.CalcVals).BendingStiffness_;
                for (int i = 0; i < 3; i++)
                    for (int j = 0; j < 3; j++)
                        k[i, j] += ei * v[i] * v[j];
            }
            fv.TorsionalStiffness = k[2, 2];
            fv.FlexibilityMatrix = Invert(k);
        }

        /// <summary>
        /// Additional eccentricity e2 of DIN 4149 (smaller value of both equations) with
        /// l_s² = (L² + B²) / 12 and r² = K_T / K; a floor with r² &lt;= l_s² + e0² in a direction
        /// does not meet the condition for the factor 1,25 of 6.2.2.4.2(8).
        /// </summary>
        protected void CalcExtraExcentricities(BuildingDINcomp_base b, Floor f, double lgthX, double lgthY)
        {
            DINCompSpecifics_Floor fv = (DINCompSpecifics_Floor)f.CalcVals;
            double ls2 = (lgthX * lgthX + lgthY * lgthY) / 12.0;
            bool condX, condY;
            fv.ExtraExcentricityX = ExtraExcentricity(fv.RealExcentricityX, lgthX, lgthY, ls2, fv.TorsionalStiffness / fv.StiffnessY, out condX);
            fv.ExtraExcentricityY = ExtraExcentricity(fv.RealExcentricityY, lgthY, lgthX, ls2, fv.TorsionalStiffness / fv.StiffnessX, out condY);
            if (!condX || !condY)
                b.TorsionCondFulfilled = false;
        }

        private static double ExtraExcentricity(double e0, double l, double b, double ls2, double r2, out bool torsionCond)
        {
            torsionCond = r2 > ls2 + e0 * e0;
            if (e0 == 0.0)
                return 0.0;
            double e2a = Math.Min(0.1 * (l + b) * Math.Sqrt(10.0 * e0 / l), 0.1 * (l + b));
            double e2b = (ls2 - e0 * e0 - r2 + Math.Sqrt(Math.Pow(ls2 + e0 * e0 - r2, 2) + 4.0 * e0 * e0 * r2)) / (2.0 * e0);
            return Math.Min(e2a, e2b);
        }

        /// <summary>
        /// The floor's storey as a bending beam (E·I of its shear walls in x and in y, storey
        /// height h) for (u, φ) at its foot and head.
        /// </summary>
        protected void FillStiffnessMatrices(BuildingDINcomp_base b, Floor f, double[,][,] stiffnessMatrices)
        {
            int i = b.floors.IndexOf(f);
            DINCompSpecifics_Floor fv = (DINCompSpecifics_Floor)f.CalcVals;
            double h = f.Height / 100.0;
            double[] ei = { fv.StiffnessX, fv.StiffnessY };
            for (int d = 0; d < 2; d++)
            {
                double a = ei[d] / (h * h * h);
                stiffnessMatrices[i, d] = new double[,] {
                    { 12 * a, 6 * a * h, -12 * a, 6 * a * h },
                    { 6 * a * h, 4 * a * h * h, -6 * a * h, 2 * a * h * h },
                    { -12 * a, -6 * a * h, 12 * a, -6 * a * h },
                    { 6 * a * h, 2 * a * h * h, -6 * a * h, 4 * a * h * h } };
            }
        }

        /// <summary>slab area without openings [m²]</summary>
        private static double SlabArea(Floor f)
        {
            double area = f.slab.edgePolygon.Area();
            foreach (Polygon p in f.slab.openings)
                area -= p.Area();
            return area / 10000.0;
        }

        /// <summary>mass of the wall over the storey height [kg]</summary>
        private static double WallMass(Wall w, Floor f)
        {
            return w.Length / 100.0 * w.Width / 1000.0 * f.Height / 100.0 * Convert.ToDouble(w.Material["Rohdichte"]);
        }

        /// <summary>
        /// Equivalent mass of the floor, M_St = A·(g_k + φ·ψ2·q_k) / g + M_W, with φ of the use
        /// type (top floor value1, the others value2) and the mass of the floor's walls.
        /// </summary>
        protected void CalcEquFloorMass(BuildingDINcomp_base b, Floor f)
        {
            DINCompSpecifics_Floor fv = (DINCompSpecifics_Floor)f.CalcVals;
            DIN4149_base.ValuePair use = dinParams.useTypeParams[b.UseType - 1];
            double phi = b.floors.IndexOf(f) < b.floors.Count - 1 ? use.value2 : use.value1;
            double wallMass = 0.0;
            foreach (Wall w in f.walls)
                wallMass += WallMass(w, f);
            fv.WallWeightSum = wallMass;
            fv.EquivalentMass = SlabArea(f) * (f.slab.SelfWeight + phi * f.slab.LiveLoad * f.slab.CombinationCoefficient) / 9.81 + wallMass / 1000.0;
        }

        /// <summary>
        /// design spectrum S_d(T) of DIN 4149 for the building's zone, underground and
        /// significance category
        /// </summary>
        protected static double DesignSpectrum(BuildingDIN_base b, double t)
        {
            UGClass ug = GiveUGClass(b.SubSoilClass, b.BedrockClass);
            double a = dinParams.eqFactors[b.EQZone] * dinParams.signiCatFactors[b.SignificanceCategory - 1].value1 * ug.S;
            if (t <= ug.Tb)
                return a * (1.0 + t / ug.Tb * (beta0 / q - 1.0));
            if (t <= ug.Tc)
                return a * beta0 / q;
            if (t <= ug.Td)
                return a * beta0 / q * ug.Tc / t;
            return a * beta0 / q * ug.Tc * ug.Td / (t * t);
        }

        /// <summary>
        /// Periods and modes of the floors in x and in y through JACOBI (K x = ω² M x, the storey
        /// beams condensed to the floors' displacements), S_d(T1) per direction and λ = 0,85 for
        /// more than two floors with T1 &lt;= 2·T_C (T1 the longer fundamental period), else 1,0.
        /// azTheta is the factor 1 / (1 - θ) for θ-effects (second order) where the largest
        /// θ = P·d_r / (V·h) of the storeys exceeds 0,1 (d_r = q·d_e under forces by height).
        /// </summary>
        protected bool CalcGroundAccel(BuildingDINcomp_base b, double[,][,] stiffnessMatrices, ref double azTheta, ref double lambda, LogForm log, bool batch)
        {
            int n = b.floors.Count;
            double[] masses = new double[n];
            for (int i = 0; i < n; i++)
                masses[i] = ((DINCompSpecifics_Floor)b.floors[i].CalcVals).EquivalentMass;
            double[] periods = new double[2];
            double theta = 0.0;
            for (int d = 0; d < 2; d++)
            {
                double[,] k = CondensedStiffness(stiffnessMatrices, d, n);
                using (StreamWriter sw = new StreamWriter(this.K_MatrixFile, false))
                {
                    sw.WriteLine(n);
                    for (int i = 0; i < n; i++)
                    {
                        string[] row = new string[n];
                        for (int j = 0; j < n; j++)
                            row[j] = k[i, j].ToString("R", CultureInfo.InvariantCulture);
                        sw.WriteLine(string.Join(" ", row));
                    }
                }
                using (StreamWriter sw = new StreamWriter(this.massesFile, false))
                {
                    foreach (double m in masses)
                        sw.WriteLine(m.ToString("R", CultureInfo.InvariantCulture));
                }
                bool ok;
                this.callFortran(this.JacobiProgram, this.compEvidPath, log, out ok);
                if (!ok)
                {
                    if (!batch)
                        XtraMessageBox.Show("Fehler beim Berechnen der Eigenperioden!", "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                periods[d] = double.Parse(File.ReadAllLines(this.periFile)[0].Trim(), CultureInfo.InvariantCulture);
                log.Message(string.Format(" {0}-direction: T1 = {1:f4} s, mode 1: {2}", d == 0 ? "x" : "y", periods[d], File.ReadAllLines(this.EigenformFile)[0].Trim()));
                theta = Math.Max(theta, Theta(b, k, masses));
            }

            UGClass ug = GiveUGClass(b.SubSoilClass, b.BedrockClass);
            lambda = (n > 2 && Math.Max(periods[0], periods[1]) <= 2.0 * ug.Tc) ? 0.85 : 1.0;
            azTheta = theta > 0.1 ? 1.0 / (1.0 - theta) : 1.0;
            b.PeriodX = periods[0];
            b.PeriodY = periods[1];
            b.GroundAccelerationX = DesignSpectrum(b, periods[0]);
            b.GroundAccelerationY = DesignSpectrum(b, periods[1]);
            b.lambdaX = b.lambdaY = lambda;
            return true;
        }

        /// <summary>
        /// stiffness of the floors' displacements: the storey beams assembled from the fixed foot
        /// up, their rotations condensed out
        /// </summary>
        private static double[,] CondensedStiffness(double[,][,] stiffnessMatrices, int d, int n)
        {
            double[,] k = new double[2 * n, 2 * n];
            for (int i = 0; i < n; i++)
            {
                int[] dof = { 2 * i - 2, 2 * i - 1, 2 * i, 2 * i + 1 };
                for (int r = 0; r < 4; r++)
                    for (int c = 0; c < 4; c++)
                        if (dof[r] >= 0 && dof[c] >= 0)
                            k[dof[r], dof[c]] += stiffnessMatrices[i, d][r, c];
            }
            double[,] kuu = new double[n, n], kur = new double[n, n], krr = new double[n, n];
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                {
                    kuu[i, j] = k[2 * i, 2 * j];
                    kur[i, j] = k[2 * i, 2 * j + 1];
                    krr[i, j] = k[2 * i + 1, 2 * j + 1];
                }
            double[,] krrInv = Invert(krr);
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                    for (int a = 0; a < n; a++)
                        for (int c = 0; c < n; c++)
                            kuu[i, j] -= kur[i, a] * krrInv[a, c] * kur[j, c];
            return kuu;
        }

        /// <summary>largest θ of the storeys under forces by height</summary>
        private static double Theta(BuildingDINcomp_base b, double[,] k, double[] masses)
        {
            int n = masses.Length;
            double[] force = new double[n];
            double z = 0.0;
            for (int i = 0; i < n; i++)
            {
                z += b.floors[i].Height / 100.0;
                force[i] = masses[i] * z;
            }
            double[] de = Multiply(Invert(k), force);
            double theta = 0.0;
            for (int i = 0; i < n; i++)
            {
                double v = 0.0, p = 0.0;
                for (int j = i; j < n; j++)
                {
                    v += force[j];
                    p += masses[j] * 9.81;
                }
                double dr = q * (de[i] - (i > 0 ? de[i - 1] : 0.0));
                theta = Math.Max(theta, p * dr / (v * b.floors[i].Height / 100.0));
            }
            return theta;
        }

        /// <summary>
        /// F_b = S_d(T1)·M·λ per direction (with the θ-factor, and 1,25 where the torsion factor of
        /// 6.2.2.4.2(8) is used), distributed by height: F_i = F_b·z_i·m_i / Σ z_j·m_j.
        /// </summary>
        protected void CalcFloorForces(BuildingDINcomp_base b, double azTheta, double lambda)
        {
            double factor = lambda * azTheta * (this.Globals.UseTorsionFactor && b.TorsionCondFulfilled ? 1.25 : 1.0);
            double mass = 0.0, zm = 0.0, z = 0.0;
            foreach (Floor f in b.floors)
            {
                double m = ((DINCompSpecifics_Floor)f.CalcVals).EquivalentMass;
                z += f.Height / 100.0;
                mass += m;
                zm += z * m;
            }
            z = 0.0;
            foreach (Floor f in b.floors)
            {
                DINCompSpecifics_Floor fv = (DINCompSpecifics_Floor)f.CalcVals;
                z += f.Height / 100.0;
                fv.ForceByHeightX = b.GroundAccelerationX * mass * factor * z * fv.EquivalentMass / zm;
                fv.ForceByHeightY = b.GroundAccelerationY * mass * factor * z * fv.EquivalentMass / zm;
            }
        }

        /// <summary>
        /// Displacement (u_x, u_y, φ) of floor i under the storey loads of the floors above: the
        /// earthquake in x and in y acting at e_max = e0 + e1 + e2 and e_min = 0,5·e0 - e1 from
        /// the stiffness midpoint on the side of the mass centroid (at the midpoint where the
        /// factor 1,25 covers torsion), and the wind in x and y at its points of application.
        /// </summary>
        protected void CalcGlobalDisplVectors(BuildingDINcomp_base b, Floor f, int i)
        {
            DINCompSpecifics_Floor fv = (DINCompSpecifics_Floor)f.CalcVals;
            double vx = 0.0, vy = 0.0, mx = 0.0, my = 0.0, wx = 0.0, wy = 0.0, mwx = 0.0, mwy = 0.0, pwx = 0.0, pwy = 0.0, z = 0.0;
            for (int j = i; j < b.floors.Count; j++)
            {
                Floor fj = b.floors[j];
                DINCompSpecifics_Floor vj = (DINCompSpecifics_Floor)fj.CalcVals;
                z += fj.Height / 100.0;
                vx += vj.ForceByHeightX;
                vy += vj.ForceByHeightY;
                mx += vj.ForceByHeightX * z;
                my += vj.ForceByHeightY * z;
                wx += fj.WindForceX;
                wy += fj.WindForceY;
                mwx += fj.WindForceX * z;
                mwy += fj.WindForceY * z;
                pwx += fj.WindForceY * fj.WindPointOfApplicationX / 100.0;
                pwy += fj.WindForceX * fj.WindPointOfApplicationY / 100.0;
            }
            bool simple = this.Globals.UseTorsionFactor && b.TorsionCondFulfilled;
            double sx = fv.CentroidX < fv.StiffnessMidpointX ? -1.0 : 1.0;
            double sy = fv.CentroidY < fv.StiffnessMidpointY ? -1.0 : 1.0;
            double exMax = simple ? 0.0 : sx * (fv.RealExcentricityX + fv.RandomExcentricityX + fv.ExtraExcentricityX);
            double exMin = simple ? 0.0 : sx * (0.5 * fv.RealExcentricityX - fv.RandomExcentricityX);
            double eyMax = simple ? 0.0 : sy * (fv.RealExcentricityY + fv.RandomExcentricityY + fv.ExtraExcentricityY);
            double eyMin = simple ? 0.0 : sy * (0.5 * fv.RealExcentricityY - fv.RandomExcentricityY);
            double[][] loads = {
                new double[] { vx, 0.0, -vx * eyMax }, new double[] { vx, 0.0, -vx * eyMin },
                new double[] { 0.0, vy, vy * exMax }, new double[] { 0.0, vy, vy * exMin },
                new double[] { wx, 0.0, wx == 0.0 ? 0.0 : -wx * (pwy / wx - fv.StiffnessMidpointY) },
                new double[] { 0.0, wy, wy == 0.0 ? 0.0 : wy * (pwx / wy - fv.StiffnessMidpointX) } };
            fv.DisplVectors = Array.ConvertAll(loads, l => Multiply(fv.FlexibilityMatrix, l));
            fv.Levers = new double[] { Lever(mx, vx), Lever(mx, vx), Lever(my, vy), Lever(my, vy), Lever(mwx, wx), Lever(mwy, wy) };
        }

        private static double Lever(double m, double v)
        {
            return v == 0.0 ? 0.0 : m / v;
        }

        /// <summary>
        /// the slab's load g_k + ψ2·q_k without the roof's own load, which the top floor's walls
        /// take by the roof load distribution
        /// </summary>
        protected void PrepareWeightSums(BuildingDINcomp_base b, Floor f, int i)
        {
            DINCompSpecifics_Floor fv = (DINCompSpecifics_Floor)f.CalcVals;
            MaterialSlab_roof roof = f.slab.Material as MaterialSlab_roof;
            fv.RoofLoad = (i == b.floors.Count - 1 && roof != null) ? roof.RoofSelfWeight : 0.0;
            fv.SlabLoad = f.slab.SelfWeight - fv.RoofLoad + f.slab.LiveLoad * f.slab.CombinationCoefficient;
        }

        /// <summary>
        /// support loads: the floors above plus unit load (tributary area) times the slab load,
        /// the roof by unit loads too where the roof load is distributed that way
        /// </summary>
        protected void CalcSupportSurcharges(BuildingDINcomp_base b, Floor f, double supportAreaFactor)
        {
            int i = b.floors.IndexOf(f);
            DINCompSpecifics_Floor fv = (DINCompSpecifics_Floor)f.CalcVals;
            for (int k = 0; k < f.supports.Count; k++)
            {
                Support s = f.supports[k];
                Support above = i < b.floors.Count - 1 ? b.floors[i + 1].supports[k] : null;
                s.Surcharge = (above == null ? 0.0 : above.Surcharge) + s.UnitLoad * supportAreaFactor * fv.SlabLoad;
                if (above != null)
                    s.SurchargeFromRoof = above.SurchargeFromRoof;
                else
                    s.SurchargeFromRoof = b.RoofLoadDistrMode == Building.RoofLoadDistributionMode.unitLoad ? s.UnitLoad * supportAreaFactor * fv.RoofLoad : 0.0;
            }
        }

        /// <summary>
        /// normal forces of the wall at head, middle and foot: the same wall of the floor above,
        /// the slab by unit load × length, the roof (top floor) by unit load or by the wall's share
        /// of the roof load, and the wall's own weight
        /// </summary>
        protected void CalcWallNormalForces(BuildingDINcomp_base b, Floor f, int i, Wall w, double supportAreaFactor)
        {
            DINCompSpecifics_Floor fv = (DINCompSpecifics_Floor)f.CalcVals;
            DINCompSpecifics_Wall wv = (DINCompSpecifics_Wall)w.CalcVals;
            DINCompSpecifics_Wall above = i < b.floors.Count - 1 ? (DINCompSpecifics_Wall)b.floors[i + 1].walls[f.walls.IndexOf(w)].CalcVals : null;
            double l = w.Length / 100.0;
            double own = WallMass(w, f) * 9.81 / 1000.0;
            if (above != null)
                wv.NormalForceFootFromRoof = above.NormalForceFootFromRoof;
            else if (b.RoofLoadDistrMode == Building.RoofLoadDistributionMode.unitLoad)
                wv.NormalForceFootFromRoof = wv.UnitLoad * l * supportAreaFactor * fv.RoofLoad;
            else
                wv.NormalForceFootFromRoof = w.RoofLoadDistrFactor * fv.RoofLoad * SlabArea(f);
            wv.NormalForceFootFromSlabs = (above == null ? 0.0 : above.NormalForceFootFromSlabs) + wv.UnitLoad * l * supportAreaFactor * fv.SlabLoad;
            double wallsAbove = above == null ? 0.0 : above.NormalForceFootFromWalls;
            wv.NormalForceFootFromWalls = wallsAbove + own;
            wv.NormalForceHead = wv.NormalForceFootFromRoof + wv.NormalForceFootFromSlabs + wallsAbove;
            wv.NormalForceMiddle = wv.NormalForceHead + own / 2.0;
            wv.NormalForceFoot = wv.NormalForceHead + own;
        }

        /// <summary>
        /// The wall's share k·(c, s, r)·u of each storey load; earthquake x and y combined with
        /// the orthogonal factor (E_x + 0,3·E_y and 0,3·E_x + E_y), moments at the foot and at
        /// mid-height from the levers of the loads; wind as the larger of both directions.
        /// </summary>
        protected void CalcWallShearForces(BuildingDINcomp_base b, Floor f, int i, Wall w, ref double shearForce)
        {
            DINCompSpecifics_Floor fv = (DINCompSpecifics_Floor)f.CalcVals;
            DINCompSpecifics_Wall wv = (DINCompSpecifics_Wall)w.CalcVals;
            double[] v = WallVector(w, fv);
            double h = f.Height / 100.0;
            double[] shear = new double[6], foot = new double[6], middle = new double[6];
            for (int c = 0; c < 6; c++)
            {
                double[] u = fv.DisplVectors[c];
                shear[c] = Math.Abs(wv.BendingStiffness_ * (v[0] * u[0] + v[1] * u[1] + v[2] * u[2]));
                foot[c] = shear[c] * fv.Levers[c];
                middle[c] = shear[c] * Math.Abs(fv.Levers[c] - h / 2.0);
            }
            double o = dinParams.orthogonalFactor;
            Func<double[], double> combine = x =>
            {
                double ex = Math.Max(x[0], x[1]), ey = Math.Max(x[2], x[3]);
                return Math.Max(ex + o * ey, o * ex + ey);
            };
            wv.ShearForceFoot = wv.ShearForceMiddle = combine(shear);
            wv.MomentumFoot = combine(foot);
            wv.MomentumMiddle = combine(middle);
            wv.ShearForceWindFoot = wv.ShearForceWindMiddle = Math.Max(shear[4], shear[5]);
            wv.MomentumWindFoot = Math.Max(foot[4], foot[5]);
            wv.MomentumWindMiddle = Math.Max(middle[4], middle[5]);
            shearForce = wv.ShearForceFoot;
        }

        /// <summary>
        /// DIN 1053-100 for the earthquake (η = 1,0, γ_M of the material): compression at the
        /// foot N_Rd = Φ1·l·t·f_d with Φ1 = 1 - 2·e/l, in the middle also Φ2 = 0,85 - 0,0011·(h_k/t)²;
        /// shear V_Rd = α_s·f_vd·t / c with l_c = 1,5·(l - 2·e) &lt;= l, σ_Dd = N / (t·l_c),
        /// f_vk = min(f_vk0 + 0,4·σ_Dd; 0,45·f_bz·√(1 + σ_Dd / f_bz)) and c of the shear
        /// slenderness M / (V·l) between 1,0 and 1,5.
        /// </summary>
        protected void CalcEvidence(BuildingDINcomp_base b, Floor f, double shearForce, Wall w)
        {
            DINCompSpecifics_Wall wv = (DINCompSpecifics_Wall)w.CalcVals;
            MaterialCommonMasonry m = (MaterialCommonMasonry)w.Material;
            double l = w.Length / 100.0, t = w.Width / 1000.0, h = f.Height / 100.0;
            double gammaM = Convert.ToDouble(m["Sicherheitsbeiwert"]);
            double fd = 1.0 * Convert.ToDouble(m["Druckfestigkeit"]) * 1000.0 / gammaM;

            double e = Math.Abs(wv.MomentumFoot) / wv.NormalForceFoot;
            wv.ExcentricityFoot = e / l;
            wv.Phi1Foot = Math.Max(1.0 - 2.0 * e / l, 0.0);
            wv.MaxNormalForceFoot = wv.Phi1Foot * l * t * fd;

            double lc = Math.Max(Math.Min(l, 1.5 * (l - 2.0 * e)), 0.0);
            wv.sigmaD = wv.NormalForceFoot / (t * lc);
            double slenderness = shearForce > 0.0 ? Math.Abs(wv.MomentumFoot) / (shearForce * l) : 0.0;
            wv.c = Math.Min(Math.Max(1.0 + (slenderness - 1.0) / 2.0, 1.0), 1.5);
            wv.alpha = this.Globals.alpha_S_attenuated ? Math.Min(1.125 * l, 1.333 * lc) : Math.Min(l, lc);
            double fbz = Convert.ToDouble(m["Steinzugfestigkeit"]), sigma = wv.sigmaD / 1000.0;
            double fvk = Math.Min(Convert.ToDouble(m["Abgem. Haftscherfestigkeit"]) + 0.4 * sigma, 0.45 * fbz * Math.Sqrt(1.0 + sigma / fbz));
            MaterialLicencedMasonry lm = m as MaterialLicencedMasonry;
            if (lm != null && lm.AmountOfOffsetReduced)
                fvk *= LicencedMasonry_Data.GetFvkFactor(lm.LicenceGroup, lm.LicenseName);
            wv.MaxShearForceFoot = wv.alpha * fvk * 1000.0 / gammaM * t / wv.c;

            double em = Math.Abs(wv.MomentumMiddle) / wv.NormalForceMiddle;
            wv.ExcentricityMiddle = em / l;
            double hk = (w.Width <= 175 ? 0.75 : w.Width <= 250 ? 0.9 : 1.0) * h;
            double phi2 = Math.Max(0.85 - 0.0011 * Math.Pow(hk / t, 2), 0.0);
            wv.MaxNormalForceMiddle = phi2 * Math.Max(1.0 - 2.0 * em / l, 0.0) * l * t * fd;
        }

        #region matrices
        /// <summary>inverse by Gauss-Jordan with row pivoting</summary>
        private static double[,] Invert(double[,] a)
        {
            int n = a.GetLength(0);
            double[,] m = (double[,])a.Clone(), inv = new double[n, n];
            for (int i = 0; i < n; i++)
                inv[i, i] = 1.0;
            for (int c = 0; c < n; c++)
            {
                int p = c;
                for (int r = c + 1; r < n; r++)
                    if (Math.Abs(m[r, c]) > Math.Abs(m[p, c]))
                        p = r;
                for (int j = 0; j < n; j++)
                {
                    double tmp = m[c, j]; m[c, j] = m[p, j]; m[p, j] = tmp;
                    tmp = inv[c, j]; inv[c, j] = inv[p, j]; inv[p, j] = tmp;
                }
                double d = m[c, c];
                for (int j = 0; j < n; j++)
                {
                    m[c, j] /= d;
                    inv[c, j] /= d;
                }
                for (int r = 0; r < n; r++)
                {
                    if (r == c)
                        continue;
                    double fct = m[r, c];
                    for (int j = 0; j < n; j++)
                    {
                        m[r, j] -= fct * m[c, j];
                        inv[r, j] -= fct * inv[c, j];
                    }
                }
            }
            return inv;
        }

        private static double[] Multiply(double[,] a, double[] x)
        {
            double[] y = new double[x.Length];
            for (int i = 0; i < x.Length; i++)
                for (int j = 0; j < x.Length; j++)
                    y[i] += a[i, j] * x[j];
            return y;
        }
        #endregion
    }
}
