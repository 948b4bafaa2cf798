/*
 * Supplies the Topside component with two name-driven lookups for its man-hour cost sheets: man
 * hours per unit, and cost rate per man hour, for each cost item. Each method switches on the item
 * name. Only the seven fabrication items (primary steel, secondary steel, equipment, piping,
 * electrical, instruments, others) produce a value. The listed materials, operating equipment,
 * project and installation items give zero, as do names recognised as custom equipment or
 * multi-phase meters, and any other name throws ArgumentOutOfRangeException. The two switches
 * carry the same name lists, so a new cost item must be added to both or one lookup will throw for
 * it.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.DataAccess;
using System;

namespace RalnoTo.Questor.Domain.Component
{
    public partial class Topside : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IContainerComponent, IComponentGasLift, IComponentSuperstructure, IComponentOperatingWeight, IComponentHasManHoursSubCostSheetsGeneral,
                            IScheduleComponent, ILicensedComponent, IQDecommTechnicalEngine, IQDecommCostEngine, IQDecommContainerComponent, IRecalculable,
                            IQDecommDefaultCostEngine, IPipelineEndpoint, IPowerCableEndpoint, IEquipmentList, IComponentMetricsSectionProvider, ILease, IVersionCompatibilityMissingQValue, ISubComponentCostSheetHost,
                            IGasTurbineCount, ICompressorCount, IEquipmentCount
    {
        #region ManHours

        /// <summary>
        /// Get the man hours for a particular item name
        /// </summary>
        /// <param name="name"></param>
        /// <param name="qunid"></param>
        /// <returns></returns>
        private double GetManHoursPerUnit(string name, QUnitID qunid)
        {
            // Stays 0 unless a fabrication case overwrites it; every path that does not throw
            // still assigns result explicitly.
            double result = 0;

            // A C# string switch compares ordinally and case-sensitively, so names must match
            // exactly, including the spaced entries such as "Battery system" and "Process
            // utilities"; a name that differs only in case reaches default and throws unless one
            // of the helper checks accepts it.
            switch (name)
            {

                // IComponentHasManHoursSubCostSheetsGeneral Methods
                case "PrimarySteelFab":
                    // The man-hours-per-ton setting for this item is passed as a DataItem key,
                    // together with the item name, the caller's qunid and the constant 2001; the
                    // cast reaches CalculateManHoursPerUnit through the
                    // IComponentHasManHoursSubCostSheetsGeneral interface type that Topside
                    // implements.
                    result = ((IComponentHasManHoursSubCostSheetsGeneral)this).CalculateManHoursPerUnit(name, DataItem.PrimarySteelFabMhPerTon, qunid, 2001);
                    break;
                case "SecondarySteelFab":
                    // Same pattern as primary steel: only the DataItem key changes, and every
                    // fabrication case passes the same 2001 and the caller's qunid unchanged.
                    result = ((IComponentHasManHoursSubCostSheetsGeneral)this).CalculateManHoursPerUnit(name, DataItem.SecondarySteelFabMhPerTon, qunid, 2001);
                    break;
                case "EquipmentFab":
                    result = ((IComponentHasManHoursSubCostSheetsGeneral)this).CalculateManHoursPerUnit(name, DataItem.EquipmentFabMhPerTon, qunid, 2001);
                    break;
                case "PipingFab":
                    result = ((IComponentHasManHoursSubCostSheetsGeneral)this).CalculateManHoursPerUnit(name, DataItem.PipingFabMhPerTon, qunid, 2001);
                    break;
                case "ElectricalFab":
                    result = ((IComponentHasManHoursSubCostSheetsGeneral)this).CalculateManHoursPerUnit(name, DataItem.ElectricalFabMhPerTon, qunid, 2001);
                    break;
                case "InstrumentsFab":
                    result = ((IComponentHasManHoursSubCostSheetsGeneral)this).CalculateManHoursPerUnit(name, DataItem.InstrumentsFabMhPerTon, qunid, 2001);
                    break;
                case "OthersFab":
                    // OthersFab is the last item with non-zero man hours; every name below this
                    // point either returns zero or throws.
                    result = ((IComponentHasManHoursSubCostSheetsGeneral)this).CalculateManHoursPerUnit(name, DataItem.OthersFabMhPerTon, qunid, 2001);
                    break;

                // materials
                case "PrimarySteelMat":
                // The labels from here through the installation group share a single body and all
                // reach result = 0, so for example "PipingMat" or "Quarters" returns 0 man hours
                // without any further call.
                case "SecondarySteelMat":
                case "PipingMat":
                case "ElectricalMat":
                case "InstrumentsMat":
                case "OthersMat":
                case "FreightMat":
                case "FreightEquip":

                // operating equipment
                case "OtsgUnit":
                // Operating equipment items carry no man hours in this lookup and share the zero
                // result below.
                case "OtsgSteamGen":
                case "OtsgPlant":
                case "FacilitiesForSubseaDeh2":
                case "FacilitiesForSubseaEhtf2":
                case "FacilitiesForSubseaMppProcessControlModule2":
                case "DrillingFacilities":
                case "Quarters":
                case "Separation":
                case "EqpPlatXmasTreesAndSpools":
                case "Manifolds":
                case "ManifoldPigging":
                case "Metering":
                case "MercuryRemoval":
                case "Stabiliser":
                case "Heating":
                case "FFCooling":
                case "SATCooling":
                case "PheCooling":
                case "PheHeating":
                case "GasCoolingWater":
                case "GasCoolingAir":
                case "Dehyration":
                case "DehydrationGlycol":
                case "DehydrationMolSieveBed":
                case "DehydrationMolSieveVessel":
                case "DewpointingRefrig":
                case "DewpointingLTS":
                case "DewpointingTurboExpander":
                case "AcidGasRemovalAmine":
                case "AcidGasRemovalMemPre":
                case "AcidGasRemovalMemMem":
                case "AcidGasRemovalMemCompressorsAndDrivers":
                case "AcidGasRemovalMemScrubbers":
                case "AcidGasRemovalMemCoolers":
                case "AcidGasRemovalZincOxideBed":
                case "AcidGasRemovalZincOxideVessel":
                case "GasCompressionFlashCompressorsAndDrivers":
                case "GasCompressionFlashScrubbers":
                case "GasCompressionFlashCoolers":
                case "GasCompressionExportCompressorsAndDrivers":
                case "GasCompressionExportScrubbers":
                case "GasCompressionExportCoolers":
                case "GasCompressionExportPigLauncher":
                case "GasCompressionLiftCompressorsAndDrivers":
                case "GasCompressionLiftScrubbers":
                case "GasCompressionLiftCoolers":
                case "GasCompressionInjectionCompressorsAndDrivers":
                case "GasCompressionInjectionScrubbers":
                case "GasCompressionInjectionCoolers":
                case "WaterInjectionFiltration":
                case "WaterInjectionFineFilters":
                case "WaterInjectionSulphateRemoval":
                case "WaterInjectionDeaerator":
                case "WaterInjectionPumpElectricDrive":
                case "WaterInjectionPumpTurbineDrive":
                case "WaterInjectionWaterCooledVFDController":
                case "WaterInjectionAirCooledVFDController":
                case "OilExport":
                case "OilExportDryOilTank":
                case "ExportOilPigLauncher":
                case "PowerGeneration":
                case "PowerDistribution":
                case "PowerEmergency":
                case "UninterruptiblePowerSupply":
                case "Battery system":
                case "AuxiliarySolarPVBatterySystem":
                case "AuxiliarySolarPVPanelSystem":
                case "WasteHeatRecovery":
                case "Process utilities":
                case "CommsControl":
                case "ElectricalBuildings":
                case "FlareStructure":
                case "BlastWall":
                case "Accessories":

                // project items
                case "Design":
                // Project items likewise map to zero man hours.
                case "ProjMan":
                case "Certification":
                case "Insurance":
                case "Contingency":
                case "LoadoutAndSeafasten":
                case "AtShoreHUC":
                case "InShoreHUC":
                case "OffshoreHUC":
                case "HUCFlotel":

                // installation
                case "InstallTransportFromFabMobDemob":
                // Installation transport and vessel-day items also map to zero and close the
                // shared group of stacked labels.
                case "InstallTransportFromFabWithoutMobDemob":
                case "InstallBargeMobDemobDays":
                case "InstallBargeActivityDays":
                case "InstallMediumAhtsMobDemobDays":
                case "InstallMediumAhtsActivityDays":
                case "InstallLargeAhtsMobDemobDays":
                case "InstallLargeAhtsActivityDays":
                case "InstallHeavyLiftVesselMobDemobDays":
                case "InstallHeavyLiftVesselActivityDays":
                    // Single zero assignment shared by all the grouped labels above; C# forbids
                    // fall-through between non-empty sections, so the labels are stacked empty to
                    // reach this one body.
                    result = 0;
                    break;

                default:
                    // Names outside the fixed list are checked for custom equipment first, then
                    // for multi-phase meters; both give zero man hours, so the order only decides
                    // which check runs first, not the result.
                    if (IsCostItemCustomEquipment(name))
                    {
                        result = 0;
                    }
                    else if (_MultiPhaseMeterHelper.IsCostItemMultiPhaseMeter(name))
                    {
                        // Multi-phase meter items are recognised through the
                        // _MultiPhaseMeterHelper field rather than by a case label, so they need
                        // no entry in the list above.
                        result = 0;
                    }
                    else
                    {
                        // The item name is passed as the paramName argument, so the exception's
                        // ParamName carries the unrecognised name and the caller sees a failure
                        // instead of a silent zero.
                        throw new ArgumentOutOfRangeException(name, "Parameter not caught in GetManHoursPerUnit");
                    }
                    break;
            }

            // Holds the value CalculateManHoursPerUnit produced for a fabrication item, otherwise
            // zero.
            return result;
        }

        #endregion

        #region Cost
        /// <summary>
        /// need to implement here since the CostDatabase does
        /// not contain the fab mh rate entries...
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private double GetUnitRatePerManHour(string name)
        {
            // Default for the zero-rate items; the fabrication cases overwrite it with the value
            // read from the cost database.
            double result = 0;

            // The name list mirrors GetManHoursPerUnit case for case, so the two lookups accept
            // and reject the same names and give zero for the same items.
            switch (name)
            {
                // IComponentHasManHoursSubCostSheetsGeneral methods
                case "PrimarySteelFab":
                    // Every fabrication rate is read with QUnitID.Man_time_Man_hours; this method
                    // takes no unit argument, so the rate's unit does not follow the qunid used
                    // for man hours per unit.
                    result = CostDatabase.GetItem(DataItem.PrimarySteelFabMhRate, QUnitID.Man_time_Man_hours);
                    break;
                case "SecondarySteelFab":
                    result = CostDatabase.GetItem(DataItem.SecondarySteelFabMhRate, QUnitID.Man_time_Man_hours);
                    break;
                case "EquipmentFab":
                    result = CostDatabase.GetItem(DataItem.EquipmentFabMhRate, QUnitID.Man_time_Man_hours);
                    break;
                case "PipingFab":
                    result = CostDatabase.GetItem(DataItem.PipingFabMhRate, QUnitID.Man_time_Man_hours);
                    break;
                case "ElectricalFab":
                    result = CostDatabase.GetItem(DataItem.ElectricalFabMhRate, QUnitID.Man_time_Man_hours);
                    break;
                case "InstrumentsFab":
                    result = CostDatabase.GetItem(DataItem.InstrumentsFabMhRate, QUnitID.Man_time_Man_hours);
                    break;
                case "OthersFab":
                    // Each fabrication item reads its own DataItem rate key, and the value
                    // returned by CostDatabase.GetItem is used as is.
                    result = CostDatabase.GetItem(DataItem.OthersFabMhRate, QUnitID.Man_time_Man_hours);
                    break;

                // materials
                case "PrimarySteelMat":
                // From here to the end of the installation items every label reaches the shared
                // zero, e.g. "Design" returns a rate of 0 without reading CostDatabase.
                case "SecondarySteelMat":
                case "PipingMat":
                case "ElectricalMat":
                case "InstrumentsMat":
                case "OthersMat":
                case "FreightMat":
                case "FreightEquip":

                // operating equipment
                case "OtsgUnit":
                case "OtsgSteamGen":
                case "OtsgPlant":
                case "FacilitiesForSubseaDeh2":
                case "FacilitiesForSubseaEhtf2":
                case "FacilitiesForSubseaMppProcessControlModule2":
                case "DrillingFacilities":
                case "Quarters":
                case "Separation":
                case "EqpPlatXmasTreesAndSpools":
                case "Manifolds":
                case "ManifoldPigging":
                case "Metering":
                case "MercuryRemoval":
                case "Stabiliser":
                case "Heating":
                case "FFCooling":
                case "SATCooling":
                case "PheCooling":
                case "PheHeating":
                case "GasCoolingWater":
                case "GasCoolingAir":
                case "Dehyration":
                case "DehydrationGlycol":
                case "DehydrationMolSieveBed":
                case "DehydrationMolSieveVessel":
                case "DewpointingRefrig":
                case "DewpointingLTS":
                case "DewpointingTurboExpander":
                case "AcidGasRemovalAmine":
                case "AcidGasRemovalMemPre":
                case "AcidGasRemovalMemMem":
                case "AcidGasRemovalMemCompressorsAndDrivers":
                case "AcidGasRemovalMemScrubbers":
                case "AcidGasRemovalMemCoolers":
                case "AcidGasRemovalZincOxideBed":
                case "AcidGasRemovalZincOxideVessel":
                case "GasCompressionFlashCompressorsAndDrivers":
                case "GasCompressionFlashScrubbers":
                case "GasCompressionFlashCoolers":
                case "GasCompressionExportCompressorsAndDrivers":
                case "GasCompressionExportScrubbers":
                case "GasCompressionExportCoolers":
                case "GasCompressionExportPigLauncher":
                case "GasCompressionLiftCompressorsAndDrivers":
                case "GasCompressionLiftScrubbers":
                case "GasCompressionLiftCoolers":
                case "GasCompressionInjectionCompressorsAndDrivers":
                case "GasCompressionInjectionScrubbers":
                case "GasCompressionInjectionCoolers":
                case "WaterInjectionFiltration":
                case "WaterInjectionFineFilters":
                case "WaterInjectionSulphateRemoval":
                case "WaterInjectionDeaerator":
                case "WaterInjectionPumpElectricDrive":
                case "WaterInjectionPumpTurbineDrive":
                case "WaterInjectionWaterCooledVFDController":
                case "WaterInjectionAirCooledVFDController":
                case "OilExport":
                case "OilExportDryOilTank":
                case "ExportOilPigLauncher":
                case "PowerGeneration":
                case "PowerDistribution":
                case "PowerEmergency":
                case "UninterruptiblePowerSupply":
                case "Battery system":
                case "AuxiliarySolarPVBatterySystem":
                case "AuxiliarySolarPVPanelSystem":
                case "WasteHeatRecovery":
                case "Process utilities":
                case "CommsControl":
                case "ElectricalBuildings":
                case "FlareStructure":
                case "BlastWall":
                case "Accessories":

                // project items
                case "Design":
                case "ProjMan":
                case "Certification":
                case "Insurance":
                case "Contingency":
                case "LoadoutAndSeafasten":
                case "AtShoreHUC":
                case "InShoreHUC":
                case "OffshoreHUC":
                case "HUCFlotel":

                // installation
                case "InstallTransportFromFabMobDemob":
                case "InstallTransportFromFabWithoutMobDemob":
                case "InstallBargeMobDemobDays":
                case "InstallBargeActivityDays":
                case "InstallMediumAhtsMobDemobDays":
                case "InstallMediumAhtsActivityDays":
                case "InstallLargeAhtsMobDemobDays":
                case "InstallLargeAhtsActivityDays":
                case "InstallHeavyLiftVesselMobDemobDays":
                case "InstallHeavyLiftVesselActivityDays":
                    // Zero rate for all the grouped non-fabrication items.
                    result = 0;
                    break;

                default:
                    // Same custom-equipment and multi-phase meter checks as the man-hours lookup,
                    // so those items also get a zero rate rather than an exception.
                    if (IsCostItemCustomEquipment(name))
                    {
                        result = 0;
                    }
                    else if(_MultiPhaseMeterHelper.IsCostItemMultiPhaseMeter(name))
                    {
                        result = 0;
                    }
                    else
                    {
                        // Unknown names throw with the name as ParamName, the same behaviour as
                        // GetManHoursPerUnit except that this method is named in the message.
                        throw new ArgumentOutOfRangeException(name, "Parameter not caught in GetUnitRatePerManHour");
                    }
                    break;
            }

            // Either a CostDatabase rate for a fabrication item or zero.
            return result;
        }
        #endregion
    }
}
