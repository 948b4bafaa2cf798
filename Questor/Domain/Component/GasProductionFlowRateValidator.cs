using System;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Checks the gas production design rate of a field whose main product is gas: it must cover the
    /// plateau rate.
    /// </summary>
    internal class GasProductionFlowRateValidator : IQValueValidator
    {
        private readonly ProductionProfile _profile;

        public GasProductionFlowRateValidator(ProductionProfile profile)
        {
            _profile = profile;
        }

        public void Validate(QValueValidatorOptions e)
        {
            const QUnitID unit = QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day;
            QProperties properties = _profile.Properties;
            // MainProduct true means oil.
            if (properties["MainProduct"].ToBoolean() != false)
                return;
            double plateau = properties["GasPlateauRate"].ToDouble(unit);
            if (e.QValueToValidate.ToDouble(unit) < plateau)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = StaticRangeQValueValidator.CreateMessage("Should be #limit# or greater (plateau rate)", e.QValueToValidate, unit, plateau);
            }
        }
    }
}
