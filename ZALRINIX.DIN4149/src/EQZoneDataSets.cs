/*
 * Collects the distinct values of one column from the place table in the eqzone.xml file. Each
 * small data set builds a one-column EQZone table with its own column name and type. On every
 * call, its adapter's fill methods read the whole file again and keep the rows whose leading place
 * columns equal the given state, district, township and boundary. Each value of the table's column
 * is added once, and the methods return the resulting row count.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// The place data base of EQZoneDialog: table EQZone (Land, Kreis_Name, Gemeinde_Name,
    /// Gemarkung_Name, EZON = earthquake zone, GUK = geologische Untergrundklasse) in
    /// files\eqzone.xml beside the exe. Each data set of the dialog holds the distinct values of
    /// one of its columns, filled by the EQZoneTableAdapter of its namespace.
    /// </summary>
    public class EQZonePlaceDataSet : DataSet
    {
        /// <summary>
        /// Resolved once, when the class is first used, from the folder of the running executable.
        /// </summary>
        public static readonly string DataFile = Application.StartupPath + "\\files\\eqzone.xml";

        public readonly EQZoneDataTable EQZone;

        /// <summary>
        /// The table is named EQZone to match the table name FillDistinct reads from the file, and
        /// the column name must be one of that table's columns.
        /// </summary>
        protected EQZonePlaceDataSet(string column, Type type)
        {
            this.EQZone = new EQZoneDataTable(column, type);
            this.Tables.Add(this.EQZone);
        }

        public class EQZoneDataTable : DataTable
        {
            public EQZoneDataTable(string column, Type type) : base("EQZone")
            {
                this.Columns.Add(column, type);
            }

            public int Count { get { return this.Rows.Count; } }

            public EQZoneRow AddEQZoneRow(string value)
            {
                return (EQZoneRow)this.Rows.Add(value);
            }

            /// <summary>
            /// These two overrides make the table create EQZoneRow instances, which the cast in
            /// AddEQZoneRow relies on.
            /// </summary>
            protected override Type GetRowType() { return typeof(EQZoneRow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new EQZoneRow(builder); }
        }

        public class EQZoneRow : DataRow
        {
            internal EQZoneRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Only the bedrockDataSet table has a GUK column.
            /// </summary>
            public string GUK { get { return (string)this["GUK"]; } }
        }
    }

    /// <summary>
    /// Each subclass fixes the single column of its table; EZON is typed int, the others string.
    /// </summary>
    public class stateDataSet : EQZonePlaceDataSet { public stateDataSet() : base("Land", typeof(string)) { } }
    public class districtDataSet : EQZonePlaceDataSet { public districtDataSet() : base("Kreis_Name", typeof(string)) { } }
    public class townshipDataSet : EQZonePlaceDataSet { public townshipDataSet() : base("Gemeinde_Name", typeof(string)) { } }
    public class boundaryDataSet : EQZonePlaceDataSet { public boundaryDataSet() : base("Gemarkung_Name", typeof(string)) { } }
    public class eqZoneDataSet : EQZonePlaceDataSet { public eqZoneDataSet() : base("EZON", typeof(int)) { } }
    public class bedrockDataSet : EQZonePlaceDataSet { public bedrockDataSet() : base("GUK", typeof(string)) { } }

    /// <summary>
    /// Fills a table with the distinct values of its column among the places that match the
    /// given state, district, township and boundary (as many of them as given).
    /// </summary>
    public class EQZonePlaceTableAdapter
    {
        /// <summary>
        /// The i-th place argument is compared with the i-th name here, so at most four place
        /// arguments can be given, in this order.
        /// </summary>
        private static readonly string[] placeColumns = { "Land", "Kreis_Name", "Gemeinde_Name", "Gemarkung_Name" };

        /// <summary>
        /// When false, new values are appended, and values already in the table also count as
        /// duplicates.
        /// </summary>
        public bool ClearBeforeFill = true;

        /// <summary>
        /// With no place arguments every row matches, so the table gets each distinct value of its
        /// column in the file.
        /// </summary>
        public int FillDistinct(EQZonePlaceDataSet.EQZoneDataTable dataTable, params string[] place)
        {
            if (this.ClearBeforeFill) dataTable.Clear();
            DataSet all = new DataSet();
            all.ReadXml(EQZonePlaceDataSet.DataFile);
            DataColumn column = dataTable.Columns[0];
            foreach (DataRow row in all.Tables["EQZone"].Rows)
            {
                bool match = true;
                for (int i = 0; i < place.Length; i++)
                {
                    // Values are compared as text, and &= keeps match false once any given column
                    // differs.
                    match &= row[placeColumns[i]].ToString() == place[i];
                }
                // Converting to the column type lets Equals find duplicates, since an int EZON
                // value never equals the same number held as a string.
                object value = Convert.ChangeType(row[column.ColumnName], column.DataType);
                foreach (DataRow known in dataTable.Rows)
                {
                    // Each row is checked against every row already in the table; for EZON values
                    // 1, 2, 1 in matching rows, the table ends with 1 and 2.
                    match &= !value.Equals(known[0]);
                }
                if (match)
                {
                    dataTable.Rows.Add(value);
                }
            }
            // The count includes rows kept from before when ClearBeforeFill is false.
            return dataTable.Count;
        }

        /// <summary>
        /// Example: on a districtDataSet table, FillByState(table, "X") lists the distinct
        /// Kreis_Name values of places whose Land is "X".
        /// </summary>
        public int FillByState(EQZonePlaceDataSet.EQZoneDataTable dataTable, string state)
        {
            return FillDistinct(dataTable, state);
        }

        public int FillByDistrict(EQZonePlaceDataSet.EQZoneDataTable dataTable, string state, string district)
        {
            return FillDistinct(dataTable, state, district);
        }

        public int FillByTownship(EQZonePlaceDataSet.EQZoneDataTable dataTable, string state, string district, string township)
        {
            return FillDistinct(dataTable, state, district, township);
        }

        public int FillByBoundary(EQZonePlaceDataSet.EQZoneDataTable dataTable, string state, string district, string township, string boundary)
        {
            return FillDistinct(dataTable, state, district, township, boundary);
        }
    }
}

namespace ZALRINIX.stateDataSetTableAdapters { public class EQZoneTableAdapter : EQZonePlaceTableAdapter { } }
namespace ZALRINIX.districtDataSetTableAdapters { public class EQZoneTableAdapter : EQZonePlaceTableAdapter { } }
namespace ZALRINIX.townshipDataSetTableAdapters { public class EQZoneTableAdapter : EQZonePlaceTableAdapter { } }
namespace ZALRINIX.boundaryDataSetTableAdapters { public class EQZoneTableAdapter : EQZonePlaceTableAdapter { } }
namespace ZALRINIX.eqZoneDataSetTableAdapters { public class EQZoneTableAdapter : EQZonePlaceTableAdapter { } }
namespace ZALRINIX.bedrockDataSetTableAdapters { public class EQZoneTableAdapter : EQZonePlaceTableAdapter { } }
