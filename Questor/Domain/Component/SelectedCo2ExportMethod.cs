/*
 * Three CO2 choices numbered from 1, so zero matches no member.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public enum SelectedCo2ExportMethod
    {
        FlareNone = 1,
        Export = 2,
        Injection = 3
    }
}
