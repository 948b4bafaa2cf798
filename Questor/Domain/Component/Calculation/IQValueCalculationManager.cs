/*
 * Declares calculation over all values or over one named property, each returning a QValueList.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component.Calculation
{
    public interface IQValueCalculationManager<out TAdapter> where TAdapter : ICompAdapter
    {
        QValueList Calculate();
        QValueList Calculate(string propertyName);
    }
}
