/*
 * Flags a length outside 0.1 m to 1000 m, giving a critical status below the range and a warning
 * above it; a null value is left unflagged.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// Validator for length fields
    /// </summary>
    class LengthQValueValidator : IQValueValidator
    {
        public void Validate(QValueValidatorOptions e)
        {
            QPrecision formattedPrecision = new QPrecision(QPrecisionType.DecimalPlaces, 3);

            if (!e.QValueToValidate.IsNull)
            {
                // The comparison is done in metres, whatever unit the value was entered in.
                double drawnUnitsToSI = e.QValueToValidate.ToDouble(QUnitID.Length_Metres);
                QUnit currentFormat = e.QValueToValidate.QUnit;

                if (drawnUnitsToSI < 0.1)
                {
                    // The limit is converted back into the entered unit for the message, so for a
                    // value in feet 0.1 m shows as about 0.328.
                    double recMinLength = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Metres, currentFormat.ID, 0.1);
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Length must be greater than " + Maths.Round(recMinLength, formattedPrecision) + " " + currentFormat.Abbr;
                }
                else if (drawnUnitsToSI > 1000)
                {
                    double recMaxLength = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Metres, currentFormat.ID, 1000);
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "Length should be less than " + Maths.Round(recMaxLength, formattedPrecision) + " " + currentFormat.Abbr;
                }
            }

        }
    }
}
