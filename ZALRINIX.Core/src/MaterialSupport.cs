namespace ZALRINIX
{
    /// <summary>
    /// Stuetzenarten. 
    /// Genau wie beim Materialaenderungsformular sind hier fuer Materialtypenrechtecke, 
    /// -kreise, oder doppelte Rechtecke notwendig. 
    /// Bei Rechteckstuetzen sind Seitenlaengen und Material anzugeben. 
    /// Fuer Rundstuetzen ist Durchmesser und Stuetzenmaterial zu definieren.
    /// </summary>
    public class MaterialSupport : Material
    {
        /// <summary>
        /// Fläche beim Rechteck oder Durchmesser beim Kreis.
        /// </summary>
        protected double _area;

        /// <summary>
        /// Erstellt eine neue Instanz zur Repräsentation einer Stütze.
        /// </summary>
        public MaterialSupport()
        {
            // No InitProperties call on this path, so the property list stays empty.
            _area = 0;
        }

        /// <summary>
        /// Erstellt eine neue Instanz zur Repräsentation einer Stütze.
        /// </summary>
        /// <param name="id">Id der neuen SM.</param>
        public MaterialSupport(int id) : base(id)
        {
            _area = 0;
            // The generated name uses the clamped id, e.g. id 7 gives "Stützentyp 7".
            _name = string.Format("Stützentyp {0}", this._id);
        }

        /// <summary>
        /// Erstellt eine neue Instanz zur Repräsentation einer Stütze.
        /// </summary>
        /// <param name="id">Id der neuen SM.</param>
        /// <param name="name">Name der neuen SM.</param>
        public MaterialSupport(int id, string name) : base(id, name)
        {
            _area = 0;
        }

        /// <summary>
        /// Erstellt eine neue Instanz zur Repräsentation einer Stütze.
        /// </summary>
        /// <param name="id">Id die neuen SM.</param>
        /// <param name="area">Inhalt von _area.</param>
        public MaterialSupport(int id, double area) : base(id)
        {
            // The value is stored as given; it is never checked for zero or negative.
            _area = area;
            _name = string.Format("Stützentyp {0}", this._id);
        }

        /// <summary>
        /// Erstellt eine neue Instanz zur Repräsentation einer Stütze.
        /// </summary>
        /// <param name="orig">Das original, welches kopiert wird.</param>
        public MaterialSupport(MaterialSupport orig)
            : base(orig)
        {
            if (orig != null)
            {
                // The area or diameter is copied; the properties were already cloned by MType.
                this._area = orig._area;
            }
            else
                this._area = 0;
        }

        /// <summary>
        /// Erstellt mit Hilfe einer Ableitung von MType eine neue Instanz und gleich diese zurück.
        /// </summary>
        /// <param name="id">Id die neuen Instanz.</param>
        /// <param name="name">Name die neuen Instanz.</param>
        /// <returns>Die neu erstellte Instanz eines Objektes mit Ableitung von MType.</returns>
        public override Material CreateNewInstance(int id, string name)
        {
            // Returns a support with area 0 regardless of this instance's area.
            return new MaterialSupport(id, name);
        }

        /// <summary>
        /// Gibt den allgemeinen Kontrolltyp zum Editieren der jeweiligen SM-Objekte zurück.
        /// </summary>
        /// <returns></returns>
        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            // Each call builds a new control bound to this instance.
            return new MaterialSupport_EditControl(this, usedNorm);
        }

        #region Zugriffsmethoden

        /// <summary>
        /// Fläche beim Rechteck oder Durchmesser beim Kreis.
        /// </summary>
        public double Area
        {
            get { return this._area; }
            set { this._area = value; }
        }
        #endregion

    }
}
