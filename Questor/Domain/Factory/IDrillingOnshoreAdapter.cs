using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Factory
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DrillingOnshoreAdapter.
    /// </summary>
    public interface IDrillingOnshoreAdapter : ICompAdapter
    {
        bool SteamInjection { get; }
    }
}
