/*
 * Resolves an LNG processing component's liquid inlet stream by name. The component, a
 * sub-component name and a stream id are stored at construction, and each read of InletStream
 * searches the component's sub-project for that sub-component and asks it for the stream. Nothing
 * is cached, so every read repeats the lookup.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// Stream liquid inlet adapter for LngProcessing components
    /// </summary>
    public class LngProcessingInletStreamAdapter : ILngStreamLiquidInletAdapter, ILngSubcomponentAdapter
    {
        private LngProcessing _Processing;
        private string _SubComponentName = string.Empty;
        private string _StreamId = string.Empty;

        public LngProcessingInletStreamAdapter(LngProcessing Processing, string SubComponentName, string StreamId)
            : base()
        {
            _Processing = Processing;
            _SubComponentName = SubComponentName;
            _StreamId = StreamId;
        }

        #region ILngStreamLiquidInletAdapter Members

        public LngProcessingStreamLiquid InletStream
        {
            get
            {
                LngProcessingStreamLiquid ret = null;

                // The explicit cast throws if the processing component is not a
                // QFieldDevComponent; a null search result, or one that is not an
                // ILngStreamContainer, becomes null through the as-cast.
                ILngStreamContainer streamContainer = ((QFieldDevComponent)_Processing).SubProject.FindComponentByName(_SubComponentName) as ILngStreamContainer;

                if (streamContainer != null)
                {
                    // Checking StreamExists first makes an unknown stream id yield null instead of
                    // passing it to GetStream.
                    if (streamContainer.StreamExists(_StreamId))
                    {
                        ret = streamContainer.GetStream(_StreamId);
                    }
                }

                return ret;
            }
        }

        #endregion
        
        #region ILngSubcomponentAdapter Members

        /// <summary>
        /// Always LngRegasOnshore, and the derived adapters here inherit this value unchanged.
        /// </summary>
        public SpecificType SpecificComponentType
        {
            get { return SpecificType.LngRegasOnshore; }
        }

        #endregion
    }
}
