/*
 * Checks an export flow rate against an upper limit of 10000 thousand barrels per day and against
 * negative values, writing a critical status and message into the options object when either check
 * fails. A null value is not checked.
 */
using RalnoTo.Questor.Core;


namespace RalnoTo.Questor.Domain.Component
{
    class ExportRateQValueValidator : IQValueValidator
    {
        public ExportRateQValueValidator()
        {
        }
            
        public void Validate(QValueValidatorOptions e)
        {
            // Limit in thousand barrels per day; the value under check is converted into this unit
            // before the comparison.
            double maxThroughput_Mbbld = 10000;

            if (!e.QValueToValidate.IsNull)
            {
                //Get the max value in the same unit specified
                QPrecision precision = new QPrecision(QPrecisionType.DecimalPlaces, 3);
                QValue qval = e.QValueToValidate;
                double throughputValue = e.QValueToValidate.ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                // The limit is converted into the value's own unit only for the message, so a
                // value entered in barrels per day is told to stay below 10000000 in that unit,
                // rounded to three decimals.
                double displayMaxThroughputValue = CoreUnitDatabase.Convert(CoreUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, qval.UnitID, maxThroughput_Mbbld);
                if (throughputValue > maxThroughput_Mbbld)
                {
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Should be less than " + precision.Round(displayMaxThroughputValue) + " " + qval.QUnit.Abbr;
                    return;
                }

                if (throughputValue < 0)
                {
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Cannot be negative.";
                }
            }
        }
    }



}
