/*
 * Flags enum of calculation databases with one bit each, so sets combine with OR; for example,
 * GlobalTech | OnshoreCost is 9.
 */
using System;

namespace RalnoTo.Questor.Domain.Component.Calculation
{
    [Flags]
    public enum QValueCalculationDatabase
    {
        None = 0,
        GlobalTech = 1 << 0,
        OffshoreCost = 1 << 1,
        OffshoreTech = 1 << 2,
        OnshoreCost = 1 << 3,
        OnshoreTech = 1 << 4,

        // Other names of the same databases.
        CostOnshore = OnshoreCost,
        /// <summary>
        /// Equal to OnshoreTech, as is Technical_StationCiv, so these names cannot be separate
        /// switch cases or dictionary keys.
        /// </summary>
        Technical_Onshore = OnshoreTech,
        Technical_StationCiv = OnshoreTech,
        SolarSource = OffshoreTech,
    }
}
