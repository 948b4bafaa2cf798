/*
 * Supplies the quantity for one named cost item of this topside as a QValue. Most quantities are
 * weights in tonnes; others are integer counts, durations in days, or man-hour and material
 * figures. GetQuantity seeds zero-valued mass and duration values in a local property set, then
 * switches on the exact item name. Most cases read a named technical property from a sub-component
 * through GetQuantityFromSubComponent; others read this component's own technical properties or
 * compute a figure inline. Where an optional sub-component or selection is absent, most cases
 * return the zero seed instead of failing. Unmatched names go to custom-equipment lookup by GUID,
 * then to multiphase-meter items, then to zero mass.
 */
using System;
using System.Linq;
using System.ComponentModel;
using RalnoTo.Common.Persistence.Attribute.Xml;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.CustomEquipment;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;
namespace RalnoTo.Questor.Domain.Component
{
    public partial class Topside : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IContainerComponent, IComponentGasLift, IComponentSuperstructure, IComponentOperatingWeight, IComponentHasManHoursSubCostSheetsGeneral, IScheduleComponent, ILicensedComponent, IQDecommTechnicalEngine, IQDecommCostEngine, IQDecommContainerComponent, IRecalculable, IQDecommDefaultCostEngine, IPipelineEndpoint, IPowerCableEndpoint, IEquipmentList, IComponentMetricsSectionProvider, ILease, IVersionCompatibilityMissingQValue, ISubComponentCostSheetHost, IGasTurbineCount, ICompressorCount, IEquipmentCount
    {
        /// <summary>
        /// The lookup is an exact, case-sensitive string switch, so a name that differs in casing
        /// or spacing from a case label (for example "Process utilities" includes a space) falls
        /// through to the default branch. Some branches return the seeded local value after parsing
        /// into it. Others return a property object held by a sub-component or by this component,
        /// so the unit of the result depends on the branch taken.
        /// </summary>
        internal QValue GetQuantity(string name)
        {
            // A fresh property set is created on every call to hold the scratch values that this
            // method seeds, fills and may return.
            var quantityProperties = new QProperties();
            /*QValue massQuantity*/
            var massQuantity = quantityProperties.CreateProperty("test", QValueType.Real, QUnitCategoryID.MassLarge);
            // This zero-tonne seed in the MassLarge category is the fallback that many branches
            // hand back. It is also passed to GetQuantityFromSubComponent as the default, so a
            // missing sub-component yields 0 te.
            massQuantity.Parse(0, QUnitID.Mass_Tonnes);
            /*QValue unusedMassQuantity*/
            var unusedMassQuantity = quantityProperties.CreateProperty("test2", QValueType.Real, QUnitCategoryID.MassLarge);
            unusedMassQuantity.Parse(0, QUnitID.Mass_Tonnes);
            /*QValue durationQuantity*/
            var durationQuantity = quantityProperties.CreateProperty("test3", QValueType.Real, QUnitCategoryID.DurationDays);
            // This zero-day value is returned by the installation branches whose related activity
            // has no days on the cost sheet.
            durationQuantity.Parse(0, QUnitID.Time_Days);
            /*QValue Dimensionless*/
            quantityProperties.CreateProperty("Dimensionless", QValueType.Real, QUnitCategoryID.Dimensionless);

            // Each case returns directly, so at most one branch runs per call, and no branch's
            // change to massQuantity or durationQuantity can leak into another.
            switch (name)
            {
                case "EqpPlatXmasTreesAndSpools":
                    // This weight comes from a calculation on this component rather than from a
                    // sub-component property, and is parsed as tonnes.
                    var xmasTreesAndSpoolsWeight = CalculatePlatformXmasTreesAndSpoolsWeightTe();
                    massQuantity.Parse(xmasTreesAndSpoolsWeight, QUnitID.Mass_Tonnes);
                    return massQuantity;
                case "Manifolds":
                    // The Manifolding sub-component supplies both the manifolds and the
                    // accessories weights. If it is absent, both cases return 0 te.
                    var manifoldsQ = GetQuantityFromSubComponent(TopsidesSubComponent.Manifolding, "ManifoldsWeight", massQuantity);
                    return manifoldsQ;
                case "Accessories":
                    var accessoriesQ = GetQuantityFromSubComponent(TopsidesSubComponent.Manifolding, "AccessoriesWeight", massQuantity);
                    return accessoriesQ;
                case "EqpMultiphaseMetering":
                    // The meter count is an integer in the Dimensionless category rather than a
                    // mass. For example, three meters from GetMultiPhaseMeters give a quantity of
                    // 3, and a topside with no manifolding gives 0.
                    var multiphaseMeteringQ = quantityProperties.CreateProperty("MultiphaseMeteringCount", QValueType.Integer, QUnitCategoryID.Dimensionless);
                    var manifold = GetSubComponent(TopsidesSubComponent.Manifolding);
                    if (manifold != null)
                    {
                        var meterList = (manifold as Manifolding).GetMultiPhaseMeters();
                        multiphaseMeteringQ.Parse(meterList.Count());
                    }
                    else
                    {
                        multiphaseMeteringQ.Parse(0);
                    }
                    return multiphaseMeteringQ;
                case "ManifoldPigging":
                    // The pigging weights come from fields held on this component, in tonnes. They
                    // are parsed into the zero-seeded mass value, so there is no sub-component
                    // lookup and no fallback path.
                    massQuantity.Parse(PiggingManifoldWeight_te, QUnitID.Mass_Tonnes);
                    return massQuantity;
                case "CommsControl":
                    // CommsControl, DrillingFacilities, Utilities, FlareStructure and Quarters
                    // each expose their own weight property name. Quarters supplies both the
                    // accommodation and blast-wall weights.
                    var commsControlQ = GetQuantityFromSubComponent(TopsidesSubComponent.CommsControl, "TotalWeight", massQuantity);
                    return commsControlQ;
                case "DrillingFacilities":
                    var drillingFacilitiesQ = GetQuantityFromSubComponent(TopsidesSubComponent.DrillingFacilities, "TotalWeight", massQuantity);
                    return drillingFacilitiesQ;
                case "Process utilities":
                    var utilitiesQ = GetQuantityFromSubComponent(TopsidesSubComponent.Utilities, "Weight", massQuantity);
                    return utilitiesQ;
                case "FlareStructure":
                    var flareStructureQ = GetQuantityFromSubComponent(TopsidesSubComponent.FlareStructure, "Weight", massQuantity);
                    return flareStructureQ;
                case "Quarters":
                    var accommodationQ = GetQuantityFromSubComponent(TopsidesSubComponent.Quarters, "TotalWeight", massQuantity);
                    return accommodationQ;
                case "BlastWall":
                    var blastWallQ = GetQuantityFromSubComponent(TopsidesSubComponent.Quarters, "BlastWallWeight", massQuantity);
                    return blastWallQ;
                case "FFCooling":
                    // The OilProcessing sub-component supplies the cooler, heater and separation
                    // weights under separate property names. Without that sub-component, every one
                    // of these cases returns 0 te.
                    var ffCoolingQ = GetQuantityFromSubComponent(TopsidesSubComponent.OilProcessing, "FFCoolerWeight", massQuantity);
                    return ffCoolingQ;
                case "SATCooling":
                    var satCoolingQ = GetQuantityFromSubComponent(TopsidesSubComponent.OilProcessing, "SATCoolerWeight", massQuantity);
                    return satCoolingQ;
                case "Heating":
                    var satHeatingQ = GetQuantityFromSubComponent(TopsidesSubComponent.OilProcessing, "SATHeaterWeight", massQuantity);
                    return satHeatingQ;
                case "PheHeating":
                    var pheHeatingQ = GetQuantityFromSubComponent(TopsidesSubComponent.OilProcessing, "PHEHeaterWeight", massQuantity);
                    return pheHeatingQ;
                case "PheCooling":
                    var pheCoolingQ = GetQuantityFromSubComponent(TopsidesSubComponent.OilProcessing, "PHECoolerWeight", massQuantity);
                    return pheCoolingQ;
                case "Separation":
                    var separationQ = GetQuantityFromSubComponent(TopsidesSubComponent.OilProcessing, "SeparationWeight", massQuantity);
                    return separationQ;
                case "Dehyration":
                    // This case sums two OilProcessing properties onto a zero-tonne start. For
                    // example, 12 te dehydration plus 5 te desalter gives 17 te. Without
                    // OilProcessing, both lookups return the zero massQuantity, so the total is 0
                    // te.
                    var dehydrationTotalQ = quantityProperties.CreateProperty("DehyTotalWeight", QValueType.Real, QUnitCategoryID.MassLarge);
                    dehydrationTotalQ.Parse(0d, QUnitID.Mass_Tonnes);
                    var dehydrationQ = GetQuantityFromSubComponent(TopsidesSubComponent.OilProcessing, "DehydrationWeight", massQuantity);
                    dehydrationTotalQ = dehydrationTotalQ + dehydrationQ;
                    var desalterQ = GetQuantityFromSubComponent(TopsidesSubComponent.OilProcessing, "DesalterWeight", massQuantity);
                    return dehydrationTotalQ + desalterQ;
                case "OilExport":
                    var oilExportQ = GetQuantityFromSubComponent(TopsidesSubComponent.OilExport, "TotalWeight", massQuantity);
                    return oilExportQ;
                case "ExportOilPigLauncher":
                    massQuantity.Parse(PiggingOilExportWeight_te, QUnitID.Mass_Tonnes);
                    return massQuantity;
                case "OilExportDryOilTank":
                    var dryOilTankQ = GetQuantityFromSubComponent(TopsidesSubComponent.OilExport, "DryOilTankWeight", massQuantity);
                    return dryOilTankQ;
                case "GasCompressionFlashCompressorsAndDrivers":
                    // The twelve compression cases pair one of four subtypes (flash, export, lift,
                    // injection) with compressors-and-drivers, scrubbers or coolers. Each helper
                    // receives massQuantity as its fallback. The export pig launcher is the one
                    // compression item read from a field here instead.
                    var gasCompFlashCompressorsAndDriversQ = GetGasCompressionCompressorsAndDriversQuantity(GasCompression.GasCompressionSubType.FlashGasCompressor, massQuantity);
                    return gasCompFlashCompressorsAndDriversQ;
                case "GasCompressionFlashScrubbers":
                    var gasCompFlashScrubbersQ = GetGasCompressionScrubbersQuantity(GasCompression.GasCompressionSubType.FlashGasCompressor, massQuantity);
                    return gasCompFlashScrubbersQ;
                case "GasCompressionFlashCoolers":
                    var gasCompFlashCoolersQ = GetGasCompressionCoolersQuantity(GasCompression.GasCompressionSubType.FlashGasCompressor, massQuantity);
                    return gasCompFlashCoolersQ;
                case "GasCompressionExportCompressorsAndDrivers":
                    var gasCompExportCompressorsAndDriversQ = GetGasCompressionCompressorsAndDriversQuantity(GasCompression.GasCompressionSubType.ExportGasCompressor, massQuantity);
                    return gasCompExportCompressorsAndDriversQ;
                case "GasCompressionExportScrubbers":
                    var gasCompExportScrubbersQ = GetGasCompressionScrubbersQuantity(GasCompression.GasCompressionSubType.ExportGasCompressor, massQuantity);
                    return gasCompExportScrubbersQ;
                case "GasCompressionExportCoolers":
                    var gasCompExportCoolersQ = GetGasCompressionCoolersQuantity(GasCompression.GasCompressionSubType.ExportGasCompressor, massQuantity);
                    return gasCompExportCoolersQ;
                case "GasCompressionExportPigLauncher":
                    massQuantity.Parse(PiggingGasExportWeight_te, QUnitID.Mass_Tonnes);
                    return massQuantity;
                case "GasCompressionLiftCompressorsAndDrivers":
                    var gasCompLiftCompressorsAndDriversQ = GetGasCompressionCompressorsAndDriversQuantity(GasCompression.GasCompressionSubType.LiftGasCompressor, massQuantity);
                    return gasCompLiftCompressorsAndDriversQ;
                case "GasCompressionLiftScrubbers":
                    var gasCompLiftScrubbersQ = GetGasCompressionScrubbersQuantity(GasCompression.GasCompressionSubType.LiftGasCompressor, massQuantity);
                    return gasCompLiftScrubbersQ;
                case "GasCompressionLiftCoolers":
                    var gasCompLiftCoolersQ = GetGasCompressionCoolersQuantity(GasCompression.GasCompressionSubType.LiftGasCompressor, massQuantity);
                    return gasCompLiftCoolersQ;
                case "GasCompressionInjectionCompressorsAndDrivers":
                    var gasCompInjectionCompressorsAndDriversQ = GetGasCompressionCompressorsAndDriversQuantity(GasCompression.GasCompressionSubType.InjectionGasCompressor, massQuantity);
                    return gasCompInjectionCompressorsAndDriversQ;
                case "GasCompressionInjectionScrubbers":
                    var gasCompInjectionScrubbersQ = GetGasCompressionScrubbersQuantity(GasCompression.GasCompressionSubType.InjectionGasCompressor, massQuantity);
                    return gasCompInjectionScrubbersQ;
                case "GasCompressionInjectionCoolers":
                    var gasCompInjectionCoolersQ = GetGasCompressionCoolersQuantity(GasCompression.GasCompressionSubType.InjectionGasCompressor, massQuantity);
                    return gasCompInjectionCoolersQ;
                case "DehydrationGlycol":
                    // The GasProcessing sub-component supplies the dehydration, gas cooling, acid
                    // gas, dewpointing, stabiliser and metering weights, each under its own
                    // property name.
                    var dehyGlycolWeightQ = GetQuantityFromSubComponent(TopsidesSubComponent.GasProcessing, "DehyGlycolWeight", massQuantity);
                    return dehyGlycolWeightQ;
                case "DehydrationMolSieveBed":
                    var dehyMolSieveBedWeightQ = GetQuantityFromSubComponent(TopsidesSubComponent.GasProcessing, "DehyMolecularSieveBedWeight", massQuantity);
                    return dehyMolSieveBedWeightQ;
                case "DehydrationMolSieveVessel":
                    var dehyMolSieveVesselWeightQ = GetQuantityFromSubComponent(TopsidesSubComponent.GasProcessing, "DehyMolecularSieveVesselWeight", massQuantity);
                    return dehyMolSieveVesselWeightQ;
                case "GasCoolingAir":
                    var airCoolerQ = GetQuantityFromSubComponent(TopsidesSubComponent.GasProcessing, "AirCoolerWeight", massQuantity);
                    return airCoolerQ;
                case "GasCoolingWater":
                    var waterCoolerQ = GetQuantityFromSubComponent(TopsidesSubComponent.GasProcessing, "WaterCoolerWeight", massQuantity);
                    return waterCoolerQ;
                case "MercuryRemoval":
                    // The null-conditional chain yields 0 te if either GasProcessing or its
                    // mercury remover unit is absent.
                    massQuantity.Parse(GasProcessing?.MercuryRemoverUnit()?.Weight_te ?? 0, QUnitID.Mass_Tonnes);
                    return massQuantity;
                case "AcidGasRemovalMemPre":
                    // The value is reset to zero first, so it stays 0 te unless an acid gas
                    // remover exists and has the CO2 membrane selected. In that case it takes the
                    // remover's membrane pre-treatment weight.
                    massQuantity.Parse(0d, QUnitID.Mass_Tonnes);
                    var acidGasRemoverMemPre = GetAcidGasRemover();
                    if (acidGasRemoverMemPre != null && acidGasRemoverMemPre.IsCO2MembraneSelected)
                    {
                        massQuantity.Assign(((IQTechnicalEngine)acidGasRemoverMemPre).Properties["CO2MembranePreTreatWeight"]);
                    }
                    return massQuantity;
                case "AcidGasRemovalMemMem":
                    // This case follows the same rule as the pre-treatment case, reading the
                    // membrane weight itself instead.
                    massQuantity.Parse(0d, QUnitID.Mass_Tonnes);
                    var acidGasRemoverMem = GetAcidGasRemover();
                    if (acidGasRemoverMem != null && acidGasRemoverMem.IsCO2MembraneSelected)
                    {
                        massQuantity.Assign(((IQTechnicalEngine)acidGasRemoverMem).Properties["CO2MembraneWeight"]);
                    }
                    return massQuantity;
                case "AcidGasRemovalMemCompressorsAndDrivers":
                    // These three cases use the CO2 membrane interstage compression object instead
                    // of a compression subtype. The value stays at 0 te when no interstage
                    // compression exists.
                    massQuantity.Parse(0d, QUnitID.Mass_Tonnes);
                    var interstageMem = GetCO2MembraneInterstageCompression();
                    if (interstageMem != null)
                    {
                        massQuantity = GetGasCompressionCompressorsAndDriversQuantity(interstageMem, massQuantity);
                    }
                    return massQuantity;
                case "AcidGasRemovalMemScrubbers":
                    massQuantity.Parse(0d, QUnitID.Mass_Tonnes);
                    var interstageMem2 = GetCO2MembraneInterstageCompression();
                    if (interstageMem2 != null)
                    {
                        massQuantity = GetGasCompressionScrubbersQuantity(interstageMem2, massQuantity);
                    }
                    return massQuantity;
                case "AcidGasRemovalMemCoolers":
                    massQuantity.Parse(0d, QUnitID.Mass_Tonnes);
                    var interstageMem3 = GetCO2MembraneInterstageCompression();
                    if (interstageMem3 != null)
                    {
                        massQuantity = GetGasCompressionCoolersQuantity(interstageMem3, massQuantity);
                    }
                    return massQuantity;
                case "AcidGasRemovalAmine":
                    var acidGasAminePhysicalSolvWeightQ = GetQuantityFromSubComponent(TopsidesSubComponent.GasProcessing, "AcidGasAminePhysicalSolvWeight", massQuantity);
                    return acidGasAminePhysicalSolvWeightQ;
                case "AcidGasRemovalZincOxideBed":
                    var acidGasZincOxideBedWeightQ = GetQuantityFromSubComponent(TopsidesSubComponent.GasProcessing, "AcidGasZincOxideBedWeight", massQuantity);
                    return acidGasZincOxideBedWeightQ;
                case "AcidGasRemovalZincOxideVessel":
                    var acidGasZincOxideVesselWeightQ = GetQuantityFromSubComponent(TopsidesSubComponent.GasProcessing, "AcidGasZincOxideVesselWeight", massQuantity);
                    return acidGasZincOxideVesselWeightQ;
                case "DewpointingLTS":
                    var dewpointLtsExchangerWeightQ = GetQuantityFromSubComponent(TopsidesSubComponent.GasProcessing, "DewpointLTSExchangerWeight", massQuantity);
                    return dewpointLtsExchangerWeightQ;
                case "DewpointingRefrig":
                    var dewpointRefrigerationWeightQ = GetQuantityFromSubComponent(TopsidesSubComponent.GasProcessing, "DewpointRefrigerationWeight", massQuantity);
                    return dewpointRefrigerationWeightQ;
                case "DewpointingTurboExpander":
                    var dewpointTurboExpanderWeightQ = GetQuantityFromSubComponent(TopsidesSubComponent.GasProcessing, "DewpointTurboExpanderWeight", massQuantity);
                    return dewpointTurboExpanderWeightQ;
                case "Stabiliser":
                    var stabiliserWeightQ = GetQuantityFromSubComponent(TopsidesSubComponent.GasProcessing, "StabiliserWeight", massQuantity);
                    return stabiliserWeightQ;
                case "Metering":
                    var meteringWeightQ = GetQuantityFromSubComponent(TopsidesSubComponent.GasProcessing, "MeteringWeight", massQuantity);
                    return meteringWeightQ;
                case "WaterInjectionPumpElectricDrive":
                    // "Electrically driven" covers both the Electric and ElectricVFD driver types.
                    // The pump and driver weight therefore lands under either this cost item or
                    // the turbine one, never both, because the driver type has one value.
                    if (IsWaterInjectionElectricallyDriven)
                    {
                        massQuantity.Parse(GetWaterInjectionPumpAndDriverWeight(QUnitID.Mass_Tonnes), QUnitID.Mass_Tonnes);
                    }
                    else
                    {
                        massQuantity.Parse(0d, QUnitID.Mass_Tonnes);
                    }
                    var waterInjectElectric = massQuantity;
                    return waterInjectElectric;
                case "WaterInjectionPumpTurbineDrive":
                    // With no water injection sub-component, the driver type defaults to
                    // GasTurbine, so this condition is true. GetWaterInjectionPumpAndDriverWeight
                    // then returns 0, and the result is still 0 te.
                    if (IsWaterInjectionTurbineDriven)
                    {
                        massQuantity.Parse(GetWaterInjectionPumpAndDriverWeight(QUnitID.Mass_Tonnes), QUnitID.Mass_Tonnes);
                    }
                    else
                    {
                        massQuantity.Parse(0d, QUnitID.Mass_Tonnes);
                    }

                    var waterInjectTurbine = massQuantity;
                    return waterInjectTurbine;
                case "WaterInjectionDeaerator":
                    // The WaterInjection sub-component supplies the deaerator, filter and sulphate
                    // removal weights. Without it, these cases return 0 te.
                    var waterInjectDeaeratorQ = GetQuantityFromSubComponent(TopsidesSubComponent.WaterInjection, "VacuumDeaeratorWeight", massQuantity);
                    return waterInjectDeaeratorQ;
                case "WaterInjectionFineFilters":
                    var waterInjectFineFilterQ = GetQuantityFromSubComponent(TopsidesSubComponent.WaterInjection, "FineFilterWeight", massQuantity);
                    return waterInjectFineFilterQ;
                case "WaterInjectionFiltration":
                    var waterInjectSulphateRemoveFilterQ = GetQuantityFromSubComponent(TopsidesSubComponent.WaterInjection, "SulphateRemovalFilterWeight", massQuantity);
                    return waterInjectSulphateRemoveFilterQ;
                case "WaterInjectionSulphateRemoval":
                    var waterInjectSulphateRemovalQ = GetQuantityFromSubComponent(TopsidesSubComponent.WaterInjection, "SulphateRemovalWeight", massQuantity);
                    return waterInjectSulphateRemovalQ;
                case "WaterInjectionAirCooledVFDController":
                    // The single VFDControllerWeight property is reported under only one of the
                    // two VFD cost items, chosen by cooler type. Both cases give 0 te unless the
                    // driver is ElectricVFD; a cooler type that is neither air- nor water-cooled
                    // also gives 0 te in both.
                    if (IsWaterInjectionElectricallyVFDDriven && IsWaterInjectionVFDAirCoolType)
                    {
                        massQuantity = GetQuantityFromSubComponent(TopsidesSubComponent.WaterInjection, "VFDControllerWeight", massQuantity);
                    }
                    else
                    {
                        massQuantity.Parse(0d, QUnitID.Mass_Tonnes);
                    }
                    return massQuantity;
                case "WaterInjectionWaterCooledVFDController":
                    if (IsWaterInjectionElectricallyVFDDriven && IsWaterInjectionVFDWaterCoolType)
                    {
                        massQuantity = GetQuantityFromSubComponent(TopsidesSubComponent.WaterInjection, "VFDControllerWeight", massQuantity);
                    }
                    else
                    {
                        massQuantity.Parse(0d, QUnitID.Mass_Tonnes);
                    }
                    var waterInjectVFDWaterCooledControllerQ = massQuantity;
                    return waterInjectVFDWaterCooledControllerQ;
                case "PowerGeneration":
                    // The power cases dereference Power and its PowerGenerationAndDistribution
                    // without a null check, so both must be set. The property is returned directly
                    // rather than parsed into massQuantity, so it keeps the unit stored there.
                    var generatorSetWeightQ = ((IQTechnicalEngine)Power.PowerGenerationAndDistribution).Properties["WeightGeneratorSet"];
                    return generatorSetWeightQ;
                case "PowerDistribution":
                    var powerDistrWeightQ = ((IQTechnicalEngine)Power.PowerGenerationAndDistribution).Properties["WeightDistribution"];
                    return powerDistrWeightQ;
                case "PowerEmergency":
                    var powerEmergenceyWeightQ = ((IQTechnicalEngine)Power.PowerGenerationAndDistribution).Properties["WeightEmergency"];
                    return powerEmergenceyWeightQ;
                case "AuxiliarySolarPVPanelSystem":
                    // The solar items are read from the Power component's own properties, not from
                    // its generation and distribution child.
                    var solarPvPanelsWeightQ = ((IQTechnicalEngine)Power).Properties["SolarPVPanelSystem"];
                    return solarPvPanelsWeightQ;
                case "AuxiliarySolarPVBatterySystem":
                    var solarPvBatteriesWeightQ = ((IQTechnicalEngine)Power).Properties["SolarPVBatterySystem"];
                    return solarPvBatteriesWeightQ;
                case "UninterruptiblePowerSupply":
                    // The UPS, battery, waste heat recovery and OTSG items return ready-made
                    // QValue properties from those objects. These are not copied into the local
                    // mass value.
                    var upsWeightQ = UpsSystem.UpsWeightQValue;
                    return upsWeightQ;
                case "Battery system":
                    var batterySystemWeightQ = UpsSystem.BatterySystemWeightQValue;
                    return batterySystemWeightQ;
                case "WasteHeatRecovery":
                    var wasteHeatRecoveryWeightQ = WasteHeatRecoveryUnit.TotalWeightQValue;
                    return wasteHeatRecoveryWeightQ;
                case "OtsgUnit":
                    var otsgUnitWeightQ = OtsgUnit.OtsgUnitWeight;
                    return otsgUnitWeightQ;
                case "OtsgPlant":
                    var otsgPlantWeightQ = OtsgUnit.OtsgPlantWeight;
                    return otsgPlantWeightQ;
                case "OtsgSteamGen":
                    var otsgSteamTurbineWeightQ = OtsgUnit.OtsgSteamTurbineWeight;
                    return otsgSteamTurbineWeightQ;
                case "FacilitiesForSubseaDeh2":
                    // The subsea facility case labels end in "2", but the property names they read
                    // do not. The label and the property key must each be kept matching their own
                    // side.
                    return this._qPropTE["FacilitiesForSubseaDehWeight"];
                case "FacilitiesForSubseaEhtf2":
                    return this._qPropTE["FacilitiesForSubseaEhtfWeight"];
                case "FacilitiesForSubseaMppProcessControlModule2":
                    return this._qPropTE["FacilitiesForSubseaMppWeight"];
                case "ElectricalBuildings":
                    // The electrical buildings weight is computed here only when the
                    // ElectricalBuildingsSelection property converts to true; otherwise the result
                    // is 0 te.
                    if (this._qPropTE["ElectricalBuildingsSelection"].ToBoolean())
                    {
                        // Power distribution weight
                        var distrWeight_tQ = ((IQTechnicalEngine)Power.PowerGenerationAndDistribution).Properties["WeightDistribution"]; // 4010 - te
                        // The distribution weight is converted to tonnes so that the fixed factors
                        // below, and the 25 te floor, apply to a tonne figure.
                        var distrWeight_te = distrWeight_tQ.ToDouble(QUnitID.Mass_Tonnes); //4010 - te;

                        // Water injection allowance (if installed and driven by electric motor, ref ION-IS-DW311327.036, P60)
                        double waterInjectAllowance_te = 0d;

                        // Electrical driven water injection VSD Weight Inshore Version
                        double WaterInjectionVfdWeight_te = 0d;
                        // The VFD weight is read only when the water injection sub-component
                        // exists. Otherwise it stays 0, and the condition below adds no allowance.
                        if (HasWaterInjection())
                        {
                            WaterInjectionVfdWeight_te = WaterInjection.VfdControllerWeight_Te;
                        }
                        // The allowance requires an ElectricVFD driver and a positive VFD weight.
                        // For example, a 10 te VFD gives 1.5 te, while a plain Electric driver
                        // adds nothing.
                        if (IsWaterInjectionElectricallyVFDDriven && WaterInjectionVfdWeight_te > 0) // Electrical Driven water injection pump added to PowerEmergency weight
                        {
                            waterInjectAllowance_te = WaterInjectionVfdWeight_te * 0.15; // 15% of VFD weight  
                        }
                        //Emergency Weight 
                        double PowerEmergencyWeight_te = 2.3 * distrWeight_te;

                        // The UPS allowance is 0.5 te plus a quarter of the combined UPS and
                        // battery weights, and applies only when that total is positive. For
                        // example, 2 te of UPS and 2 te of batteries give 0.5 + 4 × 0.25 = 1.5 te,
                        // while a 0 te total adds nothing, not even the 0.5.
                        PowerUps upsSystem = Power.PowerGenerationAndDistribution.UpsSystem;
                        double upsWeight_te = 0d;
                        if (upsSystem != null)
                        {
                            var totUps = upsSystem.UpsWeight_te + upsSystem.BatterySystemWeight_te;
                            if (totUps > 0)
                            {
                                upsWeight_te = 0.5 + totUps * 0.25;
                            }
                        }
                        //Building weight is the sum of emergency, ups and water injection allowance weights with a minimum of 25 Te
                        double ElectricalBuildingsWeight_te = Math.Max(25d, PowerEmergencyWeight_te + upsWeight_te + waterInjectAllowance_te);
                        // Worked example: 8 te of distribution gives 2.3 × 8 = 18.4 te emergency
                        // weight. Adding 1.5 te for UPS and 1.5 te for water injection gives 21.4
                        // te, which the floor raises to 25 te. With 20 te of distribution, the sum
                        // is 46 + 1.5 + 1.5 = 49 te, above the floor.
                        massQuantity.Parse(ElectricalBuildingsWeight_te, QUnitID.Mass_Tonnes);
                    }
                    else
                    {
                        massQuantity.Parse(0d, QUnitID.Mass_Tonnes);
                    }
                    var electricalBuildingWeightQ = massQuantity;
                    return electricalBuildingWeightQ;
                case "AtShoreHUC":
                    // The HUC, materials, fabrication, design and project management cases each
                    // return one named entry of this component's technical properties unchanged. A
                    // label and its property key differ in several cases, for example
                    // "PrimarySteelMat" reads "PrimarySteelMaterials".
                    return this._qPropTE["HUCAtshoreMhrs"];
                case "InShoreHUC":
                    return this._qPropTE["HUCInshoreMhrs"];
                case "OffshoreHUC":
                    return this._qPropTE["HUCOffshoreMhrs"];
                case "HUCFlotel":
                    return this._qPropTE["HUCFlotelDays"];
                case "PrimarySteelMat":
                    return this._qPropTE["PrimarySteelMaterials"];
                case "SecondarySteelMat":
                    return this._qPropTE["SecondarySteelMaterials"];
                case "ElectricalMat":
                    return this._qPropTE["ElectricalMaterials"];
                case "PipingMat":
                    return this._qPropTE["PipingMaterials"];
                case "InstrumentsMat":
                    return this._qPropTE["InstrumentMaterials"];
                case "OthersMat":
                    return this._qPropTE["OtherMaterials"];
                case "PrimarySteelFab":
                    return this._qPropTE["PrimarySteelFabrication"];
                case "SecondarySteelFab":
                    return this._qPropTE["SecondarySteelFabrication"];
                case "EquipmentFab":
                    return this._qPropTE["EquipmentFabrication"];
                case "ElectricalFab":
                    return this._qPropTE["ElectricalFabrication"];
                case "PipingFab":
                    return this._qPropTE["PipingFabrication"];
                case "InstrumentsFab":
                    return this._qPropTE["InstrumentFabrication"];
                case "OthersFab":
                    return this._qPropTE["OtherFabrication"];
                case "Design":
                    return this._qPropTE["Design"];
                case "ProjMan":
                    return this._qPropTE["ProjMan"];
                case "InstallTransportFromFabWithoutMobDemob":
                    // The transport-only time is taken from the transport helper and parsed as
                    // days into the zero-seeded duration.
                    durationQuantity.Parse(_transport.GetTransportTimeOnly_days(0, 0), QUnitID.Time_Days);
                    return durationQuantity;
                case "InstallTransportFromFabMobDemob":
                    durationQuantity.Parse(0, QUnitID.Time_Days);
                    // The mob/demob duration is costed only when the transport-only item has days
                    // on the cost sheet. If it has none, this case returns the zero-day seed
                    // rather than a mobilisation figure.
                    if (GetInstallDaysFromCostSheet("InstallTransportFromFabWithoutMobDemob") > 0)
                    {
                        var duration_d = _transport.GetTransportTimeMobDemob_days();
                        durationQuantity.Parse(duration_d, QUnitID.Time_Days);
                    }

                    return durationQuantity;
                case "InstallBargeActivityDays":
                    // The barge and heavy lift vessel activity days are returned from this
                    // component's properties without any gating.
                    return this._qPropTE["InstallBargeActivityDays"];
                case "InstallBargeMobDemobDays":
                    // The gated cases return the zero-day seed when the referenced activity has 0
                    // days on the cost sheet, and otherwise return the stored property. For
                    // example, a barge with 0 activity days yields 0 mob/demob days even if the
                    // property holds a value.
                    return GetInstallDaysFromCostSheet("InstallBargeActivityDays") == 0 ? durationQuantity : this._qPropTE["InstallBargeMobDemobDays"];
                case "InstallLargeAhtsActivityDays":
                    return GetInstallDaysFromCostSheet("InstallBargeActivityDays") == 0 ? durationQuantity : this._qPropTE["InstallLargeAhtsActivityDays"];
                case "InstallLargeAhtsMobDemobDays":
                    return GetInstallDaysFromCostSheet("InstallLargeAhtsActivityDays") == 0 ? durationQuantity : this._qPropTE["InstallLargeAhtsMobDemobDays"];
                case "InstallMediumAhtsActivityDays":
                    return GetInstallDaysFromCostSheet("InstallBargeActivityDays") == 0 ? durationQuantity : this._qPropTE["InstallMediumAhtsActivityDays"];
                case "InstallMediumAhtsMobDemobDays":
                    return GetInstallDaysFromCostSheet("InstallMediumAhtsActivityDays") == 0 ? durationQuantity : this._qPropTE["InstallMediumAhtsMobDemobDays"];
                case "InstallHeavyLiftVesselActivityDays":
                    return this._qPropTE["InstallHeavyLiftVesselActivityDays"];
                case "InstallHeavyLiftVesselMobDemobDays":
                    return GetInstallDaysFromCostSheet("InstallHeavyLiftVesselActivityDays") == 0 ? durationQuantity : this._qPropTE["InstallHeavyLiftVesselMobDemobDays"];
                default:
                    // Only names that parse as a GUID are treated as custom equipment. Ordinary
                    // labels such as "Manifolds" never reach here, because the switch matches them
                    // first.
                    if (IsCostItemCustomEquipment(name))
                    {
                        // The sub-component is cast through object to reach
                        // CustomEquipmentContainer. The null check below covers a topside with no
                        // custom equipment container.
                        var customEquipmentContainer = (CustomEquipmentContainer)(object)GetSubComponent(TopsidesSubComponent.CustomEquipmentContainer);

                        if (customEquipmentContainer != null)
                        {
                            // Exists is checked before GetById, so an id with no matching item
                            // gives 0 te instead of a lookup on a missing entry.
                            if (customEquipmentContainer.SubProject.Exists(name))
                            {
                                var customEquipmentItem = (CustomEquipmentItem)(object)customEquipmentContainer.SubProject.GetById(name);
                                // The item's own Quantity is returned, so a custom item's unit and
                                // value come from that item, not from massQuantity.
                                return customEquipmentItem.Quantity;
                            }

                            return massQuantity;

                        }
                        // A GUID-shaped name returns 0 te here when there is no container. It
                        // never goes on to the multiphase-meter check.
                        return massQuantity;
                    }
                    // Names the helper recognises as multiphase-meter cost items get a per-item
                    // count instead of the total from the EqpMultiphaseMetering case.
                    if (_MultiPhaseMeterHelper.IsCostItemMultiPhaseMeter(name))
                    {
                        var meterCountQ = quantityProperties.CreateProperty("MultiphaseMeteringCount", QValueType.Integer, QUnitCategoryID.Dimensionless);
                        var meterManifold = GetSubComponent(TopsidesSubComponent.Manifolding);
                        if (meterManifold != null)
                        {
                            var meterList = (meterManifold as Manifolding).GetMultiPhaseMeters();
                            // The helper picks out of the full meter list the quantity that
                            // matches this cost item name.
                            meterCountQ.Parse(_MultiPhaseMeterHelper.GetMultiPhaseMeterQuantity(meterList, name));
                        }
                        else
                        {
                            meterCountQ.Parse(0);
                        }
                        return meterCountQ;
                    }
                    // Any other unrecognised name yields 0 te rather than an exception.
                    return massQuantity;
            }
        }

        /// <summary>
        /// This is true only when the water injection sub-component exists and is a
        /// TopsideWaterInjection, because WaterInjection maps any other type to null.
        /// </summary>
        private bool HasWaterInjection()
        {
            return this.WaterInjection != null;
        }

        /// <summary>
        /// The pattern match returns null both when the sub-component is missing and when it has
        /// another type.
        /// </summary>
        private TopsideWaterInjection WaterInjection =>
            this.GetSubComponent(TopsidesSubComponent.WaterInjection) is TopsideWaterInjection subcomponent ? subcomponent : null;
        /// <summary>
        /// Both plain Electric and ElectricVFD drivers count as electric. When there is no water
        /// injection, the default GasTurbine driver type makes this false.
        /// </summary>
        private bool IsWaterInjectionElectricallyDriven
        {
            get
            {
                var driver = GetWaterInjectionDriverType();
                return driver == TopsideWaterInjection.DriverTypes.Electric || driver == TopsideWaterInjection.DriverTypes.ElectricVFD;
            }
        }

        /// <summary>
        /// This is true only for the ElectricVFD driver. It gates the VFD controller cases and the
        /// electrical buildings allowance.
        /// </summary>
        public bool IsWaterInjectionElectricallyVFDDriven
        {
            get
            {
                var driver = GetWaterInjectionDriverType();
                return driver == TopsideWaterInjection.DriverTypes.ElectricVFD;
            }
        }

        /// <summary>
        /// Because GetWaterInjectionDriverType falls back to GasTurbine, this is also true when no
        /// water injection sub-component exists.
        /// </summary>
        private bool IsWaterInjectionTurbineDriven
        {
            get
            {
                var driver = GetWaterInjectionDriverType();
                return driver == TopsideWaterInjection.DriverTypes.GasTurbine;
            }
        }

        /// <summary>
        /// This compares the integer VFDCoolerType property with the AirCooled enum value. It is
        /// false when there is no water injection.
        /// </summary>
        private bool IsWaterInjectionVFDAirCoolType
        {
            get
            {
                if (this.WaterInjection != null)
                {
                    if (((IQTechnicalEngine)this.WaterInjection).Properties["VFDCoolerType"].ToInt() == (int)VFDCoolerType.AirCooled)
                        return true;
                    return false;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// This mirrors the air-cooled check for the WaterCooled value. At most one of the two can
        /// be true for a given property value.
        /// </summary>
        private bool IsWaterInjectionVFDWaterCoolType
        {
            get
            {
                if (this.WaterInjection != null)
                {
                    if (((IQTechnicalEngine)this.WaterInjection).Properties["VFDCoolerType"].ToInt() == (int)VFDCoolerType.WaterCooled)
                        return true;
                    return false;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// The integer DriverType property is cast to the enum without a range check. The method
        /// returns GasTurbine when no water injection sub-component exists.
        /// </summary>
        private TopsideWaterInjection.DriverTypes GetWaterInjectionDriverType()
        {
            if (this.HasWaterInjection())
            {
                // HasWaterInjection has already confirmed the sub-component, so the
                // IQTechnicalEngine cast here assumes TopsideWaterInjection implements that
                // interface.
                return (TopsideWaterInjection.DriverTypes)(this.GetSubComponent(TopsidesSubComponent.WaterInjection) as IQTechnicalEngine).Properties["DriverType"].ToInt();
            }
            return TopsideWaterInjection.DriverTypes.GasTurbine;
        }

        /// <summary>
        /// This sums the pump and driver weights, both converted to the requested unit. For
        /// example, a 30 te pump and a 12 te driver give 42 when tonnes are requested; with no
        /// water injection it gives 0. Callers parse the result as tonnes, so they pass
        /// QUnitID.Mass_Tonnes.
        /// </summary>
        private double GetWaterInjectionPumpAndDriverWeight(QUnitID qunid)
        {
            if (this.HasWaterInjection())
            {
                QProperties Properties = (this.GetSubComponent(TopsidesSubComponent.WaterInjection) as IQTechnicalEngine).Properties;
                double pumpWeight = Properties["PumpWeight"].ToDouble(qunid);
                double driverWeight = Properties["PumpDriverWeight"].ToDouble(qunid);
                return pumpWeight + driverWeight;
            }
            else
            {
                return 0d;
            }
        }

        /// <summary>
        /// This is shared by most GetQuantity cases. It returns the caller's default when the
        /// sub-component is missing, and otherwise returns the named item from that sub-component's
        /// technical properties.
        /// </summary>
        public QValue GetQuantityFromSubComponent(TopsidesSubComponent subComponentType, string qTEItemName, QValue defaultQValue)
        {
            var subComponent = GetSubComponent(subComponentType);
            if (subComponent == null)
                return defaultQValue;

            // The sub-component must implement IQTechnicalEngine for this lookup to succeed. The
            // item is returned as found, with no unit conversion.
            return (subComponent as IQTechnicalEngine).Properties.Items(qTEItemName);
        }

        /// <summary>
        /// Any string that Guid.TryParse accepts counts as a custom equipment id; the parsed value
        /// itself is discarded.
        /// </summary>
        private static bool IsCostItemCustomEquipment(string costItemName)
        {
            Guid result;
            return Guid.TryParse(costItemName, out result);
        }
    }
}
