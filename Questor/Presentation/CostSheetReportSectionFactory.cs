using System.Windows.Forms;
using System.Resources;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Concept;
using RalnoTo.Questor.Domain.Project;


namespace RalnoTo.Questor.Presentation
{
  /// <summary>
  /// Summary description for CostSheetReportSectionFactory.
  /// </summary>
  public class CostSheetReportSectionFactory
  {
    #region Methods - Static

    /// <summary>
    /// Creates a report for the given production process
    /// </summary>
    /// <param name="qfdc">The production process for which the report should be created.</param>
    /// <param name="Monochrome">If <Paramref name="TRUE"/> a monochrome, 
    /// otherwise a colour report will be created</param>
    public static CostSheetReportSection CreateSection(QFieldDevComponent qfdc, bool Monochrome,
        bool Decommissioning)
    {
      // The decommissioning flag selects the decommissioning cost sheet rather than the normal
      // one.
      return new CostSheetReportSection(qfdc, Monochrome, Decommissioning);
    }

    /// <summary>
    /// This overload takes a sub-section title in place of the decommissioning flag.
    /// </summary>
    public static CostSheetReportSection CreateSection(QFieldDevComponent qfdc, bool Monochrome,
        string subSectionTitle)
    {
      return new CostSheetReportSection(qfdc, Monochrome, subSectionTitle);
    }
    #endregion
  }
}
