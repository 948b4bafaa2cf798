using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component.PipeSize
{
    /// <summary>
    /// Short names for the units the pipe sizing correlations read their inputs in, grouped by
    /// quantity (for example <c>Q.Length.Feet</c>). Each is the core unit id of that unit.
    /// </summary>
    internal static class Q
    {
        internal static class Length
        {
            public const QUnitID Meters = QUnitID.Length_Metres;
            public const QUnitID Feet = QUnitID.Length_Feet;
            public const QUnitID Kilometers = QUnitID.Length_Kilometres;
        }

        internal static class Velocity
        {
            public const QUnitID FeetPerSecond = QUnitID.Speed_Feet_per_second;
        }

        internal static class LiquidDensity
        {
            public const QUnitID PoundsPerCubicFoot = QUnitID.Liquid_density_Pounds_per_cubic_foot;
        }

        internal static class GasDensity
        {
            public const QUnitID PoundsPerCubicFoot = QUnitID.Gas_density_Pounds_per_cubic_foot;
        }

        internal static class Viscosity
        {
            public const QUnitID Centipoise = QUnitID.Viscosity_Centipoise;
        }

        internal static class Pressure
        {
            public const QUnitID Psia = QUnitID.Pressure_Pounds_per_square_inch_absolute;
        }

        internal static class MassFlow
        {
            public const QUnitID KilosPerHour = QUnitID.Mass_flow_Kilograms_per_hour;
        }

        internal static class VolumeFlow
        {
            /// <summary>
            /// The unit set has no standard cubic metres per hour; thousands of them per hour is
            /// the nearest unit (values read 1000 times smaller). Its callers only test for zero flow.
            /// </summary>
            public const QUnitID StandardCubicMetresPerHour = QUnitID.Gas_standard_flow_Thousand_standard_cubic_metres_per_hour;
        }
    }
}
