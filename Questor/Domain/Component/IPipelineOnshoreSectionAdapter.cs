/*
 * Internal read-only inputs for an onshore pipeline section: pipe material, cladding and corrosion
 * allowance thicknesses in millimetres, and flags for cathodic protection, elevation and
 * insulation.
 */
using RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.Domain.Component
{
    internal interface IPipelineOnshoreSectionAdapter : ICompAdapter
    {
        Material PipelineMaterial { get; }

        double CladdingThicknessMm { get; }

        double CorrosionAllowanceMm { get; }

        bool IsCathodicProtectionRequired { get; }

        bool IsPipelineElevated { get; }

        bool IsInsulationRequired { get; }
    }
}
