/*
 * Answers every ITopsideDrillingFacilitiesAdapter query with a constant, so each instance
 * describes the same jacket-supported topside with drilling, 24 wells and quarters, and nothing
 * here reads state or changes between calls.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public class DefaultTopsideDrillingFacilitiesAdapter : ITopsideDrillingFacilitiesAdapter
    {
        public Topside.TopsideSubstructureType SubstructureType
        {
            get { return Topside.TopsideSubstructureType.Jacket; }
        }

        public bool Drilling
        {
            get
            {
                return true;
            }
        }

        public int Wells
        {
            get
            {
                return 24;
            }
        }

        public bool Quarters
        {
            get { return true; }
        }

        public bool TenderAssisted
        {
            get { return false; }
        }

        /// <summary>
        /// Units follow the name suffix: metres for this depth and the two depth limits below, bar
        /// absolute for the reservoir pressure.
        /// </summary>
        public double ReservoirDepth_m
        {
            get
            {
                return 2500;
            }
        }

        public double MaximumMeasuredDepth_m
        {
            get
            {
                return 2000;
            }
        }

        public double MaximumTrueVerticalDepth_m
        {
            get
            {
                return 1800;
            }
        }

        public double ReservoirPressure_bara
        {
            get
            {
                return 250;
            }
        }
    }
}
