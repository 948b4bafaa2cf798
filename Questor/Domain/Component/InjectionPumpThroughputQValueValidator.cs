/*
 * Validates a pump count against the pump capacity given at construction. The count must not be
 * negative, the capacity per pump must not exceed 250000 barrels per day, and the count must not
 * exceed 100. The checks run in that order and the first two return, so each failure writes only
 * its own critical status and message. A null value is skipped.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    class InjectionPumpThroughputQValueValidator :IQValueValidator
    {

        private QValue _qvalPumpCapacity;

        public InjectionPumpThroughputQValueValidator ( QValue qvalPumpCapacity )
        {
            _qvalPumpCapacity = qvalPumpCapacity;
        }

        public void Validate ( RalnoTo.Questor.Core.QValueValidatorOptions e )
        {

            QValue qvalThroughput = e.QValueToValidate;

            if ( !qvalThroughput.IsNull )
            {

                // The validated value is read as an integer count of pumps, not as a flow.
                int totalNumberOfPumps = qvalThroughput.ToInt();
                double totalCapacity = _qvalPumpCapacity.ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);

                // Largest per-train capacity, 250 Mbbl/d in bbl/d: for example 1000000 spread over
                // 4 pumps gives 250000, which still passes.
                double largestAvailableCapacity = 250000;
                int totalNumberofPumpsThreshold = 100;

                if ( totalNumberOfPumps < 0 )
                {
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Cannot be less than 0";
                    return;
                }

                // With a count of zero and a positive capacity, the double division gives
                // infinity, so the per-train message is reported.
                if ( (totalCapacity / totalNumberOfPumps) > largestAvailableCapacity  )
                {
                    // The per-train limit is converted back into the capacity's own unit so the
                    // message matches the unit the capacity was entered in.
                    double transferThroughputLargestAvailable_bpd = RalnoTo.Questor.Core.CoreUnitDatabase.Convert(QUnitCategoryID.OilFlow, QUnitID.Liquid_volume_flow_Barrels_per_day, _qvalPumpCapacity.UnitID, largestAvailableCapacity);
                    string throughput_bpd = new QPrecision(QPrecisionType.DecimalPlaces, 3).Round(transferThroughputLargestAvailable_bpd).ToString();

                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = string.Format("Injection pump throughput should be {0}{1} per train or less.", throughput_bpd, _qvalPumpCapacity.QUnit.Abbr);
                    return;
                }

                if ( totalNumberOfPumps > totalNumberofPumpsThreshold )
                {
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = string.Format("{0} pumps or less is expected", totalNumberofPumpsThreshold);
                }

                
            }
        }
    }
}
