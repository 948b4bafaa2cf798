/*
 * Supplies well-kill sizing data from the manifolding adapter and the Manifolding object, looking
 * only at production wells rather than all three well types. Required, ProductionFlowlineCount and
 * the public PlatformWellCount all rest on the production PlatformWellCount property, while the
 * pressures and well bay count are passed through unchanged.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.QuestorShared
{
    internal class WellKillAdapter : SubComponentDataAdapter, IWellKillAdapter
    {
        private readonly IManifoldingAdapter _manifoldingAdapter;
        private readonly Manifolding _manifolding;

        internal WellKillAdapter(IManifoldingAdapter manifoldingAdapter, Manifolding manifolding)
        {
            _manifoldingAdapter = manifoldingAdapter;
            _manifolding = manifolding;
        }

        bool IWellKillAdapter.Required
        {
            get
            {
                // Offshore, well kill needs the flag and at least two production platform wells,
                // so a single well gives false; onshore it needs the flag and production to be
                // present, with no well count check.
                if (_manifoldingAdapter.Offshore)
                {
                    return (_manifoldingAdapter.WellKillRequired && PlatformWellCount > 1);
                }

                return (_manifoldingAdapter.WellKillRequired && _manifolding.HasProduction);
            }
        }

        public int PlatformWellCount
        {
            get
            {
                return _manifolding.ManifoldProperty(Manifolding.ManifoldingSubType.Production, "PlatformWellCount").ToInt();
            }
        }

        /// <summary>
        /// Both pressures are read straight from the manifolding adapter in bara, with no
        /// conversion here.
        /// </summary>
        double IWellKillAdapter.OperatingPressureBara
        {
            get
            {
                return _manifoldingAdapter.WellKillOpPressure_bara;
            }
        }

        double IWellKillAdapter.DesignWellheadPressureBara
        {
            get
            {
                return _manifoldingAdapter.DesignWellheadPressure_bara;
            }
        }

        int IWellKillAdapter.ProductionFlowlineCount
        {
            get
            {
                int flowlineCount = 0;
                // Gated by HasProduction rather than the Selected property; without production the
                // count stays 0, otherwise, for example, 6 wells give 7 flowlines.
                if (_manifolding.HasProduction)
                {
                    flowlineCount = AddSpareWells(PlatformWellCount);
                }
                return flowlineCount;
            }
        }

        int IWellKillAdapter.WellBayCount
        {
            get
            {
                return _manifolding.WellBayCount;
            }
        }

        /// <summary>
        /// Same stepped rule as the other adapters, returning wells plus spares: 1 gives 2, 2 to 4
        /// are unchanged, 5 to 10 add one, and 11 and above add two.
        /// </summary>
        private int AddSpareWells(int wellCount)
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
