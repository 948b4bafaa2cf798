/*
 * One calculate method with no arguments or result, named in lower case, unlike the other engines.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface IOpExEngine
    {
        void calculate();
    }
}
