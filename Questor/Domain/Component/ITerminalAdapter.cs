using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;
using System.Linq;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultTerminalAdapter, TerminalAdapter.
    /// </summary>
    public interface ITerminalAdapter : ICompAdapter
    {
        TerrainType Terrain { get; }

        QValue Elevation { get; }

        bool MainProduct { get; }

        QValue OilProductionRate { get; }

        QValue GasProductionRate { get; }

        QValue InletCapacity_Oil { get; }

        QValue InletCapacity_NGL { get; }

        QValue InletCapacity_LPG { get; }

        QValue InletCapacity_Gasoline { get; }

        double LiquidDensityOil_API { get; }

        double LiquidDensityNGL_API { get; }

        double LiquidDensityLPG_API { get; }

        double LiquidDensityGasoline_API { get; }

        double LiquidDensityWater_API { get; }

        /// <summary>
        /// True where the terminal shares the utilities of a central facility.
        /// </summary>
        bool SharedUtilities { get; }

        double MinMonthlyAmbientTemperature_DegC { get; }

        double MaxMonthlyAmbientTemperature_DegC { get; }
    }
}
