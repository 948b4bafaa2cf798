using System;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Checks the number of water injection wells: not negative, and at least one where the profile
    /// injects water (WaterInjectionRate greater than zero).
    /// </summary>
    internal class NumberOfWaterInjectionWellsQValueValidator : IQValueValidator
    {
        private readonly ProductionProfile _profile;

        public NumberOfWaterInjectionWellsQValueValidator(ProductionProfile profile)
        {
            _profile = profile;
        }

        public void Validate(QValueValidatorOptions e)
        {
            int wells = e.QValueToValidate.ToInt();
            if (wells < 0)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = "Must be 0 or greater";
            }
            else if (wells == 0 && _profile.Properties["WaterInjectionRate"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day) > 0.0)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = "At least one injection well is needed for the water injection rate";
            }
        }
    }
}
