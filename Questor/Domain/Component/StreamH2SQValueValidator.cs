/*
 * Validates an H2S value only on an active stream, converting it to ppm for both checks. Any
 * warning is written back onto the options object rather than thrown.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Warns when H2S is below 0 or above 1,000,000 ppm, the whole possible range, so only values
    /// that cannot occur are flagged.
    /// </summary>
    internal class StreamH2SQValueValidator : IQValueValidator
    {
        private readonly IGasProcessingStreamAdapter _adapter;
        private readonly QPrecision _precision = new QPrecision(QPrecisionType.DecimalPlaces, 3);

        public StreamH2SQValueValidator(IGasProcessingStreamAdapter adapter)
        {
            _adapter = adapter;
        }

        public void Validate(QValueValidatorOptions e)
        {
            // An inactive stream skips both checks, so no status is set for it.
            if (!_adapter.IsActiveStream)
                return;

            QUnit qValueUnit = e.QValueToValidate.QUnit;
            double val = e.QValueToValidate.ToDouble(QUnitID.Gas_concentration_Parts_per_million);
            if (val < 0)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = "Should be 0 " + qValueUnit.Abbr + " or greater";
            }
            else if (val > 1000000)
            {
                // The upper limit is converted from ppm into the unit the value is held in; for a
                // value held in ppm it stays 1000000.
                double max = CoreUnitDatabase.Convert(QUnitCategoryID.GasConcentrationH2S, QUnitID.Gas_concentration_Parts_per_million, qValueUnit.ID, 1000000);

                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = string.Format("Should be {0} {1} or less", Maths.Round(max, _precision),
                                             qValueUnit.Abbr);
            }
        }
    }
}
