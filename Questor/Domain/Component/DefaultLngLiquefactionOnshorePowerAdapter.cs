/*
 * Supplies fixed inputs to the onshore power calculation; unlike
 * LngLiquefactionOnshorePowerAdapter, which reads a liquefaction component and its subcomponents,
 * none of these values ever change.
 */
namespace RalnoTo.Questor.Domain.Component
{
    class DefaultLngLiquefactionOnshorePowerAdapter : ILngLiquefactionOnshorePowerAdapter
    {
        public SpecificType SpecificComponentType
        {
            get { return SpecificType.LngLiqOnshore; }
        }

        /// <summary>
        /// Fixed loads in kilowatts, where the component-backed adapter instead reads the control
        /// and communications PowerDemand and the utilities TotalPower.
        /// </summary>
        public double RequirementControlAndComms_kW
        {
            get { return 109; }
        }

        public double RequirementUtilities_kW
        {
            get { return 111; }
        }

        public double Elevation_m
        {
            get { return 0; }
        }

        public double AmbientTemperature_degC
        {
            get { return 15; }
        }

        public PowerGenerationType GenerationAndDistribution
        {
            get { return PowerGenerationType.GenerationAndDistribution; }
        }

        public double TotalLngStorage_m3
        {
            get { return 1000; }
        }
    }
}
