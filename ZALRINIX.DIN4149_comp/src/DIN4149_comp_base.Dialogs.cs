/*
 * Builds the dialogs of the computational norms and writes their results back to the building.
 * GiveEQForm and GiveWindForm fill a dialog from the building's current values.
 * UpdateBuildingEQVals and UpdateBuildingWindVals then read that same dialog, so each Update call
 * expects the form its Give partner returned. The live-load and combination-coefficient dialogs
 * get parallel arrays of category names and values together with the current value. The wind
 * values travel as four lists in floor order, so list index i stands for b.floors[i].
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    // The dialogs of the computational DIN 4149 norms: earthquake values with the viscous damping,
    // wind loads per floor, live load and combination coefficient, the hint on the top floor and
    // the global settings.
    public abstract partial class DIN4149_comp_base : DIN4149_base
    {
        /// <summary>live loads q_k [kN/m²] of DIN 1055-3, table 1</summary>
        private static readonly string[] liveLoadNames = {
            "A1 Spitzböden", "A2 Wohn- und Aufenthaltsräume mit ausreichender Querverteilung",
            "A3 Wohn- und Aufenthaltsräume ohne ausreichende Querverteilung", "B1 Büroflächen, Arztpraxen, Flure in Bürogebäuden",
            "B2 Flure und Küchen in Krankenhäusern, Hotels, Altenheimen", "B3 wie B1 und B2, mit schwerem Gerät",
            "C1 Flächen mit Tischen (Schulräume, Cafés, Restaurants)", "C2 Flächen mit fester Bestuhlung (Kirchen, Theater, Kinos)",
            "C3 frei begehbare Flächen (Museen, Ausstellungsflächen)", "D1 Verkaufsräume bis 50 m² in Wohn- und Bürogebäuden",
            "D2 Flächen in Einzelhandelsgeschäften und Warenhäusern", "E1 Fabriken und Werkstätten mit leichtem Betrieb",
            "E2 Lagerflächen, auch Bibliotheken", "Z Balkone, Dachterrassen, Zugänge" };
        /// <summary>
        /// Parallel to liveLoadNames by index, so both arrays must keep their 14 entries in the
        /// same order; for example, index 4 (B2) pairs with 3.0 kN/m².
        /// </summary>
        private static readonly double[] liveLoads = { 1.0, 1.5, 2.0, 2.0, 3.0, 5.0, 3.0, 4.0, 5.0, 2.0, 5.0, 5.0, 6.0, 4.0 };

        /// <summary>combination coefficients ψ2 of DIN 1055-100, table A.2</summary>
        private static readonly string[] combCoeffNames = {
            "Kategorie A - Wohn- und Aufenthaltsräume", "Kategorie B - Büros", "Kategorie C - Versammlungsräume",
            "Kategorie D - Verkaufsräume", "Kategorie E - Lagerräume", "Kategorie H - Dächer",
            "Schneelasten, Orte bis NN + 1000 m", "Schneelasten, Orte über NN + 1000 m" };
        /// <summary>
        /// Parallel to combCoeffNames by index, 8 entries each; for example, index 4 (Kategorie E)
        /// gives ψ2 = 0.8.
        /// </summary>
        private static readonly double[] combCoeffs = { 0.3, 0.3, 0.6, 0.6, 0.8, 0.0, 0.0, 0.2 };

        /// <summary>
        /// the earthquake zone dialog, with the viscous damping of the building
        /// </summary>
        public override Form GiveEQForm(Building b)
        {
            // The cast throws InvalidCastException unless the building is a BuildingDINcomp_base;
            // the damping is handed to the dialog as float.
            BuildingDINcomp_base bc = (BuildingDINcomp_base)b;
            return new EQZoneDialog(bc.SignificanceCategory, (float)bc.ViscousDamping, bc.EQZone, bc.SubSoilClass, bc.BedrockClass,
                bc.State, bc.District, bc.Township, bc.Boundary, true);
        }

        public override void UpdateBuildingEQVals(Form dlg, Building b)
        {
            // The base part copies the shared earthquake values first; only the viscous damping is
            // added here, and dlg must be the EQZoneDialog that GiveEQForm created.
            base.UpdateBuildingEQVals(dlg, b);
            ((BuildingDINcomp_base)b).ViscousDamping = ((EQZoneDialog)dlg).ViscDamp;
        }

        public override DoubleInputForm GiveLiveLoadDlg(double liveLoad)
        {
            return new CategoryValueDialog("Verkehrslast q [kN/m²] nach DIN 1055-3", liveLoadNames, liveLoads, liveLoad);
        }

        public override DoubleInputForm GiveCombCoeffDlg(double combCoeff)
        {
            return new CategoryValueDialog("Kombinationsbeiwert ψ2 nach DIN 1055-100", combCoeffNames, combCoeffs, combCoeff);
        }

        /// <summary>
        /// The slab of the top floor carries the roof loads.
        /// </summary>
        public override void ShowSupremeFloorInfo()
        {
            XtraMessageBox.Show("Die Decke des obersten Stockwerks wird als Dach berechnet.\nBitte wählen Sie für das oberste Stockwerk einen Dachtyp.",
                "Oberstes Stockwerk", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public override Form giveGlobalSettingsDlg()
        {
            return new DIN4149_comp_globalsDlg(this);
        }

        /// <summary>
        /// wind forces [kN] and their points of application [cm] per floor
        /// </summary>
        public override Form GiveWindForm(Building b)
        {
            // One entry per floor in floor order: forces in kN, points of application in cm, which
            // the calculation divides by 100 to get metres.
            List<double> fx = new List<double>(), fy = new List<double>(), px = new List<double>(), py = new List<double>();
            foreach (Floor f in b.floors)
            {
                fx.Add(f.WindForceX);
                fy.Add(f.WindForceY);
                px.Add(f.WindPointOfApplicationX);
                py.Add(f.WindPointOfApplicationY);
            }
            return new WindDialog(fx, fy, px, py, b.SingleFloorPlan);
        }

        public override void UpdateBuildingWindVals(Form dlg, Building b)
        {
            WindDialog w = (WindDialog)dlg;
            // Writes back by floor index, so each dialog list needs at least b.floors.Count
            // entries, and the floors must not change between GiveWindForm and this call.
            for (int i = 0; i < b.floors.Count; i++)
            {
                b.floors[i].WindForceX = w.ForcesX[i];
                b.floors[i].WindForceY = w.ForcesY[i];
                b.floors[i].WindPointOfApplicationX = w.PoAX[i];
                b.floors[i].WindPointOfApplicationY = w.PoAY[i];
            }
        }
    }
}
