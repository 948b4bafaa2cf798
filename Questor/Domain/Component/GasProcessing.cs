/*
 * Models the gas processing part of a field development as a sub-project of linked units and
 * numbered streams. An adapter supplies the inlet gas, the export choices and the site flags.
 * Calculate reads the adapter, flashes a low-pressure inlet up to 35 bara, finds or builds the
 * streams and picks a product concept from the gas export method. It then rebuilds the unit chain,
 * adding or removing each unit according to its Process* flag. Once the chain is calculated, it
 * collects weights, areas, power, capacities and outlet gas values into its own property set, and
 * nested classes build the equipment list and hold sizing helpers.
 */
using System;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Core.Technical.Calculations;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.Domain.Component.SulphurHandling;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Works both as a technical engine and as a container. _qPropTE holds the user inputs and the
    /// collected results, while subProject holds the unit and stream components whose links form
    /// the flowsheet that CreateConfiguration edits.
    /// </summary>
    public class GasProcessing : QFieldDevSubComponent, IQTechnicalEngine, IContainerComponent, IEquipmentSystem
    {
        #region Private Gas Processing Variables
       
        /// <summary>
        /// Cached references to the units in the sub-project. Each *Present method overwrites its
        /// field with whatever the sub-project holds at that moment, null included. The Toggle
        /// methods and AddSubComponent set or clear these fields, so code reads them after a
        /// presence check.
        /// </summary>
        private HeatExchanger _cooler;
        private AcidGasRemover _acidGas;
        private GasDehydrator _dehydrator;
        private DewpointControl _dewpoint;
        private Deethaniser _deethaniser;
        private GasStabiliser _stabiliser;
        private SulphurRemover _sulphurRemover;

        /// <summary>
        /// Streams found by name or created in CreateInputStreams. Stream 1 is the feed, 1a follows
        /// cooling, 2 follows mercury removal, 3 takes the acid gas off-gas, 4 follows acid gas
        /// removal, 5 follows dehydration and 10 is the gas leaving the chain. Streams 6, 7, 8, 9,
        /// 11 and 12 carry liquids around the deethaniser, stabiliser and condensate routing.
        /// </summary>
        private GasProcessingStream Stream1;
        private GasProcessingStream Stream1a;
        private GasProcessingStream Stream2;
        private GasProcessingStream Stream3;
        private GasProcessingStream Stream4;
        private GasProcessingStream Stream5;
        private GasProcessingStream Stream6;
        private GasProcessingStream Stream7;
        private GasProcessingStream Stream8;
        private GasProcessingStream Stream9;
        private GasProcessingStream Stream10;
        private GasProcessingStream Stream11;
        private GasProcessingStream Stream12;

        /// <summary>
        /// Built anew in every Calculate from the oil-case and production-facility flags. It
        /// generates a configuration for a concept and applies concept defaults.
        /// CreateConfiguration, ChangeProductSpec and CondensateStreamConnection all use it, so
        /// they need a Calculate to have run first.
        /// </summary>
        private GasProcessingConceptSelector _concept;

        /// <summary>
        /// Names given to units when they are created. MainCoolerName, DehydratorName,
        /// DeethaniserName and StabiliserName are also used in CreateConfiguration to find units
        /// loaded with a project, so a saved unit is matched only while its name equals one of
        /// these.
        /// </summary>
        public const string MainCoolerName = "Cooler";
        public const string AcidGasName = "Acid Gas";
        public const string DehydratorName = "Dehydrator";
        public const string DewpointName = "Dewpoint Control";
        public const string DeethaniserName = "Deethaniser";
        public const string StabiliserName = "Stabiliser";
        public const string MeteringName = "Metering";
        public const string JTHeatEx = "JTHeatEx";
        public const string JTRefrigHeatEx1 = "JTRefrigHeatEx1";
        public const string JTRefrigHeatEx2 = "JTRefrigHeatEx2";
        public const string TurboHeater1 = "TurboHeater1";
        public const string TurboHeater2= "TurboHeater2";
        public const string TurboHeater3 = "TurboHeater3";
        /// <summary>
        /// One label serves three places: the sulphur unit when it is created, the rename in
        /// EnsureCorrectSulphurRemovalName and the heading of the sulphur section in the equipment
        /// list.
        /// </summary>
        private const string _SulphurRemovalDisplayName = "Sulphur removal";

        /// <summary>
        /// A private copy of the inlet gas. SetUpInputStream copies the adapter stream into it and
        /// may replace it with a flashed stream, and InputGasStream hands this copy to whoever
        /// asks.
        /// </summary>
        private QStream _inputStream = new QStream();

        #endregion

        #region Constructors

        /// <summary>
        /// Offshore plants are never LNG plants, so the LNG flag is cleared before any defaults are
        /// set.
        /// </summary>
        public GasProcessing(string name, IGasProcessingAdapter adap, bool IsOffshore, bool IsLngPlant) : base(name, new QFieldDevSubProject("Gas Processing SubProject"), adap)
        {
            // Adapter must be set before ResetProperties and ReadAdapterValues run.
            // ReadAdapterValues reads it and returns at once when it is null, so a component built
            // without an adapter keeps the defaults alone.
            Adapter = adap;
            if (IsOffshore & IsLngPlant)
                IsLngPlant = false;
            // The handler behind this subscription has an empty body, so a finished sub-project
            // calculation causes no further work in this component.
            subProject.SubProjectCalculated += ((IContainerComponent)this).SubProjectCalculatedHandler;
            // Properties are created before ReadAdapterValues runs because that method parses into
            // keys that exist only after ResetProperties.
            ResetProperties(IsOffshore, IsLngPlant);
            ReadAdapterValues();
        }

        // reset the properties 
        private void ResetProperties(bool IsOffshore, bool IsLngPlant)
        {
            // Creates every property with its value type and unit category, then parses its
            // defaults. Later code looks values up by string, so each literal name below must
            // match the PropertyName constant exactly. This includes the keys whose text differs
            // from the constant's name, such as "OilCase", "Stabiliserpower" and
            // "SulphurRemoverWeight".
            QProperties qPropTE = this._qPropTE;            

            // New properties
            qPropTE.CreateProperty(PropertyName.AirCoolerWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            qPropTE.CreateProperty(PropertyName.AirCoolerArea, QValueType.Real, QUnitCategoryID.AreaMedium);
            qPropTE.CreateProperty(PropertyName.WaterCoolerWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            qPropTE.CreateProperty(PropertyName.WaterCoolerArea, QValueType.Real, QUnitCategoryID.AreaMedium);
            qPropTE.CreateProperty(PropertyName.CoolingPower, QValueType.Real, QUnitCategoryID.PowerLarge);
            qPropTE.CreateProperty(PropertyName.GasCoolerTrainsXCapPerTrain, QValueType.Text, QUnitCategoryID.Dimensionless);
            qPropTE.CreateProperty(PropertyName.AcidGasAminePhysicalSolvWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            qPropTE.CreateProperty(PropertyName.AcidGasZincOxideVesselWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            qPropTE.CreateProperty(PropertyName.AcidGasZincOxideBedWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            qPropTE.CreateProperty(PropertyName.AcidGasRemovalArea, QValueType.Real, QUnitCategoryID.AreaMedium);
            qPropTE.CreateProperty(PropertyName.AcidGasRemovalPower, QValueType.Real, QUnitCategoryID.PowerLarge);
            qPropTE.CreateProperty(PropertyName.DehyGlycolWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            qPropTE.CreateProperty(PropertyName.DehyMolecularSieveBedWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            qPropTE.CreateProperty(PropertyName.DehydrationArea, QValueType.Real, QUnitCategoryID.AreaMedium);
            qPropTE.CreateProperty(PropertyName.DehydrationPower, QValueType.Real, QUnitCategoryID.PowerLarge);
            qPropTE.CreateProperty(PropertyName.DehyMolecularSieveVesselWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            qPropTE.CreateProperty(PropertyName.DewpointLTSExchangerWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            qPropTE.CreateProperty(PropertyName.DewpointLTSExchangerArea, QValueType.Real, QUnitCategoryID.AreaMedium);
            qPropTE.CreateProperty(PropertyName.DewpointRefrigerationWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            qPropTE.CreateProperty(PropertyName.DewpointRefrigerationArea, QValueType.Real, QUnitCategoryID.AreaMedium);
            qPropTE.CreateProperty(PropertyName.DewpointTurboExpanderWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            qPropTE.CreateProperty(PropertyName.DewpointTurboExpanderArea, QValueType.Real, QUnitCategoryID.AreaMedium);
            qPropTE.CreateProperty(PropertyName.DewpointControlPower, QValueType.Real, QUnitCategoryID.PowerLarge);
            qPropTE.CreateProperty(PropertyName.DeethaniserWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            qPropTE.CreateProperty(PropertyName.DeethaniserArea, QValueType.Real, QUnitCategoryID.AreaMedium);
            qPropTE.CreateProperty(PropertyName.DeethaniserPower, QValueType.Real, QUnitCategoryID.PowerLarge);
            qPropTE.CreateProperty(PropertyName.StabiliserWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            qPropTE.CreateProperty(PropertyName.StabiliserArea, QValueType.Real, QUnitCategoryID.AreaMedium);
            qPropTE.CreateProperty(PropertyName.StabiliserPower, QValueType.Real, QUnitCategoryID.PowerLarge);
            qPropTE.CreateProperty(PropertyName.SulphurRemovalWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            qPropTE.CreateProperty(PropertyName.TailGasUnitWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            qPropTE.CreateProperty(PropertyName.IncinerationWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            qPropTE.CreateProperty(PropertyName.MeteringWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            // The two count properties are passed to the metering skid lookup in
            // CalculateMeteringWeightAndArea, and AddMetering later reads MeteringWeightCount as
            // the number of metering packages.
            qPropTE.CreateProperty(PropertyName.MeteringWeightCount, QValueType.Integer);
            qPropTE.CreateProperty(PropertyName.MeteringArea, QValueType.Real, QUnitCategoryID.AreaMedium);
            qPropTE.CreateProperty(PropertyName.MeteringAreaCount, QValueType.Integer);
            // OutputGasFlow and Flow are created under literal names that have no PropertyName
            // constant, so any code that reads them must use the same strings.
            qPropTE.CreateProperty("OutputGasFlow", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            qPropTE.CreateProperty("Flow", QValueType.Real, QUnitCategoryID.MolarFlow);
            qPropTE.CreateProperty(PropertyName.IsOilCase, QValueType.Boolean);
            qPropTE.CreateProperty(PropertyName.IsOffshore, QValueType.Boolean);
            qPropTE.CreateProperty(PropertyName.IsLngPlant, QValueType.Boolean);            
            qPropTE.CreateProperty(PropertyName.TotalPower, QValueType.Real, QUnitCategoryID.PowerLarge);
            qPropTE.CreateProperty(PropertyName.GasOutStreamPressure, QValueType.Real, QUnitCategoryID.Pressure);
            qPropTE.CreateProperty(PropertyName.GasOutStreamMW, QValueType.Real, QUnitCategoryID.Dimensionless);

            // Option lists are tied to enum values. Changing the enum order changes what saved
            // integers mean.
            QValueEnumOption[] gasExportMethods =
            {
                // By convention, zero denotes that the property has no defined value.
                new QValueEnumOption((int)SelectedGasExportMethod.FlareFuelTwoPhase, "Flare / fuel / two phase"),
                new QValueEnumOption((int)SelectedGasExportMethod.InjectIntoReservoir, "Inject into reservoir"),
                new QValueEnumOption((int)SelectedGasExportMethod.Shore, "Shore"),
                new QValueEnumOption((int)SelectedGasExportMethod.ExistingPlatform, "Existing platform"),
                new QValueEnumOption((int)SelectedGasExportMethod.PipelineTieIn, "Pipeline tie-in"),
                new QValueEnumOption((int)SelectedGasExportMethod.LNG, "LNG"),
                new QValueEnumOption((int)SelectedGasExportMethod.Industrial, "Industrial"),
            };
            qPropTE.CreateProperty(PropertyName.GasExportMethod, gasExportMethods);

            QValueEnumOption[] oilExportMethods =
            {
                // By convention, zero denotes that the property has no defined value.
                new QValueEnumOption((int)SelectedOilExportMethod.InjectIntoGasLine, "Inject into gas pipeline"),
                new QValueEnumOption((int)SelectedOilExportMethod.OffshoreLoading, "Offshore loading / ship to ship"),
                new QValueEnumOption((int)SelectedOilExportMethod.Shore, "Pipeline to shore"),
                new QValueEnumOption((int)SelectedOilExportMethod.ExistingPlatform, "Pipeline to existing platform"),
                new QValueEnumOption((int)SelectedOilExportMethod.PipelineTieIn, "Pipeline tie-in"),
            };
            qPropTE.CreateProperty(PropertyName.OilExportMethod, oilExportMethods);

            qPropTE.CreateProperty(PropertyName.WaterCoolerDuty, QValueType.Real, QUnitCategoryID.HeatDuty);
            qPropTE.CreateProperty(PropertyName.NGLExported, QValueType.Boolean);
            qPropTE.CreateProperty(PropertyName.LPGExported, QValueType.Boolean);
            qPropTE.CreateProperty(PropertyName.GasolineExported, QValueType.Boolean);
            qPropTE.CreateProperty(PropertyName.SpikeGasoline, QValueType.Boolean);
            qPropTE.CreateProperty(PropertyName.IsProductionFacility, QValueType.Boolean);
            qPropTE.CreateProperty(PropertyName.UtilityHeatingMediumDuty, QValueType.Real, QUnitCategoryID.HeatDuty);

            // Reset properties
            qPropTE[PropertyName.IsOilCase].Parse(true);
            // The site flags come from the constructor arguments, with the LNG flag already
            // cleared for offshore plants. IsOilCase is set true just above, and ReadAdapterValues
            // replaces it from the adapter under its key "OilCase".
            qPropTE[PropertyName.IsOffshore].Parse(IsOffshore);
            qPropTE[PropertyName.IsLngPlant].Parse(IsLngPlant);

            // Export flags start from site defaults. ReadAdapterValues overwrites NGL, LPG and
            // gasoline export from the adapter whenever one exists, so these defaults last only
            // for a component with no adapter.
            qPropTE[PropertyName.NGLExported].Parse(false);
            // LPG and gasoline export default on only onshore.
            qPropTE[PropertyName.LPGExported].Parse(!IsOffshore);
            qPropTE[PropertyName.GasolineExported].Parse(!IsOffshore);

            // All weight results start at zero tonnes. RetrieveWeights zeroes and rewrites them
            // after each configuration, so these defaults only fill the time before the first
            // Calculate.
            QUnitID baseWeightUnitID = QUnitID.Mass_Tonnes;
            qPropTE["AirCoolerWeight"].Parse(0, baseWeightUnitID);

            qPropTE["WaterCoolerWeight"].Parse(0, baseWeightUnitID);

            qPropTE["CoolingPower"].Parse(0, QUnitID.Mechanical_power_Megawatts);

            qPropTE["AcidGasAminePhysicalSolvWeight"].Parse(0, baseWeightUnitID);
            qPropTE["AcidGasZincOxideVesselWeight"].Parse(0, baseWeightUnitID);
            qPropTE["AcidGasZincOxideBedWeight"].Parse(0, baseWeightUnitID);
            qPropTE["AcidGasRemovalArea"].Parse(0, QUnitID.Area_Square_metre);
            qPropTE["AcidGasRemovalPower"].Parse(0, QUnitID.Mechanical_power_Megawatts);

            qPropTE["DehyGlycolWeight"].Parse(0, baseWeightUnitID);
            qPropTE["DehyMolecularSieveBedWeight"].Parse(0, baseWeightUnitID);
            qPropTE["DehydrationArea"].Parse(0, QUnitID.Area_Square_metre);
            qPropTE["DehydrationPower"].Parse(0, QUnitID.Mechanical_power_Megawatts);
            qPropTE["DehyMolecularSieveVesselWeight"].Parse(0, baseWeightUnitID);

            qPropTE["DewpointLTSExchangerWeight"].Parse(0, baseWeightUnitID);
            qPropTE["DewpointRefrigerationWeight"].Parse(0, baseWeightUnitID);
            qPropTE["DewpointTurboExpanderWeight"].Parse(0, baseWeightUnitID);

            qPropTE["DeethaniserWeight"].Parse(0, baseWeightUnitID);
            qPropTE["DeethaniserArea"].Parse(0, QUnitID.Area_Square_metre);
            qPropTE["DeethaniserPower"].Parse(0, QUnitID.Mechanical_power_Megawatts);
            qPropTE["StabiliserWeight"].Parse(0, baseWeightUnitID);
            qPropTE["StabiliserArea"].Parse(0, QUnitID.Area_Square_metre);
            qPropTE["Stabiliserpower"].Parse(0, QUnitID.Mechanical_power_Megawatts);
            qPropTE["SulphurRemoverWeight"].Parse(0, baseWeightUnitID);
            qPropTE["TailGasUnitWeight"].Parse(0, baseWeightUnitID);
            qPropTE["IncinerationWeight"].Parse(0, baseWeightUnitID);

            qPropTE["MeteringWeight"].Parse(0, baseWeightUnitID);
            qPropTE["MeteringArea"].Parse(0, QUnitID.Area_Square_metre);

            qPropTE["OutputGasFlow"].Parse(0, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

            qPropTE["Flow"].Parse(0, QUnitID.Molar_flow_Kilogram_moles_per_second);

            qPropTE["TotalPower"].Parse(0, QUnitID.Mechanical_power_Megawatts);
            qPropTE["GasOutStreamPressure"].Parse(0, QUnitID.Pressure_Bars_absolute);

            // 19kg/kmol
            qPropTE["GasOutStreamMW"].Parse(19, QUnitID.Dimensionless_Dimensionless);
            // FlareFuelTwoPhase maps to the FlareFuel concept in Calculate, while Concept itself
            // defaults to GasGrid further down. Calculate always writes Concept from the export
            // method before it builds anything, so the GasGrid default matters only until the
            // first Calculate.
            qPropTE["GasExportMethod"].Parse((int)SelectedGasExportMethod.FlareFuelTwoPhase);
            qPropTE["OilExportMethod"].Parse((int)SelectedOilExportMethod.Shore);

            // cooler
            qPropTE.CreateProperty("GasCoolingSpec", QValueType.Real, QUnitCategoryID.Temperature);
            // Cooler inputs live here and not on the cooler. AssignHeatExchangerQValByRef shares
            // the subtype, temperatures and train settings with the cooler, so the cooler reads
            // these values directly.
            QValueEnumOption[] heatExchangerTypeOptions =
            {
                new QValueEnumOption((int)HeatExchanger.HeatExchangerType.FinFan, "Fin fan"),
                new QValueEnumOption((int)HeatExchanger.HeatExchangerType.ShellAndTube, "Shell and tube")
            };
            qPropTE.CreateProperty("HeatExchangerSubType", heatExchangerTypeOptions);
            qPropTE.CreateProperty("AmbientTemperature", QValueType.Real, QUnitCategoryID.Temperature); 
            
            // acid gas removal
            qPropTE.CreateProperty("CO2MembraneSelection", QValueType.Boolean);
            qPropTE["CO2MembraneSelection"].DisplayName = "Process membrane AGR";
            qPropTE.CreateProperty("CO2MembraneSpec", QValueType.Real, QUnitCategoryID.GasConcentrationCO2);
            qPropTE["CO2MembraneSpec"].DisplayName = "Membrane AGR CO2 specification";
            QValueEnumOption[] co2membranProcesses =
            {
                new QValueEnumOption((int)CO2MembraneProcess.SingleStage, "Single stage"),
                new QValueEnumOption((int)CO2MembraneProcess.TwoStage, "Two-stage")
            };
            qPropTE.CreateProperty("CO2MembraneProcess", co2membranProcesses);
            qPropTE["CO2MembraneProcess"].DisplayName = "Membrane AGR CO2 process";
            qPropTE.CreateProperty("ConventionalSelection", QValueType.Boolean);
            qPropTE["ConventionalSelection"].DisplayName = "Process conventional AGR";
            qPropTE.CreateProperty("H2SLeftppm", QValueType.Real, QUnitCategoryID.GasConcentrationH2S);
            qPropTE["H2SLeftppm"].DisplayName = "Conventional AGR H2S specification";
            qPropTE.CreateProperty("CO2LeftPercent", QValueType.Real, QUnitCategoryID.GasConcentrationCO2);
            qPropTE["CO2LeftPercent"].DisplayName = "Conventional AGR CO2 specification";
            QValueEnumOption[] acidGasRemovalProcessOptions =
            {
                // By convention, zero denotes that the property has no defined value.
                new QValueEnumOption((int)AcidGasRemovalProcess.AmineMEA, "Amine MEA"),
                new QValueEnumOption((int)AcidGasRemovalProcess.AmineDEA, "Amine DEA"),
                new QValueEnumOption((int)AcidGasRemovalProcess.AmineMDEA, "Amine MDEA"),
                new QValueEnumOption((int)AcidGasRemovalProcess.Selexol, "Selexol"),
                new QValueEnumOption((int)AcidGasRemovalProcess.Sulfinol, "Sulfinol"),
                new QValueEnumOption((int)AcidGasRemovalProcess.ZincOxide, "Zinc oxide"),
            };
            qPropTE.CreateProperty("AcidGasRemovalProcess", acidGasRemovalProcessOptions);
            qPropTE["AcidGasRemovalProcess"].DisplayName = "Conventional AGR process";
            qPropTE.CreateProperty("AcidGasRemovalTrains", QValueType.Integer);
            qPropTE["AcidGasRemovalTrains"].DisplayName = "Conventional AGR trains";
            qPropTE.CreateProperty("AcidGasDesignCapPerTrain", QValueType.Real);
            qPropTE["AcidGasDesignCapPerTrain"].DisplayName = "Conventional AGR design cap per train";
            // The TrainsXCapPerTrain text properties are display strings such as "2 x 50%".
            // CreateConfiguration resets a unit's string to null when that unit is switched off,
            // so the summary does not describe equipment that is gone.
            qPropTE.CreateProperty("AcidGasTrainsXCapPerTrain", QValueType.Text);

            // dehydration
            qPropTE.CreateProperty("DehydrationTemperature", QValueType.Real, QUnitCategoryID.Temperature);
            qPropTE.CreateProperty("DewpointPressure", QValueType.Real, QUnitCategoryID.Pressure);
            qPropTE.CreateProperty("WaterRate", QValueType.Real, QUnitCategoryID.WaterContentOfGas);
            QValueEnumOption[] gasDehydrationOptions =
            {
                // By convention, zero denotes that the property has no defined value.
                new QValueEnumOption((int)GasDehydrationProcess.MolecularSieve, "Molecular sieve"),
                new QValueEnumOption((int)GasDehydrationProcess.TEGConventional, "Conventional"),
                new QValueEnumOption((int)GasDehydrationProcess.TEGStrippingGas, "Stripping gas"),
                new QValueEnumOption((int)GasDehydrationProcess.TEGColdFinger, "Cold finger"),
                new QValueEnumOption((int)GasDehydrationProcess.TEGDrizo, "Drizo"),
            };
            qPropTE.CreateProperty("DehydrationProcess", gasDehydrationOptions);
            qPropTE.CreateProperty("DehydrationTrains", QValueType.Integer);
            qPropTE.CreateProperty("DehydrationDesignCapPerTrain", QValueType.Real);
            QValueEnumOption[] gasDehydrationSpecOptions =
            {
                // By convention, zero denotes that the property has no defined value.
                new QValueEnumOption((int)GasDehydrationSpec.Dewpoint, "Dewpoint"),
                new QValueEnumOption((int)GasDehydrationSpec.Water, "Water")
            };
            qPropTE.CreateProperty("GasDehydrationSpec", gasDehydrationSpecOptions);
            qPropTE.CreateProperty("PressureSpec", QValueType.Real, QUnitCategoryID.Pressure);
            qPropTE.CreateProperty("DehydrationTrainsXCapPerTrain", QValueType.Text);
            
            // dewpoint
            qPropTE.CreateProperty("DewpointTemperature", QValueType.Real, QUnitCategoryID.Temperature);
            QValueEnumOption[] dewpointOptions =
            {
                // By convention, zero denotes that the property has no defined value.
                new QValueEnumOption((int)DewpointProcess.Refrigeration, "Refrigeration"),
                new QValueEnumOption((int)DewpointProcess.JTValue, "JT valve"),
                new QValueEnumOption((int)DewpointProcess.Expander, "Expander")
            };
            qPropTE.CreateProperty("DewpointProcess", dewpointOptions);
            qPropTE.CreateProperty("DewpointControlTrains", QValueType.Integer);
            qPropTE.CreateProperty("DewpointDesignCapPerTrain", QValueType.Real);
            qPropTE.CreateProperty("DewpointTrainsXCapPerTrain", QValueType.Text);

            // cooling
            qPropTE.CreateProperty("ACHETin_s", QValueType.Real, QUnitCategoryID.Temperature);
            // In CreateConfiguration, fin-fan coolers read ACHETin_s and shell-and-tube coolers
            // read SATTin_s as the cooling medium inlet temperature when they derive the outlet
            // temperature spec.
            qPropTE["ACHETin_s"].DisplayName = "Heating medium inlet temperature";
            qPropTE.CreateProperty("Tout_t", QValueType.Real, QUnitCategoryID.Temperature);
            qPropTE["Tout_t"].DisplayName = "Outlet temperature";
            qPropTE.CreateProperty("SATTin_s", QValueType.Real, QUnitCategoryID.Temperature);
            qPropTE["SATTin_s"].DisplayName = "Medium temperature in";
            qPropTE.CreateProperty("NumberOfTrains", QValueType.Integer);
            qPropTE["NumberOfTrains"].DisplayName = "Cooling trains";
            qPropTE.CreateProperty("CapacityPerTrain", QValueType.Real);
            qPropTE["CapacityPerTrain"].DisplayName = "Cooling design cap per train";

            // default value
            qPropTE["HeatExchangerSubType"].Parse((int)HeatExchanger.HeatExchangerType.FinFan);
            qPropTE["GasCoolingSpec"].Parse(38.0, QUnitID.Temperature_Degrees_Centigrade);
            qPropTE["AmbientTemperature"].Parse(30.0, QUnitID.Temperature_Degrees_Centigrade);
            // Tout_t is parsed as 38 °C here and again as 41 °C further down, so 41 °C is the
            // value that stands. CreateConfiguration then replaces it with its own outlet spec
            // derived from the medium temperature.
            qPropTE["Tout_t"].Parse(38.0, QUnitID.Temperature_Degrees_Centigrade);
            // One cooling train at 100% per train. AssignHeatExchangerQValByRef shows this as "1 x
            // 100%", and the train validator refuses counts below one.
            qPropTE["NumberOfTrains"].Parse(1);
            qPropTE["CapacityPerTrain"].Parse(100);

            // Both conventional specs default to zero, so any H2S in Stream 2 exceeds its spec and
            // switches acid gas removal on wherever the concept includes it. CO2 also needs a
            // concept that removes CO2 in this unit.
            qPropTE["H2SLeftppm"].Parse(0.0, QUnitID.Gas_concentration_Parts_per_million);
            qPropTE["CO2LeftPercent"].Parse(0.0, QUnitID.Gas_concentration_Percentage);
            qPropTE["AcidGasRemovalProcess"].Parse((int)AcidGasRemovalProcess.Selexol);
            qPropTE["AcidGasRemovalTrains"].Parse(1);
            qPropTE["AcidGasDesignCapPerTrain"].Parse(100);

            // -21.7 °C equals the GasGrid result of DehyDewpointRequiredTemperatureC, the default
            // concept's value. CreateConfiguration recomputes it for the current concept whenever
            // dehydration is on.
            qPropTE["DehydrationTemperature"].Parse(-21.7, QUnitID.Temperature_Degrees_Centigrade);
            qPropTE["PressureSpec"].Parse(70.0, QUnitID.Pressure_Bars_absolute);
            qPropTE["WaterRate"].Parse(1.5, QUnitID.Water_content_of_gas_Kilogram_per_million_standard_cubic_foot);

            qPropTE["DehydrationProcess"].Parse((int)GasDehydrationProcess.TEGColdFinger);
            // Five trains at 100% capacity each. CalculatePowerOfUnitOperationMW then counts
            // 100/100 = 1 running train for power, while the equipment list still shows all five.
            qPropTE["DehydrationTrains"].Parse(5);
            qPropTE["DehydrationDesignCapPerTrain"].Parse(100);
            qPropTE["GasDehydrationSpec"].Parse((int)GasDehydrationSpec.Dewpoint);

            qPropTE["DewpointTemperature"].Parse(-20, QUnitID.Temperature_Degrees_Centigrade);
            // Expander is only a starting value. ToggleDewpoint overwrites it when it adds a
            // dewpoint unit, choosing refrigeration below 40 bara at Stream 5 and expander
            // otherwise.
            qPropTE["DewpointProcess"].Parse((int)DewpointProcess.Expander);
            qPropTE["DewpointControlTrains"].Parse(5);
            qPropTE["DewpointDesignCapPerTrain"].Parse(100);           

            qPropTE["ACHETin_s"].Parse(33.0, QUnitID.Temperature_Degrees_Centigrade);
            qPropTE["SATTin_s"].Parse(20.0, QUnitID.Temperature_Degrees_Centigrade);
            qPropTE["Tout_t"].Parse(41.0, QUnitID.Temperature_Degrees_Centigrade);

            // The Process* flags are the switches CreateConfiguration reads to add or remove each
            // unit. It recomputes the mercury and acid gas flags from the inlet gas and the
            // concept, so their defaults here are provisional.
            qPropTE.CreateProperty("ProcessCooling", QValueType.Boolean);
            qPropTE.CreateProperty("ProcessMercuryRemoval", QValueType.Boolean);
            qPropTE.CreateProperty("ProcessAcidGasRemoval", QValueType.Boolean);
            qPropTE.CreateProperty("ProcessDehydration", QValueType.Boolean);
            qPropTE.CreateProperty("ProcessDewpointControl", QValueType.Boolean);
            qPropTE.CreateProperty("ProcessDeethaniser", QValueType.Boolean);
            qPropTE.CreateProperty("ProcessStabiliser", QValueType.Boolean);
            qPropTE.CreateProperty("ProcessGasMetering", QValueType.Boolean);
            qPropTE.CreateProperty("ProcessSulphurRemoval", QValueType.Boolean);
            QValueEnumOption[] gasProductOptions =
            {
                new QValueEnumOption((int)GasProcessingConcepts.Pipeline, "Pipeline"),
                new QValueEnumOption((int)GasProcessingConcepts.GasGrid, "Gas grid"),
                new QValueEnumOption((int)GasProcessingConcepts.GasReinjection, "Gas reinjection"),
                new QValueEnumOption((int)GasProcessingConcepts.CombinedGasAndCondensate, "Combined gas and condensate"),
                new QValueEnumOption((int)GasProcessingConcepts.FlareFuel, "Flare fuel"),
                new QValueEnumOption((int)GasProcessingConcepts.LNG, "LNG"),
                new QValueEnumOption((int)GasProcessingConcepts.Industrial, "Industrial")
            };
            // Concept is stored as the integer of GasProcessingConcepts. GasProductSpec reads it
            // back as the enum, and Calculate writes it from the gas export method.
            qPropTE.CreateProperty("Concept", gasProductOptions).DisplayName = "Gas product spec.";

            qPropTE["ProcessCooling"].Parse(true);
            qPropTE["ProcessMercuryRemoval"].Parse(true);
            qPropTE["ProcessAcidGasRemoval"].Parse(true);
            qPropTE["ProcessDehydration"].Parse(true);
            qPropTE["ProcessDewpointControl"].Parse(true);
            qPropTE["ProcessGasMetering"].Parse(true);
            // The deethaniser starts off. ToggleDeethaniser also refuses to add one, and resets
            // this flag, unless dewpoint control exists or the adapter exports both gasoline and
            // LPG, or NGL.
            qPropTE["ProcessDeethaniser"].Parse(false);
            qPropTE["ProcessStabiliser"].Parse(true);
            // Sulphur recovery defaults on only onshore.
            qPropTE["ProcessSulphurRemoval"].Parse(!IsOffshore);
            qPropTE["Concept"].Parse((int)GasProcessingConcepts.GasGrid);

            // Gas unit capacities are in MMscf/d, and deethaniser and stabiliser capacities are in
            // barrels per day, the same units RetrieveCapacities uses when it parses each inlet
            // flow.
            qPropTE.CreateProperty("CapacityCooling", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            qPropTE.CreateProperty("CapacityAcidGasRemoval", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            qPropTE.CreateProperty("CapacityDehydration", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            qPropTE.CreateProperty("CapacityDewpointControl", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            qPropTE.CreateProperty("CapacityDeethaniser", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow);
            qPropTE.CreateProperty("CapacityStabiliser", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow);
            qPropTE["CapacityCooling"].Parse(0, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            qPropTE["CapacityAcidGasRemoval"].Parse(0, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            qPropTE["CapacityDehydration"].Parse(0, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            qPropTE["CapacityDewpointControl"].Parse(0, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            qPropTE["CapacityDeethaniser"].Parse(0, QUnitID.Liquid_volume_flow_Barrels_per_day);
            qPropTE["CapacityStabiliser"].Parse(0, QUnitID.Liquid_volume_flow_Barrels_per_day);

            // sulphur removal
            QValueEnumOption[] sulpurRemovalOptions =
            {
                new QValueEnumOption((int)SulphurRemovalProcess.None, "None"),
                new QValueEnumOption((int)SulphurRemovalProcess.Incineration, "Incineration"),
                new QValueEnumOption((int)SulphurRemovalProcess.Claus, "Claus"),
                new QValueEnumOption((int)SulphurRemovalProcess.ClausAndTailGas, "Claus unit and tail gas clean up"),
                new QValueEnumOption((int)SulphurRemovalProcess.TailGasUnitOnly, "Tail gas unit only"),
            };
            // The option list includes None as a valid choice. No default value is parsed for this
            // property in this method.
            qPropTE.CreateProperty("SulpurRemovalProcess", sulpurRemovalOptions).DisplayName = "Sulphur removal process";

            qPropTE["SpikeGasoline"].Parse(false);
            qPropTE["IsProductionFacility"].Parse(false);
            qPropTE["UtilityHeatingMediumDuty"].Parse(0.0, QUnitID.Heat_duty_Megawatts);

            // Validators are attached last, once every property they guard exists.
            CreateValidators();
        }

        /// <summary>
        /// Copies the adapter's medium temperatures, oil-case flag, export methods and export flags
        /// into the property set. It runs at construction and again at the start of every
        /// Calculate, so the adapter's values replace any edits made to these properties in
        /// between.
        /// </summary>
        private void ReadAdapterValues()
        {
            // Top level component properties
            if (Adapter == null)
                return;

            // Both sides convert through °C, so the property keeps a Celsius value whatever unit
            // the adapter reports.
            _qPropTE["ACHETin_s"].Parse(Adapter.AirTemperature.ToDouble(QUnitID.Temperature_Degrees_Centigrade), QUnitID.Temperature_Degrees_Centigrade);
            _qPropTE["SATTin_s"].Parse(Adapter.CoolantInletTemperature.ToDouble(QUnitID.Temperature_Degrees_Centigrade), QUnitID.Temperature_Degrees_Centigrade);
            // The literal "OilCase" is the text of PropertyName.IsOilCase, which is the key
            // created in ResetProperties.
            _qPropTE["OilCase"].Parse(Adapter.IsOilCase);
            _qPropTE["GasExportMethod"].Parse((int)Adapter.GasExportMethod);
            _qPropTE["OilExportMethod"].Parse((int)Adapter.OilExportMethod);
            _qPropTE["GasolineExported"].Parse(Adapter.IsExportingGasoline);
            _qPropTE["LPGExported"].Parse(Adapter.IsExportingLPG);
            _qPropTE["NGLExported"].Parse(Adapter.IsExportingNGL);
            _qPropTE["IsProductionFacility"].Parse(Adapter.IsProductionFacility);
        }

        /// <summary>
        /// Rebuilds the unit chain from the Process* flags, walking downstream stream by stream.
        /// Sub-project calculation is switched off while units are added, removed and relinked, so
        /// nothing calculates against a half-linked flowsheet. It is switched back on with a full
        /// recalculation at the end.
        /// </summary>
        private void CreateConfiguration()
        {
            // The changes made here are reversed at the end of the method. If an exception escapes
            // before then, sub-project calculation stays off and CalculationDefault stays false.
            subProject.CalculationDefault = false;
            subProject.CalculationOff();

            ((IQTechnicalEngine)Stream1).Calculate();

            // *****************************
            // Cooler
            // *****************************
            if (_qPropTE[PropertyName.ProcessCooling].ToBoolean())
            {
                // Reuses a cooler loaded from the saved project. Its shared values are relinked by
                // reference, so edits here reach it.
                if(subProject.FindSubComponentByName(MainCoolerName) != null)
                {
                    _cooler = (HeatExchanger)subProject.FindSubComponentByName(MainCoolerName);
                    AssignHeatExchangerQValByRef();
                }

                // A cooler is created here only when none was loaded or found. ToggleCooler builds
                // it, sets its type from Adapter.AirCooler, shares the inputs and links it. The
                // flash that follows gives the new unit an initial state.
                if(!CoolerPresent())
                {
                    ToggleCooler();
                    try
                    {
                        // A flash failure is reported as a message rather than thrown, so the rest
                        // of the configuration still runs.
                        _cooler.Flash();
                    }
                    catch(Exception ex)
                    {
                        RaiseCalculationFailureMessage(ex.Message);
                    }
                }

                // Clears any older direct links past the cooler before routing Stream 1 through it
                // into Stream 1a.
                SafeRemoveLink(Stream1, Stream2);
                SafeRemoveLink(_cooler, Stream2);
                SafeRemoveLink(Stream1, Stream1a);
                SafeCreateLink(Stream1, _cooler);
                SafeCreateLink(_cooler, Stream1a);

                // When the cooler's properties have been shared by AssignHeatExchangerQValByRef,
                // reading them through the cooler reads this component's own subtype and
                // temperatures.
                IQTechnicalEngine heatExchanger = _cooler;
                Double inletMediumTemperature = 0.0;

                switch ((HeatExchanger.HeatExchangerType)heatExchanger.Properties["HeatExchangerSubType"].ToInt())
                {
                    case HeatExchanger.HeatExchangerType.FinFan:
                        inletMediumTemperature = heatExchanger.Properties["ACHETin_s"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
                        break;
                    case HeatExchanger.HeatExchangerType.ShellAndTube:
                        inletMediumTemperature = heatExchanger.Properties["SATTin_s"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
                        break;
                    default:
                        break;
                }

                // The cooler outlet spec is at least 40 °C and at least 8 °C above the cooling
                // medium inlet. A 30 °C medium gives 40 °C and a 35 °C medium gives 43 °C. An
                // unknown exchanger type leaves the medium at 0 °C, so the 40 °C floor applies.
                Double toutSpec = Math.Max(40.0, inletMediumTemperature + 8.0);
                // Writing Tout_t through the cooler also changes this component's shared value.
                // This overrides the default or any user entry before the cooler is calculated.
                heatExchanger.Properties["Tout_t"].Parse(toutSpec, QUnitID.Temperature_Degrees_Centigrade);
                heatExchanger.Calculate();
            }
            else
            {
                // With cooling switched off, an existing cooler is removed, and that removal
                // already relinks Stream 1 to Stream 1a. The safe link calls below make repeating
                // the relink harmless when no cooler existed.
                if(CoolerPresent())
                    ToggleCooler();

                SafeRemoveLink(Stream1, Stream2);
                SafeRemoveLink(_cooler, Stream2);
                SafeCreateLink(Stream1, Stream1a);
            }

            ((IQTechnicalEngine)Stream1a).Calculate();

            // *****************************
            // Mercury Removal
            // *****************************
            Double mercuryLimit = GasProcessingConceptSelector.GetMercuryRemovalSpec_ug_nm3((GasProcessingConcepts)_qPropTE[PropertyName.Concept].ToInt());
            // The mercury flag is always overwritten from the concept limit. A user choice is
            // replaced whenever the inlet concentration is compared.
            _qPropTE[PropertyName.ProcessMercuryRemoval].Parse(Adapter.MercuryConcentration_ug_nm3 > mercuryLimit);

            // Adapter is read without a null check in the mercury, acid gas, stabiliser and toggle
            // steps, so this configuration runs only on a component that has an adapter.
            if (_qPropTE[PropertyName.ProcessMercuryRemoval].ToBoolean())
            {
                if (!MercuryRemoverPresent())
                    ToggleMercuryRemover();

                // The mercury remover sits between Stream 1a and Stream 2. ToggleMercuryRemover
                // links a new unit, and these safe calls set the same links again for a unit
                // loaded with a project.
                MercuryRemover mercuryRemover = MercuryRemoverUnit();
                SafeRemoveLink(Stream1a, Stream2);
                SafeCreateLink(Stream1a, mercuryRemover);
                SafeCreateLink(mercuryRemover, Stream2);

                ((IQTechnicalEngine)mercuryRemover).Calculate();
            }
            else
            {
                if (MercuryRemoverPresent())
                    ToggleMercuryRemover();

                // Without mercury removal, Stream 1a feeds Stream 2 directly. ToggleMercuryRemover
                // does the same on removal, and repeating it is harmless.
                SafeCreateLink(Stream1a, Stream2);
            }

            ((IQTechnicalEngine)Stream2).Calculate();

            // *****************************
            // Acid Gas
            // *****************************
            GasProcessingConcepts gasProductSpec = (GasProcessingConcepts)(_qPropTE[PropertyName.Concept].ToInt());

            // Concepts without acid gas removal force the flag off, whatever the user chose.
            if (!GasProcessingConceptSelector.IsAcidGasRemovalInConcept(gasProductSpec))
            {
                _qPropTE["ProcessAcidGasRemoval"].Parse(false);
            }
            else
            {
                // Stream 2 was calculated just above, so these values describe the gas after
                // cooling and mercury removal, with H2S in ppm and CO2 in percent. For example, 50
                // ppm of H2S against a 4 ppm specification switches removal on whatever the CO2
                // level.
                double InletH2S = ((IQTechnicalEngine)Stream2).Properties["H2S"].ToDouble(QUnitID.Gas_concentration_Parts_per_million);
                double InletCO2 = ((IQTechnicalEngine)Stream2).Properties["CO2"].ToDouble(QUnitID.Gas_concentration_Percentage);

                double H2SLeftppm = _qPropTE["H2SLeftppm"].ToDouble(QUnitID.Gas_concentration_Parts_per_million);
                double CO2LeftPercent = _qPropTE["CO2LeftPercent"].ToDouble(QUnitID.Gas_concentration_Percentage);
                double specCO2MembraneInPercent = _qPropTE["CO2MembraneSpec"].ToDouble(QUnitID.Gas_concentration_Percentage);
                bool conductAgrDueToH2Sslip = InletH2S > H2SLeftppm;
                // CO2 alone triggers acid gas removal only for concepts that take CO2 out in this
                // unit. It fires when the inlet exceeds either the conventional or the membrane
                // specification.
                bool conductAgrDueToCO2Slip = (InletCO2 > CO2LeftPercent || InletCO2 > specCO2MembraneInPercent)
                                              && GasProcessingConceptSelector.IsCO2RemovedInAgrByConcept(gasProductSpec);
                bool conductAgr = conductAgrDueToH2Sslip || conductAgrDueToCO2Slip;

                _qPropTE["ProcessAcidGasRemoval"].Parse(conductAgr);
            }

            if (_qPropTE["ProcessAcidGasRemoval"].ToBoolean())
            {
                // A saved acid gas unit is picked up by type before the presence check.
                // AcidGasPresent finds it again, so a loaded unit is kept instead of a second one
                // being created.
                if(subProject.FindComponentByType(typeof(AcidGasRemover)) != null)
                    _acidGas = (AcidGasRemover)subProject.FindComponentByType(typeof(AcidGasRemover));

                if (!AcidGasPresent())
                    ToggleAcidGas();
                
                ((IQTechnicalEngine)_acidGas).Calculate();
            }
            else
            {
                if (AcidGasPresent())
                    ToggleAcidGas();

                // Sulphur recovery is fed from the acid gas unit's off-gas, so it cannot stay
                // without acid gas removal.
                if(SulphurRemoverPresent())
                    ToggleSulphurRemover();

                // Clearing the train text keeps the summary from describing acid gas trains that
                // no longer exist.
                _qPropTE[PropertyName.AcidGasTrainsXCapPerTrain].ResetToNull();
            }

            ((IQTechnicalEngine)Stream4).Calculate();

            // *****************************
            // Dehydration
            // *****************************
            if (_qPropTE[PropertyName.ProcessDehydration].ToBoolean()) 
            {
                // A unit saved under DehydratorName is picked up by name first. DehydratorPresent
                // then searches by type, so a unit under another name is still found and not
                // duplicated.
                if(subProject.FindSubComponentByName(DehydratorName) != null)
                    _dehydrator = (GasDehydrator)subProject.FindSubComponentByName(DehydratorName);

                if (!DehydratorPresent())
                    ToggleDehydrator();

                _qPropTE["WaterRate"].Assign(_qPropTE["WaterRate"]);
                _qPropTE["PressureSpec"].Parse(70, QUnitID.Pressure_Bars_absolute);
                // The dehydration target is recomputed from the product concept at every
                // configuration, so a user-entered dehydration temperature does not survive.
                _qPropTE["DehydrationTemperature"].Parse(DehyDewpointRequiredTemperatureC, QUnitID.Temperature_Degrees_Centigrade);

                ((IQTechnicalEngine)_dehydrator).Calculate();
            }
            else
            {
                // Removing the dehydrator relinks Stream 4 to Stream 5 directly inside
                // ToggleDehydrator.
                if (DehydratorPresent())
                    ToggleDehydrator();

                _qPropTE[PropertyName.DehydrationTrainsXCapPerTrain].ResetToNull();
            }

            ((IQTechnicalEngine)Stream5).Calculate();

            // Gas lighter than about 18 kg/kmol has its dewpoint unit removed at this point,
            // before the dewpoint section decides again from the flag.
            if (Stream5.OutputStream().GasMW < 17.999 && DewpointPresent()) 
                ToggleDewpoint();

            // *****************************
            // Dewpoint
            // *****************************
            if (_qPropTE[PropertyName.ProcessDewpointControl].ToBoolean())
            {
                // DewpointPresent, just below, searches by type, so _dewpoint ends up set to any
                // dewpoint unit in the sub-project, whether or not that unit carries this name.
                if(subProject.FindSubComponentByName("Dewpoint") != null)
                    _dewpoint = (DewpointControl)subProject.FindSubComponentByName("Dewpoint");

                if (!DewpointPresent())
                {
                    // The dewpoint target is copied, not shared, and only when the unit is first
                    // added here. An existing unit keeps whatever DewpointTemperature it already
                    // holds.
                    ToggleDewpoint();
                    ((IQTechnicalEngine)_dewpoint).Properties["DewpointTemperature"].Assign(_qPropTE["DewpointTemperature"]);
                }
            }
            else
            {
                if (DewpointPresent())
                    ToggleDewpoint();

                _qPropTE[PropertyName.DewpointTrainsXCapPerTrain].ResetToNull();
            }

            // *****************************
            // Deethanisation
            // *****************************
            if (_qPropTE[PropertyName.ProcessDeethaniser].ToBoolean())
            {
                // Taking the deethaniser route moves Stream 6's outflow from the direct link to
                // Stream 7 onto the deethaniser. ToggleDeethaniser adds the unit's outlets to
                // Streams 11 and 7.
                if(subProject.FindSubComponentByName(DeethaniserName) != null)
                    _deethaniser = (Deethaniser)subProject.FindSubComponentByName(DeethaniserName);

                if(!DeethaniserPresent())
                    ToggleDeethaniser();

                SafeCreateLink(Stream6, _deethaniser);
                SafeRemoveLink(Stream6, Stream7);
            }
            else
            {
                if (DeethaniserPresent())
                    ToggleDeethaniser();

                SafeRemoveLink(Stream6, _deethaniser);
                SafeCreateLink(Stream6, Stream7);
            }


            // *****************************
            // Stabiliser
            // *****************************
            if (_qPropTE[PropertyName.ProcessStabiliser].ToBoolean())
            {
                if(subProject.FindSubComponentByName(StabiliserName) != null)
                    _stabiliser = (GasStabiliser)subProject.FindSubComponentByName(StabiliserName);

                // A newly added stabiliser gets its outlets inside ToggleStabiliser. An existing
                // one has its product outlet reset here from the export flags: LPG export goes to
                // Stream 8, gasoline export to Stream 11, and Stream 8 is the fallback.
                if(!StabiliserPresent())
                    ToggleStabiliser();
                else if(Adapter.IsExportingLPG)
                {
                    SafeRemoveLink(_stabiliser, Stream11);
                    SafeCreateLink(_stabiliser, Stream8);
                }
                else if(Adapter.IsExportingGasoline)
                {
                    SafeRemoveLink(_stabiliser, Stream8);
                    SafeCreateLink(_stabiliser, Stream11);
                }
                else
                    SafeCreateLink(_stabiliser, Stream8);

                // Stream 7 now feeds the stabiliser in place of the direct bypass to Stream 9.
                SafeCreateLink(Stream7, _stabiliser);
                SafeRemoveLink(Stream7, Stream9);
            }
            else
            {
                if (StabiliserPresent())
                    ToggleStabiliser();

                SafeRemoveLink(Stream7, _stabiliser);
                SafeCreateLink(Stream7, Stream9);
            }

            // *****************************
            // Sulphur Removal
            // *****************************
            if(_qPropTE[PropertyName.ProcessSulphurRemoval].ToBoolean() && (AcidGasPresent()))
            {
                // This step follows the acid gas step, so AcidGasPresent reflects the unit that
                // step kept or removed. Calculate can still remove the sulphur unit afterwards
                // when Stream 3 carries no H2S or no flow.
                if(!SulphurRemoverPresent())
                    ToggleSulphurRemover();
            }
            else if (SulphurRemoverPresent())
                ToggleSulphurRemover();
            
            // *****************************
            // Gas Metering
            // *****************************

            if(_qPropTE[PropertyName.ProcessGasMetering].ToBoolean())
            {
                // Metering has no unit to add or remove, so either branch only recalculates the
                // metering weight and area. Calculate recalculates them again after configuration.
                if (!MeteringPresent())
                    ToggleMetering();
            }
            else if (MeteringPresent())
                ToggleMetering();
            
            // Gasoline in oil case
            if(!_qPropTE[PropertyName.IsOffshore].ToBoolean() && Stream12.OutputStream() != null && Stream9.OutputStream() != null)
            {
                // Updates the SpikeGasoline flag onshore only. Offshore, or when either stream has
                // no output, the flag keeps its previous value.
                SpikeGasolineIntoOil();
            }

            // Concept defaults are applied after the units exist, so they land on the current
            // units.
            _concept.SetDefaultsFromSelectedConcept(_concept.CurrentConcept);

            // Calculation resumes only after every link change. CalculateAll then recomputes the
            // whole chain, so the results of the step-by-step Calculate calls above are refreshed
            // on the final layout.
            subProject.CalculationDefault = true;
            subProject.CalculationOn();
            subProject.CalculateAll();
        }

        // add stream components 
        private void CreateInputStreams()
        {
            // Reuses streams loaded with the project by name and creates only the missing ones.
            // Links are made only for newly created streams, so a loaded project keeps its saved
            // links. Streams 3, 6 to 9, 11 and 12 get their links later from the toggle and
            // routing methods.
            Stream1 = (GasProcessingStream)subProject.FindComponentByName("Stream 1");
            Stream1a = (GasProcessingStream)subProject.FindComponentByName("Stream 1a");
            Stream2 = (GasProcessingStream)subProject.FindComponentByName("Stream 2");
            Stream3 = (GasProcessingStream)subProject.FindComponentByName("Stream 3");
            Stream4 = (GasProcessingStream)subProject.FindComponentByName("Stream 4");
            Stream5 = (GasProcessingStream)subProject.FindComponentByName("Stream 5");
            Stream6 = (GasProcessingStream)subProject.FindComponentByName("Stream 6");
            Stream7 = (GasProcessingStream)subProject.FindComponentByName("Stream 7");
            Stream8 = (GasProcessingStream)subProject.FindComponentByName("Stream 8");
            Stream9 = (GasProcessingStream)subProject.FindComponentByName("Stream 9");
            Stream10 = (GasProcessingStream)subProject.FindComponentByName("Stream 10");
            Stream11 = (GasProcessingStream)subProject.FindComponentByName("Stream 11");
            Stream12 = (GasProcessingStream)subProject.FindComponentByName("Stream 12");

            if(Stream1 == null)
            {
                // The order matters. Each newly created stream links from the one created before
                // it, and SafeCreateLink ignores a null end, so every earlier stream must already
                // exist.
                Stream1 = AddStreamSubComponent("Stream 1");
                subProject.AddComponent(Stream1);
            }
            if(Stream1a == null)
            {
                Stream1a = AddStreamSubComponent("Stream 1a");
                subProject.AddComponent(Stream1a);
                SafeCreateLink(Stream1, Stream1a);
            }
            if(Stream2 == null)
            {
                Stream2 = AddStreamSubComponent("Stream 2");
                subProject.AddComponent(Stream2);
                SafeCreateLink(Stream1a, Stream2);
            }
            if(Stream3 == null)
            {
                Stream3 = AddStreamSubComponent("Stream 3");
                subProject.AddComponent(Stream3);
            }
            if(Stream4 == null)
            {
                Stream4 = AddStreamSubComponent("Stream 4");
                subProject.AddComponent(Stream4);
                SafeCreateLink(Stream2, Stream4);
            }
            if(Stream5 == null)
            {
                Stream5 = AddStreamSubComponent("Stream 5");
                subProject.AddComponent(Stream5);
                SafeCreateLink(Stream4, Stream5);
            }

            if(Stream6 == null)
            {
                Stream6 = AddStreamSubComponent("Stream 6");
                subProject.AddComponent(Stream6);
            }
            if(Stream7 == null)
            {
                Stream7 = AddStreamSubComponent("Stream 7");
                subProject.AddComponent(Stream7);
            }
            if(Stream8 == null)
            {
                Stream8 = AddStreamSubComponent("Stream 8");
                subProject.AddComponent(Stream8);
            }
            if(Stream9 == null)
            {
                Stream9 = AddStreamSubComponent("Stream 9");
                subProject.AddComponent(Stream9);
            }
            if(Stream10 == null)
            {
                Stream10 = AddStreamSubComponent("Stream 10");
                subProject.AddComponent(Stream10);
                // Stream 10 is linked straight from Stream 5. ToggleDewpoint inserts the dewpoint
                // unit between them and restores this link when it removes the unit.
                SafeCreateLink(Stream5, Stream10);
            }
            if(Stream11 == null)
            {
                Stream11 = AddStreamSubComponent("Stream 11");
                subProject.AddComponent(Stream11);
            }
            if (Stream12 == null)
            {
                Stream12 = AddStreamSubComponent("Stream 12");
                subProject.AddComponent(Stream12);
            }

            // Only the feed stream is calculated here. The others are calculated during
            // configuration.
            Stream1.CalculateMeOnly();
        }

        #endregion

        // calculates the total weight, footprint area, total power, etc. 
        #region Weights and Power

        private void CalculateMeteringWeightAndArea()
        {   
            
            // Looks up the skid weight and area in the metering table against the metering inlet
            // gas flow. Both stay zero without an adapter or when IsGasMeteringActive is false.
            // Both results are written at the end on every path, so a value from an earlier run
            // never remains.
            Double skidWeight = 0.0;
            Double skidArea = 0.0;
            if(Adapter != null && IsGasMeteringActive())
            {                
                // The flow comes from the same stream IsGasMeteringActive checked: the dewpoint
                // outlet when dewpoint control exists, and Stream 5 otherwise.
                Double outputGasMMScfD = GasMeteringInputStream().GasEquivalentFlowMMScfperDay;

                // The lookup converts the flow in MMscf/d to tonnes through the metering table. It
                // is passed MeteringWeightCount, which AddMetering later reads as the number of
                // packages.
                skidWeight = WeightLookupCalculations.SkidWeightCalculation(
                    base.TechnicalGlobalDatabase,
                    DataItem.Gas_Processing,
                    outputGasMMScfD,
                    tblMeteringWeights.MMSCFDField,
                    QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day,
                    tblMeteringWeights.WeightTeField,
                    QUnitID.Mass_Tonnes,
                    _qPropTE["MeteringWeightCount"]
                    );
                // Metering footprint is looked up only onshore. Offshore it stays zero while the
                // weight is still looked up.
                if(!_qPropTE[PropertyName.IsOffshore].ToBoolean())
                {

                    skidArea = WeightLookupCalculations.SkidWeightCalculation(
                        base.TechnicalGlobalDatabase,
                        DataItem.Gas_Processing,
                        outputGasMMScfD,
                        tblMeteringWeights.MMSCFDField,
                        QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day,
                        tblMeteringWeights.AreaM2Field,
                        QUnitID.Area_Square_metre,
                        _qPropTE["MeteringAreaCount"]
                       );
                }
            }
            _qPropTE[PropertyName.MeteringWeight].Parse(skidWeight, QUnitID.Mass_Tonnes);
            _qPropTE[PropertyName.MeteringArea].Parse(skidArea, QUnitID.Area_Square_metre);
        }

        private Boolean IsGasMeteringActive()
        {            
            if(MeteringPresent())
            {
                // The minimum inlet pressure for fiscal metering is atmospheric (about 1.013 bara)
                // plus the 1 bar drop, so roughly 2.01 bara. Below that the package is treated as
                // inactive and gets zero weight and area.
                Double atmosphericPressureBara = Pressure.AtmospheresToBara.Calculate(1);
                Double meteringMinimumInletPressure = atmosphericPressureBara + GasMeteringPressureDrop_bar;

                // The comparison is inclusive, so an inlet exactly at the minimum counts as
                // active. For example, a 2.0 bara inlet fails the roughly 2.013 bara minimum, and
                // 2.1 bara passes.
                if (GasMeteringInputStream().Pressure >= meteringMinimumInletPressure)
                    return true;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Metering reads the gas leaving dewpoint control when that unit exists, and otherwise the
        /// gas leaving dehydration (Stream 5).
        /// </summary>
        private QStream GasMeteringInputStream()
        {
            // The metering inlet follows whichever unit ends the gas chain, so adding or removing
            // dewpoint control changes the flow that metering is sized on.
            if(DewpointPresent())
                return _dewpoint.OutputGasStream;
            return Stream5.OutputStream();
        }

        // weight and area
        private void RetrieveWeights()
        {
            // Cooler
            ZeroQValue(_qPropTE[PropertyName.AirCoolerWeight]);
            // Each section zeroes its results before filling them. A unit removed since the last
            // calculation therefore reports zero instead of its old weight, area or power.
            ZeroQValue(_qPropTE[PropertyName.AirCoolerArea]);

            ZeroQValue(_qPropTE[PropertyName.WaterCoolerWeight]);
            ZeroQValue(_qPropTE[PropertyName.WaterCoolerArea]);

            ZeroQValue(_qPropTE[PropertyName.CoolingPower]);

            // A fin-fan subtype fills the air cooler results. Any other subtype fills the water
            // cooler results, and the other pair stays at the zero set above.
            if (_cooler != null)
            {
                if (((IQTechnicalEngine)_cooler).Properties["HeatExchangerSubType"].ToInt() == (int)HeatExchanger.HeatExchangerType.FinFan)
                {
                    Double weightTe = _cooler.DryWeightTeAllTrains;
                    _qPropTE[PropertyName.AirCoolerWeight].Parse(weightTe, QUnitID.Mass_Tonnes);

                    // Air cooler footprint is estimated at 3.2 m² per tonne of dry weight. A 10 t
                    // cooler gives 32 m².
                    Double footprintAreaMSqr = weightTe * 3.2;
                    _qPropTE[PropertyName.AirCoolerArea].Parse(footprintAreaMSqr, QUnitID.Area_Square_metre);

                    Double powerMw = _cooler.ElectricalPowerMWAllTrains;
                    _qPropTE[PropertyName.CoolingPower].Parse(powerMw, QUnitID.Mechanical_power_Megawatts);
                }
                else
                {
                    Double weightTe = _cooler.DryWeightTeAllTrains;
                    _qPropTE[PropertyName.WaterCoolerWeight].Parse(weightTe, QUnitID.Mass_Tonnes);

                    // Shell-and-tube coolers get a fixed 90 m² whatever their size, and their
                    // power is left at zero.
                    Double footprintAreaMSqr = 90.0;
                    _qPropTE[PropertyName.WaterCoolerArea].Parse(footprintAreaMSqr, QUnitID.Area_Square_metre);
                }
            }

            // UtilityHeatingMediumDuty is zeroed together with the acid gas results because only
            // the acid gas unit supplies a value for it below.
            ZeroQValue(_qPropTE[PropertyName.AcidGasAminePhysicalSolvWeight]);
            ZeroQValue(_qPropTE[PropertyName.AcidGasZincOxideVesselWeight]);
            ZeroQValue(_qPropTE[PropertyName.AcidGasZincOxideBedWeight]);
            ZeroQValue(_qPropTE[PropertyName.AcidGasRemovalArea]);
            ZeroQValue(_qPropTE[PropertyName.AcidGasRemovalPower]);
            ZeroQValue(_qPropTE[PropertyName.UtilityHeatingMediumDuty]);

            if (_acidGas != null)
            {
                QProperties acidGasProperties = ((IQTechnicalEngine)_acidGas).Properties;
                Double membraneAreaM2 = acidGasProperties["CO2MembraneArea"].ToDouble(QUnitID.Area_Square_metre);

                // Each per-train weight is multiplied by the train count, so 2 trains with 12 t of
                // amine each give 24 t. The train count is read again before each product.
                Double AminePerVesselWeightTe = acidGasProperties["AmineWeight"].ToDouble(QUnitID.Mass_Tonnes);
                Int32 numberOfTrains = acidGasProperties["AcidGasRemovalTrains"].ToInt();
                _qPropTE["AcidGasAminePhysicalSolvWeight"].Parse(numberOfTrains * AminePerVesselWeightTe, QUnitID.Mass_Tonnes);

                Double SingleVesselWeightTe = acidGasProperties["ZincOxideVesselWeight"].ToDouble(QUnitID.Mass_Tonnes);
                numberOfTrains = acidGasProperties["AcidGasRemovalTrains"].ToInt();
                _qPropTE["AcidGasZincOxideVesselWeight"].Parse(numberOfTrains * SingleVesselWeightTe, QUnitID.Mass_Tonnes);

                Double OuterBedWeightTe = acidGasProperties["ZincOxideBedWeight"].ToDouble(QUnitID.Mass_Tonnes);
                numberOfTrains = acidGasProperties["AcidGasRemovalTrains"].ToInt();
                _qPropTE["AcidGasZincOxideBedWeight"].Parse(numberOfTrains * OuterBedWeightTe, QUnitID.Mass_Tonnes);

                Double SweeteningContactorArea = acidGasProperties["SweeteningContactorArea"].ToDouble(QUnitID.Area_Square_metre);
                Double SweeteningRegenerationArea = acidGasProperties["SweeteningRegenerationArea"].ToDouble(QUnitID.Area_Square_metre);
                Double ZincOxideVesselArea = acidGasProperties["ZincOxideVesselArea"].ToDouble(QUnitID.Area_Square_metre);
                Double ZincOxideOutletArea = acidGasProperties["ZincOxideOutletArea"].ToDouble(QUnitID.Area_Square_metre);
                Double SweeteningInletScrubberArea = acidGasProperties["SweeteningInletScrubberArea"].ToDouble(QUnitID.Area_Square_metre);
                Int32 trains = acidGasProperties["AcidGasRemovalTrains"].ToInt();
                // Sweetening and zinc oxide areas are per train and are multiplied by the train
                // count. The membrane and sulphur areas added below are totals.
                Double acidGasAreaM2 = (SweeteningContactorArea 
                                     + SweeteningRegenerationArea 
                                     + ZincOxideVesselArea 
                                     + ZincOxideOutletArea 
                                     + SweeteningInletScrubberArea) * trains;

                // Sulphur recovery areas are counted inside the acid gas removal area because the
                // sulphur unit only exists together with acid gas removal.
                Double areaSRM = 0.0;
                if (SulphurRemoverPresent())
                {
                    QProperties srProperties = ((IQTechnicalEngine)_sulphurRemover).Properties;
                    Double sulRemArea = srProperties["SulphurRemovalArea"].ToDouble(QUnitID.Area_Square_metre);
                    Double tgArea = srProperties["TailGasUnitArea"].ToDouble(QUnitID.Area_Square_metre);
                    Double incArea = srProperties["IncineratorUnitArea"].ToDouble(QUnitID.Area_Square_metre);
                    // The null-conditional chain gives 0 m² when there is no sulphur unit or the
                    // unit has no plant.
                    Double slqArea = SulphurRemoverUnit()?.Plant?.TotalFootprintArea_m2 ?? 0;

                    areaSRM = sulRemArea + tgArea + incArea + slqArea; 
                }
                
                Double acidGasRemovalAreaM2 = membraneAreaM2 + acidGasAreaM2 + areaSRM;

                // The two-stage membrane compression, when it exists, adds both its footprint and
                // its electric power to the acid gas figures.
                GasCompGeneral compression = _acidGas.CO2MembraneTwoStageCompressionSystem;
                if (compression != null)
                    acidGasRemovalAreaM2 += ((IQTechnicalEngine)compression).Properties["Area"].ToDouble(QUnitID.Area_Square_metre);

                _qPropTE["AcidGasRemovalArea"].Parse(acidGasRemovalAreaM2, QUnitID.Area_Square_metre);

                Double sulphurPowerMW = 0.0;
                if (SulphurRemoverPresent())
                {
                    double sulRemPowerMW = ((IQTechnicalEngine)_sulphurRemover).Properties["SulphurRemovalTotalPower"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                    // The sulphur plant reports kW, which is divided by 1000 to add to MW.
                    double slqPowerMW = (SulphurRemoverUnit()?.Plant?.TotalPower_kW ?? 0) / 1000;
                    sulphurPowerMW = sulRemPowerMW + slqPowerMW;
                }

                // Power counts running trains only. For example, 3 trains at 50% each with 0.4 MW
                // per train give 100/50 = 2 running trains and 0.8 MW.
                Double acidGasPowerMW = CalculatePowerOfUnitOperationMW(acidGasProperties["Power"], acidGasProperties["AcidGasRemovalTrains"], acidGasProperties["AcidGasDesignCapPerTrain"]);
                if (compression != null)
                    acidGasPowerMW += compression.ElectricPowerRequired_MW();

                // Sulphur power is added here, so AcidGasRemovalPower covers the whole acid gas
                // section and is the power total that the equipment list shows for it.
                _qPropTE["AcidGasRemovalPower"].Parse(acidGasPowerMW + sulphurPowerMW, QUnitID.Mechanical_power_Megawatts);
                // The heating medium duty is zeroed above and is set only while acid gas removal
                // exists.
                _qPropTE["UtilityHeatingMediumDuty"].Parse(_acidGas.HeatingMediumDutyMw, QUnitID.Heat_duty_Megawatts);
            }
            else
            {
                _qPropTE["CO2MembraneProcess"].ResetToNull();
            }
            
            // Dehydration
            ZeroQValue(_qPropTE[PropertyName.DehyGlycolWeight]);
            ZeroQValue(_qPropTE[PropertyName.DehyMolecularSieveBedWeight]);
            ZeroQValue(_qPropTE[PropertyName.DehyMolecularSieveVesselWeight]);
            ZeroQValue(_qPropTE[PropertyName.DehydrationArea]);
            ZeroQValue(_qPropTE[PropertyName.DehydrationPower]);
            if (_dehydrator != null)
            {
                QProperties gasDehydratorProperties = ((IQTechnicalEngine)_dehydrator).Properties;
                Double GlycolPerTrainVesselWeightTe = gasDehydratorProperties["GlycolWeight"].ToDouble(QUnitID.Mass_Tonnes);
                Int32 numberOfTrains = gasDehydratorProperties["DehydrationTrains"].ToInt();
                _qPropTE["DehyGlycolWeight"].Parse(numberOfTrains * GlycolPerTrainVesselWeightTe, QUnitID.Mass_Tonnes);
                
                Double MolSieveBedWeightTe = gasDehydratorProperties["MolSieveBedWeight"].ToDouble(QUnitID.Mass_Tonnes);
                numberOfTrains = gasDehydratorProperties["DehydrationTrains"].ToInt();
                _qPropTE["DehyMolecularSieveBedWeight"].Parse(numberOfTrains * MolSieveBedWeightTe, QUnitID.Mass_Tonnes);

                Double MolSieveVesselWeightTe = gasDehydratorProperties["MolSieveVesselWeight"].ToDouble(QUnitID.Mass_Tonnes);
                numberOfTrains = gasDehydratorProperties["DehydrationTrains"].ToInt();
                _qPropTE["DehyMolecularSieveVesselWeight"].Parse(numberOfTrains * MolSieveVesselWeightTe, QUnitID.Mass_Tonnes);


                // The dehydration area sums five area properties as reported, with no train
                // multiplier, unlike the dehydration weights above.
                Double dehydrationAreaM2 = 0.0;
                dehydrationAreaM2 += gasDehydratorProperties["ContactorArea"].ToDouble(QUnitID.Area_Square_metre);
                dehydrationAreaM2 += gasDehydratorProperties["RegenerationArea"].ToDouble(QUnitID.Area_Square_metre);
                dehydrationAreaM2 += gasDehydratorProperties["ScrubberArea"].ToDouble(QUnitID.Area_Square_metre);
                dehydrationAreaM2 += gasDehydratorProperties["MolSieveRegenerationArea"].ToDouble(QUnitID.Area_Square_metre);
                dehydrationAreaM2 += gasDehydratorProperties["AdsorberArea"].ToDouble(QUnitID.Area_Square_metre);
                _qPropTE["DehydrationArea"].Parse(dehydrationAreaM2, QUnitID.Area_Square_metre);

                // With the defaults of 5 trains at 100% each, one train's power is counted.
                Double dehydrationPowerMW = CalculatePowerOfUnitOperationMW(gasDehydratorProperties["Power"], gasDehydratorProperties["DehydrationTrains"], gasDehydratorProperties["DehydrationDesignCapPerTrain"]);
                _qPropTE["DehydrationPower"].Parse(dehydrationPowerMW, QUnitID.Mechanical_power_Megawatts);
            }

            // Dewpoint
            ZeroQValue(_qPropTE[PropertyName.DewpointLTSExchangerWeight]);
            ZeroQValue(_qPropTE[PropertyName.DewpointRefrigerationWeight]);
            ZeroQValue(_qPropTE[PropertyName.DewpointTurboExpanderWeight]);
            ZeroQValue(_qPropTE[PropertyName.DewpointLTSExchangerArea]);
            ZeroQValue(_qPropTE[PropertyName.DewpointRefrigerationArea]);
            ZeroQValue(_qPropTE[PropertyName.DewpointTurboExpanderArea]);
            ZeroQValue(_qPropTE[PropertyName.DewpointControlPower]);

            if (_dewpoint != null)
            {
                QProperties dewpointControlProperties = ((IQTechnicalEngine)_dewpoint).Properties;
                Double LTSWt = dewpointControlProperties["LTS_ExchangersWeight"].ToDouble(QUnitID.Mass_Tonnes);
                Double LTS1Area = dewpointControlProperties["LTS1_Area"].ToDouble(QUnitID.Area_Square_metre);
                Double LTS2Area = dewpointControlProperties["LTS2_Area"].ToDouble(QUnitID.Area_Square_metre);
                // LTS weight and both LTS areas are per train, so 2 trains with areas of 10 m² and
                // 6 m² give 2 × 16 = 32 m².
                Int32 trains = dewpointControlProperties["DewpointControlTrains"].ToInt();
                _qPropTE["DewpointLTSExchangerWeight"].Parse(trains * LTSWt, QUnitID.Mass_Tonnes);
                _qPropTE["DewpointLTSExchangerArea"].Parse(trains * (LTS1Area + LTS2Area), QUnitID.Area_Square_metre);

                Double RefrigeratorWt = dewpointControlProperties["RefrigeratorWeight"].ToDouble(QUnitID.Mass_Tonnes);
                Double RefrigeratorArea = dewpointControlProperties["RefrigeratorArea"].ToDouble(QUnitID.Area_Square_metre);
                trains = dewpointControlProperties["DewpointControlTrains"].ToInt();
                _qPropTE["DewpointRefrigerationWeight"].Parse(trains * RefrigeratorWt, QUnitID.Mass_Tonnes);
                _qPropTE["DewpointRefrigerationArea"].Parse(trains * RefrigeratorArea, QUnitID.Area_Square_metre);

                Double TurboExpanderWt = dewpointControlProperties["TurboExpanderWeight"].ToDouble(QUnitID.Mass_Tonnes);
                Double TurboExpanderArea = dewpointControlProperties["TurboExpanderArea"].ToDouble(QUnitID.Area_Square_metre);
                trains = dewpointControlProperties["DewpointControlTrains"].ToInt();
                _qPropTE["DewpointTurboExpanderWeight"].Parse(trains * TurboExpanderWt, QUnitID.Mass_Tonnes);
                _qPropTE["DewpointTurboExpanderArea"].Parse(trains * TurboExpanderArea, QUnitID.Area_Square_metre);

                Double dewpointPowerMW = CalculatePowerOfUnitOperationMW(dewpointControlProperties["Power"], dewpointControlProperties["DewpointControlTrains"], dewpointControlProperties["DewpointDesignCapPerTrain"]);
                _qPropTE["DewpointControlPower"].Parse(dewpointPowerMW, QUnitID.Mechanical_power_Megawatts);
            }
            // Deethaniser
            ZeroQValue(_qPropTE["DeethaniserWeight"]);
            ZeroQValue(_qPropTE["DeethaniserArea"]);
            ZeroQValue(_qPropTE["DeethaniserPower"]);
            // Deethaniser and stabiliser values are copied whole, units included, with no train
            // multiplication, so each unit's Weight, TotalArea and Power are used exactly as the
            // unit reports them.
            if (_deethaniser != null)
            {
                QProperties deethaniserProperties = ((IQTechnicalEngine)_deethaniser).Properties;
                _qPropTE["DeethaniserWeight"].Assign(deethaniserProperties["Weight"]);
                _qPropTE["DeethaniserArea"].Assign(deethaniserProperties["TotalArea"]);
                _qPropTE["DeethaniserPower"].Assign(deethaniserProperties["Power"]);
            }

            // Stabiliser
            ZeroQValue(_qPropTE["StabiliserWeight"]);
            ZeroQValue(_qPropTE["StabiliserArea"]);
            ZeroQValue(_qPropTE[PropertyName.StabiliserPower]);
            if (_stabiliser != null)
            {
                QProperties stabiliserProperties = ((IQTechnicalEngine)_stabiliser).Properties;
                _qPropTE["StabiliserWeight"].Assign(stabiliserProperties["Weight"]);
                _qPropTE["StabiliserArea"].Assign(stabiliserProperties["TotalArea"]);
                _qPropTE[PropertyName.StabiliserPower].Assign(stabiliserProperties["Power"]);
            }

            // Sulphur Removal
            if (SulphurRemoverPresent())
            {
                QProperties srProperties = ((IQTechnicalEngine)_sulphurRemover).Properties;
                _qPropTE["SulphurRemoverWeight"].Assign(srProperties["SulphurRemovalWeight"]);
                _qPropTE["TailGasUnitWeight"].Assign(srProperties["TailGasUnitWeight"]);
                _qPropTE["IncinerationWeight"].Assign(srProperties["IncineratorUnitWeight"]);
            }
            else
            {
                ZeroQValue(_qPropTE[PropertyName.SulphurRemovalWeight]);
                ZeroQValue(_qPropTE[PropertyName.TailGasUnitWeight]);
                ZeroQValue(_qPropTE[PropertyName.IncinerationWeight]);
            }
        }

        
        /// <summary>
        /// Power counts only the trains needed to carry 100% of the design flow, not every
        /// installed train. For example, 5 trains at 40% each gives 100/40 = 2.5, rounded up to 3
        /// running trains. The count never exceeds the installed number.
        /// </summary>
        private Double CalculatePowerOfUnitOperationMW(QValue PowerPerTrain, QValue NumberOfTrains, QValue DesignCapacityPerTrain)
        {       
            Double powerPerTraining = PowerPerTrain.ToDouble(QUnitID.Mechanical_power_Megawatts);
            // Capacity per train is a percentage read as dimensionless. Its validator allows 0,
            // which this method treats as all trains running.
            Double designCapacityPerTraining = DesignCapacityPerTrain.ToDouble( QUnitID.Dimensionless_Dimensionless);
            Int32 numberOfTraining = NumberOfTrains.ToInt();

            // The ratio is rounded to one decimal before it is rounded up. For example, 33% per
            // train gives 100/33 = 3.03, which is taken as 3.0 and so gives 3 running trains, not
            // 4.
            Int32 numberOfRunningTraining;
            // A zero or negative capacity per train means no sparing is known, so all installed
            // trains are taken as running.
            if(designCapacityPerTraining <= 0)
                numberOfRunningTraining = numberOfTraining;
            else
                numberOfRunningTraining = Math.Min(Maths.RoundUp(Maths.Round(100.0 / designCapacityPerTraining, 1)), numberOfTraining);

            // A train count of 0 gives zero power whatever the per-train figure, because the
            // running count cannot exceed the installed count.
            return (numberOfRunningTraining * powerPerTraining);
        }

        /// <summary>
        /// Resets to zero but keeps the value's current unit, so the display unit does not change.
        /// </summary>
        private void ZeroQValue(QValue qVal)
        {
            qVal.Parse(0, qVal.QUnit.ID);
        }

        /// <summary>
        /// This total sums each unit's own Power property without the running-train reduction used
        /// in RetrieveWeights.
        /// </summary>
        private void RetrievePower()
        {
            // The total covers the cooler, acid gas, dehydration, dewpoint and sulphur units.
            // Deethaniser, stabiliser, mercury removal and membrane compression power are not
            // added to it.
            Double power = 0.0;

            // Cooler
            if (_cooler != null)
            {
                QProperties coolerProperties = ((IQTechnicalEngine)_cooler).Properties;
                if (coolerProperties["HeatExchangerSubType"].ToInt() == (int)HeatExchanger.HeatExchangerType.FinFan)
                {
                    // Cooler power is stored in kW and converted to MW. Only fin-fan coolers add
                    // power. Shell-and-tube coolers report their duty as water cooler duty
                    // instead.
                    power += CoreUnitDatabase.Convert(CoreUnitCategoryID.MechanicalPower, QUnitID.Mechanical_power_Kilowatts, QUnitID.Mechanical_power_Megawatts, coolerProperties["Power"].ToDouble(QUnitID.Mechanical_power_Kilowatts));
                    // WaterCoolerDuty is written in every branch, either zero or the cooler's Q_s,
                    // so it never keeps a value left from an earlier cooler type.
                    _qPropTE[PropertyName.WaterCoolerDuty].Parse(0.0, QUnitID.Heat_duty_Megawatts);
                }               
                else
                    _qPropTE[PropertyName.WaterCoolerDuty].Assign(coolerProperties["Q_s"]);
            }
            else
            {
                _qPropTE[PropertyName.WaterCoolerDuty].Parse(0.0, QUnitID.Heat_duty_Megawatts);
            }
            // Acid Gas
            if (_acidGas != null)
            {
                QProperties acidGasProperties = ((IQTechnicalEngine)_acidGas).Properties;
                power += acidGasProperties["Power"].ToDouble(QUnitID.Mechanical_power_Megawatts);
            }

            // Dehydration
            if (_dehydrator != null)
            {
                QProperties gasDehydratorProperties = ((IQTechnicalEngine)_dehydrator).Properties;
                power += gasDehydratorProperties["Power"].ToDouble(QUnitID.Mechanical_power_Megawatts);
            }

            // Dewpoint
            if (_dewpoint != null)
            {
                QProperties dewpointControlProperties = ((IQTechnicalEngine)_dewpoint).Properties;
                power += dewpointControlProperties["Power"].ToDouble(QUnitID.Mechanical_power_Megawatts);
            }

            // Sulphur Removal
            if (_sulphurRemover != null)
            {
                QProperties srProperties = ((IQTechnicalEngine)_sulphurRemover).Properties;
                power += srProperties["SulphurRemovalTotalPower"].ToDouble(QUnitID.Mechanical_power_Megawatts);
            }

            _qPropTE["TotalPower"].Parse(power, QUnitID.Mechanical_power_Megawatts);
        }

        /// <summary>
        /// Without an adapter the method returns at once, and every capacity keeps its last value
        /// instead of being zeroed.
        /// </summary>
        private void RetrieveCapacities()
        {
            if(Adapter == null)
                return;

            Double flow;
            if (CoolerPresent())
            {
                // Capacity is read from the first inbound link of each unit. Gas units report
                // MMscf/d and the liquid units (deethaniser, stabiliser) report bpd. A missing or
                // non-stream inbound link gives zero.
                GasProcessingStream inStream = CoolerUnit().InboundLinks[0] as GasProcessingStream;
                if (inStream != null)
                    flow = ((IQTechnicalEngine)inStream).Properties["Flow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                else
                    flow = 0;
            }
            else
                flow = 0;
            
            _qPropTE["CapacityCooling"].Parse(flow, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

            if (DehydratorPresent())
            {
                GasProcessingStream inStream = DehydratorUnit().InboundLinks[0] as GasProcessingStream;
                if (inStream != null)
                    flow = ((IQTechnicalEngine)inStream).Properties["Flow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                else
                    flow = 0;
            }
            else
                flow = 0;
            
            _qPropTE["CapacityDehydration"].Parse(flow, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

            if (AcidGasPresent())
            {
                GasProcessingStream inStream = AcidGasUnit().InboundLinks[0] as GasProcessingStream;
                if (inStream != null)
                    flow = ((IQTechnicalEngine)inStream).Properties["Flow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                else
                    flow = 0;  
            }
            else
                flow = 0;
            
            _qPropTE["CapacityAcidGasRemoval"].Parse(flow, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);


            if (DewpointPresent())
            {
                GasProcessingStream inStream = DewpointUnit().InboundLinks[0] as GasProcessingStream;
                if (inStream != null)
                    flow = ((IQTechnicalEngine)inStream).Properties["Flow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                else
                    flow = 0;
            }
            else
                flow = 0;
            
            _qPropTE["CapacityDewpointControl"].Parse(flow, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

            // Deethaniser and stabiliser inlets are liquid streams, so their Flow is read in
            // barrels per day instead of MMscf/d.
            if (DeethaniserPresent())
            {
                GasProcessingStream inStream = DeethaniserUnit().InboundLinks[0] as GasProcessingStream;
                if (inStream != null)
                    flow = ((IQTechnicalEngine)inStream).Properties["Flow"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
                else
                    flow = 0;
            }
            else
                flow = 0;
            
            _qPropTE["CapacityDeethaniser"].Parse(flow, QUnitID.Liquid_volume_flow_Barrels_per_day);


            if (StabiliserPresent())
            {
                GasProcessingStream inStream = StabiliserUnit().InboundLinks[0] as GasProcessingStream;
                if (inStream != null)
                    flow = ((IQTechnicalEngine)inStream).Properties["Flow"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
                else
                    flow = 0;
            }
            else
                flow = 0;
            
            _qPropTE["CapacityStabiliser"].Parse(flow, QUnitID.Liquid_volume_flow_Barrels_per_day);
        }

        // outpressure and nw 
        private void RetrieveOthers()
        {
            // Output gas stream pressure and MW
            _qPropTE[PropertyName.GasOutStreamPressure].Parse(Stream10.OutputStream().Pressure, QUnitID.Pressure_Bars_absolute);
            // Stream 10 is the gas leaving the chain: after dewpoint control when that unit
            // exists, and straight from Stream 5 otherwise. Its molecular weight replaces the
            // default of 19.
            _qPropTE[PropertyName.GasOutStreamMW].Parse(Stream10.OutputStream().GasMW, QUnitID.Dimensionless_Dimensionless);
        }

        #endregion

        // object creation 
        #region Component Creation 

        public enum GasProcessingSubType
        {
            /// <summary>
            /// These integer codes are stored on each sub-component and passed back to
            /// CreateSubComponent when a project is loaded, so existing members must keep their
            /// numbers.
            /// </summary>
            HeatExchanger = 1,
            AcidGasRemover = 2,
            Dehydrator = 3,
            DewpointControl = 4,
            Stabiliser = 5,
            Stream = 6,
            SulphurRemover = 7,
            Deethaniser = 8,
            /// <summary>
            /// The paired variants build a deethaniser or stabiliser meant to run with the other
            /// unit. ToggleDeethaniser and ToggleStabiliser swap units between the plain and paired
            /// variants as the other unit comes and goes.
            /// </summary>
            DeethaniserWithStabiliser = 9,
            StabiliserWithDeethaniser = 10,
            MercuryRemover = 11,
        }

        /// <summary>
        /// Creates a subcomponent to Gas Processing
        /// </summary>
        /// <param name="subComponentType">
        /// </param>
        /// <returns>
        /// The new subcomponent.
        /// </returns>
        private QFieldDevSubComponent AddSubComponent(GasProcessingSubType subComponentType)
        {
            // Use a temporary to avoid type weirdness that results from simply assigning the results of the if clause.
            QFieldDevSubComponent newSubComponent;

            // Each case builds its unit with a new adapter bound to this component. Every case
            // except mercury removal also stores the unit in its cached field. The unit is not
            // added to the sub-project here; callers do that with AddComponent or
            // ReplaceComponent.
            switch(subComponentType)
            {
                case GasProcessingSubType.MercuryRemover:
                    GasProcessingMercuryAdapter mercuryAdapter = new GasProcessingMercuryAdapter(this);
                    newSubComponent = new MercuryRemover("Mercury removal", mercuryAdapter);
                    break;
                case GasProcessingSubType.AcidGasRemover:
                    GasProcessingAcidGasAdapter gasProcessingAcidGasAdapter = new GasProcessingAcidGasAdapter(this);
                    newSubComponent = new AcidGasRemover("Acid gas removal", gasProcessingAcidGasAdapter);
                    _acidGas = (AcidGasRemover)newSubComponent;
                    break;
                case GasProcessingSubType.Dehydrator:
                    GasProcessingGasDehydratorAdapter gasProcessingGasDehydratorAdapter
                        = new GasProcessingGasDehydratorAdapter(this);
                    newSubComponent = new GasDehydrator(DehydratorName, gasProcessingGasDehydratorAdapter);
                    _dehydrator = (GasDehydrator)newSubComponent;
                    break;
                case GasProcessingSubType.DewpointControl:
                    GasProcessingDewpointAdapter gasProcessingDewpointAdapter
                        = new GasProcessingDewpointAdapter(this);
                    newSubComponent = new DewpointControl("Dewpointer", gasProcessingDewpointAdapter);
                    _dewpoint = (DewpointControl)newSubComponent;
                    break;
                case GasProcessingSubType.HeatExchanger:
                    GasProcessingHeatExchangerAdapter gasProcessingHeatExchangerAdapter
                        = new GasProcessingHeatExchangerAdapter(this);
                    newSubComponent = new HeatExchanger(MainCoolerName, gasProcessingHeatExchangerAdapter);
                    _cooler = (HeatExchanger) newSubComponent;
                    break;
                case GasProcessingSubType.Deethaniser:
                    GasProcessingGasStabiliserAdapter gasProcessingDeethanAdapter
                        = new GasProcessingGasStabiliserAdapter(this);
                    // Both deethaniser variants share DeethaniserName, so the name lookup in
                    // CreateConfiguration finds either variant.
                    newSubComponent = new Deethaniser(DeethaniserName, gasProcessingDeethanAdapter, StabiliserProcess.Deethaniser);
                    _deethaniser = (Deethaniser)newSubComponent;
                    break;
                case GasProcessingSubType.DeethaniserWithStabiliser:
                    GasProcessingGasStabiliserAdapter gasProcessingDeethanStabilAdapter
                        = new GasProcessingGasStabiliserAdapter(this);
                    newSubComponent = new Deethaniser(DeethaniserName, gasProcessingDeethanStabilAdapter, StabiliserProcess.DeethaniserWithStabiliser);
                    _deethaniser = (Deethaniser)newSubComponent;
                    break;
                case GasProcessingSubType.Stabiliser:
                    GasProcessingGasStabiliserAdapter gasProcessingGasStabiliserAdapter
                        = new GasProcessingGasStabiliserAdapter(this);
                    newSubComponent = new GasStabiliser(StabiliserName, gasProcessingGasStabiliserAdapter);
                    _stabiliser = (GasStabiliser)newSubComponent;
                    break;
                case GasProcessingSubType.StabiliserWithDeethaniser:
                    GasProcessingGasStabiliserAdapter gasProcessingStabilDeethanAdapter
                        = new GasProcessingGasStabiliserAdapter(this);
                    newSubComponent = new GasStabiliser(StabiliserName, gasProcessingStabilDeethanAdapter, StabiliserProcess.StabiliserPostDeethaniser);
                    _stabiliser = (GasStabiliser)newSubComponent;
                    break;
                case GasProcessingSubType.SulphurRemover:
                    GasProcessingSulphurAdapter gasProcessingSulphurAdapter = new GasProcessingSulphurAdapter(this);
                    newSubComponent = new SulphurRemover(_SulphurRemovalDisplayName, gasProcessingSulphurAdapter);
                    _sulphurRemover = (SulphurRemover)newSubComponent;
                    break;
                case GasProcessingSubType.Stream:
                    // Streams need a name-specific setup, so they must go through
                    // AddStreamSubComponent.
                    throw new ArgumentException("AddSubComponent called for creating stream: Use AddStreamSubComponent.");
                default:
                    throw new ArgumentOutOfRangeException("subComponentType", subComponentType,
                        "Adding invalid subcomponent for Gas processing");
            }

            // The subtype is stored on the component so that CreateSubComponent can rebuild the
            // same kind when a project is loaded.
            newSubComponent.SubComponentSubType = (Int32)subComponentType;
            return newSubComponent;
        }

        /// <summary>
        /// The two flags passed per stream differ by stream. Streams 6 to 9 and 12 share one
        /// setting, and Stream 3 uses the other. Unknown names throw.
        /// </summary>
        private GasProcessingStream AddStreamSubComponent(string name)
        {
            // Each stream gets its own adapter bound to this component. The two boolean arguments
            // are passed as listed, and their meaning belongs to GasProcessingStream.
            GasProcessingStreamAdapter gasProcessingStreamAdapter = new GasProcessingStreamAdapter(this);
            GasProcessingStream newStream;
            switch(name)
            {
                case "Stream 1":
                    newStream = new GasProcessingStream(name, gasProcessingStreamAdapter, false, false);
                    break;
                case "Stream 1a":
                    newStream = new GasProcessingStream(name, gasProcessingStreamAdapter, false, false);
                    break;
                case "Stream 2":
                    newStream = new GasProcessingStream(name, gasProcessingStreamAdapter, false, false);
                    break;
                case "Stream 3":
                    newStream = new GasProcessingStream(name, gasProcessingStreamAdapter, false, true);
                    break;
                case "Stream 4":
                    newStream = new GasProcessingStream(name, gasProcessingStreamAdapter, false, false);
                    break;
                case "Stream 5":
                    newStream = new GasProcessingStream(name, gasProcessingStreamAdapter, false, false);
                    break;
                case "Stream 6":
                    newStream = new GasProcessingStream(name, gasProcessingStreamAdapter, true, false);
                    break;
                case "Stream 7":
                    newStream = new GasProcessingStream(name, gasProcessingStreamAdapter, true, false);
                    break;
                case "Stream 8":
                    newStream = new GasProcessingStream(name, gasProcessingStreamAdapter, true, false);
                    break;
                case "Stream 9":
                    newStream = new GasProcessingStream(name, gasProcessingStreamAdapter, true, false);
                    break;
                case "Stream 10":
                    newStream = new GasProcessingStream(name, gasProcessingStreamAdapter, false, false);
                    break;
                case "Stream 11":
                    newStream = new GasProcessingStream(name, gasProcessingStreamAdapter, false, false);
                    break;
                case "Stream 12":
                    newStream = new GasProcessingStream(name, gasProcessingStreamAdapter, true, false);
                    break;
                // Any name outside the thirteen listed throws. CreateSubComponent passes saved
                // names straight through, so a saved stream must carry one of these names.
                default: throw new ApplicationException("Adding invalid stream to Gas processing");
            }
            // Every stream carries the Stream subtype code, so reloading sends it back through
            // this method by name rather than through AddSubComponent.
            newStream.SubComponentSubType = (Int32) GasProcessingSubType.Stream;
            return newStream;
        }

        /// <summary>
        /// Cooler inputs are shared by reference with this component, so editing them here changes
        /// the cooler directly.
        /// </summary>
        private void AssignHeatExchangerQValByRef()
        {
            // Six values are shared: both medium inlet temperatures, the outlet temperature, the
            // exchanger subtype, the train count and the capacity per train. The cooler therefore
            // reads this component's values instead of copies.
            QProperties coolerProperties = ((IQTechnicalEngine)_cooler).Properties;
            coolerProperties.AddQValueByRef(_qPropTE["ACHETin_s"]);
            coolerProperties.AddQValueByRef(_qPropTE["SATTin_s"]);
            coolerProperties.AddQValueByRef(_qPropTE["Tout_t"]);    
            coolerProperties.AddQValueByRef(_qPropTE["HeatExchangerSubType"]);
            coolerProperties.AddQValueByRef(_qPropTE["NumberOfTrains"]);
            coolerProperties.AddQValueByRef(_qPropTE["CapacityPerTrain"]);

            // The train summary is written only while cooling is selected. Otherwise it is
            // cleared, so no train text remains for a cooler that is switched off.
            if(_qPropTE["ProcessCooling"].ToBoolean())
            {
                // Shows trains and percentage per train, for example "2 x 50%".
                String s = String.Format("{0} x {1}%", _qPropTE["NumberOfTrains"].ToInt(), (_qPropTE["CapacityPerTrain"].ToInt()));
                _qPropTE[PropertyName.GasCoolerTrainsXCapPerTrain].Parse(s);

                return;
            }
            _qPropTE[PropertyName.GasCoolerTrainsXCapPerTrain].ResetToNull();
        }

        /// <summary>
        /// Holds the two cooling property names "GasCoolingSpec" and "AmbientTemperature", both of
        /// which ResetProperties creates with literal strings.
        /// </summary>
        private class GasCooling
        {
            public static class PropertyName
            {
                public const string Spec = "GasCoolingSpec";
                public const string AmbientTemperature = "AmbientTemperature";
            }
        }

        /// <summary>
        /// Spiking is flagged when an oil case exports gasoline in its settings but the adapter
        /// says the gasoline is not exported separately.
        /// </summary>
        private void SpikeGasolineIntoOil()
        {
            Boolean spikeGasoline = false;
            // A non-oil case, or one with GasolineExported off, writes false, so this method
            // clears the flag as well as setting it.
            if(Adapter.IsOilCase && _qPropTE[PropertyName.GasolineExported].ToBoolean())
            {   
                spikeGasoline = !Adapter.IsExportingGasoline;
            }

            _qPropTE[PropertyName.SpikeGasoline].Parse(spikeGasoline);
        }

        /// <summary>
        /// Components saved under an earlier name are given the current display name, so the list
        /// shows one consistent label.
        /// </summary>
        private void EnsureCorrectSulphurRemovalName()
        {
            // We've had two names for the sulphur removal. So, we attempt to rename the component to ensure
            // consistency from then on.
            if (subProject?.FindComponentByType(typeof (SulphurRemover)) is QFieldDevSubComponent sulfur)
                sulfur.Alias = _SulphurRemovalDisplayName;
        }

        // temperature of outlet 
        public Double ProcessCoolingTemp_degrees_centigrade()
        {
            // get the stream component for querying the outlet temperature                
            HeatExchanger gasCooling = (HeatExchanger)subProject.FindComponentByType(typeof(HeatExchanger));
            // The heat exchanger is found by type in the sub-project, not through the cached
            // field. The method returns 0 °C when the sub-project holds none.
            return gasCooling != null ? ((IQTechnicalEngine)gasCooling).Properties["Tout_t"].ToDouble(QUnitID.Temperature_Degrees_Centigrade) : 0;
        }

        // condensate stream 
        internal GasProcessingStream CondensateStream()
        {
            // Stream 12 is the condensate stream whose single source link
            // CondensateStreamConnection sets from the concept.
            return Stream12;
        }

        // deethaniser stream 
        internal GasProcessingStream DeethaniserStream()
        {
            // Stream 7 carries the dewpoint liquids, passing through the deethaniser when one
            // exists, towards the stabiliser or the bypass to Stream 9.
            return Stream7;
        }

        #endregion

        // present or not 
        #region Needs / Includes

        public Boolean CoolerPresent()
        {
            // Can have cooler from proxies so requery subproject for components
            _cooler = (HeatExchanger)subProject.FindComponentByType(typeof(HeatExchanger));
            // Each presence check overwrites its cached field, setting it to null when the unit is
            // gone, so calling one also refreshes what the matching *Unit getter returns.
            return _cooler != null;
        }

        /// <summary>
        /// Mercury removal has no cached field and is always looked up in the sub-project.
        /// </summary>
        public Boolean MercuryRemoverPresent()
        {
            return MercuryRemoverUnit() != null;
        }

        public Boolean AcidGasPresent()
        {
            // Can have acid gas remover proxies, so query subproject for components
            _acidGas = (AcidGasRemover)subProject.FindComponentByType(typeof(AcidGasRemover));
            return _acidGas != null;
        }

        public Boolean DehydratorPresent()
        {
            _dehydrator = (GasDehydrator)subProject.FindComponentByType(typeof(GasDehydrator));
            return _dehydrator != null;
        }

        /// <summary>
        /// Gets the number of online trains for dehydration, as per the design spec
        /// </summary>
        public int DehydratorsCount
        {
            // Counts online trains from the dehydrator's design capacity per train. It is 0 when
            // no dehydrator exists.
            get
            {
                int indexCount = 0;
                if (DehydratorPresent())
                {
                    indexCount = CountOnlineMachines.Calculate(((IQTechnicalEngine)DehydratorUnit()).Properties["DehydrationDesignCapPerTrain"].ToDouble());
                }
                return indexCount;
            }
        }

        public Boolean DewpointPresent()
        {
            _dewpoint = (DewpointControl)subProject.FindComponentByType(typeof(DewpointControl));
            return _dewpoint != null;
        }

        public Boolean DeethaniserPresent()
        {
            _deethaniser = (Deethaniser)subProject.FindComponentByType(typeof(Deethaniser));
            return _deethaniser != null;
        }

        public Boolean StabiliserPresent()
        {
            _stabiliser = (GasStabiliser)subProject.FindComponentByType(typeof(GasStabiliser));
            return _stabiliser != null;
        }

        public Boolean SulphurRemoverPresent()
        {
            _sulphurRemover = (SulphurRemover)subProject.FindComponentByType(typeof(SulphurRemover));
            return _sulphurRemover != null;
        }

        public Boolean NGLPresent()
        {
            // The export flags are read from this component's properties, which ReadAdapterValues
            // fills from the adapter at construction and in every Calculate.
            return _qPropTE.Items(PropertyName.NGLExported).ToBoolean();
        }

        public Boolean LPGPresent()
        {
            return _qPropTE.Items(PropertyName.LPGExported).ToBoolean();
        }

        public Boolean GasolinePresent()
        {
            return _qPropTE.Items(PropertyName.GasolineExported).ToBoolean();
        }
        /// <summary>
        /// Metering is not a sub-component. Its presence is only the ProcessGasMetering flag.
        /// </summary>
        public Boolean MeteringPresent()
        {
            return _qPropTE.Items(PropertyName.ProcessGasMetering).ToBoolean();
        }
        #endregion 

        // unit presence 
        #region Operation Units

        public HeatExchanger CoolerUnit()
        {
            // The unit getters return the cached field without a new lookup, except
            // MercuryRemoverUnit. Call the matching *Present method first if the sub-project may
            // have changed.
            return _cooler;
        }

        public MercuryRemover MercuryRemoverUnit()
        {
            return subProject.FindComponentByType(typeof(MercuryRemover)) as MercuryRemover;
        }

        public AcidGasRemover AcidGasUnit()
        {
            return _acidGas;
        }

        public GasDehydrator DehydratorUnit()
        {
            return _dehydrator;
        }

        public DewpointControl DewpointUnit()
        {
            return _dewpoint;
        }

        public Deethaniser DeethaniserUnit()
        {
            return _deethaniser;
        }

        public GasStabiliser StabiliserUnit()
        {
            return _stabiliser;
        }

        public SulphurRemover SulphurRemoverUnit()
        {
            return _sulphurRemover;
        }
        #endregion 

        // actions 
        #region Add Remove subComponents

        public void ToggleCooler()
        {
            // Removing drops the cooler and relinks Stream 1 to 1a. Adding creates the cooler and
            // makes its type agree with Adapter.AirCooler, fin fan when true and shell and tube
            // when false. It then shares the inputs, adds the cooler and routes Stream 1 through
            // it to 1a.
            if (CoolerPresent())
            {
                subProject.RemoveComponent(_cooler);
                SafeCreateLink(Stream1, Stream1a);
                _cooler = null;
            }
            else
            {
                _cooler = (HeatExchanger)AddSubComponent(GasProcessingSubType.HeatExchanger);
                QValue heType = ((IQTechnicalEngine)_cooler).Properties.Items("HeatExchangerSubType");
                var currentHeType = (HeatExchanger.HeatExchangerType)heType.ToInt();
                // The type is changed only when it disagrees with the adapter, and UpdateType is
                // then called so the cooler takes on the new type.
                if ((currentHeType == HeatExchanger.HeatExchangerType.FinFan && !Adapter.AirCooler)
                   || (currentHeType == HeatExchanger.HeatExchangerType.ShellAndTube && Adapter.AirCooler))
                {
                    if (Adapter.AirCooler)
                        heType.Parse((int)HeatExchanger.HeatExchangerType.FinFan);
                    else
                        heType.Parse((int)HeatExchanger.HeatExchangerType.ShellAndTube);

                    _cooler.UpdateType();
                }

                AssignHeatExchangerQValByRef();
                subProject.AddComponent(_cooler);
                SafeRemoveLink(Stream1, Stream1a);
                SafeCreateLink(Stream1, _cooler);
                SafeCreateLink(_cooler, Stream1a);
            }
        }

        /// <summary>
        /// The acid gas unit sits between Stream 2 and Stream 4, and its off-gas goes to Stream 3.
        /// Removal relinks 2 to 4 directly.
        /// </summary>
        public void ToggleAcidGas()
        {
            if (AcidGasPresent())
            {
                subProject.RemoveComponent(_acidGas);
                SafeCreateLink(Stream2, Stream4);
                _acidGas = null;
            }
            else
            {
                _acidGas = (AcidGasRemover)AddSubComponent(GasProcessingSubType.AcidGasRemover);
                subProject.AddComponent(_acidGas);
                SafeRemoveLink(Stream2, Stream4);
                SafeCreateLink(Stream2, _acidGas);
                SafeCreateLink(_acidGas, Stream4);
                SafeCreateLink(_acidGas, Stream3);
            }
        }

        public void ToggleDehydrator()
        {
            // Dehydration sits between Stream 4 and Stream 5, and removal relinks them directly.
            // _dehydrator is cleared before the relink, which uses only the two streams.
            if (DehydratorPresent())
            {
                subProject.RemoveComponent(_dehydrator);
                _dehydrator = null;
                SafeCreateLink(Stream4, Stream5);
            }
            else
            {
                _dehydrator = (GasDehydrator)AddSubComponent(GasProcessingSubType.Dehydrator);
                subProject.AddComponent(_dehydrator);
                SafeRemoveLink(Stream4, Stream5);
                SafeCreateLink(Stream4, _dehydrator);
                SafeCreateLink(_dehydrator, Stream5);
            }
        }

        public void ToggleDewpoint()
        {
            if (DewpointPresent())
            {
                subProject.RemoveComponent(_dewpoint);
                _dewpoint = null;

                // Dewpoint removal also drops the deethaniser and stabiliser unless both gasoline
                // and LPG are exported or NGL is exported.
                if ((!Adapter.IsExportingGasoline) || (!Adapter.IsExportingLPG))
                {
                    if (!Adapter.IsExportingNGL)
                    {
                        // remove both the dew and stab, as there is no sense in having a stabiliser without removing the gasoline and LPG. 
                        if (DeethaniserPresent())
                            subProject.RemoveComponent(_deethaniser);

                        if (StabiliserPresent())
                            subProject.RemoveComponent(_stabiliser);

                        _deethaniser = null;
                        _stabiliser = null;
                    }
                }

                // With no dewpoint unit, Stream 5 feeds the outlet Stream 10 directly.
                SafeCreateLink(Stream5, Stream10);
            }
            else
            {
                _dewpoint = (DewpointControl)AddSubComponent(GasProcessingSubType.DewpointControl);
                subProject.AddComponent(_dewpoint);
                SafeRemoveLink(Stream5, Stream10);
                SafeCreateLink(Stream5, _dewpoint);
                SafeCreateLink(_dewpoint, Stream10);
                // A new unit's process defaults from its inlet pressure: below 40 bara refrigeration,
                // otherwise expander. The user's choice is kept from then on.
                _qPropTE["DewpointProcess"].Parse((int)(Stream5.OutputStream().Pressure < 40.0 ? DewpointProcess.Refrigeration : DewpointProcess.Expander));

                // Onshore, the dewpoint liquids go through Stream 6 towards the deethaniser.
                // Offshore they go straight to Stream 7. When NGL is exported, Stream 7 is not
                // passed on to Stream 9.
                if(!_qPropTE[PropertyName.IsOffshore].ToBoolean())
                {
                    SafeCreateLink(_dewpoint, Stream6);
                    SafeCreateLink(Stream6, Stream7);

                    if(!Adapter.IsExportingNGL)
                    {
                        SafeCreateLink(Stream7, Stream9);
                    }
                    else
                    {
                        SafeRemoveLink(Stream7, Stream9);
                    }
                }
                else
                    SafeCreateLink(_dewpoint, Stream7);
            }
        }

        // connect condensate stream component 
        private void CondensateStreamConnection()
        {
            // connect the condensate stream component 
            if(ConnectedCondensateStream)
            {
                // All three candidate sources are unlinked first, so Stream 12 ends up with at
                // most one source link after the concept decides.
                QFieldDevComponent condensateExportTo = null;

                // first clear stream 12 from any where it may be coming from 
                CondensateStreamConnection(Stream9, false);
                CondensateStreamConnection(Stream7, false);
                CondensateStreamConnection(_deethaniser, false);

                // where does the condenste come from
                switch (_concept.CurrentConcept)
                {
                    case GasProcessingConcepts.Pipeline:
                    case GasProcessingConcepts.GasGrid:
                    case GasProcessingConcepts.LNG:
                    case GasProcessingConcepts.Industrial:
                        // Condensate is taken after stabilisation (Stream 9) when that is done in
                        // oil processing, and otherwise before it (Stream 7).
                        if (Adapter.StabilisationInOilProcessing)
                            condensateExportTo = Stream9;
                        else
                            condensateExportTo = Stream7;
                        break;
                    case GasProcessingConcepts.GasReinjection:
                    case GasProcessingConcepts.FlareFuel:
                        // Reinjection and flare fuel take the condensate from the deethaniser.
                        // With no deethaniser the reference is null, and the safe link helper
                        // makes no link.
                        condensateExportTo = _deethaniser;
                        break;
                    // This concept leaves condensateExportTo null, so the add call below makes no
                    // link.
                    case GasProcessingConcepts.CombinedGasAndCondensate:
                        // handled earlier... will never happen
                        break;
                            
                }

                CondensateStreamConnection(condensateExportTo, true);
            }
            else
            {
                // Without separate condensate export, every candidate link to Stream 12 is
                // removed.
                CondensateStreamConnection(Stream7, false);
                CondensateStreamConnection(Stream9, false);
                CondensateStreamConnection(_deethaniser, false);
            }
        }

        // connect the subcomponent to the condensate stream 
        public void CondensateStreamConnection(QFieldDevComponent connnectedStream, bool addStream)
        {
            // The link always runs between Stream 12 and the given component, and a null component
            // is ignored by the safe link helpers.
            if(addStream)
                SafeCreateLink(Stream12, connnectedStream);
            else
                SafeRemoveLink(Stream12, connnectedStream);
        }

        // add or remove deethaniser subComponent 
        public void ToggleDeethaniser()
        {
            // Removal restores the dewpoint to 6 to 7 path and swaps a paired stabiliser for the
            // plain one. Adding is refused, with ProcessDeethaniser reset to false, unless
            // dewpoint control exists, both gasoline and LPG are exported, or NGL is exported.
            if(DeethaniserPresent())
            {
                subProject.RemoveComponent(_deethaniser);
                SafeCreateLink(_dewpoint, Stream6);
                SafeCreateLink(Stream6, Stream7);

                // if stabiliser present replace it with the standard stabiliser 
                if(StabiliserPresent())
                {
                    // remove and replace the stabiliser based upon the stabiliser adapter dethaniser flag
                    QFieldDevComponent toReplace = _stabiliser;
                    _stabiliser = (GasStabiliser)AddSubComponent(GasProcessingSubType.Stabiliser);
                    subProject.ReplaceComponent(toReplace, _stabiliser);
                }
                _deethaniser = null;
            }
            else
            {
                // do not make the changes 
                if(!DewpointPresent() && !(Adapter.IsExportingGasoline && Adapter.IsExportingLPG) && !Adapter.IsExportingNGL)
                {
                    _qPropTE["ProcessDeethaniser"].Parse(false);
                    return;
                }

                // remove and replace the stabiliser based upon the stabiliser adapter dethaniser flag
                if(StabiliserPresent())
                {
                    // An existing stabiliser is replaced by the variant that follows a
                    // deethaniser, and the deethaniser is built as the paired variant. Without a
                    // stabiliser a plain deethaniser is built.
                    QFieldDevComponent toReplace = _stabiliser;
                    _stabiliser = (GasStabiliser)AddSubComponent(GasProcessingSubType.StabiliserWithDeethaniser);
                    subProject.ReplaceComponent(toReplace, _stabiliser);
                    _deethaniser = (Deethaniser)AddSubComponent(GasProcessingSubType.DeethaniserWithStabiliser);
                }
                else
                    _deethaniser = (Deethaniser)AddSubComponent(GasProcessingSubType.Deethaniser);
                subProject.AddComponent(_deethaniser);
                // The deethaniser is inserted between Streams 6 and 7 and also feeds Stream 11.
                SafeRemoveLink(Stream6, Stream7);
                SafeCreateLink(Stream6, _deethaniser);
                SafeCreateLink(_deethaniser, Stream11);
                SafeCreateLink(_deethaniser, Stream7);
            }
            // Condensate routing is redone after a removal or an addition, because the deethaniser
            // can be the condensate source. A refused addition returns before this point.
            CondensateStreamConnection();
        }

        // connect/disconnect the stabiliser and dethaniser subComponents 
        public void ToggleStabiliser()
        {
            if (StabiliserPresent())
            {
                subProject.RemoveComponent(_stabiliser);

                // Without a stabiliser, Stream 7 goes straight to Stream 9, except when NGL is
                // exported, in which case that link is removed.
                if (!Adapter.IsExportingNGL)
                {
                    SafeCreateLink(Stream7, Stream9);
                }
                else
                {
                    SafeRemoveLink(Stream7, Stream9);
                }

                // if dethaniser present replace it with the standard deethaniser 
                if (DeethaniserPresent())
                {
                    // remove and replace the deethaniser based upon the deethaniser adapter stabiliser flag
                        QFieldDevComponent toReplace = _deethaniser;
                        // A remaining deethaniser is rebuilt as the plain variant once no
                        // stabiliser follows it.
                        _deethaniser = (Deethaniser)AddSubComponent(GasProcessingSubType.Deethaniser);
                        subProject.ReplaceComponent(toReplace, _deethaniser);                    
                }
                _stabiliser = null;
            }
            else
            {
                // A stabiliser needs dewpoint control upstream. Without it the request is refused
                // and the flag is reset.
                if (DewpointPresent())
                {
                    // remove and replace the stabiliser based upon the stabiliser adapter dethaniser flag
                    if (DeethaniserPresent())
                    {
                        // With a deethaniser already present, both units are rebuilt as their
                        // paired variants. Without one, a plain stabiliser is built.
                        QFieldDevComponent toReplace = _deethaniser;
                        _deethaniser = (Deethaniser)AddSubComponent(GasProcessingSubType.DeethaniserWithStabiliser);
                        subProject.ReplaceComponent(toReplace, _deethaniser);
                        _stabiliser = (GasStabiliser)AddSubComponent(GasProcessingSubType.StabiliserWithDeethaniser);
                    }
                    else
                    {
                        _stabiliser = (GasStabiliser)AddSubComponent(GasProcessingSubType.Stabiliser);                                                
                    }
                    subProject.AddComponent(_stabiliser);
                    SafeRemoveLink(Stream7, Stream9);
                    SafeCreateLink(Stream7, _stabiliser);
                    SafeCreateLink(_stabiliser, Stream9);

                    // A non-production facility always sends stabiliser product to Stream 11.
                    // Otherwise LPG export uses Stream 8, gasoline export uses Stream 11, and
                    // Stream 8 is the fallback.
                    if((!Adapter.IsProductionFacility))
                        SafeCreateLink(_stabiliser, Stream11);
                    else if(Adapter.IsExportingLPG)
                    {
                        SafeRemoveLink(_stabiliser, Stream11);
                        SafeCreateLink(_stabiliser, Stream8);
                    }
                    else if(Adapter.IsExportingGasoline)
                    {
                        SafeRemoveLink(_stabiliser, Stream8);
                        SafeCreateLink(_stabiliser, Stream11);
                    }
                    else
                        SafeCreateLink(_stabiliser, Stream8);
                }
                else
                {
                    _qPropTE["ProcessStabiliser"].Parse(false);
                    return;
                }
            }
            // Routing is refreshed after a removal or a successful addition. A refused addition
            // returns before this point.
            CondensateStreamConnection();
        }

        /// <summary>
        /// Remove the link existing between the <paramref name="qfdc1"/> and the <paramref name="qfdc2"/>
        /// </summary>
        /// <param name="qfdc1">The first Component</param>
        /// <param name="qfdc2">The second Component</param>
        private void SafeRemoveLink(QFieldDevComponent qfdc1, QFieldDevComponent qfdc2)
        {
            // Null ends and missing or existing links are ignored, so callers can relink freely
            // without checking the graph first.
            if(qfdc1 != null && qfdc2 != null && subProject.LinkExists(qfdc1, qfdc2))
                subProject.RemoveLink(qfdc1, qfdc2);
        }

        /// <summary>
        /// Create a link existing between the <paramref name="qfdc1"/> and the <paramref name="qfdc2"/>
        /// </summary>
        /// <param name="qfdc1">The first Component</param>
        /// <param name="qfdc2">The second Component</param>
        private void SafeCreateLink(QFieldDevComponent qfdc1, QFieldDevComponent qfdc2)
        {
            // LinkExists is checked first, so a link is never duplicated, and a null end is
            // ignored.
            if(qfdc1 != null && qfdc2 != null && !subProject.LinkExists(qfdc1, qfdc2))
                subProject.CreateLink(qfdc1, qfdc2);
        }

        // add or remove sulphur remover subComponent 
        public void ToggleSulphurRemover()
        {
            // The sulphur unit takes its feed from Stream 3, the acid gas off-gas. The feed link
            // is removed before the unit itself.
            if(SulphurRemoverPresent())
            {
                SafeRemoveLink(Stream3, _sulphurRemover);
                subProject.RemoveComponent(_sulphurRemover);
                _sulphurRemover = null;                
            }
            else
            {
                _sulphurRemover = (SulphurRemover)AddSubComponent(GasProcessingSubType.SulphurRemover);
                subProject.AddComponent(_sulphurRemover);
                SafeCreateLink(Stream3, _sulphurRemover);               
            }
        }

        // add or remove mercury remover subComponent 
        public void ToggleMercuryRemover()
        {
            // The mercury unit is found by type on each call. It sits between Stream 1a and Stream
            // 2, and removal restores the direct link.
            MercuryRemover mercuryRemover = MercuryRemoverUnit();
            if (mercuryRemover != null)
            {
                subProject.RemoveComponent(mercuryRemover);
                SafeCreateLink(Stream1a, Stream2);
            }
            else
            {
                QFieldDevSubComponent qFieldDevSubComponent = AddSubComponent(GasProcessingSubType.MercuryRemover);
                subProject.AddComponent(qFieldDevSubComponent);
                SafeRemoveLink(Stream1a, Stream2);
                SafeCreateLink(Stream1a, qFieldDevSubComponent);
                SafeCreateLink(qFieldDevSubComponent, Stream2);
            }
        }

        // add or remove the gas metering subComponent 
        public void ToggleMetering()
        {
            // No unit is added or removed, because metering exists only through the
            // ProcessGasMetering flag. The toggle just recomputes metering weight and area for the
            // current flag and inlet.
            CalculateMeteringWeightAndArea();    
        }
        #endregion 

        // sets up the input stream component 
        #region Stream handling stuff

        /// <summary>
        /// Sets up the input stream from adapter - make sure that the disabled inputs are set to zero flow
        /// </summary>
        /// <remarks>
        /// Would be better to do this in createConfiguration(), but we need the input streams for
        /// other calculations, like concept altering, so we do it here.
        /// </remarks>
        public void SetUpInputStream()
        {
            if (Adapter != null)
            {                
                // The adapter's stream is copied, so the flash below alters only this component's
                // copy.
                _inputStream.CopyStreamData(Adapter.InputGasStream);
            }

            // Inlet gas below about 35 bara is flashed up to 35 bara, and a warning tells the user
            // that booster compression is implied. The 34.99 threshold keeps a stream already at
            // 35 bara from being flashed again through rounding.
            if (_inputStream.Pressure < 34.99)
            {
                // The flash result replaces this component's copy, and the adapter's stream is
                // untouched. Without an adapter, the previous copy or the empty initial stream is
                // what gets checked and flashed.
                _inputStream = _inputStream.Flash(35.0);
                QUnitCategoryID pressureCategory = QUnitCategoryID.Pressure;
                QUnitCategory unitCategory = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(pressureCategory);
                QUnitID pressureUnitId = unitCategory.DefaultQUnit.ID;
                String pressureUnitAbbr = unitCategory.DefaultQUnit.Abbr;
                // The message shows 35 bara in the user's default pressure unit, rounded to 3
                // decimals.
                String pressureString = (Maths.Round(CoreUnitDatabase.Convert(pressureCategory,
                                                                         QUnitID.Pressure_Bars_absolute,
                                                                         pressureUnitId,
                                                                         35.0), new QPrecision(QPrecisionType.DecimalPlaces, 3)))
                                                                         + " " + pressureUnitAbbr;
                                                 
                String message = String.Format("The gas inlet stream from oil processing is less than {0}. This will be increased to {1}, and booster compression will be added.", pressureString, pressureString);
                QMessageEventArgs e = new QMessageEventArgs(QMessageType.Warning, message);

                // The warning is raised as a message, and the calculation carries on with the
                // flashed 35 bara stream.
                RaiseMessage(e);
            }
        }

        /// <summary>
        /// Changes the selected product spec and creates the new configuration
        /// </summary>
        public void ChangeProductSpec()
        {
             // Regenerates from the concept stored in the Concept property and then rebuilds the
             // unit chain. It uses _concept, so it works only after a Calculate.
             _concept.GenerateConfiguration(GasProductSpec);
             CreateConfiguration();
        }

        #endregion

        #region Helper functions

        /// <summary>
        /// Only carbon steel is used by the sizing helpers below.
        /// </summary>
        internal enum Material
        {
            CarbonSteel = 0,
            StainlessSteel = 1,
        }

        /// <summary>
        /// Convenience overload that discards the diameter, length and footprint outputs.
        /// </summary>
        internal static Double VesselWeight(Double actualFlow, Double liquidDensity, Double gasDensity, Double designPressure)
        {
            Double diameter;
            Double height;
            Double area;
            return VesselWeight(actualFlow, liquidDensity, gasDensity, designPressure, out diameter, out height, out area);
        }

        internal static Double VesselWeight(Double actualFlow, Double liquidDensity, Double gasDensity, Double designPressure, out Double diameter, out Double height, out Double area)
        {
            // Assuming horiztonal filter separator with ullage of 0.35 for both liquid and gas
            // Also assuming LD = 2.4 and that diameter and length are not limited to 3.66 m.
            // K factor for separator flow (Eqn(F) in RP ? downhole separators).
            Double Kfactor = 0.107 * Math.Pow((liquidDensity - gasDensity) / gasDensity, 0.5);
            // For a liquid density of 800 and a gas density of 50, K = 0.107 × √15 = 0.414. An
            // actual flow of 1 then gives a flow area of 2.41 and a diameter of √(4 × 2.41 / π) =
            // 1.75 m, so a 4.2 m length and a 22.6 m² footprint.
            Double gasFlowArea = actualFlow / Kfactor;

            // Assuming diameter above 0.5 m for pressurized vessel
            diameter = Math.Pow((4 * gasFlowArea / Math.PI), 0.5);
            // Very small flows are still given a 0.5 m vessel, so weight and area never shrink
            // towards zero.
            if (diameter < 0.5)
                diameter = 0.5;

            // Length is fixed at 2.4 times the diameter.
            height = diameter * 2.4;
            // The footprint is the diameter plus 3 m, squared. A 1 m vessel therefore takes 16 m².
            area = Math.Pow((diameter + 3.0), 2.0);

            return VesselWeightTe(designPressure, diameter, height, 15.0);
        }

        internal static Double VesselWeightTe(Double designPressure, Double diameter, Double length, Double nozzlesPercent)
        {
            // Assumptions:
            //   Carbon Steel
            //   Horizontal Vessel
            //   Ellipsoidal Heads

            Double materialStress = GetMaterialStress(Material.CarbonSteel);
            // Design pressure must be in bar and diameter in metres, because WallThickness_m
            // applies its factor of 20 to those units.
            Double corrosionAllowance = GetCorrosionAllowance(Material.CarbonSteel);
            Double wallThickness_m
                = WallThickness_m(designPressure, diameter, corrosionAllowance, materialStress);

            // The shell is taken as 7.8 t/m³ steel over the cylinder plus 0.69*D for the heads,
            // then increased by the nozzle percentage. With 15% the bare shell weight is
            // multiplied by 1.15.
            Double weightTe = (1.0 + nozzlesPercent/100.0) *
                              (7.8*Math.PI*diameter*((length*wallThickness_m) + (0.69*diameter*wallThickness_m)));

            // A 1 m by 2.4 m vessel with 0.022 m walls weighs 1.15 × 7.8 × π × 1 × (0.0528 +
            // 0.0152) ≈ 1.92 t.
            return weightTe;
        }

        /// <summary>
        /// Design pressure is in bar, diameter in m, the corrosion allowance in mm and the stress
        /// in the same scale as the factor of 20. The result is in metres, rounded to 3 decimals
        /// and never below 0.0127 m.
        /// </summary>
        internal static Double WallThickness_m(Double DesignPressureBar, Double DiameterMetres,
                                               Double CorrosionAllowance_mm,
                                               Double Stress)
        {
            // ASME VIII Div.1, SG/TEC/002/0002, Equation A - 1
            Double minWall_m = Math.Max(Maths.Round(DesignPressureBar*DiameterMetres/
                                                    (20.0*Stress - 0.06*DesignPressureBar) +
                                                    CorrosionAllowance_mm/1000.0,
                                                    3), 0.0127);

            // At 53.93 bar and a 1 m diameter, 53.93 / (2820 − 3.24) = 0.0191 m, and adding 0.003
            // m of corrosion allowance gives 0.022 m. At 3.5 bar and 0.5 m the formula gives 0.004
            // m, so the 0.0127 m floor applies.
            return minWall_m;
        }

        /// <summary>
        /// Piecewise design pressure from operating pressure in bara. It is continuous at 10, 35
        /// and 70 bara, where neighbouring bands give 11, 38.5 and 73.5. It jumps at 3.18 bara,
        /// from a fixed 3.5 to 4.18.
        /// </summary>
        internal static Double DesignPressure(Double operatingPressureBara)
        {
            // Below 3.18 bara every vessel gets a fixed floor of 3.5 bara, whatever the operating
            // pressure.
            if (operatingPressureBara < 3.18)
                return 3.5;
            // Between 3.18 and 10 bara the margin is a flat 1 bar, so 5 bara gives 6. From 10 to
            // 35 bara it is 10%, so 20 bara gives 22.
            if (operatingPressureBara < 10.0)
                return operatingPressureBara + 1.0;
            if (operatingPressureBara < 35.0)
                return Maths.Round(operatingPressureBara * 1.1, 2);
            // The margin tapers linearly from 10% at 35 bara to 5% at 70 bara. For example, 50
            // bara gives (1.1 - 15/35*0.05) * 50 = 53.93.
            if (operatingPressureBara <= 70.0)
                return Maths.Round((1.1 - (operatingPressureBara - 35.0) / 35.0 * 0.05) * operatingPressureBara, 2);
            // Above 70 bara the margin is a flat 5%, so 100 bara gives 105.
            return Maths.Round(operatingPressureBara * 1.05, 2);
        }

        /// <summary>
        /// Rounds up to the next multiple of 5 °C after adding a 25 °C margin. For example, 40 °C
        /// gives 0.99 + 0.2*65 = 13.99, which becomes 13, so 65 °C. The 0.99 offset makes
        /// Math.Floor's truncation act as a ceiling.
        /// </summary>
        internal static Double DesignTemperatureC(Double operatingTemperatureC)
        {
            // A value already on a multiple of 5 after the margin stays there: 15 °C gives 0.99 +
            // 8 = 8.99, which floors to 8 and so gives 40 °C. −25 °C gives 0 °C.
            return Math.Floor(0.99 + 0.2 * (operatingTemperatureC + 25.0)) * 5.0;
        }

        internal static Double GetCorrosionAllowance(Material material)
        {
            // Any material outside the two cases gets a 0 mm allowance.
            Double corrosionAllowance_mm = 0.0;
            switch (material)
            {
                case Material.CarbonSteel:
                    corrosionAllowance_mm = 3.0;
                    break;
                case Material.StainlessSteel:
                    corrosionAllowance_mm = 6.0;
                    break;
            }
            return corrosionAllowance_mm;
        }

        internal static Double GetMaterialStress(Material material)
        {
            // Both materials return 141, in the scale WallThickness_m pairs with its factor of 20.
            // Any other material value would return 0.
            Double stress = 0.0;
            switch (material)
            {
                case Material.CarbonSteel:
                    stress = 141.0;
                    break;
                case Material.StainlessSteel:
                    stress = 141.0;
                    break;
            }
            return stress;
        }
        #endregion

        #region GasCooling
        /// <summary>
        /// Pressure drop allowed across the metering package, in bar.
        /// </summary>
        internal static double GasMeteringPressureDrop_bar
        {
            // Used with atmospheric pressure to set the minimum metering inlet pressure in
            // IsGasMeteringActive.
            get { return 1.0; }
        }

        #endregion

        // IQTechnicalEngine interface implemenations 
        // operation creation and retrieving 
        #region Interface Implementations

        QProperties IQTechnicalEngine.Properties
        {
            // Exposes _qPropTE, the set that holds both user inputs and results, as this engine's
            // properties.
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        /// <summary>
        /// Order matters. Adapter values and the input stream must be in place before the streams
        /// are found or built. The concept selector then needs the oil-case and facility flags.
        /// Weights, power and capacities are read only after the configuration has been calculated.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            ReadAdapterValues();
            SetUpInputStream();
            CreateInputStreams();

            // A new selector is built on every Calculate from the freshly read flags, so anything
            // the previous selector held does not carry over.
            _concept = new
                GasProcessingConceptSelector(
                this,
                _qPropTE[PropertyName.IsOilCase].ToBoolean(),
                _qPropTE[PropertyName.IsProductionFacility].ToBoolean());

            // now make a selection from user input fields
            GasProcessingConcepts gasConcept = GasProcessingConcepts.Pipeline;
            // The export methods are read after ReadAdapterValues has run, so they reflect the
            // adapter's current choices.
            SelectedGasExportMethod gasExport = (SelectedGasExportMethod)_qPropTE["GasExportMethod"].ToInt();
            SelectedOilExportMethod oilExport = (SelectedOilExportMethod) _qPropTE["OilExportMethod"].ToInt();

            // The export method chooses the gas product concept. Any value not listed keeps
            // Pipeline.
            switch (gasExport)
            {
                case SelectedGasExportMethod.FlareFuelTwoPhase:
                    gasConcept = GasProcessingConcepts.FlareFuel;
                    break;
                case SelectedGasExportMethod.InjectIntoReservoir:
                    gasConcept = GasProcessingConcepts.GasReinjection;
                    break;
                case SelectedGasExportMethod.Shore:
                    // depending upon the pipeline connecting - if connecting to a Pipeline
                    // and the export fluid is a liquid, then we assume the whole product is a wet gas pipeline
                    if (!Adapter.IsOilCase)
                    {
                        // Shore export becomes combined gas and condensate only for a non-oil case
                        // whose oil goes into the gas line and whose liquids are not routed
                        // separately. Every other shore case uses GasGrid.
                        if (oilExport == SelectedOilExportMethod.InjectIntoGasLine && !ConnectedCondensateStream)
                        {
                            gasConcept = GasProcessingConcepts.CombinedGasAndCondensate;
                        }
                        else
                        {
                            gasConcept = GasProcessingConcepts.GasGrid;
                        }
                    }
                    else
                    {
                        gasConcept = GasProcessingConcepts.GasGrid;
                    }
                    break;
                case SelectedGasExportMethod.ExistingPlatform:
                case SelectedGasExportMethod.PipelineTieIn:
                    gasConcept = GasProcessingConcepts.Pipeline;
                    break;
                case SelectedGasExportMethod.LNG:
                    gasConcept = GasProcessingConcepts.LNG;
                    break;
                case SelectedGasExportMethod.Industrial:
                    gasConcept = GasProcessingConcepts.Industrial;
                    break;
            }

            // The cooler train text is cleared here and rebuilt by AssignHeatExchangerQValByRef
            // when a loaded cooler is reused.
            _qPropTE["GasCoolerTrainsXCapPerTrain"].ResetToNull();
            // Concept is written before GenerateConfiguration, which receives the value read back
            // through GasProductSpec.
            _qPropTE["Concept"].Parse((int)gasConcept);
            // The interface CreateConfiguration that follows generates once more from the
            // selector's current concept before it rebuilds the chain.
            _concept.GenerateConfiguration(GasProductSpec);

            ((IContainerComponent)this).CreateConfiguration();

            // Sulphur removal is dropped again after configuration when the acid gas off Stream 3
            // carries no H2S or has no flow. Without this, a recovery unit would be sized for
            // nothing.
            if (Stream3 != null && Stream3.OutputStream() != null)
            {
                // The flow is read in whatever unit the value already holds, because only whether
                // it is above zero matters here.
                QValue qVal = ((IQTechnicalEngine)Stream3).Properties["Flow"];
                Double flow = qVal.ToDouble(qVal.UnitID);

                if (Stream3.OutputStream().H2Sppm <= 0 || flow <= 0)
                {
                    _qPropTE["ProcessSulphurRemoval"].Parse(false);

                    if (!_qPropTE["ProcessSulphurRemoval"].ToBoolean() && SulphurRemoverPresent())
                        ToggleSulphurRemover();
                }
            }

            // Ensure the UI shows a consistent name for the sulphur removal section.
            EnsureCorrectSulphurRemovalName();

            // These run after sulphur removal may have been dropped, so weights, power and
            // capacities describe the final set of units.
            CalculateMeteringWeightAndArea();
            RetrieveWeights();
            RetrievePower();
            RetrieveCapacities();
            RetrieveOthers();

            // Condensate routing runs last, so Stream 12 follows the final deethaniser and
            // stabiliser layout.
            CondensateStreamConnection();
        }

        void IContainerComponent.CreateConfiguration()
        {
            // Generates from the selector's current concept, not from the Concept property, and
            // then rebuilds. The selector must already exist.
            _concept.GenerateConfiguration(_concept.CurrentConcept);

            CreateConfiguration();
        }

        QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
        {
            // Undefined type codes return null rather than throwing.
            if (Enum.IsDefined(typeof(GasProcessingSubType), subComponentType))
            {
                // Streams are rebuilt by name. Every other defined code builds an unlinked unit of
                // that subtype and leaves adding it to the caller.
                if (subComponentType == (int)GasProcessingSubType.Stream)
                {
                    return AddStreamSubComponent(name);
                }
                return AddSubComponent((GasProcessingSubType)subComponentType);
            }
            return null;
        }


        void IContainerComponent.RemoveInvalidSubComponentProxies()
        {
            RemoveInvalidSubComponentProxies(typeof(GasProcessingSubType));
        }

        public void LinkSubComponents(QFieldDevSubComponent subComponent1, QFieldDevSubComponent subComponent)
        {
            // Lets outside code link two sub-components. An existing link or a null end is
            // ignored.
            SafeCreateLink(subComponent1, subComponent);
        }

        /// <summary>
        /// Subscribed in the constructor. The calculated components passed in are not used.
        /// </summary>
        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
        }

        private void CreateValidators()
        {
            QProperties qPropTE = ((IQTechnicalEngine)this).Properties;

            // The cooler outlet temperature gets a validator bound to this component, unlike the
            // static range checks below.
            CoolerOutletQValueValidator outletTempValidator = new CoolerOutletQValueValidator(this);
            qPropTE["Tout_t"].Validator = outletTempValidator;

            // Train counts must be at least 1. Capacity per train only has to be non-negative, and
            // 0 means all trains run, as in CalculatePowerOfUnitOperationMW.
            StaticRangeQValueValidator trainsValidator = new StaticRangeQValueValidator(QUnitID.Dimensionless_Dimensionless);
            trainsValidator.AddLimit(StaticRangeQValueValidator.LimitType.Minimum,
                                       QValueStatusLevel.Critical,
                                       StaticRangeQValueValidator.ComparisonType.Inclusive,
                                       1, "Cannot be less than #limit#.");

            // Cap at minimum of zero trains.
            StaticRangeQValueValidator trainsCapacityValidator = new StaticRangeQValueValidator(QUnitID.Dimensionless_Dimensionless);
            trainsCapacityValidator.AddLimit(StaticRangeQValueValidator.LimitType.Minimum,
                                       QValueStatusLevel.Critical,
                                       StaticRangeQValueValidator.ComparisonType.Inclusive,
                                       0, "Cannot be negative.");
         
            // The same two validator instances guard the train count and capacity pairs of acid
            // gas, dehydration, dewpoint and cooling.
            qPropTE["AcidGasRemovalTrains"].Validator = trainsValidator;
            qPropTE["AcidGasDesignCapPerTrain"].Validator = trainsCapacityValidator;
            qPropTE["DehydrationTrains"].Validator = trainsValidator;
            qPropTE["DehydrationDesignCapPerTrain"].Validator = trainsCapacityValidator;            
            qPropTE["DewpointControlTrains"].Validator = trainsValidator;
            qPropTE["DewpointDesignCapPerTrain"].Validator = trainsCapacityValidator;
            qPropTE["NumberOfTrains"].Validator = trainsValidator;
            qPropTE["CapacityPerTrain"].Validator = trainsCapacityValidator;
        }
        #endregion

        #region Publics

        /// <summary>
        /// Rebuilds the unit chain before the base class applies the changes. This path uses
        /// _concept, so it depends on an earlier Calculate.
        /// </summary>
        public override void ApplyChanges()
        {
            ((IContainerComponent)this).CreateConfiguration();
            base.ApplyChanges();
        }

        public bool StabilisationInOilProcessing => Adapter.StabilisationInOilProcessing;

        internal bool ConnectedCondensateStream
        {
            // In the oil case the condensate is never routed separately.
            get
            {
                if (Adapter.IsOilCase)
                {
                    return false;
                }

                // Otherwise, liquids are routed separately whenever any of gasoline, LPG or NGL is
                // exported.
                return Adapter.IsExportingGasoline || Adapter.IsExportingLPG || Adapter.IsExportingNGL;
            }
        }

        public IGasProcessingAdapter Adapter { get; }

        /// <summary>
        /// Returns the possibly flashed copy from SetUpInputStream, not the adapter's own stream.
        /// </summary>
        public QStream InputGasStream => _inputStream;

        public QStream InputOilStream
        {
            get
            {
                // Without an adapter, a new empty stream is returned on every call.
                if (Adapter != null)
                {
                    return Adapter.InputOilStream;
                }
                return new QStream();
            }
        }


        /// <summary>
        /// These return the cached streams, which are null until CreateInputStreams has run in a
        /// Calculate.
        /// </summary>
        public GasProcessingStream GetStream1 => Stream1;

        public GasProcessingStream GetStream1a => Stream1a;

        public GasProcessingStream GetStream2 => Stream2;

        public GasProcessingStream GetStream3 => Stream3;

        public GasProcessingStream GetStream4 => Stream4;

        public GasProcessingStream GetStream5 => Stream5;

        public GasProcessingStream GetStream6 => Stream6;

        public GasProcessingStream GetStream7 => Stream7;

        public GasProcessingStream GetStream8 => Stream8;

        public GasProcessingStream GetStream9 => Stream9;

        public GasProcessingStream GetStream10 => Stream10;

        public GasProcessingStream GetStream11 => Stream11;

        public GasProcessingStream GetStream12 => Stream12;

        /// <summary>
        /// Calculated Dewpoint required for temperatture for Dehydration.
        /// </summary>
        public double DehyDewpointRequiredTemperatureC
        {
            get
            {
                GasProcessingConcepts productSpec = GasProductSpec;
                double waterContent = 0.0;
                double dewpointPressureBar = 70.0;

                // Any concept not listed keeps a water content of 0.0 and gets the same -149.41 °C
                // result.
                switch (productSpec)
                {
                    case GasProcessingConcepts.Pipeline:
                    case GasProcessingConcepts.CombinedGasAndCondensate:
                        waterContent = 1.3605442176870748;
                        break;
                    case GasProcessingConcepts.GasGrid:
                        waterContent = 0.6802721088435374;
                        break;
                    case GasProcessingConcepts.GasReinjection:
                        waterContent = 1.3605442176870748;
                        break;
                    case GasProcessingConcepts.FlareFuel:
                        // A zero water content makes the power term zero, so the required dewpoint
                        // comes out at -149.41 °C.
                        waterContent = 0.0;
                        break;
                    case GasProcessingConcepts.Industrial:
                        waterContent = 2.2675736961451247;
                        break;
                    case GasProcessingConcepts.LNG:
                        waterContent = 0.013605442176870748;
                        break;
                }

                // The pressure term is evaluated at a fixed 70 bar, matching the PressureSpec that
                // CreateConfiguration forces before dehydration. At 70 bar it is 0.2756 + 0.708 =
                // 0.984.
                double pressureTerm = 0.2756 + 49.55 / dewpointPressureBar;
                // For GasGrid, 0.6803 / 0.9835 = 0.6917, raised to 0.10417 gives 0.9623, so the
                // result is −149.41 + 127.71 = −21.70 °C, the default dehydration temperature.
                // Pipeline gives about −12.1 °C.
                return -149.41 + 132.71 * Math.Pow(waterContent / pressureTerm, 0.10417);
            }
        }

        /// <summary>
        /// Calculates the design capacity per training for a given number of trains
        /// </summary>
        /// <param name="numberOfTrains">The number of design trains</param>
        /// <returns>The design capacity per training</returns>
        ///<remarks>
        ///100% must be spread amongst the number of Trains connected
        ///currently there will be four spec sheets based upon the product spec chosen.
        ///  (4, 5, 10, 15)
        /// </remarks>
        internal static Int32 DesignCapacityPerTraining(Int32 numberOfTrains)
        {
            // calc design per training
            // currently there will be four spec sheets based upon the product spec chosen.
            //(4, 5, 10, 15)
            Int32 designCapacity = 100;
            // Zero or negative trains keep 100%. Otherwise the share is truncated, so 3 trains
            // give 33 and 6 trains give 16.
            if (numberOfTrains >= 1)
            {

                designCapacity = (Int32)((1.0 / numberOfTrains) * 100);
            }
            return designCapacity;
        }

        /// <summary>
        /// Total flow through needed high pressure flares (e.g. for regeneration gas)
        /// </summary>
        public double FlareFlowrate_MMscfd
        {
            get
            {
                // Takes the largest single flare rate, not a sum. Acid gas at 2, dehydration at 5
                // and dewpoint at 3 MMscf/d give 5.
                double flow = 0.0;

                // AGR
                if (AcidGasPresent())
                {
                    double agrFlow = _acidGas.FlareRate_MMscfd;
                    flow = Math.Max(flow, agrFlow);
                }

                // TEG dehyd
                if (DehydratorPresent())
                {
                    double dehydFlow = _dehydrator.FlareRate_MMscfd;
                    flow = Math.Max(flow, dehydFlow);
                }

                // Dewpoint control
                if (DewpointPresent())
                {
                    double dewpointFlow = _dewpoint.FlareRate_MMscfd;
                    flow = Math.Max(flow, dewpointFlow);
                }

                return flow;
            }
        }

        /// <summary>
        /// Total CO2 emission
        /// </summary>
        public double CO2Emission_mmscfd
        {
            get
            {
                // Presence is checked by type on SubProject, and without an acid gas unit the
                // emission is 0. Flows and CO2 come from the last calculation of Streams 2 and 4.
                double emission = 0;
                // AGR
                if (SubProject.FindComponentByType(typeof(AcidGasRemover)) != null)
                {
                    double inFlow = ((IQTechnicalEngine)Stream2).Properties["Flow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                    double inCO2 = ((IQTechnicalEngine)Stream2).Properties["CO2"].ToDouble(QUnitID.Gas_concentration_Percentage);
                    double outFlow = ((IQTechnicalEngine)Stream4).Properties["Flow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                    double outCO2 = ((IQTechnicalEngine)Stream4).Properties["CO2"].ToDouble(QUnitID.Gas_concentration_Percentage);

                    // CO2 taken out equals the CO2 in minus the CO2 out. For example, 100 MMscf/d
                    // at 5% in and 95 at 2% out gives 5 - 1.9 = 3.1 MMscf/d.
                    emission = inFlow * inCO2 / 100 - outFlow * outCO2 / 100;
                }
                return emission;
            }
        }

        /// <summary>
        /// Returns 0 t when no acid gas unit is cached.
        /// </summary>
        public double CO2MembraneHeaterWeightTe =>
            _acidGas != null ? _acidGas.CO2MembraneHeaterWeightTe : 0.0;

        /// <summary>
        /// Null when there is no acid gas unit or the unit has no two-stage compression system.
        /// </summary>
        public GasCompGeneral CO2MembraneInterstageCompression => _acidGas?.CO2MembraneTwoStageCompressionSystem;

        public int CO2MembraneStages
        {
            get
            {
                // No acid gas unit or no process value gives 0 stages. Any other stage option
                // throws.
                var processStages = ((IQTechnicalEngine)_acidGas)?.Properties["CO2MembraneProcess"];
                if (processStages == null || processStages.IsNull)
                    return 0;

                var stagesEnum = (CO2MembraneProcess)processStages.ToInt();

                switch (stagesEnum)
                {
                    case CO2MembraneProcess.SingleStage:
                        return 1;
                    case CO2MembraneProcess.TwoStage:
                        return 2;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(processStages), stagesEnum,
                                                              "Unknown number of CO2 membrane process stages.");
                }
            }
        }

        /// <summary>
        /// These flags read the Process* switches, which CreateConfiguration may have overwritten
        /// from the inlet gas, the concept or a refused toggle.
        /// </summary>
        internal bool IsAcidGasRemovalSelected => _qPropTE[PropertyName.ProcessAcidGasRemoval].ToBoolean();

        internal bool IsDewpointControlSelected => _qPropTE[PropertyName.ProcessDewpointControl].ToBoolean();

        internal bool IsStabiliserSelected => _qPropTE[PropertyName.ProcessStabiliser].ToBoolean();

        internal bool IsDeethaniserSelected => _qPropTE[PropertyName.ProcessDeethaniser].ToBoolean();

        internal bool IsGasAndCondensateConcept => GasProductSpec == GasProcessingConcepts.CombinedGasAndCondensate;

        public GasProcessingConcepts GasProductSpec
        {
            // Concept is stored as the enum's integer and cast back here.
            get => (GasProcessingConcepts) _qPropTE[PropertyName.Concept].ToInt();
        }

        /// <summary>
        /// Only turbine-driven interstage compression counts here. Electric drive is reported by
        /// GetTotalElectricCompressionPower_MW, so the two never double count.
        /// </summary>
        public double GetNonElectricCompressionPower_MW()
        {
            var system = CO2MembraneInterstageCompression;
            if (system != null)
            {
                var properties = ((IQTechnicalEngine)system).Properties;
                // Turbine and gas engine drives both report their power here. Electric drive
                // reports 0, and an unknown driver type throws.
                switch (system.CompressorDriverType)
                {
                    case GasCompression.DriverType.Turbine:
                        return properties["Power"].ToDouble(QUnitID.Mechanical_power_Megawatts);

                    case GasCompression.DriverType.GasEngine:
                            return properties["Power"].ToDouble(QUnitID.Mechanical_power_Megawatts);

                    case GasCompression.DriverType.Electric:
                        return 0.0;

                    default:
                        throw new InvalidOperationException($"Unknown compressor driver type {system.CompressorDriverType}");
                }
            }
            return 0.0;
        }

        public double GetTotalElectricCompressionPower_MW()
        {
            // Mirrors GetNonElectricCompressionPower_MW: only electric drive reports power, so the
            // two methods never both count the same system.
            var system = CO2MembraneInterstageCompression;
            if (system != null)
            {
                var properties = ((IQTechnicalEngine)system).Properties;
                switch (system.CompressorDriverType)
                {
                    case GasCompression.DriverType.Turbine:
                        return 0.0;

                    case GasCompression.DriverType.GasEngine:
                        return 0.0;

                    case GasCompression.DriverType.Electric:
                        return properties["Power"].ToDouble(QUnitID.Mechanical_power_Megawatts);

                    default:
                        throw new InvalidOperationException($"Unknown compressor driver type {system.CompressorDriverType}");
                }
            }
            return 0.0;
        }

        public EquipmentSystem GetEquipment()
        {
            // Builds the list from the units present now, and returns null when no section
            // applies.
            return EquipmentList.GenerateSystem(this);
        }

        #endregion

        /// <summary>
        /// Pump weight in tonnes is interpolated from the rated power in kW. Both tables must stay
        /// the same length, with ratings in ascending order.
        /// </summary>
        internal static class PumpWt
        {
            /// <summary>
            /// Pump ratings in kW, 59 entries in ascending order, paired index by index with the
            /// weights below.
            /// </summary>
            private static readonly double[] ISORating =
                {
                    1.1, 1.5, 2.2, 4.0, 5.5, 7.5, 11, 15, 18.5, 22, 30, 37, 45, 55, 
                    75,90,110,132,150,160,185,200,220,250,280,300,315,335,355,375,400,
                    425,450,475,500,530,560,600,630,670,710,750,800,850,900,950,1000,
                    1250,1500,1750,2000,2250,2500,2750,3000,3250,3500,3750,4000
                };
            /// <summary>
            /// Weights in tonnes, one for each rating. For example, 90 kW maps to 0.99 t and 110 kW
            /// to 1.23 t.
            /// </summary>
            private static readonly double[] pumpWt =
                {
                    0.075, 0.088, 0.094, 0.11, 0.14, 0.17, 0.2, 0.23, 0.26, 0.29, 0.4, 0.45, 0.5, 
                    0.62, 0.86, 0.99, 1.23, 1.50,1.72,1.84,2.14,2.32,2.57,2.93,3.29,3.53,3.71,3.96,
                    4.20,4.44,4.74,5.04,5.35,5.65,6.00,6.30,6.60,7.00,7.30,7.70,8.10,8.50,9.00,9.50,
                    10.0,10.5,11.0,12.75,14.50,16.25,18.0,19.25,20.5,21.75,23.0,24.12,25.25,26.25,27.5
                };

            public static double GetWeight_te(double powerKW)
            {
                // Interpolates against the tables. The result for powers outside 1.1 to 4000 kW
                // depends on Interpolation.OneDimensional.
                return Interpolation.OneDimensional(powerKW, ISORating, pumpWt);
            }
        }

        private static class EquipmentList
        {
            public static EquipmentSystem GenerateSystem(GasProcessing gaspro)
            {
                // Sections are added in flow order, from cooling through metering. Each Add method
                // checks that its unit is present and otherwise adds nothing.
                EquipmentSystem system = new EquipmentSystem("Gas processing");

                AddCooling(gaspro, system);

                AddMercuryRemoval(gaspro, system);

                AddAcidGasRemoval(gaspro, system);
                AddSulphurRemoval(gaspro, system);

                AddGasDehydration(gaspro, system);
                AddDewpointControl(gaspro, system);

                AddDeethaniser(gaspro, system);
                AddStabiliser(gaspro, system);

                AddMetering(gaspro, system);

                // Returns null rather than an empty system when no section was added.
                return system.SubSystems.Length  != 0 ? system : null;
            }

            private static EquipmentItem CreateItem(string description, int itemCount, double capacityPerItem,
                                                    EquipmentSubSystem subSystem)
            {
                // The item comes from subSystem.CreateEquipmentItem and is not added again here.
                // The returned item can take extra capacity data.
                EquipmentItem item = subSystem.CreateEquipmentItem();
                item.AddData(EquipmentListColumn.Description, description);
                item.AddData(EquipmentListColumn.ItemCount, itemCount);
                item.AddData(EquipmentListColumn.CapacityPerItem_pct, capacityPerItem);
                return item;
            }

            // Cooling (Engineering Library/Heat Exchanger)
            private static void AddCooling(GasProcessing gaspro, EquipmentSystem system)
            {
                if (gaspro.CoolerPresent())
                {
                    const string heading = EquipmentListSubSystem.GasCooling;
                    EquipmentSubSystem subSystem = new EquipmentSubSystem(heading);
                    AddHeatExchangerToSubsystem(subSystem, "Gas cooler", gaspro, gaspro.CoolerUnit());
                    system.AddEquipmentSubSystem(subSystem);
                }
            }

            private static void AddHeatExchangerToSubsystem(EquipmentSubSystem subSystem, string description, GasProcessing gaspro, HeatExchanger heatex)
            {
                if (heatex != null)
                {
                    // The cooler supplies its own item. Only the description and this component's
                    // cooling capacity are added before the item joins the subsystem.
                    EquipmentItem equipItem = heatex.GetEquipmentItem();
                    equipItem.AddData(EquipmentListColumn.Description, description);

                    QProperties props = ((IQTechnicalEngine)gaspro).Properties;
                    equipItem.AddCapacityData(props[PropertyName.CapacityCooling]);
                    subSystem.AddEquipmentItem(equipItem);
                }
            }

            // Hg removal = Complete unit (assume even on spare for now)
            private static void AddMercuryRemoval(GasProcessing gaspro, EquipmentSystem system)
            {
                if (gaspro.MercuryRemoverPresent())
                {
                    // Mercury removal provides its whole subsystem, which is added as it is.
                    EquipmentSubSystem subSystem = gaspro.MercuryRemoverUnit().GetEquipment();
                    system.AddEquipmentSubSystem(subSystem);
                }
            }

            private static void AddCompression(EquipmentSubSystem subSystem, GasCompGeneral compression)
            {
                if (compression == null)
                    return;

                // The header row is emphasized and carries no count or capacity. The compression
                // items follow it with the "interstage" label.
                EquipmentItem interstage = subSystem.CreateEquipmentItem();
                interstage.AddData(EquipmentListColumn.Description, "CO2 membrane interstage compression");
                interstage.Emphasized = true;

                subSystem.AddEquipmentItems(compression.GetEquipmentItems("interstage"));
            }

            /// <summary>
            /// Add AGR component. Double stacked columns accessed via the retrofit library.
            /// </summary>
            private static void AddAcidGasRemoval(GasProcessing gaspro, EquipmentSystem system)
            {
                if (gaspro.AcidGasPresent())
                {
                    EquipmentSubSystem subSystem = new EquipmentSubSystem(EquipmentListSubSystem.AcidGasRemoval);

                    AcidGasRemover agr = gaspro.AcidGasUnit();
                    QProperties props = ((IQTechnicalEngine)agr).Properties;
                    Double weight = 0.0;

                    // Membrane and conventional parts can both be listed, and their weights are
                    // summed into one subsystem total.
                    if (agr.IsCO2MembraneSelected)
                    {
                        EquipmentItem item = subSystem.CreateEquipmentItem();
                        item.AddData(EquipmentListColumn.Description, "CO2 membrane");
                        item.Emphasized = true;

                        // Pre-treatment item counts come from CO2MembranePreTreatCount, each at
                        // 100% capacity.
                        int numberOfTrains = props["CO2MembranePreTreatCount"].ToInt();
                        // Dependant on design cap per train.
                        CreateItem("Filter coalescer", numberOfTrains, 100.0, subSystem).
                            AddCapacityData(props["Flow"]);
                        CreateItem("Non-regen adsorbent bed", numberOfTrains, 100.0, subSystem).
                            AddCapacityData(props["Flow"]);
                        CreateItem("Particle filter", numberOfTrains, 100.0, subSystem).
                            AddCapacityData(props["Flow"]);
                        CreateItem("Heater", numberOfTrains, 100.0, subSystem).
                            AddCapacityData(props["Flow"]);

                        // A single membrane system is listed whatever the train count, with the
                        // text of the process option as a remark.
                        EquipmentItem item2 = CreateItem("Membrane system", 1, 100.0, subSystem);
                        item2.AddCapacityData(props["Flow"]);
                        String processType = props["CO2MembraneProcess"].ToString();
                        item2.AddData(EquipmentListColumn.Remarks, processType);

                        // 2 stage compression
                        AddCompression(subSystem, agr.CO2MembraneTwoStageCompressionSystem);

                        weight += agr.CO2TotalWeight_te;
                    }

                    if (agr.IsConventionalSelected)
                        {
                        AcidGasRemovalProcess process =
                            (AcidGasRemovalProcess)props["AcidGasRemovalProcess"].ToInt();

                        // The first switch lists equipment and the second picks the per-train
                        // weight. A process outside these cases lists nothing and adds 0 t.
                        switch (process)
                        {
                            case AcidGasRemovalProcess.AmineDEA:
                                AddAcidGasAmineRemoval(agr, "Conventional process (Amine DEA system)", subSystem);
                                break;
                            case AcidGasRemovalProcess.AmineMDEA:
                                AddAcidGasAmineRemoval(agr, "Conventional process (Amine MDEA system)", subSystem);
                                break;
                            case AcidGasRemovalProcess.AmineMEA:
                                AddAcidGasAmineRemoval(agr, "Conventional process (Amine MEA system)", subSystem);
                                break;
                            case AcidGasRemovalProcess.Sulfinol:
                                AddAcidGasSulfinolRemoval(agr, subSystem);
                                break;
                            case AcidGasRemovalProcess.Selexol:
                                AddAcidGasSelexolRemoval(agr, subSystem);
                                break;
                            case AcidGasRemovalProcess.ZincOxide:
                                AddAcidGasZincOxideRemoval(agr, subSystem);
                                break;

                        }

                        Double vesselWeight = 0;

                        switch (process)
                        {
                            case AcidGasRemovalProcess.AmineMEA:
                            case AcidGasRemovalProcess.AmineDEA:
                            case AcidGasRemovalProcess.AmineMDEA:
                            case AcidGasRemovalProcess.Sulfinol:
                            case AcidGasRemovalProcess.Selexol:
                                // Amine, Sulfinol and Selexol all take their per-train weight from
                                // AmineWeight.
                                vesselWeight = props["AmineWeight"].ToDouble(QUnitID.Mass_Tonnes);
                                break;
                            case AcidGasRemovalProcess.ZincOxide:
                                vesselWeight = props["ZincOxideBedWeight"].ToDouble(QUnitID.Mass_Tonnes)
                                               + props["ZincOxideVesselWeight"].ToDouble(QUnitID.Mass_Tonnes);
                                break;
                        }

                        Int32 numberOfTrains = props["AcidGasRemovalTrains"].ToInt();
                        // Conventional vessel weight is per train. The membrane weight added above
                        // is already a total.
                        weight += vesselWeight * numberOfTrains;
                    }

                    subSystem.SetTotal(EquipmentListColumn.DryWeight, QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, weight);
                  
                    QProperties gasPropProps = ((IQTechnicalEngine)gaspro).Properties;
                    // Power is this component's AcidGasRemovalPower, which already includes
                    // sulphur removal power.
                    subSystem.SetTotal(EquipmentListColumn.Power, gasPropProps[PropertyName.AcidGasRemovalPower]);
                    system.AddEquipmentSubSystem(subSystem);     
                }
            }
            /// <summary>
            /// The heading row goes first, then the common items, then the amine items. Pumps are
            /// listed at twice the train count, all at the same capacity per train.
            /// </summary>
            private static void AddAcidGasAmineRemoval(AcidGasRemover acid, String heading, EquipmentSubSystem subSystem)
            {
                EquipmentItem item = subSystem.CreateEquipmentItem();
                item.AddData(EquipmentListColumn.Description, heading);
                item.Emphasized = true;

                AddAcidGasCommonRemoval(acid, subSystem);

                QProperties props = ((IQTechnicalEngine)acid).Properties;
                Int32 numberOfTrains = props["AcidGasRemovalTrains"].ToInt();
                Double capacityPerTrain = props["AcidGasDesignCapPerTrain"].ToDouble();

                CreateItem("Lean amine cooler (trim cooler)", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Lean / rich amine exchanger", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Lean amine circulation pump", 2 * numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Amine regenerator", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Regenerator reboiler", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Amine regenerator reflux condenser", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Amine regenerator reflux accumulator", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Amine reflux pump", 2 * numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Amine filter", numberOfTrains, capacityPerTrain, subSystem);
            }

            private static void AddAcidGasSulfinolRemoval(AcidGasRemover acid, EquipmentSubSystem subSystem)
            {
                EquipmentItem item = subSystem.CreateEquipmentItem();
                item.AddData(EquipmentListColumn.Description, "Conventional process (Sulfinol system)");
                item.Emphasized = true;

                AddAcidGasCommonRemoval(acid, subSystem);

                QProperties props = ((IQTechnicalEngine)acid).Properties;
                Int32 numberOfTrains = props["AcidGasRemovalTrains"].ToInt();
                Double capacityPerTrain = props["AcidGasDesignCapPerTrain"].ToDouble();

                CreateItem("Lean Sulfinol cooler (trim cooler)", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Lean / rich Sulfinol exchanger", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Lean Sulfinol circulation pump", 2 * numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Sulfinol regenerator", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Regenerator reboiler", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Sulfinol regenerator reflux condenser", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Sulfinol regenerator reflux accumulator", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Sulfinol reflux pump", 2 * numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Sulfinol filter", numberOfTrains, capacityPerTrain, subSystem);
            }

            /// <summary>
            /// Selexol adds HP, MP and LP flash drums and a recompressor to the common layout.
            /// </summary>
            private static void AddAcidGasSelexolRemoval(AcidGasRemover acid, EquipmentSubSystem subSystem)
            {
                EquipmentItem item = subSystem.CreateEquipmentItem();
                item.AddData(EquipmentListColumn.Description, "Conventional process (Selexol system)");
                item.Emphasized = true;

                AddAcidGasCommonRemoval(acid, subSystem);

                QProperties props = ((IQTechnicalEngine)acid).Properties;
                Int32 numberOfTrains = props["AcidGasRemovalTrains"].ToInt();
                Double capacityPerTrain = props["AcidGasDesignCapPerTrain"].ToDouble();

                CreateItem("Lean Selexol cooler (trim cooler)", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Lean / rich Selexol exchanger", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Lean Selexol circulation pump", 2 * numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Selexol regenerator", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Regenerator reboiler", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Selexol regenerator reflux condenser", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Selexol regenerator reflux accumulator", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Selexol reflux pump", 2 * numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Rich Selexol HP flash drum", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Rich Selexol MP flash drum", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Rich Selexol LP flash drum", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Selexol recompressor", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Selexol filter", numberOfTrains, capacityPerTrain, subSystem);
            }

            /// <summary>
            /// Zinc oxide does not use the common scrubber and contactor rows, and lists only the
            /// adsorber and bed with the unit's flow.
            /// </summary>
            private static void AddAcidGasZincOxideRemoval(AcidGasRemover acid, EquipmentSubSystem subSystem)
            {
                EquipmentItem item = subSystem.CreateEquipmentItem();
                item.AddData(EquipmentListColumn.Description, "Conventional process (Zinc oxide system)");
                item.Emphasized = true;

                QProperties props = ((IQTechnicalEngine)acid).Properties;
                Int32 numberOfTrains = props["AcidGasRemovalTrains"].ToInt();
                Double capacityPerTrain = props["AcidGasDesignCapPerTrain"].ToDouble();

                CreateItem("Zinc oxide adsorber", numberOfTrains, capacityPerTrain, subSystem).
                    AddCapacityData(props["Flow"]);

                CreateItem("Zinc oxide bed", numberOfTrains, capacityPerTrain, subSystem).
                    AddCapacityData(props["Flow"]);
            }

            /// <summary>
            /// Shared by the amine, Sulfinol and Selexol lists. Only the scrubber and contactor
            /// rows carry the unit's flow.
            /// </summary>
            private static void AddAcidGasCommonRemoval(AcidGasRemover acid, EquipmentSubSystem subSystem)
            {
                QProperties props = ((IQTechnicalEngine)acid).Properties;
                Int32 numberOfTrains = props["AcidGasRemovalTrains"].ToInt();
                Double capacityPerTrain = props["AcidGasDesignCapPerTrain"].ToDouble();

                CreateItem("Acid gas removal inlet scrubber", numberOfTrains, capacityPerTrain, subSystem).
                    AddCapacityData(props["Flow"]);

                CreateItem("Acid gas removal contactor", numberOfTrains, capacityPerTrain, subSystem).
                    AddCapacityData(props["Flow"]);

                CreateItem("Rich amine flash drum", numberOfTrains, capacityPerTrain, subSystem);
            }

            /// <summary>
            /// Sulphur removal will include:
            /// Incineration:
            /// Incinerator unit - includes the exhaust stack
            /// Additionally, SRU (inlet scrubber, Base Furnace, TGTU incinerator) and Corrosion...
            /// Claus
            /// Claus unit - includes reaction furnace, waste heat boiler, catalytic stages and sulphur condensers
            /// SRU (inlet scrubber, Base Furnace, TGTU incinerator) TGTU, and Corrosion...
            /// Claus and tail gas unit
            /// Full Claus unit (as described above)
            /// TGTU, selective amine cleanup and corrosion...
            /// Tail gas unit only
            /// TGTU, selective amine cleanup and corrosion.
            /// </summary>
            private static void AddSulphurRemoval(GasProcessing gaspro, EquipmentSystem system)
            {
                if (gaspro.SulphurRemoverPresent())
                {
                    EquipmentSubSystem subSystem = new EquipmentSubSystem(_SulphurRemovalDisplayName);

                    SulphurRemover sulphurRemover = gaspro.SulphurRemoverUnit();
                    QProperties props = ((IQTechnicalEngine)sulphurRemover).Properties;
                    SulphurRemovalProcess process = (SulphurRemovalProcess) props["SulpurRemovalProcess"].ToInt();

                    // Sums the weights of the units each process lists and becomes the subsystem's
                    // dry weight total.
                    Double OutputSulphur_te = 0.0;
                    // None, or any other process, adds no unit rows and starts from 0 t.
                    switch (process)
                    {
                        case SulphurRemovalProcess.Incineration:
                            AddSulphurRemovalIncineration(subSystem);
                            OutputSulphur_te = props["IncineratorUnitWeight"].ToDouble(QUnitID.Mass_Tonnes);
                            break;
                        case SulphurRemovalProcess.Claus:
                            EquipmentItem item = subSystem.CreateEquipmentItem();
                            item.AddData(EquipmentListColumn.Description, "Claus unit");
                            item.Emphasized = true;
                            // Claus alone adds an inlet scrubber row ahead of the Claus items, and
                            // the combined Claus and tail gas process does not.
                            subSystem.CreateEquipmentItem().AddData(EquipmentListColumn.Description, "Inlet scrubber");
                            AddSulphurRemovalClausUnit(subSystem);
                            OutputSulphur_te = props["ClausUnitWeight"].ToDouble(QUnitID.Mass_Tonnes);
                            break;
                        case SulphurRemovalProcess.ClausAndTailGas:
                            EquipmentItem item2 = subSystem.CreateEquipmentItem();
                            item2.AddData(EquipmentListColumn.Description, "Claus unit and tail gas clean up unit");
                            item2.Emphasized = true;
                            AddSulphurRemovalClausUnit(subSystem);
                            AddSulphurRemovalTailGasCleanupUnit(subSystem);
                            OutputSulphur_te = props["ClausUnitWeight"].ToDouble(QUnitID.Mass_Tonnes);
                            OutputSulphur_te += props["TailGasUnitWeight"].ToDouble(QUnitID.Mass_Tonnes);
                            break;
                        case SulphurRemovalProcess.TailGasUnitOnly:
                            EquipmentItem item3 = subSystem.CreateEquipmentItem();
                            item3.AddData(EquipmentListColumn.Description, "Tail gas clean up unit");
                            item3.Emphasized = true;
                            AddSulphurRemovalTailGasCleanupUnit(subSystem);
                            OutputSulphur_te = props["TailGasUnitWeight"].ToDouble(QUnitID.Mass_Tonnes);
                            break;
                    }

                    // Sulphur plant items and their solidification and storage weights are added
                    // for any process whenever a plant exists.
                    SulphurPlant sulphurPlant = sulphurRemover.Plant;
                    if (sulphurPlant != null)
                    {
                        subSystem.AddEquipmentItems(sulphurPlant.GetEquipment().EquipmentItems);
                        // Sulphur plant solidification and storage weights are added to the unit
                        // weight for the subsystem total.
                        OutputSulphur_te += sulphurPlant.Solidification.Weight_te + sulphurPlant.StorageAndHandlingWeight_te;
                    }

                    subSystem.SetTotal(EquipmentListColumn.DryWeight,QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, OutputSulphur_te);
           
                    system.AddEquipmentSubSystem(subSystem);
                }
            }

            private static void AddSulphurRemovalIncineration(EquipmentSubSystem subSystem)
            {
                // Incineration items are single units at 100% capacity.
                CreateItem("Incineration", 1, 100.0, subSystem);
                CreateItem("Inlet scrubber", 1, 100.0, subSystem);
                CreateItem("Furnace", 1, 100.0, subSystem);
                CreateItem("Flare stack", 1, 100.0, subSystem);
            }

            private static void AddSulphurRemovalClausUnit(EquipmentSubSystem subSystem)
            {
                CreateItem("Furnace with waste heat boiler", 1, 100.0, subSystem);
                CreateItem("Air blower", 1, 100.0, subSystem);
                CreateItem("Furnace condenser", 1, 100.0, subSystem);
                CreateItem("Furnace condenser reheater", 1, 100.0, subSystem);
                CreateItem("Reactor stage 1", 1, 100.0, subSystem);
                CreateItem("Stage 1 condenser", 1, 100.0, subSystem);
                CreateItem("Stage 1 condenser reheater", 1, 100.0, subSystem);
                CreateItem("Reactor stage 2", 1, 100.0, subSystem);
                CreateItem("Stage 2 condenser", 1, 100.0, subSystem);
                CreateItem("Stage 2 condenser reheater", 1, 100.0, subSystem);
                CreateItem("Reactor stage 3", 1, 100.0, subSystem);
                CreateItem("Stage 3 condenser", 1, 100.0, subSystem);
                CreateItem("Stage 3 condenser reheater", 1, 100.0, subSystem);
            }

            private static void AddSulphurRemovalTailGasCleanupUnit(EquipmentSubSystem subSystem)
            {
                CreateItem("Reducing gas generator", 1, 100.0, subSystem);
                CreateItem("Hydrogenation reactor", 1, 100.0, subSystem);
                CreateItem("Contact condenser", 1, 100.0, subSystem);
                CreateItem("Amine absorber / regeneration unit", 1, 100.0, subSystem);
            }

            /// <summary>
            /// Gas Dehydration includes:
            /// Molecular sieve unit
            /// TEG unit
            /// </summary>
            private static void AddGasDehydration(GasProcessing gaspro, EquipmentSystem system)
            {
                if (gaspro.DehydratorPresent())
                {
                    EquipmentSubSystem subSystem = new EquipmentSubSystem(EquipmentListSubSystem.GasDehydration);

                    GasDehydrator dehydrator = gaspro.DehydratorUnit();
                    QProperties props = ((IQTechnicalEngine)dehydrator).Properties;
                    GasDehydrationProcess process = (GasDehydrationProcess)props["DehydrationProcess"].ToInt();

                    // A process outside these cases adds no rows.
                    switch (process)
                    {
                        case GasDehydrationProcess.MolecularSieve:
                            AddGasDehydrationMolecularSieve(dehydrator, subSystem);
                            break;
                        case GasDehydrationProcess.TEGColdFinger:
                            AddGasDehydrationColdFinger(dehydrator, subSystem);
                            break;
                        case GasDehydrationProcess.TEGConventional:
                            AddGasDehydrationConventional(dehydrator, subSystem);
                            break;
                        case GasDehydrationProcess.TEGDrizo:
                            AddGasDehydrationDrizo(dehydrator, subSystem);
                            break;
                        case GasDehydrationProcess.TEGStrippingGas:
                            AddGasDehydrationStrippingGas(dehydrator, subSystem);
                            break;

                    }

                    Double weight = 0.0;
                    switch (process)
                    {

                        case GasDehydrationProcess.MolecularSieve:
                            weight = props["MolSieveBedWeight"].ToDouble(QUnitID.Mass_Tonnes) + props["MolSieveVesselWeight"].ToDouble(QUnitID.Mass_Tonnes);
                            break;
                        case GasDehydrationProcess.TEGColdFinger:
                        case GasDehydrationProcess.TEGConventional:
                        case GasDehydrationProcess.TEGDrizo:
                        case GasDehydrationProcess.TEGStrippingGas:
                            weight = props["GlycolWeight"].ToDouble(QUnitID.Mass_Tonnes);
                            break;
                    }

                    Int32 numberOfTrains = props["DehydrationTrains"].ToInt();
                    // Per-train weight times the train count. The molecular sieve total is bed
                    // plus vessel. TEG variants use glycol weight.
                    subSystem.SetTotal(EquipmentListColumn.DryWeight, props["GlycolWeight"].UnitCategoryID, QUnitID.Mass_Tonnes, weight * numberOfTrains);

                    QProperties gasProps = ((IQTechnicalEngine)gaspro).Properties;
                    subSystem.SetTotal(EquipmentListColumn.Power, gasProps[PropertyName.DehydrationPower]);
                    system.AddEquipmentSubSystem(subSystem);
                }
            }

            /// <summary>
            /// All rows share the dehydrator's train count and capacity, and the first three also
            /// show its flow.
            /// </summary>
            private static void AddGasDehydrationMolecularSieve(GasDehydrator dehy, EquipmentSubSystem subSystem)
            {
                EquipmentItem item = subSystem.CreateEquipmentItem();
                item.AddData(EquipmentListColumn.Description, "Molecular sieve");
                item.Emphasized = true;

                QProperties props = ((IQTechnicalEngine)dehy).Properties;

                Int32 numberOfTrains = props["DehydrationTrains"].ToInt();
                Double capacityPerTrain = props["DehydrationDesignCapPerTrain"].ToDouble();
                QValue qval_agrFlow = props["Flow"];

                CreateItem("Molecular sieve inlet scrubber", numberOfTrains, capacityPerTrain, subSystem).
                    AddCapacityData(qval_agrFlow);

                CreateItem("Molecular sieve adsorber", numberOfTrains, capacityPerTrain, subSystem).
                    AddCapacityData(qval_agrFlow);

                CreateItem("Molecular sieve bed", numberOfTrains, capacityPerTrain, subSystem).
                    AddCapacityData(qval_agrFlow);

                CreateItem("Molecular sieve regeneration gas cooler", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Molecular sieve dust filter", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Molecular sieve regeneration gas scrubber", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Molecular sieve regeneration gas heater", numberOfTrains, capacityPerTrain, subSystem);
            }

            /// <summary>
            /// Pumps are listed at twice the train count, and only the scrubber and contactor carry
            /// the flow.
            /// </summary>
            private static void AddGasDehydrationTegCommon(GasDehydrator dehy, EquipmentSubSystem subSystem)
            {
                QProperties props = ((IQTechnicalEngine)dehy).Properties;

                Int32 numberOfTrains = props["DehydrationTrains"].ToInt();
                Double capacityPerTrain = props["DehydrationDesignCapPerTrain"].ToDouble();

                CreateItem("Inlet scrubber", numberOfTrains, capacityPerTrain, subSystem).
                    AddCapacityData(props["Flow"]);

                CreateItem("Glycol contactor", numberOfTrains, capacityPerTrain, subSystem).
                    AddCapacityData(props["Flow"]);

                CreateItem("Gas / glycol exchanger", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Lean glycol pump", 2 * numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Rich glycol flash drum", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Glycol / glycol exchanger", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Rich TEG filter", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Glycol regenerator", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Glycol regenerator reboiler", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Glycol surge drum", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Glycol regenerator reflux condenser", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Glycol regenerator reflux accumulator", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Glycol reflux pump", 2 * numberOfTrains, capacityPerTrain, subSystem);
            }

            private static void AddGasDehydrationConventional(GasDehydrator dehy,
                                                              EquipmentSubSystem subSystem)
            {
                EquipmentItem item = subSystem.CreateEquipmentItem();
                item.AddData(EquipmentListColumn.Description, "Conventional (TEG)");
                item.Emphasized = true;
                AddGasDehydrationTegCommon(dehy, subSystem);
            }

            /// <summary>
            /// Stripping gas adds a stripping column after the common TEG items.
            /// </summary>
            private static void AddGasDehydrationStrippingGas(GasDehydrator dehy,
                                             EquipmentSubSystem subSystem)
            {
                EquipmentItem item = subSystem.CreateEquipmentItem();
                item.AddData(EquipmentListColumn.Description, "Stripping gas");
                item.Emphasized = true;
                AddGasDehydrationTegCommon(dehy, subSystem);

                QProperties props = ((IQTechnicalEngine)dehy).Properties;

                Int32 numberOfTrains = props["DehydrationTrains"].ToInt();
                Double capacityPerTrain = props["DehydrationDesignCapPerTrain"].ToDouble();

                CreateItem("Stripping column", numberOfTrains, capacityPerTrain, subSystem);
            }

            /// <summary>
            /// Cold finger adds a condenser, an accumulator and twice-per-train condensate pumps
            /// after the common TEG items.
            /// </summary>
            private static void AddGasDehydrationColdFinger(GasDehydrator dehy,
                                                            EquipmentSubSystem subSystem)
            {
                EquipmentItem item = subSystem.CreateEquipmentItem();
                item.AddData(EquipmentListColumn.Description, "Cold finger");
                item.Emphasized = true;
                AddGasDehydrationTegCommon(dehy, subSystem);

                QProperties props = ((IQTechnicalEngine)dehy).Properties;

                Int32 numberOfTrains = props["DehydrationTrains"].ToInt();
                Double capacityPerTrain = props["DehydrationDesignCapPerTrain"].ToDouble();

                CreateItem("Cold finger condenser", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Cold finger accumulator", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Cold finger condensate pump", 2 * numberOfTrains, capacityPerTrain, subSystem);
            }

            /// <summary>
            /// Drizo adds a stripping column, twice-per-train solvent pumps, a coalescer and a
            /// heater after the common TEG items.
            /// </summary>
            private static void AddGasDehydrationDrizo(GasDehydrator dehy,
                                                       EquipmentSubSystem subSystem)
            {
                EquipmentItem item = subSystem.CreateEquipmentItem();
                item.AddData(EquipmentListColumn.Description, "Drizo");
                item.Emphasized = true;

                AddGasDehydrationTegCommon(dehy, subSystem);

                QProperties props = ((IQTechnicalEngine)dehy).Properties;

                Int32 numberOfTrains = props["DehydrationTrains"].ToInt();
                Double capacityPerTrain = props["DehydrationDesignCapPerTrain"].ToDouble();

                CreateItem("Stripping column", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Solvent pump", 2 * numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Solvent coalescer", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Solvent heater", numberOfTrains, capacityPerTrain, subSystem);
            }

            /// <summary>
            /// Dew point control includes:
            /// Refrigeration
            /// JT Valve
            /// Turbo Expander
            /// </summary>
            private static void AddDewpointControl(GasProcessing gaspro, EquipmentSystem system)
            {
                if (gaspro.DewpointPresent())
                {
                    EquipmentSubSystem subSystem = new EquipmentSubSystem(EquipmentListSubSystem.DewpointControl);

                    DewpointControl dewpointControl = gaspro.DewpointUnit();
                    QProperties props = ((IQTechnicalEngine)dewpointControl).Properties;
                    DewpointProcess process = (DewpointProcess)props["DewpointProcess"].ToInt();

                    switch (process)
                    {
                        case DewpointProcess.Refrigeration:
                            AddDewpointRefrigeration(dewpointControl, subSystem);
                            break;
                        case DewpointProcess.JTValue:
                            AddDewpointValve(dewpointControl, subSystem);
                            break;
                        case DewpointProcess.Expander:
                            AddDewpointExpander(dewpointControl, subSystem);
                            break;
                    }

                    // All three equipment weights are summed per train whatever the process, then
                    // multiplied by the trains. Two trains with 10, 0 and 25 t give 70 t.
                    Double weight = props["LTS_ExchangersWeight"].ToDouble(QUnitID.Mass_Tonnes) +
                                    props["RefrigeratorWeight"].ToDouble(QUnitID.Mass_Tonnes) +
                                    props["TurboExpanderWeight"].ToDouble(QUnitID.Mass_Tonnes);

                    Int32 numberOfTrains = props["DewpointControlTrains"].ToInt();
                    subSystem.SetTotal(EquipmentListColumn.DryWeight, props["LTS_ExchangersWeight"].UnitCategoryID, QUnitID.Mass_Tonnes, weight * numberOfTrains);

                    QProperties gasProps = ((IQTechnicalEngine)gaspro).Properties;
                    subSystem.SetTotal(EquipmentListColumn.Power, gasProps[PropertyName.DewpointControlPower]);

                    system.AddEquipmentSubSystem(subSystem);
                }
            }

            /// <summary>
            /// Refrigeration lists the exchanger with flow, the propane package and one low
            /// temperature separator per train.
            /// </summary>
            private static void AddDewpointRefrigeration(DewpointControl dewpoint, EquipmentSubSystem subSystem)
            {
                EquipmentItem item = subSystem.CreateEquipmentItem();
                item.AddData(EquipmentListColumn.Description, "Refrigeration");
                item.Emphasized = true;
                QProperties props = ((IQTechnicalEngine)dewpoint).Properties;

                Int32 numberOfTrains = props["DewpointControlTrains"].ToInt();
                Double capacityPerTrain = props["DewpointDesignCapPerTrain"].ToDouble();

                CreateItem("Dewpoint control exchanger", numberOfTrains, capacityPerTrain, subSystem).
                    AddCapacityData(props["Flow"]);

                CreateItem("Propane refrigeration package", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Low temperature separator", numberOfTrains, capacityPerTrain, subSystem);
            }

            private static void AddDewpointValve(DewpointControl dewpoint, EquipmentSubSystem subSystem)
            {
                EquipmentItem interim;
                QProperties props = ((IQTechnicalEngine)dewpoint).Properties;

                // This stores the refrigeration weight, in case dewpoint control has JT valve with refrigeration.
                QValue refrigeratorWeight = props["RefrigeratorWeight"];
                // A positive refrigerator weight marks a JT valve with refrigeration. That adds
                // the refrigeration package and changes the heading.
                Boolean valveWithRefrigeration = refrigeratorWeight.ToDouble(QUnitID.Mass_Tonnes) > 0.0;

                interim = subSystem.CreateEquipmentItem();
                if (valveWithRefrigeration)
                    interim.AddData(EquipmentListColumn.Description, "JT valve with refrigeration");
                else
                    interim.AddData(EquipmentListColumn.Description, "JT valve");

                interim.Emphasized = true;

                Int32 numberOfTrains = props["DewpointControlTrains"].ToInt();
                Double capacityPerTrain = props["DewpointDesignCapPerTrain"].ToDouble();

                interim = CreateItem("Dewpoint control exchanger", numberOfTrains, capacityPerTrain, subSystem);
                interim.AddCapacityData(props["Flow"]);

                CreateItem("Low temperature separator", numberOfTrains, capacityPerTrain, subSystem);

                if (valveWithRefrigeration)
                {
                    interim = CreateItem("Propane refrigeration package", numberOfTrains, capacityPerTrain, subSystem);
                    interim.AddData(EquipmentListColumn.DryWeight, refrigeratorWeight);
                }
            }

            /// <summary>
            /// Expander lists two separators and adds a refrigeration package, carrying its weight,
            /// only when the refrigerator weight is positive.
            /// </summary>
            private static void AddDewpointExpander(DewpointControl dewpoint, EquipmentSubSystem subSystem)
            {
                EquipmentItem item = subSystem.CreateEquipmentItem();
                item.AddData(EquipmentListColumn.Description, "Turbo expander");
                item.Emphasized = true;

                QProperties props = ((IQTechnicalEngine)dewpoint).Properties;

                Int32 numberOfTrains = props["DewpointControlTrains"].ToInt();
                Double capacityPerTrain = props["DewpointDesignCapPerTrain"].ToDouble();

                CreateItem("Dewpoint control exchanger", numberOfTrains, capacityPerTrain, subSystem).
                    AddCapacityData(props["Flow"]);

                const string LTSText = "Low temperature separator ";

                CreateItem(LTSText + "1", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem(LTSText + "2", numberOfTrains, capacityPerTrain, subSystem);
                CreateItem("Expander / recompressor (turbo)", numberOfTrains, capacityPerTrain, subSystem);

                QValue refrigerator = props["RefrigeratorWeight"];
                if (refrigerator.ToDouble(QUnitID.Mass_Tonnes) > 0)
                {
                    CreateItem("Propane refrigeration package", numberOfTrains, capacityPerTrain, subSystem).
                        AddData(EquipmentListColumn.DryWeight, refrigerator);
                }
            }

            // Deethaniser (NGL light end), no sulphur process requried. 
            private static void AddDeethaniser(GasProcessing gaspro, EquipmentSystem system)
            {
                // The deethaniser's own NumberOfTrains sets the item count, and the capacity share
                // is 100 divided by it.
                if (gaspro.DeethaniserPresent())
                {
                    const string heading = EquipmentListSubSystem.Deethaniser;
                    EquipmentSubSystem subSystem = new EquipmentSubSystem(heading);

                    QProperties props = ((IQTechnicalEngine)gaspro.DeethaniserUnit()).Properties;
                    Int32 numberOfTrains = props["NumberOfTrains"].ToInt();
                    // Capacity per train is an equal share of 100%, so 4 trains give 25.
                    Double capacityPerTrain = 100.0 / numberOfTrains;

                    CreateItem("Deethaniser column", numberOfTrains, capacityPerTrain, subSystem).
                        AddCapacityData(props["Flow"]);

                    CreateItem("Deethaniser reboiler", numberOfTrains, capacityPerTrain, subSystem);
                    CreateItem("Deethaniser partial reflux condenser", numberOfTrains, capacityPerTrain, subSystem);
                    CreateItem("Deethaniser reflux drum", numberOfTrains, capacityPerTrain, subSystem);
                    CreateItem("Deethaniser reflux pump", numberOfTrains, capacityPerTrain, subSystem);

                    // Totals come straight from the unit's Weight and Power properties.
                    subSystem.SetTotal(EquipmentListColumn.DryWeight, props["Weight"]);
                    subSystem.SetTotal(EquipmentListColumn.Power, props["Power"]);
                    system.AddEquipmentSubSystem(subSystem);
                }
            }

            private static void AddStabiliser(GasProcessing gaspro, EquipmentSystem system)
            {
                // Only column and reboiler rows are listed, using the stabiliser's own train
                // count.
                if (gaspro.StabiliserPresent())
                {
                    const string heading = EquipmentListSubSystem.Stabiliser;
                    EquipmentSubSystem subSystem = new EquipmentSubSystem(heading);

                    QProperties props = ((IQTechnicalEngine)gaspro.StabiliserUnit()).Properties;
                    Int32 numberOfTrains = props["NumberOfTrains"].ToInt();
                    Double capacityPerTrain = 100.0 / numberOfTrains;

                    CreateItem("Stabiliser column", numberOfTrains, capacityPerTrain, subSystem).
                        AddCapacityData(props["Flow"]);

                    CreateItem("Stabiliser reboiler", numberOfTrains, capacityPerTrain, subSystem);

                    subSystem.SetTotal(EquipmentListColumn.DryWeight, props["Weight"]);
                    subSystem.SetTotal(EquipmentListColumn.Power, props["Power"]);
                    system.AddEquipmentSubSystem(subSystem);
                }
            }

            private static void AddMetering(GasProcessing gaspro, EquipmentSystem system)
            {
                // Listed whenever metering is selected, even when the inlet pressure was too low
                // for IsGasMeteringActive and the weight stayed at 0.
                if (gaspro.MeteringPresent())
                {
                    const string heading = EquipmentListSubSystem.GasMetering;
                    EquipmentSubSystem subSystem = new EquipmentSubSystem(heading);

                    QProperties props = ((IQTechnicalEngine)gaspro).Properties;
                    int itemCount = props["MeteringWeightCount"].ToInt();
                    // The item count comes from the metering weight lookup. The capacity per item
                    // is an equal share of 100%.
                    EquipmentItem item = CreateItem("Gas fiscal metering package", itemCount, 100.0 / itemCount, subSystem);

                    item.AddData(EquipmentListColumn.DryWeight, props["MeteringWeight"]);
                    QStream input = gaspro.GasMeteringInputStream();

                    // Capacity is the gas flow of the metering inlet stream in MMscf/d.
                    item.AddCapacityData(QUnitCategoryID.GasStandardFlow, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, input.GasEquivalentFlowMMScfperDay);
                    system.AddEquipmentSubSystem(subSystem);
                }
            }
        }

        /// <summary>
        /// Section headings. The sulphur section uses _SulphurRemovalDisplayName, which has the
        /// same text as SulphurRemoval.
        /// </summary>
        public static class EquipmentListSubSystem
        {
            public const string GasCooling = "Gas cooling";
            public const string AcidGasRemoval = "Acid gas removal";
            public const string SulphurRemoval = "Sulphur removal";
            public const string GasDehydration = "Gas dehydration";
            public const string DewpointControl = "Dewpoint control";
            public const string Deethaniser = "Deethaniser (NGL production / fractionation)";
            public const string Stabiliser = "Stabiliser";
            public const string GasMetering = "Gas metering";
        }

        /// <summary>
        /// Keys into _qPropTE. Some values differ from their constant's name, for example
        /// "OilCase", "Stabiliserpower" and "SulphurRemoverWeight". ResetProperties and the
        /// Retrieve methods also use literal strings, so a key and its constant must change
        /// together.
        /// </summary>
        public static class PropertyName
        {

            public const string AirCoolerWeight = "AirCoolerWeight";
            public const string AirCoolerArea = "AirCoolerArea";

            public const string WaterCoolerWeight = "WaterCoolerWeight";
            public const string WaterCoolerArea = "WaterCoolerArea";

            public const string CoolingPower = "CoolingPower";

            public const string GasCoolerTrainsXCapPerTrain = "GasCoolerTrainsXCapPerTrain";
            public const string AcidGasTrainsXCapPerTrain = "AcidGasTrainsXCapPerTrain";
            public const string DehydrationTrainsXCapPerTrain = "DehydrationTrainsXCapPerTrain";
            public const string DewpointTrainsXCapPerTrain = "DewpointTrainsXCapPerTrain";

            public const string AcidGasAminePhysicalSolvWeight = "AcidGasAminePhysicalSolvWeight";
            public const string AcidGasZincOxideVesselWeight = "AcidGasZincOxideVesselWeight";
            public const string AcidGasZincOxideBedWeight = "AcidGasZincOxideBedWeight";
            public const string AcidGasRemovalArea = "AcidGasRemovalArea";
            public const string AcidGasRemovalPower = "AcidGasRemovalPower";

            public const string DehyGlycolWeight = "DehyGlycolWeight";
            public const string DehyMolecularSieveVesselWeight = "DehyMolecularSieveVesselWeight";
            public const string DehyMolecularSieveBedWeight = "DehyMolecularSieveBedWeight";
            public const string DehydrationArea = "DehydrationArea";
            public const string DehydrationPower = "DehydrationPower";

            public const string DewpointLTSExchangerWeight = "DewpointLTSExchangerWeight";
            public const string DewpointLTSExchangerArea = "DewpointLTSExchangerArea";
            public const string DewpointRefrigerationWeight = "DewpointRefrigerationWeight";
            public const string DewpointRefrigerationArea = "DewpointRefrigerationArea";
            public const string DewpointTurboExpanderWeight = "DewpointTurboExpanderWeight";
            public const string DewpointTurboExpanderArea = "DewpointTurboExpanderArea";
            public const string DewpointControlPower = "DewpointControlPower";

            public const string DeethaniserWeight = "DeethaniserWeight";
            public const string DeethaniserArea = "DeethaniserArea";
            public const string DeethaniserPower = "DeethaniserPower";

            public const string StabiliserWeight = "StabiliserWeight";
            public const string StabiliserArea = "StabiliserArea";
            public const string StabiliserPower = "Stabiliserpower";

            public const string SulphurRemovalWeight = "SulphurRemoverWeight";

            public const string MeteringWeight = "MeteringWeight";
            public const string MeteringWeightCount = "MeteringWeightCount";
            public const string MeteringArea = "MeteringArea";
            public const string MeteringAreaCount = "MeteringAreaCount";

            /// <summary>
            /// The switches CreateConfiguration reads to add or remove each unit.
            /// </summary>
            public const string ProcessCooling = "ProcessCooling";
            public const string ProcessMercuryRemoval = "ProcessMercuryRemoval";
            public const string ProcessAcidGasRemoval = "ProcessAcidGasRemoval";
            public const string ProcessDehydration = "ProcessDehydration";
            public const string ProcessDewpointControl = "ProcessDewpointControl";
            public const string ProcessDeethaniser = "ProcessDeethaniser";
            public const string ProcessStabiliser = "ProcessStabiliser";
            public const string ProcessGasMetering = "ProcessGasMetering";
            public const string ProcessSulphurRemoval = "ProcessSulphurRemoval";
            public const string Concept = "Concept";

            public const string IsOilCase = "OilCase";
            public const string IsLngPlant = "IsLngPlant";
            public const string IsOffshore = "IsOffshore";

            public const string TotalPower = "TotalPower";

            public const string GasOutStreamPressure = "GasOutStreamPressure";
            public const string GasOutStreamMW = "GasOutStreamMW";

            public const string CapacityCooling = "CapacityCooling";
            public const string CapacityAcidGasRemoval = "CapacityAcidGasRemoval";
            public const string CapacityDehydration = "CapacityDehydration";
            public const string CapacityDewpointControl = "CapacityDewpointControl";
            public const string CapacityDeethaniser = "CapacityDeethaniser";
            public const string CapacityStabiliser = "CapacityStabiliser";
       
            public const string GasExportMethod = "GasExportMethod";
            public const string OilExportMethod = "OilExportMethod";
            public const string WaterCoolerDuty = "WaterCoolerDuty";
            public const string NGLExported = "NGLExported";
            public const string LPGExported = "LPGExported";
            public const string GasolineExported = "GasolineExported";
            public const string SpikeGasoline = "SpikeGasoline";
            public const string TailGasUnitWeight = "TailGasUnitWeight";
            public const string IncinerationWeight = "IncinerationWeight";
            public const string IsProductionFacility = "IsProductionFacility";
            public const string UtilityHeatingMediumDuty = "UtilityHeatingMediumDuty";
        }
    }
}
