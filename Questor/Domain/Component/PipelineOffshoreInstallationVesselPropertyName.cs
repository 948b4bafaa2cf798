/*
 * Each constant is both the key of one vessel duration value and, through its attribute, the
 * source of its label, a real value type and the days duration category from which the value is
 * created.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The duration values of an offshore pipeline installation vessel, one per activity plus the
    /// transit/loadout, weather downtime, mob/demob and total. Each constant equals its own member
    /// name, the key the vessel reads and recalculates.
    /// </summary>
    public static class PipelineOffshoreInstallationVesselPropertyName
    {
        /// <summary>
        /// Every entry uses QUnitCategoryID.DurationDays, so each value is a duration that can be
        /// shown in any unit of that category.
        /// </summary>
        [QValueDefinition(PipelineLaying, "Pipeline laying duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        public const string PipelineLaying = nameof(PipelineLaying);
        [QValueDefinition(PipelineTieIns, "Pipeline tie-ins duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        public const string PipelineTieIns = nameof(PipelineTieIns);
        [QValueDefinition(PLET, "PLET installation duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        public const string PLET = nameof(PLET);
        [QValueDefinition(TestingCommissioning, "Testing & commissioning duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        public const string TestingCommissioning = nameof(TestingCommissioning);
        [QValueDefinition(Trenching, "Trenching duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        public const string Trenching = nameof(Trenching);
        [QValueDefinition(Surveying, "Surveying duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        public const string Surveying = nameof(Surveying);
        [QValueDefinition(Dredging, "Dredging duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        public const string Dredging = nameof(Dredging);
        [QValueDefinition(RockInstallation, "Rock installation duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        public const string RockInstallation = nameof(RockInstallation);
        [QValueDefinition(ShoreApproach, "Shore approach duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        public const string ShoreApproach = nameof(ShoreApproach);
        [QValueDefinition(TransitLoadout, "Transit loadout duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        public const string TransitLoadout = nameof(TransitLoadout);
        [QValueDefinition(WeatherDowntime, "Weather downtime duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        public const string WeatherDowntime = nameof(WeatherDowntime);
        [QValueDefinition(MobDemob, "Mobilization / demobilization duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        public const string MobDemob = nameof(MobDemob);
        [QValueDefinition(Total, "Total installation duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        public const string Total = nameof(Total);
    }
}
