/*
 * Two pump power validators that each take a sparing percentage at construction and write a
 * critical status and message into the options object when the value fails. The total power check
 * derives its ceiling from a fixed 10000 kW per pump scaled by the sparing. The derated check
 * scales the value by the sparing and compares it first with the largest offshore mechanical drive
 * turbine, then with a chosen turbine rating. Both skip a null value and a zero sparing.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Requires all QValues associated with Calculated Power be non-negative (greater than or equal to zero).
    /// </summary>
    class TotalPumpPowerQValueValidator : IQValueValidator
    {
        /// <summary>
        /// Sparing percentage, read without a unit on each validation; zero disables the check.
        /// </summary>
        private readonly QValue _sparing;

        public TotalPumpPowerQValueValidator(QValue Sparing)
        {
            _sparing = Sparing;
        }

        public void Validate(QValueValidatorOptions e)
        {
            if (!e.QValueToValidate.IsNull)
            {

                double sparingPercent = _sparing.ToDouble();

                if (sparingPercent != 0)
                {

                    // Ceiling in kW: a sparing of 50 gives 10000 * (100 / 50) = 20000 kW, and a
                    // sparing of 100 gives 10000 kW.
                    double maxCapacityTotalPower_kW = 10000 * (100 / sparingPercent);

                    QValue qval = e.QValueToValidate;
                    double value = qval.ToDouble(QUnitID.Mechanical_power_Kilowatts);
                    QPrecision precision = new QPrecision (QPrecisionType.DecimalPlaces,0);

                    if (value > maxCapacityTotalPower_kW)
                    {
                        //Convert from kW to displayed units
                        double displaymaxCapacityTotalPower_kW = CoreUnitDatabase.Convert(CoreUnitCategoryID.MechanicalPower, QUnitID.Mechanical_power_Kilowatts, qval.UnitID, maxCapacityTotalPower_kW);
                        // The fixed 10000 kW per-pump limit is converted on its own so the message
                        // gives both the total and the per-pump limit in the value's unit, rounded
                        // to whole numbers.
                        double displaymaxCapacityPowerPerPump_kW = CoreUnitDatabase.Convert(CoreUnitCategoryID.MechanicalPower, QUnitID.Mechanical_power_Kilowatts, qval.UnitID, 10000);

                        e.StatusLevel = QValueStatusLevel.Critical;
                        e.StatusText = "The " + qval.DisplayName + " should be less than " + precision.Round(displaymaxCapacityTotalPower_kW) + " " + qval.QUnit.Abbr + ". The power per pump should be less than " + precision.Round(displaymaxCapacityPowerPerPump_kW) + " " + qval.QUnit.Abbr + ".";
                        return;
                    }

                    if (value < 0)
                    {
                        e.StatusLevel = QValueStatusLevel.Critical;
                        e.StatusText = "Cannot be negative.";
                    }
                }
            }
        }
    }

    /// <summary>
    /// Checks that derated power can be calculated using the largest driver available to offshore.
    /// </summary>
    class DeratedPowerQValueValidator : IQValueValidator
    {
        private QValue _sparing;
        private QValue _qvalTurbineRating;

        public DeratedPowerQValueValidator(QValue Sparing, QValue TurbineRating)
        {
            _sparing = Sparing;
            _qvalTurbineRating = TurbineRating;
        }

        public void Validate(QValueValidatorOptions e)
        {
            QValue qvalDeratedPower = e.QValueToValidate;
            if (!qvalDeratedPower.IsNull && !_qvalTurbineRating.IsNull)
            {
                QUnitID unitId = qvalDeratedPower.QUnit.ID;
                // The turbine rating is converted into the derated power's unit so the two compare
                // directly.
                double turbineRating = _qvalTurbineRating.ToDouble(unitId);
                double sparing = _sparing.ToDouble(QUnitID.Dimensionless_Dimensionless);

                if (sparing != 0)
                {
                    // For example, 20000 kW with a sparing of 50 gives 10000 kW of derated power.
                    double deratedPower = qvalDeratedPower.ToDouble(unitId) * (sparing / 100);
                    double maxDriverPower = ((TurbineData)new TurbineMechanicalDriveData(DevelopmentLocation.Offshore)).GetMaximumPower(unitId);

                    // The largest driver check runs first and returns, so the rating message only
                    // appears when some offshore driver could still supply the power.
                    if (deratedPower > maxDriverPower)
                    {
                        e.StatusLevel = QValueStatusLevel.Critical;
                        e.StatusText = "The pump power has exceed the rating of the largest driver.";
                        return;
                    }

                    if (deratedPower > turbineRating)
                    {
                        e.StatusLevel = QValueStatusLevel.Critical;
                        e.StatusText = "A driver rated to produce equal or higher power output than is required should be selected.";
                    }
                }
            }
        }
    }
}
