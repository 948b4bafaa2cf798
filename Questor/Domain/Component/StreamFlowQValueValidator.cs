/*
 * Marks a negative flow as critical, but only on an active stream named "Stream 1"; other streams
 * and inactive streams pass unchecked.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    internal class StreamFlowQValueValidator : IQValueValidator
    {
        private readonly string _streamName;
        private readonly IGasProcessingStreamAdapter _adapter;

        public StreamFlowQValueValidator(string streamName, IGasProcessingStreamAdapter adapter)
        {
            _streamName = streamName;
            _adapter = adapter;
        }

        public void Validate(QValueValidatorOptions e)
        {
            if (!_adapter.IsActiveStream)
                return;

            QValue qValue = e.QValueToValidate;
            QUnit qValueUnit = qValue.QUnit;
            // The value is compared in its own unit, and zero is the same in every flow unit, so
            // no conversion is needed. A flow of exactly 0 passes.
            if (qValue.ToDouble(qValueUnit.ID) < 0 && _streamName == "Stream 1")
            {
                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = "Must be greater than 0 " + qValueUnit.Abbr;
            }
        }
    }
}
