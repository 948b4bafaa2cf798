/*
 * Defines the signature of a calculation, which returns nothing and works only through the args it
 * receives.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component.Calculation
{
    public delegate void QValueCalculationMethod<TAdapter>(IQValueCalculationArgs<TAdapter> args)
        where TAdapter : ICompAdapter;
}
