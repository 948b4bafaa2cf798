using System.Linq;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Ties a flowline termination to its link and flowline, and to the manifold it ends at.
    /// </summary>
    internal class SubseaFlowlineTerminationAdapter : ICompAdapter
    {
        private readonly SubseaFlowlineTerminationCollectionAdapter _owner;
        private SubseaFlowline _flowline;

        internal SubseaFlowlineTerminationAdapter(SubseaFlowlineTerminationCollection collection, string linkId, string flowlineId, string linkAlias)
        {
            _owner = collection.Adapter as SubseaFlowlineTerminationCollectionAdapter;
            LinkId = linkId;
            FlowlineId = flowlineId;
            LinkAlias = linkAlias;
        }

        internal string LinkId { get; }

        internal string FlowlineId { get; }

        internal string LinkAlias { get; }

        /// <summary>
        /// Gets the associated flowline; for the riser base gas lift ids the manifold's pseudo gas
        /// lift flowline (built once per adapter). Null when it no longer exists.
        /// </summary>
        internal SubseaFlowline Flowline
        {
            get
            {
                if (_flowline == null && _owner != null)
                {
                    if (LinkId == SubseaFlowlineTerminationCollectionAdapter.PseudoRbglLinkId)
                    {
                        _flowline = _owner.Manifold.CreatePseudoRiserBaseGasLiftFlowline();
                    }
                    else
                    {
                        _flowline = _owner.FindLink(LinkId)?.SubProject?.SubComponents.OfType<SubseaFlowline>()
                            .FirstOrDefault(flowline => flowline.ID == FlowlineId);
                    }
                }

                return _flowline;
            }
        }

        internal TerminationTypeSpecific DefaultTerminationSpecificType =>
            _owner?.Manifold.SpecificTerminationType ?? TerminationTypeSpecific.RiserSteelFixed;

        internal double RiserBaseWaterDepthM => _owner?.Manifold.Adapter?.RiserBaseWaterDepthM ?? 0d;

        internal double TieInPointPressureBara(FlowlineFluidType fluidType) =>
            _owner?.Manifold.Adapter?.TieInPointPressureBara(fluidType) ?? 0d;
    }
}
