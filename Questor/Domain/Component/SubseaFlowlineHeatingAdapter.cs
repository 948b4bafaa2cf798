/*
 * Presents a subsea flowline to the electrical heating code as an IHeatedFlowlineAdapter, reading
 * most values by name from the flowline's technical property set and converting each to the unit
 * in the member's name. Only production and test/service fluid lines count as heatable.
 * Availability also needs electrical heating selected on the flowline's adapter and the technology
 * implied by the insulation type to match the host's. Nothing is cached: each member reads the
 * flowline again when accessed.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.QuestorShared.PipelinesAndFlowlines.ElectricalHeating;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Adapter from Flowline to <see cref="IHeatedFlowlineAdapter"/>.
    /// </summary>
    internal class SubseaFlowlineHeatingAdapter : IHeatedFlowlineAdapter
    {
        /// <summary>
        /// The wrapped flowline; every member reads through it, so it must not be null when any
        /// member is used.
        /// </summary>
        private readonly SubseaFlowline Flowline;

        public SubseaFlowlineHeatingAdapter(SubseaFlowline flowline)
        {
            Flowline = flowline;
        }

        /// <summary>
        /// True for Production and TestService only; both Available and SelectedPreference rely on
        /// it.
        /// </summary>
        private bool FluidTypeSupportsHeating
        {
            get
            {
                switch (Flowline.FlowlineFluidType)
                {
                    case FlowlineFluidType.Production:
                    case FlowlineFluidType.TestService:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// The flowline must implement IQTechnicalEngine, or this cast throws InvalidCastException.
        /// </summary>
        private QProperties FlowlineProperties => ((IQTechnicalEngine)Flowline).Properties;
        bool IHeatedFlowlineAdapter.Available
        {
            get
            {
                // Heating not selected on the flowline's adapter rules out availability before
                // fluid or insulation is checked, so an unsupported insulation type cannot throw
                // here.
                if (!Flowline.Adapter.IsElectricalHeatingSelected)
                    return false;

                // Heating is available only when the technology implied by the insulation equals
                // the host's heating technology. With && TechnologyPreference is read only when
                // the fluid type supports heating.
                return FluidTypeSupportsHeating
                    && ((IHeatedFlowlineAdapter)this).TechnologyPreference == Flowline.HostSubseaHeatingTechnology;
            }
        }

        /// <summary>
        /// These four return the flowline's property entries by name rather than converted numbers,
        /// giving callers the QValue itself.
        /// </summary>
        QValue IHeatedFlowlineAdapter.SelectedProperty => FlowlineProperties["ElectricalHeatingSelected"];
        QValue IHeatedFlowlineAdapter.TechnologyProperty => FlowlineProperties["ElectricalHeatingTechnology"];
        QValue IHeatedFlowlineAdapter.OperationProperty => FlowlineProperties["ElectricalHeatingOperation"];
        QValue IHeatedFlowlineAdapter.TargetTemperatureProperty => FlowlineProperties["ElectricalHeatingTargetTemperature"];

        bool IHeatedFlowlineAdapter.SelectedPreference
        {
            get
            {
                // Non-heatable fluids return false here, so only Production and TestService reach
                // the switch below.
                if (!FluidTypeSupportsHeating)
                    return false;

                switch (Flowline.FlowlineFluidType)
                {
                    // Production lines default to heating selected, test/service lines to not
                    // selected.
                    case FlowlineFluidType.Production:
                        return true;
                    case FlowlineFluidType.TestService:
                        return false;
                    default:
                        throw new InvalidOperationException($"Fluid type does not support heating: {Flowline.FlowlineFluidType}");
                }
            }
        }

        HeatedFlowlineTechnology IHeatedFlowlineAdapter.TechnologyPreference
        {
            get
            {
                // The stored integer is cast straight to the enum, so a value with no matching
                // case falls through to the default branch and throws.
                var insulationType = (InsulationGeneralType)FlowlineProperties["InsulationGeneralType"].ToInt();
                // A single (wet insulated or bare) pipe is heated directly, the current running
                // in its wall; a pipe-in-pipe line is heat traced in its annulus. Any other type
                // throws InvalidOperationException.
                switch (insulationType)
                {
                    case InsulationGeneralType.None:
                    case InsulationGeneralType.WetPuFoam:
                        return HeatedFlowlineTechnology.DirectHeating;
                    case InsulationGeneralType.PipPuFoam:
                    case InsulationGeneralType.PipAerogel:
                    case InsulationGeneralType.PipItpIzoflex:
                        return HeatedFlowlineTechnology.HeatTracing;
                    default:
                        throw new InvalidOperationException($"Unsupported insulation type for electrical heating: {insulationType}");
                }
            }
        }

        /// <summary>
        /// Length is taken from the flowline itself, not from its property set.
        /// </summary>
        double IHeatedFlowlineAdapter.PipelineLength_km => Flowline.Length_km;
        double IHeatedFlowlineAdapter.PipelineNominalDiameter_in
            => FlowlineProperties["Diameter"].ToDouble(QUnitID.Length_Inches);
        bool IHeatedFlowlineAdapter.PipelineIsBuried => FlowlineProperties["IsBuried"].ToBoolean();
        double IHeatedFlowlineAdapter.PipelineInsulationHeatTransferCoefficient_Btu_per_hr_per_ft2F
            => FlowlineProperties["InsulationHeatTransferCoefficient"].ToDouble(
                    QUnitID.Heat_transfer_coefficient_Btu_per_hour_per_square_foot_per_degree_Fahrenheit);
        double IHeatedFlowlineAdapter.PipelineInletTemperature_degC => FlowlineProperties["PipelineTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
        double IHeatedFlowlineAdapter.PipelineInletPressure_bara => FlowlineProperties["PressureIn"].ToDouble(QUnitID.Pressure_Bars_absolute);
        /// <summary>
        /// Oil and water flows are both converted to barrels per day from the two named totals.
        /// </summary>
        double IHeatedFlowlineAdapter.PipelineOilFlowrate_bbl_per_day => FlowlineProperties["TotalHCLiquidFlow"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
        double IHeatedFlowlineAdapter.PipelineWaterFlowrate_bbl_per_day => FlowlineProperties["TotalWaterFlow"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
        /// <summary>
        /// Read in thousand scf per day and multiplied by 1000, so 2.5 becomes 2500.
        /// </summary>
        double IHeatedFlowlineAdapter.PipelineGasFlowrate_scf_per_day => FlowlineProperties["TotalGasFlow"].ToDouble(QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day) * 1000d;
        double IHeatedFlowlineAdapter.PipelineOilDensity_kg_per_m3 => FlowlineProperties["API"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre);
        /// <summary>
        /// Molecular weight is read without a unit conversion.
        /// </summary>
        double IHeatedFlowlineAdapter.PipelineGasMolecularWeight => FlowlineProperties["GasMW"].ToDouble();
        /// <summary>
        /// Wall thickness is converted to millimetres, unlike the diameter above, which is given in
        /// inches.
        /// </summary>
        double IHeatedFlowlineAdapter.PipelineWallThickness_mm
            => FlowlineProperties["WallThickness"].ToDouble(QUnitID.Length_Millimetres);
    }
}
