/*
 * Declares what a heated flowline component reads from its owner: whether heating is available,
 * the heating properties and preferences, and the pipeline's length, size, burial, insulation,
 * inlet conditions, flows and fluid properties.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.QuestorShared.PipelinesAndFlowlines.ElectricalHeating;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by SubseaFlowlineHeatingAdapter.
    /// </summary>
    public interface IHeatedFlowlineAdapter : ICompAdapter
    {
        bool Available { get; }
        /// <summary>
        /// Four members hand over QValue properties, while SelectedPreference and
        /// TechnologyPreference give plain values.
        /// </summary>
        QValue SelectedProperty { get; }
        QValue TechnologyProperty { get; }
        QValue OperationProperty { get; }
        QValue TargetTemperatureProperty { get; }
        bool SelectedPreference { get; }
        HeatedFlowlineTechnology TechnologyPreference { get; }
        /// <summary>
        /// Pipeline data come as plain doubles whose units are fixed by the member names, for
        /// example kilometres for length and inches for nominal diameter.
        /// </summary>
        double PipelineLength_km { get; }
        double PipelineNominalDiameter_in { get; }
        bool PipelineIsBuried { get; }
        double PipelineInsulationHeatTransferCoefficient_Btu_per_hr_per_ft2F { get; }
        double PipelineInletTemperature_degC { get; }
        double PipelineInletPressure_bara { get; }
        double PipelineOilFlowrate_bbl_per_day { get; }
        double PipelineWaterFlowrate_bbl_per_day { get; }
        double PipelineGasFlowrate_scf_per_day { get; }
        double PipelineOilDensity_kg_per_m3 { get; }
        double PipelineGasMolecularWeight { get; }
        double PipelineWallThickness_mm { get; }
    }
}
