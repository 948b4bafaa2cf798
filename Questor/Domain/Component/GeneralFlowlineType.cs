namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The general kind of the subsea flowlines: rigid steel or flexible.
    /// </summary>
    public enum GeneralFlowlineType
    {
        Steel = 0,
        Flexible = 1
    }
}
