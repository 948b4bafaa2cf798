/*
 * Each call compares the exchanger type value with plate-and-frame and the pressure, read in barg,
 * with 20, setting a critical status and message only when both hold.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Rejects design pressures above 20 barg for plate-and-frame exchangers; other types are never
    /// limited here.
    /// </summary>
    internal class HeatExDesignPressureQValueValidator : IQValueValidator
    {
        private readonly QValue _heatExchangerType;
        public HeatExDesignPressureQValueValidator(QValue heatExchangerType)
        {
            _heatExchangerType = heatExchangerType;
        }

        public void Validate(QValueValidatorOptions e)
        {
            // Exactly 20 barg passes; for example, 20.5 barg on a plate-and-frame unit fails.
            if (_heatExchangerType.ToInt() == (int)HeatExchanger.HeatExchangerType.PlateAndFrame &&
                e.QValueToValidate.ToDouble(QUnitID.Design_pressure_Bar_gauge) > 20)
            {
                e.StatusLevel = QValueStatusLevel.Critical;
                // This passes the same 20 barg limit and unit as the check above, so the message
                // agrees with the test.
                e.StatusText = StaticRangeQValueValidator.CreateMessage("A plate and frame exchanger is not suitable for a design pressure above #limit#.", e.QValueToValidate, QUnitID.Design_pressure_Bar_gauge, 20);
            }
        }
    }
}
