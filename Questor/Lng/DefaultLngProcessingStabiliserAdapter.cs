/*
 * Supplies a stabiliser adapter with fixed answers: it reports no inlet stream (null) and always
 * gives LngRegasOnshore as its component type.
 */
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Lng
{
	#region DefaultLngProcessingStabiliserAdapter
    class DefaultLngProcessingStabiliserAdapter : ILngProcessingStabiliserAdapter
	{
		#region ILngProcessingStabiliserAdapter Members
		public LngProcessingStreamLiquid InletStream
		{
			get { return null; }
		}
		#endregion

		#region ILngSubcomponentAdapter Members

		public Domain.Component.SpecificType SpecificComponentType
		{
			get
			{
				return Domain.Component.SpecificType.LngRegasOnshore;
			}
		}

		#endregion
	}
	#endregion
}
