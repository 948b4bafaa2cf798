/*
 * Models one onshore wellpad as a calculable component: well counts and flow rates go in, and
 * manifold, test facility, pig launcher, utilities, safety, power, solar and area figures come out
 * as named property values. Entry is IQTechnicalEngine.Calculate, which makes sure an adapter
 * exists and runs CalculateWellpad. That is a fixed sequence in which later steps read properties
 * that earlier steps wrote, while Recalculate reruns only the group touched by one edited value.
 * State lives in the shared _qPropTE property collection and in the adapter, which supplies flows,
 * pressures, product type and downstream facilities. The first outgoing neighbour, a flowline
 * bundle, is recalculated and read for diameters, pressures and per-well flows.
 */
namespace RalnoTo.Questor.Domain.Component {
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Collections.Generic;
    using RalnoTo.Questor.Core;
    using RalnoTo.Questor.DataAccess;
    using RalnoTo.Questor.Onshore;
    using RalnoTo.Questor.QuestorShared;
    using RalnoTo.Questor.Core.Technical;
    using RalnoTo.Questor.Domain.Component.PipeSize;

    /// <summary>
    /// Besides the property model, the class lists multiphase meters for other costing code, prices
    /// control systems by control type, and orders wellpads by alias.
    /// </summary>
    public class Wellpad : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable, IComparable {
        internal enum MultiphaseMeterLocation {
            TestManifold,
            ProductionManifold,
            AllProductionWells,
        }

        /// <summary>
        /// Each constant's value equals its own name. The same string therefore serves as the key
        /// into _qPropTE, as a case label in Recalculate, and as the name matched against the
        /// property definitions loaded from the embedded XML resource.
        /// </summary>
        public static class PropertyName {
            public const string Connection_PF_Guid = "Connection_PF_Guid";
            public const string Connection_PF_Name = "Connection_PF_Name";
            public const string SolarPower_AuxiliaryPVPowerSelection = "SolarPower_AuxiliaryPVPowerSelection";
            public const string SolarPower_PowerDemand = "SolarPower_PowerDemand";
            public const string SolarPower_BatterySystemSelection = "SolarPower_BatterySystemSelection";
            public const string SolarPower_InstalledCapacity = "SolarPower_InstalledCapacity";
            public const string WellCount_ProductionNatural = "WellCount_ProductionNatural";
            public const string WellCount_ProductionPumped = "WellCount_ProductionPumped";
            public const string WellCount_ProductionGasLift = "WellCount_ProductionGasLift";
            public const string WellCount_WaterInjection = "WellCount_WaterInjection";
            public const string WellCount_GasInjection = "WellCount_GasInjection";
            public const string MultiPhaseMeterTestManifoldPresent = "MultiPhaseMeterTestManifoldPresent";
            public const string MultiPhaseMeterProdManifoldPresent = "MultiPhaseMeterProdManifoldPresent";
            public const string MultiPhaseMeterAllProdWellsPresent = "MultiPhaseMeterAllProdWellsPresent";
            public const string PigLaunchPresent = "PigLaunchPresent";
            public const string PigLaunchWeight = "PigLaunchWeight";
            public const string PigLaunchWeightCount = "PigLaunchWeightCount";
            public const string PigLaunchArea = "PigLaunchArea";
            public const string PigLaunchAreaCount = "PigLaunchAreaCount";
            public const string TestSeparationPresent = "TestSeparationPresent";
            public const string SteamInjectionPresent = "SteamInjectionPresent";
            public const string FlowlineLength = "FlowlineLength";
            public const string Flow_HCLiquid = "Flow_HCLiquid";
            public const string Flow_Water = "Flow_Water";
            public const string Flow_Gas = "Flow_Gas";
            public const string Flow_GasLift = "Flow_GasLift";
            public const string Flow_WaterInjection = "Flow_WaterInjection";
            public const string Flow_GasInjection = "Flow_GasInjection";
            public const string Manifolding_ProductionWeight = "Manifolding_ProductionWeight";
            public const string Manifolding_ProductionWeightCount = "Manifolding_ProductionWeightCount";
            public const string Manifolding_TestWeight = "Manifolding_TestWeight";
            public const string Manifolding_TestWeightCount = "Manifolding_TestWeightCount";
            public const string Manifolding_GasLiftWeight = "Manifolding_GasLiftWeight";
            public const string Manifolding_GasLiftWeightCount = "Manifolding_GasLiftWeightCount";
            public const string Manifolding_WaterInjectionWeight = "Manifolding_WaterInjectionWeight";
            public const string Manifolding_WaterInjectionWeightCount = "Manifolding_WaterInjectionWeightCount";
            public const string Manifolding_GasInjectionWeight = "Manifolding_GasInjectionWeight";
            public const string Manifolding_GasInjectionWeightCount = "Manifolding_GasInjectionWeightCount";
            public const string Manifolding_SteamInjectionWeight = "Manifolding_SteamInjectionWeight";
            public const string Manifolding_SteamInjectionWeightCount = "Manifolding_SteamInjectionWeightCount";
            public const string TestFacilities_Weight = "TestFacilities_Weight";
            public const string Power_Source = "Power_Source";
            public const string Power_Requirement = "Power_Requirement";
            public const string Power_EmergencyRequirement = "Power_EmergencyRequirement";
            public const string Power_GenerationWeight = "Power_GenerationWeight";
            public const string Power_GenerationCost = "Power_GenerationCost";
            public const string Power_DistributionWeight = "Power_DistributionWeight";
            public const string Power_DistributionWeightCount = "Power_DistributionWeightCount";
            public const string Power_DistributionAreaCount = "Power_DistributionAreaCount";
            public const string Power_EmergencyWeight = "Power_EmergencyWeight";
            public const string Power_SolarPVPanelSystemWeight = "Power_SolarPVPanelSystemWeight";
            public const string Power_SolarPVBatterySystemWeight = "Power_SolarPVBatterySystemWeight";
            public const string Utilities_Weight = "Utilities_Weight";
            public const string Utilities_SafetyWeight = "Utilities_SafetyWeight";
            public const string Foundation_Area = "Foundation_Area";
            public const string Civils_DrillingPlotArea = "Civils_DrillingPlotArea";
        }

        /// <summary>
        /// Photovoltaic design constants shared by the installed capacity, panel weight and battery
        /// weight calculations. The per-kW weights are in tonnes. The temperature and irradiance
        /// values feed the cell temperature formula, which adds (45 − 20) × 1000 / 800 = 31.25 °C
        /// to the ambient temperature.
        /// </summary>
        private static class SolarPv {
            public const double InverterEfficiency = 0.97;
            public const double PowerSupplyDurationPerDay_hours = 24;
            public const double PowerFactor = 1;
            public const double InverterOverSizingFactor = 1.25;
            public const double DcSBOSWeightPerKW_te = 0.0103;
            public const double AcInverterWeightPerKW_te = 0.05;
            public const double DcSolarPanelWeightPerKW_te = 0.053;
            /// <summary>
            /// Used as the power demand per well, so 10 wells give 3 kW. The battery weight also
            /// uses it as a per-well quantity, which only has to be above zero for a battery weight
            /// to be produced.
            /// </summary>
            public const double DefaultPowerPerWellForSolarGeneration_kW = 0.3;
            public const double TemperatureAtSTCConditions_celcius = 25;
            public const double TemperatureAtNOCTConditions_celcius = 20;
            public const double NominalOperatingCellTemperatureNOCT_celcius = 45;
            /// <summary>
            /// A percentage per degree, divided by 100 before use. Each degree of cell temperature
            /// above the 25 °C standard conditions cuts panel output by 0.31 percent.
            /// </summary>
            public const double TemperatureCoefficientOfPmaxPerCelcius_pct = -0.31;
            public const double IrradianceAtSTCConditionsPerSquareMeter_watts = 1000;
            public const double IrradianceAtNOCTConditionsPerSquareMeter_watts = 800;
        }

        /// <summary>
        /// Stored as an integer in the Power_Source property. FromProductionFacility zeroes the
        /// generation weight and cost, and only AtWellpad adds a generation area to the foundation.
        /// </summary>
        public enum PowerGenerationLocation {
            AtWellpad = 0,
            FromProductionFacility = 1
        }

        /// <summary>
        /// The numeric values equal the class ratings returned by DesignPressure.GetAnsiRating, so
        /// the manifold weight switches can compare the returned integer with a cast member.
        /// </summary>
        private enum AnsiRatings {
            Pressure300 = 300,
            Pressure600 = 600,
            Pressure900 = 900,
            Pressure1500 = 1500,
        }

        /// <summary>
        /// Property definitions shared by every wellpad. The static constructor loads them once,
        /// and InitPropertiesInstance uses them to set unit categories on each new instance.
        /// </summary>
        static QProperties _PropertyListForType;
        static Wellpad() {
            // The resource name must match the embedded XML, and typeof(PropertyName) supplies the
            // names the definitions are keyed on. If this throws, the runtime reports a
            // TypeInitializationException the first time the class is used.
            _PropertyListForType = GetPropertiesFromResource("RalnoTo.Questor.Domain.Component.SubComponents.Wellpad.QProperties.xml", typeof(PropertyName));
        }

        void InitPropertiesInstance(){
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

		/// <summary>
		/// Source of flows, pressures, product type, pump data and the downstream facility list. It
		/// is null after the public constructor, and LoadDefaults installs a DefaultWellpadAdapter
		/// in that case before any calculation reads it.
		/// </summary>
		IWellpadAdapter _Adapter;

        /// <summary>
        /// Creates a wellpad without an adapter; the first Calculate call supplies a default one.
        /// </summary>
        public Wellpad(string DisplayName) : base(DisplayName) {
            Init();
        }

        internal Wellpad(string DisplayName, IWellpadAdapter Adapter) : base(DisplayName,Adapter) {
            // The adapter is kept here as well as passed to the base constructor, because every
            // calculation in this class reads it through _Adapter.
            _Adapter = Adapter;
            Init();
        }

        /// <summary>
        /// InitPropertiesInstance must run first, so the properties carry their unit categories
        /// before values are parsed into them. All five well counts start at 0 and the flowline
        /// length at 0 km, so sums of counts are defined before the first calculation.
        /// </summary>
        void Init() {
            InitPropertiesInstance();

            _qPropTE[PropertyName.WellCount_ProductionNatural].Parse(0);
            _qPropTE[PropertyName.WellCount_ProductionPumped].Parse(0);
            _qPropTE[PropertyName.WellCount_ProductionGasLift].Parse(0);
            _qPropTE[PropertyName.WellCount_WaterInjection].Parse(0);
            _qPropTE[PropertyName.WellCount_GasInjection].Parse(0);
            _qPropTE[PropertyName.FlowlineLength].Parse(0.0, QUnitID.Length_Kilometres);
            // Each validator takes a lambda rather than a value, so the liquid flow seen at that
            // meter location is read when validation runs, not when the wellpad is built. Each
            // location gets its own flow: test manifold, production manifold, or per producing
            // well.
            _qPropTE[PropertyName.MultiPhaseMeterTestManifoldPresent].Validator = new MultiphaseMeterSelectedQValueValidator(CostOnshoreDatabase, (DataItem)TabOSOnshore.Capital_Equipment_Report.E_Multiphase_Meter_selected, (int)TabOSOnshore.Capital_Equipment_Report.E_Multi_phase_meter_is_selected, () => TestManifoldMultiphaseMeterLiquidFlow_Mbblpd);
            _qPropTE[PropertyName.MultiPhaseMeterProdManifoldPresent].Validator = new MultiphaseMeterSelectedQValueValidator(CostOnshoreDatabase, (DataItem)TabOSOnshore.Capital_Equipment_Report.E_Multiphase_Meter_selected, (int)TabOSOnshore.Capital_Equipment_Report.E_Multi_phase_meter_is_selected, () => ProductionManifoldMultiphaseMeterLiquidFlow_Mbblpd);
            _qPropTE[PropertyName.MultiPhaseMeterAllProdWellsPresent].Validator = new MultiphaseMeterSelectedQValueValidator(CostOnshoreDatabase, (DataItem)TabOSOnshore.Capital_Equipment_Report.E_Multiphase_Meter_selected, (int)TabOSOnshore.Capital_Equipment_Report.E_Multi_phase_meter_is_selected, () => AllProductionWellsMultiphaseMeterLiquidFlow_Mbblpd);
        }
        #region Get adapter values
		/// <summary>
		/// Reached through IQTechnicalEngine.Calculate. It makes sure an adapter exists, then runs
		/// the full sequence, so every call recomputes all properties rather than only the changed
		/// ones.
		/// </summary>
		void LoadDefaults() {
			if(_Adapter == null) {
				_Adapter = new DefaultWellpadAdapter();
			}
			CalculateWellpad();
		}
		#endregion

        /// <summary>
        /// Maps a production facility ID to a display alias. The third-party facility ID returns a
        /// fixed label. Any other ID takes the Alias of the first downstream facility with a
        /// matching ID, and an ID with no match returns an empty string.
        /// </summary>
        string ProductionFacilityDownstreamAlias(string GuidPF) {
            string Result = string.Empty;
            if(GuidPF == WellpadGroup._THIRD_PARTY_FACILITY_ID) {
                Result = "<Third party facility>";
            }
            else {
                foreach(QFieldDevComponent PF in _Adapter.ProductionFacilitiesDownstream) {
                    if(PF.ID == GuidPF) {
                        Result = PF.Alias;
                        break;
                    }
                }
            }
            return Result;
        }

		/// <summary>
		/// Pairs each PowerGenerationLocation with its English display text for user interface
		/// lists. A new dictionary is built on each call, in declaration order.
		/// </summary>
		public static System.Collections.Specialized.ListDictionary UIPowerGenerationLocationTypesEn() {
			return new System.Collections.Specialized.ListDictionary() {
                 {PowerGenerationLocation.AtWellpad, "At wellpad"},
                 {PowerGenerationLocation.FromProductionFacility, "From production facility"},
			};
		}

        /// <summary>
        /// Builds one MultiPhaseMeterData entry per installed meter from the three presence flags,
        /// each with operating pressure 0 and the given design pressure. The test manifold and the
        /// production manifold get one meter each, and the all-wells option gets one per producing
        /// well, so the list length equals the meter count. CalculateAreas calls this with pressure
        /// 0 only to count meters.
        /// </summary>
        public IEnumerable<MultiPhaseMeterData> GetMultiPhaseMeters(double DesignPressure_barg) {
            List<MultiPhaseMeterData> multiphaseMeters = new List<MultiPhaseMeterData>();

            if (_qPropTE[PropertyName.MultiPhaseMeterTestManifoldPresent].ToBoolean()) {
                MultiPhaseMeterData multiphaseMeter;

                double totalLiquidFlow = TestManifoldMultiphaseMeterLiquidFlow_Mbblpd;

                int naturalProductionWellCount = _qPropTE[PropertyName.WellCount_ProductionNatural].ToInt();
                int productionPumpedWellCount = _qPropTE[PropertyName.WellCount_ProductionPumped].ToInt();
                int gasLiftProductionWellCount = _qPropTE[PropertyName.WellCount_ProductionGasLift].ToInt();
                int producingWellCount = naturalProductionWellCount + productionPumpedWellCount + gasLiftProductionWellCount;

                // The per-well flow doubles the average. With
                // TestManifoldMultiphaseMeterLiquidFlow_Mbblpd at 1.6 and 4 producing wells, the
                // meter is sized for 2 × 1.6 / 4 = 0.8 Mbbl/d. With no producing wells it stays 0
                // instead of dividing by zero.
                double flowPerWell = 0.0;
                if (producingWellCount > 0) {
                    flowPerWell = 2 * totalLiquidFlow / producingWellCount;
                }

                multiphaseMeter.Flow_Mbblpd = flowPerWell;
                multiphaseMeter.OperatingPressure_bara = 0;
                multiphaseMeter.DesignPressure_barg = DesignPressure_barg;

                multiphaseMeters.Add(multiphaseMeter);
            }

            if (_qPropTE[PropertyName.MultiPhaseMeterProdManifoldPresent].ToBoolean()) {
                MultiPhaseMeterData multiphaseMeter;

                double totalLiquidFlow = ProductionManifoldMultiphaseMeterLiquidFlow_Mbblpd;

                // The production manifold meter takes the pad's full hydrocarbon plus water rate
                // in thousand barrels per day, without dividing by the well count.
                multiphaseMeter.Flow_Mbblpd = totalLiquidFlow;
                multiphaseMeter.OperatingPressure_bara = 0;
                multiphaseMeter.DesignPressure_barg = DesignPressure_barg;

                multiphaseMeters.Add(multiphaseMeter);
            }

            if (_qPropTE[PropertyName.MultiPhaseMeterAllProdWellsPresent].ToBoolean()) {
                int naturalProductionWellCount = _qPropTE[PropertyName.WellCount_ProductionNatural].ToInt(); ;
                int productionPumpedWellCount = _qPropTE[PropertyName.WellCount_ProductionPumped].ToInt(); ;
                int gasLiftProductionWellCount = _qPropTE[PropertyName.WellCount_ProductionGasLift].ToInt(); ;
                int producingWellCount = naturalProductionWellCount + productionPumpedWellCount + gasLiftProductionWellCount;

                MultiPhaseMeterData multiphaseMeter;

                double totalLiquidFlow = AllProductionWellsMultiphaseMeterLiquidFlow_Mbblpd;

                multiphaseMeter.Flow_Mbblpd = totalLiquidFlow;
                multiphaseMeter.OperatingPressure_bara = 0;
                multiphaseMeter.DesignPressure_barg = DesignPressure_barg;

                // Adds the same value once per producing well. With 3 natural, 2 pumped and 0 gas
                // lift wells, the list gains 5 identical entries, each carrying the per-well flow
                // from AllProductionWellsMultiphaseMeterLiquidFlow_Mbblpd. Zero producing wells
                // add none.
                for(int i = 1; i <= producingWellCount; i++) {
                    multiphaseMeters.Add(multiphaseMeter);
                }
            }

            return multiphaseMeters;
        }

        #region Calculations
        /// <summary>
        /// Order matters here. Adapter flows must be loaded before the manifolds and test
        /// facilities read them. Meter flags must be set before test separation is derived from
        /// them, and steam presence before the manifolds check SteamInjectionActive. Equipment
        /// comes after the pig launcher because the utilities weight and the foundation area read
        /// its presence and area.
        /// </summary>
        private void CalculateWellpad() {
            CalculateConnectedPF(_qPropTE[PropertyName.Connection_PF_Guid]);

            LoadAdapterValues();
            // For a gas field (MainProduct false), the pumped and gas lift counts are cleared to
            // null before any later step reads them.
            if(!_Adapter.MainProduct) {
                _qPropTE[PropertyName.WellCount_ProductionPumped].ResetToNull();
                _qPropTE[PropertyName.WellCount_ProductionGasLift].ResetToNull();
            }
            CalculateMultiphaseMetersPresent();
            CalculateTestSeparatorPresence(_qPropTE[PropertyName.TestSeparationPresent]);
            CalculateSteamInjectionPresent();
            CalculateManifolds();
            CalculatePowerSource(_qPropTE[PropertyName.Power_Source]);
            ((QFieldDevComponent)AssociatedFlowlineBundle).CalculateMeOnly();
            // The bundle is recalculated just above, so the production flowline's InUse state and
            // diameter read here reflect the current counts and flows.
            CalculatePigLauncherPresence(_qPropTE[PropertyName.PigLaunchPresent]);
            CalculateEquipment();
            // Runs after CalculateEquipment, which wrote Power_Requirement through
            // CalculatePowerSource.
            CalculatePowerGenerationCost();
            // Runs the solar chain again after equipment. Only the property values it writes are
            // kept, since the returned list is discarded here.
            CalculateAuxiliarySolarPVPowerSelection();
        }

        /// <summary>
        /// Copies the six pad flow rates from the adapter into properties with their units,
        /// overwriting earlier values on every full calculation. Liquids are stored in barrels per
        /// day and gases in thousand standard cubic feet per day, and later readers convert to the
        /// unit they ask for.
        /// </summary>
        private void LoadAdapterValues() {
            _qPropTE[PropertyName.Flow_HCLiquid].Parse(_Adapter.Flowrate_HCLiquids_bbld, QUnitID.Liquid_volume_flow_Barrels_per_day);
            _qPropTE[PropertyName.Flow_Water].Parse(_Adapter.Flowrate_Water_bbld, QUnitID.Liquid_volume_flow_Barrels_per_day);
            _qPropTE[PropertyName.Flow_Gas].Parse(_Adapter.Flowrate_ProductionGas_Mscfd, QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day);
            _qPropTE[PropertyName.Flow_GasLift].Parse(_Adapter.Flowrate_GasLift_Mscfd, QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day);
            _qPropTE[PropertyName.Flow_WaterInjection].Parse(_Adapter.Flowrate_WaterInjection_bbld, QUnitID.Liquid_volume_flow_Barrels_per_day);
            _qPropTE[PropertyName.Flow_GasInjection].Parse(_Adapter.Flowrate_GasInjection_Mscfd, QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day);
        }

        /// <summary>
        /// Keeps the connected production facility ID valid. With no downstream list, the link is
        /// unlocked and reset to WellpadLinkNone. Otherwise any ID that is not WellpadLinkNone and
        /// matches no downstream facility is unlocked and reset the same way, so a facility that
        /// has gone drops the link. The returned list holds the ID and the refreshed facility name.
        /// </summary>
        private QValueList CalculateConnectedPF(QValue ConnectedPF) {
            string PreviousConnectedPF = WellpadGroup.WellpadLinkNone;
            QFieldDevComponent[] PFsDownstream = _Adapter.ProductionFacilitiesDownstream;
            if(PFsDownstream == null) {	// We have no node/connection system
                ConnectedPF.IsLocked = false;
                ConnectedPF.Parse(PreviousConnectedPF);
            }
            else {
                string GuidConnectedPF = ConnectedPF.ToString();
                bool ValidGuid = false;
                // WellpadLinkNone is itself a valid value, so the search runs only for other IDs.
                if(GuidConnectedPF != PreviousConnectedPF) {
                    foreach(QFieldDevComponent PF in PFsDownstream) {
                        if(PF.ID == GuidConnectedPF) {
                            ValidGuid = true;
                            break;
                        }
                    }
                    if(!ValidGuid) {
                        ConnectedPF.IsLocked = false;
                        ConnectedPF.Parse(PreviousConnectedPF);
                    }
                }
            }
            QValueList Result = new QValueList(ConnectedPF);
            Result.Append(CalculateConnectedPfName());
            return Result;
        }

        /// <summary>
        /// Derives the facility name from the ID. A null ID clears the name. Otherwise the alias
        /// lookup result is written in, and the name copies the ID's lock state and user comment so
        /// the two stay in step.
        /// </summary>
        private QValueList CalculateConnectedPfName() {
            QValue ConnectedPFName = _qPropTE[PropertyName.Connection_PF_Name];
            QValue ConnectedPF = _qPropTE[PropertyName.Connection_PF_Guid];
            if(ConnectedPF.IsNull) {
                ConnectedPFName.ResetToNull();
            }
			else {
                string PFName = ProductionFacilityDownstreamAlias(ConnectedPF.ToString());
				// If downstream PF is deleted, we loose link because even if the Guid is merely locked, we force parsing
                ConnectedPFName.ForceParse(PFName);
                ConnectedPFName.IsLocked = ConnectedPF.IsLocked;
                ((IUserComment)ConnectedPFName).UserComment = ((IUserComment)ConnectedPF).UserComment;
            }
            return new QValueList(ConnectedPFName);
        }

        /// <summary>
        /// Recomputes the equipment group from the current well counts. Production wells are
        /// natural + pumped + gas lift, and all wells add water and gas injection, so 4 + 2 + 1
        /// production and 3 + 0 injection wells give 7 and 10. Areas come last because the
        /// foundation area reads the utilities, safety and power values written by the earlier
        /// steps.
        /// </summary>
        private QValueList CalculateEquipment() {
            QValueList Result = new QValueList();

			int NumberOfProductionWells = _qPropTE[PropertyName.WellCount_ProductionNatural].ToInt()
				+ _qPropTE[PropertyName.WellCount_ProductionPumped].ToInt() + _qPropTE[PropertyName.WellCount_ProductionGasLift].ToInt();
			int NumberOfAllWells = NumberOfProductionWells
				+ _qPropTE[PropertyName.WellCount_WaterInjection].ToInt() + _qPropTE[PropertyName.WellCount_GasInjection].ToInt();
			Result.Append(CalculateTestFacilityWeight(NumberOfProductionWells, _qPropTE[PropertyName.TestSeparationPresent].ToBoolean()));
			// The injection count is all wells minus production wells, which is water plus gas
			// injection wells.
			Result.Append(CalculateUtilitiesWeight(NumberOfProductionWells, NumberOfAllWells - NumberOfProductionWells, _qPropTE[PropertyName.PigLaunchPresent].ToBoolean()));
			Result.Append(CalculateSafetyWeight(NumberOfProductionWells, _qPropTE[PropertyName.WellCount_GasInjection].ToInt(), _qPropTE[PropertyName.WellCount_WaterInjection].ToInt()));
            Result.Append(CalculatePowerSource(_qPropTE[PropertyName.Power_Source]));

            Result.Append(CalculateAuxiliarySolarPVPowerSelection());
            Result.Append(CalculateAreas(_qPropTE[PropertyName.TestSeparationPresent].ToBoolean(), NumberOfAllWells));

            return Result;
        }

        /// <summary>
        /// Test separation is required when the production well count reaches the minimum from the
        /// technical database and no multiphase meter covers the test manifold or every production
        /// well. With a minimum of 3, 5 producing wells and no meters give true, while the same
        /// wells with a test manifold meter give false. With no production wells the flag is null
        /// rather than false.
        /// </summary>
        private QValueList CalculateTestSeparatorPresence(QValue Present) {
            int ProductionWells = ProductionWellCount;
            if(ProductionWells <= 0) {
                Present.ResetToNull();
            } else {
                int WellCountForTestSeparation = (int)TechnicalGlobalDatabase.GetItem((DataItem)TabGEGlobal.Operating_Constants.E_Min_Wells_for_Test_Separation);
                bool UseMultiphaseMeterTestManifold = ProductionWells >= WellCountForTestSeparation;
                bool hasAllProductionWellsMultiphaseMeter = _qPropTE[PropertyName.MultiPhaseMeterAllProdWellsPresent].ToBoolean();
                bool hasTestManifoldMultiphaseMeter = _qPropTE[PropertyName.MultiPhaseMeterTestManifoldPresent].ToBoolean();
                bool testSeparationRequired = (UseMultiphaseMeterTestManifold && !hasAllProductionWellsMultiphaseMeter && !hasTestManifoldMultiphaseMeter);
                Present.Parse(testSeparationRequired);
            }
            return new QValueList(Present);
        }

        /// <summary>
        /// Parses false into the auxiliary solar selection, then cascades to the demand and the
        /// battery selection. Each of those recomputes installed capacity and weights from the new
        /// selection.
        /// </summary>
        private QValueList CalculateAuxiliarySolarPVPowerSelection() {
            QValue AuxiliarySolarPVPowerSelection = _qPropTE[PropertyName.SolarPower_AuxiliaryPVPowerSelection];
            AuxiliarySolarPVPowerSelection.Parse(false);

            QValueList Result = new QValueList(AuxiliarySolarPVPowerSelection);
            Result.Append(CalculateSolarPowerDemand());
            Result.Append(CalculateSolarPVBatterySystemSelection());
            return Result;
        }

        /// <summary>
        /// When auxiliary solar is selected, demand is 0.3 kW per well across all well types, so 12
        /// wells give 3.6 kW; otherwise the demand is null. Installed capacity and panel weight are
        /// then recomputed from it.
        /// </summary>
        private QValueList CalculateSolarPowerDemand() {
            QValue SolarPowerDemand = _qPropTE[PropertyName.SolarPower_PowerDemand];
            double TotalWellCount = this.TotalWellCount;
            if(_qPropTE[PropertyName.SolarPower_AuxiliaryPVPowerSelection].ToBoolean()) {
                double PowerDemand_kW = TotalWellCount * SolarPv.DefaultPowerPerWellForSolarGeneration_kW;
                SolarPowerDemand.Parse(PowerDemand_kW, QUnitID.Mechanical_power_Kilowatts);
            } else {
                SolarPowerDemand.ResetToNull();
            }
            QValueList Result = new QValueList(SolarPowerDemand);
            Result.Append(CalculateSolarInstalledCapacity());
            return Result;
        }

        /// <summary>
        /// A selected auxiliary supply always selects a battery system, and without it the
        /// selection is null. Battery weight and installed capacity are recomputed afterwards
        /// because both read this flag.
        /// </summary>
        private QValueList CalculateSolarPVBatterySystemSelection() {
            QValue SolarPVBatterySystemSelection = _qPropTE[PropertyName.SolarPower_BatterySystemSelection];
            if(_qPropTE[PropertyName.SolarPower_AuxiliaryPVPowerSelection].ToBoolean()) {
                bool SelectBatterySystemWeight = true;
                SolarPVBatterySystemSelection.Parse(SelectBatterySystemWeight);
            }
            else {
                SolarPVBatterySystemSelection.ResetToNull();
            }

            QValueList Result = new QValueList(SolarPVBatterySystemSelection);
            Result.Append(CalculateSolarPVBatterySystemWeight());
            Result.Append(CalculateSolarInstalledCapacity());
            return Result;
        }

        /// <summary>
        /// Sizes the panel array. Derated daily output per panel is the rated watts, reduced for
        /// cell temperature above 25 °C, times (1 − derating factor) times peak sun hours, divided
        /// by 1000. Two panel counts are rounded up: one for the month from the daily demand and
        /// one for the critical day from the battery energy. The battery flag picks the critical
        /// day count. Capacity is panels × rated watts / 1000 in kW, stored only when auxiliary
        /// solar is selected.
        /// </summary>
        private QValueList CalculateSolarInstalledCapacity() {
            double CriticalDayFactor = TechnicalOnshoreDatabase.GetItem((DataItem)TabOSOnshore.PV_Design_Constants.E_Critical_Day_for_Panel_Design, QUnitID.Dimensionless_Dimensionless);
            double DepthOfDischarge = TechnicalOnshoreDatabase.GetItem((DataItem)TabOSOnshore.PV_Design_Constants.E_Depth_of_discharge, QUnitID.Dimensionless_Dimensionless);
            double DerratingFactor = TechnicalOnshoreDatabase.GetItem((DataItem)TabOSOnshore.PV_Design_Constants.E_Derrating_factor, QUnitID.Dimensionless_Dimensionless);
            double PeakSunHours = TechnicalOnshoreDatabase.GetItem((DataItem)TabOSOnshore.PV_Design_Constants.E_Peak_sun_hours, QUnitID.Time_Hours);
            double AuxiliaryPVPanelRatedPower = TechnicalOnshoreDatabase.GetItem((DataItem)TabOSOnshore.PV_Design_Constants.E_Max_panel_watts, QUnitID.Mechanical_power_Watts);

            double AmbientTemperature = Adapter.MaximumAmbientTemperature_DegC;
            double PowerDemand_kW = _qPropTE[PropertyName.SolarPower_PowerDemand].ToDouble(QUnitID.Mechanical_power_Kilowatts) / SolarPv.PowerFactor;
            // Cell temperature is ambient plus 31.25 °C. At 40 °C ambient it is 71.25 °C, so a 300
            // W panel keeps 1 − 0.0031 × 46.25 ≈ 85.7 percent, about 257 W, before derating.
            double CellTemperature_celcius = AmbientTemperature + (SolarPv.NominalOperatingCellTemperatureNOCT_celcius - SolarPv.TemperatureAtNOCTConditions_celcius) * SolarPv.IrradianceAtSTCConditionsPerSquareMeter_watts / SolarPv.IrradianceAtNOCTConditionsPerSquareMeter_watts;
            double DerattedSolarPanelRatedPower = (CellTemperature_celcius > SolarPv.TemperatureAtSTCConditions_celcius
                ? AuxiliaryPVPanelRatedPower * (1 + SolarPv.TemperatureCoefficientOfPmaxPerCelcius_pct / 100 * (CellTemperature_celcius - SolarPv.TemperatureAtSTCConditions_celcius))
                : AuxiliaryPVPanelRatedPower) * (1 - DerratingFactor) * PeakSunHours / 1000;
            // Both counts use Math.Ceiling, so a need of 10.2 panels installs 11.
            // DerattedSolarPanelRatedPower is the divisor, so if it comes out as zero the count
            // becomes infinity or NaN under double arithmetic.
            double NumberOfSolarPanelsForCriticalMonth = System.Math.Ceiling(PowerDemand_kW * PeakSunHours / SolarPv.InverterEfficiency / DerattedSolarPanelRatedPower);
            // Battery energy per day covers 24 hours of demand, grossed up for the 0.97 inverter
            // efficiency and the depth of discharge. For example, 3 kW with a depth of 0.8 gives 3
            // × 24 / 0.97 / 0.8 ≈ 92.8 kWh.
            double TotalBatteryPowerPerDay_kWh = PowerDemand_kW * SolarPv.PowerSupplyDurationPerDay_hours / SolarPv.InverterEfficiency / DepthOfDischarge;
            double NumberOfSolarPanelsForCriticalDay = System.Math.Ceiling(CriticalDayFactor * TotalBatteryPowerPerDay_kWh / DerattedSolarPanelRatedPower);
            double InstalledCapacity_kW = (_qPropTE[PropertyName.SolarPower_BatterySystemSelection].ToBoolean() ? NumberOfSolarPanelsForCriticalDay : NumberOfSolarPanelsForCriticalMonth) * AuxiliaryPVPanelRatedPower / 1000;

            bool AuxiliarySolarPVPowerSelection = _qPropTE[PropertyName.SolarPower_AuxiliaryPVPowerSelection].ToBoolean();
            QValue InstalledCapacity = _qPropTE[PropertyName.SolarPower_InstalledCapacity];
            if(AuxiliarySolarPVPowerSelection) {
                InstalledCapacity.Parse(InstalledCapacity_kW, QUnitID.Mechanical_power_Kilowatts);
            }
            else {
                InstalledCapacity.ResetToNull();
            }

            QValueList Result = new QValueList(InstalledCapacity);
            Result.Append(CalculateSolarPVPanelSystemWeight());
            return Result;
        }

        /// <summary>
        /// Repeats the derated output formula and reads the stored installed capacity, so it sees
        /// the current capacity only after CalculateSolarInstalledCapacity has run. The weight is
        /// DC panels at 0.053 te/kW plus balance of system at 0.0103 te/kW of panel capacity, plus
        /// the inverter at 0.05 te/kW oversized by 1.25, and is floored at zero.
        /// </summary>
        private QValueList CalculateSolarPVPanelSystemWeight() {
            double DerratingFactor = TechnicalOnshoreDatabase.GetItem((DataItem)TabOSOnshore.PV_Design_Constants.E_Derrating_factor, QUnitID.Dimensionless_Dimensionless);
            double PeakSunHours = TechnicalOnshoreDatabase.GetItem((DataItem)TabOSOnshore.PV_Design_Constants.E_Peak_sun_hours, QUnitID.Time_Hours);
            double AuxiliaryPVPanelRatedPower = TechnicalOnshoreDatabase.GetItem((DataItem)TabOSOnshore.PV_Design_Constants.E_Max_panel_watts, QUnitID.Mechanical_power_Watts);

            double AmbientTemperature = Adapter.MaximumAmbientTemperature_DegC;
            double InstalledCapacity_kW = _qPropTE[PropertyName.SolarPower_InstalledCapacity].ToDouble(QUnitID.Mechanical_power_Kilowatts);
            double PowerDemand_kW = _qPropTE[PropertyName.SolarPower_PowerDemand].ToDouble(QUnitID.Mechanical_power_Kilowatts) / SolarPv.PowerFactor;

            double CellTemperature_celcius = AmbientTemperature + (SolarPv.NominalOperatingCellTemperatureNOCT_celcius - SolarPv.TemperatureAtNOCTConditions_celcius) * SolarPv.IrradianceAtSTCConditionsPerSquareMeter_watts / SolarPv.IrradianceAtNOCTConditionsPerSquareMeter_watts;
            double DerattedSolarPanelRatedPower = (CellTemperature_celcius > SolarPv.TemperatureAtSTCConditions_celcius
                ? AuxiliaryPVPanelRatedPower * (1 + SolarPv.TemperatureCoefficientOfPmaxPerCelcius_pct / 100 * (CellTemperature_celcius - SolarPv.TemperatureAtSTCConditions_celcius))
                : AuxiliaryPVPanelRatedPower) * (1 - DerratingFactor) * PeakSunHours / 1000;
            double DailyPowerUsage_kWh = PowerDemand_kW * SolarPv.PowerSupplyDurationPerDay_hours;
            double NumberOfSolarPanels = CalculateNumberOfSolarPanels(InstalledCapacity_kW, AuxiliaryPVPanelRatedPower);
            double SingleDayPowerSupplied_kWh = NumberOfSolarPanels * DerattedSolarPanelRatedPower * SolarPv.InverterEfficiency / PeakSunHours;
            // Dividing the daily usage by 24 gives back the demand in kW.
            double HourlyPowerUsage_kW = DailyPowerUsage_kWh / SolarPv.PowerSupplyDurationPerDay_hours;
            // With a battery, the inverter is sized for the hourly demand; without one, for the
            // energy the panels supply in a day. For example, 11 panels of 300 W make 3.3 kW,
            // giving 0.1749 te of panels and 0.034 te of balance of system. A 3 kW battery case
            // adds 3 × 0.05 × 1.25 = 0.1875 te, about 0.396 te in total.
            double InverterSizing_kW = _qPropTE[PropertyName.SolarPower_BatterySystemSelection].ToBoolean() ? HourlyPowerUsage_kW : SingleDayPowerSupplied_kWh;
            double PanelCapacity_kW = NumberOfSolarPanels * AuxiliaryPVPanelRatedPower / 1000;
            double DcSolarPanelWeight_te = SolarPv.DcSolarPanelWeightPerKW_te * PanelCapacity_kW;
            double InverterWeight = InverterSizing_kW * SolarPv.AcInverterWeightPerKW_te * SolarPv.InverterOverSizingFactor;
            double SBOSWeight = PanelCapacity_kW * SolarPv.DcSBOSWeightPerKW_te;
            double RoundedWeight = DcSolarPanelWeight_te + InverterWeight + SBOSWeight;
            double SolarPanelSystemWeight_te = Math.Max(0, RoundedWeight);

            QValue SolarPVPanelSystemWeight = _qPropTE[PropertyName.Power_SolarPVPanelSystemWeight];
            SolarPVPanelSystemWeight.Parse(SolarPanelSystemWeight_te, QUnitID.Mass_Tonnes);
            return new QValueList(SolarPVPanelSystemWeight);
        }

        /// <summary>
        /// The battery energy needed is demand over 24 hours, divided by inverter efficiency and
        /// depth of discharge, times days of autonomy, divided by the battery rating from the
        /// database. The weight is 0.013 times that result. When a battery is selected and the pad
        /// has wells, the weight is at least 0.05 te; otherwise it is 0.
        /// </summary>
        private QValueList CalculateSolarPVBatterySystemWeight() {
            double AuxiliaryPVBatteryRatedPower = TechnicalOnshoreDatabase.GetItem((DataItem)TabOSOnshore.PV_Design_Constants.E_Battery_rated_power, QUnitID.Dimensionless_Dimensionless);
            double DepthOfDischarge = TechnicalOnshoreDatabase.GetItem((DataItem)TabOSOnshore.PV_Design_Constants.E_Depth_of_discharge, QUnitID.Dimensionless_Dimensionless);
            double DaysOfAutonomyForSolarPV = TechnicalOnshoreDatabase.GetItem((DataItem)TabOSOnshore.PV_Design_Constants.E_Days_of_autonomy, QUnitID.Time_Days);
            double TotalWellCount = this.TotalWellCount;

            double PowerRequiredPerWell = _qPropTE[PropertyName.SolarPower_PowerDemand].ToDouble(QUnitID.Mechanical_power_Kilowatts) / SolarPv.PowerFactor * SolarPv.PowerSupplyDurationPerDay_hours / SolarPv.InverterEfficiency / DepthOfDischarge * DaysOfAutonomyForSolarPV / AuxiliaryPVBatteryRatedPower;
            bool PvBatterySelection = _qPropTE[PropertyName.SolarPower_BatterySystemSelection].ToBoolean();
            // This value only gates the result below. It is above zero whenever a battery is
            // selected and the pad has at least one well.
            double BatteryWeight = PvBatterySelection ? TotalWellCount * SolarPv.DefaultPowerPerWellForSolarGeneration_kW : 0;
            double BatteryWeightPerKw = 0.013 * PowerRequiredPerWell;
            // If 0.013 times the required energy is 0.03, the 0.05 floor applies; if it is 0.12,
            // then 0.12 is stored.
            double RoundedWeight = PvBatterySelection && BatteryWeight > 0 ? Math.Max(0.05, BatteryWeightPerKw) : 0;
            QValue BatterySystemWeight = _qPropTE[PropertyName.Power_SolarPVBatterySystemWeight];
            BatterySystemWeight.Parse(RoundedWeight, QUnitID.Mass_Tonnes);
            return new QValueList(BatterySystemWeight);
        }

        /// <summary>
        /// Copies the adapter's steam injection requirement into the flag, then recalculates the
        /// flowline bundle and returns the bundle diameter together with the flag.
        /// </summary>
        private QValueList CalculateSteamInjectionPresent() {
            QValue SteamInjectionPresent = _qPropTE[PropertyName.SteamInjectionPresent];
            SteamInjectionPresent.Parse(Adapter.SteamInjectionRequired);
            QValueList Result = new QValueList(SteamInjectionPresent);

            ((QFieldDevComponent)AssociatedFlowlineBundle).CalculateMeOnly();
            IQTechnicalEngine Bundle = AssociatedFlowlineBundle;
            Result.Append(Bundle.Properties["BundleDiameter"]);
            return Result;
        }

        /// <summary>
        /// Parses false into all three meter flags on each call, then re-derives test separation,
        /// which depends on them. This runs from the full calculation and from Recalculate when any
        /// meter flag changes.
        /// </summary>
        private QValueList CalculateMultiphaseMetersPresent() {
            QValue testManifoldMultiphaseMeterPresent = _qPropTE[PropertyName.MultiPhaseMeterTestManifoldPresent];
            QValue prodManifoldMultiphaseMeterPresent = _qPropTE[PropertyName.MultiPhaseMeterProdManifoldPresent];
            QValue allProdWellsMultiphaseMeterPresent = _qPropTE[PropertyName.MultiPhaseMeterAllProdWellsPresent];
            testManifoldMultiphaseMeterPresent.Parse(false);
            prodManifoldMultiphaseMeterPresent.Parse(false);
            allProdWellsMultiphaseMeterPresent.Parse(false);

            QValueList Result = new QValueList(testManifoldMultiphaseMeterPresent);
            Result.Append(prodManifoldMultiphaseMeterPresent);
            Result.Append(allProdWellsMultiphaseMeterPresent);
            Result.Append(CalculateTestSeparatorPresence(_qPropTE[PropertyName.TestSeparationPresent]));
            return Result;
        }

        /// <summary>
        /// Presence follows the adapter's waxy crude flag, but only while the bundle's production
        /// flowline is in use. Otherwise presence is null, and the weight and area below receive
        /// false and a 0 diameter, which makes both 0. The nominal steel diameter in inches keys
        /// the skid lookups.
        /// </summary>
        private QValueList CalculatePigLauncherPresence(QValue Present) {
            double ProductionFlowlineDiameter_in = 0;

            bool WaxyOilPresent = false;
            WellpadFlowline ProductionFlowline = AssociatedFlowlineBundle.GetFlowline(WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.ProductionFlowline);
            if(ProductionFlowline.InUse) {
                bool PigLaunchPresent = Adapter.WaxyCrude;
                Present.Parse(PigLaunchPresent);
                // The flag handed on is read back from the property after parsing, so weight and
                // area follow the value the property ends up holding.
                WaxyOilPresent = Present.ToBoolean();
                ProductionFlowlineDiameter_in = DiameterHandler.GetNominalSteelDiameterInches(((IQTechnicalEngine)ProductionFlowline).Properties["Diameter"]);
            }
            else {
                Present.ResetToNull();
            }

            QValueList Result = new QValueList(Present);
            Result.Append(CalculatePigLauncherWeight(_qPropTE[PropertyName.PigLaunchWeight], WaxyOilPresent, ProductionFlowlineDiameter_in));
            Result.Append(CalculatePigLauncherArea(_qPropTE[PropertyName.PigLaunchArea], WaxyOilPresent, ProductionFlowlineDiameter_in));
            return Result;
        }

        /// <summary>
        /// A present launcher looks up the skid weight in the pig launch table by production inlet
        /// diameter, passing PigLaunchWeightCount to the lookup. An absent launcher stores 0 te
        /// rather than null.
        /// </summary>
        private QValueList CalculatePigLauncherWeight(QValue Weight, bool pigLauncherPresent, double prodFlowlineDiameter_in) {
            double skidWeight_te = 0.0;

            if (pigLauncherPresent) {
                skidWeight_te = WeightLookupCalculations.SkidWeightCalculation<tblWEPigLaunch>(
                    TechnicalOnshoreDatabase
                    , (DataItem)TabOSWellpadEquipment.Equipment_Parameters.E_Prod_inlet_diameter
                    , prodFlowlineDiameter_in
                    , tblWEPigLaunch.Prod_Inlet_Prod_inlet_diameter
                    , QUnitID.Length_Inches
                    , tblWEPigLaunch.Weight
                    , QUnitID.Mass_Tonnes
                    , _qPropTE[PropertyName.PigLaunchWeightCount]);
            }
            Weight.Parse(skidWeight_te, QUnitID.Mass_Tonnes);

            return new QValueList(Weight);
        }

        /// <summary>
        /// Same lookup as the weight, but reading the area column. The result feeds the foundation
        /// area in CalculateAreas.
        /// </summary>
        private QValueList CalculatePigLauncherArea(QValue Area, bool pigLauncherPresent, double prodFlowlineDiameter_in) {
            double skidArea_m2 = 0.0;

            if (pigLauncherPresent) {
                skidArea_m2 = WeightLookupCalculations.SkidWeightCalculation<tblWEPigLaunch>(
                    TechnicalOnshoreDatabase
                    , (DataItem)TabOSWellpadEquipment.Equipment_Parameters.E_Prod_inlet_diameter
                    , prodFlowlineDiameter_in
                    , tblWEPigLaunch.Prod_Inlet_Prod_inlet_diameter
                    , QUnitID.Length_Inches
                    , tblWEPigLaunch.Area
                    , QUnitID.Area_Square_metre
                    , _qPropTE[PropertyName.PigLaunchAreaCount]);
            }
            Area.Parse(skidArea_m2, QUnitID.Area_Square_metre);

            return new QValueList(Area);
        }

        /// <summary>
        /// Sizes the production, test, gas lift, water injection, gas injection and steam injection
        /// manifolds. Oil pads (MainProduct) use liquid tables with hydrocarbon plus water per well
        /// in bbl/d, and gas pads use gas tables with production gas per well in MMscf/d. The
        /// production pressure is the highest among the well types that have wells, while the
        /// injection manifolds take their pressures from the adapter.
        /// </summary>
        private QValueList CalculateManifolds() {
            // With no wells the total is returned undivided, which avoids a division by zero. 6000
            // bbl/d over 4 wells gives 1500, and over 0 wells stays 6000.
            double FlowPerWell(double totalFlow, int wellCount) {
                if(wellCount <= 0) {
                    return totalFlow;
                }
                return totalFlow / wellCount;
            }

            QValueList Result = new QValueList();

            bool MainProduct = _Adapter.MainProduct;
            int ProducingWellCount = _qPropTE[PropertyName.WellCount_ProductionNatural].ToInt() + _qPropTE[PropertyName.WellCount_ProductionPumped].ToInt() + _qPropTE[PropertyName.WellCount_ProductionGasLift].ToInt();
            double ProductionPressure_barg = 0;
			ProductionPressure_barg = MaxProductionPressure_barg();
			bool TestSeparationPresent = _qPropTE[PropertyName.TestSeparationPresent].ToBoolean();
			bool hasTestMultiphaseMeter = _qPropTE[PropertyName.MultiPhaseMeterTestManifoldPresent].ToBoolean();
            double Flow_PerWell;
            
			if(MainProduct) {
				double HcFlowrate_bbled = _qPropTE[PropertyName.Flow_HCLiquid].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
                double WaterFlowrate_bbled = _qPropTE[PropertyName.Flow_Water].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
				Flow_PerWell = FlowPerWell(HcFlowrate_bbled + WaterFlowrate_bbled, ProducingWellCount);
				Result.Append(CalculateLiquidManifoldWeight(ProducingWellCount, ProductionPressure_barg, Flow_PerWell, false, _qPropTE[PropertyName.Manifolding_ProductionWeight], _qPropTE[PropertyName.Manifolding_ProductionWeightCount]));
				// The test manifold exists only with a test separator or a test manifold meter. It
				// is one unit sized for twice the per-well flow, so 1500 bbl/d per well sizes it
				// at 3000.
				if(TestSeparationPresent || hasTestMultiphaseMeter) {
					Result.Append(CalculateLiquidManifoldWeight(1		// key diff
                        , ProductionPressure_barg, Flow_PerWell * 2	// key diff
                        , true												// key diff
                        , _qPropTE[PropertyName.Manifolding_TestWeight], _qPropTE[PropertyName.Manifolding_TestWeightCount]));
				}
				else {
					_qPropTE[PropertyName.Manifolding_TestWeight].ResetToNull();
				}
            }
            else {	// GasField
                Flow_PerWell = FlowPerWell(_qPropTE[PropertyName.Flow_Gas].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day), ProducingWellCount);
				Result.Append(CalculateGasManifoldWeight(ProducingWellCount, ProductionPressure_barg, Flow_PerWell, false, _qPropTE[PropertyName.Manifolding_ProductionWeight], _qPropTE[PropertyName.Manifolding_ProductionWeightCount]));
				if(TestSeparationPresent || hasTestMultiphaseMeter) {
					Result.Append(CalculateGasManifoldWeight(1						// key diff
                        , ProductionPressure_barg, Flow_PerWell * 2					// key diff
                        , true																// key diff
                        , _qPropTE[PropertyName.Manifolding_TestWeight], _qPropTE[PropertyName.Manifolding_TestWeightCount]));
				}
				else {
					_qPropTE[PropertyName.Manifolding_TestWeight].ResetToNull();
				}
            }

            // The gas lift manifold uses the gas lift production pressure from the adapter rather
            // than the maximum production pressure.
            double GasLiftFlowrate_scmd = _qPropTE[PropertyName.Flow_GasLift].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            int WellCount = _qPropTE[PropertyName.WellCount_ProductionGasLift].ToInt();
            Flow_PerWell = FlowPerWell(GasLiftFlowrate_scmd, WellCount);
            Result.Append(CalculateGasManifoldWeight(WellCount, _Adapter.Pressure_ProductionGasLift_barg, Flow_PerWell, false, _qPropTE[PropertyName.Manifolding_GasLiftWeight], _qPropTE[PropertyName.Manifolding_GasLiftWeightCount]));

            double WaterInjectionFlowrate_bbled = _qPropTE[PropertyName.Flow_WaterInjection].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
            WellCount = _qPropTE[PropertyName.WellCount_WaterInjection].ToInt();
            Flow_PerWell = FlowPerWell(WaterInjectionFlowrate_bbled, WellCount);
            Result.Append(CalculateLiquidManifoldWeight(WellCount, _Adapter.Pressure_WaterInjection_barg, Flow_PerWell, false, _qPropTE[PropertyName.Manifolding_WaterInjectionWeight], _qPropTE[PropertyName.Manifolding_WaterInjectionWeightCount]));

            double InjectionGasFlowrate_scmd = _qPropTE[PropertyName.Flow_GasInjection].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            WellCount = _qPropTE[PropertyName.WellCount_GasInjection].ToInt();
            Flow_PerWell = FlowPerWell(InjectionGasFlowrate_scmd, WellCount);
            Result.Append(CalculateGasManifoldWeight(WellCount, _Adapter.Pressure_GasInjection_barg, Flow_PerWell, false, _qPropTE[PropertyName.Manifolding_GasInjectionWeight], _qPropTE[PropertyName.Manifolding_GasInjectionWeightCount]));

            QValue SteamInjectionManifoldWeight = _qPropTE[PropertyName.Manifolding_SteamInjectionWeight];
            QValue SteamInjectionManifoldWeightCount = _qPropTE[PropertyName.Manifolding_SteamInjectionWeightCount];
            // The steam injection manifold is weighted per producing well. It is sized by a steam
            // flow derived from the per-well hydrocarbon liquid rate in m³/d, at the steam
            // flowline's outlet pressure converted from absolute to design gauge. When steam
            // injection is inactive, both the weight and the count are cleared and returned.
            if(SteamInjectionActive) {
                double LiquidProductionFlowratePerWell_m3d = FlowPerWell(_qPropTE[PropertyName.Flow_HCLiquid].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day), ProducingWellCount);
                double InjectionFlowratePerWell_MMscfd = SteamInjectionManifoldFlowratePerWell_MMscfday(LiquidProductionFlowratePerWell_m3d);
                double _SteamInjectionManifoldPressure_barg = Pressure.ConvertAbsoluteToDesign(SteamInjectionManifoldPressure_bara, QUnitID.Pressure_Bars_absolute, QUnitID.Design_pressure_Bar_gauge);
                Result.Append(CalculateGasManifoldWeight(ProducingWellCount, _SteamInjectionManifoldPressure_barg, InjectionFlowratePerWell_MMscfd, false, SteamInjectionManifoldWeight, SteamInjectionManifoldWeightCount));
            }
            else {
                SteamInjectionManifoldWeight.ResetToNull();
                SteamInjectionManifoldWeightCount.ResetToNull();
                Result.Append(new[] { SteamInjectionManifoldWeight, SteamInjectionManifoldWeightCount });
            }

            return Result;
        }

        /// <summary>
        /// A test manifold takes one unit weight whatever WellCount is. Other manifolds need at
        /// least 2 wells: the per-well weight from the table is multiplied by the count, so 0.4 te
        /// at 6 wells gives 2.4 te. With 0 or 1 well the weight is null.
        /// </summary>
        private QValueList CalculateLiquidManifoldWeight(int WellCount, double Pressure_bara, double FlowratePerWell_bbld, bool Test, QValue ManifoldWt, QValue ManifoldWtCount) {
            if(Test) {
                double teLiquidManifoldWeight = GetLiquidManifoldWeight_te(Pressure_bara, FlowratePerWell_bbld, ManifoldWtCount);
                ManifoldWt.Parse(teLiquidManifoldWeight, QUnitID.Mass_Tonnes);
            }
			else if(WellCount > 1) {
                double teLiquidManifoldWeight = GetLiquidManifoldWeight_te(Pressure_bara, FlowratePerWell_bbld, ManifoldWtCount);
                teLiquidManifoldWeight *= WellCount;
                ManifoldWt.Parse(teLiquidManifoldWeight, QUnitID.Mass_Tonnes);
            }
            else {
                ManifoldWt.ResetToNull();
            }
            return new QValueList(ManifoldWt);
        }

        private double GetLiquidManifoldWeight_te(double Pressure_bara, double FlowratePerWell_bbld, QValue weightCount) {

            // The rating selects one of four tables. Ratings of 300, 600 and 900 map directly, and
            // every other rating falls to the 1500 table. The per-well flow then indexes that
            // table's flow column through the oil manifold sizing item.
            int ansiPressureRating = DesignPressure.GetAnsiRating(Pressure_bara, (int)AnsiRatings.Pressure300);
            TabWEManifoldLiquidWeight manifoldTableId;
            switch(ansiPressureRating) {
                case (int)AnsiRatings.Pressure300:
                    manifoldTableId = TabWEManifoldLiquidWeight.E_300_ANSI;
                    break;
                case (int)AnsiRatings.Pressure600:
                    manifoldTableId = TabWEManifoldLiquidWeight.E_600_ANSI;
                    break;
                case (int)AnsiRatings.Pressure900:
                    manifoldTableId = TabWEManifoldLiquidWeight.E_900_ANSI;
                    break;
                default:
                    manifoldTableId = TabWEManifoldLiquidWeight.E_1500_ANSI;
                    break;
            }
            return WeightLookupCalculations.SkidWeightCalculation<TabWEManifoldLiquidWeight>(TechnicalGlobalDatabase, (DataItem)TabGEGlobal.Oil_Manifold_Sizing.E_Flowrate, FlowratePerWell_bbld, TabWEManifoldLiquidWeight.Flowrate, QUnitID.Liquid_volume_flow_Barrels_per_day, manifoldTableId, QUnitID.Mass_Tonnes, weightCount);
        }

        /// <summary>
        /// Follows the same rules as the liquid version: a test manifold is one unit, other
        /// manifolds need at least 2 wells and scale by count, and anything else is null. The flow
        /// is in MMscf/d.
        /// </summary>
        private QValueList CalculateGasManifoldWeight(int WellCount, double Pressure_bara, double FlowratePerWell_MMscfd, bool Test, QValue ManifoldWt, QValue ManifoldWtCount) {
            if(Test) {
                double teGasManifoldWeight = GetGasManifoldWeight_te(Pressure_bara, FlowratePerWell_MMscfd, ManifoldWtCount);
                ManifoldWt.Parse(teGasManifoldWeight, QUnitID.Mass_Tonnes);
            }
			else if(WellCount > 1) {
                double teGasManifoldWeight = GetGasManifoldWeight_te(Pressure_bara, FlowratePerWell_MMscfd, ManifoldWtCount);
                teGasManifoldWeight *= WellCount;
                ManifoldWt.Parse(teGasManifoldWeight, QUnitID.Mass_Tonnes);
            }
            else {
                ManifoldWt.ResetToNull();
            }
            return new QValueList(ManifoldWt);
        }

        private double GetGasManifoldWeight_te(double Pressure_bara, double FlowratePerWell_MMscfd, QValue weightCount) {

            // Gas tables are chosen the same way as liquid ones, and the flow is matched against
            // the gas manifold sizing flow column.
            int ansiPressureRating = DesignPressure.GetAnsiRating(Pressure_bara, (int)AnsiRatings.Pressure300);
            TabWEManifoldGasWeight manifoldTableId;
            switch(ansiPressureRating) {
                case (int)AnsiRatings.Pressure300:
                    manifoldTableId = TabWEManifoldGasWeight.E_300_ANSI;
                    break;
                case (int)AnsiRatings.Pressure600:
                    manifoldTableId = TabWEManifoldGasWeight.E_600_ANSI;
                    break;
                case (int)AnsiRatings.Pressure900:
                    manifoldTableId = TabWEManifoldGasWeight.E_900_ANSI;
                    break;
                default:
                    manifoldTableId = TabWEManifoldGasWeight.E_1500_ANSI;
                    break;
            }

            return WeightLookupCalculations.SkidWeightCalculation<TabWEManifoldGasWeight>(TechnicalGlobalDatabase, (DataItem)TabGEGlobal.Gas_Manifold_Sizing.E_Flowrate, FlowratePerWell_MMscfd, TabWEManifoldGasWeight.Flowrate, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, manifoldTableId, QUnitID.Mass_Tonnes, weightCount);
        }

        /// <summary>
        /// Outlet pressure, in bar absolute, of the bundle's steam injection flowline. It sets the
        /// steam manifold's design pressure and the boiling point in the steam flow estimate.
        /// </summary>
        private double SteamInjectionManifoldPressure_bara {
            get {
                WellpadFlowlineBundle bundle = AssociatedFlowlineBundle;
                WellpadFlowline steamInjectionFlowline = bundle.GetFlowline(WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.SteamInjectionFlowline);
                return ((IQTechnicalEngine)steamInjectionFlowline).Properties["PressureOut"].ToDouble(QUnitID.Pressure_Bars_absolute);
            }
        }

        /// <summary>
        /// Converts a per-well liquid production rate into a steam injection flow. The gross water
        /// mass per day is twice the liquid volume times the water density at 35 °C. It is divided
        /// by a cubic in the boiling point at the manifold pressure and by 1000, then taken as
        /// thousand standard cubic feet per day and converted to million.
        /// </summary>
        private double SteamInjectionManifoldFlowratePerWell_MMscfday(double liquidProductionFlowratePerWell_m3day) {
            // ASSUMPTION: Using a star default of 35 degc as the inlet temperature of the water to be injected.  Currently there is no way for the user to vary this.
            double grossLiquidFlowrate_kgday = liquidProductionFlowratePerWell_m3day * 2 * WaterDensity.Calculate(35);
            double boilingPoint_degc = WaterBoilingPoint.Calculate_degC(SteamInjectionManifoldPressure_bara);

            // The cubic is evaluated as written. At a boiling point of 100 °C it gives about
            // 0.604, and at 200 °C about 8.0, so a higher manifold pressure lowers the resulting
            // steam flow.
            double waterToSteamConversionFactor_m3day = 0.00000283 * Math.Pow(boilingPoint_degc, 3) - 0.0005495 * Math.Pow(boilingPoint_degc, 2) + 0.0407153 * boilingPoint_degc - 0.8025274;
            double steamInjectionManifoldFlowrate_mMVday = grossLiquidFlowrate_kgday / waterToSteamConversionFactor_m3day / 1000;
            return CoreUnitDatabase.Convert(QUnitCategoryID.GasStandardFlow, QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, steamInjectionManifoldFlowrate_mMVday);
        }

        /// <summary>
        /// If the test facility is present then the weight can be calculated depending on whether the well is gas or oil
        /// assuming that the condition in CalculateTestSeparatorPresence is resulting in a valid presence of the test facility
        /// </summary>
        /// <param name="NumberOfProductionWells"></param>
        /// <param name="TestSeparationPresent"></param>
        /// <returns></returns>
        private QValueList CalculateTestFacilityWeight(int NumberOfProductionWells, bool TestSeparationPresent) {
            // With production wells and test separation present, the per-well flow is multiplied
            // by the sizing ratio from the global database. Oil pads take a table weight at the
            // maximum production pressure and multiply it by that pressure and by the scaled
            // per-well liquid rate in Mbbl/d. Gas pads multiply a weight looked up by scaled gas
            // flow by that flow and by a pressure-dependent factor. Zero flow leaves 0 te.
            double TestFacilitiesWeight_te = 0;
            if(NumberOfProductionWells > 0 & TestSeparationPresent) {
                double TestSeparatorSizingRatio = TechnicalGlobalDatabase.GetItem((DataItem)TabGEGlobal.Oil_Flowrate_Constants.E_Test_Separator_Sizing_ratio);
                double ProductionPressure_barg = MaxProductionPressure_barg();
                if(_Adapter.MainProduct) {
                    double FlowrateOil_bbled = 0;
                    if(NumberOfProductionWells > 0) {
                        // Hydrocarbon plus water in thousand barrels per day, divided by the well
                        // count. For example, 6 + 2 Mbbl/d over 4 wells is 2 Mbbl/d before the
                        // sizing ratio.
                        FlowrateOil_bbled = (_qPropTE[PropertyName.Flow_HCLiquid].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day) + _qPropTE[PropertyName.Flow_Water].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day)) / NumberOfProductionWells;
                    }
                    FlowrateOil_bbled *= TestSeparatorSizingRatio;
                    if(FlowrateOil_bbled > 0) {
                        TestFacilitiesWeight_te = TechnicalGlobalDatabase.GetItemFromTable<int>((DataItem)tblWE.Test_Facilities_Oil, ProductionPressure_barg, (int)tblWE.Test_Facilities_Oil, QUnitID.Design_pressure_Bar_gauge, (int)tblWE.Test_Facilities_Oil_weight, QUnitID.Mass_Tonnes);
                        TestFacilitiesWeight_te *= ProductionPressure_barg * FlowrateOil_bbled;
                    }
                }
                else {
                    double FlowratePerWell_MMscfd = 0;
                    if(NumberOfProductionWells > 0) {
                        FlowratePerWell_MMscfd = _qPropTE[PropertyName.Flow_Gas].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day) / NumberOfProductionWells;
                    }
                    FlowratePerWell_MMscfd *= TestSeparatorSizingRatio;
                    if(FlowratePerWell_MMscfd > 0) {
                        double WeightFactor = TechnicalGlobalDatabase.GetItemFromTable<TabWETestFacilitiesGasFactor>((DataItem)tblWE.Test_Facilities_gas_Factor, ProductionPressure_barg, TabWETestFacilitiesGasFactor.Production_pressure, QUnitID.Design_pressure_Bar_gauge, TabWETestFacilitiesGasFactor.Gas_factor, QUnitID.Dimensionless_Dimensionless);
                        TestFacilitiesWeight_te = TechnicalGlobalDatabase.GetItemFromTable<TabWETestFacilitiesGasWeight>((DataItem)tblWE.Test_Facilities_gas, FlowratePerWell_MMscfd, TabWETestFacilitiesGasWeight.Flow_Rates, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, TabWETestFacilitiesGasWeight.Test_Facilities_gas_weight, QUnitID.Mass_Tonnes);
                        TestFacilitiesWeight_te *= FlowratePerWell_MMscfd * WeightFactor;
                    }                    
                }
            }
            _qPropTE[PropertyName.TestFacilities_Weight].Parse(TestFacilitiesWeight_te, QUnitID.Mass_Tonnes);
            return new QValueList(_qPropTE[PropertyName.TestFacilities_Weight]);
        }

        /// <summary>
        /// With more than one well in total, the weight is 0.25 te per production well (0.35 with
        /// steam injection) plus 0.1 te per injection well, capped at 5 te. A pig launcher adds 1
        /// te after the cap, so the result can reach 6. Without steam, 10 production and 4
        /// injection wells give 2.9 te, or 3.9 te with a launcher. UtilityWeight then raises the
        /// stored value to its minimum.
        /// </summary>
        private QValueList CalculateUtilitiesWeight(int NumberOfProductionWells, int NumberOfInjectionWells, bool PigLaunchPresent) {
            double WeightUtilities_te = 0;
            if(NumberOfProductionWells + NumberOfInjectionWells > 1) {
                WeightUtilities_te = SteamInjectionActive ? 0.35 * NumberOfProductionWells + 0.1 * NumberOfInjectionWells : 0.25 * NumberOfProductionWells + 0.1 * NumberOfInjectionWells;
                WeightUtilities_te = Math.Min(WeightUtilities_te, 5); // Multiple wellpad feedback point 3: Weight utility does not increase, remains constant at 5
            }
            if(PigLaunchPresent) {
                WeightUtilities_te = WeightUtilities_te + 1;
            }
			QValue UtilitiesWeight = _qPropTE[PropertyName.Utilities_Weight];
			UtilitiesWeight.Parse(WeightUtilities_te, QUnitID.Mass_Tonnes);
			UtilityWeight.EnsureAtLeastMinimumWeight(UtilitiesWeight);
			return new QValueList(UtilitiesWeight);
        }

        /// <summary>
        /// With more than one well in total, the weight is 0.1 te per production well (0.2 with
        /// steam), 0.05 te per water injection well and 0.1 te per gas injection well, capped at 5
        /// te. For example, 10, 2 and 3 wells give 1.4 te without steam and 2.4 te with it. A
        /// single well leaves 0 before the minimum is applied.
        /// </summary>
        private QValueList CalculateSafetyWeight(int NumberOfProductionWells, int NumberOfGasInjectionWells, int NumberOfWaterInjectionWells) {
            double WeightSafety_te = 0;
            if(NumberOfProductionWells + NumberOfGasInjectionWells + NumberOfWaterInjectionWells > 1) {
                WeightSafety_te = SteamInjectionActive ? 0.2 * NumberOfProductionWells + 0.05 * NumberOfWaterInjectionWells + 0.1 * NumberOfGasInjectionWells : 0.1 * NumberOfProductionWells + 0.05 * NumberOfWaterInjectionWells + 0.1 * NumberOfGasInjectionWells;
                WeightSafety_te = Math.Min(WeightSafety_te, 5); // Multiple wellpad feedback point 3: Weight safety does not increase, remains constant at 5
            }
			QValue UtilitiesSafetyWeight = _qPropTE[PropertyName.Utilities_SafetyWeight];
			UtilitiesSafetyWeight.Parse(WeightSafety_te, QUnitID.Mass_Tonnes);
			UtilityWeight.EnsureAtLeastMinimumWeight(UtilitiesSafetyWeight);
			return new QValueList(_qPropTE[PropertyName.Utilities_SafetyWeight]);
		}

        /// <summary>
        /// Parses 0, the AtWellpad value, into the source, then recomputes power for all wells
        /// while passing the pumped well count separately.
        /// </summary>
        private QValueList CalculatePowerSource(QValue PowerSource) {
            PowerSource.Parse(0);	// use only ThermalGenerator, solar PV power generator in Wellpad group
			QValueList Result = new QValueList(PowerSource);
			int NumberOfWells = _qPropTE[PropertyName.WellCount_ProductionNatural].ToInt() + _qPropTE[PropertyName.WellCount_ProductionPumped].ToInt() + _qPropTE[PropertyName.WellCount_ProductionGasLift].ToInt()
				+ _qPropTE[PropertyName.WellCount_WaterInjection].ToInt() + _qPropTE[PropertyName.WellCount_GasInjection].ToInt();
			Result.Append(CalculatePower(_qPropTE[PropertyName.WellCount_ProductionPumped].ToInt(), NumberOfWells));
			return Result;
		}

        /// <summary>
        /// The power requirement is every well at the not-pumped power from the database, plus each
        /// pumped well at the adapter's pump power. The emergency requirement is the not-pumped
        /// part alone. For example, 10 wells at 2 kW and 4 pumped at 30 kW give 140 kW, with 20 kW
        /// emergency. The distribution weight comes from a table keyed by the requirement when
        /// there are wells, and the generation and emergency weights come from
        /// PowerGenerationCommon in MW.
        /// </summary>
        private QValueList CalculatePower(int NumberOfPumpedWells, int NumberOfWells) {
            QValue PowerRequirement = _qPropTE[PropertyName.Power_Requirement];
            QValue PowerEmergencyRequirement = _qPropTE[PropertyName.Power_EmergencyRequirement];
            QValue PowerGenerationWeight = _qPropTE[PropertyName.Power_GenerationWeight];
            QValue PowerDistributionWeight = _qPropTE[PropertyName.Power_DistributionWeight];
            QValue PowerEmergencyWeight = _qPropTE[PropertyName.Power_EmergencyWeight];

            double PowerPerWellWhenPumped_kW = 0.0;
            // With no pump power from the adapter, pumped wells add no extra kW.
            if(_Adapter.Pump_PowerPerWell != null) {
                PowerPerWellWhenPumped_kW = _Adapter.Pump_PowerPerWell.ToDouble(QUnitID.Mechanical_power_Kilowatts);
            }
            double PowerPerWellIfNotPumped_kW = TechnicalGlobalDatabase.GetItem((DataItem)TabGEGlobal.Power_Constants.E_Power_requirement_if_not_pumped, QUnitID.Mechanical_power_Kilowatts);

            double TotalPowerPerWellIfNotPumped_kW = NumberOfWells * PowerPerWellIfNotPumped_kW;
            double TotalPowerPerWellIfPumped_kW = NumberOfPumpedWells * PowerPerWellWhenPumped_kW;
            TotalPowerPerWellIfPumped_kW += TotalPowerPerWellIfNotPumped_kW;
            PowerRequirement.Parse(TotalPowerPerWellIfPumped_kW, QUnitID.Mechanical_power_Kilowatts);
            PowerEmergencyRequirement.Parse(TotalPowerPerWellIfNotPumped_kW, QUnitID.Mechanical_power_Kilowatts);

            double teDistributionWeight = 0.0;
            if (NumberOfWells > 0) {
                teDistributionWeight = WeightLookupCalculations.SkidWeightCalculation<TabWEPowerDistribution>(
                    TechnicalGlobalDatabase
                    , (DataItem)TabGEGlobal.Wellpad_Power_Distribution.E_Power_requirements
                    , PowerRequirement.ToDouble(QUnitID.Mechanical_power_Kilowatts)
                    , TabWEPowerDistribution.Power_requirements
                    , QUnitID.Mechanical_power_Kilowatts
                    , TabWEPowerDistribution.Power_distribution_weight
                    , QUnitID.Mass_Tonnes
                    , _qPropTE[PropertyName.Power_DistributionWeightCount]);
            }

            double Weight = PowerGenerationCommon.WellpadPowerGenMassTe(PowerRequirement.ToDouble(QUnitID.Mechanical_power_Megawatts), this.CostOnshoreDatabase);
            // FromProductionFacility zeroes only the generation weight; distribution and emergency
            // weights are still stored.
            if(_qPropTE[PropertyName.Power_Source].ToInt() == (int)PowerGenerationLocation.FromProductionFacility) {
                Weight = 0.0;	// assuming no generation equipment weight when the source is from PF
            }
            PowerGenerationWeight.Parse(Weight, QUnitID.Mass_Tonnes);
            PowerDistributionWeight.Parse(teDistributionWeight, QUnitID.Mass_Tonnes);
            double EmergencyPowerWeight_te = PowerGenerationCommon.EmergencyPowerMassTe(PowerEmergencyRequirement.ToDouble(QUnitID.Mechanical_power_Megawatts), this.TechnicalGlobalDatabase);
            PowerEmergencyWeight.Parse(EmergencyPowerWeight_te, QUnitID.Mass_Tonnes);

            // The solar weights are refreshed here so that the values appended below are current.
            this.CalculateSolarPVPanelSystemWeight();
            this.CalculateSolarPVBatterySystemWeight();

            QValueList Result = new QValueList();
            Result.Append(PowerGenerationWeight);
            Result.Append(PowerDistributionWeight);
            Result.Append(PowerRequirement);
            Result.Append(PowerEmergencyRequirement);
            Result.Append(PowerEmergencyWeight);
            Result.Append(_qPropTE[PropertyName.Power_SolarPVPanelSystemWeight]);
            Result.Append(_qPropTE[PropertyName.Power_SolarPVBatterySystemWeight]);

            return Result;
        }

        /// <summary>
        /// The foundation area sums the manifold layout areas (production, test, gas lift, gas and
        /// water injection, steam), the multiphase meters, the test facility, the utilities at 5.5
        /// m² per tonne and safety at 3.5 m² per tonne. It also adds generation at the wellpad,
        /// distribution, emergency power, pumps, the pig launcher and solar civils. These inputs
        /// are properties written earlier by CalculateEquipment and CalculatePigLauncherPresence.
        /// The drilling plot area is then derived from the new foundation area.
        /// </summary>
        private QValueList CalculateAreas(bool TestSeparationPresent, int TotalNumberOfWells) {
            QValue Foundation_Area = _qPropTE[PropertyName.Foundation_Area];
            QValueList Result = new QValueList(Foundation_Area);

            #region Prepare data related or calculated for the manifold area
            int NumberOfWellsInManifold = _qPropTE[PropertyName.WellCount_ProductionNatural].ToInt() + _qPropTE[PropertyName.WellCount_ProductionPumped].ToInt() + _qPropTE[PropertyName.WellCount_ProductionGasLift].ToInt();
            // The production manifold uses all production wells, and the test separator and steam
            // manifold areas below reuse the same count.
            double ManifoldArea_m2 = this.CalculateManifoldArea_m2(NumberOfWellsInManifold);
            #endregion
            #region Start to calculate the total area
            double AreaTestSeparator_m2 = 0;
            double GasLiftManifoldArea_m2 = this.CalculateManifoldArea_m2(_qPropTE[PropertyName.WellCount_ProductionGasLift].ToInt());
            double GasInjectionManifoldArea_m2 = this.CalculateManifoldArea_m2(_qPropTE[PropertyName.WellCount_GasInjection].ToInt());
            double WaterInjectionManifoldArea_m2 = this.CalculateManifoldArea_m2(_qPropTE[PropertyName.WellCount_WaterInjection].ToInt());
            double SteamInjectionManifoldArea_m2 = SteamInjectionActive ? CalculateManifoldArea_m2(NumberOfWellsInManifold): 0.0;
            if(TestSeparationPresent) {
                AreaTestSeparator_m2 = this.CalculateManifoldArea_m2(NumberOfWellsInManifold);
            }
			double MultiphaseMeterAreaEach = TechnicalOnshoreDatabase.GetItem((DataItem)TabOSOnshore.Equipment_Sizing_Parameters.S_Multiphase_meter_gross_area, QUnitID.Area_Square_metre);
			// Each meter counts once. A test manifold meter plus the all-wells option on 5
			// producing wells gives 6 meters times the gross area from the database.
			double MultiphaseMeterArea = this.GetMultiPhaseMeters(0).Count() * MultiphaseMeterAreaEach;
			double TotalArea = ManifoldArea_m2 + AreaTestSeparator_m2 + GasLiftManifoldArea_m2 + GasInjectionManifoldArea_m2 + WaterInjectionManifoldArea_m2 + SteamInjectionManifoldArea_m2 + MultiphaseMeterArea;
            #endregion
            #region Foundation Area
            double TestFacilityArea_m2 = 0;
            if(TestSeparationPresent) {
                double TestSeparatorSizingRatio = TechnicalGlobalDatabase.GetItem((DataItem)TabGEGlobal.Oil_Flowrate_Constants.E_Test_Separator_Sizing_ratio);
                double PressureBarg = MaxProductionPressure_barg();
                TestFacilityArea_m2 = CalculateTestFacilityArea_m2(TestSeparatorSizingRatio, PressureBarg, NumberOfWellsInManifold);
            }
            // Utility weights become area at a fixed m² per tonne: 2.9 te of utilities gives 15.95
            // m², and 1.4 te of safety gives 4.9 m².
            double UtilityWeight_m2 = _qPropTE[PropertyName.Utilities_Weight].ToDouble(QUnitID.Mass_Tonnes) * 5.5;
            double UtilitySafetyWeight_m2 = 0.0;
            double UtilitySafetyWeight = _qPropTE[PropertyName.Utilities_SafetyWeight].ToDouble(QUnitID.Mass_Tonnes) * 3.5;
            double PowerGenerationArea_m2 = 0.0;
            if(_qPropTE[PropertyName.Power_Source].ToInt() == (int)PowerGenerationLocation.AtWellpad) {
                PowerGenerationArea_m2 = PowerGenerationCommon.WellpadPowerGenAreaM2(_qPropTE[PropertyName.Power_Requirement].ToDouble(QUnitID.Mechanical_power_Megawatts), this.CostOnshoreDatabase);
            }
            double PowerDistributionArea_m2 = 0.0;
            if(TotalNumberOfWells > 0){
                double PowerRequirement_kW = _qPropTE[PropertyName.Power_Requirement].ToDouble(QUnitID.Mechanical_power_Kilowatts);
                PowerDistributionArea_m2 = WeightLookupCalculations.SkidWeightCalculation<TabWEPowerDistribution>(TechnicalGlobalDatabase,
                    (DataItem)TabGEGlobal.Wellpad_Power_Distribution.E_Power_requirements, PowerRequirement_kW,
                    TabWEPowerDistribution.Power_requirements, QUnitID.Mechanical_power_Kilowatts,
                    TabWEPowerDistribution.Distribution_equipment_area, QUnitID.Area_Square_metre,
                    _qPropTE[PropertyName.Power_DistributionAreaCount]);
            }
            double EmergencyPowerArea_m2 = PowerGenerationCommon.EmergencyPowerAreaM2(_qPropTE[PropertyName.Power_EmergencyRequirement].ToDouble(QUnitID.Mechanical_power_Megawatts), this.TechnicalGlobalDatabase);
            // Pump area is the adapter's area per well times the pumped well count.
            double PumpArea = _Adapter.Pump_AreaPerWell.ToDouble(QUnitID.Area_Square_metre) * _qPropTE[PropertyName.WellCount_ProductionPumped].ToInt();
            double PigLaunchArea = _qPropTE[PropertyName.PigLaunchArea].ToDouble(QUnitID.Area_Square_metre);
            double SolarPvCivilsArea = 0.0;
            // The solar civils area is added only when auxiliary solar is selected.
            if(_qPropTE[PropertyName.SolarPower_AuxiliaryPVPowerSelection].ToBoolean()) {
                SolarPvCivilsArea = CalculateSolarPvCivils_m2();
            }
            double Result_Area = TotalArea + TestFacilityArea_m2 + UtilityWeight_m2 + UtilitySafetyWeight_m2 + UtilitySafetyWeight + PowerGenerationArea_m2
                + PowerDistributionArea_m2 + PumpArea + PigLaunchArea + EmergencyPowerArea_m2 + SolarPvCivilsArea; // PigLaunchArea added 3-Sept-2014
            Foundation_Area.Parse(Result_Area, QUnitID.Area_Square_metre);
            #endregion
            #region Drilling Plot Area
            Result.Append(CalculateDrillingPlotArea());
            #endregion

            return Result;
        }

        /// <summary>
        /// Panel area is 0.14 × 1.2 × the rated panel area from the database × the rounded-up panel
        /// count, and battery area is 0.4 times the battery weight in tonnes. For example, 11
        /// panels of 2 m² give 0.14 × 1.2 × 2 × 11 ≈ 3.70 m².
        /// </summary>
        private double CalculateSolarPvCivils_m2() {
            double SolarPVBatteryAreaPerWell = 0.4;
            double SolarPvPanelArea = 1.2;
            double SolarPanelReflectionDeviationFactor = 0.14;
            double SolarPanelRatedArea = TechnicalOnshoreDatabase.GetItem((DataItem)TabOSOnshore.PV_Design_Constants.E_Panel_area, QUnitID.Area_Square_metre);
            double batteryWeight = _qPropTE[PropertyName.Power_SolarPVBatterySystemWeight].ToDouble(QUnitID.Mass_Tonnes);
            double InstalledCapacity = _qPropTE[PropertyName.SolarPower_InstalledCapacity].ToDouble(QUnitID.Mechanical_power_Kilowatts);
            double AuxiliaryPVPanelRatedPower = TechnicalOnshoreDatabase.GetItem((DataItem)TabOSOnshore.PV_Design_Constants.E_Max_panel_watts, QUnitID.Mechanical_power_Watts);
            double totalSolarPanelArea_m2 = SolarPanelReflectionDeviationFactor * SolarPvPanelArea * SolarPanelRatedArea * CalculateNumberOfSolarPanels(InstalledCapacity, AuxiliaryPVPanelRatedPower);
            double battteryTotalArea_m2 = SolarPVBatteryAreaPerWell * batteryWeight;
            double SolarPvCivilsArea = totalSolarPanelArea_m2 + battteryTotalArea_m2; // Equipment Weights report, report 830
            return SolarPvCivilsArea;
        }

        /// <summary>
        /// Rounds up the installed capacity divided by one panel's rating in kW. For example, 3.1
        /// kW with 300 W panels needs 10.33, so 11 panels. A zero rating gives infinity, or NaN
        /// when the capacity is also zero.
        /// </summary>
        private double CalculateNumberOfSolarPanels(double installedCapacity_kW, double auxiliarySolarPVPanelRatedPower_watts) {
            double auxiliarySolarPVPanelRatedPower_kW = auxiliarySolarPVPanelRatedPower_watts / 1000;
            double numberOfSolarPanels = Math.Ceiling(installedCapacity_kW / auxiliarySolarPVPanelRatedPower_kW);
            return numberOfSolarPanels;
        }

        /// <summary>
        /// With wells, the area is the larger of two figures. The first is 120 times a width of 105
        /// + 15 per well, scaled by two database factors. The second is the foundation area scaled
        /// by the sum of three area increments from the pad guidelines. For example, 6 wells give a
        /// width of 195 and 120 × 195 = 23400 before the factors. With no wells the area is 0.
        /// </summary>
        private QValueList CalculateDrillingPlotArea() {
            QValue DrillingPlotArea = _qPropTE[PropertyName.Civils_DrillingPlotArea];
            if(TotalWellCount > 0) {
                // The technical database holds one minimum well spacing for multiple wellpads,
                // used for every terrain.
                DataItem surfaceTerrainWidthCoordinate = (DataItem)TabGEMechanical.Drilling_Matrix.MultipleWellpadLogic;
                double mechanicalWidthMultipleWellpads = TechnicalOnshoreDatabase.GetItem(surfaceTerrainWidthCoordinate);
                double safetyDistanceToWellpad = TechnicalOnshoreDatabase.GetItem((DataItem)TabOSGeoscience.SP_Pipeline_Alignment_Sheet.M_Minimum_distance_to_installation);
                double drillingPlotWidth = 105 + (15 * TotalWellCount);	// left and right drilling floor area per well and gap between drilling floors 
                double fourRigDrillingPlotArea = 120 * drillingPlotWidth * mechanicalWidthMultipleWellpads * safetyDistanceToWellpad;
                double foundationArea = _qPropTE[PropertyName.Foundation_Area].ToDouble(QUnitID.Area_Square_metre);
                double internalAreaIncrement = TechnicalOnshoreDatabase.GetItem((DataItem)TabOSOnshore.Pad_Area_Guidelines.E_Drilling_Area_increment_per_well);
                double externalAreaIncrement = TechnicalOnshoreDatabase.GetItem((DataItem)TabOSOnshore.Pad_Area_Guidelines.E_External_Area_increment_per_well);
                double externalAreaIncrementForSLBShale = TechnicalOnshoreDatabase.GetItem((DataItem)TabOSOnshore.Pad_Area_Guidelines.S_External_Area_increment_per_well_for_SLB_in_Shale);
                double sideByDistance = foundationArea * (internalAreaIncrement + externalAreaIncrement + externalAreaIncrementForSLBShale);
                double result = Math.Max(fourRigDrillingPlotArea, sideByDistance);
                DrillingPlotArea.Parse(result, QUnitID.Area_Square_metre);
            }
            else {
                DrillingPlotArea.Parse(0, QUnitID.Area_Square_metre);
            }
            return new QValueList(DrillingPlotArea);
        }

        /// <summary>
        /// Highest operating pressure among production well types that have wells. Natural 20,
        /// pumped 15 and gas lift 30 barg, with only natural and pumped wells present, give 20.
        /// With no production wells it returns 0, which the gas test facility area treats as no
        /// area.
        /// </summary>
        private double MaxProductionPressure_barg() {
            double PressureBarg = 0;
            if(_qPropTE[PropertyName.WellCount_ProductionNatural].ToInt() > 0) {
                PressureBarg = Math.Max(PressureBarg, _Adapter.Pressure_ProductionNatural_barg);
            }
            if(_qPropTE[PropertyName.WellCount_ProductionPumped].ToInt() > 0) {
                PressureBarg = Math.Max(PressureBarg, _Adapter.Pressure_ProductionPumped_barg);
            }
            if(_qPropTE[PropertyName.WellCount_ProductionGasLift].ToInt() > 0) {
                PressureBarg = Math.Max(PressureBarg, _Adapter.Pressure_ProductionGasLift_barg);
            }
            return PressureBarg;
        }

        /// <summary>
        /// Below 5 wells the layout length is (n − 1) × 15, times 2.2, so 4 wells give 45 × 2.2 =
        /// 99 m². From 5 wells the length is (n / 2 − 1) × 15 + 1, times 4.3, so 8 wells give 46 ×
        /// 4.3 = 197.8 m² and 5 wells give 101.05 m². One well gives 0.
        /// </summary>
        private double CalculateManifoldArea_m2(int NumberOfManifoldWells) {
            double Result = 0;
            if(NumberOfManifoldWells > 0) {
                if(NumberOfManifoldWells < 5) {
                    double ManifoldLayoutLength_m = (NumberOfManifoldWells - 1) * 15;
                    Result = 2.2 * ManifoldLayoutLength_m;
                }
                else {
                    double ManifoldLayoutLength_m = ((NumberOfManifoldWells / 2.0) - 1) * 15 + 1;
                    Result = 4.3 * ManifoldLayoutLength_m;
                }
            }
            return Result;
        }

        /// <summary>
        /// Oil pads look up the area by the scaled per-well liquid rate in Mbbl/d. Gas pads compute
        /// it as the scaled per-well gas flow times 0.0192, times the square root of 46.4 over the
        /// pressure, so 5 MMscf/d at 46.4 barg gives 0.096. Zero flow, or zero pressure on a gas
        /// pad, gives 0.
        /// </summary>
        private double CalculateTestFacilityArea_m2(double TestSeparatorSizingRatio, double Pressure_barg, int NumberOfProductionWells) {
            double Result = 0;
            if(_Adapter.MainProduct) {
                double OilFlowratePerWell_bbld = 0;
                if(NumberOfProductionWells > 0) {
                    OilFlowratePerWell_bbld = (_qPropTE[PropertyName.Flow_HCLiquid].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day) + _qPropTE[PropertyName.Flow_Water].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day)) / NumberOfProductionWells;
                }
                OilFlowratePerWell_bbld *= TestSeparatorSizingRatio;
                if(OilFlowratePerWell_bbld > 0) {
                    Result = TechnicalGlobalDatabase.GetItemFromTable<TabWETestFacilitiesOilArea>((DataItem)tblWE.Test_Facilities_Oil_Area, OilFlowratePerWell_bbld, TabWETestFacilitiesOilArea.Flow_rate, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, TabWETestFacilitiesOilArea.Area, QUnitID.Area_Square_metre);
                }
            }
            else {
                double FlowratePerWell_MMscfd = 0;
                if(NumberOfProductionWells > 0) {
                    FlowratePerWell_MMscfd = _qPropTE[PropertyName.Flow_Gas].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day) / NumberOfProductionWells;
                }
                FlowratePerWell_MMscfd *= TestSeparatorSizingRatio;
                if(FlowratePerWell_MMscfd > 0 & Pressure_barg != 0) {
                    double LiquidLevelHeight_in = FlowratePerWell_MMscfd * 0.0192 /* Assumed 2 minute separation retention time */;
                    Result = LiquidLevelHeight_in * Math.Sqrt(46.4 / Pressure_barg);
                }
            }
            return Result;
        }


        /// <summary>
        /// The generation cost from PowerGenerationCommon for the requirement in MW is stored as a
        /// dimensionless figure. It is 0 when power comes from the production facility.
        /// </summary>
        private void CalculatePowerGenerationCost() {
            double Cost = PowerGenerationCommon.WellpadPowerGenCost(_qPropTE[PropertyName.Power_Requirement].ToDouble(QUnitID.Mechanical_power_Megawatts), this.CostOnshoreDatabase);
            if(_qPropTE[PropertyName.Power_Source].ToInt() == (int)PowerGenerationLocation.FromProductionFacility) {
                Cost = 0.0;	// assuming no generation cost when the source is from PF
            }
            _qPropTE[PropertyName.Power_GenerationCost].Parse(Cost, QUnitID.Dimensionless_Dimensionless);
        }
        #endregion

        #region IOnshoreControl
        /// <summary>
        /// Cost of a control system type from the onshore cost tables, located by the pad
        /// hydrocarbon rate. Oil pads use hydrocarbon liquid in Mbbl/d and the oil wellpad column,
        /// and gas pads use production gas in MMscf/d and the gas wellpad column. Control types
        /// other than BLC, CCS and DCS cost 0.
        /// </summary>
        internal double GetControlCost(ControlType controlType) {
            QUnitID HCFlowrateQUnitID;
            string HCFlowratePropertyName;
            if(this.Adapter.MainProduct) {	// the oilfield
                HCFlowrateQUnitID = QUnitID.Liquid_volume_flow_Thousand_barrels_per_day;
                HCFlowratePropertyName = PropertyName.Flow_HCLiquid;
            }
            else {							// the gasfield
                HCFlowrateQUnitID = QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day;
                HCFlowratePropertyName = PropertyName.Flow_Gas;
            }
            double HCFlowrate = _qPropTE[HCFlowratePropertyName].ToDouble(HCFlowrateQUnitID);
            switch(controlType) {
                case ControlType.ControlBLC: {
                    tblWEBLC TableId = this.Adapter.MainProduct ? tblWEBLC.Oil_wellpad : tblWEBLC.Gas_wellpad;
                    return CostOnshoreDatabase.GetItemFromTable<tblWEBLC>((DataItem)tblWE.Base_Level_Control_Systems, HCFlowrate, TableId, HCFlowrateQUnitID, tblWEBLC.Cost, QUnitID.Dimensionless_Dimensionless);
                }
                case ControlType.ControlCCS: {
                    tblWECCS TableId = this.Adapter.MainProduct ? tblWECCS.Oil_wellpad : tblWECCS.Gas_wellpad;
                    return CostOnshoreDatabase.GetItemFromTable<tblWECCS>((DataItem)tblWE.Central_Control_System, HCFlowrate, TableId, HCFlowrateQUnitID, tblWECCS.Cost, QUnitID.Dimensionless_Dimensionless);
                }
                case ControlType.ControlDCS: {
                    tblWEDCS TableId = this.Adapter.MainProduct ? tblWEDCS.Oil_wellpad : tblWEDCS.Gas_wellpad;
                    return CostOnshoreDatabase.GetItemFromTable<tblWEDCS>((DataItem)tblWE.Distributed_Control_Systems, HCFlowrate, TableId, HCFlowrateQUnitID, tblWEDCS.Cost, QUnitID.Dimensionless_Dimensionless);
                }
                default:
                    return 0;
            }
        }
        #endregion

        #region Class properties
        /// <summary>
        /// Setting it only replaces the data source for the next calculation; nothing is
        /// recalculated on assignment.
        /// </summary>
        internal IWellpadAdapter Adapter {
            get {
                return _Adapter;
            }
            set {
				_Adapter = value;
			}
        }

        /// <summary>
        /// Sum of natural, pumped and gas lift counts; the test separation rule compares it with
        /// the database minimum.
        /// </summary>
        public int ProductionWellCount {
            get {
                int result = 0;
                result += _qPropTE[PropertyName.WellCount_ProductionNatural].ToInt();
                result += _qPropTE[PropertyName.WellCount_ProductionPumped].ToInt();
                result += _qPropTE[PropertyName.WellCount_ProductionGasLift].ToInt();
                return result;
            }
        }

        public int WaterInjectionWellCount {
            get {
                return _qPropTE[PropertyName.WellCount_WaterInjection].ToInt();
            }
        }

        public int GasInjectionWellCount {
            get {
                return _qPropTE[PropertyName.WellCount_GasInjection].ToInt();
            }
        }

        /// <summary>
        /// All five well counts. It drives the solar demand, the battery weight gate and the
        /// drilling plot area.
        /// </summary>
        public int TotalWellCount {
            get {
                return ProductionWellCount + WaterInjectionWellCount + GasInjectionWellCount;
            }
        }

        /// <summary>
        /// The first outgoing neighbour, cast with as, so it is null when there are no neighbours
        /// or the first is not a WellpadFlowlineBundle.
        /// TestManifoldMultiphaseMeterLiquidFlow_Mbblpd tests it for null, while the calculation
        /// methods call into it directly.
        /// </summary>
        public WellpadFlowlineBundle AssociatedFlowlineBundle {
            get {
                WellpadFlowlineBundle FlowlineBundle = null;
                if(_outNeighbourComponents.Count > 0) {
                    FlowlineBundle = _outNeighbourComponents[0] as WellpadFlowlineBundle;
                }
                return FlowlineBundle;
            }
        }

        /// <summary>
        /// True only when the steam flag is set and hydrocarbon liquid flow is above zero. A pad
        /// with no oil flow therefore gets no steam manifold and uses the non-steam utility and
        /// safety rates.
        /// </summary>
        public bool SteamInjectionActive {
            get { return _qPropTE[PropertyName.SteamInjectionPresent].ToBoolean() && _qPropTE[PropertyName.Flow_HCLiquid].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day) > 0; }
        }
        #endregion

        public override string ToString() {
            // Alias is also the key CompareTo sorts on.
            return Alias;
        }

        #region IQFieldDeviceSubComponent methods
        void IQTechnicalEngine.Calculate() {
			// Every engine calculation runs the whole wellpad sequence through LoadDefaults.
			LoadDefaults();
        }

        QProperties IQTechnicalEngine.Properties { 
            get { return _qPropTE; } 
            // The setter swaps the whole property collection that every calculation reads and
            // writes.
            set { _qPropTE = value; } 
        }
        #endregion
        #region IRecalculable methods
        /// <summary>
        /// Reruns only the group affected by one changed property and returns the values it
        /// touched, or null for names not listed. Equipment values rerun CalculateEquipment, meter
        /// flags rerun the meter and test separation logic, and solar values rerun the solar chain.
        /// Well counts only recalculate the bundle and return null, and the drilling plot is
        /// recomputed on its own.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate) {
            QValueList ResultList = null;
            switch(ValueToRecalculate.Name) {
                // Category: Equipment
                case PropertyName.Power_Requirement:
                case PropertyName.Power_EmergencyRequirement:
                case PropertyName.Power_GenerationWeight:
                case PropertyName.Utilities_SafetyWeight:
                case PropertyName.Power_DistributionWeight:
                case PropertyName.Utilities_Weight:
                case PropertyName.Foundation_Area:
                case PropertyName.TestFacilities_Weight:
                    ResultList = CalculateEquipment();
                    break;
                // Category: Wellpad Design
                case PropertyName.MultiPhaseMeterTestManifoldPresent:
                case PropertyName.MultiPhaseMeterProdManifoldPresent:
                case PropertyName.MultiPhaseMeterAllProdWellsPresent:
                    ResultList = CalculateMultiphaseMetersPresent();
                    break;
                // Category: Inputs
                case PropertyName.WellCount_ProductionPumped:
                case PropertyName.WellCount_GasInjection:
                case PropertyName.WellCount_WaterInjection:
                case PropertyName.WellCount_ProductionNatural:
                case PropertyName.WellCount_ProductionGasLift:
                    ((QFieldDevComponent)AssociatedFlowlineBundle).CalculateMeOnly();
                    break;
                case PropertyName.SolarPower_PowerDemand:
                case PropertyName.SolarPower_AuxiliaryPVPowerSelection:
                case PropertyName.SolarPower_BatterySystemSelection:
                case PropertyName.SolarPower_InstalledCapacity:
                    ResultList = CalculateAuxiliarySolarPVPowerSelection();
                    break;
                // The bundle is recalculated here, and the list returned is the full equipment
                // group, which itself reruns the power source; the first result list is replaced.
                case PropertyName.Power_Source:
                    ResultList = CalculatePowerSource(_qPropTE[PropertyName.Power_Source]);
                    ((QFieldDevComponent)AssociatedFlowlineBundle).CalculateMeOnly();					// Calculate bundle to update the insulation weight
                    ResultList = CalculateEquipment();
                    break;
                case PropertyName.Civils_DrillingPlotArea:
                    ResultList = CalculateDrillingPlotArea();
                    break;
            }
            return ResultList;
        }
        #endregion

        #region IComparable Members
        /// <summary>
        /// Orders wellpads by Alias using string comparison. A null argument throws
        /// ArgumentException.
        /// </summary>
        public int CompareTo(object obj) {
            Wellpad Wp = obj as Wellpad;
            if(obj != null) {
                return Alias.CompareTo(Wp?.Alias);
            }
            else {
                throw new ArgumentException(@"Wellpads can only be compared to other wellpads");
            }
        }
        #endregion

        /// <summary>
        /// Twice the bundle adapter's per-well liquid and water rates, converted from bbl/d to
        /// Mbbl/d, so 500 and 300 bbl/d give 1.0 + 0.6 = 1.6 Mbbl/d. Without a bundle it is 0.
        /// </summary>
        public double TestManifoldMultiphaseMeterLiquidFlow_Mbblpd {
            get {
                double test = 0.0;
                double water = 0.0;
                WellpadFlowlineBundle bundle = AssociatedFlowlineBundle;
                if(bundle != null) {
                    test = 2 * bundle.Adapter.FlowratePerWell_ProductionLiquid_bbld / 1000;
                    water = 2 * bundle.Adapter.FlowratePerWell_ProductionWater_bbld / 1000;
                }
                return test + water;
            }
        }

        /// <summary>
        /// Pad total of hydrocarbon liquid plus water in Mbbl/d, read from the properties that
        /// LoadAdapterValues filled.
        /// </summary>
        public double ProductionManifoldMultiphaseMeterLiquidFlow_Mbblpd {
            get {
                double HcFlowrate_bbled = _qPropTE[PropertyName.Flow_HCLiquid].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                double WaterFlowrate_bbled = _qPropTE[PropertyName.Flow_Water].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                return HcFlowrate_bbled + WaterFlowrate_bbled;
            }
        }

        /// <summary>
        /// Per-well rate with a 1.3 margin, so 4 + 2 Mbbl/d over 3 producing wells gives 1.3 × 6 /
        /// 3 = 2.6 Mbbl/d. No producing wells gives 0.
        /// </summary>
        public double AllProductionWellsMultiphaseMeterLiquidFlow_Mbblpd {
            get {
                double HcFlowrate_bbled = _qPropTE[PropertyName.Flow_HCLiquid].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                double WaterFlowrate_bbled = _qPropTE[PropertyName.Flow_Water].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);

                int naturalProductionWellCount = _qPropTE[PropertyName.WellCount_ProductionNatural].ToInt(); ;
                int productionPumpedWellCount = _qPropTE[PropertyName.WellCount_ProductionPumped].ToInt(); ;
                int gasLiftProductionWellCount = _qPropTE[PropertyName.WellCount_ProductionGasLift].ToInt(); ;
                int producingWellCount = naturalProductionWellCount + productionPumpedWellCount + gasLiftProductionWellCount;

                double flowPerWell = 0.0;
                if (producingWellCount > 0) {
                    flowPerWell = 1.3 * (HcFlowrate_bbled + WaterFlowrate_bbled) / producingWellCount;
                }

                return flowPerWell;
            }
        }
    }
}
