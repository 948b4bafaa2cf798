/*
 * Station subcomponent kinds with explicit, non-consecutive values, so reordering members leaves
 * their numbers unchanged.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public enum PipelineOnshoreStationSubComponentType
    {
        GasCompression = 21,
        ProductExport = 22,
        GenerationAndDistribution = 23,

        Power = 31,

        ControlAndCommunications = 41,

        Civils = 51,

        Utilities = 61,
    }
}
