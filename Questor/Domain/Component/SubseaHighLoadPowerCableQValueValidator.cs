/*
 * Puts a warning on a yes/no value when it is explicitly false while the wells' electric
 * submersible pumps need power. Whether that power is needed is fixed when the validator is built.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Warns when high load power cables are deselected although the wells' electric
    /// submersible pumps need power.
    /// </summary>
    internal class SubseaHighLoadPowerCableQValueValidator : IQValueValidator
    {
        private readonly bool _isPowerRequiredForElectricSubmersiblePumps;

        public SubseaHighLoadPowerCableQValueValidator(bool isPowerRequiredForElectricSubmersiblePumps)
        {
            _isPowerRequiredForElectricSubmersiblePumps = isPowerRequiredForElectricSubmersiblePumps;
        }

        public void Validate(QValueValidatorOptions e)
        {
            // A null value raises no warning, and when the condition fails the validator writes no
            // status at all.
            if (_isPowerRequiredForElectricSubmersiblePumps && !e.QValueToValidate.IsNull && !e.QValueToValidate.ToBoolean())
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = "High load power cables are needed to power the electric submersible pumps of the wells";
            }
        }
    }
}
