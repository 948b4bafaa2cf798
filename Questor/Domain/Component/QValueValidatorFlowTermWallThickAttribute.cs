using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Validator attribute for the wall thickness of flowline terminations.
    /// </summary>
    internal class QValueValidatorFlowTermWallThickAttribute : QValueSharedValidatorAttribute
    {
        /// <summary>
        /// Reuses the shared "PipelineWallThickness" rule from QValueValidators.xml, giving
        /// terminations the same limits as pipelines.
        /// </summary>
        public QValueValidatorFlowTermWallThickAttribute() : base("Core", "RalnoTo.Questor.Core.QValue.Validation.QValueValidators.xml",
            "PipelineWallThickness")
        {

        }
    }
}
