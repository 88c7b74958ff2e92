/*
 * Building variant for the computational check that passes its identifier to the base constructor
 * and rejects multi-floor mode.
 */
namespace ZALRINIX
{
    /// <summary>
    /// Erstmal nur Einstockwerksmodus...
    /// </summary>
    public class BuildingDINcomp : BuildingDINcomp_base
    {

        public BuildingDINcomp()
        :
        base("DIN4149_computational")
        {}


        public override PlausibilityState MultiFPMode_isPlausible(ref string s)
        {
            s = "Diese Nachweisart ist nur für den Einstockwerksmodus erlaubt!";
            // Always returned, whatever the input; the message set through ref explains the
            // rejection.
            return PlausibilityState.CriticalFlaw;
        }

    }
}
