/*
 * Checks a CO2 value only when the adapter reports an active stream. It compares the value in
 * percent so the limits hold whatever unit was entered, and reports out-of-range values by setting
 * a warning level and text on the options object.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Warns when CO2 is outside 0 to 100 mol%; the upper limit is shown converted into the value's
    /// own unit.
    /// </summary>
    internal class StreamCO2QValueValidator : IQValueValidator
    {
        private readonly IGasProcessingStreamAdapter _adapter;
        private readonly QPrecision _precision = new QPrecision(QPrecisionType.DecimalPlaces, 3);

        public StreamCO2QValueValidator(IGasProcessingStreamAdapter adapter)
        {
            _adapter = adapter;
        }

        public void Validate(QValueValidatorOptions e)
        {
            // Inactive streams leave the status untouched, whatever the value.
            if (!_adapter.IsActiveStream)
                return;

            QUnit qValueUnit = e.QValueToValidate.QUnit;
            double val = e.QValueToValidate.ToDouble(QUnitID.Gas_concentration_Percentage);
            if (val < 0)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = "Should be 0 " + qValueUnit.Abbr + " or greater";
            }
            else if (val > 100)
            {
                // For a value entered in another unit, 100 % is converted into that unit and
                // rounded to three decimals for the message.
                double max = CoreUnitDatabase.Convert(QUnitCategoryID.GasConcentrationCO2, QUnitID.Gas_concentration_Percentage, qValueUnit.ID, 100);

                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = string.Format("Should be {0} {1} or less", Maths.Round(max, _precision),
                                             qValueUnit.Abbr);
            }
        }
    }
}
