/*
 * Supplies fixed control and communications inputs for the onshore LNG regas component: inlet
 * capacity 0.1, gas export flowrate 1.0 and component type LngRegasOnshore.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
	internal class DefaultLngRegasOnshoreControlAndCommunicationsAdapter : ILngRegasOnshoreControlAndCommunicationsAdapter, RalnoTo.Questor.Lng.ILngSubcomponentAdapter
	{
		public DefaultLngRegasOnshoreControlAndCommunicationsAdapter()
		{
		}

		public double InletCapacityLngMbblPerDay
		{
			get { return 0.1; }
		}

		public SpecificType SpecificComponentType
		{
			get { return SpecificType.LngRegasOnshore; }
		}

		public double GasExportFlowrateMMScfd
		{
			get { return 1.0; }
		}
	}
}
