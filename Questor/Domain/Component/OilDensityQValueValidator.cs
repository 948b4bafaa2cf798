using System;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Checks the oil density. With gas as main product the liquid is condensate, whose density must
    /// be at least 50 API (the minimum the basin defaults use); 0 is legitimate for the oil case.
    /// </summary>
    internal class OilDensityQValueValidator : IQValueValidator
    {
        private const double CondensateMinimumApi = 50.0;
        private readonly QValue _mainProduct;

        public OilDensityQValueValidator(QValue mainProduct)
        {
            _mainProduct = mainProduct;
        }

        public void Validate(QValueValidatorOptions e)
        {
            // MainProduct true means oil.
            if (_mainProduct.ToBoolean())
                return;
            double api = e.QValueToValidate.ToDouble(QUnitID.Liquid_density_Degrees_API);
            if (api < CondensateMinimumApi)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = StaticRangeQValueValidator.CreateMessage(
                    "Condensate density should be #limit# or greater", e.QValueToValidate,
                    QUnitID.Liquid_density_Degrees_API, CondensateMinimumApi);
            }
        }
    }
}
