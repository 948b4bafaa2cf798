/*
 * Range checks for values entered on gas compression inputs, each implementing IQValueValidator.
 * Every Validate method does nothing when the value is null. Otherwise it converts the value to a
 * fixed reference unit and compares it with fixed limits. On a breach it sets a status level and a
 * message whose limit is converted back into the entered value's unit and rounded. Values inside
 * the limits leave the status untouched. The power validator takes its limits from two QValues
 * supplied at construction and read at each validation.
 */
using System;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    #region Driver Power Validator
    /// <summary>
    /// Power Validator Class
    /// </summary>
    class TotalCompressorPowerQValueValidator : IQValueValidator
    {
        /// <summary>
        /// Used as the divisor for the per-compressor power limit. It is read when Validate runs,
        /// not at construction.
        /// </summary>
        private QValue _designDuty;
        /// <summary>
        /// Read in hp when Validate runs; see the conversion below.
        /// </summary>
        private QValue _driverRating;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="DesignDuty">Design Point Duty</param>
        /// <param name="DriverRating">Driver Rating</param>
        public TotalCompressorPowerQValueValidator(QValue DesignDuty, QValue DriverRating)
        {
            _designDuty = DesignDuty;
            _driverRating = DriverRating;
        }

        /// <summary>
        /// Validates power defined
        /// </summary>
        /// <param name="e">Q Value</param>
        public void Validate(QValueValidatorOptions e)
        {
            if (!e.QValueToValidate.IsNull)
            {
                // The rating is read in hp, the unit the entered value is also read in.
                Double dMaxTotalCompPwr = _driverRating.ToDouble(QUnitID.Mechanical_power_Horse_power_Imperial_550_ft_lbs);
                Double dDesignDuty = _designDuty.ToDouble();
                // A zero duty skips every check, the negative check included, which also avoids
                // dividing by zero.
                if (dDesignDuty != 0)
                {
                    // Example: rating 1000 hp and duty 80 give 1000 / 80 × 100 = 1250 hp allowed
                    // per compressor. An entry of 1300 hp then warns.
                    Double dMaxPwrPerComp = (dMaxTotalCompPwr / dDesignDuty) * 100;
                    Double dMinPwrPerComp = (0);
                    Double dPwrPerComp = e.QValueToValidate.ToDouble(QUnitID.Mechanical_power_Horse_power_Imperial_550_ft_lbs);
                    // Limits in the message are rounded to one decimal place.
                    QPrecision oCommonPrecision = new QPrecision(QPrecisionType.DecimalPlaces, 1);

                    // The upper check runs first. If the computed maximum is itself negative, a
                    // negative entry above it gets this warning instead of the negative error.
                    if (dPwrPerComp > dMaxPwrPerComp)
                    {
                        // dPower holds the per-compressor maximum and derate the full driver
                        // rating. Both are converted from hp into the entered value's unit for the
                        // message.
                        Double dPower = CoreUnitDatabase.Convert(CoreUnitCategoryID.MechanicalPower, QUnitID.Mechanical_power_Horse_power_Imperial_550_ft_lbs, e.QValueToValidate.UnitID, dMaxPwrPerComp);
                        Double derate = CoreUnitDatabase.Convert(CoreUnitCategoryID.MechanicalPower, QUnitID.Mechanical_power_Horse_power_Imperial_550_ft_lbs, e.QValueToValidate.UnitID, dMaxTotalCompPwr);

                        e.StatusLevel = QValueStatusLevel.Warning;
                        e.StatusText = "The Derated power should be less than " +
                                        oCommonPrecision.Round(dPower) +
                                        " " + e.QValueToValidate.QUnit.Abbr + ". The power per compressor should be less than " +
                                        oCommonPrecision.Round(derate) +
                                        " " + e.QValueToValidate.QUnit.Abbr + ".";
                    }
                    else if (dPwrPerComp < dMinPwrPerComp)
                    {
                        e.StatusLevel = QValueStatusLevel.Critical;
                        e.StatusText = "Cannot be negative.";
                    }
                }
            }
        }
    }
    #endregion

    #region Gas Flow Validator
    /// <summary>
    /// Gas Flow Rate Validator
    /// </summary>
    class GasFlowQValueValidator : IQValueValidator
    {
        /// <summary>
        /// Static, so one precision object is shared by all instances. It rounds to three decimal
        /// places.
        /// </summary>
        static QPrecision GasFlowPrecision = new QPrecision(QPrecisionType.DecimalPlaces, 3);

        /// <summary>
        /// Constructor
        /// </summary>
        public GasFlowQValueValidator()
        {
        }
        /// <summary>
        /// Validates gas flow
        /// </summary>
        /// <param name="e">Q Value</param>
        public void Validate(QValueValidatorOptions e)
        {
            if (!e.QValueToValidate.IsNull)
            {
                // Compared in MMscfd whatever unit the value was entered in.
                Double flow = e.QValueToValidate.ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

                QUnit user = e.QValueToValidate.QUnit;
                // Only strictly negative flow is critical; exactly 0 passes. Exactly 5000 MMscfd
                // also passes, while 5000.1 warns.
                if (flow < 0.0)
                {
                    // The zero limit is converted so the message reads in the user's unit.
                    Double min = CoreUnitDatabase.Convert(CoreUnitCategoryID.GasStandardFlow, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, user.ID, 0.0);
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Gas flow must be greater than " + Maths.Round(min, GasFlowPrecision).ToString() + " " + user.Abbr;
                }
                else if (flow > 5000.0)
                {
                    Double max = CoreUnitDatabase.Convert(CoreUnitCategoryID.GasStandardFlow, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, user.ID, 5000.0);
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "Gas flow should be less than " + Maths.Round(max, GasFlowPrecision).ToString() + " " + user.Abbr;
                }
            }
        }
    }
    #endregion

    #region Export Line Length Validator
    /// <summary>
    /// Export Line  Validator 
    /// </summary>
    class LengthQValueValidator : IQValueValidator
    {
        static QPrecision LengthPrecision = new QPrecision(QPrecisionType.DecimalPlaces, 3);

        /// <summary>
        /// Constructor
        /// </summary>
        public LengthQValueValidator()
        {

        }
        /// <summary>
        /// Validates export Pipeline Length
        /// </summary>
        /// <param name="e">Q Value</param>
        public void Validate(QValueValidatorOptions e)
        {
            if (!e.QValueToValidate.IsNull)
            {
                // Compared in kilometres whatever unit was entered.
                Double length = e.QValueToValidate.ToDouble(QUnitID.Length_Kilometres);

                QUnit user = e.QValueToValidate.QUnit;
                // Example: 50 m is 0.05 km, below 0.1 km, so it is critical. The message shows 0.1
                // km converted to metres, 100 m. Exactly 1000 km passes.
                if (length < 0.1)
                {
                    Double min = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Kilometres, user.ID, 0.1);
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Length must be greater than " + Maths.Round(min, LengthPrecision).ToString() + " " + user.Abbr;
                }
                else if (length > 1000)
                {
                    Double max = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Kilometres, user.ID, 1000);
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "Length should be less than " + Maths.Round(max, LengthPrecision).ToString() + " " + user.Abbr;
                }
            }
        }
    }

    #endregion

    #region Export Line  Wall Thickness Validator
    /// <summary>
    /// Export Line Wall Thickness Validator 
    /// </summary>
    class WallThicknessQValueValidator : IQValueValidator
    {
        static QPrecision WallThicknessPrecision = new QPrecision(QPrecisionType.DecimalPlaces, 3);

        /// <summary>
        /// Constructor
        /// </summary>
        public WallThicknessQValueValidator()
        {

        }
        /// <summary>
        /// Validates export Pipeline Wall Thickness
        /// </summary>
        /// <param name="e">Q Value</param>
        public void Validate(QValueValidatorOptions e)
        {
            if (!e.QValueToValidate.IsNull)
            {
                // Compared in inches. Both bounds are critical here, unlike the other validators
                // where the upper bound only warns.
                Double thickness = e.QValueToValidate.ToDouble(QUnitID.Length_Inches);

                QUnit user = e.QValueToValidate.QUnit;
                // Exactly 0.216 in and exactly 6 in both pass; only values strictly outside them
                // fail.
                if (thickness < 0.216)
                {
                    Double min = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Inches, user.ID, 0.216);
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Wall thickness must be greater than " + Maths.Round(min, WallThicknessPrecision).ToString() + " " + user.Abbr;
                }
                else if (thickness > 6)
                {
                    Double max = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Inches, user.ID, 6);
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Wall thickness must be less than " + Maths.Round(max, WallThicknessPrecision).ToString() + " " + user.Abbr;
                }
            }
        }
    }

    #endregion

    #region Fluid Temperature QValueValidator
    /// <summary>
    /// Fluid Temperature Q Value Validator.
    /// </summary>
    class FluidTemperatureQValueValidator : IQValueValidator
    {
        /// <summary>
        /// An instance field rather than static, so each validator holds its own precision object.
        /// </summary>
        private readonly QPrecision _precision = new QPrecision(QPrecisionType.DecimalPlaces, 3);

        /// <summary>
        /// Constructor
        /// </summary>
        internal FluidTemperatureQValueValidator()
        {
        }

        /// <summary>
        /// Validates the fluid temperature.
        /// </summary>
        /// <param name="e">The validator options.</param>
        public void Validate(QValueValidatorOptions e)
        {
            if (!e.QValueToValidate.IsNull)
            {
                // Compared in degrees Celsius; -60 and 60 themselves pass.
                Double temperature = e.QValueToValidate.ToDouble(QUnitID.Temperature_Degrees_Centigrade);

                QUnit user = e.QValueToValidate.QUnit;
                if (temperature < -60.0)
                {
                    // The limit is converted back for the message. Temperature conversion includes
                    // an offset, so a Fahrenheit user sees -76 rather than -60.
                    Double min = CoreUnitDatabase.Convert(QUnitCategoryID.Temperature, QUnitID.Temperature_Degrees_Centigrade, user.ID, -60.0);
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = String.Format("Pipeline temperature must be {0} {1} or greater", Maths.Round(min, _precision), user.Abbr);
                }
                else if (temperature > 60.0)
                {
                    Double max = CoreUnitDatabase.Convert(QUnitCategoryID.Temperature, QUnitID.Temperature_Degrees_Centigrade, user.ID, 60.0);
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = String.Format("Pipeline temperature should be {0} {1} or less", Maths.Round(max, _precision), user.Abbr);
                }
            }

        }
    }

    #endregion

    #region Pressure Q Value Validator
    /// <summary>
    /// Pressure Q Value Validator.
    /// </summary>
    class PressureQValueValidator : IQValueValidator
    {
        private readonly QPrecision _precision = new QPrecision(QPrecisionType.DecimalPlaces, 3);

        /// <summary>
        /// Constructor
        /// </summary>
        internal PressureQValueValidator()
        {
        }
        /// <summary>
        /// Validates the pressure.
        /// </summary>
        /// <param name="e">The validator options.</param>
        public void Validate(QValueValidatorOptions e)
        {
            if (!e.QValueToValidate.IsNull)
            {
                // Checked in bara: negative is an error, 0 up to 1 a warning, above 700 a warning;
                // exactly 0 and exactly 1 fall in different bands.
                Double pressure = e.QValueToValidate.ToDouble(QUnitID.Pressure_Bars_absolute);

                QUnit user = e.QValueToValidate.QUnit;
                if (pressure < 0.0)
                {
                    // The 0 in this message is written as is, not converted from bara like the
                    // other limits.
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = String.Format("Pressure must be greater than 0 {0}", user.Abbr);
                }
                else if (pressure < 1)
                {
                    // Example: 0.5 bara entered in bara warns "should be greater than 1 bara".
                    Double min = CoreUnitDatabase.Convert(QUnitCategoryID.Pressure, QUnitID.Pressure_Bars_absolute, user.ID, 1.0);
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = String.Format("Pressure should be greater than {0} {1}", Maths.Round(min, _precision), user.Abbr);
                }
                else if (pressure > 700.0)
                {
                    // Exactly 700 bara passes; only higher values warn.
                    Double max = CoreUnitDatabase.Convert(QUnitCategoryID.Pressure, QUnitID.Pressure_Bars_absolute, user.ID, 700.0);
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = String.Format("Pressure should be {0} {1} or less", Maths.Round(max, _precision), user.Abbr);
                }
            }
        }
    }
    #endregion
}
