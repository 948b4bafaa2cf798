/*
 * Supply fixed default inputs for LNG processing components: the gas specification type, heating
 * value and Wobbe limits, a nitrogen limit, a component type and an inlet stream. Every value is a
 * constant, so results from these defaults depend only on the component's own calculation.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// Each access to InletStream builds a new stream named "Inlet stream", so callers share no
    /// state through it.
    /// </summary>
    internal class DefaultLngProcessingAdapter : ILngProcessingAdapter, ILngSubcomponentAdapter
    {
        #region ILngProcessingAdapter Members

        SalesGasSpecification ILngProcessingAdapter.SalesGasSpecificationType
        {
            get { return SalesGasSpecification.HigherHeatingValue; }
        }

        double ILngProcessingAdapter.SalesGasSpecHHV_BtuScf
        {
            get { return 1100; }
        }

        double ILngProcessingAdapter.SalesGasSpecWobbeNumber_BtuScf
        {
            get { return 1300; }
        }

        double ILngProcessingAdapter.MaximumNitrogenContent
        {
            get { return 4; }
        }

        LngProcessingStreamLiquid ILngProcessingAdapter.InletStream
        {
            get { return new LngProcessingStreamLiquid("Inlet stream"); }
        }

        public RalnoTo.Questor.Domain.Component.SpecificType SpecificComponentType
        {
            get
            {
                return RalnoTo.Questor.Domain.Component.SpecificType.LngRegasOnshore;
            }
        }
        #endregion
    }

    
    /// <summary>
    /// Gives the same fixed values as the general default adapter, except for a Wobbe limit of 1400
    /// instead of 1300; its InletStream returns null.
    /// </summary>
    internal class DefaultLngProcessingDemethaniserAdapter : ILngProcessingDemethaniserAdapter, ILngStreamLiquidInletAdapter, ILngSubcomponentAdapter
    {
        public DefaultLngProcessingDemethaniserAdapter()
        {
           
        }

        #region ILngProcessingAdapter Members

        SalesGasSpecification ILngProcessingDemethaniserAdapter.SalesGasSpecificationType
        {
            get { return SalesGasSpecification.HigherHeatingValue; }
        }

        double ILngProcessingDemethaniserAdapter.SalesGasSpecHHV_BtuScf
        {
            get { return 1100; }
        }

        double ILngProcessingDemethaniserAdapter.SalesGasSpecWobbeNumber_BtuScf
        {
            get { return 1400; }
        }

        public LngProcessingStreamLiquid InletStream
        {
            get { return null;}
        }

        double ILngProcessingDemethaniserAdapter.MaximumNitrogenContent
        {
            get { return 4; }
        }

        /// <summary>
        /// Both default adapters report the same onshore regas component type.
        /// </summary>
        public RalnoTo.Questor.Domain.Component.SpecificType SpecificComponentType
        {
            get
            {
                return RalnoTo.Questor.Domain.Component.SpecificType.LngRegasOnshore;
            }
        }
        #endregion
    }
}
