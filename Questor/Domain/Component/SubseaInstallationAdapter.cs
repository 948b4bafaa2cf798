/*
 * Gives the installation sub-component a read-only view of a subsea development. Almost every
 * member forwards at call time to a calculation or input on the wrapped Subsea, so results always
 * reflect the development's current state. The remaining members walk the development's
 * sub-components: they collect per-link flowline data by service and water depths by structure
 * type. When the development has no sub-project, those walks see an empty sequence and return
 * empty lists rather than failing.
 */
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Presents the subsea development to its installation sub-component: the lines, risers,
    /// umbilicals and structures the vessels install, and the durations the development already
    /// works out (PLETs, testing and commissioning).
    /// </summary>
    internal class SubseaInstallationAdapter : ISubseaInstallationAdapter
    {
        /// <summary>
        /// The development behind every member. It is held by reference and never copied, so each
        /// read follows its latest inputs.
        /// </summary>
        private readonly Subsea _subsea;

        internal SubseaInstallationAdapter(Subsea subsea)
        {
            _subsea = subsea;
        }

        /// <summary>
        /// Rebuilt on every access. Cast assumes every sub-component is a QFieldDevComponent.
        /// </summary>
        private IEnumerable<QFieldDevComponent> SubComponents =>
            _subsea.SubProject?.SubComponents.Cast<QFieldDevComponent>() ?? Enumerable.Empty<QFieldDevComponent>();

        public int NumberOfFlowlinesToShoreApproachType(TerminationTypeSpecific shoreApproachType) =>
            _subsea.CalculateNumberOfFlowlinesToShoreApproachType(shoreApproachType);

        public double FlowlineMaxDiamInchToShoreApproachType(TerminationTypeSpecific shoreApproachType) =>
            _subsea.CalculateFlowlineMaxDiamInchToShoreApproachType(shoreApproachType);

        public int NumberOfFlowlinesByLayVesselToShoreApproachType(LinePipeLayVessel layVessel, TerminationTypeSpecific shoreApproachType) =>
            _subsea.CalculateNumberOfFlowlinesByLayVesselToShoreApproachType(layVessel, shoreApproachType);

        public double FlowlineMaxDiamInchByLayVesselToShoreApproachType(LinePipeLayVessel layVessel, TerminationTypeSpecific shoreApproachType) =>
            _subsea.CalculateFlowlineMaxDiamInchByLayVesselToShoreApproachType(layVessel, shoreApproachType);

        public double DistanceToOperationsBase_miles => _subsea.DistanceToOperationsBaseMiles;

        public bool IsDiverless => _subsea.IsDiverlessConnectionsSelected;

        /// <summary>
        /// Returns one entry per link in sub-component order, including links that carry no line of
        /// this service. Those links get a default entry, so Count always equals the number of
        /// links and positions line up across services. Example: with three links where only the
        /// second has two production lines, the result is [default, data, default].
        /// </summary>
        public IReadOnlyList<SubseaInstallationFlowlineData> GetLinkFlowlines(FlowlineFluidType fluidType)
        {
            return SubComponents.OfType<SubseaLink>()
                .Select(link => link.GetFlowlineFromFluidType(fluidType))
                .Select(flowline => flowline != null && flowline.NumberOfFlowlines > 0
                    ? new SubseaInstallationFlowlineData(flowline)
                    : default(SubseaInstallationFlowlineData))
                .ToList();
        }

        public LineDetailsCollection RiserFlowlineDetailsCollection => _subsea.RiserFlowlineDetailsCollection;

        public LineDetailsCollection RiserFlowlineDetailsIncLayVesselCollection => _subsea.RiserFlowlineDetailsByLayVesselCollection;

        /// <summary>
        /// The development stores the lay vessel as an integer property, which is cast straight to
        /// the enum.
        /// </summary>
        public LinePipeLayVessel UmbilicalLayVessel =>
            (LinePipeLayVessel)((IQTechnicalEngine)_subsea).Properties["UmbilicalLayVessel"].ToInt();

        public IReadOnlyDictionary<int, double> UmbilicalDiameterInchLengthKm => _subsea.UmbilicalDiameterInchLengthKm();

        public int NumberOfBuoyancyModulesFromAllSlwrRisers => _subsea.CalculateNumberOfBuoyancyModulesFromAllSlwrRisers();

        /// <summary>
        /// Returns one depth in metres per structure of the requested kind, and an empty list when
        /// there are none.
        /// </summary>
        public IReadOnlyList<double> GetStructureWaterDepths_m(SubseaConfigItemType itemType)
        {
            switch (itemType)
            {
                // The three well kinds share one query, filtered to items whose Type equals the
                // requested kind.
                case SubseaConfigItemType.WellTemplate:
                case SubseaConfigItemType.WellSatellite:
                case SubseaConfigItemType.WellCluster:
                    return SubComponents.OfType<SubseaItem>().Where(item => item.Type == itemType)
                        .Select(item => ((ILinkEndNode)item).WaterDepthM).ToList();
                case SubseaConfigItemType.ComminglingManifold:
                    // Every manifold on the seabed except the tie-back host, which is not
                    // installed by the subsea vessels.
                    return SubComponents.OfType<SubseaManifold>().Where(manifold => manifold.Type != SubseaConfigItemType.TieBack)
                        .Select(manifold => manifold.WaterDepthM).ToList();
                // Equipment is not filtered by type. Its depth comes from its own WaterDepth
                // property, converted to metres.
                case SubseaConfigItemType.Equipment:
                    return SubComponents.OfType<SubseaEquipment>()
                        .Select(equipment => ((IQTechnicalEngine)equipment).Properties["WaterDepth"].ToDouble(QUnitID.Length_Metres)).ToList();
                // Any other kind yields an empty array rather than null, so callers can count or
                // sum the result directly.
                default:
                    return new double[0];
            }
        }

        /// <summary>
        /// These durations are worked out by the development itself; this class only passes them
        /// on.
        /// </summary>
        public double PletSupportVesselDays => _subsea.CalculatePletSupportVesselInstallationDurationDays();

        public double PletLayVesselDays(LinePipeLayVessel layVessel) => _subsea.CalculatePletLayVesselInstallationDurationDays(layVessel);

        public double SupportVesselTestAndCommDays => _subsea.CalculateSupportVesselTestAndCommDays();
    }
}
