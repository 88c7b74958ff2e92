namespace ZALRINIX
{
    /// <summary>
    /// Flachdecken
    /// Die Flachdachdeckenplatte ist ein einagiges Material. Es enthält also alle für die 
    /// Flachdecke nötigen Rechenwerte. Auf das Gesamtgebäude wirken auch hier also Eigen-
    /// gewichte und Nutzlasten.Das Abtragen der Lastenfinden ausschließlich senkrecht zur 
    /// Ebene statt. Bei einem Flachdach werden keine Windlasten weitergeleitet.
    /// NORM:
    /// Auf der damit angelegten Platte kann eine Dachneigung von 0° bis 30° angegeben werden.
    /// Bis 5° werden keine Windlastansteige auf die Wände abgegeben, da diese in der Nähe der 
    /// Dachkanten nicht berücksichtig werden. Ab 5° ist die Mindestnutzlast von 175kg/m². 
    /// </summary>
    public class MaterialSlab_roof : MaterialSlab
    {
        /// <summary>
        /// Eigengewicht auf das Dach
        /// </summary>
        protected double _roofSelfWeight;

        #region Constructor region

        /// <summary>
        /// Erstellt eine neue Instanz zur Repräsentation einer Dachplatte.
        /// </summary>
        public MaterialSlab_roof()
        {
            // Roof self-weight is added on top of the two slab self-weight shares.
            _roofSelfWeight = 0;
        }

        /// <summary>
        /// Erstellt eine neue Instanz zur Repräsentation einer Dachplatte.
        /// </summary>
        /// <param name="id">Id der neuen Wsm.</param>
        public MaterialSlab_roof(int id) : base(id)
        {
            // Replaces the name generated for slabs, e.g. id 3 gives "Dachtyp 3" instead of
            // "Deckentyp 3".
            _name = string.Format("Dachtyp {0}", this._id);
            _roofSelfWeight = 0;
        }

        /// <summary>
        /// Erstellt eine neue Instanz zur Repräsentation einer Dachplatte.
        /// </summary>
        /// <param name="id">Id der neuen Wsm.</param>
        /// <param name="name">Name der neuen Wsm.</param>
        public MaterialSlab_roof(int id, string name) : base(id, name)
        {
            _roofSelfWeight = 0;
        }

        public MaterialSlab_roof(int id, string name, int thickness, double selfWeight1, double selfWeight2, bool useSecondLL, double liveLoad1, double combiCoeff1, double liveLoad2, double combiCoeff2, double psi01, double psi02, double roofSelfWeight) : base(id, name, thickness, selfWeight1, selfWeight2, useSecondLL, liveLoad1, combiCoeff1, liveLoad2, combiCoeff2, psi01, psi02)
        {
            // The third self-weight part; SelfWeight returns slab part 1 + part 2 + this value.
            _roofSelfWeight = roofSelfWeight;
        }

        /// <summary>
        /// Erstellt eine neue Instanz zur Repräsentation einer Dachplatte.
        /// </summary>
        /// <param name="orig">Das original, welches kopiert wird.</param>
        public MaterialSlab_roof(MaterialSlab_roof orig)
            : base(orig)
        {
            // Needed on top of the slab copy, or the roof self-weight would be lost.
            if (orig != null)
            {
                this._roofSelfWeight = orig._roofSelfWeight;
            }
            else
                this._roofSelfWeight = 0;
        }

        /// <summary>
        /// Erstellt eine neue Instanz zur Repräsentation einer Dachplatte.
        /// </summary>
        /// <param name="orig">Das original, welches kopiert wird.</param>
        public MaterialSlab_roof(MaterialSlab orig)
            : base(orig)
        {
        }

        #endregion

        /// <summary>
        /// Erstellt mit Hilfe einer Ableitung von MType eine neue Instanz und gleich diese zurück.
        /// </summary>
        /// <param name="id">Id die neuen Instanz.</param>
        /// <param name="name">Name die neuen Instanz.</param>
        /// <returns>Die neu erstellte Instanz eines Objektes mit Ableitung von MType.</returns>
        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialSlab_roof(id, name);
        }

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            // Uses its own roof control rather than the slab control.
            return new MaterialRoof_EditControl(this, usedNorm);
        }

        [System.Xml.Serialization.XmlIgnore]
        public override double SelfWeight
        {
            // Example: 2.0 + 1.5 from the slab plus 0.5 for the roof gives 4.5. Not serialized;
            // stored in RoofSelfWeight and the slab shares.
            get { return base.SelfWeight + this._roofSelfWeight; }
        }

        /// <summary>
        /// Eigengewicht auf das Dach
        /// </summary>
        public double RoofSelfWeight
        {
            get { return this._roofSelfWeight; }
            set { this._roofSelfWeight = value; }
        }
    }
}
