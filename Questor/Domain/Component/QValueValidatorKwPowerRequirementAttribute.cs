namespace RalnoTo.Questor.Domain.Component
{
    using RalnoTo.Questor.Core;

    /// <summary>
    /// Requires value to be greater or equal to 0 using a hardcoded kW unit (as opposed to the basic attribute, which allows for a user-specified unit).
    /// </summary>
    internal class QValueValidatorKwPowerRequirementAttribute : QValueStaticRangeValidatorAttribute
    {
        /// <summary>
        /// Default constructor for QValueValidatorKwPowerRequirementAttribute.
        /// </summary>
        public QValueValidatorKwPowerRequirementAttribute()
            : base(QUnitID.Mechanical_power_Kilowatts, 0, "Value must be #limit# or greater")
        {
        }
    }
}
