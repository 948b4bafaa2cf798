using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.QuestorShared.PipelinesAndFlowlines.ElectricalHeating;
using static RalnoTo.Questor.QuestorShared.InsulationHandler;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The sizing of a subsea flowline (diameter, walls and pressures from its service's flows),
    /// its insulation, carrier pipe, outlet temperature and electrical heating.
    /// </summary>
    public partial class SubseaFlowline
    {
        /// <summary>
        /// Smallest bore a pig passes through a subsea pigging loop.
        /// </summary>
        private const double MinimumPiggableDiameterIn = 6.0;

        /// <summary>
        /// Specific heat capacities (J/kg K) of the phases a line carries, for the heat lost along it.
        /// </summary>
        private const double OilSpecificHeatJPerKgK = 2000.0;
        private const double WaterSpecificHeatJPerKgK = 4180.0;
        private const double GasSpecificHeatJPerKgK = 2200.0;

        /// <summary>
        /// Gets or sets whether the inlet temperature goes back to its default (the wellhead
        /// temperature, or the cold injection temperature) at the next sizing. A daisy chain clears
        /// it before it sets the mixed temperature of the flows meeting at the line's inlet.
        /// </summary>
        public bool ResetTemperature { get; set; } = true;

        /// <summary>
        /// Gets the carrier pipe of a pipe-in-pipe insulated line, null for any other insulation.
        /// </summary>
        internal CarrierPipeAndPackingDimensions CarrierPipeAndPackingDimensions { get; private set; }

        /// <summary>
        /// Gets or sets the bore of the production line a test service line forms a pigging loop
        /// with (0 for none): the test service line is sized no smaller.
        /// </summary>
        internal double PiggingLoopDiameterIn { get; set; }

        public double OutletTemperature_degC => _qPropTE[PropertyName.OutletTemperature].ToDouble(QUnitID.Temperature_Degrees_Centigrade);

        /// <summary>
        /// Gets the standard diameters of the line's material, for a size list.
        /// </summary>
        public DiameterList GetDiameterList => DiameterHandler.CreateDiameterList(_qPropTE[PropertyName.Material]);

        /// <summary>
        /// Sets what each end of the line terminates at: its PLET there when it has one, else the
        /// node the link joins at that end.
        /// </summary>
        public void UpdateWellEndAndTieBackEndTerminationItems()
        {
            _qPropTE[PropertyName.WellEndTerminationItem].ForceParse(
                WellEndPlet != null && WellEndPlet.Enabled ? WellEndPlet.Alias : Adapter.WellEndTerminationItemString);
            _qPropTE[PropertyName.TieBackEndTerminationItem].ForceParse(
                TieBackEndPlet != null && TieBackEndPlet.Enabled ? TieBackEndPlet.Alias : Adapter.TieBackEndTerminationItemString);
        }

        /// <summary>
        /// Gets whether the line carries its flow from the well end to the tie-back end
        /// (production and test service); injection and lift lines run the other way.
        /// </summary>
        private bool FlowsFromWellEnd =>
            FlowlineFluidType == FlowlineFluidType.Production || FlowlineFluidType == FlowlineFluidType.TestService;

        /// <summary>
        /// Sets the line's service flows from the link's adapter (a daisy-chained link keeps the
        /// cumulative flows the development gave it).
        /// </summary>
        internal void CalculateDefaultFlowrates()
        {
            if (Adapter.IsFlowlineDaisyChained)
            {
                return;
            }

            FlowlineFluidType fluidType = FlowlineFluidType;
            TotalGasFlow_MMscf_day = Adapter.TotalGasFlowMMScfPerDay(fluidType);
            TotalHCLiquidFlow_Mbbl_day = Adapter.TotalHCLiquidFlowMbblPerDay(fluidType);
            TotalWaterFlow_Mbbl_day = Adapter.TotalWaterFlowMbblPerDay(fluidType);
        }

        /// <summary>
        /// Sizes the line for one line's share of its service's flows: material, insulation,
        /// diameter, walls and the pressure at the end not given, then the carrier pipe, outlet
        /// temperature and heating.
        /// </summary>
        /// <param name="isPigging">Whether the line is part of a pigging loop (it keeps a piggable bore).</param>
        /// <param name="doTestPressureCheck">Whether the inlet pressure is checked against the design pressure.</param>
        public void CalculateFlowlineSize(bool isPigging = false, bool doTestPressureCheck = true)
        {
            int numberOfFlowlines = NumberOfFlowlines;
            if (numberOfFlowlines <= 0)
            {
                CarrierPipeAndPackingDimensions = null;
                return;
            }

            CalculateSizingInputs(numberOfFlowlines);
            InsulationSpecificType insulation = CalculateInsulation();

            // A pipe-in-pipe line's carrier takes the external pressure, and its insulation says
            // whether buckling counts.
            bool isPipeInPipe = InsulationHandler.IsPipeInPipeInsulation(insulation);
            void Size() => PipelineSizing.Calculate(_qPropTE, true, !doTestPressureCheck, LineUsage.Offshore,
                IncludeWallThicknessCalculatedForInternalPressure.Yes,
                isPipeInPipe ? IncludeWallThicknessCalculatedForExternalPressure.No : IncludeWallThicknessCalculatedForExternalPressure.Yes,
                isPipeInPipe ? CalculateIncludeBuckleStress(insulation) : IncludeBuckleStress.Yes, false);
            Size();

            // A pigging loop needs a bore the pig passes, and a test service line in a loop the
            // production line's bore: a smaller line is sized again at that bore.
            double minimumDiameterIn = Math.Max(isPigging ? MinimumPiggableDiameterIn : 0d, PiggingLoopDiameterIn);
            if (Diameter_in < minimumDiameterIn && !_qPropTE[PropertyName.Diameter].IsLocked)
            {
                _qPropTE[PropertyName.Diameter].Parse(minimumDiameterIn, QUnitID.Length_Inches);
                _qPropTE[PropertyName.Diameter].IsLocked = true;
                Size();
                _qPropTE[PropertyName.Diameter].IsLocked = false;
            }

            CarrierPipeAndPackingDimensions = isPipeInPipe
                ? InsulationHandler.CalculateCarrierPipeAndPackingDimensions(insulation, OuterDiameterIn, WallThickness_in, 1,
                    _qPropTE[PropertyName.WaterDepth].ToDouble(QUnitID.Length_Metres), IsBuckledArrested)
                : null;

            CalculateOutletTemperature();
            CalculateHeating();
        }

        /// <summary>
        /// Sets the line's electrical heating inputs (SubseaFlowline.Heating.cs).
        /// </summary>
        partial void CalculateHeating();

        /// <summary>
        /// Writes what the sizing reads: one line's flows, flow type, fluid, elevations, length,
        /// material, inlet temperature and design pressure.
        /// </summary>
        private void CalculateSizingInputs(int numberOfFlowlines)
        {
            _qPropTE[PropertyName.GasFlow].ForceParse(TotalGasFlow_MMscf_day / numberOfFlowlines, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            _qPropTE[PropertyName.HCLiquidFlow].ForceParse(TotalHCLiquidFlow_Mbbl_day * 1000.0 / numberOfFlowlines, QUnitID.Liquid_volume_flow_Barrels_per_day);
            _qPropTE[PropertyName.WaterFlow].ForceParse(TotalWaterFlow_Mbbl_day * 1000.0 / numberOfFlowlines, QUnitID.Liquid_volume_flow_Barrels_per_day);
            _qPropTE[PropertyName.FlowType].ForceParse((int)SizingFlowType);

            _qPropTE[PropertyName.API].ForceParse(Adapter.OilDensityAPI, QUnitID.Liquid_density_Degrees_API);
            _qPropTE[PropertyName.GasMW].ForceParse(Adapter.GasMolecularWeight);
            _qPropTE[PropertyName.Length].ForceParse(Adapter.LengthKm, QUnitID.Length_Kilometres);

            // The seabed at each end gives the line's elevations, and the deeper end its water depth.
            double inletDepth_m = FlowsFromWellEnd ? Adapter.WellEndWaterDepthM : Adapter.TiebackEndWaterDepthM;
            double outletDepth_m = FlowsFromWellEnd ? Adapter.TiebackEndWaterDepthM : Adapter.WellEndWaterDepthM;
            _qPropTE[PropertyName.InletElevationm].ForceParse(-inletDepth_m, QUnitID.Length_Metres);
            _qPropTE[PropertyName.OutletElevationm].ForceParse(-outletDepth_m, QUnitID.Length_Metres);
            _qPropTE[PropertyName.WaterDepth].ForceParse(Math.Max(inletDepth_m, outletDepth_m), QUnitID.Length_Metres);
            _qPropTE[PropertyName.IsBuried].ForceParse(Adapter.IsBuried);

            _qPropTE[PropertyName.Material].Parse((int)Adapter.FlowlineMaterial);

            if (ResetTemperature || _qPropTE[PropertyName.PipelineTemperature].IsNull)
            {
                _qPropTE[PropertyName.PipelineTemperature].Parse(
                    FlowsFromWellEnd ? Adapter.WellheadTemperatureDegC : InternalConstants.InjAndLiftFluidTempDegC,
                    QUnitID.Temperature_Degrees_Centigrade);
            }

            // The end whose pressure is given follows the default the development set; without
            // one it is the host end (the outlet of a production line, the inlet of an injection line).
            QValue givenEnd = _qPropTE[PropertyName.DefaultPressureLocked];
            _qPropTE[PropertyName.PipelinePressureLocked].ForceParse(givenEnd.IsNull
                ? (int)(FlowsFromWellEnd ? PipelinePressureLocked.Outlet : PipelinePressureLocked.Inlet)
                : givenEnd.ToInt());
            if (_qPropTE[PropertyName.PressureIn].IsNull && !_qPropTE[PropertyName.DefaultInletPressure].IsNull)
            {
                InletPressure_bara = DefaultInletPressure_bara;
            }
            if (_qPropTE[PropertyName.PressureOut].IsNull && !_qPropTE[PropertyName.DefaultOutletPressure].IsNull)
            {
                OutletPressure_bara = DefaultOutletPressure_bara;
            }

            if (_qPropTE[PropertyName.MaximumPressureForDesign].IsNull)
            {
                CalculateNonHippsMaximumPressureForDesignBara();
            }
        }

        /// <summary>
        /// Gets the flow type the line is sized as: multiphase for production and test service.
        /// </summary>
        private FlowType SizingFlowType
        {
            get
            {
                switch (FlowlineFluidType)
                {
                    case FlowlineFluidType.Production:
                    case FlowlineFluidType.TestService:
                        return FlowType.TwoPhase;
                    case FlowlineFluidType.WaterInjection:
                        return FlowType.WaterInjection;
                    case FlowlineFluidType.GasInjection:
                        return FlowType.GasInjection;
                    case FlowlineFluidType.GasLift:
                        return FlowType.GasLift;
                    case FlowlineFluidType.ChemicalInjection:
                        return FlowType.Methanol;
                    default:
                        throw new ArgumentOutOfRangeException(FlowlineFluidType.ToString(), "Unhandled flowline fluid type in SubseaFlowline.SizingFlowType");
                }
            }
        }

        /// <summary>
        /// The insulation follows the development's type and U-value for the service, unless the
        /// user fixed them; the specific type follows from both.
        /// </summary>
        private InsulationSpecificType CalculateInsulation()
        {
            QValue general = _qPropTE[PropertyName.InsulationGeneralType];
            QValue heatTransferCoefficient = _qPropTE[PropertyName.InsulationHeatTransferCoefficient];
            general.Parse((int)Adapter.FlowlineInsulationGeneralType);
            heatTransferCoefficient.Parse(Adapter.FlowlineInsulationHeatTransferCoefficientWPerM2K, QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin);

            InsulationSpecificType specific = InsulationHandler.CalculateInsulationSpecificType((InsulationGeneralType)general.ToInt(),
                heatTransferCoefficient.ToDouble(QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin));
            _qPropTE[PropertyName.InsulationSpecificType].ForceParse((int)specific);
            return specific;
        }

        /// <summary>
        /// The fluid cools toward the sea temperature along the line:
        /// T_out = T_sea + (T_in - T_sea) exp(-U pi D L / (m cp)), with U the insulation's heat
        /// transfer coefficient, D the outer diameter, L the length and m cp the heat capacity flow
        /// of one line's oil, water and gas.
        /// </summary>
        private void CalculateOutletTemperature()
        {
            double inlet_degC = InletTemperature_degC;
            double sea_degC = Adapter.AverageWaterTemperatureDegC;
            const double secondsPerDay = 86400.0;
            const double m3PerBbl = 0.158987295;
            const double sm3PerScf = 0.0283168466;

            double oilDensity_kg_per_m3 = 141.5 / (131.5 + Adapter.OilDensityAPI) * 999.0;
            double gasDensity_kg_per_m3 = FluidProperties.CalculateGasDensityAtStpKgPerM3(Adapter.GasMolecularWeight);
            double oil_kg_per_s = _qPropTE[PropertyName.HCLiquidFlow].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day) * m3PerBbl * oilDensity_kg_per_m3 / secondsPerDay;
            double water_kg_per_s = _qPropTE[PropertyName.WaterFlow].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day) * m3PerBbl * 999.0 / secondsPerDay;
            double gas_kg_per_s = _qPropTE[PropertyName.GasFlow].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day) * 1e6 * sm3PerScf * gasDensity_kg_per_m3 / secondsPerDay;
            double heatCapacityFlow_W_per_K = oil_kg_per_s * OilSpecificHeatJPerKgK + water_kg_per_s * WaterSpecificHeatJPerKgK + gas_kg_per_s * GasSpecificHeatJPerKgK;

            double outlet_degC = sea_degC;
            if (heatCapacityFlow_W_per_K > 0)
            {
                double u_W_per_m2K = _qPropTE[PropertyName.InsulationHeatTransferCoefficient].ToDouble(QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin);
                double outerDiameter_m = OuterDiameterIn * 0.0254;
                double length_m = Length_km * 1000.0;
                outlet_degC = sea_degC + (inlet_degC - sea_degC) * Math.Exp(-u_W_per_m2K * Math.PI * outerDiameter_m * length_m / heatCapacityFlow_W_per_K);
            }
            _qPropTE[PropertyName.OutletTemperature].ForceParse(outlet_degC, QUnitID.Temperature_Degrees_Centigrade);
        }
    }
}
