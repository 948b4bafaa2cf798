/*
 * Gives each custom equipment item read access to its container's settings: every member forwards
 * to the container's own adapter at the time of the call, so an item always sees the current
 * treat-as list and the four include flags.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component.CustomEquipment
{
    internal class CustomEquipmentContainerItemAdapter : ICustomEquipmentItemAdapter
    {
        /// <summary>
        /// Set once in the constructor; the container builds a new adapter for each item it
        /// creates.
        /// </summary>
        private readonly CustomEquipmentContainer _container;

        public CustomEquipmentContainerItemAdapter(CustomEquipmentContainer container)
        {
            _container = container;
        }

        public QValue GetTreatAsList()
        {
            return _container.Adapter.GetTreatAsList();
        }

        public bool IncludeHeatingMedium
        {
            get { return _container.Adapter.IncludeHeatingMedium; }
        }

        public bool IncludeCoolingMedium
        {
            get { return _container.Adapter.IncludeCoolingMedium; }
        }

        public bool IncludePowerRequirement
        {
            get { return _container.Adapter.IncludePowerRequirement; }
        }

        public bool IncludeFoundationsArea
        {
            get { return _container.Adapter.IncludeFoundationsArea; }
        }
    }
}
