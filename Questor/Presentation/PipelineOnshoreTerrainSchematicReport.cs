/*
 * Wraps a terrain chart and its key image in a one-section report document; the constructor builds
 * that section through the public factory method, which can also be called on its own.
 */
using System.Drawing;
using RalnoTo.Questor.Core.Reporting;
using SoftwareFX.ChartFX;

namespace RalnoTo.Questor.Presentation
{
  /// <summary>
  /// Summary description for PipelineOnshoreTerrainSchematicReport.
  /// </summary>
  public class PipelineOnshoreTerrainSchematicReport : ReportDocument
  {
    #region constructors
    /// <summary>
    /// Initializes itself
    /// </summary>
    public PipelineOnshoreTerrainSchematicReport(Chart TerrainChart, Image TerrainKey)
    {
      _SectionList = new ReportDocumentSection[1];
      _SectionList[0] = CreatePipelineOnshoreTerrainSchematicReportSection(TerrainChart, TerrainKey);
    }
    #endregion

    #region Methods - Public

    public PipelineOnshoreTerrainSchematicReportSection CreatePipelineOnshoreTerrainSchematicReportSection
        (Chart TerrainChart, Image TerrainKey)
    {
      // Each call returns a new section object.
      return new PipelineOnshoreTerrainSchematicReportSection(TerrainChart, TerrainKey);
    }
    #endregion

  }
}
