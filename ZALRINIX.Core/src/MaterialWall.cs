namespace ZALRINIX
{
    /// <summary>
    /// Grundtyp der Wand-Materialien, von dem Alle erbenden (entweder standardisiert oder unstandardisiert).
    /// </summary>
    public class MaterialWall : Material
    {
        /// <summary>
        /// Wandbereite.
        /// </summary>
        protected int _width;

        /// <summary>
        /// Erstellt eine neue Instanz zur Repräsentation eines Wand-Materials.
        /// </summary>
        public MaterialWall()
        {          
            // The parameterless chain never calls InitProperties, so such a wall has no
            // properties.
            _width = 0;
        }

        /// <summary>
        /// Erstellt eine neue Instanz zur Repräsentation eines Wand-Materials.
        /// </summary>
        /// <param name="id">Id der neuen WSM.</param>
        public MaterialWall(int id) : base(id)
        {         
            _width = 0;
            // Overwrites the empty name from the base class. It uses the already clamped id, so an
            // id of -3 gives "Wandtyp 0".
            _name = string.Format("Wandtyp {0}", this._id);
        }

        /// <summary>
        /// Erstellt eine neue Instanz zur Repräsentation eines Wand-Materials.
        /// </summary>
        /// <param name="id">Id der neuen WSM.</param>
        /// <param name="name">Name der neuen WSM.</param>
        public MaterialWall(int id, string name) : base(id, name)
        {
            // The name passed in is kept; only the int-id constructors generate one.
            _width = 0;
        }

        /// <summary>
        /// Erstellt eine neue Instanz zur Repräsentation eines Wand-Materials.
        /// </summary>
        /// <param name="id">Id die neuen WSM.</param>
        /// <param name="width">Inhalt von _width.</param>
        public MaterialWall(int id, int width) : base(id)
        {
            _width = width;
            _name = string.Format("Wandtyp {0}", this._id);
        }

        /// <summary>
        /// Erstellt eine neue Instanz zur Repräsentation eines Wand-Materials.
        /// </summary>
        /// <param name="orig">Das original, welches kopiert wird.</param>
        public MaterialWall(MaterialWall orig)
            : base(orig)
        {
            // Copies the width on top of the deep-copied base properties.
            if (orig != null)
            {
                this._width = orig._width;
            }
            else
                this._width = 0;
        }

        /// <summary>
        /// Erstellt mit Hilfe einer Ableitung von MType eine neue Instanz und gleich diese zurück.
        /// </summary>
        /// <param name="id">Id die neuen Instanz.</param>
        /// <param name="name">Name die neuen Instanz.</param>
        /// <returns>Die neu erstellte Instanz eines Objektes mit Ableitung von MType.</returns>
        public override Material CreateNewInstance(int id, string name)
        {
            // Passes the name through, so the object gets the base property set but width 0.
            return new MaterialWall(id, name);
        }

        /// <summary>
        /// Gibt den allgemeinen Kontrolltyp zum Editieren der jeweiligen WSM-Objekte zurück.
        /// </summary>
        /// <returns></returns>
        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialWall_EditControl(this, usedNorm);
        }

        #region Zugriffsmethoden

        /// <summary>
        /// Wandbereite.
        /// </summary>
        public int Width
        {
            get { return this._width; }
            set { this._width = value; }
        }
        #endregion

    }
}
