/*
 * Flags a pipe wall thickness outside 0.216 mm to 6 mm. Unlike the length check, both ends of the
 * range give a critical status, and a null value is left unflagged.
 */
using System;
using System.Text;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// Validator for wall thickness fields
    /// </summary>
    class WallThicknessQValueValidator : IQValueValidator
    {
        public void Validate(QValueValidatorOptions e)
        {
            QPrecision formattedPrecision = new QPrecision(QPrecisionType.DecimalPlaces, 3);

            if (!e.QValueToValidate.IsNull)
            {
                // The thresholds are compared in millimetres regardless of the entered unit.
                double drawnUnitsToSI = e.QValueToValidate.ToDouble(QUnitID.Length_Millimetres);
                QUnit currentFormat = e.QValueToValidate.QUnit;

                // Exactly 0.216 mm passes, since the test is strict.
                if (drawnUnitsToSI < 0.216)
                {
                    double recMinThickness = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Millimetres, currentFormat.ID, 0.216);
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Wall thickness must be greater than " + Maths.Round(recMinThickness, formattedPrecision) + " " + currentFormat.Abbr;
                }
                else if (drawnUnitsToSI > 6)
                {
                    // The limit is reported in the entered unit, rounded to three decimals, so for
                    // a value in inches 6 mm shows as 0.236.
                    double recMaxThickness = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Millimetres, currentFormat.ID, 6);
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Wall thickness must be less than " + Maths.Round(recMaxThickness, formattedPrecision) + " " + currentFormat.Abbr;
                }
            }

        }
    }
}
