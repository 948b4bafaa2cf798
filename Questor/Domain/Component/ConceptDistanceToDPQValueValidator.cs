using System;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Checks a concept selector distance to the delivery point: it cannot be negative. The
    /// description names the distance in the message.
    /// </summary>
    internal class ConceptDistanceToDPQValueValidator : IQValueValidator
    {
        private readonly ProductionProfile _profile;
        private readonly string _description;

        public ConceptDistanceToDPQValueValidator(ProductionProfile profile, string description)
        {
            _profile = profile;
            _description = description;
        }

        public void Validate(QValueValidatorOptions e)
        {
            if (e.QValueToValidate.ToDouble(QUnitID.Length_Kilometres) < 0.0)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = StaticRangeQValueValidator.CreateMessage(
                    _description + " must be #limit# or greater", e.QValueToValidate, QUnitID.Length_Kilometres, 0.0);
            }
        }
    }
}
