using RalnoTo.Questor.Core.Reporting;

namespace RalnoTo.Questor.Presentation
{
  /// <summary>
  /// Summary description for ProjectEquipmentListReportDocument.
  /// </summary>
  public class ProjectEquipmentListReportDocument : ReportDocument
  {
    #region constructors
    /// <summary>
    /// Initializes itself. Used by frmProject only
    /// </summary>
    public ProjectEquipmentListReportDocument(EquipmentListReportSection[] ComponentReports)
    {
      // Uses the caller's array directly as the section list, with no copy.
      _SectionList = ComponentReports;
    }
    #endregion
  }
}
