/*
 * Semisub generations whose values equal their number, 2 to 4.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public enum SemisubGen
    {
        SecondGen = 2,
        ThirdGen = 3,
        FourthGen = 4
    }
}
