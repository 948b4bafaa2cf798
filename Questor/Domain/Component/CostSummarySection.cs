/*
 * Maps summary cost types to chunk names and back for the capital-cost summary, and reshapes a
 * summary for the tree view. The type-to-name table stores member names via nameof, while the
 * name-to-type table keys on the constant values. The reverse table is many-to-one, so a name read
 * back may differ from the one written. PrepareForSummaryTree divides every cost by one million
 * and folds Design and ProjectManagement into a single combined entry. CostSummaryInfo is the
 * immutable name and cost pair it returns.
 */
using System.Collections.Generic;
using System.Linq;

namespace RalnoTo.Questor.Domain.Component;

public static class CapexSummarySection
{
    /// <summary>
    /// Each value is the name of a CostSummaryChunkNames member, so Total gives "TotalCost" and
    /// InstallationConstruction is written as "Installation".
    /// </summary>
    private static readonly Dictionary<SummaryCostType, string> _mapTypeToName = new()
                                                                                  {
                                                                                      { SummaryCostType.Total, nameof(CostSummaryChunkNames.TotalCost) }, // TotalCost
                                                                                      { SummaryCostType.Equipment, nameof(CostSummaryChunkNames.Equipment)},
                                                                                      { SummaryCostType.Materials, nameof(CostSummaryChunkNames.Materials) },
                                                                                      { SummaryCostType.Fabrication, nameof(CostSummaryChunkNames.Fabrication) },
                                                                                      { SummaryCostType.Prefabrication, nameof(CostSummaryChunkNames.Prefabrication) },
                                                                                      { SummaryCostType.InstallationConstruction, nameof(CostSummaryChunkNames.Installation) }, // Installation/Construction
                                                                                      { SummaryCostType.HookupAndCommissioning, nameof(CostSummaryChunkNames.HUC) },
                                                                                      { SummaryCostType.Design, nameof(CostSummaryChunkNames.Design) },
                                                                                      { SummaryCostType.ProjectManagement, nameof(CostSummaryChunkNames.ProjMan) },
                                                                                      { SummaryCostType.InsuranceAndCertification, nameof(CostSummaryChunkNames.InsCert) }, // Insurance & Certification
                                                                                      { SummaryCostType.Contingency, nameof(CostSummaryChunkNames.ContingTot) }, // Contingency
                                                                                      { SummaryCostType.DesignAndProjectManagement, nameof(CostSummaryChunkNames.DesignProjMan) }, // Design/Project Management
                                                                                  };

    /// <summary>
    /// The table is built with Add, so two constants sharing a value would throw when the class is
    /// first used. Installation and Construction both resolve to InstallationConstruction, and
    /// MaterialsAndConstruction is read as Materials, so those types cannot map back to every name.
    /// </summary>
    private static readonly Dictionary<string, SummaryCostType> _mapNameToType =
        new()
        {
            { CostSummaryChunkNames.TotalCost, SummaryCostType.Total },
            { CostSummaryChunkNames.Equipment, SummaryCostType.Equipment },
            { CostSummaryChunkNames.Materials, SummaryCostType.Materials },
            { CostSummaryChunkNames.Fabrication, SummaryCostType.Fabrication },
            { CostSummaryChunkNames.Prefabrication, SummaryCostType.Prefabrication },
            { CostSummaryChunkNames.Installation, SummaryCostType.InstallationConstruction },
            { CostSummaryChunkNames.Construction, SummaryCostType.InstallationConstruction },
            { CostSummaryChunkNames.HUC, SummaryCostType.HookupAndCommissioning },
            { CostSummaryChunkNames.Design, SummaryCostType.Design },
            { CostSummaryChunkNames.ProjMan, SummaryCostType.ProjectManagement },
            { CostSummaryChunkNames.InsCert, SummaryCostType.InsuranceAndCertification },
            { CostSummaryChunkNames.ContingTot, SummaryCostType.Contingency },
            { CostSummaryChunkNames.DesignProjMan, SummaryCostType.DesignAndProjectManagement },
            { CostSummaryChunkNames.MaterialsAndConstruction, SummaryCostType.Materials } // for backward compability
        };

    /// <summary>
    /// Returns the shared static instance rather than a copy, so any change made through it is seen
    /// by all callers.
    /// </summary>
    public static IDictionary<SummaryCostType, string> MapTypeToName => _mapTypeToName;

    public static IDictionary<string, SummaryCostType> MapNameToType => _mapNameToType;

    /// <summary>
    /// Builds a new dictionary and leaves the input unchanged. Costs are divided by 1e6, so
    /// 2,500,000 becomes 2.5.
    /// </summary>
    public static IDictionary<SummaryCostType, CostSummaryInfo> PrepareForSummaryTree(IDictionary<SummaryCostType, CostSummaryInfo> capexSummary)
    {
        var preparedSummary = new Dictionary<SummaryCostType, CostSummaryInfo>();

        var designAndProjectManagement = capexSummary.Where(c => c.Key == SummaryCostType.Design || c.Key == SummaryCostType.ProjectManagement);

        CostSummaryInfo designAndProjectManagementSummaryInfo = null;
        // Dictionary keys are unique, so a count of two means both Design and ProjectManagement
        // are present. Sum enumerates the lazy query again, so costs of 1,000,000 and 3,000,000
        // give 4.0.
        if (designAndProjectManagement.Count() == 2)
        {
            designAndProjectManagementSummaryInfo = new CostSummaryInfo("Design & Project management", designAndProjectManagement.Sum(c => c.Value.Cost / 1e6));
        }

        foreach (var item in capexSummary)
        {
            // The combined entry takes the place of whichever of the two comes first, then is
            // cleared so the second adds nothing. If only one of the two is present, it is dropped
            // and no combined entry is written. An input that already holds
            // DesignAndProjectManagement alongside both makes Add throw.
            if (item.Key == SummaryCostType.Design || item.Key == SummaryCostType.ProjectManagement)
            {
                if (designAndProjectManagementSummaryInfo != null)
                {
                    preparedSummary.Add(SummaryCostType.DesignAndProjectManagement, designAndProjectManagementSummaryInfo);

                    // to be added only once
                    designAndProjectManagementSummaryInfo = null;
                }

                continue;
            }

            // Keeps the entry's own name and only rescales its cost.
            preparedSummary.Add(item.Key, new CostSummaryInfo(item.Value.Name, item.Value.Cost / 1e6));
        }

        return preparedSummary;
    }
}

public class CostSummaryInfo
{
    public CostSummaryInfo(string name, double cost)
    {
        Name = name;
        Cost = cost;
    }

    public string Name { get; }
    public double Cost { get; }
}
