using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Base class for the components that live inside another component's sub project
    /// (the equipment of a topside, the stations of a pipeline ...). It reads its inputs from
    /// its owner through an adapter.
    /// </summary>
    public abstract class QFieldDevSubComponent : QFieldDevComponent
    {
        protected QFieldDevSubComponent(string displayName)
            : base(displayName)
        {
        }

        /// <summary>
        /// The derived class keeps the adapter under its own adapter interface; it gives the
        /// sub-component the data of its owner.
        /// </summary>
        protected QFieldDevSubComponent(string displayName, ICompAdapter adapter)
            : base(displayName)
        {
        }

        protected QFieldDevSubComponent(string displayName, QFieldDevSubProject subProject)
            : base(displayName, subProject)
        {
        }

        /// <summary>
        /// A container sub-component (oil or gas processing) with its own sub project; the derived
        /// class keeps the adapter.
        /// </summary>
        protected QFieldDevSubComponent(string displayName, QFieldDevSubProject subProject, ICompAdapter adapter)
            : base(displayName, subProject)
        {
        }

        /// <summary>
        /// The integer code of the sub-component's kind within its container, as given to
        /// <see cref="IContainerComponent.CreateSubComponent"/>; it is persisted with the component.
        /// </summary>
        public int SubComponentSubType { get; set; }

        /// <summary>
        /// A sub-component has no location of its own: it sits inside its container.
        /// Sub-components that do belong to one place override this.
        /// </summary>
        public override ComponentLocationType ComponentLocation
        {
            get { return ComponentLocationType.LocationTypeNone; }
        }
    }
}
