/*
 * Sizes a topside water-injection package. Capacity and delivery pressure come from the adapter.
 * From them the class derives pump duty, driver type, pump count, turbine selection, equipment
 * weights and a total weight, all held as QValues in the shared _qPropTE property set. Each
 * Calculate method writes its own property, then calls the methods for dependent properties and
 * appends their results to a QValueList, so the returned list gathers every value touched.
 * IQTechnicalEngine.Calculate starts the cascade from capacity and pressure, and Recalculate
 * restarts it from whichever property changed. Because each step reads values written earlier, the
 * order of calls inside the cascade matters.
 */
using System;
using System.Collections.Specialized;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Core.Technical.Calculations;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component {
	public class TopsideWaterInjection : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable, IEquipmentSystem, IGasTurbineCount {
		/// <summary>
		/// Type-wide property definitions, built once by the static constructor and shared by every
		/// instance.
		/// </summary>
		private static QProperties _PropertyListForType;
		private ITopsideWaterInjectionAdapter _Adapter;
		/// <summary>
		/// Offshore mechanical-drive turbine data used for model selection, rated power, weight,
		/// cost and maximum power.
		/// </summary>
		private TurbineMechanicalDriveData Turbine { get; } = new TurbineMechanicalDriveData(DevelopmentLocation.Offshore);

		static TopsideWaterInjection() {
			// Runs once per type, before any instance is built, so InitPropertiesInstance always
			// finds the list filled.
			_PropertyListForType = GetPropertiesFromResource("RalnoTo.Questor.Domain.Component.SubComponents.WaterInjection.QProperties.xml", typeof(PropertyName));
		}

		private void InitPropertiesInstance() {
			// Both calls act on the static list, so they repeat for each new instance.
			Turbine.InitTurbineProperty(_PropertyListForType["DriverTurbineType"]);
			RefreshUnitCategoriesForProperties(_PropertyListForType, null);
		}

		public TopsideWaterInjection(string displayName)
			: base(displayName) {
			// The public constructor leaves _Adapter unset; only the internal constructor supplies
			// one for the adapter-driven calculations.
			Init();
		}

		internal TopsideWaterInjection(string displayName, ITopsideWaterInjectionAdapter adapter)
			: base(displayName, adapter) {
			_Adapter = adapter;
			Init();
		}

		private void Init() {
			InitPropertiesInstance();
			// Validation of NumberOfPumps is tied to the Capacity QValue of this instance, so the
			// validator can check pump count against current capacity.
			_qPropTE[PropertyName.NumberOfPumps].Validator = new InjectionPumpThroughputQValueValidator(_qPropTE[PropertyName.Capacity]);
		}

		/// <summary>
		/// ListDictionary keeps insertion order, so the order here is the order a caller
		/// enumerating the options sees.
		/// </summary>
		public ListDictionary UIDriverTypes() {
			return new ListDictionary { { DriverTypes.Electric, "Electric driver" }, { DriverTypes.ElectricVFD, "Electric + VFD" }, { DriverTypes.GasTurbine, "Gas turbine" } };
		}

		public ListDictionary UISulphateRemovalFiltrationOptions() {
			return new ListDictionary
					  {
						  { SulphateRemovalFiltrationOptions.UltraFiltration, "Ultrafiltration" }, 
                          { SulphateRemovalFiltrationOptions.MediaFilters, "Media filters" }
					  };
		}

		public SulphateRemovalFiltrationOptions SulphateRemovalFiltrationOption {
			get {
				// The option is stored as an int in the property set and cast back to the enum
				// here.
				return (SulphateRemovalFiltrationOptions)_qPropTE[PropertyName.SulphateRemovalFilterOption].ToInt();
			}
		}

		public int NumberOfPumps {
			get {
				return _qPropTE[PropertyName.NumberOfPumps].ToInt();
			}
		}

		public double DesignDutyPerPump {
			get {
				// A percentage, for example 33 for three pumps, not a fraction.
				return _qPropTE[PropertyName.DesignDutyPerPump].ToDouble(QUnitID.Dimensionless_Dimensionless);
			}
		}

		public double PumpDuty_MW {
			get {
				return _qPropTE[PropertyName.PumpDuty].ToDouble(QUnitID.Mechanical_power_Megawatts);
			}
		}

		public double VfdControllerWeight_Te {
			get {
				return _qPropTE[PropertyName.VFDControllerWeight].ToDouble(QUnitID.Mass_Tonnes);
			}
		}

		public double SulphateRemovalPowerRequirements_MW()
		{
			// Zero is returned whenever sulphate removal is switched off.
			double sulphateRemovalPowerRequirements_MW = 0;
			if (_qPropTE[PropertyName.SulphateRemoval].ToBoolean())
			{
				// Dividing by 0.75 turns injected capacity into membrane feed flow; the equipment
				// builder uses the same 0.75 as the recovery factor for its design flow.
				var capacity_bpd = _qPropTE[PropertyName.Capacity].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day) / 0.75;
				// Example: 30,000 bbl/d gives 40,000 bbl/d of feed, then 0.008 × 40,000 = 320 kW,
				// returned as 0.32 MW.
				sulphateRemovalPowerRequirements_MW = 0.008*capacity_bpd/1000; // convert kW to MW
			}
			return sulphateRemovalPowerRequirements_MW;
		}

		public double GetTurbineUnitRate(QUnitID resultUnit) {
			// Only gas-turbine drivers have a turbine rate; every other driver type returns 0.
			if (_qPropTE[PropertyName.DriverType].ToInt() == (int)DriverTypes.GasTurbine) {
				double unitRate = 0;
				// Both weights are read in resultUnit, the same unit passed to the rate lookup
				// below, so weights and rate stay consistent.
				double driverWeight = _qPropTE[PropertyName.PumpDriverWeight].ToDouble(resultUnit);
				double topWeight = _qPropTE[PropertyName.PumpWeight].ToDouble(resultUnit);
				int driverTurbineType = _qPropTE[PropertyName.DriverTurbineType].ToInt();

				double turbineCost;
				// With no driver weight there is no turbine to price, so only the pump's
				// weight-based cost remains.
				if (driverWeight <= 0) {
					turbineCost = 0;
				}
				else {
					turbineCost = Turbine.GetTurbineCost(driverTurbineType);
				}
				var driverCount = _qPropTE[PropertyName.NumberOfPumps].ToInt();
				var topRate = CostDatabase.GetItem(DataItem.TOPTURBINERATES, resultUnit);
				// The turbine cost is counted once per pump, while the rate-based part scales with
				// pump weight. Example: cost 2.0 per turbine, 3 pumps, pump weight 60 and rate
				// 0.05 give 6.0 + 3.0 = 9.0.
				double mdTurbineCostPerMachine = turbineCost * driverCount + topWeight * topRate;
				double mdTurbineWeight = topWeight + driverWeight;

				// Continuing the example with driver weight 90, 9.0 / 150 = 0.06. A total weight
				// that is zero or less leaves the rate at 0 instead of dividing by zero.
				if (mdTurbineWeight > 0)
						unitRate = mdTurbineCostPerMachine / mdTurbineWeight;

				return unitRate;
			}
			return 0;
		}

		public static bool IsElectricDriver(QValue qValDriverType) {
			// Electric and ElectricVFD count as electric. GasTurbine, and any int outside the
			// enum, do not.
			switch ((DriverTypes)qValDriverType.ToInt()) {
				case DriverTypes.Electric:
				case DriverTypes.ElectricVFD:
					return true;
				case DriverTypes.GasTurbine:
					return false;
				default:
					return false;
			}
		}

		private void LoadDefaults() {
			CalculateDefaults();
		}

		private double GetDutyPerDriver_MW() {
			// Electric drivers are sized on raw pump duty, turbines on derated power. Example:
			// DeratedPower 12 MW with 33% design duty gives 3.96 MW per driver.
			bool isElectricDriver = IsElectricDriver(_qPropTE[PropertyName.DriverType]);
			var designDuty = _qPropTE[PropertyName.DesignDutyPerPump].ToDouble(QUnitID.Dimensionless_Dimensionless);
			double dutyPerDriver;
			if (isElectricDriver) {
				dutyPerDriver = _qPropTE[PropertyName.PumpDuty].ToDouble(QUnitID.Mechanical_power_Megawatts) * designDuty / 100.0;
			}
			else {
				dutyPerDriver = _qPropTE[PropertyName.DeratedPower].ToDouble(QUnitID.Mechanical_power_Megawatts) * designDuty / 100.0;
			}
			return dutyPerDriver;
		}
		
		internal double GetDutyPerPump_MW() {
			// Always based on PumpDuty, whatever the driver type, so pump sizing ignores turbine
			// derating.
			return PumpDuty_MW*DesignDutyPerPump/100.0;
		}

		private void CalculateDefaults() {
			// The capacity cascade runs first and computes pump duty with whatever
			// DeliveryPressure held before. The pressure cascade then recomputes pump duty and
			// everything downstream with the adapter's pressure.
			CalculateCapacity();
			CalculateDeliveryPressure();
		}

		private QValueList CalculateCapacity() {
			var qValCapacity = _qPropTE[PropertyName.Capacity];
			// The adapter must be present here; the capacity is taken from it in bbl/d.
			var capacity_bbld = _Adapter.WaterInjectionPumpCapacity_bbld;
			qValCapacity.Parse(capacity_bbld, QUnitID.Liquid_volume_flow_Barrels_per_day);

			var qValueList = new QValueList(qValCapacity);
			// Deaerator, sulphate removal, fine filters, then pump duty. Sulphate removal also
			// recomputes fine filters itself, so they are evaluated twice in one pass.
			qValueList.Append(CalculateVacuumDeaerator());
			qValueList.Append(CalculateSulphateRemoval());
			qValueList.Append(CalculateFineFilters());
			qValueList.Append(CalculatePumpDuty());
			return qValueList;
		}

		private QValueList CalculateDeliveryPressure() {
			var qValDeliveryPressure = _qPropTE[PropertyName.DeliveryPressure];
			var deliveryPressure = _Adapter.DeliveryPressureBara;
			qValDeliveryPressure.Parse(deliveryPressure, QUnitID.Pressure_Bars_absolute);
			var qValueList = new QValueList(qValDeliveryPressure);
			qValueList.Append(CalculatePumpDuty());
			return qValueList;
		}

		private QValueList CalculatePumpDuty() {
			var qValPumpDuty = _qPropTE[PropertyName.PumpDuty];
			// This local holds the delivery pressure in kN/m², read in the unit the duty formula
			// expects.
			var density = _qPropTE[PropertyName.DeliveryPressure].ToDouble(QUnitID.Pressure_Kilonewtons_per_square_metre);
			var capacity = _qPropTE[PropertyName.Capacity].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
			var fluidPressureFactor = TechnicalDatabase.GetItem(DataItem.MSRPFLUIDPRESSUREFACTOR, QUnitID.Dimensionless_Dimensionless);
			// Duty grows linearly with both flow (m³/d) and pressure (kN/m²). The database factor
			// and the 1,000,000 divisor bring the product into MW.
			var pumpDuty = capacity * density / fluidPressureFactor / 1000000;
			qValPumpDuty.Parse(pumpDuty, QUnitID.Mechanical_power_Megawatts);

			var qValueList = new QValueList(qValPumpDuty);
			// Driver type depends on duty, so it is recomputed immediately, and from there pump
			// count, design duty and weights follow.
			qValueList.Append(CalculateDriverType());
			return qValueList;
		}

		internal double CalculateVfdPumpRating_MW() {
			// A margin of 1.2 applies only when there is more than one pump.
			var fudgeFactor = NumberOfPumps > 1 ? 1.2 : 1;
            var powerPerPump_MW = PumpDuty_MW * (DesignDutyPerPump / 100.0);

            // The second term keeps the rating from falling below total duty times the margin.
            // Example: 6 MW with 3 pumps can never give less than 7.2 MW.
            return Math.Max(NumberOfActiveTrains.Calculate(DesignDutyPerPump, NumberOfPumps) * powerPerPump_MW * fudgeFactor, PumpDuty_MW * fudgeFactor);
		}

		private QValueList CalculateDriverType() {
			var qValDriverType = _qPropTE[PropertyName.DriverType];
			var pumpDuty = _qPropTE[PropertyName.PumpDuty].ToDouble(QUnitID.Mechanical_power_Megawatts);
			// Above 4 MW of total duty a gas turbine is chosen, unless the adapter reports
			// electric power.
			var pumpDutyMaxElectric = 4d;
			var capacity = _qPropTE[PropertyName.Capacity].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
			var deliveryPressure = _qPropTE[PropertyName.DeliveryPressure].ToDouble(QUnitID.Pressure_Bars_absolute);
			// Without a positive capacity, pressure and duty there is nothing to drive, so the
			// driver type is cleared. That clears pump count and design duty further down the
			// cascade.
			if (capacity <= 0 || deliveryPressure <= 0 || pumpDuty <= 0) {
				qValDriverType.ResetToNull();
			}
			else if (_Adapter.HasElectricPowered) {
				qValDriverType.Parse((int)DriverTypes.Electric);
			}
			else if (pumpDuty > pumpDutyMaxElectric) {
				qValDriverType.Parse((int)DriverTypes.GasTurbine);
			}
			else {
				qValDriverType.Parse((int)DriverTypes.Electric);
			}
			var qValueList = new QValueList(qValDriverType);
			qValueList.Append(CalculateNumberOfPumps());
			return qValueList;
		}

		private QValueList CalculateDriverTurbine() {
			var pumpDuty = _qPropTE[PropertyName.PumpDuty].ToDouble(QUnitID.Mechanical_power_Megawatts);

			// The ambient temperature is recorded for every driver type, but derating is applied
			// only to gas turbines.
			var deratingAmbientTemperature = _Adapter.MaxAmbientAirTemperatureC;
			_qPropTE[PropertyName.DeratingBasedOn].Parse(deratingAmbientTemperature, QUnitID.Temperature_Degrees_Centigrade);
			if (_qPropTE[PropertyName.DriverType].ToInt() == (int)DriverTypes.GasTurbine) {

				var deratingFactor = TurbineDerating.Calculate(deratingAmbientTemperature);
				_qPropTE[PropertyName.DeratingFactor].Parse(deratingFactor);
				// The factor is read back from the property, so the stored value is what the
				// division uses.
				deratingFactor = _qPropTE[PropertyName.DeratingFactor].ToDouble();
				// A factor of zero or less falls back to 1, leaving duty underated instead of
				// dividing by zero.
				if (deratingFactor <= 0) deratingFactor = 1;
				// Example: 10 MW duty with a factor of 0.8 needs 12.5 MW of derated power.
				var deratedPower = pumpDuty / deratingFactor;
				_qPropTE[PropertyName.DeratedPower].Parse(deratedPower, QUnitID.Mechanical_power_Megawatts);
				// Uses DesignDutyPerPump, so this must run after CalculateDesignDutyPerPump has
				// set it, which is how the cascade calls it.
				var dutyPerDriver_MW = GetDutyPerDriver_MW();

				var modelType = Turbine.SelectModel(dutyPerDriver_MW, QUnitID.Mechanical_power_Megawatts);
				_qPropTE[PropertyName.DriverTurbineType].Parse(modelType);
				// The model is read back from the property, and the rating is looked up for that
				// stored value.
				modelType = _qPropTE[PropertyName.DriverTurbineType].ToInt();
				var driverRating = Turbine.GetPower(modelType, QUnitID.Mechanical_power_Megawatts);
				_qPropTE[PropertyName.DriverRating].Parse(driverRating, QUnitID.Mechanical_power_Megawatts);
			}
			else {
				// Non-turbine drivers have no turbine data, so all four turbine properties are
				// cleared together.
				_qPropTE[PropertyName.DriverTurbineType].ResetToNull();
				_qPropTE[PropertyName.DriverRating].ResetToNull();
				_qPropTE[PropertyName.DeratingFactor].ResetToNull();
				_qPropTE[PropertyName.DeratedPower].ResetToNull();
			}

			var qValueList = new QValueList(new[] {
					_qPropTE[PropertyName.DriverTurbineType],
					_qPropTE[PropertyName.DriverRating],
					_qPropTE[PropertyName.DeratingFactor],
					_qPropTE[PropertyName.DeratedPower]
				});
			// Driver weights come first because each ends by refreshing PumpDriverWeight. That
			// value, along with pump weight, feeds the total.
			qValueList.Append(CalculateElectricDriverWeight());
			qValueList.Append(CalculateTurbineWeight());
			qValueList.Append(CalculatePumpWeight());
			qValueList.Append(CalculateTotalWeight());
			return qValueList;
		}

		private QValueList CalculateNumberOfPumps() {
			var qValNumberOfPumps = _qPropTE[PropertyName.NumberOfPumps];
			var qValDriverType = _qPropTE[PropertyName.DriverType];
			if (qValDriverType.IsNull) {
				qValNumberOfPumps.ResetToNull();
			}
			else {
				double pumps;
				// Electric drivers are limited to about 4 MW each, turbines to 25 MW.
				if (IsElectricDriver(qValDriverType)) {
					pumps = 4;
				}
				else {
					pumps = 25;
				}
				// The count is rounded up. Example: 9 MW electric gives 9 / 4 = 2.25, so 3 pumps;
				// 30 MW on turbines gives 2.
				var numberOfPumps = Maths.RoundUp(_qPropTE[PropertyName.PumpDuty].ToDouble(QUnitID.Mechanical_power_Megawatts) / pumps);
				qValNumberOfPumps.Parse(numberOfPumps);
			}
			var qValueList = new QValueList(qValNumberOfPumps);
			qValueList.Append(CalculateDesignDutyPerPump());
			return qValueList;
		}

		private QValueList CalculateDesignDutyPerPump() {
			var qValDesignDutyPerPump = _qPropTE[PropertyName.DesignDutyPerPump];
			if (_qPropTE[PropertyName.NumberOfPumps].IsNull) {
				qValDesignDutyPerPump.ResetToNull();
			}
			else {
				var numberOfPumps = _qPropTE[PropertyName.NumberOfPumps].ToInt();
				// 100 is kept when the pump count is below 1.
				var designDuty = 100;
				if (numberOfPumps >= 1) {
					// The percentage is truncated to an int. Example: 3 pumps give 33 and 6 pumps
					// give 16, so the shares can sum to less than 100.
					designDuty = (int) ((1.0/ numberOfPumps)*100.0);
				}
				qValDesignDutyPerPump.Parse(designDuty, QUnitID.Dimensionless_Dimensionless);
				// Runs before CalculateDriverTurbine below, so the DriverRating it compares
				// against is the one left from the previous pass.
				CheckPowerPerPump();
			}
			var qValueList = new QValueList(qValDesignDutyPerPump);
			// Turbine selection, capacity text, VFD cooler and VFD weight all read the design duty
			// just set. The cooler type must precede the VFD weight, which reads it.
			qValueList.Append(CalculateDriverTurbine());
			qValueList.Append(CalculatePumpXCapPerPump());
			qValueList.Append(CalculateVFDCoolerType());
			qValueList.Append(CalculateVFDControllerWeight());
			qValueList.Append(CalculateTotalWeight());
			return qValueList;
		}

		private QValueList CalculatePumpXCapPerPump() {
			var qValPumpXCapPerPump = _qPropTE[PropertyName.PumpXCapPerPump];
			var numberOfPumps = _qPropTE[PropertyName.NumberOfPumps].ToInt();
			var designDutyPerPump = _qPropTE[PropertyName.DesignDutyPerPump].ToInt();
			// Builds display text such as "3 x 33%".
			qValPumpXCapPerPump.Parse(numberOfPumps + " x " + designDutyPerPump + "%");
			return new QValueList(qValPumpXCapPerPump);
		}

		private QValueList CalculateFineFilters() {
			var qValFineFilters = _qPropTE[PropertyName.FineFilters];
			// Sulphate removal replaces fine filters. Without it, filters are needed whenever
			// there is positive capacity.
			if (_qPropTE[PropertyName.SulphateRemoval].ToBoolean()) {
				qValFineFilters.Parse(false);
			}
			else if (_qPropTE[PropertyName.Capacity].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day) > 0) {
				qValFineFilters.Parse(true);
			}
			else {
				qValFineFilters.Parse(false);
			}
			var qValueList = new QValueList(qValFineFilters);
			qValueList.Append(CalculateFineFilterWeight());
			return qValueList;
		}

		private QValueList CalculateFineFilterWeight() {
			var qValWeight = _qPropTE[PropertyName.FineFilterWeight];
			var qValEquipmentCount = _qPropTE[PropertyName.FineFilterWeightCount];
			if (_qPropTE[PropertyName.FineFilters].ToBoolean()) {
				var capacity = _qPropTE[PropertyName.Capacity].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
				// The count property is handed to the skid lookup; the equipment list later
				// reports that property as the number of fine-filter items.
				var weight = WeightLookupCalculations.SkidWeightCalculation<tblWIFineFilterWeights>(TechnicalGlobalDatabase, DataItem.SKIDTYPEP2MWF,
				                                                                                   capacity, tblWIFineFilterWeights.CAPACITY, QUnitID.Liquid_volume_flow_Cubic_metres_per_day, tblWIFineFilterWeights.WEIGHT, QUnitID.Mass_Tonnes,
				                                                                                   qValEquipmentCount);
                qValWeight.Parse(weight,QUnitID.Mass_Tonnes);
			}
			else {
				// Only the weight is cleared; the count property keeps its last value.
				qValWeight.ResetToNull();
			}
			var qValueList = new QValueList(new[] {
					qValWeight, 
					qValEquipmentCount
				});
			qValueList.Append(CalculateTotalWeight());
			return qValueList;
		}

		private QValueList CalculateVacuumDeaerator() {
			var qValVacuumDeaerator = _qPropTE[PropertyName.VacuumDeaerator];
			// Any positive capacity needs a deaerator.
			if (_qPropTE[PropertyName.Capacity].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day) > 0) {
				qValVacuumDeaerator.Parse(true);
			}
			else {
				qValVacuumDeaerator.Parse(false);
			}
			var qValueList = new QValueList(qValVacuumDeaerator);
			qValueList.Append(CalculateVacuumDeaeratorWeight());
			return qValueList;
		}

		private QValueList CalculateVacuumDeaeratorWeight() {
			var qValWeight = _qPropTE[PropertyName.VacuumDeaeratorWeight];
			var qValEquipmentCount = _qPropTE[PropertyName.VacuumDeaeratorWeightCount];
			double weight = 0;
			if (_qPropTE[PropertyName.VacuumDeaerator].ToBoolean()) {
				var capacity = _qPropTE[PropertyName.Capacity].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
				// As with fine filters, the count property passed here is what the equipment list
				// shows as the item count.
				weight = WeightLookupCalculations.SkidWeightCalculation<tblWIVacuumDeaeratorWeights>(TechnicalGlobalDatabase, DataItem.SKIDTYPEP2MWVD,
				                                                                                     capacity, tblWIVacuumDeaeratorWeights.CAPACITY, QUnitID.Liquid_volume_flow_Cubic_metres_per_day, tblWIVacuumDeaeratorWeights.WEIGHT,
				                                                                                     QUnitID.Mass_Tonnes, qValEquipmentCount);
				qValWeight.Parse(weight, QUnitID.Mass_Tonnes);
			}
			else {
				qValWeight.ResetToNull();
			}
			var qValueList = new QValueList(new[] {
					qValWeight, 
					qValEquipmentCount,
				});
			qValueList.Append(CalculateTotalWeight());
			return qValueList;
		}

		private QValueList CalculateSulphateRemoval() {
			var qValSulphateRemoval = _qPropTE[PropertyName.SulphateRemoval];
			// The flag is always set to false here, so every path through this method leaves
			// sulphate removal off and lets fine filters switch back on.
			qValSulphateRemoval.Parse(false);
			var qValueList = new QValueList(new[] {
					qValSulphateRemoval
				});
			// Fine filters depend on the sulphate removal flag, so they are refreshed before the
			// filter option and its weights.
			qValueList.Append(CalculateFineFilters());
			qValueList.Append(CalculateSulphateRemovalFilter());
			qValueList.Append(CalculateSulphateRemovalWeight());
			return qValueList;
		}

        /// <summary>
        /// Calculate the weight of the Sulphate Removal Filtration unit
        /// </summary>
		private QValueList CalculateSulphateRemovalWeight() {
			// The filter option is cleared alongside the weight, as CalculateSulphateRemovalFilter
			// does, so the option is never left set while removal is off.
			var qValSulphateRemoval = _qPropTE[PropertyName.SulphateRemoval];
			var qValSulphateRemovalWeight = _qPropTE[PropertyName.SulphateRemovalWeight];
			if (!qValSulphateRemoval.ToBoolean()) {
				qValSulphateRemovalWeight.ResetToNull();
                _qPropTE[PropertyName.SulphateRemovalFilterOption].ResetToNull();
			}
			else {
                var capacity = _qPropTE[PropertyName.Capacity].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
                // Example: 30,000 bbl/d gives 30,000^0.7 ≈ 1,361, divided by 76 ≈ 17.9 t.
                var ambientWeight = (Math.Pow(capacity, 0.7) / 76);                     // Total ambient skid weight
                var cassette = capacity / 937.5;                                        // Weight of 10 cassettes
				// The 30,000 bbl/d example adds 30,000 / 937.5 = 32 t of cassettes, about 49.9 t
				// in all.
				var weight = ambientWeight + cassette;
				qValSulphateRemovalWeight.Parse(weight,QUnitID.Mass_Tonnes);
			}
			var qValueList = new QValueList(new[] {
					qValSulphateRemovalWeight
				});
			qValueList.Append(CalculateTotalWeight());
			return qValueList;
		}

		private QValueList CalculateSulphateRemovalFilter() {
			var qValSulphateRemoval = _qPropTE[PropertyName.SulphateRemoval];
			var qValUiSulphateRemoval = _qPropTE[PropertyName.SulphateRemovalFilterOption];
			if (!qValSulphateRemoval.ToBoolean()) {
				qValUiSulphateRemoval.ResetToNull();
			}
			else {
				// Whenever removal is on, the option is reset to UltraFiltration, replacing any
				// other option stored before.
				qValUiSulphateRemoval.Parse((int)SulphateRemovalFiltrationOptions.UltraFiltration);
			}
			var qValueList = new QValueList(new[] {
					qValUiSulphateRemoval,
				});
			qValueList.Append(CalculateSulphateRemovalFilterWeight());
			return qValueList;
		}

		private QValueList CalculateSulphateRemovalFilterWeight() {
			var qValUiSulphateRemoval = _qPropTE[PropertyName.SulphateRemovalFilterOption];
			var qValWeight = _qPropTE[PropertyName.SulphateRemovalFilterWeight];
			if (qValUiSulphateRemoval.IsNull) {
				qValWeight.ResetToNull();
			}
			else {
				double weight = 0;
				var capacity = _qPropTE[PropertyName.Capacity].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
				// Example at 30,000 bbl/d: ultrafiltration weighs 16 t and media filters about
				// 90.9 t. An option outside the enum gives 0 t.
				switch ((SulphateRemovalFiltrationOptions)qValUiSulphateRemoval.ToInt()) {
					case SulphateRemovalFiltrationOptions.UltraFiltration:
						weight = capacity/1875;
						break;
					case SulphateRemovalFiltrationOptions.MediaFilters:
						weight = capacity / 330;
						break;
					default:
						break;
				}
				qValWeight.Parse(weight, QUnitID.Mass_Tonnes);
			}
			var qValueList = new QValueList(new[] {
					qValWeight
				});
			qValueList.Append(CalculateTotalWeight());
			return qValueList;
		}

		private QValueList CalculateElectricDriverWeight() {
			var qValDriverWeight = _qPropTE[PropertyName.PumpElectricWeight];
			var qValDesignDuty = _qPropTE[PropertyName.DesignDutyPerPump];
			var qValDriverType = _qPropTE[PropertyName.DriverType];
			var qValNumberOfPumps = _qPropTE[PropertyName.NumberOfPumps];
			// Null design duty means no pumps were sized, and non-electric drivers have no motor
			// weight.
			if (qValDesignDuty.IsNull || !IsElectricDriver(qValDriverType)) {
				qValDriverWeight.ResetToNull();
			}
			else {
				var dutyPerDriver = GetDutyPerDriver_MW();
				// The table is looked up at the duty of one driver and multiplied by the pump
				// count.
				var driverWeight = qValNumberOfPumps.ToInt() *
                    TechnicalGlobalDatabase.GetItemFromTable<tblPumpElectricDriverPowerWeight>(DataItem.ELECTRICDRIVERPOWERWEIGHT, dutyPerDriver, tblPumpElectricDriverPowerWeight.DUTY,
				                                               QUnitID.Mechanical_power_Megawatts, tblPumpElectricDriverPowerWeight.WEIGHT, QUnitID.Mass_Tonnes);
				qValDriverWeight.Parse(driverWeight, QUnitID.Mass_Tonnes);
			}
			var qValueList = new QValueList(qValDriverWeight);
			qValueList.Append(CalculatePumpDriverWeight());
			return qValueList;
		}

		private QValueList CalculateTurbineWeight() {
			var qValTurbineWeight = _qPropTE[PropertyName.PumpTurbineWeight];
			var qValDriverType = _qPropTE[PropertyName.DriverType];
			var qValDesignDuty = _qPropTE[PropertyName.DesignDutyPerPump];
			var qValNumberOfPumps = _qPropTE[PropertyName.NumberOfPumps];
			// Only gas turbines carry turbine weight, and design duty must exist so a model has
			// been chosen.
			if (qValDesignDuty.IsNull || qValDriverType.ToInt() != (int)DriverTypes.GasTurbine) {
				qValTurbineWeight.ResetToNull();
			}
			else {
				var pumps = qValNumberOfPumps.ToInt();
				int turbineModel = _qPropTE[PropertyName.DriverTurbineType].ToInt();
				// Reads the turbine model CalculateDriverTurbine has just stored, so this must
				// follow it.
				double weight = pumps * Turbine.GetTurbineWeight(turbineModel, QUnitID.Mass_Tonnes);

				qValTurbineWeight.Parse(weight, QUnitID.Mass_Tonnes);
			}
			var qValueList = new QValueList(qValTurbineWeight);
			qValueList.Append(CalculatePumpDriverWeight());
			return qValueList;
		}

		private QValueList CalculatePumpWeight() {
			// No null guard: pump weight is computed for any driver type, and zero pumps gives
			// zero weight.
			var dutyPerPump = GetDutyPerPump_MW();
			var pumps = _qPropTE[PropertyName.NumberOfPumps].ToInt();
			var pumpWeight = pumps * TechnicalGlobalDatabase.GetItemFromTable<tblPumpPowerWeight>(DataItem.PUMPPOWERWEIGHT, dutyPerPump, tblPumpPowerWeight.DUTY,
			                                                                                     QUnitID.Mechanical_power_Megawatts, tblPumpPowerWeight.WEIGHT, QUnitID.Mass_Tonnes);

			_qPropTE[PropertyName.PumpWeight].Parse(pumpWeight, QUnitID.Mass_Tonnes);
			return new QValueList(_qPropTE[PropertyName.PumpWeight]);
		}

		private QValueList CalculatePumpDriverWeight() {
			double pumpDriverWeight;
			// Selects the electric or turbine weight to match the driver. Both driver-weight
			// methods call this, so it ends up reflecting whichever ran last.
			if (IsElectricDriver(_qPropTE[PropertyName.DriverType])) {
				pumpDriverWeight = _qPropTE[PropertyName.PumpElectricWeight].ToDouble(QUnitID.Mass_Tonnes);
			}
			else {
				pumpDriverWeight = _qPropTE[PropertyName.PumpTurbineWeight].ToDouble(QUnitID.Mass_Tonnes);
			}
			_qPropTE[PropertyName.PumpDriverWeight].Parse(pumpDriverWeight, QUnitID.Mass_Tonnes);
			return new QValueList(_qPropTE[PropertyName.PumpDriverWeight]);
		}

		private QValueList CalculateVFDControllerWeight() {
			// VFD controllers exist only for ElectricVFD drivers; every other type clears the
			// weight.
			if (_qPropTE[PropertyName.DriverType].ToInt() == (int)DriverTypes.ElectricVFD) {
				double weight = 0;
				var powerPerMachine = CalculateVfdPumpRating_MW();
				// Relies on VFDCoolerType already being set, which is why callers run
				// CalculateVFDCoolerType first.
				if (_qPropTE[PropertyName.VFDCoolerType].ToInt()==(int)VfdCoolerTypes.AIR_COOL) {
					weight = TechnicalDatabase.GetItemFromTable<tblTxVfdTechAir>(DataItem.VFDWEIGHTTECHAIR, powerPerMachine, tblTxVfdTechAir.RATING,
                        QUnitID.Mechanical_power_Megawatts, tblTxVfdTechAir.WEIGHT, QUnitID.Mass_Tonnes);  
				}
				else {
					weight = TechnicalDatabase.GetItemFromTable<tblTxVfdTechWater>(DataItem.VFDWEIGHTTECHWATER, powerPerMachine, tblTxVfdTechWater.RATING,
                        QUnitID.Mechanical_power_Megawatts, tblTxVfdTechWater.WEIGHT, QUnitID.Mass_Tonnes);
				}
				_qPropTE[PropertyName.VFDControllerWeight].Parse(weight, QUnitID.Mass_Tonnes);
			}
			else {
				_qPropTE[PropertyName.VFDControllerWeight].ResetToNull();
			}
			return new QValueList(_qPropTE[PropertyName.VFDControllerWeight]);
		}

		private QValueList CalculateVFDCoolerType() {
			if (_qPropTE[PropertyName.DriverType].ToInt() == (int)DriverTypes.ElectricVFD) {
				double airCoolMaxRating_MW = 5d;
				// Ratings under 5 MW are air cooled; 5 MW and above are water cooled.
				if (CalculateVfdPumpRating_MW() < airCoolMaxRating_MW) {
					_qPropTE[PropertyName.VFDCoolerType].Parse((int)VfdCoolerTypes.AIR_COOL);
				}
				else {
					_qPropTE[PropertyName.VFDCoolerType].Parse((int)VfdCoolerTypes.WATER_COOL);
				}
			}
			else {
				_qPropTE[PropertyName.VFDCoolerType].ResetToNull();
			}
			return new QValueList(_qPropTE[PropertyName.VFDCoolerType]);
		}

		private QValueList CalculateTotalWeight() {
			// Called after almost every weight change, so the last call in a cascade sets the
			// final total.
			var totalWeight = _qPropTE[PropertyName.TotalWeight];
			var weight = 0d;
			var filterWeight = _qPropTE[PropertyName.FineFilterWeight].ToDouble(QUnitID.Mass_Tonnes);
			var removerWeight = _qPropTE[PropertyName.VacuumDeaeratorWeight].ToDouble(QUnitID.Mass_Tonnes);
			var driverWeight = _qPropTE[PropertyName.PumpDriverWeight].ToDouble(QUnitID.Mass_Tonnes);
			var pumpWeight = _qPropTE[PropertyName.PumpWeight].ToDouble(QUnitID.Mass_Tonnes);
			var sulphateRemovalWeight = _qPropTE[PropertyName.SulphateRemovalWeight].ToDouble(QUnitID.Mass_Tonnes);
			var sulphateRemovalFilterWeight = _qPropTE[PropertyName.SulphateRemovalFilterWeight].ToDouble(QUnitID.Mass_Tonnes);
			var vfdWeight = _qPropTE[PropertyName.VFDControllerWeight].ToDouble(QUnitID.Mass_Tonnes);

			weight += filterWeight;
			weight += removerWeight;
			weight += driverWeight;
			weight += pumpWeight;
			weight += sulphateRemovalWeight;
			weight += sulphateRemovalFilterWeight;
			// Seven weights are summed: fine filters, deaerator, driver, pumps, sulphate removal
			// skid, sulphate removal filter and VFD controller.
			weight += vfdWeight;
			totalWeight.Parse(weight, QUnitID.Mass_Tonnes);
			return new QValueList(totalWeight);
		}

		private void CheckPowerPerPump() {
			// Only raises warnings and changes no property values.
			var qValPumpDuty = _qPropTE[PropertyName.PumpDuty];
			var pumpDuty_MW = qValPumpDuty.ToDouble(QUnitID.Mechanical_power_Megawatts);
			var qValDriverRating = _qPropTE[PropertyName.DriverRating];
			var driverRating_MW = qValDriverRating.ToDouble(QUnitID.Mechanical_power_Megawatts);
			var designDuty = _qPropTE[PropertyName.DesignDutyPerPump].ToDouble();
			var dutyPerDriver_MW = pumpDuty_MW * designDuty / 100.0;
			var electricPumpMax_MW = 20.0;
			var gasturbinePumpMax_MW = 4d;

			// The 20 MW per-pump limit is checked for every driver type, not only electric.
			if (dutyPerDriver_MW > electricPumpMax_MW) {
				var maxElectric =
					CoreUnitDatabase.Convert(QUnitCategoryID.PowerLarge, QUnitID.Mechanical_power_Megawatts, qValPumpDuty.UnitID, electricPumpMax_MW);
				var value = new QPrecision(QPrecisionType.SignificantFigures, 3).Round(maxElectric);
				RaiseMessage(new QMessageEventArgs(QMessageType.Warning,
				                                   String.Format("Duty per pump should be {0}{1} or less.", value,
				                                                 qValPumpDuty.QUnit.Abbr)));
			}
			if (_qPropTE[PropertyName.DriverType].ToInt() == (int)DriverTypes.GasTurbine) {
				// The required power here is based on derated power, so it can exceed the raw duty
				// per pump compared above.
				var requiredPower = GetDutyPerDriver_MW();
				// The largest-turbine check comes first; only when the need fits some model is the
				// current DriverRating checked.
				var maxGasturbinePower_MW = Turbine.GetMaximumPower(QUnitID.Mechanical_power_Megawatts);
				if (requiredPower > maxGasturbinePower_MW) {
					RaiseMessage(new QMessageEventArgs(QMessageType.Warning, "The required driver power has exceeded the rating of the largest driver."));
				}
				else if (requiredPower > driverRating_MW) {
					var mw = CoreUnitDatabase.Convert(QUnitCategoryID.PowerLarge, QUnitID.Mechanical_power_Megawatts, qValDriverRating.UnitID, requiredPower);
					var value = new QPrecision(QPrecisionType.SignificantFigures, 3).Round(mw);
					RaiseMessage(new QMessageEventArgs(QMessageType.Warning,
					                                   String.Format(
					                                   	"A driver rated to produce equal or higher power output than {0} {1} should be selected.",
					                                   	value.ToString(), qValDriverRating.QUnit.Abbr)));
				}
			}
			else if (dutyPerDriver_MW > gasturbinePumpMax_MW) {
				var maxGasTurbine = CoreUnitDatabase.Convert(QUnitCategoryID.PowerLarge, QUnitID.Mechanical_power_Megawatts, qValPumpDuty.UnitID, gasturbinePumpMax_MW);
				var value = new QPrecision(QPrecisionType.SignificantFigures, 3).Round(maxGasTurbine);
				RaiseMessage(new QMessageEventArgs(QMessageType.Warning,
				                                   String.Format("For duty per pump >{0} {1} gas turbine option should be considered.",
				                                                 value.ToString(), qValPumpDuty.QUnit.Abbr)));
			}
		}

		#region IQTechnicalEngine Members

		void IQTechnicalEngine.Calculate() {
			// A full calculation is the default cascade from capacity and delivery pressure.
			LoadDefaults();
		}

		QProperties IQTechnicalEngine.Properties {
			get { return _qPropTE; }
			set { _qPropTE = value; }
		}

		#endregion

		#region IRecalculable Members

		public QValueList Recalculate(QValue valueToRecalculate) {
			QValueList list;
			// Each changed property restarts the cascade at its own Calculate method. Unknown
			// names return null, so callers must handle a null list.
			switch (valueToRecalculate.Name) {
				case PropertyName.Capacity:
					list = CalculateCapacity();
					break;
				case PropertyName.DeliveryPressure:
					list = CalculateDeliveryPressure();
					break;
				case PropertyName.PumpDuty:
					list = CalculatePumpDuty();
					break;
				case PropertyName.DriverType:
					list = CalculateDriverType();
					break;
				// All three turbine properties lead back to the same turbine calculation.
				case PropertyName.DeratingFactor:
					list = CalculateDriverTurbine();
					break;
				case PropertyName.DeratedPower:
					list = CalculateDriverTurbine();
					break;
				case PropertyName.DriverTurbineType:
					list = CalculateDriverTurbine();
					break;
				case PropertyName.NumberOfPumps:
					list = CalculateNumberOfPumps();
					break;
				case PropertyName.DesignDutyPerPump:
					list = CalculateDesignDutyPerPump();
					break;
				case PropertyName.PumpXCapPerPump:
					list = CalculatePumpXCapPerPump();
					break;
				case PropertyName.FineFilters:
					list = CalculateFineFilters();
					break;
				case PropertyName.FineFilterWeight:
				case PropertyName.FineFilterWeightCount:
					list = CalculateFineFilterWeight();
					break;
				case PropertyName.VacuumDeaerator:
					list = CalculateVacuumDeaerator();
					break;
				case PropertyName.VacuumDeaeratorWeight:
				case PropertyName.VacuumDeaeratorWeightCount:
					list = CalculateVacuumDeaeratorWeight();
					break;
				case PropertyName.SulphateRemoval:
					list = CalculateSulphateRemoval();
					break;
				case PropertyName.SulphateRemovalWeight:
					list = CalculateSulphateRemovalWeight();
					break;
				case PropertyName.SulphateRemovalFilterOption:
					list = CalculateSulphateRemovalFilter();
					break;
				case PropertyName.SulphateRemovalFilterWeight:
					list = CalculateSulphateRemovalFilterWeight();
					break;
				case PropertyName.PumpDriverWeight:
					// Both driver weights are refreshed first, but the returned list holds only
					// PumpDriverWeight.
					CalculateElectricDriverWeight();
					CalculateTurbineWeight();
					list = CalculatePumpDriverWeight();
					break;
				case PropertyName.PumpWeight:
					list = CalculatePumpWeight();
					break;
				case PropertyName.TotalWeight:
					list = CalculateTotalWeight();
					break;
				case PropertyName.VFDControllerWeight:
					// The cooler type is recomputed first because the controller weight lookup
					// depends on it.
					CalculateVFDCoolerType();
					list = CalculateVFDControllerWeight();
					break;
				default:
					list = null;
					break;
			}
			return list;
		}

		#endregion

		#region IEquipmentSystem Members

		public EquipmentSystem GetEquipment() {
			// May return null when no equipment items were produced.
			return EquipmentList.GenerateSystem(this);
		}

		#endregion

		#region IGasTurbineCount Members

		int IGasTurbineCount.GasTurbineCount {
			get {
				// Zero unless the driver is a gas turbine, in which case the count comes from the
				// design duty percentage.
				int gasTurbineCount = 0;
				if (_qPropTE[PropertyName.DriverType].ToInt() == (int)DriverTypes.GasTurbine) {
					gasTurbineCount = CountOnlineMachines.Calculate(_qPropTE[PropertyName.DesignDutyPerPump].ToDouble(QUnitID.Dimensionless_Dimensionless));
				}
				return gasTurbineCount;
			}
		}

		#endregion

		#region Nested type: DriverTypes

		/// <summary>
		/// Stored in DriverType as the int value of each member: Electric 0, GasTurbine 1,
		/// ElectricVFD 2.
		/// </summary>
		public enum DriverTypes {
			Electric,
			GasTurbine,
			ElectricVFD
		};

		/// <summary>
		/// Stored as ints in VFDCoolerType and compared by value in the VFD methods.
		/// </summary>
		private enum VfdCoolerTypes {
			AIR_COOL = 101,
			WATER_COOL = 201,
		}
		#endregion

		#region Nested type: SulphateRemovalFiltrationOptions

		/// <summary>
		/// Stored as an int in SulphateRemovalFilterOption; UltraFiltration is the value the
		/// calculation assigns.
		/// </summary>
		public enum SulphateRemovalFiltrationOptions {
			UltraFiltration,
			MediaFilters
		}

		#endregion

		#region Nested type: PropertyName

		/// <summary>
		/// These strings are the keys used to index _qPropTE throughout the class.
		/// </summary>
		public static class PropertyName {
			public const string Capacity = "Capacity";
			public const string DeliveryPressure = "DeliveryPressure";
			public const string PumpDuty = "PumpDuty";
			public const string DriverType = "DriverType";
			public const string DriverRating = "DriverRating";
			public const string DriverTurbineType = "DriverTurbineType";
			public const string DeratingFactor = "DeratingFactor";
			public const string DeratingBasedOn = "DeratingBasedOn";
			public const string DeratedPower = "DeratedPower";
			public const string NumberOfPumps = "NumberOfPumps";
			public const string DesignDutyPerPump = "DesignDutyPerPump";
			public const string PumpXCapPerPump = "PumpXCapPerPump";
			public const string SulphateRemoval = "SulphateRemoval";
			public const string SulphateRemovalFilterOption = "SulphateRemovalFilterOption";
			public const string VFDCoolerType = "VFDCoolerType";

			public const string FineFilters = "FineFilters";
			public const string FineFilterWeight = "FineFilterWeight";
			public const string FineFilterWeightCount = "FineFilterWeightCount";

			public const string VacuumDeaerator = "VacuumDeaerator";
			public const string VacuumDeaeratorWeight = "VacuumDeaeratorWeight";
			public const string VacuumDeaeratorWeightCount = "VacuumDeaeratorWeightCount";

			public const string PumpElectricWeight = "PumpElectricWeight";
			public const string PumpTurbineWeight = "PumpTurbineWeight";
			public const string PumpDriverWeight = "PumpDriverWeight";
			public const string VFDControllerWeight = "VFDControllerWeight";
			public const string PumpWeight = "PumpWeight";

			public const string SulphateRemovalWeight = "SulphateRemovalWeight";
			public const string SulphateRemovalFilterWeight = "SulphateRemovalFilterWeight";

			public const string TotalWeight = "TotalWeight";
		}

		#endregion

		#region Nested type EquipmentList

		private static class EquipmentList {
			public static EquipmentSystem GenerateSystem(TopsideWaterInjection topsideWaterInjection) {
				// Every item is added to this one subsystem, and the system is built only if it
				// ends up non-empty.
				var waterInjection = new EquipmentSubSystem("Water injection");
				var properties = ((IQTechnicalEngine)topsideWaterInjection).Properties;

				if (properties[PropertyName.FineFilters].ToBoolean()) {
					var fineFilter = waterInjection.CreateEquipmentItem();
					fineFilter.AddData(EquipmentListColumn.Description, "Fine filter");
					fineFilter.AddData(EquipmentListColumn.ItemCount, properties[PropertyName.FineFilterWeightCount]);
					// The share per item is 100 divided by the item count, for example 2 filters
					// at 50% each.
					fineFilter.AddData(EquipmentListColumn.CapacityPerItem_pct, 100.0/properties[PropertyName.FineFilterWeightCount].ToInt());
					fineFilter.AddData(EquipmentListColumn.DryWeight, properties[PropertyName.FineFilterWeight]);
				}

				if (properties[PropertyName.VacuumDeaerator].ToBoolean()) {
					var vacuumDeaerator = waterInjection.CreateEquipmentItem();
					vacuumDeaerator.AddData(EquipmentListColumn.Description, "Vacuum deaerator");
					vacuumDeaerator.AddData(EquipmentListColumn.ItemCount, properties[PropertyName.VacuumDeaeratorWeightCount]);
					vacuumDeaerator.AddData(EquipmentListColumn.CapacityPerItem_pct, 100.0 / properties[PropertyName.VacuumDeaeratorWeightCount].ToInt());
					vacuumDeaerator.AddData(EquipmentListColumn.DryWeight, properties[PropertyName.VacuumDeaeratorWeight]);

					var vacuumPump = waterInjection.CreateEquipmentItem();
					vacuumPump.AddData(EquipmentListColumn.Description, "Vacuum pump");
					// Two vacuum pumps at 100% each are listed whenever there is a deaerator.
					vacuumPump.AddData(EquipmentListColumn.ItemCount, 2);
					vacuumPump.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);
				}

				if (properties[PropertyName.SulphateRemoval].ToBoolean()) {
					var capacity_m3d = properties[PropertyName.Capacity].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
					double srRecovery = 0.75;
					// Design flow is capacity in its display unit divided by the 0.75 recovery,
					// for example 3,000 gives 4,000 in the same unit.
					var designflow = properties[PropertyName.Capacity].ToDouble(properties[PropertyName.Capacity].QUnit.ID)/srRecovery;

					if (properties[PropertyName.SulphateRemovalFilterWeight].ToDouble(QUnitID.Mass_Tonnes) > 0) {
						switch ((SulphateRemovalFiltrationOptions)properties[PropertyName.SulphateRemovalFilterOption].ToInt()) {
							case SulphateRemovalFiltrationOptions.UltraFiltration:
								var ufItem = waterInjection.CreateEquipmentItem();
								ufItem.AddData(EquipmentListColumn.Description, "Ultrafiltration system");
								// One package per 250 m³/d, rounded up. Example: 4,000 m³/d gives
								// 16 packages at 6.25% each.
								var numberOfSulphateRemovalUFPackages = Maths.RoundUp(capacity_m3d/250.0);
								var ufItemPercentage = 0.0;
								if(numberOfSulphateRemovalUFPackages > 0){
									ufItemPercentage = 100.0/numberOfSulphateRemovalUFPackages;
								}
								ufItem.AddData(EquipmentListColumn.ItemCount, numberOfSulphateRemovalUFPackages);
								ufItem.AddData(EquipmentListColumn.CapacityPerItem_pct, ufItemPercentage);
								ufItem.AddData(EquipmentListColumn.Capacity, designflow);
								ufItem.AddData(EquipmentListColumn.CapacityUnit, properties[PropertyName.Capacity].QUnit.Abbr);
								ufItem.AddData(EquipmentListColumn.DryWeight, properties[PropertyName.SulphateRemovalFilterWeight]);
								
								var ufSkid = waterInjection.CreateEquipmentItem();
								ufSkid.AddData(EquipmentListColumn.Description, "Ultrafiltration CIP package");
								ufSkid.AddData(EquipmentListColumn.ItemCount, 1);
								ufSkid.AddData(EquipmentListColumn.CapacityPerItem_pct, 100.0);
								break;
							case SulphateRemovalFiltrationOptions.MediaFilters:
								var filters = waterInjection.CreateEquipmentItem();
								filters.AddData(EquipmentListColumn.Description, "Media filters");
								// One filter per 45 m³/d, rounded up. Example: 4,000 m³/d gives 89
								// filters.
								var numberOfMediaFilters = Maths.RoundUp(capacity_m3d / 45.0);
								var percentage = 0.0;
								if (numberOfMediaFilters > 0) {
									percentage = 100.0 / numberOfMediaFilters;
								}
								filters.AddData(EquipmentListColumn.ItemCount, numberOfMediaFilters);
								filters.AddData(EquipmentListColumn.CapacityPerItem_pct, percentage);
								filters.AddData(EquipmentListColumn.Capacity, designflow);
								filters.AddData(EquipmentListColumn.CapacityUnit, properties[PropertyName.Capacity].QUnit.Abbr);
								filters.AddData(EquipmentListColumn.DryWeight, properties[PropertyName.SulphateRemovalFilterWeight]);
								break;
						}
					}

					if (properties[PropertyName.SulphateRemovalWeight].ToDouble(QUnitID.Mass_Tonnes) > 0) {
						int membraneFeed = 1;
						// The same 0.75-based power formula as
						// SulphateRemovalPowerRequirements_MW, reported in MW.
						var powerRequirements_MW = topsideWaterInjection.SulphateRemovalPowerRequirements_MW();

						var uf = waterInjection.CreateEquipmentItem();
						uf.AddData(EquipmentListColumn.Description, "Sulphate removal membrane");
						var numberOfMembranes = Maths.RoundUp(capacity_m3d/250.0);
						double numberOfFlow = 0;
						if (numberOfMembranes > 0)
							numberOfFlow = 100.0/numberOfMembranes;
						uf.AddData(EquipmentListColumn.ItemCount, numberOfMembranes);
						uf.AddData(EquipmentListColumn.CapacityPerItem_pct, numberOfFlow);
						uf.AddData(EquipmentListColumn.Capacity, designflow);
						uf.AddData(EquipmentListColumn.CapacityUnit, properties[PropertyName.Capacity].QUnit.Abbr);
						uf.AddData(EquipmentListColumn.Power, QUnitCategoryID.PowerLarge, QUnitID.Mechanical_power_Megawatts, powerRequirements_MW);
						uf.AddData(EquipmentListColumn.DryWeight, properties[PropertyName.SulphateRemovalWeight]);

						var membranePumps = waterInjection.CreateEquipmentItem();
						membranePumps.AddData(EquipmentListColumn.Description, "Membrane feed pumps");
						// One feed pump beyond the membrane count. Example: 16 membranes give 17
						// pumps at about 5.9% each.
						var numberOfMembranePumps = Maths.RoundUp(capacity_m3d / 250.0) + membraneFeed;
						var percentMembranePumps = 0.0;
						if (numberOfMembranePumps > 0)
							percentMembranePumps = 100.0/numberOfMembranePumps;
						membranePumps.AddData(EquipmentListColumn.ItemCount, numberOfMembranePumps);
						membranePumps.AddData(EquipmentListColumn.CapacityPerItem_pct, percentMembranePumps);
						membranePumps.AddData(EquipmentListColumn.Capacity, designflow);
						membranePumps.AddData(EquipmentListColumn.CapacityUnit, properties[PropertyName.Capacity].QUnit.Abbr);
						
						var membraneSkid = waterInjection.CreateEquipmentItem();
						membraneSkid.AddData(EquipmentListColumn.Description, "Membrane CIP package");
						membraneSkid.AddData(EquipmentListColumn.ItemCount, 1);
						membraneSkid.AddData(EquipmentListColumn.CapacityPerItem_pct, 100.0);
					}
				}

				// Pumps are listed only when at least one has been sized.
				if (properties[PropertyName.NumberOfPumps].ToInt() > 0) {
					var injectionPump = waterInjection.CreateEquipmentItem();
					injectionPump.AddData(EquipmentListColumn.Description, "Water injection pump");
					injectionPump.AddData(EquipmentListColumn.ItemCount, properties[PropertyName.NumberOfPumps]);
					injectionPump.AddData(EquipmentListColumn.CapacityPerItem_pct, properties[PropertyName.DesignDutyPerPump]);

					injectionPump.AddCapacityData(properties[PropertyName.Capacity]);

					injectionPump.AddData(EquipmentListColumn.Power, properties[PropertyName.PumpDuty]);
					injectionPump.AddData(EquipmentListColumn.PressureOperating, properties[PropertyName.DeliveryPressure]);

					// PumpWeight is cloned so the additions change only the copy. IsLocked is
					// cleared on that copy before the driver and VFD weights are added.
					var weight = (QValue)properties[PropertyName.PumpWeight].Clone();
					weight.IsLocked = false;
					weight += properties[PropertyName.PumpDriverWeight];
					// The VFD weight is added only when it exists, which happens only for
					// ElectricVFD drivers.
					if (!properties[PropertyName.VFDControllerWeight].IsNull) {
						weight += properties[PropertyName.VFDControllerWeight];
					}
					injectionPump.AddData(EquipmentListColumn.DryWeight, weight);

					var driver = ((QValue)properties[PropertyName.DriverType]).ToString();
					// Gas-turbine remarks add the selected turbine model after the driver type.
					if (properties[PropertyName.DriverType].ToInt() == (int)DriverTypes.GasTurbine) {
						driver = driver + ": " + ((QValue)properties[PropertyName.DriverTurbineType]);
					}
					injectionPump.AddData(EquipmentListColumn.Remarks, driver);
				}

				EquipmentSystem equipmentSystem = null;
				if (waterInjection.EquipmentItems.Length > 0) {
					equipmentSystem = new EquipmentSystem("Water injection");
					equipmentSystem.AddEquipmentSubSystem(waterInjection);
				}

				return equipmentSystem;
			}
		}

		#endregion
	}
}
