using System;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Checks the number of production wells: a field needs at least one producer.
    /// </summary>
    internal class NumberOfProductionWellsQValueValidator : IQValueValidator
    {
        private readonly ProductionProfile _profile;

        public NumberOfProductionWellsQValueValidator(ProductionProfile profile)
        {
            _profile = profile;
        }

        public void Validate(QValueValidatorOptions e)
        {
            if (e.QValueToValidate.ToInt() < 1)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = "Must be 1 or greater";
            }
        }
    }
}
