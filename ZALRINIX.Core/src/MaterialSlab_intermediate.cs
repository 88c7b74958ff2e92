namespace ZALRINIX
{
    /// <summary>
    /// Zwischendecken
    /// Unter Zwischendecke wird nach NORMEN eine tragende Decke verstanden, auf der ein 
    /// Fußbodenaufbau liegt.Für die Zwischendecke sind sowohl Lastfälle als auch Eigen-
    /// gewichtdes Deckenmaterials anzugeben. 
    /// Die von der zusammengesetzten Materialdefinition auf das Gebäude abgetragene Last
    /// setzt sich also zusammen aus der Summe der Eigengewichte von Boden und Decken-
    /// material sowie der Summe der Nutzlasten von Boden undDeckenmaterial.
    /// </summary>
    public class MaterialSlab_intermediate : MaterialSlab
    {
        public MaterialSlab_intermediate() { }
        public MaterialSlab_intermediate(int id) : base(id) { }
        public MaterialSlab_intermediate(int id, string name) : base(id, name) { }
        /// <summary>
        /// Passes every value straight to MaterialSlab; this class adds no fields of its own.
        /// </summary>
        public MaterialSlab_intermediate(int id, string name, int thickness, double selfWeight1, double selfWeight2, bool useSecondLL, double liveLoad1, double combiCoeff1, double liveLoad2, double combiCoeff2, double psi01, double psi02) : base(id, name, thickness, selfWeight1, selfWeight2, useSecondLL, liveLoad1, combiCoeff1, liveLoad2, combiCoeff2, psi01, psi02) { }
        /// <summary>
        /// Accepts any slab, so a roof slab copied through here loses its roof self-weight.
        /// </summary>
        public MaterialSlab_intermediate(MaterialSlab orig) : base(orig) { }

        /// <summary>
        /// Erstellt mit Hilfe einer Ableitung von MType eine neue Instanz und gleich diese zurück.
        /// </summary>
        /// <param name="id">Id die neuen Instanz.</param>
        /// <param name="name">Name die neuen Instanz.</param>
        /// <returns>Die neu erstellte Instanz eines Objektes mit Ableitung von MType.</returns>
        public override Material CreateNewInstance(int id, string name)
        {
            // Keeps the intermediate type while only id and name are set.
            return new MaterialSlab_intermediate(id, name);
        }

        /// <summary>
        /// Gibt den allgemeinen Kontrolltyp zum Editieren der jeweiligen MaterialSlab_intermediate-Objekte zurück.
        /// </summary>
        /// <returns></returns>
        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            // Same control and flag as the base slab, differing only in the type of the bound
            // instance.
            return new MaterialSlab_EditControl(this, usedNorm, false);
        }
    }
}
