using System;
using System.Collections.Generic;

namespace ZALRINIX
{
    #region Mauerwerk
    /// <summary>
    /// Mauerwerk aus der Datenbank
    /// </summary>
    public class MaterialCSM_SE : MaterialWall
    {
        /// <summary>
        /// InternalMaterialTypeId in table 'Material' of 'material.accdb'
        /// </summary>
        protected int _matTypeDB;
        /// <summary>
        /// InternalMaterialSubtypeId in table 'Masonry' of 'material.accdb'
        /// </summary>
        protected int _masTypeDB;
        /// <summary>
        /// Steinfestigkeit
        /// </summary>
        protected int _stonestrength;

        #region Constructor region

        /// <summary>
        /// Defaults: material id 1, masonry subtype -1 and stone strength 12. The parameterless
        /// path skips InitProperties.
        /// </summary>
        public MaterialCSM_SE()
        {
            _matTypeDB = 1;
            _masTypeDB = -1;
            _stonestrength = 12;
            _matPatternName = "Mauerwerk (Datenbank)";
        }

        public MaterialCSM_SE(int id) : base(id)
        {
            _matTypeDB = 1;
            _masTypeDB = -1;
            _stonestrength = 12;
            _matPatternName = "Mauerwerk (Datenbank)";
        }

        public MaterialCSM_SE(int id, string name) : base(id, name)
        {
            _matTypeDB = 1;
            _masTypeDB = -1;
            _stonestrength = 12;
            _matPatternName = "Mauerwerk (Datenbank)";
        }

        /// <summary>
        /// The width is set after base(id, name), which resets it to 0.
        /// </summary>
        public MaterialCSM_SE(int id, string name, int width, int dbMatId, int dbMasId, int stonestr)
            : base(id, name)
        {
            _width = width;
            _matTypeDB = dbMatId;
            _masTypeDB = dbMasId;
            _stonestrength = stonestr;
            _matPatternName = "Mauerwerk (Datenbank)";
        }

        public MaterialCSM_SE(MaterialCSM_SE orig)
            : base(orig)
        {
            if (orig != null)
            {
                this._matTypeDB = orig._matTypeDB;
                this._masTypeDB = orig._masTypeDB;
                this._stonestrength = orig._stonestrength;
            }
            else
            {
                this._matTypeDB = 1;
                this._masTypeDB = -1;
                this._stonestrength = 12;
            }
            // Set after the base copy, which resets the pattern name to "beliebig".
            _matPatternName = "Mauerwerk (Datenbank)";
        }

        /// <summary>
        /// A plain wall has no database ids, so the defaults are used; the width and properties
        /// come from the copy.
        /// </summary>
        public MaterialCSM_SE(MaterialWall orig)
            : base(orig)
        {
            _matTypeDB = 1;
            _masTypeDB = -1;
            _stonestrength = 12;
            _matPatternName = "Mauerwerk (Datenbank)";
        }

        #endregion

        /// <summary>
        /// Initialisiert alle Eigenschaften des Typs.
        /// </summary>
        protected override void InitProperties()
        {
            // The base properties must exist before this loop can change them.
            base.InitProperties();
            foreach (MTypeProperty prop in this._properties)
            {
                switch (prop.Name)
                {
                    case "Elastizitätsmodul":
                        prop.ShortName = "EM";
                        break;
                    case "Rohdichte":
                        // Density is locked for database masonry; the other properties stay
                        // editable.
                        prop.ReadOnly = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Gibt den allgemeinen Kontrolltyp zum Editieren der jeweiligen Objekte der Ableitungen von MaterialSlab zurück.
        /// </summary>
        /// <returns></returns>
        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialCSM_SE_EditControl(this, usedNorm);
        }

        /// <summary>
        /// Erstellt mit Hilfe einer Ableitung von MType eine neue Instanz und gleich diese zurück.
        /// </summary>
        /// <param name="id">Id die neuen Instanz.</param>
        /// <param name="name">Name die neuen Instanz.</param>
        /// <returns>Die neu erstellte Instanz eines Objektes mit Ableitung von MType.</returns>
        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialCSM_SE(id, name);
        }

        public override string InternalMaterialName
        {
            get 
            {
                // -1 means no database entry; then the generic name is used.
                if (this._matTypeDB != -1)
                {
                    try
                    {
                        // The whole Material table is loaded on every read of this property.
                        materialDataSet dataSet = new materialDataSet();
                        materialDataSetTableAdapters.MaterialTableAdapter materialTableAdapter = new materialDataSetTableAdapters.MaterialTableAdapter();
                        materialTableAdapter.Fill(dataSet.Material);
                        // An id not in the table gives a null row. The resulting exception, like
                        // any database error, is caught below and the generic name is returned.
                        materialDataSet.MaterialRow materialREntry = dataSet.Material.FindByMaterialId(this._matTypeDB);
                        // Row 1 carries no full description, so only the short name is returned
                        // for it.
                        if (materialREntry.MaterialId != 1)     // 1 == no description available
                            return string.Format("{0} {1}", materialREntry.MaterialBez, materialREntry.MaterialKurzBez);
                        else
                            return materialREntry.MaterialKurzBez;
                    }
                    catch (Exception)
                    {
                        return base.InternalMaterialName;
                    }
                }
                else
                    return base.InternalMaterialName;
            }
        }

        /// <summary>
        /// Liefert die ReportColumnParams für alle Informationen, die nicht in den gemeinsamen Spalten angezeigt werden .
        /// </summary>
        /// <returns></returns>
        public override List<ReportColumnParams> GetReportColumnParams()
        {
            // One column, which must match the single value returned by GetReportValues.
            List<ReportColumnParams> columnParams = new List<ReportColumnParams>(1);
            
            // Bezeichnung
            ReportColumnParams columnParam = new ReportColumnParams("SFK", string.Empty, "r", string.Empty, 160);
            columnParams.Add(columnParam);

            return columnParams;
        }

        /// <summary>
        /// Liefert die Werte seines Report-Zeilen, die nicht in den gemeinsamen Spalten angezeigt werden .
        /// </summary>
        /// <returns></returns>
        public override List<object> GetReportValues()
        {
            // Same position as the "SFK" column.
            List<object> valueList = new List<object>(new object[] {this.StoneStrength});

            return valueList;
        }

        #region Zugriffsmethoden
        public int MatTypeDB
        {
            get { return this._matTypeDB; }
            set { this._matTypeDB = value; }
        }

        public int MasTypeDB
        {
            get { return this._masTypeDB; }
            set { this._masTypeDB = value; }
        }

        public int StoneStrength
        {
            get { return this._stonestrength; }
            set { this._stonestrength = value; }
        }
        #endregion

    }
    #endregion
}
