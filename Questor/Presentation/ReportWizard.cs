/*
 * Runs the report wizard that lets the user pick which project outputs go into a report, and
 * defines the report item types that describe those outputs. ReportWizard opens on a
 * ReportChoicePage preset to Complete. Choosing Complete ends the wizard with every available
 * item; choosing Custom adds a ReportBuilderPage, and that page's selection becomes the result.
 * Both pages talk to the wizard through base-class events: the choice page reports whether it is
 * the last page, and the builder page reports whether it can be accepted. The worksheet-based
 * items build their FarPoint SheetView when their Worksheet property is read, and the constant
 * classes at the end hold names for overall, opex and scheduling outputs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.Domain.Economics;
using RalnoTo.Questor.Domain.Emissions;
using RalnoTo.Questor.Domain.Opex;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Scheduling;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Domain.Component.Licensing;

namespace RalnoTo.Questor.Presentation
{
    //*******************************************
    // REPORT WIZARD CLASSES
    //*******************************************
    #region "Report wizard classes"

    public class ReportItemAddedEventArgs : System.EventArgs { }

    /// <summary>
    /// Like the added-event arguments above, this carries no data, so a handler must ask the sender
    /// for the new state; ReportBuilderPage reads SelectedItems for this.
    /// </summary>
    public class ReportItemRemovedEventArgs : EventArgs { }

    public delegate void ReportItemAddedEventHandler(object sender, ReportItemAddedEventArgs e);

    public delegate void ReportItemRemovedEventHandler(object sender, ReportItemRemovedEventArgs e);

    /// <summary>
    /// The wizard's choice: every available item, or the items the user picks.
    /// </summary>
    public enum ReportType
    {
        /// <summary>
        /// Complete makes GetNextPage copy the whole available list into the selection and end the
        /// page sequence at once.
        /// </summary>
        Complete,
        /// <summary>
        /// Custom makes the wizard go on to a ReportBuilderPage, where the user picks items one by
        /// one.
        /// </summary>
        Custom
    }
    #region "Report builder page"

    /// <summary>
    /// Provides a ReportBuilderControl as a Wizard Page
    /// </summary>
    /// <remarks></remarks>
    public class ReportBuilderPage : WizardPage
    {
        public ReportBuilderPage()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Runs the parameterless constructor first so the builder control exists before the
        /// available list is handed to it.
        /// </summary>
        public ReportBuilderPage(ReportItem[] ReportItemList)
            : this()
        {
            reportBuilderWizardPage1.ReportItemList = ReportItemList;
        }

        /// <summary>
        /// When the page is shown, it reports that it can be accepted only if at least one item is
        /// already selected, so an empty selection starts as not acceptable.
        /// </summary>
        public override void PageOpened()
        {
            base.RaiseCanAcceptChanged(this, new CanAcceptChangedEventArgs(reportBuilderWizardPage1.SelectedItems.Length > 0));
        }
        #region "Member properties"
        /// <summary>
        /// Passes through the builder control's selection each time it is read;
        /// ReportWizard.GetNextPage reads it when the user leaves this page.
        /// </summary>
        public ReportItem[] SelectedItems
        {
            get
            {
                return reportBuilderWizardPage1.SelectedItems;
            }
        }
        #endregion

        #region "Disposing"
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region "Windows Form Designer generated code"
        #region "Member variables"
        private ReportBuilderControl reportBuilderWizardPage1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        /// <remarks></remarks>
        private System.ComponentModel.IContainer components;
        #endregion
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        /// <remarks></remarks>
        private void InitializeComponent()
        {
            this.reportBuilderWizardPage1 = new ReportBuilderControl();
            this.SuspendLayout();
            // 
            // reportBuilderWizardPage1
            // 
            this.reportBuilderWizardPage1.Dock = DockStyle.Fill;
            this.reportBuilderWizardPage1.Location = new System.Drawing.Point(0, 0);
            this.reportBuilderWizardPage1.Name = "reportBuilderWizardPage1";
            this.reportBuilderWizardPage1.ReportItemList = null;
            this.reportBuilderWizardPage1.Size = new System.Drawing.Size(460, 316);
            this.reportBuilderWizardPage1.TabIndex = 0;
            this.reportBuilderWizardPage1.ReportItemAdded += new ReportItemAddedEventHandler(reportBuilderWizardPage1_ReportItemAdded);
            this.reportBuilderWizardPage1.ReportItemRemoved += new ReportItemRemovedEventHandler(reportBuilderWizardPage1_ReportItemRemoved);
            // 
            // ReportBuilderPage
            // 
            this.Controls.Add(reportBuilderWizardPage1);
            this.Name = "ReportBuilderPage";
            this.Size = new System.Drawing.Size(460, 316);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Each add or remove re-checks acceptability; for example, removing the only selected item
        /// leaves Length at 0 and reports false.
        /// </summary>
        private void reportBuilderWizardPage1_ReportItemAdded(object sender, ReportItemAddedEventArgs e)
        {
            base.RaiseCanAcceptChanged(this, new CanAcceptChangedEventArgs(reportBuilderWizardPage1.SelectedItems.Length > 0));
        }

        /// <summary>
        /// Uses the same test as an add, so the result depends only on the count after the change,
        /// not on which event fired.
        /// </summary>
        private void reportBuilderWizardPage1_ReportItemRemoved(object sender, ReportItemRemovedEventArgs e)
        {
            base.RaiseCanAcceptChanged(this, new CanAcceptChangedEventArgs(reportBuilderWizardPage1.SelectedItems.Length > 0));
        }
    }
    #endregion

    #region "Report choice page"

    /// <summary>
    /// Public interface for the user to select the report item
    /// </summary>
    /// <remarks></remarks>
    public class ReportChoicePage : WizardPage
    {
        public ReportChoicePage()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// The getter treats every state in which the Complete option is unchecked as Custom,
        /// including neither option being checked.
        /// </summary>
        public ReportType ReportType
        {
            get
            {
                if (this.optCompleteReport.Checked)
                {
                    return ReportType.Complete;
                }
                else
                {
                    return ReportType.Custom;
                }
            }
            set
            {
                // Both radio buttons sit in the same control collection, so checking one clears
                // the other; the setter only has to check the chosen button.
                switch (value)
                {
                    case ReportType.Complete:
                        this.optCompleteReport.Checked = true;
                        break;

                    case ReportType.Custom:
                        this.optCustomReport.Checked = true;
                        break;

                    // A value outside the two enum members leaves both options as they are.
                    default:
                        // No action
                        break;
                }
            }
        }

        /// <summary>
        /// When the page is shown, it marks itself as the last page if Complete is selected, since
        /// Complete needs no builder page.
        /// </summary>
        public override void PageOpened()
        {
            base.RaiseLastPageChanged(this, new LastPageChangedEventArgs(this.optCompleteReport.Checked));
        }

        #region "Disposing"
        /// <summary>
        /// Clean up any resource being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region " Web Form Designer generated code "
        #region "Member variables"
        private RadioButton optCompleteReport;
        private RadioButton optCustomReport;
        private Label lblCompleteReport;
        private Label lblCustomReport;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.optCompleteReport = new RadioButton();
            this.optCustomReport = new RadioButton();
            this.lblCompleteReport = new Label();
            this.lblCustomReport = new Label();
            this.SuspendLayout();
            //
            // Complete report option
            //
            this.optCompleteReport.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.optCompleteReport.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optCompleteReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optCompleteReport.Location = new System.Drawing.Point(68, 44);
            this.optCompleteReport.Name = "optCompleteReport";
            this.optCompleteReport.Size = new System.Drawing.Size(228, 24);
            this.optCompleteReport.TabIndex = 2;
            this.optCompleteReport.Text = "Complete report";
            this.optCompleteReport.CheckedChanged += new System.EventHandler(this.optCompleteReport_CheckedChanged);
            //
            // Custom report option
            //
            this.optCustomReport.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.optCustomReport.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optCustomReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optCustomReport.Location = new System.Drawing.Point(68, 128);
            this.optCustomReport.Name = "optCustomReport";
            this.optCustomReport.Size = new System.Drawing.Size(228, 24);
            this.optCustomReport.TabIndex = 2;
            this.optCustomReport.Text = "Custom report";
            this.optCustomReport.CheckedChanged += new System.EventHandler(optCustomReport_CheckedChanged);
            //
            // Complete report caption
            //
            this.lblCompleteReport.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCompleteReport.Location = new System.Drawing.Point(68, 72);
            this.lblCompleteReport.Name = "lblCompleteReport";
            this.lblCompleteReport.Size = new System.Drawing.Size(228, 36);
            this.lblCompleteReport.TabIndex = 3;
            this.lblCompleteReport.Text = "Produce a report of everything in the project.";
            //
            // Custom report caption
            //
            this.lblCustomReport.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCustomReport.Location = new System.Drawing.Point(68, 156);
            this.lblCustomReport.Name = "lblCustomReport";
            this.lblCustomReport.Size = new System.Drawing.Size(228, 36);
            this.lblCustomReport.TabIndex = 3;
            this.lblCustomReport.Text = "Produce a report containing just the items that you want.";
            //
            // Control
            //
            this.Controls.Add(this.lblCompleteReport);
            this.Controls.Add(this.optCompleteReport);
            this.Controls.Add(this.optCustomReport);
            this.Controls.Add(this.lblCustomReport);
            this.Name = "ReportChoicePage";
            this.Size = new System.Drawing.Size(372, 244);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// CheckedChanged fires on both buttons when the choice switches, including on the button
        /// being cleared; testing Checked means only the newly chosen option raises
        /// LastPageChanged, so each switch raises it once.
        /// </summary>
        private void optCompleteReport_CheckedChanged(object sender, EventArgs e)
        {
            if (optCompleteReport.Checked)
            {
                base.RaiseLastPageChanged(this, new LastPageChangedEventArgs(true));
            }
        }

        /// <summary>
        /// Raises false because Custom leads on to the builder page.
        /// </summary>
        private void optCustomReport_CheckedChanged(object sender, EventArgs e)
        {
            if (optCustomReport.Checked)
            {
                base.RaiseLastPageChanged(this, new LastPageChangedEventArgs(false));
            }
        }

    }
    #endregion


    #region "Report Items"

    /// <summary>
    /// OverallReportItem
    /// </summary>
    /// <remarks>
    /// Items that are generic and not part of a component's report 
    /// </remarks>
    public class OverallReportItem : ReportItem
    {
        /// <summary>
        /// Section may be null; every worksheet-based subclass below passes null and supplies a
        /// Worksheet instead.
        /// </summary>
        public OverallReportItem(string Name, ReportDocumentSection Section)
            : base(Name)
        {
            _Section = Section;
        }

        private readonly ReportDocumentSection _Section;

        public ReportDocumentSection Section
        {
            get
            {
                return _Section;
            }
        }
    }

    /// <summary>
    /// Describes an item for a field dev component (such as offshore, onshore etc)
    /// </summary>
    /// <remarks></remarks>
    public class ComponentReportItem : ReportItem
    {
        /// <summary>
        /// Sets each sheet flag by default from the engine interfaces the component implements. For
        /// example, a component that is IQTechnicalEngine but not IQCostEngine starts with the
        /// input sheet selected and the cost sheet not selected. The setters let these defaults be
        /// changed later.
        /// </summary>
        public ComponentReportItem(string Name, QFieldDevComponent qfdc)
            : base(Name)
        {
            _qfdc = qfdc;
            _InputSheetSelected = (_qfdc is IQTechnicalEngine);
            _CostSheetSelected = (_qfdc is IQCostEngine);

            // Decommissioning flags are set only for components implementing
            // IQDecommDefaultCostEngine; for any other component, both stay false.
            if (_qfdc is IQDecommDefaultCostEngine)
            {
                // With detailed decommissioning, each decommissioning sheet follows its own
                // interface; a component that is IQDecommCostEngine but not
                // IQDecommTechnicalEngine gets the cost sheet only.
                if (_qfdc.UseDetailedDecommissioning)
                {
                    _DecommInputSheetSelected = (_qfdc is IQDecommTechnicalEngine);
                    _DecommCostSheetSelected = (_qfdc is IQDecommCostEngine);
                }
                else  // Select the decommissioning cost sheet only
                {
                    // Here the flag is true even when the component does not implement
                    // IQDecommCostEngine.
                    _DecommCostSheetSelected = true;
                }
            }

            // Selects the equipment list only for components that implement IEquipmentList.
            _EquipmentListSelected = (_qfdc is IEquipmentList);
        }
        #region "Member variables"
        /// <summary>
        /// The component whose sheets are reported, readable through Component and fixed once the
        /// item is built.
        /// </summary>
        private readonly QFieldDevComponent _qfdc;
        private bool _InputSheetSelected;
        private bool _CostSheetSelected;
        private bool _DecommInputSheetSelected;
        private bool _DecommCostSheetSelected;
        private bool _EquipmentListSelected;
        #endregion

        #region "Member Properties"
        public QFieldDevComponent Component
        {
            get
            {
                return _qfdc;
            }
        }

        public bool InputSheetSelected
        {
            get
            {
                return _InputSheetSelected;
            }
            set
            {
                _InputSheetSelected = value;
            }
        }

        public bool CostSheetSelected
        {
            get
            {
                return _CostSheetSelected;
            }
            set
            {
                _CostSheetSelected = value;
            }
        }

        public bool DecommInputSheetSelected
        {
            get
            {
                return _DecommInputSheetSelected;
            }
            set
            {
                _DecommInputSheetSelected = value;
            }
        }

        public bool DecommCostSheetSelected
        {
            get
            {
                return _DecommCostSheetSelected;
            }
            set
            {
                _DecommCostSheetSelected = value;
            }
        }

        public bool EquipmentListSelected
        {
            get
            {
                return _EquipmentListSelected;
            }
            set
            {
                _EquipmentListSelected = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// Describes an item for gantt chart or capex breakdown reports
    /// </summary>
    public class SchedulingReportItem : ReportItem
    {
        /// <summary>
        /// Holds the scheduling section, such as a Gantt chart or CAPEX breakdown, set once at
        /// construction.
        /// </summary>
        public SchedulingReportItem(string Name, ReportDocumentSection Section)
            : base(Name)
        {
            _Section = Section;
        }

        private readonly ReportDocumentSection _Section;

        public ReportDocumentSection Section
        {
            get
            {
                return _Section;
            }
        }
    }
    #endregion

    #region "Decomm report item"
    /// <summary>
    /// Holds a decommissioning document section; the export subclass passes null here and produces
    /// a worksheet instead.
    /// </summary>
    public class DecommissioningReportItem : ReportItem
    {
        public DecommissioningReportItem(string Name, ReportDocumentSection Section)
            : base(Name)
        {
            _Section = Section;
        }

        private readonly ReportDocumentSection _Section;

        public ReportDocumentSection Section
        {
            get
            {
                return _Section;
            }
        }
    }
    #endregion

    #region "Decommissioning Excel export item"
    /// <summary>
    /// Describes an item for decommissioning export report
    /// </summary>
    public class DecommissioningExportItem : DecommissioningReportItem
    {
        /// <summary>
        /// Passes a null section to the base, so all of this item's output comes from Worksheet.
        /// </summary>
        internal DecommissioningExportItem(string name, QFieldDevProject project, LicenceType LicenceType) : base(name,null)
        {
            _Project = project;
            _LicenceType = LicenceType;
        }

        private readonly QFieldDevProject _Project;
        private readonly LicenceType _LicenceType;

        /// <summary>
        /// Builds a new populated decommissioning sheet on every read, so reading it twice does the
        /// work twice.
        /// </summary>
        internal SheetView Worksheet
        {
            get
            {
                return GetWorksheet();
            }
        }

        /// <summary>
        /// Chooses decommissioning defaults for the licence type, asks Decommissioning to populate
        /// a book with them, and returns the book's first sheet.
        /// </summary>
        private SheetView GetWorksheet()
        {
            QuestorShared.Decommissioning decommCostSummary = new QuestorShared.Decommissioning();
            DecommTypeValues defaultsUsed = null;

            // Picks the defaults by licence type; for example, Onshore uses
            // DecommissioningDefaultsOnshore. The book receives the result of Clone() on those
            // defaults, not the project's own object.
            switch (_LicenceType)
            {
                case LicenceType.Offshore:
                    defaultsUsed = _Project.DecommissioningDefaultsOffshore.Clone();
                    break;
                case LicenceType.Onshore:
                    defaultsUsed = _Project.DecommissioningDefaultsOnshore.Clone();
                    break;
                case LicenceType.LNGRegasification:
                    defaultsUsed = _Project.DecommissioningDefaultsLngRegas.Clone();
                    break;
                default:
                    // Any other LicenceType value throws ArgumentOutOfRangeException, naming the
                    // field and the value.
                    throw new ArgumentOutOfRangeException("_LicenceType", _LicenceType, "Unknown licence type passed to DecommissioningExportItem.Worksheet function.");
            }

            FpSpread spreadsheet = decommCostSummary.GetDecommBookPopulated(_LicenceType, defaultsUsed);
            SheetView retval = null;

            // A book with no sheets gives null rather than an exception, so callers of Worksheet
            // must handle null.
            if (spreadsheet.Sheets.Count > 0)
            {
                retval = spreadsheet.Sheets[0];
                // Resets the active cell to row 0, column 0, so the returned sheet's active cell
                // is its first cell.
                retval.ActiveColumnIndex = 0;
                retval.ActiveRowIndex = 0;
            }
            return retval;
        }
    }
    #endregion
    #region "Worksheet items"

    /// <summary>
    /// Base class for worksheet-based report items
    /// </summary>
    /// <remarks></remarks>
    /// <see cref="OverallReportItems"></see>
    public class OverallWorksheetReportItem : OverallReportItem
    {
        /// <summary>
        /// Stores the sheet exactly as given. Subclasses pass null and override Worksheet to build
        /// their sheet on demand.
        /// </summary>
        public OverallWorksheetReportItem(string Name, SheetView Worksheet)
            : base(Name, null)
        {
            _Worksheet = Worksheet;
        }

        private readonly SheetView _Worksheet;

        public virtual SheetView Worksheet
        {
            get
            {
                return _Worksheet;
            }
        }
    }

    /// <summary>
    /// Reports locked values, and creates their report sheet only when it is first needed.
    /// </summary>
    internal class LockedValuesWorksheetReportItem: OverallWorksheetReportItem
    {
        public LockedValuesWorksheetReportItem(string name, LockedValues lockedValues)
            : base(name, null)
        {
            _lockedValues = lockedValues;
        }

        private readonly LockedValues _lockedValues;

        public override SheetView Worksheet
        {
            get
            {
                // Calls Create only when LockedValues has no report sheet yet; once a sheet
                // exists, later reads return it without rebuilding it.
                if (_lockedValues.ReportSheet() == null)
                {
                    _lockedValues.Create();
                }
                return _lockedValues.ReportSheet();
            }
        }
    }
    /// <summary>
    /// Project metrics worksheet item 
    /// </summary>
    /// <remarks>Adapted from <see cref="OpexExportItem"></see></remarks>
    /// <seealso cref="QuestorShared.MetricsSheet"></seealso>
    internal class ProjectMetricsWorksheetReportItem : OverallWorksheetReportItem
    {
        /// <summary>
        /// Passes a null sheet to the base; the metrics sheet is built on the first read of
        /// Worksheet.
        /// </summary>
        public ProjectMetricsWorksheetReportItem(string name, QFieldDevProject project)
            :base(name, null)
        {
            this._project = project;
        }


        private readonly QFieldDevProject _project;
        /// <summary>
        /// Cached metrics sheet, null until Worksheet is first read.
        /// </summary>
        private SheetView _worksheet;

        public override SheetView Worksheet
        {
            get
            {
                // Builds the sheet once, from a metrics report created from the project, and
                // reuses it after that; project changes made later do not appear in it for the
                // life of this item.
                if (_worksheet == null)
                {
                    MetricsSheet metricsSummary = new MetricsSheet();
                    MetricsReport metricsData = MetricsReportCreator.CreateMetricsReport(_project);

                    _worksheet = metricsSummary.CreateWorksheet(metricsData, false);
                }
                return _worksheet;
            }
        }
    }

    /// <summary>
    /// GHG worksheet export item
    /// </summary>
    /// <remarks></remarks>
    /// <see cref="OverallReportItems"></see>
    /// <seealso cref="Domain.Emissions.GhgEmissions"></seealso>
    public class GhgEmissionsWorksheetReportItem : OverallWorksheetReportItem
    {
        public GhgEmissionsWorksheetReportItem(string Name, QFieldDevProject project, Opex opex)
            : base(Name, null)
        {
            _project = project;
            _opex = opex;
        }

        private readonly Opex _opex;
        private readonly QFieldDevProject _project;

        /// <summary>
        /// Builds a new GhgEmissions from the project and opex on every read, with no caching, and
        /// returns its export sheet.
        /// </summary>
        public override SheetView Worksheet
        {
            get
            {
                Domain.Emissions.GhgEmissions emissionsWorkbook = new Domain.Emissions.GhgEmissions(_project, _opex);
                return emissionsWorkbook.GetExportWorksheet();
            }
        }
    }

    /// <summary>
    /// Investment Profile worksheet export items
    /// </summary>
    /// <remarks></remarks>
    /// <see cref="OverallReportItems"></see>
    public class InvestmentProfileWorksheetReportItem : OverallWorksheetReportItem
    {
        public InvestmentProfileWorksheetReportItem(string Name, InvestmentProfileSectionType SheetSection, InvestmentProfile IProfile)
            : base(Name, null)
        {
            _SheetSection = SheetSection;
            _IProfile = IProfile;
        }

        private readonly InvestmentProfileSectionType _SheetSection;
        private readonly InvestmentProfile _IProfile;

        /// <summary>
        /// Rebuilds the whole profile with Create on every read, then takes the sheet of the
        /// requested section.
        /// </summary>
        public override SheetView Worksheet
        {
            get
            {
                // Create the worksheet
                _IProfile.Create();

                // Select the correct sheet
                SheetView sheet = _IProfile.GetSection(_SheetSection).Worksheet;

                // Alter print options
                sheet.PrintInfo.Orientation = PrintOrientation.Landscape;
                // Prints landscape, scaled to one page across and at most ten pages down. These
                // settings change the section's own sheet object, not a separate copy made here.
                sheet.PrintInfo.SmartPrintPagesWide = 1;
                sheet.PrintInfo.SmartPrintPagesTall = 10;

                return sheet;
            }
        }
    }
    #endregion
    #region "Opex Excel Export Item"

    /// <summary>
    /// Describes an item for opex export report
    /// </summary>
    internal class OpexExportItem : OpexReportItem
    {
        /// <summary>
        /// Passes a null section to the base, since the opex output is produced by Worksheet from
        /// the opex segment.
        /// </summary>
        internal OpexExportItem(string name, Opex opex, OpexSegmentType segmentType) : base(name, null)
        {
            _SegmentType = segmentType;
            _opex = opex;
        }

        private readonly OpexSegmentType _SegmentType;
        private readonly Opex _opex;

        internal SheetView Worksheet
        {
            get
            {
                return GetWorksheet();
            }
        }

        /// <summary>
        /// Renders the opex segment into a scratch FpSpread and returns null if Opex.Create returns
        /// null. Otherwise it reformats the spread into an export workbook with relaxed column
        /// widths and returns that workbook's first sheet. A new spread and workbook are made on
        /// every read.
        /// </summary>
        private SheetView GetWorksheet()
        {
            FpSpread spreadsheet = new FpSpread();

            // Use opex object to generate sheet and extract
            // the worksheet representing the spreadsheet
            if (_opex.Create(_SegmentType, spreadsheet, OpexStylist.ColumnWidthMode.Relaxed, false) == null)
            {
                return null;
            }

            var opexForm = new frmOpex();
            FpSpread book = OpexStylist.ExportToExcelWorkbook(spreadsheet, 0, 0, OpexStylist.ColumnWidthMode.Relaxed);
            return book.Sheets[0];
        }
    }
    #endregion

    #region "Schematic Worksheet Export Item"
    /// <summary>
    /// Schematic worksheet export item
    /// </summary>
    /// <remarks></remarks>
    /// <see cref="OverallReportItems"></see>
    public class SchematicWorksheetReportItem : OverallWorksheetReportItem
    {
        /// <summary>
        /// Captures the schematic image once, at construction, so later edits to the schematic are
        /// not shown by this item.
        /// </summary>
        public SchematicWorksheetReportItem(string name, Schematic schematic)
            : base(name, null)
        {
            _schematicImage = schematic.CreateImageOfSchematic();
        }

        private System.Drawing.Bitmap _schematicImage;

        /// <summary>
        /// Each read makes a new SheetView with the captured bitmap placed at cell 0,0; every sheet
        /// made this way uses the same Bitmap instance.
        /// </summary>
        public override SheetView Worksheet
        {
            get
            {
                SheetView retval = new SheetView();
                ExportToExcelHelper.PutBitmapInSheet(retval.Cells[0, 0], this._schematicImage, false);
                return retval;
            }
        }
    }
    #endregion

    #region "Report wizard" 
    /// <summary>
    /// Display a page that lets the user select the items that they want to export
    /// </summary>
    /// <remarks></remarks>
    public class ReportWizard : WizardForm
    {
        #region "Member fields"
        /// <summary>
        /// Every item that can be reported. Display sets it before the dialog is shown, because
        /// GetNextPage reads it during navigation.
        /// </summary>
        private ReportItem[] _AvailableItemList;
        /// <summary>
        /// The wizard's result, set by GetNextPage either to the whole available list or to the
        /// builder page's selection.
        /// </summary>
        private ReportItem[] _SelectedItemList;
        #endregion

        /// <summary>
        /// Shows the wizard modally. On OK, the out parameter gets the recorded selection; any
        /// other result, such as Cancel, gives null. For example, accepting with Complete selected
        /// returns the same array that was passed in as AvailableItemList.
        /// </summary>
        public System.Windows.Forms.DialogResult Display(System.Windows.Forms.IWin32Window Parent, ReportItem[] AvailableItemList, out ReportItem[] ReportItemList)
        {
            _AvailableItemList = AvailableItemList;
            System.Windows.Forms.DialogResult result = this.ShowDialog(Parent);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                ReportItemList = _SelectedItemList;
                return result;
            }
            else
            {
                ReportItemList = null;
                return result;
            }
        }

        #region "Base class overrides"
        /// <summary>
        /// A null result means there is no further page. Before returning null from the choice page
        /// or the builder page, it records the selection, so leaving either page always sets
        /// _SelectedItemList.
        /// </summary>
        protected override WizardPage GetNextPage()
        {
            if (this.CurrentPage is ReportChoicePage)
            {
                switch (((ReportChoicePage)this.CurrentPage).ReportType)
                {
                    case ReportType.Complete:
                        _SelectedItemList = _AvailableItemList;
                        return null;

                    // Each call builds a new builder page from the full available list, so the
                    // page starts from the builder control's own initial state.
                    case ReportType.Custom:
                        // Put up the custom report page

                        return new ReportBuilderPage(_AvailableItemList);
                    default:
                        // Neither enum member matched: no page follows and the selection is left
                        // unchanged.
                        return null;
                }
            }
            else if (this.CurrentPage is ReportBuilderPage)
            {
                _SelectedItemList = ((ReportBuilderPage)this.CurrentPage).SelectedItems;
                return null;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The builder page is always the final one, so showing it sets IsLastPage directly; the
        /// choice page reports its own last-page state through LastPageChanged.
        /// </summary>
        protected override void NextPage(WizardPage NextPageToDisplay)
        {
            base.NextPage(NextPageToDisplay);
            if (this.CurrentPage is ReportBuilderPage)
            {
                base.IsLastPage = true;
            }
        }

        #endregion

        /// <summary>
        /// Starts the wizard on a choice page preset to Complete, so a user who accepts at once
        /// gets every available item.
        /// </summary>
        public ReportWizard()
        {
            this.InitializeComponent();
            //
            // Start at the first page
            //
            ReportChoicePage rcp = new ReportChoicePage();
            rcp.ReportType = ReportType.Complete;
            this.NextPage(rcp);
        }

        #region "Disposing"

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region " Windows Form Designer generated code "
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>		
        private void InitializeComponent()
        {
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            base.Caption = "Report builder";
            this.ClientSize = new System.Drawing.Size(892, 482);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(452, 360);
            this.Name = "ReportWizard";
            this.Text = "Report builder";
        }
        #endregion
    }

    #endregion


    //*******************************************
    // END REPORT WIZARD CLASSES
    //*******************************************

    /// <summary>
    /// Provides a list of output types for the project report
    /// </summary>
    /// <remarks></remarks>
    public class OverallReportItems
    {
        //
        // Constants
        //
        #region Constants

        public const string ProjectSummary = "Project summary";
        /// <summary>
        /// Names for overall outputs; several name the same kind of output once for each site, for
        /// example onshore, offshore, LNG regas and LNG liquefaction, plus a combined variant.
        /// </summary>
        public const string ProjectNotes = "Project notes";
        public const string ProjectMessages = "Message list";
        public const string ProjectMetrics = "Project metrics";
        public const string FieldSchematic = "Field schematic";
        public const string ProductionProfile = "Production profile";
        public const string CostSummaryOnshore = "Cost summary onshore";
        public const string CostSummaryOffshore = "Cost summary offshore";
        public const string CombinedCostSummary = "Combined cost summary";
        public const string CostSummaryLngRegasOnshore = "Cost summary LNG regas onshore";
        public const string CostSummaryLngLiquefactionOnshore = "Cost summary LNG liquefaction onshore";
        public const string DecommSummaryOffshore = "Decomm cost summary offshore";
        public const string DecommSummaryOnshore = "Decomm cost summary onshore";
        public const string DecommSummaryLngRegasOnshore = "Decomm summary LNG regas onshore";
        public const string DecommSummaryLngLiquefactionOnshore = "Decomm summary LNG liquefaction onshore";
        public const string DecommCombinedSummary = "Decomm combined summary";
        /// <summary>
        /// DecommissioningScenarios is the group name; the four names after it are its per-site
        /// members.
        /// </summary>
        public const string DecommissioningScenarios = "Decommissioning scenarios";
        public const string DecommissioningScenarioOffshore = "Offshore decomm scenario";
        public const string DecommissioningScenarioOnshore = "Onshore decomm scenario";
        public const string DecommissioningScenarioLngRegas = "LNG regasification decomm scenario";
        public const string DecommissioningScenarioLngLiquefaction = "LNG liquefaction decomm scenario";
        public const string GhgEmissions = "GHG emissions";
        /// <summary>
        /// InvestmentProfile is the group name, followed by per-site and combined investment
        /// profile names.
        /// </summary>
        public const string InvestmentProfile = "Investment production profiles";
        public const string InvestmentProfileOffshore = "Investment profile offshore";
        public const string InvestmentProfileOnshore = "Investment profile onshore";
        public const string InvestmentProfileRegasification = "Investment profile regas";
        public const string InvestmentProfileCombined = "Investment profile combined";
        public const string ProjectCosts = "Project costs";
        public const string LockedValues = "Locked values";
        #endregion
    }

    #region "OpexExportItems"
    /// <summary>
    /// Lists output types for the Opex calculation module
    /// </summary>
    public class OpexExportItems
    {
        #region Constants

        /// <summary>
        /// Names for opex outputs: one summary plus one for each segment, offshore, onshore,
        /// regasification and liquefaction.
        /// </summary>
        public const string Summary = "OPEX summary";
        public const string Offshore = "OPEX offshore";
        public const string Onshore = "OPEX onshore";
        public const string Regasification = "OPEX LNG regasification";
        public const string Liquefaction = "OPEX LNG liquefaction";

        #endregion

        /// <summary>
        /// All members are constants, so an instance carries no state.
        /// </summary>
        public OpexExportItems()
        { }
    }
    #endregion

    /// <summary>
    /// Lists output types for the scheduling module
    /// </summary>
    /// <remarks></remarks>
    public class SchedulingReportItems
    {
        #region "Constants"
        /// <summary>
        /// Names for the two scheduling outputs, the Gantt chart and the CAPEX breakdown.
        /// </summary>
        public const string Gantt = "Schedule Gantt chart";
        public const string CapexBreakdown = "Schedule CAPEX breakdown";
        #endregion
    }

    #endregion
}
