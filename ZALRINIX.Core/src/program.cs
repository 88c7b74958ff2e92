/*
 * Defines a key-file subclass that keeps a list of named norm entries and folds them into the
 * string its base class hashes. It also defines value types and a wrapper class that copies result
 * tables out of a native library through P/Invoke. In ZalrinixKeyFile, the GenString2Hash, Clear
 * and UpdateDataFrom overrides each run the base logic first and then handle the norm list.
 * AddNorm is the single insert-or-update path for norms. BubAccess clears its nested lists in
 * BubCleanup and appends to them in BubGetData, one inner list per lastfall index. The
 * fixed-buffer structs _Schnittkraft and _ElementSpannung are unpacked into jagged arrays on the
 * way.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using ZALRINIX;
using tools;

namespace ZALRINIX
{
    /// <summary>
    /// One named norm entry. ToString turns all of its fields into a single string that the key
    /// file appends to its hash input.
    /// </summary>
    public class NormProperty
    {
        public string name = "";
        public string salt = "";
        public bool activated = false;
        public bool expires = true;
        /// <summary>
        /// DateTime.Now is evaluated each time an instance is constructed, so the default end date
        /// is the creation moment.
        /// </summary>
        public DateTime enddate = DateTime.Now;

        public bool AllowReport = false;
        public bool AllowReportExport = false;

        /// <summary>
        /// The culture is fixed so that the date text in ToString does not depend on the machine's
        /// current culture.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("de-DE");

        /// <summary>
        /// Fields are concatenated with no separator, in declaration order. Reordering them here
        /// changes every string built by GenString2Hash.
        /// </summary>
        public override string ToString()
        {
            return name + salt + this.activated.ToString(ci) + expires.ToString(ci) + enddate.ToString(ci) + AllowReport.ToString(ci) + AllowReportExport.ToString(ci);
        }
    }



    /// <summary>
    /// XmlInclude lets the XML serializer handle NormProperty items inside this class's serialized
    /// list.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(NormProperty))]
    public class ZalrinixKeyFile : tools.Tools.KeyFile
    {
        /// <summary>
        /// Kept in insertion order, which is also the order in which GenString2Hash appends the
        /// norms.
        /// </summary>
        protected List<NormProperty> activatedNormList = new List<NormProperty>();
        /// <summary>
        /// Returns the live list rather than a copy, so edits through this property change what
        /// gets hashed.
        /// </summary>
        public List<NormProperty> NormProperties
        {
            get { return activatedNormList; }
        }

        /// <summary>
        /// Linear, case-sensitive search that returns the first entry whose name matches exactly.
        /// It returns null when none matches, including on an empty list.
        /// </summary>
        public NormProperty GetNorm(string norm)
        {
            foreach (NormProperty np in activatedNormList)
                if (np.name == norm)
                    return np;
            return null;
        }

        /// <summary>
        /// Lets the base class build its part of str2hash first, then appends each norm's ToString.
        /// Two files holding the same norms in a different order therefore produce different
        /// strings.
        /// </summary>
        protected override void GenString2Hash() //Tools.KeyFile
        {
            base.GenString2Hash();
            foreach (NormProperty np in activatedNormList)
                str2hash += np.ToString();
        }

        /// <summary>
        /// Clears the base data first, then empties the norm list, so a cleared file contributes no
        /// norm text to the hash string.
        /// </summary>
        public override void Clear() //Tools.KeyFile
        {
            base.Clear();
            activatedNormList.Clear();
        }

        /// <summary>
        /// The cast throws InvalidCastException if kf is not a ZalrinixKeyFile. Norms are merged
        /// through AddNorm: entries with the same name are overwritten and all others are kept,
        /// because the list is not cleared here.
        /// </summary>
        public override void UpdateDataFrom(tools.Tools.KeyFile kf)
        {
            // The base data is copied before the norms. The loop below goes through AddNorm, so
            // entries already present under the same name keep their list position.
            base.UpdateDataFrom(kf);
            foreach (NormProperty np in ((ZalrinixKeyFile)kf).activatedNormList)
            {
                AddNorm(np.name, np.salt, np.activated, np.expires, np.enddate,np.AllowReport,np.AllowReportExport);
            }
        }


        /// <summary>
        /// Upsert by name. An existing entry has every field except its name overwritten in place,
        /// and an unknown name is appended at the end. For example, adding "A" twice leaves one
        /// entry holding the second call's values.
        /// </summary>
        public void AddNorm(string name, string salt, bool activated, bool expires, DateTime enddate, bool AllowReport, bool AllowReportExport)
        {
            bool found = false;
            foreach (NormProperty np in activatedNormList)
                if (np.name == name)
                {
                    found = true;
                    np.salt = salt;
                    np.activated = activated;
                    np.expires = expires;
                    np.enddate = enddate;
                    np.AllowReport = AllowReport;
                    np.AllowReportExport = AllowReportExport;
                    // Stops at the first match, so if the list somehow held duplicate names, only
                    // the earliest would be updated.
                    break;
                }

            // A new entry is created only when no name matched, which keeps names unique as long
            // as this method is the only way entries are added.
            if (!found)
            {
                NormProperty np = new NormProperty();
                np.name = name;
                np.salt = salt;
                np.activated = activated;
                np.expires = expires;
                np.enddate = enddate;
                np.AllowReport = AllowReport;
                np.AllowReportExport = AllowReportExport;
                activatedNormList.Add(np);
            }
        }

        /// <summary>
        /// Clear runs first, so both the properties and the norms set up earlier are dropped before
        /// the defaults are added.
        /// </summary>
        public void AddDefaultValues()
        {
            Clear();
            AddProperty("Name", "123", "Demo");
            AddProperty("Company", "123", "Demo");
            AddProperty("Serial", "123", "123-45678");
            AddProperty("ReportOverlayText", "123", "DEMO");
            AddProperty("AllowSave", "123", false);
            AddProperty("AllowSettings", "123", false);
            AddProperty("Expires", "123", false);
            AddProperty("EndDate", "123", (new DateTime(2008, 12, 31)));
            AddProperty("TimeRequest", "123", false);
            AddProperty("TimeServerList", "123", "");
            AddProperty("DebugMenu", "123", false);
            AddProperty("ToolBar", "123", false);
            // The one default norm is activated, expiring and allows reports, but does not allow
            // report export.
            AddNorm("DIN 4149 - Vereinfachter Nachweis", "123", true, true, new DateTime(2008, 12, 31),true,false);
        }
    }

    /// <summary>
    /// Sequential layout keeps the fields in declaration order. That order must match the native
    /// side, because GetVerformung writes into this struct by reference.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Verformung
    {
        public int k;
        public double Tx;
        public double Ty;
        public double Tz;
        public double Rx;
        public double Ry;
        public double Rz;

        /// <summary>
        /// A field-by-field copy. All members are value types, so the copy shares nothing with the
        /// source.
        /// </summary>
        public Verformung(Verformung v)
        {
            k = v.k;
            Tx = v.Tx;
            Ty = v.Ty;
            Tz = v.Tz;
            Rx = v.Rx;
            Ry = v.Ry;
            Rz = v.Rz;
        }
    };


    /// <summary>
    /// Filled by GetEigenwert by index alone. Unlike the other result tables, it has no lastfall
    /// dimension.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Eigenwert
    {
        public double eigenwert;
        public double freq;
        public double peri;
        public int lastfall;
        public Eigenwert(Eigenwert ew)
        {
            eigenwert = ew.eigenwert;
            freq = ew.freq;
            peri = ew.peri;
            lastfall = ew.lastfall;
        }
    };

    /// <summary>
    /// Same layout rules as Verformung: an int followed by six doubles, in declaration order, as
    /// written by GetAuflagerkraft.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Auflagerkraft
    {
        public int k;
        public double Kx;
        public double Ky;
        public double Kz;
        public double Mx;
        public double My;
        public double Mz;

        public Auflagerkraft(Auflagerkraft a)
        {
            k = a.k;
            Kx = a.Kx;
            Ky = a.Ky;
            Kz = a.Kz;
            Mx = a.Mx;
            My = a.My;
            Mz = a.Mz;
        }
    };

    /// <summary>
    /// NrOpt is a 64-bit integer. Changing its type or moving it would shift the layout the native
    /// call writes into.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Knoten
    {
        public double x;
        public double y;
        public double z;
        public int LocKsysNo;
        public int Flags;
        public Int64 NrOpt;

        public Knoten(Knoten k)
        {
            x = k.x;
            y = k.y;
            z = k.z;
            LocKsysNo = k.LocKsysNo;
            Flags = k.Flags;
            NrOpt = k.NrOpt;
        }
    };

    /// <summary>
    /// The marshaler treats dS as an inline block of 20 doubles and creates the managed array when
    /// the struct comes back from GetKnotSpann.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
     public struct KnotenSpannung
     {
         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
         public double[] dS; // [20];

         /// <summary>
         /// Requires ks.dS to hold at least 20 values. A default-constructed KnotenSpannung has a
         /// null dS, and copying one would throw.
         /// </summary>
         public KnotenSpannung(KnotenSpannung ks)
         {
            dS = new double[20];
            for (int i = 0; i < 20; i++)
                dS[i] = ks.dS[i];
         }
     };


    /// <summary>
    /// dK is private, so its value is reachable only through this copy constructor.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct StabKraft
    {
        double dK; // Stabkraft aus Normalkraft

        public StabKraft(StabKraft sk)
        {
            dK = sk.dK;    
        }
    };

    /// <summary>
    /// Native-side image of Schnittkraft. The three fixed buffers hold 30, 27 and 40 doubles, which
    /// are the flattened sizes of the 5x6, 9x3 and 5x8 row arrays in Schnittkraft.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    unsafe struct _Schnittkraft
    {
        public int EleTyp; //0: stab, 1: scheibe, 2: platte
        public int Pkt;
        public double dsk1;
        public double dsk2;
        public fixed double dsk3[30];
        public fixed double dsk4[27];
        public fixed double dsk5[40];
    };

    /// <summary>
    /// Managed form with jagged arrays. The parameterless constructor leaves every row null, and
    /// BubGetData allocates and fills them.
    /// </summary>
    public class Schnittkraft
    {
        public int EleTyp; //0: stab, 1: scheibe, 2: platte
        public int Pkt;
        public double dsk1;
        public double dsk2;
        public double[][] dsk3 = new double[5][]; // stab
        public double[][] dsk4 = new double[9][]; // scheibe
        public double[][] dsk5 = new double[5][]; // platte

        public Schnittkraft()
        {
        }

        /// <summary>
        /// Deep copy. It assumes sk's rows are already allocated with at least 6, 3 and 8 values,
        /// as BubGetData leaves them, and throws otherwise.
        /// </summary>
        public Schnittkraft(Schnittkraft sk)
        {
            EleTyp = sk.EleTyp;
            Pkt = sk.Pkt;
            dsk1 = sk.dsk1;
            dsk2 = sk.dsk2;
            for (int i = 0; i < 5; i++)
            {
                dsk3[i] = new double[6]; // alt: [30]
                for (int j = 0; j < 6; j++)
                    dsk3[i][j] = sk.dsk3[i][j];
            }
            for (int i = 0; i < 9; i++)
            {
                dsk4[i] = new double[3]; // alt: [27]
                for (int j = 0; j < 3; j++)
                    dsk4[i][j] = sk.dsk4[i][j];
            }
            for (int i = 0; i < 5; i++)
            {
                dsk5[i] = new double[8]; // alt: [40]
                for (int j = 0; j < 8; j++)
                    dsk5[i][j] = sk.dsk5[i][j];
            }
        }
    };


    /// <summary>
    /// Fixed buffer sizes are 96 = 12x8, 63 = 9x7, 105 = 5x21 and 21, matching the row shapes of
    /// ElementSpannung.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    unsafe struct _ElementSpannung   //nEleTyp: 1-Stab;0-Scheibe;2-Platte
    {
        public int nEleTyp;
        public int nPkt;
        public double ds1;
        public double ds2;
        public fixed double ds3[96];
        public fixed double ds4[63];
        public fixed double ds5[105];
        public fixed double ds6[21]; 
    };

    /// <summary>
    /// The parameterless constructor allocates only the outer arrays and ds6. Rows of ds3, ds4 and
    /// ds5 stay null until BubGetData or the copy constructor fills them.
    /// </summary>
    public class ElementSpannung   //nEleTyp: 1-Stab;0-Scheibe;2-Platte
    {
        public int nEleTyp;
        public int nPkt;
        public double ds1;
        public double ds2;
        public double[][] ds3 = new double[12][];  // [12][8]; Stab bzw FS-Ebenen
        public double[][] ds4 = new double[9][];   // [9][7]; Scheibe
        public double[][] ds5 = new double[5][];   // [5][21]; Platte
        public double[] ds6 = new double[21];      // [21]; dZBKraft

        public ElementSpannung()
        {
        }

        /// <summary>
        /// Deep copy with the same shape assumptions as BubGetData: 12 rows of 8, 9 of 7 and 5 of
        /// 21, plus 21 single values.
        /// </summary>
        public ElementSpannung(ElementSpannung es)
        {
            nEleTyp = es.nEleTyp;
            nPkt = es.nPkt;
            ds1 = es.ds1;
            ds2 = es.ds2;
            for (int i = 0; i < 12; i++)
            {
                ds3[i] = new double[8];
                for (int j = 0; j < 8; j++)
                    ds3[i][j] = es.ds3[i][j];
            }
            for (int i = 0; i < 9; i++)
            {
                ds4[i] = new double[7];
                for (int j = 0; j < 7; j++)
                    ds4[i][j] = es.ds4[i][j];
            }
            for (int i = 0; i < 5; i++)
            {
                ds5[i] = new double[21];
                for (int j = 0; j < 21; j++)
                    ds5[i][j] = es.ds5[i][j];
            }
            for (int i = 0; i < 21; i++)
            {
                 ds6[i] = es.ds6[i];
            }
       }
    };

    /// <summary>
    /// Wraps the native result reader. Its public lists are indexed first by lastfall, and then by
    /// the item index passed to the native getter.
    /// </summary>
    public class BubAccess
    {
	    /// <summary>
	    /// Shared by every DllImport below, so all of the entry points must come from this one
	    /// library.
	    /// </summary>
	    const string dllname = "bubhelp.dll";

	    [DllImport(dllname, EntryPoint = "Init")]
        static extern int Init([MarshalAs(UnmanagedType.LPStr)]string filename);
	    [DllImport(dllname, EntryPoint = "Cleanup")]
        static extern int Cleanup();
	    [DllImport(dllname, EntryPoint = "GetData")]
        static extern void GetData();
	    [DllImport(dllname, EntryPoint = "GetVerformungAnz")]
        static extern int GetVerformungAnz(int  lastfall);
	    [DllImport(dllname, EntryPoint = "GetVerformungLastAnz")]
        static extern int GetVerformungLastAnz();
	    [DllImport(dllname, EntryPoint = "GetKnotenAnz")]
        static extern int GetKnotenAnz(int lastfall);
	    [DllImport(dllname, EntryPoint = "GetKnotenLastAnz")]
        static extern int GetKnotenLastAnz();
	    [DllImport(dllname, EntryPoint = "GetAuflagerkraftAnz")]
        static extern int GetAuflagerkraftAnz(int lastfall);
	    [DllImport(dllname, EntryPoint = "GetAuflagerkraftLastAnz")]
        static extern int GetAuflagerkraftLastAnz();
	    [DllImport(dllname, EntryPoint = "GetSchnittkraftAnz")]
        static extern int GetSchnittkraftAnz(int lastfall);
	    [DllImport(dllname, EntryPoint = "GetSchnittkraftLastAnz")]
        static extern int GetSchnittkraftLastAnz();
	    [DllImport(dllname, EntryPoint = "GetKnotSpannAnz")]
        static extern int GetKnotSpannAnz(int lastfall);
	    [DllImport(dllname, EntryPoint = "GetKnotSpannLastAnz")]
        static extern int GetKnotSpannLastAnz();
	    [DllImport(dllname, EntryPoint = "GetStabKraftAnz")]
        static extern int GetStabKraftAnz(int lastfall);
	    [DllImport(dllname, EntryPoint = "GetStabKraftLastAnz")]
        static extern int GetStabKraftLastAnz();
	    [DllImport(dllname, EntryPoint = "GetEleSpannAnz")]
        static extern int GetEleSpannAnz(int lastfall);
	    [DllImport(dllname, EntryPoint = "GetEleSpannLastAnz")]
        static extern int GetEleSpannLastAnz();
	    [DllImport(dllname, EntryPoint = "GetErgAnz")]
        static extern int GetErgAnz();
	    [DllImport(dllname, EntryPoint = "GetEigenwertAnz")]
        static extern int GetEigenwertAnz();
	    /// <summary>
	    /// Each getter fills a caller-supplied struct by reference. The native side therefore
	    /// relies on the struct layout declared above.
	    /// </summary>
	    [DllImport(dllname, EntryPoint = "GetVerformung")]
        static extern void GetVerformung(int index, int lastfall, ref Verformung v);
	    [DllImport(dllname, EntryPoint = "GetKnoten")]
        static extern void GetKnoten(int index, int lastfall, ref Knoten k);
	    [DllImport(dllname, EntryPoint = "GetAuflagerkraft")]
        static extern void GetAuflagerkraft(int index, int lastfall, ref Auflagerkraft a);
	    [DllImport(dllname, EntryPoint = "GetSchnittkraft")]
        static extern void GetSchnittkraft(int index, int lastfall, ref _Schnittkraft s);
        [DllImport(dllname, EntryPoint = "GetKnotSpann")]
        static extern void GetKnotSpann(int index, int lastfall, ref KnotenSpannung ks);
        [DllImport(dllname, EntryPoint = "GetStabKraft")]
        static extern void GetStabKraft(int index, int lastfall, ref StabKraft sk);
        [DllImport(dllname, EntryPoint = "GetEleSpann")]
        static extern void GetEleSpann(int index, int lastfall, ref _ElementSpannung es);
        [DllImport(dllname, EntryPoint = "GetEigenwert")]
        static extern void GetEigenwert(int index, ref  Eigenwert ew);

	    /// <summary>
	    /// Outer lists are appended to by BubGetData and emptied only by BubCleanup.
	    /// </summary>
	    public List<List<Verformung>> Verformung_list = new List<List<Verformung>>();
        public List<List<Knoten>> Knoten_list = new List<List<Knoten>>();
        public List<List<Auflagerkraft>> Auflagerkraft_list = new List<List<Auflagerkraft>>();
        public List<List<Schnittkraft>> Schnittkraft_list = new List<List<Schnittkraft>>();
        public List<List<KnotenSpannung>> KnotSpann_list = new List<List<KnotenSpannung>>();
        public List<List<StabKraft>> StabKraft_list = new List<List<StabKraft>>();
        public List<List<ElementSpannung>> EleSpann_list = new List<List<ElementSpannung>>();
        public List<Eigenwert> Eigenwert_list = new List<Eigenwert>();
		
		/// <summary>
		/// Passes the native count straight through without caching it.
		/// </summary>
		public int ErgAnz()
		{
		    return GetErgAnz();
		}

        /// <summary>
        /// Only a native return value of exactly 1 counts as success. Every other value, including
        /// 0, gives false.
        /// </summary>
        public bool BubInit(string filename)
        {
            if (Init(filename) == 1)
                return true;
            return false;
        }

        /// <summary>
        /// The managed lists are emptied before the native call, so they are cleared even when
        /// Cleanup does not return 1.
        /// </summary>
        public bool BubCleanup()
        {
            Verformung_list.Clear();
            Knoten_list.Clear();
            Auflagerkraft_list.Clear();
            KnotSpann_list.Clear();
            Schnittkraft_list.Clear();
            StabKraft_list.Clear();
            EleSpann_list.Clear();
            Eigenwert_list.Clear();
            if (Cleanup() == 1)
                return true;
            return false;
        }

        /// <summary>
        /// Marked unsafe because it reads the fixed buffers of the native structs by index. The
        /// lists are not cleared here, so a second call without BubCleanup appends a second copy of
        /// every table.
        /// </summary>
        public unsafe void BubGetData()
        {
            // GetData is called once, before any count or item getter is used.
            GetData();

            // The count getter is called again on every loop test, so the native count must not
            // change while the loop is running.
            for (int i = 0; i < GetEigenwertAnz(); i++)
            {
                Eigenwert ewt = new Eigenwert();
                GetEigenwert(i, ref ewt);
                Eigenwert_list.Add(ewt);
            }

            // Knoten
            for (int i = 0; i < GetKnotenLastAnz(); ++i)
            {
                // One inner list is built per outer index i. That index is passed as lastfall,
                // while j is the item index within it.
                List<Knoten> temp = new List<Knoten>();
                for (int j = 0; j < GetKnotenAnz(i); ++j)
                {
                    Knoten kt = new Knoten();
                    GetKnoten(j, i, ref kt);
                    temp.Add(kt);
                }
                // An outer index with a count of zero still adds an empty inner list, so outer
                // positions stay aligned with lastfall numbers.
                Knoten_list.Add(temp);
            }

            // Verformung
            for (int i = 0; i < GetVerformungLastAnz(); ++i)
            {
                List<Verformung> temp = new List<Verformung>();
                for (int j = 0; j < GetVerformungAnz(i); ++j)
                {
                    Verformung vft = new Verformung();
                    GetVerformung(j, i, ref vft);
                    temp.Add(vft);
                }
                Verformung_list.Add(temp);
            }

            // Auflager
            for (int i = 0; i < GetAuflagerkraftLastAnz(); ++i)
            {
                List<Auflagerkraft> temp = new List<Auflagerkraft>();
                for (int j = 0; j < GetAuflagerkraftAnz(i); ++j)
                {
                    Auflagerkraft ak = new Auflagerkraft();
                    GetAuflagerkraft(j, i, ref ak);
                    temp.Add(ak);
                }
                Auflagerkraft_list.Add(temp);
            }

            // KnotenSpannung
            for (int i = 0; i < GetKnotSpannLastAnz(); ++i)
            {
                List<KnotenSpannung> temp = new List<KnotenSpannung>();
                for (int j = 0; j < GetKnotSpannAnz(i); ++j)
                {
                    KnotenSpannung ks = new KnotenSpannung();
                    GetKnotSpann(j, i, ref ks);
                    temp.Add(ks);
                }
                KnotSpann_list.Add(temp);
            }

            // StabKraft
            for (int i = 0; i < GetStabKraftLastAnz(); ++i)
            {
                List<StabKraft> temp = new List<StabKraft>();
                for (int j = 0; j < GetStabKraftAnz(i); ++j)
                {
                    StabKraft ks = new StabKraft();
                    GetStabKraft(j, i, ref ks);
                    temp.Add(ks);
                }
                StabKraft_list.Add(temp);
            }

            // Element-/Lagerspannung
            for (int i = 0; i < GetEleSpannLastAnz(); ++i)
            {
                List<ElementSpannung> temp = new List<ElementSpannung>();
                for (int j = 0; j < GetEleSpannAnz(i); ++j)
                {
                    // The native call writes into a fresh fixed-buffer struct, which is then
                    // copied into a heap-allocated ElementSpannung so that it can live in a List.
                    _ElementSpannung es = new _ElementSpannung();
                    GetEleSpann(j, i, ref es);
                    ElementSpannung tempes = new ElementSpannung();
                    tempes.nEleTyp = es.nEleTyp;
                    tempes.nPkt = es.nPkt;
                    tempes.ds1 = es.ds1;
                    tempes.ds2 = es.ds2;
                    // Unflattens row-major: row k, column l comes from position k*8+l. For
                    // example, k=2 and l=3 read element 19, and k=11 and l=7 read element 95, the
                    // last of the 96.
                    for (int k = 0; k < 12; k++)
                    {
                        tempes.ds3[k] = new double[8];
                        for (int l = 0; l < 8; l++)
                            tempes.ds3[k][l] = es.ds3[k * 8 + l];
                    }
                    // Seven values per row. Row 8, column 6 reads 8*7+6 = 62, the last of the 63.
                    for (int k = 0; k < 9; k++)
                    {
                        tempes.ds4[k] = new double[7];
                        for (int l = 0; l < 7; l++)
                            tempes.ds4[k][l] = es.ds4[k * 7 + l];
                    }
                    // 21 values per row. Row 4, column 20 reads 4*21+20 = 104, the last of the
                    // 105.
                    for (int k = 0; k < 5; k++)
                    {
                        tempes.ds5[k] = new double[21];
                        for (int l = 0; l < 21; l++)
                            tempes.ds5[k][l] = es.ds5[k * 21 + l];
                    }
                    // ds6 is already one-dimensional, so it is copied one value at a time with no
                    // index arithmetic.
                    for (int k = 0; k < 21; k++)
                    {
                        tempes.ds6[k] = es.ds6[k];
                    }
                    temp.Add(tempes);
                }
                EleSpann_list.Add(temp);
            }

            // Schnittkraefte
            for (int i = 0; i < GetSchnittkraftLastAnz(); ++i)
            {
                List<Schnittkraft> temp = new List<Schnittkraft>();
                for (int j = 0; j < GetSchnittkraftAnz(i); ++j)
                {
                    // Same pattern as the element stresses: native fixed-buffer struct first, then
                    // a managed Schnittkraft with jagged rows.
                    _Schnittkraft sk = new _Schnittkraft();
                    GetSchnittkraft(j, i, ref sk);
                    Schnittkraft tempsk = new Schnittkraft();
                    tempsk.dsk1 = sk.dsk1;
                    tempsk.dsk2 = sk.dsk2;
                    tempsk.EleTyp = sk.EleTyp;
                    tempsk.Pkt = sk.Pkt;
                    // Row k, column l comes from k*6+l. For example, k=4 and l=5 read 29, the last
                    // of dsk3's 30 values.
                    for (int k = 0; k < 5; k++)
                    {
                        tempsk.dsk3[k] = new double[6];
                        for (int l = 0; l < 6; l++)
                            tempsk.dsk3[k][l] = sk.dsk3[k * 6 + l];
                    }
                    // Three values per row. Row 8, column 2 reads 8*3+2 = 26, the last of the 27.
                    for (int k = 0; k < 9; k++)
                    {
                        tempsk.dsk4[k] = new double[3];
                        for (int l = 0; l < 3; l++)
                            tempsk.dsk4[k][l] = sk.dsk4[k * 3 + l];
                    }
                    // Eight values per row. Row 4, column 7 reads 4*8+7 = 39, the last of the 40.
                    for (int k = 0; k < 5; k++)
                    {
                        tempsk.dsk5[k] = new double[8];
                        for (int l = 0; l < 8; l++)
                            tempsk.dsk5[k][l] = sk.dsk5[k * 8 + l];
                    }
                    temp.Add(tempsk);
                }
                // Schnittkraefte are read last. Their position in the sequence does not affect the
                // other lists, since each table is read through its own getters.
                Schnittkraft_list.Add(temp);
            }
        }
    }
}
