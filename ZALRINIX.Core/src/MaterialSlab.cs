/*
 * Models a slab material that carries a thickness, two self-weight parts and up to two live loads
 * with their combination coefficients, plus two psi values, and exposes combined values for load
 * calculations. The derived SelfWeight, LiveLoad and CombinationCoefficient getters are computed
 * from the stored parts on every read, so only the parts are serialized. LiveLoad and
 * CombinationCoefficient switch on the second-live-load flag and are built so that their product
 * equals the coefficient-weighted sum of both loads. Constructors that take an id run the base
 * material setup, which fills the property list; the parameterless one leaves it empty.
 */
namespace ZALRINIX
{
    /// <summary>
    /// Grundtyp der Decken-Materialien, von dem Alle erbenden (entweder standardisiert oder unstandardisiert)
    /// </summary>
    public class MaterialSlab : Material
    {
        /// <summary>
        /// Breite der Decke die automatisch in Nord berechnet wird
        /// </summary>
        protected int _thickness;
        /// <summary>
        /// Eigengewicht
        /// </summary>
        protected double _selfWeight1;
        /// <summary>
        /// Second self-weight part; it is added to the first in SelfWeight.
        /// </summary>
        protected double _selfWeight2;
        /// <summary>
        /// Nutzlast
        /// </summary>
        protected double _liveLoad1;
        /// <summary>
        /// Kombinationsbeiwert
        /// </summary>
        protected double _combinationCoefficient1;
        /// <summary>
        /// Second live load and its coefficient, read by the derived getters only while
        /// _useSecondLiveLoad is true.
        /// </summary>
        protected double _liveLoad2;
        protected double _combinationCoefficient2;
        protected bool _useSecondLiveLoad;
        /// <summary>
        /// Psi values are held, copied and serialized, but LiveLoad and CombinationCoefficient do
        /// not use them.
        /// </summary>
        protected double _psi_0_1;
        protected double _psi_0_2;

        /// <summary>
        /// Erstellt eine neue Instanz zur Repräsentation einer Deckenplatte.
        /// </summary>
        public MaterialSlab()
        {
            // No id, name or property setup happens here, because the base parameterless
            // constructor does not fill the property list.
            _thickness = 0;
            _selfWeight1 = 0;
            _selfWeight2 = 0;
            _useSecondLiveLoad = false;
            _liveLoad1 = 0;
            _combinationCoefficient1 = 0;
            _liveLoad2 = 0;
            _combinationCoefficient2 = 0;
            _psi_0_1 = 0;
            _psi_0_2 = 0;
        }

        /// <summary>
        /// Erstellt eine neue Instanz zur Repräsentation einer Deckenplatte.
        /// </summary>
        /// <param name="id">Id der neuen WSM.</param>
        public MaterialSlab(int id) : base(id)
        {
            // Uses _id after the base constructor has clamped it, so an id of -3 gives the name
            // "Deckentyp 0".
            _name = string.Format("Deckentyp {0}", this._id);
            _thickness = 0;
            _useSecondLiveLoad = false;
            // The chained assignment evaluates from the right, so every listed field receives 0.
            _selfWeight1 = _selfWeight2 = _liveLoad1 = _combinationCoefficient1 = _liveLoad2 = _combinationCoefficient2 = 0;
            _psi_0_1 = _psi_0_2 = 0;
        }

        /// <summary>
        /// Erstellt eine neue Instanz zur Repräsentation einer Deckenplatte.
        /// </summary>
        /// <param name="id">Id der neuen WSM.</param>
        /// <param name="name">Name der neuen WSM.</param>
        public MaterialSlab(int id, string name) : base(id, name)
        {
            _thickness = 0;
            _useSecondLiveLoad = false;
            _selfWeight1 = _selfWeight2 = _liveLoad1 = _combinationCoefficient1 = _liveLoad2 = _combinationCoefficient2 = 0;
            _psi_0_1 = _psi_0_2 = 0;
        }

        /// <summary>
        /// Stores all load values as given, with no range checks; the flag decides whether the
        /// second pair counts in LiveLoad.
        /// </summary>
        public MaterialSlab(int id, string name, int thickness, double selfWeight1, double selfWeight2, bool useSecondLL, double liveLoad1, double combiCoeff1, double liveLoad2, double combiCoeff2, double psi01, double psi02) : base(id, name)
        {
            _thickness = thickness;
            _selfWeight1 = selfWeight1;
            _selfWeight2 = selfWeight2;
            _useSecondLiveLoad = useSecondLL;
            _liveLoad1 = liveLoad1;
            _combinationCoefficient1 = combiCoeff1;
            _liveLoad2 = liveLoad2;
            _combinationCoefficient2 = combiCoeff2;
            _psi_0_1 = psi01;
            _psi_0_2 = psi02;
        }

        /// <summary>
        /// Erstellt eine neue Instanz zur Repräsentation einer Deckenplatte.
        /// </summary>
        /// <param name="orig">Das original, welches kopiert wird.</param>
        public MaterialSlab(MaterialSlab orig)
            : base(orig)
        {
            // Id, name and a per-property copy of the list come from the base copy constructor;
            // only the slab fields are copied here.
            if (orig != null)
            {
                this._thickness = orig._thickness;
                this._selfWeight1 = orig._selfWeight1;
                this._selfWeight2 = orig._selfWeight2;
                this._useSecondLiveLoad = orig._useSecondLiveLoad;
                this._liveLoad1 = orig._liveLoad1;
                this._combinationCoefficient1 = orig._combinationCoefficient1;
                this._liveLoad2 = orig._liveLoad2;
                this._combinationCoefficient2 = orig._combinationCoefficient2;
                this._psi_0_1 = orig._psi_0_1;
                this._psi_0_2 = orig._psi_0_2;
            }
            else
            {
                // A null original leaves the same zero state as the parameterless constructor.
                this._thickness = 0;
                this._useSecondLiveLoad = false;
                this._selfWeight1 = _selfWeight2 = _liveLoad1 = _combinationCoefficient1 = _liveLoad2 = _combinationCoefficient2 = 0;
                this._psi_0_1 = this._psi_0_2 = 0;
            }
        }

        /// <summary>
        /// Erstellt mit Hilfe einer Ableitung von MType eine neue Instanz und gleich diese zurück.
        /// </summary>
        /// <param name="id">Id die neuen Instanz.</param>
        /// <param name="name">Name die neuen Instanz.</param>
        /// <returns>Die neu erstellte Instanz eines Objektes mit Ableitung von MType.</returns>
        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialSlab(id, name);
        }

        /// <summary>
        /// Gibt den allgemeinen Kontrolltyp zum Editieren der jeweiligen Objekte der Ableitungen von MaterialSlab zurück.
        /// </summary>
        /// <returns></returns>
        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            // Derived types that do not override this method get this slab editor too.
            return new MaterialSlab_EditControl(this, usedNorm, false);
        }

        #region Zugriffsmethoden

        public int Thickness
        {
            get { return this._thickness; }
            set { this._thickness = value; }
        }

        /// <summary>
        /// Computed as SelfWeight1 + SelfWeight2 and left out of XML; the roof subclass overrides
        /// it to add its own weight.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual double SelfWeight
        {
            get { return this._selfWeight1 + this._selfWeight2; }
        }

        /// <summary>
        /// Serialized under the element name "SelfWeight", so that element maps to the first part
        /// only, not to the sum.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName="SelfWeight")]
        public double SelfWeight1
        {
            get { return this._selfWeight1; }
            set { this._selfWeight1 = value; }
        }

        public double SelfWeight2
        {
            get { return this._selfWeight2; }
            set { this._selfWeight2 = value; }
        }

        public virtual bool UseSecondLiveLoad
        {
            get { return this._useSecondLiveLoad; }
            set { this._useSecondLiveLoad = value; }
        }

        /// <summary>
        /// Written to XML as "LiveLoad", a name the computed LiveLoad property leaves free because
        /// it is ignored.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "LiveLoad")]
        public double LiveLoad1
        {
            get { return this._liveLoad1; }
            set { this._liveLoad1 = value; }
        }

        /// <summary>
        /// Written to XML as "CombinationCoefficient", which the ignored computed property does not
        /// claim.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "CombinationCoefficient")]
        public double CombinationCoefficient1
        {
            get { return this._combinationCoefficient1; }
            set { this._combinationCoefficient1 = value; }
        }

        public double LiveLoad2
        {
            get { return this._liveLoad2; }
            set { this._liveLoad2 = value; }
        }

        public double CombinationCoefficient2
        {
            get { return this._combinationCoefficient2; }
            set { this._combinationCoefficient2 = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public double LiveLoad
        {
            get 
            {
                if (_useSecondLiveLoad)
                {
                    // Coefficient-weighted sum of both loads, e.g. 0.7 × 2.0 + 0.5 × 3.0 = 2.9.
                    double nenner = this._combinationCoefficient1 * this._liveLoad1 + this._combinationCoefficient2 * this._liveLoad2;
                    double zaeher = (this._combinationCoefficient1 + this._combinationCoefficient2) / 2;
                    // Dividing by the mean coefficient (0.6 in the example) gives about 4.833, so
                    // LiveLoad × CombinationCoefficient gives back the weighted sum 2.9. A zero
                    // mean returns 0 instead of dividing.
                    if (zaeher != 0)
                        return nenner / zaeher;
                    else
                        return 0;
                }
                else
                    return this._liveLoad1;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public double CombinationCoefficient
        {
            get 
            {
                // Same mean as the divisor in LiveLoad, e.g. (0.7 + 0.5) / 2 = 0.6; with one load
                // the first coefficient is returned unchanged.
                if (_useSecondLiveLoad)
                    return (this._combinationCoefficient1 + this._combinationCoefficient2) / 2;
                else
                    return this._combinationCoefficient1;
            }
        }

        /// <summary>
        /// Plain stored value with no validation; it does not feed the computed load properties.
        /// </summary>
        public double psi_0_1
        {
            get { return this._psi_0_1; }
            set { this._psi_0_1 = value; }
        }

        public double psi_0_2
        {
            get { return this._psi_0_2; }
            set { this._psi_0_2 = value; }
        }
        #endregion

    }
}
