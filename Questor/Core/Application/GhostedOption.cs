namespace RalnoTo.Questor.Core.Application
{
    /// <summary>
    /// The cost aspects of a component that can be ghosted (kept out of the totals).
    /// </summary>
    public enum GhostedOption
    {
        Capex = 0,
        Opex = 1,
        Decommissioning = 2
    }
}
