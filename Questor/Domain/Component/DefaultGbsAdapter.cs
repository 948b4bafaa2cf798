/*
 * Implements IGbsAdapter with fixed defaults: water depth 50, topsides operating weight 10000,
 * storage capacity 0 and inshore deck mating.
 */
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Component
{
    internal class DefaultGbsAdapter : IGbsAdapter
    {
        /// <summary>
        /// The constructor sets nothing, so every instance returns the same values.
        /// </summary>
        public DefaultGbsAdapter()
        { }

        /* Site */
        public double WaterDepthMetres => 50;
        /* Topsides */
        public double TopsidesOperatingWeightTe => 10000;
        /* Storage */
        public double StorageCapacityMbbl => 0;
        /* Mating (Inshore/Offshore) */
        public bool IsInshoreDeckMating => true;
    }
}
