/*
 * Warns when an operating pump power, scaled by a sparing factor, exceeds either the chosen
 * turbine rating or the largest onshore mechanical-drive turbine. The sparing and rating values
 * are held from construction and read on each Validate call.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// Derated power value validator, class used to clean up Cost onshore pump code.
    /// </summary>
    class DeratedPowerQValueValidator : IQValueValidator
    {
        QValue _sparing;
        QValue _qvalTurbineRating;

        public DeratedPowerQValueValidator(QValue Sparing, QValue TurbineRating)
        {
            _sparing = Sparing;
            _qvalTurbineRating = TurbineRating;
        }

        public void Validate(QValueValidatorOptions e)
        {   
            QValue qOperPower = e.QValueToValidate;
            // Unless both a power and a turbine rating are present, no status is set.
            if (!qOperPower.IsNull && !_qvalTurbineRating.IsNull)
            {
                QUnitID unitID = qOperPower.QUnit.ID;
                // Reading the rating in the power's own unit keeps both comparisons in one unit.
                double qTurbineRating = _qvalTurbineRating.ToDouble(unitID);

                double qSparing = _sparing.ToDouble(QUnitID.Dimensionless_Dimensionless);
                if (qSparing != 0)
                {
                    // Sparing acts as a percentage, so a power of 1000 at sparing 150 gives 1500;
                    // zero sparing skips all checks.
                    double qDeratedPower = qOperPower.ToDouble(unitID) * (qSparing / 100);
                    TurbineData turbineData = new TurbineMechanicalDriveData(DevelopmentLocation.Onshore);
                    double qMaxPower = turbineData.GetMaximumPower(unitID);
                    // The largest-driver limit is tested first, so a power exceeding both limits
                    // gets only this message.
                    if (qDeratedPower > qMaxPower)
                    {
                        e.StatusLevel = QValueStatusLevel.Warning;
                        e.StatusText = "The pump power has exceed the rating of the largest driver.";
                    }
                    else if (qDeratedPower > qTurbineRating)
                    {
                        e.StatusLevel = QValueStatusLevel.Warning;
                        e.StatusText = "A driver rated to produce equal or higher power output than is required should be selected.";
                    }
                }
            }
        }
    }
}
