using System;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The share of the produced (pipeline) gas that can be sold: what is left once the CO2 and H2S
    /// that the profile's gas holds are removed.
    /// </summary>
    public static class SalesGasFactor
    {
        public static double Calculate(ProductionProfile profile)
        {
            QProperties properties = profile.Properties;
            double co2Fraction = properties["CO2Content"].ToDouble(QUnitID.Gas_concentration_Percentage) / 100.0;
            double h2sFraction = properties["H2SContent"].ToDouble(QUnitID.Gas_concentration_Parts_per_million) / 1e6;
            return Math.Max(0.0, 1.0 - co2Fraction - h2sFraction);
        }
    }
}
