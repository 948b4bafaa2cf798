using System;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Checks the oil production design rate of a field whose main product is oil: it must cover the
    /// plateau rate.
    /// </summary>
    internal class OilProductionFlowRateValidator : IQValueValidator
    {
        private readonly ProductionProfile _profile;

        public OilProductionFlowRateValidator(ProductionProfile profile)
        {
            _profile = profile;
        }

        public void Validate(QValueValidatorOptions e)
        {
            const QUnitID unit = QUnitID.Liquid_volume_flow_Thousand_barrels_per_day;
            QProperties properties = _profile.Properties;
            // MainProduct true means oil.
            if (properties["MainProduct"].ToBoolean() != true)
                return;
            double plateau = properties["OilPlateauRate"].ToDouble(unit);
            if (e.QValueToValidate.ToDouble(unit) < plateau)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = StaticRangeQValueValidator.CreateMessage("Should be #limit# or greater (plateau rate)", e.QValueToValidate, unit, plateau);
            }
        }
    }
}
