namespace RalnoTo.Questor.Core
{
    /// <summary>
    /// The IDs of the core unit categories. The core unit categories are more general and less specialized
    /// than the unit categories currently found in Questor. These categories can be used with the new quantities.
    /// New unit categories can be defined by customers either through the  config files or the config gui.
    /// Therefore the unit categories defined here will probably not be used directly by any customer but will be
    /// the base for customer defined unit categories.
    /// 
    /// </summary>    
    public enum CoreUnitCategoryID
    {
        /// <summary>
        /// The numeric values act as stable IDs that other categories build on, so existing numbers
        /// must not be changed or reused.
        /// </summary>
        Dimensionless = 0, // the empty category
        Length = 1000,
        Area = 2000,
        Volume = 3000,
        Mass = 4000,
        Energy = 5000,
        Time = 6000,
        MechanicalPower = 7000,
        Temperature = 8000,
        Pressure = 9000,
        DesignPressure = 10000,
        PressurePerLength = 11000,
        ManTime = 12000,
        ManTimePerMass = 13000,
        ManTimePerLength = 14000,
        MassFlow = 15000,
        LiquidVolume = 16000,
        LiquidVolumeFlow = 17000,
        GasVolumeFlow = 18000,
        MolarFlow = 19000,
        GasStandardFlow = 20000,
        LiquidDensity = 21000,
        SolidDensity = 22000,
        GasDensity = 23000,
        WeightPerArea = 24000,
        WeightPerLength = 25000,
        Speed = 26000,
        LayRate = 27000,
        Stress = 28000,
        Radiation = 29000,
        SpecificHeatCapacity = 30000,
        HeatDuty = 31000,
        HeatTransferCoefficient = 32000,
        HeatTransferResistance = 33000,
        ThermalConductivity = 34000,
        Viscosity = 35000,
        OilWellProductivity = 36000, 
        OilWellPeakFlow = 37000,
        OilReservoirDrainageFactor = 38000,
        GasOilRatio = 39000,
        GasWellProductivity = 40000, 
        GasWellPeakFlow = 41000,
        GasReservoirDrainageFactor = 42000,
        LiquidGasRatio = 43000,
        /// <summary>
        /// 44000 is skipped in this sequence. Any new category needs a value that is not already in
        /// use.
        /// </summary>
        GasStandardVolume = 45000,
        GasConcentration = 46000,
        TransformerRating = 47000,
        Voltage = 48000,
        MassPerPower = 49000,
        TemperatureDelta = 50000,
        WaterContentOfGas = 51000,
        ManTimePerYear = 52000,
        /// <summary>
        /// 53000 and 54000 are skipped in this sequence.
        /// </summary>
        ManTimePerArea = 55000,
        ManTimePerVolume = 56000,
        HeatingValueMass = 57000,
        HeatingValueStandardVolumeGas = 58000,
        TemperatureGradient = 59000,
        BulkFactorTankageDensity = 60000,
        LiquidConcentration = 61000,
        PowerPerMass = 62000,
        AreaPerMass = 63000,
        ManTimePerDay = 64000,
        VolumePerMass = 65000,
        ConstructionRateLength = 66000,
        LngFlowrate = 67000,
        PressureChange = 68000,
        MaterialVolumePerLength = 69000,
        MassLargePerTime = 70000,
        ChemicalInjectionDosageRate = 71000,
        MercuryConcentrationGas = 72000,
        FuelConsumptionMass = 73000,
        FuelConsumptionVolume = 74000,
        EmissionsPerGasVolume = 75000,
        EmissionsPerEvent = 76000,
        EmissionsPerLengthPerYear = 77000,
        EmissionsPerUnitPerYear = 78000,
        EmissionsPerYear = 79000,
        EmissionsPerUnitOfEnergy = 80000

    }
}
