/*
 * Validates a per-pump duty percentage against a total pump power that is fixed when the validator
 * is built. The percentage is range-checked first. Only an in-range value is turned into power per
 * pump and compared with a 5 kW cap. The cap is shown in the unit the total power was entered in.
 * Null values set no status.
 */
#region Using directives

using System;
using System.Text;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain;

#endregion

namespace RalnoTo.Questor.Lng
{
    class DutyPerPumpQValueValidator : IQValueValidator
    {
        private QValue _TotalPumpPower;
        QPrecision precision = new QPrecision(QPrecisionType.DecimalPlaces, 3);

        /// <summary>
        /// Being private, this constructor forces callers to supply the total power that Validate
        /// reads.
        /// </summary>
        private DutyPerPumpQValueValidator()
        {
        }

        internal DutyPerPumpQValueValidator(QValue TotalPumpPower)
        {
            _TotalPumpPower = TotalPumpPower;
        }

        public void Validate(QValueValidatorOptions e)
        {
            QValue dutyPerPump = e.QValueToValidate;

            if (!e.QValueToValidate.IsNull)
            {
                double totalPumpPower = _TotalPumpPower.ToDouble(QUnitID.Mechanical_power_Kilowatts);
                double dutyPerPumpVal = dutyPerPump.ToDouble(QUnitID.Dimensionless_Dimensionless);
                // Example: 40 kW total at 10 % duty gives 4 kW per pump, under the cap; 20 % gives
                // 8 kW and triggers the warning.
                double requiredPowerPerPump = totalPumpPower * (dutyPerPumpVal / 100);
                double maxPumpSize = 5;

                // Zero or negative duty is critical, and above 100 is only a warning; in both
                // cases the power-per-pump check below is skipped.
                if (dutyPerPumpVal <= 0)
                {
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Value must be greater than 0";
                }
                else if (dutyPerPumpVal > 100)
                {
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "Value should not be more than 100";
                }
                else if (requiredPowerPerPump > maxPumpSize)
                {
                    QUnit totalPowerUnit = _TotalPumpPower.QUnit;
                    double convertedValue = CoreUnitDatabase.Convert(CoreUnitCategoryID.MechanicalPower, QUnitID.Mechanical_power_Kilowatts, totalPowerUnit.ID, maxPumpSize);
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "Value must be decreased because power per pump should not exceed " + Maths.Round(convertedValue, precision) + " " + totalPowerUnit.Abbr;
                }
            }
        }
    }
}
