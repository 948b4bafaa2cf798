using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by UserDefinedOnshoreAdapter.
    /// </summary>
    public interface IUserDefinedOnshoreAdapter : ICompAdapter
    {
        string Region { get; }
        string CurrencyAbbreviation { get; }
        double CurrencyExchangeRate { get; }
    }
}
