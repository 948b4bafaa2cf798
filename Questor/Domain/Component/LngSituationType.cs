namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The situation an onshore LNG plant is built in.
    /// </summary>
    public enum LngSituationType
    {
        Normal,
        Liquefaction,
        NEWPLANT = Normal
    }
}
