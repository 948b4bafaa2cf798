/*
 * Supplies fixed platform facts to the flare structure calculation when it has no adapter of its
 * own. Every facility flag is true and the capacities and water depth are constants, so the flare
 * type choice skips all the single-facility cases.
 */
namespace RalnoTo.Questor.Domain.Component
{
    using Core;
    using QuestorShared;
    using DataAccess;

    internal class DefaultTopsideFlareStructureAdapter : ITopsideFlareStructureAdapter, ICompAdapter
    {
        public DefaultTopsideFlareStructureAdapter()
        {
        }

        #region Implementation of ITopsideFlareStructureAdapter

        public bool Wellhead
        {
            get { return true; }
        }

        public bool Production
        {
            get { return true; }
        }

        public bool Drilling
        {
            get { return true; }
        }

        public bool Compression
        {
            get { return true; }
        }

        public bool Quarters
        {
            get { return true; }
        }

        public bool HasUtilitiesFlareCapacity
        {
            get { return true; }
        }

        /// <summary>
        /// Because HasUtilitiesFlareCapacity is true, this value rather than the topsides capacity
        /// becomes the default flare gas flow.
        /// </summary>
        public double UtilitiesFlareCapacity_MMscfd
        {
            get { return 200; }
        }

        public double TopsidesFlareCapacity_MMscfd
        {
            get { return 300; }
        }

        public double WaterDepth_m
        {
            get { return 132; }
        }

        public bool TestSeparation
        {
            get { return true; }
        }

        #endregion
    }
}
