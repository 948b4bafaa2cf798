/*
 * Supplies a fixed set of default inputs for a wellpad flowline bundle through
 * IWellpadFlowlineBundleAdapter. Elevations and terrain are held in a QProperties bag that the
 * constructor fills once and the getters read back by string key. Every other member returns a
 * literal constant straight from its getter. Each key a getter reads must match one the
 * constructor created.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
	public class DefaultWellpadFlowlineBundleAdapter : IWellpadFlowlineBundleAdapter
	{
		/// <summary>
		/// Keyed store for the unit-tagged defaults; only the entries registered in the constructor
		/// can be read back.
		/// </summary>
		private QProperties _Defaults;

		public DefaultWellpadFlowlineBundleAdapter()
		{
			_Defaults = new QProperties();
			// Both elevations are stored as 100 tagged with metres, so the unit travels with the
			// value.
			_Defaults.CreateProperty("ElevationIn", QValueType.Real, QUnitCategoryID.LengthMedium).Parse(100.0, QUnitID.Length_Metres);
			_Defaults.CreateProperty("ElevationOut", QValueType.Real, QUnitCategoryID.LengthMedium).Parse(100.0, QUnitID.Length_Metres);

			// Terrain is an enumerated property with seven numbered labels; its default is
			// TerrainType.Grassland cast to int, so that enum member's number must be one of the
			// option numbers listed here.
			_Defaults.CreateProperty("Terrain", new QValueEnumOption[] { new QValueEnumOption(1,"Arctic / tundra"),
				new QValueEnumOption(2,"Desert"),
				new QValueEnumOption(3,"Grassland"),
				new QValueEnumOption(4,"Jungle"),
				new QValueEnumOption(5,"Mountainous"),
				new QValueEnumOption(6,"Swamp"),
				new QValueEnumOption(7,"Urban")
				}).Parse((int)TerrainType.Grassland);
		}

		#region ElevationIn

		/// <summary>
		/// Returns the stored QValue with its unit attached, unlike ElevationOut_m, which yields a
		/// bare number.
		/// </summary>
		public QValue ElevationIn
		{
			get { return _Defaults["ElevationIn"]; }
		}
		#endregion
		#region ElevationOut_m

		public double ElevationOut_m
		{
			// Converts to metres on every read; with the 100 m default this gives 100.0.
			get { return _Defaults["ElevationOut"].ToDouble(QUnitID.Length_Metres); }
		}
		#endregion
		#region Terrain

		public QValue Terrain
		{
			get { return _Defaults["Terrain"]; }
		}
		#endregion
		public TerrainConstructionType ConstructionType
		{
			//Note, this is not the terrain type, which is a representation of the effect the local terrain will have on geoloadings of the subcomponents, but rather the ease of constructing in such terrain,
			//which will serve to affect the cost. The typical default value is always returned.
			get { return TerrainConstructionType.MediumDensity; }
		}

		/// <summary>
		/// All four flowline services default to the same carbon steel grade.
		/// </summary>
		public Material FlowlineMaterialProduction
		{
			get { return PipeSize.Material.CarbonSteelX60; }
		}

		public Material FlowlineMaterialWaterInjection
		{
			get { return PipeSize.Material.CarbonSteelX60; }
		}

		public Material FlowlineMaterialGasInjection
		{
			get { return PipeSize.Material.CarbonSteelX60; }
		}

		public Material FlowlineMaterialGasLift
		{
			get { return PipeSize.Material.CarbonSteelX60; }
		}

		/// <summary>
		/// Metering on the test manifold, metering on all production wells and test separation are
		/// all off by default.
		/// </summary>
		public bool MFMTestManifoldPresent
		{
			get { return false; }
		}

		public bool MFMAllProdWellsPresent
		{
			get { return false; }
		}

		public bool TestSeparation
		{
			get { return false; }
		}

		/// <summary>
		/// Per-well and bundle-total flows are separate constants: 4 wells at 20 bbl/d liquid give
		/// 80 bbl/d, while the total below is 1000.
		/// </summary>
		public int WellCount_Production
		{
			get { return 4; }
		}

		public double FlowratePerWell_ProductionLiquid_bbld
		{
			get { return 20; }
		}

		public double FlowratePerWell_ProductionWater_bbld
		{
			get { return 2; }
		}

		public double FlowratePerWell_ProductionGas_Mscfd
		{
			get { return 10; }
		}

		public double Flowrate_ProductionLiquid_bbld
		{
			get { return 1000; }
		}

		public double Flowrate_ProductionWater_bbld
		{
			get { return 100; }
		}

		public double Flowrate_ProductionGas_Mscfd
		{
			get { return 0; }
		}

		public double Flowrate_WaterInjection_bbld
		{
			get { return 5; }
		}

		public double Flowrate_GasInjection_Mscfd
		{
			get { return 0; }
		}

		public double Flowrate_GasLift_Mscfd
		{
			get { return 0; }
		}

		public double Pressure_Production_barg
		{
			get { return 130; }
		}

		public double Pressure_WaterInjection_barg
		{
			get { return 130; }
		}

		/// <summary>
		/// Gas injection, gas lift and steam pressures are zero, in line with the zero gas
		/// injection and gas lift flows above.
		/// </summary>
		public double Pressure_GasInjection_barg
		{
			get { return 0; }
		}

		public double Pressure_GasLift_barg
		{
			get { return 0; }
		}

		public double Pressure_SteamInjection_barg
		{
			get { return 0; }
		}

		public double Temperature_Production_degC
		{
			get { return 70; }
		}

		public double Temperature_WaterInjection_degC
		{
			get { return 15; }
		}

		public double Temperature_GasInjection_degC
		{
			get { return 15; }
		}

		public double Temperature_GasLift_degC
		{
			get { return 15; }
		}

		public double LiquidDensity_Api
		{
			get { return 36.4; }
		}

		public double GasMolecularWeight
		{
			get { return 20; }
		}

		/// <summary>
		/// No insulation is selected for either the production/test lines or the water injection
		/// lines.
		/// </summary>
		public InsulationSpecificType ProductionAndTestFlowlineInsulationSelection
		{
			get { return InsulationSpecificType.None; }
		}

		public InsulationSpecificType WaterInjectionFlowlineInsulationSelection
		{
			get { return InsulationSpecificType.None; }
		}

		public double AverageAmbientTemperature_DegC
		{
			get { return 11; }
		}
	}
}
