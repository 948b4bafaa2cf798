/*
 * Sizes the water injection system of an onshore production facility. From the adapter's capacity,
 * manifold pressure, elevation and air temperature it derives the injection flow, pump duty,
 * driver type, pump count, gas turbine selection, filter and sulphate removal options, and their
 * weights and plot area, all stored as named values in _qPropTE. A full pass runs through
 * IQTechnicalEngine.Calculate, which supplies a default adapter if none was given and then calls
 * the calculation steps in dependency order. When a single value is edited, Recalculate reruns
 * only the affected steps and returns the changed values for display. GetEquipment turns the
 * stored results into an equipment list, and GetTurbineUnitRate and GasTurbineCount expose turbine
 * figures to other code.
 */
using System;
using System.Collections.Specialized;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Core.Technical.Calculations;
using RalnoTo.Questor.Domain.Component.EquipmentList;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Every calculation step reads and writes the shared property list _qPropTE by string name.
    /// Each step therefore relies on the values that earlier steps left there, and the names it
    /// uses are the ones listed in PropertyName.
    /// </summary>
    public class ProductionFacilityWaterInjection
        : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable, IEquipmentSystem, IGasTurbineCount
    {
        #region " OBJECT CONSTRUCTION "
        /// <summary>
        /// A static element so it is only created once
        /// </summary>
        static QProperties _PropertyListForType;

        /// <summary>
        /// The adapter for the Water Injection properties.
        /// </summary>
        IProductionFacilityWaterInjectionAdapter _Adapter;

        /// <summary>
        /// Gets the English display text for a driver type.
        /// </summary>
        public static string DriverTypeStringEn(DriverTypes driverType)
        {
            // Any value outside the three named driver types throws ArgumentOutOfRangeException,
            // so a new enum member needs a case here before UIDriverTypes can offer it.
            switch (driverType)
            {
                case DriverTypes.Electric:
                    return "Electric driver";
                case DriverTypes.ElectricVFD:
                    return "Electric + VFD";
                case DriverTypes.GasTurbine:
                    return "Gas turbine";
                default:
                    throw new ArgumentOutOfRangeException("DriverType", driverType, "DriverTypeStringEn passed incorrect parameter.");
            }
        }

        /// <summary>
        /// Driver types offered in the user interface.
        /// </summary>
        public static ListDictionary UIDriverTypes()
        {
            // Keys are the integer enum values, the same form in which DriverType is stored in the
            // property list, so a selected key can be parsed straight into that property.
            return new ListDictionary
            {
                { (int)DriverTypes.Electric, DriverTypeStringEn(DriverTypes.Electric) },
                { (int)DriverTypes.ElectricVFD, DriverTypeStringEn(DriverTypes.ElectricVFD) },
                { (int)DriverTypes.GasTurbine, DriverTypeStringEn(DriverTypes.GasTurbine) }
            };
        }

        /// <summary>
        /// Sulphate removal filtration options offered in the user interface.
        /// </summary>
        public ListDictionary UISulphateRemovalFiltrationOptions()
        {
            // Keys here are the enum values themselves, not ints.
            // SulphateRemovalFiltrationOptions.None is left out so it cannot be picked.
            return new ListDictionary
            {
                { SulphateRemovalFiltrationOptions.UltraFiltration, "Ultrafiltration" },
                { SulphateRemovalFiltrationOptions.MediaFilters, "Media filters" }
            };
        }

        /// <summary>
        /// Weighted unit rate of the gas turbine drivers and pumps.
        /// </summary>
        /// <param name="resultUnit">Unit of the result.</param>
        /// <returns>The unit rate, or zero when the driver is not a gas turbine.</returns>
        public double GetTurbineUnitRate(QUnitID resultUnit)
        {
            // The rate spreads turbine purchase cost plus pump cost over the combined weight.
            // Example: 2 pumps, turbine cost 4, pump weight 30 at unit rate 0.1 and driver weight
            // 50 give (4 × 2 + 30 × 0.1) / 80 = 0.1375.
            if (_qPropTE["DriverType"].ToInt() == (int)DriverTypes.GasTurbine)
            {
                double unitRate = 0.0;
                double driverWeight = _qPropTE["PumpDriverWeight"].ToDouble(resultUnit);
                double pumpWeight = _qPropTE["PumpWeight"].ToDouble(resultUnit);
                int turbineType = _qPropTE["DriverTurbineType"].ToInt();

                double turbineCost;
                // With no driver weight, no turbine cost is counted, and the rate falls back to
                // pump cost over pump weight alone.
                if (driverWeight <= 0)
                {
                    turbineCost = 0.0;
                }
                else
                {
                    // The cost depends only on the model held in DriverTurbineType.
                    turbineCost = Turbine.GetTurbineCost(turbineType);
                }

                int numberOfPumps = _qPropTE["NumberOfPumps"].ToInt();
                // The pump unit rate comes from the onshore cost database in the requested unit.
                double pumpUnitRate = CostOnshoreDatabase.GetItem(DataItem.PumpUnitRate, resultUnit);
                double totalCost = turbineCost * numberOfPumps + pumpWeight * pumpUnitRate;
                double totalWeight = pumpWeight + driverWeight;
                // Guards the division; with zero total weight the rate stays 0.
                if (totalWeight > 0)
                {
                    unitRate = totalCost / totalWeight;
                }
                return unitRate;
            }
            return 0.0;
        }

        /// <summary>
        /// Runs once per type, before the first instance is built. It reads the property
        /// definitions from the embedded XML resource and passes the PropertyName class as the
        /// source of the property names.
        /// </summary>
        static ProductionFacilityWaterInjection()
        {
            // Load the property information for this type of device.
            _PropertyListForType = GetPropertiesFromResource(
                                        "RalnoTo.Questor.Domain.Component.SubComponents.WaterInjection.QProperties.xml",
                                        typeof(PropertyName));												
        }

        /// <summary>
        /// Initialise the instance specific property information.
        /// </summary>
        private void InitPropertiesInstance()
        {
            // This acts on the static list shared by every instance, so each construction
            // reinitialises the same DriverTurbineType entry.
            Turbine.InitTurbineProperty(_PropertyListForType["DriverTurbineType"]);
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        /// <summary>
        /// Onshore gas turbine data used to select the pump drivers and to get their power rating,
        /// weight, area and cost. Each instance has its own copy of this object.
        /// </summary>
        private TurbineMechanicalDriveData Turbine { get; } = new TurbineMechanicalDriveData(DevelopmentLocation.Onshore);

        /// <summary>
        /// Constructs a water injection facility by name only with no parent facility.  Used for building study libraries.
        /// </summary>
        /// <param name="DisplayName">Name of the object</param>
        public ProductionFacilityWaterInjection(string DisplayName) : base(DisplayName)
        {
            // No adapter is set here; LoadDefaults supplies a default one at the first Calculate.
            Init();
        }

        /// <summary>
        /// Constructs a water injection facility by name and parent facility with an adapter.
        /// </summary>
        /// <param name="DisplayName">Name of the object.</param>
        /// <param name="Adapter">An adapter for creating a ProductionFacilityWaterInjection object.</param>
        internal ProductionFacilityWaterInjection(string DisplayName, IProductionFacilityWaterInjectionAdapter Adapter) : base(DisplayName, Adapter)
        {
            // Kept for the calculation steps, which read capacity, pressure, elevation,
            // temperature and the parent facility from it.
            _Adapter = Adapter;
            Init();
        }

        void Init()
        {
            // Turbine and unit set-up runs first, then ResetProperties writes the starting values.
            InitPropertiesInstance();
            ResetProperties();
        }
        #endregion

        #region " PROPERTIES "

        /// <summary>Gets a value from the Properties object</summary>
        /// <returns>VFD controller weight</returns>
        internal double VfdControllerWeight_Te
        {
            // Read in OffshoreWeight units. It is null unless the driver type was ElectricVFD at
            // the last calculation.
            get { return _qPropTE["VFDControllerWeight"].ToDouble(UnitSvr.OffshoreWeight); }
        }
        #endregion

        #region " NON-QPROPERTY METHODS "

        /// <summary>
        /// Calculation (active) part of object. Loads default properties, see ResetProperties()
        /// </summary>
        private void LoadDefaults()
        {
            // A name-only instance has no adapter, so a default one is created before the
            // calculation reads from it.
            if(_Adapter == null)
            {
                _Adapter = new DefaultProductionFacilityWaterInjectionAdapter();
            }

            CalculateWaterInjection();
        }

        private void RefreshAdapterValues()
        {
            // Capacity is first set to the adapter's raw value here. CalculateWaterInjPumpCapacity
            // then replaces it with the value net of linked pipelines.
            _qPropTE.Items("Capacity").Parse(_Adapter.Capacity_bbl_day, UnitSvr.Flow);
        }

        /// <summary>
        /// Reset all input properties to zero instead of null, so data access can be written easily.
        /// </summary>
        private void ResetProperties()
        {
            _qPropTE.Items("NumberOfPumps").Parse(1, UnitSvr.NONE);
            _qPropTE.Items("Pressure").Parse(0.0, UnitSvr.Pressure);
            _qPropTE.Items("PressurePumping").Parse(0.0, UnitSvr.Pressure);
            _qPropTE.Items("PumpDuty").Parse(0.0, UnitSvr.Power);
            _qPropTE.Items("NumberOfPumps").Parse(0.0, UnitSvr.NONE);
            _qPropTE.Items("DutyPerPump").Parse(0.0, UnitSvr.NONE);
            // DriverType 0 is DriverTypes.Electric, so a fresh instance starts with an electric
            // drive.
            _qPropTE.Items("DriverType").Parse(0, UnitSvr.NONE);
            _qPropTE.Items("FineFilters").Parse(false);
            _qPropTE.Items("FineFilterWeight").Parse(0.0, UnitSvr.OffshoreWeight);
            _qPropTE.Items("VacuumDeaerator").Parse(false);
            _qPropTE.Items("VacuumDeaeratorWeight").Parse(0.0, UnitSvr.OffshoreWeight);
            _qPropTE.Items("PumpElectricWeight").Parse(0.0, UnitSvr.OffshoreWeight);
            _qPropTE.Items("VFDControllerWeight").Parse(0.0, UnitSvr.OffshoreWeight);
            _qPropTE.Items("PumpTurbineWeight").Parse(0.0, UnitSvr.OffshoreWeight);
            _qPropTE.Items("TotalWeight").Parse(0.0, UnitSvr.OffshoreWeight);

            // The validator holds this instance's Capacity QValue, so pump-count input is checked
            // against the current capacity.
            _qPropTE["NumberOfPumps"].Validator = new InjectionPumpThroughputQValueValidator(_qPropTE["Capacity"]);
        }
        
        /// <summary>
        /// Checks Adapter values and then triggers calculations.
        /// </summary>
        private void CalculateWaterInjection()
        {
            RefreshAdapterValues(); // Refresh values incase the developer has changed any from the Current Development.
            // Order matters. Capacity and pressure feed the pump duty, the duty picks the driver
            // type, the driver type fixes the pump count, and the count gives the duty per pump,
            // which turbine selection needs. Filters and sulphate removal must be set before area
            // and weights, and CalculateWeights comes last because it sums the pump and driver
            // weights computed before it.
            CalculateWaterInjPumpCapacity();
            CalculateDeliveryPressure();
            CalculatePumpDuty();
            SetDriverType();
            CalculateNumberOfPumps();
            CalculateDutyPerPump();
            CalculateDriverTurbine();
            CalculatePumpingPressure();
            CalculateSulphateRemoval();
            SetFiltersAndDearators();
            // CalculateArea reads VFDCoolerType as it is stored at this point, because
            // CalculateVFDCoolerType only runs further down.
            CalculateArea();
            CalculateElectricDriverWeight();
            CalculateTurbineWeight();
            CalculatePumpDriverWeight();
            CalculatePumpWeight();
            // Only raises warnings; it writes no property.
            CheckPowerPerPump();
            CalculateVFDCoolerType();
            CalculateVFDControllerWeight();
            CalculateWeights();
        }
        private void SetFiltersAndDearators()
        {
            QValue fineFilters = _qPropTE["FineFilters"];
            bool isCapacityAboveZero = _qPropTE["Capacity"].ToDouble(UnitSvr.Flow) > 0;

            // Sulphate removal and fine filters exclude each other. With sulphate removal the fine
            // filters are switched off; otherwise fine filters are on exactly when capacity is
            // above zero. The vacuum deaerator always follows capacity alone.
            if (_qPropTE["SulphateRemoval"].ToBoolean())
            {
                fineFilters.Parse(false);
            }
            else
            {
                _qPropTE["FineFilters"].Parse(isCapacityAboveZero);
            }
            _qPropTE["VacuumDeaerator"].Parse(isCapacityAboveZero);

        }

        /// <summary>
        /// Stored as an int in SulphateRemovalFilterOption. The filter weight and the equipment
        /// list switch on these values, and None gives a zero filter weight there.
        /// </summary>
        public enum SulphateRemovalFiltrationOptions
        {
            UltraFiltration,
            MediaFilters,
            None,
        }

        private void CalculateSulphateRemoval()
        {
            // SulphateRemoval is set to false on every pass through here, so the two following
            // calls take their null branches and clear the electrical load and the filter option.
            _qPropTE["SulphateRemoval"].Parse(false);
            CalculateSulphateRemovalElectLoad();
            CalculateSulphateRemovalFilter();
        }

        private void CalculateSulphateRemovalElectLoad()
        {
            if (_qPropTE["SulphateRemoval"].ToBoolean())
            {
                // Feed flow is the capacity divided by the 0.75 recovery ratio, at 0.008 kW per
                // unit of feed. Example: capacity 30000 gives 40000 feed and 320 kW, stored as
                // 0.32 in MW.
                double capacity = _qPropTE["Capacity"].ToDouble(UnitSvr.Flow) / 0.75;
                double electLoad_kW = 0.008 * capacity;
                double electLoad_MW = electLoad_kW / 1000;

                _qPropTE["SulphateRemovalElectLoad"].Parse(electLoad_MW, UnitSvr.Power);
            }
            else
            {
                _qPropTE["SulphateRemovalElectLoad"].ResetToNull();
            }
        }

        private void CalculateSulphateRemovalWeight()
        {
            QValue sulphateRemoval = _qPropTE["SulphateRemoval"];
            QValue sulphateRemovalWeight = _qPropTE["SulphateRemovalWeight"];
            
            // Without sulphate removal, both the membrane weight and the filter option are
            // cleared.
            if (!sulphateRemoval.ToBoolean())
            {
                sulphateRemovalWeight.ResetToNull();
                _qPropTE["SulphateRemovalFilterOption"].ResetToNull();
                return;
            }

            double capacity = _qPropTE["Capacity"].ToDouble(UnitSvr.Flow);
            // The weight has a scale term and a linear term. Example: capacity 1000 gives 1000^0.7
            // / 76 ≈ 125.9 / 76 ≈ 1.66, plus 1000 / 937.5 ≈ 1.07, about 2.72 in total.
            double weight_linear = Math.Pow(capacity, 0.7) / 76;
            double weight_filters = capacity / 937.5;

            double weight = weight_linear + weight_filters;
            sulphateRemovalWeight.Parse(weight, UnitSvr.OffshoreWeight);
        }

        private void CalculateSulphateRemovalFilter()
        {
            QValue sulphateRemoval = _qPropTE["SulphateRemoval"];
            QValue sulphateRemovalFilterOption = _qPropTE["SulphateRemovalFilterOption"];

            if (!sulphateRemoval.ToBoolean())
            {
                sulphateRemovalFilterOption.ResetToNull();
                return;
            }

            // Whenever sulphate removal is on, media filters are selected, overwriting any earlier
            // option.
            sulphateRemovalFilterOption.Parse((int)SulphateRemovalFiltrationOptions.MediaFilters);
        }

        private void CalculateSulphateRemovalFilterWeight()
        {
            QValue sulphateRemovalFilterOption = _qPropTE["SulphateRemovalFilterOption"];
            QValue sulphateRemovalFilterWeight = _qPropTE["SulphateRemovalFilterWeight"];

            // A null option means no sulphate removal, so the filter weight is cleared rather than
            // set to zero.
            if (sulphateRemovalFilterOption.IsNull)
            {
                sulphateRemovalFilterWeight.ResetToNull();
                return;
            }

            double weight_single = 0.0;
            double capacity = _qPropTE["Capacity"].ToDouble(UnitSvr.Flow);

            // Ultrafiltration weighs capacity / 1875 and media filters capacity / 330; for
            // capacity 3300 that is 1.76 or 10. Any other value, including None, leaves the weight
            // at 0.
            switch((SulphateRemovalFiltrationOptions)sulphateRemovalFilterOption.ToInt())
            {
                case SulphateRemovalFiltrationOptions.UltraFiltration:
                    weight_single = capacity / 1875;
                    break;
                case SulphateRemovalFiltrationOptions.MediaFilters:
                    weight_single = capacity / 330;
                    break;
                default:
                    // Do nothing
                     break;
            }

            sulphateRemovalFilterWeight.Parse(weight_single, UnitSvr.OffshoreWeight);         
        }

        private void CalculateWaterInjPumpCapacity()
        {
            // Starts from the adapter's capacity and adjusts it for water injection pipelines
            // linked to the parent facility. Example: 50000 with one outbound injection pipeline
            // feeding a facility that needs 20000 gives 30000.
            double capacity = _Adapter.Capacity_bbl_day;
            double waterInjCapacity_barrels_per_day = 0;

            var superstructure = _Adapter.ParentProductionFacility;

            foreach (var linkedComponent in superstructure.InboundLinks)
            {
                if (linkedComponent.ComponentType == ComponentType.PIPELINE)
                {
                    // An inbound injection pipeline from another onshore facility sets the local
                    // pump capacity to zero; the capacity returned through the out parameter is
                    // not used in this case.
                    if (HasWaterInjFlow(linkedComponent, out waterInjCapacity_barrels_per_day, true))
                    {
                        capacity = 0;
                    }
                }
            }

            foreach (var linkedComponent in superstructure.OutboundLinks)
            {
                if (linkedComponent.ComponentType == ComponentType.PIPELINE)
                {
                    // Each outbound injection pipeline to another onshore facility subtracts that
                    // facility's pump capacity from the local one.
                    if (HasWaterInjFlow(linkedComponent, out waterInjCapacity_barrels_per_day, false))
                    {
                        capacity -= waterInjCapacity_barrels_per_day;
                    }
                }
            }

            // Clamps the result so that subtractions larger than the capacity can never leave a
            // negative value.
            capacity = Math.Max(capacity, 0);

            _qPropTE["Capacity"].Parse(capacity, UnitSvr.Flow);
        }

        private bool HasWaterInjFlow(QFieldDevComponent pipelineComponent, out double waterInjCapacity_barrels_per_day, bool inboundWaterInjPipeline)
        {
            waterInjCapacity_barrels_per_day = 0.0;

            // Direction picks which end of the pipeline is searched: the upstream links for
            // inbound, the downstream links for outbound.
            var linkedComponents = inboundWaterInjPipeline ? pipelineComponent.InboundLinks : pipelineComponent.OutboundLinks;

            foreach (var linkedComponent in linkedComponents)
            {
                // The flow-type test is on the pipeline itself, so the first onshore production
                // facility found on a water injection pipeline decides the result and supplies the
                // capacity. The casts assume the pipeline implements IQTechnicalEngine and the
                // facility IComponentSuperstructure.
                if (
                    linkedComponent.ComponentType == ComponentType.ONSHOREPRODFAC &&
                    (pipelineComponent as IQTechnicalEngine).Properties.Items("FlowType").ToInt() ==
                    (int)PipeSize.FlowType.WaterInjection)
                {
                    waterInjCapacity_barrels_per_day =
                        (linkedComponent as IComponentSuperstructure).WaterInjPumpCapacityBblPerDay();
                    return true;
                }
            }

            return false;
        }

        private void SetDriverType()
        {
            // The threshold is inclusive: a duty of exactly 4 stays electric and 4.01 becomes a
            // gas turbine. This step only ever picks Electric or GasTurbine.
            if (_qPropTE["PumpDuty"].ToDouble(UnitSvr.Power) <= 4)
            {
                // For duties <= 4, assume electric driver
                _qPropTE["DriverType"].Parse((int)DriverTypes.Electric);
            }
            else
            {
                _qPropTE["DriverType"].Parse((int)DriverTypes.GasTurbine);
            }
        }

        private void CalculateDriverTurbine()
        {
            double pumpDuty = _qPropTE["PumpDuty"].ToDouble(UnitSvr.Power);
            double elevation = _Adapter.Elevation_m;
            var ambientAirTemperature = _Adapter.MaximumAmbientAirTemperatureC;

            // The derating temperature is recorded for every driver type, though only the gas
            // turbine branch uses it.
            _qPropTE["DeratingBasedOn"].Parse(ambientAirTemperature, UnitSvr.Temperature);

            if (_qPropTE["DriverType"].ToInt() == (int)DriverTypes.GasTurbine)
            {
                // Gas turbine required as driver
                _qPropTE["Elevation"].Parse(elevation, UnitSvr.Length);

                double deratingFactor = TurbineDerating.Calculate(ambientAirTemperature, elevation);
                _qPropTE["DeratingFactor"].Parse(deratingFactor);

                deratingFactor = _qPropTE["DeratingFactor"].ToDouble(); // to ensure that invalid unit doesn't set incorrect algorithm value
                // A non-positive factor would give a zero, negative or infinite derated power, so
                // it falls back to 1, meaning no derating.
                if (deratingFactor <= 0)
                    deratingFactor = 1;

                // Example: a duty of 20 with a factor of 0.8 needs 25 of derated power.
                double deratedPower = pumpDuty / deratingFactor;
                _qPropTE["DeratedPower"].Parse(deratedPower, UnitSvr.Power);

                // This uses DutyPerPump, so CalculateDutyPerPump must run first. With 2 pumps at
                // 50 % and 25 derated, each driver needs 12.5, and the turbine model is chosen for
                // that figure.
                double dutyPerDriver_MW = GetDutyPerDriver_MW();
                int turbineType = Turbine.SelectModel(dutyPerDriver_MW, UnitSvr.Power);
                _qPropTE["DriverTurbineType"].Parse(turbineType);

                // The type is read back after parsing so that the rating matches the model the
                // property actually holds.
                turbineType = _qPropTE["DriverTurbineType"].ToInt();
                double driverRating = Turbine.GetPower(turbineType, UnitSvr.Power);
                _qPropTE["DriverRating"].Parse(driverRating, UnitSvr.Power);
            }
            else
            {
                // For electric drives, every turbine-only value is cleared so stale turbine data
                // does not show.
                _qPropTE["DriverTurbineType"].ResetToNull();
                _qPropTE["DriverRating"].ResetToNull();
                _qPropTE["DeratingFactor"].ResetToNull();
                _qPropTE["DeratedPower"].ResetToNull();
                _qPropTE["Elevation"].ResetToNull();
            }
        }

        private void CalculatePumpDuty()
        {
            double p = _qPropTE["Pressure"].ToDouble(UnitSvr.PressureDelta);// delP = pressure discharge - pressure suction
            double Q = _qPropTE["Capacity"].ToDouble(UnitSvr.FlowMassYear);
            // eff = given efficiency and not a return parameter because nothin uses the pump efficiency elsewhere

            double eff = TechnicalGlobalDatabase.GetItem(DataItem.PumpEFF, UnitSvr.NONE); // table only has value not table entries from which to interpolate then extrapolate

            // Hydraulic power is flow times pressure rise over efficiency, divided by 1,000,000.
            // Example: Q 5000 and p 150 with efficiency 0.75 give 750000 / 750000 = 1.
            double power_MW = (Q * p) / (eff * 1000000);
            double bar_g = Pressure.ConvertBaraToBarg(_qPropTE["Pressure"].ToDouble(UnitSvr.Pressure));
            double capacity = _qPropTE["Capacity"].ToDouble(UnitSvr.Flow);
            bool adjBackPress = false;
            var pumps = new Pumps(TechnicalGlobalDatabase, bar_g, capacity, eff, adjBackPress);
            _ = pumps.PumpPower_megawatts;
            _qPropTE["PumpDuty"].Parse(power_MW, UnitSvr.Power);
        }

        private void CalculateNumberOfPumps()
        {
            QValue numberOfPumps = _qPropTE["NumberOfPumps"];
            QValue driverType = _qPropTE["DriverType"];

            // Without a driver type there is no pump count.
            if (driverType.IsNull)
            {
                numberOfPumps.ResetToNull();
                return;
            }

            double maxDutyPerDriver;
            // An electric driver takes up to 4 per pump and a gas turbine up to 25; the pump count
            // is the duty divided by that limit, rounded up. Example: a duty of 60 on gas turbines
            // gives 2.4, so 3 pumps. Electric is only chosen for duties up to 4, so that branch
            // gives 1 pump for any positive duty.
            if (IsElectricDriver(driverType))
            {
                maxDutyPerDriver = 4;
            }
            else
            {
                maxDutyPerDriver = 25;
            }
            double noOfpumps = Maths.RoundUp(_qPropTE["PumpDuty"].ToDouble(UnitSvr.Power) / maxDutyPerDriver);
            numberOfPumps.Parse(noOfpumps);
        }
        private void CalculatePumpingPressure()
        {
            // Pumping pressure is the manifold pressure plus the fixed pump pressure from the
            // global database.
            double pSuction_barg = _qPropTE.Items("Pressure").ToDouble(UnitSvr.Pressure);
            double pDelivery_barg = TechnicalGlobalDatabase.GetItem(DataItem.mpPumpPressure, UnitSvr.Pressure);
            double pTotal_barg = pSuction_barg + pDelivery_barg;
            _qPropTE.Items("PressurePumping").Parse(pTotal_barg, UnitSvr.Pressure);
        }

        private void CalculateDeliveryPressure()
        {
            // Takes the adapter's manifold operating pressure as the pressure used for the pump
            // duty.
            _qPropTE["Pressure"].Parse(_Adapter.ManifoldOperatingPressure_bara, UnitSvr.Pressure);
        }
        private void CalculateDutyPerPump()
        {
            // The default of 100 % applies when there are no pumps.
            int number_of_pumps = 100;

            int pumps = _qPropTE.Items("NumberOfPumps").ToInt();

            if (pumps >= 1)
            {
                // Each pump's share is 100 divided by the pump count, truncated to an int. For 3
                // pumps this gives 33, so the shares sum to 99.
                number_of_pumps = (int)((1.0 / (double)pumps) * 100);
            }
            _qPropTE.Items("DutyPerPump").Parse(number_of_pumps, UnitSvr.NONE);
        }

        // Electric Power Based Weight of Drive & Pump (90% in open air, low humidity, calm seas)        
        private void CalculateElectricDriverWeight()
        {
            QValue pumpElectricWeight = _qPropTE["PumpElectricWeight"];
            QValue dutyPerPump = _qPropTE["DutyPerPump"];
            QValue driverType = _qPropTE["DriverType"];
            QValue numberOfPumps = _qPropTE["NumberOfPumps"];

            // Electric driver weight applies only to Electric or ElectricVFD drives with a known
            // duty per pump. IsElectricDriver throws if DriverType holds an unknown value.
            if (dutyPerPump.IsNull || !IsElectricDriver(driverType))
            {
                pumpElectricWeight.ResetToNull();
                return;
            }

            // The per-pump driver duty is looked up in the electric drive power/weight table and
            // multiplied by the pump count. Example: 3 pumps whose duty maps to a weight of 2.5
            // give 7.5.
            double dutyPerPump_MW = GetDutyPerDriver_MW();

            double electricPumpDriverWeights = numberOfPumps.ToInt() * TechnicalGlobalDatabase.GetItemFromTable
                (DataItem.tblPumpElectDrive, dutyPerPump_MW, tblPumpElectricDriverPowerWeight.power, 
                 UnitSvr.Power, tblPumpElectricDriverPowerWeight.weight, UnitSvr.OffshoreWeight);

            pumpElectricWeight.Parse(electricPumpDriverWeights, UnitSvr.OffshoreWeight);
        }

        /// <summary>
        /// Calculate the turbine weight - based on the drive weight only
        /// </summary>
        private void CalculateTurbineWeight()
        {
            QValue pumpTurbineWeight = _qPropTE["PumpTurbineWeight"];
            QValue driverType = _qPropTE["DriverType"];
            QValue dutyPerPump = _qPropTE["DutyPerPump"];
            QValue numberOfPumps = _qPropTE["NumberOfPumps"];

            // Only gas turbine drives get a turbine weight.
            if (dutyPerPump.IsNull || driverType.ToInt() != (int)DriverTypes.GasTurbine)
            {
                pumpTurbineWeight.ResetToNull();
                return;
            }

            // driverTurbineType here holds NumberOfPumps, which multiplies the weight of one
            // selected turbine.
            int driverTurbineType = numberOfPumps.ToInt();
            int turbineType = _qPropTE["DriverTurbineType"].ToInt();
            double turbineWeight = driverTurbineType * Turbine.GetTurbineWeight(turbineType, UnitSvr.OffshoreWeight);
            pumpTurbineWeight.Parse(turbineWeight, UnitSvr.OffshoreWeight);
        }

        private void CalculatePumpDriverWeight()
        {
            double weight;
            // Picks the driver weight that matches the drive type; the other weight was cleared to
            // null by its own step.
            if (IsElectricDriver(_qPropTE["DriverType"]))
            {
                weight = _qPropTE["PumpElectricWeight"].ToDouble(UnitSvr.OffshoreWeight);
            }
            else // gas turbine
            {
                weight = _qPropTE["PumpTurbineWeight"].ToDouble(UnitSvr.OffshoreWeight);
            }

            _qPropTE["PumpDriverWeight"].Parse(weight, UnitSvr.OffshoreWeight);
        }
        private void CalculateVFDControllerWeight()
        {
            // Controller weight applies only to ElectricVFD drives. It uses the VFDCoolerType set
            // just before it to choose the air-cooled or water-cooled table, looked up by the
            // rating from GetPumpRatingForVFDSelection_MW.
            if (_qPropTE["DriverType"].ToInt() == (int)DriverTypes.ElectricVFD)
            {
                double result;
                double pumpRatingMW = GetPumpRatingForVFDSelection_MW();
                if (_qPropTE["VFDCoolerType"].ToInt() == (int)VFDCoolerType.AirCooled)
                {
                    result = TechnicalOnshoreDatabase.GetItemFromTable(DataItem.tblOnVFDTechAir, pumpRatingMW,
                        tblOnVfdTechAir.power, UnitSvr.Power, tblOnVfdTechAir.weight, UnitSvr.OffshoreWeight);
                }
                else
                {
                    result = TechnicalOnshoreDatabase.GetItemFromTable(DataItem.tblOnVFDTechWater, pumpRatingMW,
                        tblOnVfdTechWater.power, UnitSvr.Power, tblOnVfdTechWater.weight, UnitSvr.OffshoreWeight);
                }

                _qPropTE["VFDControllerWeight"].Parse(result, UnitSvr.OffshoreWeight);
            }
            else
            {
                _qPropTE["VFDControllerWeight"].ResetToNull();
            }
        }
        private void CalculateVFDCoolerType()
        {
            if (_qPropTE["DriverType"].ToInt() == (int)DriverTypes.ElectricVFD)
            {
                // Ratings below 5 use air cooling; 5 and above use water cooling.
                const double threshold = 5;

                if (GetPumpRatingForVFDSelection_MW() < threshold)
                    _qPropTE["VFDCoolerType"].Parse((int)VFDCoolerType.AirCooled);
                else
                    _qPropTE["VFDCoolerType"].Parse((int)VFDCoolerType.WaterCooled);
            }
            else
            {
                _qPropTE["VFDCoolerType"].ResetToNull();
            }
        }
        private void CalculatePumpWeight()
        {
            // Pump weight is the per-pump duty looked up in the pump power/weight table, times the
            // pump count. Unlike the driver weight, it uses the raw PumpDuty for every drive type.
            double dutyPerPump_MW = GetDutyPerPump_MW();

            // Pump weight (85% in open air, low humidity, calm seas)
            double pumpWeights = _qPropTE["NumberOfPumps"].ToInt() * TechnicalGlobalDatabase.GetItemFromTable(DataItem.tblPumpPower, dutyPerPump_MW, tblPumpPowerWeight.power, UnitSvr.Power, tblPumpPowerWeight.weight, UnitSvr.OffshoreWeight);
            _qPropTE["PumpWeight"].Parse(pumpWeights, UnitSvr.OffshoreWeight);
        }

        private void CalculateWeights()
        {
            // Fine filter and deaerator weights come from skid tables keyed by throughput, with
            // the matching count property passed in as well.
            double flow = _qPropTE["Capacity"].ToDouble(UnitSvr.Throughput);

            double fineFilterWeight;
            if (_qPropTE["FineFilters"].ToBoolean())
            {
                fineFilterWeight = WeightLookupCalculations.SkidWeightCalculation(TechnicalGlobalDatabase, DataItem.tblWI_FineFilterWeights, flow, tblWIFineFilterWeights.throughput, UnitSvr.Throughput, tblWIFineFilterWeights.weight, UnitSvr.OffshoreWeight, _qPropTE["FineFilterWeightCount"]);
                _qPropTE["FineFilterWeight"].Parse(fineFilterWeight, UnitSvr.OffshoreWeight);
            }
            else
            {
                _qPropTE["FineFilterWeight"].ResetToNull();
            }

            double deaeratorWeight;
            if (_qPropTE["VacuumDeaerator"].ToBoolean())
            {
                deaeratorWeight = WeightLookupCalculations.SkidWeightCalculation(TechnicalGlobalDatabase, DataItem.tblWI_VacuumDeaeratorWeights, flow, tblWIVacuumDeaeratorWeights.throughput, UnitSvr.Throughput, tblWIVacuumDeaeratorWeights.weight, UnitSvr.OffshoreWeight, _qPropTE["VacuumDeaeratorWeightCount"]);
                _qPropTE["VacuumDeaeratorWeight"].Parse(deaeratorWeight, UnitSvr.OffshoreWeight);
            }
            else
            {
                _qPropTE["VacuumDeaeratorWeight"].ResetToNull();
            }

            // The sulphate removal weights are computed here rather than in the main sequence, so
            // any change that should reach TotalWeight has to pass through this method.
            CalculateSulphateRemovalWeight();
            double sulphateRemovalWeight = _qPropTE["SulphateRemovalWeight"].ToDouble(UnitSvr.OffshoreWeight);

            CalculateSulphateRemovalFilterWeight();
            double sulphateRemovalFilterWeight = _qPropTE["SulphateRemovalFilterWeight"].ToDouble(UnitSvr.OffshoreWeight);

            // The weights are read back from the properties so that values cleared to null above
            // are handled the same way as stored ones.
            fineFilterWeight = _qPropTE["FineFilterWeight"].ToDouble(UnitSvr.OffshoreWeight);
            deaeratorWeight = _qPropTE["VacuumDeaeratorWeight"].ToDouble(UnitSvr.OffshoreWeight);
            double pumpWeight = _qPropTE["PumpWeight"].ToDouble(UnitSvr.OffshoreWeight);
            double driverWeight = _qPropTE["PumpDriverWeight"].ToDouble(UnitSvr.OffshoreWeight);

            // The VFD controller weight is not part of this total; the equipment list adds it to
            // the pump item instead.
            _qPropTE["TotalWeight"].Parse(pumpWeight + fineFilterWeight + deaeratorWeight + driverWeight
                    + sulphateRemovalWeight + sulphateRemovalFilterWeight, UnitSvr.OffshoreWeight);
        }

        private void CheckPowerPerPump()
        {
            // All warnings are skipped when the pressure is negative.
            if (PressureIsNegative()==false)
            {
                QValue pumpDuty = _qPropTE["PumpDuty"];
                double pumpDuty_MW = pumpDuty.ToDouble(UnitSvr.Power);

                QValue driverRating = _qPropTE["DriverRating"];
                double driverRating_MW = driverRating.ToDouble(UnitSvr.Power);

                double dutyPerDriver_MW = _qPropTE["DeratedPower"].ToDouble(UnitSvr.Power);
                double dutyPerPump = _qPropTE["DutyPerPump"].ToDouble();

                const double MW_LIMIT1 = 20;
                const double MW_LIMIT2 = 4;

                // Power per pump is the total duty times each pump's percentage. Example: 60 at 33
                // % gives 19.8, under the limit of 20.
                double powerPerPump_MW = pumpDuty_MW * (dutyPerPump / 100);

                if (powerPerPump_MW > MW_LIMIT1)
                {
                    string message = StaticRangeQValueValidator.CreateMessage(
                        "Duty per pump should be #limit# or less.", pumpDuty, UnitSvr.Power, MW_LIMIT1);
                    this.RaiseMessage(new QMessageEventArgs(QMessageType.Warning, message));
                }

                if (_qPropTE["DriverType"].ToInt() == (int)DriverTypes.GasTurbine)
                {
                    double powerPerDriver_MW = GetDutyPerDriver_MW();
                    // The largest onshore turbine is checked first, so a duty beyond every model
                    // raises only that warning and not the rating warning as well.
                    double largestDriverAvailable_MW = new TurbineMechanicalDriveData(DevelopmentLocation.Onshore).GetMaximumPower(UnitSvr.Power);

                    if (powerPerDriver_MW > largestDriverAvailable_MW)
                    {
                        this.RaiseMessage(new QMessageEventArgs(QMessageType.Warning,
                            "The required driver power has exceeded the rating of the largest driver."));
                    }

                    else if (powerPerDriver_MW > driverRating_MW)
                    {
                        string message = StaticRangeQValueValidator.CreateMessage(
                            "A driver rated to produce equal or higher power output than #limit# should be selected.",
                            driverRating, UnitSvr.Power, powerPerDriver_MW);

                        this.RaiseMessage(new QMessageEventArgs(QMessageType.Warning, message));
                    }
                }
                else // electric
                {
                    // Electric drives warn above 4 per pump, matching the inclusive threshold in
                    // SetDriverType.
                    if (powerPerPump_MW > MW_LIMIT2)
                    {
                        string message = StaticRangeQValueValidator.CreateMessage(
                            "For duty per pump >#limit# gas turbine option should be considered.", pumpDuty, UnitSvr.Power, MW_LIMIT2);
                        this.RaiseMessage(new QMessageEventArgs(QMessageType.Warning, message));
                    }
                }
            }
        }
        
        #endregion

        #region " HELPER METHODS "
        private double GetDutyPerDriver_MW()
        {
            // Gas turbines use the derated power and electric drives the raw duty, each split by
            // DutyPerPump. Example: a derated power of 25 at 50 % gives 12.5 per driver.
            bool isElectric = IsElectricDriver(_qPropTE["DriverType"]);
            double parallelPumps_percentage = _qPropTE["DutyPerPump"].ToDouble(UnitSvr.NONE);

            double dutyPerDriver_MW;
            if (isElectric)
            {
                dutyPerDriver_MW = _qPropTE["PumpDuty"].ToDouble(UnitSvr.Power) * parallelPumps_percentage / 100;
            }
            else
            {
                dutyPerDriver_MW = _qPropTE["DeratedPower"].ToDouble(UnitSvr.Power) * parallelPumps_percentage / 100;
            }
            return dutyPerDriver_MW;
        }

        private double GetDutyPerPump_MW()
        {
            // Unlike GetDutyPerDriver_MW, this always uses the raw pump duty, so pump size ignores
            // turbine derating.
            double parallelPumps_percentage = _qPropTE["DutyPerPump"].ToDouble(UnitSvr.NONE);
            double pumpDuty_MW = _qPropTE["PumpDuty"].ToDouble(UnitSvr.Power);
            double dutyPerPump_MW = pumpDuty_MW * parallelPumps_percentage / 100;
            return dutyPerPump_MW;
        }

        internal double GetPumpRatingForVFDSelection_MW()
        {
            const double REDUNDANT_FACTOR = 1.2;

            int operatingPumps = _qPropTE["NumberOfPumps"].ToInt();
            double totalPumpDuty_MW = _qPropTE["PumpDuty"].ToDouble(UnitSvr.Power);
            double dutyPerPump_percentage = _qPropTE["DutyPerPump"].ToDouble(UnitSvr.NONE);
            
            // The number of running pumps comes from NumberOfActiveTrains, given the per-pump
            // percentage and the pump count.
            int onlinePumps = NumberOfActiveTrains.Calculate(dutyPerPump_percentage, operatingPumps);

            double pumpRatingMW = totalPumpDuty_MW * (dutyPerPump_percentage  / 100) * onlinePumps;
            double redundantFactor = operatingPumps > 1 ? REDUNDANT_FACTOR : 1;
            // The rating is never below the total duty, and the 1.2 margin applies only with more
            // than one pump. Example: total 6 at 33 % with 3 running pumps gives 6 × 0.33 × 3 =
            // 5.94, so the result is max(7.13, 7.2) = 7.2.
            double result = Math.Max(pumpRatingMW * redundantFactor , totalPumpDuty_MW * redundantFactor);
            return result;
        }


        /// <summary>Determines if the driver is electric assuming valid driver type.</summary>
        /// <param name="qValDriverType">The driver type (must be valid).</param>
        /// <returns>True if it is an electric driver, otherwise false if it is a gas turbine driver.</returns>
        /// <exception cref="InvalidOperationException">Thrown if an unknown driver type is found (software error).</exception>
        public static bool IsElectricDriver(QValue qValDriverType)
        {
            bool isElectric;

            // The int is cast without a range check, so unknown values are caught only by the
            // default branch.
            DriverTypes driverType = (DriverTypes)qValDriverType.ToInt();
            switch (driverType)
            {
                case DriverTypes.Electric:
                case DriverTypes.ElectricVFD:
                    isElectric = true;
                    break;
                case DriverTypes.GasTurbine:
                    isElectric = false;
                    break;
                default:
                    throw new InvalidOperationException(String.Format("Invalid driver type : {0}", (int)driverType));
            }
            return isElectric;
        }

        #endregion

        private bool PressureIsNegative()
        {
            bool result = false;

            // Reads Pressure in UnitSvr.Pressure units, the same unit CalculateDeliveryPressure
            // parsed it in.
            double pressure = _qPropTE["Pressure"].ToDouble(UnitSvr.Pressure);
            if(pressure < 0)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Calculate area for offshore
        /// </summary>
        /// <seealso cref="IQTechnicalEngine.Calculate"/>
        private void CalculateArea()
        {
            QValue qDriverType = _qPropTE["DriverType"];
            double tmpDriverArea, area, tmpFineFilterArea, tmpVacuumDeaeratorArea, tmpSulphateRemovalArea, tmpVfdArea;
            int noOfPumps;

            // Area per driver: for electric drives, a lookup by per-pump duty in the oil transfer
            // pumping table; for gas turbines, the area of the selected turbine model. Either one
            // is multiplied by the pump count below.
            if (IsElectricDriver(qDriverType))
            {
                double parallelPumps_percentage = _qPropTE["DutyPerPump"].ToDouble(UnitSvr.NONE);
                double dutyPerPump_MW = _qPropTE["PumpDuty"].ToDouble(UnitSvr.Head) * parallelPumps_percentage / 100;
                tmpDriverArea = TechnicalGlobalDatabase.GetItemFromTable(DataItem.tblPROilTransferPump, dutyPerPump_MW, TabPROilTransferPumping.kW, UnitSvr.Head,
                                                     TabPROilTransferPumping.m2, UnitSvr.Area);
            }
            else
            {
                int turbineType = _qPropTE["DriverTurbineType"].ToInt();
                tmpDriverArea = Turbine.GetTurbineArea(turbineType, UnitSvr.Area);
            }

            // throughhput required to calculate area of Fine Filter and Vacuum Deaerator
            var throughput = _qPropTE["Capacity"].ToDouble(UnitSvr.Throughput);

            bool isUsingFineFilters = _qPropTE["FineFilters"].ToBoolean();
            tmpFineFilterArea = 0.0;

            if (isUsingFineFilters)
            {
                double A0 = TechnicalGlobalDatabase.GetItem(DataItem.WIfileFilterArea_A0, UnitSvr.NONE);
                double A1 = TechnicalGlobalDatabase.GetItem(DataItem.WIfileFilterArea_A1, UnitSvr.NONE);

                // Fine filter area is linear in throughput, A0 × throughput + A1, with both
                // coefficients taken from the global database.
                tmpFineFilterArea = A0 * throughput + A1;
            }

            bool isUsingVacuumDeaerator = _qPropTE["VacuumDeaerator"].ToBoolean();
            tmpVacuumDeaeratorArea = 0.0;

            if(isUsingVacuumDeaerator)
            {
                double D0 = TechnicalGlobalDatabase.GetItem(DataItem.WIvacuumDeaeratorArea_D0, UnitSvr.NONE);

                // Deaerator area is proportional to throughput, with no constant term.
                tmpVacuumDeaeratorArea = D0 * throughput;
            }

            bool isUsingSulphateRemoval = _qPropTE["SulphateRemoval"].ToBoolean();
            tmpSulphateRemovalArea = 0.0;

            if (isUsingSulphateRemoval)
            {
                // Sulphate removal area is 0.275 × throughput plus twice the membrane weight. It
                // reads SulphateRemovalWeight as stored, and in a full pass CalculateWeights only
                // sets that later.
                double weightForAreaCalcs = _qPropTE["SulphateRemovalWeight"].ToDouble(UnitSvr.OffshoreWeight) * 2;

                tmpSulphateRemovalArea = throughput * 0.275 + weightForAreaCalcs;
            }

            tmpVfdArea = 0;
            if(qDriverType.ToInt() == (int)DriverTypes.ElectricVFD)
            {
                // VFD area is looked up by the total pump duty, not by the rating used for the
                // controller weight.
                double pumpingPower = _qPropTE["PumpDuty"].ToDouble(UnitSvr.Power);
                if(_qPropTE["VFDCoolerType"].ToInt() == (int)VFDCoolerType.AirCooled)
                {
                    tmpVfdArea = TechnicalOnshoreDatabase.GetItemFromTable(DataItem.tblOnVFDTechAir, pumpingPower,
                        tblOnVfdTechAir.power, UnitSvr.Power, tblOnVfdTechAir.area, UnitSvr.Area);
                }
                else
                {
                    tmpVfdArea = TechnicalOnshoreDatabase.GetItemFromTable(DataItem.tblOnVFDTechWater, pumpingPower,
                        tblOnVfdTechWater.power, UnitSvr.Power, tblOnVfdTechWater.area, UnitSvr.Area);
                }
            }

            noOfPumps = _qPropTE["NumberOfPumps"].ToInt();
            // Only the driver area scales with the pump count; filters, deaerator, sulphate
            // removal and VFD each enter once.
            area = (tmpFineFilterArea + tmpVacuumDeaeratorArea
                    + tmpSulphateRemovalArea + tmpDriverArea * noOfPumps + tmpVfdArea);
            _qPropTE["Area"].Parse(area, UnitSvr.Area);
        }

        /// <summary>
        /// Calculation (active) part of object
        /// </summary>
        /// <seealso cref="IQTechnicalEngine.Calculate"/>
        void IQTechnicalEngine.Calculate()
        {
            // Every full calculation goes through LoadDefaults, which is also where a missing
            // adapter is supplied.
            LoadDefaults();
        }

        /// <summary>
        /// Retrieve properties for Display. See message in IQTechnicalEngine.Properties.
        /// </summary>
        /// <seealso cref="IQTechnicalEngine.Properties"/>
        QProperties IQTechnicalEngine.Properties
        {
            get { return this._qPropTE; }
            set { this._qPropTE = value; }
        }

        /// <summary>
        /// Recalculate selected properties when the Value property change
        /// </summary>
        /// <param name="ValueToRecalculate">Value that changed</param>
        /// <returns>List of Values that have been recalculated and should be refreshed</returns>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            // Names not listed below return null, meaning nothing needs refreshing.
            QValueList values = null;

            switch (ValueToRecalculate.Name)
            {
                case "Capacity":
                    values = CapacityChanged(); break;
                // Editing the pump count, duty share or driver type reruns SetDriverType and
                // CalculateNumberOfPumps first, so those values are recomputed from the pump duty.
                case "NumberOfPumps":
                case "DutyPerPump":
                case "DriverType":
                    values = NumberOfPumpsChanged(); break;
                case "Pressure":
                    values = PressureChanged(); break;
                case "PumpDuty":
                    values = PumpDutyChanged(); break;
                case "FineFilters":
                case "VacuumDeaerator":
                    values = FineFilterVacuumDeaeratorChanged(); break;
                case "SulphateRemoval":
                case "SulphateRemovalWeight":
                    values = SulphateRemovalChanged(); break;
                case "SulphateRemovalFilterOption":
                case "SulphateRemovalFilterWeight":
                    values = SulphateRemovalFilterOptionChanged(); break;
                case "VacuumDeaeratorWeight":
                case "FineFilterWeight":
                    values = FineFilterVacuumDeaeratorWeightsChanged(); break;
                case "DeratingFactor":
                    values = DeratingFactorChanged(); break;
                case "DeratedPower":
                    values = DeratedPowerChanged(); break;
                case "DriverTurbineType":
                    values = DriverTurbineTypeChanged(); break;
                case "PumpWeight":
                    values = PumpWeightChanged(); break;
                case "PumpDriverWeight":
                    values = PumpDriverWeightChanged(); break;
                case "VFDControllerWeight":
                    values = CalculateVFDControllerWeightChanged(); break;
            }
            return values;
        }

        private QValueList PumpWeightChanged()
        {
            CalculatePumpWeight();

            return new QValueList(_qPropTE["PumpWeight"]);
        }

        private QValueList PumpDriverWeightChanged()
        {
            // Both electric and turbine weights are recomputed, so the one that does not match the
            // drive type is cleared before the selection.
            CalculateElectricDriverWeight();
            CalculateTurbineWeight();
            CalculatePumpDriverWeight();
            return new QValueList(_qPropTE["PumpDriverWeight"]);
        }

        private QValueList CalculateVFDControllerWeightChanged()
        {
            // The cooler type must be set first because the controller table depends on it.
            CalculateVFDCoolerType();
            CalculateVFDControllerWeight();

            return new QValueList(_qPropTE["VFDControllerWeight"]);
        }

        private QValueList FineFilterVacuumDeaeratorChanged()
        {
            SetFiltersAndDearators();

            QValueList values = new QValueList(_qPropTE["FineFilterWeight"]);
            values.Append(_qPropTE["VacuumDeaeratorWeight"]);
            // Handlers chain into one another, so the returned list can hold the same value more
            // than once.
            values.Append(SulphateRemovalFilterOptionChanged());
            values.Append(FineFilterVacuumDeaeratorWeightsChanged());

            return values;
        }

        private QValueList SulphateRemovalChanged()
        {
            // CalculateSulphateRemoval sets SulphateRemoval to false, so afterwards the fine
            // filters follow capacity alone.
            CalculateSulphateRemoval();
            SetFiltersAndDearators();

            QValueList values = new QValueList(_qPropTE["SulphateRemoval"]);
            values.Append(_qPropTE["SulphateRemovalWeight"]);
            values.Append(_qPropTE["FineFilters"]);
            values.Append(SulphateRemovalFilterOptionChanged());
            // FineFilterVacuumDeaeratorChanged reruns the filter option and CalculateWeights, so
            // TotalWeight is refreshed as well.
            values.Append(FineFilterVacuumDeaeratorChanged());

            return values;
        }

        private QValueList SulphateRemovalFilterOptionChanged()
        {
            CalculateSulphateRemovalFilter();
            // The option must be set before its weight, because the weight reads it.
            CalculateSulphateRemovalFilterWeight();

            QValueList values = new QValueList(_qPropTE["SulphateRemovalFilterOption"]);
            values.Append(_qPropTE["SulphateRemovalFilterWeight"]);
            return values;
        }

        private QValueList FineFilterVacuumDeaeratorWeightsChanged()
        {
            // CalculateWeights also recomputes both sulphate removal weights and TotalWeight, but
            // only the two filter weights are returned.
            CalculateWeights();
            return new QValueList(
                _qPropTE["FineFilterWeight"], 
                _qPropTE["VacuumDeaeratorWeight"]);
        }

        private QValueList CapacityChanged()
        {
            // Capacity is recomputed from the adapter and the linked pipelines, so a directly
            // edited capacity is replaced.
            CalculateWaterInjPumpCapacity();
            CalculatePumpDuty();
            SetFiltersAndDearators();

            QValueList values = new QValueList(_qPropTE.Items("Capacity"));
            values.Append(_qPropTE.Items("FineFilters"));
            values.Append(_qPropTE.Items("VacuumDeaerator"));
            values.Append(PumpDutyChanged());
            values.Append(PumpWeightChanged());
            values.Append(PumpDriverWeightChanged());
            values.Append(SulphateRemovalChanged());
            values.Append(FineFilterVacuumDeaeratorWeightsChanged()); // not dependent on Sulphate removal but it doesn't need to be calculated twice
            return values;
        }

        private QValueList NumberOfPumpsChanged()
        {
            // Order follows the full pass: driver type, pump count, duty share, turbine, VFD
            // cooler and controller, then area.
            SetDriverType();
            CalculateNumberOfPumps();
            CalculateDutyPerPump();
            CalculateDriverTurbine();	// dependancy CalculateDutyPerPump
            CalculateVFDCoolerType();
            CalculateVFDControllerWeight();
            CalculateArea();

            QValueList values = new QValueList(_qPropTE.Items("NumberOfPumps"));
            values.Append(_qPropTE["DutyPerPump"]);
            values.Append(_qPropTE["DriverType"]);
            values.Append(_qPropTE["DriverTurbineType"]);
            values.Append(_qPropTE["DeratingFactor"]);
            values.Append(_qPropTE["DeratedPower"]);
            values.Append(_qPropTE["DriverRating"]);
            values.Append(_qPropTE["Elevation"]);
            values.Append(PumpWeightChanged());
            values.Append(PumpDriverWeightChanged());
            values.Append(CalculateVFDControllerWeightChanged());
            return values;
        }

        private QValueList PressureChanged()
        {
            // Pressure is reloaded from the adapter's manifold pressure before the duty is
            // recomputed from it.
            CalculateDeliveryPressure();
            QValueList values = new QValueList(_qPropTE.Items("Pressure"));
            values.Append(PumpDutyChanged());
            values.Append(PumpWeightChanged());
            values.Append(PumpDriverWeightChanged());
            return values;
        }

        private QValueList PumpDutyChanged()
        {
            CalculatePumpDuty();
            // A new duty can switch the drive between electric and gas turbine, so the driver type
            // is redone before the pump count.
            SetDriverType();
            QValueList values = new QValueList(_qPropTE.Items("PumpDuty"));
            values.Append(_qPropTE.Items("DriverType"));
            values.Append(NumberOfPumpsChanged());	// dependent on Driver Power & pump duty
            values.Append(PumpWeightChanged());
            values.Append(PumpDriverWeightChanged());
            return values;
        }

        private QValueList DeratingFactorChanged()
        {
            // CalculateDriverTurbine recomputes the derating factor from the adapter's temperature
            // and elevation, so an edited factor is replaced.
            CalculateDriverTurbine();

            QValueList values = new QValueList(_qPropTE["DeratingFactor"]);
            values.Append(DeratedPowerChanged());
            return values;
        }

        private QValueList DriverTurbineTypeChanged()
        {
            // CalculateDriverTurbine selects the turbine model again from the duty per driver, so
            // an edited type is replaced by the selected one.
            CalculateDriverTurbine();

            QValueList values = new QValueList(_qPropTE["DriverTurbineType"]);
            values.Append(_qPropTE["DriverRating"]);
            values.Append(PumpWeightChanged());
            values.Append(PumpDriverWeightChanged());
            return values;
        }

        private QValueList DeratedPowerChanged()
        {
            // Derated power is recomputed from pump duty and derating factor before the model and
            // rating are selected again.
            CalculateDriverTurbine();

            QValueList values = new QValueList(_qPropTE["DeratedPower"]);
            values.Append(_qPropTE["DriverTurbineType"]);
            values.Append(_qPropTE["DriverRating"]);
            values.Append(PumpWeightChanged());
            values.Append(PumpDriverWeightChanged());
            return values;
        }

        #region " EQUIPMENT GENERATORS "

        public EquipmentSystem GetEquipment()
        {
            // Returns null when nothing is fitted, because the generator only builds a system once
            // at least one item exists.
            return EquipmentList.GenerateSystem(this);
        }

        private static class EquipmentList
        {
            public static EquipmentSystem GenerateSystem(ProductionFacilityWaterInjection waterInjection)
            {
                var system = new EquipmentSubSystem("Water injection");
                // Reads the facility through its IQTechnicalEngine properties, so the list
                // reflects the last stored results.
                QProperties propertyList = ((IQTechnicalEngine)waterInjection).Properties;

                if (propertyList["FineFilters"].ToBoolean())
                {
                    EquipmentItem item = system.CreateEquipmentItem();

                    item.AddData(EquipmentListColumn.Description, "Fine filter");
                    item.AddData(EquipmentListColumn.ItemCount, propertyList["FineFilterWeightCount"]);
                    // Each unit is listed with an equal share, 100 divided by the count: 2 units
                    // give 50 % each.
                    item.AddData(EquipmentListColumn.CapacityPerItem_pct, 100.0 / propertyList["FineFilterWeightCount"].ToInt());
                    item.AddData(EquipmentListColumn.DryWeight, propertyList["FineFilterWeight"]);
                }

                if (propertyList["VacuumDeaerator"].ToBoolean())
                {
                    EquipmentItem item = system.CreateEquipmentItem();

                    item.AddData(EquipmentListColumn.Description, "Vacuum deaerator");
                    item.AddData(EquipmentListColumn.ItemCount, propertyList["VacuumDeaeratorWeightCount"]);
                    item.AddData(EquipmentListColumn.CapacityPerItem_pct, 100.0 / propertyList["VacuumDeaeratorWeightCount"].ToInt());
                    item.AddData(EquipmentListColumn.DryWeight, propertyList["VacuumDeaeratorWeight"]);

                    // Every vacuum deaerator comes with two vacuum pumps, each listed at 100 %.
                    item = system.CreateEquipmentItem();
                    item.AddData(EquipmentListColumn.Description, "Vacuum pump");
                    item.AddData(EquipmentListColumn.ItemCount, 2);
                    item.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);
                }

                if(propertyList["SulphateRemoval"].ToBoolean())
                {
                    const double outputRecoveryRatio = 0.75;

                    double flow = propertyList["Capacity"].ToDouble(UnitSvr.Throughput);
                    // Input flow is the capacity, in its own display unit, divided by the 0.75
                    // recovery ratio: 300 becomes 400.
                    double inputFlowrate = propertyList["Capacity"].ToDouble(propertyList["Capacity"].QUnit.ID) / outputRecoveryRatio;

                    // Filter and membrane items are listed only when their weights are positive.
                    if (propertyList["SulphateRemovalFilterWeight"].ToDouble(UnitSvr.OffshoreWeight) > 0)
                    {
                        var filterType = (SulphateRemovalFiltrationOptions)propertyList["SulphateRemovalFilterOption"].ToInt();
                        switch(filterType)
                        {
                            case SulphateRemovalFiltrationOptions.UltraFiltration:
                                {
                                    EquipmentItem item = system.CreateEquipmentItem();

                                    item.AddData(EquipmentListColumn.Description, "Ultrafiltration system");
                                    // One ultrafiltration unit per 250 of throughput, rounded up:
                                    // 600 gives 3 units at 33.3 % each.
                                    int number = Maths.RoundUp(flow / 250); // 9500 bbl/d for 2x 237.5 + 1 spare
                                    double duty = 0;
                                    if (number > 0)
                                        duty = 100.0 / number;
                                    item.AddData(EquipmentListColumn.ItemCount, number);
                                    item.AddData(EquipmentListColumn.CapacityPerItem_pct, duty);
                                    item.AddData(EquipmentListColumn.Capacity, inputFlowrate);
                                    item.AddData(EquipmentListColumn.CapacityUnit, propertyList["Capacity"].QUnit.Abbr);
                                    item.AddData(EquipmentListColumn.DryWeight, propertyList["SulphateRemovalFilterWeight"]);

                                    item = system.CreateEquipmentItem();
                                    item.AddData(EquipmentListColumn.Description, "Ultrafiltration CIP package");
                                    item.AddData(EquipmentListColumn.ItemCount, 1);
                                    item.AddData(EquipmentListColumn.CapacityPerItem_pct, 100.0);
                                }
                            break;
                            case SulphateRemovalFiltrationOptions.MediaFilters:
                                {
                                    EquipmentItem item = system.CreateEquipmentItem();

                                    item.AddData(EquipmentListColumn.Description, "Media filters");
                                    // Media filters are sized at one per 45 of throughput: 600
                                    // gives 14 units at about 7.1 % each.
                                    int number = Maths.RoundUp(flow / 45);
                                    double duty = 0;
                                    if (number > 0)
                                        duty = 100.0 / number;
                                    item.AddData(EquipmentListColumn.ItemCount, number);
                                    item.AddData(EquipmentListColumn.CapacityPerItem_pct, duty);
                                    item.AddData(EquipmentListColumn.Capacity, inputFlowrate);
                                    item.AddData(EquipmentListColumn.CapacityUnit, propertyList["Capacity"].QUnit.Abbr);
                                    item.AddData(EquipmentListColumn.DryWeight, propertyList["SulphateRemovalFilterWeight"]);
                                }
                            break;
                        }
                    }

                    if (propertyList["SulphateRemovalWeight"].ToDouble(UnitSvr.OffshoreWeight) > 0)
                    {
                        EquipmentItem item = system.CreateEquipmentItem();

                        item.AddData(EquipmentListColumn.Description, "Sulphate removal membrane");
                        int number = Maths.RoundUp(flow / 250); // 9500 bbl/d for 2x 237.5 + 1 spare
                        double duty = 0;
                        if (number > 0)
                            duty = 100.0 / number;
                        item.AddData(EquipmentListColumn.ItemCount, number);
                        item.AddData(EquipmentListColumn.CapacityPerItem_pct, duty);
                        item.AddData(EquipmentListColumn.Capacity, inputFlowrate);
                        item.AddData(EquipmentListColumn.CapacityUnit, propertyList["Capacity"].QUnit.Abbr);
                        item.AddData(EquipmentListColumn.Power, propertyList["SulphateRemovalElectLoad"]);
                        item.AddData(EquipmentListColumn.DryWeight, propertyList["SulphateRemovalWeight"]);

                        item = system.CreateEquipmentItem();
                        item.AddData(EquipmentListColumn.Description, "Membrane feed pumps");
                        // Feed pumps add one spare to the membrane count: 600 gives 3 + 1 = 4
                        // pumps, listed at 25 % each.
                        number = Maths.RoundUp(flow / 250) + 1; // 9500 bbl/d for 2x 237.5 + 1 spare
                        duty = 100.0;
                        if (number > 1)
                            duty = 100.0 / number;
                        item.AddData(EquipmentListColumn.ItemCount, number);
                        item.AddData(EquipmentListColumn.CapacityPerItem_pct, duty);
                        item.AddData(EquipmentListColumn.Capacity, inputFlowrate);
                        item.AddData(EquipmentListColumn.CapacityUnit, propertyList["Capacity"].QUnit.Abbr);

                        item = system.CreateEquipmentItem();
                        item.AddData(EquipmentListColumn.Description, "Membrane CIP package");
                        item.AddData(EquipmentListColumn.ItemCount, 1);
                        item.AddData(EquipmentListColumn.CapacityPerItem_pct, 100.0);
                    }
                }

                // The pump item is listed only when there is at least one pump.
                if (propertyList["NumberOfPumps"].ToInt() > 0)
                {
                    EquipmentItem item = system.CreateEquipmentItem();

                    item.AddData(EquipmentListColumn.Description, "Water injection pump");
                    item.AddData(EquipmentListColumn.ItemCount, propertyList["NumberOfPumps"]);
                    item.AddData(EquipmentListColumn.CapacityPerItem_pct, propertyList["DutyPerPump"]);
                    item.AddCapacityData(propertyList["Capacity"]);
                    item.AddData(EquipmentListColumn.Power, propertyList["PumpDuty"]);
                    item.AddData(EquipmentListColumn.PressureOperating, propertyList["Pressure"]);
                    // The dry weight combines the pump and driver weights, plus the controller
                    // weight for VFD drives. IsLocked is cleared on the cloned value before the
                    // additions.
                    QValue weight = (QValue)propertyList["PumpWeight"].Clone();
                    weight.IsLocked = false;
                    weight += propertyList["PumpDriverWeight"];

                    if(!propertyList["VFDControllerWeight"].IsNull)
                    {
                        weight += propertyList["VFDControllerWeight"];
                    }

                    item.AddData(EquipmentListColumn.DryWeight, weight);
                    string driverType = propertyList["DriverType"].ToString();
                    // For gas turbines, the remark adds the selected turbine model after the
                    // driver type.
                    if (propertyList["DriverType"].ToInt() == (int)DriverTypes.GasTurbine)
                    {
                        driverType += ": " + propertyList["DriverTurbineType"].ToString();
                    }
                    item.AddData(EquipmentListColumn.Remarks, driverType);
                }

                EquipmentSystem result = null;
                if (system.EquipmentItems.Length > 0)
                {
                    result = new EquipmentSystem("Water injection");
                    result.AddEquipmentSubSystem(system);
                }
                return result;
            }
        }

        #endregion

        int IGasTurbineCount.GasTurbineCount
        {
            get 
            {
                int numberOfDrivers = 0;
                // Only gas turbine drives are counted, and electric drives give 0. The number
                // running comes from CountOnlineMachines, using the per-pump percentage.
                if (_qPropTE["DriverType"].ToInt() == (int)DriverTypes.GasTurbine)
                {
                    numberOfDrivers = CountOnlineMachines.Calculate(_qPropTE["DutyPerPump"].ToDouble(UnitSvr.NONE));
                }
                return numberOfDrivers;
            }
        }

        /// <summary>
        /// Values are stored as ints in DriverType, so the numbers must not change; ElectricVFD is
        /// 2, after GasTurbine.
        /// </summary>
        public enum DriverTypes
        {
            Electric = 0,
            GasTurbine = 1,
            ElectricVFD = 2,
        }

        /// <summary>
        /// Names of the properties of the water injection facility.
        /// </summary>
        public static class PropertyName
        {
            /// <summary>
            /// These values must match the string keys used with _qPropTE throughout this class;
            /// the static constructor passes this class in when it loads the property definitions.
            /// </summary>
            public const string Capacity = "Capacity";
            public const string Pressure = "Pressure";
            public const string PressurePumping = "PressurePumping";
            public const string PumpDuty = "PumpDuty";
            public const string NumberOfPumps = "NumberOfPumps";
            public const string DutyPerPump = "DutyPerPump";
            public const string DriverType = "DriverType";
            public const string DriverRating = "DriverRating";
            public const string DriverTurbineType = "DriverTurbineType";
            public const string DeratingFactor = "DeratingFactor";
            public const string DeratingBasedOn = "DeratingBasedOn";
            public const string Elevation = "Elevation";
            public const string DeratedPower = "DeratedPower";
            public const string FineFilters = "FineFilters";
            public const string FineFilterWeight = "FineFilterWeight";
            public const string FineFilterWeightCount = "FineFilterWeightCount";
            public const string VacuumDeaerator = "VacuumDeaerator";
            public const string VacuumDeaeratorWeight = "VacuumDeaeratorWeight";
            public const string VacuumDeaeratorWeightCount = "VacuumDeaeratorWeightCount";
            public const string SulphateRemoval = "SulphateRemoval";
            public const string SulphateRemovalWeight = "SulphateRemovalWeight";
            public const string SulphateRemovalElectLoad = "SulphateRemovalElectLoad";
            public const string SulphateRemovalFilterOption = "SulphateRemovalFilterOption";
            public const string SulphateRemovalFilterWeight = "SulphateRemovalFilterWeight";
            public const string PumpElectricWeight = "PumpElectricWeight";
            public const string PumpTurbineWeight = "PumpTurbineWeight";
            public const string PumpWeight = "PumpWeight";
            public const string VFDControllerWeight = "VFDControllerWeight";
            public const string VFDCoolerType = "VFDCoolerType";
            public const string PumpDriverWeight = "PumpDriverWeight";
            public const string TotalWeight = "TotalWeight";
            public const string Area = "Area";
        }
    }
}
