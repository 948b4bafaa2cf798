/*
 * Five oil export choices numbered 1 to 5; three share name and value with the gas choices: Shore
 * 3, ExistingPlatform 4 and PipelineTieIn 5.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public enum SelectedOilExportMethod
    {
        InjectIntoGasLine = 1,
        OffshoreLoading = 2,
        Shore = 3,
        ExistingPlatform = 4,
        PipelineTieIn = 5
    }
}
