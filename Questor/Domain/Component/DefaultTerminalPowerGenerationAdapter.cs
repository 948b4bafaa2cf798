using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
	#region "DefaultTerminalPowerGenerationAdapter"
	/// <summary>
	/// Adapter providing default values for unadapted terminal power generation properties.
	/// </summary>
	class DefaultTerminalPowerGenerationAdapter : ITerminalPowerGenerationAdapter
	{
		private QProperties _Defaults;

		#region "Constructor"

		/// <summary>
		/// Default constructor.
		/// </summary>
		public DefaultTerminalPowerGenerationAdapter()
		{
			// Rates are held as unit-tagged properties rather than plain doubles, so the unit
			// travels with the value and callers can convert it.
			_Defaults = new QProperties();
			// Oil is tagged in m3/d, so its 20 means 20 m3 per day and not 20 thousand.
			_Defaults.CreateProperty("OilProductionRate", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow).Parse(20.0, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
			// Gas uses the same number but in MSm3/d, so the two defaults describe very different
			// quantities despite both reading 20.
			_Defaults.CreateProperty("GasProductionRate", QValueType.Real, QUnitCategoryID.GasStandardFlow).Parse(20.0, QUnitID.Gas_standard_flow_Thousand_standard_cubic_metres_per_day);
		}
		#endregion

		#region "Public Properties"

		/// <summary>
		/// Gets the whether this terminal is the main terminal.
		/// </summary>
		public bool MainProduct
		{
			// Every defaulted terminal is treated as the main terminal.
			get { return true; }
		}

		/// <summary>
		/// Gets the the oil production rate in m3/d (standard conditions).
		/// </summary>
		public QValue OilProductionRate
		{
			// Each read returns whatever the property store holds under this key; the name must
			// match the one created in the constructor.
			get { return _Defaults["OilProductionRate"]; }
		}
		
		/// <summary>
		/// Gets the the gas production rate in msm3/d.
		/// </summary>
		public QValue GasProductionRate
		{
			get { return _Defaults["GasProductionRate"]; }
		}
		
		/// <summary>
		/// Gets the elevation in m.
		/// </summary>
		public double Elevation_m
		{
			// Sea level is assumed, so no elevation correction applies to the default case.
			get { return 0.0; }
		}

		/// <summary>
		/// Gets the maximum monthly ambient temperature in °C.
		/// </summary>
		public double MaxMonthlyAmbientTemperature_DegC
		{
			get { return 22.0; }
		}

		/// <summary>
		/// Gets the design total power requirements for oil pumping in kW.
		/// </summary>
		public double PumpPowerOil_kW
		{
			// All four pumping services default to the same 20 kW, so the default total pumping
			// load is 80 kW.
			get { return 20.0; }
		}

		/// <summary>
		/// Gets the design total power requirements for NGL pumping in kW.
		/// </summary>
		public double PumpPowerNgl_kW
		{
			get { return 20.0; }
		}

		/// <summary>
		/// Gets the design total power requirements for LPG pumping in kW.
		/// </summary>
		public double PumpPowerLpg_kW
		{
			get { return 20.0; }
		}

		/// <summary>
		/// Gets the design total power requirements for motor gasoline pumping in kW.
		/// </summary>
		public double PumpPowerGasoline_kW
		{
			get { return 20.0; }
		}

		/// <summary>
		/// Gets the the percent fuel gas weighting (undiversified).
		/// </summary>
		public double UtilityWeight_FuelGas
		{
			// Ten utility weightings of 5 percent each add up to 50 percent undiversified.
			get { return 5.0; }
		}

		/// <summary>
		/// Gets the the percent flare/bonfire gas weighting (undiversified).
		/// </summary>
		public double UtilityWeight_Flare
		{
			get { return 5.0; }
		}

		/// <summary>
		/// Gets the the percent closed drains weighting (undiversified).
		/// </summary>
		public double UtilityWeight_ClosedDrains
		{
			get { return 5.0; }
		}

		/// <summary>
		/// Gets the the percent open drains weighting (undiversified).
		/// </summary>
		public double UtilityWeight_OpenDrains
		{
			get { return 5.0; }
		}

		/// <summary>
		/// Gets the the percent plant air weighting (undiversified).
		/// </summary>
		public double UtilityWeight_PlantAir
		{
			get { return 5.0; }
		}

		/// <summary>
		/// Gets the the percent inert gas weighting (undiversified).
		/// </summary>
		public double UtilityWeight_InertGas
		{
			get { return 5.0; }
		}

		/// <summary>
		/// Gets the the percent plant water weighting (undiversified).
		/// </summary>
		public double UtilityWeight_PlantWater
		{
			get { return 5.0; }
		}

		/// <summary>
		/// Gets the the percent plant steam weighting (undiversified).
		/// </summary>
		public double UtilityWeight_PlantSteam
		{
			get { return 5.0; }
		}

		/// <summary>
		/// Gets the the percent chemicals weighting (undiversified).
		/// </summary>
		public double UtilityWeight_Chemicals
		{
			get { return 5.0; }
		}

		/// <summary>
		/// Gets the the percent diesel fuel weighting (undiversified).
		/// </summary>
		public double UtilityWeight_DieselFuel
		{
			get { return 5.0; }
		}

		/// <summary>
		/// Gets the the firefighting power requirements in kW.
		/// </summary>
		public double UtilityPower_Firefighting_kW
		{
			// Firefighting power is an absolute load in kW, not a percentage weighting like the
			// utility values above.
			get { return 100; }
		}

		/// <summary>
		/// Gets the control architecture type.
		/// </summary>
		public ControlType Control
		{
			get { return ControlType.Conventional; }
		}

		/// <summary>
		/// Gets the total storage capacity for export/loading in m3.
		/// </summary>
		public double TotalStorage_m3
		{
			// A fixed 10000 m3 of export storage applies whatever the default production rates
			// are.
			get { return 10000; }
		}
		#endregion
	}

	#endregion
}
