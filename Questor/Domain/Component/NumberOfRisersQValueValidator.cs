/*
 * Checks a proposed riser count against limits that depend on the tanker's mooring option.
 * Validate reads the option string from the tanker's technical-engine properties and maps it to
 * the enum through the tanker. It then writes a status level and message into the options object,
 * or leaves them untouched when the count lies from 0 up to the limit inclusive; an unlisted
 * option throws.
 */
using System;
using System.Globalization;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    internal class NumberOfRisersQValueValidator : IQValueValidator
    {
        private readonly Tanker _tanker;

        public NumberOfRisersQValueValidator(Tanker Tanker)
        {
            _tanker = Tanker;
        }

        public void Validate(QValueValidatorOptions e)
        {
            var provider = CultureInfo.InvariantCulture;
            var valueToValidate = e.QValueToValidate;
            var valInt = valueToValidate.ToInt();

            // The option is read at each validation, so the limit follows whatever mooring the
            // tanker holds at that moment.
            var mooringType = ((IQTechnicalEngine)_tanker).Properties["MooringOption"].ToString();
            var mooringOption = _tanker.MooringOptionID(mooringType);

            const int minRisers = 0;
            int maxRisers;

            // Buoyant turret caps risers at 20; the other four listed options cap them at 50.
            switch (mooringOption)
            {
                case Tanker.MooringOption.BuoyantTurret:
                    maxRisers = 20;
                    break;
                case Tanker.MooringOption.InternalTurret:
                case Tanker.MooringOption.ExternalTurret:
                case Tanker.MooringOption.RiserTurret:
                case Tanker.MooringOption.Spread:
                    maxRisers = 50;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(
                        "MooringOption",
                        mooringOption,
                        "Unknown mooring type in NumberOfRisersQValueValidator.Validate");
            }

            if (valInt < minRisers)
            {
                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = valueToValidate.DisplayName + " must be " + minRisers.ToString(provider) + " or greater.";
            }

            // A negative count is Critical, an excess only a Warning; both can't hold at once.
            // Example: 25 risers on a buoyant turret warns, while 25 on spread passes.
            if (valInt > maxRisers)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = valueToValidate.DisplayName + " should be less than " + maxRisers.ToString(provider) + " for " + mooringType + ".";
            }
        }
    }
}
