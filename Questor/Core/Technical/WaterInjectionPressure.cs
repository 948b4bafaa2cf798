/*
 * The default injection pressure is 55% of reservoir pressure, with a floor of 50; for example, 80
 * gives 50 and 200 gives 110.
 */
using System;
using RalnoTo.Questor.Core.Technical.Calculations;

namespace RalnoTo.Questor.Core.Technical
{
    public static class WaterInjectionPressure
    {
        public static double DefaultPressureBara(double reservoirPressureBara)
        {
            return Math.Max(50.0, reservoirPressureBara * 0.55);
        }
    }
}
