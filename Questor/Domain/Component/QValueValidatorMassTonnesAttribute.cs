namespace RalnoTo.Questor.Domain.Component
{
    using RalnoTo.Questor.Core;

    /// <summary>
    /// Requires value to be greater or equal to 0 using a hardcoded MTonne unit (as opposed to the basic attribute, which allows for a user-specified unit).
    /// </summary>
    internal class QValueValidatorMassTonnesAttribute : QValueStaticRangeValidatorAttribute
    {
        /// <summary>
        /// Default constructor for QValueValidatorMassTonnesAttribute.
        /// </summary>
        public QValueValidatorMassTonnesAttribute()
            : base(QUnitID.Mass_Tonnes, 0, "Value must be #limit# or greater")
        {
        }
    }
}
