namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Defines a generic method for an export pipeline from this component.
    /// </summary>
    /// <remarks>Mandatory that this is implmented by any component with export streams.</remarks>
    public interface IComponentExportPipeline
    {
        /// <summary>
        /// requiredFlowType is an int code matched by the implementer.
        /// </summary>
        bool ExportPipelineExists(int requiredFlowType);
    }
}
