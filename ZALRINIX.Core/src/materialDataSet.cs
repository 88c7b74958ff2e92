/*
 * Describes the masonry materials as a typed DataSet with one table and fills it from the XML file
 * named by DataFile, in the files folder under the program's start directory. MaterialTableAdapter
 * reads the whole file into a fresh set on each fill and copies over the rows whose Norm text
 * holds the given norm name. masonryDataSet reads its wall types from the same file.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// The masonry materials of the material data base (table Material), filled by
    /// materialDataSetTableAdapters.MaterialTableAdapter from files\material.xml beside the exe.
    /// MaterialId 1 is the user-defined material; Norm names the norm classes a row is offered to.
    /// </summary>
    public class materialDataSet : DataSet
    {
        /// <summary>
        /// Built from the start directory and not the current directory, and set once when the
        /// class is first used.
        /// </summary>
        public static readonly string DataFile = Application.StartupPath + "\\files\\material.xml";

        public readonly MaterialDataTable Material = new MaterialDataTable();

        public materialDataSet()
        {
            this.DataSetName = "materialDataSet";
            this.Tables.Add(this.Material);
        }

        public class MaterialDataTable : DataTable
        {
            public MaterialDataTable() : base("Material")
            {
                // MaterialId is the key for FindByMaterialId, which gives null for an unknown id;
                // MasonryDBTest takes null to mean the material is not offered for the norm.
                this.PrimaryKey = new DataColumn[] { this.Columns.Add("MaterialId", typeof(int)) };
                this.Columns.Add("MaterialKurzBez", typeof(string));
                this.Columns.Add("MaterialBez", typeof(string));
                this.Columns.Add("MörtelBez", typeof(string));
                this.Columns.Add("Rohdichteklasse", typeof(double));
                this.Columns.Add("Steindruckfestigkeitsklasse", typeof(int));
                this.Columns.Add("Steindruckfestigkeit", typeof(double));
                this.Columns.Add("Rohdichte", typeof(double));
                this.Columns.Add("MW-E-Modul", typeof(double));
                this.Columns.Add("Norm", typeof(string));
            }

            public MaterialRow FindByMaterialId(int materialId)
            {
                return (MaterialRow)this.Rows.Find(materialId);
            }

            /// <summary>
            /// This override and the next make the table create MaterialRow, so the cast in
            /// FindByMaterialId holds.
            /// </summary>
            protected override Type GetRowType() { return typeof(MaterialRow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new MaterialRow(builder); }
        }

        public class MaterialRow : DataRow
        {
            internal MaterialRow(DataRowBuilder builder) : base(builder) { }

            public int MaterialId { get { return (int)this["MaterialId"]; } }
            public string MaterialKurzBez { get { return (string)this["MaterialKurzBez"]; } }
            public string MaterialBez { get { return (string)this["MaterialBez"]; } }
            /// <summary>
            /// Each getter casts the stored value, so a DBNull cell throws; for Rohdichte and
            /// MW-E-Modul the Is...Null methods tell this beforehand.
            /// </summary>
            public int Steindruckfestigkeitsklasse { get { return (int)this["Steindruckfestigkeitsklasse"]; } }
            public double Rohdichte { get { return (double)this["Rohdichte"]; } }
            public double _MW_E_Modul { get { return (double)this["MW-E-Modul"]; } }
            public bool IsRohdichteNull() { return this.IsNull("Rohdichte"); }
            public bool Is_MW_E_ModulNull() { return this.IsNull("MW-E-Modul"); }
        }
    }
}

namespace ZALRINIX.materialDataSetTableAdapters
{
    public class MaterialTableAdapter
    {
        public bool ClearBeforeFill = true;

        public int Fill(materialDataSet.MaterialDataTable dataTable)
        {
            // "%" trims to the empty string, which every Norm text contains, so all rows are
            // filled.
            return this.FillByNorm(dataTable, "%");
        }

        /// <summary>
        /// Fills the rows whose Norm is LIKE norm, a pattern such as "%DIN4149_computational%".
        /// </summary>
        public int FillByNorm(materialDataSet.MaterialDataTable dataTable, string norm)
        {
            // With ClearBeforeFill false, the new rows add to the earlier ones, and the returned
            // count covers only this call.
            if (this.ClearBeforeFill) dataTable.Clear();
            materialDataSet all = new materialDataSet();
            all.ReadXml(materialDataSet.DataFile, XmlReadMode.IgnoreSchema);
            int count = 0;
            foreach (DataRow row in all.Material.Rows)
            {
                // Only the % signs at both ends are dropped, and the rest is a plain substring
                // test: "%DIN4149_computational%" matches a Norm text that holds
                // DIN4149_computational anywhere. A DBNull Norm gives an empty text, which only
                // the empty pattern matches.
                if (row["Norm"].ToString().Contains(norm.Trim('%')))
                {
                    dataTable.ImportRow(row);
                    count++;
                }
            }
            return count;
        }
    }
}
