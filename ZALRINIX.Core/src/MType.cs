using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZALRINIX
{
    /// <summary>
    /// Grundklasse aller allgemeinen Typen.
    /// </summary>
    public abstract class MType : IEquatable<MType>
    {
        /// <summary>
        /// Eindeutige Id der MType.
        /// </summary>
        protected int _id;
        /// <summary>
        /// Name des Typs zu Benutzerzwecken.
        /// </summary>
        protected string _name;
        /// <summary>
        /// Liste mit eigentlichen Informationen des Typs.
        /// </summary>
        protected List<MTypeProperty> _properties; 
        /// <summary>
        /// Gibt an, ob der Typ ein standardmäßig gelieferter ist.
        /// </summary>
        protected bool _isStandard;

        /// <summary>
        /// Erstellt eine neue Instanz zur Repräsentation eines allgemeinen Typs.
        /// </summary>
        public MType()
        {
            _id = 0;
            _name = string.Empty;
            _properties = new List<MTypeProperty>();
            _isStandard = false;
        }

        /// <summary>
        /// Erstellt eine neue Instanz zur Repräsentation eines allgemeinen Typs.
        /// </summary>
        /// <param name="orig">Das Original, welches kopiert wird.</param>
        public MType(MType orig)
        {
            // The list is created before the null check, so even a copy of null has a usable,
            // empty property list.
            this._properties = new List<MTypeProperty>();

            if (orig != null)
            {
                this._id = orig._id;
                this._name = orig._name;
                if (orig._properties != null)
                {
                    // Each property is cloned, so editing the copy's properties leaves the
                    // original unchanged.
                    foreach (MTypeProperty prop in orig._properties)
                    {
                        this._properties.Add(new MTypeProperty(prop));
                    }
                }
                this._isStandard = orig._isStandard;
            }
            else
            {
                _id = 0;
                _name = string.Empty;
                _isStandard = false;
            }
        }

        /// <summary>
        /// Vergleicht, ob zwei MTypes gleich sind.
        /// </summary>
        /// <param name="other">Das Type mit dem verglichen werden soll.</param>
        /// <returns></returns>
        public bool Equals(MType other)
        {
            if (other != null)
            {
                // Identity is the id alone: two types with the same id are equal even if their
                // names or property values differ.
                if (this._id == other._id)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Eindeutige Id der MType.
        /// </summary>
        public int Id
        {
            get { return this._id; }
            // Negative ids are clamped to 0, so 0 also stands for "no valid id given".
            set { if(value >= 0)
                    this._id = value;
                else
                    this._id = 0;
            }
        }

        /// <summary>
        /// Name des Typs zu Benutzerzwecken.
        /// </summary>
        public string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        /// <summary>
        /// Liste mit eigentlichen Informationen des Typs.
        /// </summary>
        public List<MTypeProperty> Properties
        {
            get { return this._properties; }
        }

        /// <summary>
        /// Indexer für das Ändern eine Wertes der Typ-Eigenschaft mit dem Namen propName.
        /// </summary>
        /// <param name="propName">Name der Typ-Eigenschaft.</param>
        /// <returns></returns>
        public object this[string propName]
        {
            get 
            {
                // Returns the value of the first property with that name, or null when there is no
                // such property or the name is null.
                foreach(MTypeProperty prop in this._properties)
                {
                    if(propName == prop.Name)
                        return prop.Value;
                }
                return null;
            }
            set
            {
                // Every property with a matching name is set, and an unknown name is ignored
                // without an error.
                foreach(MTypeProperty prop in this._properties)
                {
                    if(prop.Name == propName)
                        prop.Value = value;
                }
            }
        }

        /// <summary>
        /// Gibt an, ob der Typ ein standardmäßig gelieferter ist.
        /// </summary>
        [XmlIgnore]
        public bool IsStandard
        {
            get { return this._isStandard; }
            set { this._isStandard = value; }
        }

        /// <summary>
        /// Gibt den allgemeinen Kontrolltyp zum Editieren des Typs zurück.
        /// Instanzen anderer TSchichten können den EditControl verändern.
        /// </summary>
        /// <returns></returns>
        public virtual MTypeEditControlBase GetEditControl()
        {
            return new MTypeEditControlBase(this);
        }

        /// <summary>
        /// Name der MType.
        /// </summary>
        /// <returns>Der Name eno der MType.</returns>
        public override string ToString()
        {
            return this._name;
        }
    }
}
