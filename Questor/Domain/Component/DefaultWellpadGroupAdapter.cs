/*
 * Provides a fixed set of default inputs for a wellpad group through IWellpadGroupAdapter.
 * Elevation, per-well flows and pump power are unit-tagged QValues in a QProperties bag. The
 * constructor builds the bag, and each read looks the value up by key. Counts, field size, fluid
 * properties and ambient figures are literal constants. The fluid temperature adapter and the four
 * pressure members return null rather than a value.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
	public class DefaultWellpadGroupAdapter : IWellpadGroupAdapter
	{
		/// <summary>
		/// Filled once by the constructor; each QValue getter indexes it with a string key.
		/// </summary>
		private QProperties _Defaults;

		public DefaultWellpadGroupAdapter()
		{
			_Defaults = new QProperties();
			_Defaults.CreateProperty("Elevation", QValueType.Real, QUnitCategoryID.LengthMedium).Parse(100.0, QUnitID.Length_Metres);
			// Per-well liquid flows are stored in barrels per day: 10 for natural flow, 4 for
			// pumped and 2 for gas lift.
			_Defaults.CreateProperty("WellFlow_LiquidProductionNatural", QValueType.Real, QUnitCategoryID.OilFlow).Parse(10.0, QUnitID.Liquid_volume_flow_Barrels_per_day);
			_Defaults.CreateProperty("WellFlow_LiquidProductionPumped", QValueType.Real, QUnitCategoryID.OilFlow).Parse(4.0, QUnitID.Liquid_volume_flow_Barrels_per_day);
			_Defaults.CreateProperty("WellFlow_LiquidProductionGasLift", QValueType.Real, QUnitCategoryID.OilFlow).Parse(2.0, QUnitID.Liquid_volume_flow_Barrels_per_day);
			// Per-well gas production defaults to 10 thousand standard cubic feet per day in all
			// three modes.
			_Defaults.CreateProperty("WellFlow_GasProductionNatural", QValueType.Real, QUnitCategoryID.GasVolumeFlow).Parse(10.0, QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day);
			_Defaults.CreateProperty("WellFlow_GasProductionPumped", QValueType.Real, QUnitCategoryID.GasVolumeFlow).Parse(10.0, QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day);
			_Defaults.CreateProperty("WellFlow_GasProductionGasLift", QValueType.Real, QUnitCategoryID.GasVolumeFlow).Parse(10.0, QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day);
			// Water and gas injection both default to 2 per well, each in its own flow unit.
			_Defaults.CreateProperty("WellFlow_WaterInjection", QValueType.Real, QUnitCategoryID.OilFlow).Parse(2.0, QUnitID.Liquid_volume_flow_Barrels_per_day);
			_Defaults.CreateProperty("WellFlow_GasInjection", QValueType.Real, QUnitCategoryID.GasVolumeFlow).Parse(2.0, QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day);
			// The key here is Well_PumpPower, and Pump_PowerPerWell reads it under that key, not
			// under the property's own name.
			_Defaults.CreateProperty("Well_PumpPower", QValueType.Real, QUnitCategoryID.PowerSmall).Parse(2.0, QUnitID.Mechanical_power_Kilowatts);
		}

		#region Region

		public string Region
		{
			get { return "Worldwide"; }
		}
		#endregion
		#region GasLiftFlowRate_MMscfd

		/// <summary>
		/// Given in MMscfd, a unit a thousand times larger than the Mscfd used for the per-well gas
		/// flows.
		/// </summary>
		public double GasLiftFlowRate_MMscfd
		{
			get { return 5; }
		}
		#endregion
		#region Terrain

		public TerrainType Terrain
		{
			get { return TerrainType.Grassland; }
		}
		#endregion
		#region Elevation

		public QValue Elevation
		{
			get { return _Defaults["Elevation"]; }
		}
		#endregion
		#region MainProduct

		public bool MainProduct
		{
			get { return true; }
		}
		#endregion
		#region FieldWellCount

		/// <summary>
		/// FieldWellCount is a separate constant; the per-type counts below add up to 5+2+1+1+1 =
		/// 10, not 50.
		/// </summary>
		public int FieldWellCount
		{
			get { return 50; }
		}
		#endregion
		#region FieldLength_km

		public double FieldLength_km
		{
			get { return 10; }
		}
		#endregion
		#region FieldWidth_km

		public double FieldWidth_km
		{
			get { return 6; }
		}
		#endregion
		#region ReservoirDepth_m

		public double ReservoirDepth_m
		{
			get { return 500; }
		}
		#endregion
		#region CO2_pct

		public double CO2_pct
		{
			get { return 1; }
		}
		#endregion
		#region H2S_ppm

		public double H2S_ppm
		{
			get { return 20; }
		}
		#endregion
		#region OilToGrossLiquidsConversion

		public double OilToGrossLiquidsConversion
		{
			get { return 1.1; }
		}
		#endregion
		#region FlowingWellheadPressure_Nm2

		public double FlowingWellheadPressure_Nm2
		{
			get { return 200; }
		}
		#endregion
		#region WaxyCrude

		public bool WaxyCrude
		{
			get { return false; }
		}
		#endregion
		#region VerticalWells

		public bool VerticalWells
		{
			get { return false; }
		}
		#endregion
		#region MultiPhaseMeterDesignPressure_barg

		public double MultiPhaseMeterDesignPressure_barg
		{
			get { return 200; }
		}
		#endregion
		#region WellCount_ProductionNatural

		public int WellCount_ProductionNatural
		{
			get { return 5; }
		}
		#endregion
		#region WellCount_ProductionPumped

		public int WellCount_ProductionPumped
		{
			get { return 2; }
		}
		#endregion
		#region WellCount_ProductionGasLift

		public int WellCount_ProductionGasLift
		{
			get { return 1; }
		}
		#endregion
		#region WellCount_WaterInjection

		public int WellCount_WaterInjection
		{
			get { return 1; }
		}
		#endregion
		#region WellCount_GasInjection

		public int WellCount_GasInjection
		{
			get { return 1; }
		}
		#endregion
		#region WellFlow_LiquidProductionNatural

		public QValue WellFlow_LiquidProductionNatural
		{
			get { return _Defaults["WellFlow_LiquidProductionNatural"]; }
		}
		#endregion
		#region WellFlow_LiquidProductionPumped

		public QValue WellFlow_LiquidProductionPumped
		{
			get { return _Defaults["WellFlow_LiquidProductionPumped"]; }
		}
		#endregion
		#region WellFlow_LiquidProductionGasLift

		public QValue WellFlow_LiquidProductionGasLift
		{
			get { return _Defaults["WellFlow_LiquidProductionGasLift"]; }
		}
		#endregion
		#region WellFlow_GasProductionNatural

		public QValue WellFlow_GasProductionNatural
		{
			get { return _Defaults["WellFlow_GasProductionNatural"]; }
		}
		#endregion
		#region WellFlow_GasProductionPumped

		public QValue WellFlow_GasProductionPumped
		{
			get { return _Defaults["WellFlow_GasProductionPumped"]; }
		}
		#endregion
		#region WellFlow_GasProductionGasLift

		public QValue WellFlow_GasProductionGasLift
		{
			get { return _Defaults["WellFlow_GasProductionGasLift"]; }
		}
		#endregion
		#region WellFlow_WaterInjection

		public QValue WellFlow_WaterInjection
		{
			get { return _Defaults["WellFlow_WaterInjection"]; }
		}
		#endregion
		#region WellFlow_GasInjection

		public QValue WellFlow_GasInjection
		{
			get { return _Defaults["WellFlow_GasInjection"]; }
		}
		#endregion
		#region Pump_PowerPerWell

		/// <summary>
		/// Reads the Well_PumpPower entry, which defaults to 2 kW.
		/// </summary>
		public QValue Pump_PowerPerWell
		{
			get { return _Defaults["Well_PumpPower"]; }
		}
		#endregion
		#region Pump_AreaPerWell

		public QValue Pump_AreaPerWell
		{
			get { return _Defaults["Pump_AreaPerWell"]; }
		}
		#endregion
		#region FluidTemperatureInfo

		/// <summary>
		/// Returns null, so no fluid temperature adapter is supplied by default.
		/// </summary>
		public IFluidTemperatureAdapter FluidTemperatureInfo
		{
			get { return null; }
		}
		#endregion
		/// <summary>
		/// Liquid-gas ratio of 1500 bbl per MMscf, gas-oil ratio of 15 scf per bbl and reservoir
		/// pressure of 200 bara, all returned as literals.
		/// </summary>
		public double Lgr_BblPerMMscf => 1500d;

		public double Gor_ScfPerBbl => 15;
		public double ReservoirPressure_bara => 200;
		#region Pressure_WellheadDesign

		/// <summary>
		/// Each pressure in this region returns null instead of a QValue.
		/// </summary>
		public QValue Pressure_DesignWellhead
		{
			get { return null; }
		}

		public QValue Pressure_GasLift
		{
			get { return null; }
		}

		public QValue Pressure_WaterInjection
		{
			get { return null; }
		}

		public QValue Pressure_GasInjection
		{
			get { return null; }
		}
		#endregion
		#region TemperatureAmbient_degC

		/// <summary>
		/// Ambient figures here are independent constants: 15 here, 5 average and 22 maximum. The
		/// flowline bundle defaults use 11 for their average.
		/// </summary>
		public double TemperatureAmbient_degC
		{
			get { return 15; }
		}
		#endregion
		#region AverageAmbientTemperature_DegC

		public double AverageAmbientTemperature_DegC
		{
			get { return 5; }
		}
		#endregion
		#region LiquidDensity_Api

		/// <summary>
		/// API gravity and gas molecular weight match the values in the flowline bundle defaults.
		/// </summary>
		public double LiquidDensity_Api
		{
			get { return 36.4; }
		}
		#endregion
		#region GasMolecularWeight

		public double GasMolecularWeight
		{
			get { return 20; }
		}
		#endregion
		#region IsSteamInjectionRequired

		public bool IsSteamInjectionRequired
		{
			get { return false; }
		}
		#endregion
		#region MaximumAmbientTemperature_DegC

		public double MaximumAmbientTemperature_DegC
		{
			get { return 22; }
		}
		#endregion
	}
}
