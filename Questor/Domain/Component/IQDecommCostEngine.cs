/*
 * Like IQCostEngine, except that its summary property is DecomCostSummary instead of
 * CapexCostSummary.
 */
using RalnoTo.Questor.Core;
using System.Collections.Generic;

namespace RalnoTo.Questor.Domain.Component
{
    public interface IQDecommCostEngine
    {
        void Calculate();
        QCostValue RootCostValue { get; set; }
        IDictionary<SummaryCostType, CostSummaryInfo> DecomCostSummary { get; }
    }
}
