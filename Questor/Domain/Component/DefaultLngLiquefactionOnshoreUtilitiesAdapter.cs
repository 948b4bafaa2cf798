/*
 * Supplies a fixed set of default values for an onshore LNG liquefaction utilities adapter. Every
 * property returns a constant, so each read gives the same result and nothing is computed. The one
 * exception is the power adapter property, which builds a new default power adapter object on each
 * read.
 */
using RalnoTo.Questor.Lng;

namespace RalnoTo.Questor.Domain.Component
{
    internal class DefaultLngLiquefactionOnshoreUtilitiesAdapter : ILngLiquefactionOnshoreUtilitiesAdapter
    {
        public double GasThroughputMMscfd
        {
            get { return 50d; }
        }

        public double PowerGenerationTurbinePower_MW
        {
            get { return 1d; }
        }

        public double MarineInfrastructureLoadingArmsWt_Te
        {
            get { return 1d; }
        }

        public double MarineInfrastructureVapourReturnArmsWt_Te
        {
            get { return 1d; }
        }

        public double LngMeteringWt_Te
        {
            get { return 1d; }
        }

        public double LngStorageVol_m3
        {
            get { return 1d; }
        }

        public double ControlAndCommunicationsWt_te
        {
            get { return 5d; }
        }

        public ILngLiquefactionOnshorePowerAdapter LngLiquefactionOnshorePowerAdapter
        {
            // Each read builds a new DefaultLngLiquefactionOnshorePowerAdapter, so two reads never
            // return the same instance and any state set on one is not seen through the other.
            get { return new DefaultLngLiquefactionOnshorePowerAdapter(); }
        }

        public bool HasPowerGeneration
        {
            get { return true; }
        }

        public double TotalEquipmentWt_Te
        {
            get { return 1d; }
        }

        public SpecificType SpecificComponentType
        {
            get
            {
                return SpecificType.LngLiqOnshore;
            }
        }
    }
}
