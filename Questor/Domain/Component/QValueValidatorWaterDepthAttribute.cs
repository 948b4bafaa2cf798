/*
 * Validation attribute with no logic of its own; it passes its base "Core", the
 * QValueValidators.xml resource name and the SubseaWaterDepth key.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    internal class QValueValidatorWaterDepthAttribute : QValueSharedValidatorAttribute
    {
        public QValueValidatorWaterDepthAttribute() : base("Core", "RalnoTo.Questor.Core.QValue.Validation.QValueValidators.xml", "SubseaWaterDepth")
        {
        }
    }
}
