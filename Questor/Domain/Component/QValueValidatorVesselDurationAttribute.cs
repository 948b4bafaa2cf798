/*
 * Attribute that passes the shared validator base a source name, an XML resource name and the key
 * "VesselDuration", with no logic of its own.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Validator attribute for installation vessel durations.
    /// </summary>
    internal class QValueValidatorVesselDurationAttribute : QValueSharedValidatorAttribute
    {
        public QValueValidatorVesselDurationAttribute() : base("Core", "RalnoTo.Questor.Core.QValue.Validation.QValueValidators.xml",
            "VesselDuration")
        {

        }
    }
}
