/*
 * Read-only views that costing code uses to reach a flowline and its two Plet ends. The flowline
 * adapter gives its host name, a cost sheet flag and the distance to the operations base in miles,
 * and hands out Plet1 and Plet2. Each of these is an IPletAdapter that describes its count, depth,
 * soil, pipe size, material, pressure and jumper choices.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.QuestorShared;
using static RalnoTo.Questor.QuestorShared.Soil;
using Material = RalnoTo.Questor.Domain.Component.PipeSize.Material;

namespace RalnoTo.Questor.Offshore
{
    public interface IFlowlinePletsAdapter : ICompAdapter
    {
        string HostName { get; }
        IPletAdapter Plet1 { get; }
        IPletAdapter Plet2 { get; }
        bool HasCostSheet { get; }
        double DistanceToOperationsBase_miles { get; }


    }

    public interface IPletAdapter : ICompAdapter
    {
        bool Available { get; }
        
        bool Enabled { get; }

        string Name { get; }

        int Count { get; }

        bool Diverless { get; }

        /// <summary>
        /// Units are part of the names: metres, inches, psig and bara.
        /// </summary>
        double WaterDepth_m { get; }

        bool IsHighLevelTrawlerProtectionAvailable { get; }

        bool IsHighLevelTrawlerProtectionSelected { get; }

        Condition SoilCondition { get; }

        double PipelineDiameter_in { get; }

        Material PipelineMaterial { get; }

        bool UseSpecificDesignPressure { get; }

        double DesignPressure_psig { get; }

        double MaximumPipelinePressure_bara { get; }

        Plet.JumperType PreferredJumperType { get; }

        bool IncludeEhtfCosts { get; }
    }
}
