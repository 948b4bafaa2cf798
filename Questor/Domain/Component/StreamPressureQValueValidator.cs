/*
 * Validates an active stream's pressure after converting it to bara, picking one message from an
 * ordered chain of checks. The order is Stream 1's higher minimum, then non-positive values, then
 * sub-atmospheric values, then the upper limit. Only the first matching check sets the status
 * level and text.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Checks pressure in bara. Below 3.5 is critical on Stream 1; zero or less is critical; below
    /// one atmosphere or above 200 gives a warning.
    /// </summary>
    internal class StreamPressureQValueValidator : IQValueValidator
    {
        private readonly string _streamName;
        private readonly IGasProcessingStreamAdapter _adapter;
        private readonly QPrecision _precision = new QPrecision(QPrecisionType.DecimalPlaces, 3);

        public StreamPressureQValueValidator(string streamName, IGasProcessingStreamAdapter adapter)
        {
            _streamName = streamName;
            _adapter = adapter;
        }

        public void Validate(QValueValidatorOptions e)
        {
            // No checks run for an inactive stream.
            if (!_adapter.IsActiveStream)
                return;

            QValue qValue = e.QValueToValidate;
            QUnit qValueUnit = qValue.QUnit;
            double pConv = qValue.ToDouble(QUnitID.Pressure_Bars_absolute);
            // One atmosphere in bara, about 1.013, is used both as the warning limit and as the
            // limit passed to CreateMessage.
            double atmosConv = Pressure.AtmospheresToBara.Calculate(1);

            // This check comes first, so on Stream 1 any value under 3.5 bara, including zero or
            // negative, gets this message.
            if (pConv < 3.5 && _streamName == "Stream 1")
            {
                // The 3.5 bara minimum is converted into the unit the value was entered in, so a
                // value given in psi gets its message in psi.
                double min = CoreUnitDatabase.Convert(QUnitCategoryID.Pressure, QUnitID.Pressure_Bars_absolute, qValueUnit.ID, 3.50000);

                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = string.Format("Must be {0} {1} or greater", Maths.Round(min, _precision),
                                             qValueUnit.Abbr);
            }
            else if (pConv <= 0)
            {
                // On streams other than Stream 1, zero or negative pressure is critical rather
                // than a warning.
                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = StaticRangeQValueValidator.CreateMessage(
                    "Must be greater than 0 " + qValueUnit.Abbr, qValue, QUnitID.Pressure_Bars_absolute, atmosConv);
            }
            else if (pConv < atmosConv)
            {
                // Pressures between 0 and one atmosphere only raise a warning, e.g. 0.5 bara on a
                // stream other than Stream 1.
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = StaticRangeQValueValidator.CreateMessage(
                    "Should be atmospheric pressure (#limit#) or greater", qValue, QUnitID.Pressure_Bars_absolute, atmosConv);
            }
            else if (pConv > 200) // Approximate 3000psig as per Questor validation
            {
                // The 200 bara limit is converted into the value's unit and rounded to three
                // decimals for the message; in bara it stays 200.
                double max = CoreUnitDatabase.Convert(QUnitCategoryID.Pressure, QUnitID.Pressure_Bars_absolute, qValueUnit.ID, 200);

                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = string.Format("Should be {0} {1} or less", Maths.Round(max, _precision), qValueUnit.Abbr);
            }
        }
    }
}
