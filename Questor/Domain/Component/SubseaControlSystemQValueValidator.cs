using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Warns when the selected control system does not suit the subsea development; the
    /// development judges the suitability and words the warning.
    /// </summary>
    internal class SubseaControlSystemQValueValidator : IQValueValidator
    {
        private readonly Subsea _subsea;

        public SubseaControlSystemQValueValidator(Subsea subsea)
        {
            _subsea = subsea;
        }

        public void Validate(QValueValidatorOptions e)
        {
            if (!e.QValueToValidate.IsNull && !_subsea.IsControlSystemSuitable)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = _subsea.ControlSystemSuitabilityWarning;
            }
        }
    }
}
