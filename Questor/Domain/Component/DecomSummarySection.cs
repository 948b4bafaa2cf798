/*
 * Holds the two lookup tables between summary cost types and chunk names for the decommissioning
 * summary. Unlike CapexSummarySection, it has no Prefabrication or HookupAndCommissioning entries
 * and adds DecommissioningRemoval and Scrap. Reading one of the missing types through the indexer
 * throws KeyNotFoundException. Both tables are static and shared, and two properties return the
 * same instances.
 */
using System.Collections.Generic;

namespace RalnoTo.Questor.Domain.Component;

public static class DecomSummarySection
{
    /// <summary>
    /// Values are member names via nameof, except DecommissioningRemoval, which uses the literal
    /// "Decommissioning / removal". The same literal keys the reverse table, so that type maps to
    /// its name and back exactly.
    /// </summary>
    private static readonly Dictionary<SummaryCostType, string> _mapTypeToName = new()
                                                                                 {
                                                                                     { SummaryCostType.Total, nameof(CostSummaryChunkNames.TotalCost) }, // TotalCost
                                                                                     { SummaryCostType.Equipment, nameof(CostSummaryChunkNames.Equipment)},
                                                                                     { SummaryCostType.Materials, nameof(CostSummaryChunkNames.Materials) },
                                                                                     { SummaryCostType.Fabrication, nameof(CostSummaryChunkNames.Fabrication) },
                                                                                     { SummaryCostType.InstallationConstruction, nameof(CostSummaryChunkNames.Installation) }, // Installation/Construction
                                                                                     { SummaryCostType.DecommissioningRemoval, "Decommissioning / removal" }, // Decommissioning/Removal
                                                                                     { SummaryCostType.Design, nameof(CostSummaryChunkNames.Design) },
                                                                                     { SummaryCostType.ProjectManagement, nameof(CostSummaryChunkNames.ProjMan) },
                                                                                     { SummaryCostType.InsuranceAndCertification, nameof(CostSummaryChunkNames.InsCert) }, // Insurance & Certification
                                                                                     { SummaryCostType.Contingency, nameof(CostSummaryChunkNames.ContingTot) }, // Contingency
                                                                                     { SummaryCostType.Scrap, nameof(CostSummaryChunkNames.Scrap) }, // Scrap
                                                                                     { SummaryCostType.DesignAndProjectManagement, nameof(CostSummaryChunkNames.DesignProjMan) }, // Design/Project Management
                                                                                 };

    /// <summary>
    /// Unlike the capex table, there are no entries for Construction or MaterialsAndConstruction,
    /// so those names are not recognised here. Duplicate constant values would make the Add-based
    /// initializer throw on first use.
    /// </summary>
    private static readonly Dictionary<string, SummaryCostType> _mapNameToType =
        new()
        {
            { CostSummaryChunkNames.TotalCost, SummaryCostType.Total },
            { CostSummaryChunkNames.Equipment, SummaryCostType.Equipment },
            { CostSummaryChunkNames.Materials, SummaryCostType.Materials },
            { CostSummaryChunkNames.Fabrication, SummaryCostType.Fabrication },
            { CostSummaryChunkNames.Installation, SummaryCostType.InstallationConstruction },
            { "Decommissioning / removal", SummaryCostType.DecommissioningRemoval },
            { CostSummaryChunkNames.Design, SummaryCostType.Design },
            { CostSummaryChunkNames.ProjMan, SummaryCostType.ProjectManagement },
            { CostSummaryChunkNames.InsCert, SummaryCostType.InsuranceAndCertification },
            { CostSummaryChunkNames.ContingTot, SummaryCostType.Contingency },
            { CostSummaryChunkNames.Scrap, SummaryCostType.Scrap },
            { CostSummaryChunkNames.DesignProjMan, SummaryCostType.DesignAndProjectManagement },
        };

    /// <summary>
    /// Both properties hand out the shared static dictionaries themselves, so edits through either
    /// one affect every later lookup.
    /// </summary>
    public static IDictionary<SummaryCostType, string> MapTypeToName => _mapTypeToName;

    public static IDictionary<string, SummaryCostType> MapNameToType => _mapNameToType;
}
