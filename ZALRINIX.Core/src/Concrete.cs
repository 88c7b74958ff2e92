/*
 * Holds the concrete strength classes and fixed material tables, and turns a class index into
 * moduli, density, thermal expansion or fck. The static value arrays are parallel and each has 26
 * entries. Indices 0 to 14 carry normal-weight values (density 2500) and 15 to 25 carry
 * lightweight ones, so the same integer id must be passed to every getter. The moduli getters
 * scale the lightweight entries by density, and the other getters read the arrays directly.
 * AddConcreteProps, GetConcretePropReportColumnParams and GetPropReportVals share the property
 * names and the column order fck, γc, γs, so they must be changed together.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using DevExpress.Utils;     // for HorzAlignment

namespace ZALRINIX
{
    /// <summary>
    /// Klasse mit Definitionen zu Beton (beruht auf DIN EN 1992)
    /// </summary>
    public class Concrete
    {
        /// <summary>
        /// Position 0 is the undefined entry and positions 1 to 26 line up with the numeric values
        /// of ConcreteTypes, so casting an enum value to int indexes this array. The value tables
        /// below have 26 entries and no such slot.
        /// </summary>
        public static string[] ConcreteTypeNames = new string[] {"nicht definiert", 
                                                        "C12/15",   // 1
                                                        "C16/20",   // 2
                                                        "C20/25",   // 3
                                                        "C25/30",   // 4
                                                        "C30/37",   // 5
                                                        "C35/45",   // 6
                                                        "C40/50",   // 7
                                                        "C45/55",   // 8
                                                        "C50/60",   // 9
                                                        "C55/67",   // 10
                                                        "C60/75",   // 11
                                                        "C70/85",   // 12
                                                        "C80/95",   // 13
                                                        "C90/105",  // 14
                                                        "C100/115", // 15
                                                        "LC12/13",  // 16
                                                        "LC16/18",  // 17
                                                        "LC20/22",  // 18
                                                        "LC25/28",  // 19
                                                        "LC30/33",  // 20
                                                        "LC35/38",  // 21
                                                        "LC40/44",  // 22
                                                        "LC45/50",  // 23
                                                        "LC50/55",  // 24
                                                        "LC55/60",  // 25
                                                        "LC60/66"   // 26
                                                        };

        /// <summary>
        /// Definition der in der Liste verwendeten Betonklassen
        /// </summary>
        public enum ConcreteTypes
        {
            /// <summary>
            /// The explicit 0 for none makes the following members count up from 1 to 26, matching
            /// ConcreteTypeNames. Inserting or reordering a member shifts every later value and
            /// breaks that match.
            /// </summary>
            none = 0,
            C12_15,     // 1
            C16_20,     // 2
            C20_25,     // 3
            C25_30,     // 4
            C30_37,     // 5
            C35_45,     // 6
            C40_50,     // 7
            C45_55,     // 8
            C50_60,     // 9
            C55_67,     // 10
            C60_75,     // 11
            C70_85,     // 12
            C80_95,     // 13
            C90_105,    // 14
            C100_115,   // 15
            LC12_13,    // 16
            LC16_18,    // 17
            LC20_22,    // 18
            LC25_28,    // 19
            LC30_33,    // 20
            LC35_38,    // 21
            LC40_44,    // 22
            LC45_50,    // 23
            LC50_55,    // 24
            LC55_60,    // 25
            LC60_66     // 26
           }


        #region Betonwerte
        /// <summary>
        /// EK0-Werte
        /// </summary>
        private static double[] e0Mods = new double[] { 
                                        25800, 27400, 28800,    30500,  31900,  33300,  34500,  35700,   36800,  37800,  38800,
                                        40600,  42300,  43800,  45200,
                                        25800, 27400, 28800,    30500,  31900,  33300,  34500,  35700,   36800,  37800,  38800
                                       };

        /// <summary>
        /// EK-Werte
        /// </summary>
        private static double[] eMods = new double[] { 
                                        21800, 23400, 24900,    26700,  28300,  29900,  31400,  32800,   34300,  35700,  37000,
                                        39700,  42300,  43800,  45200,
                                        21800, 23400, 24900,    26700,  28300,  29900,  31400,  32800,   34300,  35700,  37000
                                       };

        /// <summary>
        /// Rohdichte [kg/m3]
        /// </summary>
        private static double[] rhoVals = new double[] {    
                                        2500, 2500, 2500, 2500, 2500,   2500,   2500,   2500,   2500,   2500,   2500,
                                        2500,   2500,   2500,   2500,
                                        1200, 1200, 1300, 1300, 1400,   1500,   1500,   1600,   1600,   1700,   1800
                                        };

        /// <summary>
        /// alpha-Werte
        /// </summary>
        private static double[] alphaTVals = new double[] { 
                                        0.00001, 0.00001, 0.00001, 0.00001, 0.00001,    0.00001,    0.00001,    0.00001,    0.00001,    0.00001,    0.00001,
                                        0.00001,    0.00001,    0.00001,    0.00001,
                                        0.000008, 0.000008, 0.000008, 0.000008, 0.000008,   0.000008,   0.000008,   0.000008,   0.000008,   0.000008,   0.000008
                                        };

        /// <summary>
        /// fck-Werte [N/mm2]
        /// </summary>
        private static double[] fckVals = new double[] { 
			                            12, 16, 20, 25, 30, 35, 40, 45, 50, 55, 60, 70, 80, 90, 100,
                                        12, 16, 20, 25, 30, 35, 40, 45, 50, 55, 60
                                        };
        #endregion


        #region static-Funktionen

        /// <summary>
        /// liefert den zur Betonklasse gehörigen E-Modul (bei Normalbeton: gültig für 2200kg/m³)
        /// </summary>
        /// <param name="concreteId"></param>
        /// <returns></returns>
        public static double GetEModVal(int concreteId, double rho)
        {
            // Ids 0 to 14 are the normal-weight rows and are returned exactly as tabulated; the
            // rho argument is ignored for them.
            if (concreteId <= 14)
                return eMods[concreteId];
            // Lightweight rows are scaled by the square of rho/2200 and rounded to whole N/mm².
            // For example, id 15 with rho 1800 gives 21800 × (1800/2200)² ≈ 21800 × 0.6694 =
            // 14593.4, returned as 14593. An id below 0 or above 25 throws
            // IndexOutOfRangeException.
            return Math.Round( eMods[concreteId] *  Math.Pow(rho / 2200, 2));
        }

        /// <summary>
        /// liefert den zur Betonklasse gehörigen E0-Modul (bei Normalbeton: gültig für 2200kg/m³)
        /// </summary>
        /// <param name="concreteId"></param>
        /// <returns></returns>
        public static double GetE0ModVal(int concreteId, double rho)
        {
            // Same split as GetEModVal: ids up to 14 return the table value unchanged.
            if (concreteId <= 14)
                return e0Mods[concreteId];
            // For example, id 25 with rho 2200 returns 38800 unchanged, since the scaling factor
            // is exactly 1.
            return Math.Round(e0Mods[concreteId] * Math.Pow(rho / 2200, 2));
        }

        /// <summary>
        /// liefert den zur Betonklasse gehörigen Rho-Wert
        /// </summary>
        /// <param name="concreteId"></param>
        /// <returns></returns>
        public static double GetRhoVal(int concreteId)
        {
            // Plain lookup with no range check: ids 0 to 14 give 2500 kg/m³, and ids 15 to 25 give
            // the lightweight densities from 1200 to 1800.
            return rhoVals[concreteId];
        }

        /// <summary>
        /// liefert den zur Betonklasse gehörigen AlphaT-Wert
        /// </summary>
        /// <param name="concreteId"></param>
        /// <returns></returns>
        public static double GetAlphaTVal(int concreteId)
        {
            // Returns 1e-5 1/K for ids 0 to 14 and 8e-6 1/K for ids 15 to 25.
            return alphaTVals[concreteId];
        }


        /// <summary>
        /// liefert den zur Betonklasse gehörigen fck-Wert in N/mm2
        /// </summary>
        /// <param name="concreteId"></param>
        /// <returns></returns>
        public static double GetFckVal(int concreteId)
        {
            // Returns fck in N/mm². For example, id 3 gives 25 and id 17 gives 20, because the
            // lightweight rows restart the sequence at 12 from index 15.
            return fckVals[concreteId];
        }

        /// <summary>
        /// legt die für eine Betonklasse gültigen Materialprops an
        /// </summary>
        /// <param name="props"></param>
        public static void AddConcreteProps( List<MTypeProperty> props)
        {
            // nur die tatsächlich im Nachweis verwendeten Daten...
            props.Add(new MTypeProperty("Zylinderdruckfestigkeit", 0.0, "N/mm²", "fck", "double", HorzAlignment.Far, true));
            // EStB starts at 0.0 and has no column in the report methods below, so it is stored
            // but never printed.
            props.Add(new MTypeProperty("Elastizitäts-Modul", 0.0, "N/mm²", "EStB", "double", HorzAlignment.Far, true));
            // γc and γs default to 1.5 and 1.15. Like fck, they are read back later in
            // GetPropReportVals by these exact names.
            props.Add(new MTypeProperty("γc", 1.5, "-", string.Empty, "double", HorzAlignment.Far, true));
            props.Add(new MTypeProperty("γs", 1.15, "-", string.Empty, "double", HorzAlignment.Far, true));
        }

        /// <summary>
        /// gibt eine Liste der Spaltenformatierungen für den Druck an.
        /// </summary>
        /// <returns></returns>
        public static List<ReportColumnParams> GetConcretePropReportColumnParams()
        {
            // Capacity 3 matches the three columns added below. Their order must equal the value
            // order returned by GetPropReportVals.
            List<ReportColumnParams> rcp = new List<ReportColumnParams>(3);
            ReportColumnParams column = new ReportColumnParams("f{_ck_}","[N/mm²]","r", string.Empty, 282);
            rcp.Add(column);
            column = new ReportColumnParams("γ{_c_}", "[-]", "r", string.Empty, 148);
            rcp.Add(column);
            column = new ReportColumnParams("γ{_s_}", "[-]", "r", string.Empty, 148);
            rcp.Add(column);
            return rcp;
        }

        /// <summary>
        /// liefert eine sortierte Liste der Materialeigenschaften für den Baustoff Beton
        /// </summary>
        /// <param name="mat"></param>
        /// <returns></returns>
        public static List<object> GetPropReportVals( Material mat)
        {
            // Reads the values by the names registered in AddConcreteProps, in the same fck, γc,
            // γs order as the report columns. A property renamed there must also be renamed here,
            // or the indexer lookup fails.
            object[] obj = new Object[] { mat["Zylinderdruckfestigkeit"], mat["γc"], mat["γs"] };
            return new List<object>(obj);
        }
        #endregion
    }
}
