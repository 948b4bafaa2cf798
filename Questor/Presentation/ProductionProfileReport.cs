/*
 * Holds a single production-profile section made by frmProfile's static CreateProfileReportSection
 * from the domain manager, the project and the graphToShow selector, which are passed through
 * unchanged.
 */
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Core.Reporting;

namespace RalnoTo.Questor.Presentation
{
  /// <summary>
  /// Summary description for ProductionProfileReport.
  /// </summary>
  public class ProductionProfileReport : ReportDocument
  {
    #region constructors
    /// <summary>
    /// Initializes itself
    /// </summary>
    public ProductionProfileReport(DomainManager domainManager, QFieldDevProject Project, int graphToShow)
    {
      _SectionList = new ReportDocumentSection[1];
      _SectionList[0] = frmProfile.CreateProfileReportSection(domainManager, Project, graphToShow);
    }
    #endregion
  }
}
