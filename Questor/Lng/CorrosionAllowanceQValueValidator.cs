/*
 * Checks a corrosion allowance entered in any length unit against limits held in millimetres, and
 * writes a status level and message into the options object. The value is converted to millimetres
 * for the comparison. Each limit shown in a message is converted back into the entered unit and
 * rounded to three decimal places. A null value leaves the status untouched.
 */
#region Using directives

using System;
using System.Text;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain;

#endregion

namespace RalnoTo.Questor.Lng
{
    class CorrosionAllowanceQValueValidator : IQValueValidator
    {
        public CorrosionAllowanceQValueValidator()
        {
        }

        public void Validate(QValueValidatorOptions e)
        {
            QPrecision precision = new QPrecision(QPrecisionType.DecimalPlaces, 3);
            if (!e.QValueToValidate.IsNull)
            {
                double value = e.QValueToValidate.ToDouble(QUnitID.Length_Millimetres);
                QUnit enteredUnit = e.QValueToValidate.QUnit;

                // Checks run from most to least severe, so a value above 100 mm gets only the
                // critical message, never the 10 mm warning. Zero passes; only negatives are
                // critical.
                if (value < 0)
                {
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Corrosion allowance must be greater than 0 " + enteredUnit.Abbr;
                }
                else if (value > 100)
                {
                    //Error
                    double convertedValue = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Millimetres, enteredUnit.ID, 100);
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Corrosion allowance must be less than " + Maths.Round(convertedValue, precision) + " " + enteredUnit.Abbr;
                }
                else if (value > 10)
                {
                    // Example: with inches entered, 10 mm converts to about 0.3937 in and is shown
                    // as 0.394.
                    double convertedValue = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Millimetres, enteredUnit.ID, 10);
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "Corrosion allowance should be less than " + Maths.Round(convertedValue, precision) + " " + enteredUnit.Abbr;
                }
            }
        }
    }
}
