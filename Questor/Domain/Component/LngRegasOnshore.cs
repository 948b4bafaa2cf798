/*
 * Maps each cost-sheet name to a man-hours-per-unit figure for an onshore LNG regas component, as
 * one part of a partial class. Its one private method switches on the exact sheet name and passes
 * the work to one of two calculations, each reached by casting this object to an interface. The
 * general calculation handles the prefabrication sheets, and the onshore construction calculation
 * handles the site, install, steelwork, piping, electrical, instrument and other construction
 * sheets. A long list of equipment, material and other sheets returns zero, and any name not
 * listed throws, so every sheet a caller can ask for must appear in the switch.
 */
using System;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.Domain.Component.Licensing;

namespace RalnoTo.Questor.Domain.Component
{
    public partial class LngRegasOnshore : IComponentHasManHoursSubCostSheetsOnshore
    {
        /// <summary>
        /// Returns man hours per unit for the sheet given by name, passing qunid unchanged to
        /// whichever calculation handles it. The match is exact and case-sensitive, so a name that
        /// differs only in case or spacing falls to the default branch and throws rather than
        /// returning zero.
        /// </summary>
        private double GetManHoursPerUnit(string name, QUnitID qunid)
        {
            // Every matched case overwrites this value and the default throws, so an unmatched
            // name never returns this starting zero.
            double result = 0;
            QCostValue qcv = _qcvalRoot.ReturnQCostValue(name);
            switch (name)
            {
                #region General

                case "PfbEquip":
                    // Prefabrication sheets use the general calculation, called through the
                    // interface cast so that the interface member is used whether it is
                    // implemented explicitly or implicitly. The seven general cases differ only in
                    // the DataItem id, and each passes 2001 as its last argument.
                    result = ((IComponentHasManHoursSubCostSheetsGeneral)this).CalculateManHoursPerUnit(name, (DataItem)5100501, qunid, 2001);
                    break;
                case "PfbSteel":
                    result = ((IComponentHasManHoursSubCostSheetsGeneral)this).CalculateManHoursPerUnit(name, (DataItem)5100601, qunid, 2001);
                    break;
                case "PfbPipe":
                    result = ((IComponentHasManHoursSubCostSheetsGeneral)this).CalculateManHoursPerUnit(name, (DataItem)5100701, qunid, 2001);
                    break;
                case "PfbPipeCryo":
                    result = ((IComponentHasManHoursSubCostSheetsGeneral)this).CalculateManHoursPerUnit(name, (DataItem)10011601, qunid, 2001);
                    break;
                case "PfbElec":
                    result = ((IComponentHasManHoursSubCostSheetsGeneral)this).CalculateManHoursPerUnit(name, (DataItem)5100801, qunid, 2001);
                    break;
                case "PfbInstrument":
                    result = ((IComponentHasManHoursSubCostSheetsGeneral)this).CalculateManHoursPerUnit(name, (DataItem)5100901, qunid, 2001);
                    break;
                case "PfbOthers":
                    result = ((IComponentHasManHoursSubCostSheetsGeneral)this).CalculateManHoursPerUnit(name, (DataItem)5101001, qunid, 2001);
                    break;

                #endregion

                #region Site

                case "ConstrSite":
                    // Each construction case calls the onshore calculation with the same trailing
                    // DataItem and with true as the first flag. ConstrSite is the only case that
                    // passes true as the second flag, and a flag changed here changes only that
                    // sheet's figure.
                    result = ((IComponentHasManHoursSubCostSheetsOnshore)this).CalculateConstructionManHoursPerUnit(name, (DataItem)9500101, qunid, 1001, true, true, false,
                                                                                                                    (DataItem)23100521);
                    break;
                case "CS_CivilConstructionGeneral":
                    result = ((IComponentHasManHoursSubCostSheetsOnshore)this).CalculateConstructionManHoursPerUnit(name, (DataItem)9500301, qunid, 1001, true, false, false,
                                                                                                                    (DataItem)23100521);
                    break;
                case "CS_CivilConstructionFoundations":
                    // The third flag is read from the Winterisation_Foundations property on every
                    // call, so foundation man hours follow that setting. If it reads true, this
                    // call passes true where every other construction case passes false, and this
                    // is the only case whose arguments depend on a property value.
                    bool winterisationFoundations = _qPropTE["Winterisation_Foundations"].ToBoolean();
                    result = ((IComponentHasManHoursSubCostSheetsOnshore)this).CalculateConstructionManHoursPerUnit(name, (DataItem)9500501, qunid, 1001, true, false, winterisationFoundations,
                                                                                                                    (DataItem)23100521);
                    break;
                case "CS_CivilConstructionRoads":
                    result = ((IComponentHasManHoursSubCostSheetsOnshore)this).CalculateConstructionManHoursPerUnit(name, (DataItem)9500701, qunid, 1001, true, false, false,
                                                                                                                    (DataItem)23100521);
                    break;
                case "CS_CivilConstructionBuildings":
                    result = ((IComponentHasManHoursSubCostSheetsOnshore)this).CalculateConstructionManHoursPerUnit(name, (DataItem)9500901, qunid, 1001, true, false, false,
                                                                                                                    (DataItem)23100521);
                    break;
                case "ConstrBerth":
                    // Berth, jetty, slipway and breakwater pass 4001 as the fourth argument, in
                    // place of the 1001 used by the site and civil sheets. Their other arguments
                    // match the civil cases apart from the DataItem id.
                    result = ((IComponentHasManHoursSubCostSheetsOnshore)this).CalculateConstructionManHoursPerUnit(name, (DataItem)10011701, qunid, 4001, true, false, false, 
                                                                                                                    (DataItem)23100521);
                    break;
                case "ConstrJetty":
                    result = ((IComponentHasManHoursSubCostSheetsOnshore)this).CalculateConstructionManHoursPerUnit(name, (DataItem)10011901, qunid, 4001, true, false, false,
                                                                                                                    (DataItem)23100521);
                    break;
                case "ConstrSlipway":
                    result = ((IComponentHasManHoursSubCostSheetsOnshore)this).CalculateConstructionManHoursPerUnit(name, (DataItem)10012101, qunid, 4001, true, false, false,
                                                                                                                    (DataItem)23100521);
                    break;
                case "ConstrBreakwater":
                    result = ((IComponentHasManHoursSubCostSheetsOnshore)this).CalculateConstructionManHoursPerUnit(name, (DataItem)10012301, qunid, 4001, true, false, false,
                                                                                                                    (DataItem)23100521);
                    break;
                #endregion

                #region Install

                case "ConstrSkid":
                    result = ((IComponentHasManHoursSubCostSheetsOnshore)this).CalculateConstructionManHoursPerUnit(name, (DataItem)9501101, qunid, 2001, true, false, false,
                                                                                                                    (DataItem)23100521);
                    break;
                case "ConstrEquipInstallation":
                    result = ((IComponentHasManHoursSubCostSheetsOnshore)this).CalculateConstructionManHoursPerUnit(name, (DataItem)9501301, qunid, 2001, true, false, false,
                                                                                                                    (DataItem)23100521);
                    break;
                case "ConstrTankExcavation":
                    // The two tank cases share 3001 as the fourth argument. Excavation and
                    // installation differ only in their DataItem ids.
                    result = ((IComponentHasManHoursSubCostSheetsOnshore)this).CalculateConstructionManHoursPerUnit(name, (DataItem)10012701, qunid, 3001, true, false, false,
                                                                                                                    (DataItem)23100521);
                    break;
                case "ConstrTankInstallation":
                    result = ((IComponentHasManHoursSubCostSheetsOnshore)this).CalculateConstructionManHoursPerUnit(name, (DataItem)9501501, qunid, 3001, true, false, false,
                                                                                                                    (DataItem)23100521);
                    break;

                #endregion

                #region Steelwork

                case "ConstrSteel":
                    // From here down to ConstrOthers, each construction case passes 2001, the same
                    // value the skid and equipment-installation sheets use. These cases vary only
                    // by DataItem id.
                    result = ((IComponentHasManHoursSubCostSheetsOnshore)this).CalculateConstructionManHoursPerUnit(name, (DataItem)9501701, qunid, 2001, true, false, false,
                                                                                                                    (DataItem)23100521);
                    break;
                #endregion

                #region Piping

                case "ConstrPipeCryo":
                    result = ((IComponentHasManHoursSubCostSheetsOnshore)this).CalculateConstructionManHoursPerUnit(name, (DataItem)10012901, qunid, 2001, true, false, false,
                                                                                                                    (DataItem)23100521);
                    break;
                case "ConstrPipe":
                    result = ((IComponentHasManHoursSubCostSheetsOnshore)this).CalculateConstructionManHoursPerUnit(name, (DataItem)9501901, qunid, 2001, true, false, false,
                                                                                                                    (DataItem)23100521);
                    break;

                #endregion

                #region Electrical

                case "ConstrElec":
                    result = ((IComponentHasManHoursSubCostSheetsOnshore)this).CalculateConstructionManHoursPerUnit(name, (DataItem)9502033, qunid, 2001, true, false, false,
                                                                                                                    (DataItem)23100521);
                    break;
                #endregion

                #region Instrument

                case "ConstrInstrument":
                    result = ((IComponentHasManHoursSubCostSheetsOnshore)this).CalculateConstructionManHoursPerUnit(name, (DataItem)9502101, qunid, 2001, true, false, false,
                                                                                                                    (DataItem)23100521);
                    break;
                #endregion

                #region Other
                case "ConstrOthers":
                    result = ((IComponentHasManHoursSubCostSheetsOnshore)this).CalculateConstructionManHoursPerUnit(name, (DataItem)9502301, qunid, 2001, true, false, false,
                                                                                                                    (DataItem)23100521);
                    break;

                #endregion
                // These are stacked case labels: every name from here down to Design shares one
                // body that returns zero. A new sheet that should carry no man hours can be added
                // as another label here, and it must be spelled exactly, for example 'Process
                // utilities', which contains a space.
                case "MatBerth":
                case "MatJetty":
                case "ProjMan":
                case "EqpLngMeter":
                case "EqpGasMeter":
                case "EqpPowerUps":
                case "MatInstrument":
                case "EqpLngStorage":
                case "MatBreakwater":
                case "MatPipingCryo":
                case "MatElectrical":
                case "MatOthers":
                case "MatPiping":
                case "MatCivils":
                case "MatSlipway":
                case "EqpLngPumpLngProcessingFeed":
                case "EqpLngProcessingDeethaniser":
                case "EqpVapourisationORWaterPump":
                case "EqpLiquidsStorageGasoline":
                case "EqpVapourisationIfvExchangers":
                case "EqpLngPumpInTank":
                case "EqpPowerDistribution":
                // ConstrDredging and ConstrLngFlowlines have construction-style names but sit in
                // the zero group, so they never go through the onshore construction calculation.
                case "ConstrDredging":
                case "MatSteelwork":
                case "ConstrLngFlowlines":
                case "EqpPowerGeneration":
                case "EqpMarineLoadingArm":
                case "EqpLiquidsExportNgl":
                case "EqpLiquidsExportLpg":
                case "EqpMarineVapourReturnArm":
                case "EqpLiquidsExportGasoline":
                case "EqpVapourisationORHeatEx":
                case "EqpVapourisationORIntake":
                case "EqpVapourHandlingBlowers":
                case "EqpLngPumpSendOut":
                case "Process utilities":
                case "EqpPowerEmergency":
                case "EqpLngProcessingAirSepUnit":
                case "EqpLngProcessingStabiliser":
                case "EqpLngProcessingDemethaniser":
                case "EqpLiquidsStoragePressurised":
                case "EqpVapourHandlingGCScrubbers":
                case "EqpVapourHandlingRecondenser":
                case "EqpLiquidsMeter":
                case "EqpOdourisation":
                case "EqpPowerBattery":
                case "MatLngFlowlines":
                case "EqpVapourisationSubmergedCombustionChamber":
                case "EqpVapourisationSubmergedCombustionAirBlowers":
                case "EqpVapourHandlingGCCompressorsAndDrivers":
                case "Design":
                    result = 0;  //Man hours are zero - these are Equipment or already assigned Man Hours
                    break;
                default:
                    // Any name that is not listed ends here. The name is passed as the exception's
                    // parameter name, so the unmatched sheet name shows in the exception, and the
                    // caller gets no value.
                    throw new ArgumentOutOfRangeException(name, "Parameter not caught in GetManHoursPerUnit");
            }

            // This is reached only through a matched case, so result holds either a calculated
            // figure or the zero set by the grouped cases.
            return result;
        }
    }
}
