/*
 * Checks a wall thickness, in any length unit, against limits held in inches. Both breaches are
 * critical: below 0.216 in and above 6 in. Messages give the breached limit converted into the
 * entered unit and rounded to three decimal places. Null values set no status.
 */
#region Using directives

using System;
using System.Text;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain;

#endregion

namespace RalnoTo.Questor.Lng
{
    class WallThicknessQValueValidator : IQValueValidator
    {
        public WallThicknessQValueValidator()
        {
        }

        public void Validate(QValueValidatorOptions e)
        {
            QPrecision precision = new QPrecision(QPrecisionType.DecimalPlaces, 3);
            if (!e.QValueToValidate.IsNull)
            {
                double value = e.QValueToValidate.ToDouble(QUnitID.Length_Inches);
                QUnit enteredUnit = e.QValueToValidate.QUnit;

                if (value < 0.216) //example - try to decrease the wall thickness
                {
                    // Example: with millimetres entered, 0.216 in converts to 5.4864 and is shown
                    // as 5.486.
                    double convertedValue = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Inches, enteredUnit.ID, 0.216);
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Wall thickness must be greater than " + Maths.Round(convertedValue, precision) + " " + enteredUnit.Abbr;
                }
                else if (value > 6) //example - try to increase the wall thickness 
                {
                    //Error
                    double convertedValue = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Inches, enteredUnit.ID, 6);
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Wall thickness must be less than " + Maths.Round(convertedValue, precision) + " " + enteredUnit.Abbr;
                }
            }
        }
    }
}
