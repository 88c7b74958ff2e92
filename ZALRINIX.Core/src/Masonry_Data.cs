using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// Werte für DIN 1053-100 und DIN 1053-1 (BB-durchfeuchtet, Beiwerte für alle BB)
    /// </summary>
    static class DIN1053_100_Tables
    {
        /// <summary>
        /// liefert E-Modul-Beiwert (der dem E-Modul im Falle von Baustoffgruppe IIIb und Ziegelfertigteilen zugrunde liegt)
        /// </summary>
        /// <param name="brickId">Id des Steintyps (aufsteigend nach Festigkeit sortiert)</param>
        /// <returns></returns>
        public static double GetEModFactor(int brickId)
        {
            // brickId runs 0 to 4 (HLz, KSL, KSV, V, PB). Any other id throws
            // IndexOutOfRangeException.
            return eModFactors[brickId];
        }

        /// <summary>
        /// liefert Fk-Wert aus Tabelle
        /// </summary>
        /// <param name="stoneStrId">Id der Steindruckfestigkeitsklasse</param>
        /// <param name="mortarId">Id der Mörtelgruppe</param>
        /// <returns></returns>
        public static double GetFkValue(int stoneStrId, int mortarId)
        {
            // The first index is the stone-strength row: classes 2, 4, 6, 8, 10, 12, 16, 20, 28
            // and over 36, as ids 0 to 9. The second index is the mortar column, ids 0 to 7, in
            // the same order as fvk0Vals. Cells without a tabulated value return NaN instead of
            // throwing, so callers must test with double.IsNaN. The licensed fk tables in
            // LicencedMasonry are stored the other way round, mortar first.
            return fkVals[stoneStrId, mortarId];
        }

        /// <summary>
        /// liefert Fvk0-Wert aus Tabelle für die angegebene Mörtelgruppe.
        /// </summary>
        /// <param name="mortarId">Id der Mörtelgruppe</param>
        /// <returns></returns>
        public static double GetFvk0Value(int mortarId, bool jointMortared)
        {
            // The table holds values for mortared head joints, and unmortared joints get half.
            // Example: mortar id 1 (MG II) gives 0.08 mortared and 0.04 otherwise.
            // LicencedMasonry_Data.GetFvk0Value applies no such factor.
            if (jointMortared)
                return fvk0Vals[mortarId];
            return fvk0Vals[mortarId] / 2;
        }

        /// <summary>
        /// liefert Fx2-Wert aus Tabelle
        /// </summary>
        /// <param name="stoneStrId">Id der Steindruckfestigkeitsklasse</param>
        /// <returns></returns>
        public static double GetFx2Value(int stoneStrId)
        {
            // All ids above 7 share the last entry, 0.4, so the nine-entry table cannot be overrun
            // upward. A negative id yields NaN instead of throwing. Example: id 3 returns 0.1, and
            // id 9 returns 0.4.
            if (stoneStrId >= 0 && stoneStrId <= 7)
                return fx2Vals[stoneStrId];      // 0 .. 7
            else if (stoneStrId > 7)
                return fx2Vals[8];      // > 7 
            else
                return double.NaN;       // < 0
        }

        /// <summary>
        /// liefert mue-Wert (Verhältnis der Schubfestigkeit zur zentrischen Zugfestigkeit parallel zu den UrF) aus Tabelle
        /// </summary>
        /// <param name="brickId">Id des Steintyps (aufsteigend nach Festigkeit sortiert)</param>
        /// <returns></returns>
        public static double GetMueValue(int brickId)
        {
            // Same brickId range 0 to 4 as GetEModFactor; values run from 0.1 to 0.25.
            return mueVals[brickId];
        }

        /// <summary>
        /// liefert Wärmeausdehnungskoeffizient aus Tabelle
        /// </summary>
        /// <param name="brickId">Id des Steintyps (aufsteigend nach Festigkeit sortiert)</param>
        /// <returns></returns>
        public static double GetAlphaTValue(int brickId)
        {
            // Five entries, ids 0 to 4. Any other id throws IndexOutOfRangeException.
            return alphaTVals[brickId];
        }

        //einheitsabhängige Werte:
        //EModFactor [N/mm²], Fvk0 [N/mm²], fx2 [N/mm²], alpha_T [1/K]

        #region Tabellenwerte

        /// <summary>
        /// Faktoren für E-Modul-Berechnung (In DIN 1053-1:1996 in mm², hier [N/mm²])
        /// </summary>
        private static double[] eModFactors = new double[] {  // Name 
                                        1100.0,     // 0 = HLz
                                        950.0,      // 1 = KSL
                                        1600.0,     // 2 = KSV
                                        2400.0,     // 3 = V
                                        800.0       // 4 = PB
                                        };

        /// <summary>
        /// fk-Tabelle nach: [Steindruckfestigkeitsklassen,Mörtelgruppen] (DIN 1053-100)
        /// </summary>
        private static double[,] fkVals = new double[,] {
                            //  Steindruckfestikeitsklasse am Zeilenende
                            {  0.9,   1.5,   double.NaN,  double.NaN,  double.NaN,  1.8,   double.NaN,  double.NaN},          // 2    
                            {  1.2,   2.2,   2.5,   2.8,   double.NaN,  3.4,   double.NaN,  double.NaN},          // 4    
                            {  1.5,   2.8,   3.1,   3.7,   double.NaN,  4.7,   2.2,   2.8 },  // 6    
                            {  1.8,   3.1,   3.7,   4.4,   double.NaN,  6.2,   2.5,   3.1 },  // 8    
                            {  2.2,   3.4,   4.4,   5.0,   double.NaN,  6.6,   2.7,   3.3 },  // 10   
                            {  2.5,   3.7,   5.0,   5.6,   6.0,   6.9,   2.8,   3.4 },  // 12   
                            {  2.8,   4.4,   5.5,   6.6,   7.7,   8.5,   2.8,   3.4 },  // 16   
                            {  3.1,   5.0,   6.0,   7.5,   9.4,   10.0,  2.8,   3.4 },  // 20   
                            {  double.NaN,  5.6,   7.2,   9.4,   11.0,  11.6,  2.8,   3.4 },  // 28   
                            {  double.NaN,double.NaN,double.NaN,  11.0,  12.5,  double.NaN,double.NaN,double.NaN} }; // >36  
        
        /// <summary>
        /// Abminderungsbeiwert (zwischen Steindruckfestigkeit und Wandfestigkeit nach DIN 1053-100)
        /// </summary>
        private static double[] fx2Vals = new double[] { 0.02, 0.04, 0.08, 0.1, 0.15, 0.2, 0.25, 0.3, 0.4 }; // fx2 fuer alle Druckfestigkeiten bis fbm=10N/mm2

        /// <summary>
        /// Grundscherfestigkeiten Fvk0 [N/mm²] nach DIN 1053-100 (für vermörtelte Stoßfugen)
        /// </summary>
        private static double[] fvk0Vals = new double[] { 
                                        0.02,  // MG I
                                        0.08,  // MG II
                                        0.18,  // MG IIa
                                        0.22,  // MG III
                                        0.26,  // MG IIIa
                                        0.22,  // MM 5  A
                                        0.18,  // MM 10 B
                                        0.18   // MM 10 
                                        };


        /// <summary> 
        /// Verhältniszahlen mue für Fvk0 nach DIN 1053-100
        /// </summary>
        private static double[] mueVals = new double[] {  
                                        0.1,   //  type 0     HLz  
                                        0.1,   //  type 1     KSL
                                        0.2,   //  type 2     KSV
                                        0.2,   //  type 3      V
                                        0.25,  //  type 4      PB   
                                        };


        /// <summary>
        /// Wärmeausdehungskoffizienten alpha_t für Mauersteine [1/K]
        /// </summary>
        private static double[] alphaTVals = new double[] {    
                                        0.000006,	// 0 ... Lochziegelsteine, Kalksandlochsteine, Leichthüttenlochsteine!
                                        0.000008,	// 1 ... Kalksandvollsteine, Beton-Voll- und Hohlsteine, Kalksand-, Leichthüttenvollsteine
                                        0.000010,	// 2 ... Vollziegelsteine
                                        0.000010,	// 3 ... Porenbetonsteine gelenkt (DBV-Merkblatt Porenbetonsteine)
                                        0.000008	// 4 ... Porenbetonbausteine
                                        };
		#endregion
    }

    /// <summary>
    /// Data read from one approval file. Getters return the stored lists and setters keep the
    /// passed list without copying, so a caller's later edits change this instance. The copy
    /// constructor gives an independent instance.
    /// </summary>
    public class LicencedMasonry
    {
        private string _name;
        private double _fvkFactor;
        private List<int> _permittedStoneStrengths;
        private List<int> _permittedWidths;
        private List<Masonry_Definitions.MortarGroup> _permittedMortars;
        private double _eModFactor;
        /// <summary>
        /// The outer index is the mortar and the inner index the stone strength, which is the
        /// transpose of DIN1053_100_Tables.fkVals.
        /// </summary>
        private List<List<double>> _fkVals;     // index 0 for mortar, index 1 for stone strength!
        private List<double> _fvk0Vals;
        private List<double> _fx2Vals;
        private double _mueVal;
        private double _alphaTVal;
        private string _shortInfo;
        private string _fileName;
        private double _stoneGripFactor;
        private string _shortName;
        /// <summary>
        /// The two bulk-density lists are parallel: entry i of PermittedBulkDensities belongs to
        /// entry i of PermittedBulkDensityClasses. They are the only list fields the copy
        /// constructor accepts as null.
        /// </summary>
        private List<double> _permittedBulkDensityClasses;
        private List<double> _permittedBulkDensities;

        /// <summary>
        /// All lists start empty and all numbers at zero, so an unfilled instance yields zeros and
        /// empty lists rather than null references.
        /// </summary>
        public LicencedMasonry()
        {
            _name = string.Empty;
            _fvkFactor = 0.0;
            _permittedStoneStrengths = new List<int>();
            _permittedWidths = new List<int>();
            _permittedMortars = new List<Masonry_Definitions.MortarGroup>();
            _eModFactor = 0.0;
            _fkVals = new List<List<double>>();
            _fvk0Vals = new List<double>();
            _fx2Vals = new List<double>();
            _mueVal = 0.0;
            _alphaTVal = 0.0;
            _shortInfo = string.Empty;
            _fileName = string.Empty;
            _stoneGripFactor = 0.0;
            _shortName = string.Empty;
            _permittedBulkDensityClasses = new List<double>();
            _permittedBulkDensities = new List<double>();
        }

        /// <summary>
        /// Copies every list, each inner fk row included, so editing the copy leaves orig
        /// untouched. A null bulk-density list stays null, while a null in any other list field
        /// makes this constructor throw.
        /// </summary>
        public LicencedMasonry(LicencedMasonry orig)
        {
            _name = orig._name;
            _fvkFactor = orig._fvkFactor;
            _permittedStoneStrengths = new List<int>(orig._permittedStoneStrengths);
            _permittedWidths = new List<int>(orig._permittedWidths);
            _permittedMortars = new List<Masonry_Definitions.MortarGroup>(orig._permittedMortars);
            _eModFactor = orig._eModFactor;
            
            _fkVals = new List<List<double>>();
            // Inner rows are copied one by one, because copying only the outer list would share
            // the rows with orig.
            foreach (List<double> list in orig._fkVals)
                _fkVals.Add(new List<double>(list));
            
            _fvk0Vals = new List<double>(orig._fvk0Vals);
            _fx2Vals = new List<double>(orig._fx2Vals);
            _mueVal = orig._mueVal;
            _alphaTVal = orig._alphaTVal;
            _shortInfo = orig._shortInfo;
            _fileName = orig._fileName;
            _stoneGripFactor = orig._stoneGripFactor;
            _shortName = orig._shortName;
            _permittedBulkDensityClasses = orig._permittedBulkDensityClasses == null ? null : new List<double>(orig._permittedBulkDensityClasses);
            _permittedBulkDensities = orig._permittedBulkDensities == null ? null : new List<double>(orig._permittedBulkDensities);
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public double FvkFactor
        {
            get { return _fvkFactor; }
            set { _fvkFactor = value; }
        }

        public List<int> PermittedStoneStrengths
        {
            get { return _permittedStoneStrengths; }
            set { _permittedStoneStrengths = value; }
        }

        public List<int> PermittedWidths
        {
            get { return _permittedWidths; }
            set { _permittedWidths = value; }
        }

        public List<Masonry_Definitions.MortarGroup> PermittedMortars
        {
            get { return _permittedMortars; }
            set { _permittedMortars = value; }
        }

        public double EModFactor
        {
            get { return _eModFactor; }
            set { _eModFactor = value; }
        }

        /// <summary>
        /// fk-Tabelle nach: [(Mörtelgruppe), Steindruckfestigkeiten]
        /// </summary>
        public List<List<double>> FkVals
        {
            get { return _fkVals; }
            set { _fkVals = value; }
        }

        /// <summary>
        /// FVK0-Werte für jeden Mörteltyp [N/mm²], ohne Verdopplung bei vermörtelter Stoßfuge!
        /// (Dopplung muss in der Berechnung beachtet werden!)
        /// </summary>
        public List<double> Fvk0Vals
        {
            get { return _fvk0Vals; }
            set { _fvk0Vals = value; }
        }

        /// <summary>
        /// fx2-Werte für jede Steindruckfestigkeitsklassen-Spalte aus fk Wände ohne Einfluss der Falzziegel!
        /// </summary>
        public List<double> Fx2Vals
        {
            get { return _fx2Vals; }
            set { _fx2Vals = value; }
        }

        /// <summary>
        /// mue-Wert für alle Steine dieses Mauerstein
        /// </summary>
        public double MueVal
        {
            get { return _mueVal; }
            set { _mueVal = value; }
        }

        /// <summary>
        /// Wärmeausdehnungskoeffizient [1/K]
        /// </summary>
        public double AlphaTVal
        {
            get { return _alphaTVal; }
            set { _alphaTVal = value; }
        }

        public string ShortInfo
        {
            get { return _shortInfo; }
            set { _shortInfo = value; }
        }
        
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        public double StoneGripFactor
        {
            get { return _stoneGripFactor; }
            set { _stoneGripFactor = value; }
        }

        public string ShortName
        {
            get { return _shortName; }
            set { _shortName = value; }
        }

        /// <summary>
        /// erlaubte Rohdichteklassen
        /// </summary>
        public List<double> PermittedBulkDensityClasses
        {
            get { return _permittedBulkDensityClasses; }
            set { _permittedBulkDensityClasses = value; }
        }

        /// <summary>
        /// erlaubte rohdichte
        /// </summary>
        public List<double> PermittedBulkDensities
        {
            get { return _permittedBulkDensities; }
            set { _permittedBulkDensities = value; }
        }
    }

    /// <summary>
    /// eine Liste von Zulassungen, welche alle dieselbe Produktgruppennummer trägt
    /// </summary>
    public class LicencedMasonryCollection : List<LicencedMasonry>
    {
        public LicencedMasonryCollection() { }

        /// <summary>
        /// Linear search by the visible Name, not FileName, using ordinal, case-sensitive
        /// comparison. With duplicate names the first entry wins, and an unknown name returns null
        /// instead of throwing.
        /// </summary>
        public LicencedMasonry this[string licenceName]
        {
            get 
            {
                foreach (LicencedMasonry lic in this)
                {
                    if (licenceName == lic.Name)        // name ist sichtbarer Name, nicht der Dateiname
                        return lic;
                }
                return null;
            }
        }
    }


    /// <summary>
    /// Cache of all approval data, keyed by product group. It is filled on first use of any member,
    /// so an exception during loading surfaces as TypeInitializationException and leaves the class
    /// unusable for the rest of the process.
    /// </summary>
    public static class LicencedMasonry_Data
    {
        /// <summary>
        /// enthält alle geladenen Rohdichteklassenabhängigen Daten aus den Zulassungen.
        /// </summary>
        private static Dictionary<string, LicencedMasonryCollection> _licenceProducts;

        static LicencedMasonry_Data()
        {
            UpdateLicenceProducts();
        }

        public static void UpdateLicenceProducts()
        {
            // A fresh dictionary replaces the old one, so groups whose files were removed
            // disappear on reload.
            _licenceProducts = new Dictionary<string, LicencedMasonryCollection>();
            // Searches the Zulassungen folder below the program directory, including all
            // subfolders, for files named Basics.licencedMasonryDB_File. Directory.GetFiles throws
            // if that folder does not exist.
            String[] files = Directory.GetFiles(Application.StartupPath + "\\Zulassungen", Basics.licencedMasonryDB_File, SearchOption.AllDirectories);
            foreach (string file in files)
            {
                LicencedMasonryCollection l = new LicencedMasonryCollection();
                Basics.ReadLicMasFile(ref l, file);
                // key = directory name
                String dirKey = Path.GetDirectoryName(file);
                // Only the last folder name becomes the group key. Example: a file in
                // Zulassungen\X gives key X. RemoveEmptyEntries drops empty parts, so the key is
                // empty only when no folder name remains.
                String[] strKeyArr = dirKey.Split(new Char [] {Path.DirectorySeparatorChar}, StringSplitOptions.RemoveEmptyEntries);
                if (strKeyArr.Length > 0)
                    dirKey = strKeyArr[strKeyArr.Length - 1];
                else
                    dirKey = string.Empty;
                // Dictionary.Add throws ArgumentException when two files sit in folders with the
                // same last name, even in different branches, so folder names must be unique
                // across the whole tree.
                _licenceProducts.Add(dirKey, l);
            }
        }

        /// <summary>
        /// liefert eine Liste aller vorhandenen Produktgruppen
        /// </summary>
        /// <returns></returns>
        public static List<string> GetLicenceGroupNames()
        {
            List<string> li = new List<string>();
            // The order follows Dictionary enumeration, which is not guaranteed; callers that need
            // a fixed order must sort. A new list is returned on every call.
            foreach (KeyValuePair<string, LicencedMasonryCollection> prodGr in _licenceProducts)
            {
                li.Add(prodGr.Key);
            }
            return li;
        }

        /// <summary>
        /// liefert eine Liste der Produkte innerhalb einer angegebenen Produktgruppe
        /// </summary>
        /// <param name="licenceGroup"></param>
        public static List<string> GetLicenceNames(string licenceGroup)
        {
            List<string> li = new List<string>();
            // An unknown group yields an empty list, not null.
            if (_licenceProducts.ContainsKey(licenceGroup))
            {
                foreach (LicencedMasonry lic in _licenceProducts[licenceGroup])
                {
                    li.Add(lic.Name);
                }
            }
            return li;
        }

        /// <summary>
        /// liefert fürs Produkt den Fvk-Abminderungsfaktor fvkFactor
        /// </summary>
        /// <param name="licenceGroup">PGruppe</param>
        /// <param name="licenseName">Produktname</param>
        /// <returns></returns>
        public static double GetFvkFactor(string licenceGroup, string licenseName)
        {
            // Each getter first checks the group, then searches it by name. A missing group or
            // product returns a neutral value (0.0, an empty string or a new empty list) instead
            // of throwing, so a stored 0.0 and a missing product look the same.
            if ( _licenceProducts.ContainsKey(licenceGroup) && _licenceProducts[licenceGroup][licenseName] != null )
                return _licenceProducts[licenceGroup][licenseName].FvkFactor;
            return 0.0;
        }

        /// <summary>
        /// liefert fürs Produkt die Liste der erlaubten Steindruckfestigkeitsklassen
        /// </summary>
        /// <param name="licenceGroup">PGruppe</param>
        /// <param name="licenseName">Produktname</param>
        /// <returns></returns>
        public static List<int> GetPermittedStoneStrengths(string licenceGroup, string licenseName)
        {
            // The stored list itself is returned, so a caller that edits it changes the loaded
            // data until the next UpdateLicenceProducts.
            if (_licenceProducts.ContainsKey(licenceGroup) && _licenceProducts[licenceGroup][licenseName] != null)
                return _licenceProducts[licenceGroup][licenseName].PermittedStoneStrengths;
            return new List<int>();
        }

        /// <summary>
        /// liefert fürs Produkt die Liste der erlaubten Nenndicken (Falzziegel)
        /// </summary>
        /// <param name="licenceGroup">PGruppe</param>
        /// <param name="licenseName">Produktname</param>
        /// <returns></returns>
        public static List<int> GetPermittedWidths(string licenceGroup, string licenseName)
        {
            if (_licenceProducts.ContainsKey(licenceGroup) && _licenceProducts[licenceGroup][licenseName] != null)
                return _licenceProducts[licenceGroup][licenseName].PermittedWidths;
            return new List<int>();
        }

        /// <summary>
        /// liefert fürs Produkt die Liste der erlaubten Mörtelgruppen
        /// </summary>
        /// <param name="licenceGroup">PGruppe</param>
        /// <param name="licenseName">Produktname</param>
        /// <returns></returns>
        public static List<Masonry_Definitions.MortarGroup> GetPermittedMortars(string licenceGroup, string licenseName)
        {
            if (_licenceProducts.ContainsKey(licenceGroup) && _licenceProducts[licenceGroup][licenseName] != null)
                return _licenceProducts[licenceGroup][licenseName].PermittedMortars;
            return new List<Masonry_Definitions.MortarGroup>();
        }

        /// <summary>
        /// liefert fürs Produkt den EModFactor
        /// </summary>
        /// <param name="licenceGroup">PGruppe</param>
        /// <param name="licenseName">Produktname</param>
        /// <returns></returns>
        public static double GetEModFactor(string licenceGroup, string licenseName)
        {
            if (_licenceProducts.ContainsKey(licenceGroup) && _licenceProducts[licenceGroup][licenseName] != null)
                return _licenceProducts[licenceGroup][licenseName].EModFactor;
            return 0.0;
        }

        /// <summary>
        /// liefert fürs Produkt Fk-Wert aus Tabelle
        /// </summary>
        /// <param name="licenceGroup">PGruppe</param>
        /// <param name="licenseName">Produktname</param>
        /// <param name="stoneStrId">Steindruckfestigkeitsklasse</param>
        /// <param name="mortarId">Mörtelgruppe</param>
        /// <returns></returns>
        public static double GetFkValue(string licenceGroup, string licenseName, int stoneStrId, int mortarId) 
        {
            // Indices go mortar first, then stone strength, the reverse of
            // DIN1053_100_Tables.GetFkValue. An index past the list end throws
            // ArgumentOutOfRangeException. A missing product gives 0.0, whereas gaps in the DIN
            // table are NaN.
            if (_licenceProducts.ContainsKey(licenceGroup) && _licenceProducts[licenceGroup][licenseName] != null)
                return _licenceProducts[licenceGroup][licenseName].FkVals[mortarId][stoneStrId];
            return 0.0;
        }

        /// <summary>
        /// liefert fürs Produkt den Fvk0-Wert zur angegebenen Mörtelgruppe
        /// </summary>
        /// <param name="licenceGroup">PGruppe</param>
        /// <param name="licenseName">Produktname</param>
        /// <param name="mortarId">Mörtelgruppe</param>
        /// <returns></returns>
        public static double GetFvk0Value(string licenceGroup, string licenseName, int mortarId) 
        {
            // Returns the stored value with no head-joint factor, unlike
            // DIN1053_100_Tables.GetFvk0Value, so the caller must apply any doubling or halving
            // itself.
            if (_licenceProducts.ContainsKey(licenceGroup) && _licenceProducts[licenceGroup][licenseName] != null)
                return _licenceProducts[licenceGroup][licenseName].Fvk0Vals[mortarId];
            return 0.0;
        }

        /// <summary>
        /// liefert fürs Produkt den Fx2-Wert
        /// </summary>
        /// <param name="licenceGroup">PGruppe</param>
        /// <param name="licenseName">Produktname</param>
        /// <param name="stoneStrId">Steindruckfestigkeitsklasse</param>
        /// <returns></returns>
        public static double GetFx2Value(string licenceGroup, string licenseName, int stoneStrId) 
        {
            // No clamping, unlike DIN1053_100_Tables.GetFx2Value: stoneStrId must lie within
            // Fx2Vals, which has one entry per stone-strength column of the fk table.
            if (_licenceProducts.ContainsKey(licenceGroup) && _licenceProducts[licenceGroup][licenseName] != null)
                return _licenceProducts[licenceGroup][licenseName].Fx2Vals[stoneStrId];
            return 0.0;
        }

        /// <summary>
        /// liefert fürs Produkt den mue-Wert
        /// </summary>
        /// <param name="licenceGroup">PGruppe</param>
        /// <param name="licenseName">Produktname</param>
        /// <returns></returns>
        public static double GetMueValue(string licenceGroup, string licenseName) 
        {
            if (_licenceProducts.ContainsKey(licenceGroup) && _licenceProducts[licenceGroup][licenseName] != null)
                return _licenceProducts[licenceGroup][licenseName].MueVal;
            return 0.0;
        }
        
        /// <summary>
        /// liefert fürs Produkt Wärmeausdehnungskoeffizient aus Tabelle
        /// </summary>
        /// <param name="licenceGroup">PGruppe</param>
        /// <param name="licenseName">Produktname</param>
        /// <returns></returns>
        public static double GetAlphaTValue(string licenceGroup, string licenseName) 
        {
            if (_licenceProducts.ContainsKey(licenceGroup) && _licenceProducts[licenceGroup][licenseName] != null)
                return _licenceProducts[licenceGroup][licenseName].AlphaTVal;
            return 0.0;
        }

        /// <summary>
        /// liefert fürs Produkt zusätzliche Infos
        /// </summary>
        /// <param name="licenceGroup">PGruppe</param>
        /// <param name="licenseName">Produktname</param>
        /// <returns></returns>
        public static string GetShortInfo(string licenceGroup, string licenseName)
        {
            if (_licenceProducts.ContainsKey(licenceGroup) && _licenceProducts[licenceGroup][licenseName] != null)
                return _licenceProducts[licenceGroup][licenseName].ShortInfo;
            return string.Empty;
        }

        /// <summary>
        /// liefert fürs Produkt den Dateinamen
        /// </summary>
        /// <param name="licenceGroup">PGruppe</param>
        /// <param name="licenseName">Produktname</param>
        /// <returns></returns>
        public static string GetFileName(string licenceGroup, string licenseName)
        {
            // Joins group, a backslash and the stored file name; the Zulassungen base folder is
            // not part of the result.
            if (_licenceProducts.ContainsKey(licenceGroup) && _licenceProducts[licenceGroup][licenseName] != null)
                return licenceGroup + "\\" +  _licenceProducts[licenceGroup][licenseName].FileName;
            return string.Empty;
        }

        /// <summary>
        /// liefert den Abminderungsfaktor für die Steinsaughaftung
        /// </summary>
        /// <param name="licenceGroup">PGruppe</param>
        /// <param name="licenseName">Produktname</param>
        /// <returns></returns>
        public static double GetStoneGripFactor(string licenceGroup, string licenseName)
        {
            if (_licenceProducts.ContainsKey(licenceGroup) && _licenceProducts[licenceGroup][licenseName] != null)
                return _licenceProducts[licenceGroup][licenseName].StoneGripFactor;
            return 0.0;
        }

        /// <summary>
        /// liefert fürs Produkt einen ShortName
        /// </summary>
        /// <param name="licenceGroup">PGruppe</param>
        /// <param name="licenseName">Produktname</param>
        /// <returns></returns>
        public static string GetShortName(string licenceGroup, string licenseName)
        {
            if (_licenceProducts.ContainsKey(licenceGroup) && _licenceProducts[licenceGroup][licenseName] != null)
                return _licenceProducts[licenceGroup][licenseName].ShortName;
            return string.Empty;
        }

        /// <summary>
        /// liefert fürs Produkt dessen erlaubte Rohdichteklassen
        /// </summary>
        /// <param name="licenceGroup">PGruppe</param>
        /// <param name="licenseName">Produktname</param>
        /// <returns></returns>
        public static List<double> GetPermittedBulkDensityClasses(string licenceGroup, string licenseName)
        {
            if (_licenceProducts.ContainsKey(licenceGroup) && _licenceProducts[licenceGroup][licenseName] != null)
                return _licenceProducts[licenceGroup][licenseName].PermittedBulkDensityClasses;
            return new List<double>();
        }

        /// <summary>
        /// liefert fürs Produkt dessen erlaubte Rohdichten
        /// </summary>
        /// <param name="licenceGroup">PGruppe</param>
        /// <param name="licenseName">Produktname</param>
        /// <returns></returns>
        public static List<double> GetPermittedBulkDensities(string licenceGroup, string licenseName)
        {
            if (_licenceProducts.ContainsKey(licenceGroup) && _licenceProducts[licenceGroup][licenseName] != null)
                return _licenceProducts[licenceGroup][licenseName].PermittedBulkDensities;
            return new List<double>();
        }


#region BulkDensity-Abhängige
        /// <summary>
        /// liefert fürs Produkt die Rohdichte zur angegebenen Rohdichteklasse
        /// </summary>
        /// <param name="licenceGroup">PGruppe</param>
        /// <param name="licenseName">Produktname</param>
        /// <param name="bulkDensityClass">angegebene BD</param>
        /// <returns></returns>
        public static double GetBulkDensity(string licenceGroup, string licenseName, double bulkDensityClass)
        {
            // Looks up the class in one list and reads the same position in the parallel list. The
            // match uses exact double equality, so a class not in the list makes IndexOf return -1
            // and the indexer throw ArgumentOutOfRangeException. A null list throws as well.
            if (_licenceProducts.ContainsKey(licenceGroup) && _licenceProducts[licenceGroup][licenseName] != null)
                return _licenceProducts[licenceGroup][licenseName].PermittedBulkDensities[ 
                    _licenceProducts[licenceGroup][licenseName].PermittedBulkDensityClasses.IndexOf(bulkDensityClass) ];
            return 0.0;
        }

        /// <summary>
        /// liefert fürs Produkt die Rohdichteklasse zur angegebenen Rohdichte 
        /// </summary>
        /// <param name="licenceGroup">PGruppe</param>
        /// <param name="licenseName">Produktname</param>
        /// <param name="bulkDensity">angegebene DE</param>
        /// <returns></returns>
        public static double GetBulkDensityClass(string licenceGroup, string licenseName, double bulkDensity)
        {
            // Inverse of GetBulkDensity with the same rules: the density must match exactly, and
            // an unknown value throws.
            if (_licenceProducts.ContainsKey(licenceGroup) && _licenceProducts[licenceGroup][licenseName] != null)
                return _licenceProducts[licenceGroup][licenseName].PermittedBulkDensityClasses[
                    _licenceProducts[licenceGroup][licenseName].PermittedBulkDensities.IndexOf(bulkDensity)];
            return 0.0;
        }
#endregion
    }
}
