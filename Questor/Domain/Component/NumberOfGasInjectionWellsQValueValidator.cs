using System;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Checks the number of gas injection wells: not negative, and at least one where the profile
    /// injects gas (GasInjectionRate greater than zero).
    /// </summary>
    internal class NumberOfGasInjectionWellsQValueValidator : IQValueValidator
    {
        private readonly ProductionProfile _profile;

        public NumberOfGasInjectionWellsQValueValidator(ProductionProfile profile)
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
            else if (wells == 0 && _profile.Properties["GasInjectionRate"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day) > 0.0)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = "At least one injection well is needed for the gas injection rate";
            }
        }
    }
}
