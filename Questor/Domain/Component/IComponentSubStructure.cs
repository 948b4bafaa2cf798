/*
 * Substructure facts: storage, water depth, fixed or floater, and its topside component.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface IComponentSubstructure
    {
        bool HasStorage();
        double WaterDepthM();
        bool IsFixed();
        bool IsFloater();
        QFieldDevComponent Topside();
    }
}
