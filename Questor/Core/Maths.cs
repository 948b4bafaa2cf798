using System;
using System.Diagnostics;

namespace RalnoTo.Questor.Core
{
    //! <summary>
    //! Extended Maths class to supply mathematics functions such as rounding.
    //! </summary>
    public static class Maths
    {
        //! <summary>
        //! Rounds a double to a specific number of digits. 
        //! </summary>
        public static double Round(double value, int digits)
        {
            try
            {
                double factor = Math.Pow(10, digits);
                // Rounds half away from zero by working on the absolute value, so 2.5 gives 3 and
                // -2.5 gives -3; a negative digits count rounds to tens, hundreds and so on.
                return Math.Floor(Math.Abs(value) * factor + 0.5) / factor
                    * Math.Sign(value);
            }
            catch (ArithmeticException e)
            {
                Trace.WriteLine(string.Format
                                (@"Maths.Round failed:- number {0}, Precision  {1}.{2}{3}"
                                , value, digits
                                , System.Environment.NewLine, e
                ));

                // On an arithmetic failure the value comes back unrounded.
                return value;
            }
        }

        //! <summary>
        //! Rounds a double to a specific number of digits. 
        //! </summary>
        public static int Round(double value)
        {
            // The cast truncates, but the value is already whole after rounding to 0 digits.
            return (int)Round(value, 0);
        }

        //! <summary>
        //! Rounds a double to a specific number of digits. 
        //! </summary>
        public static double RoundSigFig(double value, int sigFigs)
        {
            double result = 0.0;
            try
            {
                if (sigFigs < 1)
                {
                    return value;
                }
                // Zero has no logarithm, so it skips rounding and returns 0.0.
                if (value != 0)
                {
                    double log = Math.Log(Math.Abs(value)) / Math.Log(10);
                    // Works out the decimal places that give sigFigs figures; for example 1234.5
                    // with 3 figures gives 3 - 3 - 1 = -1, which rounds to 1230.
                    int decimalDigits = checked((int)(sigFigs - Math.Floor(log) - 1));

                    result = Round(value, decimalDigits);

                    // This will recover weirdness when 1.000000004 == 1
                    if (Math.Abs(result) < 1.0e-12 && sigFigs * 2 < -Math.Log10(Math.Abs(result)))
                    {
                        result = 0.0;
                    }
                }
            }
            catch
            {
                // Any failure, including checked overflow, returns the input unrounded.
                result = value;
            }
            return result;
        }


        //! <summary>
        //! Rounds a double to a specific precision. 
        //! </summary>
        public static double Round(double value, QPrecision qUserPrc)
        {
            try
            {
                // If the precision's own rounding throws, the value is returned as it was.
                return qUserPrc.Round(value);
            }
            catch
            {
                return value;
            }
        }

        //! <summary>
        //! Rounds a double to a specific number of digits. 
        //! </summary>
        public static double RoundDown(double value, int digits)
        {
            double factor = Math.Pow(10, digits);
            // Floor rounds toward negative infinity, so -1.25 to one place gives -1.3.
            return Math.Floor(value * factor) / factor;
        }

        //! <summary>
        //! Rounds a double to a specific number of digits. 
        //! </summary>
        public static int RoundDown(double value)
        {
            return (int)RoundDown(value, 0);
        }

        //! <summary>
        //! Rounds a double to a specific number of digits. 
        //! </summary>
        public static double RoundUp(double value, int digits)
        {
            double factor = Math.Pow(10, digits);
            // Ceiling rounds toward positive infinity, so -1.25 to one place gives -1.2.
            return Math.Ceiling(value * factor) / factor;
        }

        //! <summary>
        //! Rounds a double to a specific number of digits. 
        //! </summary>
        public static int RoundUp(double value)
        {
            return (int)RoundUp(value, 0);
        }

        //! <summary>
        //! Compares 2 double values to see if they are equal within a certain precision
        //! default precision is 5 significant figures
        //! </summary>
        public static bool Equal(double Value1, double Value2)
        {
            // Two values count as equal when they agree to 5 significant figures.
            return EqualSF(Value1, Value2, 5);
        }

        //! <summary>
        //! Compares 2 double values to see if they are equal within a certain precision
        //! </summary>
        public static bool EqualDP(double Value1, double Value2, int NumberDecimalPlaces)
        {
            return Equal(Value1, Value2, new QPrecision(QPrecisionType.DecimalPlaces, NumberDecimalPlaces));
        }

        //! <summary>
        //! Compares 2 double values to see if they are equal within a certain precision
        //! </summary>
        public static bool EqualSF(double Value1, double Value2, int NumberSignificantFigures)
        {
            return Equal(Value1, Value2, new QPrecision(QPrecisionType.SignificantFigures, NumberSignificantFigures));
        }

        //! <summary>
        //! Compares 2 double values to see if they are equal within a certain precision
        //! </summary>
        public static bool Equal(double Value1, double Value2, QPrecision Precision)
        {
            double nValue1 = Precision.Round(Value1);
            double nValue2 = Precision.Round(Value2);
            // Values are compared only after both are rounded the same way, so 1.00004 and 1.00001
            // match at 5 significant figures.
            return (nValue1 == nValue2);
        }
    }
}
