/*
 * Checks a heat exchanger's outlet temperature for enough driving force against the heating or
 * cooling medium's inlet temperature. Validate first applies the shared plate-and-frame limit from
 * Temperature.ValidationMessage. It then picks a minimum approach and a medium inlet by exchanger
 * type, and decides heater or cooler by comparing the outlet with the process inlet. It marks the
 * value critical with a message when the gap is too small, and CreateTemperatureDeltaDisplayString
 * formats the minimum in the default delta unit.
 */
using System;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    internal class HeatExDrivingForceQValueValidator: IQValueValidator
    {
        /// <summary>
        /// The integer value of this QValue is cast to HeatExchanger.HeatExchangerType, and the
        /// QValue itself supplies the type text in messages.
        /// </summary>
        private readonly QValue _heatExchangerType;
        /// <summary>
        /// At most one of the three medium inlet values is read per call, chosen by the exchanger
        /// type.
        /// </summary>
        private readonly QValue _acheMediumTempIn;
        private readonly QValue _pheMediumTempIn;
        private readonly QValue _satMediumTempIn;
        private readonly QValue _processFluidTempIn;

        /// <summary>
        /// The process inlet is the second argument even though it is stored last, so callers must
        /// keep this parameter order.
        /// </summary>
        public HeatExDrivingForceQValueValidator(QValue heatExchangerType, QValue processFluidTempIn, QValue acheMediumTempIn, QValue pheMediumTempIn, QValue satMediumTempIn)
        {
            _heatExchangerType = heatExchangerType;
            _acheMediumTempIn = acheMediumTempIn;
            _pheMediumTempIn = pheMediumTempIn;
            _satMediumTempIn = satMediumTempIn;
            _processFluidTempIn = processFluidTempIn;
        }

        public void Validate(QValueValidatorOptions e)
        {
            var heatExchangerType = (HeatExchanger.HeatExchangerType)_heatExchangerType.ToInt();

            var validationResult = Temperature.ValidationMessage(e.QValueToValidate, _heatExchangerType); //also apply universal rule of just temperature
            // A non-empty message from the shared rule wins and skips the driving-force check
            // entirely.
            if (!String.IsNullOrEmpty(validationResult))
            {
                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = validationResult;
                return;
            }
            
            // Minimum approach in Celsius degrees is 5 for plate-and-frame and 10 for fin fan and
            // shell-and-tube; any other type throws rather than passing silently.
            double temperatureDeltaProperties;
            QValue mediumTemperatureIn;
            switch (heatExchangerType)
            {
                case HeatExchanger.HeatExchangerType.PlateAndFrame:
                    temperatureDeltaProperties = 5;
                    mediumTemperatureIn = _pheMediumTempIn;
                    break;
                case HeatExchanger.HeatExchangerType.FinFan:
                    temperatureDeltaProperties = 10;
                    mediumTemperatureIn = _acheMediumTempIn;
                    break;
                case HeatExchanger.HeatExchangerType.ShellAndTube:
                    temperatureDeltaProperties = 10;
                    mediumTemperatureIn = _satMediumTempIn;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(heatExchangerType), heatExchangerType, "Unknown heat exchanger type");
            }

            // With no medium inlet entered there is nothing to compare, so the value keeps its
            // current status.
            if (mediumTemperatureIn.IsNull) return;

            var temperatureOut = e.QValueToValidate;
            // An outlet above the process inlet counts as heating, and an equal or lower outlet
            // falls to the cooler branch. Example: plate-and-frame, process in 20 °C, out 60 °C,
            // medium in 63 °C gives a gap of 3, below 5, so the value is flagged.
            if (temperatureOut.ToDouble(QUnitID.Temperature_Degrees_Centigrade) > _processFluidTempIn.ToDouble(QUnitID.Temperature_Degrees_Centigrade))
            {
                // heater
                if (mediumTemperatureIn.ToDouble(QUnitID.Temperature_Degrees_Centigrade) - temperatureOut.ToDouble(QUnitID.Temperature_Degrees_Centigrade) < temperatureDeltaProperties)
                {
                    e.StatusLevel = QValueStatusLevel.Critical;
                    var displayString = CreateTemperatureDeltaDisplayString(temperatureDeltaProperties);
                    e.StatusText =
                          "Temperature driving force is smaller than recommended for a "
                        + _heatExchangerType + " heat exchanger. The temperature out should be at least " + displayString + " less than the medium temperature in.";
                }
            }
            else
            {
                // cooler
                if (temperatureOut.ToDouble(QUnitID.Temperature_Degrees_Centigrade) - mediumTemperatureIn.ToDouble(QUnitID.Temperature_Degrees_Centigrade) < temperatureDeltaProperties)
                {
                    // Example: shell-and-tube cooling from 80 °C to 30 °C with medium in at 25 °C
                    // leaves a gap of 5, below 10, so the value is flagged.
                    e.StatusLevel = QValueStatusLevel.Critical;
                    var displayString = CreateTemperatureDeltaDisplayString(temperatureDeltaProperties);
                    e.StatusText =
                          "Temperature driving force is smaller than recommended for a "
                        + _heatExchangerType + " heat exchanger. The temperature out should be at least " + displayString + " greater than the medium temperature in.";
                }
            }
        }

        /// <summary>
        /// The minimum is held in Celsius degrees of difference and converted to the default unit
        /// of the temperature-delta category, rounded to one decimal, so 5 would read 9 if that
        /// default were Fahrenheit degrees.
        /// </summary>
        private static string CreateTemperatureDeltaDisplayString(double temperatureDeltaC)
        {
            var displayUnit = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.TemperatureDelta).DefaultQUnit;
            var temperatureDelta = CoreUnitDatabase.Convert(QUnitCategoryID.TemperatureDelta, QUnitID.Temperature_delta_Degrees_Centigrade, displayUnit.ID, temperatureDeltaC);
            var temperatureDeltaRounded = new QPrecision(QPrecisionType.DecimalPlaces, 1).Round(temperatureDelta);
            var unitAbbr = displayUnit.Abbr;
            return $"{temperatureDeltaRounded} {unitAbbr}";
        }
    }
}
