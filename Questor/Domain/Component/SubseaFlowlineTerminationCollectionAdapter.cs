using System.Collections.Generic;
using System.Linq;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Gives a flowline termination collection the flowlines that end at its tie-back manifold.
    /// </summary>
    internal class SubseaFlowlineTerminationCollectionAdapter : ISubseaFlowlineTerminationCollectionAdapter
    {
        /// <summary>
        /// Ids of the pseudo link and flowline that stand for the riser base gas lift service.
        /// </summary>
        internal const string PseudoRbglLinkId = "PseudoRbglLinkId";
        internal const string PseudoRbglFlowlineId = "PseudoRbglFlowlineId";

        internal SubseaFlowlineTerminationCollectionAdapter(SubseaManifold manifold)
        {
            Manifold = manifold;
        }

        /// <summary>
        /// Gets the manifold owning the collection.
        /// </summary>
        internal SubseaManifold Manifold { get; }

        /// <summary>
        /// One "link:flowline" id for each flowline of each link into the manifold, plus the
        /// riser base gas lift pseudo flowline when that service is on.
        /// </summary>
        IEnumerable<string> ISubseaFlowlineTerminationCollectionAdapter.AssociatedGuids
        {
            get
            {
                var ids = new List<string>();
                foreach (SubseaLink link in Manifold.InboundLinks.OfType<SubseaLink>())
                {
                    ids.AddRange((link.SubProject?.SubComponents.OfType<SubseaFlowline>() ?? Enumerable.Empty<SubseaFlowline>())
                        .Select(flowline => SubseaFlowlineTerminationId.Compose(link, flowline)));
                }

                if (Manifold.RiserBaseGasLift && Manifold.InboundLinks.Count > 0)
                {
                    ids.Add(SubseaFlowlineTerminationId.Compose(PseudoRbglLinkId, PseudoRbglFlowlineId));
                }

                return ids;
            }
        }

        string ISubseaFlowlineTerminationCollectionAdapter.GetAssociatedLinkAlias(string linkId)
        {
            return FindLink(linkId)?.Alias ?? string.Empty;
        }

        /// <summary>
        /// Finds the link into the manifold with the given id, null when there is none.
        /// </summary>
        internal SubseaLink FindLink(string linkId)
        {
            return Manifold.InboundLinks.OfType<SubseaLink>().FirstOrDefault(link => link.ID == linkId);
        }
    }
}
