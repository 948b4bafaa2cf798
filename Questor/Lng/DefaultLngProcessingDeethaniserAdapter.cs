/*
 * Supplies fixed default answers for a deethaniser subcomponent that has no owner to read from. It
 * reports no inlet stream and always gives the same component type.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using Lng = RalnoTo.Questor.Lng;

namespace RalnoTo.Questor.Lng
{
    class DefaultLngProcessingDeethaniserAdapter : ILngProcessingDeethaniserAdapter, ILngStreamLiquidInletAdapter, ILngSubcomponentAdapter
    {
        #region constructor
        /// <summary>
        /// Takes no arguments and holds no state, so every instance gives identical answers.
        /// </summary>
        public DefaultLngProcessingDeethaniserAdapter() : base()
        {
        }
        #endregion constructor
        #region interface implementations

        #region ILngStreamLiquidInletAdapter Members

        /// <summary>
        /// Always null, so a caller that reads the inlet stream through this adapter gets no stream
        /// and must handle that case.
        /// </summary>
        public LngProcessingStreamLiquid InletStream
        {
            get { return null; }
        }

        #endregion

        #region ILngSubcomponentAdapter Members

        public SpecificType SpecificComponentType
        {
            // This is the component type that picks the technical data reader used for table
            // lookups.
            get { return SpecificType.LngRegasOnshore; }
        }

        #endregion
        #endregion interface implementations
    }
}
