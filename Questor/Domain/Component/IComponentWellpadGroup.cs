/*
 * Wellpad group contract where every member except the last two takes a pf_guid string. Flowline
 * counts, flows, pressures, power and distances are therefore read for the one connection that key
 * names. NumberOfProducers and DefaultScheduleConstructionDays take no key.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface IComponentWellpadGroup
    {
        /// <summary>
        /// Returns whether the group is connected for the given key, which callers can test before
        /// reading the keyed figures below.
        /// </summary>
        bool WellpadConnectedToProductionFacility(string pf_guid);
        int ProductionFlowlines(string pf_guid);
        int TestFlowlines(string pf_guid);
        int WaterInjectionFlowlines(string pf_guid);
        int GasLiftFlowlines(string pf_guid);
        int GasInjectionFlowlines(string pf_guid);
        double ProductionFlow_Mbbl_per_day(string pf_guid);
        double ProductionFlowForSteamGeneration_m3day(string pf_guid);
        double ProductionFlow_MMscf_per_day(string pf_guid);
        /// <summary>
        /// Returns two results through out parameters, the average outlet temperature in kelvin and
        /// the mass flow in kg/s, so one call fills both variables.
        /// </summary>
        void ProductionFlowAverageOutletTemperature_K_And_MassFlowrate_kg_per_second(string pf_guid, out double averageTemp_K, out double massFlowrate_kg_per_second);
        double TestFlow_Mbbl_per_day(string pf_guid);
        double TestFlow_MMscf_per_day(string pf_guid);
        double WaterInjectionFlow_Mbbl_per_day(string pf_guid);
        double GasLiftFlow_MMscf_per_day(string pf_guid);
        double GasInjectionFlow_MMscf_per_day(string pf_guid);
        /// <summary>
        /// Pressures from here on are in bara, given as minimum, maximum or greatest-loss figures
        /// per key.
        /// </summary>
        double SteamInjectionTargetPressure_bara(string pf_guid);
        double PowerGeneratedAtProductionFacility_megawatts(string pf_guid);
        double MaximumFlowlineDistanceToProductionFacility_km(string pf_guid);
        double MinimumProductionOutletPressure_bara(string pf_guid);
        double MinimumTestProductionOutletPressure_bara(string pf_guid);
        double MaximumWaterInjectionInletPressure_bara(string pf_guid);
        double MaximumGasInjectionInletPressure_bara(string pf_guid);
        double GreatestGasInjectionPressureLoss_bara(string pf_guid);
        double MaximumGasLiftInletPressure_bara(string pf_guid);
        int NumberOfProducers();
        double DefaultScheduleConstructionDays();
    }
}
