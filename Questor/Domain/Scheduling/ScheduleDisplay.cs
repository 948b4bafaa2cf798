/*
 * Shows a schedule's components and project cost groups side by side: a FarPoint table on the left
 * and a ChartFX Gantt chart on the right, kept in step row for row. The constructor wraps each
 * group and activity in a bar object (SetupBars). DisplayTable ties each bar to a sheet row, and
 * DrawBars writes chart values at each bar's point index; lookup helpers map chart points and
 * table rows back to bars. A drag on the chart or an edit in the table moves a bar in months.
 * RefreshTableValues or SheetValueChanged then writes the move into the schedule's day-valued
 * QValues, MaintainActivityLink follows activity and component links, and ShowCalculatedSchedule
 * may lay the whole schedule out again with the current locks. Shared state is _selectedBar and
 * _currentEvent for a drag, _noRefresh to batch repaints, and _maxNumberOfBars, from which point
 * indexes count down from the top of the chart.
 */
namespace RalnoTo.Questor.Domain.Scheduling
{
    using Core;
    using Core.Application;
    using Core.Reporting;
    using CoreUI;
    using DataAccess;
    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;
    using Presentation.QValueControls;
    using SoftwareFX.ChartFX;
    using SoftwareFX.ChartFX.Annotation;
    using SoftwareFX.ChartFX.Base;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Resources;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Threading;

    public class ScheduleDisplay : frmProjectNotesDialog
    {
        #region Fields

        /// <summary>
        /// Four spaces put before names in the Activity column; group header rows carry the expand
        /// or collapse image as their cell background, and the indent keeps the name clear of it.
        /// </summary>
        private const string _indent = "    ";
        /// <summary>
        /// The four zoom choices put into cmbScale. SetDurationScale switches on cmbScale.Text
        /// against these same constants to choose how many times the time axis is stretched, so the
        /// combo must hold exactly these strings.
        /// </summary>
        private const string DurationView300 = "300%";
        private const string DurationView200 = "200%";
        private const string DurationView150 = "150%";
        private const string DurationView100 = "100%";
        /// <summary>
        /// Positions of tbnCalender and tbnProject in tbrMain.Buttons, in the order they are added
        /// in InitializeComponent, separators included; reordering the toolbar without changing
        /// these would toggle the wrong buttons.
        /// </summary>
        private const int CALENDAR_BUTTON_INDEX = 12;
        private const int PROJECT_BUTTON_INDEX = 11;
        /// <summary>
        /// Column indexes of the Activity and Start columns, taken from TableColumns, whose order
        /// matches the five columns set up in InitialiseDisplay.
        /// </summary>
        private const int ACTIVITY_COLUMN = (int)TableColumns.Activity;
        private const int START_COLUMN = (int)TableColumns.Start;
        private const int MONTHS_IN_YEAR = 12;
        /// <summary>
        /// Header row height and per-row height in pixels. ROW_HEIGHT is also the chart's AxisX
        /// PixPerUnit, so each Gantt bar lines up with one table row, and ScrollCheck sizes both
        /// controls from these two values.
        /// </summary>
        private const int HEADER_HEIGHT = 40;
        private const int ROW_HEIGHT = 20;
        /// <summary>
        /// Months of empty space left after the latest bar. ChangeEndDate adds it to the schedule
        /// duration, and the drag, edit and start-month handlers extend the axis once a bar's end
        /// comes within this many months of it.
        /// </summary>
        private const int MONTH_GAP_BEFORE_END_OF_GRAPH = 6;
        /// <summary>
        /// ChangeEndDate returns without changing anything for an end date that converts to more
        /// months than this.
        /// </summary>
        private const double MAX_NUMBER_OF_MONTHS = 100000d;
        /// <summary>
        /// Cell types used as markers as well as styles. _min (expanded) and _max (collapsed) mark
        /// group header rows, which GetComponentByRow recognises by comparing the cell's type by
        /// reference. _nType marks a locked Start or Duration cell and _componentLock a locked
        /// distribution cell, both tested by IsCellLocked. The same instances must be reused, as a
        /// new cell type of the same kind would not match.
        /// </summary>
        private FarPoint.Win.Spread.CellType.TextCellType _min = new TextCellType();
        private FarPoint.Win.Spread.CellType.TextCellType _max = new TextCellType();
        private FarPoint.Win.Spread.CellType.NumberCellType _nType = new NumberCellType();
        private FarPoint.Win.Spread.CellType.TextCellType _componentLock = new TextCellType();
        private Schedule _schedule;
        /// <summary>
        /// Number of chart points in the single Gantt series. Point indexes count down from the
        /// top: the n-th displayed line takes maxbars - (n + 1), so the first line is point maxbars
        /// - 1. SetNumberOfViewableRows recomputes it from the component and cost group counts
        /// before the bars are built.
        /// </summary>
        private int _maxNumberOfBars = 60;
        /// <summary>
        /// Number of bars the chart's vertical view shows, set by SetViewableArea and ReSizeGraph
        /// from the table height.
        /// </summary>
        private int _numberBarsInView = 30;
        /// <summary>
        /// The schedule's components and project cost groups, read once in the constructor. The bar
        /// arrays built by SetupBars wrap them, with a blank spacer bar before each group and, for
        /// components, one more after the last.
        /// </summary>
        private Component[] _components;
        private ComponentBar[] _compBar;
        private ProjectCostsSchedule[] _projectCosts;
        private ProjectCostBar[] _projectCostsBars;
        // Point and bar colours
        private SoftwareFX.ChartFX.PointAttributes _selectedPoint;
        private SoftwareFX.ChartFX.PointAttributes _componentNormal;
        private SoftwareFX.ChartFX.PointAttributes _activityNormal;
        private SoftwareFX.ChartFX.PointAttributes _mainSelected;
        /// <summary>
        /// Components reached while a change is pushed through links, added by AddChangedComponent
        /// without duplicate IDs. MaintainActivityLink clears it before each propagation and then
        /// redraws the project management bar and table of each entry; the mouse-up handler resets
        /// their highlight colours.
        /// </summary>
        private ArrayList _componentsChanged = new ArrayList();
        /// <summary>
        /// Chart constant line for the first oil or gas date (ConstantLines[0]). Its value is in
        /// chart months, so it includes the calendar start offset.
        /// </summary>
        private ConstantLine firstOil;
        // First Month
        private ConstantLine firstMonth;
        /// <summary>
        /// Set at mouse down to the mouse position minus the bar's start, in chart months. A move
        /// keeps this distance, so the bar follows the point where it was grabbed. Example:
        /// grabbing at 14.6 a bar that starts at 12 gives 2.6.
        /// </summary>
        private double _offset;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Drag mode chosen in cfxSchedule_MouseDown, acted on in cfxSchedule_MouseMove, and set
        /// back to none on mouse up or after the first oil lock menu is used.
        /// </summary>
        private barEvent _currentEvent = barEvent.none;
        /// <summary>
        /// Bar under the cursor at mouse down. While it is non-null, every mouse move is handled as
        /// a drag of this bar; mouse up clears it.
        /// </summary>
        private object _selectedBar;
        /// <summary>
        /// Which side started a vertical scroll. cfxSchedule_PostPaint moves the table's top row
        /// only when the chart side started it, which keeps the two scroll handlers from feeding
        /// each other.
        /// </summary>
        private topChange _controlItemTop = topChange.none;
        /// <summary>
        /// While true, DrawBars, DrawSections and the expand handlers skip their refresh calls, so
        /// a batch of changes is painted once by the caller, which must set it back to false.
        /// </summary>
        private bool _noRefresh;
        /// <summary>
        /// Regular text marks an unlocked value and bold a locked one; the LockAndSave helpers
        /// switch a cell between the two.
        /// </summary>
        private Font _unlockedFont = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
        private Font _lockedFont = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold);
        /// <summary>
        /// The main project component; the end of its project management activity gives the first
        /// oil line. DisplayFirstOil replaces it with any object carrying the same ID that it is
        /// given.
        /// </summary>
        private Component _mainComponent;
        /// <summary>
        /// Last seen main phase start (MinStart) and end (MaxEnd), in days. The edit, drag and lock
        /// handlers compare fresh values with these and re-anchor the cost bars through
        /// RedrawStartOfCosts when they differ.
        /// </summary>
        private double _developmentPeriodStart;
        private double _developmentPeriodEnd;
        private SaveFileDialog saveFileDialog1;
        private ToolBar tbrMain;
        private ComboBox cmbScale;
        private Label lblScale;
        private HScrollBar scrollHor;
        private VScrollBar scrollVert;
        private Chart cfxSchedule;
        private FpSpread fpSchedule;
        private Label lblHide;
        private ContextMenu ctxLock;
        private MenuItem ctxLockUnlock;
        private ToolBarButton tbnExpand;
        private ToolBarButton tbnContract;
        private ToolBarButton tbnSep1;
        private ToolBarButton tbnSep2;
        private ToolBarButton tbnGraph;
        private ToolBarButton tbnSep3;
        private ToolBarButton tbnProject;
        private ToolBarButton tbnCalender;
        private Label lblCalendar;
        private ToolBarButton tbnPrint;
        private ToolBarButton tbnPrintPreview;
        private ToolBarButton tbnSep4;
        private MenuItem ctxLockAll;
        private MenuItem ctxUnlockAll;
        private QValueComboBox qvalcboMonth;
        private QValueTextBox qvaltxtYear;
        private ToolBarButton tbnScaleGraph;
        private Button cmdVerticalFrameBar;
        private Button cmdHorFrameBarBottom;
        private Button cmdHorFrameBarTop;
        private Panel hideGraphControl;
        private PictureBox picChartFooter;
        private PictureBox picScrollCorner;
        private Label hideFirstValue;
        private MenuItem ctxEditDist;
        private Label lblhideGraph;
        private MenuItem menuItem2;
        private MenuItem ctxCopyImage;
        private SheetView fpSchedule_Sheet;
        private ToolBarButton tbnExportToExcel;
        private ImageList imgCS;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Builds the whole display from the schedule. The static Create methods and the copy-image
        /// handler also use it, to get a fully laid-out chart or sheet without showing the dialog.
        /// </summary>
        internal ScheduleDisplay(Schedule sched)
            :
            base()
        {
            // Components and project cost groups are read once here; every bar and table row built
            // afterwards refers to these arrays.
            _components = sched.AllComponents();
            _projectCosts = sched.AllProjectCosts();
            // May be null; DisplayFirstOil then hides the first oil line.
            _mainComponent = (Component)(sched.MainProjectComponent()); // Find the first oil!
            _schedule = sched;
            // The controls must exist before InitialiseDisplay configures them and the bar setup
            // sizes the sheet.
            InitializeComponent();
            InitialiseDisplay(); // Don't change order
            SetupBars(); // Don't change order
            // SetupBars has sized the sheet and given every group bar its point index.
            // DisplayTable now attaches each bar to its sheet row, and DrawBars writes the chart
            // values at those points; each step reads what the step before created.
            DisplayTable();
            DrawBars();
            // Rescales the time axis to the latest end date.
            this.VaildateComponentData();
            // Project cost bars are placed from the start of the main phase.
            this.RedrawStartOfCosts(this.MinStart(Domain.Component.PhaseTypes.Main));
            HelpTopic = ".\\QUESTOR_Offshore\\Modelling_an_Offshore_Field\\Scheduling\\29_2_Capex_Scheduling_Window.htm";
        }

        #endregion Constructors

        #region Methods

        // Protected Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard disposal: the designer container owns the image list and is disposed with
            // the form.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Nothing is saved on OK: drags, edits and lock changes have already been written into the
        /// schedule's values as they happened.
        /// </summary>
        protected override void OnOK(System.ComponentModel.CancelEventArgs e)
        {
        }

        // Public Methods

        public static Chart CreateGanttReportChart(Schedule schedule)
        {
            // A dialog instance is built but never shown. It lays out the chart with every group
            // expanded and with labels and annotations added, and only its chart is returned.
            ScheduleDisplay schDisplay = new ScheduleDisplay(schedule);
            schDisplay.ExpandActivities(true);
            schDisplay.SetViewableArea();
            schDisplay.LabelSchedulingChart(true);
            return schDisplay.cfxSchedule;
        }

        public static FpSpread CreateGanttWorkbook(Schedule schedule)
        {
            // A hidden dialog fills its sheet from the schedule, with every activity row shown.
            ScheduleDisplay schDisplay = new ScheduleDisplay(schedule);
            schDisplay.ExpandActivities(true);

            FpSpread workbook = new FpSpread();
            workbook.Sheets.Clear(); // get rid of default sheets
            // The dialog's sheet object is moved into the new workbook, so the returned sheet
            // holds the table as DisplayTable and ExpandActivities left it.
            workbook.Sheets.Add(schDisplay.fpSchedule_Sheet);

            SheetView sheet = workbook.Sheets[0];
            sheet.ColumnHeaderVisible = false;
            sheet.RowHeaderVisible = false;
            // Grid lines are turned off, and printing is set to fit one page wide and up to ten
            // pages tall.
            sheet.VerticalGridLine = new GridLine(FarPoint.Win.Spread.GridLineType.None);
            sheet.HorizontalGridLine = new GridLine(FarPoint.Win.Spread.GridLineType.None);
            sheet.PrintInfo.ShowColumnHeader = FarPoint.Win.Spread.PrintHeader.Show;
            sheet.PrintInfo.ShowRowHeader = FarPoint.Win.Spread.PrintHeader.Show;
            sheet.PrintInfo.ShowGrid = false;
            sheet.PrintInfo.SmartPrintPagesWide = 1;
            sheet.PrintInfo.SmartPrintPagesTall = 10;
            sheet.PrintInfo.UseSmartPrint = true;
            sheet.SetActiveCell(0, 0);

            return workbook;
        }

        public static SheetView CreateGanttWorksheet(Schedule schedule)
        {
            // Gives just the single sheet of a freshly built workbook.
            return CreateGanttWorkbook(schedule).Sheets[0];
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleDisplay));
            SoftwareFX.ChartFX.TitleDockable titleDockable = new SoftwareFX.ChartFX.TitleDockable();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.tbrMain = new System.Windows.Forms.ToolBar();
            this.tbnSep1 = new System.Windows.Forms.ToolBarButton();
            this.tbnPrint = new System.Windows.Forms.ToolBarButton();
            this.tbnPrintPreview = new System.Windows.Forms.ToolBarButton();
            this.tbnExportToExcel = new System.Windows.Forms.ToolBarButton();
            this.tbnSep2 = new System.Windows.Forms.ToolBarButton();
            this.tbnExpand = new System.Windows.Forms.ToolBarButton();
            this.tbnContract = new System.Windows.Forms.ToolBarButton();
            this.tbnScaleGraph = new System.Windows.Forms.ToolBarButton();
            this.tbnSep3 = new System.Windows.Forms.ToolBarButton();
            this.tbnGraph = new System.Windows.Forms.ToolBarButton();
            this.tbnSep4 = new System.Windows.Forms.ToolBarButton();
            this.tbnProject = new System.Windows.Forms.ToolBarButton();
            this.tbnCalender = new System.Windows.Forms.ToolBarButton();
            this.imgCS = new System.Windows.Forms.ImageList(this.components);
            this.cmbScale = new System.Windows.Forms.ComboBox();
            this.lblScale = new System.Windows.Forms.Label();
            this.cmdVerticalFrameBar = new System.Windows.Forms.Button();
            this.scrollHor = new System.Windows.Forms.HScrollBar();
            this.scrollVert = new System.Windows.Forms.VScrollBar();
            this.cfxSchedule = new SoftwareFX.ChartFX.Chart();
            this.fpSchedule = new FarPoint.Win.Spread.FpSpread();
            this.fpSchedule_Sheet = new FarPoint.Win.Spread.SheetView();
            this.hideGraphControl = new System.Windows.Forms.Panel();
            this.picChartFooter = new System.Windows.Forms.PictureBox();
            this.picScrollCorner = new System.Windows.Forms.PictureBox();
            this.cmdHorFrameBarBottom = new System.Windows.Forms.Button();
            this.cmdHorFrameBarTop = new System.Windows.Forms.Button();
            this.lblHide = new System.Windows.Forms.Label();
            this.ctxLock = new System.Windows.Forms.ContextMenu();
            this.ctxLockUnlock = new System.Windows.Forms.MenuItem();
            this.ctxLockAll = new System.Windows.Forms.MenuItem();
            this.ctxUnlockAll = new System.Windows.Forms.MenuItem();
            this.ctxEditDist = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.ctxCopyImage = new System.Windows.Forms.MenuItem();
            this.lblCalendar = new System.Windows.Forms.Label();
            this.qvalcboMonth = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtYear = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.hideFirstValue = new System.Windows.Forms.Label();
            this.lblhideGraph = new System.Windows.Forms.Label();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSchedule_Sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picChartFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picScrollCorner)).BeginInit();
            this.SuspendLayout();
            //
            // pnlButtons
            //
            this.pnlButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.None;
            this.pnlButtons.Location = new System.Drawing.Point(0, 548);
            this.pnlButtons.Size = new System.Drawing.Size(772, 38);
            //
            // cmdOK
            //
            this.cmdOK.Location = new System.Drawing.Point(610, 8);
            //
            // cmdCancel
            //
            this.cmdCancel.Location = new System.Drawing.Point(689, 8);
            //
            // tbrMain
            //
            this.tbrMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbnSep1,
            this.tbnPrint,
            this.tbnPrintPreview,
            this.tbnExportToExcel,
            this.tbnSep2,
            this.tbnExpand,
            this.tbnContract,
            this.tbnScaleGraph,
            this.tbnSep3,
            this.tbnGraph,
            this.tbnSep4,
            this.tbnProject,
            this.tbnCalender});
            this.tbrMain.ButtonSize = new System.Drawing.Size(16, 16);
            this.tbrMain.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.tbrMain.DropDownArrows = true;
            this.tbrMain.ImageList = this.imgCS;
            this.tbrMain.Location = new System.Drawing.Point(0, 0);
            this.tbrMain.Name = "tbrMain";
            this.tbrMain.ShowToolTips = true;
            this.tbrMain.Size = new System.Drawing.Size(784, 28);
            this.tbrMain.TabIndex = 2;
            this.tbrMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbrMain_ButtonClick);
            //
            // tbnSep1
            //
            this.tbnSep1.Name = "tbnSep1";
            this.tbnSep1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            //
            // tbnPrint
            //
            this.tbnPrint.ImageIndex = 8;
            this.tbnPrint.Name = "tbnPrint";
            this.tbnPrint.Tag = "Print";
            this.tbnPrint.ToolTipText = "Print the schedule";
            //
            // tbnPrintPreview
            //
            this.tbnPrintPreview.ImageIndex = 9;
            this.tbnPrintPreview.Name = "tbnPrintPreview";
            this.tbnPrintPreview.Tag = "PrintPreview";
            this.tbnPrintPreview.ToolTipText = "Display a print preview of the schedule";
            //
            // tbnExportToExcel
            //
            this.tbnExportToExcel.ImageIndex = 11;
            this.tbnExportToExcel.Name = "tbnExportToExcel";
            this.tbnExportToExcel.Tag = "ExportToExcel";
            this.tbnExportToExcel.ToolTipText = "Export to Excel workbook";
            //
            // tbnSep2
            //
            this.tbnSep2.Name = "tbnSep2";
            this.tbnSep2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            //
            // tbnExpand
            //
            this.tbnExpand.ImageIndex = 3;
            this.tbnExpand.Name = "tbnExpand";
            this.tbnExpand.Tag = "expand";
            this.tbnExpand.ToolTipText = "Expand all activities";
            //
            // tbnContract
            //
            this.tbnContract.ImageIndex = 4;
            this.tbnContract.Name = "tbnContract";
            this.tbnContract.Tag = "contract";
            this.tbnContract.ToolTipText = "Collapse all activities";
            //
            // tbnScaleGraph
            //
            this.tbnScaleGraph.ImageIndex = 10;
            this.tbnScaleGraph.Name = "tbnScaleGraph";
            this.tbnScaleGraph.Tag = "scaleGraph";
            this.tbnScaleGraph.ToolTipText = "Scales time axis on the gantt chart to finish at the end of the nearest year";
            //
            // tbnSep3
            //
            this.tbnSep3.Name = "tbnSep3";
            this.tbnSep3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            //
            // tbnGraph
            //
            this.tbnGraph.ImageIndex = 5;
            this.tbnGraph.Name = "tbnGraph";
            this.tbnGraph.Tag = "graph";
            this.tbnGraph.ToolTipText = "CAPEX breakdown graph";
            //
            // tbnSep4
            //
            this.tbnSep4.Name = "tbnSep4";
            this.tbnSep4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            //
            // tbnProject
            //
            this.tbnProject.ImageIndex = 7;
            this.tbnProject.Name = "tbnProject";
            this.tbnProject.Pushed = true;
            this.tbnProject.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tbnProject.Tag = "timeScaleProject";
            this.tbnProject.ToolTipText = "Displays the duration of the schedule in project months";
            //
            // tbnCalender
            //
            this.tbnCalender.ImageIndex = 6;
            this.tbnCalender.Name = "tbnCalender";
            this.tbnCalender.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tbnCalender.Tag = "timeScaleCalendar";
            this.tbnCalender.ToolTipText = "Displays the duration of the schedule in user defined years";
            //
            // imgCS
            //
            this.imgCS.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgCS.ImageStream")));
            this.imgCS.TransparentColor = System.Drawing.Color.Magenta;
            this.imgCS.Images.SetKeyName(0, "");
            this.imgCS.Images.SetKeyName(1, "");
            this.imgCS.Images.SetKeyName(2, "");
            this.imgCS.Images.SetKeyName(3, "");
            this.imgCS.Images.SetKeyName(4, "");
            this.imgCS.Images.SetKeyName(5, "");
            this.imgCS.Images.SetKeyName(6, "");
            this.imgCS.Images.SetKeyName(7, "");
            this.imgCS.Images.SetKeyName(8, "");
            this.imgCS.Images.SetKeyName(9, "");
            this.imgCS.Images.SetKeyName(10, "");
            this.imgCS.Images.SetKeyName(11, "");
            //
            // cmbScale
            //
            this.cmbScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScale.ItemHeight = 13;
            this.cmbScale.Location = new System.Drawing.Point(484, 4);
            this.cmbScale.MaxDropDownItems = 4;
            this.cmbScale.Name = "cmbScale";
            this.cmbScale.Size = new System.Drawing.Size(88, 21);
            this.cmbScale.TabIndex = 4;
            this.cmbScale.SelectedIndexChanged += new System.EventHandler(this.cmbScale_SelectedIndexChanged);
            //
            // lblScale
            //
            this.lblScale.Location = new System.Drawing.Point(444, 8);
            this.lblScale.Name = "lblScale";
            this.lblScale.Size = new System.Drawing.Size(36, 16);
            this.lblScale.TabIndex = 5;
            this.lblScale.Text = "Zoom";
            //
            // cmdVerticalFrameBar
            //
            this.cmdVerticalFrameBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdVerticalFrameBar.Enabled = false;
            this.cmdVerticalFrameBar.Location = new System.Drawing.Point(345, 29);
            this.cmdVerticalFrameBar.Name = "cmdVerticalFrameBar";
            this.cmdVerticalFrameBar.Size = new System.Drawing.Size(6, 518);
            this.cmdVerticalFrameBar.TabIndex = 15;
            //
            // scrollHor
            //
            this.scrollHor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scrollHor.Location = new System.Drawing.Point(352, 528);
            this.scrollHor.Name = "scrollHor";
            this.scrollHor.Size = new System.Drawing.Size(414, 15);
            this.scrollHor.TabIndex = 14;
            this.scrollHor.ValueChanged += new System.EventHandler(this.scrollHor_ValueChanged);
            //
            // scrollVert
            //
            this.scrollVert.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scrollVert.Location = new System.Drawing.Point(766, 72);
            this.scrollVert.Name = "scrollVert";
            this.scrollVert.Size = new System.Drawing.Size(16, 458);
            this.scrollVert.TabIndex = 13;
            this.scrollVert.ValueChanged += new System.EventHandler(this.scrollVert_ValueChanged);
            //
            // cfxSchedule
            //
            this.cfxSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cfxSchedule.AxisY.LabelsFormat.Decimals = 0;
            this.cfxSchedule.BackColor = System.Drawing.SystemColors.Control;
            this.cfxSchedule.Border = false;
            this.cfxSchedule.BorderColor = System.Drawing.SystemColors.Control;
            this.cfxSchedule.BorderEffect = SoftwareFX.ChartFX.BorderEffect.Shadow;
            this.cfxSchedule.BorderObject = new SoftwareFX.ChartFX.DefaultBorder(SoftwareFX.ChartFX.BorderType.Thin, System.Drawing.SystemColors.Control);
            this.cfxSchedule.ContextMenus = false;
            this.cfxSchedule.DataStyle = SoftwareFX.ChartFX.DataStyle.Stock;
            this.cfxSchedule.DesignTimeData = "C:\\Program Files\\ChartFX for .NET 6.2\\Wizard\\GanttNorm.txt";
            this.cfxSchedule.Gallery = SoftwareFX.ChartFX.Gallery.Gantt;
            this.cfxSchedule.Location = new System.Drawing.Point(300, 40);
            this.cfxSchedule.MultipleColors = true;
            this.cfxSchedule.Name = "cfxSchedule";
            this.cfxSchedule.NSeries = 1;
            this.cfxSchedule.NValues = 9;
            this.cfxSchedule.Scrollable = true;
            this.cfxSchedule.Size = new System.Drawing.Size(496, 524);
            this.cfxSchedule.TabIndex = 12;
            this.cfxSchedule.Titles.AddRange(new SoftwareFX.ChartFX.TitleDockable[] {
            titleDockable});
            this.cfxSchedule.PostPaint += new SoftwareFX.ChartFX.WHEventHandler(this.cfxSchedule_PostPaint);
            this.cfxSchedule.MouseUp += new SoftwareFX.ChartFX.MouseEventHandlerX(this.cfxSchedule_MouseUp);
            this.cfxSchedule.MouseMove += new SoftwareFX.ChartFX.MouseEventHandlerX(this.cfxSchedule_MouseMove);
            this.cfxSchedule.MouseDown += new SoftwareFX.ChartFX.MouseEventHandlerX(this.cfxSchedule_MouseDown);
            this.cfxSchedule.UserScroll += new SoftwareFX.ChartFX.AxisEventHandler(this.cfxSchedule_UserScroll);
            //
            // fpSchedule
            //
            this.fpSchedule.AccessibleDescription = "";
            this.fpSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.fpSchedule.AutoClipboard = false;
            this.fpSchedule.BackColor = System.Drawing.SystemColors.Window;
            this.fpSchedule.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpSchedule.EditModeReplace = true;
            this.fpSchedule.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSchedule.Location = new System.Drawing.Point(0, 32);
            this.fpSchedule.Name = "fpSchedule";
            this.fpSchedule.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSchedule_Sheet});
            this.fpSchedule.Size = new System.Drawing.Size(348, 499);
            this.fpSchedule.TabIndex = 3;
            this.fpSchedule.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSchedule.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSchedule_CellClick);
            this.fpSchedule.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSchedule_Change);
            this.fpSchedule.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSchedule_CellDoubleClick);
            this.fpSchedule.TopChange += new FarPoint.Win.Spread.TopChangeEventHandler(this.fpSchedule_TopChange);
            //
            // fpSchedule_Sheet
            //
            this.fpSchedule_Sheet.Reset();
            this.fpSchedule_Sheet.SheetName = "Sheet1";
            //
            // hideGraphControl
            //
            this.hideGraphControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hideGraphControl.Location = new System.Drawing.Point(0, 536);
            this.hideGraphControl.Name = "hideGraphControl";
            this.hideGraphControl.Size = new System.Drawing.Size(772, 52);
            this.hideGraphControl.TabIndex = 17;
            //
            // picChartFooter
            //
            this.picChartFooter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picChartFooter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picChartFooter.Location = new System.Drawing.Point(0, 528);
            this.picChartFooter.Name = "picChartFooter";
            this.picChartFooter.Size = new System.Drawing.Size(348, 15);
            this.picChartFooter.TabIndex = 1;
            this.picChartFooter.TabStop = false;
            //
            // picScrollCorner
            //
            this.picScrollCorner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picScrollCorner.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picScrollCorner.Location = new System.Drawing.Point(765, 527);
            this.picScrollCorner.Name = "picScrollCorner";
            this.picScrollCorner.Size = new System.Drawing.Size(18, 17);
            this.picScrollCorner.TabIndex = 0;
            this.picScrollCorner.TabStop = false;
            //
            // cmdHorFrameBarBottom
            //
            this.cmdHorFrameBarBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdHorFrameBarBottom.Enabled = false;
            this.cmdHorFrameBarBottom.Location = new System.Drawing.Point(0, 544);
            this.cmdHorFrameBarBottom.Name = "cmdHorFrameBarBottom";
            this.cmdHorFrameBarBottom.Size = new System.Drawing.Size(785, 4);
            this.cmdHorFrameBarBottom.TabIndex = 18;
            //
            // cmdHorFrameBarTop
            //
            this.cmdHorFrameBarTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdHorFrameBarTop.Enabled = false;
            this.cmdHorFrameBarTop.Location = new System.Drawing.Point(0, 28);
            this.cmdHorFrameBarTop.Name = "cmdHorFrameBarTop";
            this.cmdHorFrameBarTop.Size = new System.Drawing.Size(785, 4);
            this.cmdHorFrameBarTop.TabIndex = 19;
            //
            // lblHide
            //
            this.lblHide.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHide.Location = new System.Drawing.Point(335, 64);
            this.lblHide.Name = "lblHide";
            this.lblHide.Size = new System.Drawing.Size(441, 8);
            this.lblHide.TabIndex = 21;
            this.lblHide.Visible = false;
            //
            // ctxLock
            //
            this.ctxLock.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.ctxLockUnlock,
            this.ctxLockAll,
            this.ctxUnlockAll,
            this.ctxEditDist,
            this.menuItem2,
            this.ctxCopyImage});
            //
            // ctxLockUnlock
            //
            this.ctxLockUnlock.Index = 0;
            this.ctxLockUnlock.Text = "Locked";
            this.ctxLockUnlock.Click += new System.EventHandler(this.ctxLockUnlock_Click);
            //
            // ctxLockAll
            //
            this.ctxLockAll.Index = 1;
            this.ctxLockAll.Text = "Lock all";
            this.ctxLockAll.Click += new System.EventHandler(this.ctxLockAll_Click);
            //
            // ctxUnlockAll
            //
            this.ctxUnlockAll.Index = 2;
            this.ctxUnlockAll.Text = "Unlock all";
            this.ctxUnlockAll.Click += new System.EventHandler(this.ctxUnlockAll_Click);
            //
            // ctxEditDist
            //
            this.ctxEditDist.Index = 3;
            this.ctxEditDist.Text = "Edit distribution...";
            this.ctxEditDist.Click += new System.EventHandler(this.ctxEditDist_Click);
            //
            // menuItem2
            //
            this.menuItem2.Index = 4;
            this.menuItem2.Text = "-";
            //
            // ctxCopyImage
            //
            this.ctxCopyImage.Index = 5;
            this.ctxCopyImage.Text = "Copy Gantt chart as image";
            this.ctxCopyImage.Click += new System.EventHandler(this.ctxCopyImage_Click);
            //
            // lblCalendar
            //
            this.lblCalendar.Enabled = false;
            this.lblCalendar.Location = new System.Drawing.Point(252, 8);
            this.lblCalendar.Name = "lblCalendar";
            this.lblCalendar.Size = new System.Drawing.Size(52, 16);
            this.lblCalendar.TabIndex = 24;
            this.lblCalendar.Text = "Calendar";
            //
            // qvalcboMonth
            //
            this.qvalcboMonth.Caption = "";
            this.qvalcboMonth.Location = new System.Drawing.Point(296, 4);
            this.qvalcboMonth.Margin1 = 15;
            this.qvalcboMonth.Margin2 = 70;
            this.qvalcboMonth.MaxDropDownItems = 12;
            this.qvalcboMonth.Name = "qvalcboMonth";
            this.qvalcboMonth.Size = new System.Drawing.Size(72, 24);
            this.qvalcboMonth.TabIndex = 25;
            this.qvalcboMonth.UseEnumeration = false;
            this.qvalcboMonth.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcboMonth_ValueChanged);
            this.qvalcboMonth.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcboMonth_LockChanged);
            //
            // qvaltxtYear
            //
            this.qvaltxtYear.Caption = "";
            this.qvaltxtYear.Location = new System.Drawing.Point(364, 4);
            this.qvaltxtYear.Margin1 = 15;
            this.qvaltxtYear.Margin2 = 70;
            this.qvaltxtYear.Name = "qvaltxtYear";
            this.qvaltxtYear.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
            this.qvaltxtYear.Size = new System.Drawing.Size(76, 24);
            this.qvaltxtYear.TabIndex = 26;
            this.qvaltxtYear.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvaltxtYear_ValueChanged);
            this.qvaltxtYear.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvaltxtYear_LockChanged);
            //
            // hideFirstValue
            //
            this.hideFirstValue.Location = new System.Drawing.Point(351, 40);
            this.hideFirstValue.Name = "hideFirstValue";
            this.hideFirstValue.Size = new System.Drawing.Size(4, 32);
            this.hideFirstValue.TabIndex = 27;
            //
            // lblhideGraph
            //
            this.lblhideGraph.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblhideGraph.Location = new System.Drawing.Point(300, 488);
            this.lblhideGraph.Name = "lblhideGraph";
            this.lblhideGraph.Size = new System.Drawing.Size(48, 72);
            this.lblhideGraph.TabIndex = 28;
            //
            // ScheduleDisplay
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(784, 586);
            this.ControlBox = false;
            this.Controls.Add(this.scrollHor);
            this.Controls.Add(this.cmdHorFrameBarBottom);
            this.Controls.Add(this.cmdVerticalFrameBar);
            this.Controls.Add(this.cmdHorFrameBarTop);
            this.Controls.Add(this.hideFirstValue);
            this.Controls.Add(this.lblCalendar);
            this.Controls.Add(this.qvalcboMonth);
            this.Controls.Add(this.qvaltxtYear);
            this.Controls.Add(this.picChartFooter);
            this.Controls.Add(this.fpSchedule);
            this.Controls.Add(this.lblHide);
            this.Controls.Add(this.picScrollCorner);
            this.Controls.Add(this.scrollVert);
            this.Controls.Add(this.cmbScale);
            this.Controls.Add(this.lblScale);
            this.Controls.Add(this.tbrMain);
            this.Controls.Add(this.hideGraphControl);
            this.Controls.Add(this.lblhideGraph);
            this.Controls.Add(this.cfxSchedule);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "ScheduleDisplay";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "CAPEX scheduling";
            this.Load += new System.EventHandler(this.ScheduleDisplay_Load);
            this.Closed += new System.EventHandler(this.ScheduleDisplay_Closed);
            this.Resize += new System.EventHandler(this.ScheduleDisplay_Resize);
            this.Controls.SetChildIndex(this.cfxSchedule, 0);
            this.Controls.SetChildIndex(this.lblhideGraph, 0);
            this.Controls.SetChildIndex(this.hideGraphControl, 0);
            this.Controls.SetChildIndex(this.tbrMain, 0);
            this.Controls.SetChildIndex(this.lblScale, 0);
            this.Controls.SetChildIndex(this.cmbScale, 0);
            this.Controls.SetChildIndex(this.scrollVert, 0);
            this.Controls.SetChildIndex(this.picScrollCorner, 0);
            this.Controls.SetChildIndex(this.lblHide, 0);
            this.Controls.SetChildIndex(this.fpSchedule, 0);
            this.Controls.SetChildIndex(this.picChartFooter, 0);
            this.Controls.SetChildIndex(this.qvaltxtYear, 0);
            this.Controls.SetChildIndex(this.qvalcboMonth, 0);
            this.Controls.SetChildIndex(this.lblCalendar, 0);
            this.Controls.SetChildIndex(this.hideFirstValue, 0);
            this.Controls.SetChildIndex(this.cmdHorFrameBarTop, 0);
            this.Controls.SetChildIndex(this.cmdVerticalFrameBar, 0);
            this.Controls.SetChildIndex(this.cmdHorFrameBarBottom, 0);
            this.Controls.SetChildIndex(this.scrollHor, 0);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSchedule_Sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picChartFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picScrollCorner)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Component Designer generated code

        // Private Methods

        /// <summary>
        /// Set the to value for the number of child objects on the Y axis
        /// </summary>
        private void SetNumberOfViewableRows(bool UpdateGraphics)
        {
            // Allows eight chart points per component and per cost group, plus two. Example: three
            // components and one cost group give 3 * 8 + 2 + 8 = 34 points. Point indexes assigned
            // by SetupBars and the expand handlers must stay below this count.
            _maxNumberOfBars = this._components.Length * 8 + 2;
            _maxNumberOfBars += this._projectCosts.Length * 8;
        }

        /// <summary>
        /// Rescales the graph: the schedule comes calculated, its links already kept.
        /// </summary>
        private void VaildateComponentData()
        {
            // The schedule arrives already calculated, so the only step left is fitting the time
            // axis.
            ReScaleGraph();
        }

        /// <summary>
        /// rescale the graph
        /// </summary>
        private void ReScaleGraph()
        {
            // Loop through the components
            double latestEndDate = (_schedule.Properties["FirstOilDay"]).ToDouble();

            // Starting from the first oil day, the latest project management end of any component
            // is found, in days. Blank spacer bars have no component and are skipped.
            foreach (ComponentBar componentBar in _compBar)
            {
                // Check latest end point.
                if (componentBar.BarComponent != null)
                {
                    latestEndDate = Math.Max(componentBar.ProjectManagementBar.BarActivity.End.ToDouble(), latestEndDate);
                }
            }
            // Rounds the end up to a whole year and takes off the gap that ChangeEndDate adds
            // back, so the axis ends on a year boundary. Example: 31 months leaves remainder 7, so
            // 31 - 7 + 12 - 6 = 30, and ChangeEndDate adds 6 plus any calendar offset to give 36.
            // An exact multiple such as 24 is left as it is and so ends at 30.
            int months = ConvertToMonths(latestEndDate);
            int remainder;
            Math.DivRem(months, 12, out remainder);
            if (remainder > 0)
            {
                months = months - remainder + 12 - MONTH_GAP_BEFORE_END_OF_GRAPH;
            }

            // ChangeEndDate takes days, so the month figure is converted back.
            ChangeEndDate(ConvertToDays(months));
            cfxSchedule.Refresh();
        }

        /// <summary>
        /// Titles the chart with the currency and writes a label for every chart point: blank for
        /// spacer points, "-- name --" on the spacer just above a group, and for each activity its
        /// name, cost and distribution. For schedules of up to 50 years it also adds text
        /// annotations with each bar's duration (white, mid-bar) and end month (black, just past
        /// the end). Called from CreateGanttReportChart and ctxCopyImage_Click.
        /// </summary>
        private void LabelSchedulingChart(bool DisplayTrailingChar)
        {
            // Point of the most recent blank spacer bar, or -1. The next real group writes its
            // name there, so the heading sits on the line above its bars.
            int previousSeriesIndex = -1;
            string currency = GetCurrencySymbol();

            string mainTitle = "All costs in " + currency + "MM";
            TitleDockable title = cfxSchedule.Titles[0];
            title.Alignment = StringAlignment.Center;
            title.DockArea = DockArea.Top;
            title.Font = new Font("Arial", 10, System.Drawing.FontStyle.Bold);
            title.Text = mainTitle;
            title.TextColor = Color.Black;

            AnnotationX _annotationX = new AnnotationX();
            double scheduleDuration = _schedule.Properties["ScheduleDurationDays"].ToDouble();
            // Whole years of the schedule, rounded up; above 50 no annotations are drawn.
            int years = Maths.RoundUp(ConvertToMonths(scheduleDuration) / 12d);

            foreach (ComponentBar componentBar in _compBar)
            {
                if (componentBar.BarComponent == null)
                {
                    cfxSchedule.AxisX.Label[componentBar.PointIndex] = "";
                    previousSeriesIndex = componentBar.PointIndex;
                    continue;
                }
                else
                {
                    if (previousSeriesIndex > -1)
                    {
                        // The spacer just above this component becomes its heading.
                        cfxSchedule.AxisX.Label[previousSeriesIndex] = "-- " + componentBar.BarComponent.Name + " --";
                        previousSeriesIndex = -1;
                    }
                }

                foreach (ActivityBar activitybar in componentBar.BarActivities)
                {

                    string activityName = activitybar.BarActivity.ActivityName;
                    if (activitybar.BarActivity.ActivityType == Domain.Component.SchedulingActivityCode.ProjManage)
                    {
                        // The project management label is shortened to fit the axis.
                        activityName = "Project man.";
                    }
                    string distribution = Activity.DistributionString((Activity.DistributionType)activitybar.BarActivity.Distribution.ToInt());
                    // Component activity costs are shown in millions to three decimals, so
                    // 12,345,678 becomes 12.346, matching the table's cost column.
                    cfxSchedule.AxisX.Label[activitybar.PointIndex] = activityName + " " + currency + Maths.Round(activitybar.BarActivity.Cost / 1000000, 3).ToString() + " - " + distribution;
                    cfxSchedule.AxisX.Font = new Font("Courier New", 6, System.Drawing.FontStyle.Regular);

                    if (years <= 50)
                    {
                        // A duration label is drawn only for bars longer than one month after
                        // rounding, so one-month bars carry just the end label.
                        int month = ConvertToMonths(activitybar.BarActivity.Duration.ToDouble());
                        if (month > 1)
                        {
                            AnnotationText annotationText = new AnnotationText();
                            // Midpoint in days, from the end minus half the duration, turned into
                            // the chart month where the label is attached.
                            double mid = activitybar.BarActivity.End.ToDouble() - (activitybar.BarActivity.Duration.ToDouble() / 2);
                            int monthMid = ConvertToMonths(mid);
                            annotationText.Text = month.ToString();
                            // Only numbers of two or more digits get the "m" suffix: 9 stays "9"
                            // and 12 becomes "12m".
                            if (annotationText.Text.Length > 1 && DisplayTrailingChar)
                            {
                                annotationText.Text = annotationText.Text + "m";
                            }
                            annotationText.TextColor = Color.White;
                            annotationText.Color = Color.Transparent;
                            annotationText.Border.Color = Color.Transparent;
                            // Annotations attach to the point index plus one, the same one-point
                            // shift DrawSections applies when it turns bar point indexes into axis
                            // positions.
                            annotationText.Attach(activitybar.PointIndex + 1, monthMid);
                            annotationText.SizeToFit();
                            _annotationX.List.Add(annotationText);
                        }

                        AnnotationText endAnnotationText = new AnnotationText();
                        int monthEnd = ConvertToMonths(activitybar.BarActivity.End.ToDouble());
                        endAnnotationText.Text = monthEnd.ToString();
                        if (endAnnotationText.Text.Length > 1 && DisplayTrailingChar)
                        {
                            endAnnotationText.Text = endAnnotationText.Text + "m";
                        }
                        endAnnotationText.TextColor = Color.Black;
                        endAnnotationText.Color = Color.Transparent;
                        endAnnotationText.Border.Color = Color.Transparent;
                        endAnnotationText.SizeToFit();
                        // The end label sits two months right of the bar's end, clear of the bar.
                        endAnnotationText.Attach(activitybar.PointIndex + 1, monthEnd + 2);
                        _annotationX.List.Add(endAnnotationText);
                    }
                }
            }

            // Cost groups are labelled the same way. Their item costs are printed as stored,
            // without the division by a million used for component activities.
            foreach (ProjectCostBar componentBar in _projectCostsBars)
            {
                if (componentBar.ProjectCosts == null)
                {
                    cfxSchedule.AxisX.Label[componentBar.PointIndex] = "";
                    previousSeriesIndex = componentBar.PointIndex;
                    continue;
                }
                else
                {
                    if (previousSeriesIndex > -1)
                    {
                        cfxSchedule.AxisX.Label[previousSeriesIndex] = "-- " + componentBar.ProjectCosts.Name + " --";
                        previousSeriesIndex = -1;
                    }
                }

                foreach (ProjectCostItemBar activitybar in componentBar.ItemBars)
                {

                    string activityName = activitybar.BarActivity.ActivityName;
                    string distribution = Activity.DistributionString((Activity.DistributionType)activitybar.BarActivity.Distribution.ToInt());
                    cfxSchedule.AxisX.Label[activitybar.PointIndex] = activityName + " " + currency + Maths.Round(activitybar.BarActivity.Cost, 3).ToString() + " - " + distribution;
                    cfxSchedule.AxisX.Font = new Font("Courier New", 6, System.Drawing.FontStyle.Regular);

                    if (years <= 50)
                    {
                        // Cost item durations are held in whole months, so the value is read
                        // directly rather than converted from days.
                        int month = activitybar.BarActivity.Duration.ToInt();
                        if (month > 1)
                        {
                            AnnotationText annotationText = new AnnotationText();
                            double mid = activitybar.BarActivity.End.ToDouble() - (activitybar.BarActivity.Duration.ToDouble() / 2);
                            int monthMid = ConvertToMonths(mid);
                            annotationText.Text = month.ToString();
                            if (annotationText.Text.Length > 1 && DisplayTrailingChar)
                            {
                                annotationText.Text = annotationText.Text + "m";
                            }
                            annotationText.TextColor = Color.White;
                            annotationText.Color = Color.Transparent;
                            annotationText.Border.Color = Color.Transparent;
                            annotationText.Attach(activitybar.PointIndex + 1, monthMid);
                            annotationText.SizeToFit();
                            _annotationX.List.Add(annotationText);
                        }

                        AnnotationText endAnnotationText = new AnnotationText();
                        int monthEnd = ConvertToMonths(activitybar.BarActivity.End.ToDouble());
                        endAnnotationText.Text = monthEnd.ToString();
                        if (endAnnotationText.Text.Length > 1 && DisplayTrailingChar)
                        {
                            endAnnotationText.Text = endAnnotationText.Text + "m";
                        }
                        endAnnotationText.TextColor = Color.Black;
                        endAnnotationText.Color = Color.Transparent;
                        endAnnotationText.Border.Color = Color.Transparent;
                        endAnnotationText.SizeToFit();
                        endAnnotationText.Attach(activitybar.PointIndex + 1, monthEnd + 2);
                        _annotationX.List.Add(endAnnotationText);
                    }
                }
            }
            // All annotations go onto the chart in one extension.
            cfxSchedule.Extensions.Add(_annotationX);
        }

        /// <summary>
        /// Both directions go through the unit database's month and day units, so a value converted
        /// to months and back agrees only up to the rounding in ConvertToMonths.
        /// </summary>
        private double ConvertToDays(int months)
        {
            return ConvertToDays((double)months);
        }

        private double ConvertToDays(double months)
        {
            return CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, months);
        }

        /// <summary>
        /// Convert a value in days to a value in months
        /// </summary>
        /// <param name="days">Time in days to be converted to months</param>
        /// <returns>time in  months</returns>
        private int ConvertToMonths(double days)
        {
            // Rounded to the nearest whole month. Every month figure in the table and on the chart
            // comes through here, so day values within the same rounded month show the same number
            // and compare equal.
            return (int)Maths.Round(CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Days, QUnitID.Time_Months, days), 0);
        }

        /// <summary>
        /// Set that calendar for the time line
        /// </summary>
        /// <param name="refreshScaleOnly">Refresh scale only</param>
        private void SetTimeView(bool refreshScaleOnly)
        {
            // Sets up the time axis: calendar year labels and the start-month line, then the major
            // and minor tick steps, then either only the zoom window or a full resize of the
            // graph.
            int durationInMonths = ConvertToMonths(_schedule.Properties["ScheduleDurationDays"].ToDouble());
            int step = 6;

            cfxSchedule.AxisY.Label.Clear();
            // The start-month line shows only in calendar mode.
            firstMonth.ShowLine = _schedule.Properties["DateStyle"].ToBoolean();

            if (_schedule.Properties["DateStyle"].ToBoolean() == true)
            {
                // The start-month line sits at StartMonth - 1 on the zero-based month axis, the
                // same shift OffsetStartMonths applies to the bars.
                firstMonth.Value = qvalcboMonth.QValue.ToInt() - 1;
                firstMonth.Text = "Project start: " + qvaltxtYear.QValue + ", month " + qvalcboMonth.QValue;
                int year = qvaltxtYear.QValue.ToInt();
                int y = 1;
                // A year label is placed every 12 months from month 12: with start year Y, month
                // 12 shows Y + 1 and month 24 shows Y + 2.
                for (int i = 12; i < durationInMonths; i = i + 12)
                {
                    cfxSchedule.AxisY.Label[i] = System.Convert.ToString(year + y);
                    y++;
                }
            }
            else
            {
                firstMonth.Text = string.Empty;
            }
            // The step grows so there are at most about ten major ticks, is then rounded down to
            // whole years, and falls back to six months below a year. Examples: 240 months gives
            // 24 with minor step 12; 150 gives 15, rounded down to 12 with minor step 6; 100 gives
            // 10, rounded down to 0, so the step is 6.
            if (durationInMonths / step > 10)
            {
                step = durationInMonths / 10;
            }

            // step rounded down to whole years
            long remainder;
            Math.DivRem(step, 12, out remainder);
            step = step - (int)remainder;
            if (step < 12)
            {
                cfxSchedule.AxisY.Step = 6;
                cfxSchedule.AxisY.MinorStep = 0;
            }
            else
            {
                cfxSchedule.AxisY.Step = (double)step;
                cfxSchedule.AxisY.MinorStep = (double)(step / 2);
            }

            // A duration change only needs the zoom window redone; other callers resize the whole
            // graph.
            if (refreshScaleOnly)
            {
                SetDurationScale();
            }
            else
            {
                ReSizeGraph();
            }
        }

        /// <summary>
        /// Maps a table row to its group bar, but only for header rows, recognised by the _min or
        /// _max cell type in column 0; any other row, including total and activity rows, gives
        /// null. Components are searched before cost groups.
        /// </summary>
        private ScheduleLineItem GetComponentByRow(int row)
        {
            Cell cell = fpSchedule_Sheet.Cells[row, 0];
            FarPoint.Win.Spread.Row tableRow = fpSchedule_Sheet.Rows[row];
            if (cell.CellType == _min || cell.CellType == _max)
            {
                foreach (ComponentBar componentbar in _compBar)
                {
                    if (componentbar.BarComponent != null)
                    {
                        if (componentbar.Row.Index == tableRow.Index)
                        {
                            return componentbar;
                        }
                    }
                }
                foreach (ProjectCostBar componentbar in _projectCostsBars)
                {
                    if (componentbar.ProjectCosts != null)
                    {
                        if (componentbar.Row.Index == tableRow.Index)
                        {
                            return componentbar;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Maps a chart point to the group that owns it, whether the point is the group's own bar
        /// or one of its activity bars. Spacers never match. Used where the group matters rather
        /// than the activity: sections, the first oil line and linked end dates.
        /// </summary>
        private ScheduleLineItem GetComponentByPoint(int pointIndex)
        {
            foreach (ComponentBar componentbar in _compBar)
            {
                if (componentbar.BarComponent != null)
                {
                    if (componentbar.PointIndex == pointIndex)
                    {
                        return componentbar;
                    }
                    foreach (ActivityBar activitybar in componentbar.BarActivities)
                    {
                        if (activitybar.PointIndex == pointIndex)
                        {
                            return componentbar;
                        }
                    }
                }
            }
            foreach (ProjectCostBar componentbar in _projectCostsBars)
            {
                if (componentbar.ProjectCosts != null)
                {
                    if (componentbar.PointIndex == pointIndex)
                    {
                        return componentbar;
                    }
                    foreach (ProjectCostItemBar activitybar in componentbar.ItemBars)
                    {
                        if (activitybar.PointIndex == pointIndex)
                        {
                            return componentbar;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Select item by the chart point
        /// </summary>
        /// <param name="pointIndex">sets the component</param>
        private object GetBarObjectByPoint(int pointIndex)
        {
            // Like GetComponentByPoint, but returns the exact bar at the point: the activity or
            // cost item bar when its group is expanded, the group bar when collapsed.
            foreach (ComponentBar componentbar in _compBar)
            {
                if (componentbar.BarComponent != null)
                {
                    if (componentbar.PointIndex == pointIndex)
                    {
                        return componentbar;
                    }
                    foreach (ActivityBar activitybar in componentbar.BarActivities)
                    {
                        if (activitybar.PointIndex == pointIndex)
                        {
                            return activitybar; // Find the activity on the chart
                        }
                    }
                }
            }
            foreach (ProjectCostBar componentbar in _projectCostsBars)
            {
                if (componentbar.ProjectCosts != null)
                {
                    if (componentbar.PointIndex == pointIndex)
                    {
                        return componentbar;
                    }
                    foreach (ProjectCostItemBar activitybar in componentbar.ItemBars)
                    {
                        if (activitybar.PointIndex == pointIndex)
                        {
                            return activitybar; // Find the activity on the chart
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Select item by the number row
        /// </summary>
        /// <param name="row">row</param>
        /// <returns>Returns the LineItem</returns>
        private object GetLineObjectByRow(int row)
        {
            // Maps a table row to the line whose values that row edits. In an expanded group each
            // activity row maps to its activity bar; in a collapsed group only the total row, one
            // below the header, maps to the group bar. Header and spacer rows give null.
            Cell cell = fpSchedule_Sheet.Cells[row, 0];
            FarPoint.Win.Spread.Row tableRow = fpSchedule_Sheet.Rows[row];

            foreach (ComponentBar componentbar in _compBar)
            {
                if (componentbar.BarComponent != null)
                {
                    if (componentbar.Expanded)
                    {
                        foreach (ActivityBar activitybar in componentbar.BarActivities)
                        {
                            if (activitybar.Row.Index == tableRow.Index)
                            {
                                return activitybar; // Find the activity on the chart
                            }
                        }
                    }
                    else if (componentbar.Row.Index + 1 == tableRow.Index) // First activity.
                    {
                        return componentbar;
                    }
                }
            }
            foreach (ProjectCostBar componentbar in _projectCostsBars)
            {
                if (componentbar.ProjectCosts != null)
                {
                    if (componentbar.Expanded)
                    {
                        foreach (ProjectCostItemBar activitybar in componentbar.ItemBars)
                        {
                            if (activitybar.Row.Index == tableRow.Index)
                            {
                                return activitybar; // Find the activity on the chart
                            }
                        }
                    }
                    else if (componentbar.Row.Index + 1 == tableRow.Index) // First activity.
                    {
                        return componentbar;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the index of the selected bar (component or activity)
        /// </summary>
        /// <param name="selectedSeriesIndex">Return series number to Selected object</param>
        /// <param name="selectedPointIndex">Return postion of selected bar on the x axis</param>
        /// <param name="barType">Return bar type</param>
        /// <returns>Indexes of selected bar</returns>
        private void GetSelectedBarIndexes(out int selectedSeriesIndex, out int selectedPointIndex, out ScheduleLineItem.BarType barType)
        {
            // Shorthand for the overload below when the table row is not wanted. _selectedBar must
            // be set before either is called.
            selectedSeriesIndex = 0;
            selectedPointIndex = 0;
            FarPoint.Win.Spread.Row row;
            GetSelectedBarIndexes(out selectedSeriesIndex, out selectedPointIndex, out row, out barType);
        }

        /// <summary>
        /// Returns the index of the selected bar (component or activity) 
        /// and the topmost row displayed (when mouse cursor at top or bottom of table) 
        /// </summary>
        /// <param name="selectedSeriesIndex">Return series number to Selected object</param>
        /// <param name="selectedPointIndex">Return postion of selected bar on the x axis</param>
        /// <param name="tableRow">Return Table row position on the gantt chart</param>
        /// <param name="barType">Return bar type</param>
        /// <returns>Indexes of selected bar</returns>
        private void GetSelectedBarIndexes(out int selectedSeriesIndex, out int selectedPointIndex, out FarPoint.Win.Spread.Row tableRow, out ScheduleLineItem.BarType barType)
        {
            // Reads the series index, point index and table row from whichever of the four bar
            // types _selectedBar holds.
            selectedSeriesIndex = 0;
            selectedPointIndex = 0;
            tableRow = null;
            barType = ((ScheduleLineItem)_selectedBar).GetBarType;
            if (barType == ScheduleLineItem.BarType.Component)
            {
                ComponentBar component = (ComponentBar)_selectedBar;
                selectedSeriesIndex = component.SeriesIndex;
                selectedPointIndex = component.PointIndex;
                tableRow = component.Row;
            }
            else if (barType == ScheduleLineItem.BarType.Activity)
            {
                ActivityBar activity = (ActivityBar)_selectedBar;
                selectedSeriesIndex = activity.SeriesIndex;
                selectedPointIndex = activity.PointIndex;
                tableRow = activity.Row;
            }
            else if (barType == ScheduleLineItem.BarType.ProjectCost)
            {
                ProjectCostBar component = (ProjectCostBar)_selectedBar;
                selectedSeriesIndex = component.SeriesIndex;
                selectedPointIndex = component.PointIndex;
                tableRow = component.Row;
            }
            else if (barType == ScheduleLineItem.BarType.ProjectCostItem)
            {
                ProjectCostItemBar activity = (ProjectCostItemBar)_selectedBar;
                selectedSeriesIndex = activity.SeriesIndex;
                selectedPointIndex = activity.PointIndex;
                tableRow = activity.Row;
            }
        }

        /// <summary>
        /// Gets the topmost row displayed 
        /// (when mouse cursor at top or bottom of table) 
        /// </summary>
        /// <param name="row">Row on the table</param>
        /// <returns>topmost displayed row</returns>
        private int GetTopRow(int row)
        {
            // Turns a count of visible data rows into a sheet row index, skipping hidden rows and
            // starting below the frozen header row 0. Example: with rows 1 and 2 visible, 3 to 5
            // hidden and 6 visible, a count of 3 gives row 6. Inverse of GetRelativeRow.
            int returnRow = 0;
            int rowValue = row;
            while (rowValue > 0)
            {
                returnRow++;
                if (fpSchedule_Sheet.Rows[returnRow].Visible)
                {
                    rowValue--;
                }
            }
            return returnRow;
        }

        private int GetRelativeRow(int row)
        {
            // Counts the visible rows among sheet rows 1 up to row. With the rows in the GetTopRow
            // example, row 6 gives 3.
            int rowValue = 0;
            for (int i = 1; i <= row; i++)
            {
                if (fpSchedule_Sheet.Rows[i].Visible)
                {
                    rowValue++;
                }
            }
            return rowValue;
        }

        /// <summary>
        /// Locked start, duration and distribution cells are told apart only by their cell type.
        /// </summary>
        private bool IsCellLocked(Cell cell)
        {
            return (cell.CellType == _nType || cell.CellType == _componentLock);
        }

        /// <summary>
        /// Expands all activities.
        /// </summary>
        private void ExpandActivities(bool expand)
        {
            /* Expand or collapse all activities to undo
                 * remove any invisable activities. 
                 */
            _noRefresh = true;
            // The expand handlers fire for each group as Expanded changes, so refreshes are held
            // off until all groups are done and the sections and both controls are then painted
            // once. The active cell is moved to the first data row before any rows are hidden or
            // shown.
            fpSchedule_Sheet.SetActiveCell(1, 0);
            foreach (ProjectCostBar componentbar in _projectCostsBars)
            {
                if (componentbar.ProjectCosts != null)
                {
                    SetNumberOfViewableRows(false);
                    componentbar.Expanded = expand;
                }
            }
            foreach (ComponentBar componentbar in _compBar)
            {
                if (componentbar.BarComponent != null)
                {
                    SetNumberOfViewableRows(false);
                    componentbar.Expanded = expand;
                }
            }
            // Final recount of chart points once every group has its new state.
            SetNumberOfViewableRows(true);
            _noRefresh = false;
            DrawSections();
            fpSchedule.Refresh();
            cfxSchedule.Refresh();
        }

        private void DisplayFirstOil(int pointIndex)
        {
            // Only component groups affect the first oil line; cost groups and spacers are
            // ignored.
            ScheduleLineItem scheduleItem = GetComponentByPoint(pointIndex);
            if ((scheduleItem != null) && (scheduleItem is ComponentBar))
            {
                DisplayFirstOil(((ComponentBar)scheduleItem).BarComponent);
            }
        }

        /// <summary>
        /// Updates the first oil line when the given component is the main one, matched by ID. The
        /// first oil day becomes the end of its project management activity, the line turns red
        /// when that day is locked, and its text gives the month or, in calendar mode, the year and
        /// month.
        /// </summary>
        private void DisplayFirstOil(Component component)
        {
            if (_mainComponent != null)
            {
                if (_mainComponent.ID == component.ID)
                {
                    // Another object for the same component takes the place of the stored
                    // reference.
                    if (!ReferenceEquals(_mainComponent, component))
                    {
                        _mainComponent = component;
                    }
                    // Find out if we have changed the main component activities
                    IActivity ProjMangt = (IActivity)component.Activity(Domain.Component.SchedulingActivityCode.ProjManage);
                    _schedule.Properties["FirstOilDay"].Parse(ProjMangt.End.ToDouble());
                    // The line's value is in chart months, so the calendar offset is added to the
                    // rounded first oil month.
                    firstOil.Value = ConvertToMonths(_schedule.Properties["FirstOilDay"].ToDouble()) + OffsetStartMonths();
                    if (_schedule.Properties["FirstOilDay"].IsLocked)
                    {
                        firstOil.Color = Color.Red;
                    }
                    else
                    {
                        firstOil.Color = Color.Black;
                    }

                    string oilOrGas = "Oil";
                    if (!_schedule.OilCase)
                    {
                        oilOrGas = "Gas";
                    }
                    if (_schedule.Properties["DateStyle"].ToBoolean())
                    {
                        int remainder;
                        // Splits the chart month into whole years and a month. Example: value 30
                        // leaves remainder 6, so the text reads start year + 2, month 7.
                        Math.DivRem((int)firstOil.Value, MONTHS_IN_YEAR, out remainder);
                        int YYear = qvaltxtYear.QValue.ToInt() + ((int)firstOil.Value - remainder) / MONTHS_IN_YEAR;
                        firstOil.Text = "      First " + oilOrGas + " - " + _mainComponent.Name + ": " + YYear + ", month " + (remainder + 1);
                    }
                    else
                    {
                        firstOil.Text = "      First " + oilOrGas + " - " + _mainComponent.Name + ": month " + firstOil.Value;
                    }
                }
            }
            else
            {
                // Without a main component there is no first oil date to show.
                firstOil.ShowLine = false;
            }
        }

        /// <summary>
        /// Prints the schedule.
        /// </summary>
        private void DoPrint()
        {
            // Printing builds a separate report from the schedule; it does not print this dialog's
            // chart. Without a printer only a warning is shown.
            if (ReportDocument.PrinterAvailable)
            {
                using (ReportDocument document = new SchedulingReportDocument(new SchedulingGanttReportSection(_schedule)))
                {
                    document.DocumentName = "QUE$TOR Scheduling Report";
                    document.ShowPrintDialog(this);
                }
            }
            else
            {
                MessageBox.Show
					(
						this,
						"There is currently no printer set up. Add a printer and try again.",
						Application.ProductName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning
					);
            }
        }

        /// <summary>
        /// Print preview the schedule.
        /// </summary>
        private void DoPrintPreview()
        {
            // The preview is guarded by the same printer check, so it also needs a printer set up.
            if (ReportDocument.PrinterAvailable)
            {
                using (ReportDocument document = new SchedulingReportDocument(new SchedulingGanttReportSection(_schedule)))
                {
                    document.DocumentName = "QUE$TOR Scheduling Report";
                    document.ShowPrintPreviewDialog(this);
                }
            }
            else
            {
                MessageBox.Show
					(
						this,
						"There is currently no printer set up. Add a printer and try again.",
						Application.ProductName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning
					);
            }
        }

        /// <summary>
        /// Shows the lock and distribution.
        /// </summary>
        private void ShowLockDistribution(ActivityBar activityBar)
        {
            // Shows a distribution cell's lock state. A locked cell gets the lock-image cell type,
            // bold text and three leading spaces that keep the text clear of the image; an
            // unlocked one gets ResetDistribution on the bar, then plain text with no cell type.
            IActivity activity = activityBar.BarActivity;

            if (activity.Distribution.IsLocked)
            {
                fpSchedule_Sheet.Cells[activityBar.Row.Index, 4].Text = "   " + Activity.DistributionString((Activity.DistributionType)activity.Distribution.ToInt());
                fpSchedule_Sheet.Cells[activityBar.Row.Index, 4].CellType = _componentLock;
                fpSchedule_Sheet.Cells[activityBar.Row.Index, 4].Font = _lockedFont;
            }
            else
            {
                activityBar.ResetDistribution();
                fpSchedule_Sheet.Cells[activityBar.Row.Index, 4].Text = Activity.DistributionString((Activity.DistributionType)activity.Distribution.ToInt());
                fpSchedule_Sheet.Cells[activityBar.Row.Index, 4].CellType = null;
                fpSchedule_Sheet.Cells[activityBar.Row.Index, 4].Font = _unlockedFont;
            }
        }

        /// <summary>
        /// Same as the activity overload, then also re-anchors the cost bars at the main phase
        /// start and redraws the chart.
        /// </summary>
        private void ShowLockDistribution(ProjectCostItemBar activityBar)
        {
            IActivity activity = activityBar.BarActivity;

            if (activity.Distribution.IsLocked)
            {
                fpSchedule_Sheet.Cells[activityBar.Row.Index, 4].Text = "   " + Activity.DistributionString((Activity.DistributionType)activity.Distribution.ToInt());
                fpSchedule_Sheet.Cells[activityBar.Row.Index, 4].CellType = _componentLock;
                fpSchedule_Sheet.Cells[activityBar.Row.Index, 4].Font = _lockedFont;
            }
            else
            {
                activityBar.ResetDistribution();
                fpSchedule_Sheet.Cells[activityBar.Row.Index, 4].Text = Activity.DistributionString((Activity.DistributionType)activity.Distribution.ToInt());
                fpSchedule_Sheet.Cells[activityBar.Row.Index, 4].CellType = null;
                fpSchedule_Sheet.Cells[activityBar.Row.Index, 4].Font = _unlockedFont;
            }
            this.RedrawStartOfCosts(_developmentPeriodStart);
            this.DrawBars();
        }

        /// <summary>
        /// Set the lock interface to The Component
        /// </summary>
        /// <param name="lockAll">true - locks all resizing, else unlock</param>
        private void SetComponentLocking(bool lockAll)
        {
            // Locks or unlocks the start and duration of every activity in the group whose header
            // holds the active cell, plus the project management start for a component. The header
            // must be active, as set by the right-click handler; after an unlock, ResetSchedule
            // lays the schedule out again.
            bool activitiesExpanded = false;
            ScheduleLineItem scheduleItem = GetComponentByRow(fpSchedule_Sheet.ActiveCell.Row.Index);
            ComponentBar componentb = scheduleItem as ComponentBar;
            ProjectCostBar costsb = scheduleItem as ProjectCostBar;

            if (componentb != null)
            {
                activitiesExpanded = componentb.Expanded;
            }
            else if (costsb != null)
            {
                activitiesExpanded = costsb.Expanded;
            }
            if (componentb != null)
            {
                if (componentb.BarComponent != null)
                {
                    IActivity projectMan = componentb.ProjectManagementBar.BarActivity;

                    // Activities
                    foreach (ActivityBar activitybar in componentb.BarActivities)
                    {
                        // While the group is collapsed its hidden activity rows are not kept up to
                        // date (RefreshTableValues writes only the total row), and locking reads
                        // each cell back into its activity. The cells are therefore rewritten from
                        // the activities first.
                        if (!activitiesExpanded) // Gets errors when changing state of Component when locking activities.
                        {
                            fpSchedule_Sheet.Cells[activitybar.Row.Index, 1].Value = ConvertToMonths(activitybar.BarActivity.Start.ToDouble());
                            fpSchedule_Sheet.Cells[activitybar.Row.Index, 2].Value = ConvertToMonths(activitybar.BarActivity.Duration.ToDouble());
                        }
                        LockAndSave(activitybar.BarActivity.Start, fpSchedule_Sheet.Cells[activitybar.Row.Index, 1], lockAll);
                        LockAndSave(activitybar.BarActivity.Duration, fpSchedule_Sheet.Cells[activitybar.Row.Index, 2], lockAll);
                    }
                    // Project management
                    LockAndSave(projectMan.Start, fpSchedule_Sheet.Cells[componentb.Row.Index + 1, 1], lockAll);
                }
            }
            if (costsb != null)
            {
                if (costsb.ProjectCosts != null)
                {
                    // Activities
                    foreach (ProjectCostItemBar activitybar in costsb.ItemBars)
                    {
                        if (!activitiesExpanded) // Gets errors when changing state of Component when locking activities.
                        {
                            fpSchedule_Sheet.Cells[activitybar.Row.Index, 1].Value = ConvertToMonths(activitybar.BarActivity.Start.ToDouble());
                            // Cost item durations are written as the stored whole months.
                            fpSchedule_Sheet.Cells[activitybar.Row.Index, 2].Value = activitybar.BarActivity.Duration.ToInt();
                        }
                        LockAndSave(activitybar.BarActivity.Start, fpSchedule_Sheet.Cells[activitybar.Row.Index, 1], lockAll);
                        LockAndSave(activitybar.BarActivity.Duration, fpSchedule_Sheet.Cells[activitybar.Row.Index, 2], lockAll);
                    }
                }
            }
            // Only a component group is passed to ResetSchedule here.
            if (!lockAll)
            {
                this.ResetSchedule(componentb);
            }
        }

        /// <summary>
        /// Lays a group out again after it has been unlocked. For a component, the schedule is
        /// recalculated and copied in. For a cost group, the group resets itself, is redrawn
        /// against the main phase start and pushes the change through the cost groups. Both then
        /// update the first oil line and repaint once.
        /// </summary>
        private void ResetSchedule(ScheduleLineItem lineItem)
        {
            ComponentBar dataBar = lineItem as ComponentBar;
            ProjectCostBar costsBar = lineItem as ProjectCostBar;

            if ((dataBar != null) && (dataBar.BarComponent != null))
            {
                // The schedule calculated with the locks left places the unlocked component and the
                // components linked from it, as OK's calculation will; linking again from its reset
                // project management start would add the links' lags once more.
                this.ShowCalculatedSchedule();
                // Redraws are held back while first oil is updated. The chart and table are then
                // refreshed once.
                this._noRefresh = true;
                // A collapsed component is drawn as a single bar. An expanded one uses its project
                // management activity's point.
                int pointIndex = (dataBar.Expanded) ? dataBar.ProjectManagementBar.PointIndex : dataBar.PointIndex;
                this.DisplayFirstOil(pointIndex);
                this._noRefresh = false;
                this.cfxSchedule.Refresh();
                this.fpSchedule.Refresh();
            }
            if ((costsBar != null) && (costsBar.ProjectCosts != null))
            {
                // The cost group is reset before its bars and table rows are redrawn from it.
                costsBar.ResetComponent();
                this.DrawBars();
                this.RedrawStartOfCosts(this._developmentPeriodStart);
                this.RefreshTableValues(costsBar);
                this._noRefresh = true;
                int pointIndex = costsBar.PointIndex;
                // Recomputes the totals of every cost group, without highlighting.
                this.MaintainActivityLink(pointIndex, false);
                this.DisplayFirstOil(pointIndex);
                this._noRefresh = false;
                this.cfxSchedule.Refresh();
                this.fpSchedule.Refresh();
            }
        }

        /// <summary>
        /// Puts the schedule as OK's calculation gives it with the locks set here on the chart and
        /// the table: that calculation lays out again every value not locked, and leaves a component
        /// below a locked one where its links place it.
        /// </summary>
        private void ShowCalculatedSchedule()
        {
            // Works on a separate Schedule for the same project, so this dialog's schedule changes
            // only through the values copied back. The first Calculate runs before the locked
            // values are copied across; the second lays the schedule out with them.
            Schedule calculated = new Schedule(_schedule.Project);
            calculated.Calculate();
            calculated.LockedValues = _schedule.LockedValues;
            calculated.Calculate();
            foreach (Component component in _components)
            {
                // Components are matched by ID and activities by activity type; First throws if
                // the recalculated schedule lacks a component shown here.
                Component calculatedComponent = calculated.AllComponents().First(c => c.ID == component.ID);
                foreach (Activity activity in component.Activities)
                {
                    Activity calculatedActivity = calculatedComponent.Activity(activity.ActivityType);
                    activity.Start.Parse(calculatedActivity.Start.ToDouble());
                    activity.Duration.Parse(calculatedActivity.Duration.ToDouble());
                    activity.End.Parse(calculatedActivity.End.ToDouble());
                }
            }
            // The copied values are drawn, and the table rows of every real component are
            // rewritten from the new bars.
            this.DrawBars();
            foreach (ComponentBar componentBar in _compBar.Where(c => c.BarComponent != null))
            {
                this.RefreshTableValues(componentBar);
            }
        }

        /// <summary>
        /// Calendar start offset in months: StartMonth - 1 in calendar mode (month 1 gives 0, month
        /// 4 gives 3), otherwise 0. Chart values carry this offset; table values and the schedule's
        /// days do not.
        /// </summary>
        private int OffsetStartMonths()
        {
            int offset = 0;
            if (_schedule.Properties["DateStyle"].ToBoolean() == true)
            {
                offset = qvalcboMonth.QValue.ToInt() - 1;
            }
            return offset;
        }

        /// <summary>
        /// Updates the linked activities and components after a bar has changed.
        /// </summary>
        private void MaintainActivityLink(int dataPointIndex, bool showHighlightedBars)
        {
            // Find out which bar has been chnaged.
            ScheduleLineItem lineItemByPoint = (ScheduleLineItem)GetBarObjectByPoint(dataPointIndex);

            // Pushes a bar's change through the schedule's links. For component bars it follows
            // activity links within the component and component links out of the changed activity
            // and out of project management, then redraws the project management span and table of
            // each component touched. For cost bars, every cost group's totals are recomputed. The
            // point must hold a bar.
            ComponentBar component = null;
            ProjectCostBar costItem = null;
            IActivity selectedActivity = null;
            // Each propagation starts with an empty list, so only components reached by this
            // change are redrawn.
            _componentsChanged.Clear();
            if (lineItemByPoint.GetBarType == ScheduleLineItem.BarType.Activity)
            {
                ActivityBar ad = (ActivityBar)lineItemByPoint;
                component = ad.ComponentBar;
                selectedActivity = ad.BarActivity;

            }
            else if (lineItemByPoint.GetBarType == ScheduleLineItem.BarType.Component)
            {
                component = (ComponentBar)lineItemByPoint;
                selectedActivity = component.ProjectManagementBar.BarActivity;
            }
            else if (lineItemByPoint.GetBarType == ScheduleLineItem.BarType.ProjectCost)
            {
                costItem = (ProjectCostBar)lineItemByPoint;
                // A cost group bar is itself the activity.
                selectedActivity = costItem;
            }
            else if (lineItemByPoint.GetBarType == ScheduleLineItem.BarType.ProjectCostItem)
            {
                ProjectCostItemBar activityItem = (ProjectCostItemBar)lineItemByPoint;
                costItem = activityItem.ComponentBar;
                selectedActivity = activityItem.BarActivity;
            }
            //Find all activities that are affected by the change 
            if ((component != null) && (selectedActivity != null) && (selectedActivity is Activity))
            {
                SetLinkedActivity(component, (Activity)selectedActivity, showHighlightedBars);
                SetLinkedComponentActivity(component, (Activity)selectedActivity, showHighlightedBars);
                // Project management spans the activities, so the components linked from it
                // follow an activity's change too, as the schedule's calculation has them follow.
                if (!ReferenceEquals(selectedActivity, component.ProjectManagementBar.BarActivity))
                {
                    SetLinkedComponentActivity(component, (Activity)component.ProjectManagementBar.BarActivity, showHighlightedBars);
                }
                // The edited component is added too, so its own project management bar and table
                // rows are redrawn.
                AddChangedComponent(component);
                foreach (ComponentBar com in _componentsChanged)
                {
                    SetProjectManagement(com, showHighlightedBars);
                    RefreshTableValues(com);
                }
            }
            // A change to any cost bar recomputes every cost group's span and table rows.
            if ((costItem != null) && (selectedActivity != null))
            {
                foreach (ProjectCostBar mcom in _projectCostsBars)
                {
                    if (mcom.ProjectCosts != null)
                    {
                        RefreshTotalPorjectCost(mcom, showHighlightedBars);
                        RefreshTableValues(mcom);
                    }
                }
            }
        }

        /// <summary>
        /// Follows component links as well as activity links.
        /// </summary>
        private void SetLinkedActivity(ComponentBar component, Activity activity, bool showHighlightedBars)
        {
            SetLinkedActivity(component, activity, showHighlightedBars, false);
        }

        /// <summary>
        /// Gets the activities that link to the parent activity
        /// </summary>
        /// <param name="component">Selected component</param>
        /// <param name="activity">Selected Activity</param>
        /// <param name="showHighlightedBars">Show highlighted bars</param>
        /// <param name="ignoreComponentLinks">Compontent link resources can call this method</param>
        private void SetLinkedActivity(ComponentBar component, Activity activity, bool showHighlightedBars, bool ignoreComponentLinks)
        {
            // For each activity of the component linked to the given one, the schedule moves it by
            // its link and its chart bar is rewritten while the group is expanded. Unless
            // ignoreComponentLinks is set, the walk then continues from it both within the
            // component and across component links, so a chain A to B to C is followed in full
            // through the recursion. Activities with no link are skipped.
            foreach (ActivityBar actbar in component.BarActivities)
            {
                Activity activityChild = (Activity)actbar.BarActivity;
                // Activities with no link are skipped, so linked activities may appear anywhere
                // in BarActivities.
                if (activityChild.ActivityLink == null)
                {
                    continue;
                }
                if (ReferenceEquals(activityChild.ActivityLink.LinkedToActivity, activity))
                {
                    _schedule.UpdateLinkedActivity(activity, activityChild);
                    if (component.Expanded) // might be collapsed - causes error
                    {
                        ((ChartCore)cfxSchedule).IniValue[actbar.SeriesIndex, actbar.PointIndex] = ConvertToMonths(activityChild.Start.ToDouble()) + OffsetStartMonths();
                        ((ChartCore)cfxSchedule).Value[actbar.SeriesIndex, actbar.PointIndex] = ((ChartCore)cfxSchedule).IniValue[actbar.SeriesIndex, actbar.PointIndex] + ConvertToMonths(activityChild.Duration.ToDouble());
                        if (showHighlightedBars)
                        {
                            ((ChartCore)cfxSchedule).Point[actbar.SeriesIndex, actbar.PointIndex] = SetSelectedPoint(actbar.PointIndex);
                        }
                    }
                    if (!ignoreComponentLinks)
                    {
                        SetLinkedActivity(component, activityChild, showHighlightedBars);
                        SetLinkedComponentActivity(component, activityChild, showHighlightedBars);
                    }
                }
            }
        }

        /// <summary>
        /// The dragged bar keeps the darker _mainSelected colour; bars moved along with it are
        /// shown red.
        /// </summary>
        private PointAttributes SetSelectedPoint(int pointIndex)
        {
            if (((ScheduleLineItem)_selectedBar).PointIndex == pointIndex)
            {
                return _mainSelected;
            }
            return _selectedPoint;
        }

        /// <summary>
        /// Retains original location of the linked activities 
        /// if the activity duration is different from the original
        /// then the activity must be in progress, therfore retain start.
        /// </summary>
        /// <param name="component">Selected component</param>
        /// <param name="activity">Selected Activity</param>
        /// <param name="showHighlightedBars">Show highlighted bars</param>
        private void RetainLinkedActivity(ComponentBar component, Activity activity, bool showHighlightedBars)
        {
            //Find all activities that are affected by the change 
            if (activity.ActivityLink == null) // Begin Activity
            {
                // An activity with no link has no predecessor, so the walk stops.
                return;
            }

            // Walks backwards from the given activity. The activity it links to is redrawn from
            // its current values, then that activity's own predecessor, and for a Design
            // predecessor its linked successors are redrawn as well. Chart bars are written only
            // while the component is expanded.
            foreach (ActivityBar activityBar in component.BarActivities)
            {
                IActivity eachActivity = activityBar.BarActivity;
                if (ReferenceEquals(eachActivity, activity.ActivityLink.LinkedToActivity))
                {
                    if (component.Expanded)
                    {
                        ((ChartCore)cfxSchedule).IniValue[activityBar.SeriesIndex, activityBar.PointIndex] = ConvertToMonths(eachActivity.Start.ToDouble()) + OffsetStartMonths();
                        ((ChartCore)cfxSchedule).Value[activityBar.SeriesIndex, activityBar.PointIndex] = ((ChartCore)cfxSchedule).IniValue[activityBar.SeriesIndex, activityBar.PointIndex] + ConvertToMonths(eachActivity.Duration.ToDouble());
                        if (showHighlightedBars)
                        {
                            ((ChartCore)cfxSchedule).Point[activityBar.SeriesIndex, activityBar.PointIndex] = SetSelectedPoint(activityBar.PointIndex);
                        }
                    }
                    RetainLinkedActivity(component, (Activity)eachActivity, showHighlightedBars);
                    if (eachActivity.ActivityType == Domain.Component.SchedulingActivityCode.Design)
                    {
                        SetLinkedActivity(component, (Activity)eachActivity, showHighlightedBars, false);
                    }
                }
            }
        }
        /// <summary>
        /// Sets the linked component activities if
        /// another Component Activity is chnaged.
        /// </summary>
        /// <param name="component">Component</param>
        /// <param name="activity">Activity to set</param>
        /// <param name="showHighlightedBars">Show highlighted bars</param>
        private void SetLinkedComponentActivity(ComponentBar component, Activity activity, bool showHighlightedBars)
        {
            // Asks the schedule to move the activities linked from this one in other components,
            // then redraws each target component: the target activity, or every activity when the
            // target is project management. From each target it follows links backwards, forwards
            // and into further components. Links whose target component's connection is broken are
            // skipped.
            Component comp = component.BarComponent;

            _schedule.SetLinkedComponentActivity(comp, activity);
            foreach (ComponentActivityLink link in comp.ComponentLink)
            {
                if ((link != null) && ReferenceEquals(link.From, activity) && !link.To.Component.ComponentConnectionBroken())
                {
                    ComponentBar findComponent = null;
                    foreach (ComponentBar compBar in _compBar)
                    {
                        if (ReferenceEquals(compBar.BarComponent, link.To.Component))
                        {
                            findComponent = compBar;
                            break;
                        }
                    }
                    if (findComponent == null)
                    {
                        // Every linked component must have a bar in this dialog.
                        throw new InvalidOperationException("findComponent should never be null.");
                    }
                    if (findComponent.Expanded)
                    {
                        foreach (ActivityBar actBar in findComponent.BarActivities)
                        {
                            // A project management target moves its whole component.
                            if (ReferenceEquals(link.To, actBar.BarActivity) || link.To.ActivityType == Domain.Component.SchedulingActivityCode.ProjManage)
                            {
                                ((ChartCore)cfxSchedule).IniValue[actBar.SeriesIndex, actBar.PointIndex] = ConvertToMonths(actBar.BarActivity.Start.ToDouble()) + OffsetStartMonths();
                                ((ChartCore)cfxSchedule).Value[actBar.SeriesIndex, actBar.PointIndex] = ((ChartCore)cfxSchedule).IniValue[actBar.SeriesIndex, actBar.PointIndex] + ConvertToMonths(actBar.BarActivity.Duration.ToDouble());
                                if (showHighlightedBars)
                                {
                                    ((ChartCore)cfxSchedule).Point[actBar.SeriesIndex, actBar.PointIndex] = SetSelectedPoint(actBar.PointIndex);
                                }
                            }
                        }
                    }
                    // The target's predecessors and the activities linked to it are redrawn, as the
                    // schedule moves them, and the chain continues from it into further components.
                    RetainLinkedActivity(findComponent, link.To, showHighlightedBars);
                    SetLinkedActivity(findComponent, link.To, showHighlightedBars);
                    SetLinkedComponentActivity(findComponent, link.To, showHighlightedBars);
                    // The target component is recorded so its project management bar and table
                    // rows are redrawn at the end.
                    AddChangedComponent(findComponent);
                }
            }
        }

        /// <summary>
        /// Adds the component that has changed to the list.
        /// </summary>
        private void AddChangedComponent(ComponentBar component)
        {
            // Spacer bars are never recorded, and a component already in the list, matched by ID,
            // is not added twice.
            if (component.BarComponent == null)
            {
                return;
            }
            foreach (ComponentBar comp in _componentsChanged)
            {
                if (component.BarComponent.ID == comp.BarComponent.ID)
                {
                    return;
                }
            }
            _componentsChanged.Add(component);

        }

        /// <summary>
        /// Gets the latest end date of linked components.
        /// </summary>
        private void GetLinkedLatestEndDate(int dataPointIndex, ref double latestEnd)
        {
            // Latest project management end, in days, among the component at the point and every
            // component reached from it by component links, found recursively. The value passed in
            // is overwritten with the component's own end; a point that is not a component bar
            // leaves it unchanged.
            ComponentBar component = GetComponentByPoint(dataPointIndex) as ComponentBar;
            if (component != null)
            {
                IActivity mang = component.ProjectManagementBar.BarActivity;
                latestEnd = mang.End.ToDouble();

                GetLinkedLatestEndDate(component.BarComponent, ref latestEnd);
            }
        }

        /// <summary>
        /// Each linked component's project management end raises the maximum, and its own links are
        /// followed in turn.
        /// </summary>
        private void GetLinkedLatestEndDate(Component comp, ref double latestEnd)
        {
            Activity mang = null;

            if (comp == null)
            {
                return;
            }
            foreach (ComponentActivityLink link in comp.ComponentLink)
            {
                mang = (Activity)link.To.Component.Activity(Domain.Component.SchedulingActivityCode.ProjManage);
                latestEnd = Math.Max(mang.End.ToDouble(), latestEnd);
                GetLinkedLatestEndDate(link.To.Component, ref latestEnd);
            }
        }

        /// <summary>
        /// Sets the project management bar.
        /// </summary>
        private void SetProjectManagement(ComponentBar component, bool showHighlightedBars)
        {
            // Sets a component's project management activity to span its other activities, then
            // redraws it on its own point when expanded or on the group point when collapsed.
            // minStart starts at the schedule length in months as an upper bound and maxEnd at 0.
            double minStart = ConvertToMonths(_schedule.Properties["ScheduleDurationDays"].ToDouble());
            double maxEnd = 0;
            ActivityBar componentActivity = null;

            foreach (ActivityBar actbar in component.BarActivities)
            {
                if (actbar.BarActivity.ActivityType == Domain.Component.SchedulingActivityCode.ProjManage)
                {
                    componentActivity = actbar;
                }
                else
                {
                    minStart = Math.Min(minStart, ConvertToMonths(actbar.BarActivity.Start.ToDouble()));
                    maxEnd = Math.Max(maxEnd, ConvertToMonths(actbar.BarActivity.End.ToDouble()));
                }
            }
            if (componentActivity != null)
            {
                bool tempLock = componentActivity.BarActivity.Start.IsLocked;
                double lockedStart = componentActivity.BarActivity.Start.ToDouble();
                // The start is unlocked briefly so it can be recomputed, and then its user lock is
                // restored (read unlocked, a project management start is its activities' earliest
                // start). The end is written without unlocking.
                componentActivity.BarActivity.Start.IsLocked = false;
                // Example: with a start locked at month 10 and activities from month 12, Parse
                // gives 12 and the locked 10 is then put back; with activities from month 8, the
                // start stays at 8.
                componentActivity.BarActivity.Start.Parse(ConvertToDays(minStart));
                componentActivity.BarActivity.Start.IsLocked = tempLock;
                // A start the user locked stays unless an activity starts before it, as the
                // schedule's own SetProjectManagement keeps it: the activities start a lag after
                // it, so their earliest start would move it on by that lag at every redraw.
                if (tempLock && lockedStart < componentActivity.BarActivity.Start.ToDouble())
                    componentActivity.BarActivity.Start.ForceParse(lockedStart);
                componentActivity.BarActivity.End.Parse(ConvertToDays(maxEnd));
                int PointIndex = 0;
                int SeriesIndex = 0;
                // A collapsed component shows project management as its single group bar.
                if (component.Expanded)
                {
                    PointIndex = componentActivity.PointIndex;
                    SeriesIndex = componentActivity.SeriesIndex;
                }
                else
                {
                    PointIndex = component.PointIndex;
                    SeriesIndex = component.SeriesIndex;
                }
                ((ChartCore)cfxSchedule).IniValue[SeriesIndex, PointIndex] = ConvertToMonths(componentActivity.BarActivity.Start.ToDouble()) + OffsetStartMonths();
                ((ChartCore)cfxSchedule).Value[SeriesIndex, PointIndex] = ((ChartCore)cfxSchedule).IniValue[SeriesIndex, PointIndex] + ConvertToMonths(componentActivity.BarActivity.Duration.ToDouble());
                if (showHighlightedBars)
                {
                    ((ChartCore)cfxSchedule).Point[SeriesIndex, PointIndex] = SetSelectedPoint(PointIndex);
                }
            }
        }

        /// <summary>
        /// Finds the total project cost for this component.
        /// </summary>
        /// <param name="component">Select component</param>
        /// <param name="showHighlightedBars">Show highlighed bars</param>
        private void RefreshTotalPorjectCost(ProjectCostBar component, bool showHighlightedBars)
        {
            // Recomputes a cost group's start, end and duration from its items, in months. Items
            // spanning 3 to 10 and 5 to 14 give start 3, end 14 and duration 11. Start and
            // duration are unlocked only while written, keeping their user locks. The chart is
            // written only for a collapsed group, as an expanded one shows its items instead.
            double minStart = ConvertToMonths(_schedule.Properties["ScheduleDurationDays"].ToDouble());
            double maxEnd = 0;

            // Loop through activities
            foreach (ProjectCostItemBar activity in component.ItemBars)
            {
                minStart = Math.Min(minStart, ConvertToMonths(activity.BarActivity.Start.ToDouble()));
                maxEnd = Math.Max(maxEnd, ConvertToMonths(activity.BarActivity.End.ToDouble()));
            }

            // Calc the component.
            bool tempLock = component.Start.IsLocked;
            component.Start.IsLocked = false;
            component.Start.Parse(ConvertToDays(minStart));
            component.Start.IsLocked = tempLock;
            component.End.Parse(ConvertToDays(maxEnd));
            tempLock = component.Duration.IsLocked;
            component.Duration.IsLocked = false;
            component.Duration.Parse((int)maxEnd - (int)minStart);
            component.Duration.IsLocked = tempLock;

            int PointIndex = 0;
            int SeriesIndex = 0;
            // Refresh values
            if (!component.Expanded)
            {
                PointIndex = component.PointIndex;
                SeriesIndex = component.SeriesIndex;
                ((ChartCore)cfxSchedule).IniValue[SeriesIndex, PointIndex] = ConvertToMonths(component.Start.ToDouble()) + OffsetStartMonths();
                ((ChartCore)cfxSchedule).Value[SeriesIndex, PointIndex] = ((ChartCore)cfxSchedule).IniValue[SeriesIndex, PointIndex] + component.Duration.ToInt();
                if (showHighlightedBars)
                {
                    ((ChartCore)cfxSchedule).Point[SeriesIndex, PointIndex] = SetSelectedPoint(PointIndex);
                }
            }
        }

        /// <summary>
        /// Sets the mouse pointer
        /// <param name="e">System.Windows.Forms.MouseEventArgs</param>
        /// </summary>
        private void SetMousePointer(MouseEventArgsX e)
        {
            // Picks the hover cursor: resize arrows over the first oil line or within four pixels
            // of a bar's start or end, a move cursor elsewhere on a bar, and the default off the
            // bars. Project management, component and cost group bars get only the move cursor,
            // matching mouse down, which lets them only move.
            int seriesIndex;
            int pointIndex;
            object objectType;
            this.cfxSchedule.HitTest(e.X, e.Y, out seriesIndex, out pointIndex, out objectType);

            if (pointIndex < 0) // Nothing to drop on.
            {
                if (objectType == this.firstOil)
                {
                    this.Cursor = System.Windows.Forms.Cursors.SizeWE;
                }
                else
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
                return;
            }

            var scheduleLineItem = GetBarObjectByPoint(pointIndex) as ScheduleLineItem;
            if (scheduleLineItem != null)
            {
                if (scheduleLineItem.GetBarType == ScheduleLineItem.BarType.Activity)
                {
                    if (((ActivityBar)scheduleLineItem).BarActivity.ActivityType == Domain.Component.SchedulingActivityCode.ProjManage)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.SizeAll;
                        return;
                    }
                }
                else if ((scheduleLineItem.GetBarType == ScheduleLineItem.BarType.Component) || (scheduleLineItem.GetBarType == ScheduleLineItem.BarType.ProjectCost))
                {
                    this.Cursor = System.Windows.Forms.Cursors.SizeAll;
                    return;
                }
            }

            // The buffer is the width of four pixels in months at the current zoom, so the edge
            // zone stays the same on screen at any zoom.
            double mousePointInMonths = cfxSchedule.AxisY.PixelToValue(e.X);
            double startPointInMonths = ((ChartCore)cfxSchedule).IniValue[seriesIndex, pointIndex];
            double endPointInMonths = ((ChartCore)cfxSchedule).Value[seriesIndex, pointIndex];
            double buffer = mousePointInMonths - cfxSchedule.AxisY.PixelToValue(e.X - 4);
            if (mousePointInMonths > startPointInMonths - buffer && mousePointInMonths < startPointInMonths + buffer)
            {
                this.Cursor = System.Windows.Forms.Cursors.SizeWE;
                return;
            }
            if (mousePointInMonths < endPointInMonths + buffer && mousePointInMonths > endPointInMonths - buffer)
            {
                this.Cursor = System.Windows.Forms.Cursors.SizeWE;
                return;
            }
            this.Cursor = System.Windows.Forms.Cursors.SizeAll;
        }

        /// <summary>
        /// Initialises the display.
        /// </summary>
        private void InitialiseDisplay()
        {
            ((ChartCore)cfxSchedule).Gallery = SoftwareFX.ChartFX.Gallery.Gantt;
            ((ChartCore)cfxSchedule).Highlight.Enabled = false;
            // Configures the chart, table and calendar controls; it runs before any bars exist.
            cfxSchedule.AxisY.Position = AxisPosition.Top;

            // Date style
            _schedule.Properties["DateStyle"].Parse(false);
            // The dialog always opens in project-month mode: DateStyle has just been set to false,
            // so the project button is pushed and the calendar controls are disabled.
            tbrMain.Buttons[CALENDAR_BUTTON_INDEX].Pushed = _schedule.Properties["DateStyle"].ToBoolean();
            tbrMain.Buttons[PROJECT_BUTTON_INDEX].Pushed = !_schedule.Properties["DateStyle"].ToBoolean();
            SetCalendarControlsEnabled(tbrMain.Buttons[CALENDAR_BUTTON_INDEX].Pushed);

            // Setup chart parameters
            cfxSchedule.AxisY.Min = 0;
            // The time axis runs from 0 to the schedule duration in months.
            cfxSchedule.AxisY.Max = ConvertToMonths(_schedule.Properties["ScheduleDurationDays"].ToDouble());
            cfxSchedule.AxisY.Step = 6;
            cfxSchedule.BorderColor = Color.Transparent;

            // Setup point colours
            _selectedPoint = new SoftwareFX.ChartFX.PointAttributes(cfxSchedule);
            // Red for bars moved along with a drag, blue for collapsed groups, royal blue for
            // activities, dark gray for the bar being dragged.
            _selectedPoint.Color = Color.Red;
            _componentNormal = new SoftwareFX.ChartFX.PointAttributes(cfxSchedule);
            _componentNormal.Color = Color.Blue;
            _activityNormal = new SoftwareFX.ChartFX.PointAttributes(cfxSchedule);
            _activityNormal.Color = Color.RoyalBlue;
            _mainSelected = new SoftwareFX.ChartFX.PointAttributes(cfxSchedule);
            _mainSelected.Color = Color.DarkGray;

            // Setup table parameters
            _min.BackgroundImage = new FarPoint.Win.Picture(imgCS.Images[0]);
            // Images 0 and 1 of imgCS show on expanded and collapsed headers and image 2 on locked
            // cells; they make the marker cell types visible.
            _max.BackgroundImage = new FarPoint.Win.Picture(imgCS.Images[1]);
            _nType.BackgroundImage = new FarPoint.Win.Picture(imgCS.Images[2]);
            _componentLock.BackgroundImage = new FarPoint.Win.Picture(imgCS.Images[2]);
            // Locked number cells show whole numbers, never below 0.
            _nType.DecimalPlaces = 0;
            _nType.MinimumValue = 0;

            // Setup scalar.
            cmbScale.Items.Add(DurationView300);
            cmbScale.Items.Add(DurationView200);
            cmbScale.Items.Add(DurationView150);
            cmbScale.Items.Add(DurationView100);
            // Opens at 100%, where the whole schedule fits.
            cmbScale.Text = DurationView100;

            // Setup start month
            _schedule.Properties["StartMonth"].Parse(1);
            // StartMonth is reset to 1 and StartYear to next year each time the dialog opens.
            _schedule.Properties["StartYear"].Parse(System.DateTime.Today.Year + 1);
            ListDictionary monthList = new ListDictionary();

            for (int i = 1; i <= 12; i++)
            {
                monthList.Add(i, i);
            }
            // The month list 1 to 12 is filled only if the combo has no items.
            if (qvalcboMonth.HasItems == false)
            {
                qvalcboMonth.Items = monthList;
            }
            qvalcboMonth.QValue = _schedule.Properties["StartMonth"];
            qvaltxtYear.QValue = _schedule.Properties["StartYear"];

            // Set Durtion scale
            SetDurationScale();

            // Cost heading
            fpSchedule_Sheet.FrozenRowCount = 1;

            TextCellType textType = new TextCellType();
            textType.WordWrap = true;
            // Row 0 is the frozen, locked, word-wrapped heading row.
            fpSchedule_Sheet.Rows[0].CellType = textType;
            fpSchedule_Sheet.Rows[0].Locked = true;

            string currency = GetCurrencySymbol();

            string costHeadingText = "Cost (million " + currency + ")";
            fpSchedule_Sheet.Cells[0, 3].Text = costHeadingText;
            fpSchedule_Sheet.Cells[0, 3].HorizontalAlignment = CellHorizontalAlignment.Center;
            fpSchedule_Sheet.Cells[0, 3].VerticalAlignment = CellVerticalAlignment.Center;
            fpSchedule_Sheet.Cells[0, 4].Locked = true;
            // Data rows start white; the heading row keeps the control colour set below.
            fpSchedule_Sheet.Cells[1, 0, fpSchedule_Sheet.Rows.Count - 1, 4].BackColor = Color.White;

            // Contantants (first oil)
            firstOil = cfxSchedule.ConstantLines[0];
            // The first oil line is black and wider than the start-month line; it turns red when
            // its date is locked.
            firstOil.Color = Color.Black;
            firstOil.Axis = AxisItem.None;
            firstOil.Width = 3;
            firstOil.TextColor = Color.Black;

            // Contantants (first month)
            firstMonth = cfxSchedule.ConstantLines[1];
            firstMonth.Color = Color.Gray;
            firstMonth.Axis = AxisItem.None;
            firstMonth.Width = 2;
            firstMonth.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            firstMonth.ShowLine = false;
            firstMonth.TextColor = Color.Black;
            firstMonth.Alignment = StringAlignment.Far;

            // The axis is set up once the constant lines exist, as SetTimeView writes to
            // firstMonth.
            SetTimeView(false);

            // Disable the breakdown graph if there are no components.
            if (_components.Length == 0)
            {
                // Without components there is nothing to break down.
                tbnGraph.Enabled = false;
            }

            // Table headings
            Font tableFont = new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Bold);
            fpSchedule_Sheet.Cells[0, 0].Text = "Activity";
            fpSchedule_Sheet.Cells[0, 1].Text = "Start (mth)";
            fpSchedule_Sheet.Cells[0, 2].Text = "Duration (mths)";
            fpSchedule_Sheet.Cells[0, 4].Text = "Dist.";
            fpSchedule_Sheet.ColumnHeader.Visible = false;
            // Five columns in TableColumns order: Activity, Start, Duration, Cost and Dist.
            fpSchedule_Sheet.ColumnCount = 5;
            fpSchedule_Sheet.Columns[0, 4].BackColor = Color.White;
            fpSchedule_Sheet.Columns[0].Width = 132;
            fpSchedule_Sheet.Columns[1].Width = 51;
            fpSchedule_Sheet.Columns[2].Width = 51;
            fpSchedule_Sheet.Columns[3].Width = 66;
            fpSchedule_Sheet.Columns[4].Width = 46;
            fpSchedule_Sheet.RowHeader.Visible = false;
            fpSchedule_Sheet.Rows[0].Height = HEADER_HEIGHT;
            fpSchedule_Sheet.Rows[0].Locked = true;
            fpSchedule_Sheet.Rows[0].VerticalAlignment = CellVerticalAlignment.Center;
            fpSchedule_Sheet.Rows[0].HorizontalAlignment = CellHorizontalAlignment.Center;
            fpSchedule_Sheet.Rows[0].BackColor = Control.DefaultBackColor;
            fpSchedule_Sheet.Rows[0].Font = tableFont;
            fpSchedule_Sheet.Rows[0].ForeColor = Color.Black;
        }

        /// <summary>
        /// Gets the currency symbol.
        /// </summary>
        private string GetCurrencySymbol()
        {
            // Offshore and onshore cases take their currency symbol from different cost tables.
            string currency;
            if (this._schedule.OffshoreCase)
            {
                currency = DataAccess.JetDBReader.Cost.GetCurrencySymbol();
            }
            else
            {
                currency = DataAccess.JetDBReader.CostOnshore.GetCurrencySymbol();
            }
            return currency;
        }

        /// <summary>
        /// Disable calendar
        /// </summary>
        private void SetCalendarControlsEnabled(bool IsEnabled)
        {
            // The calendar month and year can be edited only in calendar mode.
            lblCalendar.Enabled = IsEnabled;
            bool IsReadonly = !IsEnabled;
            qvaltxtYear.ReadOnly = IsReadonly;
            qvaltxtYear.RefreshControl();
            qvalcboMonth.Enabled = IsEnabled;
            qvalcboMonth.RefreshControl();
        }

        /// <summary>
        /// Set Y Axis to the correct position, set component position and size
        /// </summary>
        private void SetLineItemPosition()
        {
            // Scrolls back to the top, then sizes the graph and sets its view.
            scrollVert.Value = 0;
            ReSizeGraph();
            SetViewableArea();
        }

        /// <summary>
        /// Adjusts the duration scale of the schedule according to the current value of cmbScale.
        /// </summary>
        private void SetDurationScale()
        {
            // Zoom sets how many times the axis is stretched, and the visible window is the
            // schedule length divided by it. Example: a 120-month schedule at 200% shows 60 months
            // at once, with the scroll bar ranging over 0 to 120 and a large change of 60. At 100%
            // the whole schedule fits, so horizontal scrolling is disabled.
            double viewablePeriod = 1;
            scrollHor.Enabled = true;
            lblHide.Visible = (cmbScale.Text != DurationView100);
            switch (cmbScale.Text)
            {
                case DurationView300:
                    viewablePeriod = 3.0;
                    break;
                case DurationView200:
                    viewablePeriod = 2.0;
                    break;
                case DurationView150:
                    viewablePeriod = 1.5;
                    break;
                case DurationView100:
                    viewablePeriod = 1.0;
                    scrollHor.Enabled = false;
                    break;
            }

            double xWindow = ConvertToMonths(_schedule.Properties["ScheduleDurationDays"].ToDouble()) / viewablePeriod;

            cfxSchedule.AxisY.SetScrollView(0, xWindow);
            cfxSchedule.Refresh();

            scrollHor.Minimum = 0;
            scrollHor.Maximum = ConvertToMonths(_schedule.Properties["ScheduleDurationDays"].ToDouble());
            // A page of the horizontal scroll bar is one window width.
            scrollHor.LargeChange = (int)xWindow;
            scrollHor.SmallChange = 1;
        }

        /// <summary>
        /// Setup the Activity bars
        /// </summary>
        private void SetupBars()
        {
            // Builds the bar objects with their starting point indexes, counting down from the
            // top: for each cost group a blank spacer then the group, then for each component a
            // spacer then the component, and a last spacer. Example with one cost group and one
            // component: 18 points, so the cost spacer is 17, the group 16, the component spacer
            // 15, the component 14 and the last spacer 13.
            int numberOfActivites = _components.Length + _projectCosts.Length;
            int numberOfChildObjects = 0;
            int row = 0;
            int NumberOfChartValues = 0;
            // One slot per component for its spacer and one for itself, plus the trailing spacer.
            _compBar = new ComponentBar[_components.Length * 2 + 1];

            // Set up for the components
            ComponentBar component = null;
            ActivityBar activity = null;
            _projectCostsBars = new ProjectCostBar[_projectCosts.Length * 2];

            foreach (Component comp in _components)
            {
                numberOfChildObjects += comp.Activities.Length;
            }

            foreach (ProjectCostsSchedule comp in _projectCosts)
            {
                numberOfChildObjects += comp.Activities.Length;
            }

            // Sheet rows: a header and a total row per group, one row per activity, and two more.
            NumberOfChartValues = numberOfActivites * 2 + numberOfChildObjects + 2; // Add an an extra for the blanks.
            fpSchedule_Sheet.RowCount = NumberOfChartValues;
            // _maxNumberOfBars is set before any point index is worked out from it.
            SetNumberOfViewableRows(false);
            int maxbars = _maxNumberOfBars;

            // Create project costs 
            foreach (ProjectCostsSchedule cost in _projectCosts)
            {
                // blank control bar
                ProjectCostBar controlItem = new ProjectCostBar(null, 0, maxbars - (row + 1));
                _projectCostsBars[row] = controlItem;
                row++;
                controlItem = new ProjectCostBar(cost, 0, maxbars - (row + 1));
                controlItem.Expanded_Changed += new ProjectCostExpanded_ChangedEvent(ProjectCost_Changed);
                controlItem.ItemBars = new ProjectCostItemBar[controlItem.ProjectCosts.Activities.Length];
                int cHoldRow = 0;
                foreach (IActivity comAct in controlItem.ProjectCosts.Activities)
                {
                    // Each cost item is given the MinStart and MaxEnd lookups and its group's
                    // phase.
                    ProjectCostItemBar itemBar = new ProjectCostItemBar(comAct, controlItem, new Func<Domain.Component.PhaseTypes, double>(this.MinStart), new Func<Domain.Component.PhaseTypes, double>(this.MaxEnd), cost.Phase);
                    controlItem.ItemBars[cHoldRow] = itemBar;
                    cHoldRow++;
                }
                // The group's totals are worked out once all its items exist.
                controlItem.Recalculate();
                _projectCostsBars[row] = controlItem;
                row++;
            }

            foreach (Component comp in _components)
            {
                // blank control bar
                component = new ComponentBar(null, 0, maxbars - (row + 1));
                // row counts lines across both arrays, so the cost bars already placed are
                // subtracted to index _compBar.
                _compBar[row - _projectCostsBars.Length] = component;
                row++;
                // comp
                component = new ComponentBar(comp, 0, maxbars - (row + 1));
                component.Expanded_Changed += new Expanded_ChangedEvent(Component_Changed);
                component.BarActivities = new ActivityBar[comp.Activities.Length];
                int cHolder = 0;

                foreach (Activity compact in component.BarComponent.Activities)
                {
                    // Activity bars get no point index here; the expand handlers assign them when
                    // their group is expanded.
                    activity = new ActivityBar(compact, component);
                    component.BarActivities[cHolder] = activity;
                    cHolder++;
                }
                _compBar[row - _projectCostsBars.Length] = component;
                row++;
            }
            // blank control bar
            component = new ComponentBar(null, 0, maxbars - (row + 1));
            _compBar[row - _projectCostsBars.Length] = component;
        }

        /// <summary>
        /// Start of a phase in days. The main phase uses the schedule's main phase start. Other
        /// phases start the schedule's difference before the main component's start, never below 0,
        /// or at 0 with no main component.
        /// </summary>
        private double MinStart(Domain.Component.PhaseTypes phaseTypes)
        {
            if (phaseTypes == Domain.Component.PhaseTypes.Main)
            {
                return _schedule.MainPhaseStart;
            }
            else if (_schedule.MainProjectComponent() != null)
            {
                return Math.Max(_schedule.MainProjectComponent().Start - _schedule.ExploMainStartDiff, 0);
            }
            return 0.0;
        }

        /// <summary>
        /// Latest end among the components of the phase, or 0 if there are none.
        /// </summary>
        private double MaxEnd(Domain.Component.PhaseTypes phaseTypes)
        {
            var comp = _components.Where(c => c.Phase.ToInt() == (int)phaseTypes);

            if (comp != null && comp.Any())
                return _components.Where(c => c.Phase.ToInt() == (int)phaseTypes).Max(c => c.End);
            else return 0;
        }


        /// <summary>
        /// Draws the bars on the gantt bar chart.
        /// </summary>
        private void DrawBars()
        {
            ((ChartCore)cfxSchedule).OpenData(COD.Values, 1, _maxNumberOfBars);
            ((ChartCore)cfxSchedule).OpenData(COD.IniValues, 1, _maxNumberOfBars);
            // Writes every displayed bar into the chart: a collapsed group as one bar, an expanded
            // group as one bar per activity, and spacers and unused points pushed far off the axis
            // with 1e108. Values are months plus the calendar offset, and every bar colour goes
            // back to normal. Offset holds the last point written.
            int Offset = 0;

            foreach (ProjectCostBar costBar in _projectCostsBars)
            {
                if (costBar.ProjectCosts == null)
                {
                    ((ChartCore)cfxSchedule).Value[costBar.SeriesIndex, costBar.PointIndex] = 1e108;
                    // The spacer's point is recorded as the last one written.
                    Offset = costBar.PointIndex;
                }
                else if (!costBar.Expanded)
                {
                    ((ChartCore)cfxSchedule).IniValue[costBar.SeriesIndex, costBar.PointIndex] = ConvertToMonths(costBar.Start.ToDouble()) + OffsetStartMonths();
                    ((ChartCore)cfxSchedule).Value[costBar.SeriesIndex, costBar.PointIndex] = ConvertToMonths(costBar.End.ToDouble()) + OffsetStartMonths();
                    ((ChartCore)cfxSchedule).Point[costBar.SeriesIndex, costBar.PointIndex] = _componentNormal;
                    Offset = costBar.PointIndex;
                    // DisplayFirstOil acts only for component bars, so calls from the cost loop
                    // change nothing.
                    DisplayFirstOil(Offset);
                }
                else
                {
                    foreach (ProjectCostItemBar activityBar in costBar.ItemBars)
                    {
                        ((ChartCore)cfxSchedule).IniValue[activityBar.SeriesIndex, activityBar.PointIndex] = ConvertToMonths(activityBar.BarActivity.Start.ToDouble()) + OffsetStartMonths();
                        ((ChartCore)cfxSchedule).Value[activityBar.SeriesIndex, activityBar.PointIndex] = ConvertToMonths(activityBar.BarActivity.End.ToDouble()) + OffsetStartMonths();
                        ((ChartCore)cfxSchedule).Point[activityBar.SeriesIndex, activityBar.PointIndex] = _activityNormal;
                        Offset = activityBar.PointIndex;
                        DisplayFirstOil(Offset);
                    }
                }
            }

            // Make sure nothing is displayed on the top activities.
            for (int i = Offset - 1; i >= 0; i--)
            {
                ((ChartCore)cfxSchedule).Value[0, i] = 1e108;
            }
            // Components follow the cost groups, lower on the chart. The blanking loop above also
            // covered their points, and they are written again here.
            foreach (ComponentBar componentBar in _compBar)
            {

                if (componentBar.BarComponent == null)
                {
                    ((ChartCore)cfxSchedule).Value[componentBar.SeriesIndex, componentBar.PointIndex] = 1e108;
                    Offset = componentBar.PointIndex;
                }
                else if (!componentBar.Expanded)
                {
                    ((ChartCore)cfxSchedule).IniValue[componentBar.SeriesIndex, componentBar.PointIndex] = ConvertToMonths(componentBar.BarComponent.Start) + OffsetStartMonths();
                    ((ChartCore)cfxSchedule).Value[componentBar.SeriesIndex, componentBar.PointIndex] = ConvertToMonths(componentBar.BarComponent.End) + OffsetStartMonths();
                    ((ChartCore)cfxSchedule).Point[componentBar.SeriesIndex, componentBar.PointIndex] = _componentNormal;
                    Offset = componentBar.PointIndex;
                    DisplayFirstOil(Offset);
                }
                else
                {
                    foreach (ActivityBar activityBar in componentBar.BarActivities)
                    {
                        ((ChartCore)cfxSchedule).IniValue[activityBar.SeriesIndex, activityBar.PointIndex] = ConvertToMonths(activityBar.BarActivity.Start.ToDouble()) + OffsetStartMonths();
                        ((ChartCore)cfxSchedule).Value[activityBar.SeriesIndex, activityBar.PointIndex] = ConvertToMonths(activityBar.BarActivity.End.ToDouble()) + OffsetStartMonths();
                        ((ChartCore)cfxSchedule).Point[activityBar.SeriesIndex, activityBar.PointIndex] = _activityNormal;
                        Offset = activityBar.PointIndex;
                        DisplayFirstOil(Offset);
                    }
                }

            }
            // Make sure nothing is displayed on the top activities.
            for (int i = Offset - 1; i >= 0; i--)
            {
                ((ChartCore)cfxSchedule).Value[0, i] = 1e108;
            }

            ((ChartCore)cfxSchedule).CloseData(COD.Values);
            ((ChartCore)cfxSchedule).CloseData(COD.IniValues);

            // Sections depend on which groups are expanded, so they are rebuilt along with the
            // bars.
            if (!_noRefresh)
            {
                DrawSections();
                cfxSchedule.Refresh();
            }
        }

        /// <summary>
        /// Draws the sections.
        /// </summary>
        private void DrawSections()
        {
            // Rebuilds the shaded axis sections. For each point owned by an expanded group, a
            // section is written spanning that group's first to last activity point, each shifted
            // by one to its axis position.
            ComponentBar component = null;
            ProjectCostBar cost = null;
            int first;
            int last;
            int section = 0;
            this.cfxSchedule.AxisX.Sections.Clear();
            if (!_noRefresh)
            {
                cfxSchedule.Refresh();
            }

            // Every chart point is visited, and a section is added each time the point belongs to
            // an expanded group.
            for (int point = 0; point < _maxNumberOfBars; point++)
            {
                var scheduleLineItem = GetComponentByPoint(point);
                component = scheduleLineItem as ComponentBar;
                cost = scheduleLineItem as ProjectCostBar;
                if ((component != null) && (component.BarComponent != null) && component.Expanded)
                {
                    first = _maxNumberOfBars;
                    last = -1;
                    foreach (ActivityBar activityBar in component.BarActivities)
                    {
                        first = Math.Min(first, activityBar.PointIndex);
                        last = Math.Max(last, activityBar.PointIndex);
                    }
                    first++;
                    last++;
                    AxisSection aSection = cfxSchedule.AxisX.Sections[section];
                    aSection.From = first;
                    aSection.To = last;
                    aSection.Gridlines = true;
                    aSection.BackColor = Color.FromArgb(32, Color.LightGreen);
                    aSection.Grid.Style = DashStyle.DashDot;
                    section++;
                }
                if ((cost != null) && (cost.ProjectCosts != null) && cost.Expanded)
                {
                    first = _maxNumberOfBars;
                    last = -1;
                    foreach (ProjectCostItemBar activityBar in cost.ItemBars)
                    {
                        first = Math.Min(first, activityBar.PointIndex);
                        last = Math.Max(last, activityBar.PointIndex);
                    }
                    first++;
                    last++;
                    AxisSection aSection = cfxSchedule.AxisX.Sections[section];
                    aSection.From = first;
                    aSection.To = last;
                    aSection.Gridlines = true;
                    aSection.BackColor = Color.FromArgb(32, Color.LightGreen);
                    aSection.Grid.Style = DashStyle.DashDot;
                    section++;
                }
            }
            if (!_noRefresh)
            {
                cfxSchedule.Refresh();
            }
        }

        /// <summary>
        /// Fills the sheet below the heading. Each group takes a bold header row with the collapsed
        /// image spanning all columns, a visible total row with the project management or group
        /// start, duration and cost, and one hidden row per activity. A spacer bar takes no row of
        /// its own: it points at the row after the current one, which the next group's header then
        /// takes.
        /// </summary>
        private void DisplayTable()
        {
            int row = 0;
            var precised1 = new NumberCellType();
            precised1.DecimalPlaces = 3;
            var precised0 = new NumberCellType();
            precised0.DecimalPlaces = 0;

            foreach (ProjectCostBar controlbar in _projectCostsBars)  // Loop through each line item
            {
                if (controlbar.ProjectCosts == null)
                {
                    // dummy bar which is nothing but space 
                    controlbar.Row = fpSchedule_Sheet.Rows[row + 1];
                    continue;
                }
                row++;
                // component name.
                controlbar.Row = fpSchedule_Sheet.Rows[row];
                fpSchedule_Sheet.Cells[row, ACTIVITY_COLUMN].Text = _indent + controlbar.ProjectCosts.Name;
                fpSchedule_Sheet.Cells[row, ACTIVITY_COLUMN].Font = _lockedFont;
                fpSchedule_Sheet.Cells[row, ACTIVITY_COLUMN].CellType = _max;
                fpSchedule_Sheet.Cells[row, ACTIVITY_COLUMN].ColumnSpan = 5;
                fpSchedule_Sheet.Rows[row].Locked = true;
                // The Cost column is never editable.
                fpSchedule_Sheet.Columns[3].Locked = true;
                IActivity component = controlbar;
                row++;
                fpSchedule_Sheet.Rows[row].Visible = true;
                // Project management =  component start and duration
                fpSchedule_Sheet.Cells[row, ACTIVITY_COLUMN].Text = "    Total costs";
                fpSchedule_Sheet.Cells[row, ACTIVITY_COLUMN].Locked = true;
                fpSchedule_Sheet.Cells[row, 1].Value = ConvertToMonths(component.Start.ToDouble());
                fpSchedule_Sheet.Cells[row, 1].ForeColor = Color.Blue;
                fpSchedule_Sheet.Cells[row, 1].CellType = precised0;
                // Passing the value's own lock state keeps it. A locked value also gets the cell's
                // figure written back, so it is snapped to whole months.
                LockAndSave(component.Start,
                            fpSchedule_Sheet.Cells[row, 1],
                            component.Start.IsLocked);
                // A group's duration follows its items, so the cell is read-only.
                fpSchedule_Sheet.Cells[row, 2].Value = component.Duration.ToInt();
                fpSchedule_Sheet.Cells[row, 2].Locked = true;
                fpSchedule_Sheet.Cells[row, 3].Value = controlbar.ProjectCosts.Cost;
                fpSchedule_Sheet.Cells[row, 3].CellType = precised1;
                fpSchedule_Sheet.Cells[row, 4].Locked = true;
                foreach (ProjectCostItemBar componentActbar in controlbar.ItemBars)
                {
                    row++;
                    // Dist posibilities are as follows: 0-Flat,1-Conical,2-Inv Conical,3-Triangular
                    int dist = componentActbar.BarActivity.Distribution.ToInt();
                    componentActbar.Row = fpSchedule_Sheet.Rows[row];
                    fpSchedule_Sheet.Rows[row].Visible = false;
                    fpSchedule_Sheet.Cells[row, ACTIVITY_COLUMN].Text = _indent + componentActbar.BarActivity.ActivityName;
                    fpSchedule_Sheet.Cells[row, ACTIVITY_COLUMN].Locked = true;
                    fpSchedule_Sheet.Cells[row, 1].Value = ConvertToMonths(componentActbar.BarActivity.Start.ToDouble());
                    fpSchedule_Sheet.Cells[row, 1].ForeColor = Color.Blue;
                    LockAndSave(componentActbar.BarActivity.Start,
                                fpSchedule_Sheet.Cells[row, 1],
                                componentActbar.BarActivity.Start.IsLocked);
                    fpSchedule_Sheet.Cells[row, 2].Value = componentActbar.BarActivity.Duration.ToInt();
                    fpSchedule_Sheet.Cells[row, 2].ForeColor = Color.Blue;
                    // Cost item durations are in months and are saved through the month variant,
                    // with no day conversion.
                    LockAndSaveInMonth(componentActbar.BarActivity.Duration,
                                fpSchedule_Sheet.Cells[row, 2],
                                componentActbar.BarActivity.Duration.IsLocked);
                    fpSchedule_Sheet.Cells[row, 3].Value = componentActbar.BarActivity.Cost;
                    fpSchedule_Sheet.Cells[row, 3].CellType = precised1;
                    if (componentActbar.BarActivity.Distribution.IsLocked)
                    {
                        fpSchedule_Sheet.Cells[row, 4].Text = "   " + Activity.DistributionString((Activity.DistributionType)componentActbar.BarActivity.Distribution.ToInt());
                        fpSchedule_Sheet.Cells[row, 4].Font = _lockedFont;
                        fpSchedule_Sheet.Cells[row, 4].CellType = _componentLock;
                    }
                    else
                    {
                        fpSchedule_Sheet.Cells[row, 4].Text = Activity.DistributionString((Activity.DistributionType)componentActbar.BarActivity.Distribution.ToInt());
                        fpSchedule_Sheet.Cells[row, 4].CellType = null;
                    }
                    // The distribution is changed through the distribution editor, not typed, so
                    // its cell is read-only.
                    fpSchedule_Sheet.Cells[row, 4].Locked = true;
                    fpSchedule_Sheet.Cells[row, 4].HorizontalAlignment = CellHorizontalAlignment.Center;
                    fpSchedule_Sheet.Cells[row, 4].ForeColor = Color.Blue; // All children are blue
                }
            }
            foreach (ComponentBar controlbar in _compBar)  // Loop through each line item
            {
                if (controlbar.BarComponent == null)
                {
                    // dummy bar which is nothing but space 
                    controlbar.Row = fpSchedule_Sheet.Rows[row + 1];
                    continue;
                }
                row++;
                // component name.
                controlbar.Row = fpSchedule_Sheet.Rows[row];
                fpSchedule_Sheet.Cells[row, ACTIVITY_COLUMN].Text = _indent + controlbar.BarComponent.Name;
                fpSchedule_Sheet.Cells[row, ACTIVITY_COLUMN].Font = _lockedFont;
                fpSchedule_Sheet.Cells[row, ACTIVITY_COLUMN].CellType = _max;
                fpSchedule_Sheet.Cells[row, ACTIVITY_COLUMN].ColumnSpan = 5;
                fpSchedule_Sheet.Rows[row].Locked = true;
                fpSchedule_Sheet.Columns[3].Locked = true;
                IActivity component = controlbar.ProjectManagementBar.BarActivity;
                row++;

                fpSchedule_Sheet.Rows[row].Visible = true;
                // Project management =  component start and duration
                fpSchedule_Sheet.Cells[row, ACTIVITY_COLUMN].Text = "    Total CAPEX";
                fpSchedule_Sheet.Cells[row, ACTIVITY_COLUMN].Locked = true;
                fpSchedule_Sheet.Cells[row, 1].Value = ConvertToMonths(component.Start.ToDouble());
                fpSchedule_Sheet.Cells[row, 1].ForeColor = Color.Blue;
                fpSchedule_Sheet.Cells[row, 1].CellType = precised0;
                LockAndSave(component.Start,
                            fpSchedule_Sheet.Cells[row, 1],
                            component.Start.IsLocked);
                fpSchedule_Sheet.Cells[row, 2].Value = ConvertToMonths(component.Duration.ToDouble());
                fpSchedule_Sheet.Cells[row, 2].Locked = true;
                // Component costs are shown in millions to three decimals.
                fpSchedule_Sheet.Cells[row, 3].Value = controlbar.BarComponent.Cost / 1000000;
                fpSchedule_Sheet.Cells[row, 3].CellType = precised1;
                fpSchedule_Sheet.Cells[row, 4].Locked = true;
                foreach (ActivityBar componentActbar in controlbar.BarActivities)
                {
                    row++;
                    componentActbar.Row = fpSchedule_Sheet.Rows[row];
                    fpSchedule_Sheet.Rows[row].Visible = false;
                    fpSchedule_Sheet.Cells[row, ACTIVITY_COLUMN].Text = _indent + componentActbar.BarActivity.ActivityName;
                    fpSchedule_Sheet.Cells[row, ACTIVITY_COLUMN].Locked = true;
                    fpSchedule_Sheet.Cells[row, 1].Value = ConvertToMonths(componentActbar.BarActivity.Start.ToDouble());
                    fpSchedule_Sheet.Cells[row, 1].ForeColor = Color.Blue;
                    LockAndSave(componentActbar.BarActivity.Start,
                                fpSchedule_Sheet.Cells[row, 1],
                                componentActbar.BarActivity.Start.IsLocked);
                    fpSchedule_Sheet.Cells[row, 2].Value = ConvertToMonths(componentActbar.BarActivity.Duration.ToDouble());
                    // Project management's duration follows its activities, so it cannot be
                    // edited.
                    if (componentActbar.BarActivity.ActivityType == Domain.Component.SchedulingActivityCode.ProjManage)
                    {
                        fpSchedule_Sheet.Cells[row, 2].Locked = true;
                    }
                    else
                    {
                        fpSchedule_Sheet.Cells[row, 2].ForeColor = Color.Blue;
                        LockAndSave(componentActbar.BarActivity.Duration,
                                    fpSchedule_Sheet.Cells[row, 2],
                                    componentActbar.BarActivity.Duration.IsLocked);
                    }
                    fpSchedule_Sheet.Cells[row, 3].Value = componentActbar.BarActivity.Cost / 1000000;
                    fpSchedule_Sheet.Cells[row, 3].CellType = precised1;
                    if (componentActbar.BarActivity.Distribution.IsLocked)
                    {
                        fpSchedule_Sheet.Cells[row, 4].Text = "   " + Activity.DistributionString((Activity.DistributionType)componentActbar.BarActivity.Distribution.ToInt());
                        fpSchedule_Sheet.Cells[row, 4].Font = _lockedFont;
                        fpSchedule_Sheet.Cells[row, 4].CellType = _componentLock;
                    }
                    else
                    {
                        fpSchedule_Sheet.Cells[row, 4].Text = Activity.DistributionString((Activity.DistributionType)componentActbar.BarActivity.Distribution.ToInt());
                        fpSchedule_Sheet.Cells[row, 4].CellType = null;
                    }
                    fpSchedule_Sheet.Cells[row, 4].Locked = true;
                    fpSchedule_Sheet.Cells[row, 4].HorizontalAlignment = CellHorizontalAlignment.Center;
                    fpSchedule_Sheet.Cells[row, 4].ForeColor = Color.Blue; // All children are blue
                }
            }
            // Rows after the last group stay read-only. One extra row is added at the end, which
            // CountExpandedRows leaves out of its count.
            fpSchedule_Sheet.Cells[row + 1, 0, fpSchedule_Sheet.Rows.Count - 1, 4].Locked = true;
            fpSchedule_Sheet.RowCount += 1;
            fpSchedule_Sheet.Cells[row + 2, 0, fpSchedule_Sheet.Rows.Count - 1, 4].Locked = true;
            // Sizes the table and chart to the rows now visible.
            ScrollCheck(false);
        }
        /// <summary>
        /// Sets up the vertical scroll bar and resizes the table and the chart.
        /// </summary>
        private void ScrollCheck(bool resizing)
        {
            // Fits the table to its visible rows. The form height less 160 pixels, divided by the
            // row height and rounded down, gives how many rows fit: a 586-pixel form gives 426 /
            // 20, so 21 rows. Fewer visible rows shrink the table and leave no vertical scrolling;
            // more set the scroll maximum to the excess. The chart is kept one row taller than the
            // table.
            int containerHeight = 0;
            int fpHeight = (int)Maths.RoundDown((Height - 160) / (double)ROW_HEIGHT, 0);
            int fpRows = this.CountExpandedRows();
            this.scrollVert.Minimum = 0;
            this.scrollVert.LargeChange = 1;
            this.scrollVert.SmallChange = 1;

            if (fpRows < fpHeight)
            {
                this.scrollVert.Maximum = 0;
                containerHeight = fpRows * ROW_HEIGHT + HEADER_HEIGHT;
            }
            else
            {
                this.scrollVert.Maximum = fpRows - fpHeight;
                containerHeight = fpHeight * ROW_HEIGHT + HEADER_HEIGHT;

            }
            fpSchedule.Height = containerHeight;
            cfxSchedule.Height = fpSchedule.Height + ROW_HEIGHT;
            // ReSizeGraph calls back here with resizing set to true, which keeps the two from
            // calling each other.
            if (!resizing)
            {
                ReSizeGraph();
            }
        }
        /// <summary>
        /// Count the number of re-arranged rows
        /// </summary>
        /// <returns></returns>
        private int CountExpandedRows()
        {
            // Counts the visible rows including heading row 0, leaving out the extra last row that
            // DisplayTable adds.
            int CountRows = 0;
            for (int i = 0; i < fpSchedule_Sheet.RowCount - 1; i++)
            {
                if (fpSchedule_Sheet.Rows[i].Visible)
                {
                    CountRows++;
                }
            }
            return CountRows;
        }

        /// <summary>
        /// A collapsed component is refreshed through its total row, an expanded one activity row
        /// by activity row.
        /// </summary>
        private void RefreshTableValues(ComponentBar componentBar)
        {
            if (!componentBar.Expanded)
            {
                RefreshTableValues((object)componentBar);
                return;
            }
            foreach (ActivityBar actBar in componentBar.BarActivities)
            {
                RefreshTableValues(actBar);
            }
        }

        /// <summary>
        /// Same split for cost groups.
        /// </summary>
        private void RefreshTableValues(ProjectCostBar componentBar)
        {
            if (!componentBar.Expanded)
            {
                RefreshTableValues((object)componentBar);
                return;
            }
            foreach (ProjectCostItemBar actBar in componentBar.ItemBars)
            {
                RefreshTableValues(actBar);
            }
        }

        /// <summary>
        /// Copies a bar's chart position back into the table and the schedule's values: start and
        /// duration cells in months without the calendar offset, then the start, end and duration
        /// values. A start or duration that no longer matches is saved and locked, as a value the
        /// user placed; one that matches keeps its lock state. Example: chart values 15 to 27 with
        /// offset 3 give start 12 and duration 12.
        /// </summary>
        private void RefreshTableValues(object selectedBar)
        {
            // Refresh Table values
            double start;
            double end;
            int selectedRow;
            IActivity act = null;
            ProjectCostBar costs = null;
            if (((ScheduleLineItem)selectedBar).GetBarType == ScheduleLineItem.BarType.Component)
            {
                ComponentBar component = (ComponentBar)selectedBar;

                // Group bars write to their total row, one below the header.
                selectedRow = component.Row.Index + 1;
                start = ((ChartCore)cfxSchedule).IniValue[component.SeriesIndex, component.PointIndex] - OffsetStartMonths();
                end = ((ChartCore)cfxSchedule).Value[component.SeriesIndex, component.PointIndex] - OffsetStartMonths();
                act = component.ProjectManagementBar.BarActivity;
            }
            else if (((ScheduleLineItem)selectedBar).GetBarType == ScheduleLineItem.BarType.Activity)
            {
                ActivityBar activity = (ActivityBar)selectedBar;
                selectedRow = activity.Row.Index;
                start = ((ChartCore)cfxSchedule).IniValue[activity.SeriesIndex, activity.PointIndex] - OffsetStartMonths();
                end = ((ChartCore)cfxSchedule).Value[activity.SeriesIndex, activity.PointIndex] - OffsetStartMonths();
                act = activity.BarActivity;
            }
            else if (((ScheduleLineItem)selectedBar).GetBarType == ScheduleLineItem.BarType.ProjectCost)
            {
                ProjectCostBar component = (ProjectCostBar)selectedBar;

                selectedRow = component.Row.Index + 1;
                start = ((ChartCore)cfxSchedule).IniValue[component.SeriesIndex, component.PointIndex] - OffsetStartMonths();
                end = ((ChartCore)cfxSchedule).Value[component.SeriesIndex, component.PointIndex] - OffsetStartMonths();
                costs = component;
            }
            else
            {
                ProjectCostItemBar activity = (ProjectCostItemBar)selectedBar;
                selectedRow = activity.Row.Index;
                start = ((ChartCore)cfxSchedule).IniValue[activity.SeriesIndex, activity.PointIndex] - OffsetStartMonths();
                end = ((ChartCore)cfxSchedule).Value[activity.SeriesIndex, activity.PointIndex] - OffsetStartMonths();
                act = activity.BarActivity;
            }
            Cell start1 = fpSchedule_Sheet.Cells[selectedRow, (int)START_COLUMN];

            start1.Value = (int)start;

            QValue qStart;
            QValue qEnd;
            QValue qDuration;
            if (costs != null)
            {
                qStart = costs.Start;
                qEnd = costs.End;
                qDuration = costs.Duration;
            }
            else
            {
                qStart = act.Start;
                qEnd = act.End;
                qDuration = act.Duration;
            }

            // Compared in whole months, so the stored day value is replaced and locked only when
            // the bar has moved.
            if (ConvertToMonths(qStart.ToDouble()) != (int)start)
            {
                LockAndSave(qStart,
                            start1);
            }
            else
            {
                LockAndSave(qStart,
                            start1,
                            qStart.IsLocked);
            }

            if (costs != null)
            {
                // The cost group is given its new start; the flag is true when this is the bar
                // being dragged.
                costs.SetNewStart(qStart.ToDouble(), (selectedBar == _selectedBar));
            }

            start1 = fpSchedule_Sheet.Cells[selectedRow, (int)TableColumns.Duration];
            start1.Value = (int)end - (int)start;

            // Set end time where the bar's end moved: as the start, an unmoved end keeps its days.
            if (ConvertToMonths(qEnd.ToDouble()) != (int)end)
                qEnd.Parse(ConvertToDays(end));

            // Duration
            int duration = 0;
            // Cost group and cost item durations are stored in months; all others in days.
            if ((costs != null) || (act is ProjectCostsItemSchedule))
            {
                duration = qDuration.ToInt();
            }
            else
            {
                duration = ConvertToMonths(qDuration.ToDouble());
            }
            if (duration != (int)end - (int)start)
            {
                if ((((ScheduleLineItem)selectedBar).GetBarType == ScheduleLineItem.BarType.ProjectCostItem) || (costs != null))
                {
                    if ((((ScheduleLineItem)selectedBar).GetBarType == ScheduleLineItem.BarType.ProjectCostItem) && (act.Distribution.ToInt() == 5)) // Square so no lock
                    {
                        LockAndSaveInMonth(qDuration, start1, qDuration.IsLocked);
                    }
                    else
                    {
                        LockAndSaveInMonth(qDuration, start1);
                    }
                }
                else
                {
                    LockAndSave(qDuration, start1);
                }
            }
            else
            {
                if ((((ScheduleLineItem)selectedBar).GetBarType == ScheduleLineItem.BarType.ProjectCostItem) || (costs != null))
                {
                    LockAndSaveInMonth(qDuration, start1, qDuration.IsLocked);
                }
                else
                {
                    LockAndSave(qDuration, start1, qDuration.IsLocked);
                }
            }
            // Keeps the total row in step when the line is project management.
            UpdateTotalCapex(selectedBar);
        }

        /// <summary>
        /// The total row of a component shows its project management activity, so when that
        /// activity's own row changes the total row's start and duration cells are rewritten too.
        /// </summary>
        private void UpdateTotalCapex(object lineItem)
        {
            if (((ScheduleLineItem)lineItem).GetBarType == ScheduleLineItem.BarType.Activity)
            {
                IActivity activity = ((ActivityBar)lineItem).BarActivity;
                if (activity.ActivityType == Domain.Component.SchedulingActivityCode.ProjManage)
                {
                    ComponentBar component = ((ActivityBar)lineItem).ComponentBar;
                    // Object is Linked. 
                    Cell cell;

                    cell = fpSchedule_Sheet.Cells[component.Row.Index + 1, (int)START_COLUMN];
                    cell.Value = ConvertToMonths(activity.Start.ToDouble());
                    LockAndSave(activity.Start, cell, activity.Start.IsLocked);

                    cell = fpSchedule_Sheet.Cells[component.Row.Index + 1, (int)TableColumns.Duration];
                    cell.Value = ConvertToMonths(activity.Duration.ToDouble());
                    LockAndSave(activity.Duration, cell, activity.Duration.IsLocked);
                }
            }
            if (((ScheduleLineItem)lineItem).GetBarType == ScheduleLineItem.BarType.ProjectCostItem)
            {
                IActivity activity = ((ProjectCostItemBar)lineItem).BarActivity;
            }
        }

        /// <summary>
        /// Sorts a date by lock state. This is a method overload used for items (activities) that cannot be displayed in months
        /// such as months and other small duration periods.
        /// </summary>
        private void LockAndSaveInMonth(QValue qVal, Cell cell, bool lockValue)
        {
            // Month variant of the three-argument LockAndSave, for values stored in months:
            // locking saves the cell's whole number with no day conversion, unlocking only
            // restyles and clears the lock.
            if (lockValue)
            {
                LockAndSaveInMonth(qVal, cell);
                return;
            }
            var precised0 = new NumberCellType();
            precised0.DecimalPlaces = 0;
            cell.Font = _unlockedFont;
            cell.CellType = precised0;
            qVal.IsLocked = false;
            return;
        }

        /// <summary>
        /// Writes the cell's value into the QValue, unlocking it for Parse, and then locks it
        /// unless the cell is read-only. An editable cell then gets the bold locked style.
        /// </summary>
        private void LockAndSaveInMonth(QValue qVal, Cell cell)
        {
            if (qVal != null)
            {
                int newValue = Convert.ToInt32(cell.Value);

                qVal.IsLocked = false;
                qVal.Parse(newValue);
                qVal.IsLocked = !cell.Locked;
            }
            if ((cell.CellType != _nType) && (!cell.Locked))
            {
                cell.Font = _lockedFont;
                cell.CellType = _nType;
            }
        }

        /// <summary>
        /// Sorts a date by lock state.
        /// </summary>
        private void LockAndSave(QValue qVal, Cell cell)
        {
            if (qVal != null)
            {
                // Cell values are months and the schedule stores days, so 18 in the cell is saved
                // as ConvertToDays(18).
                double newValue = ConvertToDays(Convert.ToDouble(cell.Value));
                qVal.IsLocked = false;
                qVal.Parse(newValue);
                qVal.IsLocked = !cell.Locked;
            }
            if ((cell.CellType != _nType) && (!cell.Locked))
            {
                cell.Font = _lockedFont;
                cell.CellType = _nType;
            }
        }
        /// <summary>
        /// Sorts a date by lock state.
        /// </summary>
        private void LockAndSave(QValue qVal, Cell cell, bool lockValue)
        {
            // Locking saves the cell's value into the QValue. Unlocking only restyles the cell and
            // clears the lock, leaving the value as it is.
            if (lockValue)
            {
                LockAndSave(qVal, cell);
                return;
            }

            var precised0 = new NumberCellType();
            precised0.DecimalPlaces = 0;

            cell.Font = _unlockedFont;
            cell.CellType = precised0;
            qVal.IsLocked = false;
            return;
        }

        private void SetViewableArea()
        {
            // Rows that fit in the table below the heading, rounded up: a 460-pixel table gives
            // (460 - 40) / 20 = 21.
            int numberOfBarsToSetInView = (int)Maths.RoundUp((fpSchedule.Height - HEADER_HEIGHT) / (double)ROW_HEIGHT, 0);
            SetViewableArea(numberOfBarsToSetInView);
        }

        private void SetViewableArea(int NumberOfBarsToSetInView)
        {
            // Shows the bars that match the table's rows. The top of the view is _maxNumberOfBars
            // less the scroll value, since point indexes count down from the top. Example: 34
            // points, scroll 0 and 21 rows show points 14 to 34.
            _numberBarsInView = NumberOfBarsToSetInView;
            double xEnd = _maxNumberOfBars - scrollVert.Value;
            double xStart = xEnd - (_numberBarsInView - 1);
            cfxSchedule.AxisX.SetScrollView(xStart, xEnd);
            cfxSchedule.AxisX.PixPerUnit = ROW_HEIGHT;
            cfxSchedule.AxisX.Step = 1;
            SetDurationScale();
        }

        private void cfxSchedule_MouseDown(object sender, MouseEventArgsX e)
        {
            int seriesIndex;
            int pointIndex;
            object objectType;
            this.cfxSchedule.HitTest(e.X, e.Y, out seriesIndex, out pointIndex, out objectType);

            // A hit between bars may report a point with no bar, so the next point up is tried, as
            // in SetToolTip.
            object bar = (pointIndex > -1) ? (GetBarObjectByPoint(pointIndex) ?? GetBarObjectByPoint(pointIndex + 1)) : null;
            if (bar != null)
            {
                this._selectedBar = bar;

                var lineObject = this._selectedBar as ScheduleLineItem;
                double mouseUnits = cfxSchedule.AxisY.PixelToValue(e.X);
                double start;
                double end;
                // Start and end are worked out in chart months, with the calendar offset, to
                // compare with the mouse position.
                int months = OffsetStartMonths();
                if (lineObject.GetBarType == ScheduleLineItem.BarType.Activity)
                {
                    start = ConvertToMonths(((ActivityBar)lineObject).BarActivity.Start.ToDouble()) + months;
                    end = ConvertToMonths(((ActivityBar)lineObject).BarActivity.End.ToDouble()) + months;
                }
                else if (lineObject.GetBarType == ScheduleLineItem.BarType.Component)
                {
                    start = ConvertToMonths(((ComponentBar)lineObject).BarComponent.Start) + months;
                    end = ConvertToMonths(((ComponentBar)lineObject).BarComponent.End) + months;
                }
                else if (lineObject.GetBarType == ScheduleLineItem.BarType.ProjectCost)
                {
                    start = ConvertToMonths(((ProjectCostBar)lineObject).Start.ToDouble()) + months;
                    end = ConvertToMonths(((ProjectCostBar)lineObject).End.ToDouble()) + months;
                }
                else
                {
                    start = ConvertToMonths(((ProjectCostItemBar)lineObject).BarActivity.Start.ToDouble()) + months;
                    end = ConvertToMonths(((ProjectCostItemBar)lineObject).BarActivity.End.ToDouble()) + months;
                }


                _offset = mouseUnits - start;
                double buffer = mouseUnits - cfxSchedule.AxisY.PixelToValue(e.X - 4);

                // Within four pixels of the start a drag resizes from the left, within four pixels
                // of the end from the right, and anywhere else it moves the bar.
                if ((mouseUnits > start - buffer) && (mouseUnits < start + buffer))
                {
                    _currentEvent = barEvent.resizeLeft;
                }
                else if ((mouseUnits < end + buffer) && (mouseUnits > end - buffer))
                {
                    _currentEvent = barEvent.resizeRight;
                }
                else
                {
                    _currentEvent = barEvent.move;
                }

                // Group bars and project management may only be moved, as their span comes from
                // their activities.
                if (lineObject != null)
                {
                    if (lineObject.GetBarType == ScheduleLineItem.BarType.Activity)
                    {
                        if (((ActivityBar)lineObject).BarActivity.ActivityType == Domain.Component.SchedulingActivityCode.ProjManage)
                        {
                            _currentEvent = barEvent.move;
                        }
                    }
                    else if ((lineObject.GetBarType == ScheduleLineItem.BarType.Component) || (lineObject.GetBarType == ScheduleLineItem.BarType.ProjectCost))
                    {
                        _currentEvent = barEvent.move;
                    }
                }
            }
            // Pressing on the first oil line starts a first oil move. A right click on it shows
            // only the Locked item, checked when the first oil day is locked.
            if ((objectType != null) && (objectType == firstOil))
            {
                _currentEvent = barEvent.firstOilMove;
                if (e.Button == MouseButtons.Right)
                {
                    ctxLockAll.Visible = false;
                    ctxUnlockAll.Visible = false;
                    ctxEditDist.Visible = false;
                    ctxLockUnlock.Visible = true;
                    ctxLockUnlock.Checked = _schedule.Properties["FirstOilDay"].IsLocked;

                    ctxLock.Show(this.cfxSchedule, new Point(e.X, e.Y));
                }
            }
        }

        /// <summary>
        /// Sets a tool tip 
        /// </summary>
        /// <param name="pointIndex">set the point</param>
        private void SetToolTip(int pointIndex)
        {
            // Builds the hover text for the bar at the point: a component's span and its outgoing
            // component links; an activity's span, the activities that link to it and the
            // component links leaving it; or a cost group's or item's span. Links show target,
            // link type and lag in months, so a lag of -2 months reads " - 2". If no bar is found
            // the previous tip stays.
            object item = GetBarObjectByPoint(pointIndex);

            if (item == null)
            {
                item = GetBarObjectByPoint(pointIndex + 1); // maybe it's in the middle.
            }

            if (item != null)
            {
                string tooltip = "";
                string parentLink = "";
                string childLink = "";
                string lag = "";
                ScheduleLineItem.BarType barType = ((ScheduleLineItem)item).GetBarType;
                if (barType == ScheduleLineItem.BarType.Component)
                {
                    IActivity projectMang = ((ComponentBar)item).ProjectManagementBar.BarActivity;
                    tooltip = ((ComponentBar)item).BarComponent.Name + ": starting " + ConvertToMonths(projectMang.Start.ToDouble()) + ", ending " + ConvertToMonths(projectMang.End.ToDouble());
                    tooltip = tooltip + Environment.NewLine + Environment.NewLine + "Component links:";

                    foreach (ComponentActivityLink comLink in ((ComponentBar)item).BarComponent.ComponentLink)
                    {
                        if (ConvertToMonths(comLink.Lag) < 0)
                        {
                            lag = " - " + Math.Abs(ConvertToMonths(comLink.Lag));
                        }
                        else
                        {
                            lag = " + " + Math.Abs(ConvertToMonths(comLink.Lag));
                        }
                        parentLink = parentLink + Environment.NewLine + comLink.To.Component.Name + " - " + comLink.To.ActivityName + " (" + comLink.LinkType.ToString() + lag + ")";
                    }
                    if (parentLink == String.Empty)
                    {
                        parentLink = Environment.NewLine + "none";
                    }
                    tooltip += parentLink;

                }
                else if (barType == ScheduleLineItem.BarType.Activity)
                {
                    ComponentBar componentItem = ((ActivityBar)item).ComponentBar;
                    if (componentItem == null)
                    {
                        // An activity bar without its component falls back to the component owning
                        // the next point.
                        componentItem = (ComponentBar)GetComponentByPoint(pointIndex + 1);
                    }
                    var activityItem = ((ActivityBar)item).BarActivity;
                    if (activityItem is Activity)
                    {
                        var activity = (Activity)activityItem;
                        // This works for activities and componentActivities
                        tooltip = componentItem.BarComponent.Name + " (" + activity.ActivityName + "): starting " + ConvertToMonths(activity.Start.ToDouble()) + ", ending " + ConvertToMonths(activity.End.ToDouble());
                        tooltip = tooltip + Environment.NewLine + Environment.NewLine + "Activity links:";
                        // Activities of the same component that have a link; only those linked to
                        // this activity are listed.
                        var linkedActivities = from activities in activity.Component.Activities
                                  where activities is Activity
                                  && ((Activity)activities).ActivityLink != null
                                  select (Activity)activities;
                        foreach (Activity activit in linkedActivities)
                        {

                            if (ConvertToMonths(activit.ActivityLink.Lag) < 0)
                            {
                                lag = " - " + Math.Abs(ConvertToMonths(activit.ActivityLink.Lag));
                            }
                            else
                            {
                                lag = " + " + Math.Abs(ConvertToMonths(activit.ActivityLink.Lag));
                            }
                            if (ReferenceEquals(activit.ActivityLink.LinkedToActivity, activity))
                            {
                                parentLink = parentLink + Environment.NewLine + activit.ActivityName + " (" + activit.ActivityLink.LinkType.ToString() + lag + ")";
                            }
                        }
                        if (parentLink == String.Empty)
                        {
                            parentLink = Environment.NewLine + "none";
                        }
                        tooltip = tooltip + parentLink;    // Add parent links
                        tooltip += Environment.NewLine + Environment.NewLine + "Component links:";

                        if (activity.Component != null)
                        {
                            foreach (ComponentActivityLink comLink in activity.Component.ComponentLink)
                            {
                                if (comLink.From == activity)
                                {
                                    if (ConvertToMonths(comLink.Lag) < 0)
                                    {
                                        lag = " - " + Math.Abs(ConvertToMonths(comLink.Lag));
                                    }
                                    else
                                    {
                                        lag = " + " + Math.Abs(ConvertToMonths(comLink.Lag));
                                    }
                                    childLink = childLink + Environment.NewLine + comLink.To.Component.Name + " - " + comLink.To.ActivityName + " (" + comLink.LinkType.ToString() + lag + ")";
                                }
                            }
                        }
                        if (childLink == String.Empty)
                        {
                            childLink = Environment.NewLine + "none";
                        }
                        tooltip += childLink;   // Add child link
                    }
                }
                else if (barType == ScheduleLineItem.BarType.ProjectCost)
                {
                    var it = ((ProjectCostBar)item);
                    tooltip = it.ProjectCosts.Name + ": starting " + ConvertToMonths(it.Start.ToDouble()) + ", ending " + ConvertToMonths(it.End.ToDouble());
                }
                else if (barType == ScheduleLineItem.BarType.ProjectCostItem)
                {
                    var activity = (ProjectCostItemBar)item;
                    tooltip = activity.BarActivity.ActivityName + ": starting " + ConvertToMonths(activity.BarActivity.Start.ToDouble()) + ", ending " + ConvertToMonths(activity.BarActivity.End.ToDouble());
                }
                // The tip is shown by the chart on hover.
                cfxSchedule.TipMask = tooltip;
            }// else there is no tool tip
        }

        /// <summary>
        /// Sets up the events for moving bars.
        /// </summary>
        private void cfxSchedule_MouseMove(object sender, MouseEventArgsX e)
        {
            int selectedSeriesIndex;
            int selectedPointIndex;
            ScheduleLineItem.BarType barType;
            int offset = OffsetStartMonths();
            // With a bar selected the move is a drag. Otherwise it is a first oil move or a hover.
            if (_selectedBar != null)
            {
                GetSelectedBarIndexes(out selectedSeriesIndex,
                                    out selectedPointIndex,
                                    out barType);

                ((ChartCore)cfxSchedule).Point[selectedSeriesIndex, selectedPointIndex] = _mainSelected;
                // The bar's length in months, kept when the bar is moved.
                var deltaTime = ((ChartCore)cfxSchedule).Value[selectedSeriesIndex, selectedPointIndex] - ((ChartCore)cfxSchedule).IniValue[selectedSeriesIndex, selectedPointIndex];
                int maxbars = _maxNumberOfBars;
                ((ChartCore)cfxSchedule).OpenData(COD.Values, 1, maxbars);
                ((ChartCore)cfxSchedule).OpenData(COD.IniValues, 1, maxbars);
                double duration = ConvertToMonths(_schedule.Properties["ScheduleDurationDays"].ToDouble());
                // A move keeps the grab offset and cannot start before the calendar offset.
                // Example: mouse at 20.7 with _offset 2.3 gives start (int)20.7 - (int)2.3 = 18,
                // and the end is 18 plus the bar's length.
                if (_currentEvent == barEvent.move)
                {
                    //Move only
                    if ((int)cfxSchedule.AxisY.PixelToValue(e.X) - _offset >= offset)
                    {
                        ((ChartCore)cfxSchedule).IniValue[selectedSeriesIndex, selectedPointIndex] = (int)cfxSchedule.AxisY.PixelToValue(e.X) - (int)_offset;
                    }
                    else
                    {
                        ((ChartCore)cfxSchedule).IniValue[selectedSeriesIndex, selectedPointIndex] = offset;
                    }
                    ((ChartCore)cfxSchedule).Value[selectedSeriesIndex, selectedPointIndex] = ((ChartCore)cfxSchedule).IniValue[selectedSeriesIndex, selectedPointIndex] + deltaTime;
                }
                else if (_currentEvent == barEvent.resizeLeft)
                {
                    // Resize left
                    if ((int)cfxSchedule.AxisY.PixelToValue(e.X) - _offset >= offset)
                    {
                        // A left resize stops at the bar's end and at the calendar offset.
                        if ((int)cfxSchedule.AxisY.PixelToValue(e.X) - _offset <= ((ChartCore)cfxSchedule).Value[selectedSeriesIndex, selectedPointIndex])
                        {
                            ((ChartCore)cfxSchedule).IniValue[selectedSeriesIndex, selectedPointIndex] = Maths.Round(cfxSchedule.AxisY.PixelToValue(e.X) - _offset, 0);
                        }
                        else
                        {
                            ((ChartCore)cfxSchedule).IniValue[selectedSeriesIndex, selectedPointIndex] = ((ChartCore)cfxSchedule).Value[selectedSeriesIndex, selectedPointIndex];
                        }
                    }
                    else
                    {
                        ((ChartCore)cfxSchedule).IniValue[selectedSeriesIndex, selectedPointIndex] = offset;
                    }
                }
                else if (_currentEvent == barEvent.resizeRight)
                {
                    // Resize right
                    if ((int)cfxSchedule.AxisY.PixelToValue(e.X) >= ((ChartCore)cfxSchedule).IniValue[selectedSeriesIndex, selectedPointIndex])
                    {
                        ((ChartCore)cfxSchedule).Value[selectedSeriesIndex, selectedPointIndex] = Maths.Round(cfxSchedule.AxisY.PixelToValue(e.X), 0);
                    }
                    else
                    {
                        ((ChartCore)cfxSchedule).Value[selectedSeriesIndex, selectedPointIndex] = ((ChartCore)cfxSchedule).IniValue[selectedSeriesIndex, selectedPointIndex];
                    }
                }
                // The table and the schedule take the new position first, then the links are
                // followed from it, with the moved bars highlighted.
                RefreshTableValues(_selectedBar);
                MaintainActivityLink(selectedPointIndex, true);
                DisplayFirstOil(selectedPointIndex);
                double latest = 0.0;
                // If a linked end now comes within the gap of the axis end, the axis is extended.
                GetLinkedLatestEndDate(selectedPointIndex, ref latest);
                if (ConvertToMonths(latest) + offset + MONTH_GAP_BEFORE_END_OF_GRAPH > duration)
                {
                    ChangeEndDate(latest);
                }
                // A drag may move the main phase, which the cost bars are placed from.
                double start = this.MinStart(Domain.Component.PhaseTypes.Main);
                double end = this.MaxEnd(Domain.Component.PhaseTypes.Main);
                if ((_developmentPeriodEnd != end) || (_developmentPeriodStart != start))
                {
                    _developmentPeriodEnd = end;
                    _developmentPeriodStart = start;
                }
                // The cost bars are redrawn at the main phase start on every drag step.
                this.RedrawStartOfCosts(this._developmentPeriodStart);
                ((ChartCore)cfxSchedule).CloseData(COD.Values);
                ((ChartCore)cfxSchedule).CloseData(COD.IniValues);
                cfxSchedule.Refresh();
                fpSchedule.Refresh();
            }
            else
            {
                if (_currentEvent == barEvent.firstOilMove)
                {
                    if ((int)cfxSchedule.AxisY.PixelToValue(e.X) >= offset)
                    {
                        // The first oil day is set from the mouse, in months without the calendar
                        // offset, and locked as a value the user placed.
                        int value = (int)cfxSchedule.AxisY.PixelToValue(e.X) - offset;
                        QValue fOil = _schedule.Properties["FirstOilDay"];
                        fOil.IsLocked = false;
                        fOil.Parse(ConvertToDays(value));
                        fOil.IsLocked = true;
                        firstOil.Value = value;
                        firstOil.Color = Color.Red;
                        // Reset X scale
                        if (value + MONTH_GAP_BEFORE_END_OF_GRAPH > (int)((ChartCore)cfxSchedule).AxisY.Max)
                        {
                            // The axis is extended when the line comes within the gap of its end.
                            ChangeEndDate(ConvertToDays(value));
                        }
                        DisplayFirstOil(_mainComponent);
                    }
                    return;
                }
                else
                {
                    int MouseSeriesIndex;
                    int MousePointIndex;
                    object MouseObjectType;
                    // Hover: tooltip and cursor follow the bar under the mouse.
                    this.cfxSchedule.HitTest(e.X, e.Y, out MouseSeriesIndex, out MousePointIndex, out MouseObjectType);
                    if (MousePointIndex > -1)
                    {
                        this.SetToolTip(MousePointIndex);
                    }
                    this.SetMousePointer(e);
                }
            }
        }

        /// <summary>
        /// Redraws the project cost bars after the start of the development
        /// period has changed.
        /// </summary>
        /// <param name="start"></param>
        private void RedrawStartOfCosts(double start)
        {
            // Places every cost group at the given start in days and rewrites its chart bars and
            // table rows, item by item when expanded.
            foreach (ProjectCostBar controlBar in this._projectCostsBars)
            {
                if (controlBar.ProjectCosts != null)
                {
                    controlBar.SetNewStart(start, false);
                    if (controlBar.Expanded)
                    {
                        foreach (ProjectCostItemBar actBar in controlBar.ItemBars)
                        {
                            ((ChartCore)cfxSchedule).IniValue[actBar.SeriesIndex, actBar.PointIndex] = ConvertToMonths(actBar.BarActivity.Start.ToDouble()) + OffsetStartMonths();
                            ((ChartCore)cfxSchedule).Value[actBar.SeriesIndex, actBar.PointIndex] = ConvertToMonths(actBar.BarActivity.End.ToDouble()) + OffsetStartMonths();
                            RefreshTableValues(actBar);
                        }
                    }
                    else
                    {
                        ((ChartCore)cfxSchedule).IniValue[controlBar.SeriesIndex, controlBar.PointIndex] = ConvertToMonths(controlBar.Start.ToDouble()) + OffsetStartMonths();
                        ((ChartCore)cfxSchedule).Value[controlBar.SeriesIndex, controlBar.PointIndex] = ConvertToMonths(controlBar.End.ToDouble()) + OffsetStartMonths();
                        RefreshTableValues(controlBar);
                    }
                }
            }
        }

        /// <summary>
        /// Adjusts schedule length.
        /// </summary>
        private void ChangeEndDate(double endDate_Days)
        {
            // Sets the schedule duration to the given end plus the calendar offset and the end
            // gap, then fits the axis to it. Example: an end of 30 months with offset 3 gives 39
            // months.
            if (ConvertToMonths(endDate_Days) > MAX_NUMBER_OF_MONTHS)
            {
                return;
            }
            _schedule.Properties["ScheduleDurationDays"].IsLocked = false; // this needs to happen to force a value change
            _schedule.Properties["ScheduleDurationDays"].Parse(endDate_Days + ConvertToDays(OffsetStartMonths()) + ConvertToDays(MONTH_GAP_BEFORE_END_OF_GRAPH));
            _schedule.Properties["ScheduleDurationDays"].IsLocked = true;
            //Set the Axis stuff here.
            cfxSchedule.AxisY.Min = 0;
            // The axis maximum follows the new duration in months.
            cfxSchedule.AxisY.Max = ConvertToMonths(_schedule.Properties["ScheduleDurationDays"].ToDouble());
            SetTimeView(true);
        }

        /// <summary>
        /// Resets events - - also set  constant lines
        /// </summary>
        private void cfxSchedule_MouseUp(object sender, MouseEventArgsX e)
        {
            if (_selectedBar != null)
            {
                // Final write of the dragged bar's position into the table and the schedule.
                RefreshTableValues(_selectedBar);
                int selectedSeriesIndex;
                int selectedPointIndex;
                ScheduleLineItem.BarType barType;
                GetSelectedBarIndexes(out selectedSeriesIndex,
                                    out selectedPointIndex,
                                    out barType);
                // Shown as OK calculates the schedule again with the dragged start locked: below it
                // the calculation keeps what the links give.
                if ((barType == ScheduleLineItem.BarType.Component) || (barType == ScheduleLineItem.BarType.Activity))
                    ShowCalculatedSchedule();
                // Highlights set during the drag are cleared: the changed components and every
                // cost group go back to their normal colours.
                foreach (ComponentBar controlBar in _componentsChanged)
                {
                    if (controlBar.Expanded)
                    {
                        foreach (ActivityBar actBar in controlBar.BarActivities)
                        {
                            ((ChartCore)cfxSchedule).Point[actBar.SeriesIndex, actBar.PointIndex] = _activityNormal;
                        }
                    }
                    else
                    {
                        ((ChartCore)cfxSchedule).Point[controlBar.SeriesIndex, controlBar.PointIndex] = _componentNormal;
                    }
                }
                foreach (ProjectCostBar controlBar in _projectCostsBars)
                {
                    if (controlBar.Expanded && (controlBar.ProjectCosts != null))
                    {
                        foreach (ProjectCostItemBar actBar in controlBar.ItemBars)
                        {
                            ((ChartCore)cfxSchedule).Point[actBar.SeriesIndex, actBar.PointIndex] = _activityNormal;
                        }
                    }
                    else
                    {
                        ((ChartCore)cfxSchedule).Point[controlBar.SeriesIndex, controlBar.PointIndex] = _componentNormal;
                    }
                }
                _currentEvent = barEvent.none;
                _selectedBar = null;
                this.cfxSchedule.Refresh();
            }

            // A first oil move ends on mouse up; the first oil value was already saved while
            // dragging.
            if (_currentEvent == barEvent.firstOilMove)
            {
                _currentEvent = barEvent.none;
            }
        }

        /// <summary>
        /// Displays the context menu if content / column is right clicked.
        /// </summary>
        private void fpSchedule_CellClick(object sender, CellClickEventArgs e)
        {
            // Left and right clicks on the table: left toggles a group header, right opens the
            // lock menu for the clicked cell.
            ComponentBar component = GetComponentByRow(e.Row) as ComponentBar;
            ProjectCostBar cost = GetComponentByRow(e.Row) as ProjectCostBar;
            Cell cell = fpSchedule_Sheet.Cells[e.Row, e.Column];
            switch (e.Button)
            {
                // A left click on a group header toggles it open or closed.
                case MouseButtons.Left:
                    // _noRefresh keeps the expand handler from repainting; sections and both
                    // controls are painted once afterwards.
                    _noRefresh = true;
                    if (component != null)
                    {
                        SetNumberOfViewableRows(false);
                        component.Expanded = !component.Expanded;
                        SetNumberOfViewableRows(true);
                        _noRefresh = false;
                        DrawSections();
                        fpSchedule.Refresh();
                        cfxSchedule.Refresh();
                    }
                    else if (cost != null)
                    {
                        SetNumberOfViewableRows(false);
                        cost.Expanded = !cost.Expanded;
                        SetNumberOfViewableRows(true);
                        _noRefresh = false;
                        DrawSections();
                        fpSchedule.Refresh();
                        cfxSchedule.Refresh();
                    }
                    break;
                // Shows Lock all and Unlock all on a group header's name cell. Shows a single
                // Locked item on an editable start or duration cell holding a value, or on a
                // filled distribution cell, which also gets Edit distribution. The Locked item is
                // checked from the cell's locked style.
                case MouseButtons.Right:

                    ctxEditDist.Visible = false;

                    if (component != null)
                    {
                        if ((component.Row.Index == e.Row) && (e.Column == 0))
                        {
                            ctxLockAll.Visible = true;
                            ctxUnlockAll.Visible = true;
                            ctxLockUnlock.Visible = false;
                            fpSchedule_Sheet.SetActiveCell(e.Row, e.Column);
                            ctxLock.Show(fpSchedule, new Point(e.X, e.Y));
                        }
                    }
                    else if ((!cell.Locked) && (((1 == e.Column) || (2 == e.Column)) && cell.Value != null) || (4 == e.Column && cell.Text != String.Empty))
                    {
                        ctxLockAll.Visible = false;
                        ctxUnlockAll.Visible = false;
                        ctxLockUnlock.Visible = true;

                        ctxEditDist.Visible = (4 == e.Column);
                        fpSchedule_Sheet.SetActiveCell(e.Row, e.Column);
                        ctxLockUnlock.Checked = (IsCellLocked(cell));
                        ctxLock.Show(fpSchedule, new Point(e.X, e.Y));
                    }
                    else if ((cost != null) && ((cost.Row.Index == e.Row) && (e.Column == 0) || (!cost.Expanded)))
                    {
                        ctxLockAll.Visible = true;
                        ctxUnlockAll.Visible = true;
                        ctxLockUnlock.Visible = false;
                        fpSchedule_Sheet.SetActiveCell(e.Row, e.Column);
                        ctxLock.Show(fpSchedule, new Point(e.X, e.Y));
                    }
                    break;
            }
            // Expanding or collapsing changes the visible rows, so the table and chart are sized
            // again.
            ScrollCheck(false);
        }

        /// <summary>
        /// Shows or hides a component's rows on expand or collapse, then reassigns every point
        /// index from the top. A spacer or collapsed group takes one point and its activity bars
        /// get -1; an expanded group gets -1 and each of its activities takes a point. Example with
        /// 34 points: cost spacer 33, collapsed cost group 32, component spacer 31, expanded
        /// component with three activities 30, 29 and 28, last spacer 27.
        /// </summary>
        private void Component_Changed(ComponentBar selectedComponent)
        {
            int row = selectedComponent.Row.Index;
            Cell cell = fpSchedule_Sheet.Cells[row, ACTIVITY_COLUMN];
            if (selectedComponent.Expanded)
            {
                cell.CellType = _min;
            }
            else
            {
                cell.CellType = _max;
            }
            // The total row shows only when collapsed; the activity rows, from two below the
            // header, only when expanded.
            fpSchedule_Sheet.Rows[row + 1].Visible = !selectedComponent.Expanded;
            fpSchedule_Sheet.Rows[row + 2, selectedComponent.NumberOfActivities + row + 1].Visible = selectedComponent.Expanded;

            int componentRow = 0;
            int maxbars = _maxNumberOfBars;

            foreach (ProjectCostBar componentbar in _projectCostsBars)

            {
                if ((componentbar.ProjectCosts == null) || !componentbar.Expanded)
                {
                    componentbar.PointIndex = maxbars - (componentRow + 1);
                    componentRow++;
                    if (componentbar.ProjectCosts != null)
                    {
                        foreach (ProjectCostItemBar actbar in componentbar.ItemBars)
                        {
                            actbar.Displayed = false;
                            actbar.PointIndex = -1;
                        }
                    }
                }
                else
                {
                    componentbar.PointIndex = -1;
                    foreach (ProjectCostItemBar actbar in componentbar.ItemBars)
                    {
                        actbar.Displayed = true;
                        actbar.PointIndex = maxbars - (componentRow + 1);
                        componentRow++;
                    }
                }
            }
            foreach (ComponentBar componentbar in _compBar)

            {
                if ((componentbar.BarComponent == null) || !componentbar.Expanded)
                {
                    componentbar.PointIndex = maxbars - (componentRow + 1);
                    componentRow++;
                    if (componentbar.BarComponent != null)
                    {
                        foreach (ActivityBar actbar in componentbar.BarActivities)
                        {
                            actbar.Displayed = false;
                            actbar.PointIndex = -1;
                        }
                    }
                }
                else
                {
                    componentbar.PointIndex = -1;
                    foreach (ActivityBar actbar in componentbar.BarActivities)
                    {
                        actbar.Displayed = true;
                        actbar.PointIndex = maxbars - (componentRow + 1);
                        componentRow++;
                    }
                }
            }
            if (!_noRefresh)
            {
                fpSchedule.Refresh();
            }

            // DrawBars uses the new point indexes. The expanded activity rows are then refreshed
            // from the bars just drawn.
            DrawBars();
            if (selectedComponent.Expanded)
            {
                RefreshTableValues(selectedComponent);

            }
            if (!_noRefresh)
            {
                fpSchedule.Refresh();
            }
            ScrollCheck(false);
        }

        /// <summary>
        /// The same as Component_Changed for a cost group. A collapsing group is recalculated
        /// first, so its single bar spans its items.
        /// </summary>
        private void ProjectCost_Changed(ProjectCostBar componentbar)
        {
            int row = componentbar.Row.Index;
            Cell cell = fpSchedule_Sheet.Cells[row, ACTIVITY_COLUMN];
            if (componentbar.Expanded)
            {
                cell.CellType = _min;
            }
            else
            {
                componentbar.Recalculate();
                cell.CellType = _max;
            }
            fpSchedule_Sheet.Rows[row + 1].Visible = !componentbar.Expanded;
            fpSchedule_Sheet.Rows[row + 2, componentbar.NumberOfActivities + row + 1].Visible = componentbar.Expanded;

            int componentRow = 0;
            int maxbars = _maxNumberOfBars;

            foreach (ProjectCostBar cost in _projectCostsBars)
            {
                if ((cost.ProjectCosts == null) || !cost.Expanded)
                {
                    cost.PointIndex = maxbars - (componentRow + 1);
                    componentRow++;
                    if (cost.ProjectCosts != null)
                    {
                        foreach (ProjectCostItemBar actbar in cost.ItemBars)
                        {
                            actbar.Displayed = false;
                            actbar.PointIndex = -1;
                        }
                    }
                }
                else
                {
                    cost.PointIndex = -1;
                    foreach (ProjectCostItemBar actbar in cost.ItemBars)
                    {
                        actbar.Displayed = true;
                        actbar.PointIndex = maxbars - (componentRow + 1);
                        componentRow++;
                    }
                }
            }
            foreach (ComponentBar comp in _compBar)
            {
                if ((comp.BarComponent == null) || !comp.Expanded)
                {
                    comp.PointIndex = maxbars - (componentRow + 1);
                    componentRow++;
                    if (comp.BarComponent != null)
                    {
                        foreach (ActivityBar actbar in comp.BarActivities)
                        {
                            actbar.Displayed = false;
                            actbar.PointIndex = -1;
                        }
                    }
                }
                else
                {
                    comp.PointIndex = -1;
                    foreach (ActivityBar actbar in comp.BarActivities)
                    {
                        actbar.Displayed = true;
                        actbar.PointIndex = maxbars - (componentRow + 1);
                        componentRow++;
                    }
                }
            }
            if (!_noRefresh)
            {
                fpSchedule.Refresh();
            }

            DrawBars();
            // The group's rows are refreshed whether it was expanded or collapsed.
            RefreshTableValues(componentbar);
            if (!_noRefresh)
            {
                fpSchedule.Refresh();
            }
            ScrollCheck(false);
        }

        /// <summary>
        /// Refreshes the schedule when the table changes.
        /// </summary>
        private void fpSchedule_Change(object sender, ChangeEventArgs e)
        {
            // An edit typed into the table counts as a locked value.
            Cell cell = fpSchedule_Sheet.Cells[e.Row, e.Column];
            SheetValueChanged(cell, true);
        }

        /// <summary>
        /// Sheets the value changed.
        /// </summary>
        private void SheetValueChanged(Cell cell, bool lockValue)
        {
            // Applies a typed value. It finds the line the row edits, saves the cell into its
            // start or duration, works out the new end, redraws the bar and follows the links;
            // activity and component edits also recalculate the schedule. A collapsed component's
            // total row edits its project management start; a cost group's total row edits the
            // group start.
            object lineObject = GetLineObjectByRow(cell.Row.Index);
            ActivityBar activitybar = null;
            ProjectCostItemBar costItembar = null;
            ProjectCostBar costTotalbar = null;
            int selectedSeriesIndex = 0;
            int selectedPointIndex = 0;
            bool isMini = false;
            bool change = false;
            if (lineObject != null)
            {
                int maxbars = _maxNumberOfBars;

                QValue qVal = null;
                ((ChartCore)cfxSchedule).OpenData(COD.Values, 1, maxbars);
                ((ChartCore)cfxSchedule).OpenData(COD.IniValues, 1, maxbars);


                // Ensure a real numeric value is entered.
                if (Convert.ToInt32(cell.Value) < 0)
                {
                    // Only a negative number is treated as invalid; Convert.ToInt32 gives 0 for an
                    // empty cell. An invalid entry is replaced by the current value, which then
                    // matches and so changes nothing.
                    isMini = true;
                }
                ScheduleLineItem.BarType barType = ((ScheduleLineItem)lineObject).GetBarType;

                if (barType == ScheduleLineItem.BarType.Component)
                {
                    // Component
                    ComponentBar componentbar = (ComponentBar)lineObject;

                    activitybar = componentbar.ProjectManagementBar;
                    qVal = activitybar.BarActivity.Start;
                    selectedSeriesIndex = componentbar.SeriesIndex;
                    selectedPointIndex = componentbar.PointIndex;

                    if (isMini)
                    { //Not numeric Value Entered
                        cell.Value = ConvertToMonths(activitybar.BarActivity.Start.ToDouble());
                    }
                }
                else if (barType == ScheduleLineItem.BarType.Activity)
                {
                    //a.Activity
                    activitybar = (ActivityBar)lineObject;

                    if (activitybar == null)
                    {
                        throw new InvalidOperationException("act should never be null.");
                    }

                    switch (cell.Column.Index)
                    {
                        case (int)TableColumns.Start:
                            qVal = activitybar.BarActivity.Start;
                            break;
                        case (int)TableColumns.Duration:
                            qVal = activitybar.BarActivity.Duration;
                            break;
                        default:
                            throw new InvalidOperationException("cell.Column.Index is not valid.");
                    }
                    if (isMini)
                    { //Not numeric Value Entered
                        cell.Value = ConvertToMonths(qVal.ToDouble());
                    }
                    selectedSeriesIndex = activitybar.SeriesIndex;
                    selectedPointIndex = activitybar.PointIndex;
                }
                else if (barType == ScheduleLineItem.BarType.ProjectCost)
                {
                    // Costs in total
                    costTotalbar = (ProjectCostBar)lineObject;
                    qVal = costTotalbar.Start;
                    selectedSeriesIndex = costTotalbar.SeriesIndex;
                    selectedPointIndex = costTotalbar.PointIndex;

                    if (isMini)
                    { //Not numeric Value Entered
                        cell.Value = ConvertToMonths(costTotalbar.Start.ToDouble());
                    }
                }
                else
                {
                    // Costs items
                    costItembar = (ProjectCostItemBar)lineObject;
                    switch (cell.Column.Index)
                    {
                        case (int)TableColumns.Start:
                            qVal = costItembar.BarActivity.Start;
                            if (isMini)
                            { //Not numeric Value Entered
                                cell.Value = ConvertToMonths(qVal.ToDouble());
                            }
                            break;
                        case (int)TableColumns.Duration:
                            qVal = costItembar.BarActivity.Duration;
                            if (isMini)
                            { //Not numeric Value Entered
                                cell.Value = qVal.ToInt();
                            }
                            break;
                        default:
                            throw new InvalidOperationException("cell.Column.Index is not valid.");
                    }
                    // A group's start counts as locked only when every item's start is locked.
                    costItembar.ComponentBar.Start.IsLocked = costItembar.ComponentBar.ItemBars.All(i => i.BarActivity.Start.IsLocked);

                    selectedSeriesIndex = costItembar.SeriesIndex;
                    selectedPointIndex = costItembar.PointIndex;
                }

                int value;
                // Cost item durations are whole months; other values are compared in months
                // converted from days.
                if ((barType == ScheduleLineItem.BarType.ProjectCostItem) && (cell.Column.Index == (int)TableColumns.Duration))
                {
                    value = qVal.ToInt();
                }
                else
                {
                    value = ConvertToMonths(qVal.ToDouble());
                }

                // Nothing is saved or redrawn when the figure in the cell matches the stored
                // value.
                if (Convert.ToInt32(cell.Value) != value)
                {
                    if ((barType == ScheduleLineItem.BarType.ProjectCostItem) && (cell.Column.Index == (int)TableColumns.Duration))
                    {
                        LockAndSaveInMonth(qVal, cell);
                    }
                    else
                    {
                        LockAndSave(qVal, cell, lockValue);
                    }
                    QValue start;
                    QValue end;
                    QValue duration;
                    if (activitybar != null)
                    {
                        start = activitybar.BarActivity.Start;
                        end = activitybar.BarActivity.End;
                        duration = activitybar.BarActivity.Duration;
                    }
                    else if (costItembar != null)
                    {
                        start = costItembar.BarActivity.Start;
                        end = costItembar.BarActivity.End;
                        duration = costItembar.BarActivity.Duration;
                    }
                    else
                    {
                        start = costTotalbar.Start;
                        end = costTotalbar.End;
                        duration = costTotalbar.Duration;
                        costTotalbar.SetNewStart(start.ToDouble());
                    }
                    // Cost durations are in months and are converted to days for the end; activity
                    // durations are already in days.
                    double e;
                    if ((barType == ScheduleLineItem.BarType.ProjectCost) || (barType == ScheduleLineItem.BarType.ProjectCostItem))
                    {
                        e = start.ToDouble() + ConvertToDays(duration.ToDouble());
                    }
                    else
                    {
                        e = start.ToDouble() + duration.ToDouble();
                    }

                    end.ForceParse(e);
                    ((ChartCore)cfxSchedule).IniValue[selectedSeriesIndex, selectedPointIndex] = ConvertToMonths(start.ToDouble()) + OffsetStartMonths();
                    ((ChartCore)cfxSchedule).Value[selectedSeriesIndex, selectedPointIndex] = ((ChartCore)cfxSchedule).IniValue[selectedSeriesIndex, selectedPointIndex] + ((ReferenceEquals(activitybar, null) || (costTotalbar != null)) ? duration.ToInt() : ConvertToMonths(duration.ToDouble()));
                    MaintainActivityLink(selectedPointIndex, false);
                    // Shown as OK calculates the schedule again with the typed value locked: below it
                    // the calculation keeps what the links give.
                    if (activitybar != null)
                        ShowCalculatedSchedule();
                    DisplayFirstOil(selectedPointIndex);
                    double latest = 0.0;
                    GetLinkedLatestEndDate(selectedPointIndex, ref latest);

                    if ((ConvertToMonths(latest) + OffsetStartMonths() + MONTH_GAP_BEFORE_END_OF_GRAPH) > ConvertToMonths(_schedule.Properties["ScheduleDurationDays"].ToDouble()))
                    {
                        ChangeEndDate(latest);
                    }
                    change = true;
                }
            }
            // An edit may move the main phase, so the cost groups are re-anchored when it has
            // moved.
            double newStart = this.MinStart(Domain.Component.PhaseTypes.Main);
            double newEnd = this.MaxEnd(Domain.Component.PhaseTypes.Main);

            if ((_developmentPeriodEnd != newEnd) || (_developmentPeriodStart != newStart))
            {
                _developmentPeriodEnd = newEnd;
                _developmentPeriodStart = newStart;
                this.RedrawStartOfCosts(this._developmentPeriodStart);
            }

            ((ChartCore)cfxSchedule).CloseData(COD.Values);
            ((ChartCore)cfxSchedule).CloseData(COD.IniValues);

            // DrawBars runs without its own repaint, then UpdateTotalCapex mirrors a project
            // management edit into the total row.
            if (change)
            {
                _noRefresh = true;
                DrawBars();
                _noRefresh = false;
                UpdateTotalCapex(lineObject);
            }

        }

        /// <summary>
        /// A new zoom changes the time window, and the graph is then resized to suit it.
        /// </summary>
        private void cmbScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetDurationScale();
            ReSizeGraph();
        }

        /// <summary>
        /// The user scrolled the chart's bar axis: the scroll bar follows, and the table follows
        /// after the next paint.
        /// </summary>
        private void cfxSchedule_UserScroll(object sender, AxisEventArgs e)
        {
            double currentLeft;
            double currentRight;
            e.Axis.GetScrollView(out currentLeft, out currentRight);
            _controlItemTop = topChange.graph;

            int view = _maxNumberOfBars - (int)currentRight; // no -1, otherwise the axes don't match and the user can't see properly
            // The result is kept within the scroll bar's range before it is set.
            if (view > scrollVert.Maximum)
            {
                view = scrollVert.Maximum;
            }
            if (view < scrollVert.Minimum)
            {
                view = scrollVert.Minimum;
            }
            // Setting the value raises scrollVert_ValueChanged, which keeps the graph marker.
            scrollVert.Value = view;
            SetViewableArea();
        }

        private void scrollVert_ValueChanged(object sender, EventArgs e)
        {
            if (_controlItemTop == topChange.none)// someone has scrolled throught the controls
            {
                _controlItemTop = topChange.graph;
            }
            SetViewableArea();
        }

        /// <summary>
        /// The time window keeps its zoom width and starts at the scroll value, in months.
        /// </summary>
        private void scrollHor_ValueChanged(Object sender, EventArgs e)
        {
            cfxSchedule.AxisY.SetScrollView(scrollHor.Value, scrollHor.Value + scrollHor.LargeChange);
            cfxSchedule.Refresh();
        }

        /// <summary>
        /// The table scrolled: its top row becomes a count of visible rows for the scroll bar. A
        /// position past the chart's range puts the table back at the row that matches the scroll
        /// bar.
        /// </summary>
        private void fpSchedule_TopChange(object sender, TopChangeEventArgs e)
        {
            double currentTop = fpSchedule.GetViewportTopRow(e.RowViewportIndex);
            _controlItemTop = topChange.table;
            // Counts the visible data rows above the new top row. Example: top row 6 with rows 1
            // and 2 visible above it gives 2.
            int z = GetRelativeRow((int)currentTop - 1);
            if (z > scrollVert.Maximum)
            {
                // Keep the table in step with the chart.
                fpSchedule.SetViewportTopRow(e.RowViewportIndex, GetTopRow(scrollVert.Value + 1));
                _controlItemTop = topChange.none;
                return;
            }
            // The table marker set above keeps PostPaint from moving the table back.
            scrollVert.Value = z;
        }

        /// <summary>
        /// A new form size changes how many rows fit.
        /// </summary>
        private void ScheduleDisplay_Resize(object sender, EventArgs e)
        {
            ScrollCheck(false);
        }

        /// <summary>
        /// Bars in view from the table height, as in SetViewableArea.
        /// </summary>
        private void ReSizeGraph()
        {
            int numberOfBarsToSetInView = (int)Maths.RoundUp((fpSchedule.Height - HEADER_HEIGHT) / (double)ROW_HEIGHT, 0);
            ReSizeGraph(numberOfBarsToSetInView);
        }

        /// <summary>
        /// Resizes the the graph.
        /// </summary>
        private void ReSizeGraph(int NumberOfBarsToSetInView)
        {
            // Sizes the table and chart first, without calling back here.
            ScrollCheck(true);
            _numberBarsInView = NumberOfBarsToSetInView;
            double start;
            double end;
            cfxSchedule.AxisY.GetScrollView(out start, out end);
            // The chart is moved up four pixels when the time window does not cover the whole
            // schedule, that is, when zoomed in or scrolled.
            if ((start > 0) || (end < ConvertToMonths(_schedule.Properties["ScheduleDurationDays"].ToDouble())))
            {
                cfxSchedule.Top = 37;
            }
            else
            {
                cfxSchedule.Top = 41;
            }
            cfxSchedule.Refresh();
            SetViewableArea(NumberOfBarsToSetInView);
            SetDurationScale();
        }

        /// <summary>
        /// After a chart-side scroll, the table's top row follows: the scroll value plus one
        /// visible data rows down, so a value of 3 puts the fourth visible data row at the top.
        /// </summary>
        private void cfxSchedule_PostPaint(object sender, WHEventArgs e)
        {
            if (_controlItemTop == topChange.graph)
            {
                fpSchedule.SetViewportTopRow(0, GetTopRow(scrollVert.Value + 1));
            }
            // The marker is cleared after every paint, so only the paint right after a chart-side
            // scroll moves the table.
            _controlItemTop = topChange.none;
        }

        /// <summary>
        /// Handles the Locked menu item for the first oil line or for the active table cell.
        /// </summary>
        private void ctxLockUnlock_Click(object sender, EventArgs e)
        {
            ctxLockUnlock.Checked = !ctxLockUnlock.Checked;

            // For the first oil line, locking keeps the date the user set.
            if (_currentEvent == barEvent.firstOilMove)
            {
                QValue oil = _schedule.Properties["FirstOilDay"];
                if (ctxLockUnlock.Checked == true)
                {
                    oil.IsLocked = true;
                    firstOil.Color = Color.Red;
                }
                else
                {
                    // Unlocking puts the first oil day back at the end of the main component's
                    // project management.
                    Activity ProjMangt = (Activity)_mainComponent.Activity(Domain.Component.SchedulingActivityCode.ProjManage);
                    oil.IsLocked = false;
                    oil.Parse(ProjMangt.End.ToDouble());
                    firstOil.Value = ConvertToMonths(_schedule.Properties["FirstOilDay"].ToDouble());
                    firstOil.Color = Color.Black;
                }
                DisplayFirstOil(_mainComponent);
                _currentEvent = barEvent.none;
            }
            else
            {
                // The active cell was set by the right-click handler, so its row and column pick
                // the value to lock or unlock.
                object lineObject = GetLineObjectByRow(fpSchedule_Sheet.ActiveCell.Row.Index);
                ComponentBar componentb = null;
                ProjectCostBar costsb = null;
                if (lineObject != null)
                {
                    ScheduleLineItem.BarType barType = ((ScheduleLineItem)lineObject).GetBarType;
                    if (barType == ScheduleLineItem.BarType.Activity)
                    {
                        ActivityBar activityB = (ActivityBar)lineObject;
                        componentb = activityB.ComponentBar;
                        switch (fpSchedule_Sheet.ActiveCell.Column.Index)
                        {
                            case (int)TableColumns.Start:
                                LockAndSave(activityB.BarActivity.Start, fpSchedule_Sheet.ActiveCell, ctxLockUnlock.Checked);
                                break;
                            case (int)TableColumns.Duration:
                                LockAndSave(activityB.BarActivity.Duration, fpSchedule_Sheet.ActiveCell, ctxLockUnlock.Checked);
                                break;
                            case (int)TableColumns.Distribution:
                                activityB.BarActivity.Distribution.IsLocked = ctxLockUnlock.Checked;
                                ShowLockDistribution(activityB);
                                break;
                        }
                    }
                    else if (barType == ScheduleLineItem.BarType.Component)
                    {
                        componentb = (ComponentBar)lineObject;
                        IActivity projectMang = componentb.ProjectManagementBar.BarActivity;
                        switch (fpSchedule_Sheet.ActiveCell.Column.Index)
                        {
                            case (int)TableColumns.Start:
                                LockAndSave(projectMang.Start, fpSchedule_Sheet.ActiveCell, ctxLockUnlock.Checked);
                                break;
                            case (int)TableColumns.Duration:
                                LockAndSave(projectMang.Duration, fpSchedule_Sheet.ActiveCell, ctxLockUnlock.Checked);
                                break;
                        }
                    }
                    else if (barType == ScheduleLineItem.BarType.ProjectCostItem)
                    {
                        ProjectCostItemBar costItem = (ProjectCostItemBar)lineObject;
                        costsb = costItem.ComponentBar;
                        switch (fpSchedule_Sheet.ActiveCell.Column.Index)
                        {
                            case (int)TableColumns.Start:
                                LockAndSave(costItem.BarActivity.Start, fpSchedule_Sheet.ActiveCell, ctxLockUnlock.Checked);
                                // A group's start counts as locked only when every item's start is
                                // locked.
                                costsb.Start.IsLocked = costsb.ItemBars.All(i => i.BarActivity.Start.IsLocked); // Same as component
                                break;
                            case (int)TableColumns.Duration:
                                // The duration lock is set before the item recalculates; the cell
                                // is then saved in months and the cost groups re-anchored.
                                costItem.BarActivity.Duration.IsLocked = ctxLockUnlock.Checked;
                                costItem.Calculate();
                                LockAndSaveInMonth(costItem.BarActivity.Duration, fpSchedule_Sheet.ActiveCell, ctxLockUnlock.Checked);
                                this.RedrawStartOfCosts(this._developmentPeriodStart);
                                break;
                            case (int)TableColumns.Distribution:
                                costItem.BarActivity.Distribution.IsLocked = ctxLockUnlock.Checked;
                                ShowLockDistribution(costItem);
                                break;
                        }
                    }
                    else
                    {
                        costsb = (ProjectCostBar)lineObject;
                        IActivity projectMang = costsb;
                        switch (fpSchedule_Sheet.ActiveCell.Column.Index)
                        {
                            case (int)TableColumns.Start:
                                // Locking a cost group's start locks every item's start as well.
                                foreach (ProjectCostItemBar costItem in costsb.ItemBars)
                                {
                                    costItem.BarActivity.Start.IsLocked = ctxLockUnlock.Checked;
                                }
                                LockAndSave(projectMang.Start, fpSchedule_Sheet.ActiveCell, ctxLockUnlock.Checked);
                                break;
                            case (int)TableColumns.Duration:
                                LockAndSave(projectMang.Duration, fpSchedule_Sheet.ActiveCell, ctxLockUnlock.Checked);
                                break;
                        }
                    }
                }
                // Unlocking a start or duration lays its group out again; a distribution change
                // does not.
                if (!ctxLockUnlock.Checked)
                {
                    if (fpSchedule_Sheet.ActiveCell.Column.Index != (int)TableColumns.Distribution)
                    {
                        ScheduleLineItem chosenItem = componentb;
                        if (componentb == null)
                        {
                            chosenItem = costsb;
                        }
                        this.ResetSchedule(chosenItem);
                    }
                }
                // The main phase may have moved, so the cost bars are re-anchored when it has.
                double latest = this.MinStart(Domain.Component.PhaseTypes.Main);
                double end = this.MaxEnd(Domain.Component.PhaseTypes.Main);
                if ((latest != _developmentPeriodStart) || (end != _developmentPeriodEnd))
                {
                    _developmentPeriodStart = latest;
                    _developmentPeriodEnd = end;
                    this.RedrawStartOfCosts(this._developmentPeriodStart);
                    this.cfxSchedule.Refresh();
                    this.fpSchedule.Refresh();
                }
            }
        }

        /// <summary>
        /// Toolbar actions, chosen by each button's Tag string.
        /// </summary>
        private void tbrMain_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            string tag;
            tag = e.Button.Tag.ToString();
            switch (tag)
            {
                case "Print":
                    // Bring up dialog
                    DoPrint();
                    break;
                case "PrintPreview":
                    // Preview the report.
                    DoPrintPreview();
                    break;
                case "expand":
                    // All groups are opened, then the view goes back to the top and is resized.
                    ExpandActivities(true);
                    scrollVert.Value = 0;
                    SetViewableArea();
                    ReSizeGraph();
                    break;
                case "contract":
                    ExpandActivities(false);
                    scrollVert.Value = 0;
                    SetViewableArea();
                    ReSizeGraph();
                    break;
                case "graph":
                    // The breakdown graph is given the components, cost groups and the schedule's
                    // duration and calendar settings.
                    using (Form graph = new CapexBreakdown(this._components, this._projectCosts, _schedule.Properties["ScheduleDurationDays"].ToDouble(), _schedule.Properties["StartYear"].ToInt(), _schedule.Properties["StartMonth"].ToInt(), _schedule.Properties["DateStyle"].ToBoolean(), this._schedule.OffshoreCase, this._schedule.ProjectName))
                    {
                        graph.BringToFront();
                        graph.ShowDialog();
                    }
                    break;
                case "timeScaleProject":
                    // The project and calendar toggles are kept opposite. DateStyle is unlocked
                    // only for the write, then the axis and bars are redrawn with the new offset.
                    tbrMain.Buttons[CALENDAR_BUTTON_INDEX].Pushed = !e.Button.Pushed;
                    SetCalendarControlsEnabled(tbrMain.Buttons[CALENDAR_BUTTON_INDEX].Pushed);
                    _schedule.Properties["DateStyle"].IsLocked = false;
                    _schedule.Properties["DateStyle"].Parse(!e.Button.Pushed);
                    _schedule.Properties["DateStyle"].IsLocked = true;
                    SetTimeView(false);
                    DrawBars();
                    break;
                case "timeScaleCalendar":
                    tbrMain.Buttons[PROJECT_BUTTON_INDEX].Pushed = !e.Button.Pushed;
                    SetCalendarControlsEnabled(e.Button.Pushed);
                    _schedule.Properties["DateStyle"].IsLocked = false;
                    _schedule.Properties["DateStyle"].Parse(e.Button.Pushed);
                    _schedule.Properties["DateStyle"].IsLocked = true;
                    SetTimeView(false);
                    DrawBars();
                    break;
                case "scaleGraph":
                    ReScaleGraph();
                    break;
                case "ExportToExcel":

                    // display a save dialog to get a save file
                    string fileName = Path.Combine(UserData.GetOtherDataFolder(), _schedule.ProjectName + " - CAPEX scheduling.xls");
                    using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                    {
                        saveFileDialog.Filter = "Microsoft Excel Workbook|*.xls";
                        saveFileDialog.RestoreDirectory = true;
                        saveFileDialog.InitialDirectory = UserData.GetOtherDataFolder();
                        saveFileDialog.FileName = fileName;
                        saveFileDialog.Title = "Export to Microsoft Excel workbook";
                        if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            string path = saveFileDialog.FileName;
                            if (path != string.Empty)
                            {
                                string saveFileDialogFolder = path;
                                // The chosen folder is remembered for the next export.
                                if (saveFileDialogFolder.LastIndexOf("\\") > 1)
                                {
                                    saveFileDialogFolder = saveFileDialogFolder.Substring(0, saveFileDialogFolder.LastIndexOf("\\"));
                                    UserData.SetOtherDataFolder(saveFileDialogFolder);
                                }
                                try
                                {
                                    // The workbook comes from a fresh hidden dialog built from the
                                    // schedule, with every group expanded. Saving errors are
                                    // reported, not thrown.
                                    FpSpread fpspread = CreateGanttWorkbook(_schedule);

                                    fpspread.SaveExcel(path);
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(this, "Unable to save export file." + Environment.NewLine + "  (" + ex.Message + ")", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }

                    break;
            }
        }

        private void ScheduleDisplay_Load(object sender, EventArgs e)
        {
            // The Resize handler is detached while the saved location and size are applied, so
            // ScrollCheck does not run during the restore.
            Resize -= new EventHandler(ScheduleDisplay_Resize);

            QSettings userSettings = new QSettings(QSettingType.User, UserData.QuestorSettingsFilename);
            Visible = false;
            userSettings.GetFormLocationAndSizeSettings(this, FormStartPosition.CenterParent);
            Visible = true;

            Resize += new EventHandler(ScheduleDisplay_Resize);
            // Sizes and positions the graph once the form has its final size.
            SetLineItemPosition();
        }

        /// <summary>
        /// The form's location and size are saved for next time.
        /// </summary>
        private void ScheduleDisplay_Closed(object sender, EventArgs e)
        {
            QSettings userSettings = new QSettings(QSettingType.User, UserData.QuestorSettingsFilename);
            userSettings.SetFormLocationAndSizeSettings(this);
            userSettings.WriteSettings();
        }

        /// <summary>
        /// A double click opens the distribution editor.
        /// </summary>
        private void fpSchedule_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            Cell cell = fpSchedule_Sheet.Cells[e.Row, e.Column];
            DisplayEditDistribution(cell);
        }

        private void DisplayEditDistribution(Cell cell)
        {
            // Only the distribution column opens the editor, and only for activity and cost item
            // rows. The lock display is refreshed in finally, even if the dialog throws.
            if (cell.Column.Index == 4)
            {
                object lineObject = GetLineObjectByRow(cell.Row.Index);
                if (lineObject != null)
                {
                    ScheduleLineItem.BarType barType = ((ScheduleLineItem)lineObject).GetBarType;
                    if (barType == ScheduleLineItem.BarType.Activity)
                    {
                        IActivity activity = ((ActivityBar)lineObject).BarActivity;

                        try
                        {
                            using (Form distributionForm = new Distribution(activity))
                            {
                                distributionForm.BringToFront();
                                distributionForm.ShowDialog();
                            }
                        }
                        finally
                        {
                            this.ShowLockDistribution(lineObject as ActivityBar);
                        }
                    }
                    if (barType == ScheduleLineItem.BarType.ProjectCostItem)
                    {
                        IActivity activity = ((ProjectCostItemBar)lineObject).BarActivity;

                        try
                        {

                            using (Form distributionForm = new Distribution(activity))
                            {
                                distributionForm.BringToFront();
                                distributionForm.ShowDialog();
                            }
                        }
                        finally
                        {
                            this.ShowLockDistribution(lineObject as ProjectCostItemBar);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlocks every activity of the group whose header holds the active cell.
        /// </summary>
        private void ctxUnlockAll_Click(object sender, EventArgs e)
        {
            SetComponentLocking(false);
        }

        /// <summary>
        /// Locks every activity of the group whose header holds the active cell.
        /// </summary>
        private void ctxLockAll_Click(object sender, EventArgs e)
        {
            SetComponentLocking(true);
        }

        /// <summary>
        /// Opens the distribution editor for the active cell.
        /// </summary>
        private void ctxEditDist_Click(object sender, EventArgs e)
        {
            Cell cell = fpSchedule_Sheet.ActiveCell;
            DisplayEditDistribution(cell);
        }

        /// <summary>
        /// A new start month shifts every bar.
        /// </summary>
        private void qvalcboMonth_ValueChanged(object sender, EventArgs e)
        {
            UpdateGanttChartMonth();
        }

        /// <summary>
        /// Unlocking the start month puts it back to 1.
        /// </summary>
        private void qvalcboMonth_LockChanged(object sender, EventArgs e)
        {
            if (!((QValueControl)sender).QValue.IsLocked)
            {
                _schedule.Properties["StartMonth"].Parse(1);
                qvalcboMonth.RefreshControl();
                UpdateGanttChartMonth();
            }
        }

        /// <summary>
        /// The calendar offset may have changed, so the axis is set up again, extended if the
        /// latest project management end now comes too close to its end, and every bar is redrawn.
        /// </summary>
        private void UpdateGanttChartMonth()
        {
            double latest = 0.0;
            SetTimeView(false);

            foreach (ComponentBar component in _compBar)
            {
                if (component.BarComponent != null)
                {
                    latest = Math.Max(component.ProjectManagementBar.BarActivity.End.ToDouble(), latest);
                }
            }
            // The latest end is compared in chart months, with the offset and the end gap added.
            if (ConvertToMonths(latest) + OffsetStartMonths() + MONTH_GAP_BEFORE_END_OF_GRAPH > ConvertToMonths(_schedule.Properties["ScheduleDurationDays"].ToDouble()))
            {
                ChangeEndDate(latest);
            }

            DrawBars();
        }

        private void qvaltxtYear_ValueChanged(object sender, EventArgs e)
        {
            UpdateGanttChartYear();
        }

        /// <summary>
        /// Unlocking the start year puts it back to next year.
        /// </summary>
        private void qvaltxtYear_LockChanged(object sender, EventArgs e)
        {
            if (!((QValueControl)sender).QValue.IsLocked)
            {
                _schedule.Properties["StartYear"].Parse(System.DateTime.Today.Year + 1);
                qvaltxtYear.RefreshControl();

                UpdateGanttChartYear();
            }
        }

        /// <summary>
        /// A new start year changes only the year labels and the first oil text.
        /// </summary>
        private void UpdateGanttChartYear()
        {
            SetTimeView(false);
            DisplayFirstOil(_mainComponent);

        }

        /// <summary>
        /// Builds a second, hidden dialog from the schedule and exports its chart as a bitmap; the
        /// chart is widened by half.
        /// </summary>
        private void ctxCopyImage_Click(object sender, EventArgs e)
        {
            // Create a test chart
            ScheduleDisplay testChart = new ScheduleDisplay(_schedule);
            // Chart has to be wide enough to get anti-aliassing.
            testChart.cfxSchedule.Width = (int)(testChart.cfxSchedule.Width * 1.5); // required to shrink the copying
            // All groups are opened so every activity shows.
            testChart.ExpandActivities(true);

            // Set the correct view dimensions.
            int numberOfComponents = testChart._components.Length;
            int numberOfActivities = 0;
            foreach (Component comp in testChart._components)
            {
                numberOfActivities += comp.Activities.Length;
            }
            // One bar per component and per activity, plus one.
            int numberOfBarsToSetInView = numberOfComponents + numberOfActivities + 1;

            testChart.ReSizeGraph(numberOfBarsToSetInView);

            // Labels are drawn without the "m" suffix.
            testChart.LabelSchedulingChart(false);
            testChart.cfxSchedule.Export(FileFormat.Bitmap);
        }

        #endregion Methods

        #region Enums

        /// <summary>
        /// Column order of the table; code elsewhere also uses the literal indexes 1, 2 and 4 for
        /// Start, Duration and Distribution.
        /// </summary>
        private enum TableColumns
        {
            Activity,
            Start,
            Duration,
            Cost,
            Distribution,
        }

        /// <summary>
        /// Drag modes set at mouse down.
        /// </summary>
        private enum barEvent
        {
            none,
            move,
            resizeLeft,
            resizeRight,
            firstOilMove,
        }

        // Events
        private enum topChange
        {
            /// <summary>
            /// Which control started a vertical scroll; none after each chart paint.
            /// </summary>
            none,
            table,
            graph,
        }

        #endregion Enums
    }
}
