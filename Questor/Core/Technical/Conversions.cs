/*
 * Static unit conversions between temperature, pressure, density, enthalpy and specific heat
 * capacity units, each a one-line arithmetic function on doubles. Several helpers reuse others:
 * Rankine goes through Fahrenheit, the gauge pressures subtract one standard atmosphere, the water
 * density inverse calls its partner with one, and specific heat reuses the enthalpy factor. No
 * input is checked, so zero or negative values go straight into the arithmetic.
 */
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Core.Technical
{
    static class Conversions
    {
        //-------------------------
        internal static class Temperatures
        //-------------------------
        {
            /// <summary>
            /// CtoK subtracts this and KtoC adds it, so the two are exact inverses; 25 °C gives
            /// 298.15 K and back.
            /// </summary>
            private const double AbsoluteZeroDegC = -273.15;

            //----------------------
            public static double CtoF(double temperatureC)
            //----------------------
            {
                // Scales by 9/5 and adds 32, so 100 °C gives 212 °F.
                return temperatureC * 1.8 + 32;
            }

            //----------------------
            public static double CtoR(double temperatureC)
            //----------------------
            {
                // Rankine is Fahrenheit shifted by 459.67, so 0 °C gives 32 + 459.67 = 491.67.
                return CtoF(temperatureC) + 459.67;
            }

            //----------------------
            public static double CtoK(double temperatureC)
            //----------------------
            {
                return temperatureC - AbsoluteZeroDegC;
            }

            //----------------------
            public static double KtoC(double temperatureK)
            //----------------------
            {
                return temperatureK + AbsoluteZeroDegC;
            }
        }

        //--------------------------
        internal static class Pressures
        //--------------------------
        {
            /// <summary>
            /// Both directions share this psi-per-bar factor, so a round trip returns the input up
            /// to rounding.
            /// </summary>
            private const double OneBar_psi = 14.5038;

            //----------------------
            public static double BaraToPsia(double pressureBara) // bara = bar absolute
            //----------------------
            {
                return OneBar_psi * pressureBara;
            }

            //----------------------
            public static double PsiaToBara(double pressurePsia) // bara = bar absolute
            //----------------------
            {
                return pressurePsia / OneBar_psi;
            }

            //----------------------
            public static double BaraToBarg(double pressureBara)
            //----------------------
            {
                // Subtracts one standard atmosphere in bar (1.01325); 2 bara gives 0.98675, and
                // inputs below atmospheric give negative values.
                return pressureBara - AtmosToBara(1);
            }

            //----------------------
            public static double BaraToPsig(double pressureBara)
            //----------------------
            {
                // Converts to gauge first and then only scales by psi per bar; 2 bara gives
                // 0.98675 × 14.5038 ≈ 14.31.
                return BaraToPsia(BaraToBarg(pressureBara));
            }

            //----------------------
            public static double BaraToNm2(double pressureBara)
            //----------------------
            {
                // One bar is 100000 N/m².
                return pressureBara * 100000;
            }


            //----------------------
            public static double AtmosToBara (double pressureAtmospheres)
            //----------------------
            {
                double standardPressure = 1.01325;
                return pressureAtmospheres * standardPressure;
            }
        }

        //--------------------------
        internal static class Densities
        //--------------------------
        {
            //----------------------
            public static double PoundsPerFeet3ToKgPerM3(double densityPoundsPerFeet3)
            //----------------------
            {
                return densityPoundsPerFeet3 * 16.01848242395;
            }

            //----------------------
            public static double SpecificGravityToAPI (double specificGravity)
            //----------------------
            {
                // Water at SG 1 gives 141.5 − 131.5 = 10; an SG of zero yields infinity rather
                // than an exception.
                return 141.5 /  specificGravity - 131.5;   
            }


            //----------------------
            public static double APIToSpecificGravity(double API)
            //----------------------
            {
                // Inverse of the formula above, so 10 gives 141.5 / 141.5 = 1; an input of −131.5
                // divides by zero.
                return 141.5 / (API + 131.5);
            }

            //----------------------
            public static double KgPerM3ToSGWater(double densityKgPerM3)
            //----------------------
            {
                // Uses 999.04 kg/m³ as the water reference density.
                return densityKgPerM3 / 999.04;
            }

            //----------------------
            public static double SGWaterToKgPerM3(double SG)
            //----------------------
            {
                // KgPerM3ToSGWater(1) is 1 / 999.04, so this multiplies by 999.04 and stays tied
                // to the same constant; SG 1 gives 999.04.
                return SG / KgPerM3ToSGWater(1);
            }
        }

        
        //--------------------------
        internal static class GasDensities
        //--------------------------
        {
            //----------------------
            public static double MolWeightToSG(double molecularWeight)
            //----------------------
            {
                // Ratio to the molar mass of air, so an input of 28.964 gives exactly 1.
                double molWeightAir = 28.964;
                return molecularWeight / molWeightAir;
            }
        }



        //--------------------------
         internal static class Enthalpies
        //--------------------------
        {
            //----------------------
            public static double BtuPerLbToJPerKg(double enthalpyBtuPerLb)
            //----------------------
            {
                return enthalpyBtuPerLb * 2325.9972338031;
            }
        }

        
        //--------------------------
        internal static class SpecificHeatCapacities
        //--------------------------
        {
            //----------------------
            public static double BtuPerLbPerFootToJPerKgK(double specificHeatCapacity)
            //----------------------
            {
                // Reuses the enthalpy factor and multiplies by 1.8 for the change of degree size;
                // an input of 1 gives about 2325.997 × 1.8 ≈ 4186.8.
                return specificHeatCapacity
                        * Enthalpies.BtuPerLbToJPerKg(1)
                        * 1.8;
            }
        }
        
    }
}
