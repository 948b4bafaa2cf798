/*
 * Read-only contract exposing a simple subsea node's water depth in metres.
 */
namespace RalnoTo.Questor.Domain.Component
{
    internal interface ISubseaSimpleNodeAdapter : ICompAdapter
    {
        double WaterDepthM { get; }
    }
}
