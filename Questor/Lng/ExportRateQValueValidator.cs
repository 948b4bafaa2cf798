/*
 * Checks an export mass flow against a fixed ceiling of 1000 kg/s and rejects negative values. The
 * ceiling is converted into the entered unit and rounded to three decimal places for the warning
 * text.
 */
namespace RalnoTo.Questor.Lng
{
    using System;
    using System.Text;
    using RalnoTo.Questor.Core;

    class ExportRateQValueValidator : IQValueValidator
    {
        ILngPumpingProductExportAdapter _ProductExportAdapter;

        public ExportRateQValueValidator(ILngPumpingProductExportAdapter ProductExportAdapter)
        {
            _ProductExportAdapter = ProductExportAdapter;
        }

        public void Validate(QValueValidatorOptions e)
        {
            //only valid if value is not null
            int capacity = 0;           

            // The ceiling is in kg/s, the same unit the entered value is converted to below.
            capacity = 1000;
            if (!e.QValueToValidate.IsNull)
            {
                QPrecision precision = new QPrecision(QPrecisionType.DecimalPlaces, 3);
                QUnitID i1 = QUnitID.Mass_flow_Kilograms_per_second;

                QValue originalValue = e.QValueToValidate;
                double value = e.QValueToValidate.ToDouble(i1);
                // This turns the 1000 kg/s ceiling into the user's unit for the message, and it
                // runs even when no message ends up being set.
                var convertedVal = CoreUnitDatabase.Convert(CoreUnitCategoryID.MassFlow, i1, originalValue.UnitID, capacity);

                // Only values above 1000 kg/s warn and only negatives are critical; anything from
                // 0 to 1000 inclusive leaves the status unchanged.
                if (value > capacity)
                {
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "Should be less than " + precision.Round(convertedVal) + " " + originalValue.QUnit.Abbr;
                }
                else if (value < 0)
                {
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Cannot be negative.";
                }
                return;
            }
        }
    }
}
