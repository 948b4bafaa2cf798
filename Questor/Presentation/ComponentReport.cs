/*
 * Builds a component report whose sections follow the constructor flags, in the order input sheet,
 * cost sheet, equipment list, and stores them as the document's section array.
 */
using System.Windows.Forms;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Emissions;
using System.Collections.Generic;
using RalnoTo.Questor.Domain.Component.EquipmentList;

namespace RalnoTo.Questor.Presentation
{
  /// <summary>
  /// Summary description for ComponentReport.
  /// </summary>
  public class ComponentReport : ReportDocument
  {
    #region Properties - Public

    #endregion


    #region constructors
    /// <summary>
    /// Initializes itself
    /// </summary>
    public ComponentReport(QFieldDevComponent qfdc, bool InputReport, bool CostSheet,
                           bool Decommissioning, bool equipmentList)
    {
      List<ReportDocumentSection> sectionList = new List<ReportDocumentSection>();

      if (InputReport)
        sectionList.Add(InputReportSectionFactory.CreateSection(qfdc, Decommissioning));

      // Cost sheets here are always built monochrome, and the Decommissioning flag is passed to
      // both the input and the cost sheet factories.
      if (CostSheet)
        sectionList.Add(CostSheetReportSectionFactory.CreateSection(qfdc, true, Decommissioning));


      // The equipment list section is added only when the component implements IEquipmentList;
      // otherwise the flag has no effect.
      if (equipmentList && qfdc is IEquipmentList)
        sectionList.Add(new EquipmentListReportSection((IEquipmentList)qfdc));

      _SectionList = sectionList.ToArray();
    }
    #endregion

    #region Methods - Public

    #endregion

 

  }
}
