/*
 * Superstructure contract that mixes methods with a few read-only properties: operating weight,
 * five function switches, export, injection and lift capacities, export methods, riser, well and
 * cable counts, power needs in MW, delivery pressures, vessel day rates and helideck data.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface IComponentSuperstructure
    {
        double OperatingWeightTe();
        bool functionCompression();
        bool functionDrilling();
        bool functionProduction();
        bool functionQuarters();
        bool functionWellhead();
        double OilExportCapacityBblPerDay();
        double GasExportCapacityMMscfd();
        /// <summary>
        /// One bool chooses between two default gas pressures: one for a pipeline between topsides
        /// and one for any other case.
        /// </summary>
        double GasDefaultInletOrOutletPressureBara(bool isPipelineBetweenTopsides);
        double WaterInjectionReqBblPerDay();
        double WaterInjPumpCapacityBblPerDay();
        double GasInjectionReqMMscfd();
        double GasLiftMMscfd();
        double ArrivalTopsidesFluidTemperatureDegC();
        /// <summary>
        /// Return the chosen export methods as enums; oil has five choices and gas has seven,
        /// including LNG and Industrial.
        /// </summary>
        SelectedOilExportMethod OilExportType();
        SelectedGasExportMethod GasExportType();
        int NumberOfRisers();
        int NumberOfJacketRisers();
        int NumberOfPowerCables();
        int NumberOfPlatformWells();
        int NumberOfConductors();
        bool HUCHasInshore();
        QFieldDevComponent SubStructure();
        /// <summary>
        /// The bool marks whether the result is for the opex total electric demand; the other power
        /// getters take no such switch.
        /// </summary>
        double ElectricalPowerGenerationRequiringFuelGas_MW(bool isOpexCalcForTotalElectricDemand);
        double OffshoreWindPowerFuelGasOffset_MW();
        double CompressorPowerNonElectricRequiredMW();
        double TotalElectricalCompressionPowerMW();
        double WaterInjectionPowerRequiredMW();
        double TotalElectricalWaterInjectionPowerMW();
        double OilProcessingOilOutletPressureBara();
        double WaterInjectionDeliveryPressureBara();
        double GasInjectionDeliveryPressureBara();
        double ReservoirPressureBars();
        bool HasGasExportCompression();
        bool HasGasInjCompression();
        bool HasGasLiftCompression();
        /// <summary>
        /// Counts are taken by TopsideWellTypes and TopsideRiserTypes; the well enum has eight
        /// values, platform and remote for four services, while the riser enum has only the four
        /// remote ones.
        /// </summary>
        int NumberOfSelectedTopsideWell(TopsideWellTypes wellType);
        int NumberOfSelectedTopsideRiser(TopsideRiserTypes riserType);
        int OpexNumberOfPersonnel();
        /// <summary>
        /// Unit day rates for a heavy lift vessel, a large Ahts and a barge.
        /// </summary>
        double InstallationHeavyLiftVesselUnitRatePerDay();
        double LargeAhtsUnitRatePerDay();
        double BargeUnitRatePerDay();
        int NumberOfStagesOfSeparation();
        bool OilProcessingHasTwoPhases();
        double ProductionManifoldOperatingPressure_bara { get; }
        bool HasHelideck { get; }
        double HelideckWeight_te { get; }
        int NumberOfSubseas();
        bool HasSeawaterLift { get; }
        bool HasSubseaWithTestLine { get; }
    }
}
