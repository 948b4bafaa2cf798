/*
 * Surface tension from specific gravity, through API gravity, a log-based value Tc, and a power
 * law in (Tc − 293.15)/Tc scaled by 0.001.
 */
using System;

namespace RalnoTo.Questor.Core.Technical
{
    public static class OilSurfaceTension
    {
        public static double Calculate(double oilSpecificGravity)
        {
            double api = Conversions.Densities.SpecificGravityToAPI(oilSpecificGravity);
            double pc = 5954 / (api - 8.8);
            double pc1 = Math.Log(pc);
            double Tc = (-303.88 + 210.58 * pc1) * (0.7 * oilSpecificGravity + 0.3);
            return 673.7 * System.Math.Pow((Tc - 293.15) / Tc, 1.232) / 13.2 * 0.001;
        }
    }
}
