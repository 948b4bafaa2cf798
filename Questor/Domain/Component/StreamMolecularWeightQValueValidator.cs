/*
 * Checks a stream's molecular weight against the range 18 to 45, but only while the stream is
 * active.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    internal class StreamMolecularWeightQValueValidator : IQValueValidator
    {
        private readonly string _streamName;
        private readonly IGasProcessingStreamAdapter _adapter;

        public StreamMolecularWeightQValueValidator(string streamName, IGasProcessingStreamAdapter adapter)
        {
            _streamName = streamName;
            _adapter = adapter;
        }

        public void Validate(QValueValidatorOptions e)
        {
            if (!_adapter.IsActiveStream)
                return;

            double val = e.QValueToValidate.ToDouble();
            // Below 18 is critical on "Stream 1" and only a warning on any other stream, so 16 on
            // "Stream 2" gives "Should be 18 or greater". Above 45 is a warning on every stream,
            // and values from 18 to 45 leave the status untouched.
            if (val < 18 && _streamName == "Stream 1")
            {
                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = "Must be 18 or greater";
            }
            else if (val < 18)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = "Should be 18 or greater";
            }
            else if (val > 45)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = "Should be 45 or less";
            }
        }
    }
}
