using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    //##################################################################################
    // What the DIN 4149 norms share: the parameters of DIN 4149 (2005), the rules of the
    // simplified evidence (section 11.6) as Conditions, the shear wall check and the
    // report part of the simplified evidence.
    //##################################################################################
    public abstract class DIN4149_base : Norm
    {
        #region DIN 4149 parameters

        /// <summary>
        /// Untergrundparameter of one combination of subsoil class (Baugrundklasse A, B, C) and
        /// bedrock class (Untergrundklasse R, T, S): S and the corner periods T_B, T_C, T_D [s].
        /// </summary>
        public struct UGClass
        {
            public char SubSoilClass, BedrockClass;
            public double S, Tb, Tc, Td;

            public UGClass(char subSoil, char bedrock, double s, double tb, double tc, double td)
            {
                SubSoilClass = subSoil;
                BedrockClass = bedrock;
                S = s;
                Tb = tb;
                Tc = tc;
                Td = td;
            }
        }

        public struct ValuePair
        {
            public double value1, value2;

            public ValuePair(double v1, double v2)
            {
                value1 = v1;
                value2 = v2;
            }
        }

        public class DINParams
        {
            /// <summary>share of the orthogonal earthquake direction</summary>
            public double orthogonalFactor;
            /// <summary>a_g [m/s²] by earthquake zone 0..3</summary>
            public double[] eqFactors;
            public UGClass[] ugParameters;
            /// <summary>by use type: φ of the top floor (value1) and of the other floors (value2)</summary>
            public ValuePair[] useTypeParams;
            /// <summary>by significance category I..IV: γ_I (value1) and ν (value2)</summary>
            public ValuePair[] signiCatFactors;
            /// <summary>by kind of non-structural elements: limit of the storey drift / storey height</summary>
            public double[] nonStrElemsParams;
        }

        public static readonly DINParams dinParams = new DINParams
        {
            orthogonalFactor = 0.3,
            eqFactors = new double[] { 0.0, 0.4, 0.6, 0.8 },
            ugParameters = new UGClass[] {
                new UGClass('A', 'R', 1.00, 0.05, 0.20, 2.0),
                new UGClass('B', 'R', 1.25, 0.05, 0.25, 2.0),
                new UGClass('C', 'R', 1.50, 0.05, 0.30, 2.0),
                new UGClass('B', 'T', 1.00, 0.10, 0.30, 2.0),
                new UGClass('C', 'T', 1.25, 0.10, 0.40, 2.0),
                new UGClass('C', 'S', 0.75, 0.10, 0.50, 2.0) },
            useTypeParams = new ValuePair[] { new ValuePair(1.0, 0.5), new ValuePair(1.0, 0.7), new ValuePair(1.0, 1.0) },
            signiCatFactors = new ValuePair[] { new ValuePair(0.8, 0.5), new ValuePair(1.0, 0.5), new ValuePair(1.2, 0.4), new ValuePair(1.4, 0.4) },
            nonStrElemsParams = new double[] { 0.005, 0.0075, 0.010 }
        };

        /// <summary>
        /// the parameters of a subsoil and bedrock class; all 0 where the pair is not in the table
        /// </summary>
        public static UGClass GiveUGClass(char subSoil, char bedrock)
        {
            UGClass ug = new UGClass();
            foreach (UGClass u in dinParams.ugParameters)
            {
                if (u.SubSoilClass == subSoil && u.BedrockClass == bedrock)
                {
                    ug = u;
                }
            }
            return ug;
        }

        public static readonly char[] permittedBedrockClasses = { 'R', 'T', 'S' };
        public static readonly object[] permittedSubSoilClasses = { 'A', 'B', 'C' };

        /// <summary>
        /// significance category 1..4 as I..IV
        /// </summary>
        public static string signiCat2Roman(int signiCat)
        {
            return new string[] { "I", "II", "III", "IV" }[signiCat - 1];
        }

        /// <summary>
        /// Mindestanforderungen an Schubwände by earthquake zone 1..3 (zone 0 as zone 1): thickness
        /// [mm], slenderness storey height / thickness, length [cm].
        /// </summary>
        private static readonly double[] minShearWallWidth = { 115, 150, 175 };
        private static readonly double[] maxShearWallSlenderness = { 18, 18, 15 };
        private static readonly double[] minShearWallLength = { 74, 98, 98 };

        #endregion

        #region simplified evidence

        /// <summary>
        /// The rules of the simplified evidence, in the order the evidence dialog asks them.
        /// </summary>
        public List<Condition> seConditions;
        /// <summary>
        /// The report sentences of each condition (by ReportOutputIndex), parallel to seConditions.
        /// </summary>
        private List<string[]> seReportTexts;
        /// <summary>
        /// The condition that asks the user through its own dialogs.
        /// </summary>
        private Condition pointDistanceCondition;

        /// <summary>
        /// Fills the earthquake entries of the building tree and the conditions of the simplified
        /// evidence.
        /// </summary>
        protected override void InitNorm()
        {
            buildingTreeElems = new List<TreeListEntry>();
            foreach (string descr in new string[] { "Erdbebenzone", "Untergrund", "Bedeutungskategorie" })
            {
                buildingTreeElems.Add(new TreeListEntry(descr, HorzAlignment.Center, false, TreeListEntry.entryType.earthquake));
            }

            seConditions = new List<Condition>();
            seReportTexts = new List<string[]>();
            const string areaHead = "{0} Vollgeschosse, A = {1} m², ag·S·γI = {4} m/s²; x-Richtung: ≤ {5}·g·k = {6} m/s², ";
            AddCondition("Anzahl der Vollgeschosse", SEConditionsDIN4149.maxFloors,
                "{0} Vollgeschosse {4} zulässige Anzahl: {1} (Erdbebenzone {2}, Bedeutungskategorie {3})");
            AddCondition("Geschosshöhe höchstens 3,50 m", SEConditionsDIN4149.maxFloorHeight,
                "Geschosshöhe: {0}");
            AddCondition("Kompakter Grundriss mit einem Seitenverhältnis von mindestens 1:4", SEConditionsDIN4149.compactFloorPlan,
                "Seitenverhältnis des Grundrisses: {0} {1} 0,25");
            AddCondition("Wirken die Decken als starre Scheiben?", null,
                "Die Decken wirken {0}als starre Scheiben.");
            AddCondition("Verlaufen die Schubwände ohne Versatz vom Fundament bis zum Dach?", null,
                "Die Schubwände verlaufen {0}ohne Versatz vom Fundament bis zum Dach.");
            pointDistanceCondition = AddCondition("Steifigkeitsmittelpunkt und Massenschwerpunkt liegen nahe beieinander (DIN 4149, Bild 11)",
                SEConditionsDIN4149.pointDistance,
                "Abstand von Steifigkeitsmittelpunkt und Massenschwerpunkt");
            AddCondition("Je Hauptrichtung mindestens 2 Schubwände mit mindestens 2 m Länge", SEConditionsDIN4149.longWalls,
                "x-Richtung: {0} {1} 2, y-Richtung: {2} {3} 2");
            AddCondition("Querschnittsfläche der Schubwände je Hauptrichtung (DIN 4149, 11.6)", SEConditionsDIN4149.wallArea,
                areaHead + "vorh. {2} m² {9} erf. {7}·A = {8} m²; y-Richtung: ≤ {10}·g·k = {11} m/s², vorh. {3} m² {14} erf. {12}·A = {13} m²",
                areaHead + "vorh. {2} m² {10} erf. {7}·A = {8} m², Wände ≥ 2 m: {11} m² {12} {9} m²; y-Richtung: ≤ {13}·g·k = {14} m/s², vorh. {3} m² {17} erf. {15}·A = {16} m²",
                areaHead + "vorh. {2} m² {9} erf. {7}·A = {8} m²; y-Richtung: ≤ {10}·g·k = {11} m/s², vorh. {3} m² {15} erf. {12}·A = {13} m², Wände ≥ 2 m: {16} m² {17} {14} m²",
                areaHead + "vorh. {2} m² {10} erf. {7}·A = {8} m², Wände ≥ 2 m: {11} m² {12} {9} m²; y-Richtung: ≤ {13}·g·k = {14} m/s², vorh. {3} m² {18} erf. {15}·A = {16} m², Wände ≥ 2 m: {19} m² {20} {17} m²",
                "{0} Vollgeschosse, A = {1} m², vorh. {2} m² (x) und {3} m² (y): ag·S·γI = {4} m/s² {5} {6}·g·k = {7} m/s² (x-Richtung) bzw. {8} {9}·g·k = {10} m/s² (y-Richtung), kein vereinfachter Nachweis zulässig",
                "{0} Vollgeschosse, A = {1} m², vorh. {2} m² (x) und {3} m² (y), ag·S·γI = {4} m/s² ≤ {5}·g·k = {6} m/s² (x) bzw. {7}·g·k = {8} m/s² (y): für diese Geschosszahl und Steinfestigkeitsklassen ist kein vereinfachter Nachweis zulässig",
                "{0} Vollgeschosse, A = {1} m², ag·S·γI = {6} m/s²; x-Richtung: ≤ {7}·g·k = {8} m/s², erf. {9}·A = {10} m², Wände mit SFK ≥ 4: {4} m² {12} {11} m²; y-Richtung: ≤ {13}·g·k = {14} m/s², erf. {15}·A = {16} m², Wände mit SFK ≥ 4: {5} m² {18} {17} m²");
        }

        /// <summary>
        /// Adds a condition; a rule of SEConditionsDIN4149 runs with this norm and its floor plan
        /// mode, and a failed one names itself in the evidence dialog. Without a rule the
        /// condition is a question to the user.
        /// </summary>
        private Condition AddCondition(string description, Func<Building, ConditionResult> rule, params string[] reportTexts)
        {
            Func<Building, ConditionResult> run = null;
            if (rule != null)
            {
                run = b =>
                {
                    SEConditionsDIN4149.UsedNorm = this;
                    SEConditionsDIN4149.SingleFloorPlan = this._singleFloorPlan;
                    ConditionResult result = rule(b);
                    if (!result.Passed)
                    {
                        result.DialogOutput = description + ": nicht erfüllt";
                    }
                    return result;
                };
            }
            Condition c = new Condition(description, run);
            seConditions.Add(c);
            seReportTexts.Add(reportTexts);
            return c;
        }

        /// <summary>
        /// The report sentence of condition i with the values of its result.
        /// </summary>
        private string ReportText(int i)
        {
            ConditionResult r = seConditions[i].Status;
            string text = string.Empty;
            if (r.ReportOutputValues != null)
            {
                text = string.Format(seReportTexts[i][r.ReportOutputIndex], r.ReportOutputValues);
            }
            return text + r.ReportOutputExtension;
        }

        /// <summary>
        /// Null as long as a condition has not been checked, else whether all checked ones passed.
        /// </summary>
        private bool? SimpleEvidencePassed()
        {
            bool? passed = null;
            foreach (Condition c in seConditions)
            {
                if (c.IsActive && c.Status != null)
                {
                    passed = (passed ?? true) && c.Status.Passed;
                }
            }
            return passed;
        }

        /// <summary>
        /// Lists the checked conditions with their result in the report of the simplified evidence.
        /// </summary>
        protected void initSE_Report(RepDIN_SE rep)
        {
            List<ReportColumnParams> para = new List<ReportColumnParams>();
            para.Add(new ReportColumnParams("Nr.", string.Empty, "c", string.Empty, 100, false));
            para.Add(new ReportColumnParams("Bedingung", string.Empty, "l", string.Empty, 700, false));
            para.Add(new ReportColumnParams("Ergebnis", string.Empty, "l", string.Empty, 0, false));
            para.Add(new ReportColumnParams("erfüllt", string.Empty, "c", string.Empty, 160, false));

            List<List<object>> data = new List<List<object>>();
            for (int i = 0; i < seConditions.Count; i++)
            {
                Condition c = seConditions[i];
                if (c.IsActive && c.Status != null)
                {
                    string result = ReportText(i);
                    if (c.UserComment != string.Empty)
                    {
                        result += " (Bemerkung: " + c.UserComment + ")";
                    }
                    data.Add(new List<object> { data.Count + 1, c.DialogDescription, result, c.Status.Passed ? "ja" : "nein" });
                }
            }
            ReportGeneration.FillExistingTable(para, data, rep.seTable, ReportGeneration.captionTextNormal, ReportGeneration.normalTextNormal);

            rep.seResult.Text = SimpleEvidencePassed() == true ? "Der vereinfachte Nachweis wurde erbracht."
                                                               : "Der vereinfachte Nachweis konnte nicht erbracht werden.";
        }

        /// <summary>
        /// returns the pointDistance dialog of the derived class
        /// </summary>
        public virtual PointDistanceDialog GetPointDistanceDialog(BuildingDIN_base b)
        {
            return new PointDistanceDialog(b);
        }

        #endregion

        #region supporting walls

        /// <summary>
        /// Every wall counts as shear wall again until CheckSupporting decides.
        /// </summary>
        protected void ResetSupportingWalls(Building b)
        {
            foreach (Floor f in b.floors)
            {
                foreach (Wall w in f.walls)
                {
                    w.IsSupporting = true;
                }
            }
        }

        protected DialogResult CheckSupporting(Building b)
        {
            return CheckSupporting(b, false);
        }

        /// <summary>
        /// Walls short of the minimum shear wall dimensions carry vertical loads only; the user
        /// decides whether to go on without them (Yes) or not (No). isSE checks the first floor,
        /// which the simplified evidence uses, else every floor.
        /// </summary>
        protected DialogResult CheckSupporting(Building b, bool isSE)
        {
            string walls = MarkShearWalls(b, isSE);
            if (walls.Length == 0)
            {
                return DialogResult.Yes;
            }
            return XtraMessageBox.Show("Folgende Wandscheiben erfüllen die Mindestanforderungen an Schubwände nach DIN 4149 nicht\n" +
                "und werden nur für vertikale Lasten angesetzt: " + walls + "\n\nNachweis fortsetzen?",
                "Schubwände", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Sets IsSupporting false for each shear wall thinner, more slender or shorter than its
        /// zone allows and returns their names.
        /// </summary>
        private string MarkShearWalls(Building b, bool isSE)
        {
            int row = Math.Max(((BuildingDIN_base)b).EQZone, 1) - 1;
            StringBuilder names = new StringBuilder();
            foreach (Floor f in b.floors)
            {
                if (isSE && f != b.floors[0])
                {
                    break;
                }
                foreach (Wall w in f.walls)
                {
                    // storey height [cm] over thickness [mm]
                    if (w.IsSupporting && (w.Width < minShearWallWidth[row] || f.Height * 10.0 / w.Width > maxShearWallSlenderness[row]
                        || w.Length < minShearWallLength[row]))
                    {
                        w.IsSupporting = false;
                        names.Append(names.Length == 0 ? string.Empty : ", ").Append(w.NameText);
                    }
                }
            }
            return names.ToString();
        }

        /// <summary>
        /// The data base masonry of the shear walls must be in the material data base for this
        /// norm and be made in the wall's thickness; msg asks whether to go on without that.
        /// </summary>
        protected bool MasonryDBTest(BuildingDIN_base b, out string msg)
        {
            materialDataSet materials = new materialDataSet();
            new materialDataSetTableAdapters.MaterialTableAdapter().FillByNorm(materials.Material, "%" + this.NormClassName + "%");
            masonryDataSet masonry = new masonryDataSet();
            masonryDataSetTableAdapters.MWTypenTableAdapter mwTypen = new masonryDataSetTableAdapters.MWTypenTableAdapter();

            StringBuilder walls = new StringBuilder();
            foreach (Wall w in b.floors[0].walls)
            {
                MaterialCSM_SE m = w.Material as MaterialCSM_SE;
                if (m == null || !w.IsSupporting)
                {
                    continue;
                }
                bool found = false;
                if (materials.Material.FindByMaterialId(m.MatTypeDB) != null)
                {
                    mwTypen.FillByMaterial(masonry.MWTypen, m.MatTypeDB);
                    foreach (masonryDataSet.MWTypenRow row in masonry.MWTypen.Rows)
                    {
                        found |= row.Dicke == m.Width;
                    }
                }
                if (!found)
                {
                    walls.AppendFormat("{0} ({1}, {2} mm)\n", w.NameText, m.Name, m.Width);
                }
            }

            msg = walls.Length == 0 ? string.Empty : "Folgende Wandscheiben stimmen nicht mit der Materialdatenbank überein:\n" +
                walls.ToString() + "\nSoll der Nachweis trotzdem geführt werden?";
            return walls.Length == 0;
        }

        #endregion

        #region Norm members the DIN 4149 norms share

        /// <summary>
        /// The building follows the norm's floor plan mode.
        /// </summary>
        protected override void InitBuilding(Building b)
        {
            b.SingleFloorPlan = this._singleFloorPlan;
        }

        /// <summary>
        /// The simplified evidence without the user: the rules are checked, the questions and the
        /// distance of the centres, which only the user can answer, count as not confirmed.
        /// </summary>
        public override bool doBatchCalc(Building b, ref object reportInfo, Options opts)
        {
            ResetSupportingWalls(b);
            MarkShearWalls(b, true);
            foreach (Condition c in seConditions)
            {
                c.UserComment = string.Empty;
                if (!c.IsActive)
                {
                    c.Status = new ConditionResult(true);
                }
                else if (c.isQuestion || c == pointDistanceCondition)
                {
                    c.Status = new ConditionResult(false);
                    c.Status.ReportOutputValues = new object[] { "nicht " };
                    c.Status.ReportOutputExtension = " (in der Stapelberechnung nicht abgefragt)";
                }
                else
                {
                    c.doCondition(b);
                }
            }
            // 1 is the simplified evidence in the ReportsNeeded flags of the norm
            reportInfo = 1;
            return true;
        }

        /// <summary>
        /// One line per checked condition and the result of the simplified evidence.
        /// </summary>
        public override void getTextResults(Building b, ref string results)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < seConditions.Count; i++)
            {
                Condition c = seConditions[i];
                if (c.IsActive && c.Status != null)
                {
                    sb.AppendFormat("{0}: {1} - {2}", c.DialogDescription, c.Status.Passed ? "erfüllt" : "nicht erfüllt", ReportText(i));
                    sb.AppendLine();
                }
            }
            bool? passed = SimpleEvidencePassed();
            if (passed != null)
            {
                sb.AppendLine(passed == true ? "Der vereinfachte Nachweis wurde erbracht." : "Der vereinfachte Nachweis konnte nicht erbracht werden.");
            }
            results = sb.ToString();
        }

        /// <summary>
        /// Compares two text results line by line: the share of differing lines gives the band
        /// (up to 20 %, 40 %, ...); a file that cannot be read gives ERROR.
        /// </summary>
        public override CompareResult batchCompare(string file1, string file2)
        {
            try
            {
                string[] l1 = System.IO.File.ReadAllLines(file1), l2 = System.IO.File.ReadAllLines(file2);
                int n = Math.Max(l1.Length, l2.Length), diff = 0;
                for (int i = 0; i < n; i++)
                    if (i >= l1.Length || i >= l2.Length || l1[i] != l2[i])
                        diff++;
                return diff == 0 ? CompareResult.EQUAL : CompareResult.DIFF01 + (int)Math.Ceiling(5.0 * diff / n) - 1;
            }
            catch (System.IO.IOException)
            {
                return CompareResult.ERROR;
            }
        }

        /// <summary>
        /// The DIN 4149 norms have no building values edited in a dialog of their own.
        /// </summary>
        public override Form GiveForm(string descr, Building b)
        {
            return null;
        }

        public override object GiveFormVal(string descr, Form dlg)
        {
            return null;
        }

        public override void UpdateBuildingVal(string descr, Form dlg, Building b)
        {
        }

        /// <summary>
        /// zone and underground chosen in the EQZoneDialog
        /// </summary>
        public override object[] GiveEQFormVals(Form dlg)
        {
            EQZoneDialog eq = (EQZoneDialog)dlg;
            return new object[] { eq.EQZone, eq.Underground };
        }

        public override void UpdateBuildingEQVals(Form dlg, Building b)
        {
            EQZoneDialog eq = (EQZoneDialog)dlg;
            BuildingDIN_base building = (BuildingDIN_base)b;
            building.EQZone = eq.EQZone;
            building.SubSoilClass = eq.Subsoil;
            building.BedrockClass = eq.Bedrock;
            building.State = eq.State;
            building.District = eq.District;
            building.Township = eq.Township;
            building.Boundary = eq.Boundary;
        }

        /// <summary>
        /// The live load and combination coefficient of a floor are not set by norm for DIN 4149.
        /// </summary>
        public override DoubleInputForm GiveLiveLoadDlg(bool roof, Building b, int curfloor)
        {
            return null;
        }

        public override DoubleInputForm GiveCombCoeffDlg(bool roof, Building b, int curfloor)
        {
            return null;
        }

        /// <summary>
        /// the value of a building tree entry (see InitNorm)
        /// </summary>
        public override object GiveBuildingVal(string descr, Building b)
        {
            BuildingDIN_base building = (BuildingDIN_base)b;
            switch (descr)
            {
                case "Erdbebenzone":
                    return building.EQZone;
                case "Untergrund":
                    return building.Underground;
                case "Bedeutungskategorie":
                    return signiCat2Roman(building.SignificanceCategory);
            }
            return null;
        }

        #endregion
    }
}
