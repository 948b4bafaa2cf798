namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The control system of an onshore pipeline station. Manual control has no control
    /// equipment; the others are costed from their own data items.
    /// </summary>
    public enum StationControlType
    {
        Manual,
        Basic,
        Conventional,
        Distributed
    }
}
