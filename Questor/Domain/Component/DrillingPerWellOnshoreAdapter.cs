/*
 * Presents an onshore drilling engine's per-well settings through the adapter interfaces. The
 * constructor keeps both the drilling object and its property bag, so later reads need no further
 * casts. Build length is a constant, and build rate falls back to 1 when unset. Curve factors
 * interpolate a selected curve against either the shared depth table or the shared well-count
 * table.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    internal class DrillingPerWellOnshoreAdapter : IDrillingPerWellOnshoreAdapter, ICompAdapter
    {
        private readonly DrillingOnshore _drilling;
        private readonly QProperties _onshoreDrillingProperties;

        internal DrillingPerWellOnshoreAdapter(DrillingOnshore onshoreDrilling)
        {
            _drilling = onshoreDrilling;
            var engine = (IQTechnicalEngine)onshoreDrilling;
            _onshoreDrillingProperties = engine.Properties;
        }

        public double BuildLength_m => 30d;

        public double BuildRate_deg_per_30m
        {
            get
            {
                double buildRate = _onshoreDrillingProperties["BuildRate"].ToDouble(default(QUnitID));
                // A zero or negative stored rate becomes 1, so a missing value never reaches
                // callers. For example, 0 gives 1 and 2.5 stays 2.5.
                return buildRate > 0.0 ? buildRate : 1;
            }
        }

        public double GetDrillingCurveFactor(double depth_m, DrillingOnshoreCurveType curveType)
        {
            return GetCurveFactor(depth_m, DrillingOnshore.CurveDrillingDepth_m, curveType);
        }

        public double GetLearningCurveFactor(int wellCount, DrillingOnshoreCurveType curveType)
        {
            // The well count is widened to double so both curve lookups can share one helper.
            return GetCurveFactor(wellCount, DrillingOnshore.CurveLearningWellCount, curveType);
        }

        private double GetCurveFactor(double valueToFind, double[] matchData, DrillingOnshoreCurveType curveType)
        {
            // The selected curve's values go to the interpolation together with the shared depth
            // or well-count table and the value sought.
            var xValues = (double[])_drilling.CurveArrayQValue(curveType).ToArray();
            return Interpolation.OneDimensional(valueToFind, matchData, xValues);
        }

        /// <summary>
        /// The stored production well type is read as an integer and cast to the enum before being
        /// formatted.
        /// </summary>
        public string ExplorationAppraisalReportString => DrillingOnshore.ExplorationAppraisalDisplayString((DrillingOnshoreProductionType)_onshoreDrillingProperties["ProductionWellType2"].ToInt());
    }
}
