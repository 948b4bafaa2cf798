namespace RalnoTo.Questor.Core.Technical.HydraulicSystem.Metrics
{
    // Short names of the units that the hydraulic calculations read their values in (the wellhead
    // pressures of the topside); written from those callers. Pressure.Bara is in Core.Technical.Pressure.

    public static class Length
    {
        public const QUnitID M = QUnitID.Length_Metres;
    }

    public static class Density
    {
        public const QUnitID KgPerM3 = QUnitID.Liquid_density_Kilograms_per_cubic_metre;
    }

    /// <summary>
    /// Gas volume per liquid volume (the gas-oil ratio).
    /// </summary>
    public static class GasDifferential
    {
        public const QUnitID M3PerM3 = QUnitID.Gas_oil_ratio_Standard_cubic_metres_per_cubic_metre;
    }
}
