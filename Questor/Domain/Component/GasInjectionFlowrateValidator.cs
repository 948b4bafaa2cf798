using System;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Checks the gas injection rate: not negative, and no more than the gas the field produces (the
    /// associated gas design rate for oil, the gas production design rate for gas), which is the rate
    /// the profile injects by default.
    /// </summary>
    internal class GasInjectionFlowrateValidator : IQValueValidator
    {
        private readonly ProductionProfile _profile;

        public GasInjectionFlowrateValidator(ProductionProfile profile)
        {
            _profile = profile;
        }

        public void Validate(QValueValidatorOptions e)
        {
            const QUnitID unit = QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day;
            QProperties properties = _profile.Properties;
            double rate = e.QValueToValidate.ToDouble(unit);
            double available = properties["MainProduct"].ToBoolean()
                ? properties["AssociatedGasDesignRate"].ToDouble(unit)
                : properties["GasProductionDesignRate"].ToDouble(unit);
            if (rate < 0.0)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = StaticRangeQValueValidator.CreateMessage("Must be #limit# or greater", e.QValueToValidate, unit, 0.0);
            }
            else if (rate > available)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = StaticRangeQValueValidator.CreateMessage("Should be #limit# or less (gas produced)", e.QValueToValidate, unit, available);
            }
        }
    }
}
