/*
 * Execute takes no arguments and returns nothing, so it works only on state the implementer holds.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface IComponentMigrator
    {
        void Execute();
    }
}
