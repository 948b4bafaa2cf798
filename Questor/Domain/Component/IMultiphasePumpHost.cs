/*
 * Exposes a named, aliased owner of one multiphase pump result.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface IMultiphasePumpHost
    {
        string Alias { get; }
        string Name { get; }
        QuestorShared.IMultiphasePump MultiphasePump { get; }
    }
}
