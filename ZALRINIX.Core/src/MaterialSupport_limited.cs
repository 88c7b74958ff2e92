namespace ZALRINIX
{
    /// <summary>
    /// A support whose base material properties are all read-only.
    /// </summary>
    public class MaterialSupport_limited : MaterialSupport
    {
        public MaterialSupport_limited() { }
        public MaterialSupport_limited(int id) : base(id) { }
        public MaterialSupport_limited(int id, string name) : base(id, name) { }
        public MaterialSupport_limited(int id, double area) : base(id, area) { }
        /// <summary>
        /// Takes any MaterialSupport, so copying a plain support produces a limited one. The copy
        /// constructor does not call InitProperties, so the copied read-only flags stay as they
        /// were in the original.
        /// </summary>
        public MaterialSupport_limited(MaterialSupport orig) : base(orig) { }

        /// <summary>
        /// Erstellt mit Hilfe einer Ableitung von MType eine neue Instanz und gleich diese zurück.
        /// </summary>
        /// <param name="id">Id die neuen Instanz.</param>
        /// <param name="name">Name die neuen Instanz.</param>
        /// <returns>Die neu erstellte Instanz eines Objektes mit Ableitung von MType.</returns>
        public override Material CreateNewInstance(int id, string name)
        {
            // Keeps the limited type, so new instances are also read-only.
            return new MaterialSupport_limited(id, name);
        }

        protected override void InitProperties()
        {
            // The base properties must be added first; the loop only reaches properties that
            // already exist.
            base.InitProperties();
            foreach (MTypeProperty prop in _properties)
            {
                // Applies to every property present now. Properties added later by a subclass stay
                // editable unless that subclass locks them.
                prop.ReadOnly = true;
            }  
        }
    }
}
