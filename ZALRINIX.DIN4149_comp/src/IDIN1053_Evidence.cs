/*
 * Declares one bool-returning check for a building, floor, wall and load case.
 */
namespace ZALRINIX
{
    public interface IDIN1053_Evidence
    {
        bool CalcEvidence(BuildingDINcomp_base b, Floor f, Wall w, MeshResults.LoadCase lc);
    }
}
