using System.Collections.Generic;

namespace ZALRINIX
{
    /// <summary>
    /// Vereinfachtes Mauerwerk.
    /// </summary>
    public class MaterialSimpleMasonry : MaterialCommonMasonry
    {
        #region constructor region

        public MaterialSimpleMasonry() 
        { 
            // Each constructor sets this after the base constructor has set "Mauerwerk beliebig".
            _matPatternName = "Mauerwerk vereinfacht";
        }

        public MaterialSimpleMasonry(int id) : base(id) 
        { 
            _matPatternName = "Mauerwerk vereinfacht";
        }
        public MaterialSimpleMasonry(int id, string name) : base(id, name) 
        { 
            _matPatternName = "Mauerwerk vereinfacht";
        }

        public MaterialSimpleMasonry(int id, string name, string brickType, int stonestrength, string mortar, bool buttJointMortared) : base(id, name, brickType, stonestrength, mortar, buttJointMortared) 
        { 
            _matPatternName = "Mauerwerk vereinfacht";
        }

        public MaterialSimpleMasonry(MaterialWall orig) : base(orig) 
        { 
            _matPatternName = "Mauerwerk vereinfacht";
        }

        public MaterialSimpleMasonry(MaterialSimpleMasonry orig) : base(orig) 
        { 
            _matPatternName = "Mauerwerk vereinfacht";
        }

        #endregion

        protected override void InitProperties()
        {
            // All masonry properties are still created here; the loop below only hides them, so
            // their values stay in the list.
            base.InitProperties();
            foreach (MTypeProperty prop in this._properties)
            {
                switch (prop.Name)
                {
                    case "Elastizitätsmodul":
                        prop.ShortName = "EM";
                        break;
                    case "Druckfestigkeit":
                        // Hidden properties are kept; they are only not shown in table views.
                        prop.Visible = false;
                        break;
                    case "Abgem. Haftscherfestigkeit":
                        prop.Visible = false;
                        break;
                    case "Zugf. p. z. Lagerfuge":
                        prop.Visible = false;
                        break;
                    case "Sicherheitsbeiwert":
                        prop.Visible = false;
                        break;
                    case "Steinzugfestigkeit":
                        prop.Visible = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Gibt den allgemeinen Kontrolltyp zum Editieren der jeweiligen Mw-Objekte zurück.
        /// </summary>
        /// <returns></returns>
        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialSimpleMasonry_EditControl(this, usedNorm);
        }

        /// <summary>
        /// Erstellt mit Hilfe einer Ableitung von MType eine neue Instanz und gleich diese zurück.
        /// </summary>
        /// <param name="id">Id die neuen Instanz.</param>
        /// <param name="name">Name die neuen Instanz.</param>
        /// <returns>Die neu erstellte Instanz eines Objektes mit Ableitung von MType.</returns>
        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialSimpleMasonry(id, name);
        }

        public override string InternalMaterialName
        {
            // Returns the generic name instead of brick and mortar, unlike the common masonry.
            get { return "beliebig"; }
        }

        /// <summary>
        /// Liefert die ReportColumnParams für alle Informationen, die nicht in den gemeinsamen Spalten angezeigt werden .
        /// </summary>
        /// <returns></returns>
        public override List<ReportColumnParams> GetReportColumnParams()
        {
            // Reduced to the single strength column, so the report value list must also have one
            // entry.
            List<ReportColumnParams> columnParams = new List<ReportColumnParams>(1);
            
            // Bezeichnung
            ReportColumnParams columnParam = new ReportColumnParams("SFK", string.Empty, "r", string.Empty, 170);
            columnParams.Add(columnParam);

            return columnParams;
        }

        /// <summary>
        /// Liefert die Werte seines Report-Zeilen, die nicht in den gemeinsamen Spalten angezeigt werden .
        /// </summary>
        /// <returns></returns>
        public override List<object> GetReportValues()
        {
            // Only the strength is reported; the hidden properties are left out.
            List<object> valueList = new List<object>(new object[] { this.Stonestrength });

            return valueList;
        }
    }
}
