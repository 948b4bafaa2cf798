/*
 * Adapts a processing adapter to the nitrogen injection interface. All sales gas spec values, the
 * nitrogen limit and the inlet stream are read through from the wrapped processing adapter on each
 * access. Only the force-enabled flag is held here; it is set from outside with SetForceEnabled
 * and read back through the interface.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Lng
{
    internal class LngProcessingNitrogenInjectionAdapter : ILngProcessingNitrogenInjectionAdapter, ILngSubcomponentAdapter
    {
        /// <summary>
        /// Stored as given with no check, so a null here makes every pass-through property throw
        /// when read.
        /// </summary>
        private ILngProcessingAdapter _ProcessingAdapter;
        /// <summary>
        /// Off until SetForceEnabled is called.
        /// </summary>
        private bool _ForceEnabled = false;

        public LngProcessingNitrogenInjectionAdapter(ILngProcessingAdapter ProcessingAdapter)
        {
            _ProcessingAdapter = ProcessingAdapter;
        }

        /// <summary>
        /// Can be called at any time, and the new value is seen on the next read of ForceEnabled.
        /// </summary>
        public void SetForceEnabled( bool ForceEnabled )
        {
            _ForceEnabled = ForceEnabled;
        }


        #region ILngProcessingNitrogenInjectionAdapter Members

        /// <summary>
        /// The members below are explicit interface implementations, so they are reachable only
        /// through an ILngProcessingNitrogenInjectionAdapter reference, not through the class type.
        /// </summary>
        bool ILngProcessingNitrogenInjectionAdapter.ForceEnabled
        {
            get { return _ForceEnabled; }
        }

        SalesGasSpecification ILngProcessingNitrogenInjectionAdapter.SalesGasSpecificationType
        {
            get { return _ProcessingAdapter.SalesGasSpecificationType; }
        }

        double ILngProcessingNitrogenInjectionAdapter.SalesGasSpecHHV_BtuScf
        {
            get { return _ProcessingAdapter.SalesGasSpecHHV_BtuScf; }
        }

        double ILngProcessingNitrogenInjectionAdapter.SalesGasSpecWobbeNumber_BtuScf
        {
            get { return _ProcessingAdapter.SalesGasSpecWobbeNumber_BtuScf; }
        }

        double ILngProcessingNitrogenInjectionAdapter.MaximumNitrogenContent
        {
            get { return _ProcessingAdapter.MaximumNitrogenContent; }
        }

        LngProcessingStreamLiquid ILngProcessingNitrogenInjectionAdapter.InletStream
        {
            // The inlet stream, like the spec values, is read from the processing adapter at each
            // access rather than stored here.
            get { return _ProcessingAdapter.InletStream; }
        }

        #endregion

        #region ILngSubcomponentAdapter Members

        public SpecificType SpecificComponentType
        {
            // Reports the liquid stream type, the same as the inlet stream adapters.
            get { return SpecificType.LngRegasOnshore; }
        }

        #endregion
    }
}
