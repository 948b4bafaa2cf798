/*
 * Checks a total gas mass flow, in any unit, against limits held in kg/s: negative flow is
 * critical, and flow above 5000 kg/s is a warning. Each limit is converted back into the entered
 * unit and rounded to three decimal places. This way the message shows the bound in the user's own
 * units. Null values set no status.
 */
#region Using directives

using System;
using System.Text;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain;

#endregion

namespace RalnoTo.Questor.Lng
{
    class GasFlowQValueValidator : IQValueValidator
    {
        public GasFlowQValueValidator()
        {
        }

        public void Validate(QValueValidatorOptions e)
        {
            QPrecision precision = new QPrecision(QPrecisionType.DecimalPlaces, 3);
            if (!e.QValueToValidate.IsNull)
            {
                double totalFlow = e.QValueToValidate.ToDouble(QUnitID.Mass_flow_Kilograms_per_second);
                QUnit enteredUnit = e.QValueToValidate.QUnit;

                if (totalFlow < 0) //example - try to decrease the total gas flow 
                {
                    // Converting the zero limit keeps the message in the same form as the
                    // upper-limit one, giving 0 with the entered unit's abbreviation.
                    double convertedValue = CoreUnitDatabase.Convert(CoreUnitCategoryID.MassFlow, QUnitID.Mass_flow_Kilograms_per_second, enteredUnit.ID, 0);
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Gas flow must be greater than " + Maths.Round(convertedValue, precision) + " " + enteredUnit.Abbr;
                }
                else if (totalFlow > 5000) //example - try to increase the total gas flow 
                {
                    double convertedValue = CoreUnitDatabase.Convert(CoreUnitCategoryID.MassFlow, QUnitID.Mass_flow_Kilograms_per_second, enteredUnit.ID, 5000);
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "Gas flow should be less than " + Maths.Round(convertedValue, precision) + " " + enteredUnit.Abbr;
                }
            }
        }
    }
}
