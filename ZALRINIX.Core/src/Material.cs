using System;
using System.Collections.Generic;

namespace ZALRINIX
{
    /// <summary>
    /// Grundtyp der Materialien, von dem Alle erbenden (entweder standardisiert oder unstandardisiert).
    /// </summary>
    public class Material : MType, IEquatable<Material>, IComparable<Material>
    {
        /// <summary>
        /// Materialtyp-Name in der 'Material'-Datenbank
        /// </summary>
        protected string _matPatternName;

        /// <summary>
        /// Erstellt eine neue Instanz zur Repräsentation eines Materialtyps.
        /// </summary>
        public Material()
        {
            // This constructor does not call InitProperties, so the object has an empty property
            // list until someone fills it.
            _matPatternName = "beliebig";
        }

        /// <summary>
        /// Erstellt eine neue Instanz zur Repräsentation eines Materialtyps.
        /// </summary>
        /// <param name="id">Inhalt die id-Attribut.</param>
        public Material(int id)
        {
            // Same clamp as the Id setter: negative ids become 0.
            if(id >= 0)
                _id = id;
            else
                _id = 0;

            _name = string.Empty;
            _properties = new List<MTypeProperty>();
            _matPatternName = "beliebig";

            // This is a virtual call from a constructor. A derived override runs before the
            // derived constructor body, so an override must not depend on fields that body sets.
            this.InitProperties();
        }

        /// <summary>
        /// Erstellt eine neue Instanz zur Repräsentation eines Materialtyps.
        /// </summary>
        /// <param name="id">Inhalt das id-Attribut.</param>
        /// <param name="name">Inhalt das name-Attribut.</param>
        public Material(int id, string name)
        {
            if(id >= 0)
                _id = id;
            else
                _id = 0;

            _name = name;
            _properties = new List<MTypeProperty>();
            _matPatternName = "beliebig";
            
            // As above, the override of the most derived class runs here before that class's own
            // constructor body.
            this.InitProperties();
        }

        /// <summary>
        /// Erstellt eine neue Instanz zur Repräsentation eines Materialtyps.
        /// </summary>
        /// <param name="orig">Das original, welches kopiert wird.</param>
        public Material(Material orig)
            : base(orig)
        {
            // The pattern name is reset instead of copied; derived copy constructors assign their
            // own name afterwards.
            _matPatternName = "beliebig";
        }

        /// <summary>
        /// Name des Material-Musters in der 'Material'-Datenbank.
        /// </summary>
        public virtual string MaterialPatternName
        {
            get { return this._matPatternName; }
        }

        /// <summary>
        /// Hides rather than overrides, so which method runs depends on the static type; both
        /// compare ids only.
        /// </summary>
        public new bool Equals(Material other)
        {
            return base.Equals(other);
        }

        /// <summary>
        /// Vergleicht dieses Objekt mit einem anderen, wobei nur die IDs beider
        /// Objkekte betrachtet werden
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(Material other)
        {
            // Orders by id only and reads other.Id, so a null argument throws.
            return this.Id.CompareTo(other.Id);
        }

        /// <summary>
        /// Initialisiert alle Eigenschaften des Typs.
        /// </summary>
        protected virtual void InitProperties()
        {          
            // The property names are the keys used by the indexer and by the switches in derived
            // classes, so renaming one breaks those lookups.
            _properties.Add(new MTypeProperty("Elastizitätsmodul", 0.0, "N/mm²", string.Empty, "double", DevExpress.Utils.HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty("Querkontraktionszahl", 0.0, "-", "μ", "double", DevExpress.Utils.HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty("Rohdichte", 0.0, "kg/m³", "ρ", "double", DevExpress.Utils.HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty("Temperaturausdehnungskoeff.", 0.0, "-", "αT", "double", DevExpress.Utils.HorzAlignment.Far, false));
        }

        /// <summary>
        /// Gibt den allgemeinen Kontrolltyp zum Editieren der jeweiligen Material-Objekte zurück.
        /// </summary>
        /// <returns></returns>
        public virtual Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new Material_EditControl(this, usedNorm);
        }

        /// <summary>
        /// Erstellt mit Hilfe einer Ableitung von MType eine neue Instanz und gleich diese zurück.
        /// </summary>
        /// <param name="id">Id die neuen Instanz.</param>
        /// <param name="name">Name die neuen Instanz.</param>
        /// <returns>Die neu erstellte Instanz eines Objektes mit Ableitung von MType.</returns>
        public virtual Material CreateNewInstance(int id, string name)
        {
            // Derived classes override this so a new instance has the caller's runtime type;
            // without the override a plain Material is returned.
            return new Material(id, name);
        }

        /// <summary>
        /// Liefert die ReportColumnParams für alle Informationen, die nicht in den gemeinsamen Spalten angezeigt werden .
        /// </summary>
        /// <returns></returns>
        public virtual List<ReportColumnParams> GetReportColumnParams()
        {
            // Empty by default. Derived types must return column parameters in the same order and
            // count as GetReportValues.
            return new List<ReportColumnParams>();
        }

        /// <summary>
        /// Liefert die Werte seines Report-Zeilen, die nicht in den gemeinsamen Spalten angezeigt werden .
        /// </summary>
        /// <returns></returns>
        public virtual List<object> GetReportValues()
        {
            return new List<object>();
        }

        /// <summary>
        /// Liefert den Namen des Materials zur Identifizierung innerhalb der Programme.
        /// </summary>
        /// <returns>Either "beliebig", if the material was not taken from a specific material database, or a material-specific name.</returns>
        public virtual string InternalMaterialName
        {
            // Derived types override this with a database- or input-based name.
            get { return "beliebig"; }
        }
    }
}
