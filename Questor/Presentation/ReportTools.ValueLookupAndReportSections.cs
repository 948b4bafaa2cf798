/*
 * Resolves named QValues from component trees, project costs and chemical injection
 * sub-components, holds the per-cell template instructions in CellComment, and prints four report
 * sections from spreadsheet workbooks. Lookups take a dot-split path whose first part names the
 * root and whose later parts walk into SubProject components or cost item lists. Each section runs
 * the same cycle: BeginSection readies the sheet, QueryPageSettings picks the orientation, and
 * PrintPage is called once per page, returning true when the section has nothing left to print.
 * State that PrintPage advances, such as the next start row or page index, lives in each section
 * and is reset by BeginSection or built on the first page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Drawing;
using System.Drawing.Printing;
using FarPoint.Win.Spread;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Domain.Component.ProjectCosts;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.QuestorShared.ChemicalInjection;

namespace RalnoTo.Questor.Presentation
{
  
    internal static partial class ReportTools
    {
        private static readonly QPrecision _integerPrecision = new QPrecision(QPrecisionType.DecimalPlaces, 0);
        private static QFieldDevSubComponent _subComponent = null;

        #region FindValue

        /// <summary>
        /// Walks a component tree by recursion, dropping the first path part at each level, so
        /// path[0] always names the component passed in and path[1] the next one to find beneath
        /// it.
        /// </summary>
        private static QValue FindQValueGeneral(string[] path, QFieldDevComponent rootComponent, string propertyName)
        {
            // Base case: the component itself is reached, so its own properties are read; a null
            // component, or one that is not an IQTechnicalEngine, gives null through the
            // null-conditional.
            if (path.Length == 1)
            {
                var technicalEngine = rootComponent as IQTechnicalEngine;
                return technicalEngine?.Properties[propertyName];
            }

            if (path.Length > 1)
            {
                // A null root, a null SubProject or a name that is not found all pass null down,
                // so the recursion still ends in the base case and returns null.
                var subComp = rootComponent?.SubProject?.FindComponentByName(path[1]);
                // Example: path ["A","B","C"] finds "B" under A and recurses with ["B","C"], then
                // finds "C" under B and recurses with ["C"], which reads propertyName from C.
                return FindQValueGeneral(path.Skip(1).ToArray(), subComp, propertyName);
            }

            // Reached only when the path is empty.
            return null;
        }

        private static QValue FindQValue(QProperties projectProperties, string qvalueName)
        {
            return projectProperties[qvalueName];
        }

        /// <summary>
        /// A one-part path reads the ProjectCosts' own properties; a longer path selects a cost
        /// item list and then an item by its Id.
        /// </summary>
        private static QValue FindQValue(string[] path, Domain.Component.ProjectCosts.ProjectCosts projectCosts, string qvalueName)
        {
            QValue result = null;

            // Any path longer than one part must have at least three parts, because path[2] is
            // read; two parts throw IndexOutOfRangeException.
            if (path.Length > 1)
            {
                //look in subinstance
                result =
                    (path[1].ToUpper(System.Globalization.CultureInfo.InvariantCulture) == "PRESANCTIONCOSTS"
                        ? projectCosts.PreSanctionCosts
                        : projectCosts.PostSanctionCosts)
                        .First(i => i.Id.ToString() == path[2]).Properties[qvalueName];
            }
            else
            {
                //look in main component
                result = FindQValue(projectCosts.Properties, qvalueName);
            }

            return result;
        }

        /// <summary>
        /// Looks at most two levels below the chemical injection component: path[1] names a
        /// sub-component and path[2] an optional sub-sub-component; any further path parts are
        /// ignored.
        /// </summary>
        private static QValue FindChemicalInjectionQValue(ChemicalInjectionAndStorage chemicalInjection, string[] path,
            string qvalueName)
        {
            QValue result = null;

            // A null chemicalInjection drops into the else branch, where the null-conditional
            // returns null instead of throwing.
            if ((path.Length > 1) && (chemicalInjection != null))
            {
                var subInstance = chemicalInjection.SubProject.FindComponentByName(path[1]);
                // A name missing at either level leaves result null rather than falling back to
                // the parent's properties.
                if (subInstance != null)
                {
                    if (path.Length > 2)
                    {
                        var subSubInstance = subInstance.SubProject.FindComponentByName(path[2]);
                        if (subSubInstance != null)
                        {
                            // The cast through object compiles for any component type, but it
                            // throws InvalidCastException at run time when the found component
                            // does not implement IQTechnicalEngine.
                            result = ((IQTechnicalEngine)(object)subSubInstance).Properties[qvalueName];
                        }
                    }
                    else
                    {
                        result = ((IQTechnicalEngine)(object)subInstance).Properties[qvalueName];
                    }
                }

            }
            else
            {
                // Path of one part: the value is read from the root component's own properties.
                result = ((IQTechnicalEngine)chemicalInjection)?.Properties[qvalueName];
            }

            return result;
        }

        #endregion

        private static bool _monochrome = true;
        private static bool _decommissioning = true;
        private static double _coolingCapacity = 0.0;
        private static double _removalCapacity = 0.0;
        private static double _dehydrationCapacity = 0.0;
        private static double _dewpointCapacity = 0.0;
        private static double _stabiliserCapacity = 0.0;

        #region CellComment

        /// <summary>
        /// Holds the parsed instructions for one template cell: which kind of content it takes, the
        /// dot-split component path and QValue name to look up, a default text, number formatting
        /// and which border sides to draw.
        /// </summary>
        private class CellComment
        {
            #region Private

            private CommentType _commentType;
            private string[] _component;

            /// <summary>
            /// Maps enum IDs to display text, both as strings; it stays empty unless the
            /// XmlNodeList constructor is used.
            /// </summary>
            private Hashtable _enumList = new Hashtable();

            private string _qvalue = "";
            private bool _showUnit = true;
            private bool _left = false;
            private bool _right = false;
            private bool _top = false;
            private bool _bottom = false;
            private bool _hasBorder = false;
            /// <summary>
            /// Decimal places default to 2 and are replaced only by the constructor that takes
            /// decimalPlaces.
            /// </summary>
            private int _dp = 2;
            private int _sf = 0;
            private string _default = "";
            private string _style = "";
            private bool _showPercent = false;

            #endregion

            #region Properties

            public bool IsEnum
            {
                get { return _commentType == CommentType.Enum; }
            }

            public bool IsNumber
            {
                get { return _commentType == CommentType.Number; }
            }

            public bool IsProperty
            {
                get { return _commentType == CommentType.Property; }
            }

            public bool IsText
            {
                get { return _commentType == CommentType.Text; }
            }

            public bool IsUnit
            {
                get { return _commentType == CommentType.Unit; }
            }

            public bool IsBorderOnly
            {
                get { return _commentType == CommentType.BorderOnly; }
            }

            public bool IsTopsideFunctionList
            {
                get { return _commentType == CommentType.TopsideFunctions; }
            }

            public bool IsProductionFacilityType
            {
                get { return _commentType == CommentType.ProductionFacilityType; }
            }

            public bool IsTextOrNumber
            {
                get { return _commentType == CommentType.TextOrNumber; }
            }

            public bool Left
            {
                get { return _left; }
            }

            public bool Right
            {
                get { return _right; }
            }

            public bool Top
            {
                get { return _top; }
            }

            public bool Bottom
            {
                get { return _bottom; }
            }

            public bool HasBorder
            {
                get { return _hasBorder; }
            }

            public string Style
            {
                get { return _style; }
                set => _style = value.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            }

            public int DecimalPlaces
            {
                get { return _dp; }
            }

            public int SignificantFigures
            {
                get { return _sf; }
                set { _sf = value; }
            }

            public int ComponentLength
            {
                get
                {
                    // The constructors always split a string, and an empty component splits into
                    // one empty part, so the value is 1 rather than 0 in that case.
                    if (_component == null) return 0;
                    return _component.Length;
                }
            }

            public string QValue
            {
                get { return _qvalue; }
                set { _qvalue = value; }
            }

            public string Default
            {
                get { return _default; }
            }

            public bool ShowUnit
            {
                get { return _showUnit; }
                set { _showUnit = value; }
            }

            public bool ShowPercentSign
            {
                get { return _showPercent; }
                set { _showPercent = value; }
            }

            public bool IsProjectCosts
            {
                get
                {
                    // Matching is case-sensitive, unlike the cost list name matched in FindQValue;
                    // the length test always passes after a split, since Split returns at least
                    // one element.
                    return _component.Length > 0 && _component[0] == "ProjectCosts";
                }
            }

            #endregion Properties

            #region Constructors

            public CellComment(CommentType cmmntType)
            {
                init(cmmntType, "", "", "");
            }

            public CellComment(CommentType cmmntType, string component)
            {
                init(cmmntType, component, "", "");
            }

            public CellComment(CommentType cmmntType, string component, string qvalue)
            {
                init(cmmntType, component, qvalue, "");
            }

            public CellComment(CommentType cmmntType, string component, string qvalue, string defaultValue)
            {
                init(cmmntType, component, qvalue, defaultValue);
            }

            public CellComment(CommentType cmmntType, string component, string qvalue, string defaultValue, int decimalPlaces)
            {
                init(cmmntType, component, qvalue, defaultValue);
                _dp = decimalPlaces;
            }

            public CellComment(CommentType cmmntType, string component, string qvalue, string defaultValue, XmlNodeList enumVals)
            {
                init(cmmntType, component, qvalue, defaultValue);
                buildEnumHashTable(enumVals);
            }

            #endregion

            #region Methods

            /// <summary>
            /// Shared by every constructor; component is split on '.', so "A.B.C" becomes
            /// ["A","B","C"], the same path form the FindValue methods take.
            /// </summary>
            private void init(CommentType cmmntType, string component, string qvalue, string defaultValue)
            {
                _commentType = cmmntType;
                _component = component.Split(Convert.ToChar("."));
                _qvalue = qvalue;
                _default = defaultValue;
            }

            /// <summary>
            /// Reads only the children of the first node in the list; each child must be an element
            /// with both ID and Text attributes, otherwise GetNamedItem returns null and reading
            /// Value throws.
            /// </summary>
            private void buildEnumHashTable(XmlNodeList nodes)
            {
                foreach (XmlElement node in nodes.Item(0).ChildNodes)
                {
                    string id = "";
                    string text = "";

                    id = node.Attributes.GetNamedItem("ID").Value;
                    text = node.Attributes.GetNamedItem("Text").Value;

                    // Entries with an empty ID are skipped, so a blank option can sit in the XML
                    // without being listed.
                    if (!id.Equals(""))
                    {
                        // Hashtable.Add throws ArgumentException when the same ID appears twice.
                        _enumList.Add(id, text);
                    }
                }
            }

            public string GetComponentPart(int position)
            {
                return _component[position];
            }

            public string[] GetComponent()
            {
                return _component;
            }

            /// <summary>
            /// Falls back to the default text for unknown IDs; a null enumID makes ContainsKey
            /// throw ArgumentNullException, which the catch also turns into the default.
            /// </summary>
            public string GetEnumValue(string enumID)
            {
                try
                {
                    if (_enumList.ContainsKey(enumID))
                    {
                        return _enumList[enumID].ToString();
                    }
                    else
                    {
                        return _default;
                    }
                }
                catch (Exception)
                {
                    return _default;
                }
            }

            /// <summary>
            /// The letters L, R, T and B may appear anywhere and in any case, so "lb" sets Left and
            /// Bottom; sides are only ever switched on, so repeated calls add to the earlier ones.
            /// </summary>
            public void SetBorder(string boundary)
            {
                boundary = boundary.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
                if (boundary.IndexOf("L") > -1) _left = true;
                if (boundary.IndexOf("R") > -1) _right = true;
                if (boundary.IndexOf("T") > -1) _top = true;
                if (boundary.IndexOf("B") > -1) _bottom = true;
                // HasBorder is recomputed after each call, so it is true as soon as any side has
                // been set.
                _hasBorder = _left || _right || _top || _bottom;
            }


            #endregion

            public enum CommentType
            {
                Enum,
                Number,
                Property,
                Text,
                Unit,
                BorderOnly,
                TopsideFunctions,
                ProductionFacilityType,
                TextOrNumber
            }
        }


        #endregion
    }

    /// <summary>
    /// This report prints the Locked Values of a Project
    /// </summary>
    internal class LockedValuesReportSection : ReportDocumentSection
    {
        #region Public methods

        public LockedValuesReportSection(LockedValues lockedValues)
        {
            _lockedValues = lockedValues;
        }

        #endregion

        #region ReportDocumentSection implementation

        /// <summary>
        /// Sets up the workbook for printing
        /// </summary>
        public override void BeginSection()
        {
            // The report sheet is created on first use only, so later BeginSection calls reuse the
            // sheet already built in LockedValues.
            if (_lockedValues.ReportSheet() == null)
            {
                _lockedValues.Create();
            }
            // A new FpSpread is made on each BeginSection and page tracking starts again from row
            // 0, so the section can be printed more than once.
            _WorkbookToUse = new FpSpread();
            _WorkbookToUse.Sheets.Add(_lockedValues.ReportSheet());
            _pageStartRow = 0;
            PrintMargin printMargin = new PrintMargin(0, 0, 0, 0, 0, 0);
            PrintInfo pi = new PrintInfo();
            pi.Header = "";
            pi.Footer = "";
            pi.JobName = "";
            pi.Margin = printMargin;
            pi.Orientation = PrintOrientation.Auto;
            pi.PageOrder = PrintPageOrder.Auto;
            pi.ShowBorder = false;
            pi.ShowColumnHeader = PrintHeader.Hide;
            pi.ShowColor = false;
            pi.ShowGrid = false;
            pi.ShowRowHeader = PrintHeader.Hide;
            pi.ShowShadows = false;
            pi.UseMax = false;
            // Prints a cell range with no headers, grid, colour or print dialog; PrintPage later
            // narrows RowStart and RowEnd to one page of rows at a time.
            pi.PrintType = PrintType.CellRange;
            pi.ColStart = 0;
            pi.ColEnd = _WorkbookToUse.ActiveSheet.ColumnCount;
            pi.RowStart = 0;
            pi.RowEnd = _WorkbookToUse.ActiveSheet.RowCount;
            pi.PageStart = 1;
            pi.PageEnd = 1;
            pi.UseSmartPrint = false;
            pi.BestFitCols = false;
            pi.BestFitRows = false;
            pi.Preview = true;
            pi.Printer = "";
            pi.FirstPageNumber = 1;
            pi.ShowPrintDialog = false;
            pi.AbortMessage = null;
            pi.ZoomFactor = 1.0f;
            _WorkbookToUse.ActiveSheet.PrintInfo = pi;
        }

        /// <summary>
        /// Sets Portrait page setting for printing
        /// </summary>
        public override void QueryPageSettings(PageSettings settings)
        {
            base.QueryPageSettings(settings);
            settings.Landscape = false;
        }

        /// <summary>
        /// Prints a page
        /// </summary>
        public override bool PrintPage(Graphics gfx)
        {
            // The clip bounds are shrunk by two units on each axis before the rows are fitted.
            Rectangle printArea = new Rectangle(Maths.Round(gfx.ClipBounds.Left) + 2, Maths.Round(gfx.ClipBounds.Top) + 2, Maths.Round(gfx.ClipBounds.Width) - 2, Maths.Round(gfx.ClipBounds.Height) - 2);
            SheetView sheet = _WorkbookToUse.Sheets[0];
            float reportWidth = 0;
            foreach (Column col in sheet.Columns)
            {
                reportWidth += col.Width;
            }
            // Scales down only: when the columns together are wider than the print area the zoom
            // is the width ratio, otherwise 1. Example: a 500-unit area and 1000 units of columns
            // give 0.5.
            float zoom = Math.Min(1, printArea.Width / reportWidth);
            // lastRow is one past the last row holding data, so empty trailing rows are never
            // printed.
            int lastRow = sheet.GetLastNonEmptyRow(NonEmptyItemFlag.Data) + 1;
            int endRow = 0;
            double cumHeight = 0;
            // Row heights are summed unzoomed, so the page height is divided by the zoom; 800
            // units at zoom 0.5 hold 1600 units of rows.
            int pageHeight = (int)Maths.RoundDown(printArea.Height / zoom);
            // Here finished means rows still remain; if the start row is already past the data the
            // loop does not run and a single row is printed before the section ends.
            bool finished = _pageStartRow < lastRow;
            bool fits = true;
            int i = _pageStartRow;
            // Adds rows until the data runs out or the running height exceeds the page; the row
            // that overflows is counted before the loop stops.
            while ((finished) & (fits))
            {
                double height = sheet.Rows[i].Height;
                cumHeight = cumHeight + height;
                ++i;
                finished = i < lastRow;
                fits = cumHeight <= pageHeight;
            }
            if (!fits)
            {
                // The overflowing row and the step past it are both taken back. Example: rows of
                // 20 on a page of 50 from row 0 stop with i = 3 and 60 units, so rows 0 to 1
                // print. Max keeps at least the start row when one row is taller than the page,
                // which guarantees progress.
                endRow = Math.Max(_pageStartRow, i - 2);
                finished = true;//report has secions longer than 1 page.
            }
            else
            {
                // Every row up to lastRow fit, so the last one added ends the page and the section
                // finishes.
                endRow = Math.Max(_pageStartRow, i - 1);
            }

            sheet.PrintInfo.RowStart = _pageStartRow;
            sheet.PrintInfo.RowEnd = endRow;
            sheet.PrintInfo.ColEnd = 0;
            sheet.PrintInfo.ColEnd = sheet.ColumnCount - 1;
            sheet.PrintInfo.ZoomFactor = zoom;
            SpreadHelper.PrintOnSinglePageZoomRestore(gfx, _WorkbookToUse, 0, printArea);
            // The next page starts on the row after the last one printed.
            _pageStartRow = endRow + 1;

            // True, meaning the section is done, only when every remaining row fit on this page.
            return !finished;
        }

        /// <summary>
        /// Ends the Report
        /// </summary>
        public override void EndSection()
        {
            base.EndSection();
        }

        #endregion

        #region Private

        private LockedValues _lockedValues;
        private FpSpread _WorkbookToUse;
        /// <summary>
        /// Index of the first row of the next page; BeginSection resets it to 0 and each PrintPage
        /// moves it forward.
        /// </summary>
        private int _pageStartRow;

        #endregion
    }

    /// <summary>
    /// This report prints the Metrics for batches, satellites and pipelines of an Offshore(Mobile) Project
    /// </summary>
    internal class MetricsReportSection : ReportDocumentSection
    {
        protected bool _Monochrome;
        protected QFieldDevProject _qproject;
        private FpSpread _WorkbookToUse;
        private MetricsReport _metricsReport;
        /// <summary>
        /// One-based index into _PageArea of the page that PrintPage prints next.
        /// </summary>
        private int _page;
        /// <summary>
        /// Row ranges of each page; in each rectangle Top is the first row and Bottom the last row
        /// printed, with the column count as the right edge.
        /// </summary>
        private List<Rectangle> _PageArea;

        #region Public methods

        internal MetricsReportSection(QFieldDevProject qproject, bool Monochrome)
        {
            _qproject = qproject;
            _Monochrome = Monochrome;
        }

        #endregion

        #region ReportDocumentSection implementation

        /// <summary>
        /// Cuts the sheet into pages at the rows flagged with PageBreak; the flagged row ends its
        /// page, and each flag is cleared once recorded.
        /// </summary>
        private void SetPagination(FpSpread SheetControl)
        {
            SheetView View = SheetControl.ActiveSheet;
            _PageArea = new List<Rectangle>();
            int StartRow = 0;
            for (int RowIndex = 0; RowIndex < View.RowCount; RowIndex++)
            {
                Row Data = View.Rows[RowIndex];
                if (Data.PageBreak)
                {
                    // Example: 30 rows with breaks on rows 9 and 19 give pages 0 to 9 and 10 to 19
                    // here, and the final block 20 to 30 is added after the loop.
                    Rectangle Area = Rectangle.FromLTRB(0, StartRow, View.ColumnCount, RowIndex);
                    _PageArea.Add(Area);
                    StartRow = RowIndex + 1;
                    Data.PageBreak = false;
                }
            }
            // The rows after the last break always form a final page, so a sheet with no breaks
            // prints as one page.
            Rectangle FirstArea = Rectangle.FromLTRB(0, StartRow, View.ColumnCount, View.RowCount);
            _PageArea.Add(FirstArea);
        }

        /// <summary>
        /// Sets up the workbook for printing
        /// </summary>
        public override void BeginSection()
        {
            // The metrics report is built only once per section, and later BeginSection calls
            // reuse it.
            if (_metricsReport == null)
            {
                _metricsReport = MetricsReportCreator.CreateMetricsReport(_qproject);
            }            
            _WorkbookToUse = new FpSpread();
            _WorkbookToUse.BorderCollapse = BorderCollapse.Separate;
            MetricsSheet Metrics = new MetricsSheet();
            // CreateWorkbook returns the workbook that is printed and paginated, and this result
            // replaces the FpSpread created just above.
            _WorkbookToUse = Metrics.CreateWorkbook(_metricsReport, _Monochrome);
            SetPagination(_WorkbookToUse);
            // Printing restarts from the first page area on every BeginSection.
            _page = 1;
            PrintMargin printMargin = new PrintMargin(0, 0, 0, 0, 0, 0);
            PrintInfo pi = new PrintInfo();
            pi.Header = "";
            pi.Footer = "";
            pi.JobName = "";
            pi.Margin = printMargin;
            pi.Orientation = PrintOrientation.Auto;
            pi.PageOrder = PrintPageOrder.Auto;
            pi.ShowBorder = false;
            pi.ShowColumnHeader = PrintHeader.Hide;
            pi.ShowColor = false;
            pi.ShowGrid = false;
            pi.ShowRowHeader = PrintHeader.Hide;
            pi.ShowShadows = false;
            pi.UseMax = false;
            pi.PrintType = PrintType.CellRange;
            pi.ColStart = 0;
            pi.ColEnd = _WorkbookToUse.ActiveSheet.ColumnCount;
            pi.RowStart = 0;
            pi.RowEnd = _WorkbookToUse.ActiveSheet.RowCount;
            pi.PageStart = 1;
            pi.PageEnd = 1;
            pi.UseSmartPrint = false;
            pi.BestFitCols = false;
            pi.BestFitRows = false;
            pi.Preview = true;
            pi.Printer = "";
            pi.FirstPageNumber = 1;
            pi.ShowPrintDialog = false;
            pi.AbortMessage = null;
            pi.ZoomFactor = 1.0f;
            _WorkbookToUse.ActiveSheet.PrintInfo = pi;
        }

        /// <summary>
        /// Sets landscape page setting for printing
        /// </summary>
        public override void QueryPageSettings(PageSettings settings)
        {
            base.QueryPageSettings(settings);
            settings.Landscape = true;
        }

        /// <summary>
        /// Prints a page
        /// </summary>
        public override bool PrintPage(Graphics gfx)
        {
            bool finished = false;
            Rectangle printArea = new Rectangle((int)gfx.ClipBounds.Left, (int)gfx.ClipBounds.Top, (int)gfx.ClipBounds.Width, (int)gfx.ClipBounds.Height);
            // Requires BeginSection to have run first, since it fills _PageArea and sets _page to
            // 1.
            Rectangle Area = _PageArea[_page - 1];
            _WorkbookToUse.ActiveSheet.PrintInfo.RowStart = Area.Top;
            // The page's Bottom, which is its last row, is passed as RowEnd.
            _WorkbookToUse.ActiveSheet.PrintInfo.RowEnd = Area.Bottom;
            SpreadHelper.PrintOnSinglePage(gfx, _WorkbookToUse, 0, printArea);
            // True is returned only after the last page area has printed; otherwise the index
            // moves to the next area.
            if (_page >= _PageArea.Count)
            {
                finished = true;
            }
            else
            {
                ++_page;
                finished = false;
            }
            return finished;
        }

        /// <summary>
        /// Ends the Report
        /// </summary>
        public override void EndSection()
        {
            base.EndSection();
        }
        #endregion
    }

    /// <summary>
    /// Prints an onshore pipeline input sheet built from its template in portrait, splitting rows
    /// into pages from the spreadsheet's own page breaks, which are worked out on the first page
    /// once a Graphics is at hand.
    /// </summary>
    public class PipelineOnshoreReportSection : InputSheetReportSection
    {
        public PipelineOnshoreReportSection(PipelineOnshore pipeline) : base(pipeline, false)
        {
            _workbook = new FpSpread();
            // The sheet is built once, in the constructor, so each BeginSection prints the same
            // sheet.
            SheetView report = ReportTools.CreateWorksheetFromTemplate(pipeline, true, false);
            _workbook.Sheets.Add(report);
        }

        /// <summary>
        /// Sets the zoom and splits the rows into pages from the spreadsheet's computed row breaks
        /// for this Graphics; it runs once, from the first PrintPage.
        /// </summary>
        private void SetPagination(Graphics gfx)
        {
            float reportWidth = 0;
            foreach (Column col in _workbook.ActiveSheet.Columns)
            {
                reportWidth += col.Width;
            }

            if (gfx.ClipBounds.Width < reportWidth)
            {
                // Shrinks the sheet to fit the width but never below half size. Example: 600 units
                // of clip and 1000 of columns give 0.6, while 1500 units of columns would give
                // 0.4, raised to 0.5.
                _zoomFactor = Math.Max(gfx.ClipBounds.Width / reportWidth, 0.5f);
                _workbook.ActiveSheet.PrintInfo.ZoomFactor = _zoomFactor;
            }

            // The breaks are asked for after the zoom is set on PrintInfo, so they match the
            // scaled sheet.
            int[] pagesBreaks = _workbook.GetOwnerPrintRowPageBreaks(gfx, Rectangle.Ceiling(gfx.ClipBounds), 0, true);

            //set the last row of each page
            int[] pageEnds = new int[pagesBreaks.Length + 1];
            Array.Copy(pagesBreaks, pageEnds, pagesBreaks.Length);
            // The row count is appended as the end of the final page, so the rows after the last
            // break are still printed.
            pageEnds[pageEnds.Length - 1] = _workbook.ActiveSheet.Rows.Count;

            //set the pages' bounds information in _pagesBounds
            int pageStart = 0;
            int pageTop = 0;
            int pageRight = _workbook.ActiveSheet.ColumnCount;
            _pagesBounds = new List<Rectangle>();
            foreach (var pageEnd in pageEnds)
            {
                // Each page runs from the previous end to this one. Example: breaks at 40 and 80
                // in 100 rows give rows 0 to 40, 40 to 80 and 80 to 100. pageTop holds 0 and is
                // used as the left column.
                _pagesBounds.Add(Rectangle.FromLTRB(pageTop, pageStart, pageRight, pageEnd));
                pageStart = pageEnd;
            }
        }

        public override void BeginSection()
        {
            _currentPage = 0;
            PrintMargin printMargin = new PrintMargin(0, 0, 0, 0, 0, 0);
            PrintInfo pi = new PrintInfo();
            pi.Header = "";
            pi.Footer = "";
            pi.JobName = "";
            pi.Margin = printMargin;
            pi.Orientation = PrintOrientation.Auto;
            pi.PageOrder = PrintPageOrder.Auto;
            pi.ShowBorder = false;
            pi.ShowColumnHeader = PrintHeader.Hide;
            pi.ShowColor = false;
            pi.ShowGrid = false;
            pi.ShowRowHeader = PrintHeader.Hide;
            pi.ShowShadows = false;
            pi.UseMax = false;
            pi.PrintType = PrintType.CellRange;
            pi.ColStart = 0;
            pi.ColEnd = _workbook.ActiveSheet.ColumnCount;
            pi.RowStart = 0;
            pi.RowEnd = _workbook.ActiveSheet.RowCount;
            pi.PageStart = 1;
            pi.PageEnd = 1;
            pi.UseSmartPrint = false;
            pi.BestFitCols = false;
            pi.BestFitRows = false;
            pi.Preview = true;
            pi.Printer = "";
            pi.FirstPageNumber = 1;
            pi.ShowPrintDialog = false;
            pi.AbortMessage = null;
            pi.ZoomFactor = _zoomFactor;
            _workbook.ActiveSheet.PrintInfo = pi;
        }

        public override void QueryPageSettings(PageSettings settings)
        {
            base.QueryPageSettings(settings);
            settings.Landscape = false;
        }

        public override bool PrintPage(Graphics gfx)
        {
            // Pagination waits for the first page because it needs the printer Graphics; after
            // that the stored bounds are reused.
            if (_pagesBounds == null)
            {
                SetPagination(gfx);
            }

            Rectangle pageBounds = _pagesBounds[_currentPage];
            PrintInfo pi = _workbook.ActiveSheet.PrintInfo;
            pi.ColStart = pageBounds.Left;
            pi.ColEnd = pageBounds.Right;
            pi.RowStart = pageBounds.Top;
            pi.RowEnd = pageBounds.Bottom;
            // Draws one page of the range set in PrintInfo, the zoom included, into the clip
            // bounds.
            _workbook.OwnerPrintDraw(gfx, Rectangle.Ceiling(gfx.ClipBounds), 0, 1);

            // The page index moves on before the test, so true is returned right after the last
            // page is drawn.
            return (++_currentPage >= _pagesBounds.Count);
        }

        private FpSpread _workbook;
        private List<Rectangle> _pagesBounds;
        private int _currentPage;
        /// <summary>
        /// Starts at full size and is lowered only by SetPagination when the sheet is wider than
        /// the page.
        /// </summary>
        private float _zoomFactor = 1.0f;
    }

    /// <summary>
    /// This report prints the project costs into a landscape spreadsheet
    /// </summary>
    public class ProjectCostsReportSection : ReportDocumentSection
    {
        public ProjectCostsReportSection(Domain.Component.ProjectCosts.ProjectCosts projectCosts, bool monochrome)
        {
            _projectCosts = projectCosts;
            _monochrome = monochrome;
        }

        /// <summary>
        /// Sets up the workbook for printing
        /// </summary>
        public override void BeginSection()
        {
            // The workbook is built anew from the template on every BeginSection and disposed in
            // EndSection.
            CreateReportInWorkbook(out _workBook, _projectCosts, _monochrome);
        }

        /// <summary>
        /// Sets landscape page setting for printing
        /// </summary>
        public override void QueryPageSettings(PageSettings settings)
        {
            // Only the orientation is set here; the base QueryPageSettings is not called.
            settings.Landscape = true;
        }

        /// <summary>
        /// Prints a page
        /// </summary>
        public override bool PrintPage(Graphics gfx)
        {
            var printArea = new Rectangle((int)gfx.ClipBounds.Left, (int)gfx.ClipBounds.Top, (int)gfx.ClipBounds.Width, (int)gfx.ClipBounds.Height);
            _workBook.ActiveSheet.PrintInfo.ZoomFactor = 1f;
            SpreadHelper.PrintOnSinglePage(gfx, _workBook, 0, printArea);

            // The whole report is printed as one page, so the section always ends after the first
            // call.
            return true;
        }

        public override void EndSection()
        {
            // Disposing the workbook means PrintPage needs another BeginSection before it can run
            // again.
            _workBook.Dispose();
        }

        /// <summary>
        /// Returns the printable worksheet
        /// </summary>
        public static FarPoint.Win.Spread.SheetView CreateWorksheet(Domain.Component.ProjectCosts.ProjectCosts projectCosts, bool monochrome)
        {
            FarPoint.Win.Spread.FpSpread workBook;
            // Uses the same template build as the print path, so the returned sheet matches the
            // printed report.
            CreateReportInWorkbook(out workBook, projectCosts, monochrome);
            return workBook.ActiveSheet;
        }

        #region Private

        private readonly Domain.Component.ProjectCosts.ProjectCosts _projectCosts;
        private FarPoint.Win.Spread.FpSpread _workBook;
        private readonly bool _monochrome;

        /// <summary>
        /// Fills the out parameter with a workbook generated from the project costs template, in
        /// colour or monochrome as asked.
        /// </summary>
        private static void CreateReportInWorkbook(out FarPoint.Win.Spread.FpSpread Workbook, Domain.Component.ProjectCosts.ProjectCosts projectCosts, bool monochrome)
        {
            Workbook = ReportTools.GenerateSpreadsheetFromTemplate(projectCosts, monochrome);
        }

        #endregion
    }
}
