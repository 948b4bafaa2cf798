/*
 * Hands the datasheet settings of a PipelineOnshore component, such as material, cladding,
 * corrosion allowance, cathodic protection, elevation and insulation, to
 * IPipelineOnshoreSectionAdapter consumers. Each property reads the component live on every
 * access, and nothing is cached.
 */
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    internal class PipelineOnshoreSectionAdapter : IPipelineOnshoreSectionAdapter, ICompAdapter
    {
        private PipelineOnshore _PipelineOnshore = null;
        /// <summary>
        /// The component reference is the adapter's only state. If it is null, every property read
        /// throws NullReferenceException.
        /// </summary>
        public PipelineOnshoreSectionAdapter(PipelineOnshore Component)
        {
            _PipelineOnshore = Component;
        }
        #region Topside datasheet property
        /// <summary>CDS Buried Pipeline (Frost Line)</summary>
        public PipeSize.Material PipelineMaterial => _PipelineOnshore.PipelineMaterial;


        /// <summary>CDS Cladding (Thickness)</summary>
        public double CladdingThicknessMm => _PipelineOnshore.CladdingThicknessMm;


        /// <summary>CDS Corrosion Allowance</summary>
        public double CorrosionAllowanceMm => _PipelineOnshore.CorrosionAllowanceMm;


        /// <summary>CDS Cathodic Protection Required</summary>
        public bool IsCathodicProtectionRequired => _PipelineOnshore.IsCathodicProtectionRequired;


        //CDS Surface Pipeline
        public bool IsPipelineElevated => _PipelineOnshore.IsPipelineElevated;


        //CDS Thermal Loss
        public bool IsInsulationRequired => _PipelineOnshore.IsInsulationRequired;


        #endregion
    }
}
