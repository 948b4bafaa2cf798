/*
 * Checks a water injection rate against two bounds and warns when it breaks one. Below zero, the
 * message asks for zero or more. Above the stored factor times the gross liquids design rate, the
 * message asks for that limit or less. A rate inside the bounds leaves the status and text as they
 * were.
 */
using System;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Checks the water injection rate: not negative, and no more than the factor times the gross
    /// liquids design rate it replaces.
    /// </summary>
    internal class WaterInjectionFlowrateValidator : IQValueValidator
    {
        private readonly QValue _grossLiquidsDesignRate;
        private readonly double _factor;

        public WaterInjectionFlowrateValidator(QValue grossLiquidsDesignRate, double factor)
        {
            _grossLiquidsDesignRate = grossLiquidsDesignRate;
            _factor = factor;
        }

        public void Validate(QValueValidatorOptions e)
        {
            // Both rates are converted to thousand barrels per day before comparing, and the
            // message shows the limit in that unit. For example, a factor of 1.2 and a design rate
            // of 50 give a limit of 60.
            const QUnitID unit = QUnitID.Liquid_volume_flow_Thousand_barrels_per_day;
            double rate = e.QValueToValidate.ToDouble(unit);
            double limit = _factor * _grossLiquidsDesignRate.ToDouble(unit);
            if (rate < 0.0)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = StaticRangeQValueValidator.CreateMessage("Must be #limit# or greater", e.QValueToValidate, unit, 0.0);
            }
            else if (rate > limit)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = StaticRangeQValueValidator.CreateMessage("Should be #limit# or less", e.QValueToValidate, unit, limit);
            }
        }
    }
}
