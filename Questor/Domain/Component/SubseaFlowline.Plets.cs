using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The end PLETs of a subsea flowline, held in its sub-project.
    /// </summary>
    public partial class SubseaFlowline : IContainerComponent
    {
        private const string PletsName = "Plets";

        partial void InitialisePlets()
        {
            SubProject = new QFieldDevSubProject(Name + ID + "SubProject");
            ((IContainerComponent)this).CreateConfiguration();
        }

        /// <summary>
        /// The sub-component ids of a flowline.
        /// </summary>
        private enum SubComponentType
        {
            Plets = 1
        }

        /// <summary>
        /// Gets the PLETs at the two ends of the flowline.
        /// </summary>
        public FlowlinePlets Plets => SubProject?.FindComponentByName(PletsName) as FlowlinePlets;

        public Plet WellEndPlet => Plets?.Plet1;

        public Plet TieBackEndPlet => Plets?.Plet2;

        QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
        {
            switch ((SubComponentType)subComponentType)
            {
                case SubComponentType.Plets:
                    return new FlowlinePlets(name, new SubseaFlowlinePletsAdapter(this)) { SubComponentSubType = subComponentType };
                default:
                    return null;
            }
        }

        /// <summary>
        /// Adds the PLETs when the sub-project lacks them.
        /// </summary>
        void IContainerComponent.CreateConfiguration()
        {
            if (SubProject.FindComponentByName(PletsName) == null)
            {
                SubProject.AddComponent(((IContainerComponent)this).CreateSubComponent((int)SubComponentType.Plets, PletsName));
            }
        }

        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
        }

        void IContainerComponent.RemoveInvalidSubComponentProxies()
        {
            RemoveInvalidSubComponentProxies(typeof(SubComponentType));
        }
    }
}
