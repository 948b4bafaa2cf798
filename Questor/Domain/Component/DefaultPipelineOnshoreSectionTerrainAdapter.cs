using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Default Implementation of IPipelineOnshoreSectionTerrainAdapter
    /// </summary>
    public class DefaultPipelineOnshoreSectionTerrainAdapter :
        IPipelineOnshoreSectionTerrainAdapter,
        ICompAdapter
    {
        /// <summary>
        /// constructor
        /// </summary>
        public DefaultPipelineOnshoreSectionTerrainAdapter()
        {
            // Nothing to initialise: every default below is a constant returned from its getter.
            ;
        }
        /// <summary>
        /// Implementation of IPipelineOnshoreSectionTerrainAdapter.DefaultTerrainType 
        ///  See more details in IPipelineOnshoreSectionTerrainAdapter.DefaultTerrainType
        /// </summary>
        TerrainType IPipelineOnshoreSectionTerrainAdapter.DefaultTerrainType
        {
            // Sections start on improved countryside terrain unless the caller picks another
            // terrain type.
            get { return TerrainType.IMPROVED_AREAS_COUNTRYSIDE; }
        }

        /// <summary>
        /// Implementation of IPipelineOnshoreSectionTerrainAdapter.IsPipelineElevated 
        ///  See more details in IPipelineOnshoreSectionTerrainAdapter.IsPipelineElevated
        /// </summary>
        bool IPipelineOnshoreSectionTerrainAdapter.IsPipelineElevated
        {
            // Sections default to not elevated.
            get { return false; }
        }

        /// <summary>
        /// Implementation of IPipelineOnshoreSectionTerrainAdapter.PipelineMaterial 
        ///  See more details in IPipelineOnshoreSectionTerrainAdapter.PipelineMaterial
        /// </summary>
        Material IPipelineOnshoreSectionTerrainAdapter.PipelineMaterial
        {
            // Sections default to the X60 carbon steel line pipe the section starts with.
            get { return Material.CarbonSteelX60; }
        }

        /// <summary>
        /// Implementation of IPipelineOnshoreSectionTerrainAdapter.DiameterInStandardUnit 
        ///  See more details in IPipelineOnshoreSectionTerrainAdapter.DiameterInStandardUnit
        /// </summary>
        double IPipelineOnshoreSectionTerrainAdapter.DiameterInStandardUnit
        {
            // Kept equal to DiameterInch below, so the default diameter is 12 in either unit; if
            // one changes, check whether the other must follow.
            get { return 12; }
        }

        /// <summary>
        /// Implementation of IPipelineOnshoreSectionTerrainAdapter.DiameterInch 
        ///  See more details in IPipelineOnshoreSectionTerrainAdapter.DiameterInch
        /// </summary>
        double IPipelineOnshoreSectionTerrainAdapter.DiameterInch
        {
            get { return 12; }
        }

    }
}
