using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Validator attribute for the corrosion allowance of flowline terminations.
    /// </summary>
    internal class QValueValidatorFlowTermCorrAllowAttribute : QValueSharedValidatorAttribute
    {
        /// <summary>
        /// Limits come from the shared "PipelineCorrosionAllowance" rule in QValueValidators.xml,
        /// so terminations get the pipeline limits.
        /// </summary>
        public QValueValidatorFlowTermCorrAllowAttribute() : base("Core", "RalnoTo.Questor.Core.QValue.Validation.QValueValidators.xml",
            "PipelineCorrosionAllowance")
        {

        }
    }
}
