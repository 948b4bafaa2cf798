/*
 * Shows a field development project's oil, gas, produced water and gross-liquids production
 * profiles. Each product gets a four-row grid (year numbers, then daily, annual and cumulative
 * rows, one column per year) and a chart. init recalculates the profile, reads units from the
 * field-level property list, computes annual-to-daily factors and fills every sheet and chart
 * through populate_graphs. Later grid edits, unit choices and dialog results are written back into
 * those property values and followed by a full repaint, with _rowGraph choosing which row every
 * chart plots. On OK the cumulative total is checked against declared reserves, the grid rows are
 * stored back, and a chain of further dialogs must be accepted before the form can close.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RalnoTo.Questor.Presentation.QValueControls;
using log4net;
using Application=RalnoTo.Questor.Core.Application;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Allows the user to enter and output values of Oil, Gas and Water Production plus create subsea developments, noWells and
	/// wellhead conditions using different units.
	/// </summary>
	public class frmProfile : frmProjectNotesDialog
	{
		/// <summary>
		/// Class-wide logger; its debug flag is read only once, into _logDebugEnabled, when the
		/// type is initialised.
		/// </summary>
		private readonly static ILog _log = LogManager.GetLogger(typeof(frmProfile));

		#region Locked and Unlocked Font constants

		/// <summary>
		/// SetProfileChanged puts this font on the whole data area of a sheet whose profile value
		/// is locked, and the regular font below when it is unlocked. Both fonts are static, so
		/// every instance of the form shares them.
		/// </summary>
		private static readonly Font _lockedFont = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold);
		private static readonly Font _unlockedFont = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);

		#endregion

		#region Locked Images

		/// <summary>
		/// RefreshLockStatus draws these images at the right of cell (0,0). The plain lock marks a
		/// locked profile; the commented lock, on the next line, wins whenever the profile carries
		/// a user comment.
		/// </summary>
		private static readonly FarPoint.Win.Picture _lockedImg = new FarPoint.Win.Picture(SharedResources.ResourceRetriever.GetIcon16x16("Locked.ico").ToBitmap());
		private static readonly FarPoint.Win.Picture _lockedCommentedImg = new FarPoint.Win.Picture(SharedResources.ResourceRetriever.GetIcon16x16("LockedCommented.ico").ToBitmap());
		#endregion
		
		#region logDebugEnabled
		
		/// <summary>
		/// Cached once per process, so a later change to the logging configuration is not seen
		/// here.
		/// </summary>
		private static readonly bool _logDebugEnabled = _log.IsDebugEnabled;
		
		#endregion
		
		private System.Windows.Forms.TabPage tabOil;
		private System.Windows.Forms.TabPage tabGas;
		private System.Windows.Forms.TabPage tabGrossLiquids;
		private System.Windows.Forms.TabControl tabProfile;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Each product has its own spread and chart. init tags both with the same ProfileType,
		/// which lets the shared menus and handlers work out which product a control belongs to.
		/// </summary>
		private FarPoint.Win.Spread.FpSpread fpOil;
		private FarPoint.Win.Spread.FpSpread fpGas;
		/// <summary>
		/// showUnitSelector rebuilds this popup on every units-cell click. Its SourceControl is the
		/// spread that was clicked, which is how cmUnits_Click finds the product.
		/// </summary>
		private System.Windows.Forms.ContextMenu cmUnits;
		private SoftwareFX.ChartFX.Chart chartGas;
		private SoftwareFX.ChartFX.Chart chartOil;
		private FarPoint.Win.Spread.SheetView fpOil_Sheet1;
		private FarPoint.Win.Spread.SheetView fpGas_Sheet1;
		private System.Windows.Forms.ToolBar tbrMain;
		private System.Windows.Forms.ToolBarButton tbnSep1;
		private System.Windows.Forms.ToolBarButton tbnPrint;
		private System.Windows.Forms.ToolBarButton tbnPrintPreview;
		private System.Windows.Forms.ImageList imlToolbarMain;
		private System.Windows.Forms.Label lblGraph;
		private System.Windows.Forms.ComboBox cmbDisplay;
		private System.Windows.Forms.Button btnReservoirData;
		private System.Windows.Forms.Button btnModifyProfile;
		/// <summary>
		/// Every read and write of profile, rate, reserve and unit values goes through this list.
		/// It is reassigned from _prodprofile.Properties whenever a child dialog is cancelled, so
		/// no stale copy must be kept elsewhere.
		/// </summary>
		private QProperties				_qpropFieldDevLevel;			// Field Level Qproperties
		/// <summary>
		/// Filled in populate_graphs from the main product's property (oil when _oil is true,
		/// otherwise gas), expressed in that product's annual unit.
		/// </summary>
		private double[]				_profile;						// Oil or Gas production profile.
		/// <summary>
		/// Holds the other product's profile, in its own annual unit. Either way the oil sheet
		/// shows oil and the gas sheet shows gas; only which field holds which array differs.
		/// </summary>
		private double[]				_associatedProfile;				// Associated Gas for Oil Profile or Vice-versa.
		/// <summary>
		/// Re-read on every populate_graphs call in _waterUnitAnnual units and written into the
		/// water sheet.
		/// </summary>
		private double[]				_producedWaterProfile;				
		/// <summary>
		/// The oil and water parts of gross liquids are both read in _grossLiquidsUnitAnnual so
		/// they can be added year by year. updateGraphData also indexes them by year to draw the
		/// two stacked series.
		/// </summary>
		private double[]				_oilProfileForGrossLiquids;		// OIL profile to be added to _waterProfileForGrossLiquids to create the "Gross Liquids" data profile
		private double[]				_waterProfileForGrossLiquids;	// WATER profile to be added to _oilProfileForGrossLiquids to create the "Gross Liquids" data profile
		private QFieldDevProject		_Project;						// Current Development Project...
		private DomainManager		_domainManager;					// current _domainManager object for Fields/FieldDevs
		/// <summary>
		/// The project's FieldDevProfile. Its Recalculate methods regenerate the values held in its
		/// Properties, which this form then re-reads.
		/// </summary>
		private ProductionProfile		_prodprofile;					// Production profile calcs.
		/// <summary>
		/// True when MainProduct is true. It picks the tab opened on load, the product whose
		/// cumulative is checked against reserves, and which edits trigger recalculation of the
		/// associated profile.
		/// </summary>
		private bool			_oil;									// Oil is designated the main product.
		/// <summary>
		/// OnstreamDays in days. It scales every annual-to-daily factor and is re-read after the
		/// profile editor closes with OK.
		/// </summary>
		private double				_daysInYear;					// Days in year
		/// <summary>
		/// These three flags mirror the lock state that SetProfileChanged last applied to each
		/// sheet. OnOK copies them onto the profiles' IsLocked.
		/// </summary>
		private bool			_oilProfileChanged;						// Indicates if the oil profile has been changed...
		private bool			_gasProfileChanged;						// Indicates if the gas profile has been changed...
		private bool			_waterProfileChanged;					// Indicates if the water profile has been changed...
		/// <summary>
		/// Doubles as the sheet row that every chart plots (ROW_DAILY, ROW_ANNUAL or
		/// ROW_CUMULATIVE). It is always one more than the cmbDisplay index.
		/// </summary>
		private int				_rowGraph = 1;							// Indicate which graph is being displayed and. 1 = Daily, 2 = Annual, 3 = Cumulative
		/// <summary>
		/// cmUnits_Click reads this to decide which unit to replace: ROW_DAILY changes the daily
		/// unit, and any other row changes the annual unit.
		/// </summary>
		private int				_rowUnitSelected;						// store which row has been clicked on for unit information...
		/// <summary>
		/// Dividing an annual value by this factor gives the daily value, and multiplying a daily
		/// value by it gives the annual one. With bbl/d, bbl and 365 onstream days the factor is
		/// 365, so 36,500 bbl a year shows as 100 bbl/d.
		/// </summary>
		private double			_oilAToDConversion = 1;				// OilPeakRate to DailyProfile
		private double			_gasAToDConversion = 1;				// GasPeakRate to DailyProfile
		private double			_waterAToDConversion = 1;				// WaterPeakRate to DailyProfile
		private double			_grossLiquidsAToDConversion = 1;		// "Gross liquids" peak rate to daily conversion

		/// <summary>
		/// These unit fields are what the sheets, charts and factors use. For oil and gas they
		/// start from the properties and are replaced by menu choices in cmUnits_Click.
		/// </summary>
		private QUnit		_oilUnitDaily;							// Oil Peak rate units
		private QUnit		_oilUnitAnnual;							// Oil Annual units
		private QUnit		_gasUnitDaily;							// Gas Peak rate units
		private QUnit		_gasUnitAnnual;							// Gas Annual units
		private QUnit		_waterUnitDaily;							// Water Peak rate units
		private QUnit		_waterUnitAnnual;							// Water Annual units
		/// <summary>
		/// The water categories are borrowed from OilPeakRate (daily) and ProducedWaterProfile
		/// (annual). They are assigned only in init, so a unit picked from the menu must belong to
		/// the same category.
		/// </summary>
		private QUnitCategory	_waterUnitCategoryDaily;			// Water Peak rate unit cat
		private QUnitCategory	_waterUnitCategoryAnnual;			// Water Annual unit cat

		/// <summary>
		/// init starts the gross-liquid units and categories equal to the water ones. From then on
		/// they change only through the gross-liquids sheet's unit menu.
		/// </summary>
		private QUnit		_grossLiquidsUnitDaily;					// "Gross liquids" Peak rate units
		private QUnit		_grossLiquidsUnitAnnual;					// "Gross liquids" Annual units
		private QUnitCategory	_grossLiquidsUnitCategoryDaily;	// "Gross Liquids" Peak rate unit cat
		private QUnitCategory	_grossLiquidsUnitCategoryAnnual;		// "Gross Liquids" Annual unit cat
		
		/// <summary>
		/// Maps the index of each unit menu item to the QUnit it stands for. It is replaced on
		/// every showUnitSelector call.
		/// </summary>
		private System.Collections.Hashtable	_htbUnitMenu;			// Structure to store menu items when user
		/// <summary>
		/// Decimal places used both by the number cells in formatSheet and by the charts' Y-axis
		/// labels.
		/// </summary>
		private int				_DataDecimalPlaces = 3;					// Edit in datagrid what is the precision?
		/// <summary>
		/// Cleared when Recalculate throws in init. The sheets and charts are then never filled,
		/// and frmProfile_Load clears the charts instead.
		/// </summary>
		private bool			_profileOK = true;						// Is the profile data able to be correctly calculated...
		/// <summary>
		/// When true, frmProfile_Load opens the profile editor straight after showing the form.
		/// Cancelling that editor closes this form.
		/// </summary>
		private bool			_showProfileEditor = true;				// Show the profile editor when the form is loaded...
		/// <summary>
		/// Only the oil and gas charts can be switched. False gives a natural-log Y axis drawn as
		/// lines; water and gross liquids are always Cartesian.
		/// </summary>
		private bool			_isCartesianOilGraph = true;			// Oil graph uses a cartesian Y-axis
		private bool			_isCartesianGasGraph = true;			// Gas graph uses a cartesian Y-axis
		/// <summary>
		/// The left scroll column is saved before an edit and restored after populate_graphs
		/// rewrites the sheet, so the grid does not jump back to year 1.
		/// </summary>
		private int				_FpOil_LeftCol;							// Left viewport column of the oil sheet
		private int				_FpGas_LeftCol;							// Left viewport column of the gas sheet
		private int				_FpWater_LeftCol;						// Left viewport column of the water sheet
		#region Define ProfileType Enum
		/// <summary>
		/// Stored as the Tag of each chart and spread pair in init, and cast back from Tag by the
		/// menu and unit handlers.
		/// </summary>
		private enum ProfileType
		{
			Oil,
			Gas,
			Water,
			GrossLiquids
		}
		
		#endregion

		#region Private Constants
		/// <summary>
		/// Sheet rows 1 to 3; row 0 holds the year numbers. These are also the only valid values of
		/// _rowGraph.
		/// </summary>
		private const int ROW_DAILY = 1;
		private const int ROW_ANNUAL = 2;
		private const int ROW_CUMULATIVE = 3;
		/// <summary>
		/// Column 0 holds the row labels and column 1 the units, so year n sits in column n + 1.
		/// </summary>
		private const int COLUMN_PROFILE = 0;
		private const int COLUMN_UNITS = 1;
		#endregion
		
		#region Windows Form Designer generated code
		private System.Windows.Forms.TabPage tabProducedWater;
		private SoftwareFX.ChartFX.Chart chartGrossLiquids;
		private SoftwareFX.ChartFX.Chart chartWater;
		private FarPoint.Win.Spread.FpSpread fpWater;
		private FarPoint.Win.Spread.SheetView fpWater_Sheet1;
		private FarPoint.Win.Spread.FpSpread fpGrossLiquids;
		private FarPoint.Win.Spread.SheetView fpGrossLiquids_Sheet1;
		private ToolBarButton tbtnExport;
		private ContextMenu ctxmnuGrid;
		private MenuItem mnuGridCopy;
		private MenuItem mnuGridPaste;
		private MenuItem mnuGridLocked;
		private MenuItem mnuGridInsertComment;
		private MenuItem mnuGridEditComment;
		private MenuItem mnuGridDeleteComment;
		private ContextMenu ctxmnuChart;
		private MenuItem mnuChartCopy;
		private MenuItem mnuChartType;
		private MenuItem mnuChartTypeCartesian;
		private MenuItem mnuChartTypeSemilog;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer1 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer1 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer2 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer2 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer3 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer3 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer4 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer4 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer5 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer5 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer6 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer6 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle1 = new FarPoint.Win.Spread.NamedStyle("HeaderDefault");
            FarPoint.Win.Spread.NamedStyle namedStyle4 = new FarPoint.Win.Spread.NamedStyle("RowHeaderDefault");
            FarPoint.Win.Spread.NamedStyle namedStyle5 = new FarPoint.Win.Spread.NamedStyle("CornerDefault");
            FarPoint.Win.Spread.CellType.CornerRenderer cornerRenderer1 = new FarPoint.Win.Spread.CellType.CornerRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle6 = new FarPoint.Win.Spread.NamedStyle("DataAreaDefault");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer3 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer4 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer5 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer6 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            SoftwareFX.ChartFX.TitleDockable titleDockable1 = new SoftwareFX.ChartFX.TitleDockable();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer7 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle2 = new FarPoint.Win.Spread.NamedStyle("HeaderDefault");
            FarPoint.Win.Spread.NamedStyle namedStyle7 = new FarPoint.Win.Spread.NamedStyle("RowHeaderDefault");
            FarPoint.Win.Spread.NamedStyle namedStyle8 = new FarPoint.Win.Spread.NamedStyle("CornerDefault");
            FarPoint.Win.Spread.CellType.CornerRenderer cornerRenderer2 = new FarPoint.Win.Spread.CellType.CornerRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle9 = new FarPoint.Win.Spread.NamedStyle("DataAreaDefault");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType2 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer8 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProfile));
            this.fpOil_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.fpGas_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tabProfile = new System.Windows.Forms.TabControl();
            this.tabOil = new System.Windows.Forms.TabPage();
            this.chartOil = new SoftwareFX.ChartFX.Chart();
            this.ctxmnuChart = new System.Windows.Forms.ContextMenu();
            this.mnuChartCopy = new System.Windows.Forms.MenuItem();
            this.mnuChartType = new System.Windows.Forms.MenuItem();
            this.mnuChartTypeCartesian = new System.Windows.Forms.MenuItem();
            this.mnuChartTypeSemilog = new System.Windows.Forms.MenuItem();
            this.fpOil = new FarPoint.Win.Spread.FpSpread();
            this.ctxmnuGrid = new System.Windows.Forms.ContextMenu();
            this.mnuGridCopy = new System.Windows.Forms.MenuItem();
            this.mnuGridPaste = new System.Windows.Forms.MenuItem();
            this.mnuGridLocked = new System.Windows.Forms.MenuItem();
            this.mnuGridInsertComment = new System.Windows.Forms.MenuItem();
            this.mnuGridEditComment = new System.Windows.Forms.MenuItem();
            this.mnuGridDeleteComment = new System.Windows.Forms.MenuItem();
            this.tabGas = new System.Windows.Forms.TabPage();
            this.chartGas = new SoftwareFX.ChartFX.Chart();
            this.fpGas = new FarPoint.Win.Spread.FpSpread();
            this.tabProducedWater = new System.Windows.Forms.TabPage();
            this.chartWater = new SoftwareFX.ChartFX.Chart();
            this.fpWater = new FarPoint.Win.Spread.FpSpread();
            this.fpWater_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tabGrossLiquids = new System.Windows.Forms.TabPage();
            this.chartGrossLiquids = new SoftwareFX.ChartFX.Chart();
            this.fpGrossLiquids = new FarPoint.Win.Spread.FpSpread();
            this.fpGrossLiquids_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.cmUnits = new System.Windows.Forms.ContextMenu();
            this.tbrMain = new System.Windows.Forms.ToolBar();
            this.tbnSep1 = new System.Windows.Forms.ToolBarButton();
            this.tbnPrint = new System.Windows.Forms.ToolBarButton();
            this.tbnPrintPreview = new System.Windows.Forms.ToolBarButton();
            this.tbtnExport = new System.Windows.Forms.ToolBarButton();
            this.imlToolbarMain = new System.Windows.Forms.ImageList(this.components);
            this.lblGraph = new System.Windows.Forms.Label();
            this.cmbDisplay = new System.Windows.Forms.ComboBox();
            this.btnReservoirData = new System.Windows.Forms.Button();
            this.btnModifyProfile = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.tabProfile.SuspendLayout();
            this.tabOil.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpOil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpOil_Sheet1)).BeginInit();
            this.tabGas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpGas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpGas_Sheet1)).BeginInit();
            this.tabProducedWater.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpWater)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpWater_Sheet1)).BeginInit();
            this.tabGrossLiquids.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpGrossLiquids)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpGrossLiquids_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.lblGraph);
            this.pnlButtons.Controls.Add(this.cmbDisplay);
            this.pnlButtons.Controls.Add(this.btnReservoirData);
            this.pnlButtons.Controls.Add(this.btnModifyProfile);
            this.pnlButtons.Location = new System.Drawing.Point(0, 500);
            this.pnlButtons.Size = new System.Drawing.Size(696, 38);
            this.pnlButtons.Controls.SetChildIndex(this.cmdCancel, 0);
            this.pnlButtons.Controls.SetChildIndex(this.cmdOK, 0);
            this.pnlButtons.Controls.SetChildIndex(this.btnModifyProfile, 0);
            this.pnlButtons.Controls.SetChildIndex(this.btnReservoirData, 0);
            this.pnlButtons.Controls.SetChildIndex(this.cmbDisplay, 0);
            this.pnlButtons.Controls.SetChildIndex(this.lblGraph, 0);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(4902, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(4981, 8);
            // 
            // columnHeaderRenderer1
            // 
            columnHeaderRenderer1.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderRenderer1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            columnHeaderRenderer1.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer1.Name = "columnHeaderRenderer1";
            columnHeaderRenderer1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            columnHeaderRenderer1.TextRotationAngle = 0D;
            // 
            // rowHeaderRenderer1
            // 
            rowHeaderRenderer1.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderRenderer1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowHeaderRenderer1.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer1.Name = "rowHeaderRenderer1";
            rowHeaderRenderer1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rowHeaderRenderer1.TextRotationAngle = 0D;
            // 
            // columnHeaderRenderer2
            // 
            columnHeaderRenderer2.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderRenderer2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            columnHeaderRenderer2.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer2.Name = "columnHeaderRenderer2";
            columnHeaderRenderer2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            columnHeaderRenderer2.TextRotationAngle = 0D;
            // 
            // rowHeaderRenderer2
            // 
            rowHeaderRenderer2.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderRenderer2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowHeaderRenderer2.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer2.Name = "rowHeaderRenderer2";
            rowHeaderRenderer2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rowHeaderRenderer2.TextRotationAngle = 0D;
            // 
            // columnHeaderRenderer3
            // 
            columnHeaderRenderer3.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderRenderer3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            columnHeaderRenderer3.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer3.Name = "columnHeaderRenderer3";
            columnHeaderRenderer3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            columnHeaderRenderer3.TextRotationAngle = 0D;
            // 
            // rowHeaderRenderer3
            // 
            rowHeaderRenderer3.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderRenderer3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowHeaderRenderer3.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer3.Name = "rowHeaderRenderer3";
            rowHeaderRenderer3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rowHeaderRenderer3.TextRotationAngle = 0D;
            // 
            // columnHeaderRenderer4
            // 
            columnHeaderRenderer4.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderRenderer4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            columnHeaderRenderer4.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer4.Name = "columnHeaderRenderer4";
            columnHeaderRenderer4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            columnHeaderRenderer4.TextRotationAngle = 0D;
            // 
            // rowHeaderRenderer4
            // 
            rowHeaderRenderer4.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderRenderer4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowHeaderRenderer4.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer4.Name = "rowHeaderRenderer4";
            rowHeaderRenderer4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rowHeaderRenderer4.TextRotationAngle = 0D;
            // 
            // columnHeaderRenderer5
            // 
            columnHeaderRenderer5.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderRenderer5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            columnHeaderRenderer5.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer5.Name = "columnHeaderRenderer5";
            columnHeaderRenderer5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            columnHeaderRenderer5.TextRotationAngle = 0D;
            // 
            // rowHeaderRenderer5
            // 
            rowHeaderRenderer5.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderRenderer5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowHeaderRenderer5.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer5.Name = "rowHeaderRenderer5";
            rowHeaderRenderer5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rowHeaderRenderer5.TextRotationAngle = 0D;
            // 
            // columnHeaderRenderer6
            // 
            columnHeaderRenderer6.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderRenderer6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            columnHeaderRenderer6.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer6.Name = "columnHeaderRenderer6";
            columnHeaderRenderer6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            columnHeaderRenderer6.TextRotationAngle = 0D;
            // 
            // rowHeaderRenderer6
            // 
            rowHeaderRenderer6.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderRenderer6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowHeaderRenderer6.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer6.Name = "rowHeaderRenderer6";
            rowHeaderRenderer6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            rowHeaderRenderer6.TextRotationAngle = 0D;
            // 
            // tabProfile
            // 
            this.tabProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabProfile.Controls.Add(this.tabOil);
            this.tabProfile.Controls.Add(this.tabGas);
            this.tabProfile.Controls.Add(this.tabProducedWater);
            this.tabProfile.Controls.Add(this.tabGrossLiquids);
            this.tabProfile.Location = new System.Drawing.Point(8, 32);
            this.tabProfile.Name = "tabProfile";
            this.tabProfile.SelectedIndex = 0;
            this.tabProfile.Size = new System.Drawing.Size(680, 460);
            this.tabProfile.TabIndex = 1;
            // 
            // tabOil
            // 
            this.tabOil.Controls.Add(this.chartOil);
            this.tabOil.Controls.Add(this.fpOil);
            this.tabOil.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabOil.Location = new System.Drawing.Point(4, 22);
            this.tabOil.Name = "tabOil";
            this.tabOil.Size = new System.Drawing.Size(672, 434);
            this.tabOil.TabIndex = 0;
            this.tabOil.Text = "Oil";
            this.tabOil.UseVisualStyleBackColor = true;
            // 
            // chartOil
            // 
            this.chartOil.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartOil.BorderEffect = SoftwareFX.ChartFX.BorderEffect.FlatThin;
            this.chartOil.ContextMenu = this.ctxmnuChart;
            this.chartOil.ContextMenus = false;
            this.chartOil.Location = new System.Drawing.Point(8, 8);
            this.chartOil.Name = "chartOil";
            this.chartOil.NSeries = 3;
            this.chartOil.NValues = 3;
            this.chartOil.Size = new System.Drawing.Size(656, 304);
            this.chartOil.TabIndex = 0;
            this.chartOil.GetAxisLabel += this.Chart_GetAxisLabel;
            // 
            // ctxmnuChart
            // 
            this.ctxmnuChart.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuChartCopy,
            this.mnuChartType});
            this.ctxmnuChart.Popup += this.ctxmnuChart_Popup;
            // 
            // mnuChartCopy
            // 
            this.mnuChartCopy.Index = 0;
            this.mnuChartCopy.Text = "&Copy";
            this.mnuChartCopy.Click += this.mnuChartCopy_Click;
            // 
            // mnuChartType
            // 
            this.mnuChartType.Index = 1;
            this.mnuChartType.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuChartTypeCartesian,
            this.mnuChartTypeSemilog});
            this.mnuChartType.Text = "&Graph options";
            // 
            // mnuChartTypeCartesian
            // 
            this.mnuChartTypeCartesian.Index = 0;
            this.mnuChartTypeCartesian.Text = "C&artesian Y-Axis (Bar chart)";
            this.mnuChartTypeCartesian.Click += this.mnuChartTypeCartesian_Click;
            // 
            // mnuChartTypeSemilog
            // 
            this.mnuChartTypeSemilog.Index = 1;
            this.mnuChartTypeSemilog.Text = "L&og (e) Y-Axis (Line chart)";
            this.mnuChartTypeSemilog.Click += this.mnuChartTypeSemilog_Click;
            // 
            // fpOil
            // 
            this.fpOil.AccessibleDescription = "fpOil, Sheet1, Row 0, Column 0, Production";
            this.fpOil.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fpOil.AutoClipboard = false;
            this.fpOil.BackColor = System.Drawing.SystemColors.Control;
            this.fpOil.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpOil.ContextMenu = this.ctxmnuGrid;
            this.fpOil.EditModeReplace = true;
            this.fpOil.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.fpOil.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpOil.HorizontalScrollBar.Name = "";
            this.fpOil.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.fpOil.HorizontalScrollBar.TabIndex = 0;
            this.fpOil.Location = new System.Drawing.Point(8, 324);
            this.fpOil.Name = "fpOil";
            namedStyle1.BackColor = System.Drawing.SystemColors.Control;
            namedStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle1.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle1.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle1.Renderer = columnHeaderRenderer4;
            namedStyle1.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            namedStyle4.BackColor = System.Drawing.SystemColors.Control;
            namedStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle4.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle4.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle4.Renderer = rowHeaderRenderer4;
            namedStyle4.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            namedStyle5.BackColor = System.Drawing.SystemColors.Control;
            namedStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle5.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle5.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle5.Renderer = cornerRenderer1;
            namedStyle5.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            namedStyle6.BackColor = System.Drawing.SystemColors.Window;
            namedStyle6.CellType = generalCellType1;
            namedStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            namedStyle6.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle6.Renderer = generalCellType1;
            this.fpOil.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle1,
            namedStyle4,
            namedStyle5,
            namedStyle6});
            this.fpOil.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpOil.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
            this.fpOil.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpOil_Sheet1});
            this.fpOil.Size = new System.Drawing.Size(656, 104);
            this.fpOil.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.fpOil.TabIndex = 1;
            this.fpOil.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpOil.VerticalScrollBar.Name = "";
            this.fpOil.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.fpOil.VerticalScrollBar.TabIndex = 1;
            this.fpOil.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpOil.KeyUp += this.Sheet_KeyUp;
            this.fpOil.CellClick += this.fpOil_CellClick;
            this.fpOil.Change += this.fpOil_Change;
            this.fpOil.TextTipFetch += this.fp_TextTipFetch;
            // 
            // ctxmnuGrid
            // 
            this.ctxmnuGrid.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuGridCopy,
            this.mnuGridPaste,
            this.mnuGridLocked,
            this.mnuGridInsertComment,
            this.mnuGridEditComment,
            this.mnuGridDeleteComment});
            this.ctxmnuGrid.Popup += this.ctxmnuGrid_Popup;
            // 
            // mnuGridCopy
            // 
            this.mnuGridCopy.Index = 0;
            this.mnuGridCopy.Text = "&Copy";
            this.mnuGridCopy.Click += this.mnuGridCopy_Click;
            // 
            // mnuGridPaste
            // 
            this.mnuGridPaste.Index = 1;
            this.mnuGridPaste.Text = "&Paste";
            this.mnuGridPaste.Click += this.mnuGridPaste_Click;
            // 
            // mnuGridLocked
            // 
            this.mnuGridLocked.Index = 2;
            this.mnuGridLocked.Text = "&Locked";
            this.mnuGridLocked.Click += this.mnuGridLocked_Click;
            // 
            // mnuGridInsertComment
            // 
            this.mnuGridInsertComment.Index = 3;
            this.mnuGridInsertComment.Text = "&Insert comment";
            this.mnuGridInsertComment.Click += this.mnuGridInsertComment_Click;
            // 
            // mnuGridEditComment
            // 
            this.mnuGridEditComment.Index = 4;
            this.mnuGridEditComment.Text = "&Edit comment";
            this.mnuGridEditComment.Click += this.mnuGridEditComment_Click;
            // 
            // mnuGridDeleteComment
            // 
            this.mnuGridDeleteComment.Index = 5;
            this.mnuGridDeleteComment.Text = "&Delete comment";
            this.mnuGridDeleteComment.Click += this.mnuGridDeleteComment_Click;
            // 
            // fpOil_Sheet1
            // 
            this.fpOil_Sheet1.Reset();
            this.fpOil_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpOil_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpOil_Sheet1.ColumnHeader.RowCount = 0;
            this.fpOil_Sheet1.RowCount = 4;
            this.fpOil_Sheet1.RowHeader.ColumnCount = 0;
            this.fpOil_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic;
            this.fpOil_Sheet1.Cells.Get(0, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240))))); 
            this.fpOil_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpOil_Sheet1.Cells.Get(0, 0).Value = "Production";
            this.fpOil_Sheet1.Cells.Get(0, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.fpOil_Sheet1.Cells.Get(0, 1).Value = "Units";
            this.fpOil_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.fpOil_Sheet1.Cells.Get(1, 0).Value = "Daily";
            this.fpOil_Sheet1.Cells.Get(1, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.fpOil_Sheet1.Cells.Get(2, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.fpOil_Sheet1.Cells.Get(2, 0).Value = "Annual";
            this.fpOil_Sheet1.Cells.Get(2, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.fpOil_Sheet1.Cells.Get(3, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.fpOil_Sheet1.Cells.Get(3, 0).Value = "Cumulative";
            this.fpOil_Sheet1.Cells.Get(3, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.fpOil_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpOil_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpOil_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpOil_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpOil_Sheet1.FrozenColumnCount = 2;
            this.fpOil_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpOil_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpOil_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpOil_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpOil_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpOil_Sheet1.Rows.Get(0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.fpOil_Sheet1.Rows.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpOil_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpOil_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.fpOil_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.fpOil.SetViewportLeftColumn(0, 0, 2);
            this.fpOil.SetActiveViewport(0, 0, -1);
            // 
            // tabGas
            // 
            this.tabGas.Controls.Add(this.chartGas);
            this.tabGas.Controls.Add(this.fpGas);
            this.tabGas.Location = new System.Drawing.Point(4, 22);
            this.tabGas.Name = "tabGas";
            this.tabGas.Size = new System.Drawing.Size(672, 434);
            this.tabGas.TabIndex = 1;
            this.tabGas.Text = "Gas";
            this.tabGas.UseVisualStyleBackColor = true;
            // 
            // chartGas
            // 
            this.chartGas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartGas.BorderEffect = SoftwareFX.ChartFX.BorderEffect.FlatThin;
            this.chartGas.ContextMenu = this.ctxmnuChart;
            this.chartGas.ContextMenus = false;
            this.chartGas.Location = new System.Drawing.Point(8, 8);
            this.chartGas.Name = "chartGas";
            this.chartGas.NSeries = 0;
            this.chartGas.NValues = 0;
            this.chartGas.Size = new System.Drawing.Size(656, 304);
            this.chartGas.TabIndex = 2;
            this.chartGas.GetAxisLabel += this.Chart_GetAxisLabel;
            // 
            // fpGas
            // 
            this.fpGas.AccessibleDescription = "fpGas, Sheet1, Row 0, Column 0, ";
            this.fpGas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fpGas.AutoClipboard = false;
            this.fpGas.BackColor = System.Drawing.SystemColors.Control;
            this.fpGas.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpGas.ContextMenu = this.ctxmnuGrid;
            this.fpGas.EditModeReplace = true;
            this.fpGas.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.fpGas.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpGas.HorizontalScrollBar.Name = "";
            this.fpGas.HorizontalScrollBar.Renderer = defaultScrollBarRenderer3;
            this.fpGas.HorizontalScrollBar.TabIndex = 7;
            this.fpGas.Location = new System.Drawing.Point(8, 324);
            this.fpGas.Name = "fpGas";
            this.fpGas.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpGas.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
            this.fpGas.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpGas_Sheet1});
            this.fpGas.Size = new System.Drawing.Size(656, 104);
            this.fpGas.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.fpGas.TabIndex = 1;
            this.fpGas.TabStripInsertTab = false;
            this.fpGas.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpGas.VerticalScrollBar.Name = "";
            this.fpGas.VerticalScrollBar.Renderer = defaultScrollBarRenderer4;
            this.fpGas.VerticalScrollBar.TabIndex = 8;
            this.fpGas.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpGas.KeyUp += this.Sheet_KeyUp;
            this.fpGas.CellClick += this.fpGas_CellClick;
            this.fpGas.Change += this.fpGas_Change;
            this.fpGas.TextTipFetch += this.fp_TextTipFetch;
            // 
            // fpGas_Sheet1
            // 
            this.fpGas_Sheet1.Reset();
            this.fpGas_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpGas_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpGas_Sheet1.ColumnHeader.RowCount = 0;
            this.fpGas_Sheet1.RowCount = 4;
            this.fpGas_Sheet1.RowHeader.ColumnCount = 0;
            this.fpGas_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpGas_Sheet1.Cells.Get(0, 0).Value = "Production";
            this.fpGas_Sheet1.Cells.Get(0, 1).Value = "Units";
            this.fpGas_Sheet1.Cells.Get(1, 0).Value = "Daily";
            this.fpGas_Sheet1.Cells.Get(2, 0).Value = "Annual";
            this.fpGas_Sheet1.Cells.Get(3, 0).Value = "Cumulative";
            this.fpGas_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpGas_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpGas_Sheet1.ColumnHeader.Visible = false;
            this.fpGas_Sheet1.Columns.Get(0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.fpGas_Sheet1.Columns.Get(1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.fpGas_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.fpGas_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpGas_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpGas_Sheet1.FrozenColumnCount = 2;
            this.fpGas_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.Transparent);
            this.fpGas_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpGas_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpGas_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.fpGas_Sheet1.RowHeader.Visible = false;
            this.fpGas_Sheet1.Rows.Get(0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.fpGas_Sheet1.Rows.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpGas_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpGas_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
            this.fpGas_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.fpGas.SetViewportLeftColumn(0, 0, 2);
            this.fpGas.SetActiveViewport(0, 0, -1);
            // 
            // tabProducedWater
            // 
            this.tabProducedWater.Controls.Add(this.chartWater);
            this.tabProducedWater.Controls.Add(this.fpWater);
            this.tabProducedWater.Location = new System.Drawing.Point(4, 22);
            this.tabProducedWater.Name = "tabProducedWater";
            this.tabProducedWater.Padding = new System.Windows.Forms.Padding(3);
            this.tabProducedWater.Size = new System.Drawing.Size(672, 434);
            this.tabProducedWater.TabIndex = 3;
            this.tabProducedWater.Text = "Water";
            this.tabProducedWater.UseVisualStyleBackColor = true;
            // 
            // chartWater
            // 
            this.chartWater.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartWater.BorderEffect = SoftwareFX.ChartFX.BorderEffect.FlatThin;
            this.chartWater.ContextMenu = this.ctxmnuChart;
            this.chartWater.ContextMenus = false;
            this.chartWater.Location = new System.Drawing.Point(8, 8);
            this.chartWater.Name = "chartWater";
            this.chartWater.NSeries = 0;
            this.chartWater.NValues = 0;
            this.chartWater.Size = new System.Drawing.Size(656, 304);
            this.chartWater.TabIndex = 4;
            // 
            // fpWater
            // 
            this.fpWater.AccessibleDescription = "fpGas, Sheet1, Row 0, Column 0, ";
            this.fpWater.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fpWater.AutoClipboard = false;
            this.fpWater.BackColor = System.Drawing.SystemColors.Control;
            this.fpWater.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpWater.ContextMenu = this.ctxmnuGrid;
            this.fpWater.EditModeReplace = true;
            this.fpWater.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.fpWater.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpWater.HorizontalScrollBar.Name = "";
            this.fpWater.HorizontalScrollBar.Renderer = defaultScrollBarRenderer5;
            this.fpWater.HorizontalScrollBar.TabIndex = 7;
            this.fpWater.Location = new System.Drawing.Point(8, 324);
            this.fpWater.Name = "fpWater";
            this.fpWater.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpWater.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
            this.fpWater.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpWater_Sheet1});
            this.fpWater.Size = new System.Drawing.Size(656, 104);
            this.fpWater.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.fpWater.TabIndex = 3;
            this.fpWater.TabStripInsertTab = false;
            this.fpWater.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpWater.VerticalScrollBar.Name = "";
            this.fpWater.VerticalScrollBar.Renderer = defaultScrollBarRenderer6;
            this.fpWater.VerticalScrollBar.TabIndex = 8;
            this.fpWater.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpWater.KeyUp += this.Sheet_KeyUp;
            this.fpWater.CellClick += this.fpWater_CellClick;
            this.fpWater.Change += this.fpWater_Change;
            this.fpWater.TextTipFetch += this.fp_TextTipFetch;
            // 
            // fpWater_Sheet1
            // 
            this.fpWater_Sheet1.Reset();
            this.fpWater_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpWater_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpWater_Sheet1.ColumnHeader.RowCount = 0;
            this.fpWater_Sheet1.RowCount = 4;
            this.fpWater_Sheet1.RowHeader.ColumnCount = 0;
            this.fpWater_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpWater_Sheet1.Cells.Get(0, 0).Value = "Production";
            this.fpWater_Sheet1.Cells.Get(0, 1).Value = "Units";
            this.fpWater_Sheet1.Cells.Get(1, 0).Value = "Daily";
            this.fpWater_Sheet1.Cells.Get(2, 0).Value = "Annual";
            this.fpWater_Sheet1.Cells.Get(3, 0).Value = "Cumulative";
            this.fpWater_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpWater_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpWater_Sheet1.ColumnHeader.Visible = false;
            this.fpWater_Sheet1.Columns.Get(0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.fpWater_Sheet1.Columns.Get(1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.fpWater_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.fpWater_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpWater_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpWater_Sheet1.FrozenColumnCount = 2;
            this.fpWater_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.Transparent);
            this.fpWater_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpWater_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpWater_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.fpWater_Sheet1.RowHeader.Visible = false;
            this.fpWater_Sheet1.Rows.Get(0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.fpWater_Sheet1.Rows.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpWater_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpWater_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
            this.fpWater_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.fpWater.SetViewportLeftColumn(0, 0, 2);
            this.fpWater.SetActiveViewport(0, 0, -1);
            // 
            // tabGrossLiquids
            // 
            this.tabGrossLiquids.Controls.Add(this.chartGrossLiquids);
            this.tabGrossLiquids.Controls.Add(this.fpGrossLiquids);
            this.tabGrossLiquids.Location = new System.Drawing.Point(4, 22);
            this.tabGrossLiquids.Name = "tabGrossLiquids";
            this.tabGrossLiquids.Padding = new System.Windows.Forms.Padding(3);
            this.tabGrossLiquids.Size = new System.Drawing.Size(672, 434);
            this.tabGrossLiquids.TabIndex = 2;
            this.tabGrossLiquids.Text = "Gross liquids";
            this.tabGrossLiquids.UseVisualStyleBackColor = true;
            // 
            // chartGrossLiquids
            // 
            this.chartGrossLiquids.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartGrossLiquids.BorderEffect = SoftwareFX.ChartFX.BorderEffect.FlatThin;
            this.chartGrossLiquids.ContextMenu = this.ctxmnuChart;
            this.chartGrossLiquids.ContextMenus = false;
            this.chartGrossLiquids.Location = new System.Drawing.Point(8, 8);
            this.chartGrossLiquids.Name = "chartGrossLiquids";
            this.chartGrossLiquids.NSeries = 0;
            this.chartGrossLiquids.NValues = 0;
            this.chartGrossLiquids.Size = new System.Drawing.Size(656, 304);
            this.chartGrossLiquids.Stacked = SoftwareFX.ChartFX.Stacked.Normal;
            this.chartGrossLiquids.TabIndex = 2;
            this.chartGrossLiquids.Titles.AddRange(new SoftwareFX.ChartFX.TitleDockable[] {
            titleDockable1});
            // 
            // fpGrossLiquids
            // 
            this.fpGrossLiquids.AccessibleDescription = "fpGrossLiquids, Sheet1, Row 0, Column 0, Production";
            this.fpGrossLiquids.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fpGrossLiquids.AutoClipboard = false;
            this.fpGrossLiquids.BackColor = System.Drawing.SystemColors.Control;
            this.fpGrossLiquids.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpGrossLiquids.ContextMenu = this.ctxmnuGrid;
            this.fpGrossLiquids.EditModeReplace = true;
            this.fpGrossLiquids.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.fpGrossLiquids.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpGrossLiquids.HorizontalScrollBar.Name = "";
            this.fpGrossLiquids.HorizontalScrollBar.Renderer = defaultScrollBarRenderer7;
            this.fpGrossLiquids.HorizontalScrollBar.TabIndex = 0;
            this.fpGrossLiquids.Location = new System.Drawing.Point(8, 324);
            this.fpGrossLiquids.Name = "fpGrossLiquids";
            namedStyle2.BackColor = System.Drawing.SystemColors.Control;
            namedStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle2.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle2.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle2.Renderer = columnHeaderRenderer6;
            namedStyle2.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            namedStyle7.BackColor = System.Drawing.SystemColors.Control;
            namedStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle7.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle7.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle7.Renderer = rowHeaderRenderer6;
            namedStyle7.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            namedStyle8.BackColor = System.Drawing.SystemColors.Control;
            namedStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle8.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle8.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle8.Renderer = cornerRenderer2;
            namedStyle8.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            namedStyle9.BackColor = System.Drawing.SystemColors.Window;
            namedStyle9.CellType = generalCellType2;
            namedStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            namedStyle9.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle9.Renderer = generalCellType2;
            this.fpGrossLiquids.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle2,
            namedStyle7,
            namedStyle8,
            namedStyle9});
            this.fpGrossLiquids.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpGrossLiquids.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
            this.fpGrossLiquids.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpGrossLiquids_Sheet1});
            this.fpGrossLiquids.Size = new System.Drawing.Size(656, 104);
            this.fpGrossLiquids.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.fpGrossLiquids.TabIndex = 3;
            this.fpGrossLiquids.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpGrossLiquids.VerticalScrollBar.Name = "";
            this.fpGrossLiquids.VerticalScrollBar.Renderer = defaultScrollBarRenderer8;
            this.fpGrossLiquids.VerticalScrollBar.TabIndex = 1;
            this.fpGrossLiquids.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpGrossLiquids.CellClick += this.fpGrossLiquids_CellClick;
            // 
            // fpGrossLiquids_Sheet1
            // 
            this.fpGrossLiquids_Sheet1.Reset();
            this.fpGrossLiquids_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpGrossLiquids_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpGrossLiquids_Sheet1.ColumnHeader.RowCount = 0;
            this.fpGrossLiquids_Sheet1.RowCount = 4;
            this.fpGrossLiquids_Sheet1.RowHeader.ColumnCount = 0;
            this.fpGrossLiquids_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic;
            this.fpGrossLiquids_Sheet1.Cells.Get(0, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.fpGrossLiquids_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpGrossLiquids_Sheet1.Cells.Get(0, 0).Value = "Production";
            this.fpGrossLiquids_Sheet1.Cells.Get(0, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.fpGrossLiquids_Sheet1.Cells.Get(0, 1).Value = "Units";
            this.fpGrossLiquids_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.fpGrossLiquids_Sheet1.Cells.Get(1, 0).ParseFormatString = "G";
            this.fpGrossLiquids_Sheet1.Cells.Get(1, 0).Value = "Daily";
            this.fpGrossLiquids_Sheet1.Cells.Get(1, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.fpGrossLiquids_Sheet1.Cells.Get(2, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.fpGrossLiquids_Sheet1.Cells.Get(2, 0).ParseFormatString = "G";
            this.fpGrossLiquids_Sheet1.Cells.Get(2, 0).Value = "Annual";
            this.fpGrossLiquids_Sheet1.Cells.Get(2, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.fpGrossLiquids_Sheet1.Cells.Get(3, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.fpGrossLiquids_Sheet1.Cells.Get(3, 0).ParseFormatString = "G";
            this.fpGrossLiquids_Sheet1.Cells.Get(3, 0).Value = "Cumulative";
            this.fpGrossLiquids_Sheet1.Cells.Get(3, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.fpGrossLiquids_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpGrossLiquids_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpGrossLiquids_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpGrossLiquids_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpGrossLiquids_Sheet1.FrozenColumnCount = 2;
            this.fpGrossLiquids_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpGrossLiquids_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpGrossLiquids_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpGrossLiquids_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpGrossLiquids_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpGrossLiquids_Sheet1.Rows.Get(0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.fpGrossLiquids_Sheet1.Rows.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpGrossLiquids_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpGrossLiquids_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.fpGrossLiquids_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.fpGrossLiquids.SetViewportLeftColumn(0, 0, 2);
            this.fpGrossLiquids.SetActiveViewport(0, 0, -1);
            // 
            // tbrMain
            // 
            this.tbrMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbnSep1,
            this.tbnPrint,
            this.tbnPrintPreview,
            this.tbtnExport});
            this.tbrMain.ButtonSize = new System.Drawing.Size(16, 16);
            this.tbrMain.Divider = false;
            this.tbrMain.DropDownArrows = true;
            this.tbrMain.ImageList = this.imlToolbarMain;
            this.tbrMain.Location = new System.Drawing.Point(0, 0);
            this.tbrMain.Name = "tbrMain";
            this.tbrMain.ShowToolTips = true;
            this.tbrMain.Size = new System.Drawing.Size(696, 26);
            this.tbrMain.TabIndex = 0;
            this.tbrMain.ButtonClick += this.tbrMain_ButtonClick;
            // 
            // tbnSep1
            // 
            this.tbnSep1.Name = "tbnSep1";
            this.tbnSep1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbnPrint
            // 
            this.tbnPrint.ImageIndex = 0;
            this.tbnPrint.Name = "tbnPrint";
            this.tbnPrint.Tag = "Print";
            this.tbnPrint.ToolTipText = "Print production profile";
            // 
            // tbnPrintPreview
            // 
            this.tbnPrintPreview.ImageIndex = 1;
            this.tbnPrintPreview.Name = "tbnPrintPreview";
            this.tbnPrintPreview.Tag = "PrintPreview";
            this.tbnPrintPreview.ToolTipText = "Preview production profile";
            // 
            // imlToolbarMain
            // 
            this.imlToolbarMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlToolbarMain.ImageStream")));
            this.imlToolbarMain.TransparentColor = System.Drawing.Color.Magenta;
            this.imlToolbarMain.Images.SetKeyName(0, "");
            this.imlToolbarMain.Images.SetKeyName(1, "");
            this.imlToolbarMain.Images.SetKeyName(2, "");
            // 
            // lblGraph
            // 
            this.lblGraph.AutoSize = true;
            this.lblGraph.Location = new System.Drawing.Point(223, 14);
            this.lblGraph.Name = "lblGraph";
            this.lblGraph.Size = new System.Drawing.Size(36, 13);
            this.lblGraph.TabIndex = 7;
            this.lblGraph.Text = "Graph";
            // 
            // cmbDisplay
            // 
            this.cmbDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisplay.Items.AddRange(new object[] {
            "Daily Production",
            "Annual Production",
            "Cumulative Production"});
            this.cmbDisplay.Location = new System.Drawing.Point(259, 10);
            this.cmbDisplay.Name = "cmbDisplay";
            this.cmbDisplay.Size = new System.Drawing.Size(136, 21);
            this.cmbDisplay.TabIndex = 8;
            this.cmbDisplay.SelectedIndexChanged += this.cmbDisplay_SelectedIndexChanged;
            // 
            // btnReservoirData
            // 
            this.btnReservoirData.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnReservoirData.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnReservoirData.Location = new System.Drawing.Point(49, 7);
            this.btnReservoirData.Name = "btnReservoirData";
            this.btnReservoirData.Size = new System.Drawing.Size(75, 23);
            this.btnReservoirData.TabIndex = 5;
            this.btnReservoirData.Text = "&Field data";
            this.btnReservoirData.Click += this.btnReservoirData_Click;
            // 
            // btnModifyProfile
            // 
            this.btnModifyProfile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnModifyProfile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnModifyProfile.Location = new System.Drawing.Point(129, 7);
            this.btnModifyProfile.Name = "btnModifyProfile";
            this.btnModifyProfile.Size = new System.Drawing.Size(88, 23);
            this.btnModifyProfile.TabIndex = 6;
            this.btnModifyProfile.Text = "&Modify profile";
            this.btnModifyProfile.Click += this.btnModifyProfile_Click;
            // 
            // tbtnExport
            // 
            this.tbtnExport.ImageIndex = 2;
            this.tbtnExport.Name = "tbtnExport";
            this.tbtnExport.Tag = "ExcelExport";
            this.tbtnExport.ToolTipText = "Export production profile to Excel workbook";
            // 
            // frmProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(696, 538);
            this.ControlBox = false;
            this.Controls.Add(this.tbrMain);
            this.Controls.Add(this.tabProfile);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 450);
            this.Name = "frmProfile";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Production profile";
            this.Load += this.frmProfile_Load;
            this.Shown += this.frmProfile_Shown;
            this.Controls.SetChildIndex(this.tabProfile, 0);
            this.Controls.SetChildIndex(this.tbrMain, 0);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.tabProfile.ResumeLayout(false);
            this.tabOil.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpOil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpOil_Sheet1)).EndInit();
            this.tabGas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpGas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpGas_Sheet1)).EndInit();
            this.tabProducedWater.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpWater)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpWater_Sheet1)).EndInit();
            this.tabGrossLiquids.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpGrossLiquids)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpGrossLiquids_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		#region CreateProfileReportSection
		/// <summary>
		/// Builds the report section for the production profile showing the given graph.
		/// </summary>
		/// <param name="domainManager"></param>
		/// <param name="Project"></param>
		/// <param name="graphToShow"></param>
		/// <returns></returns>
		public static ProductionProfileReportSection CreateProfileReportSection(DomainManager domainManager, QFieldDevProject Project, int graphToShow)
		{
			// Builds a hidden form whose constructor runs init, so the sheets and charts are
			// already filled. The form is never shown, so frmProfile_Load does not run and the
			// profile editor is not opened.
			frmProfile profileForm = new frmProfile(domainManager, Project, graphToShow);
			// The report section takes the charts and spreads in the fixed order oil, gas, water,
			// gross liquids.
			SoftwareFX.ChartFX.Chart[] charts = new SoftwareFX.ChartFX.Chart[] { profileForm.chartOil, profileForm.chartGas, profileForm.chartWater, profileForm.chartGrossLiquids };
			FarPoint.Win.Spread.FpSpread[] spreads = new FarPoint.Win.Spread.FpSpread[] { profileForm.fpOil, profileForm.fpGas, profileForm.fpWater, profileForm.fpGrossLiquids };
			// FieldLife sets the number of year columns the report covers, matching the sheets'
			// ColumnCount - 2.
			int fieldLife = Project.FieldDevProfile.Properties["FieldLife"].ToInt();
			return new ProductionProfileReportSection(charts, spreads, fieldLife);
		}

		/// <summary>
		/// Builds the report section for the production profile.
		/// </summary>
		/// <param name="domainManager"></param>
		/// <param name="Project"></param>
		/// <returns></returns>
		public static ProductionProfileReportSection CreateProfileReportSection(DomainManager domainManager, QFieldDevProject Project)
		{
			// This overload keeps the default _rowGraph of 1, so its charts plot daily production.
			frmProfile profileForm = new frmProfile(domainManager, Project);
			SoftwareFX.ChartFX.Chart[] charts = new SoftwareFX.ChartFX.Chart[] { profileForm.chartOil, profileForm.chartGas, profileForm.chartWater, profileForm.chartGrossLiquids };
			FarPoint.Win.Spread.FpSpread[] spreads = new FarPoint.Win.Spread.FpSpread[] { profileForm.fpOil, profileForm.fpGas, profileForm.fpWater, profileForm.fpGrossLiquids };
			int fieldLife = Project.FieldDevProfile.Properties["FieldLife"].ToInt();
			return new ProductionProfileReportSection(charts, spreads, fieldLife);
		}
		#endregion
		
		#region The Constructors...
		/// <summary>
		/// 
		/// </summary>
		/// <param name="domainManager"></param>
		/// <param name="Project"></param>
		public frmProfile(DomainManager domainManager, QFieldDevProject Project)
		{
			
			// Required designer support...
			//
			InitializeComponent();
			// Initialise...
			//
			init(domainManager, Project, true);

		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="domainManager"></param>
		/// <param name="Project"></param>
		/// <param name="graphToShow">
		/// Set the value of the <see cref="_rowGraph">row id</see> to show.
		/// 1 for the value of Daily Production
		/// 2 for the value of Annual Production
		/// 3 for the value of Cumulative Production
		/// </param>
		public frmProfile(DomainManager domainManager, QFieldDevProject Project, int graphToShow)
		{
			// Required designer support...
			//
			InitializeComponent();

			// Set before init, because init plots this row and selects cmbDisplay entry _rowGraph
			// - 1.
			_rowGraph = graphToShow;

			// Initialise...
			//
			init(domainManager, Project, true);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="domainManager"></param>
		/// <param name="Project"></param>
		/// <param name="showProfileEditor"></param>
		public frmProfile(DomainManager domainManager, QFieldDevProject Project, bool showProfileEditor)
		{
			// Required designer support...
			//
			InitializeComponent();

			// Initialise...
			//
			init(domainManager, Project, showProfileEditor);
		}

	
		#endregion
		
		#region The Dispose Method
		/// <summary>
		/// Releases the designer-owned components before the base form disposes itself.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components is null only when InitializeComponent created nothing that needed it.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region init
		/// <summary>
		/// initialise variables etc.
		/// </summary>
		/// <param name="domainManager"></param>
		/// <param name="Project">Project</param>
		/// <param name="showProfileEditor"></param>
        void init(DomainManager domainManager, QFieldDevProject Project, bool showProfileEditor)
		{
			// Only the oil sheet's headers are hidden here; the other sheets hide theirs in their
			// designer settings.
			fpOil_Sheet1.ColumnHeader.Visible = false;
			fpOil_Sheet1.RowHeader.Visible = false;
			fpGas_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
			fpOil_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
			fpWater_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
			fpGrossLiquids_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;

			//
			//tag the charts with the title so we can refer back to them when configuring double clicks...
			chartOil.Tag = fpOil.Tag = ProfileType.Oil;
			// Each chart and its spread share one ProfileType tag. Menu handlers start from
			// whichever control raised them and use the tag to reach the matching sheet, profile
			// or graph-type flag.
			chartGas.Tag = fpGas.Tag = ProfileType.Gas;
			chartWater.Tag = fpWater.Tag = ProfileType.Water;
			chartGrossLiquids.Tag = fpGrossLiquids.Tag = ProfileType.GrossLiquids;

			// Turn off the notes in all spread sheets.
			// Tool tips will be used instead.
			fpOil.CellNoteIndicatorVisible = false;
			// Cell notes are hidden. fp_TextTipFetch shows a cell's Note as a floating tip
			// instead, and SetProfileChanged fills that Note with the profile's comment.
			fpOil.TextTipPolicy = FarPoint.Win.Spread.TextTipPolicy.Floating;

			fpGas.CellNoteIndicatorVisible = false;
			fpGas.TextTipPolicy = FarPoint.Win.Spread.TextTipPolicy.Floating;

			fpWater.CellNoteIndicatorVisible = false;
			fpWater.TextTipPolicy = FarPoint.Win.Spread.TextTipPolicy.Floating;

			fpGrossLiquids.CellNoteIndicatorVisible = false;
			fpGrossLiquids.TextTipPolicy = FarPoint.Win.Spread.TextTipPolicy.Floating;

			// The project, manager and profile references are kept for the dialogs and
			// recalculations started later from this form.
			_Project = Project;						// Store reference to project.
			_domainManager = domainManager;			// Store domainManager
			// This object is also the source that _qpropFieldDevLevel is reset from whenever a
			// child dialog is cancelled.
			_prodprofile = Project.FieldDevProfile;	// get the prodProfile Calcs...
			
			// set the SpecificProject property in QNotesDialog (used for setting the localisation etc...)...
			base.SpecificProject = _Project;
			
			// Call to recalculate 
			// just in case nothing else has been called...
			//
			// Test the profile calculations for exceptions here in case
			// modifications have been abandoned in one or more steps.
			// The profile may contain invalid numbers.
			//
			try
			{
				// Any exception only clears _profileOK, so the form can still be built and shown
				// even when the stored profile cannot be calculated.
				_prodprofile.Recalculate();					
			}
			catch (Exception)
			{
				_profileOK = false;
			}
			
			// Get the current field dev level qproperties
			//
			_qpropFieldDevLevel = _prodprofile.Properties;
			
			// Applies each profile's stored lock state to fonts, notes and lock icons and copies
			// it into the changed flags. It is skipped after a failed recalculation.
			if (_profileOK)
			{
				// 31-March-08 v3.34 SCR.00014 - Work-Request-000467
				SetProfileChanged(_qpropFieldDevLevel["OilProfile"].IsLocked, fpOil_Sheet1);
				SetProfileChanged(_qpropFieldDevLevel["GasProfile"].IsLocked, fpGas_Sheet1);
				SetProfileChanged(_qpropFieldDevLevel["ProducedWaterProfile"].IsLocked, fpWater_Sheet1);
			}
			
			// get the required data out of the field dev level properties to display...
			//
			_oil                    = _qpropFieldDevLevel.Items("MainProduct").ToBoolean();
			// The day count is taken in days whatever unit OnstreamDays is stored in, because the
			// factor formulas multiply it by a per-day rate.
			_daysInYear				= _qpropFieldDevLevel.Items("OnstreamDays").ToDouble(QUnitID.Time_Days);
			_oilUnitDaily			= _qpropFieldDevLevel.Items("OilPeakRate").QUnit;
			_oilUnitAnnual			= _qpropFieldDevLevel.Items("OilProfile").QUnit;
			_gasUnitDaily			= _qpropFieldDevLevel.Items("GasPeakRate").QUnit;
			_gasUnitAnnual			= _qpropFieldDevLevel.Items("GasProfile").QUnit;
			// Water and gross liquids share units at start. The annual unit comes from
			// ProducedWaterProfile, while the daily unit and its category are taken from
			// OilPeakRate.
			_waterUnitAnnual		= _grossLiquidsUnitAnnual = _qpropFieldDevLevel["ProducedWaterProfile"].QUnit;
			_waterUnitDaily			= _grossLiquidsUnitDaily = _qpropFieldDevLevel["OilPeakRate"].QUnit;
			_waterUnitCategoryAnnual = _grossLiquidsUnitCategoryAnnual = _qpropFieldDevLevel["ProducedWaterProfile"].QUnitCategory;
			_waterUnitCategoryDaily = _grossLiquidsUnitCategoryDaily = _qpropFieldDevLevel["OilPeakRate"].QUnitCategory;

			// Get the Production Profile expressed in the default units
			//for Gross Liquids we need to get the oil and water profile and add them together.
			// A failed recalculation leaves the profiles unset: the form goes on without them.
			if (_profileOK)
			{
				// Both arrays are read in the water annual unit so they can be summed.
				// populate_graphs reads them again in the gross-liquid unit.
				_oilProfileForGrossLiquids = (double[])_qpropFieldDevLevel["OilProfile"].ToArray(_waterUnitAnnual.ID);
				_waterProfileForGrossLiquids = (double[])_qpropFieldDevLevel["ProducedWaterProfile"].ToArray(_waterUnitAnnual.ID);
			}

			//
			// 2003/02/13 BugzID: 6485
			// Ensure that spreadsheet updates are not recorded as changes to the original data
			//
			if (_profileOK)
			{
				// The factors must be set before populate_graphs, because populateSheet divides by
				// them to fill the daily rows.
				SetAToDConversions();
				populate_graphs();
				//
				// populate graphs to fill containers with initial data.
				//
				if (_rowGraph > 0)
				{
					// Changing SelectedIndex raises cmbDisplay_SelectedIndexChanged, which replots
					// all four charts for this row.
					cmbDisplay.SelectedIndex = _rowGraph - 1;
				}
			}
			
			// Stored last, because only frmProfile_Load reads it.
			_showProfileEditor = showProfileEditor;
		}
		#endregion init

		#region frmProfile_Load
		private void frmProfile_Load(object sender, System.EventArgs e)
		{
            // Refills the sheets and charts when the form loads. When the recalculation in init
            // failed, every chart's data is fully cleared instead.
            if(_profileOK)
			{
			    populate_graphs();
			}
			else
			{
				chartGas.ClearData (SoftwareFX.ChartFX.ClearDataFlag.FullClear);
				chartOil.ClearData (SoftwareFX.ChartFX.ClearDataFlag.FullClear);
				chartWater.ClearData (SoftwareFX.ChartFX.ClearDataFlag.FullClear);
				chartGrossLiquids.ClearData (SoftwareFX.ChartFX.ClearDataFlag.FullClear);
			}

			// Opens on the main product's tab.
			if (_oil)
			{
				tabProfile.SelectedTab = tabOil;
			}
			else
			{
				tabProfile.SelectedTab = tabGas;
			}

			//removes the leftover highlight from the previous form that was this form's parent
            ActiveControl = null;

            // The form is made visible before the editor opens, so the editor appears over it.
            // Cancelling the editor sets DialogResult, which closes this modal form at once.
            Visible = true;
            if (_showProfileEditor)	// load the profile editor...
			{
				if(!editProfile())
				{
					DialogResult = DialogResult.Cancel;
				}
			}
		}
		#endregion frmProfile_Load
		#region populate_graphs
		/// <summary>
		/// Simple Method to populate the local field variable -> _profile with the production profile 
		/// and the field/gas variable -> _associatedProfile with the production data for the 
		/// "other" Production profile.
		/// </summary>
		private void populate_graphs()
		{
			// formatSheet resets each sheet's column count from FieldLife on every call, so a
			// field life changed in another dialog takes effect here.
			formatSheet(fpOil_Sheet1);
			formatSheet(fpGas_Sheet1);
			formatSheet(fpWater_Sheet1);
			formatSheet(fpGrossLiquids_Sheet1);
			
			// Only the meaning of _profile and _associatedProfile swaps with the main product;
			// each sheet still receives its own product and conversion factor.
			if (_oil)
			{
				_associatedProfile = (double[]) _qpropFieldDevLevel.Items("GasProfile").ToArray(_gasUnitAnnual.ID);
				_profile		   = (double[]) _qpropFieldDevLevel.Items("OilProfile").ToArray(_oilUnitAnnual.ID);
				
				populateSheet(fpOil_Sheet1, _profile, _oilAToDConversion);
				populateSheet(fpGas_Sheet1, _associatedProfile, _gasAToDConversion);
			}
			else
			{
				_associatedProfile = (double[]) _qpropFieldDevLevel.Items("OilProfile").ToArray(_oilUnitAnnual.ID);
				_profile		   = (double[]) _qpropFieldDevLevel.Items("GasProfile").ToArray(_gasUnitAnnual.ID);
		
				populateSheet(fpOil_Sheet1, _associatedProfile, _oilAToDConversion);
				populateSheet(fpGas_Sheet1, _profile, _gasAToDConversion);
			}


			// Water is read in its own annual unit, and both gross-liquid parts in the
			// gross-liquid annual unit.
			_producedWaterProfile = (double[])_qpropFieldDevLevel["ProducedWaterProfile"].ToArray(_waterUnitAnnual.ID);
			_oilProfileForGrossLiquids = (double[])_qpropFieldDevLevel["OilProfile"].ToArray(_grossLiquidsUnitAnnual.ID);
			_waterProfileForGrossLiquids = (double[])_qpropFieldDevLevel["ProducedWaterProfile"].ToArray(_grossLiquidsUnitAnnual.ID);
			// Gross liquids are summed year by year over the length of the water array, so the oil
			// array must be at least that long. For example, 1,000 of oil plus 250 of water gives
			// 1,250 for that year.
			double[] grossliquids = new double[_producedWaterProfile.Length];
			for (int x = 0; x < grossliquids.Length; x++)
			{
				grossliquids[x] = _oilProfileForGrossLiquids[x] + _waterProfileForGrossLiquids[x];
			}
			// The gross-liquids sheet gets the sum, divided by its own factor for the daily row.
			populateSheet(fpWater_Sheet1, _producedWaterProfile, _waterAToDConversion);
			populateSheet(fpGrossLiquids_Sheet1, grossliquids, _grossLiquidsAToDConversion);

			// The charts are drawn after the sheets because updateGraphData reads the plotted
			// values back from the sheet cells.
			populateGraph(ProfileType.Oil);
			populateGraph(ProfileType.Gas);
			populateGraph(ProfileType.Water);
			populateGraph(ProfileType.GrossLiquids);

			// Need to set the units here after the values 
			// are recalculated in populateSheet
			// to have the "correct" units. 
			//se the units in this method 
			// rather in frmProfile_Load 
			// since the sheet units are also setup here.
			setSheetUnits();

		}
		#endregion

		/// <summary>
		/// Lays out one sheet: a header row of year numbers, number cells with a minimum of 0 on
		/// the data rows, locked label and unit columns, and a locked cumulative row. The
		/// gross-liquids sheet is made fully read-only.
		/// </summary>
		void formatSheet(SheetView sheet)
		{
			//save these since they will get removed when we remove the columns...
			Color background = sheet.Cells[0,0].BackColor;
			//create as many data columns as there are years in the field life.	
			sheet.ColumnCount = _qpropFieldDevLevel.Items("FieldLife").ToInt() + 2; //an extra column each for year and units.

			//label the columns with the appropriate year.
			for( int c = 2; c < sheet.ColumnCount; c++ )
			{
				// Column c is labelled year c - 1. A FieldLife of 20 gives 22 columns, with years
				// 1 to 20 in columns 2 to 21.
				sheet.SetValue( 0, c, c - 1 );
				sheet.Cells[ 0, c ].BackColor = background;
			}
			// Typed entries are limited to values from 0 upward, shown with _DataDecimalPlaces
			// decimals.
			NumberCellType nct = new NumberCellType();
			nct.DecimalPlaces = _DataDecimalPlaces;
			nct.MinimumValue = 0;
			// Raises the cell type's maximum to this value whenever its default maximum is lower.
			double max = 9999999999999.99;
			if(nct.MaximumValue < max)
			{
				nct.MaximumValue = max;	
			}
			// The cell type covers rows 1 to the last row, in every year column.
			sheet.Cells[1, 2, sheet.RowCount-1, sheet.ColumnCount-1].CellType = nct;	

			//set the width of the year and unit columns appropriately.
			sheet.Columns[0].Width = 81;
			// The label and unit columns are locked; the unit cells that open the unit menu are
			// unlocked again in setSheetUnits.
			sheet.Columns[0].Locked = true;
			sheet.Columns[1].Width = 74;
			sheet.Columns[1].Locked = true;
			//lock the header columns so that the data are always visible.

			sheet.FrozenColumnCount = 2;

			// The year row and the cumulative row are always read-only. The daily and annual rows
			// stay editable on the oil, gas and water sheets.
			sheet.Rows[0].Locked = true;
			sheet.Rows[3].Locked = true;

			// Gross liquids are computed from oil and water, so their daily and annual rows are
			// locked as well.
			if(sheet == fpGrossLiquids_Sheet1)
			{
				sheet.Rows[1].Locked = true;
				sheet.Rows[2].Locked = true;
				sheet.Rows[3].Locked = true;
			}

			
		}

		/// <summary>
		/// Writes unit abbreviations into column 1 of every sheet and turns the daily and annual
		/// unit cells into unlocked hyperlink cells, which the CellClick handlers answer with the
		/// unit menu. Each cumulative unit is the annual abbreviation cut at its last "/", so
		/// "Mbbl/yr" would show "Mbbl". The Y-axis titles are updated at the end.
		/// </summary>
		void setSheetUnits()
		{
			string longUnitString;

			// The daily unit cell becomes a hyperlink labelled with the daily abbreviation.
			HyperLinkCellType hltTDTL = new HyperLinkCellType();	//For the period of Daily, it uses Daily units
			hltTDTL.Text  = _oilUnitDaily.Abbr;
			chartOil.AxisY.LabelsFormat.Decimals = _DataDecimalPlaces;
			fpOil_Sheet1.Cells[ROW_DAILY, COLUMN_UNITS].CellType  = hltTDTL;
			fpOil_Sheet1.Cells[ROW_DAILY, COLUMN_UNITS].Locked = false;

			HyperLinkCellType hltTAUL = new HyperLinkCellType();
			hltTAUL.Text = _oilUnitAnnual.Abbr;
			fpOil_Sheet1.Cells[ROW_ANNUAL, COLUMN_UNITS].CellType = hltTAUL;
			
			//51241 - Appended to provide abbreviation for cumulative row (Annual without the /YEAR)
			longUnitString = _oilUnitAnnual.Abbr;
			// Only a slash after the first character cuts the string; with no slash, or one at
			// position 0, the annual text is used as it is.
			if (longUnitString.LastIndexOf("/") > 0)
				longUnitString = longUnitString.Substring(0, longUnitString.LastIndexOf("/"));

			// The cell values repeat the abbreviations; SetChartYAxisLabels reads the cumulative
			// cell's text when the cumulative row is plotted.
			fpOil_Sheet1.Cells[ROW_DAILY, COLUMN_UNITS].Value	= _oilUnitDaily.Abbr;			
			fpOil_Sheet1.Cells[ROW_ANNUAL, COLUMN_UNITS].Value	= _oilUnitAnnual.Abbr;
			// The annual unit cell is unlocked so it can be clicked for the unit menu.
			fpOil_Sheet1.Cells[ROW_ANNUAL, COLUMN_UNITS].Locked = false;
			
			//51241 - Append the cumulative reading to the Annual Abbreviation without the /YEAR
			fpOil_Sheet1.Cells[ROW_CUMULATIVE, COLUMN_UNITS].Value	= longUnitString;


			// Same layout for the gas sheet, using the gas daily and annual units.
			HyperLinkCellType hltTDTL1 = new HyperLinkCellType();	//For the period of Daily, it uses Daily units
			hltTDTL1.Text  = _gasUnitDaily.Abbr;
			chartGas.AxisY.LabelsFormat.Decimals = _DataDecimalPlaces;
			fpGas_Sheet1.Cells[ROW_DAILY, COLUMN_UNITS].CellType  = hltTDTL1;
			fpGas_Sheet1.Cells[ROW_DAILY, COLUMN_UNITS].Locked = false;
			
			HyperLinkCellType hltTAUL1 = new HyperLinkCellType();
			hltTAUL1.Text = _gasUnitAnnual.Abbr;
			fpGas_Sheet1.Cells[ROW_ANNUAL, COLUMN_UNITS].CellType = hltTAUL1;
			fpGas_Sheet1.Cells[ROW_ANNUAL, COLUMN_UNITS].Locked = false;
			
			//51241 - Appended to provide abbreviation for cumulative row (Annual without the /YEAR)
			
			longUnitString = _gasUnitAnnual.Abbr;
			if (longUnitString.LastIndexOf("/") > 0)
				longUnitString = longUnitString.Substring(0, longUnitString.LastIndexOf("/"));

			fpGas_Sheet1.Cells[ROW_DAILY, COLUMN_UNITS].Value	= _gasUnitDaily.Abbr;			
			fpGas_Sheet1.Cells[ROW_ANNUAL, COLUMN_UNITS].Value	= _gasUnitAnnual.Abbr;
			
			//51241 - Append the cumulative reading to the Annual Abbreviation without the /YEAR
			fpGas_Sheet1.Cells[ROW_CUMULATIVE, COLUMN_UNITS].Value	= longUnitString;



			// Same layout for the water sheet, using the water unit fields rather than any
			// property's unit.
			HyperLinkCellType hltTDTLWater = new HyperLinkCellType();	//For the period of Daily, it uses Daily units
			hltTDTLWater.Text  = _waterUnitDaily.Abbr;
			chartWater.AxisY.LabelsFormat.Decimals = _DataDecimalPlaces;
			fpWater_Sheet1.Cells[ROW_DAILY, COLUMN_UNITS].CellType = hltTDTLWater;
			fpWater_Sheet1.Cells[ROW_DAILY, COLUMN_UNITS].Locked = false;

			HyperLinkCellType hltTAULWater = new HyperLinkCellType();
			hltTAULWater.Text = _waterUnitAnnual.Abbr;
			fpWater_Sheet1.Cells[ROW_ANNUAL, COLUMN_UNITS].CellType = hltTAULWater;
			fpWater_Sheet1.Cells[ROW_ANNUAL, COLUMN_UNITS].Locked = false;
			
			//51241 - Appended to provide abbreviation for cumulative row (Annual without the /YEAR)
			longUnitString = _waterUnitAnnual.Abbr;
			if (longUnitString.LastIndexOf("/") > 0)
				longUnitString = longUnitString.Substring(0, longUnitString.LastIndexOf("/"));

			fpWater_Sheet1.Cells[ROW_DAILY, COLUMN_UNITS].Value	= _waterUnitDaily.Abbr;			
			fpWater_Sheet1.Cells[ROW_ANNUAL, COLUMN_UNITS].Value	= _waterUnitAnnual.Abbr;
			
			//51241 - Append the cumulative reading to the Annual Abbreviation without the /YEAR
			fpWater_Sheet1.Cells[ROW_CUMULATIVE, COLUMN_UNITS].Value	= longUnitString;


			// Same layout for the gross-liquids sheet. Its unit cells are unlocked even though its
			// data rows are locked.
			HyperLinkCellType hltTDTLGrossLiquids = new HyperLinkCellType();	//For the period of Daily, it uses Daily units
			hltTDTLGrossLiquids.Text  = _grossLiquidsUnitDaily.Abbr;
			chartGrossLiquids.AxisY.LabelsFormat.Decimals = _DataDecimalPlaces;
			fpGrossLiquids_Sheet1.Cells[ROW_DAILY, COLUMN_UNITS].CellType = hltTDTLGrossLiquids;
			fpGrossLiquids_Sheet1.Cells[ROW_DAILY, COLUMN_UNITS].Locked = false;

			HyperLinkCellType hltTAULGrossLiquids = new HyperLinkCellType();
			hltTAULGrossLiquids.Text = _grossLiquidsUnitAnnual.Abbr;
			fpGrossLiquids_Sheet1.Cells[ROW_ANNUAL, COLUMN_UNITS].CellType = hltTAULGrossLiquids;
			fpGrossLiquids_Sheet1.Cells[ROW_ANNUAL, COLUMN_UNITS].Locked = false;
			
			//51241 - Appended to provide abbreviation for cumulative row (Annual without the /YEAR)
			longUnitString = _grossLiquidsUnitAnnual.Abbr;
			if (longUnitString.LastIndexOf("/") > 0)
				longUnitString = longUnitString.Substring(0, longUnitString.LastIndexOf("/"));

			fpGrossLiquids_Sheet1.Cells[ROW_DAILY, COLUMN_UNITS].Value	= _grossLiquidsUnitDaily.Abbr;			
			fpGrossLiquids_Sheet1.Cells[ROW_ANNUAL, COLUMN_UNITS].Value	= _grossLiquidsUnitAnnual.Abbr;
			
			//51241 - Append the cumulative reading to the Annual Abbreviation without the /YEAR
			fpGrossLiquids_Sheet1.Cells[ROW_CUMULATIVE, COLUMN_UNITS].Value	= longUnitString;

			// Must run after the cumulative unit cells are written, since the cumulative case
			// reads them.
			SetChartYAxisLabels();
		}

		/// <summary>
		/// Set the Y axis label to the current units of the sheet.
		/// </summary>
		void SetChartYAxisLabels()
		{
			// Uses the unit fields for daily and annual, and the sheets' cumulative unit text for
			// cumulative. Any other _rowGraph value throws.
			switch(_rowGraph)
			{
				case ROW_DAILY: //1//
					chartOil.AxisY.Title.Text = _oilUnitDaily.Abbr;
					chartGas.AxisY.Title.Text = _gasUnitDaily.Abbr;
					chartWater.AxisY.Title.Text = _waterUnitDaily.Abbr;
					chartGrossLiquids.AxisY.Title.Text = _grossLiquidsUnitDaily.Abbr;
					break;
				case ROW_ANNUAL: //2//
					chartOil.AxisY.Title.Text = _oilUnitAnnual.Abbr;
					chartGas.AxisY.Title.Text = _gasUnitAnnual.Abbr;
					chartWater.AxisY.Title.Text = _waterUnitAnnual.Abbr;
					chartGrossLiquids.AxisY.Title.Text = _grossLiquidsUnitAnnual.Abbr;
					break;
				case ROW_CUMULATIVE: //3//
					chartOil.AxisY.Title.Text = fpOil_Sheet1.Cells[ROW_CUMULATIVE, COLUMN_UNITS].Text;
					chartGas.AxisY.Title.Text = fpGas_Sheet1.Cells[ROW_CUMULATIVE, COLUMN_UNITS].Text;
					chartWater.AxisY.Title.Text = fpWater_Sheet1.Cells[ROW_CUMULATIVE, COLUMN_UNITS].Text;
					chartGrossLiquids.AxisY.Title.Text = fpGrossLiquids_Sheet1.Cells[ROW_CUMULATIVE, COLUMN_UNITS].Text;
					break;
				default:
					throw new ArgumentOutOfRangeException("GraphType", _rowGraph, "Unknown graph type in SetChartYAxisLabels");
			}
		}
		#region populateSheet
		/// <summary>
		/// Fills one sheet from an annual array. Year i goes into column i + 1: row 2 gets the
		/// annual value, row 1 the annual value divided by Conversion and rounded to six decimals,
		/// and row 3 the running total. With {365, 730} and a factor of 365, the daily row shows 1
		/// and 2 and the cumulative row 365 and 1,095.
		/// </summary>
		void populateSheet(SheetView sheet, double[] arr, double Conversion)
		{
			double cum   = 0;
			double value = 0;
			double dailyValue = 0;
			// The null check guards only the loop; the padding below still reads arr.Length.
			if (arr != null)
			{
				//populate the cells with the production data from QProperties.
				for( int c=1; c <= arr.Length; c++ )
				{
					value = arr[c-1];
					
					// The annual row holds the value exactly as stored; only the daily row is
					// derived.
					sheet.SetValue(2, c+1, value);
					
					// If daysInYear is no good then don't do the conversion...
					//
					if (_daysInYear > 0)
						dailyValue = (value / Conversion);
					
					// The cumulative total is the sum of annual values up to and including this
					// year.
					cum += value;
					
					//Round off dailyValue to 6DP only as the popuationSheet step converts Annual to Dailyvalue
					//and back causing rounding errors which is suppressed to 6DP
					dailyValue = RoundTo6DP(dailyValue);

					// When _daysInYear is not positive, dailyValue is never recomputed and keeps
					// its previous value, which is 0 in the first year.
					sheet.SetValue(1, c+1, dailyValue);
					sheet.SetValue(3, c+1, cum);
					// Gross-liquid cells are black and locked because they are derived. Blue marks
					// the editable input cells on the other sheets.
					if (sheet == fpGrossLiquids_Sheet1)
					{
						sheet.Cells[1,c+1].ForeColor = System.Drawing.Color.Black;
						sheet.Cells[2,c+1].ForeColor = System.Drawing.Color.Black;
						sheet.Cells[1,c+1].Locked = true;
						sheet.Cells[2,c+1].Locked = true;
					}
					else
					{
						sheet.Cells[1,c+1].ForeColor = System.Drawing.Color.Blue;
						sheet.Cells[2,c+1].ForeColor = System.Drawing.Color.Blue;
					}
				}
			}
			// Pad the sheet with blank values.
			if (arr.Length < (sheet.ColumnCount - 2))
			{
				// Years past the end of the array get 0 daily and annual values, and the
				// cumulative row stays flat at the last total. A 3-year array in a 20-year life
				// zeroes columns 5 to 21.
				for( int c=(arr.Length+2); c < sheet.ColumnCount; c++ )
				{
					sheet.SetValue(2, c, 0.0);
					sheet.SetValue(1, c, 0.0);
					sheet.SetValue(3, c, cum);

					sheet.Cells[1,c].ForeColor = System.Drawing.Color.Blue;
					sheet.Cells[2,c].ForeColor = System.Drawing.Color.Blue;
				}
			}
		}
		#endregion

		/// <summary>
		/// Water and gross-liquid charts are always Cartesian; only oil and gas keep a switchable
		/// flag. An unknown type throws.
		/// </summary>
		bool IsCartesianGraph(ProfileType type)
		{
			switch (type)
			{
				case ProfileType.Oil:
					return _isCartesianOilGraph;
				case ProfileType.Gas:
					return _isCartesianGasGraph;
				case ProfileType.Water:
				case ProfileType.GrossLiquids:
					return true;
				default:
					throw new ArgumentOutOfRangeException("type", type, "Unknown profile type");
			}
		}

		/// <summary>
		/// Only oil and gas accept a change, and any other type throws. ctxmnuChart_Popup hides the
		/// option for the other charts, and only the chart that changed is redrawn.
		/// </summary>
		void ChangeGraphType(bool isCartesian, ProfileType type)
		{
			switch (type)
			{
				case ProfileType.Oil:
					_isCartesianOilGraph = isCartesian;
					break;
				case ProfileType.Gas:
					_isCartesianGasGraph = isCartesian;
					break;
				default:
					throw new ApplicationException("Changing graph type is available only for Oil and Gas charts.");
			}
			populateGraph(type);
		}

		/// <summary>
		/// Scales by a million, adds 0.5 and truncates through a long, which rounds halves up for
		/// non-negative values. For example, 1.2345675 becomes 1234568 and then 1.234568.
		/// </summary>
		private double RoundTo6DP(double value)
		{
			var tempValue = value * 1000000 + 0.5d;
			long loGraphValue = (long)tempValue;
			return loGraphValue / 1000000.0;
		}

		#region populateGraph
		/// <summary>
		/// Picks the chart, sheet, colour and label for one product, sets the axis titles and
		/// series colours, then fills the data through updateGraphData. The title reads as the
		/// plotted row's label, "Production", the bracketed product and the project name.
		/// </summary>
		private void populateGraph(ProfileType profileType)
		{
			SoftwareFX.ChartFX.Chart chart = null;
			SheetView sheet = null;
			Color chartColor = System.Drawing.Color.Empty;
			String unitString = null;

			switch(profileType)
			{
				case ProfileType.Oil:
					chart = chartOil;
					sheet = fpOil_Sheet1;
					chartColor = System.Drawing.Color.LightGreen;
					unitString = "(Hydrocarbon Liquids)";
					break;
				case ProfileType.Gas:
					chart = chartGas;
					sheet = fpGas_Sheet1;
					chartColor = System.Drawing.Color.Red;
					unitString = "(Gas)";
					break;
				case ProfileType.Water:
					chart = chartWater;
					sheet = fpWater_Sheet1;
					chartColor = System.Drawing.Color.LightBlue;
					unitString = "(Water)";
					break;
				case ProfileType.GrossLiquids:
					chart = chartGrossLiquids;
					sheet = fpGrossLiquids_Sheet1;
					unitString = "(Gross liquids)";
					break;
				default:
					throw new InvalidOperationException("Unknown profile type.");
			}

			chart.AxisY.Gridlines = true;
			chart.AxisX.Title.Text = "Years";
			// Series 0 is coloured first; the gross-liquids branch then overrides it with its own
			// colours.
			chart.Series[0].Color = chartColor;
			if (profileType != ProfileType.GrossLiquids) 
			{
				chart.Series[0].Color = chartColor;
			}
			else
			{
				//so that the chart plots oil and water by default...
				if (_rowGraph != ROW_CUMULATIVE) //if not selecting cumulative.
				{
					// Daily and annual gross liquids are drawn as two stacked series, oil in green
					// and water in blue. Cumulative draws one combined series in black.
					chart.Series[0].Color = System.Drawing.Color.LightGreen;
					chart.Series[1].Color = System.Drawing.Color.LightBlue;
				}
				else //if selecting cumulative show the combined graph in black.
				{
					chart.Series[0].Color = System.Drawing.Color.Black;
				}
			}

			SoftwareFX.ChartFX.Title title = chart.Titles[0];
			// Column 0 of the plotted row holds its label ("Daily", "Annual" or "Cumulative").
			title.Text = sheet.Cells[_rowGraph, 0].Text + " Production " + unitString + " " +  _qpropFieldDevLevel.Items("ProjectName").ToString();
			SetChartYAxisLabels();
            // A new size-10 font in the chart's current family is assigned on every redraw.
            chart.Font = new Font(chart.Font.FontFamily.Name, 10);
			chart.BackColor = System.Drawing.Color.White;

			// Only gross liquids need the two-series data path, and only oil and gas can be
			// non-Cartesian.
			bool isGrossLiquids = profileType == ProfileType.GrossLiquids;
			bool isCartesian = IsCartesianGraph(profileType);
			updateGraphData(chart, sheet, isGrossLiquids, isCartesian);

			chart.Refresh();
		}

        /// <summary>
        /// Rebuilds a chart's points from the plotted sheet row, with one point per year column,
        /// then picks the chart style and the Y-axis format and scale from the largest and smallest
        /// plotted values.
        /// </summary>
        private void updateGraphData(SoftwareFX.ChartFX.Chart chart, SheetView sheet, bool isGrossLiquids, bool isCartesian)
        {
            // Only the values are cleared; the series settings set by populateGraph stay.
            chart.ClearData(SoftwareFX.ChartFX.ClearDataFlag.Values);
            // One series is opened here, or two for the gross-liquid daily and annual charts,
            // which write oil to series 0 and water to series 1.
            chart.OpenData(SoftwareFX.ChartFX.COD.Values, (isGrossLiquids && _rowGraph != ROW_CUMULATIVE) ? 2 : 1, sheet.ColumnCount - 2);

            // Daily and annual rows use bars when Cartesian and lines on the log axis. Cumulative
            // is always drawn as lines.
            switch(_rowGraph)
            {
                case ROW_DAILY:
                case ROW_ANNUAL:
                    chart.Gallery = isCartesian ? SoftwareFX.ChartFX.Gallery.Bar : SoftwareFX.ChartFX.Gallery.Lines;
                    break;
                case ROW_CUMULATIVE:
                    chart.Gallery = SoftwareFX.ChartFX.Gallery.Lines;
                    break;
            }

            // Starting the maximum at 0 means an all-zero profile keeps it at 0. The minimum
            // starts at Double.MaxValue, so it stays there when every cell is empty.
            double maxGraphValue = 0;
            double min = System.Double.MaxValue;
            // Year columns start at index 2, so chart point i - 2 is year i - 1. Empty cells are
            // skipped and their points are left unset.
            for(int i = 2; i < sheet.ColumnCount; i++)
            {
                if(sheet.Cells[_rowGraph, i].Value != null)
                {
                    // The cast needs the cell to hold a double, which populateSheet and the change
                    // handlers ensure by writing doubles.
                    double graphValue = (double)sheet.Cells[_rowGraph, i].Value;
                    if(graphValue > maxGraphValue)
                    {
                        maxGraphValue = graphValue;
                    }
                    if (graphValue < min)
                    {
                        min = graphValue;
                    }

                    // Annual gross liquids plot the stored oil and water parts rather than the
                    // summed cell.
                    if ((_rowGraph == 2) && isGrossLiquids)	// _ANNUAL Gross Liquids
                    {
                        chart.Value[0, i-2] = _oilProfileForGrossLiquids[i-2];
                        chart.Value[1, i-2] = _waterProfileForGrossLiquids[i-2];
                    }
                    else if ((_rowGraph == 1) && isGrossLiquids) // _DAILY Gross Liquids
                    {
                        // Daily gross liquids divide each part by the gross-liquid factor. For
                        // example, oil 3,650 and water 730 with a factor of 365 plot as 10 and 2,
                        // stacked.
                        chart.Value[0, i-2] = _oilProfileForGrossLiquids[i-2] / _grossLiquidsAToDConversion;
                        chart.Value[1, i-2] = _waterProfileForGrossLiquids[i-2] / _grossLiquidsAToDConversion;
                    }
                    else 
                    {
                        // Every other chart plots the sheet cell as it stands.
                        chart.Value[0, i-2] = graphValue;
                    }

                }
            }

            // Closing the data block applies the values written since OpenData.
            chart.CloseData(SoftwareFX.ChartFX.COD.Values);
            chart.Refresh();
            // SCR.00014 - 20-March-08 v3.34
            // Display the format in 'X.XXX' for the values lower than 1
            if(maxGraphValue < .001) 
            {
                // For a maximum below 0.001, the format gets one zero per character after the
                // first two of its decimal text. A maximum of 0.0005 ("0.0005", six characters)
                // gives "0.0000", and a maximum of 0 gives "0.".
                String axisUnit = "0.";
                for(int i = 0; i < (((decimal)maxGraphValue).ToString().Length - 2); i++)
                {
                    axisUnit += "0";
                }

                chart.AxisY.LabelsFormat.CustomFormat = axisUnit;
                chart.AxisY.Style = (SoftwareFX.ChartFX.AxisStyle)16384;
            }
            else
            {
                // Larger values use six significant digits with automatic scaling.
                chart.AxisY.LabelsFormat.CustomFormat = "G6";
                chart.AxisY.AutoScale = true;
            }

            // The log axis uses base e. Labels have no decimals when every plotted value is at
            // least 1, and three decimals otherwise.
            if(!isCartesian)
            {
                chart.AxisY.LogBase = Math.E;
                if(min >= 1)
                {
                    chart.AxisY.LabelsFormat.CustomFormat = "F0";
                    chart.AxisY.Style = (SoftwareFX.ChartFX.AxisStyle)1064960;
                }
                else
                {
                    chart.AxisY.LabelsFormat.CustomFormat = "F3";
                    chart.AxisY.Style = (SoftwareFX.ChartFX.AxisStyle)1064962;
                }
            }
            else
            {
                // A LogBase of 0 returns the axis to a linear scale.
                chart.AxisY.LogBase = 0;
                chart.AxisY.Style = (SoftwareFX.ChartFX.AxisStyle)14694440;
            }

            // The scale is recomputed after the data, format and style have all changed.
            chart.AxisY.AdjustScale();
            chart.RecalcScale();
        }
        #endregion populateGraph

        #region editProfile
        /// <summary>
        /// Load a new Production Profile data input form...
        /// <para>return true if OK otherwise cancelled.</para>
        /// </summary>
        /// <returns></returns>
        private bool editProfile()
		{
			// Opens the modal profile editor. On OK it re-reads the onstream days, recomputes the
			// factors, reapplies each profile's lock state and repaints everything. On cancel it
			// only re-reads the property list. Returns true only on OK.
			bool returnValue = false;
			// load the profile editor...
			//
			frmProfileEdit dlgProfileEdit = new frmProfileEdit(_domainManager, _Project);
			// The editor works on the same project and domain manager, so its changes are already
			// in the properties when it returns.
			if(dlgProfileEdit.ShowDialog(this) == DialogResult.OK)
			{
				//recalculate the cumulative columns (once the user edited profile is recalculated).
				_daysInYear = _qpropFieldDevLevel.Items("OnstreamDays").ToDouble(QUnitID.Time_Days);
				SetAToDConversions();
				//refresh the contents of the labels.
				// 31-March-08 v3.34 SCR.00014 - Work-Request-000467
				SetProfileChanged(_qpropFieldDevLevel["OilProfile"].IsLocked, fpOil_Sheet1);
				SetProfileChanged(_qpropFieldDevLevel["GasProfile"].IsLocked, fpGas_Sheet1);
                SetProfileChanged(_qpropFieldDevLevel["ProducedWaterProfile"].IsLocked, fpWater_Sheet1);

				populate_graphs();
				returnValue = true;
			}
			else
			{
				// Dialog has been cancelled...
				// Re-assign the QProperties item...
				_qpropFieldDevLevel = _prodprofile.Properties;
				// Cancel leaves the sheets as they were; frmProfile_Load responds by closing this
				// form, while the Modify button ignores the result.
				returnValue = false;
			}
			// The dialog is disposed explicitly, because a form shown with ShowDialog is not
			// disposed when it closes.
			dlgProfileEdit.Dispose();
			return returnValue;
		}
		#endregion

		#region cumulativeOutside1PC

		/// <summary>
		/// Checks whether the cumulative production value is within 1% of the
		/// reported reserves value.  Displays a message if it is outside this
		/// range and allows the user to accept this or edit the value.
		/// </summary>
		/// <returns>True if this discrepancy is accepted (or is not able to be
		/// calculated) or False if the dialog is closed and editing is required.</returns>
		private bool cumulativeOutside1PC()
		{
			// Compares the main product's cumulative at the end of field life with the declared
			// reserves, both converted to barrels or standard cubic feet. A difference over 1% of
			// the reserves asks the user to accept or cancel. In every case it records the
			// produced total as the actual reserves and returns false only on Cancel.
			double totalProductionInField  = 0;
			double fieldReservesValue      = 0;
			double totalProductionInFieldConverted = 1;
			bool retValue = false;
			string totalProductionInFieldUnit, fieldReservesUnit;

			double totalProductionInFieldInReservesUnits = 1;
			double fieldReservesValueInReservesUnit = 1;
			if (_oil)
			{
				// The last column holds the end-of-life total, because padding carries the
				// cumulative forward through empty years.
				totalProductionInField = (double)(fpOil_Sheet1.Cells[ROW_CUMULATIVE, fpOil_Sheet1.ColumnCount - 1].Value);
				// COLUMN_PROFILE + 1 is the units column, which holds the cumulative unit text.
				totalProductionInFieldUnit = fpOil_Sheet1.Cells[ROW_CUMULATIVE, COLUMN_PROFILE+1].Value.ToString();

				// The cumulative total is in the annual profile unit without its per-year part, so
				// the annual unit and its category convert it to barrels.
				totalProductionInFieldConverted = CoreUnitDatabase.Convert(
					_qpropFieldDevLevel.Items("OilProfile").QUnitCategory.ID,
					_qpropFieldDevLevel.Items("OilProfile").QUnit.ID,
					QUnitID.Liquid_volume_Oil_barrels,
					totalProductionInField);

				// Converted back into the reserves unit, this is used only in the message.
				totalProductionInFieldInReservesUnits = CoreUnitDatabase.Convert(
					_qpropFieldDevLevel.Items("OilReserves").QUnitCategory.ID,
					QUnitID.Liquid_volume_Oil_barrels,
					_qpropFieldDevLevel.Items("OilReserves").QUnit.ID,
					totalProductionInFieldConverted);

				fieldReservesValue = _qpropFieldDevLevel.Items("OilReserves").ToDouble(_qpropFieldDevLevel.Items("OilReserves").QUnit.ID);
				// Reserves are also taken in barrels, so the percentage compares like with like.
				fieldReservesValueInReservesUnit = _qpropFieldDevLevel.Items("OilReserves").ToDouble(QUnitID.Liquid_volume_Oil_barrels);
				fieldReservesUnit = _qpropFieldDevLevel.Items("OilReserves").QUnit.Abbr;
			}
			else
			{				
				totalProductionInField = (double)(fpGas_Sheet1.Cells[ROW_CUMULATIVE, fpGas_Sheet1.ColumnCount - 1].Value);
				totalProductionInFieldUnit = fpGas_Sheet1.Cells[ROW_CUMULATIVE, COLUMN_PROFILE+1].Value.ToString();

				totalProductionInFieldConverted = CoreUnitDatabase.Convert(
					_qpropFieldDevLevel.Items("GasProfile").QUnitCategory.ID,
					_qpropFieldDevLevel.Items("GasProfile").QUnit.ID,
					QUnitID.Gas_standard_volume_Standard_cubic_feet,
					totalProductionInField);

				totalProductionInFieldInReservesUnits = CoreUnitDatabase.Convert(
					_qpropFieldDevLevel.Items("GasReserves").QUnitCategory.ID,
					QUnitID.Gas_standard_volume_Standard_cubic_feet,
					_qpropFieldDevLevel.Items("GasReserves").QUnit.ID,
					totalProductionInFieldConverted);

				fieldReservesValue = _qpropFieldDevLevel.Items("GasReserves").ToDouble(_qpropFieldDevLevel.Items("GasReserves").QUnit.ID);
				fieldReservesValueInReservesUnit = _qpropFieldDevLevel.Items("GasReserves").ToDouble(QUnitID.Gas_standard_volume_Standard_cubic_feet);
				fieldReservesUnit = _qpropFieldDevLevel.Items("GasReserves").QUnit.Abbr;
			}

			// Check that the cumulative value is within 1% of the value ticked
			// in input variables
			double diff = (Math.Abs(fieldReservesValueInReservesUnit - totalProductionInFieldConverted)) * 100 / fieldReservesValueInReservesUnit;

			// The difference is a percentage of the reserves. Reserves of 1,000,000 bbl against a
			// cumulative of 1,020,000 bbl give 2% and a prompt. Zero reserves give Infinity, which
			// prompts, or NaN when the cumulative is also zero, which passes.
			if (diff > 1)
			{
				string msg = "The cumulative production at the end of field life (";
				// The converted figure is added only when the cumulative and reserves units
				// differ.
				if (totalProductionInFieldUnit == fieldReservesUnit)
				{
					msg +=  System.Convert.ToString(Maths.Round(totalProductionInField, 2)) + " " + fieldReservesUnit;
				}
				else
				{
					msg +=  System.Convert.ToString(Maths.Round(totalProductionInField, 2)) + " " +  totalProductionInFieldUnit + " = " + System.Convert.ToString(Maths.Round(totalProductionInFieldInReservesUnits, 2)) + " " + fieldReservesUnit;
				}
				msg += ") differs from the declared reserves (" + System.Convert.ToString(Maths.Round(fieldReservesValue, 2)) + " ";
				msg += fieldReservesUnit + ") by " + System.Convert.ToString(Maths.Round(diff, 2));
				msg += "%\nSelect OK to continue with this or Cancel to return and edit the values.";
				// Only Cancel returns false; OK accepts the difference.
				if (MessageBox.Show(msg,"Field reserves value check",MessageBoxButtons.OKCancel,MessageBoxIcon.Exclamation) == DialogResult.Cancel)
					retValue = false;
				else
					retValue = true;
			}
			else
			{
				retValue = true;
			}

			if (_oil)
			{
				// The actual reserves are recorded whatever the answer. The main product gets the
				// total and the other product is set to 0.
				_qpropFieldDevLevel.Items("ActualOilReserves").Parse(totalProductionInFieldConverted, QUnitID.Liquid_volume_Oil_barrels);
				_qpropFieldDevLevel.Items("ActualGasReserves").Parse(0,QUnitID.Gas_standard_volume_Standard_cubic_feet);
			}
			else
			{
				_qpropFieldDevLevel.Items("ActualOilReserves").Parse(0,QUnitID.Liquid_volume_Oil_barrels);
				_qpropFieldDevLevel.Items("ActualGasReserves").Parse(totalProductionInFieldConverted, QUnitID.Gas_standard_volume_Standard_cubic_feet);
			}

			// Both actual-reserve values are shown in the declared reserves' units.
			_qpropFieldDevLevel.Items("ActualOilReserves").ChangeUnit(_qpropFieldDevLevel.Items("OilReserves").QUnit);
			_qpropFieldDevLevel.Items("ActualGasReserves").ChangeUnit(_qpropFieldDevLevel.Items("GasReserves").QUnit);
			
			return retValue;
		}
		#endregion cumulativeOutside1PC

		#region PasteValues()
		/// <summary>
		/// Pastes the first row of tab-separated clipboard text into the active sheet, starting at
		/// the active cell and moving right one column per field. Each number is stored and then
		/// passed through that sheet's change handler. Fields that don't parse are skipped, but the
		/// column still advances. Only the oil, gas and water spreads are handled by name.
		/// </summary>
		private void PasteValues(FarPoint.Win.Spread.FpSpread spread) 
		{
			SheetView sheet = spread.ActiveSheet;
			FarPoint.Win.Spread.Model.CellRange range;
			// A selection must exist. Only its first row is checked against the cumulative row,
			// which cannot be pasted over.
			if (sheet.GetSelection(0) == null)
			{
				MessageBox.Show("There is no selected area for values to be pasted to", "Pasting error", MessageBoxButtons.OK);
				return;
			}
			else
			{
				range = sheet.GetSelection(0);
			}
			if (range.Row == ROW_CUMULATIVE)
			{
				MessageBox.Show("The cumulative values can't be pasted over", "Pasting error",MessageBoxButtons.OK);
				return;
			};
			try 
				{
				// If the clipboard holds no text, calling ToString throws; the catch at the end
				// shows that exception's message.
				string clip = System.Windows.Forms.Clipboard.GetDataObject().GetData(System.Windows.Forms.DataFormats.StringFormat, true).ToString();
				// A single trailing line break is dropped, so "1\t2\t3\r\n" becomes "1\t2\t3".
				if (clip.Length>2 && clip.IndexOf("\r\n", clip.Length-3) == clip.Length-2) 
					{
						clip = clip.Substring(0,clip.Length-2);
					}
					// Text with more than one line keeps only its first line, after a warning.
					if (clip.IndexOf("\r\n", 0) > 0) 
					{	
						MessageBox.Show(this, "The pasted data has more than one row of values.  Only the first row will be inserted.", "User trying to paste more than one row of values", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						clip = clip.Substring(0, clip.IndexOf("\r\n",0));
					}
					// A trailing tab is added so every field, including the last, ends with a tab:
					// "1\t2\t3" becomes "1\t2\t3\t".
					if (clip.IndexOf("\t", clip.Length-1) != clip.Length-1) 
					{
						clip = clip + "\t";
					}
					double valueToPaste;
					int currentLocation = 1;
					// These defaults stay in place for a spread not matched by name below.
					int numOfCells = 256;
					if (spread.Name.Equals(fpOil.Name))
					{
						currentLocation = fpOil.ActiveSheet.ActiveColumnIndex;
						numOfCells = fpOil.ActiveSheet.Columns.Count;
					}
					else if (spread.Name.Equals(fpGas.Name))
					{
						currentLocation = fpGas.ActiveSheet.ActiveColumnIndex;
						numOfCells = fpGas.ActiveSheet.Columns.Count;
					}
					else if (spread.Name.Equals(fpWater.Name))
					{
						currentLocation = fpWater.ActiveSheet.ActiveColumnIndex;
						numOfCells = fpWater.ActiveSheet.Columns.Count;
					}
					int tab = clip.IndexOf("\t", 0);
					// The loop runs while a tab is found after position 0. Text that starts with a
					// tab (an empty first field) therefore pastes nothing.
					while (tab > 0) 
					{
						// Any number style in the current culture is accepted, so thousands
						// separators and currency signs parse.
						if (double.TryParse(clip.Substring(0,tab), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.CurrentInfo, out valueToPaste)) 
						{
							if (spread.Name.Equals(fpOil.Name))
							{
								fpOil.ActiveSheet.Cells[fpOil.ActiveSheet.ActiveRowIndex, fpOil.ActiveSheet.ActiveColumnIndex].Value = valueToPaste;
								// The change handler reads the active row and column, so the
								// active cell has to be the pasted cell. It then updates the
								// profile, any recalculated profiles and the charts for this one
								// value.
								fpOil_Change(this, new ChangeEventArgs(fpOil.GetRootWorkbook(), fpOil.ActiveSheet.ActiveRowIndex, fpOil.ActiveSheet.ActiveColumnIndex));
							}
							else if (spread.Name.Equals(fpGas.Name))
							{
								fpGas.ActiveSheet.Cells[fpGas.ActiveSheet.ActiveRowIndex, fpGas.ActiveSheet.ActiveColumnIndex].Value = valueToPaste;
								fpGas_Change(this, new ChangeEventArgs(fpGas.GetRootWorkbook(), fpGas.ActiveSheet.ActiveRowIndex, fpGas.ActiveSheet.ActiveColumnIndex));
							}
							else if (spread.Name.Equals(fpWater.Name))
							{
								fpWater.ActiveSheet.Cells[fpWater.ActiveSheet.ActiveRowIndex, fpWater.ActiveSheet.ActiveColumnIndex].Value = valueToPaste;
								fpWater_Change(this, new ChangeEventArgs(fpWater.GetRootWorkbook(), fpWater.ActiveSheet.ActiveRowIndex, fpWater.ActiveSheet.ActiveColumnIndex));
							}
						}
						if (spread.Name.Equals(fpOil.Name))
						{
							// Moves to the next year. Reaching the column count empties the text
							// so the loop stops at the last column.
							fpOil.ActiveSheet.ActiveColumnIndex ++;
							if (fpOil.ActiveSheet.ActiveColumnIndex == numOfCells) 
							{
								clip = "";
							}
						}
						else if (spread.Name.Equals(fpGas.Name))
						{
							fpGas.ActiveSheet.ActiveColumnIndex ++;
							if (fpGas.ActiveSheet.ActiveColumnIndex == numOfCells) 
							{
								clip = "";
							}
						}
						else if (spread.Name.Equals(fpWater.Name))
						{
							fpWater.ActiveSheet.ActiveColumnIndex ++;
							if (fpWater.ActiveSheet.ActiveColumnIndex == numOfCells) 
							{
								clip = "";
							}
						}
						if (clip.Length > 0) 
						{
							// Drops the field just handled and its tab.
							clip = clip.Substring(tab + 1, clip.Length - tab -1);
						}
						if (clip.Length == 0) 
						{
							tab = 0;
						}
						else 
						{
							tab = clip.IndexOf("\t", 0);
						}

					}
					if (spread.Name.Equals(fpOil.Name))
					{
						// The active column is put back where the paste started.
						fpOil.ActiveSheet.ActiveColumnIndex = currentLocation;
					}
					else if (spread.Name.Equals(fpGas.Name))
					{
						fpGas.ActiveSheet.ActiveColumnIndex = currentLocation;
					}
					else if (spread.Name.Equals(fpWater.Name))
					{
						fpWater.ActiveSheet.ActiveColumnIndex = currentLocation;
					}
				} 
				catch (Exception exception) 
				{
					// Any failure during the paste is reported in a message box.
					MessageBox.Show(exception.Message, "Pasting profile data");
				}
			}
		#endregion

		#region SetAToDConversions

		/// <summary>
		/// The factor is (one daily unit in bbl/d) × onstream days ÷ (one annual unit in bbl). With
		/// bbl/d, bbl and 365 days it is 365. If the annual unit is 1,000 bbl it is 0.365, so 36.5
		/// annual units show as 100 bbl/d.
		/// </summary>
		private void SetOilAToDConversion()
		{
			double oilDailyPeakRateConverted = CoreUnitDatabase.Convert(
				_qpropFieldDevLevel.Items("OilPeakRate").QUnitCategory.ID,
				_qpropFieldDevLevel.Items("OilPeakRate").QUnit.ID,
				QUnitID.Oil_well_peak_flow_Barrels_per_day,
				1);
			double oilAnnualProductionConverted = CoreUnitDatabase.Convert(
				_qpropFieldDevLevel.Items("OilProfile").QUnitCategory.ID,
				_qpropFieldDevLevel.Items("OilProfile").QUnit.ID,
				QUnitID.Liquid_volume_Oil_barrels,
				1);
			_oilAToDConversion = oilDailyPeakRateConverted * _daysInYear / oilAnnualProductionConverted;
		}

		/// <summary>
		/// Must be called again after any change to a unit or to the onstream days, and before
		/// populateSheet uses the factors.
		/// </summary>
		private void SetAToDConversions()
		{
			SetOilAToDConversion();
			SetGasAToDConversion();
			SetWaterAToDConversion();
			SetGrossLiquidsAToDConversion();
		}
		/// <summary>
		/// Same formula for gas, using the gas peak rate and profile units.
		/// </summary>
		private void SetGasAToDConversion()
		{
			double gasDailyPeakRateConverted = CoreUnitDatabase.Convert(
				_qpropFieldDevLevel.Items("GasPeakRate").QUnitCategory.ID,
				_qpropFieldDevLevel.Items("GasPeakRate").QUnit.ID,
				QUnitID.Gas_well_peak_flow_Thousands_of_standard_cubic_feet_per_day,
				1);
			// Both sides are in thousands of standard cubic feet, so the ratio is that of scf/d to scf.
			double gasAnnualProductionConverted = CoreUnitDatabase.Convert(
				_qpropFieldDevLevel.Items("GasProfile").QUnitCategory.ID,
				_qpropFieldDevLevel.Items("GasProfile").QUnit.ID,
				QUnitID.Gas_standard_volume_Thousand_standard_cubic_feet,
				1);

			_gasAToDConversion = gasDailyPeakRateConverted * _daysInYear / gasAnnualProductionConverted;
		}

		/// <summary>
		/// Uses the water unit fields rather than a property, because unit choices for water are
		/// stored only in those fields.
		/// </summary>
		private void SetWaterAToDConversion()
		{

			double waterDailyPeakRateConverted = CoreUnitDatabase.Convert(
				_waterUnitCategoryDaily.ID,
				_waterUnitDaily.ID,
				QUnitID.Oil_well_peak_flow_Barrels_per_day,
				1);

			double waterAnnualProductionConverted = CoreUnitDatabase.Convert(
				_waterUnitCategoryAnnual.ID,
				_waterUnitAnnual.ID,
				QUnitID.Liquid_volume_Oil_barrels,
				1);
			_waterAToDConversion = waterDailyPeakRateConverted * _daysInYear / waterAnnualProductionConverted;
		}

		/// <summary>
		/// Same formula for gross liquids, using the gross-liquid unit fields.
		/// </summary>
		private void SetGrossLiquidsAToDConversion()
		{

			double grossLiquidsDailyPeakRateConverted = CoreUnitDatabase.Convert(
				_grossLiquidsUnitCategoryDaily.ID,
				_grossLiquidsUnitDaily.ID,
				QUnitID.Oil_well_peak_flow_Barrels_per_day,
				1);

			double grossLiquidsAnnualProductionConverted = CoreUnitDatabase.Convert(
				_grossLiquidsUnitCategoryAnnual.ID,
				_grossLiquidsUnitAnnual.ID,
				QUnitID.Liquid_volume_Oil_barrels,
				1);

			_grossLiquidsAToDConversion = grossLiquidsDailyPeakRateConverted * _daysInYear / grossLiquidsAnnualProductionConverted;
		}
		#endregion SetAToDConversions

		#region getNewProfileData
		/// <summary>
		/// Returns the annual row as an array after an edit. When the edited row is the daily row,
		/// the annual cell is first set to daily × factor, so 100 bbl/d at a factor of 365 stores
		/// 36,500. A non-numeric daily entry becomes 0 in both rows.
		/// </summary>
		double[] getNewProfileData(SheetView sheet, int row, int column, double Conversion)
		{
			double[] tArray = new double[sheet.ColumnCount - 2];
			// Rows outside 1 to 3 return an all-zero array of year length.
			if(row >= 1 && row <= 3)
			{
				if(row == 1)//If a new value is entered in the daily column (ONLY ALLOWED COLUMN EDITTING
				{
					double dval = 0;
					try
					{
						// The conversion throws on text that isn't a number, which the catch turns
						// into 0.
						dval = Convert.ToDouble(sheet.Cells[row,column].Value);
						dval = dval * Conversion;
					}
					catch(Exception)
					{
						dval = 0;
						sheet.Cells[row,column].Value = dval;
					}
					
					sheet.SetValue(2,column, dval);
				}
				for(int e = 2; e < sheet.ColumnCount; e++)
				{
					// The array holds every year's annual value, not just the edited one, so Parse
					// replaces the whole profile.
					tArray.SetValue(sheet.Cells[2,e].Value, e - 2);
				}
			}
			return tArray;
		}
		#endregion

		#region showUnitSelector
		/// <summary>
		/// Lists every unit allowed in the category as a popup item at the click point. The current
		/// unit is the bold default item, and the item index is mapped to its unit for
		/// cmUnits_Click.
		/// </summary>
		void showUnitSelector(FarPoint.Win.Spread.FpSpread sheet, FarPoint.Win.Spread.CellClickEventArgs e, QUnitCategoryID qUnitID, QUnitID unitID)
		{
			QUnitCategory uv = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(qUnitID);
			_htbUnitMenu = new System.Collections.Hashtable(uv.AllowedUnits.Length);
			cmUnits.MenuItems.Clear();
			foreach(QUnit a in uv.AllowedUnits)
			{
				MenuItem mit = cmUnits.MenuItems.Add(a.ToString(), new System.EventHandler(cmUnits_Click));
				mit.DefaultItem = (a.ID == unitID);
				// Keyed by item index, which matches the order the items were added after the menu
				// was cleared.
				_htbUnitMenu.Add(mit.Index, a);
			}
			cmUnits.Show(sheet, new System.Drawing.Point(e.X, e.Y));
		}
        #endregion

		/// <summary>
		/// Writes the annual row back into the named property in the given unit. Each annual cell
		/// must hold a double for the cast.
		/// </summary>
		void RebuildProfileArray(SheetView sheet, string qvName, QUnit unit)
		{
			// Rebuild the oil profile array with the values from the sheet...
			//
			double[] profile = new double[sheet.ColumnCount - 2];
			for (int i=0; i < profile.Length; i++)
				profile.SetValue(((double)sheet.Cells[ROW_ANNUAL,i+2].Value),i);

			// The whole array replaces the property's values, in the given unit.
			_qpropFieldDevLevel.Items(qvName).Parse(profile,unit.ID);
		}

		// 31-March-08 v3.34 SCR.00014 - Work-Request-000467
		/// <summary>
		/// Sets the flag on the profiles (oil, gas or water) to signal if they have been modified.
		/// Also locks or unlocks the user comment on production profile variables.
		/// </summary>
		/// <param name="isLocked"></param>
		/// <param name="profile"></param>
		void SetProfileChanged(bool isLocked, SheetView profile)
		{
			// The range covers rows 1 to the last row across all year columns, so font and note
			// apply to the daily, annual and cumulative data.
			Cell profileCells = profile.Cells[1, 2, profile.RowCount - 1, profile.ColumnCount -1];
			if (isLocked)
			{
				profileCells.Font = _lockedFont;
			}
			else
			{
				profileCells.Font = _unlockedFont;
			}
			
			QValue qval = null;
			// The gross-liquids sheet has no property, so for it only the font is changed.
			if (profile == fpOil_Sheet1)
			{
				_oilProfileChanged = isLocked;
				qval = _qpropFieldDevLevel.Items("OilProfile");
			}
			else if (profile == fpGas_Sheet1)
			{
				_gasProfileChanged = isLocked;
				qval = _qpropFieldDevLevel.Items("GasProfile");
			}
            else if (profile == fpWater_Sheet1)
            {
                _waterProfileChanged = isLocked;
                qval = _qpropFieldDevLevel.Items("ProducedWaterProfile");
            }
			
			if (qval != null)
			{
				// The value's IsLocked is set to match. Its comment text becomes the note on every
				// data cell, which becomes null when there is no comment, so fp_TextTipFetch then
				// shows no tip.
				qval.IsLocked = isLocked;
				IUserComment userComment = qval;
				profileCells.Note = (userComment.UserComment)?.ToString();
				RefreshLockStatus(profile, qval);
			}
		}
		
		// 31-March-08 v3.34 SCR.00014 - Work-Request-000467
		/// <summary>
		/// Gets the QValue object associated with the given sheet out of field's QProperties.
		/// </summary>
		/// <param name="sht"></param>
		/// <returns></returns>
		QValue GetProfileFromSheet(SheetView sht)
		{
			// Maps a sheet to its profile value. The gross-liquids sheet, or any other sheet,
			// throws.
			if (sht == fpOil_Sheet1)
			{
				return _qpropFieldDevLevel.Items("OilProfile");
			}
			else if (sht == fpGas_Sheet1)
			{
				return _qpropFieldDevLevel.Items("GasProfile");
			}
            else if (sht == fpWater_Sheet1)
            {
                return _qpropFieldDevLevel.Items("ProducedWaterProfile");
            }
			else
			{
				throw new System.InvalidOperationException("No profile found for this sheet.");
			}			
		}
		
		// 31-March-08 v3.34 SCR.00014 - Work-Request-000467
		/// <summary>
		/// Sets the User comment to the profile variable.
		/// </summary>
		/// <param name="sht"></param>
		/// <param name="userComment"></param>
		void SetUserComment(SheetView sht, UserComment userComment)
		{
		    // A null comment is ignored and leaves the profile unchanged.
		    if (userComment == null)
		    {
		        return;
		    }
		    
		    // Storing a comment also locks the profile through SetProfileChanged.
		    IUserComment profile = GetProfileFromSheet(sht);
		    profile.UserComment = userComment;
		    SetProfileChanged(true, sht); // Must be true or an exception will follow.
		}
		
		// 31-March-08 v3.34 SCR.00014 - Work-Request-000467
		/// <summary>
		/// Removes User Comment from the profile variable.
		/// </summary>
		/// <param name="sht"></param>
		void DeleteUserComment(SheetView sht)
		{
			// The comment is cleared first, then the current lock state is reapplied, which
			// removes the notes and swaps the commented lock icon for the plain one.
			QValue profile = GetProfileFromSheet(sht);
			((IUserComment)profile).UserComment = null;
			SetProfileChanged(profile.IsLocked, sht);
		}
		
		// 31-March-08 v3.34 SCR.00014 - Work-Request-000467
		/// <summary>
		/// Loads the lock or commented lock image to the spread sheet.
		/// </summary>
		/// <param name="sht"></param>
		/// <param name="profile"></param>
		void RefreshLockStatus(SheetView sht, QValue profile)
		{
			// A new cell type is built each time, so a profile that is neither commented nor
			// locked loses any earlier icon.
			TextCellType cellType = new TextCellType();
			
			// 31-March-08 v3.34 SCR.00014 - Work-Request-000467
			if(((IUserComment)profile).UserComment != null)
			{
				cellType.BackgroundImage = _lockedCommentedImg;
				cellType.BackgroundImage.AlignHorz = FarPoint.Win.HorizontalAlignment.Right;
			}
			else if (profile.IsLocked)
			{
				cellType.BackgroundImage = _lockedImg;
				cellType.BackgroundImage.AlignHorz = FarPoint.Win.HorizontalAlignment.Right;
			}
			
			// The icon sits in the "Production" label cell at the top left of the sheet.
			sht.Cells[0, 0].CellType = cellType;
		}

        private void ClipboardClear()
        {
            // Clears the application's clipboard wrapper before a grid copy.
            QClipboard.Clear();
        }

		private void LogProfileData()
		{
			// Logs the oil, gas and water profile values through the base form's LogFormData. It
			// runs when the form is first shown and again when OK closes it.
			QValueList oList = new QValueList(new QValue[] { _qpropFieldDevLevel["OilProfile"], _qpropFieldDevLevel["GasProfile"], _qpropFieldDevLevel["ProducedWaterProfile"] });
			LogFormData(oList);
		}

		/// <summary>
		/// Perform required validation and calculations before allowing dialog to
		/// close.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnOK(System.ComponentModel.CancelEventArgs e)
		{
            // Cancel is set first and cleared only when the whole dialog chain completes, so an
            // early return or an exception keeps the form open.
            e.Cancel = true;
            try
			{
                // Cancelling at the reserves prompt keeps the form open for editing.
                if (!cumulativeOutside1PC())
                {
                    // this means that they have chosen to edit the oil and gas reserves...
                    // so don't do anything as the block should remain visible...
                    // as soon as this function returns the dialog drops into the 
                    // finally block at the end of this function...
                    return;
                }
                // Rebuild the profile arrays with the values from the sheet...
                RebuildProfileArray(fpOil_Sheet1, "OilProfile", _oilUnitAnnual);
                // Oil, gas and water are stored back from their annual rows, each in its annual
                // unit.
                RebuildProfileArray(fpGas_Sheet1, "GasProfile", _gasUnitAnnual);
                RebuildProfileArray(fpWater_Sheet1, "ProducedWaterProfile", _waterUnitAnnual);

                // Record the fact that these have been altered manually so
                // may not recalculate them again later...
                //
                _qpropFieldDevLevel.Items("OilProfile").IsLocked = _oilProfileChanged;
                // Each profile's lock is set from its changed flag before the production profile
                // is recalculated.
                _qpropFieldDevLevel.Items("GasProfile").IsLocked = _gasProfileChanged;
                _qpropFieldDevLevel.Items("ProducedWaterProfile").IsLocked = _waterProfileChanged;

                // and recalc the new Production Profile...
                _prodprofile.RecalculateProductionProfile();

                //  move onto "normal" data input form sequence...
                bool dataInputDone = false;
                // Repeats from the design dialog until the chain finishes or that first dialog is
                // cancelled. Cancelling frmNoWells or frmWellheadConditions goes back to
                // frmDesign.
                while (!dataInputDone)
                {
                    // **** FIELD INFORMATION DIALOGUE ****
                    Form dlg = new frmDesign(_domainManager, _Project);

                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        dlg.Dispose();
                        // **** SELECT NO_WELLS DIALOGUE ****
                        dlg = new frmNoWells(_domainManager, _Project);

                        // NOTE: No Validation required yet...
                        // the validation will be done on the 
                        // "OK" of the frmWellHeadConditions dialog.

                        // The advance to next dialog and present for input/confirmation...
                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            // v3.31 - added a check to see if the project is offshore or onshore
                            // if the project is onshore then we don't need to show the frmWellheadConditions dialog
                            if (!_qpropFieldDevLevel.Items("OffOn").ToBoolean())
                            {
                                // When OffOn is false, frmWellheadConditions must also be accepted
                                // before the chain counts as done.
                                dlg.Dispose();

                                // **** FIELD WELLSLOT CONDITIONS DIALOGUE (for WELLS only) ****
                                dlg = new frmWellheadConditions(_domainManager, _Project);

                                // Advance to next dialog and present for input/confirmation...
                                if (dlg.ShowDialog(this) == DialogResult.OK)
                                {
                                    // Only here, and in the branch below, is e.Cancel cleared so
                                    // the form may close.
                                    dataInputDone = true;
                                    dlg.Dispose();
                                    e.Cancel = false;
                                }
                            }
                            else
                            {
                                // When OffOn is true, accepting frmNoWells finishes the chain.
                                dataInputDone = true;
                                dlg.Dispose();
                                e.Cancel = false;
                            }
                        }
                        else	
                            // NoWells dlg CANCELLED...
                            _qpropFieldDevLevel = _prodprofile.Properties;
                    }
                    else
                    {
                        // Dialog cancelled so get original data 
                        // back from ProductionProfile object...
                        _qpropFieldDevLevel = _prodprofile.Properties;
                        // Cancelling the design dialog leaves the loop with e.Cancel still true,
                        // so the form stays open.
                        dataInputDone = true;
                    }
                }

                return;
            }
            catch (Exception exp)
			{
				// Any exception is reported, and the form stays open unless e.Cancel had already
				// been cleared.
				MessageBox.Show(exp.Message, "Edit profile");				
			}
			finally
			{
			    // Logging happens only when the form is actually closing.
			    if (!e.Cancel)
			    {
                    // Log the data changed in explicit steps..
                    //
                    LogProfileData();
                }
            }
        }

		private void btnModifyProfile_Click(object sender, System.EventArgs e)
		{
			// Unlike the editor opened on load, cancelling here leaves the form open.
			editProfile();
		}

		private void fpOil_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
		{
			// Saved before the edit because populate_graphs rewrites the sheet and resets its
			// scroll position.
			_FpOil_LeftCol = fpOil.GetViewportLeftColumn(0);
			int column = fpOil_Sheet1.ActiveColumnIndex;
			int row    = fpOil_Sheet1.ActiveRowIndex;

			// Edits in the label and unit columns are ignored.
			if (column >= 2)
			{
				// Go and populate the Oil array with the new values
				_oilProfileChanged = true;

				if (fpOil_Sheet1.Cells[row, column].Value == null)
				{
					// A cleared cell is stored as 0.0 so later double casts succeed.
					fpOil_Sheet1.SetValue(row, column, 0.0);
				}
			
				double[] profile = getNewProfileData(fpOil_Sheet1, row, column, _oilAToDConversion);
				// The profile is unlocked, then given the new array, and then locked again by
				// SetProfileChanged below.
				_qpropFieldDevLevel.Items("OilProfile").IsLocked = false;
				_qpropFieldDevLevel.Items("OilProfile").Parse(profile,_oilUnitAnnual.ID);
				// Oil as the main product recalculates the associated gas. Produced water is
				// recalculated after every oil edit.
				if (_oil)
				{
					_prodprofile.RecalculateAssociatedProfile();
				}
				_prodprofile.RecalculateProducedWaterProfile();
				// 31-March-08 v3.34 SCR.00014 - Work-Request-000467
				SetProfileChanged(true, fpOil_Sheet1);

				// Populate the graphs with the Data
				populate_graphs();
			}

			// Restores the scroll position saved at the start.
			fpOil.SetViewportLeftColumn(0, _FpOil_LeftCol);
		}

		/// <summary>
		/// Same flow as fpOil_Change for the gas sheet.
		/// </summary>
		private void fpGas_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
		{

			_FpGas_LeftCol = fpGas.GetViewportLeftColumn(0);

			int column = fpGas_Sheet1.ActiveColumnIndex;
			int row    = fpGas_Sheet1.ActiveRowIndex;
			if (column >= 2)
			{
				_gasProfileChanged = true;
			
				if (fpGas_Sheet1.Cells[row, column].Value == null)
				{
					fpGas_Sheet1.SetValue(row, column, 0.0);
				}

				// Go and populate the Oil or Gas array with the new production values...
				//

				double[] profile = getNewProfileData(fpGas_Sheet1, row, column, _gasAToDConversion);
			
				_qpropFieldDevLevel.Items("GasProfile").IsLocked = false;
				_qpropFieldDevLevel.Items("GasProfile").Parse(profile,_gasUnitAnnual.ID);
				
				// Gas edits recalculate the associated and water profiles only when gas is the
				// main product.
				if (_oil == false)
				{
					_prodprofile.RecalculateAssociatedProfile();
					_prodprofile.RecalculateProducedWaterProfile();
				}
				// 31-March-08 v3.34 SCR.00014 - Work-Request-000467
				SetProfileChanged(true, fpGas_Sheet1);

				// Populate the graphs with the Data
				//
				populate_graphs();
			}
			
			fpGas.SetViewportLeftColumn(0, _FpGas_LeftCol);
		}

		private void btnReservoirData_Click(object sender, System.EventArgs e)
		{
			// Make a copy of the current _prodprofile (in case this is cancelled
			// to go and edit the field's reservoir data
			_domainManager.CloneProfile(_prodprofile);

			Form dlgReservoirData;
			// OffOn true opens the offshore defaults dialog; otherwise the onshore one opens.
			if (_prodprofile.Properties.Items("OffOn").ToBoolean())
			{
				dlgReservoirData = new frmProjectDefaults(_Project); // offshore
			}
			else
			{
				dlgReservoirData = new frmProjectDefaultsOnshore(_Project);
			}

			// Load the _qpropFieldLevel object with the defaults
			// from QUEST...
			if (dlgReservoirData.ShowDialog(this) == DialogResult.OK)
			{
				// populate graphs to fill container with initial data.
				//
				
				// 31-March-08 v3.34 SCR.00014 - Work-Request-000467
				SetProfileChanged(_qpropFieldDevLevel["OilProfile"].IsLocked, fpOil_Sheet1);
				// On OK, the lock states are reapplied and the sheets repainted, because the
				// dialog may have changed the profiles.
				SetProfileChanged(_qpropFieldDevLevel["GasProfile"].IsLocked, fpGas_Sheet1);
                SetProfileChanged(_qpropFieldDevLevel["ProducedWaterProfile"].IsLocked, fpWater_Sheet1);
				populate_graphs();

				// The dialog has completed OK, clean up
				// the clone...
				_domainManager.ResetLastClone();
			}
			else
			{
				// Cancel restores the profile from the clone taken above.
				_domainManager.UndoProfileClone(_prodprofile);

				// Revert to previous version of QProperties List...
				// Dialog cancelled so get original data 
				// back from ProductionProfile object...
				_qpropFieldDevLevel = _prodprofile.Properties;
			}
			dlgReservoirData.Dispose();
		}

		private void cmbDisplay_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index -1 (no selection) changes nothing. Otherwise the index plus one becomes the
			// plotted row.
			switch( cmbDisplay.SelectedIndex )
			{
				case -1:
					return;
				case 0:
					_rowGraph = ROW_DAILY;
					break;
				case 1:
					_rowGraph = ROW_ANNUAL;
					break;
				case 2:
					_rowGraph = ROW_CUMULATIVE;
					break;
			}
			
			// Populate next graph.
			populateGraph(ProfileType.Oil);
			populateGraph(ProfileType.Gas);
			populateGraph(ProfileType.Water);
			populateGraph(ProfileType.GrossLiquids);
		}
	
		/// <summary>
		/// A click in the units column opens the unit menu for the daily or annual gas unit. Unlike
		/// the other sheets there is no row range check, so a units-column click on row 0 or 3
		/// still stores that row.
		/// </summary>
		private void fpGas_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
			int column = e.Column;
			int row    = e.Row;
			if (column == COLUMN_UNITS)
			{
				if (row == ROW_DAILY)
				{
					showUnitSelector( fpGas, e, _qpropFieldDevLevel.Items("GasPeakRate").QUnitCategory.ID, _qpropFieldDevLevel.Items("GasPeakRate").QUnit.ID);
				} 
				else if (row == ROW_ANNUAL)
				{
					showUnitSelector( fpGas, e, _qpropFieldDevLevel.Items("GasProfile").QUnitCategory.ID,  _qpropFieldDevLevel.Items("GasProfile").QUnit.ID);
				}
			
				_rowUnitSelected = row;
			}
		}

		/// <summary>
		/// Clicks in rows 1 to 3 of the units column open the menu for daily or annual oil units;
		/// the cumulative row only records the row.
		/// </summary>
		private void fpOil_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
			int column = e.Column;
			int row    = e.Row;
			if (column == COLUMN_UNITS && row >= ROW_DAILY && row <= ROW_CUMULATIVE)
			{
				if (row == ROW_DAILY)
				{
					showUnitSelector( fpOil, e, _qpropFieldDevLevel.Items("OilPeakRate").QUnitCategory.ID, _qpropFieldDevLevel.Items("OilPeakRate").QUnit.ID);
				} 
				else if (row == ROW_ANNUAL)
				{
					showUnitSelector( fpOil, e, _qpropFieldDevLevel.Items("OilProfile").QUnitCategory.ID, _qpropFieldDevLevel.Items("OilProfile").QUnit.ID);
				}

				_rowUnitSelected = row;
			}
		}

		/// <summary>
		/// Water uses the unit fields for the category and current unit, since its units are not
		/// taken back from a property here.
		/// </summary>
		private void fpWater_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
			int column = e.Column;
			int row    = e.Row;
			if (column == COLUMN_UNITS && row >= ROW_DAILY && row <= ROW_CUMULATIVE)
			{
				if (row == ROW_DAILY)
				{
					showUnitSelector(fpWater, e, _waterUnitCategoryDaily.ID, _waterUnitDaily.ID);					
				}
				else if (row == ROW_ANNUAL)
				{
					showUnitSelector(fpWater, e, _waterUnitCategoryAnnual.ID, _waterUnitAnnual.ID);
				}

				_rowUnitSelected = row;
			}
		}

		/// <summary>
		/// Same flow as the oil and gas handlers, but no other profile is recalculated after a
		/// water edit.
		/// </summary>
		void fpWater_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
		{
			_FpWater_LeftCol = fpWater.GetViewportLeftColumn(0);

			int column = fpWater_Sheet1.ActiveColumnIndex;
			int row    = fpWater_Sheet1.ActiveRowIndex;
			if (column >= 2)
			{
				_waterProfileChanged = true;
			
				if (fpWater_Sheet1.Cells[row, column].Value == null)
				{
					fpWater_Sheet1.SetValue(row, column, 0.0);
				}

				// Go and populate the water arrays with the new production values...
                double[] profile = getNewProfileData(fpWater_Sheet1, row, column, _waterAToDConversion);
				
				// The profile is unlocked, parsed, and then locked again by SetProfileChanged, as
				// in the oil handler.
				_qpropFieldDevLevel.Items("ProducedWaterProfile").IsLocked = false;
				_qpropFieldDevLevel.Items("ProducedWaterProfile").Parse(profile, _waterUnitAnnual.ID);
				
				// Make sure any recalcs are done here....
                SetProfileChanged(true, fpWater_Sheet1);

				// Populate the graphs with the Data
				//
				populate_graphs();
			}

			fpWater.SetViewportLeftColumn(0, _FpWater_LeftCol);
		}

		/// <summary>
		/// The gross-liquids sheet can change its display units even though its data are read-only.
		/// </summary>
		private void fpGrossLiquids_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
			int column = e.Column;
			int row = e.Row;
			if (column == COLUMN_UNITS && row >= ROW_DAILY && row <= ROW_CUMULATIVE)
			{
				if (row == ROW_DAILY)
				{
					showUnitSelector(fpGrossLiquids, e, _grossLiquidsUnitCategoryDaily.ID, _grossLiquidsUnitDaily.ID);
				}
				else if (row == ROW_ANNUAL)
				{
					showUnitSelector(fpGrossLiquids, e, _grossLiquidsUnitCategoryAnnual.ID, _grossLiquidsUnitAnnual.ID);
				}

				_rowUnitSelected = row;
			}
		}
		/// <summary>Handles when the user selects a different unit for the spreadsheet.</summary>
		private void cmUnits_Click(object sender, System.EventArgs e)
		{
			// The clicked item's index finds the chosen unit, and the popup's source spread Tag
			// finds the product.
			MenuItem mit = (MenuItem)sender;
			QUnit u = (QUnit)_htbUnitMenu[mit.Index];

			ProfileType currentProfileType = (ProfileType)((FarPoint.Win.Spread.FpSpread)cmUnits.SourceControl).Tag;
			
			// Only the daily row changes the daily unit; any other stored row changes the annual
			// unit.
			bool isDailyUnits = _rowUnitSelected == ROW_DAILY;
			string profileProname = null;
			switch (currentProfileType)
			{
				case ProfileType.Oil :
					profileProname = isDailyUnits ? "OilPeakRate" : "OilProfile";
					_oilUnitDaily = isDailyUnits ? u : _oilUnitDaily;
					_oilUnitAnnual = isDailyUnits ? _oilUnitAnnual : u;
					break;
				case ProfileType.Gas :
					profileProname = isDailyUnits ? "GasPeakRate" : "GasProfile";
					_gasUnitDaily = isDailyUnits ? u : _gasUnitDaily;
					_gasUnitAnnual = isDailyUnits ? _gasUnitAnnual : u;
					break;
				case ProfileType.Water:
					_waterUnitDaily = isDailyUnits ? u : _waterUnitDaily;
					_waterUnitAnnual = isDailyUnits ? _waterUnitAnnual : u;
					break;
				case ProfileType.GrossLiquids:
					_grossLiquidsUnitDaily = isDailyUnits ? u : _grossLiquidsUnitDaily;
					_grossLiquidsUnitAnnual = isDailyUnits ? _grossLiquidsUnitAnnual : u;
					break;
			}

			// only change the qvalues affected for Oil and Gas - the water/gross liquids aren't stored as QValues 
			if (currentProfileType == ProfileType.Oil || currentProfileType == ProfileType.Gas)
			{
				// Oil and gas also convert the stored property to the new unit, so the next
				// populate_graphs reads values in it.
				_qpropFieldDevLevel.Items(profileProname).ChangeUnit(u.ID);
			}
			// The factors depend on the units, so they are recomputed before the repaint.
			SetAToDConversions();
			populate_graphs();
		}

		
		private void Sheet_KeyUp(object sender, KeyEventArgs e)
		{
			// Only Ctrl key combinations are handled.
			if (!e.Control) 
			{
				return;
			}
			FarPoint.Win.Spread.FpSpread s = sender as FarPoint.Win.Spread.FpSpread; 
			if (s == null)
				return;
			// AutoClipboard is off on the spreads, so Ctrl+X and Ctrl+C call the sheet's clipboard
			// methods here. Ctrl+V goes through PasteValues so each pasted value updates the
			// profile.
			switch(e.KeyCode)
			{
				case Keys.X://Copy and cut dont require anythign done to them.
					s.ActiveSheet.ClipboardCut();
					break;
				case Keys.C://see above.
					s.ActiveSheet.ClipboardCopy();
					break;
				case Keys.V:
					PasteValues(s);					
					break;
				default:
					return;
			}
		}
        private void tbrMain_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Toolbar buttons are told apart by their Tag strings.
            switch (e.Button.Tag.ToString())
            {
                case "Print":
                    if (ReportDocument.PrinterAvailable)
                    {
                        // Each print or preview builds a new report for the currently plotted row
                        // and disposes it afterwards.
                        using (ReportDocument report = new ProductionProfileReport(_domainManager, _Project, _rowGraph))
                        {
                            report.DocumentName = "QUE$TOR production profile report";
                            report.ShowPrintDialog(this);
                        }
                    }
                    else
                    {
                        // Without a printer, nothing is printed and a warning is shown.
                        MessageBox.Show(this, "There is currently no printer set up. Add a printer and try again.", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                case "PrintPreview":
                    // A new report document is created for the preview, since reusing
                    // an existing PrintDocument would corrupt it.

                    if (ReportDocument.PrinterAvailable)
                    {
                        using (ReportDocument report = new ProductionProfileReport(_domainManager, _Project, _rowGraph))
                        {
                            report.DocumentName = "QUE$TOR production profile report";
                            report.ShowPrintPreviewDialog(this);
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "There is currently no printer set up. Add a printer and try again.", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                case "ExcelExport":

                    // Export the profile data in a proper Microsoft Excel binary file format (BIFF8)
                    // with formulas & formatting. 

                    string sheetName = "Production profile";	// FarPoint Spread Sheet name

                    // The default file name is the project name plus " - Production profile.xls",
                    // placed in the user's other-data folder.
                    string projectName = _qpropFieldDevLevel["ProjectName"].ToString();
                    projectName = System.IO.Path.Combine(Application.UserData.GetOtherDataFolder(), projectName + " - Production profile.xls");
                    using (SaveFileDialog excelSaveDialog = new SaveFileDialog())
                    {

                        excelSaveDialog.Filter = "Microsoft Excel Workbook|*.xls";
                        //Excel 97 through 2003 

                        excelSaveDialog.RestoreDirectory = true;
                        excelSaveDialog.InitialDirectory = Application.UserData.GetOtherDataFolder();
                        excelSaveDialog.FileName = projectName;
                        excelSaveDialog.Title = "Export to Microsoft Excel workbook";

                        if (excelSaveDialog.ShowDialog() == DialogResult.OK)
                        {
                            String excelSaveFilename = excelSaveDialog.FileName;

                            // The FileName check guards against an empty name even after OK.
                            if (excelSaveFilename != String.Empty)
                            {
                                String folder = excelSaveFilename;

                                // The chosen file's folder, up to its last backslash, becomes the
                                // next default folder when that backslash is past position 1.
                                if (folder.LastIndexOf("\\") > 1)
                                {
                                    folder = folder.Substring(0, folder.LastIndexOf("\\")); // Obtain the last used select directory from the 'Save as' dialog...
                                    Application.UserData.SetOtherDataFolder(folder);
                                }

                                FarPoint.Win.Spread.FpSpread profileSheet = new FarPoint.Win.Spread.FpSpread();
                                // The worksheet comes from a new report section built on a second
                                // hidden form with the daily graph, for the same project.
                                FarPoint.Win.Spread.SheetView sheetProfile = CreateProfileReportSection(DomainManager.Instance(), _Project).BuildWorksheet(_oil);
                                sheetProfile.SheetName = sheetName;

                                profileSheet.Sheets.Add(sheetProfile);

                                // Headers and grid lines are hidden for both display and printing,
                                // and the print is set to landscape, one page wide and up to ten
                                // pages tall.
                                profileSheet.Sheets[0].ColumnHeaderVisible = false;		// Hide the column header
                                profileSheet.Sheets[0].RowHeaderVisible = false;		// Hide the row header
                                profileSheet.Sheets[0].VerticalGridLine = new GridLine(GridLineType.None);	// Hide the vertical grid line
                                profileSheet.Sheets[0].HorizontalGridLine = new GridLine(GridLineType.None);	// Hide the horizontal grid line

                                // Page control for printing when saved to a given destination...
                                //
                                profileSheet.Sheets[0].PrintInfo.ShowColumnHeader = FarPoint.Win.Spread.PrintHeader.Hide;
                                profileSheet.Sheets[0].PrintInfo.ShowRowHeader = FarPoint.Win.Spread.PrintHeader.Hide;
                                profileSheet.Sheets[0].PrintInfo.ShowGrid = false;										// 
                                profileSheet.Sheets[0].PrintInfo.Orientation = PrintOrientation.Landscape;              // Page layout orientation
                                profileSheet.Sheets[0].PrintInfo.SmartPrintPagesWide = 1;
                                profileSheet.Sheets[0].PrintInfo.SmartPrintPagesTall = 10;
                                profileSheet.Sheets[0].PrintInfo.UseSmartPrint = true;

                                // Set the active cell back to origin...
                                //
                                profileSheet.Sheets[0].SetActiveCell(0, 0);

                                // Call save...
                                //
                                try
                                {
                                    // Save the Excel file to the required location...
                                    //
                                    profileSheet.SaveExcel(excelSaveFilename);
                                }
                                catch (Exception exp)
                                {
                                    // A failed save is reported with the exception's message.
                                    MessageBox.Show(this, "Unable to save export file." + Environment.NewLine + "  (" + exp.Message + ")", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Only the oil and gas charts subscribe to this. Numeric labels below 1 get three decimals
        /// and others none, so "0.12345" shows as "0.123" and "1234.7" as "1235"; non-numeric
        /// labels are left as they are.
        /// </summary>
        private void Chart_GetAxisLabel(object sender, SoftwareFX.ChartFX.AxisLabelEventArgs e)
		{
			//The AxisY.Style is of the opaque elements is configure not to show any of the labels.
			// The only labels that are actually drawn are the ones called by this event.
			// The appropriate number of decimal places are decided from the number of significant figures are shown.
			double doubleValue;
			if (double.TryParse(e.Label, out doubleValue))
			{
				string format = "F" + (doubleValue < 1 ? "3" : "0");
				e.Label = doubleValue.ToString(format);
			}

		}

		private void frmProfile_Shown(object sender, EventArgs e)
		{
			// Logs the profiles as first shown, before any edit.
			LogProfileData();
		}

		private void mnuChartCopy_Click(object sender, EventArgs e)
		{
			// The chart that opened the context menu is exported as an enhanced metafile.
			SoftwareFX.ChartFX.Chart c = this.ctxmnuChart.SourceControl as SoftwareFX.ChartFX.Chart;
			if (c != null)
			{
				c.Export(SoftwareFX.ChartFX.FileFormat.EnhMetafile);
			}
		}

		private void mnuChartTypeCartesian_Click(object sender, EventArgs e)
		{
			SoftwareFX.ChartFX.Chart chart = this.ctxmnuChart.SourceControl as SoftwareFX.ChartFX.Chart;
			if (chart != null)
			{
				// The chart's tag picks the oil or gas flag to change.
				ProfileType profileType = (ProfileType)chart.Tag;
				ChangeGraphType(true, profileType);
			}			
		}

		private void mnuChartTypeSemilog_Click(object sender, EventArgs e)
		{
			SoftwareFX.ChartFX.Chart chart = this.ctxmnuChart.SourceControl as SoftwareFX.ChartFX.Chart;
			if (chart != null)
			{
				ProfileType profileType = (ProfileType)chart.Tag;
				ChangeGraphType(false, profileType);
			}

		}

		private void mnuGridCopy_Click(object sender, EventArgs e)
		{
			// The application clipboard wrapper is cleared before the spread copies its selection.
			FarPoint.Win.Spread.FpSpread sheet = this.ctxmnuGrid.SourceControl as FarPoint.Win.Spread.FpSpread;
			if (sheet != null)
			{
                this.ClipboardClear();
				sheet.ActiveSheet.ClipboardCopy();
			}
		}

		private void mnuGridPaste_Click(object sender, EventArgs e)
		{
			FarPoint.Win.Spread.FpSpread sheet = this.ctxmnuGrid.SourceControl as FarPoint.Win.Spread.FpSpread;
			if (sheet != null)
			{
				this.PasteValues(sheet);
			}
		}

		private void mnuGridLocked_Click(object sender, EventArgs e)
		{
			FarPoint.Win.Spread.FpSpread sheet = this.ctxmnuGrid.SourceControl as FarPoint.Win.Spread.FpSpread;
			if (sheet != null)
			{
				// Checking locks the profile. Unchecking first deletes any comment, then unlocks
				// the profile, recalculates it and repaints, so the unlocked values are
				// regenerated.
				MenuItem item = sender as MenuItem;
				if (item != null)
				{
					FarPoint.Win.Spread.SheetView profileSheet = sheet.Sheets[0];
					// The item's checked state is flipped by hand before it is used as the new
					// lock state.
					item.Checked = !item.Checked;
					
					if(!item.Checked)
						DeleteUserComment(profileSheet);
					
					this.SetProfileChanged(item.Checked, profileSheet); // sets the relavent isLocked flags.
					if(!item.Checked)
					{
						this._prodprofile.RecalculateProductionProfile();
						this.populate_graphs(); // refreshes the graphs and locked color.
					}
				}
			}
		}

		private void mnuGridInsertComment_Click(object sender, EventArgs e)
		{
			FarPoint.Win.Spread.FpSpread sheet = this.ctxmnuGrid.SourceControl as FarPoint.Win.Spread.FpSpread;
			if (sheet != null)
			{
				// A new comment starts with empty text; OK stores it, which also locks the
				// profile.
				frmUserComment.Output commentAndResult = frmUserComment.Show(this, string.Empty);
				if (commentAndResult.Result == DialogResult.OK)
				{
					UserComment userComment = new UserComment(commentAndResult.Comment);
					SetUserComment(sheet.Sheets[0], userComment);
				}
			}
		}

		private void mnuGridEditComment_Click(object sender, EventArgs e)
		{
			FarPoint.Win.Spread.FpSpread sheet = this.ctxmnuGrid.SourceControl as FarPoint.Win.Spread.FpSpread;
			if (sheet != null)
			{
				FarPoint.Win.Spread.SheetView profileSheet = sheet.Sheets[0];
				IUserComment profile = GetProfileFromSheet(profileSheet);
				// Editing is possible only when a comment already exists; the dialog opens with
				// its text.
				if (profile.UserComment != null)
				{
					frmUserComment.Output commentAndResult = frmUserComment.Show(this, profile.UserComment.CommentText);
					if (commentAndResult.Result == DialogResult.OK)
					{
						UserComment newComment = new UserComment(commentAndResult.Comment);
						SetUserComment(profileSheet, newComment);
					}
				}
			}
		}

		private void mnuGridDeleteComment_Click(object sender, EventArgs e)
		{
			FarPoint.Win.Spread.FpSpread sheet = this.ctxmnuGrid.SourceControl as FarPoint.Win.Spread.FpSpread;
			if (sheet != null)
			{
				// Deleting keeps the current lock state and removes the note and the commented
				// icon.
				DeleteUserComment(sheet.Sheets[0]);
			}
		}

		private void ctxmnuGrid_Popup(object sender, EventArgs e)
		{
			// The lock and comment items are shown only for oil, gas and water. The comment items
			// appear only while the profile is locked: insert when there is no comment, edit and
			// delete when there is one.
			FarPoint.Win.Spread.FpSpread sheet = this.ctxmnuGrid.SourceControl as FarPoint.Win.Spread.FpSpread;
			if (sheet != null)
			{
				FarPoint.Win.Spread.SheetView profileSheet = sheet.Sheets[0];
				QValue currentProfile = null; // setup the referenced profile quickly.
				if (profileSheet == this.fpOil_Sheet1)
					currentProfile = this._qpropFieldDevLevel["OilProfile"];
				else if (profileSheet == this.fpGas_Sheet1)
					currentProfile = this._qpropFieldDevLevel["GasProfile"];
				else if (profileSheet == this.fpWater_Sheet1)
					currentProfile = this._qpropFieldDevLevel["ProducedWaterProfile"];

				bool locked = false;
				if(currentProfile != null)
				{
					this.mnuGridLocked.Visible = true;
					bool itemLocked = currentProfile.IsLocked;
					this.mnuGridLocked.Checked = itemLocked;
					locked = true;

					IUserComment i = currentProfile;

					this.mnuGridInsertComment.Visible = (itemLocked && i.UserComment == null);
					this.mnuGridEditComment.Visible = (itemLocked && i.UserComment != null);
					this.mnuGridDeleteComment.Visible = (itemLocked && i.UserComment != null);
				}
				else
				{
					this.mnuGridLocked.Visible = false;
					this.mnuGridInsertComment.Visible = false;
					this.mnuGridEditComment.Visible = false;
					this.mnuGridDeleteComment.Visible = false;
				}

				//set the availability of the paste depending on if the clipboard contains anythign pasteable.
				bool pasteVisible = false;
				// Paste is enabled only when the sheet has a profile, the clipboard holds some
				// format, and the active cell is in a daily or annual year column.
				if(locked)
				{
					String[] formats = QClipboard.GetDataObjectGetFormats();
					if(formats.Length > 0)
					{
						FarPoint.Win.Spread.FpSpread spread = (FarPoint.Win.Spread.FpSpread)this.ctxmnuGrid.SourceControl;
						int row = spread.ActiveSheet.ActiveRowIndex;
						int column = spread.ActiveSheet.ActiveColumnIndex;
						if(row == 1 || row == 2)
						{
							if(column > 1)
							{
								// Only the last format the clipboard lists decides whether the
								// content counts as pasteable text.
								switch(formats[formats.Length - 1])
								{
									case "FarPoint.Win.Spread.CellInfoRange": //Excel
									case "Wk1": //Excel
									case "Csv": //Excel
									case "XML Spreadsheet": //Excel
									case "HTML Format": //Excel
                                    case "UnicodeText":
									case "DataInterchangeFormat": // Excel
									case "System.String": 
									case "Text, Csv": //Excel
									case "Format129": //Excel
									case "Rich Text Format": //Excel
									case "OEMText": // Cut/Copy/Paste from within quest.
										pasteVisible = true;
										break;
								}							
							}
						}
					}

				}
				this.mnuGridPaste.Enabled = pasteVisible;
			}


		}

		private void ctxmnuChart_Popup(object sender, EventArgs e)
		{
			SoftwareFX.ChartFX.Chart c = this.ctxmnuChart.SourceControl as SoftwareFX.ChartFX.Chart;
			if (c != null)
			{
				// The cartesian and log items are shown, checked to match, only for the oil and
				// gas charts.
				ProfileType currentChart = (ProfileType)c.Tag;
				// Type control is only visible for Oil and Gas.
				switch (currentChart)
				{
					case ProfileType.Oil:
					case ProfileType.Gas:
						bool isCartesian = IsCartesianGraph(currentChart);
						mnuChartType.Visible = true;
						mnuChartTypeCartesian.Checked = isCartesian;
						mnuChartTypeSemilog.Checked = !isCartesian;
						break;
					default:
						mnuChartType.Visible = false;
						break;
				}

			}
		}

		private void fp_TextTipFetch(object sender, FarPoint.Win.Spread.TextTipFetchEventArgs e)
		{
			FarPoint.Win.Spread.FpSpread sheet = sender as FarPoint.Win.Spread.FpSpread;
			if (sheet != null)
			{
				// The tip is off unless the hovered cell has a note, which SetProfileChanged fills
				// with the profile's comment. Any exception while reading the note leaves the tip
				// off.
				e.ShowTip = false; // turn off the tip for future runs...

				SheetView profileSheet = sheet.Sheets[0];
				
				try
				{
					String tipText = profileSheet.Cells[e.Row, e.Column].Note;
					if (!String.IsNullOrEmpty(tipText))
					{
						e.ShowTip = true; // turn on the tip if we have something to show...
						e.TipText = tipText; // display the note...
					}
				}
				catch
				{
					//  no action required - just means that the tooltip append
					//  will have to wait until the current note contents
					//  is a text note....
				}
			}

			
		}
	}
}
