namespace RalnoTo.Questor.Domain.Component.PipeSize
{
    /// <summary>
    /// A component a pipeline can start or end at.
    /// </summary>
    public interface IPipelineEndpoint
    {
        string ComponentAlias { get; }
    }
}
