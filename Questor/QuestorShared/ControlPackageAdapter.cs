/*
 * Decides whether a control package is needed and how many flowlines it serves, reading
 * per-well-type values from the Manifolding object by property name. Required pairs the
 * ControlPackageRequired flag with an offshore check on the combined platform well count.
 * NumberOfFlowlines sums each selected well type's count after a stepped spare allowance.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.QuestorShared
{
    internal class ControlPackageAdapter : SubComponentDataAdapter, IControlPackageAdapter
    {
        private readonly IManifoldingAdapter _manifoldingAdapter;
        private readonly Manifolding _manifolding;

        internal ControlPackageAdapter(IManifoldingAdapter manifoldingAdapter, Manifolding manifolding)
        {
            _manifoldingAdapter = manifoldingAdapter;
            _manifolding = manifolding;
        }

        bool IControlPackageAdapter.Required
        {
            get
            {
                // Offshore, the flag alone is not enough: the production, water-injection and
                // gas-injection platform well counts are summed, and a total of 0 makes the result
                // false even when ControlPackageRequired is true; onshore the flag decides alone.
                if (_manifoldingAdapter.Offshore)
                {
                    int wellCount = _manifolding.ManifoldProperty(Manifolding.ManifoldingSubType.Production, "PlatformWellCount").ToInt() +
                                    _manifolding.ManifoldProperty(Manifolding.ManifoldingSubType.WaterInjection, "PlatformWellCount").ToInt() +
                                    _manifolding.ManifoldProperty(Manifolding.ManifoldingSubType.GasInjection, "PlatformWellCount").ToInt();

                    return (_manifoldingAdapter.ControlPackageRequired && (wellCount > 0));
                }

                return _manifoldingAdapter.ControlPackageRequired;
            }
        }

        int IControlPackageAdapter.NumberOfFlowlines
        {
            get
            {
                // Each of the three well types is counted independently, so three selected types
                // with 3, 6 and 12 wells give 3 + 7 + 14 = 24.
                return FlowlineCountByType(Manifolding.ManifoldingSubType.Production) +
                       FlowlineCountByType(Manifolding.ManifoldingSubType.WaterInjection) +
                       FlowlineCountByType(Manifolding.ManifoldingSubType.GasInjection);
            }
        }

        /// <summary>
        /// An unselected well type adds nothing, whatever its PlatformWellCount holds; a selected
        /// one adds its count after the spare rule.
        /// </summary>
        private int FlowlineCountByType(Manifolding.ManifoldingSubType type)
        {
            if (_manifolding.ManifoldProperty(type, "Selected").ToBoolean())
            {
                return AddSpareWells(_manifolding.ManifoldProperty(type, "PlatformWellCount").ToInt());
            }
            return 0;
        }

        /// <summary>
        /// Returns the total including spares, not the spares alone: 1 gives 2, 2 to 4 stay as they
        /// are, 5 to 10 gain one (7 gives 8), 11 and above gain two (12 gives 14), and 0 gives 0.
        /// </summary>
        private static int AddSpareWells(int wellCount)
        {
            int numSpareWells;
            if (wellCount == 1)
            {
                numSpareWells = 2;
            }
            else if (wellCount < 5)
            {
                numSpareWells = wellCount;
            }
            else if (wellCount < 11)
            {
                numSpareWells = wellCount + 1;
            }
            else
            {
                numSpareWells = wellCount + 2;
            }
            return numSpareWells;
        }
    }
}
