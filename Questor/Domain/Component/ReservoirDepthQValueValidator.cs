/*
 * Checks a reservoir depth against three limits, all compared in metres, and reports a warning on
 * the options object it is given. Tests run in order: below zero, not deeper than the water depth
 * captured at construction, then above ProductionProfile.ReservoirDepthMaximumMetres; only the
 * first failing test sets status and text, and a passing value leaves them unchanged.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Component
{
    internal class ReservoirDepthQValueValidator : IQValueValidator
    {
        private QValue _waterDepthQValue;
        QPrecision precision = new QPrecision(QPrecisionType.DecimalPlaces, 3);

        public ReservoirDepthQValueValidator(QValue waterDepthQValue)
        {
            this._waterDepthQValue = waterDepthQValue;
        }

        public void Validate(QValueValidatorOptions e)
        {
            QValue val = e.QValueToValidate;
            QUnit unit = val.QUnit;
            // Both depths are converted to metres, so the two values may be held in different
            // length units.
            double depthMetres = val.ToDouble(QUnitID.Length_Metres);
            double waterDepthMetres = _waterDepthQValue.ToDouble(QUnitID.Length_Metres);
            double reservoirDepthMax = RalnoTo.Questor.Domain.Component.ProductionProfile.ReservoirDepthMaximumMetres;

            if (depthMetres < 0.0)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = RalnoTo.Questor.Core.StaticRangeQValueValidator.CreateMessage(
                    "Must be #limit# or greater",
                    e.QValueToValidate,
                    QUnitID.Length_Metres,
                    0.0);
            }
            else if (depthMetres <= waterDepthMetres)
            {
                // Equality also fails here: with a water depth of 100 m, a reservoir depth of
                // exactly 100 m gets this warning.
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = "Reservoir depth must be greater than the water depth";
            }
            else if (depthMetres > reservoirDepthMax)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = RalnoTo.Questor.Core.StaticRangeQValueValidator.CreateMessage(
                    "Should be #limit# or less",
                    e.QValueToValidate,
                    QUnitID.Length_Metres,
                    reservoirDepthMax);
            }
        }
    }
}
