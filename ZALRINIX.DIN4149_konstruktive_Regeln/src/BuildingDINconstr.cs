namespace ZALRINIX
{
    /// <summary>
    /// The building of the norm "DIN 4149 - Vereinfachter Nachweis" (DIN4149_konstruktive_Regeln).
    /// </summary>
    public class BuildingDINconstr : BuildingDIN_base
    {
        public BuildingDINconstr() : base("DIN4149_konstruktive_Regeln")
        {
        }

        // This norm has no slab or roof types, so its check leaves them out.
        public override PlausibilityState SingleFPMode_isPlausible(ref string s) { return SingleFPMode_isPlausible(ref s, true); }
    }
}
