/*
 * Cost engine contract: Calculate, a settable root cost value and a capex summary keyed by
 * SummaryCostType.
 */
using RalnoTo.Questor.Core;
using System.Collections.Generic;

namespace RalnoTo.Questor.Domain.Component
{
    public interface IQCostEngine
    {
        void Calculate();
        QCostValue RootCostValue { get; set; }
        IDictionary<SummaryCostType, CostSummaryInfo> CapexCostSummary { get; }
    }
}
