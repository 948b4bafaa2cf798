using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Short names of the units the production facility adapters read their values in.
    /// </summary>
    internal static class QUnits
    {
        internal static class general
        {
            public const QUnitID USoilgas = QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day;
            public const QUnitID Bar_a = QUnitID.Pressure_Bars_absolute;
            public const QUnitID Bar_g = QUnitID.Design_pressure_Bar_gauge;
            public const QUnitID SG = QUnitID.Liquid_density_Specific_gravity_w_r_t__water;
            public const QUnitID Tbpd = QUnitID.Liquid_volume_flow_Thousand_barrels_per_day;
            public const QUnitID Tyear = QUnitID.Time_Years;
        }

        internal static class generalflowrate
        {
            public const QUnitID Tbpd = QUnitID.Liquid_volume_flow_Thousand_barrels_per_day;
        }

        internal static class generaldistance
        {
            public const QUnitID m = QUnitID.Length_Metres;
        }

        internal static class generaltemperature
        {
            public const QUnitID Cdegree = QUnitID.Temperature_Degrees_Centigrade;
        }
    }

    /// <summary>
    /// Short names of the unit categories the production facility adapters create values in.
    /// </summary>
    internal static class QUnitCategories
    {
        public const QUnitCategoryID generaltemperature = QUnitCategoryID.Temperature;
    }
}
