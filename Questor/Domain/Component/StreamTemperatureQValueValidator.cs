/*
 * Warns when an active stream's temperature lies outside 0 to 150 °C. The messages show the limit
 * converted into the unit the user entered.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    internal class StreamTemperatureQValueValidator : IQValueValidator
    {
        private readonly IGasProcessingStreamAdapter _adapter;
        /// <summary>
        /// Rounds the converted limit shown in the message to three decimal places.
        /// </summary>
        private readonly QPrecision _precision = new QPrecision(QPrecisionType.DecimalPlaces, 3);

        public StreamTemperatureQValueValidator(IGasProcessingStreamAdapter adapter)
        {
            _adapter = adapter;
        }

        public void Validate(QValueValidatorOptions e)
        {
            if (!_adapter.IsActiveStream)
                return;

            QValue qValue = e.QValueToValidate;
            QUnit qValueUnit = qValue.QUnit;
            // Converted to Celsius so the fixed limits apply whatever unit the value is held in.
            double val = qValue.ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            if (val < 0)
            {
                // Converts the 0 °C limit into the value's own unit, giving 32 for Fahrenheit, so
                // the message reads "Should be 32 °F or greater".
                double min = CoreUnitDatabase.Convert(QUnitCategoryID.Temperature, QUnitID.Temperature_Degrees_Centigrade, qValueUnit.ID, 0);

                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = string.Format("Should be {0} {1} or greater", Maths.Round(min, _precision),
                                             qValueUnit.Abbr);
            }
            else if (val > 150)
            {
                // Converts the 150 °C upper limit the same way, which gives 302 in Fahrenheit.
                double max = CoreUnitDatabase.Convert(QUnitCategoryID.Temperature, QUnitID.Temperature_Degrees_Centigrade, qValueUnit.ID, 150);

                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = string.Format("Should be {0} {1} or less", Maths.Round(max, _precision),
                                             qValueUnit.Abbr);
            }
        }
    }
}
