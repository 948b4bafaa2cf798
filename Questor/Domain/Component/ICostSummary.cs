/*
 * Gives a position number and a report type for a cost summary.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface ICostSummary
    {
        int CostSummaryPosition();
        CostSummaryReportType CostSummaryType();
    }
}
