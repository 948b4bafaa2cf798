/*
 * Combines many report items into one document in two passes over the list: the first counts how
 * many sections each item contributes so the section array can be sized, and the second fills it
 * in the same order. Overall, Opex, scheduling and decommissioning items each add their own
 * ready-made Section, while a component item gets sections built here for each sheet that is
 * ticked.
 */
using System.Windows.Forms;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Presentation
{
  /// <summary>
  /// Summary description for OverallReport.
  /// </summary>
  public class OverallReport : ReportDocument
  {
    #region Properties - Public

    #endregion


    #region constructors
    /// <summary>
    /// Initializes itself
    /// </summary>
    /// <param name="ReportList">An array of Report Items to be placed in this unified
    /// reporting header</param>
    public OverallReport(ReportItem[] ReportList)
    {
      // For example, one overall item plus a component item with the input and cost sheets ticked
      // counts 1 + 2 = 3 slots.
      int iSectionListCounter = 0;
      foreach(ReportItem reportItem in ReportList)
      {
        // Null items match none of the type tests, so they add no slots.
        if (reportItem is OverallReportItem)
        {
          iSectionListCounter += 1;
        }
        else if (reportItem is ComponentReportItem)
        {
          // A ComponentReportItem adds up to five slots, one for each ticked sheet.
          ComponentReportItem cri = (ComponentReportItem)reportItem;

          if (cri.InputSheetSelected)
            iSectionListCounter++;

          if (cri.CostSheetSelected)
            iSectionListCounter++;

          if (cri.DecommInputSheetSelected)
            iSectionListCounter++;

          if (cri.DecommCostSheetSelected)
            iSectionListCounter++;

          if (cri.EquipmentListSelected)
            iSectionListCounter++;
        } 
        else if (reportItem is RalnoTo.Questor.Domain.Opex.OpexReportItem)
        {
          iSectionListCounter++;
        }
        else if (reportItem is SchedulingReportItem)
        {
          iSectionListCounter++;
        }
        else if (reportItem is DecommissioningReportItem)
        {
          iSectionListCounter++;
        }
      }

      _SectionList = new ReportDocumentSection[iSectionListCounter];
      int iCounter = 0;
      foreach(ReportItem reportItem in ReportList)
      {
        // Null entries are skipped here, matching the first pass where they counted nothing.
        if (reportItem != null)
        {
          if (reportItem is OverallReportItem)
          {
            OverallReportItem oRep = (OverallReportItem)reportItem;

            _SectionList[iCounter++] = oRep.Section;
          }
          else if (reportItem is ComponentReportItem)
          {
            // Sections for one component are added in a fixed order: input, cost, decommissioning
            // input, decommissioning cost, then equipment list.
            ComponentReportItem cri = (ComponentReportItem)reportItem;

            if (cri.InputSheetSelected)
              _SectionList[iCounter++] = InputReportSectionFactory.CreateSection(cri.Component, false);

            // Cost sheets are always monochrome here; the last boolean of each factory call picks
            // the decommissioning variant, so false gives the ordinary sheet.
            if (cri.CostSheetSelected)
              _SectionList[iCounter++] = CostSheetReportSectionFactory.CreateSection(cri.Component, true, false);

            if (cri.DecommInputSheetSelected)
              _SectionList[iCounter++] = InputReportSectionFactory.CreateSection(cri.Component, true);

            if (cri.DecommCostSheetSelected)
              _SectionList[iCounter++] = CostSheetReportSectionFactory.CreateSection(cri.Component, true, true);

            if (cri.EquipmentListSelected)
            {
              // Only components implementing IEquipmentList get an equipment list section, since
              // the as cast yields null for any other component.
              RalnoTo.Questor.Domain.Component.EquipmentList.IEquipmentList equipmentList = cri.Component as RalnoTo.Questor.Domain.Component.EquipmentList.IEquipmentList;
              if (equipmentList != null)
                _SectionList[iCounter++] = new EquipmentListReportSection(equipmentList);
            }
          }
          else if (reportItem is RalnoTo.Questor.Domain.Opex.OpexReportItem)
          {
            RalnoTo.Questor.Domain.Opex.OpexReportItem oRepItem = (RalnoTo.Questor.Domain.Opex.OpexReportItem)reportItem;
            _SectionList[iCounter++] = oRepItem.Section;
          }
          else if (reportItem is SchedulingReportItem)
          {
            SchedulingReportItem oReportItem = (SchedulingReportItem)reportItem;
            _SectionList[iCounter++] = oReportItem.Section;
          }
          else if (reportItem is DecommissioningReportItem)
          {
            DecommissioningReportItem oReportItem = (DecommissioningReportItem)reportItem;
            _SectionList[iCounter++] = oReportItem.Section;
          }
        }
      }
    }
    #endregion

    #region Methods - Public

    #endregion

  }
}
