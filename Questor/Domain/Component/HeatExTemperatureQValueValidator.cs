/*
 * Applies the temperature ceiling for plate-and-frame exchangers. The validator marks a value
 * critical with the message from Temperature.ValidationMessage, which the driving-force validator
 * also calls before its own check.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    internal class HeatExTemperatureQValueValidator : IQValueValidator
    {
        private readonly QValue _heatExchangerType;
        public HeatExTemperatureQValueValidator(QValue heatExchangerType)
        {
            _heatExchangerType = heatExchangerType;   
        }

        public void Validate(QValueValidatorOptions e)
        {
            var validationResult = Temperature.ValidationMessage(e.QValueToValidate, _heatExchangerType);
            if (string.IsNullOrEmpty(validationResult)) return;
            e.StatusLevel = QValueStatusLevel.Critical;
            e.StatusText = validationResult;
        }
    }

    internal static class Temperature
    {
        /// <summary>
        /// Returns an empty string unless the type is plate-and-frame and the temperature, read in
        /// Celsius, is above 200. Exactly 200 passes, while 210 yields the message with #limit#
        /// filled by CreateMessage.
        /// </summary>
        public static string ValidationMessage(QValue temperature, QValue heatExchangerType)
        {
            string result = string.Empty;
            if (heatExchangerType.ToInt() == (int)HeatExchanger.HeatExchangerType.PlateAndFrame &&
                temperature.ToDouble(QUnitID.Temperature_Degrees_Centigrade) > 200)
            {
                result = StaticRangeQValueValidator.CreateMessage("A plate and frame exchanger is not suitable for a temperature above #limit#.", temperature, QUnitID.Temperature_Degrees_Centigrade, 200);
            }
            return result;
        }
    }
}
