/*
 * Presents one flowline of a well pad bundle as a flat set of hydraulic, thermal and material
 * inputs. Each per-kind getter switches on the flowline kind fixed at construction. It then reads
 * either the bundle's named properties (length, elevations, crossing construction type) through
 * its technical engine view, or the matching figure from the bundle's adapter. Nothing is cached,
 * so every read goes back to the bundle or adapter and later changes there show up on the next
 * call. Steam injection gets no flow rates, temperature or insulation and a steel pipe, but it
 * does get an outlet pressure.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// Exposes one flowline kind of a bundle. Values are picked from the bundle's properties or its
	/// adapter according to the kind given at construction.
	/// </summary>
	public class WellpadFlowlineAdapter : IWellpadFlowlineAdapter
	{
		/// <summary>
		/// Source of every rate, pressure, temperature, material and terrain value; _Bundle.Adapter
		/// is read again on each access.
		/// </summary>
		private WellpadFlowlineBundle _Bundle;
		/// <summary>
		/// Only the keys Length, Elevation_Inlet, Elevation_Outlet and Crossing_ConstructionType
		/// are looked up through this field, so the bundle's property set must define all four.
		/// </summary>
		private IQTechnicalEngine _BundleTE;
        /// <summary>
        /// Set once and never changed, so an adapter always describes the same kind; every per-kind
        /// getter branches on it.
        /// </summary>
        private WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent _FlowlineType;
        
        /// <summary>
        /// Neither argument is checked. A null bundle is stored as is and only fails when a getter
        /// first dereferences it.
        /// </summary>
        public WellpadFlowlineAdapter(WellpadFlowlineBundle Bundle, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent FlowlineType)
		{
			_Bundle = Bundle;
			// The same bundle, held as its technical engine so its named properties can be read.
			_BundleTE = Bundle;
			_FlowlineType = FlowlineType;
		}

        /// <summary>
        /// Shared by every flowline kind in the bundle and returned as the bundle's own QValue,
        /// unit included, without conversion.
        /// </summary>
        public QValue Length
        {
            get { return _BundleTE.Properties["Length"]; }
        }

        public QValue ElevationIn
        {
            get
            {
                // Injection and gas lift lines run opposite to production, so the bundle's inlet
                // and outlet elevations are swapped for them. Steam and any other kind fall back
                // to the production direction.
                switch (_FlowlineType)
                {
                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.ProductionFlowline:
                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.TestProductionFlowline:
                        return _BundleTE.Properties["Elevation_Inlet"];
                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.WaterInjectionFlowline:
                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasInjectionFlowline:
                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasLiftFlowline:
                        return _BundleTE.Properties["Elevation_Outlet"];
                    default:
                        return _BundleTE.Properties["Elevation_Inlet"];
                }
            }
        }

        /// <summary>
        /// Mirrors ElevationIn. With a bundle inlet at 100 m and outlet at 120 m, a production line
        /// reads 100 in and 120 out, while a water injection line reads 120 in and 100 out. Both
        /// kinds use the same two bundle values, in reverse order.
        /// </summary>
        public QValue ElevationOut
        {
            get
            {
                switch (_FlowlineType)
                {
                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.ProductionFlowline:
                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.TestProductionFlowline:
                        return _BundleTE.Properties["Elevation_Outlet"];
                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.WaterInjectionFlowline:
                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasInjectionFlowline:
                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasLiftFlowline:
                        return _BundleTE.Properties["Elevation_Inlet"];
                    default:
                        return _BundleTE.Properties["Elevation_Outlet"];
                }
            }
        }

        public TerrainConstructionType ConstructionType
        {
            // The stored integer must be a defined TerrainConstructionType value; the cast does
            // not check it.
            get { return (TerrainConstructionType)_BundleTE.Properties["Crossing_ConstructionType"].ToInt(); }
        }

        public TerrainType WellpadTerrain 
        {
            // Relies on the terrain option ids matching TerrainType values.
            get { return (TerrainType)_Bundle.Adapter.Terrain.ToInt(); }
        }

        public FlowType FlowType
        {
            get
            {
                // Steam injection and any unlisted kind get default(FlowType), the enum's zero
                // value.
                FlowType flowType = default(FlowType);
                switch (_FlowlineType)
                {
                    // Production and test lines carry oil, water and gas together, so both are
                    // treated as two-phase.
                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.ProductionFlowline:
                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.TestProductionFlowline:
                        flowType = FlowType.TwoPhase;
                        break;

                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.WaterInjectionFlowline:
                        flowType = FlowType.Water;
                        break;

                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasInjectionFlowline:
                        flowType = FlowType.Gas;
                        break;

                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasLiftFlowline:
                        flowType = FlowType.GasLift;
                        break;
                }

                return flowType;
            }
        }

        public PipeSize.Material FlowlineMaterial
        {
            get
            {
                // Steel is the fallback for any kind not listed.
                PipeSize.Material material = PipeSize.Material.CarbonSteelX60;
                switch (_FlowlineType)
                {
                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.ProductionFlowline:
                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.TestProductionFlowline:
                        material = _Bundle.Adapter.FlowlineMaterialProduction;
                        break;

                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.WaterInjectionFlowline:
                        material = _Bundle.Adapter.FlowlineMaterialWaterInjection;
                        break;

                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasInjectionFlowline:
                        material = _Bundle.Adapter.FlowlineMaterialGasInjection;
                        break;

                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasLiftFlowline:
                        material = _Bundle.Adapter.FlowlineMaterialGasLift;
                        break;
                    // Steam is listed explicitly but gets the same steel as the fallback, with no
                    // adapter lookup.
                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.SteamInjectionFlowline:
                        material = PipeSize.Material.CarbonSteelX60;
                        break;
                }

                return material;
            }
        }

        /// <summary>
        /// Hydrocarbon liquid only, since water is reported separately by WaterFlowrate_bbld. Only
        /// production and test lines carry it, and every other kind returns 0. The production line
        /// takes the bundle total, not per-well rate times well count. With the default bundle
        /// adapter it therefore reports 1000 bbl/d rather than 4 × 20 = 80.
        /// </summary>
        public double HCLiquidFlowrate_bbld
        {
            get
            {
                double flowrate = 0;
                switch (_FlowlineType)
                {
                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.ProductionFlowline:
                        flowrate = _Bundle.Adapter.Flowrate_ProductionLiquid_bbld;
                        break;

                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.TestProductionFlowline:
                        // The test line is sized for two wells at once. With the defaults, 20
                        // bbl/d × 2 gives 40 bbl/d.
                        flowrate = _Bundle.Adapter.FlowratePerWell_ProductionLiquid_bbld * 2;
                        break;
                }

                return flowrate;
            }
        }

        public double WaterFlowrate_bbld
        {
            get
            {
                // Only production, test and water injection lines carry water; every other kind
                // reports 0.
                double flowrate = 0;
                switch (_FlowlineType)
                {
                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.ProductionFlowline:
                        flowrate = _Bundle.Adapter.Flowrate_ProductionWater_bbld;
                        break;

                    // Test water also uses the per-well rate times two. With the defaults this
                    // gives 2 × 2 = 4 bbl/d, against 100 bbl/d on the production line.
                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.TestProductionFlowline:
                        flowrate = _Bundle.Adapter.FlowratePerWell_ProductionWater_bbld * 2;
                        break;

                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.WaterInjectionFlowline:
                        flowrate = _Bundle.Adapter.Flowrate_WaterInjection_bbld;
                        break;
                }

                return flowrate;
            }
        }

        /// <summary>
        /// Production, gas injection and gas lift lines take their bundle totals, while the test
        /// line takes two wells' worth. Water injection, steam and unlisted kinds return 0. With
        /// the default adapter the production line reports 0 Mscf/d while the test line reports 10
        /// × 2 = 20.
        /// </summary>
        public double GasFlowrate_Mscfd
        {
            get
            {
                double flowrate = 0;
                switch (_FlowlineType)
                {
                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.ProductionFlowline:
                        flowrate = _Bundle.Adapter.Flowrate_ProductionGas_Mscfd;
                        break;

                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasInjectionFlowline:
                        flowrate = _Bundle.Adapter.Flowrate_GasInjection_Mscfd;
                        break;

                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasLiftFlowline:
                        flowrate = _Bundle.Adapter.Flowrate_GasLift_Mscfd;
                        break;

                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.TestProductionFlowline:
                        flowrate = _Bundle.Adapter.FlowratePerWell_ProductionGas_Mscfd * 2;
                        break;
                }

                return flowrate;
            }
        }

		/// <summary>
		/// Production and test lines are specified by inlet pressure through PressureIn_barg. Every
		/// other kind is specified by outlet pressure through PressureOut_barg.
		/// </summary>
		public bool UseInletPressure
		{
			get
			{
				bool use = false;
				switch (_FlowlineType)
				{
					case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.ProductionFlowline:
					case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.TestProductionFlowline:
						use = true;
						break;
				}
				return use;
			}
		}
		/// <summary>
		/// Read together with UseInletPressure, which says whether this value or PressureOut_barg
		/// carries the specified pressure for the current kind.
		/// </summary>
		public double PressureIn_barg
		{
			get
			{
				// Zero for every non-production kind, which is specified at its outlet instead.
				double pres = 0;
				switch (_FlowlineType)
				{
					case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.ProductionFlowline:
					case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.TestProductionFlowline:
						// Production and test lines share one pressure, which is 130 barg with the
						// default adapter.
						pres = _Bundle.Adapter.Pressure_Production_barg;
						break;
				}
				return pres;
			}
		}
		public double PressureOut_barg
		{
			get
			{
				
				// Zero for production and test lines, which are specified at their inlet.
				double pres = 0;
				switch (_FlowlineType)
				{
					case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.WaterInjectionFlowline:
						pres = _Bundle.Adapter.Pressure_WaterInjection_barg;
						break;

					case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasInjectionFlowline:
						 pres = _Bundle.Adapter.Pressure_GasInjection_barg;
						break;

					case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasLiftFlowline:
						pres = _Bundle.Adapter.Pressure_GasLift_barg;
						break;

					case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.SteamInjectionFlowline:
						// Steam gets an outlet pressure even though its flow rates, temperature
						// and FlowType are all left at their zero defaults.
						pres = _Bundle.Adapter.Pressure_SteamInjection_barg;
						break;
				}

				return pres;

			}
		}

        /// <summary>
        /// Production and test lines share one insulation selection, and water injection has its
        /// own.
        /// </summary>
        public InsulationSpecificType SelectedInsulationType
        {
            get
            {
                switch (_FlowlineType)
                {
                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.ProductionFlowline:
                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.TestProductionFlowline:
                        return _Bundle.Adapter.ProductionAndTestFlowlineInsulationSelection;
                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.WaterInjectionFlowline:

                        return _Bundle.Adapter.WaterInjectionFlowlineInsulationSelection;

                }
                // Gas injection, gas lift, steam and any other kind are treated as uninsulated.
                return InsulationSpecificType.None;
            }
        }

        public double InsulationHeatTransferCoefficient_WPerM2K
        {
            get
            {
                InsulationSpecificType selected = SelectedInsulationType;
                // No insulation gives 0 W/m²K without consulting the insulation handler.
                if (selected == InsulationSpecificType.None) return 0;
                // The coefficient depends only on the selected insulation type, not on this line's
                // size, fluid or temperature.
                return InsulationHandler.InsulationHeatTransferCoefficientWPerM2K(selected);
            }
        }

        /// <summary>
        /// Same ambient figure for every flowline kind in the bundle; the default bundle adapter
        /// gives 11 °C.
        /// </summary>
        public double AverageAirTemperature_degC
        {
            get
            {
                return _Bundle.Adapter.AverageAmbientTemperature_DegC;
            }
        }

        /// <summary>
        /// With the default adapter, production and test lines read 70 °C, while water injection,
        /// gas injection and gas lift lines read 15 °C.
        /// </summary>
        public double Temperature_degC
        {
            get
            {
                // Steam injection and unlisted kinds report 0 °C.
                double temperature = 0;
                switch (_FlowlineType)
                {
                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.ProductionFlowline:
                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.TestProductionFlowline:
                        temperature = _Bundle.Adapter.Temperature_Production_degC;
                        break;

                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.WaterInjectionFlowline:
                        temperature = _Bundle.Adapter.Temperature_WaterInjection_degC;
                        break;

                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasInjectionFlowline:
                        temperature = _Bundle.Adapter.Temperature_GasInjection_degC;
                        break;

                    case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasLiftFlowline:
                        temperature = _Bundle.Adapter.Temperature_GasLift_degC;
                        break;
                }

                return temperature;
            }
        }

        /// <summary>
        /// Fluid properties are bundle-wide and do not depend on flowline kind, so every line in a
        /// bundle reports the same API gravity and gas molecular weight.
        /// </summary>
        public double LiquidDensity_Api
        {
            get { return _Bundle.Adapter.LiquidDensity_Api; }
        }

        public double GasMolecularWeight
        {
            get { return _Bundle.Adapter.GasMolecularWeight; }
        }
    }
}
