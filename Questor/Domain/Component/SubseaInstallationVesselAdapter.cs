/*
 * Serves a subsea installation's vessels from two sources. Weather downtimes and the supply base
 * and spoolbase distances come from the installation itself. Everything else goes through Owner,
 * the installation's own ISubseaInstallationAdapter, which leads back to the development.
 * Implementing both interfaces lets one object stand in for either kind of vessel. Nothing is
 * cached, and every link list is rebuilt by the owner on each read.
 */
using System.Collections.Generic;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Presents a subsea installation to its vessels: the installation's own distances and
    /// weather downtimes, and everything else from the development behind it. The shore approach
    /// vessels read the development's values through the ISubseaInstallationAdapter side.
    /// </summary>
    internal class SubseaInstallationVesselAdapter : ISubseaInstallationVesselAdapter, ISubseaInstallationAdapter
    {
        /// <summary>
        /// The installation whose own values are read and whose Adapter supplies the rest.
        /// </summary>
        private readonly SubseaInstallation _installation;

        internal SubseaInstallationVesselAdapter(SubseaInstallation installation)
        {
            _installation = installation;
        }

        /// <summary>
        /// Looked up through the installation on every access instead of being stored at
        /// construction, so it always follows the adapter the installation holds at that moment.
        /// </summary>
        private ISubseaInstallationAdapter Owner => _installation.Adapter;

        #region ISubseaInstallationVesselAdapter

        /// <summary>
        /// These four are the installation's own values, not the development's.
        /// </summary>
        public double WeatherDowntimePercentageSmallVessel => _installation.WeatherDowntimePercentageSmallVessel;
        public double WeatherDowntimePercentageLargeVessel => _installation.WeatherDowntimePercentageLargeVessel;
        public double DistanceToSupplyBase_miles => _installation.DistanceToSupplyBase_miles;
        public double DistanceToSpoolbase_miles => _installation.DistanceToSpoolbase_miles;

        /// <summary>
        /// Counts the entries of the production list, so it equals the owner's per-entry layout
        /// rather than a count of actual lines. The list is built in full just to be counted.
        /// </summary>
        public int NumberOfSubseaLinks => Owner.GetLinkFlowlines(FlowlineFluidType.Production).Count;
        /// <summary>
        /// Each of these properties asks the owner for a fresh list on every read, so a caller
        /// using one repeatedly should keep the result.
        /// </summary>
        public IReadOnlyList<SubseaInstallationFlowlineData> LinkProductionFlowlines => Owner.GetLinkFlowlines(FlowlineFluidType.Production);
        public IReadOnlyList<SubseaInstallationFlowlineData> LinkWaterInjectionFlowlines => Owner.GetLinkFlowlines(FlowlineFluidType.WaterInjection);
        public IReadOnlyList<SubseaInstallationFlowlineData> LinkGasInjectionFlowlines => Owner.GetLinkFlowlines(FlowlineFluidType.GasInjection);
        public IReadOnlyList<SubseaInstallationFlowlineData> LinkTestServiceFlowlines => Owner.GetLinkFlowlines(FlowlineFluidType.TestService);
        public IReadOnlyList<SubseaInstallationFlowlineData> LinkGasLiftFlowlines => Owner.GetLinkFlowlines(FlowlineFluidType.GasLift);
        public IReadOnlyList<SubseaInstallationFlowlineData> LinkChemicalInjectionFlowlines => Owner.GetLinkFlowlines(FlowlineFluidType.ChemicalInjection);

        /// <summary>
        /// Riser and umbilical data pass straight through from the owner.
        /// </summary>
        public LineDetailsCollection RiserFlowlineDetailsCollection => Owner.RiserFlowlineDetailsCollection;
        public LineDetailsCollection RiserFlowlineDetailsIncLayVesselCollection => Owner.RiserFlowlineDetailsIncLayVesselCollection;
        public LinePipeLayVessel UmbilicalLayVessel => Owner.UmbilicalLayVessel;
        public IReadOnlyDictionary<int, double> UmbilicalDiameterInchLengthKm => Owner.UmbilicalDiameterInchLengthKm;

        #endregion

        #region ISubseaInstallationAdapter

        /// <summary>
        /// Pure pass-throughs with no installation override. For example,
        /// DistanceToOperationsBase_miles here is the development's value, unlike the supply base
        /// and spoolbase distances above.
        /// </summary>
        public int NumberOfFlowlinesToShoreApproachType(TerminationTypeSpecific shoreApproachType) => Owner.NumberOfFlowlinesToShoreApproachType(shoreApproachType);
        public double FlowlineMaxDiamInchToShoreApproachType(TerminationTypeSpecific shoreApproachType) => Owner.FlowlineMaxDiamInchToShoreApproachType(shoreApproachType);
        public int NumberOfFlowlinesByLayVesselToShoreApproachType(LinePipeLayVessel layVessel, TerminationTypeSpecific shoreApproachType) =>
            Owner.NumberOfFlowlinesByLayVesselToShoreApproachType(layVessel, shoreApproachType);
        public double FlowlineMaxDiamInchByLayVesselToShoreApproachType(LinePipeLayVessel layVessel, TerminationTypeSpecific shoreApproachType) =>
            Owner.FlowlineMaxDiamInchByLayVesselToShoreApproachType(layVessel, shoreApproachType);
        public double DistanceToOperationsBase_miles => Owner.DistanceToOperationsBase_miles;
        public bool IsDiverless => Owner.IsDiverless;
        /// <summary>
        /// Keeps the owner's list layout unchanged, including any default entries.
        /// </summary>
        public IReadOnlyList<SubseaInstallationFlowlineData> GetLinkFlowlines(FlowlineFluidType fluidType) => Owner.GetLinkFlowlines(fluidType);
        public int NumberOfBuoyancyModulesFromAllSlwrRisers => Owner.NumberOfBuoyancyModulesFromAllSlwrRisers;
        public IReadOnlyList<double> GetStructureWaterDepths_m(SubseaConfigItemType itemType) => Owner.GetStructureWaterDepths_m(itemType);
        /// <summary>
        /// The PLET and test-and-commissioning durations are the owner's, as calculated there.
        /// </summary>
        public double PletSupportVesselDays => Owner.PletSupportVesselDays;
        public double PletLayVesselDays(LinePipeLayVessel layVessel) => Owner.PletLayVesselDays(layVessel);
        public double SupportVesselTestAndCommDays => Owner.SupportVesselTestAndCommDays;

        #endregion
    }
}
