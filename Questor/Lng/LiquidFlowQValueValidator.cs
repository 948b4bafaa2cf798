/*
 * Checks a liquid volume flow in million barrels per day: a negative flow is critical, a flow
 * above 2 is a warning, and a null value is left with no status. Each message states its limit
 * converted into the unit the user entered and rounded to three decimal places.
 */
#region Using directives

using System;
using System.Text;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain;

#endregion

namespace RalnoTo.Questor.Lng
{
    class LiquidFlowQValueValidator : IQValueValidator
        {
            public LiquidFlowQValueValidator()
            {
            }

            public void Validate(QValueValidatorOptions e)
            {
                QPrecision precision = new QPrecision(QPrecisionType.DecimalPlaces, 3);
                if (!e.QValueToValidate.IsNull)
                {
                    // Both checks compare the flow in MMbbl/CD, and the message limits are
                    // converted from MMbbl/CD into the entered unit.
                    double totalFlow = e.QValueToValidate.ToDouble(QUnitID.Liquid_volume_flow_Million_barrels_per_day);
                    // Keeping the entered unit lets the message use the user's unit instead of the
                    // comparison unit.
                    QUnit enteredUnit = e.QValueToValidate.QUnit;

                    // Only negative flows fail, so an exact zero flow passes.
                    if (totalFlow < 0)
                    {
                        // Converting zero gives the lower limit shown in the message; any negative
                        // flow is an error.
                        double convertedValue = CoreUnitDatabase.Convert(CoreUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Million_barrels_per_day, enteredUnit.ID, 0); 
                        e.StatusLevel = QValueStatusLevel.Critical;
                        e.StatusText = "Liquid flow must be greater than " + Maths.Round(convertedValue, precision) + " " + enteredUnit.Abbr;
                    }
                    else if (totalFlow > 2)
                    {
                        // A flow of exactly 2 passes, and anything above it only warns.
                        double convertedValue = CoreUnitDatabase.Convert(CoreUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Million_barrels_per_day, enteredUnit.ID, 2);
                        e.StatusLevel = QValueStatusLevel.Warning;
                        e.StatusText = "Liquid flow should be less than " + Maths.Round(convertedValue, precision) + " " + enteredUnit.Abbr;
                    } 
                }
            }
        }
}
