using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// Outlet pressure of the LNG unloading line, with the same limits as the inlet
    /// (MIPressureInQValueValidator): below 0 bara is an error, below 1 or above 700 bara a warning.
    /// </summary>
    internal class MIPressureOutQValueValidator : IQValueValidator
    {
        public void Validate(QValueValidatorOptions e)
        {
            QPrecision MinPrecision = new QPrecision(QPrecisionType.DecimalPlaces, 3);

            if (!e.QValueToValidate.IsNull)
            {
                double Pout_bara = e.QValueToValidate.ToDouble(QUnitID.Pressure_Bars_absolute);
                QUnit CurrentUnit = e.QValueToValidate.QUnit;

                if (Pout_bara < 0)
                {
                    double limit = CoreUnitDatabase.Convert(CoreUnitCategoryID.Pressure, QUnitID.Pressure_Bars_absolute, CurrentUnit.ID, 0);
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Outlet pressure must be greater than " + Maths.Round(limit, MinPrecision).ToString() + " " + CurrentUnit.Abbr;
                }
                else if (Pout_bara < 1)
                {
                    double limit = CoreUnitDatabase.Convert(CoreUnitCategoryID.Pressure, QUnitID.Pressure_Bars_absolute, CurrentUnit.ID, 1);
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "Outlet pressure should be more than " + Maths.Round(limit, MinPrecision).ToString() + " " + CurrentUnit.Abbr;
                }
                else if (Pout_bara > 700)
                {
                    double limit = CoreUnitDatabase.Convert(CoreUnitCategoryID.Pressure, QUnitID.Pressure_Bars_absolute, CurrentUnit.ID, 700);
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "Outlet pressure should be less than " + Maths.Round(limit, MinPrecision).ToString() + " " + CurrentUnit.Abbr;
                }
            }
        }
    }

    /// <summary>
    /// Temperature of the LNG unloading line, compared in degC: the line carries liquid LNG, so a
    /// value below absolute zero is an error and one above the -82 degC critical point of methane
    /// (where LNG can no longer be liquid) is a warning.
    /// </summary>
    internal class MIPipelineTemperatureQValueValidator : IQValueValidator
    {
        public void Validate(QValueValidatorOptions e)
        {
            QPrecision MinPrecision = new QPrecision(QPrecisionType.DecimalPlaces, 3);

            if (!e.QValueToValidate.IsNull)
            {
                double T_degC = e.QValueToValidate.ToDouble(QUnitID.Temperature_Degrees_Centigrade);
                QUnit CurrentUnit = e.QValueToValidate.QUnit;

                if (T_degC < -273.15)
                {
                    double limit = CoreUnitDatabase.Convert(CoreUnitCategoryID.Temperature, QUnitID.Temperature_Degrees_Centigrade, CurrentUnit.ID, -273.15);
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Temperature must be greater than " + Maths.Round(limit, MinPrecision).ToString() + " " + CurrentUnit.Abbr;
                }
                else if (T_degC > -82)
                {
                    double limit = CoreUnitDatabase.Convert(CoreUnitCategoryID.Temperature, QUnitID.Temperature_Degrees_Centigrade, CurrentUnit.ID, -82);
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "LNG line temperature should be less than " + Maths.Round(limit, MinPrecision).ToString() + " " + CurrentUnit.Abbr;
                }
            }
        }
    }
}
