/*
 * Exposes a MarineInfrastructure component's LNG flowline inputs to the flowline calculation as
 * plain numbers in fixed units. Each getter reads and converts the component's current value when
 * it is called and caches nothing. The flowline material is always carbon steel.
 */
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    class MarineInfrastructureFlowlineAdapter: IMarineInfrastructureFlowlineAdapter, ICompAdapter
    {
        private MarineInfrastructure _MarineInfrastructure;
        /// <summary>
        /// The same component is stored a second time through its IQTechnicalEngine interface,
        /// which the constructor's assignment requires MarineInfrastructure to implement.
        /// </summary>
        private IQTechnicalEngine _MarineInfrastructure_TE;

        public MarineInfrastructureFlowlineAdapter(MarineInfrastructure Component)
	    {
            _MarineInfrastructure = Component;
            _MarineInfrastructure_TE = Component;
        }

        public double LngUnloadingRate_M3Day
        {
            get
            {
                // Converted to cubic metres per day, whatever unit the component stores the rate
                // in.
                return _MarineInfrastructure.UnloadingRate.ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
            }
        }

        public double LngFlowlineLength_m
        {
            get
            {
                // Both the length and the elevation getters convert to metres.
                return _MarineInfrastructure.FlowlineLength.ToDouble(QUnitID.Length_Metres);
            }
        }

        public double RegasFacilityElevation_m
        {
            get
            {
                return _MarineInfrastructure.RegasFacilityElevation.ToDouble(QUnitID.Length_Metres);
            }
        }

        public int LngNumberOfFlowlines
        {
            get
            {
                // Converted with ToInt to give the stored per-berth flowline count.
                return _MarineInfrastructure.NumberOfFlowlinesPerBerth.ToInt();
            }
        }

        /// <summary>
        /// Always returns carbon steel, the flowline's one material option, whatever the component holds.
        /// </summary>
        public int LngFlowlineMaterial
        {
            get
            {
                // Only Carbon Steel available at the moment.
                return (int)PipeSize.Material.CarbonSteelX60;
            }
        }
    }
}
