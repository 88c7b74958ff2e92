using System.Xml.Serialization;

namespace ZALRINIX
{
    /// <summary>
    /// Klasse mit Normwerten für Stahl (nach Eurocode 3 und DIN 18800)
    /// </summary>
    public class Steal
    {
        /// <summary>
        /// Index 0 is the undefined entry. S235 is 1 here and in StealTypes, but 0 in the value
        /// tables below.
        /// </summary>
        public static string[] StealTypeNames = new string[] {"nicht definiert", "S235"};

        public enum StealTypes
        {
            none = 0,
            S235
        }

        #region Stahlwerte
        /// <summary>
        /// Ek-Werte
        /// </summary>
        private static double[] eMods = new double[] { 210000 };
        
        /// <summary>
        /// alpha-Werte
        /// </summary>
        private static double[] alphaTVals = new double[] { 0.000012 };

        /// <summary>
        /// Querdehnzahlen mue
        /// </summary>
        private static double[] mueVals = new double[] {0.3 };

        /// <summary>
        /// Rohdichte [kg/m3]
        /// </summary>
        private static double[] rhoVals = new double[] { 7850 };

        #endregion

        #region static-Funktionen

        /// <summary>
        /// liefert den zur Stahlklasse gehörigen E-Modul
        /// </summary>
        /// <param name="stealId"></param>
        /// <returns></returns>
        public static double GetEModVal(int stealId)
        {
            // stealId is the table index, where 0 is S235, the only entry. Any other id throws
            // IndexOutOfRangeException.
            return eMods[stealId];
        }

        /// <summary>
        /// liefert den zur Stahlklasse gehörigen AlphaT-Wert
        /// </summary>
        /// <param name="stealId"></param>
        /// <returns></returns>
        public static double GetAlphaTVal(int stealId)
        {
            return alphaTVals[stealId];
        }

        /// <summary>
        /// liefert den zur Stahlklasse gehörigen Wert für mue
        /// </summary>
        /// <param name="stealId"></param>
        /// <returns></returns>
        public static double GetMueVal(int stealId)
        {
            // This mue is the Poisson ratio (Querdehnzahl), 0.3 for S235, not the masonry shear
            // ratio of the same name.
            return mueVals[stealId];
        }

        /// <summary>
        /// liefert den zur Stahlklasse gehörigen Rho-Wert
        /// </summary>
        /// <param name="stealId"></param>
        /// <returns></returns>
        public static double GetRhoVal(int stealId)
        {
            return rhoVals[stealId];
        }
         #endregion
    }
}
