using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// What an onshore drilling campaign drills: exploration or appraisal wells, or development
    /// wells by lift method. Stored as "ProductionWellType2"; the input sheet shows the pump type
    /// only for Pumped (3).
    /// </summary>
    public enum DrillingOnshoreProductionType
    {
        [EnumOptionText("Exploration")]
        Exploration = 0,

        [EnumOptionText("Appraisal")]
        Appraisal = 1,

        [EnumOptionText("Natural flow")]
        NaturalFlow = 2,

        [EnumOptionText("Pumped")]
        Pumped = 3,

        [EnumOptionText("Gas lift")]
        GasLift = 4
    }
}
