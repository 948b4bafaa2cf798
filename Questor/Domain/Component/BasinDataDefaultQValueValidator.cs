using System;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Wraps the validator of a basin data value read from the property definitions. The wrapped
    /// check runs first; a value that passes it and is not locked by the user is the basin's
    /// default, and its status says so.
    /// </summary>
    internal class BasinDataDefaultQValueValidator : IQValueValidator
    {
        private readonly IQValueValidator _inner;

        public BasinDataDefaultQValueValidator(IQValueValidator inner)
        {
            _inner = inner;
        }

        public void Validate(QValueValidatorOptions e)
        {
            if (_inner != null)
                _inner.Validate(e);
            if (e.StatusLevel == QValueStatusLevel.Normal && !e.QValueToValidate.IsLocked)
            {
                e.StatusLevel = QValueStatusLevel.Information;
                e.StatusText = "Basin default";
            }
        }
    }
}
