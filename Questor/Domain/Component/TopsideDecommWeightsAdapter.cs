
/*
 * Builds topside decommissioning weights, by area and by material, for
 * ITopsideDecommWeightsAdapter by summing line items of the topside's cost sheet. Each property
 * names the line-item ids it covers and passes each one to a private helper that delegates to
 * Topside.GetWeightFromCostSheet, then adds the results. Nothing is stored, so every read repeats
 * all the lookups. The mapping of line items to areas lives entirely in these sums, so moving an
 * id between properties moves its weight between areas.
 */
namespace RalnoTo.Questor.Domain.Component;

internal class TopsideDecommWeightsAdapter : ITopsideDecommWeightsAdapter, ICompAdapter
{
    /// <summary>
    /// The topside whose cost sheet supplies every weight, and the only state the adapter holds.
    /// </summary>
    private readonly Topside _Topside;

    #region Public Class Methods

    public TopsideDecommWeightsAdapter(Topside Component)
    {
        _Topside = Component;
    }

    #endregion

    #region Public Interface Properties

    /// <summary>
    /// These are explicit interface members, reachable only through ITopsideDecommWeightsAdapter.
    /// The wellhead area adds the tree, manifold, accessory and manifold pigging line items.
    /// </summary>
    double ITopsideDecommWeightsAdapter.wellheadWeightTe => GetWeightFromCostSheet("EqpPlatXmasTreesAndSpools") +
                                                            GetWeightFromCostSheet("Manifolds") +
                                                            GetWeightFromCostSheet("Accessories") +
                                                            GetWeightFromCostSheet("ManifoldPigging");

    /// <summary>
    /// Seven line items make up oil processing. The id strings are passed exactly as written, so
    /// changing one spelling changes which line item is looked up.
    /// </summary>
    double ITopsideDecommWeightsAdapter.oilProcessingWeightTe => GetWeightFromCostSheet("Separation") +
                                                                 GetWeightFromCostSheet("Dehyration") +
                                                                 GetWeightFromCostSheet("Heating") +
                                                                 GetWeightFromCostSheet("SATCooling") +
                                                                 GetWeightFromCostSheet("FFCooling") +
                                                                 GetWeightFromCostSheet("PheHeating") +
                                                                 GetWeightFromCostSheet("PheCooling");

    /// <summary>
    /// Export oil includes the pig launcher: for example, OilExport 120 plus ExportOilPigLauncher 5
    /// gives 125. The dry oil tank is reported separately on the next property and is not part of
    /// this sum.
    /// </summary>
    double ITopsideDecommWeightsAdapter.oilExportWeightTe => GetWeightFromCostSheet("OilExport") + GetWeightFromCostSheet("ExportOilPigLauncher");
    double ITopsideDecommWeightsAdapter.dryOilTankWeightTe => GetWeightFromCostSheet("OilExportDryOilTank");

    /// <summary>
    /// Gas processing covers cooling, mercury and acid gas removal, dehydration, dewpointing,
    /// stabilisation and metering. Each id is looked up once, so listing an id twice would count
    /// its weight twice.
    /// </summary>
    double ITopsideDecommWeightsAdapter.gasProcessingWeightTe =>
        GetWeightFromCostSheet("GasCoolingWater") +
        GetWeightFromCostSheet("GasCoolingAir") +
        GetWeightFromCostSheet("MercuryRemoval") +
        GetWeightFromCostSheet("AcidGasRemovalMemPre") +
        GetWeightFromCostSheet("AcidGasRemovalMemMem") +
        GetWeightFromCostSheet("AcidGasRemovalMemCompressorsAndDrivers") +
        GetWeightFromCostSheet("AcidGasRemovalMemScrubbers") +
        GetWeightFromCostSheet("AcidGasRemovalMemCoolers") +
        GetWeightFromCostSheet("AcidGasRemovalAmine") +
        GetWeightFromCostSheet("AcidGasRemovalZincOxideVessel") +
        GetWeightFromCostSheet("AcidGasRemovalZincOxideBed") +
        GetWeightFromCostSheet("DehydrationGlycol") +
        GetWeightFromCostSheet("DehydrationMolSieveVessel") +
        GetWeightFromCostSheet("DehydrationMolSieveBed") +
        GetWeightFromCostSheet("DewpointingLTS") +
        GetWeightFromCostSheet("DewpointingRefrig") +
        GetWeightFromCostSheet("DewpointingTurboExpander") +
        GetWeightFromCostSheet("Stabiliser") +
        GetWeightFromCostSheet("Metering");

    /// <summary>
    /// This covers the flash and export compression trains only. The lift and injection trains are
    /// summed in gasCompressionInjLiftWeightTe, and no id appears in both sums.
    /// </summary>
    double ITopsideDecommWeightsAdapter.gasCompressionWeightTe =>
        GetWeightFromCostSheet("GasCompressionFlashCompressorsAndDrivers") +
        GetWeightFromCostSheet("GasCompressionFlashScrubbers") +
        GetWeightFromCostSheet("GasCompressionFlashCoolers") +
        GetWeightFromCostSheet("GasCompressionExportCompressorsAndDrivers") +
        GetWeightFromCostSheet("GasCompressionExportScrubbers") +
        GetWeightFromCostSheet("GasCompressionExportCoolers") +
        GetWeightFromCostSheet("GasCompressionExportPigLauncher");

    double ITopsideDecommWeightsAdapter.gasCompressionInjLiftWeightTe =>
        GetWeightFromCostSheet("GasCompressionLiftCompressorsAndDrivers") +
        GetWeightFromCostSheet("GasCompressionLiftScrubbers") +
        GetWeightFromCostSheet("GasCompressionLiftCoolers") +
        GetWeightFromCostSheet("GasCompressionInjectionCompressorsAndDrivers") +
        GetWeightFromCostSheet("GasCompressionInjectionScrubbers") +
        GetWeightFromCostSheet("GasCompressionInjectionCoolers");

    /// <summary>
    /// Returns a constant zero without consulting the cost sheet, so no cost-sheet line item
    /// affects this area.
    /// </summary>
    double ITopsideDecommWeightsAdapter.co2ProcessingWeightTe => 0.0;
    
    /// <summary>
    /// Turbine-driven and electric-driven injection pumps are both added, as are both VFD
    /// controller types, so any of them that carries weight on the cost sheet contributes.
    /// </summary>
    double ITopsideDecommWeightsAdapter.waterInjectionWeightTe =>
        GetWeightFromCostSheet("WaterInjectionFineFilters") +
        GetWeightFromCostSheet("WaterInjectionDeaerator") +
        GetWeightFromCostSheet("WaterInjectionFiltration") +
        GetWeightFromCostSheet("WaterInjectionSulphateRemoval") +
        GetWeightFromCostSheet("WaterInjectionPumpTurbineDrive") +
        GetWeightFromCostSheet("WaterInjectionPumpElectricDrive") +
        GetWeightFromCostSheet("WaterInjectionAirCooledVFDController") +
        GetWeightFromCostSheet("WaterInjectionWaterCooledVFDController");

    double ITopsideDecommWeightsAdapter.commControlWeightTe => GetWeightFromCostSheet("CommsControl");
    double ITopsideDecommWeightsAdapter.drillingWeightTe => GetWeightFromCostSheet("DrillingFacilities");
    double ITopsideDecommWeightsAdapter.quartersWeightTe => GetWeightFromCostSheet("Quarters");
    /// <summary>
    /// The solar PV panel and battery systems are exposed as separate properties and are not part
    /// of the power total below.
    /// </summary>
    double ITopsideDecommWeightsAdapter.auxiliarySolarPVPanelSystemTe => GetWeightFromCostSheet("AuxiliarySolarPVPanelSystem");
    double ITopsideDecommWeightsAdapter.auxiliarySolarPVBatterySystemTe => GetWeightFromCostSheet("AuxiliarySolarPVBatterySystem");
    double ITopsideDecommWeightsAdapter.blastWallWeightTe => GetWeightFromCostSheet("BlastWall");
    /// <summary>
    /// This id contains a space, as does Battery system in the power sum, and both are passed
    /// verbatim like the others.
    /// </summary>
    double ITopsideDecommWeightsAdapter.utilitiesWeightTe => GetWeightFromCostSheet("Process utilities");
    double ITopsideDecommWeightsAdapter.flareWeightTe => GetWeightFromCostSheet("FlareStructure");

    /// <summary>
    /// Power adds generation, distribution, emergency power, UPS, battery system, waste heat
    /// recovery and the three Otsg items.
    /// </summary>
    double ITopsideDecommWeightsAdapter.powerWeightTe =>
        GetWeightFromCostSheet("PowerGeneration") +
        GetWeightFromCostSheet("PowerDistribution") +
        GetWeightFromCostSheet("PowerEmergency") +
        GetWeightFromCostSheet("UninterruptiblePowerSupply") +
        GetWeightFromCostSheet("Battery system") +
        GetWeightFromCostSheet("WasteHeatRecovery") +
        GetWeightFromCostSheet("OtsgUnit") +
        GetWeightFromCostSheet("OtsgPlant") +
        GetWeightFromCostSheet("OtsgSteamGen");

    double ITopsideDecommWeightsAdapter.facilitiesForSubseaWeightTe =>
        GetWeightFromCostSheet("FacilitiesForSubseaDeh2") +
        GetWeightFromCostSheet("FacilitiesForSubseaEhtf2") +
        GetWeightFromCostSheet("FacilitiesForSubseaMppProcessControlModule2");

    double ITopsideDecommWeightsAdapter.electricalBuildingsWeightTe => GetWeightFromCostSheet("ElectricalBuildings");

    /// <summary>
    /// Structural steel material is the sum of primary and secondary steel: for example, 300 plus
    /// 80 gives 380.
    /// </summary>
    double ITopsideDecommWeightsAdapter.matSteelWeightTe
    {
        get
        {
            double primarySteelWeight = GetWeightFromCostSheet("PrimarySteelMat");
            double secondarySteelWeight = GetWeightFromCostSheet("SecondarySteelMat");
            return primarySteelWeight + secondarySteelWeight;
        }
    }

    double ITopsideDecommWeightsAdapter.matPipingWeightTe => GetWeightFromCostSheet("PipingMat");
    double ITopsideDecommWeightsAdapter.matElecWeightTe => GetWeightFromCostSheet("ElectricalMat");
    double ITopsideDecommWeightsAdapter.matInstrumentWeightTe => GetWeightFromCostSheet("InstrumentsMat");
    double ITopsideDecommWeightsAdapter.matOthersWeightTe => GetWeightFromCostSheet("OthersMat");

    #endregion

    /// <summary>
    /// The single point through which every property reaches the cost sheet. Units, and what
    /// happens on an unknown id, are whatever Topside.GetWeightFromCostSheet provides.
    /// </summary>
    private double GetWeightFromCostSheet(string lineItemId) => _Topside.GetWeightFromCostSheet(lineItemId);
}
