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
        /// <summary>
        /// The adapter giving the sub-component the data of its owner.
        /// </summary>
        private readonly ICompAdapter _compAdapter;

        protected QFieldDevSubComponent(string displayName)
            : base(displayName)
        {
        }

        protected QFieldDevSubComponent(string displayName, ICompAdapter adapter)
            : base(displayName)
        {
            _compAdapter = adapter;
        }

        protected QFieldDevSubComponent(string displayName, QFieldDevSubProject subProject)
            : base(displayName, subProject)
        {
        }

        /// <summary>
        /// The integer code of the sub-component's kind within its container, as given to
        /// <see cref="IContainerComponent.CreateSubComponent"/>; it is persisted with the component.
        /// </summary>
        public int SubComponentSubType { get; set; }

        /// <summary>
        /// The adapter the sub-component was made with (null when made without one).
        /// </summary>
        public ICompAdapter CompAdapter
        {
            get { return _compAdapter; }
        }

        /// <summary>
        /// Sub-components sit inside their container, so they take its location.
        /// </summary>
        public override ComponentLocationType ComponentLocation
        {
            get { return ComponentLocationType.LocationTypeNone; }
        }
    }
}
