using System.Collections.Generic;

namespace ZALRINIX
{
    /// <summary>
    /// Mauerwerk
    /// Mauerwerk wird durch Steine, Mörtel und Aufbereitung des Untergrunds 
    /// definiert.Alle diese Materialien müssen vorher angelegt werden. Es 
    /// wird verlangt einen Stein, den Mörtel, die statisch verwendbaren 
    /// Stoßfugen (Mörtel oder keine Mörtel) und den Untergrund (Mauerwerk 
    /// oder Beton) anzugeben. 
    /// NORM: 
    /// Die Werte werden nach der derzeitigen Norm angerechnet. Bei fehlenden
    /// Kombinationen sind andere Werte angebbar. Mit z.B. Gs oder Größen der 
    /// Violine-Verguss wird die Festigkeit nach der neuen EUROCODE 6 berechnet.
    /// </summary>
    public class MaterialCommonMasonry : MaterialWall
    {
        /// <summary>
        /// Ziegelbezeichnung
        /// </summary>
        private string _brickType;
        /// <summary>
        /// Steinfestigkeit
        /// </summary>
        protected int _stonestrength;
        /// <summary>
        /// Bezeichnung des Mörtels
        /// </summary>
        private string _mortar;
        /// <summary>
        /// Gibt an, ob ist die Stoßfuge vermörtelt ist
        /// </summary>
        protected bool _buttJointMortared;
        
        #region constructor region

        public MaterialCommonMasonry()
        {
            _brickType = string.Empty;
            _stonestrength = 0;
            _mortar = string.Empty;
            _buttJointMortared = false;
            _matPatternName = "Mauerwerk beliebig";
        }

        public MaterialCommonMasonry(int id) : base(id)
        {
            _brickType = string.Empty;
            _stonestrength = 0;
            _mortar = string.Empty;
            _buttJointMortared = false;
            _matPatternName = "Mauerwerk beliebig";
        }

        public MaterialCommonMasonry(int id, string name) : base(id, name)
        {
            _brickType = string.Empty;
            _stonestrength = 0;
            _mortar = string.Empty;
            _buttJointMortared = false;
            _matPatternName = "Mauerwerk beliebig";
        }

        public MaterialCommonMasonry(int id, string name, string brickType, int stonestrength, string mortar, bool buttJointMortared) : base(id, name)
        {
            _brickType = brickType;
            _stonestrength = stonestrength;
            _mortar = mortar;
            _buttJointMortared = buttJointMortared;
            _matPatternName = "Mauerwerk beliebig";
        }

        public MaterialCommonMasonry(MaterialWall orig)
            : base(orig)
        {
            // A plain wall has no masonry data, so brick, mortar and strength start empty or at 0.
            _brickType = string.Empty;
            _stonestrength = 0;
            _mortar = string.Empty;
            _buttJointMortared = false;
            _matPatternName = "Mauerwerk beliebig";
        }

        public MaterialCommonMasonry(MaterialCommonMasonry orig)
            : base(orig)
        {
            if (orig != null)
            {
                this._brickType = orig._brickType;
                this._stonestrength = orig._stonestrength;
                this._mortar = orig._mortar;
                this._buttJointMortared = orig._buttJointMortared;
            }
            else
            {
                this._brickType = string.Empty;
                this._stonestrength = 0;
                this._mortar = string.Empty;
                this._buttJointMortared = false;
            }
            // Set after the base copy, which resets the pattern name to "beliebig".
            _matPatternName = "Mauerwerk beliebig";
        }

        #endregion

        protected override void InitProperties()
        {
            // The base material properties are added first. The masonry properties below are then
            // appended, so the four base ones come first in the list.
            base.InitProperties();
            foreach (MTypeProperty prop in this._properties)
            {
                switch (prop.Name)
                {
                    case "Elastizitätsmodul":
                        prop.ShortName = "EM";
                        break;
                }
            }

            // These names are read by the indexer in GetReportValues, so both places must use the
            // same spelling.
            _properties.Add(new MTypeProperty("Druckfestigkeit", 0.0, "N/mm²", "fk", "double", DevExpress.Utils.HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty("Abgem. Haftscherfestigkeit", 0.0, "N/mm²", "fvk0", "double", DevExpress.Utils.HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty("Zugf. p. z. Lagerfuge", 0.0, "N/mm²", "max fx2", "double", DevExpress.Utils.HorzAlignment.Far, false));
            // The safety factor starts at 1.2 and is read-only. It still shows in the report
            // through the indexer.
            _properties.Add(new MTypeProperty("Sicherheitsbeiwert", 1.2, "-", "γM", "double", DevExpress.Utils.HorzAlignment.Far, true));
            _properties.Add(new MTypeProperty("Steinzugfestigkeit", 0.0, "N/mm²", "fbz", "double", DevExpress.Utils.HorzAlignment.Far, false));
        }

        /// <summary>
        /// Gibt den allgemeinen Kontrolltyp zum Editieren der jeweiligen Mw-Objekte zurück.
        /// </summary>
        /// <returns></returns>
        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialCommonMasonry_EditControl(this, usedNorm);
        }

        /// <summary>
        /// Erstellt mit Hilfe einer Ableitung von MType eine neue Instanz und gleich diese zurück.
        /// </summary>
        /// <param name="id">Id die neuen Instanz.</param>
        /// <param name="name">Name die neuen Instanz.</param>
        /// <returns>Die neu erstellte Instanz eines Objektes mit Ableitung von MType.</returns>
        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialCommonMasonry(id, name);
        }

        public override string InternalMaterialName
        {
            // Example: brick "HLz" with mortar "NM IIa" gives "HLz NM IIa". Empty values leave a
            // single space.
            get { return string.Format("{0} {1}", this.BrickType, this.Mortar); }
        }

        /// <summary>
        /// Liefert die ReportColumnParams für alle Informationen, die nicht in den gemeinsamen Spalten angezeigt werden .
        /// </summary>
        /// <returns></returns>
        public override List<ReportColumnParams> GetReportColumnParams()
        {
            // Six columns, whose order must match the six values in GetReportValues.
            List<ReportColumnParams> columnParams = new List<ReportColumnParams>(6);
            
            // Bezeichnung
            ReportColumnParams columnParam = new ReportColumnParams("SFK", string.Empty, "r", string.Empty, 170);
            columnParams.Add(columnParam);
            // mortar joints
            columnParam = new ReportColumnParams("Stoßfugen vermörtelt", string.Empty, "c", string.Empty, 408);
            columnParams.Add(columnParam);
            // fk
            columnParam = new ReportColumnParams("f{_k_}", "[N/mm²]", "r", string.Empty, 220);
            columnParams.Add(columnParam);
            // fvk0
            columnParam = new ReportColumnParams("f{_vk0_}", "[N/mm²]", "r", string.Empty, 200);
            columnParams.Add(columnParam);
            // fbz
            columnParam = new ReportColumnParams("f{_bz_}", "[N/mm²]", "r", string.Empty, 210);
            columnParams.Add(columnParam);
            // GammaM
            columnParam = new ReportColumnParams("γ{_M_}", "[-]", "r", string.Empty, 211);
            columnParams.Add(columnParam);

            return columnParams;
        }

        /// <summary>
        /// Liefert die Werte seines Report-Zeilen, die nicht in den gemeinsamen Spalten angezeigt werden .
        /// </summary>
        /// <returns></returns>
        public override List<object> GetReportValues()
        {
            // Order: strength, joints, fk, fvk0, fbz, γM. "Zugf. p. z. Lagerfuge" is left out of
            // the report. A property missing from the list gives a null cell.
            List<object> valueList = new List<object>(new object[] { this.Stonestrength, this.ButtJointMortared ? "Ja":"Nein", this["Druckfestigkeit"], this["Abgem. Haftscherfestigkeit"], this["Steinzugfestigkeit"], this["Sicherheitsbeiwert"] });

            return valueList;
        }

        #region Zugriffsmethoden

        /// <summary>
        /// Ziegelbezeichnung.
        /// </summary>
        public virtual string BrickType
        {
            get { return this._brickType; }
            set { this._brickType = value; }
        }

        /// <summary>
        /// Steinfestigkeit.
        /// </summary>
        public int Stonestrength
        {
            get { return this._stonestrength; }
            set { this._stonestrength = value; }
        }

        /// <summary>
        /// Gibt an, ob die Stoßfuge vermörtelt ist_
        /// </summary>
        public bool ButtJointMortared
        {
            get { return this._buttJointMortared; }
            set { this._buttJointMortared = value; }
        }
      
        /// <summary>
        /// Bezeichnung des Mörtels.
        /// </summary>
        public virtual string Mortar
        {
            get { return this._mortar; }
            set { this._mortar = value; }
        }
        #endregion
    }
}
