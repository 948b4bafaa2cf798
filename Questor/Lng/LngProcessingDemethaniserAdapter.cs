/*
 * Demethaniser adapter that inherits the inlet-stream lookup and adds sales-gas specification
 * values, each read through the processing component's adapter captured at construction. The four
 * properties are explicit interface implementations, so callers reach them only through an
 * ILngProcessingDemethaniserAdapter reference.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Lng
{
    internal class LngProcessingDemethaniserAdapter : LngProcessingInletStreamAdapter, ILngProcessingDemethaniserAdapter
    {
        private ILngProcessingAdapter _ProcessingAdapter;

        public LngProcessingDemethaniserAdapter( LngProcessing Processing, string SubComponentName, string StreamId )
            : base( Processing, SubComponentName, StreamId )
        {
            // The adapter reference is taken once here, so if Processing.Adapter is later replaced
            // these properties keep reading the original instance.
            _ProcessingAdapter = Processing.Adapter;
        }


        #region ILngProcessingDemethaniserAdapter Members

        /// <summary>
        /// Each getter forwards the value unchanged, with no conversion or caching of its own.
        /// </summary>
        SalesGasSpecification ILngProcessingDemethaniserAdapter.SalesGasSpecificationType
        {
            get { return _ProcessingAdapter.SalesGasSpecificationType; }
        }

        double ILngProcessingDemethaniserAdapter.SalesGasSpecHHV_BtuScf
        {
            get { return _ProcessingAdapter.SalesGasSpecHHV_BtuScf; }
        }

        double ILngProcessingDemethaniserAdapter.SalesGasSpecWobbeNumber_BtuScf
        {
            get { return _ProcessingAdapter.SalesGasSpecWobbeNumber_BtuScf; }
        }

        double ILngProcessingDemethaniserAdapter.MaximumNitrogenContent
        {
            get { return _ProcessingAdapter.MaximumNitrogenContent; }
        }

        #endregion
    }
}
