/*
 * Holds the thicknesses in which each masonry material is made, as a typed DataSet with one table,
 * and fills a table with the rows of one material from the material file. FillByMaterial reads the
 * whole file into a fresh set on each call and copies the matching rows over, so the target table
 * holds copies and not the rows read from the file.
 */
using System;
using System.Data;

namespace ZALRINIX
{
    /// <summary>
    /// The wall types of the material data base (table MWTypen: the thicknesses each material is
    /// made in), filled by masonryDataSetTableAdapters.MWTypenTableAdapter from the same file as
    /// materialDataSet.
    /// </summary>
    public class masonryDataSet : DataSet
    {
        public readonly MWTypenDataTable MWTypen = new MWTypenDataTable();

        public masonryDataSet()
        {
            this.DataSetName = "masonryDataSet";
            this.Tables.Add(this.MWTypen);
        }

        public class MWTypenDataTable : DataTable
        {
            public MWTypenDataTable() : base("MWTypen")
            {
                // MWId is the key that FindByMWId looks up; an unknown id gives null.
                this.PrimaryKey = new DataColumn[] { this.Columns.Add("MWId", typeof(int)) };
                this.Columns.Add("MaterialId", typeof(int));
                this.Columns.Add("Dicke", typeof(int));
            }

            public MWTypenRow FindByMWId(int mwId)
            {
                return (MWTypenRow)this.Rows.Find(mwId);
            }

            /// <summary>
            /// This override and the next make the table create MWTypenRow, so the casts in
            /// FindByMWId and in loops over Rows hold.
            /// </summary>
            protected override Type GetRowType() { return typeof(MWTypenRow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new MWTypenRow(builder); }
        }

        public class MWTypenRow : DataRow
        {
            internal MWTypenRow(DataRowBuilder builder) : base(builder) { }

            public int Dicke { get { return (int)this["Dicke"]; } }
        }
    }
}

namespace ZALRINIX.masonryDataSetTableAdapters
{
    public class MWTypenTableAdapter
    {
        public bool ClearBeforeFill = true;

        public int FillByMaterial(masonryDataSet.MWTypenDataTable dataTable, int materialId)
        {
            // With ClearBeforeFill false, the rows of earlier calls stay, and the returned count
            // covers only this call.
            if (this.ClearBeforeFill) dataTable.Clear();
            masonryDataSet all = new masonryDataSet();
            // IgnoreSchema loads only the data that fits the columns declared above.
            all.ReadXml(materialDataSet.DataFile, XmlReadMode.IgnoreSchema);
            int count = 0;
            foreach (DataRow row in all.MWTypen.Rows)
            {
                if (materialId == (int)row["MaterialId"])
                {
                    dataTable.ImportRow(row);
                    count++;
                }
            }
            return count;
        }
    }
}
