/*
 * A settable switch that selects between a regular and an alternative image name.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface IUiAlternativeImage
    {
        bool IsAlternative { get; set; }
        string ImageNameRegular { get; }
        string ImageNameAlternative { get; }
    }
}
