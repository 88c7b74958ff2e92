using System;
using ZedGraph;

namespace ZALRINIX
{
    /// <summary>
    /// The elastic response spectrum of DIN 4149 (2005): Se(T) [m/s²] for T = 0 ... 4 s.
    /// </summary>
    public static class ElasticSpectrum
    {
        /// <summary>
        /// Se rises from ag·γI·S at T = 0 to the plateau ag·γI·S·η·2.5 between T_B and T_C, then
        /// falls with T_C / T and beyond T_D with T_C·T_D / T². η = √(10 / (5 + ξ[%])) ≥ 0.55.
        /// </summary>
        /// <param name="zone">earthquake zone 0..3</param>
        /// <param name="subSoil">Baugrundklasse A, B, C</param>
        /// <param name="bedrock">Untergrundklasse R, T, S</param>
        /// <param name="damping">viscous damping ξ, e.g. 0.05</param>
        /// <param name="signiCat">significance category 1..4</param>
        public static PointPairList giveSpectrum(int zone, char subSoil, char bedrock, double damping, int signiCat)
        {
            DIN4149_base.UGClass ug = DIN4149_base.GiveUGClass(subSoil, bedrock);

            double a = DIN4149_base.dinParams.eqFactors[zone] * DIN4149_base.dinParams.signiCatFactors[signiCat - 1].value1 * ug.S;
            double plateau = a * Math.Max(Math.Sqrt(10.0 / (5.0 + damping * 100.0)), 0.55) * 2.5;

            PointPairList spectrum = new PointPairList();
            // every 0.05 s, which meets all corner periods of DIN 4149
            for (int i = 0; i <= 80; i++)
            {
                double t = i / 20.0;
                if (t <= ug.Tb)
                {
                    spectrum.Add(t, a + t / ug.Tb * (plateau - a));
                }
                else if (t <= ug.Tc)
                {
                    spectrum.Add(t, plateau);
                }
                else if (t <= ug.Td)
                {
                    spectrum.Add(t, plateau * ug.Tc / t);
                }
                else
                {
                    spectrum.Add(t, plateau * ug.Tc * ug.Td / (t * t));
                }
            }
            return spectrum;
        }
    }
}
