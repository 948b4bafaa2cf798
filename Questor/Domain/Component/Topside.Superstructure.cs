using System;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The superstructure side of the topsides: functions, capacities, export routes, well, riser
    /// and cable counts, installation vessel rates and power demands read by substructures,
    /// pipelines and reports.
    /// </summary>
    public partial class Topside
    {
        #region Functions

        public bool FunctionWellhead
        {
            get { return _qPropTE[PropertyName.FunctionWellhead].ToBoolean(); }
            set { _qPropTE[PropertyName.FunctionWellhead].Parse(value); }
        }

        public bool FunctionProduction
        {
            get { return _qPropTE[PropertyName.FunctionProduction].ToBoolean(); }
            set { _qPropTE[PropertyName.FunctionProduction].Parse(value); }
        }

        public bool FunctionCompression
        {
            get { return _qPropTE[PropertyName.FunctionCompression].ToBoolean(); }
            set { _qPropTE[PropertyName.FunctionCompression].Parse(value); }
        }

        public bool FunctionDrilling
        {
            get { return _qPropTE[PropertyName.FunctionDrilling].ToBoolean(); }
            set { _qPropTE[PropertyName.FunctionDrilling].Parse(value); }
        }

        public bool FunctionQuarters
        {
            get { return _qPropTE[PropertyName.FunctionQuarters].ToBoolean(); }
            set { _qPropTE[PropertyName.FunctionQuarters].Parse(value); }
        }

        bool IComponentSuperstructure.functionWellhead() { return FunctionWellhead; }
        bool IComponentSuperstructure.functionProduction() { return FunctionProduction; }
        bool IComponentSuperstructure.functionCompression() { return FunctionCompression; }
        bool IComponentSuperstructure.functionDrilling() { return FunctionDrilling; }
        bool IComponentSuperstructure.functionQuarters() { return FunctionQuarters; }

        #endregion

        #region Weights and substructure

        /// <summary>
        /// Operating weight in tonnes: the bulk operating weight factors over all equipment plus
        /// the materials weight.
        /// </summary>
        internal double OperatingWeight
        {
            get { return new Bulks(this).OperatingWeightTe(); }
        }

        public double OperatingWeightTe()
        {
            return OperatingWeight;
        }

        /// <summary>
        /// The substructure this topsides stands on: the first linked substructure, inbound links
        /// first; null when none is linked.
        /// </summary>
        public QFieldDevComponent GetSubStructure()
        {
            return InboundLinks.Concat(OutboundLinks).FirstOrDefault(c => c.IsSubstructure());
        }

        QFieldDevComponent IComponentSuperstructure.SubStructure()
        {
            return GetSubStructure();
        }

        /// <summary>
        /// The subsea components linked to this topsides, inbound links first.
        /// </summary>
        internal System.Collections.Generic.IEnumerable<QFieldDevComponent> GetAttachedSubsea()
        {
            return InboundLinks.Concat(OutboundLinks).Where(c => c is IComponentSubsea);
        }

        /// <summary>
        /// True when power comes from a landfall or a wind farm (see CalculateElectricPoweredSelection).
        /// </summary>
        internal bool HasElectricPoweredSelected
        {
            get { return _qPropTE["ElectricPoweredSelection"].ToBoolean(); }
        }

        bool IComponentSuperstructure.HUCHasInshore()
        {
            return _qPropTE["HUCInshorePercent"].ToDouble() > 0;
        }

        #endregion

        #region Capacities and export

        double IComponentSuperstructure.OilExportCapacityBblPerDay()
        {
            return _qPropTE["OilProcCapacity"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
        }

        double IComponentSuperstructure.GasExportCapacityMMscfd()
        {
            return _qPropTE["GasExportDisposeCapacity"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
        }

        public double WaterInjectionReqBblPerDay()
        {
            return _qPropTE["WICapacity"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
        }

        /// <summary>
        /// Capacity of the water injection pumps; 0 without a water injection sub-component.
        /// </summary>
        public double WaterInjPumpCapacityBblPerDay()
        {
            var waterInjection = GetSubComponent(TopsidesSubComponent.WaterInjection) as IQTechnicalEngine;
            return waterInjection == null ? 0 : waterInjection.Properties["Capacity"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
        }

        double IComponentSuperstructure.GasInjectionReqMMscfd()
        {
            return _qPropTE["GICapacity"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
        }

        double IComponentSuperstructure.GasLiftMMscfd()
        {
            return _qPropTE["GLCapacity"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
        }

        public double ArrivalTopsidesFluidTemperatureDegC()
        {
            return _qPropTE["ArrivalTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
        }

        public SelectedOilExportMethod OilExportType()
        {
            return (SelectedOilExportMethod)_qPropTE["OilExportDisposal"].ToInt();
        }

        public SelectedGasExportMethod GasExportType()
        {
            return (SelectedGasExportMethod)_qPropTE["GasExportDisposal"].ToInt();
        }

        #endregion

        #region Pressures

        /// <summary>
        /// A gas line between two topsides starts at this topsides' export pressure; otherwise the
        /// gas arrives at the production manifold pressure (the riser default without manifolding).
        /// </summary>
        double IComponentSuperstructure.GasDefaultInletOrOutletPressureBara(bool isPipelineBetweenTopsides)
        {
            if (isPipelineBetweenTopsides)
            {
                return GetPressure_bara(FlowType.Gas, PipelinePressureLocked.Inlet);
            }

            var manifolding = GetSubComponent(TopsidesSubComponent.Manifolding) as IManifolding;
            return manifolding != null
                ? manifolding.ProductionOperatingPressure_bara
                : TechnicalGlobalDatabase.GetItem(DataItem.GasRiser_Pres, QUnitID.Pressure_Bars_absolute);
        }

        /// <summary>
        /// Oil leaves the processing at the export pressure of an oil line; 0 without oil processing.
        /// </summary>
        double IComponentSuperstructure.OilProcessingOilOutletPressureBara()
        {
            return GetSubComponent(TopsidesSubComponent.OilProcessing) == null
                ? 0
                : GetPressure_bara(FlowType.Oil, PipelinePressureLocked.Outlet);
        }

        double IComponentSuperstructure.WaterInjectionDeliveryPressureBara()
        {
            var waterInjection = GetSubComponent(TopsidesSubComponent.WaterInjection) as IQTechnicalEngine;
            return waterInjection == null ? 0 : waterInjection.Properties["DeliveryPressure"].ToDouble(QUnitID.Pressure_Bars_absolute);
        }

        #endregion

        #region Wells, risers, cables

        public int NumberOfPlatformWells()
        {
            return ReturnWellNumber(TopsideWellTypes.PlatformProduction)
                + ReturnWellNumber(TopsideWellTypes.PlatformWaterInjection)
                + ReturnWellNumber(TopsideWellTypes.PlatformGasInjection)
                + ReturnWellNumber(TopsideWellTypes.PlatformGasLift);
        }

        /// <summary>
        /// One conductor per platform (dry tree) well.
        /// </summary>
        int IComponentSuperstructure.NumberOfConductors()
        {
            return NumberOfPlatformWells();
        }

        /// <summary>
        /// Risers of the remote (subsea) wells over all services.
        /// </summary>
        public int NumberOfRisers()
        {
            return ReturnRiserNumber(TopsideRiserTypes.RemoteProduction)
                + ReturnRiserNumber(TopsideRiserTypes.RemoteWaterInjection)
                + ReturnRiserNumber(TopsideRiserTypes.RemoteGasInjection)
                + ReturnRiserNumber(TopsideRiserTypes.RemoteGasLift);
        }

        /// <summary>
        /// Risers carried by a jacket: one per pipeline linked to the topsides.
        /// </summary>
        int IComponentSuperstructure.NumberOfJacketRisers()
        {
            return InboundLinks.Concat(OutboundLinks).Count(c => c.ComponentType == ComponentType.PIPELINE);
        }

        int IComponentSuperstructure.NumberOfPowerCables()
        {
            return InboundLinks.Concat(OutboundLinks).Count(c => c.ComponentType == ComponentType.POWERCABLEOFFSHORE);
        }

        #endregion

        #region Installation vessel rates

        /// <summary>
        /// The day rate of a vessel is the unit rate of its activity-days line on the cost sheet.
        /// </summary>
        private double GetInstallationUnitRatePerDay(string activityDaysLine)
        {
            QCostValue line = _qcvalRoot == null ? null : ReturnQCostValue(_qcvalRoot, activityDaysLine);
            return line == null ? 0 : line.UnitRate;
        }

        double IComponentSuperstructure.InstallationHeavyLiftVesselUnitRatePerDay()
        {
            return GetInstallationUnitRatePerDay("InstallHeavyLiftVesselActivityDays");
        }

        double IComponentSuperstructure.LargeAhtsUnitRatePerDay()
        {
            return GetInstallationUnitRatePerDay("InstallLargeAhtsActivityDays");
        }

        double IComponentSuperstructure.BargeUnitRatePerDay()
        {
            return GetInstallationUnitRatePerDay("InstallBargeActivityDays");
        }

        #endregion

        #region Power

        private double GetPowerRequirement_MW(string name)
        {
            var power = GetSubComponent(TopsidesSubComponent.Power) as IQTechnicalEngine;
            return power == null ? 0 : power.Properties[name].ToDouble(QUnitID.Mechanical_power_Megawatts);
        }

        /// <summary>
        /// Demand generated on board from fuel gas: the total demand less external power, and
        /// less offshore wind power unless the opex calculation asks for the total electrical
        /// demand (the wind offset is then taken by OffshoreWindPowerFuelGasOffset_MW).
        /// </summary>
        double IComponentSuperstructure.ElectricalPowerGenerationRequiringFuelGas_MW(bool isOpexCalcForTotalElectricDemand)
        {
            double generated = FuelGasGeneratedDemand_MW();
            return isOpexCalcForTotalElectricDemand ? generated : Math.Max(0, generated - GetPowerRequirement_MW("OffshoreWindFarmPower"));
        }

        /// <summary>The total demand less external power: what the topsides generate itself.</summary>
        private double FuelGasGeneratedDemand_MW()
        {
            return Math.Max(0, GetPowerRequirement_MW("RequirementTotalDemand") - GetPowerRequirement_MW("ExternalPower"));
        }

        double IComponentSuperstructure.OffshoreWindPowerFuelGasOffset_MW()
        {
            double generated = FuelGasGeneratedDemand_MW();
            return Math.Min(generated, Math.Max(0, GetPowerRequirement_MW("OffshoreWindFarmPower")));
        }

        double IComponentSuperstructure.CompressorPowerNonElectricRequiredMW()
        {
            var gasCompression = GetSubComponent(TopsidesSubComponent.GasCompression) as GasCompression;
            return gasCompression == null ? 0 : gasCompression.GetNonElectricCompressionPower_MW();
        }

        double IComponentSuperstructure.TotalElectricalCompressionPowerMW()
        {
            var gasCompression = GetSubComponent(TopsidesSubComponent.GasCompression) as GasCompression;
            return gasCompression == null ? 0 : gasCompression.GetTotalElectricCompressionPower_MW();
        }

        /// <summary>
        /// Shaft power of the water injection pumps, whatever drives them.
        /// </summary>
        double IComponentSuperstructure.WaterInjectionPowerRequiredMW()
        {
            var waterInjection = GetSubComponent(TopsidesSubComponent.WaterInjection) as IQTechnicalEngine;
            return waterInjection == null ? 0 : waterInjection.Properties["PumpDuty"].ToDouble(QUnitID.Mechanical_power_Megawatts);
        }

        /// <summary>
        /// Electric power of water injection: the pumps when electrically driven, plus sulphate
        /// removal when selected.
        /// </summary>
        double IComponentSuperstructure.TotalElectricalWaterInjectionPowerMW()
        {
            var waterInjection = GetSubComponent(TopsidesSubComponent.WaterInjection) as TopsideWaterInjection;
            if (waterInjection == null)
                return 0;

            QProperties properties = ((IQTechnicalEngine)waterInjection).Properties;
            double power = IsWaterInjectionElectricallyDriven ? properties["PumpDuty"].ToDouble(QUnitID.Mechanical_power_Megawatts) : 0;
            if (properties["SulphateRemoval"].ToBoolean())
                power += waterInjection.SulphateRemovalPowerRequirements_MW();
            return power;
        }

        #endregion
    }
}
