/*
 * Checks a length, in any unit, against limits held in metres. Below 0.1 m is critical and above
 * 1000 m is a warning. Values in between, including both bounds, pass. Messages show the breached
 * limit converted into the entered unit and rounded to three decimal places. Null values set no
 * status.
 */
#region Using directives

using System;
using System.Text;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain;

#endregion

namespace RalnoTo.Questor.Lng
{
    class LengthQValueValidator : IQValueValidator
    {
        public LengthQValueValidator()
        {
        }

        public void Validate(QValueValidatorOptions e)
        {
            QPrecision precision = new QPrecision(QPrecisionType.DecimalPlaces, 3);
            if (!e.QValueToValidate.IsNull)
            {
                double totalFlow = e.QValueToValidate.ToDouble(QUnitID.Length_Metres);
                QUnit enteredUnit = e.QValueToValidate.QUnit;

                if (totalFlow < 0.1) //example - try to decrease the length
                {
                    // Example: with millimetres entered, the 0.1 m limit becomes 100 and the
                    // message shows 100 followed by the millimetre abbreviation.
                    double convertedValue = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Metres, enteredUnit.ID, 0.1);
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Length must be greater than " + Maths.Round(convertedValue, precision) + " " + enteredUnit.Abbr;
                }
                else if (totalFlow > 1000) //example - try to increase the length 
                {
                    double convertedValue = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Metres, enteredUnit.ID, 1000);
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "Length should be less than " + Maths.Round(convertedValue, precision) + " " + enteredUnit.Abbr;
                }
            }
        }
    }
}
