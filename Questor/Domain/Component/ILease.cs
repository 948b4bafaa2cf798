namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// A facility that may be leased instead of bought: whether it can be and is leased, and the costs a lease replaces.
    /// </summary>
    public interface ILease
    {
        bool IsLeaseOptionAvailable { get; }
        bool IsLeased { get; }
        bool LeaseCompanyIncursOpex { get; }
        double TotalCapexCost { get; }
        double TotalDecomCost { get; }
        double ScrapCost { get; }
    }
}
