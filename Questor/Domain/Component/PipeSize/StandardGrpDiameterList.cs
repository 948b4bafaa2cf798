/*
 * Supplies a fixed table of 22 nominal pipe sizes from 50 to 1500, keyed by nominal millimetres
 * and given in millimetres, inches and centimetres. It chooses the smallest listed size that meets
 * a required bore. SetNominalDiameter writes the chosen millimetre value into a QValue, and
 * GetNominalDiameterMm reads one back through the base class GetDiameter.
 */
using RalnoTo.Questor.Core;
using System.Collections.Generic;
using System.Linq;

namespace RalnoTo.Questor.Domain.Component.PipeSize
{
    /// <summary>
    /// The three inner tables share the same 22 keys, so one key maps a single size across all
    /// three units; a size added to one table has to be added to the other two.
    /// </summary>
    public class StandardGrpDiameterList : DiameterList
    {
        // https://en.wikipedia.org/wiki/International_Steel_Pipe_Dimensions.
        // Table here uses the unit as the outer key,
        // inner key is the nominal diameter in mm.
        private static readonly Dictionary<QUnitID, Dictionary<int, double>> Lists = new Dictionary<QUnitID, Dictionary<int, double>>()
        {
            {
                QUnitID.Length_Millimetres, new Dictionary<int, double>()
                {
                    {      50,    50 },
                    {      75,    75 },
                    {     100,   100 },
                    {     150,   150 },
                    {     200,   200 },
                    {     250,   250 },
                    {     300,   300 },
                    {     350,   350 },
                    {     400,   400 },
                    {     450,   450 },
                    {     500,   500 },
                    {     600,   600 },
                    {     700,   700 },
                    {     750,   750 },
                    {     800,   800 },
                    {     900,   900 },
                    {    1000,  1000 },
                    {    1100,  1100 },
                    {    1200,  1200 },
                    {    1300,  1300 },
                    {    1400,  1400 },
                    {    1500,  1500 }
                }
            },
            {
                QUnitID.Length_Inches, new Dictionary<int, double>()
                {
                    {      50,     2 },
                    {      75,     3 },
                    {     100,     4 },
                    {     150,     6 },
                    {     200,     8 },
                    {     250,    10 },
                    {     300,    12 },
                    {     350,    14 },
                    {     400,    16 },
                    {     450,    18 },
                    {     500,    20 },
                    {     600,    24 },
                    {     700,    28 },
                    {     750,    30 },
                    {     800,    32 },
                    {     900,    36 },
                    {    1000,    40 },
                    {    1100,    44 },
                    {    1200,    48 },
                    {    1300,    52 },
                    {    1400,    56 },
                    {    1500,    60 }
                }
            },
            {
                QUnitID.Length_Centimetres, new Dictionary<int, double>()
                {
                    {      50,   5.0 },
                    {      75,   7.5 },
                    {     100,  10.0 },
                    {     150,  15.0 },
                    {     200,  20.0 },
                    {     250,  25.0 },
                    {     300,  30.0 },
                    {     350,  35.0 },
                    {     400,  40.0 },
                    {     450,  45.0 },
                    {     500,  50.0 },
                    {     600,  60.0 },
                    {     700,  70.0 },
                    {     750,  75.0 },
                    {     800,  80.0 },
                    {     900,  90.0 },
                    {    1000, 100.0 },
                    {    1100, 110.0 },
                    {    1200, 120.0 },
                    {    1300, 130.0 },
                    {    1400, 140.0 },
                    {    1500, 150.0 }
                }
            }
        };

        /// <summary>
        /// Only the three units present in Lists are supported; any other QUnitID makes the indexer
        /// throw KeyNotFoundException.
        /// </summary>
        protected override Dictionary<int, double> OnGetList(QUnitID unit)
        {
            return Lists[unit];
        }

        /// <summary>
        /// Sets the nominal diameter.
        /// </summary>
        /// <param name="diameterQValue">The diameter q value.</param>
        /// <param name="minimumRequiredInnerDiameter_mm">The minimum required inner diameter mm.</param>
        internal void SetNominalDiameter(QValue diameterQValue, double minimumRequiredInnerDiameter_mm)
        {
            // The selection relies on these values enumerating in ascending order as listed,
            // because SkipWhile stops at the first value that is not below the requirement.
            var values = GetList(QUnitID.Length_Millimetres).Values;
            // For a 420 mm requirement, 50 to 400 are skipped and 450 is returned. Exactly 300
            // returns 300, since only smaller values are skipped. Above 1500 every value is
            // skipped, and DefaultIfEmpty falls back to the largest size, 1500, so the result can
            // be smaller than required.
            var diameterInMM = values.SkipWhile(d => d < minimumRequiredInnerDiameter_mm).DefaultIfEmpty(values.Max()).First();
            diameterQValue.Parse(diameterInMM, QUnitID.Length_Millimetres);
        }

        /// <summary>
        /// Gets the nominal diameter mm.
        /// </summary>
        /// <param name="diameterQValue">The diameter q value.</param>
        internal double GetNominalDiameterMm(QValue diameterQValue)
        {
            // Reads the QValue's diameter in millimetres through the base class.
            return GetDiameter(diameterQValue, QUnitID.Length_Millimetres);
        }
    }
}
