/*
 * Exposes a PipelineOnshoreSection's terrain type, elevation flag, material and diameter to
 * IPipelineOnshoreSectionTerrainAdapter consumers. Every member is an explicit interface
 * implementation that reads the section on each access.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    internal class PipelineOnshoreSectionTerrainAdapter : IPipelineOnshoreSectionTerrainAdapter, ICompAdapter
    {
        private readonly PipelineOnshoreSection _section;

        internal PipelineOnshoreSectionTerrainAdapter(PipelineOnshoreSection section)
        {
            _section = section;
        }

        TerrainType IPipelineOnshoreSectionTerrainAdapter.DefaultTerrainType => _section.DefaultTerrainType;

        bool IPipelineOnshoreSectionTerrainAdapter.IsPipelineElevated => _section.IsPipelineElevated;

        PipeSize.Material IPipelineOnshoreSectionTerrainAdapter.PipelineMaterial => _section.PipelineMaterial;

        /// <summary>
        /// The unit depends on the material. GRP returns GrpDiameterMm and HDPE returns
        /// HdpeDiameterMm, both in millimetres. Any other material, steel included, returns
        /// SteelDiameterInch in inches. DiameterInch returns the steel inch value whatever the
        /// material is.
        /// </summary>
        double IPipelineOnshoreSectionTerrainAdapter.DiameterInStandardUnit
        {
            get
            {
                if (_section.PipelineMaterial == PipeSize.Material.GRP)
                {
                    return _section.GrpDiameterMm;
                }
                else if (_section.PipelineMaterial == PipeSize.Material.HDPE)
                {
                    return _section.HdpeDiameterMm;
                }
                else
                {
                    return _section.SteelDiameterInch;
                }
            }
        }

        /// <summary>InchDiameter for QProperty</summary>
        double IPipelineOnshoreSectionTerrainAdapter.DiameterInch => _section.SteelDiameterInch;


    }
}
