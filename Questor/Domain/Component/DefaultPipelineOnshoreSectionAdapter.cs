using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.Calculation;
using RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// These are fixed defaults for an onshore section when no user choices are supplied: carbon
    /// steel, buried with cathodic protection, uninsulated, and with no cladding or corrosion
    /// allowance.
    /// </summary>
    public class DefaultPipelineOnshoreSectionAdapter : IPipelineOnshoreSectionAdapter
    {
        /// <summary>
        /// Gets the pipe materials selected by the user.
        /// </summary>
        public Material PipelineMaterial
        {
            get
            {
                return Material.CarbonSteelX60;
            }
        }

        /// <summary>
        /// Gets the thickness of the cladding.
        /// </summary>
        /// <value>
        /// The thickness of the cladding.
        /// </value>
        public double CladdingThicknessMm
        {
            // Zero cladding is consistent with plain carbon steel pipe.
            get { return 0d; }
        }

        /// <summary>
        /// Gets the corrosion allowance.
        /// </summary>
        /// <value>
        /// The corrosion allowance.
        /// </value>
        public double CorrosionAllowanceMm
        {
            // Zero corrosion allowance adds no wall thickness to the sizing.
            get { return 0d; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is cathodic protection required.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is cathodic protection required; otherwise, <c>false</c>.
        /// </value>
        public bool IsCathodicProtectionRequired
        {
            get { return true; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is pipeline on stilts.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is pipeline on stilts; otherwise, <c>false</c>.
        /// </value>
        public bool IsPipelineElevated
        {
            // False means the pipe is not on stilts, so the default section is treated as buried
            // or at grade.
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating insulation is required.
        /// </summary>
        /// <value>
        /// <c>true</c> if [is insulation required]; otherwise, <c>false</c>.
        /// </value>
        public bool IsInsulationRequired
        {
            get { return false; }
        }
    }
}
