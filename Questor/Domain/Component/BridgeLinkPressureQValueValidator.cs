/*
 * Grades a pressure value. Below one atmosphere expressed in bara it is Critical and reported as a
 * choked line; above 700 bara it is a Warning. Null values and values in between are left without
 * a status. The limit shown in each message is converted into the value's own unit and rounded to
 * four significant figures, so the text matches the unit the user sees.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component;

internal class BridgeLinkPressureQValueValidator : IQValueValidator
{
    public void Validate(QValueValidatorOptions e)
    {
        var lPrec = new global::RalnoTo.Questor.Core.QPrecision(QPrecisionType.SignificantFigures, 4);
        if (!e.QValueToValidate.IsNull)
        {
            // The comparisons use bara whatever unit the value is displayed in.
            double pressureBara = e.QValueToValidate.ToDouble(QUnitID.Pressure_Bars_absolute);
            QUnit unit = e.QValueToValidate.QUnit;
            double lPressure = Pressure.AtmospheresToBara.Calculate(1.0);
            if (pressureBara < lPressure)
            {
                double valueInPressureUnit = global::RalnoTo.Questor.Core.CoreUnitDatabase.Convert(CoreUnitCategoryID.Pressure, QUnitID.Pressure_Bars_absolute, unit.ID, lPressure);
                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = $"Line is choked. Value should be atmospheric pressure ({Maths.Round(valueInPressureUnit, lPrec)} {unit.Abbr}) or greater";
            }
            else if (pressureBara > 700.0)
            {
                double valueInPressureUnit = global::RalnoTo.Questor.Core.CoreUnitDatabase.Convert(CoreUnitCategoryID.Pressure, QUnitID.Pressure_Bars_absolute, unit.ID, 700.0);
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = $"Value should be {Maths.Round(valueInPressureUnit, lPrec)} {unit.Abbr} or less";
            }
        }
    }
}
