/*
 * Seven gas export choices numbered 1 to 7; zero matches none, so a default value names no method.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public enum SelectedGasExportMethod
    {
        FlareFuelTwoPhase = 1,
        InjectIntoReservoir = 2,
        Shore = 3,
        ExistingPlatform = 4,
        PipelineTieIn = 5,
        LNG = 6,
        Industrial = 7
    }
}
