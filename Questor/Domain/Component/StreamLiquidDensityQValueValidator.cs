/*
 * Checks a stream's density by converting the value to specific gravity for the range test, then
 * reports the violated bound converted back into the unit the value is shown in.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Warns when an active stream's liquid density falls outside 0.5 to 1.5, judged as a
    /// specific gravity (relative to water); inactive streams are never flagged.
    /// </summary>
    internal class StreamLiquidDensityQValueValidator : IQValueValidator
    {
        private readonly IGasProcessingStreamAdapter _adapter;
        /// <summary>
        /// Bounds quoted in the message are rounded to three decimal places.
        /// </summary>
        private readonly QPrecision _precision = new QPrecision(QPrecisionType.DecimalPlaces, 3);

        public StreamLiquidDensityQValueValidator(IGasProcessingStreamAdapter adapter)
        {
            _adapter = adapter;
        }

        public void Validate(QValueValidatorOptions e)
        {
            if (_adapter.IsActiveStream)
            {
                QUnit outputUnit = e.QValueToValidate.QUnit;
                // Reading the value as specific gravity makes the 0.5 and 1.5 limits independent
                // of the display unit.
                var output = e.QValueToValidate.ToDouble(QUnitID.Liquid_density_Specific_gravity_w_r_t__water);
                var lessMoreText = "or greater";
                var moreLessText = "or less";

                // For kilograms per cubic metre the bound wording is swapped, so a low value reads
                // "or less" and a high value reads "or greater".
                if (outputUnit.ID == QUnitID.Gas_density_Kilograms_per_cubic_metre)
                {
                    lessMoreText = "or less";
                    moreLessText = "or greater";
                }

                if (output < 0.5)
                {
                    // For example, a value of 0.4 in specific gravity yields a message citing 0.5
                    // and "or greater"; only the first failed bound is reported.
                    var value = CoreUnitDatabase.Convert(QUnitCategoryID.DensityLiquid, QUnitID.Liquid_density_Specific_gravity_w_r_t__water, outputUnit.ID, 0.5);
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = string.Format("Should be {0} {1} {2}", Maths.Round(value, _precision), outputUnit.Abbr, lessMoreText);
                    return;
                }
                if (output > 1.5)
                {
                    var value = CoreUnitDatabase.Convert(QUnitCategoryID.DensityLiquid, QUnitID.Liquid_density_Specific_gravity_w_r_t__water, outputUnit.ID, 1.5);
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = string.Format("Should be {0} {1} {2}", Maths.Round(value, _precision), outputUnit.Abbr, moreLessText);
                    return;
                }
            }
        }
    }
}
