/*
 * Supplies a fixed table of 12 nominal pipe sizes from 50 to 600, keyed by nominal millimetres and
 * given in millimetres, inches and centimetres. It picks the smallest listed size that meets a
 * required bore; SetNominalDiameter stores the choice in a QValue and GetNominalDiameterMm reads
 * it back.
 */
using RalnoTo.Questor.Core;
using System.Collections.Generic;
using System.Linq;

namespace RalnoTo.Questor.Domain.Component.PipeSize
{
    /// <summary>
    /// The three inner tables share the same 12 keys, so a size added to one table has to be added
    /// to the other two.
    /// </summary>
    public class StandardHdpeDiameterList : DiameterList
    {
        // https://uk.insinkerator.com/pro/support/technical/reference/plumbing-pipe-sizes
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
                    {     600,   600 }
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
                    {     600,    24 }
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
                    {     600,  60.0 }
                }
            }
        };

        protected override Dictionary<int, double> OnGetList(QUnitID unit)
        {
            // Units other than the three in Lists make the indexer throw KeyNotFoundException.
            return Lists[unit];
        }

        /// <summary>
        /// Sets the nominal diameter.
        /// </summary>
        /// <param name="diameterQValue">The diameter q value.</param>
        /// <param name="minimumRequiredInnerDiameter_mm">The minimum required inner diameter mm.</param>
        internal void SetNominalDiameter(QValue diameterQValue, double minimumRequiredInnerDiameter_mm)
        {
            // SkipWhile assumes the values come out in ascending order as listed.
            var values = GetList(QUnitID.Length_Millimetres).Values;
            // A 120 mm requirement skips 50, 75 and 100 and returns 150. Above 600 every value is
            // skipped, and DefaultIfEmpty returns 600, which is smaller than required.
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
