/*
 * Prints a component's or a project's cost sheet page by page, then, for a component, any
 * Fabrication, Prefabrication or Installation sub-sheets, the cost sheets of its sub-components
 * and an extra input sheet, in that order. BeginSection builds the spread once, splits its rows
 * into page areas at the row page breaks and resets the paging state. PrintPage draws one area per
 * call until the areas run out, then passes later pages to the current sub-section or to the extra
 * section. QueryPageSettings must run before each PrintPage, because that is where the next
 * sub-section or the extra section is begun.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;

using FarPoint.Win.Spread;

using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Presentation.CostSheet.SummaryReport;
using RalnoTo.Questor.Presentation.CustomControl;
using RalnoTo.Questor.QuestorShared;


using System.Collections.Generic;
using System.Linq;
using static RalnoTo.Questor.Domain.Component.Topside;
namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Prints the existing cost sheet
    /// </summary>
    public class CostSheetReportSection : ReportDocumentSection
    {
        /// <summary>
        /// 1-based index into _PageArea of the main sheet page to print next; BeginSection sets it
        /// to 1.
        /// </summary>
        private Int32 _page = 0;

        protected QFieldDevComponent _qfdc = null;
        protected Boolean _Monochrome;
        protected String _subSectionTitle;
        /// <summary>
        /// Passed to the cost sheet builder and to sub-component sections; when set, no
        /// sub-sections and no extra sheet are gathered.
        /// </summary>
        protected bool _Decommissioning = false;
        /// <summary>
        /// Set only by the title constructor; such a section prints one sub-sheet and gathers no
        /// sub-sections of its own.
        /// </summary>
        protected bool _fabConSubSheet = false;
        private FpSpread _spread = null;
        protected QFieldDevProject _qproject = null;
        /// <summary>
        /// One Rectangle per main sheet page; only Top and Bottom, which are row indices, are used
        /// when printing.
        /// </summary>
        private ArrayList _PageArea = null;
        /// <summary>
        /// Becomes true once the last main sheet area is printed; from then on QueryPageSettings
        /// and PrintPage delegate to the sub-sections and the extra section.
        /// </summary>
        private bool _BaseClassFinishedPrinting = false;

        #region Subclass stuff

        /// <summary>
        /// Sections printed after the main sheet, in order; stays null when none are found, and for
        /// project and sub-sheet sections.
        /// </summary>
        private CostSheetReportSection[] _subSections = null;
        private int _currentSubSectionIndex = 0;
        /// <summary>
        /// Index of the sub-section that printed the previous page, or -1 before any; when it
        /// differs from _currentSubSectionIndex, QueryPageSettings knows a new sub-section, or the
        /// extra section, must be begun.
        /// </summary>
        private int _PreviousPageSubSectionIndex = -1;
        private CostSheetReportSection _currentSubSection = null;

        /// <summary>
        /// Set only when the component implements ICostReportExtra and the section is not for
        /// decommissioning; while set, the main sheet's last page does not end the section, so the
        /// extra sheet can follow.
        /// </summary>
        private RalnoTo.Questor.Domain.Component.ICostReportExtra _extra;

        private  InputSheetReportSection _extraSectionReport;
        #endregion
        /// <summary>
        /// Constructor, holds qFieldDevComponent and sets members
        /// </summary>
        /// <param name="qfdc">QFieldDevComponent</param>
        /// <param name="Monochrome">Boolean</param>
        /// <param name="Decommissioning">Boolean</param>
        public CostSheetReportSection(QFieldDevComponent qfdc, bool Monochrome, bool Decommissioning)
        {
            _qfdc = qfdc;
            _Monochrome = Monochrome;
            _Decommissioning = Decommissioning;
            if (!_Decommissioning)
            {
                _extra = qfdc as ICostReportExtra;
            }
        }

        /// <summary>
        /// Builds a section for one named sub-sheet of the component; _Decommissioning stays false
        /// and _extra stays null, so no extra sheet follows it.
        /// </summary>
        public CostSheetReportSection(QFieldDevComponent qfdc, bool Monochrome, String subSectionTitle)
        {
            _qfdc = qfdc;
            _Monochrome = Monochrome;
            _fabConSubSheet = true;
            _subSectionTitle = subSectionTitle;
        }

        /// <summary>
        /// Constructor, holds the project and sets members
        /// </summary>
        /// <param name="qproject">QFieldDevProject</param>
        /// <param name="Monochrome">Boolean</param>
        /// <param name="Decommissioning">Boolean</param>
        public CostSheetReportSection(QFieldDevProject qproject, bool Monochrome, bool Decommissioning)
        {
            // With _qfdc left null, BeginSection builds the overall summary sheet, and
            // InitSections never runs, so no sub-sections or extra sheet follow.
            _qproject = qproject;
            _Monochrome = Monochrome;
            _Decommissioning = Decommissioning;
        }

        /// <summary>
        /// Collects the sections that print after the main sheet: first the sub-sheets the
        /// component enables, then the cost sheets of its sub-components. Sub-sheet and
        /// decommissioning sections skip this, so a sub-sheet never gathers further sections.
        /// </summary>
        private void InitSections()
        {
            _subSections = null;
            if (!_Decommissioning && !_fabConSubSheet)
            {
                List < CostSheetReportSection > sections = new List<CostSheetReportSection>();

                if (_qfdc as IComponentHasManHoursSubCostSheetsGeneral != null)
                {
                    IComponentHasManHoursSubCostSheetsGeneral component = _qfdc as IComponentHasManHoursSubCostSheetsGeneral;
                    if (component.Fabrication)
                    {
                        sections.Add(CostSheetReportSectionFactory.CreateSection(_qfdc, _Monochrome, "Fabrication"));
                    }
                    if (component.Prefabrication)
                    {
                        sections.Add(CostSheetReportSectionFactory.CreateSection(_qfdc, _Monochrome, "Prefabrication"));
                    }
                    if (component.Construction)
                    {
                        sections.Add(CostSheetReportSectionFactory.CreateSection(_qfdc, _Monochrome, "Installation"));
                    }
                }

                    // Runs for every component, whether or not it implements the sub-sheet
                    // interface.
                    SeekAndPrintSubComponentCostSheets(sections, _qfdc);
                // An empty list leaves _subSections null, which PrintPage treats as having no
                // sub-sections.
                if (sections.Count > 0)
                {
                    _subSections = sections.ToArray();
                }
            }
        }
        /// <summary>
        /// Walks the sub-project tree depth first: a sub-component with its own cost sheet becomes
        /// one section, which gathers its own children when it is begun unless decommissioning,
        /// while one without a cost sheet is searched for descendants that have one. Example:
        /// children B (with sheet) and C (without, holding D with sheet) add B then D.
        /// </summary>
        private void SeekAndPrintSubComponentCostSheets(List<CostSheetReportSection> sections, QFieldDevComponent component)
        {
            if (component.SubProject != null)
            {
                foreach (QFieldDevSubComponent sub in component.SubProject.SubComponents)
                {
                    if (sub.HasCostSheet)
                    {
                        sections.Add(new CostSheetReportSection(sub, _Monochrome, _Decommissioning));
                    }
                    else
                    {
                        SeekAndPrintSubComponentCostSheets(sections, sub);
                    }
                }
            }
        }

        /// <summary>
        /// Splits the rows into page areas at each row flagged PageBreak: each area runs from the
        /// row after the previous break to the break row, and a final area runs to RowCount.
        /// Example: 10 rows with breaks on rows 3 and 7 give Top/Bottom pairs 0/3, 4/7 and 8/10;
        /// with no breaks there is a single area 0/RowCount.
        /// </summary>
        private void SetPagination(FpSpread SheetControl)
        {
            _PageArea = new ArrayList(4);
            int start = 0;

            for (int i = 0; i < SheetControl.ActiveSheet.RowCount; i++)
            {
                Row row = SheetControl.ActiveSheet.Rows[i];

                if (row.PageBreak)
                {
                    Rectangle rect = Rectangle.FromLTRB(0, start, SheetControl.ActiveSheet.ColumnCount, i);

                    _PageArea.Add(rect);

                    start = i + 1;
                    // The flag is cleared once recorded, so a second pass over the same spread
                    // would find no breaks; BeginSection only paginates a newly built spread.
                    row.PageBreak = false;
                }
            }

            // Always added, even when the last row is a break, in which case Top and Bottom are
            // both RowCount.
            Rectangle rectLast = Rectangle.FromLTRB(0, start, SheetControl.ActiveSheet.ColumnCount, SheetControl.ActiveSheet.RowCount);
            _PageArea.Add(rectLast);
        }

        /// <summary>
        /// Initialize print job
        /// </summary>
        public override void BeginSection()
        {
            // The spread is built, sub-sections gathered and rows paginated only on the first
            // BeginSection; later calls reuse them and only reset the paging state below.
            if (_qfdc != null && _spread == null)
            {
                this.InitSections();
                if (_fabConSubSheet)
                {
                    _spread = QCostSheetManHoursSubSheet.CreateCostSheetControl(_qfdc, _Monochrome, _subSectionTitle);
                }else
                {
                    _spread = QCostSheet.CreateCostSheetControl(_qfdc, _Monochrome, _Decommissioning);
                }

                SetPagination(_spread);

                // Created once here and begun later from QueryPageSettings, after all
                // sub-sections.
                if (_extra != null)
                {
                    _extraSectionReport = new InputSheetReportSection(_extra);
                }
            }
            else if (_qproject != null && _spread == null)
            {
                _spread = QCostSheet.CreateCostSheetControl(_qproject, _Monochrome, ReportTemplateType.OverallSummary);
                SetPagination(_spread);
            }


            // Resetting these lets the same section print again from its first page.
            _BaseClassFinishedPrinting = false;
            _currentSubSectionIndex = 0;
            _PreviousPageSubSectionIndex = -1;

            _page = 1;
            PrintMargin margins = new PrintMargin(0, 0, 0, 0, 0, 0);

            PrintInfo printInfo = new PrintInfo();
            printInfo.Header = "";
            printInfo.Footer = "";
            printInfo.JobName = "";
            printInfo.Margin = margins;
            printInfo.Orientation = PrintOrientation.Auto;
            printInfo.PageOrder = PrintPageOrder.Auto;
            printInfo.ShowBorder = false;
            printInfo.ShowColumnHeader = PrintHeader.Hide;
            printInfo.ShowColor = false;
            printInfo.ShowGrid = false;
            printInfo.ShowRowHeader = PrintHeader.Hide;
            printInfo.ShowShadows = false;
            printInfo.UseMax = false;
            // CellRange printing, with RowStart and RowEnd narrowed by PrintPage to one page area
            // per call; the full-sheet range here is only a starting value.
            printInfo.PrintType = PrintType.CellRange;
            printInfo.ColStart = 0;
            printInfo.ColEnd = _spread.ActiveSheet.ColumnCount;
            printInfo.RowStart = 0;
            printInfo.RowEnd = _spread.ActiveSheet.RowCount;
            printInfo.PageStart = 1;
            printInfo.PageEnd = 1;
            printInfo.UseSmartPrint = false;
            printInfo.BestFitCols = false;
            printInfo.BestFitRows = false;
            printInfo.Preview = false;
            printInfo.Printer = "";
            printInfo.FirstPageNumber = 1;
            printInfo.ShowPrintDialog = false;
            printInfo.AbortMessage = null;
            printInfo.ZoomFactor = 1.0f;

            _spread.ActiveSheet.PrintInfo = printInfo;
        }

        /// <summary>
        /// Before the main sheet is done, the base class handles the settings. Afterwards, on the
        /// first page of each sub-section that sub-section is begun here and then asked for its
        /// settings; with no sub-section left, the extra section is begun on its first page and
        /// asked instead.
        /// </summary>
        public override void QueryPageSettings(System.Drawing.Printing.PageSettings settings)
        {
            if (_BaseClassFinishedPrinting)
            {
                if (_subSections != null && _currentSubSectionIndex < _subSections.Length && _PreviousPageSubSectionIndex != _currentSubSectionIndex)
                {
                    _currentSubSection = _subSections[_currentSubSectionIndex] as CostSheetReportSection;
                    _currentSubSection.BeginSection();
                }
                // Once all sub-sections have printed, _currentSubSection is cleared, so the extra
                // section follows them.
                if (_currentSubSection != null)
                {
                    _currentSubSection.QueryPageSettings(settings);
                }
                else if (_extraSectionReport != null)
                {
                    if (_PreviousPageSubSectionIndex != _currentSubSectionIndex)
                    {
                        _extraSectionReport.BeginSection();
                    }
                    _extraSectionReport.QueryPageSettings(settings);
                }


            }
            else
            {
                base.QueryPageSettings(settings);
            }
            // Set after any delegation, so every page of this section, sub-sections included,
            // prints in portrait whatever they set.
            settings.Landscape = false;
        }

        /// <summary>
        /// Returns true only when the main sheet, every sub-section and the extra section have all
        /// finished.
        /// </summary>
        public override bool PrintPage(Graphics gfx)
        {
            bool ret = true;
            if (_BaseClassFinishedPrinting)
            {
                if (_currentSubSection != null)
                {
                    // Recording the index before printing stops QueryPageSettings from beginning
                    // the same sub-section again on its next page.
                    _PreviousPageSubSectionIndex =_currentSubSectionIndex;
                    ret = _currentSubSection.PrintPage(gfx);
                    if (ret)
                    {
                        _currentSubSection.EndSection();
                        // When a sub-section ends, the section continues while more remain; after
                        // the last one it reports completion unless the extra sheet follows.
                        if (++_currentSubSectionIndex < _subSections.Length)
                        {
                            ret = false;
                        }else
                        {
                            _currentSubSection = null;
                            ret = _extraSectionReport == null;
                        }
                    }
                }
                else if (_extraSectionReport != null)
                {
                    // The index no longer changes here, so the extra section is begun only once.
                    _PreviousPageSubSectionIndex = _currentSubSectionIndex;
                    ret = _extraSectionReport.PrintPage(gfx);
                    if (ret)
                    {
                        _extraSectionReport.EndSection();
                    }
                }
            }
            else
            {

                // The page's clip bounds, truncated to whole units, are the drawing area.
                Rectangle cliprect = new Rectangle((Int32)gfx.ClipBounds.Left, (Int32)gfx.ClipBounds.Top,
                                              (Int32)gfx.ClipBounds.Width, (Int32)gfx.ClipBounds.Height);               

                // _page is 1-based, hence the -1.
                Rectangle printrect = (Rectangle)_PageArea[_page - 1];
                _spread.ActiveSheet.PrintInfo.RowStart  = printrect.Top;
                _spread.ActiveSheet.PrintInfo.RowEnd = printrect.Bottom;

                SpreadHelper.PrintOnSinglePage(gfx, _spread, 0, cliprect);
                if (_page >= _PageArea.Count)
                {
                    _BaseClassFinishedPrinting = true;
                }
                else
                {

                    _page++;
                    _BaseClassFinishedPrinting = false;
                }

                // Even after the last area, the section stays open while sub-sections or an extra
                // sheet remain; their pages follow through the branch above. Example: 3 areas and
                // 2 sub-sections return false on all three main pages.
                if (_subSections == null)
                {
                    ret = _BaseClassFinishedPrinting && _extra == null;
                }else
                {
                    ret = _BaseClassFinishedPrinting && _currentSubSectionIndex >= _subSections.Length && _extra == null;
                }
            }
            return ret;
        }
    }
}
