/*
 * Supplies power generation inputs shared by power components: location, elevation, ambient
 * temperature, demands, generation type, driver preference, converter weight, and which of HVDC,
 * UPS, waste heat and OTSG apply.
 */
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.QuestorShared
{
    public interface IPowerSharedAdapter : ICompAdapter
    {
        DevelopmentLocation Location { get; }
        double Elevation_m { get; }
        double MaxMonthlyAmbientTemperature_degC { get; }
        double EmergencyPowerDemand_kW { get; }
        double TotalPowerDemand_kW { get; }
        PowerGenerationType PowerType { get; }
        PowerDriverTypePreference DriverTypePreference { get; }
        double ReceiverConverterWeight_te(double deratedPower_MW);

        bool HasHvdcConverter { get; }

        bool IsUpsSupported { get; }

        double UpsBaseLoad_MW { get; }

        bool IsWhruSupported { get; }

        bool IsOtsgSupported { get; }
    }

    /// <summary>
    /// Turbine and DieselOrGas reuse the PowerDriverType numbers 1 and 2, so a cast between the two
    /// enums keeps its meaning; NoPreference is 0 and Microturbine has no counterpart.
    /// </summary>
    public enum PowerDriverTypePreference { NoPreference = 0, Turbine = (int)PowerDriverType.Turbine, DieselOrGas = (int)PowerDriverType.DieselOrGas }
}
