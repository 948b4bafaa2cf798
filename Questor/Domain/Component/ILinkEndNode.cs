namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// A subsea item a link can end at.
    /// </summary>
    public interface ILinkEndNode
    {
        double WaterDepthM { get; }
    }
}
