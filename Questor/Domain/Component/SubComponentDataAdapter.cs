namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Base class of the adapters that feed a sub-component with the data of the container
    /// component holding it.
    /// </summary>
    public abstract class SubComponentDataAdapter : ICompAdapter
    {
        /// <summary>
        /// The container component whose data the adapter passes on.
        /// </summary>
        protected IContainerComponent containerComponent;

        protected SubComponentDataAdapter()
        {
        }

        protected SubComponentDataAdapter(IContainerComponent container)
        {
            containerComponent = container;
        }

        /// <summary>
        /// The container component whose data the adapter passes on.
        /// </summary>
        public IContainerComponent ContainerComponent
        {
            get { return containerComponent; }
        }
    }
}
