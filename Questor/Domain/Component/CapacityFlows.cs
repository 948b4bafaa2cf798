/*
 * Sums the production, injection and gas-lift flows arriving at one onshore production facility,
 * and derives its high- and medium-pressure arrival pressures and temperatures.
 * CalculateCapacityFlows zeroes every total and then passes the totals by reference through six
 * collectors in turn: wellpad groups, pipelines from other production facilities, pipelines from
 * landfalls fed by topsides, pipelines from landfalls fed by subsea, pipelines from sources, and
 * outbound injection pipelines. Each collector adds to the flow totals and lowers the arrival
 * pressures to the smallest outlet pressure it sees. Once all six have run, the mass-weighted
 * temperatures are converted to Celsius, export gas is derived and an oil floor is applied.
 */
using System.Collections.Generic;
using System.Linq;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Component.PipeSize;
using System;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Holds one facility and one profile for its whole lifetime. Each call to
    /// CalculateCapacityFlows starts from zeroed locals and outputs, so repeated calls on one
    /// instance carry no state from one call to the next.
    /// </summary>
    internal class CapacityFlows
    {
        /// <summary>
        /// The facility whose inbound links supply the production streams and whose outbound links
        /// are scanned for injection pipelines. Its ID is passed to every wellpad-group query. Its
        /// own arrival pressure and temperature are the fallback when no mass reaches the
        /// high-pressure side.
        /// </summary>
        private readonly ProductionFacility _productionFacility;
        /// <summary>
        /// Project-wide property source. Besides the two values read in the constructor,
        /// MaximumProducedWaterPercentage is looked up again on each produced-water calculation.
        /// </summary>
        private readonly ProductionProfile _projectProfile;
        /// <summary>
        /// Liquid hydrocarbon density in kg/m3. It is multiplied by a pipeline's hydrocarbon volume
        /// flow in m3/s to give hydrocarbon mass flow in kg/s.
        /// </summary>
        private readonly double _hcDensity_kg_per_m3;
        /// <summary>
        /// Gas molecular weight, dimensionless. It is passed to
        /// FluidProperties.CalculateGasDensityAtStpKgPerM3 to turn standard gas volume flow into
        /// mass flow.
        /// </summary>
        private readonly double _gasMw;

        internal CapacityFlows(ProductionFacility productionFacility, ProductionProfile projectProfile)
        {
            _productionFacility = productionFacility;
            _projectProfile = projectProfile;

            // Both properties are read once, converted to the units the mass-flow sums expect, so
            // the profile may hold them in other units.
            _hcDensity_kg_per_m3 = _projectProfile.Properties["OilDensity"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            _gasMw = _projectProfile.Properties["GasMW"].ToDouble(QUnitID.Dimensionless_Dimensionless);
        }

        /// <summary>
        /// Liquid outputs are in thousand barrels per day, gas outputs in million standard cubic
        /// feet per day, pressures in bara and temperatures in degrees Celsius. Wellstream,
        /// separated and partially separated flows are kept apart because upstream separation
        /// decides each stream's category. Wellstream and separated streams feed the high-pressure
        /// arrival conditions, and partially separated streams feed the medium-pressure ones. All
        /// seventeen out values are assigned before return.
        /// </summary>
        internal void CalculateCapacityFlows(
            out double WellStreamOil_mbbl_per_day, 
            out double WellStreamProducedWater_mbbl_per_day, 
            out double WellStreamGas_mmscf_per_day,
            out double SeparatedOil_mbbl_per_day, 
            out double SeparatedProducedWater_mbbl_per_day, 
            out double SeparatedGas_mmscf_per_day,
            out double HighArrivalPressure_bara,
            out double HighArrivalTemperature_degC,
            out double PartiallySeparatedOil_mbbl_per_day,
            out double PartiallySeparatedProducedWater_mbbl_per_day,
            out double PartiallySeparatedGas_mmscf_per_day,
            out double WaterInjection_mbbl_per_day,
            out double ExportFlaredGas_mmscf_per_day,
            out double GasInjection_mmscf_per_day,
            out double GasLift_mmscf_per_day,
            out double MediumArrivalPressure_bara,
            out double MediumArrivalTemperature_degC)
        {
            // The flow totals start at zero because the collectors only add to them. The zero
            // pressures act as "nothing seen yet" for MinimumArrivalPressure_bara. The two arrival
            // temperatures are the only outputs not set here; they are assigned once the weighted
            // sums are known.
            WellStreamOil_mbbl_per_day = 0.0;
            WellStreamProducedWater_mbbl_per_day = 0.0;
            WellStreamGas_mmscf_per_day = 0.0;
            SeparatedOil_mbbl_per_day = 0.0;
            SeparatedProducedWater_mbbl_per_day = 0.0;
            SeparatedGas_mmscf_per_day = 0.0;
            
            // Running sums for the mass-weighted high-pressure temperature. Each contributing
            // stream adds its temperature in kelvin times its mass flow in kg/s to the first sum
            // and its mass flow to the second, and the ratio of the two is taken at the end.
            double HighPressureWeightedTemperature_K_kg_per_sec = 0.0;
            double HighPressureMassflow_kg_per_sec = 0.0;
            HighArrivalPressure_bara = 0.0;

            PartiallySeparatedOil_mbbl_per_day = 0.0;
            PartiallySeparatedProducedWater_mbbl_per_day = 0.0;
            PartiallySeparatedGas_mmscf_per_day = 0.0;

            // The same pair of sums for the medium-pressure side. Only the production-facility and
            // topsides collectors add to them, and only for streams not flagged as wellstream
            // fluid.
            double MediumPressureWeightedTemperature_K_kg_per_sec = 0.0;
            double MediumPressureMassflow_kg_per_sec = 0.0;

            WaterInjection_mbbl_per_day = 0.0;
            ExportFlaredGas_mmscf_per_day = 0.0;
            GasInjection_mmscf_per_day = 0.0;
            GasLift_mmscf_per_day = 0.0;

            // Zero marks the medium-pressure arrival as unset. Unlike the high-pressure value it
            // has no fallback, so it stays 0.0 when no stream with mass reaches the
            // medium-pressure side.
            MediumArrivalPressure_bara = 0.0;

            // Wellpad group section
            InspectConnectedWellpadGroups(
                ref WellStreamOil_mbbl_per_day,
                ref WellStreamProducedWater_mbbl_per_day,
                ref WellStreamGas_mmscf_per_day,
                ref HighArrivalPressure_bara,
                ref HighPressureWeightedTemperature_K_kg_per_sec,
                ref HighPressureMassflow_kg_per_sec,
                ref WaterInjection_mbbl_per_day,
                ref GasInjection_mmscf_per_day,
                ref GasLift_mmscf_per_day);

            // This runs after the wellpad groups. InspectConnectedWellpadGroups derives produced
            // water from the wellstream oil total as it stands when that method finishes, so any
            // oil added here first would also be charged with produced water there. Streams
            // collected from here on add their own produced water case by case.
            InspectConnectedProductionFacilities(
                ref WellStreamOil_mbbl_per_day,
                ref WellStreamProducedWater_mbbl_per_day,
                ref WellStreamGas_mmscf_per_day,
                ref SeparatedOil_mbbl_per_day,
                ref SeparatedProducedWater_mbbl_per_day,
                ref SeparatedGas_mmscf_per_day,
                ref HighArrivalPressure_bara,
                ref HighPressureWeightedTemperature_K_kg_per_sec,
                ref HighPressureMassflow_kg_per_sec,
                ref PartiallySeparatedOil_mbbl_per_day,
                ref PartiallySeparatedProducedWater_mbbl_per_day,
                ref PartiallySeparatedGas_mmscf_per_day,
                ref MediumPressureWeightedTemperature_K_kg_per_sec,
                ref MediumPressureMassflow_kg_per_sec,
                ref GasLift_mmscf_per_day,
                ref MediumArrivalPressure_bara);

            // Uses the same inbound pipeline list that InspectConnectedSubsea scans again. Each
            // method keeps only pipelines from a landfall whose upstream chain reaches its own
            // kind of offshore component.
            InspectConnectedTopsides(
                ref WellStreamOil_mbbl_per_day,
                ref WellStreamProducedWater_mbbl_per_day,
                ref WellStreamGas_mmscf_per_day,
                ref SeparatedOil_mbbl_per_day,
                ref SeparatedProducedWater_mbbl_per_day,
                ref SeparatedGas_mmscf_per_day,
                ref HighArrivalPressure_bara,
                ref HighPressureWeightedTemperature_K_kg_per_sec,
                ref HighPressureMassflow_kg_per_sec,
                ref PartiallySeparatedOil_mbbl_per_day,
                ref PartiallySeparatedProducedWater_mbbl_per_day,
                ref PartiallySeparatedGas_mmscf_per_day,
                ref MediumPressureWeightedTemperature_K_kg_per_sec,
                ref MediumPressureMassflow_kg_per_sec,
                ref GasLift_mmscf_per_day,
                ref MediumArrivalPressure_bara);

            InspectConnectedSubsea(ref WellStreamOil_mbbl_per_day,
                                    ref WellStreamProducedWater_mbbl_per_day,
                                    ref WellStreamGas_mmscf_per_day,
                                    ref HighArrivalPressure_bara,
                                    ref HighPressureWeightedTemperature_K_kg_per_sec,
                                    ref HighPressureMassflow_kg_per_sec,
                                    ref GasLift_mmscf_per_day);

            InspectConnectedSource(ref WellStreamOil_mbbl_per_day,
                                    ref WellStreamProducedWater_mbbl_per_day,
                                    ref WellStreamGas_mmscf_per_day,
                                    ref SeparatedOil_mbbl_per_day,
                                    ref SeparatedProducedWater_mbbl_per_day,
                                    ref SeparatedGas_mmscf_per_day,
                                    ref HighArrivalPressure_bara,
                                    ref HighPressureWeightedTemperature_K_kg_per_sec,
                                    ref HighPressureMassflow_kg_per_sec);

            // Injection and gas-lift pipelines leaving the facility are added last. They must be
            // counted before the export-gas line below, which subtracts gas injection.
            InspectConnectedInjectionLines(         ref WaterInjection_mbbl_per_day, 
                                                    ref GasInjection_mmscf_per_day,
                                                    ref GasLift_mmscf_per_day);
                                            
            // A positive mass flow means at least one stream also set the high arrival pressure,
            // so only the temperature is left to derive. Example: 10 kg/s at 300 K and 30 kg/s at
            // 340 K give (3000 + 10200) / 40 = 330 K, about 56.85 °C.
            if (HighPressureMassflow_kg_per_sec > 0.0)
            {
                double HighArrivalTemperature_K = HighPressureWeightedTemperature_K_kg_per_sec / HighPressureMassflow_kg_per_sec;

                HighArrivalTemperature_degC = CoreUnitDatabase.Convert(
                    QUnitCategoryID.Temperature, 
                    QUnitID.Temperature_Kelvin,
                    QUnitID.Temperature_Degrees_Centigrade,
                    HighArrivalTemperature_K);

            }
            else
            {
                // With no high-pressure mass arriving, both pressure and temperature come from the
                // facility's own settings instead of the zero left by the collectors.
                HighArrivalPressure_bara = _productionFacility.ArrivalPressure_bara;
                HighArrivalTemperature_degC = _productionFacility.ArrivalTemperature_deg_celsius;
            }

            // The medium-pressure temperature uses the same weighting but falls back to 0.0 °C
            // rather than to facility values.
            if (MediumPressureMassflow_kg_per_sec > 0.0)
            {
                double MediumArrivalTemperature_K = MediumPressureWeightedTemperature_K_kg_per_sec / MediumPressureMassflow_kg_per_sec;

                MediumArrivalTemperature_degC = CoreUnitDatabase.Convert(
                    QUnitCategoryID.Temperature, 
                    QUnitID.Temperature_Kelvin,
                    QUnitID.Temperature_Degrees_Centigrade,
                    MediumArrivalTemperature_K);
            }
            else
                MediumArrivalTemperature_degC = 0.0;


            // Export or flared gas is all produced gas in any separation state minus the gas
            // reinjected. Example: 50 + 10 + 5 − 20 = 45 MMscf/d. Gas lift is not subtracted.
            ExportFlaredGas_mmscf_per_day = WellStreamGas_mmscf_per_day + SeparatedGas_mmscf_per_day + PartiallySeparatedGas_mmscf_per_day
                                            - GasInjection_mmscf_per_day;
            // Clamps the result at zero when injection exceeds production: 50 − 80 = −30 becomes
            // 0.
            ExportFlaredGas_mmscf_per_day = Math.Max(ExportFlaredGas_mmscf_per_day, 0.0);

            // When no oil of any category arrives, wellstream oil is raised to at least 0.1
            // thousand barrels per day, so the three oil outputs are never all zero on return.
            // Produced water is not recomputed from this floor.
            if (WellStreamOil_mbbl_per_day + SeparatedOil_mbbl_per_day + PartiallySeparatedOil_mbbl_per_day <= 0)
            {
                WellStreamOil_mbbl_per_day = Math.Max(WellStreamOil_mbbl_per_day, 0.1);
            }
        }

        /// <summary>
        /// Adds each linked wellpad group's contribution: its production oil and gas, its outlet
        /// temperature, mass flow and minimum outlet pressure, and its water injection, gas
        /// injection and gas-lift flows. Every query passes this facility's ID.
        /// </summary>
        private void InspectConnectedWellpadGroups(
            ref double WellStreamOil_mbbl_per_day,
            ref double WellStreamProducedWater_mbbl_per_day,
            ref double WellStreamGas_mmscf_per_day,
            ref double HighArrivalPressure_bara,
            ref double HighPressureWeightedTemperature_K_kg_per_sec,
            ref double HighPressureMassflow_kg_per_sec,
            ref double WaterInjection_mbbl_per_day,
            ref double GasInjection_mmscf_per_day,
            ref double GasLift_mmscf_per_day)
        {
            string thisID = _productionFacility.ID;

            //////////  WELLS  /////////////// 
            foreach (IComponentWellpadGroup DestinationWellpadGroup in _productionFacility.InboundLinks.OfType<IComponentWellpadGroup>())
            {
                // Only oil and gas are read from the wellpad group. Its produced water is
                // estimated after the loop from the summed oil.
                WellStreamOil_mbbl_per_day += DestinationWellpadGroup.ProductionFlow_Mbbl_per_day(thisID);
                WellStreamGas_mmscf_per_day += DestinationWellpadGroup.ProductionFlow_MMscf_per_day(thisID);

                double wellpadTemperature_K;
                double wellpadMassflow_kg_per_second;
                // Returns the group's average outlet temperature and its mass flow through out
                // parameters. A group with zero mass flow still adds its oil, gas and injection
                // volumes, but leaves the arrival pressure and temperature untouched.
                DestinationWellpadGroup.ProductionFlowAverageOutletTemperature_K_And_MassFlowrate_kg_per_second(thisID,
                    out wellpadTemperature_K, 
                    out wellpadMassflow_kg_per_second);

                if (wellpadMassflow_kg_per_second > 0.0)
                {
                    // Keeps the lower of the pressure so far and this group's minimum outlet
                    // pressure, so the lowest such pressure among contributing groups sets the
                    // arrival pressure.
                    HighArrivalPressure_bara = MinimumArrivalPressure_bara(HighArrivalPressure_bara, DestinationWellpadGroup.MinimumProductionOutletPressure_bara(thisID));

                    HighPressureWeightedTemperature_K_kg_per_sec += wellpadTemperature_K * wellpadMassflow_kg_per_second;
                    HighPressureMassflow_kg_per_sec += wellpadMassflow_kg_per_second;
                }

                // Injection and lift flows are counted for every linked group, including groups
                // with no production mass flow.
                WaterInjection_mbbl_per_day += DestinationWellpadGroup.WaterInjectionFlow_Mbbl_per_day(thisID);

                GasLift_mmscf_per_day += DestinationWellpadGroup.GasLiftFlow_MMscf_per_day(thisID);
                GasInjection_mmscf_per_day += DestinationWellpadGroup.GasInjectionFlow_MMscf_per_day(thisID);

            } // (foreach InboundWell)

            // Applies the maximum produced-water percentage to the wellstream oil total. At this
            // point that total holds only wellpad oil, because this method runs first on zeroed
            // totals. Example: 40 Mbbl/d of oil at 25 adds 10 Mbbl/d of produced water.
            WellStreamProducedWater_mbbl_per_day += ProducedWaterFromWellStreamLiquids(WellStreamOil_mbbl_per_day);
        }

        /// <summary>
        /// Estimates produced water as a fixed percentage of an oil flow, reading the percentage
        /// from the project profile on each call. Units carry through, so Mbbl/d in gives Mbbl/d
        /// out.
        /// </summary>
        private double ProducedWaterFromWellStreamLiquids(double oilLiquidFlow)
        {
            double maximumProducedWaterPercentage = _projectProfile.Properties["MaximumProducedWaterPercentage"].ToDouble();

            // The property holds a percentage, hence the division by 100: 20 Mbbl/d at 30 gives 6.
            return oilLiquidFlow * maximumProducedWaterPercentage / 100.0;
        }

        /// <summary>
        /// Handles onshore pipelines fed by another onshore production facility. That facility's
        /// functions and separation stage count decide whether a gas or oil stream counts as
        /// wellstream, separated or partially separated. This in turn decides whether its mass
        /// joins the high- or the medium-pressure arrival sums. Pipelines whose flow type matches
        /// none of the four production cases add nothing.
        /// </summary>
        private void InspectConnectedProductionFacilities(
            ref double WellStreamOil_mbbl_per_day, 
            ref double WellStreamProducedWater_mbbl_per_day, 
            ref double WellStreamGas_mmscf_per_day,
            ref double SeparatedOil_mbbl_per_day, 
            ref double SeparatedProducedWater_mbbl_per_day, 
            ref double SeparatedGas_mmscf_per_day,
            ref double HighArrivalPressure_bara,
            ref double HighPressureWeightedTemperature_K_kg_per_sec,
            ref double HighPressureMassflow_kg_per_sec,
            ref double PartiallySeparatedOil_mbbl_per_day,
            ref double PartiallySeparatedProducedWater_mbbl_per_day,
            ref double PartiallySeparatedGas_mmscf_per_day,
            ref double MediumPressureWeightedTemperature_K_kg_per_sec,
            ref double MediumPressureMassflow_kg_per_sec,
            ref double GasLift_mmscf_per_day, 
            ref double MediumArrivalPressure_bara)
        {
            // OfType keeps only links whose runtime type is PipelineOnshore, so wellpad groups and
            // other inbound components are skipped here.
            foreach (PipelineOnshore OnshorePipeline in _productionFacility.InboundLinks.OfType<PipelineOnshore>())
            {
                // Only the pipeline's first inbound link is treated as its upstream component.
                QFieldDevComponent ConnectedTopsides = OnshorePipeline.InboundLinks[0];

                //make sure the component is List Production Facility
                if (ConnectedTopsides.ComponentType != ComponentType.ONSHOREPRODFAC) continue;

                // The pipeline is read through IComponentPipeline; the explicit cast throws if the
                // object does not implement that interface.
                IComponentPipeline onshorePipeline = (IComponentPipeline)OnshorePipeline;
                double temperature_degC = onshorePipeline.TemperatureOut_degC;
                // Water density is evaluated at the pipeline outlet temperature. Sub-zero
                // temperatures are handled inside WaterDensity_kg_per_m3.
                double density_kg_per_m3 = WaterDensity_kg_per_m3(temperature_degC);
                double flowHC_m3_per_sec = onshorePipeline.FlowHCLiquidm3pers();
                // Converts m3/s to thousand barrels per day for the flow totals, while the m3/s
                // value stays in use for the mass flow. Example: 0.01 m3/s is 864 m3/d, about 5.43
                // Mbbl/d.
                double flowHC_Mbbl_per_day = CoreUnitDatabase.Convert(CoreUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_second, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, flowHC_m3_per_sec);
                double flowWater_m3_per_sec = onshorePipeline.FlowWaterm3pers();
                CoreUnitDatabase.Convert(CoreUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_second, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, flowWater_m3_per_sec);
                double flowGas_MMscf_per_day = onshorePipeline.FlowGasMMscfd();
                // Gas stays in MMscf/d for the totals and is converted to million standard cubic
                // metres per day for the mass flow. There, × 1e6 / 86400 turns it into standard
                // m3/s: 1 MMscm/d is about 11.57 sm3/s.
                double flowGas_mmscm_per_day = CoreUnitDatabase.Convert(CoreUnitCategoryID.GasStandardFlow, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, QUnitID.Gas_standard_flow_Million_standard_cubic_metres_per_day, flowGas_MMscf_per_day);

                double outlet_pressure_bara = onshorePipeline.PressureOutBara();

                // Mass flow adds three terms. Liquid hydrocarbon uses the project oil density.
                // Water uses a density at the outlet temperature. Gas takes its standard volume per
                // second at the density of the gas MW at standard conditions.
                double totalMassflow_kg_per_sec = flowHC_m3_per_sec * _hcDensity_kg_per_m3 + flowWater_m3_per_sec * density_kg_per_m3 + flowGas_mmscm_per_day * 1.0e6 / 86400.0 * FluidProperties.CalculateGasDensityAtStpKgPerM3(_gasMw);

                // The component-type check above runs before this cast; the cast throws if the
                // component does not implement IComponentProductionFacility.
                IComponentProductionFacility ConnectedTopsidesInterface = (IComponentProductionFacility)ConnectedTopsides;

                // The facility counts as a manifold only when it manifolds without compressing or
                // producing. A manifold's streams count as wellstream whatever its stage count.
                bool isManifold = ConnectedTopsidesInterface.functionManifolding() && !ConnectedTopsidesInterface.functionCompression() && !ConnectedTopsidesInterface.functionProduction();
                // For non-manifolds, zero stages keeps a stream as wellstream, one stage makes it
                // separated, and more than one makes it partially separated.
                int numberOfStagesOfSeparation = ConnectedTopsidesInterface.NumberOfStagesOfSeparation();
                // Used only in the Liquid case, where it decides whether produced water is added
                // alongside the oil.
                bool hasTwoPhases = ConnectedTopsidesInterface.OilProcessingHasTwoPhases();

                // The first flag says whether the flow type carries production fluid at all. The
                // second says whether that fluid joins the high-pressure side (true) or the
                // medium-pressure side (false).
                bool isCarryingProductionFluid = false;
                bool isWellstreamFluid = false;
                switch ((FlowType)onshorePipeline.FlowType())
                {
                    case FlowType.Gas:
                        {
                            isCarryingProductionFluid = true;

                            // Example: a two-stage facility that is not a manifold sends gas to
                            // partially separated gas and its mass to the medium-pressure sums. A
                            // one-stage facility would add the same gas to separated gas on the
                            // high-pressure side.
                            if (isManifold || numberOfStagesOfSeparation == 0)
                            {
                                WellStreamGas_mmscf_per_day += flowGas_MMscf_per_day;
                                isWellstreamFluid = true;
                            }
                            else if (numberOfStagesOfSeparation == 1)
                            {
                                SeparatedGas_mmscf_per_day += flowGas_MMscf_per_day;
                                isWellstreamFluid = true;
                            }
                            else if (numberOfStagesOfSeparation > 1)
                            {
                                PartiallySeparatedGas_mmscf_per_day += flowGas_MMscf_per_day;
                                isWellstreamFluid = false;
                            }

                            break;
                        }

                    case FlowType.Oil:
                        {
                            isCarryingProductionFluid = true;

                            if (isManifold || numberOfStagesOfSeparation == 0)
                            {
                                WellStreamOil_mbbl_per_day += flowHC_Mbbl_per_day;
                                isWellstreamFluid = true;
                            }
                            else if (numberOfStagesOfSeparation == 1)
                            {
                                SeparatedOil_mbbl_per_day += flowHC_Mbbl_per_day;
                                isWellstreamFluid = true;
                            }
                            else if (numberOfStagesOfSeparation > 1)
                            {
                                PartiallySeparatedOil_mbbl_per_day += flowHC_Mbbl_per_day;
                                isWellstreamFluid = false;
                            }

                            break;
                        }

                    case FlowType.Liquid:
                        {
                            isCarryingProductionFluid = true;

                            // Liquid counts as separated whatever the stage count and always goes
                            // to the high-pressure side. hasTwoPhases picks whether produced water
                            // is added on top of the oil.
                            LiquidFlowSplit(flowHC_Mbbl_per_day, ref SeparatedProducedWater_mbbl_per_day, ref SeparatedOil_mbbl_per_day, hasTwoPhases);
                            isWellstreamFluid = true;
                            break;
                        }

                    // A combined oil-and-gas stream counts as wellstream whatever the upstream
                    // facility's stage count, with produced water estimated from its oil.
                    case FlowType.OilAndGas:
                        {
                            isCarryingProductionFluid = true;

                            WellStreamGas_mmscf_per_day += flowGas_MMscf_per_day;

                            WellStreamOil_mbbl_per_day += flowHC_Mbbl_per_day;
                            WellStreamProducedWater_mbbl_per_day += ProducedWaterFromWellStreamLiquids(flowHC_Mbbl_per_day);
                            isWellstreamFluid = true;
                            break;
                        }
                }

                // Mass flow is computed from all three phases before the switch, whatever the flow
                // type. A stream with zero total mass therefore changes neither arrival pressure
                // nor temperature, even though its volumes were added above.
                if (isCarryingProductionFluid && totalMassflow_kg_per_sec > 0.0)
                {
                    // Converted to kelvin because the weighted sums are kept in kelvin and turned
                    // back into Celsius only at the end of CalculateCapacityFlows.
                    double temperature_K = CoreUnitDatabase.Convert(QUnitCategoryID.Temperature, QUnitID.Temperature_Degrees_Centigrade, QUnitID.Temperature_Kelvin, temperature_degC);

                    if (isWellstreamFluid)
                    {
                        HighArrivalPressure_bara = MinimumArrivalPressure_bara(HighArrivalPressure_bara, outlet_pressure_bara);

                        HighPressureWeightedTemperature_K_kg_per_sec += temperature_K * totalMassflow_kg_per_sec;
                        HighPressureMassflow_kg_per_sec += totalMassflow_kg_per_sec;
                    }
                    else
                    {
                        MediumArrivalPressure_bara = MinimumArrivalPressure_bara(MediumArrivalPressure_bara, outlet_pressure_bara);

                        MediumPressureWeightedTemperature_K_kg_per_sec += temperature_K*totalMassflow_kg_per_sec;
                        MediumPressureMassflow_kg_per_sec += totalMassflow_kg_per_sec;
                    }
                }
            }
        }

        /// <summary>
        /// Handles onshore pipelines fed directly by an onshore source, without any separation
        /// stage count. Gas and oil count as separated, and liquid is always split into oil plus
        /// produced water. Combined oil and gas counts as wellstream. Every contributing stream
        /// joins the high-pressure sums.
        /// </summary>
        private void InspectConnectedSource(
            ref double WellStreamOil_mbbl_per_day,
            ref double WellStreamProducedWater_mbbl_per_day,
            ref double WellStreamGas_mmscf_per_day,
            ref double SeparatedOil_mbbl_per_day,
            ref double SeparatedProducedWater_mbbl_per_day,
            ref double SeparatedGas_mmscf_per_day,
            ref double HighArrivalPressure_bara,
            ref double HighPressureWeightedTemperature_K_kg_per_sec,
            ref double HighPressureMassflow_kg_per_sec)
        {
            // Scans the same inbound pipeline list as the other onshore collectors, keeping only
            // pipelines whose first upstream component is a source.
            foreach (PipelineOnshore OnshorePipeline in _productionFacility.InboundLinks.OfType<PipelineOnshore>())
            {
                //  Check for end user or source
                if (OnshorePipeline.InboundLinks[0].ComponentType != ComponentType.ONSHORESOURCE) continue;

                IComponentPipeline onshorePipeline = (IComponentPipeline)OnshorePipeline;
                double temperature_degC = onshorePipeline.TemperatureOut_degC;
                double density_kg_per_m3 = WaterDensity_kg_per_m3(temperature_degC);
                double flowHC_m3_per_sec = onshorePipeline.FlowHCLiquidm3pers();
                double flowHC_Mbbl_per_day = CoreUnitDatabase.Convert(CoreUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_second, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, flowHC_m3_per_sec);
                double flowWater_m3_per_sec = onshorePipeline.FlowWaterm3pers();
                CoreUnitDatabase.Convert(CoreUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_second, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, flowWater_m3_per_sec);
                double flowGas_MMscf_per_day = onshorePipeline.FlowGasMMscfd();
                double flowGas_mmscm_per_day = CoreUnitDatabase.Convert(CoreUnitCategoryID.GasStandardFlow, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, QUnitID.Gas_standard_flow_Million_standard_cubic_metres_per_day, flowGas_MMscf_per_day);

                double outlet_pressure_bara = onshorePipeline.PressureOutBara();

                double totalMassflow_kg_per_sec = flowHC_m3_per_sec * _hcDensity_kg_per_m3 + flowWater_m3_per_sec * density_kg_per_m3 + flowGas_mmscm_per_day * 1.0e6 / 86400.0 * FluidProperties.CalculateGasDensityAtStpKgPerM3(_gasMw);


                // Set only for the four production flow types. Any other type leaves it false, and
                // the pipeline's mass is ignored.
                bool isFluidNotWater = false;
                switch ((FlowType)onshorePipeline.FlowType())
                {
                    case FlowType.Gas:
                        {
                            isFluidNotWater = true;
                            SeparatedGas_mmscf_per_day += flowGas_MMscf_per_day;
                            break;
                        }

                    case FlowType.Oil:
                        {
                            isFluidNotWater = true;
                            SeparatedOil_mbbl_per_day += flowHC_Mbbl_per_day;
                            break;
                        }

                    case FlowType.Liquid:
                        {
                            isFluidNotWater = true;
                            // Calls the splitting overload directly, so produced water is always
                            // added here. Example: 8 Mbbl/d at 25 adds 2 to separated water and
                            // the full 8 to separated oil.
                            LiquidFlowSplit(flowHC_Mbbl_per_day, ref SeparatedProducedWater_mbbl_per_day, ref SeparatedOil_mbbl_per_day);
                            break;
                        }

                    case FlowType.OilAndGas:
                        {
                            isFluidNotWater = true;
                            WellStreamGas_mmscf_per_day += flowGas_MMscf_per_day;
                            WellStreamOil_mbbl_per_day += flowHC_Mbbl_per_day;
                            WellStreamProducedWater_mbbl_per_day += ProducedWaterFromWellStreamLiquids(flowHC_Mbbl_per_day);
                            break;
                        }
                }

                // There is no medium-pressure branch here; every contributing source stream goes
                // to the high-pressure side.
                if (isFluidNotWater == true && totalMassflow_kg_per_sec > 0.0)
                {
                    double temperature_K = CoreUnitDatabase.Convert(QUnitCategoryID.Temperature, QUnitID.Temperature_Degrees_Centigrade, QUnitID.Temperature_Kelvin, temperature_degC);

                    HighPressureWeightedTemperature_K_kg_per_sec += temperature_K* totalMassflow_kg_per_sec;
                    HighPressureMassflow_kg_per_sec += totalMassflow_kg_per_sec;

                    HighArrivalPressure_bara = MinimumArrivalPressure_bara(HighArrivalPressure_bara, outlet_pressure_bara);

                }
            }
        }

        /// <summary>
        /// Handles onshore pipelines leaving a landfall that FindConnectedOffshoreComponent traces
        /// back to topsides. The routing follows the upstream-facility rules, but the manifold
        /// test, stage count and two-phase flag come from the topsides component rather than the
        /// landfall. Also, a one-stage oil stream goes through the two-phase split instead of being
        /// added whole to separated oil.
        /// </summary>
        private void InspectConnectedTopsides(
            ref double WellStreamOil_mbbl_per_day,
            ref double WellStreamProducedWater_mbbl_per_day,
            ref double WellStreamGas_mmscf_per_day,
            ref double SeparatedOil_mbbl_per_day,
            ref double SeparatedProducedWater_mbbl_per_day,
            ref double SeparatedGas_mmscf_per_day,
            ref double HighArrivalPressure_bara,
            ref double HighPressureWeightedTemperature_K_kg_per_sec,
            ref double HighPressureMassflow_kg_per_sec,
            ref double PartiallySeparatedOil_mbbl_per_day,
            ref double PartiallySeparatedProducedWater_mbbl_per_day,
            ref double PartiallySeparatedGas_mmscf_per_day,
            ref double MediumPressureWeightedTemperature_K_kg_per_sec,
            ref double MediumPressureMassflow_kg_per_sec,
            ref double GasLift_mmscf_per_day,
            ref double MediumArrivalPressure_bara)
        {
            foreach (PipelineOnshore OnshorePipeline in _productionFacility.InboundLinks.OfType<PipelineOnshore>())
            {
                // As in the other collectors, only the pipeline's first inbound link is checked.
                QFieldDevComponent ConnectedTopsides = OnshorePipeline.InboundLinks[0];

                //make sure the component is a landfall
                if (ConnectedTopsides.ComponentType != ComponentType.LANDFALL) continue;

                // Looks up the topsides behind the landfall. Landfalls with none are skipped here.
                QFieldDevComponent OffshorePlatform = FindConnectedOffshoreComponent(ConnectedTopsides, ComponentType.TOPSIDES);
                // Check is ConnectedTopsides is linked to Platform
                if (OffshorePlatform == null) continue;
         
                IComponentPipeline onshorePipeline = (IComponentPipeline)OnshorePipeline;
                double temperature_degC = onshorePipeline.TemperatureOut_degC;
                double density_kg_per_m3 = WaterDensity_kg_per_m3(temperature_degC);

                double outlet_pressure_bara = onshorePipeline.PressureOutBara();

                double flowHC_m3_per_sec = onshorePipeline.FlowHCLiquidm3pers();
                double flowHC_Mbbl_per_day = CoreUnitDatabase.Convert(CoreUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_second, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, flowHC_m3_per_sec);
                double flowWater_m3_per_sec = onshorePipeline.FlowWaterm3pers();
                CoreUnitDatabase.Convert(CoreUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_second, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, flowWater_m3_per_sec);
                double flowGas_MMscf_per_day = onshorePipeline.FlowGasMMscfd();
                double flowGas_mmscm_per_day = CoreUnitDatabase.Convert(CoreUnitCategoryID.GasStandardFlow, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, QUnitID.Gas_standard_flow_Million_standard_cubic_metres_per_day, flowGas_MMscf_per_day);

                double totalMassflow_kg_per_sec = flowHC_m3_per_sec * _hcDensity_kg_per_m3 + flowWater_m3_per_sec * density_kg_per_m3 + flowGas_mmscm_per_day * 1.0e6 / 86400.0 * FluidProperties.CalculateGasDensityAtStpKgPerM3(_gasMw);

                bool isCarryingProductionFluid = false;
                
                int numberOfStagesOfSeparation = 0;
                bool hasTwoPhases = false;

                bool isWellstreamFluid = false;

                // The topsides found above is read through IComponentSuperstructure; the cast
                // throws if it does not implement that interface.
                IComponentSuperstructure ConnectedTopsidesInterface = (IComponentSuperstructure)OffshorePlatform;
  
                // Counts as a manifold only when wellhead is its sole function among wellhead,
                // drilling, production, quarters and compression.
                bool isManifold = ConnectedTopsidesInterface.functionWellhead() && !ConnectedTopsidesInterface.functionDrilling() && !ConnectedTopsidesInterface.functionProduction() && !ConnectedTopsidesInterface.functionQuarters() && !ConnectedTopsidesInterface.functionCompression();
                numberOfStagesOfSeparation = ConnectedTopsidesInterface.NumberOfStagesOfSeparation();
                hasTwoPhases = ConnectedTopsidesInterface.OilProcessingHasTwoPhases();

                switch ((FlowType)onshorePipeline.FlowType())
                {
                    case FlowType.Gas:
                        {
                            isCarryingProductionFluid = true;

                             if (isManifold || numberOfStagesOfSeparation == 0)
                             {
                                WellStreamGas_mmscf_per_day += flowGas_MMscf_per_day;
                                isWellstreamFluid = true;
                             }
                             else if (numberOfStagesOfSeparation == 1)
                             {
                                SeparatedGas_mmscf_per_day += flowGas_MMscf_per_day;
                                isWellstreamFluid = true;
                             }
                             else if (numberOfStagesOfSeparation > 1)
                             {
                                PartiallySeparatedGas_mmscf_per_day += flowGas_MMscf_per_day;
                                isWellstreamFluid = false;
                             }

                             break;
                        }

                    case FlowType.Oil:
                        {
                            isCarryingProductionFluid = true;

                            if (isManifold || numberOfStagesOfSeparation == 0)
                            {
                                WellStreamOil_mbbl_per_day += flowHC_Mbbl_per_day;
                                isWellstreamFluid = true;
                            }                            
                            else if (numberOfStagesOfSeparation == 1)
                            {
                                // With one stage on the topsides, oil may gain produced water
                                // alongside it. Example: 10 Mbbl/d at 20 adds 10 to separated oil,
                                // plus 2 to separated water when two-phase and nothing to water
                                // otherwise.
                                LiquidFlowSplit(
                                    flowHC_Mbbl_per_day,
                                    ref SeparatedProducedWater_mbbl_per_day,
                                    ref SeparatedOil_mbbl_per_day,
                                    hasTwoPhases);
                                isWellstreamFluid = true;
                            }                             
                            else if (numberOfStagesOfSeparation > 1)
                            {
                                PartiallySeparatedOil_mbbl_per_day += flowHC_Mbbl_per_day;
                                isWellstreamFluid = false;
                            }
                           
                            break;
                        }

                    // As with upstream facilities, liquid is separated fluid whatever the stage
                    // count.
                    case FlowType.Liquid:
                        {
                            isCarryingProductionFluid = true;

                            LiquidFlowSplit(
                                flowHC_Mbbl_per_day,
                                ref SeparatedProducedWater_mbbl_per_day,
                                ref SeparatedOil_mbbl_per_day,
                                hasTwoPhases);
                            isWellstreamFluid = true;
                            break;
                        }

                    case FlowType.OilAndGas:
                        {
                            isCarryingProductionFluid = true;

                            WellStreamGas_mmscf_per_day += flowGas_MMscf_per_day;

                            WellStreamOil_mbbl_per_day += flowHC_Mbbl_per_day;
                            WellStreamProducedWater_mbbl_per_day += ProducedWaterFromWellStreamLiquids(flowHC_Mbbl_per_day);
                            isWellstreamFluid = true;
                            break;
                        }
                }

                // Streams from multi-stage topsides that are flagged as not wellstream go to the
                // medium-pressure sums; all other contributing streams go to the high-pressure
                // sums.
                if (isCarryingProductionFluid && totalMassflow_kg_per_sec > 0.0)
                {
                    double temperature_K = CoreUnitDatabase.Convert(QUnitCategoryID.Temperature, QUnitID.Temperature_Degrees_Centigrade, QUnitID.Temperature_Kelvin, temperature_degC);

                    if (isWellstreamFluid)
                    {
                        HighArrivalPressure_bara = MinimumArrivalPressure_bara(HighArrivalPressure_bara, outlet_pressure_bara);

                        HighPressureWeightedTemperature_K_kg_per_sec += temperature_K* totalMassflow_kg_per_sec;
                        HighPressureMassflow_kg_per_sec += totalMassflow_kg_per_sec;
                    }
                    else
                    {
                        MediumArrivalPressure_bara = MinimumArrivalPressure_bara(MediumArrivalPressure_bara, outlet_pressure_bara);

                        MediumPressureWeightedTemperature_K_kg_per_sec += temperature_K * totalMassflow_kg_per_sec;
                        MediumPressureMassflow_kg_per_sec += totalMassflow_kg_per_sec;
                    }
                }
            }
        }

        /// <summary>
        /// Handles onshore pipelines leaving a landfall fed from subsea. Gas and oil add only to
        /// wellstream totals and always join the high-pressure sums. Only Gas, Oil and OilAndGas
        /// are matched, so a Liquid pipeline from such a landfall adds nothing.
        /// </summary>
        private void InspectConnectedSubsea(
            ref double WellStreamOil_mbbl_per_day,
            ref double WellStreamProducedWater_mbbl_per_day,
            ref double WellStreamGas_mmscf_per_day,
            ref double HighArrivalPressure_bara,
            ref double HighPressureWeightedTemperature_K_kg_per_sec,
            ref double HighPressureMassflow_kg_per_sec,
            ref double GasLift_mmscf_per_day)
        {
            foreach (PipelineOnshore OnshorePipeline in _productionFacility.InboundLinks.OfType<PipelineOnshore>())
            {
                QFieldDevComponent ConnectedTopsides = OnshorePipeline.InboundLinks[0];

                //make sure the component is a landfall
                if (ConnectedTopsides.ComponentType != ComponentType.LANDFALL) continue;

                // Returns the first subsea component linked directly into the landfall, or null.
                QFieldDevComponent OffshoreSubsea = FindConnectedOffshoreComponent(ConnectedTopsides, ComponentType.SUBSEA);
                // Check is ConnectedTopsides is linked to Subsea
                if (OffshoreSubsea == null) continue;

                IComponentPipeline onshorePipeline = (IComponentPipeline)OnshorePipeline;
                double temperature_degC = onshorePipeline.TemperatureOut_degC;
                double density_kg_per_m3 = WaterDensity_kg_per_m3(temperature_degC);

                double outlet_pressure_bara = onshorePipeline.PressureOutBara();

                double flowHC_m3_per_sec = onshorePipeline.FlowHCLiquidm3pers();
                double flowHC_Mbbl_per_day = CoreUnitDatabase.Convert(CoreUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_second, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, flowHC_m3_per_sec);
                double flowWater_m3_per_sec = onshorePipeline.FlowWaterm3pers();
                CoreUnitDatabase.Convert(CoreUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_second, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, flowWater_m3_per_sec);
                double flowGas_MMscf_per_day = onshorePipeline.FlowGasMMscfd();
                double flowGas_mmscm_per_day = CoreUnitDatabase.Convert(CoreUnitCategoryID.GasStandardFlow, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, QUnitID.Gas_standard_flow_Million_standard_cubic_metres_per_day, flowGas_MMscf_per_day);

                double totalMassflow_kg_per_sec = flowHC_m3_per_sec * _hcDensity_kg_per_m3 + flowWater_m3_per_sec * density_kg_per_m3 + flowGas_mmscm_per_day * 1.0e6 / 86400.0 * FluidProperties.CalculateGasDensityAtStpKgPerM3(_gasMw);

                bool isCarryingProductionFluid = false;

                switch ((FlowType)onshorePipeline.FlowType())
                {
                    case FlowType.Gas:
                        {
                            isCarryingProductionFluid = true;

                            WellStreamGas_mmscf_per_day += flowGas_MMscf_per_day;
                            break;
                        }

                    // A plain oil stream adds wellstream oil without a produced-water estimate.
                    // Only the combined case below adds produced water.
                    case FlowType.Oil:
                        {
                            isCarryingProductionFluid = true;

                            WellStreamOil_mbbl_per_day += flowHC_Mbbl_per_day;
                            break;
                        }

                    case FlowType.OilAndGas:
                        {
                            isCarryingProductionFluid = true;

                            WellStreamGas_mmscf_per_day += flowGas_MMscf_per_day;
                            WellStreamOil_mbbl_per_day += flowHC_Mbbl_per_day;
                            WellStreamProducedWater_mbbl_per_day += ProducedWaterFromWellStreamLiquids(flowHC_Mbbl_per_day);
                            break;
                        }
                }

                // Uses the same pressure and temperature rules as the other collectors: the
                // minimum outlet pressure, and temperature weighted by mass in kelvin.
                if (isCarryingProductionFluid && totalMassflow_kg_per_sec > 0.0)
                {
                    HighArrivalPressure_bara = MinimumArrivalPressure_bara(HighArrivalPressure_bara, outlet_pressure_bara);

                    double temperature_K = CoreUnitDatabase.Convert(QUnitCategoryID.Temperature, QUnitID.Temperature_Degrees_Centigrade, QUnitID.Temperature_Kelvin, temperature_degC);
                    HighPressureWeightedTemperature_K_kg_per_sec += temperature_K* totalMassflow_kg_per_sec;
                    HighPressureMassflow_kg_per_sec += totalMassflow_kg_per_sec;

                }
            }
        }

        /// <summary>
        /// Adds flows on pipelines that leave this facility and end at a landfall or another
        /// onshore production facility. They are sorted by flow type into water injection, gas
        /// injection and gas lift. These sums extend the ones already taken from wellpad groups,
        /// and other flow types add nothing.
        /// </summary>
        private void InspectConnectedInjectionLines(ref double WaterInjection_mbbl_per_day, 
                                                    ref double GasInjection_mmscf_per_day, 
                                                    ref double GasLift_mmscf_per_day)
        {
            // Walks outbound links, the opposite direction from the production collectors, which
            // walk inbound links.
            foreach(QFieldDevComponent OffshorePipeline in _productionFacility.OutboundLinks)
            {
                //Check OffshorePipeline
                if (OffshorePipeline.ComponentType != ComponentType.PIPELINE) continue;

                // The pipeline's first outbound link is taken as its destination.
                QFieldDevComponent ConnectedPipeline = OffshorePipeline.OutboundLinks[0];

                //Check destination
                bool isPipelineInjection = false;
                switch (ConnectedPipeline.ComponentType)
                {
                    case ComponentType.LANDFALL: isPipelineInjection = true; break;
                    case ComponentType.ONSHOREPRODFAC : isPipelineInjection = true; break;
                }

                // Only LANDFALL and ONSHOREPRODFAC destinations set the flag; every other
                // destination is skipped.
                if (!isPipelineInjection) continue;

                IComponentPipeline offshorePipeline = (IComponentPipeline)OffshorePipeline;
                double flowWater_m3_per_sec = offshorePipeline.FlowWaterm3pers();
                // Water is converted to thousand barrels per day to match the other water totals;
                // gas is already in MMscf/d.
                double flowWater_Mbbl_per_day = CoreUnitDatabase.Convert(CoreUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_second, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, flowWater_m3_per_sec);
                double flowGas_MMscf_per_day = offshorePipeline.FlowGasMMscfd();

                // Sum up injection streams
                switch ((FlowType)offshorePipeline.FlowType())
                {
                    case FlowType.WaterInjection:
                        {
                            WaterInjection_mbbl_per_day += flowWater_Mbbl_per_day;
                            break;
                        }
                    case FlowType.GasInjection:
                        {
                            GasInjection_mmscf_per_day += flowGas_MMscf_per_day;
                            break;
                        }
                    case FlowType.GasLift:
                        {
                            GasLift_mmscf_per_day += flowGas_MMscf_per_day;
                            break;
                        }

                }
            }
        }

        /// <summary>
        /// Keeps the lowest outlet pressure seen so far, treating a current value of 0.0 as none
        /// seen. Examples: 0 then 45 gives 45; 45 then 30 gives 30; 30 then 50 stays 30. Because
        /// the first value replaces zero rather than being compared with it, the initial zero never
        /// wins the minimum.
        /// </summary>
        private double MinimumArrivalPressure_bara(double currentMinimumOutletPressure_bara, double pipelineOutletPressure_bara)
        {
            double minimumArrivalPressure_bara;
            if (currentMinimumOutletPressure_bara == 0.0)
                minimumArrivalPressure_bara = pipelineOutletPressure_bara;
            else
                minimumArrivalPressure_bara = Math.Min(currentMinimumOutletPressure_bara, pipelineOutletPressure_bara);
            return minimumArrivalPressure_bara;
        }

        /// <summary>
        /// With two phases, the liquid goes to the splitting overload. Otherwise the whole flow is
        /// added to oil and produced water is left untouched.
        /// </summary>
        private void LiquidFlowSplit(double LiquidFlow_mbbl_per_day, ref double ProducedWater_mbbl_per_day, ref double Oil_mbbl_per_day, bool hasTwoPhases)
        {
            if (hasTwoPhases)
            {
                LiquidFlowSplit(LiquidFlow_mbbl_per_day, ref ProducedWater_mbbl_per_day, ref Oil_mbbl_per_day);
            }
            else
            {
                Oil_mbbl_per_day += LiquidFlow_mbbl_per_day;
            }
        }

        /// <summary>
        /// Adds the full liquid flow to oil and, on top of that, the maximum produced-water
        /// percentage of it to produced water; oil is not reduced by the water share. Example: 10
        /// Mbbl/d at 25 gives +10 oil and +2.5 water.
        /// </summary>
        private void LiquidFlowSplit(double LiquidFlow_mbbl_per_day, ref double ProducedWater_mbbl_per_day, ref double Oil_mbbl_per_day)
        {
            double maximumProducedWaterPercentage = _projectProfile.Properties["MaximumProducedWaterPercentage"].ToDouble();

            ProducedWater_mbbl_per_day += LiquidFlow_mbbl_per_day * (maximumProducedWaterPercentage / 100.0);
            Oil_mbbl_per_day += LiquidFlow_mbbl_per_day;
        }

        /// <summary>
        /// Water density for the mass-flow sums, computed by WaterDensity.Calculate at the pipeline
        /// outlet temperature.
        /// </summary>
        private double WaterDensity_kg_per_m3(double temperature_degC)
        {
            // Temperatures below 0 °C are evaluated at 2.0 °C instead, so WaterDensity.Calculate
            // never receives a sub-zero input from here.
            if (temperature_degC < 0.0)
            {
                return WaterDensity.Calculate(2.0);
            }

            return WaterDensity.Calculate(temperature_degC);
        }

        /// <summary>
        /// Searches the components linked into a landfall for the requested kind of offshore
        /// component and returns the first match, or null. For SUBSEA it looks one step back. For
        /// TOPSIDES it looks two steps back: through an ONSHOREWELL link, then to that component's
        /// first upstream link. Any other requested type always returns null.
        /// </summary>
        private QFieldDevComponent FindConnectedOffshoreComponent(QFieldDevComponent qfdcConnectedComponent, ComponentType offshoreComponent)
        {
            foreach (QFieldDevComponent qfdcCurrentComponent in qfdcConnectedComponent.InboundLinks)
            {
                switch (offshoreComponent)
                {
                    // Matches a subsea component linked straight into the landfall.
                    case ComponentType.SUBSEA:
                        {
                            if (qfdcCurrentComponent.ComponentType == ComponentType.SUBSEA)
                            {
                                return qfdcCurrentComponent;
                            }
                            break;
                        }
                    case ComponentType.TOPSIDES:
                        {
                            if (qfdcCurrentComponent.ComponentType == ComponentType.ONSHOREWELL)
                            {
                                // Only the first upstream link of the ONSHOREWELL component is
                                // checked. If it is not TOPSIDES, the search moves on to the
                                // landfall's next inbound link.
                                QFieldDevComponent qfdcWellpadGroup = qfdcCurrentComponent.InboundLinks[0];

                                if (qfdcWellpadGroup.ComponentType == ComponentType.TOPSIDES)
                                {
                                    return qfdcWellpadGroup;
                                }
                            }

                            break;
                        }
                }
            }

            // Reached when no inbound link matches. Both callers skip the pipeline on null.
            return null;
        }
    }

}
