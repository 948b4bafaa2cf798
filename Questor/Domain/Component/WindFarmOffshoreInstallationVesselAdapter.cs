/*
 * Supplies installation data to a vessel through IWindFarmOffshoreInstallationVesselAdapter, and
 * one instance is created per vessel around the owning installation. Weather downtime and distance
 * to operations base come from the installation's own properties, so vessels see the values
 * written there during the installation's calculation. The remaining members are forwarded
 * unchanged from the adapter the installation was constructed with. Every member is evaluated on
 * each access, and nothing is cached here.
 */
using System.Collections.Generic;
using RalnoTo.Questor.Core;
using static RalnoTo.Questor.Offshore.MooringCalc;

namespace RalnoTo.Questor.Domain.Component
{
    // This adapter provides the parameters and information to the installation vessels.
    // This adapter provides the explicit mapping of properties necessary to hide certain properties of the installation
    // from the vessel adapter.

    internal class WindFarmOffshoreInstallationVesselAdapter : IWindFarmOffshoreInstallationVesselAdapter, ICompAdapter
    {
        public WindFarmOffshoreInstallationVesselAdapter(WindFarmOffshoreInstallation installation)
        {
            Installation = installation;
        }

        private WindFarmOffshoreInstallation Installation { get; }
        private IQTechnicalEngine InstallationTe => Installation;

        double IWindFarmOffshoreInstallationVesselAdapter.WeatherDowntime_pct => InstallationTe.Properties["WeatherDowntimePercentage"].ToDoubleWithinLimits(QUnitID.Dimensionless_Dimensionless);
        double IWindFarmOffshoreInstallationVesselAdapter.DistanceToOperationsBase_km => InstallationTe.Properties["DistanceToOperationsBase"].ToDoubleWithinLimits(QUnitID.Length_Kilometres);

        /// <summary>
        /// Turbine, cable and mooring data bypass the installation's properties entirely and come
        /// straight from the installation's own adapter.
        /// </summary>
        double IWindFarmOffshoreInstallationVesselAdapter.TurbineSize_MW => Installation.Adapter.TurbineSize_MW;
        int IWindFarmOffshoreInstallationVesselAdapter.TurbineCount => Installation.Adapter.TurbineCount;
        WindFarmSubstructureType IWindFarmOffshoreInstallationVesselAdapter.SubstructureType => Installation.Adapter.SubstructureType;

        bool IWindFarmOffshoreInstallationVesselAdapter.IsBurial => Installation.Adapter.IsBurial;
        bool IWindFarmOffshoreInstallationVesselAdapter.IsRockInstallation => Installation.Adapter.IsRockInstallation;
        IEnumerable<ArrayCable> IWindFarmOffshoreInstallationVesselAdapter.ArrayCableList => Installation.Adapter.ArrayCableList;

        double IWindFarmOffshoreInstallationVesselAdapter.WaterDepth_m => Installation.Adapter.WaterDepth_m;
        int IWindFarmOffshoreInstallationVesselAdapter.MooringTotalLineCount => Installation.Adapter.MooringTotalLineCount;
        double IWindFarmOffshoreInstallationVesselAdapter.MooringTotalLineLength_m => Installation.Adapter.MooringTotalLineLength_m;
        AnchorType IWindFarmOffshoreInstallationVesselAdapter.MooringAnchorType => Installation.Adapter.MooringAnchorType;
    }
}
