using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Container that keeps one SubseaFlowlineTermination for each link/flowline id pair listed by
    /// the adapter, all held in its own subproject.
    /// </summary>
    public class SubseaFlowlineTerminationCollection
        : QFieldDevSubComponent, IQTechnicalEngine, IContainerComponent
    {
        /// <summary>
        /// Prefix used to create a unique name for each flowline termination.
        /// </summary>
        private const string SubseaFlowlineTerminationPrefix = "SubseaFlowlineTermination";

        /// <summary>
        /// Initializes a new instance of the <see cref="SubseaFlowlineTerminationCollection"/> class.
        /// </summary>
        /// <param name="name">Name of the new component.</param>
        /// <param name="adapter">Adapter to be used by the component.</param>
        internal SubseaFlowlineTerminationCollection(string name, ISubseaFlowlineTerminationCollectionAdapter adapter) : base(name, adapter)
        {
            // The subproject created below is named from Name plus ID, so each collection gets a
            // distinct subproject name.
            Adapter = adapter;

            // Constructor code specifies exact component type.
            base.ComponentType = ComponentType.COMP_SUBSEA_PROJECTLEVEL;

            // Create subproject for the component.
            base.SubProject = new QFieldDevSubProject(this.Name + this.ID + "SubProject");

            // Set a sensible default alias.
            Alias = "Flowline terminations";
        }

        /// <summary>
        /// Gets a reference to the adapter.
        /// </summary>
        public ISubseaFlowlineTerminationCollectionAdapter Adapter { get; }

        /// <summary>
        /// Gets an ordered list of the flowline terminations.
        /// </summary>
        public IOrderedEnumerable<SubseaFlowlineTermination> FlowlineTerminationsOrderedList =>
            SubProject.SubComponents.OfType<SubseaFlowlineTermination>()
            .OrderBy(ft => ft.AssociatedLinkAlias)
            .ThenBy(ft => ft.FluidTypeSortOrderId);

        #region IQTechnicalEngine members

        void IQTechnicalEngine.Calculate()
        {
            // Every calculation pass rebuilds the set of terminations from the adapter's current
            // ids.
            BuildSubProject();
        }

        QProperties IQTechnicalEngine.Properties { get => _qPropTE; set => _qPropTE = value; }

        #endregion

        /// <summary>
        /// Builds (or rebuilds) the subproject based on the guids from the adapter.
        /// </summary>
        private void BuildSubProject()
        {
            // Each id is a composite "link:flowline" id in the format built by
            // SubseaFlowlineTerminationId.Compose.
            var associatedGuids = Adapter.AssociatedGuids;
            foreach (var guid in associatedGuids)
            {
                // Locate or create flowline termination component.
                var (linkId, flowlineId) = SubseaFlowlineTerminationId.Decompose(guid);
                // An existing termination is reused, so its name and stored property values
                // survive a rebuild. A duplicate id finds the same component again.
                var flowlineTermination = SubProject.SubComponents.OfType<SubseaFlowlineTermination>()
                    .FirstOrDefault(ft => ft.AssociatedLinkGuid == linkId && ft.AssociatedFlowlineGuid == flowlineId);
                if (flowlineTermination == null)
                {
                    flowlineTermination = AddFlowlineTermination();
                }

                // Assign updated adapter.
                var linkAlias = GetLinkAlias(linkId);
                // A new adapter is assigned on every rebuild so the ids and link alias follow the
                // current model.
                var flowlineTerminationAdapter = new SubseaFlowlineTerminationAdapter(this, linkId, flowlineId, linkAlias);
                flowlineTermination.Adapter = flowlineTerminationAdapter;

                // Let the flowline termination update on its own.
                ((IQTechnicalEngine)flowlineTermination).Calculate();
            }

            // Runs after the loop, once every listed id has a termination. Terminations whose id
            // is no longer listed are removed.
            CleanUpUnusedFlowlineTerminations(associatedGuids);
        }

        /// <summary>
        /// Adds a new flowline termination to the subproject.
        /// </summary>
        /// <returns>Reference to the new flowline termination.</returns>
        private SubseaFlowlineTermination AddFlowlineTermination()
        {
            // Numbers are not reused within the current set: with names ending 01 and 03, the next
            // one is 04.
            var nextNumericId = GetNextNumericId();
            var nextName = SubseaFlowlineTerminationPrefix + nextNumericId;
            var component = ((IContainerComponent)this).CreateSubComponent((int)SpecificType.SubseaFlowlineTermination, nextName);
            SubProject.AddComponent(component);
            return (SubseaFlowlineTermination)component;
        }

        /// <summary>
        /// Gets a numeric string (unique among current flowline termination names) to be used for naming 
        /// the next flowline termination.
        /// </summary>
        private string GetNextNumericId()
        {
            var maxValue = 0;
            foreach (var term in SubProject.SubComponents)
            {
                var name = term.Name;
                // Only names containing the prefix count. The rest of such a name must parse as an
                // integer, or Convert.ToInt32 throws.
                if (name.Contains(SubseaFlowlineTerminationPrefix))
                {
                    var numericId = Convert.ToInt32(name.Substring(SubseaFlowlineTerminationPrefix.Length));
                    maxValue = Math.Max(maxValue, numericId);
                }
            }

            var nextValue = maxValue + 1;
            // Pads to two digits: 4 becomes "04", while 100 stays "100".
            return nextValue.ToString("00");
        }

        /// <summary>
        /// Gets the alias of the link with the specified id.
        /// </summary>
        private string GetLinkAlias(string linkId)
        {
            // Use special alias when dealing with pseudo flowline on riser base system.
            if (linkId == "PseudoRbglLinkId")
            {
                return "Riser base";
            }
            else
            {
                return Adapter.GetAssociatedLinkAlias(linkId);
            }
        }

        /// <summary>
        /// Removes flowline termination components that are not associated with any link.
        /// </summary>
        private void CleanUpUnusedFlowlineTerminations(IEnumerable<string> associatedGuids)
        {
            // Removals are collected first so the subcomponent collection is not modified while it
            // is being enumerated.
            var unusedFlowlineTerminations = new List<SubseaFlowlineTermination>();

            // Loop over current flowline terminations to find ones that should be removed.
            foreach (var existing in SubProject.SubComponents.OfType<SubseaFlowlineTermination>())
            {
                // Rebuilt with the same Compose format so it compares equal to the adapter's ids.
                var currentGuid = SubseaFlowlineTerminationId.Compose(existing.AssociatedLinkGuid, existing.AssociatedFlowlineGuid);
                if (!associatedGuids.Contains(currentGuid))
                {
                    unusedFlowlineTerminations.Add(existing);
                }
            }

            foreach (var unused in unusedFlowlineTerminations)
            {
                SubProject.RemoveComponent(unused);
            }
        }

        #region IContainerComponent members

        QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
        {
            return new SubseaFlowlineTermination(name);
        }

        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
        }

        void IContainerComponent.CreateConfiguration()
        {
        }

        void IContainerComponent.RemoveInvalidSubComponentProxies()
        {
            RemoveInvalidSubComponentProxies(typeof(SpecificType));
        }

        #endregion
    }
}
