/*
 * Turns a wellhead shut-in pressure in bar into a standard wellhead pressure class in psi. The
 * margin is the larger of 10% and 35 bar, rounded up to a whole number, converted to psi and moved
 * up to the next class of 3000, 5000, 10000 or 15000.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor
{
    namespace Offshore
    {
        public static class WellheadDesignPressureRating
        {
            #region Public Functions

            /// <summary>
            /// Calculates the Design Pressure Rating in psig
            /// </summary>
            /// <param name="wellheadShutInPressure_bara">Wellhead Shut-In Pressure in bara</param>
            /// <returns>Design Pressure Rating in psig</returns>
            public static double CalculatePsig(double wellheadShutInPressure_bara)
            {
                // Below 350 bar the +35 margin wins and above it the 10% margin wins: 200 gives
                // 235 and 400 gives 440.
                double designPressureRating_barg = Maths.RoundUp(System.Math.Max(wellheadShutInPressure_bara * 1.1, wellheadShutInPressure_bara + 35), 0);
                double designPressureRating_psig = CoreUnitDatabase.Convert(QUnitCategoryID.Pressure, QUnitID.Pressure_Bars_absolute, QUnitID.Pressure_Pounds_per_square_inch_absolute, designPressureRating_barg);
                // The default class also covers every result at or below 3000, including zero and
                // negative pressures.
                double roundedDesignPressureRating_psig = 3000;

                // Class bounds include their upper value. For example, 235 bar is about 3408 psi,
                // which falls in the 5000 class.
                if (designPressureRating_psig > 3000 && designPressureRating_psig <= 5000)
                {
                    roundedDesignPressureRating_psig = 5000;
                }
                else if (designPressureRating_psig > 5000 && designPressureRating_psig <= 10000)
                {
                    roundedDesignPressureRating_psig = 10000;
                }
                else if (designPressureRating_psig > 10000)
                {
                    roundedDesignPressureRating_psig = 15000;
                }

                return roundedDesignPressureRating_psig;
            }
            #endregion
        }
    }
}
