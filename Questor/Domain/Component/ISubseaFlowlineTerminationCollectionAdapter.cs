using System.Collections.Generic;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the flowline termination collection reads from its owner: the composite
    /// "link:flowline" ids to keep a termination for, and the alias of each link.
    /// </summary>
    public interface ISubseaFlowlineTerminationCollectionAdapter : ICompAdapter
    {
        IEnumerable<string> AssociatedGuids { get; }
        string GetAssociatedLinkAlias(string linkId);
    }
}
