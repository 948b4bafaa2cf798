using System;

namespace RalnoTo.Questor.Domain.Component.Calculation
{
    /// <summary>
    /// Flags, so a calculation can request several databases together, for example
    /// GlobalTech|OnshoreCost gives 9.
    /// </summary>
    [Flags]
    public enum QValueCalculationDatabase
    {
        None = 0,
        GlobalTech = 1 << 0,
        OffshoreCost = 1 << 1,
        OffshoreTech = 1 << 2,
        OnshoreCost = 1 << 3,
        OnshoreTech = 1 << 4,
    }
}
