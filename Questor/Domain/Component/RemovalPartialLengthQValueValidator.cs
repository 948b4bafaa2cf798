/*
 * Checks a removed length against its pipeline's total length. A negative value gets a critical
 * status, and a value longer than the pipeline gets a warning. The pipeline length is read on each
 * call, so edits to it are picked up.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    class RemovalPartialLengthQValueValidator : IQValueValidator
    {
        private QValue _pipelineLength;

        /// <summary>
        /// Initializes a new instance of the <see cref="RemovalPartialLengthQValueValidator"/> class.
        /// </summary>
        public RemovalPartialLengthQValueValidator(QValue pipelineLength)
        {
            this._pipelineLength = pipelineLength;
        }


        public void Validate(QValueValidatorOptions e)
        {
            QPrecision precision = new QPrecision(QPrecisionType.DecimalPlaces, 3);
            if (!e.QValueToValidate.IsNull)
            {
                //Check that we have a valid value for the variable shown
                double lengthkm = e.QValueToValidate.ToDouble(QUnitID.Length_Kilometres);
                double lengthOfPipelinekm = _pipelineLength.ToDouble(QUnitID.Length_Kilometres);
                QUnit qUnit = e.QValueToValidate.QUnit;

                // The comparison rounds both values in kilometres to three decimals. So 5.0004 km
                // passes against a 5.000 km pipeline, while 5.001 km warns.
                if (lengthkm < 0)
                {
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Cannot be negative.";
                }
                else if (Maths.Round(lengthkm, precision) > Maths.Round(lengthOfPipelinekm, precision))
                {
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "The removed pipeline length is longer than the pipeline which is  " +  Maths.Round(_pipelineLength.ToDouble(qUnit), precision).ToString() + " " + qUnit.Abbr + " long";
                }
            }
        }
    }
}
