using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Validator for the hydrocarbon liquid production flow of a subsea development.
    /// </summary>
    internal class SubseaProductionHCLiquidFlowQValueValidator : IQValueValidator
    {
        /// <summary>
        /// Limits come from the shared "SubseaProductionHCLiquidFlow" rule in QValueValidators.xml.
        /// </summary>
        private readonly IQValueValidator _sharedValidator = QValueValidatorFactory.Create("Core",
            "RalnoTo.Questor.Core.QValue.Validation.QValueValidators.xml", "SubseaProductionHCLiquidFlow");

        public void Validate(QValueValidatorOptions e)
        {
            _sharedValidator.Validate(e);
        }
    }
}
