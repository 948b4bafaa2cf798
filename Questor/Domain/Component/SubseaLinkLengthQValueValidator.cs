using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Checks the length of a subsea link. A tie-back must have a length; other links may be of
    /// zero length but can't be negative. A null length (no tie-back) is not checked.
    /// </summary>
    internal class SubseaLinkLengthQValueValidator : IQValueValidator
    {
        private readonly bool _isTieBack;

        public SubseaLinkLengthQValueValidator(bool isTieBack)
        {
            _isTieBack = isTieBack;
        }

        public void Validate(QValueValidatorOptions e)
        {
            QValue length = e.QValueToValidate;
            if (length.IsNull)
            {
                return;
            }

            double lengthKm = length.ToDouble(QUnitID.Length_Kilometres);
            if (_isTieBack && lengthKm <= 0)
            {
                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = StaticRangeQValueValidator.CreateMessage("Tie-back length must be greater than #limit#", length, QUnitID.Length_Kilometres, 0);
            }
            else if (lengthKm < 0)
            {
                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = "Link length can't be negative.";
            }
        }
    }
}
