/*
 * Supplies inputs for sizing one manifold: offshore and acid gas flags, inlet, well and riser
 * counts, phase flows, pressures, fluid properties, gas lift flow, well bays and remote production
 * test design pressures.
 */
using System.Collections.Generic;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.QuestorShared
{
    public interface IManifoldAdapter : ICompAdapter
    {
        bool Offshore { get; }
        bool AcidGas { get; }

        string PlatformCountDisplayName { get; }
        int NumberOfInlets { get; }

        int PlatformWellCount { get; }
        int RemoteRiserCount { get; }

        double LiquidFlow_mbpd { get; }
        double GasFlow_mmscfd { get; }
        double WaterFlow_mbpd { get; }
        /// <summary>
        /// Operating and wellhead pressures here are absolute (bara), while the remote design
        /// pressures below are gauge (barg).
        /// </summary>
        double OpPressure_bara { get; }
        double DesignWellheadPressure_bara { get; }
        double GrossLiquidsFlowFactor { get; }
        double OilDensity_sg { get; }
        double GasMW { get; }
        double GasLiftFlow_MMscf_day { get; }

        int WellBayCount { get; }

        IEnumerable<double> RemoteProdTestDesignPressuresBarg { get; }
    }
}
