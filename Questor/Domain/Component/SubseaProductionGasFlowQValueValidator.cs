using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Validator for the gas production flow of a subsea development.
    /// </summary>
    internal class SubseaProductionGasFlowQValueValidator : IQValueValidator
    {
        /// <summary>
        /// Limits come from the shared "SubseaProductionGasFlow" rule in QValueValidators.xml.
        /// </summary>
        private readonly IQValueValidator _sharedValidator = QValueValidatorFactory.Create("Core",
            "RalnoTo.Questor.Core.QValue.Validation.QValueValidators.xml", "SubseaProductionGasFlow");

        public void Validate(QValueValidatorOptions e)
        {
            _sharedValidator.Validate(e);
        }
    }
}
