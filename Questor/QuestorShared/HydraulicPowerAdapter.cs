/*
 * Decides whether hydraulic power is needed and how many flowlines it must supply, using the same
 * inputs and rules as the control package calculation but keyed on the HydraulicPowerRequired
 * flag. Well counts and selection flags come from the Manifolding object by property name, and the
 * manifolding adapter supplies the offshore and requirement flags.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.QuestorShared
{
    internal class HydraulicPowerAdapter : SubComponentDataAdapter, IHydraulicPowerAdapter
    {
        private readonly IManifoldingAdapter _manifoldingAdapter;
        private readonly Manifolding _manifolding;

        internal HydraulicPowerAdapter(IManifoldingAdapter manifoldingAdapter, Manifolding manifolding)
        {
            _manifoldingAdapter = manifoldingAdapter;
            _manifolding = manifolding;
        }

        bool IHydraulicPowerAdapter.Required
        {
            get
            {
                // For offshore layouts hydraulic power also needs at least one platform well
                // across production, water injection and gas injection combined; with no wells at
                // all the answer is false regardless of the flag.
                if (_manifoldingAdapter.Offshore)
                {
                    int wellCount = _manifolding.ManifoldProperty(Manifolding.ManifoldingSubType.Production, "PlatformWellCount").ToInt() +
                                    _manifolding.ManifoldProperty(Manifolding.ManifoldingSubType.WaterInjection, "PlatformWellCount").ToInt() +
                                    _manifolding.ManifoldProperty(Manifolding.ManifoldingSubType.GasInjection, "PlatformWellCount").ToInt();

                    return (_manifoldingAdapter.HydraulicPowerRequired && (wellCount > 0));
                }

                return _manifoldingAdapter.HydraulicPowerRequired;
            }
        }

        int IHydraulicPowerAdapter.NumberOfFlowlines
        {
            get
            {
                // Totals the flowlines of the three well types, each already including spares,
                // e.g. selected production with 1 well and water injection with 5 gives 2 + 6 = 8.
                return FlowlineCountByType(Manifolding.ManifoldingSubType.Production) +
                       FlowlineCountByType(Manifolding.ManifoldingSubType.WaterInjection) +
                       FlowlineCountByType(Manifolding.ManifoldingSubType.GasInjection);
            }
        }

        /// <summary>
        /// Only types whose Selected property converts to true contribute; the rest return 0.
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
        /// Maps a well count to wells plus spares in steps: 1 becomes 2, 2 to 4 are unchanged, 5 to
        /// 10 add one, and 11 or more add two; 0 stays 0.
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
