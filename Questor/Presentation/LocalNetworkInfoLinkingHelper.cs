/*
 * Models an interactive move of a link's endpoint on the subsea schematic as three steps. Start
 * detaches the link, Finish attaches it to a new link connection, and Abort restores the old
 * attachment. The base class captures the old link and its start and end components, which it
 * reads from the node Tags at construction. It also provides the detach and reattach steps that
 * act on the start node's configuration. Start must run before Finish or Abort, because both of
 * those remove the stub link that Start creates.
 */
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation
{
    internal abstract class LinkMove
    {
        protected LinkMove(LinkConnection oldLink, Subsea subseaComponent, Schematic subseaSchematic)
        {
            OldLink = oldLink;
            SubseaComponent = subseaComponent;
            SubseaSchematic = subseaSchematic;
            OldStart = (QFieldDevSubComponent)OldLink.StartNode.Tag;
            OldEnd = (QFieldDevSubComponent)OldLink.EndNode.Tag;

        }

        protected Subsea SubseaComponent { get; }

        protected Schematic SubseaSchematic { get; }

        protected LinkConnection OldLink { get; }

        protected QFieldDevSubComponent OldStart { get; }

        protected QFieldDevSubComponent OldEnd { get; }

        /// <summary>
        /// Detaches the start component from the link in the configuration and puts a stub link in
        /// its place.
        /// </summary>
        protected void BreakStartLinkage()
        {
            var subseaLink = (SubseaLink)OldLink.Tag;
            SubseaComponent.Configuration.BreakLinkage(OldStart, subseaLink);
            SubseaComponent.Configuration.CreateStubLink(OldStart);
        }

        /// <summary>
        /// Undoes BreakStartLinkage: removes the stub, then links the start component again using
        /// the old link's Tag.
        /// </summary>
        protected void RestoreStartLinkage()
        {
            SubseaComponent.Configuration.RemoveStubLink(OldStart);
            var subseaLink = (QFieldDevSubComponent)OldLink.Tag;
            SubseaComponent.Configuration.CreateLinkage(OldStart, subseaLink);
        }

        public abstract void Start();
        public abstract void Finish(LinkConnection newLink);
        public abstract void Abort();
    }

    internal class LinkMoveDestination : LinkMove
    {
        public LinkMoveDestination(LinkConnection oldLink, Subsea subseaComponent, Schematic subseaSchematic)
            : base(oldLink, subseaComponent, subseaSchematic)
        {
        }

        public override void Start()
        {
            BreakStartLinkage();
            // Moves the schematic link while keeping its current end connection point.
            SubseaSchematic.MoveLink(OldLink, OldLink.EndConnectionPoint);
        }


        public override void Finish(LinkConnection newLink)
        {
            // The start linkage is restored before the destination moves. The subsea link object
            // is then carried over to the new connection, given its info box, and re-pointed in
            // the configuration from OldEnd to the new end node's component.
            RestoreStartLinkage();
            var subseaLink = (SubseaLink)OldLink.Tag;
            var newEnd = (QFieldDevSubComponent)newLink.EndNode.Tag;
            newLink.Tag = subseaLink;
            SubseaNetworkRenderer.AddLinkInfoBox(newLink, subseaLink);
            SubseaComponent.Configuration.MoveSubseaLinkDestination(subseaLink, OldEnd, newEnd);
        }

        public override void Abort()
        {
            RestoreStartLinkage();
        }
    }
}
