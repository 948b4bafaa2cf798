/*
 * Runs the technical calculation for a subsea component. IQTechnicalEngine.Calculate drives a
 * fixed sequence of steps. The steps read drilling data and production-profile properties, derive
 * flowrates, well counts, gas-lift values and equipment flags into the _qPropTE property set, and
 * push service-line choices down to the items and links of the component's sub-project. Most steps
 * write a QValue that later steps read back, so the call order matters. For example, gas-lift
 * service is set before the gas-lift ratio, and the ratio before the per-well rate. Flags such as
 * _isNewConfigurationRequired and _isPressureProfileReiterationRequired are raised by single steps
 * and acted on later. UpdateUserSubseaGUIActions replays the service, well-count, link and
 * pressure steps after an edit and then recalculates the root component.
 */
using System;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{

    /// <summary>
    /// Class defining the Subsea component
    /// </summary>
    public partial class Subsea : QFieldDevComponent,
        IQTechnicalEngine,
        IQCostEngine,
        IContainerComponent,
        IComponentGasLift,
        IComponentSubsea
    {

        #region Private methods

        /// <summary>
        /// Calculates the link dimensions
        /// </summary>
        private void CalculateLinkDimensions()
        {
            // Only SubseaLink sub-components are recalculated. Stub links are skipped, so their
            // dimensions stay as they were.
            foreach (QFieldDevComponent subComponent in this.SubProject.SubComponents)
            {
                if (subComponent is SubseaLink)
                {
                    SubseaLink link = (SubseaLink)subComponent;
                    if (!link.IsStub)
                    {
                        link.CalculateLinkDimensions();
                    }
                }
            }

            // The pre-9.4 loading flag is cleared on every call, so it stays set only until link
            // dimensions are first calculated after loading.
            _loadingPre9_4Case = false;
        }

        /// <summary>
        /// Calculates the Gas Injection Flowrate
        /// </summary>
        private void CalculateGasInjectionFlowrate()
        {
            double gasInjectionFlowrateMmScfPerDay;
            // When drilling flowrate data is in use, the drilling total replaces the
            // production-profile share entirely and the well counts below are not read.
            if (_drillingInformation.IsDrillingFlowrateDataToBeUsed)
            {
                gasInjectionFlowrateMmScfPerDay = _drillingInformation.TotalGasInjectionFlowrateMmScfPerDay;
            }
            else
            {
                // The component's share of the profile's gas injection rate is its gas injection
                // wells divided by the profile's gas injectors. For example, 3 wells out of 6
                // injectors at 30 MMscf/d gives 0.5 × 30 = 15 MMscf/d.
                double gasInjectionWells = _qPropTE["GasInjectionWells"].ToInt();
                double gasInjectionRateScfPerDay = _ProductionProfileProperties["GasInjectionRate"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                double numberGasInjectors = _ProductionProfileProperties["NumberGasInjectors"].ToInt();
                double gasInjectionRateScfPerDayPerWell = 0;

                // With no injectors in the profile the share stays 0. This avoids a division by
                // zero and gives a zero flowrate.
                if (numberGasInjectors != 0)
                {
                    gasInjectionRateScfPerDayPerWell = gasInjectionWells / numberGasInjectors;
                }

                gasInjectionFlowrateMmScfPerDay = gasInjectionRateScfPerDayPerWell * gasInjectionRateScfPerDay;
            }

            _qPropTE["GasInjectionFlow"].Parse(gasInjectionFlowrateMmScfPerDay, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

            // The value is read back from the property after Parse, so the zero test below sees
            // what GasInjectionFlow holds rather than the raw result.
            gasInjectionFlowrateMmScfPerDay = _qPropTE["GasInjectionFlow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

            // A zero injection flow forces the gas injection well count to 0. This can overwrite a
            // count that was entered or taken from drilling data.
            if (gasInjectionFlowrateMmScfPerDay == 0)
            {
                _qPropTE["GasInjectionWells"].Parse(0);
            }
        }
        /// <summary>
        /// Calculates the Gaslift Service
        /// </summary>
        private QValueList CalculateGasLift()       //listed in order of calculation QNs
        {
            //SUB-LS.6 Check whether a GL service is required
            var gasLiftServiceValue = _qPropTE["GasLiftService"];

            // With MainProduct true, gas-lift service is required when any inbound link is a
            // drilling component with gas-lift service. No such component gives false. With
            // MainProduct false the value is cleared to null.
            if (_qPropTE["MainProduct"].ToBoolean())
            {
                bool oneOrMoreInboundDrillingComponentsHasGasLiftService = InboundLinks.OfType<IComponentOffshoreDrilling>().Any(d => d.GasLiftService);
                gasLiftServiceValue.Parse(oneOrMoreInboundDrillingComponentsHasGasLiftService);
            }
            else
            {
                gasLiftServiceValue.ResetToNull();
            }

            //Create output list
            QValueList outputs = new QValueList(gasLiftServiceValue);

            // Calculate GL ratio
            outputs.Append(this.CalculateGasLiftRatio());

            // The returned list holds GasLiftService first, then the ratio and the per-well rate
            // appended by the chained calls, in that order.
            return outputs;
        }

        /// <summary>
        /// Calculates the Gaslift Ratio
        /// </summary>
        private QValueList CalculateGasLiftRatio()
        {
            //SUB-LS.7 Calculating the overall gas lift ratio [CALC]
            var gasLiftRatio = _qPropTE["GasLiftRatio"];

            //Checking if gas lift service is required
            if (_qPropTE["GasLiftService"].ToBoolean())
            {
                // Calculate overall gas lift ratio using values from connected drilling components
                double ratioUnderlyingValue = 600;
                // The filter is a deferred LINQ query, so it is evaluated again by each of the two
                // Sum calls below.
                var inboundDrillingComponentsWithGasLift = InboundLinks.OfType<IComponentOffshoreDrilling>()
                                                                       .Where(d => d.GasLiftService);
                double totalInflowOil_bblPerDay = inboundDrillingComponentsWithGasLift.Sum(d => d.OilFlowBblPerDay());

                // If the gas-lifted drilling components carry no oil, the ratio keeps its default
                // of 600 scf/bbl instead of dividing by zero. Otherwise, for example, 1,000,000
                // scf/d of gas lift over 2,000 bbl/d of oil gives 500 scf/bbl.
                if (totalInflowOil_bblPerDay > 0)
                {
                    double totalGasLiftFlowratesSum = inboundDrillingComponentsWithGasLift.Sum(d => d.GasLiftFlowrateScfPerDay);
                    ratioUnderlyingValue = totalGasLiftFlowratesSum / totalInflowOil_bblPerDay;
                }

                gasLiftRatio.Parse(ratioUnderlyingValue, QUnitID.Gas_oil_ratio_Standard_cubic_feet_per_barrel);
            }
            else
            {
                gasLiftRatio.ResetToNull();
            }

            //Create output list
            QValueList outputs = new QValueList(gasLiftRatio);

            //Calculate Well Gas Lift Flowrate per Well
            outputs.Append(this.CalculateWellGasLiftFlowRatePerWell());

            return outputs;
        }
        /// <summary>
        /// Calculates the Well Gaslift Flowrate per Well if gaslift service is required
        /// </summary>
        private QValueList CalculateWellGasLiftFlowRatePerWell()
        {
            //SUB-CALC.15 Calculate Well Gas Lift Flowrate per Well [CALC]
            QValue gasLiftService = _qPropTE["GasLiftService"];
            QValue wellGasLiftRatePerWell = _qPropTE["WellGasLiftFlowratePerWell"];
            // This reads the GasLiftService value set earlier in the same chain, so it must run
            // after CalculateGasLift has written it.
            if (gasLiftService.ToBoolean())
            {
                int noOfWells = _qPropTE["ProductionWells"].ToInt();
                double wellGlFlowratePerWell = 0;

                // With zero production wells the per-well rate stays 0 rather than dividing by
                // zero. It is still parsed, so the value is 0 and not null.
                if (noOfWells > 0)
                {
                    double gasliftRatio = _qPropTE["GasLiftRatio"].ToDouble(QUnitID.Gas_oil_ratio_Standard_cubic_feet_per_barrel);
                    double oilFlowrate = _qPropTE["ProductionHCLiquidFlow"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);

                    //must converted to gross liquid flowrate
                    double grossLiquidFlowrate = this.GrossLiquidsFlowrateFromHCLiquidFlowrate(oilFlowrate);
                    // Gross liquid rate times the ratio gives scf/d for all wells. Dividing by the
                    // well count and by one million gives MMscf/d per well. For example, 10,000
                    // bbl/d × 500 scf/bbl / 4 wells / 1,000,000 = 1.25 MMscf/d.
                    wellGlFlowratePerWell = grossLiquidFlowrate * gasliftRatio / noOfWells / 1000000;
                }

                wellGasLiftRatePerWell.Parse(wellGlFlowratePerWell, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            }
            else
            {
                wellGasLiftRatePerWell.ResetToNull();
            }

            return new QValueList(wellGasLiftRatePerWell);
        }

        /// <summary>
        /// The gas-lift flow a link carries: the well gas-lift rate for each production well
        /// upstream of it, and none without a gas-lift line or gas-lift service.
        /// </summary>
        private double CalculateGasLiftFlowPerLinkMMScfPerDay(bool hasGasLiftLine, int productionWells, int upstreamProductionWells)
        {
            QValue wellGasLiftRatePerWell = _qPropTE["WellGasLiftFlowratePerWell"];
            // Returns 0 when there is no gas-lift line, zero production wells or a null per-well
            // rate. Otherwise the per-well rate is multiplied by the upstream well count, for
            // example 1.25 MMscf/d × 3 wells = 3.75 MMscf/d. productionWells is only tested
            // against zero and takes no other part in the result.
            if (!hasGasLiftLine || productionWells == 0 || wellGasLiftRatePerWell.IsNull)
            {
                return 0d;
            }
            return wellGasLiftRatePerWell.ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day) * upstreamProductionWells;
        }

        /// <summary>
        /// Calculates the Gas to Oil Ratio
        /// </summary>
        private void CalculateGasOilRatio()
        {
            double gor = _ProductionProfileProperties["GorCalculated"].ToDouble(QUnitID.Gas_oil_ratio_Standard_cubic_feet_per_barrel);

            // GOR is copied straight from the production profile's calculated value, with no
            // adjustment for this component's wells.
            _qPropTE["GOR"].Parse(gor, QUnitID.Gas_oil_ratio_Standard_cubic_feet_per_barrel);
        }

        /// <summary>
        /// Calculates the In-field Flowline Length
        /// </summary>
        private void CalculateInfieldFlowlineLength()
        {
            QValue overallReservoirLength = _qPropTE["ResLength"];
            QValue numberOfColumns = _qPropTE["DrillingCentresCols"];
            QValue inFieldFlowlineLength = _qPropTE["InfieldFlowlineLength"];

            int colNumber = numberOfColumns.ToInt();
            double resLength = overallReservoirLength.ToDouble(QUnitID.Length_Kilometres);
            // Without any drilling-centre columns the length falls back to 1 km. This also covers
            // a zero or negative column count.
            double inFflLength = 1.0;
            if (colNumber > 0)
            {
                // The reservoir length is split over the columns and then divided by three. For
                // example, 12 km over 2 columns gives 12 / 2 / 3 = 2 km.
                inFflLength = resLength / colNumber / 3;
            }
            inFieldFlowlineLength.Parse(inFflLength, QUnitID.Length_Kilometres);

        }

        /// <summary>
        /// Calculates the Inhibitor Chemicals
        /// </summary>
        private void CalculateInhibitorChemicals()
        {
            QValue inhibitorChemicalsOnTheManifoldOrTemplate = _qPropTE["InhibitorChemicals"];
            bool inhibitorChemical = true;
            // Inhibitor chemicals are always set to true, whatever the other inputs.
            inhibitorChemicalsOnTheManifoldOrTemplate.Parse(inhibitorChemical);
        }

        /// <summary>
        /// Calculates the Interventions Tools
        /// </summary>
        private void CalculateInterventionTools()
        {
            QValue interventionTool = _qPropTE["InterventionTools"];

            // Diverless components get intervention tools set to false. Every other component has
            // the value reset to null.
            if (_qPropTE["Diverless"].ToBoolean())
            {
                interventionTool.Parse(false);
                return;
            }

            interventionTool.ResetToNull();
        }

        /// <summary>
        /// Returns true only when the link's first outbound connection is the root component and
        /// that root is not a riser base. A link with no outbound connections gives false. Any
        /// outbound connections after the first are not examined.
        /// </summary>
        internal bool IsLinkConnectedDirectlyToRiserOrTieIn(SubseaLink link)
        {
            bool linkConnectedDirectlyToRiserOrTieIn = false;
            if (link.OutboundLinks.Count > 0)
            {
                QFieldDevComponent rootComponent = GetRootComponent();
                if (link.OutboundLinks[0] == rootComponent && !Manifolding.IsRiserBase(rootComponent))
                {
                    linkConnectedDirectlyToRiserOrTieIn = true;
                }
            }
            return linkConnectedDirectlyToRiserOrTieIn;
        }

        /// <summary>
        /// Decides from the termination of the link's flowline for the given fluid. A riser
        /// termination counts only when the root component is not a riser base. Pipeline and subsea
        /// tie-in terminations always count. If no termination is found, the result is false.
        /// </summary>
        internal bool IsFlowlineConnectedDirectlyToRiserOrTieIn(SubseaLink link, FlowlineFluidType fluidType)
        {
            bool flowlineConnectedDirectlyToRiserOrTieIn = false;
            SubseaFlowline flowline = link.GetFlowlineFromFluidType(fluidType);
            SubseaFlowlineTermination flowlineTermination = GetFlowlineTermination(link.ID, flowline.ID);

            if (flowlineTermination != null)
            {
                TerminationTypeGeneral terminationType = flowlineTermination.GeneralTerminationType;

                if (!Manifolding.IsRiserBase(GetRootComponent()) && terminationType == TerminationTypeGeneral.Riser)
                {
                    flowlineConnectedDirectlyToRiserOrTieIn = true;
                }
                else if (terminationType == TerminationTypeGeneral.PipelineTieIn || terminationType == TerminationTypeGeneral.SubseaTieIn)
                {
                    flowlineConnectedDirectlyToRiserOrTieIn = true;
                }
            }
            return flowlineConnectedDirectlyToRiserOrTieIn;
        }

        /// <summary>
        /// Applies the same first-outbound-connection test as IsLinkConnectedDirectlyToRiserOrTieIn
        /// but without the riser-base exclusion, so a link feeding a riser-base root also returns
        /// true.
        /// </summary>
        internal bool CalculateIsLinkConnectedToRiser(SubseaLink Link)
        {
            bool LinkConnectedToRiser = false;
            if (Link.OutboundLinks.Count > 0)
            {
                QFieldDevComponent RootComponent = GetRootComponent();
                if (Link.OutboundLinks[0] == RootComponent)
                {
                    LinkConnectedToRiser = true;
                }
            }
            return LinkConnectedToRiser;
        }
        /// <summary>
        /// Calculates the Liquid to Gas Ratio
        /// </summary>
        private void CalculateLiquidGasRatio()
        {
            // LGR is copied straight from the production profile's calculated value, in barrels
            // per million standard cubic feet.
            double lgr = _ProductionProfileProperties["LgrCalculated"].ToDouble(QUnitID.Liquid_gas_ratio_Barrels_per_million_standard_cubic_feet);

            _qPropTE["LGR"].Parse(lgr, QUnitID.Liquid_gas_ratio_Barrels_per_million_standard_cubic_feet);
        }

        /// <summary>
        /// Calculates the Maximum Wells Per Item
        /// </summary>
        private void CalculateMaximumWellsPerItem()
        {
            // Well satellites get no maximum (null). Every other item type gets a fixed maximum of
            // four wells per item.
            if (_qPropTE["ItemType"].ToInt() == (int)SubseaConfigItemType.WellSatellite)
            {
                _qPropTE["MaximumWellsPerItem"].ResetToNull();
            }
            else
            {
                _qPropTE["MaximumWellsPerItem"].Parse(4);
            }
        }

        private QValueList CalculateStandardPowerCablesSelection()
        {
            //STD power cables : these are the ones included by default.
            QValue standardPowerCables = _qPropTE["StandardPowerCablesSelected"];
            // Standard power cables are always selected, whatever the drilling data says.
            standardPowerCables.Parse(true);
            return new QValueList(standardPowerCables);
        }

        private QValueList CalculateHighLoadPowerCablesSelection()
        {
            //Higher load power cables : only included if power is required for electric submersible pumps.
            bool powerCablesRequired = _drillingInformation.IsPowerRequiredForElectricSubmersiblePumps;
            // The high-load cable selection mirrors the drilling data's flag for electric
            // submersible pump power, so a value typed here is overwritten on each call.
            QValue powerCables = _qPropTE["PowerCable"];
            powerCables.Parse(powerCablesRequired);

            // Set the validation after the above change due to event-based QValue handling
            powerCables.Validator = new SubseaHighLoadPowerCableQValueValidator(_drillingInformation.IsPowerRequiredForElectricSubmersiblePumps);
            return new QValueList(powerCables);
        }

        /// <summary>
        /// Calculates The Production Flowrate
        /// </summary>
        private void CalculateProductionFlowrate()
        {
            double productionWells = _qPropTE["ProductionWells"].ToInt();
            bool mainProduct = _qPropTE["MainProduct"].ToBoolean();
            // The component's share of the field is its production wells over the profile's
            // producing wells, for example 5 of 20 gives 0.25. With no producing wells in the
            // profile the share is 0, so the profile-based flowrates become 0.
            double overallProductionWells = _ProductionProfileProperties["NumberProducingWells"].ToInt();
            double overallWellsProportion = 0;
            if (overallProductionWells != 0)
            {
                overallWellsProportion = productionWells / overallProductionWells;
            }

            double ProductionOilFlowrateMbblPerDay = 0;
            double ProductionGasFlowrateMmScfPerDay = 0;
            double ProductionLiquidFlowrateMbblPerDay = 0;
            double ProductionWaterFlowrateMbblPerDay = 0;
            double ActualGrOfAssignedProductionLiquidsMbblPerDay = 0;

            // The main-product branch derives the hydrocarbon liquid rate first and the gas rate
            // from it by GOR. The other branch derives gas first and liquid from it by LGR.
            if (mainProduct)
            {
                // Oil flowrate
                if (_drillingInformation.IsDrillingFlowrateDataToBeUsed)
                {
                    ProductionLiquidFlowrateMbblPerDay = _drillingInformation.TotalHcLiquidFlowrateMbblPerDay;
                }
                else
                {
                    double OverallProductionOilFlowrate_bblPerDay = _ProductionProfileProperties["OilProductionDesignRate"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                    // The profile's oil design rate is scaled by the well share, for example 0.25
                    // × 40 Mbbl/d = 10 Mbbl/d.
                    ProductionLiquidFlowrateMbblPerDay = overallWellsProportion * OverallProductionOilFlowrate_bblPerDay;  // nb 17160 = mbpd
                }
                _qPropTE["ProductionHCLiquidFlow"].Parse(ProductionLiquidFlowrateMbblPerDay, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);  // nb 17160 = mbpd
                // The rate is read back after Parse, so the gas and water figures below use what
                // ProductionHCLiquidFlow holds rather than the raw product.
                ProductionLiquidFlowrateMbblPerDay = _qPropTE["ProductionHCLiquidFlow"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);

                // Gas flowrate
                ProductionGasFlowrateMmScfPerDay = ProductionLiquidFlowrateMbblPerDay * _ProductionProfile.Properties["GorCalculated"].ToDouble(QUnitID.Gas_oil_ratio_Standard_cubic_feet_per_barrel) / 1000;

                // The gas rate is liquid times GOR divided by 1000, because Mbbl/d times scf/bbl
                // gives thousands of scf/d. For example, 10 Mbbl/d × 800 scf/bbl / 1000 = 8
                // MMscf/d.
                _qPropTE["ProductionGasFlow"].Parse(ProductionGasFlowrateMmScfPerDay, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day); //nb 20130 = mmscfd
                // Water is the gross liquid rate converted from the HC liquid rate, less the HC
                // liquid rate itself.
                ActualGrOfAssignedProductionLiquidsMbblPerDay = this._ProductionProfile.ConvertOilToGrossLiquidsFlowrate(ProductionLiquidFlowrateMbblPerDay) - ProductionLiquidFlowrateMbblPerDay;
            }
            else
            {
                // Gas flowrate
                if (_drillingInformation.IsDrillingFlowrateDataToBeUsed)
                {
                    ProductionGasFlowrateMmScfPerDay = _drillingInformation.TotalGasFlowrateMmScfPerDay;
                }
                else
                {
                    double OverallProductionGasFlowrate_MscfPerDay = _ProductionProfileProperties["GasProductionDesignRate"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                    // The profile's gas design rate is scaled by the well share, for example 0.25
                    // × 80 MMscf/d = 20 MMscf/d.
                    ProductionGasFlowrateMmScfPerDay = overallWellsProportion * OverallProductionGasFlowrate_MscfPerDay;
                }
                _qPropTE["ProductionGasFlow"].Parse(ProductionGasFlowrateMmScfPerDay, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                ProductionGasFlowrateMmScfPerDay = _qPropTE["ProductionGasFlow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);  //nb 20130 = mmscfd

                // Calculate assigned proportion of total production HC liquid flowrate
                ProductionLiquidFlowrateMbblPerDay = ProductionGasFlowrateMmScfPerDay * _ProductionProfile.Properties["LgrCalculated"].ToDouble(QUnitID.Liquid_gas_ratio_Barrels_per_million_standard_cubic_feet) / 1000;  //nb 43050 = bbl/MMscf
                // The liquid rate is gas times LGR divided by 1000, giving Mbbl/d. For example, 20
                // MMscf/d × 50 bbl/MMscf / 1000 = 1 Mbbl/d.
                _qPropTE["ProductionHCLiquidFlow"].Parse(ProductionLiquidFlowrateMbblPerDay, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                ProductionLiquidFlowrateMbblPerDay = _qPropTE["ProductionHCLiquidFlow"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                ActualGrOfAssignedProductionLiquidsMbblPerDay = this._ProductionProfile.ConvertOilToGrossLiquidsFlowrate(ProductionLiquidFlowrateMbblPerDay) - ProductionLiquidFlowrateMbblPerDay;
            }
            // Both branches reach this line, so the water flow always matches the HC liquid rate
            // just stored and read back.
            _qPropTE["ProductionWaterFlow"].Parse(ActualGrOfAssignedProductionLiquidsMbblPerDay, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day); // water

            // calculate well number if no flowrates
            if (ProductionLiquidFlowrateMbblPerDay == 0 && ProductionGasFlowrateMmScfPerDay == 0)
            {
                // When both liquid and gas come out as 0, the production well count is forced to
                // 0. This includes the case where the profile has no producing wells.
                _qPropTE["ProductionWells"].Parse(0);
            }
        }

        /// <summary>
        /// Calculates the Retrievable Modules
        /// </summary>
        private void CalculateRetrievableModules()
        {
            QValue retrievableModule = _qPropTE["RetrievableModules"];

            // Uses the same rule as intervention tools: false for diverless components, null for
            // all others.
            if (_qPropTE["Diverless"].ToBoolean())
            {
                retrievableModule.Parse(false);
                return;
            }

            retrievableModule.ResetToNull();
        }

        /// <summary>
        /// Calculates the Soil Condition
        /// </summary>
        private void CalculateSoilCondition()
        {
            //SUB-RE.8 Determining Soil Condition, REQ2469: Set Soil condition to medium by default
            QValue soilConditionVal = _qPropTE["SoilCondition"];
            // Soil condition is always set to average, with no input considered.
            SoilCondition soilCondition = SoilCondition.SoilAverage;
            soilConditionVal.Parse((int)soilCondition);
        }

        /// <summary>
        /// Calculates the Spare Slots
        /// </summary>
        private void CalculateSpareSlots()
        {
            // A protected configuration keeps its spare slots. Otherwise they are reset to 0 on
            // every call.
            if (!((IComponentSubsea)this).IsConfigurationProtected)
            {
                _qPropTE["SpareSlots"].Parse(0);
            }
        }

        private QValueList CalculateSpareSlotsType()
        {
            QValue spareSlotType = _qPropTE["SpareSlotsType"];
            QValue spareSlots = _qPropTE["SpareSlots"];

            // The type is set first and then cleared, so a null or zero SpareSlots always leaves
            // SpareSlotsType null.
            spareSlotType.Parse((int)SubseaSpareSlotType.PluggedAndAbandoned);

            if (spareSlots.IsNull || spareSlots.ToInt() == 0)
            {
                spareSlotType.ResetToNull();
            }

            return new QValueList(new QValue[] { spareSlotType });
        }

        /// <summary>
        /// MultiphaseMetering is always written as false. CalculateTestService reads that value as
        /// its starting point.
        /// </summary>
        private void CalculateMultiphaseMetering()
        {
            //This calculation is not currently used - set MPM to false
            _qPropTE["MultiphaseMetering"].Parse(false);
        }

        /// <summary>
        /// Calculates the Test Service
        /// </summary>
        private void CalculateTestService()
        {
            //SUB-CALC.18 Setting the Test Service variable
            QValue itemTypeValue = _qPropTE["ItemType"];
            QValue pigging = _qPropTE["Pigging"];
            QValue testService = _qPropTE["TestService"];
            QValue MPM = _qPropTE["MultiphaseMetering"];

            SubseaConfigItemType itemType = (SubseaConfigItemType)itemTypeValue.ToInt();
            bool pig = pigging.ToBoolean();
            // Test service starts as the inverse of multiphase metering. Pigging then forces it
            // on. Without pigging, a well satellite forces it off. For example, a non-satellite
            // item with no pigging and metering false ends up true.
            bool testservice = !MPM.ToBoolean();

            if (pig)
            {
                testservice = true;
            }
            else if (itemType == SubseaConfigItemType.WellSatellite)
            {
                testservice = false;
            }

            testService.Parse(testservice);
        }

        /// <summary>
        /// Calculates the Through Pigging
        /// </summary>
        private void CalculateThroughPigging()
        {
            QValue throughPigging = _qPropTE["Pigging"];
            bool pigging = false;
            // Through pigging is always set to false.
            throughPigging.Parse(pigging);
        }

        /// <summary>
        /// calculates the Trawler Protection
        /// </summary>
        private void CalculateTrawlerProtection()
        {
            QValue trawlerProtection = _qPropTE["Trawlprot"];
            QValue waterDepth = _qPropTE["WaterDepth"];
            double defaultMaximumWaterDepth = TechnicalDatabase.GetItem(DataItem.defaultTrawlProtectionDepthM, QUnitID.Length_Metres);
            double wtrDepth = waterDepth.ToDouble(QUnitID.Length_Metres);
            bool trawlPloughProtection = true;
            // Trawl protection stays on down to and including the database default depth. Only a
            // strictly deeper water depth turns it off.
            if (wtrDepth > defaultMaximumWaterDepth)
            {
                trawlPloughProtection = false;
            }

            trawlerProtection.Parse(trawlPloughProtection);
        }

        private void CalculateWaterDepth()
        {
            QValue waterDepth = _qPropTE["WaterDepth"];
            double defaultWaterDepthM = CalculateDefaultWaterDepthM();
            double wtrDepth = waterDepth.ToDouble(QUnitID.Length_Metres);

            // A locked water depth is kept. An unlocked one that differs from the default is
            // overwritten and flags the pressure profile for reiteration. The comparison is exact,
            // so any difference in the stored double counts.
            if (!waterDepth.IsLocked && wtrDepth != defaultWaterDepthM)
            {
                _isPressureProfileReiterationRequired = true;
                waterDepth.Parse(defaultWaterDepthM, QUnitID.Length_Metres);
            }
        }

        private double CalculateDefaultWaterDepthM()
        {
            double result;
            // When drilling well data is in use, its maximum water depth is the default. Otherwise
            // the production profile's water depth is used.
            if (_drillingInformation.IsDrillingWellDataToBeUsed)
            {
                result = _drillingInformation.MaximumWaterDepthM;
            }
            else
            {
                result = _ProductionProfileProperties["WaterDepth"].ToDouble(QUnitID.Length_Metres);
            }
            return result;
        }

        private void CalculateWaterInjectionFlowrate()
        {
            double waterInjectionFlowrateMbblPerDay;
            if (_drillingInformation.IsDrillingFlowrateDataToBeUsed)
            {
                waterInjectionFlowrateMbblPerDay = _drillingInformation.TotalWaterInjectionFlowrateMbblPerDay;
            }
            else
            {
                double waterInjectionWells = _qPropTE["WaterInjectionWells"].ToInt();
                double waterInjectionRateMbblPerDay = _ProductionProfileProperties["WaterInjectionRate"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                double numberWaterInjectors = _ProductionProfileProperties["NumberWaterInjectors"].ToInt();

                double waterInjectionRateMbblPerDayPerWell = 0;
                // Unlike the gas case, only a positive injector count yields a share. For example,
                // 2 wells out of 8 injectors at 40 Mbbl/d gives 0.25 × 40 = 10 Mbbl/d.
                if (numberWaterInjectors > 0)
                {
                    waterInjectionRateMbblPerDayPerWell = waterInjectionWells / numberWaterInjectors;
                }

                waterInjectionFlowrateMbblPerDay = waterInjectionRateMbblPerDayPerWell * waterInjectionRateMbblPerDay;  // nb 17160 = mbpd
            }

            _qPropTE["WaterInjectionFlow"].Parse(waterInjectionFlowrateMbblPerDay, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);

            waterInjectionFlowrateMbblPerDay = _qPropTE["WaterInjectionFlow"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);

            // A zero water injection flow, read back from the property, forces the water injection
            // well count to 0.
            if (waterInjectionFlowrateMbblPerDay == 0)
            {
                _qPropTE["WaterInjectionWells"].Parse(0);
            }
        }

        /// <summary>
        /// Calculates the Wellhead Temperature
        /// </summary>
        private QValueList CalculateWellheadTemperature()
        {
            // Flowing Mudline Temperature
            double flowingMudlineTemperature = FlowingMudlineTemperature.Calculate(Adapter.FluidTemperatureInfo);

            // Wellhead Choke Heat loss
            double chokeHeatLoss = ChokeHeatLoss.Calculate(Adapter.FluidTemperatureInfo, flowingMudlineTemperature);

            //Calculation of Wellhead Temperature
            double wellheadTemperature = Math.Max(chokeHeatLoss, AverageWaterTemperatureDegC);
            // The wellhead temperature never falls below the average water temperature. For
            // example, a choke-loss result of 3 °C with water at 4 °C stores 4 °C.
            _qPropTE["WellheadTemperature"].Parse(wellheadTemperature, QUnitID.Temperature_Degrees_Centigrade);
            return new QValueList(_qPropTE["WellheadTemperature"]);
        }

        private void CalculateWellNumbers()
        {
            // Invalid well and slot entries are unlocked first, before any counts are read or
            // replaced below.
            HandleInvalidUserWellOrSlotEntries();
            // A protected configuration keeps its well counts; drilling totals replace them only
            // when it is not protected and drilling well data is in use. Changed totals lay the
            // development out anew, as a changed count typed here does (ProductionWellsHasChanged).
            if (!((IComponentSubsea)this).IsConfigurationProtected && _drillingInformation.IsDrillingWellDataToBeUsed)
            {
                // The previous counts are kept so that any change made by the drilling totals can
                // be detected after the three Parse calls.
                int productionWells = _qPropTE["ProductionWells"].ToInt();
                int waterInjectionWells = _qPropTE["WaterInjectionWells"].ToInt();
                int gasInjectionWells = _qPropTE["GasInjectionWells"].ToInt();
                _qPropTE["ProductionWells"].Parse(_drillingInformation.TotalProductionWells);
                _qPropTE["WaterInjectionWells"].Parse(_drillingInformation.TotalWaterInjectionWells);
                _qPropTE["GasInjectionWells"].Parse(_drillingInformation.TotalGasInjectionWells);
                if (productionWells != _qPropTE["ProductionWells"].ToInt() || waterInjectionWells != _qPropTE["WaterInjectionWells"].ToInt() || gasInjectionWells != _qPropTE["GasInjectionWells"].ToInt())
                    _isNewConfigurationRequired = true;
            }
        }

        private void HandleInvalidUserWellOrSlotEntries()
        {
            HandleInvalidUserWellOrSlotEntry("ProductionWells");
            HandleInvalidUserWellOrSlotEntry("WaterInjectionWells");
            HandleInvalidUserWellOrSlotEntry("GasInjectionWells");
            HandleInvalidUserWellOrSlotEntry("SpareSlots");
        }

        private void HandleInvalidUserWellOrSlotEntry(String propertyName)
        {
            // Only invalid entries are unlocked. Valid entries keep their lock state.
            if (!_qPropTE[propertyName].IsValid)
            {
                _qPropTE[propertyName].IsLocked = false;
            }
        }

        private void ResetLinkFromManifoldOrSimpleNodeServices()
        {
            foreach (QFieldDevSubComponent subComponent in this.SubProject.SubComponents)
            {
                // The related link of each commingling manifold or simple node loses its test
                // service, gas-lift and chemical injection lines. The selection methods that
                // follow set these lines afresh only for SubseaItem links.
                if (IsComminglingManifoldOrSimpleNode(subComponent))
                {
                    SubseaLink relatedLink = GetRelatedLink(subComponent);
                    relatedLink.HasATestServiceLine = false;
                    relatedLink.HasAGasLiftLine = false;
                    relatedLink.HasAChemicalInjectionLine = false;
                }
            }
        }

        private void ResetHipps()
        {
            foreach (SubseaLink link in SubProject.SubComponents.OfType<SubseaLink>())
            {
                // HIPPS is recalculated for every SubseaLink in the sub-project.
                CalculateHippsInItemOrManifolds(link);
            }
        }

        #region Service line methods

        internal void UpdateTestServiceSelectionInSubComponents()
        {
            bool testService = _qPropTE["TestService"].ToBoolean();
            bool pigging = _qPropTE["Pigging"].ToBoolean();
            bool pipelineWithTestService = false;
            // For well satellites the line follows TestService alone. For other item types a
            // single-well item's line also needs pigging.
            if (_qPropTE["ItemType"].ToInt() == (int)SubseaConfigItemType.WellSatellite)
            {
                pipelineWithTestService = testService;
            }
            else
            {
                pipelineWithTestService = pigging && testService;
            }
            foreach (QFieldDevSubComponent subcomponent in this.SubProject.SubComponents)
            {
                if (subcomponent is SubseaItem)
                {
                    SubseaItem item = (SubseaItem)subcomponent;
                    // Items with production follow the rule above if they have a single well, and
                    // TestService directly otherwise. Items without production get no line. For
                    // example, a non-satellite with no pigging and TestService true gives false
                    // for a single-well item and true for a multi-well item.
                    if (item.HasProduction)
                    {
                        if (item.HasASingleProductionWell)
                        {
                            item.HasATestServiceLine = pipelineWithTestService;
                        }
                        else
                        {
                            item.HasATestServiceLine = testService;
                        }
                    }
                    else
                    {
                        item.HasATestServiceLine = false;
                    }
                    // Each item's related link is set to match the item, so item and link agree
                    // after the loop.
                    GetRelatedLink(subcomponent).HasATestServiceLine = item.HasATestServiceLine;
                }
            }
            // Daisy-chained services are updated only after every item and link has been set.
            UpdateDaisyChainedItemAndManifoldServices();
        }

        internal void UpdateChemicalInjectionSelectionInSubComponents()
        {
            bool chemInj = _qPropTE["ChemicalInjectionService"].ToBoolean();
            foreach (QFieldDevSubComponent subcomponent in this.SubProject.SubComponents)
            {
                if (subcomponent is SubseaItem)
                {
                    SubseaItem item = (SubseaItem)subcomponent;
                    // Only items with production follow the chemical injection service. All other
                    // items and their links get no line.
                    if (item.HasProduction)
                    {
                        item.HasAChemicalInjectionLine = chemInj;
                    }
                    else
                    {
                        item.HasAChemicalInjectionLine = false;
                    }
                    GetRelatedLink(subcomponent).HasAChemicalInjectionLine = item.HasAChemicalInjectionLine;
                }
            }
            UpdateDaisyChainedItemAndManifoldServices();
        }

        internal void UpdateGasLiftSelectionInSubComponents()
        {
            bool gasLift = _qPropTE["GasLiftService"].ToBoolean();
            foreach (QFieldDevSubComponent subcomponent in this.SubProject.SubComponents)
            {
                if (subcomponent is SubseaItem)
                {
                    SubseaItem item = (SubseaItem)subcomponent;
                    // Only items with production follow the gas-lift service. All other items and
                    // their links get no line.
                    if (item.HasProduction)
                    {
                        item.HasAGasLiftLine = gasLift;
                    }
                    else
                    {
                        item.HasAGasLiftLine = false;
                    }
                    GetRelatedLink(subcomponent).HasAGasLiftLine = item.HasAGasLiftLine;
                }
            }
            UpdateDaisyChainedItemAndManifoldServices();
        }

        private void UpdateWellLockStatusForProtectedConfiguration()
        {
            // In a protected configuration the well and slot counts are unlocked on every call.
            if (((IComponentSubsea)this).IsConfigurationProtected)
            {
                UnlockWellAndSlotQValues();
            }
        }

        private void UnlockWellAndSlotQValues()
        {
            QValue productionWells = _qPropTE["ProductionWells"];
            QValue injectionWells = _qPropTE["WaterInjectionWells"];
            QValue gasInjectionWells = _qPropTE["GasInjectionWells"];
            QValue spareSlots = _qPropTE["SpareSlots"];

            // All four well and slot values are unlocked together, whatever their previous lock
            // state.
            productionWells.IsLocked = false;
            injectionWells.IsLocked = false;
            gasInjectionWells.IsLocked = false;
            spareSlots.IsLocked = false;
        }

        private void UpdateProtectedConfigurationStatusForLegacyCases()
        {
            // Nothing happens unless the case was loaded from before 10.0. Pre-9.2 cases are first
            // checked for a legacy protected configuration.
            if (_loadingPre10_0Case)
            {
                if (_loadingPre9_2Case)
                {
                    CheckLegacyProtectedConfiguration();
                }

                QValue protectedConfiguration = _qPropTE["ProtectedConfiguration"];
                bool configProtected = protectedConfiguration.ToBoolean();
                // For cases from before 9.9, the ProtectedConfiguration value is locked exactly
                // when it is true.
                if (_loadingPre9_9Case)
                {
                    protectedConfiguration.IsLocked = configProtected;
                }

                // A protected legacy configuration has its well and slot values unlocked.
                if (_loadingPre10_0Case & configProtected)
                {
                    UnlockWellAndSlotQValues();
                }
            }
        }

        private void ValidateSubseaDistributionUnits()
        {
            // Compares the wells and slots that distribution units can serve across all items with
            // the wells those units are set to serve.
            int wellsAndSlotsFromItems = SubProject.SubComponents.OfType<SubseaItem>()
                                                    .Sum(subComponent => subComponent.WellsAndSlotsServiceableBySubseaDistributionUnit);
            int wellsAndSlotsFromDistributionUnits = SubProject.SubComponents.OfType<SubseaItem>()
                                                               .Sum(subComponent => subComponent.SubseaDistrubutionUnitWellsServiced);

            // A mismatch raises an error message through RaiseMessage but does not stop the
            // calculation.
            if (wellsAndSlotsFromDistributionUnits != wellsAndSlotsFromItems)
            {
                String msg = "Umbilical terminations - total number of wells serviced and total number of actual wells and slots does not match";
                QMessageEventArgs args = new QMessageEventArgs(QMessageType.Error, msg);
                RaiseMessage(args);
            }
        }
        #endregion

        #region Manifold methods

        /// <summary>
        /// Replays the steps needed after an edit, in a fixed order. First the services on manifold
        /// and node links are cleared and set again from the selections. Then come daisy chaining,
        /// well counts and flowrates, downstream counts, link dimensions, HIPPS, commingling flow
        /// and riser pressure drop. It finishes by running Calculate on the root component, and the
        /// cast throws if that component does not implement IQTechnicalEngine.
        /// </summary>
        public void UpdateUserSubseaGUIActions()
        {
            ResetLinkFromManifoldOrSimpleNodeServices();
            UpdateTestServiceSelectionInSubComponents();
            UpdateGasLiftSelectionInSubComponents();
            UpdateChemicalInjectionSelectionInSubComponents();
            UpdateDaisyChainedItemAndManifoldServices();
            CalculateNumberOfWellsOfEachTypeAndTotalFlowrates();
            CalculateNumberOfWellsAndSlotsDownstreamFromEachLink();
            CalculateLinkDimensions();
            ResetHipps();
            CalculateFlowThroughComminglingManifolds();
            CalculateRiserPressureDrop();
            CheckIfPressureProfileReiterationIsRequired();
            ((IQTechnicalEngine)GetRootComponent()).Calculate();
        }

        internal void CommingledHippsAdded()
        {
            // Only raises the HIPPS pressure-profile flag; nothing else is recalculated here.
            _isHippsPressureProfileReiterationRequired = true;
        }

        internal void CalculateNumberOfWellsOfEachTypeAndTotalFlowrates()
        {
            // Well counts by type are worked out before the total flowrates.
            CalculateNumberOfWellsOfEachType();
            CalculateTotalFlowrates();
        }

        private int CalculateNumberOfRisersByFluidType(FlowlineFluidType fluidType)
        {
            //Using the flowline termination order in the collection to determine the number of 
            //risers associated with a fluid type accumulated up to the point of this flowline termination
            SubseaFlowlineTerminationCollection flowlineTerminationCollection = GetFlowlineTerminationCollection();
            if (flowlineTerminationCollection != null)
            {
                // Only riser terminations of the given fluid count, and their NumberOfRisers are
                // summed over the whole ordered list. Without a termination collection the result
                // is 0.
                var flowlineTerminationForGivenFluid = flowlineTerminationCollection.FlowlineTerminationsOrderedList
                                                                                    .Where(ft => ft.GeneralTerminationType == TerminationTypeGeneral.Riser
                                                                                              && ft.FluidType == fluidType);
                return flowlineTerminationForGivenFluid.Sum(ft => ft.NumberOfRisers);
            }
            return 0;
        }

        public int CalculateNumberOfBuoyancyModulesFromAllSlwrRisers()
        {
            //Using the flowline termination order in the collection to determine the number of 
            //buoyancies associated with the selected riser type accumulated up to the point of this flowline termination
            SubseaFlowlineTerminationCollection flowlineTerminationCollection = GetFlowlineTerminationCollection();
            if (flowlineTerminationCollection != null)
            {
                // Only steel lazy-wave riser terminations contribute buoyancy modules; without a
                // termination collection the count is 0.
                var flowlineTerminationForBuoyancyModules =
                        flowlineTerminationCollection.FlowlineTerminationsOrderedList
                                                     .Where(ft => ft.GeneralTerminationType == TerminationTypeGeneral.Riser
                                                               && ft.SpecificTerminationType == TerminationTypeSpecific.RiserSteelLazyWave);
                // NumberOfBuoyancyModules is summed over every matching termination in the ordered
                // list.
                return flowlineTerminationForBuoyancyModules.Sum(ft => ft.NumberOfBuoyancyModules);
            }
            return 0;
        }

        #endregion

        #region IQTechnicalEngine Members

        /// <summary>
        /// Runs the full calculation in dependency order. Legacy status and drilling data come
        /// first. Defaults and any new layout are set before the service selections. Flowline types
        /// come before downstream well counts, PLET selection and link dimensions. Flowrates and
        /// commingling flow precede design pressures and the first riser part. Daisy chaining and
        /// the lay vessel sit between the two riser parts. Power, equipment, installation and
        /// durations come last.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            // Legacy protected-configuration handling and legacy flowline settings run before
            // drilling data is read.
            UpdateProtectedConfigurationStatusForLegacyCases();
            TidyLegacyFlowlineSettings();
            GetDataFromAttachedDrillingComponents();

            // The returned QValueLists of both cable selections are not used here; only the
            // property values they write matter.
            CalculateStandardPowerCablesSelection();
            CalculateHighLoadPowerCablesSelection();

            CheckForInvalidLegacyOutboundLink();
            CheckForLegacySubseaItemServices();
            CalculateDefaultValues();

            // A new layout is generated only when an earlier step has requested one.
            if (_isNewConfigurationRequired)
            {
                GenerateNewConfiguration();
            }

            CalculateIsTiebackConfiguration();
            // Service selections are pushed to items and links after any regeneration, so new
            // items receive them too.
            UpdateTestServiceSelectionInSubComponents();
            UpdateGasLiftSelectionInSubComponents();
            UpdateChemicalInjectionSelectionInSubComponents();

            CalculateFlowlineDefaultsByType();

            CalculateNumberOfWellsAndSlotsDownstreamFromEachLink();

            CalculateDefaultFlowlinePletSelection();
            CalculateLinkDimensions();

            CalculateDefaultFlowlineFlowrates();
            CalculateFlowThroughComminglingManifolds();
            // The lines' design pressures, unless typed, are worked out again from the wellhead's as the riser sizes them.
            ResetFlowlineMaximumPressureForDesign(keepTyped: true);
            CalculateRiserPart1();

            UpdateDaisyChaining();
            CalculateLayVessel();

            CalculateRiserPart2();
            CalculateLinkEndNodes();

            CheckIfPressureProfileReiterationIsRequired();
            CalculateProdTestDesignPressureAtTieInPoint();

            CalculateElectricalHeatingContinuousPower();
            CalculateElectricalHeatingIntermittentPower();

            CalculateMultiphasePumpingPower();
            CalculateMultiphasePumpingVoltage();

            CalculateEquipment();
            CalculateInstallation();
            CalculateDesignAndProjectManagementDurationsManHours();
            ValidateSubseaDistributionUnits();

            ReadAnnotations();

            // One-shot state is cleared at the end: the pre-9.9 flag, the new-configuration
            // request and the legacy flowline settings. The next call regenerates only if a step
            // requests it again.
            _loadingPre9_9Case = false;
            _isNewConfigurationRequired = false;
            _legacyFlowlineUserSettings.Clear();
        }

        private void GenerateNewConfiguration()
        {
            int wells = _qPropTE["ProductionWells"].ToInt();
            int waterInj = _qPropTE["WaterInjectionWells"].ToInt();
            int gasInj = _qPropTE["GasInjectionWells"].ToInt();

            // Generation runs only when all three well counts are zero or more. Otherwise the
            // layout is left as it is, and Calculate still clears the request flag afterwards.
            if (wells >= 0 && waterInj >= 0 && gasInj >= 0)
            {
                ComponentType foundComponentType = this.SubseaOutboundLink();
                _subseaConfiguration.GenerateNewConfiguration(foundComponentType);
                // The outbound link type found is stored, the pressure profile is flagged for
                // reiteration, and the HIPPS flag is set to match the new layout.
                _qPropTE["SubseaOutboundLink"].Parse((int)foundComponentType);
                _isPressureProfileReiterationRequired = true;
                SetHippsFlagToCurrentSelection();
            }
        }

        private void CalculateFlowlineDefaultsByType()
        {
            // The general flowline type is set first, then material and insulation are chosen by
            // flow type.
            CalculateGeneralFlowlineType();
            FlowlineMaterialByFlowType();
            FlowlineInsulationByFlowType();
        }
        #endregion

        #endregion
    }
}
