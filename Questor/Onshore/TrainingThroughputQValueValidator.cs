using System;
using System.Text;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// Validator used by Pump Cost Onshore, created to clean up the code. 
    /// </summary>
    class TrainingThroughputQValueValidator : IQValueValidator
    {
        private QValue _qvalExportRate;

        /// <summary>
        /// Pump Cost Model Train Throughput validator
        /// </summary>
        /// <param name="qvalExportRate">Input Export Rate</param>
        public TrainingThroughputQValueValidator(QValue qvalExportRate)
        {
            _qvalExportRate = qvalExportRate;
        }

        /// <summary>
        /// Validation of the pump train throughput.  
        /// </summary>
        public void Validate(QValueValidatorOptions e)
        {
            QValue train = e.QValueToValidate;
            if (!train.IsNull)
            {
                // Negative counts are caught first, and the capacity branch after it divides by
                // this count.
                int nNumberOfTrains = train.ToInt();
                double qExportRateBPD = _qvalExportRate.ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);

                //Export rate will be divided by number of trains to get the pump capacity.
                double MAXPUMPCAPACITY = 250000;
                int MAXNUMBEROFTRAINS = 100;

                // Zero trains is not rejected; the export rate divided by zero is infinity for a
                // positive rate, so it lands on the capacity warning instead.
                if (nNumberOfTrains < 0)
                {
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Cannot be less than 0";
                }
                else if (qExportRateBPD / nNumberOfTrains > MAXPUMPCAPACITY)
                {
                    //The Maximum Cost Model pump capacity is 250 Mbbl/day.  The required throughput/number of trains
                    //  must be returns the Cost Model with a total pump capacity <= MAXPUMPCAPACITY.
                    //  The total suggested trains would be Export Rate/MAXPUMPCAPACITY.
                    QUnit unit = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.LiquidVolumeFlow).DefaultQUnit;
                    // The 250 Mbbl/d limit is converted into the default unit of the liquid volume flow
                    // category so the message uses that unit.
                    double qPumpCapacity = CoreUnitDatabase.Convert(CoreUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Barrels_per_day, unit.ID, MAXPUMPCAPACITY);
                    string recommendTrainString = new QPrecision(QPrecisionType.DecimalPlaces, 3).Round(qPumpCapacity).ToString();

                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = string.Format("Pump capacity should be {0}{1} per train or less.", recommendTrainString, unit.Abbr);
                }
                else if (nNumberOfTrains > MAXNUMBEROFTRAINS)
                {
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = string.Format("{0} pumps or less is expected", MAXNUMBEROFTRAINS);
                }
            }
        }
    }
}
