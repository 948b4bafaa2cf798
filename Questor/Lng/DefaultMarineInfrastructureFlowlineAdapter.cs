/*
 * Supplies fixed flowline inputs when no adapter is given: 10 m3/day unloading rate, one 1000 m
 * line, 50 m outlet elevation and carbon steel X60.
 */
using static RalnoTo.Questor.Lng.MarineInfrastructure;

namespace RalnoTo.Questor.Lng
{
    internal class DefaultMarineInfrastructureFlowlineAdapter : IMarineInfrastructureFlowlineAdapter
    {
        public double LngUnloadingRate_M3Day
        {
            get { return 10.0; }
        }

        public double LngFlowlineLength_m
        {
            get { return 1000.0; }
        }

        public double RegasFacilityElevation_m
        {
            get { return 50.0; }
        }

        public int LngNumberOfFlowlines
        {
            get { return 1; }
        }

        /// <summary>
        /// Returns the enum's integer value, which is the form the flowline's Material property is
        /// parsed from.
        /// </summary>
        public int LngFlowlineMaterial
        {
            get { return (int)Domain.Component.PipeSize.Material.CarbonSteelX60; }
        }
    }
}
