namespace RalnoTo.Questor.Domain.Component
{
    using RalnoTo.Questor.Core;

    /// <summary>
    /// Requires value to be greater or equal to 0.
    /// Should be used when requiring value be 0 or a positive number.
    /// </summary>
    internal class QValueValidatorPowerRequirementAttribute : QValueSharedValidatorAttribute
    {
        /// <summary>
        /// Default constructor for QValueValidatorPowerRequirementAttribute.
        /// </summary>
        public QValueValidatorPowerRequirementAttribute()
            : base("Core", "RalnoTo.Questor.Core.QValue.Validation.QValueValidators.xml", "NonNegativePower")
        {
        }
    }
}
