/*
 * Checks a drill-string length against a fixed reservoir depth and against the deepest capability
 * found in the tech database's jack-up and semi-submersible/drillship rig tables. The result is
 * written as a status level and text on the options object. Comparisons are made in metres, while
 * the limits quoted in messages are converted into the value's own unit and rounded to three
 * significant figures. Only the first failing check is reported, and a null value is left without
 * any status.
 */
using System.Linq;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Holds the database reader and the reservoir depth in metres from construction, and re-reads
    /// the rig tables on every Validate call.
    /// </summary>
    internal class DrillStringLengthValidator : IQValueValidator
    {
        private double reservoirDepth_m;
        private DBReader techDatabase;
        public DrillStringLengthValidator(DBReader TechDatabase, double ReservoirDepth_m)
        {
            techDatabase = TechDatabase;
            reservoirDepth_m = ReservoirDepth_m;
        }

        public void Validate(QValueValidatorOptions e)
        {
            if (!e.QValueToValidate.IsNull)
            {
                QPrecision precision = new QPrecision(QPrecisionType.SignificantFigures, 3);
                QValue qValue = e.QValueToValidate;
                double value_m = qValue.ToDouble(QUnitID.Length_Metres);
                // Converts the reservoir depth into the value's unit for the message only; the
                // comparison below still uses reservoirDepth_m.
                double reservoirDepth = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length,
                    QUnitID.Length_Metres, qValue.UnitID, reservoirDepth_m);
                // The column argument is the bitwise OR of the table's two depth flags, and the
                // same value is passed on as both column arguments in
                // GetMaximumRigDepthCapabilityMetres.
                double maxDepthJackup = GetMaximumRigDepthCapabilityMetres(techDatabase, DataAccess.TechDb.DrillingRigCapabilities_JackUps, 
                    (int)(DrillingRigJackUps.MaxWaterDepth | DrillingRigJackUps.MaxWellDepth));
                double maxDepthSemi = GetMaximumRigDepthCapabilityMetres(techDatabase, DataAccess.TechDb.DrillingRigCapabilities_SemisDrillships, 
                    (int)(DrillingRigSemisDrillships.MaxWaterDepth | DrillingRigSemisDrillships.MaxWellDepth));
                // Takes the larger of the two rig-table maxima, so a length passes this check if
                // either rig type can reach it.
                double maxDepth = System.Math.Max(maxDepthSemi,maxDepthJackup);
                double maxDepthInQValueUnits = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length,
                    QUnitID.Length_Metres, qValue.UnitID, maxDepth);

                // Order matters: a negative value gets Critical rather than the reservoir warning.
                // Example: with a 2500 m reservoir, an input of 2000 ft is about 610 m, which
                // falls below 2500 m, so the message quotes the reservoir depth as 8200 ft.
                if (value_m < 0.0)
                {
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Cannot be negative.";
                }
                else if (value_m < reservoirDepth_m)
                {
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "Should be greater than "
                        + " the reservoir depth ("
                        + precision.Round(reservoirDepth).ToString()
                        + " " + qValue.QUnit.Abbr + ")";
                }
                else if (value_m > maxDepth)
                {
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "Greater than the maximum data available for dry weight ("
                        + precision.Round(maxDepthInQValueUnits).ToString()
                        + " " + qValue.QUnit.Abbr + ")";
                    }
                }
            }

        private double GetMaximumRigDepthCapabilityMetres(DBReader techDatabase, DataItem RigTableName, int DepthColumn)
        {
            return techDatabase.GetMaxFromTable<int>(RigTableName, DepthColumn, DepthColumn, QUnitID.Length_Metres);
        }
   }
}
