namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// A component that holds LNG process steps in its sub-project and hands them out by kind.
    /// </summary>
    public interface ILngProcessContainer
    {
        ILngProcess GetProcess(LngProcessing.LngProcessingSubComponent Process);
        ILngProcess[] GetProcessList();
        bool ProcessExists(LngProcessing.LngProcessingSubComponent Process);
    }
}
