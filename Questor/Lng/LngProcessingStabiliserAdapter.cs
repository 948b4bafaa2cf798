/*
 * Stabiliser adapter that adds no members: it passes the processing component, sub-component name
 * and stream id to the inherited inlet-stream lookup.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Lng
{
    internal class LngProcessingStabiliserAdapter : LngProcessingInletStreamAdapter, ILngProcessingStabiliserAdapter
    {
        public LngProcessingStabiliserAdapter( LngProcessing Processing, string SubComponentName, string StreamId ) :
            base( Processing, SubComponentName, StreamId )
        {
        }
    }
}
