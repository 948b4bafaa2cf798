using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The calculation units of the production facility's water injection: each name stands for the
    /// unit its values are worked in (capacity in bbl/d, pressures in bara, duties in MW, weights in
    /// tonnes; the pump duty formula takes m3/s and Pa). Written from the callers.
    /// </summary>
    internal static class UnitSvr
    {
        public const QUnitID NONE = QUnitID.Dimensionless_Dimensionless;
        public const QUnitID Flow = QUnitID.Liquid_volume_flow_Barrels_per_day;
        public const QUnitID FlowMassYear = QUnitID.Liquid_volume_flow_Cubic_metres_per_second;
        public const QUnitID Throughput = QUnitID.Liquid_volume_flow_Cubic_metres_per_day;
        public const QUnitID Pressure = QUnitID.Pressure_Bars_absolute;
        public const QUnitID PressureDelta = QUnitID.Pressure_Newtons_per_square_metre;
        public const QUnitID Power = QUnitID.Mechanical_power_Megawatts;
        public const QUnitID Head = QUnitID.Mechanical_power_Kilowatts;
        public const QUnitID Temperature = QUnitID.Temperature_Degrees_Centigrade;
        public const QUnitID Length = QUnitID.Length_Metres;
        public const QUnitID Area = QUnitID.Area_Square_metre;
        public const QUnitID OffshoreWeight = QUnitID.Mass_Tonnes;
    }
}
