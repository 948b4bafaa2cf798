/*
 * Looks up hydrocarbon gas enthalpy from six fixed tables keyed by gauge pressure, each giving
 * Btu/lb against molecular weight and temperature in °F. Calculate picks one table by a step
 * lookup on pressure, interpolates within it in two dimensions and returns J/kg.
 * CalculateDifference subtracts two such lookups. The static constructor builds the tables once
 * into static fields that every call reads.
 */
using System;
using System.Collections;
using System.Globalization;

namespace RalnoTo.Questor.Core.Technical
{
    public static class GasHCEnthalpy
    {
        /// <summary>
        /// Gauge pressures in bar, ascending; their invariant-culture strings are the Hashtable
        /// keys.
        /// </summary>
        private static double[] _ArrayPBar;
        /// <summary>
        /// Maps each pressure key to a double[][] indexed [molecular-weight row][temperature
        /// column].
        /// </summary>
        private static Hashtable _Enthalpies;
        private static double[] _ArrayMolWts;
        private static double[] _ArrayTempsF;

        static GasHCEnthalpy()
        {
            LoadEnthalpyTables();
        }

        public static double Calculate(double molWeight, double temperatureDegreesC, double pressureBara)
        {
            try
            {
                var temperatureDegreesF = Conversions.Temperatures.CtoF(temperatureDegreesC);
                var pressureBarg = Conversions.Pressures.BaraToBarg(pressureBara);

                //Identify the corresponding pressure table to use
                int idx = _ArrayPBar.GetLowerBound(0);
                // Pressures above the last entry use the 1500 table.
                if (pressureBarg > _ArrayPBar[_ArrayPBar.GetUpperBound(0)])
                {
                    idx = _ArrayPBar.GetUpperBound(0);
                }
                else
                {
                    // Steps past every entry not above the pressure, then backs up one, so the
                    // table chosen is the largest entry at or below the pressure. Example: 400
                    // barg passes 150 and 300, stops at 500 and backs up to 300. 100 barg stops at
                    // once and stays on 150, so pressures below 150 use the 150 table.
                    while (_ArrayPBar[idx] <= pressureBarg)
                        idx++;
                    if (idx > _ArrayPBar.GetLowerBound(0))
                        idx--;
                }

                // Pressures are not interpolated, so the result jumps when the pressure crosses an
                // entry. The key is built with the same culture as in LoadEnthalpyTables, so the
                // strings match.
                getEnthalpyTable(_Enthalpies, _ArrayPBar[idx].ToString(CultureInfo.InvariantCulture), out var enthalpyTable);

                // Temperature is the column value against _ArrayTempsF, and molecular weight is
                // the row value against _ArrayMolWts.
                return Conversions.Enthalpies.BtuPerLbToJPerKg(Interpolation.TwoDimensional(temperatureDegreesF, _ArrayTempsF, molWeight, _ArrayMolWts, enthalpyTable));
            }
            catch (Exception e)
            {
                throw new GasEnthalpyException("An error occurred calculating the gas enthalpy.", e);
            }
        }

        public static double CalculateDifference(double molWeight, double temperatureDegreesCIn, double pressureBaraIn,
            double temperatureDegreesCOut, double pressureBaraOut)
        {
            try
            {
                // The result is outlet minus inlet, so a positive value means the outlet state has
                // the higher tabulated enthalpy.
                return Calculate(molWeight, temperatureDegreesCOut, pressureBaraOut) -
                       Calculate(molWeight, temperatureDegreesCIn, pressureBaraIn);
            }
            catch (GasEnthalpyException)
            {
                // Rethrown unchanged so that an exception already wrapped by Calculate is not
                // wrapped a second time.
                throw;
            }
            catch (Exception e)
            {
                throw new GasEnthalpyException("An error occurred calculating the enthalpy difference.", e);
            }
        }

        private static void getEnthalpyTable(Hashtable Enthalpies, string tableKey, out double[][] arrayEnthalpies)
        {
            // ReSharper disable once PossibleInvalidCastException
            arrayEnthalpies = (double[][])Enthalpies[tableKey];
        }

        /// <summary>
        /// The counter i gives each table the next _ArrayPBar entry as its key, so the blocks below
        /// must stay in _ArrayPBar order. In each table, the four arrays are rows for molecular
        /// weights 16, 20, 30 and 50, each holding enthalpies at 0, 100, 400 and 600 °F.
        /// </summary>
        private static void LoadEnthalpyTables()
        {
            //Enthalpy table specification
            _ArrayPBar = new[] { 150.0, 300.0, 500.0, 600.0, 900.0, 1500.0 };
            _ArrayMolWts = new[] { 16.0, 20.0, 30.0, 50.0 };
            _ArrayTempsF = new[] { 0.0, 100.0, 400.0, 600.0 };

            _Enthalpies = new Hashtable(_ArrayPBar.GetLength(0));
            var culture = CultureInfo.InvariantCulture;
            int i = 0;

            var c150 = new[] { 190.0, 250.0, 460.0, 550.0 };
            var c300 = new[] { 130.0, 230.0, 400.0, 475.0 };
            var c500 = new[] { 125.0, 175.0, 340.0, 450.0 };
            var c600 = new[] { 25.0, 90.0, 320.0, 420.0 };
            var enthalpies150 = new[] { c150, c300, c500, c600 };
            _Enthalpies.Add(_ArrayPBar[i].ToString(culture), enthalpies150);
            i++;

            var c300_2 = new[] { 225.0, 275.0, 460.0, 600.0 };
            var c400 = new[] { 175.0, 225.0, 400.0, 540.0 };
            var c600_2 = new[] { 120.0, 175.0, 335.0, 475.0 };
            var c700 = new[] { 50.0, 115.0, 300.0, 425.0 };
            var enthalpies300 = new[] { c300_2, c400, c600_2, c700 };
            _Enthalpies.Add(_ArrayPBar[i].ToString(culture), enthalpies300);
            i++;

            var c500_2 = new[] { 210.0, 270.0, 450.0, 600.0 };
            var c600_3 = new[] { 165.0, 225.0, 400.0, 535.0 };
            var c700_2 = new[] { 100.0, 135.0, 335.0, 465.0 };
            var c750 = new[] { 50.0, 105.0, 310.0, 425.0 };
            var enthalpies500 = new[] { c500_2, c600_3, c700_2, c750 };
            _Enthalpies.Add(_ArrayPBar[i].ToString(culture), enthalpies500);
            i++;

            var c600_4 = new[] { 200.0, 265.0, 450.0, 600.0 };
            var c750_2 = new[] { 160.0, 215.0, 400.0, 538.0 };
            var c800 = new[] { 100.0, 150.0, 380.0, 462.0 };
            var c900 = new[] { 25.0, 90.0, 300.0, 420.0 };
            var enthalpies600 = new[] { c600_4, c750_2, c800, c900 };
            _Enthalpies.Add(_ArrayPBar[i].ToString(culture), enthalpies600);
            i++;

            var c900_2 = new[] { 195.0, 260.0, 450.0, 600.0 };
            var c1100 = new[] { 135.0, 210.0, 400.0, 540.0 };
            var c1300 = new[] { -20.0, 10.0, 320.0, 460.0 };
            var c1500 = new[] { -50.0, 0.0, 275.0, 415.0 };
            var enthalpies900 = new[] { c900_2, c1100, c1300, c1500 };
            _Enthalpies.Add(_ArrayPBar[i].ToString(culture), enthalpies900);
            // ReSharper disable once RedundantAssignment
            i++;

            var c1500_2 = new[] { 160.0, 235.0, 450.0, 600.0 };
            var c1700 = new[] { 80.0, 180.0, 380.0, 530.0 };
            var c1900 = new[] { -40.0, 40.0, 275.0, 440.0 };
            var c2200 = new[] { -60.0, 0.0, 240.0, 395.0 };
            var enthalpies1500 = new[] { c1500_2, c1700, c1900, c2200 };
            _Enthalpies.Add(_ArrayPBar[i].ToString(culture), enthalpies1500);
        }
    }
}
