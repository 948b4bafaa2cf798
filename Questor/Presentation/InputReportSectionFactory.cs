using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation
{
  /// <summary>
  /// Picks the input sheet report section for a component.
  /// </summary>
  public class InputReportSectionFactory
  {
    #region Methods - Static

    /// <summary>
    /// Creates the input sheet section for the given component.
    /// </summary>
    /// <param name="qfdc">The component whose input sheet is printed.</param>
    /// <param name="Decommissioning">If true, the decommissioning input sheet is printed.</param>
    public static ReportDocumentSection CreateSection(QFieldDevComponent qfdc, bool Decommissioning)
    {
      // Components with their own input report print it; their decommissioning sheet is the plain one.
      if (!Decommissioning)
      {
        if (qfdc is ProductionFacility)
          return new ProductionFacilityInputReportSection((ProductionFacility)qfdc);

        if (qfdc is PipelineOnshore)
          return new PipelineOnshoreReportSection((PipelineOnshore)qfdc);
      }
      return new InputSheetReportSection(qfdc, Decommissioning);
    }
    #endregion
  }
}
