namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The kinds of an onshore infrastructure held in its "Type" input, where it has one. The main
    /// form opens the pipeline dialog at once for a line to a desalination plant.
    /// </summary>
    public enum InfrastructureType
    {
        Desalination
    }
}
