using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

// The ANSI-rating and safety-factor half of QuestorShared.DesignPressure (the psig options are in
// its other half, DesignPressure.cs): one class, so all its callers name one type.
namespace RalnoTo.Questor.QuestorShared
{
    /// <summary>
    /// The two arrays are parallel and ascending: entry i of the pressures (barg) is the limit for
    /// entry i of the classes.
    /// </summary>
    public static partial class DesignPressure
    {
        // list of standard ANSI ratings
        private static int[] _standardAnsiClasses = {150,   300,  600,  900, 1500, 2500};

        // list of stanard pressures for each rating
        private static double[] _standardPressuresBarg = {17.7, 46.4, 92.8, 139.1, 231.9, 386.5};

        /// <summary>
        /// Calculate production design pressure by converting the design basis pressure
        /// (normally operating pressure) from absolute to gauge.
        /// </summary>
        /// <param name="designPressureBara"></param>
        /// <returns></returns>
        public static double CalculateProductionDesignPressure_barg(double designPressureBara)
        {
            // Converts to gauge only; no safety factor is applied.
            return Pressure.ConvertAbsoluteToDesign(designPressureBara,
                QUnitID.Pressure_Bars_absolute, 
                QUnitID.Design_pressure_Bar_gauge);
        }

        /// <summary>
        /// Calculate design pressure of a system.  Should be applied to HHP OPERATING pressure (not design!)
        /// </summary>
        /// <param name="operatingPressureBara">Operating pressure - normally discharge pressure of HPP pumps</param>
        /// <returns></returns>
        public static double CalculateDesignPressure_barg(double operatingPressureBara)
        {
            var designPressureFactor = DesignPressureSafetyFactor(operatingPressureBara);
            
            // The factor is applied to the absolute pressure, before conversion to gauge.
            return Pressure.ConvertAbsoluteToDesign(
                operatingPressureBara * designPressureFactor,
                QUnitID.Pressure_Bars_absolute,
                QUnitID.Design_pressure_Bar_gauge);
        }

        public static double DesignPressureSafetyFactor(double pressureOperatingBara)
        {
            double factor;
            // For example, 69.9 bara × 1.1 = 76.89 bara, but 70 bara × 1.085 = 75.95 bara. Design
            // pressure therefore drops slightly at the 70 bara threshold.
            if (pressureOperatingBara < 70) factor = 1.1;
            else factor = 1.085;
            return factor;
        }

        /// <summary>
        /// Round up design pressure to the next ANSI value (150, 300, 600, 900, 1500, 2500)
        /// </summary>
        /// <param name="pressureBara"></param>
        /// <returns>Design pressure that is equal to corresponding to the next ANSI rating.</returns>
        private static double RoundPressureToAnsiStandard(double pressureBara)
        {
            var designPressureBarg = Pressure.ConvertAbsoluteToDesign(pressureBara,
                QUnitID.Pressure_Bars_absolute,
                QUnitID.Design_pressure_Bar_gauge);

            for (int i = 0; i <= _standardPressuresBarg.GetUpperBound(0); i++)
            {
                // The test is strict, so a pressure equal to a class limit moves up to the next
                // class. Above the top class, the unrounded gauge pressure is returned.
                if (_standardPressuresBarg[i] > designPressureBarg) return _standardPressuresBarg[i];
            }
            return designPressureBarg;
        }

        /// <summary>
        /// Rounds to the next larger ANSI rating and returns the rating
        /// </summary>
        /// <param name="pressureBara"></param>
        /// <returns>ANSI class</returns>
        public static int GetAnsiRating(double pressureBara)
        {
            // This overload takes absolute pressure; the two-argument overload takes gauge.
            var designPressureBarg =
                Pressure.ConvertAbsoluteToDesign(pressureBara, QUnitID.Pressure_Bars_absolute, QUnitID.Design_pressure_Bar_gauge);

            for (int i = 0; i < _standardAnsiClasses.GetUpperBound(0); i++)
            {
                // The test is inclusive, so 46.4 barg gives 300 and 46.5 barg gives 600. Anything
                // above 231.9 barg falls through to 2500.
                if (_standardPressuresBarg[i] >= designPressureBarg) return _standardAnsiClasses[i];
            }
            return _standardAnsiClasses[_standardAnsiClasses.GetUpperBound(0)];
        }

        /// <summary>
        /// The input is gauge pressure. The result is never below minimumAnsiRating: for example,
        /// 10 barg with a minimum of 300 gives 300, and a minimum above 2500 is returned as given.
        /// </summary>
        public static int GetAnsiRating(double pressureBarg, int minimumAnsiRating)
        {
            int retVal = _standardAnsiClasses[_standardAnsiClasses.GetUpperBound(0)];
            for (int i = 0; i < _standardAnsiClasses.GetUpperBound(0); i++)
            {
                if (_standardPressuresBarg[i] >= pressureBarg)
                {
                    retVal = System.Math.Max(_standardAnsiClasses[i], minimumAnsiRating);
                    return retVal;
                }
            }
            retVal = System.Math.Max(retVal,minimumAnsiRating);
            return retVal;
        }
     }
}
