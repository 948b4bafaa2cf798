using System;

namespace RalnoTo.Questor.Core.Technical
{
    public static class MethanolViscosity
    {
        public static double Calculate(double temperatureDegreesC)
        {
            // The exponential of a cubic in Celsius, giving viscosity in mPa s (cP), as the pipeline
            // sizing reads it. At 0 C this is exp(-0.2097), about 0.81.
            return Math.Exp(-0.2097 - 0.01661 * temperatureDegreesC + 6.758E-5 * Math.Pow(temperatureDegreesC, 2.0) - 3.544E-7 * Math.Pow(temperatureDegreesC, 3.0)); // mPa s : Korean paper
        }
    }
}
