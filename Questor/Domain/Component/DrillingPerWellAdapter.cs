using System.Linq;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// 
    /// Encapsulates how Drilling works when spudding one well at a time.
    /// 
    /// <para>
    /// This particular adapter reflects wells drilled one-at-a-time.
    /// </para>
    /// </summary>
    internal class DrillingPerWellAdapter : IDrillingPerWellAdapter, ICompAdapter
    {
        private readonly Drilling _drilling;

        internal DrillingPerWellAdapter(Drilling drilling)
        {
            _drilling = drilling;
            // Properties are fetched once here and read by every getter.
            _DrillingProperties = ((IQTechnicalEngine)drilling).Properties;
        }

        private readonly RalnoTo.Questor.Core.QProperties _DrillingProperties;

        /// <summary>
        /// Length of a vertical build.
        /// </summary>
        public double BuildLength_m { get { return 30; } }

        /// <summary>
        /// Rate of a build, which should match the drilling inputs.
        /// </summary>
        public double BuildRate_deg_per_30m
        {
            get
            {
                // Read on every access, so a change to the "BuildRate" property takes effect
                // without rebuilding the adapter.
                var result = _DrillingProperties["BuildRate"].ToDouble();
                // A zero or negative rate, such as an unset input, falls back to 1 degree per 30
                // m, so callers never get a non-positive rate.
                if (result > 0.0)
                    return result;
                else
                    return 1.0;
            }
        }

        public double GetDrillingCurveFactor(double depth_m, DrillingCurveType curveType)
        {
            return GetCurveFactor(depth_m, Drilling.CurveDrillingDepth_m, curveType);
        }
        public double GetLearningCurveFactor(int wellCount, DrillingCurveType curveType)
        {
            return GetCurveFactor(wellCount, Drilling.CurveLearningWellCount, curveType);
        }

        /// <summary>
        /// Both curves share one lookup: the value is matched against the given x-data and the
        /// factor comes from the curve values for the chosen curve type.
        /// </summary>
        private double GetCurveFactor(double valueToFind, double[] matchData, DrillingCurveType curveType)
        {
            var scalarArray = _drilling.CurveArrayQValue(curveType).ToArray();
            // The double-cast through object only succeeds at run time if the array really is a
            // double[]; otherwise it throws InvalidCastException.
            double[] yFactors = (double[])(object)scalarArray;
            return RalnoTo.Questor.Core.Technical.Interpolation.OneDimensional(valueToFind, matchData, yFactors);
        }

        /// <summary>
        /// When true, electric submersible pumps are used.
        /// </summary>
        public bool IsUseElectricSubmersiblePumpsSelected
        {
            get
            {
                return _DrillingProperties["UseESPs"].ToBoolean();
            }
        }

        public string ExplorationAppraisalReportString
        {
            get
            {
                // The stored "RigSpecific2" integer is cast straight to the enum with no range
                // check.
                return Drilling.ExplorationAppraisalReportString((DrillingRigSpecificType)
                    (_DrillingProperties["RigSpecific2"].ToInt()));
            }
        }
    }
}
