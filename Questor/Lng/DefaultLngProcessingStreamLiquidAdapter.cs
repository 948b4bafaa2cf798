/*
 * Supplies fixed default values for the onshore regasification adapter. The source stream always
 * returns null, and the component type is always SpecificType.LngRegasOnshore.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Lng
{
	internal class DefaultLngProcessingStreamLiquidAdapter : ILngProcessingStreamLiquidAdapter, ILngSubcomponentAdapter
	{
		public DefaultLngProcessingStreamLiquidAdapter()
		{
		}

		LngProcessingStreamLiquid ILngProcessingStreamLiquidAdapter.SourceStream
		{
			get
			{
				return null;
			}
		}

		public SpecificType SpecificComponentType
		{
			get
			{
				return SpecificType.LngRegasOnshore;
			}
		}
	}
}
