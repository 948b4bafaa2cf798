/*
 * Has members identical to IQDecommCostEngine but is a separate interface, so a type may implement
 * one without the other.
 */
using RalnoTo.Questor.Core;
using System.Collections.Generic;

namespace RalnoTo.Questor.Domain.Component
{
    public interface IQDecommDefaultCostEngine
    {
        void Calculate();
        QCostValue RootCostValue { get; set; }
        IDictionary<SummaryCostType, CostSummaryInfo> DecomCostSummary { get; }
    }
}
