namespace ZALRINIX
{
    /// <summary>
    /// Controls of the slab tab that a norm may disable (Norm.getSlabControlsNotToEnable).
    /// </summary>
    public enum SlabControls
    {
        Hyperstatic, Steigerungsfaktor, Vollablastung, ROOF_LOAD_DISTR
    }
}
