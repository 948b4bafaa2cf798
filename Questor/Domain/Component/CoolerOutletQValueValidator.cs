/*
 * Warns when a cooler outlet temperature is less than 8 degrees above the cooler's coolant inlet
 * temperature. Validate gets the cooler from the shared gas-processing object and picks the
 * coolant-inlet property by heat exchanger subtype. It compares both temperatures in °C and, on
 * failure, writes a warning whose 8-degree margin is shown in the delta unit that matches the
 * tested value's unit.
 */
using System;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    internal class CoolerOutletQValueValidator : IQValueValidator
    {
        private GasProcessing _GasProcessing;

        public CoolerOutletQValueValidator(GasProcessing gasProcessing)
        {
            _GasProcessing = gasProcessing;
        }

        public void Validate(QValueValidatorOptions e)
        {
            QValue temperatureTest = e.QValueToValidate;

            HeatExchanger cooler = _GasProcessing.CoolerUnit();

            // With no cooler or an empty value there is nothing to compare, so the value is left
            // unflagged.
            if (cooler != null && !temperatureTest.IsNull)
            {
                IQTechnicalEngine item = cooler;
                // Any subtype other than the two handled ones leaves this empty, and the check
                // below then skips the comparison.
                string propName = String.Empty;
                HeatExchanger.HeatExchangerType sType =
                    (HeatExchanger.HeatExchangerType)item.Properties["HeatExchangerSubType"].ToInt();

                switch (sType)
                {
                    case HeatExchanger.HeatExchangerType.FinFan:
                        propName = "ACHETin_s";
                        break;

                    case HeatExchanger.HeatExchangerType.ShellAndTube:
                        propName = "SATTin_s";
                        break;
                }

                if (String.IsNullOrEmpty(propName))
                {
                    return;
                }

                var coolantInlet_deg = item.Properties[propName];
                // Both temperatures are read in °C, so the comparison holds whatever unit each
                // value is displayed in.
                var coolantInlet = coolantInlet_deg.ToDouble(QUnitID.Temperature_Degrees_Centigrade);
                var testInletTemp = temperatureTest.ToDouble(QUnitID.Temperature_Degrees_Centigrade);

                // Example: with a coolant inlet of 30 °C, an outlet of 35 °C gives 35 < 38 and
                // sets the warning, while 38 °C or more passes.
                if (testInletTemp < (coolantInlet + 8))
                {
                    var unitChange = temperatureTest.QUnit;
                    var unitAbbr = unitChange.Abbr;
                    var unitPrecision = new QPrecision(QPrecisionType.DecimalPlaces, 3);

                    // The margin is built as a temperature difference so it converts as an
                    // interval, not as an absolute temperature: 8 °C of delta becomes 14.4 in a
                    // Fahrenheit delta.
                    QValue delta8K = new QProperties().CreateProperty("Delta8", QValueType.Real, QUnitCategoryID.TemperatureDelta);
                    delta8K.Parse(8, QUnitID.Temperature_delta_Degrees_Centigrade);
                    var refUnit = QUnitID.Temperature_delta_Degrees_Centigrade;

                    // Kelvin maps to the Celsius delta and Rankine to the Fahrenheit delta because
                    // their degree sizes match; any other unit keeps the Celsius default.
                    switch (unitChange.ID)
                    {
                        case QUnitID.Temperature_Degrees_Centigrade:
                        case QUnitID.Temperature_Kelvin:
                            refUnit = QUnitID.Temperature_delta_Degrees_Centigrade;
                            break;

                        case QUnitID.Temperature_Degrees_Fahrenheit:
                        case QUnitID.Temperature_Rankine:
                            refUnit = QUnitID.Temperature_delta_Degrees_Fahrenheit;
                            break;
                    }

                    string deltaOut = delta8K.ToDouble(unitPrecision, refUnit).ToString();
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "Outlet temperature < " + deltaOut + unitAbbr + " higher than coolant inlet temperature. This may result in unnecessarily large coolers.";
                }
            }
        }
    }
}
