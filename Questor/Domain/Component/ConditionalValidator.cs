using System;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Runs a wrapped validator only while a condition holds, so a check applies to one case only.
    /// </summary>
    internal class ConditionalValidator : IQValueValidator
    {
        private readonly Func<bool> _condition;
        private readonly IQValueValidator _inner;

        public ConditionalValidator(Func<bool> condition, IQValueValidator inner)
        {
            _condition = condition;
            _inner = inner;
        }

        public void Validate(QValueValidatorOptions e)
        {
            if (_inner != null && _condition())
                _inner.Validate(e);
        }
    }
}
