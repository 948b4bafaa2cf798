using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.Calculation;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by UserDefinedOnshoreOpexAdapter.
    /// </summary>
    public interface IUserDefinedOnshoreOpexAdapter : ICompAdapter
    {
        bool IncludeOpex { get; }
        double PersonnelCost { get; }
        string CurrencyAbbreviation { get; }
        double CurrencyExchangeRate { get; }
    }
}
