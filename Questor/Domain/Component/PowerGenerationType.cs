/*
 * Two power options numbered from 1, so the zero default matches no named member; EnumOptionText
 * gives each its option text.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    public enum PowerGenerationType
    {
        [EnumOptionText("Generation and distribution")]
        GenerationAndDistribution = 1,
        [EnumOptionText("Distribution only")]
        DistributionOnly = 2
    }
}
