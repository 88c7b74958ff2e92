using DevExpress.Utils;

namespace ZALRINIX
{
    /// <summary>
    /// Eigenschaft eines TPyen.
    /// </summary>
    public class MTypeProperty
    {
        /// <summary>
        /// Name der Eigenschaft (z. B. "Breite", "Länge").
        /// </summary>
        private string _name;
        /// <summary>
        /// Wert der Eigenschaft (z. B. 340, 2000).
        /// </summary>
        private object _value;
        /// <summary>
        /// Maßeinheit der Eigenschaft (z. B. "mm", "m").
        /// </summary>
        private string _unit;
        /// <summary>
        /// Kurzer Name der Eigenschaft, wird im Tabllen für alle Spaltenüberschriften
        /// verwendet.
        /// </summary>
        private string _shortName;
        /// <summary>
        /// Datentyp des Wertes (z. B. "int", "double", "string").
        /// </summary>
        private string _valueTypeName;
        /// <summary>
        /// Ausrichtung des Inhalts in den Tabllenzelle dieser Spalte.
        /// </summary>
        private HorzAlignment _cellAlignment;
        /// <summary>
        /// Gibt an, ob das Attribut verändert werden kann.
        /// </summary>
        private bool _readOnly;
        /// <summary>
        /// Gibt an, ob das Attribut in einer Tabellenansicht sichtbar sein soll.
        /// </summary>
        private bool _visible;

        /// <summary>
        /// Erstellt eine neue Instanz zur Repräsentation eine Eigenschaft eines Datentyps.
        /// </summary>
        public MTypeProperty()
        {
            // Defaults for an empty property: no value, type name "object", editable and shown in
            // tables.
            this._name = string.Empty;
            this._value = null;
            this._unit = string.Empty;
            this._shortName = string.Empty;
            this._valueTypeName = "object";
            this._cellAlignment = HorzAlignment.Default;
            this._readOnly = false;
            this._visible = true;
        }

        /// <summary>
        /// Erstellt eine neue Instanz zur Repräsentation eine Eigenschaft eines Datentyps.
        /// </summary>
        /// <param name="name">Name der Eigenschaft.</param>
        /// <param name="value">Wert der Eigenschaft.</param>
        /// <param name="unit">Maßeinheit der Eigenschaft.</param>
        /// <param name="shortName">Kurzer Name der Eigenschaft.</param>
        /// <param name="valueTypeName">Typname des Wertes.</param>
        /// <param name="cellAlign">Ausrichtung innerhalb einer Tabellenzelle.</param>
        /// <param name="readOnly">True zum Blockieren der Eigenschaft.</param>
        public MTypeProperty(string name, object value, string unit, string shortName, string valueTypeName, HorzAlignment cellAlign, bool readOnly)
        {
            this._name = name;
            this._value = value;
            this._unit = unit;
            this._shortName = shortName;
            this._valueTypeName = valueTypeName;
            this._cellAlignment = cellAlign;
            this._readOnly = readOnly;
            // Visible is not a parameter here, so every property built this way starts out shown.
            this._visible = true;
        }

        /// <summary>
        /// Erstellt eine neue Instanz zur Repräsentation eine Eigenschaft eines Datentyps.
        /// </summary>
        /// <param name="orig">Eine Kopie einer Eigenschaft.</param>
        public MTypeProperty(MTypeProperty orig)
        {
            // A null original yields the same state as the parameterless constructor, not an
            // exception.
            if (orig != null)
            {
                this._name = orig._name;
                // Only the reference is copied, so a reference-type value is shared with the
                // original. Boxed numbers and strings cannot be changed in place, so sharing them
                // is harmless.
                this._value = orig._value;
                this._unit = orig._unit;
                this._shortName = orig._shortName;
                this._valueTypeName = orig._valueTypeName;
                this._cellAlignment = orig._cellAlignment;
                this._readOnly = orig._readOnly;
                this._visible = orig._visible;
            }
            else
            {
                this._name = string.Empty;
                this._value = null;
                this._unit = string.Empty;
                this._shortName = string.Empty;
                this._valueTypeName = "object";
                this._cellAlignment = HorzAlignment.Default;
                this._readOnly = false;
                this._visible = true;
            }
        }

        /// <summary>
        /// Name der Eigenschaft (z. B. "Breite", "Länge").
        /// </summary>
        public string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        /// <summary>
        /// Wert der Eigenschaft (z. B. 340, 2000.5).
        /// </summary>
        public object Value
        {
            get { return this._value; }
            set { this._value = value; }
        }

        /// <summary>
        /// Maßeinheit der Eigenschaft (z. B. "mm", "m").
        /// </summary>
        public string Unit
        {
            get { return this._unit; }
            set { this._unit = value; }
        }

        /// <summary>
        /// Kurzer Name der Eigenschaft, wird im Tabllen für alle Spaltenüberschriften
        /// verwendet.
        /// </summary>
        public string ShortName
        {
            get { return this._shortName; }
            set { this._shortName = value; }
        }

        /// <summary>
        /// Gesamter Name der Eigenschaft (z. B. "Breite b[mm]").
        /// </summary>
        public string Caption
        {
            get 
            {
                // A null short name is not equal to string.Empty, so it takes the first branch and
                // gives "Name  [unit]" with two spaces. Example: "Rohdichte", "ρ", "kg/m³" gives
                // "Rohdichte ρ [kg/m³]".
                if(this._shortName != string.Empty)
                    return string.Format("{0} {1} [{2}]", this._name, this._shortName, this._unit);
                else
                    return string.Format("{0} [{1}]", this._name, this._unit);
            }
        }

        /// <summary>
        /// Datentyp des Wertes (z. B. "int", "double", "string").
        /// </summary>
        public string ValueTypeName
        {
            get { return this._valueTypeName; }
            set { this._valueTypeName = value; }
        }

        /// <summary>
        /// Ausrichtung des Inhalts in den Tabllenzelle dieser Spalte.
        /// </summary>
        public HorzAlignment CellAlignment
        {
            get { return this._cellAlignment; }
            set { this._cellAlignment = value; }
        }

        /// <summary>
        /// Gibt an, ob das Attribut verändert werden kann.
        /// Wird der ReadOnly-Wert auf true gesetzt, so kann das Attribut in keinen 
        /// EditControls mehr verändert werden. Vorab erstellte EditControls
        /// können es auch noch verändern. Erstellen Sie dazu die EditControls neu 
        /// bzw. setzen Sie da ReadOnly manuell.
        /// </summary>
        public bool ReadOnly
        {
            get { return this._readOnly; }
            // Changing this does not reach edit controls that already exist; they keep the state
            // they read when they were built.
            set { this._readOnly = value; }
        }

        /// <summary>
        /// Gibt an, ob das Attribut in einer Tabellenansicht sichtbar sein soll.
        /// </summary>
        public bool Visible
        {
            get { return this._visible; }
            set { this._visible = value; }
        }
    }
}
