/*
 * Supplies all inputs for the manifolding calculation, grouped by service: production, water
 * injection, gas injection and gas lift each give platform well, remote well and remote riser
 * counts with a flow and an operating pressure, followed by well kill, package requirements, fluid
 * properties and remote pigging data.
 */
using RalnoTo.Questor.Domain.Component;
using System.Collections.Generic;

namespace RalnoTo.Questor.QuestorShared
{
    public interface IManifoldingAdapter : ICompAdapter
    {
        bool OilCase { get; }
        bool Offshore { get; }
        bool AcidGas { get; }

        int MaxSlotsPerWellBayCount { get; }
        string PlatformCountDisplayName { get; }

        int ProductionPlatformWellCount { get; }
        int ProductionRemoteWellCount { get; }
        int ProductionRemoteRiserCount { get; }
        double ProductionOilFlow_mbpd { get; }
        double ProductionGasFlow_mmscfd { get; }
        double ProductionWaterFlow_mbpd { get; }
        double ProductionOpPressure_bara { get; }
        double DesignWellheadPressure_bara { get; }

        /// <summary>
        /// Test has only a platform well count, with no remote counts, flow or pressure of its own.
        /// </summary>
        int TestPlatformWellCount { get; }

        int WaterInjPlatformWellCount { get; }
        int WaterInjRemoteWellCount { get; }
        int WaterInjRemoteRiserCount { get; }
        double WaterInjFlow_mbpd { get; }
        double WaterInjOpPressure_bara { get; }

        int GasInjPlatformWellCount { get; }
        int GasInjRemoteWellCount { get; }
        int GasInjRemoteRiserCount { get; }
        double GasInjFlow_mmscfd { get; }
        double GasInjOpPressure_bara { get; }

        int GasLiftPlatformWellCount { get; }
        int GasLiftRemoteWellCount { get; }
        int GasLiftRemoteRiserCount { get; }
        double GasLiftFlow_mmscfd { get; }
        double GasLiftOpPressure_bara { get; }

        /// <summary>
        /// Well kill has a requirement flag and an operating pressure but no well counts.
        /// </summary>
        bool WellKillRequired { get; }
        double WellKillOpPressure_bara { get; }

        bool ControlPackageRequired { get; }
        bool HydraulicPowerRequired { get; }

        double GrossLiquidsFlowFactor { get; }
        double OilDensity_sg { get; }
        double GasMW { get; }

        IEnumerable<double> RemoteProdTestDesignPressuresBarg { get; }

        bool IsRemotePiggingSelected { get; }
        /// <summary>
        /// Diameters in inches for the pigged subsea production risers.
        /// </summary>
        IEnumerable<double> SubseaProductionPiggedRisersUniqueDiametersInch { get; }
    }
}
