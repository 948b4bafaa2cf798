/*
 * Warns when the associated gas design rate is negative. The value is read in million standard
 * cubic feet per day so that the message can quote its zero limit in that unit. Zero itself
 * passes.
 */
using System;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Checks the associated gas design rate: it cannot be negative.
    /// </summary>
    internal class AssociatedGasDesignRateValidator : IQValueValidator
    {
        private readonly ProductionProfile _profile;

        public AssociatedGasDesignRateValidator(ProductionProfile profile)
        {
            _profile = profile;
        }

        public void Validate(QValueValidatorOptions e)
        {
            const QUnitID unit = QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day;
            if (e.QValueToValidate.ToDouble(unit) < 0.0)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                // The #limit# placeholder in the template is filled with the zero limit, shown in
                // the same unit as the check.
                e.StatusText = StaticRangeQValueValidator.CreateMessage("Must be #limit# or greater", e.QValueToValidate, unit, 0.0);
            }
        }
    }
}
