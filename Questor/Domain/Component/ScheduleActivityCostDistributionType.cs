/*
 * Cost distribution choices spaced 100 apart, with NoneDefined as the zero default.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public enum ScheduleActivityCostDistributionType
    {
        NoneDefined = 0,
        DownpaymentDelivery = 100,
        Uniform = 200,
    }
}
