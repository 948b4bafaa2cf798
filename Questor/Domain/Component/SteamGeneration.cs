/*
 * Sizes a steam generation plant from the injection demand its adapter reports, then derives
 * weight, plot area, power, heating duty, manning and an equipment list. The Calculate routines
 * store SteamFlowrate, SteamPressure, SteamTemperature, NumberOfTrains and DesignCapacityPerTrain
 * in the shared property set _qPropTE. Each routine chains into the properties that depend on it.
 * Every sizing property reads those stored values when called, so its result follows the last
 * calculation or edit. Per-train figures come from empirical correlations on a water volume flow
 * and are multiplied by the train count; a non-positive per-train capacity gives zero.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Core.Technical.Calculations;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.EquipmentList;

namespace RalnoTo.Questor.Domain.Component
{
	public class SteamGeneration : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable, IEquipmentSubSystem
	{

		/// <summary>
		/// Leaves Adapter null, but the water temperature and the flowrate and pressure
		/// calculations read it, so they need the constructor that takes an adapter.
		/// </summary>
		public SteamGeneration(string displayName) : this(displayName, null)
		{ }

		public SteamGeneration(string displayName, ISteamGenerationAdapter adapter) : base(displayName, adapter)
		{
			Adapter = adapter;

			// Two of the PropertyName constants carry QValueDefinition attributes; the other three
			// carry none.
			InitCapexPropertiesFromAttributes(typeof(PropertyName));
		}

		public ISteamGenerationAdapter Adapter { get; }


		/// <summary>
		/// Blends recycled and top-up water temperatures by the recycled fraction. For example, 50%
		/// recycled at 60 °C with top-up at 10 °C gives 35 °C. The result is floored at 4 °C, so
		/// cold inputs never drop below that.
		/// </summary>
		private double WaterStartTemperature_degC
		{
			get
			{
				double fractionRecycled = TechnicalOnshoreDatabase.GetItem(DataItem.InjectionWaterRecycledPercentage, QUnitID.Dimensionless_Dimensionless) / 100.0;	// Zero if top-up water, 1.00 if recycled process water 
				double temperature = Adapter.RecycledWaterTemperature_degC * fractionRecycled + Adapter.TopUpWaterTemperature_degC * (1.0 - fractionRecycled);
				const double minimumAllowedTemperature_degC = 4.0;
				return System.Math.Max (minimumAllowedTemperature_degC, temperature);
			}
		}

		/// <summary>
		/// Depends on the blended start temperature, so every flow conversion that divides by this
		/// density shifts when the recycled percentage or the adapter temperatures change.
		/// </summary>
		private double WaterDensity_kgm3
		{
			get { return WaterDensity.Calculate (WaterStartTemperature_degC); }
		}

		/// <summary>
		/// Keeps only the share of feed water not covered by recycling. For example, 30% recycled
		/// leaves 70% of the converted volume.
		/// </summary>
		public double TopUpWaterFlowrate_Mbbld
		{
			get
			{
				double fractionRecycled = TechnicalOnshoreDatabase.GetItem(DataItem.InjectionWaterRecycledPercentage, QUnitID.Dimensionless_Dimensionless) / 100.0;	// Zero if top-up water, 1.00 if recycled process water 
				// kg/day divided by kg/m3 gives m3/day, the unit the conversion on the next line
				// expects.
				double convversionWaterFlow_m3_m3 = _qPropTE["SteamFlowrate"].ToDouble(QUnitID.Mass_flow_Kilograms_per_day) / WaterDensity_kgm3;
				double result_Mbbld = CoreUnitDatabase.Convert (QUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_day, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, convversionWaterFlow_m3_m3);
				return result_Mbbld * (1.0 - fractionRecycled);
			}
		}

		public double TotalWeight_te
		{
			get
			{
				// Power-law pump weight on flow, reused below where the regulator weight is four
				// times the same value.
				double GetLowPressureCentrifugalPumpWeight_te(double flowrate_Mbbld)
				{
					return 0.1506 * System.Math.Pow(flowrate_Mbbld, 0.7121);
				}

				// +---------------+
				// | NUMBER TAKING | - START
				// +---------------+

				// Get inputs
				double steamFlowrate_te_day = _qPropTE["SteamFlowrate"].ToDouble( QUnitID.Mass_flow_Tonnes_per_day);
				double designCapacityPerTrain_Pct = _qPropTE["DesignCapacityPerTrain"].ToDouble( QUnitID.Dimensionless_Dimensionless);
				// Capacity of one train is the total steam flow times the per-train percentage.
				// For example, 300 te/day at 33.33% gives 100 te/day.
				double designCapacity_te_day = steamFlowrate_te_day * designCapacityPerTrain_Pct / 100.0;

				// A zero or negative capacity, such as before any flowrate has been stored, makes
				// the weight zero.
				if (designCapacity_te_day > 0.0)
				{
					// Get inputs
					double steamPressure_bara = _qPropTE["SteamPressure"].ToDouble( QUnitID.Pressure_Bars_absolute);
					// Multiplies tonnes per day by 1000 and divides by density, then passes the
					// result through the cubic-metres-per-day to thousand-barrels-per-day
					// conversion. That converted figure is the flow every correlation below uses.
					double waterFlowrate_kgh = (designCapacity_te_day) * 1000.0 / WaterDensity_kgm3;
					double waterFlowrate_m3h = CoreUnitDatabase.Convert(QUnitCategoryID.LiquidVolumeFlow,QUnitID.Liquid_volume_flow_Cubic_metres_per_day, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, waterFlowrate_kgh);
					int numberOfTrains = _qPropTE["NumberOfTrains"].ToInt();

					// Weight taking
					double PumpsLowPressureCentrifugal = GetLowPressureCentrifugalPumpWeight_te( waterFlowrate_m3h );

					double PressureVessel = 0.2632 * steamPressure_bara * waterFlowrate_m3h;

					double Steel_PressureVessel = 0;
					// Linear steel weight with a steeper slope below 4000 and a larger intercept
					// above it.
					if (PressureVessel < 4000.0) Steel_PressureVessel = (0.0162 * PressureVessel + 3.77);
					else Steel_PressureVessel = (0.0108 * PressureVessel + 39.97);
					
					// Stack: factor not specified. Assumed step increase with pressure
					double Stack_Factor = 1.0;
					// The checks run in ascending order and each overwrites the last, so the
					// highest threshold reached wins. For example, 220 bara gives 1.3.
					if (steamPressure_bara>=172.0) Stack_Factor = 1.1;
					if (steamPressure_bara>=210.0) Stack_Factor = 1.3;
					if (steamPressure_bara>=260.0) Stack_Factor = 1.5;
					// Floored at 15 te. At 100 te/day the linear term is 0.112*100-30 = -18.8, so
					// 15 is used. At 500 te/day with factor 1.3 it is 26*1.3 = 33.8.
					double Stack = System.Math.Max( 15.0, (0.112 * designCapacity_te_day - 30.0) * Stack_Factor );
				
					// Insulation
					double Insulation = 0.408 * waterFlowrate_m3h + 2.5014;
					
					// Galvanizing
					double Galvanizing = 0.2438 * waterFlowrate_m3h + 2.5014;
					
					// Stack monitoring system
					double StackMonitoringSystem = Stack * 0.01;
					
					// Condensate heater (Part of the water and/or steam heating equipment)
					double CondensateHeater = 1.36 * System.Math.Pow(waterFlowrate_m3h,0.6667);
					
					// Regulators regulator valve control system
					double Regulators = 4.0 * GetLowPressureCentrifugalPumpWeight_te( waterFlowrate_m3h );
					
					// Solid separators - standpipes
					double SolidSeparators = 1.57 * System.Math.Pow(waterFlowrate_m3h,0.6667);
					
					// Intermadiate piping and valves
					double IntermadiatePipingValves = 2.32 * System.Math.Pow(waterFlowrate_m3h,0.6667);

					// Ducts and dampers + refractory lined ducts without Stainless Steel Lining for Air Heater Flue Gases
					double Ducts_Dampers = System.Math.Pow(waterFlowrate_m3h,0.6667);

					// Blow-down Flash tank. - factor not specified. 
					double BlowDownFlashTank = 0.3 * waterFlowrate_m3h + 2.5014;

					// Boiler proper - water tube.  - factor not specified.
					double BoilerProper = 0.66 * System.Math.Pow(waterFlowrate_m3h,0.6667);

					// Header boxes and headers.  - factor not specified.
					double HeaderBoxes_Headers = 0.76 * System.Math.Pow(waterFlowrate_m3h,0.6667);

					// Cyclones. Wire mesh mist eliminator - factor not specified.
					double Cyclones = 0.6 * System.Math.Pow(waterFlowrate_m3h,0.6667);

					// +---------------+
					// | NUMBER TAKING | - END
					// +---------------+

					// Calculate weight for 1 train
					double te_per_train = PumpsLowPressureCentrifugal + Steel_PressureVessel + Stack + Insulation + Galvanizing + StackMonitoringSystem
						+ CondensateHeater + Regulators + SolidSeparators + IntermadiatePipingValves
						+ Ducts_Dampers + BlowDownFlashTank + BoilerProper + HeaderBoxes_Headers + Cyclones;

					// The items above are for one train, so the total scales linearly with the
					// stored train count.
					return te_per_train * numberOfTrains;
				}
				else
				{
					return 0.0;
				}
			}
		}

		public double TotalArea_m2
		{
			get
			{
				// Get inputs
				double steamFlowrate_te_day = _qPropTE["SteamFlowrate"].ToDouble( QUnitID.Mass_flow_Tonnes_per_day);
				double designCapacityPerTrain_Pct = _qPropTE["DesignCapacityPerTrain"].ToDouble( QUnitID.Dimensionless_Dimensionless);
				// Same per-train capacity and zero guard as TotalWeight_te.
				double designCapacity_te_day = steamFlowrate_te_day * designCapacityPerTrain_Pct / 100.0;

				if (designCapacity_te_day > 0.0)
				{
					// Get inputs
					double steamPressure_bara = _qPropTE["SteamPressure"].ToDouble( QUnitID.Pressure_Bars_absolute);
					double waterFlowrate_kgh = (designCapacity_te_day) * 1000.0 / WaterDensity_kgm3;
					// Same flow derivation as the weight, so area and weight respond identically
					// to density and the unit conversion.
					double waterFlowrate_m3h = CoreUnitDatabase.Convert(QUnitCategoryID.LiquidVolumeFlow,QUnitID.Liquid_volume_flow_Cubic_metres_per_day, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, waterFlowrate_kgh);
					int numberOfTrains = _qPropTE["NumberOfTrains"].ToInt();

					// Area taking
					double Instruments_Electrical = 0.04 * waterFlowrate_m3h + 0.4 ;
					
					// The only area term that uses steam pressure: a power of flow times 5% of the
					// pressure in bara, plus 1.
					double Travel_Tollerance = 0.25 * System.Math.Pow(waterFlowrate_m3h,0.32) * 0.05 * steamPressure_bara + 1.0 ;
					
					// Miscellaneous
					double miscellaneous = 0.1 * designCapacity_te_day;
					
					// Piperack
					double Piperack = 24.29 * System.Math.Pow(waterFlowrate_m3h,0.55);
					
					// Supports
					double Supports = 14.58 * System.Math.Pow(waterFlowrate_m3h,0.55);
					 
					// Water Source system
					double WaterSourceSystem = 2.0 * System.Math.Pow(waterFlowrate_m3h,0.37);
					
					// Cable Trays
					double CableTrays = 7.2 * System.Math.Pow(waterFlowrate_m3h,0.45);

					// Stack: factor not specified. 4 * base size
					double Stack = 4.0 * (0.04 * waterFlowrate_m3h + 0.4);

					// Stack monitoring system
					double StackMonitoringSystem = 3.8 * System.Math.Pow(waterFlowrate_m3h, 0.55);
	
					// Solid separators - standpipes
					double SolidSeparators = 11.2 * System.Math.Pow(waterFlowrate_m3h, 0.6);

					// Blow-down Flash tank.  - factor not specified. 
					double BlowDownFlashTank = 2.43 * System.Math.Pow(waterFlowrate_m3h, 0.55);

					// Boiler proper - water tube.  - factor not specified.
					double BoilerProper = 4.5 * System.Math.Pow(waterFlowrate_m3h, 0.56);

					// De-aerator vessel.  - factor not specified.
					double DeAeratorVessel = 3.0 * System.Math.Pow(waterFlowrate_m3h, 0.45);

					// Economizer - factor not specified.
					double Economiser = 2.6 * System.Math.Pow(waterFlowrate_m3h, 0.45);

					// Air Heater - factor not specified.
					double AirHeater = 2.1 * System.Math.Pow(waterFlowrate_m3h, 0.45);

					// +---------------+
					// | NUMBER TAKING | - END
					// +---------------+

					// Calculate area for 1 train
					double area_m2_per_train = Instruments_Electrical + Travel_Tollerance + miscellaneous + Piperack 
						+ Supports + WaterSourceSystem + CableTrays + Stack + StackMonitoringSystem
						+ SolidSeparators + BlowDownFlashTank + BoilerProper + DeAeratorVessel + Economiser + AirHeater;
					
					
					// Per-train area times the stored train count.
					return area_m2_per_train * numberOfTrains;
				}
				else
				{
					return 0.0;
				}
			}
		}

		public double PowerRequirement_kW
		{
			get
			{
				// +---------------+
				// | NUMBER TAKING | - START
				// +---------------+

				// Get inputs
				double steamFlowrate_te_day = _qPropTE["SteamFlowrate"].ToDouble( QUnitID.Mass_flow_Tonnes_per_day);

				double designCapacityPerTrain_Pct = _qPropTE["DesignCapacityPerTrain"].ToDouble( QUnitID.Dimensionless_Dimensionless);
				// Same per-train capacity and zero guard as the weight and area.
				double designCapacity_te_day = steamFlowrate_te_day * designCapacityPerTrain_Pct / 100.0;

				if (designCapacity_te_day > 0.0)
				{
					// Get inputs
					double steamPressure_bara = _qPropTE["SteamPressure"].ToDouble( QUnitID.Pressure_Bars_absolute);
					double waterFlowrate_kgh = (designCapacity_te_day) * 1000.0 / WaterDensity_kgm3;
					double waterFlowrate_m3h = CoreUnitDatabase.Convert(QUnitCategoryID.LiquidVolumeFlow,QUnitID.Liquid_volume_flow_Cubic_metres_per_day, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, waterFlowrate_kgh);
					int numberOfTrains = _qPropTE["NumberOfTrains"].ToInt();

					// Instruments and pipe insulation scale linearly with flow, lighting/heating
					// with flow times pressure, and the steel term with per-train capacity.
					double Instruments_Electrical = 1.3159999999999998 * waterFlowrate_m3h;

					double LightingHeating =  0.2632 * steamPressure_bara * waterFlowrate_m3h;

					double Pipe_Insulation = 5.263999999999999 * waterFlowrate_m3h;
				
					double steelWeight = 0.12 * designCapacity_te_day;

				// +---------------+
				// | NUMBER TAKING | - END
				// +---------------+

				// Calculate power for 1 train
				double power_kW = Instruments_Electrical + LightingHeating + Pipe_Insulation + steelWeight;
					
				return power_kW * numberOfTrains;
				}
				else
				{
					return 0.0;
				}
			}
		}

		public double DesignPowerHeating_MW
		{
			get
			{
				// We are generating two types of power for heating:
				double steamFlowrate_te_day = _qPropTE["SteamFlowrate"].ToDouble( QUnitID.Mass_flow_Kilograms_per_day);
				double steamPressure_bara = _qPropTE["SteamPressure"].ToDouble( QUnitID.Pressure_Bars_absolute);
				double steamTemperature_degC = _qPropTE["SteamTemperature"].ToDouble( QUnitID.Temperature_Degrees_Centigrade);
				// 1. Specific heat capacity of water from waterStart to steam temperature
				double wateStartHeatCapacity_J_kgK = 4.4325 * steamPressure_bara + 4170.3;	// Linear fit against pressure: http://www.engineeringtoolbox.com/specific-heat-fluids-d_151.html
				// Sensible heat from the blended start temperature up to the stored steam
				// temperature. For example, at 100 bara the heat capacity is 4.4325*100+4170.3 =
				// 4613.55 J/kgK.
				double powerPreheat_W = steamFlowrate_te_day * wateStartHeatCapacity_J_kgK * (steamTemperature_degC - WaterStartTemperature_degC) ;
				// 2. Latent heat of vapourisation of water for generating steam
				double latentHeatOfVapourisation_J_kg = LatentHeatOfVapourisation.Calculate_J_kg( steamPressure_bara );
				// Latent heat is interpolated from the saturation table at the stored steam
				// pressure.
				double powerBoil_W = steamFlowrate_te_day * latentHeatOfVapourisation_J_kg;

				// Somewhat arbitrary, standard power stations are 35-45% efficient https://en.wikipedia.org/wiki/Thermal_power_station#Efficiency
				const double efficiency_pct = 90.92;	// Integrated 90.92%, Illustrative Calqulations of Energy Use for Steam Generating Plants. https://www.osti.gov/biblio/184667
				// Divides joules per day by 1e6 for megajoules, then by 0.9092 for the fuel input,
				// then by 86400 seconds for megawatts. It uses the total steam flow, not a
				// per-train share.
				double power_MW = (powerPreheat_W + powerBoil_W)/ 1e6 / (efficiency_pct/100.0) / (24*60*60);

				return power_MW;
			}
		}

		public int OpexManning
		{
			get
			{
				// Scales total heating duty to one train's share in kW and looks up operators for
				// that train. For example, 30 MW at 33.33% gives 10000 kW. The operator count is
				// then multiplied by the train count.
				int numberOfTrains = _qPropTE["NumberOfTrains"].ToInt();
				double designCapacityPerTrain_pct = _qPropTE["DesignCapacityPerTrain"].ToDouble( QUnitID.Dimensionless_Dimensionless);

				// Operators based on: https://en.wikipedia.org/wiki/Boiler_operator
				return BoilerOperators.Calculate_men( DesignPowerHeating_MW * designCapacityPerTrain_pct/100.0 * 1000.0 ) * numberOfTrains;
			}
		}

		#region Calculate

		private QValueList CalculateSteamFlowrate()
		{
			QValue value = _qPropTE[PropertyName.SteamFlowrate];

		    // TOTAL WATER NEEDED 
			double waterInjectionChnageConversion = TechnicalOnshoreDatabase.GetItem(DataItem.WaterInjectionChangePerProductionFluidRatio, QUnitID.Dimensionless_Dimensionless);
			const double wagRatio = 0.5;
			// Multiplies oil capacity (m3/day) by the water-change ratio, the 0.5 ratio and a
			// factor of 2, then by density to give kg/day. For example, 1000 m3/day with ratio 1
			// and density 1000 kg/m3 gives 1e6 kg/day, or 1000 te/day.
			double totalSteamInjection = Adapter.OilCapacityForSteamGeneration_m3day * waterInjectionChnageConversion * wagRatio * 2.0 * WaterDensity_kgm3;	// Double: entry flowrate + exit flowrate - storage

			value.Parse(totalSteamInjection, QUnitID.Mass_flow_Kilograms_per_day);
			

			QValueList valueList = new QValueList(value);
			// A flowrate change cascades to temperature and to the train count, which in turn
			// resets the per-train capacity. All changed values are returned together.
			valueList.Append(CalculateSteamTemperature());
			valueList.Append(CalculateNumberOfTrains());
			return valueList;
		}

		private QValueList CalculateSteamPressure()
		{
			QValue value = _qPropTE[PropertyName.SteamPressure];
			double targetPressure_psia = Adapter.SteamInjectionTargetPressure_bara;
			// A non-positive adapter target falls back to reservoir pressure plus 5 bar.
			if (targetPressure_psia<=0.0) {
				targetPressure_psia = Adapter.ReservoirPressure_bara + 5.0;	// Assumed default
			}
			value.Parse(targetPressure_psia, QUnitID.Pressure_Bars_absolute);

			QValueList valueList = new QValueList(value);
			// Temperature follows pressure, so it is recomputed after the new pressure is stored.
			valueList.Append(CalculateSteamTemperature());
			return valueList;
		}

		private QValueList CalculateSteamTemperature()
		{
			QValue value = _qPropTE[PropertyName.SteamTemperature];
			// Steam is taken as saturated: its temperature is the boiling point at the stored
			// pressure.
			double boilingPoint_degC = RalnoTo.Questor.Core.Technical.WaterBoilingPoint.Calculate_degC( _qPropTE[PropertyName.SteamPressure].ToDouble (QUnitID.Pressure_Bars_absolute) ) ;
			value.Parse(boilingPoint_degC, QUnitID.Temperature_Degrees_Centigrade);
			return new QValueList(value);
		}

		private QValueList CalculateNumberOfTrains()
		{
			QValue value = _qPropTE[PropertyName.NumberOfTrains];
			// One train per started 100 te/day, with at least one. For example, 250 te/day gives
			// 2.5, which rounds up to 3.
			int numberOfTrains = Maths.RoundUp( _qPropTE[PropertyName.SteamFlowrate].ToDouble (QUnitID.Mass_flow_Tonnes_per_day) / 100.0 );
			value.Parse(System.Math.Max(1, numberOfTrains), QUnitID.Dimensionless_Dimensionless);
			QValueList valueList = new QValueList(value);
			// Runs after the new count is parsed, because CalculateDesignCapacityPerTrain reads
			// the count back from the property set.
			valueList.Append(CalculateDesignCapacityPerTrain());
			return valueList;
		}

		private QValueList CalculateDesignCapacityPerTrain()
		{
			QValue value = _qPropTE[PropertyName.DesignCapacityPerTrain];
			int numberOfTrains = _qPropTE[PropertyName.NumberOfTrains].ToInt();
			// Splits capacity evenly: 3 trains give 33.33% each, and 1 train gives 100%.
			value.Parse((1.0/numberOfTrains)*100.0, QUnitID.Dimensionless_Dimensionless);
			return new QValueList(value);
		}

		#endregion

		#region Core helpers

		/// <summary>
		/// Keys into _qPropTE shared by the Calculate routines, the sizing properties and the
		/// equipment list. Recalculate switches on these same strings.
		/// </summary>
		public static class PropertyName
		{
			public const string SteamFlowrate = "SteamFlowrate";
			public const string SteamPressure = "SteamPressure";

			[QValueDefinition("SteamTemperature", "Steam temperature", QValueType.Real, QUnitCategoryID.Temperature)]
			public const string SteamTemperature = "SteamTemperature";

			[QValueDefinition("NumberOfTrains", "Number of trains", QValueType.Integer)]
			public const string NumberOfTrains = "NumberOfTrains";

			public const string DesignCapacityPerTrain = "DesignCapacityPerTrain";
		}


		/// <summary>
		/// Flowrate runs first and sets temperature from whatever pressure is stored. Pressure runs
		/// second and recomputes temperature, so the final temperature matches the new pressure.
		/// </summary>
		void IQTechnicalEngine.Calculate()
		{
			CalculateSteamFlowrate();
			CalculateSteamPressure();
		}

		/// <summary>
		/// Exposes and replaces the property set that all calculations and sizing properties read
		/// and write.
		/// </summary>
		QProperties IQTechnicalEngine.Properties
		{
			get { return _qPropTE; }
			set { _qPropTE = value; }
		}

		public QValueList Recalculate(QValue ValueToRecalculate)
		{
			QValueList result = null;

			// Dispatches on the changed value's name to the routine that rebuilds it and its
			// dependents. An unmatched name returns null.
			switch (ValueToRecalculate.Name)
			{
				case PropertyName.SteamFlowrate:
					result = CalculateSteamFlowrate();
					break;
				case PropertyName.SteamPressure:
					result = CalculateSteamPressure();
					break;
				case PropertyName.SteamTemperature:
					result = CalculateSteamTemperature();
					break;
				case PropertyName.NumberOfTrains:
					result = CalculateNumberOfTrains();
					break;
				case PropertyName.DesignCapacityPerTrain:
					result = CalculateDesignCapacityPerTrain();
					break;
			}
			return result;
		}
		#endregion

		#region Equipment List

		EquipmentSubSystem IEquipmentSubSystem.GetEquipment()
		{
			var subSystem = new EquipmentSubSystem("Steam generation system");
			int numberOfTrains = _qPropTE[PropertyName.NumberOfTrains].ToInt();
			// Every row except the water treatment pumps uses the per-train percentage as capacity
			// per item. Feed water pumps, lime softener filters, weak acid cation packages and
			// media filters count one unit more than the trains.
			double capacityPerTrain_pct = _qPropTE[PropertyName.DesignCapacityPerTrain].ToDouble(QUnitID.Dimensionless_Dimensionless);

			{
				// Boiler
				var equipmentItem = CreateEquipmentItemInSubSystem(subSystem, "Boiler", numberOfTrains, capacityPerTrain_pct);
				// Only the boiler row carries flow, power, pressure and temperature data. The
				// other rows hold description, count and capacity per item.
				equipmentItem.AddCapacityData(_qPropTE[PropertyName.SteamFlowrate]);
				equipmentItem.AddData(EquipmentListColumn.Power, QUnitCategoryID.PowerLarge, QUnitID.Mechanical_power_Megawatts, DesignPowerHeating_MW);
				equipmentItem.AddData(EquipmentListColumn.PressureOperating, _qPropTE[PropertyName.SteamPressure]);
				equipmentItem.AddData(EquipmentListColumn.TemperatureOperating, _qPropTE[PropertyName.SteamTemperature]);
			}

			{
				// Feed water pump
				var equipmentItem = CreateEquipmentItemInSubSystem(subSystem, "Feed water pump", numberOfTrains + 1, capacityPerTrain_pct);
			}

			{
				// Inlet water pump
				var equipmentItem = CreateEquipmentItemInSubSystem(subSystem, "Inlet water pump", numberOfTrains, capacityPerTrain_pct);
			}

			{
				// Feed water tank
				var equipmentItem = CreateEquipmentItemInSubSystem(subSystem, "Feed water tank", numberOfTrains, capacityPerTrain_pct);
			}

			{
				// Blow-down tank
				var equipmentItem = CreateEquipmentItemInSubSystem(subSystem, "Blow-down tank", numberOfTrains, capacityPerTrain_pct);
			}

			{
				// Flue gas scrubber
				var equipmentItem = CreateEquipmentItemInSubSystem(subSystem, "Flue gas scrubber", numberOfTrains, capacityPerTrain_pct);
			}

			{
				// Water treatment pumps
				int numberOfWaterTreatmentPumps = System.Math.Max(2 * numberOfTrains, 4);
				// At least four pumps, or two per train when that is more, with capacity split
				// evenly. For example, 3 trains give 6 pumps at 16.67% each.
				double water_capacityPerItem_pct = numberOfWaterTreatmentPumps > 0 ? 100.0 / numberOfWaterTreatmentPumps : 0.0;
				var equipmentItem = CreateEquipmentItemInSubSystem(subSystem, "Water treatment pumps", numberOfWaterTreatmentPumps, water_capacityPerItem_pct);
			}

			{
				// Header tank
				var equipmentItem = CreateEquipmentItemInSubSystem(subSystem, "Header tank", numberOfTrains, capacityPerTrain_pct);
			}

			{
				// Water lime softener
				var equipmentItem = CreateEquipmentItemInSubSystem(subSystem, "Water lime softener", numberOfTrains, capacityPerTrain_pct);
			}

			{
				// Sludge treatment
				var equipmentItem = CreateEquipmentItemInSubSystem(subSystem, "Sludge treatment", numberOfTrains, capacityPerTrain_pct);
			}

			{
				// Lime softener filter
				var equipmentItem = CreateEquipmentItemInSubSystem(subSystem, "Lime softener filter", numberOfTrains + 1, capacityPerTrain_pct);
			}

			{
				// Weak acid cation package
				var equipmentItem = CreateEquipmentItemInSubSystem(subSystem, "Weak acid cation package", numberOfTrains + 1, capacityPerTrain_pct);
			}

			{
				// Media filters
				var equipmentItem = CreateEquipmentItemInSubSystem(subSystem, "Media filters", numberOfTrains + 1, capacityPerTrain_pct);
			}

			return subSystem;
		}

		private EquipmentItem CreateEquipmentItemInSubSystem(EquipmentSubSystem subSystem, string description, int itemCount, double capacityPerItem_pct)
		{
			// Each item is created from the subsystem and given the three columns every row
			// shares.
			var equipmentItem = subSystem.CreateEquipmentItem();
			equipmentItem.AddData(EquipmentListColumn.Description, description);
			equipmentItem.AddData(EquipmentListColumn.ItemCount, itemCount);
			equipmentItem.AddData(EquipmentListColumn.CapacityPerItem_pct, capacityPerItem_pct);
			return equipmentItem;
		}

		#endregion

		#region Static helpers

		/// <summary>
		/// Maps saturation pressure to latent heat. The values fall to 0 J/kg at 220.9 bara, the
		/// last table point.
		/// </summary>
		private static class LatentHeatOfVapourisation
		{
			// Data from www.thermexcel.com/french/tables/eau_vap.htm

			private static readonly double[] _pressure_bara = { 1.0135 , 5.431 , 10.021 , 21.04 , 30.6 , 39.73 , 50.81 , 59.42 , 69.09 , 79.93 , 92.02 , 98.56 , 105.47 , 112.74 , 128.45 , 145.86 , 165.13 , 186.51 , 210.3 , 220.9 };
			private static readonly double[] _latentHeatOfVapourisation_J_kg = { 2257000.0 , 2098600.0 , 2015000.0 , 1879900.0 , 1790500.0 , 1716200.0 , 1634400.0 , 1574900.0 , 1511000.0 , 1441800.0 , 1366400.0 , 1326000.0 , 1283500.0 , 1238600.0 , 1140600.0 , 1027900.0 , 893400.0 , 720500.0 , 441600.0 , 0.0 };
			
			public static double Calculate_J_kg(double pressure_bara)
			{
				// The two arrays pair by index, so they must keep the same length and order.
				return Interpolation.OneDimensional(pressure_bara, _pressure_bara, _latentHeatOfVapourisation_J_kg);
			}
		}

		

		/// <summary>
		/// Maps a boiler's design power in kW to an operator count using breakpoints at 0, 25000,
		/// 100000, 250000 and 250001 kW.
		/// </summary>
		private static class BoilerOperators
		{
			// Values for tens of MW max - but limited to 250MW output
			private static readonly double[] _boilerDesignPower_kW = { 0.0 ,  25000.0 ,  100000.0 ,       250000.0 ,  250001.0 };
			private static readonly int[]    _boilerOperators      = { 0   ,      1   ,       2   ,              3   ,        4 };
				
			/// <summary>
			/// Gives the count for one boiler; OpexManning multiplies it by the number of trains.
			/// </summary>
			public static int Calculate_men(double boilerDesignPower_kW)
			{
				// Note: roundup through NextLargest
				return Lookup.NextLargest(_boilerDesignPower_kW, _boilerOperators, boilerDesignPower_kW);
			}
		}



		#endregion
	}
}
