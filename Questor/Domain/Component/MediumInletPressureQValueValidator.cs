/*
 * Validates an inlet pressure against fixed bands, but only while the three flows it was built
 * with add up to more than zero. Otherwise the status stays Normal. Each band sets a status level
 * and a message that gives the limit in the unit of the value being checked.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    internal class MediumInletPressureQValueValidator : IQValueValidator
    {
        /// <summary>
        /// The flows are captured when the validator is built and read again on every Validate
        /// call.
        /// </summary>
        private QValue _oilFlow;
        private QValue _waterFlow;
        private QValue _gasFlow;

        public MediumInletPressureQValueValidator(QValue OilFlow, QValue WaterFlow, QValue GasFlow)
        {
            _oilFlow = OilFlow;
            _waterFlow = WaterFlow;
            _gasFlow = GasFlow;
        }
        
        #region IQValueValidator Members

        public void Validate(QValueValidatorOptions e)
        {
            e.StatusLevel = QValueStatusLevel.Normal;
            // The oil and water terms are in barrels per day and the gas term is in million
            // standard cubic feet per day. The sum is only tested for being above zero.
            double TotalFlow_MMSCFD = _oilFlow.ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day) + _waterFlow.ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day) + _gasFlow.ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            if (TotalFlow_MMSCFD > 0.0d) // If there is any flow then do the following checks
            {
                // Limits in the messages are rounded to three significant figures.
                QPrecision p = new QPrecision(QPrecisionType.SignificantFigures, 3);
                QValue qValMediumPressure = e.QValueToValidate;
                double valMediumPressure_MPag = qValMediumPressure.ToDouble(QUnitID.Design_pressure_meganewton_per_square_metre);

                // The lower and upper checks are separate if statements. The upper ones run after
                // the lower ones, and the 500 check runs after the 300 check, so the last match
                // wins. For example, 600 first sets a Warning, which the Critical from the 500
                // check then replaces. A value of 400 ends as a Warning.
                if (valMediumPressure_MPag < 1.0d)
                {
                    e.StatusLevel = QValueStatusLevel.Critical;
                    // The limit is converted from N/mm² (one N/mm² equals one MPa) into the
                    // value's own unit, so the message matches what the user entered.
                    double val_MPag = CoreUnitDatabase.Convert(QUnitCategoryID.Pressure, QUnitID.Pressure_Newtons_per_square_millimetre, qValMediumPressure.UnitID, 1.0d);
                    e.StatusText = "Value must be more than " + p.Round(val_MPag) + " " + qValMediumPressure.QUnit.Abbr;
                }
                else if (valMediumPressure_MPag < 5.0d)
                {
                    e.StatusLevel = QValueStatusLevel.Warning;
                    double val_MPag = CoreUnitDatabase.Convert(QUnitCategoryID.Pressure, QUnitID.Pressure_Newtons_per_square_millimetre, qValMediumPressure.UnitID, 5.0d);
                    e.StatusText = "Value should be more than " + p.Round(val_MPag) + " " + qValMediumPressure.QUnit.Abbr;
                }
                if (valMediumPressure_MPag > 300.0d)
                {
                    e.StatusLevel = QValueStatusLevel.Warning;
                    double val_MPag = CoreUnitDatabase.Convert(QUnitCategoryID.Pressure, QUnitID.Pressure_Newtons_per_square_millimetre, qValMediumPressure.UnitID, 300.0d);
                    e.StatusText = "Value should be less than " + p.Round(val_MPag) + " " + qValMediumPressure.QUnit.Abbr;
                }
                if (valMediumPressure_MPag > 500.0d)
                {
                    e.StatusLevel = QValueStatusLevel.Critical;
                    double val_MPag = CoreUnitDatabase.Convert(QUnitCategoryID.Pressure, QUnitID.Pressure_Newtons_per_square_millimetre, qValMediumPressure.UnitID, 500.0d);
                    e.StatusText = "Value must be less than " + p.Round(val_MPag) + " " + qValMediumPressure.QUnit.Abbr;
                }
            }
        }
        #endregion
    }
}
