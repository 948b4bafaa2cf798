/*
 * Shows and edits the man-hours breakdown of one cost section of a component in a Spread grid, and
 * builds the same sheet for print or export. FindFabConQValue picks the section and
 * CreateCostSheetStyles registers styles and cell types. CreateCostSheet flattens the cost tree
 * through FillSection into the parallel lists of _sections, and SetCostSheetSection draws one row
 * per entry, recording that row in LineItemRow. An edit locks the cell. Save reads cells back into
 * the lists by those rows, and ReadSection walks the tree in the same order to write them onto the
 * cost values before recalculating.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Presentation;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.SharedResources;
using log4net;


using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

using Image = System.Drawing.Image;

namespace RalnoTo.Questor.Presentation.CustomControl
{
	/// <summary>
	/// Hosts one Spread grid and an OK/Cancel toolbar inside a group box. The static factories also
	/// use the class as a throwaway builder: they set only the fields they need and never show the
	/// control. Accept and Cancel raise Closed, or ClosedSub for a sub-component, with the
	/// component and a flag that is false on accept and true on cancel.
	/// </summary>
	internal class QCostSheetManHoursSubSheet : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Display object that CreateCostSheet builds around _fabConQCostValue. Its RootCostValue
		/// is the tree FillSection reads from and ReadSection writes back to. It must exist before
		/// Save, fpCost_Change or any menu handler runs, because each of those paths assumes a
		/// sheet has already been built on this instance.
		/// </summary>
		qceDisplay _qceDisplayManHoursSubSheet;
		/// <summary>
		/// Icons shared by all instances; a cell's lock state is read from which image it carries.
		/// </summary>
		static readonly Picture _lockedImg = new Picture(ResourceRetriever.GetIcon16x16("Locked.ico").ToBitmap());
		static readonly Picture _lockedCommentedImg = new Picture(ResourceRetriever.GetIcon16x16("LockedCommented.ico").ToBitmap());
		/// <summary>
		/// Component being shown. Reset and the factories set it before building.
		/// CreateCostSheetStyles reads its QuantityDP, CreateCostSheet its location, and Save and
		/// Accept recalculate it.
		/// </summary>
		QFieldDevComponent _qfdc;
		/// <summary>
		/// Main title text written to row 2: the component alias, a space, and _specificTitle. For
		/// example, an alias of P1 gives "P1 construction detail".
		/// </summary>
		string _title;
		/// <summary>
		/// Section name the caller asked for. FindFabConQValue compares it, ignoring case, against
		/// Fabrication, Prefabrication, Construction and Installation. Reset is called with it
		/// again after lock changes so the same section is rebuilt.
		/// </summary>
		string _subSectionTitle;
		/// <summary>
		/// Lower-case detail label set together with the section, such as "prefabrication detail".
		/// SetCostSheetSection writes it in upper case as the section's title row and also stores
		/// it back into the section's Title.
		/// </summary>
		string _specificTitle;

		/// <summary>
		/// Row and column of the last right-clicked changeable cell, stored by ChangeCell before
		/// the lock/comment menu opens. Every handler of that menu acts on this cell, not on the
		/// grid's active cell.
		/// </summary>
		int _row;
		int _col;
		/// <summary>
		/// Contracting strategy record for the component's location, chosen in CreateCostSheet. The
		/// two GetProcurementStrategyLocation methods read entry names from it, so they only work
		/// once a sheet has been built.
		/// </summary>
		ContractingStrategyInfo _cs;
		/// <summary>
		/// Currency name and symbol come from the same location source as the strategy. The name is
		/// printed at the right-hand end of the title row.
		/// </summary>
		string _currencyName;
		string _currencySymbol;
		QCostValue _qcvalRoot;
		
		/// <summary>
		/// Font sizes in points for body cells and titles. CreateCostSheet sets them again before
		/// each build, and CreateCostSheetStyles uses whatever values they hold at that moment.
		/// </summary>
		private int _fontSmall = 8;
		private int _fontLarge = 10;
		/// <summary>
		/// Digits passed to SpreadHelper.Round for each line-total formula; negative values round
		/// to the left of the decimal point. CreateCostSheet picks -1 or -3 from _quantityDP on
		/// each build, and Accept sets -3 again.
		/// </summary>
		private int _round = -3;
		
		bool _DisplayCertainRowsOnly = false;
		/// <summary>
		/// Formula mode. When true, SetCostSheetSection writes spreadsheet formulas that rebuild
		/// quantities, man hours and unit rates from cells in the same row. When false it writes
		/// fixed rounded values. It is set through CreateCostSheet(bool), which CreateWorksheet
		/// calls with true, and is not cleared afterwards on that instance.
		/// </summary>
		bool _excel = false;
		/// <summary>
		/// Whether the two terrain-factor columns are shown. FindFabConQValue sets it false for
		/// fabrication and prefabrication and true for construction or installation. DimensionSheet
		/// gives the hidden columns zero width, and formula mode splits values by a terrain factor
		/// only when this is true.
		/// </summary>
		bool _showTerrainFactors = true;
		int _FirstRowToDisplay;
		int _LastRowToDisplay;
		/// <summary>
		/// Cost value of the chosen section, or of its SubTotal child when the section has one. Its
		/// line items become the rows of the sheet.
		/// </summary>
		QCostValue _fabConQCostValue;
		/// <summary>
		/// Sub-component mode. When true, Accept pushes the recalculated total onto _subCV and
		/// raises ClosedSub, Cancel raises ClosedSub, and HandleCellChange does not save after a
		/// change. Accept and Cancel both set it back to false.
		/// </summary>
		bool _subComponent = false;
		QFieldDevComponent _mainComponent;
		QCostValue _subCV;
		/// <summary>
		/// Formula chains built while drawing; each holds line-total cell addresses joined by "+".
		/// CreateCostSheet and fpCost_Change empty them before sections are drawn, so no reference
		/// from an earlier pass is carried into the next one.
		/// </summary>
		string _totalCostFormula = "";
		string _subTotalFormula = "";
		string _certConTotalFormula = "";
		/// <summary>
		/// Shared three-significant-figure precision for rates per man hour.
		/// </summary>
		static QPrecision _prc3SF = new QPrecision(QPrecisionType.SignificantFigures, 3);

		/// <summary>
		/// Flattened data for the sheet. FillSection replaces it with a one-element array on every
		/// first pass, so every index other than 0 is out of range.
		/// </summary>
		private QCostSheetManHoursSubSheetSection[] _sections;
		/// <summary>
		/// Snapshot of the cell the user entered. ChangeCell fills it, and HandleCellChange
		/// compares against it when the user moves on. IsLocked set to true tells HandleCellChange
		/// to skip the comparison.
		/// </summary>
		private QLastActiveCell _lastActiveCell;

		/// <summary>
		/// Colours chosen by CreateCostSheetStyles from the monochrome flag. SetCostSheetMainTitle
		/// and ToggleCellLock read them, so styles must be built before either runs.
		/// </summary>
		private Color _MainBackgroundColour;
		private Color _TitleBackgroundColour;
		private Color _NonEditableCellTextColour;
		private Color _EditableCellTextColour;
		private Color _HyperlinkColour;

		/// <summary>
		/// DPI scaling switch for column widths and row heights. A new instance starts with false,
		/// and only Reset turns it on.
		/// </summary>
		private bool _ScaleForScreenDpi;

		private System.Windows.Forms.GroupBox grpContainer;
		/// <summary>
		/// Grid shown on screen. Reset removes its first sheet and adds the newly built one, and
		/// all edit handlers work on its ActiveSheet.
		/// </summary>
		private FpSpreadWithClipboardFix fpCost;
		private FarPoint.Win.Spread.SheetView fpCost_Sheet1;
		private System.Windows.Forms.Panel pnlToolbar;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;
		/// <summary>
		/// Menu that fpCost_CellClick shows when a right click lands on a selection larger than one
		/// cell that contains at least one changeable cell.
		/// </summary>
		private System.Windows.Forms.ContextMenu ctxLockUnlockAll;
		private System.Windows.Forms.MenuItem ctxLockAll;
		private System.Windows.Forms.MenuItem ctxUnlockAll;
		private System.Windows.Forms.MenuItem ctxInsertComment;
		private System.Windows.Forms.MenuItem ctxEditComment;
		private System.Windows.Forms.MenuItem ctxDeleteComment;
		/// <summary>
		/// Single-cell menu for lock toggling and comments. ChangeCell decides which comment items
		/// are visible before it shows the menu.
		/// </summary>
		private System.Windows.Forms.ContextMenu ctxLock;
		private System.Windows.Forms.MenuItem ctxLockUnlock;

		/// <summary>
		/// Raised by Accept with false and by Cancel with true when the sheet is not in
		/// sub-component mode. Both methods raise it without a null check, so a handler must be
		/// attached; otherwise the resulting exception comes back wrapped in an
		/// ApplicationException.
		/// </summary>
		public event ClosedEvent Closed;
		/// <summary>
		/// Sub-component counterpart of Closed, raised under the same rules when _subComponent is
		/// true.
		/// </summary>
		public event SubComponentClosedEvent ClosedSub;

		static readonly ILog log = LogManager.GetLogger(typeof(QCostSheetManHoursSubSheet));

		/// <summary>
		/// Quantity decimal places, copied from the component by CreateCostSheetStyles. It sets the
		/// quantity cell type's decimals. Any nonzero value makes line totals round to tens (-1)
		/// instead of thousands (-3).
		/// </summary>
		private int _quantityDP;
		/// <summary>
		/// Builds only the designer controls. No section, styles or sheet exist until Reset or a
		/// factory runs, so none of the edit handlers can work before then.
		/// </summary>
		public QCostSheetManHoursSubSheet()
        {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region Component Designer generated code

		/// <summary>
		/// Designer layout. The group box holds the grid, docked to fill, above a toolbar docked to
		/// the bottom with OK and Cancel anchored top-right. The grid's TextTipFetch, CellClick,
		/// Change and EnterCell events drive all editing. Neither context menu is attached to a
		/// control; code shows each one at the click point.
		/// </summary>
		private void InitializeComponent()
		{
			FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			this.ctxLock = new System.Windows.Forms.ContextMenu();
			this.ctxLockUnlock = new System.Windows.Forms.MenuItem();
			this.ctxInsertComment = new System.Windows.Forms.MenuItem();
			this.ctxEditComment = new System.Windows.Forms.MenuItem();
			this.ctxDeleteComment = new System.Windows.Forms.MenuItem();
			this.grpContainer = new System.Windows.Forms.GroupBox();
			this.fpCost = new FpSpreadWithClipboardFix();
			this.fpCost_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.pnlToolbar = new System.Windows.Forms.Panel();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.ctxLockUnlockAll = new System.Windows.Forms.ContextMenu();
			this.ctxLockAll = new System.Windows.Forms.MenuItem();
			this.ctxUnlockAll = new System.Windows.Forms.MenuItem();
			this.grpContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpCost)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpCost_Sheet1)).BeginInit();
			this.pnlToolbar.SuspendLayout();
			this.SuspendLayout();
			// 
			// ctxLock
			// 
			this.ctxLock.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.ctxLockUnlock,
			this.ctxInsertComment,
			this.ctxEditComment,
			this.ctxDeleteComment});
			// 
			// ctxLockUnlock
			// 
			this.ctxLockUnlock.Index = 0;
			this.ctxLockUnlock.Text = "Locked";
			this.ctxLockUnlock.Click += new System.EventHandler(this.ctxLockUnlock_Click);
			// 
			// ctxInsertComment
			// 
			this.ctxInsertComment.Index = 1;
			this.ctxInsertComment.Text = "Insert comment";
			this.ctxInsertComment.Click += new System.EventHandler(this.ctxInsertComment_Click);
			// 
			// ctxEditComment
			// 
			this.ctxEditComment.Index = 2;
			this.ctxEditComment.Text = "Edit comment";
			this.ctxEditComment.Click += new System.EventHandler(this.ctxEditComment_Click);
			// 
			// ctxDeleteComment
			// 
			this.ctxDeleteComment.Index = 3;
			this.ctxDeleteComment.Text = "Delete comment";
			this.ctxDeleteComment.Click += new System.EventHandler(this.ctxDeleteComment_Click);
			// 
			// grpContainer
			// 
			this.grpContainer.Controls.Add(this.fpCost);
			this.grpContainer.Controls.Add(this.pnlToolbar);
			this.grpContainer.Location = new System.Drawing.Point(16, 12);
			this.grpContainer.Name = "grpContainer";
			this.grpContainer.Size = new System.Drawing.Size(404, 364);
			this.grpContainer.TabIndex = 3;
			this.grpContainer.TabStop = false;
			// 
			// fpCost
			// 
			this.fpCost.AccessibleDescription = "";
			this.fpCost.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.fpCost.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.fpCost.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fpCost.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			this.fpCost.HorizontalScrollBar.Name = "";
			this.fpCost.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
			this.fpCost.HorizontalScrollBar.TabIndex = 7;
			this.fpCost.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.fpCost.Location = new System.Drawing.Point(3, 16);
			this.fpCost.Name = "fpCost";
			this.fpCost.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.fpCost.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
			this.fpCost.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
			this.fpCost_Sheet1});
			this.fpCost.Size = new System.Drawing.Size(398, 313);
			this.fpCost.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
			this.fpCost.TabIndex = 0;
			this.fpCost.TabStop = false;
			this.fpCost.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			this.fpCost.VerticalScrollBar.Name = "";
			this.fpCost.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
			this.fpCost.VerticalScrollBar.TabIndex = 8;
			this.fpCost.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.fpCost.TextTipFetch += new FarPoint.Win.Spread.TextTipFetchEventHandler(this.fpCost_TextTipFetch);
			this.fpCost.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpCost_CellClick);
			this.fpCost.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpCost_Change);
			this.fpCost.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpCost_EnterCell);
			// 
			// fpCost_Sheet1
			// 
			this.fpCost_Sheet1.Reset();
			this.fpCost_Sheet1.SheetName = "Sheet1";
			this.fpCost_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpCost_Sheet1.PrintInfo.AbortMessage = "False";
			this.fpCost_Sheet1.PrintInfo.Footer = "False";
			this.fpCost_Sheet1.PrintInfo.Header = "True";
			this.fpCost_Sheet1.PrintInfo.JobName = "False";
			this.fpCost_Sheet1.PrintInfo.Margin.Bottom = 200;
			this.fpCost_Sheet1.PrintInfo.Margin.Left = 200;
			this.fpCost_Sheet1.PrintInfo.Margin.Right = 200;
			this.fpCost_Sheet1.PrintInfo.Margin.Top = 200;
			this.fpCost_Sheet1.PrintInfo.Printer = "False";
			this.fpCost_Sheet1.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.fpCost_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// pnlToolbar
			// 
			this.pnlToolbar.Controls.Add(this.cmdOK);
			this.pnlToolbar.Controls.Add(this.cmdCancel);
			this.pnlToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlToolbar.Location = new System.Drawing.Point(3, 329);
			this.pnlToolbar.Name = "pnlToolbar";
			this.pnlToolbar.Size = new System.Drawing.Size(398, 32);
			this.pnlToolbar.TabIndex = 3;
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cmdOK.Location = new System.Drawing.Point(240, 4);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(68, 24);
			this.cmdOK.TabIndex = 0;
			this.cmdOK.Text = "OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCancel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.cmdCancel.Location = new System.Drawing.Point(312, 4);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(68, 24);
			this.cmdCancel.TabIndex = 0;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// ctxLockUnlockAll
			// 
			this.ctxLockUnlockAll.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.ctxLockAll,
			this.ctxUnlockAll});
			// 
			// ctxLockAll
			// 
			this.ctxLockAll.Index = 0;
			this.ctxLockAll.Text = "Lock all";
			this.ctxLockAll.Click += new System.EventHandler(this.ctxLockAll_Click);
			// 
			// ctxUnlockAll
			// 
			this.ctxUnlockAll.Index = 1;
			this.ctxUnlockAll.Text = "Unlock all";
			this.ctxUnlockAll.Click += new System.EventHandler(this.ctxUnlockAll_Click);
			// 
			// QCostSheetManHoursSubSheet
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.grpContainer);
			this.Name = "QCostSheetManHoursSubSheet";
			this.Size = new System.Drawing.Size(440, 440);
			this.Tag = "2";
			this.Resize += new System.EventHandler(this.QCostSheetManHoursSubSheet_Resize);
			this.grpContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fpCost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpCost_Sheet1)).EndInit();
			this.pnlToolbar.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region Column enumeration
		/// <summary>
		/// Sheet column indices. Column 0 is a margin, column 2 is covered by the line title span,
		/// and column 12 is a right margin.
		/// </summary>
		private enum QColumn
		{
			/// <summary>
			/// IsChangeableCell and HandleCellChange use some of these values as literal numbers
			/// (4, 5, 6, 8 and 9), so renumbering a member here must be matched there.
			/// </summary>
			LineTitle = 1,
			Quantity = 3,
			Unit = 4,
			ProductivityTerrainFactor = 5,
			/// <summary>
			/// Hours per unit is an input. ManHours next to it is derived as quantity times hours
			/// per unit and is always read-only.
			/// </summary>
			ManHoursPerUnit = 6,
			ManHours = 7,
			ManHourCostTerrainFactor = 8,
			UnitRatePerManHour = 9,
			UnitRate = 10,
			/// <summary>
			/// Last data column. SetCostSheetColumnTitle sizes its label arrays at 12 entries,
			/// indices 0 to 11, so this value must stay at 11 or below. DimensionSheet sizes the
			/// next column, 12, as the right margin.
			/// </summary>
			LineTotal = 11
		}
		#endregion

		#region Section data

		/// <summary>
		/// Each list holds one entry per displayed line at the same index. Adding to one list
		/// without the others shifts every later line.
		/// </summary>
		private struct QCostSheetManHoursSubSheetSection
		{
			/// <summary>
			/// Filled from the display name of the root cost value, then replaced by _specificTitle
			/// when the section is drawn. A null Title makes the section add its line totals to the
			/// total-cost chain.
			/// </summary>
			internal string Title;
			/// <summary>
			/// Its Count sets how many lines SetCostSheetSection draws and how many entries Save
			/// reads. The other lists are indexed by the same position.
			/// </summary>
			internal ArrayList ItemTitles;
			internal ArrayList Quantities;
			internal ArrayList ProductivityTerrainFactor;
			internal ArrayList ProductivityTerrainFactorLocked;
			internal ArrayList TreatAsBoolean;
			internal ArrayList Units;
			internal ArrayList ManHoursPerUnit;
			internal ArrayList ManHoursPerUnitLocked;
			internal ArrayList ManHours;
			internal ArrayList ManHourCostTerrainFactor;
			internal ArrayList ManHourCostTerrainFactorLocked;
			internal ArrayList UnitRatePerManHour;
			internal ArrayList UnitRatePerManHourLocked;
			internal ArrayList UnitRates;
			internal ArrayList UnitRatesLocked;
			internal ArrayList CostValues;
			internal ArrayList CostValuesLocked;
			/// <summary>
			/// Sheet row of each drawn line, added in SetCostSheetSection as rows are laid out.
			/// Save looks up cells through it; when the list is empty, Save skips every line.
			/// </summary>
			internal ArrayList LineItemRow;
			/// <summary>
			/// Boxed QCostValueType values. SetCostSheetSection casts each one back to choose the
			/// row layout: group title, group placeholder, rate line or cost-only line.
			/// </summary>
			internal ArrayList CostValueTypes;
			/// <summary>
			/// Indent level per line; each level becomes three leading spaces in the title cell.
			/// </summary>
			internal ArrayList Indent;
			internal ArrayList PageBreak;
			/// <summary>
			/// Decimal places used for each line's quantity, both for the stored rounded value and
			/// for the cell type's display.
			/// </summary>
			internal ArrayList RoundToDP;
			internal ArrayList ComponentName;
			/// <summary>
			/// Per-line comment dictionaries keyed by CostValueUserCommentColumn. Entries are null
			/// for group placeholder rows; only rate lines read or write them.
			/// </summary>
			internal List<CostValueUserCommentDictionary> UserComments;
			/// <summary>
			/// Decimal places for each line's unit-rate cell type. Group placeholder rows store 0.
			/// </summary>
			internal List<int> UnitRateDecimalPlaces;
		}

		/// <summary>
		/// A snapshot of the cell last entered, used to tell whether its value changed before
		/// marking it locked.
		/// </summary>
		private struct QLastActiveCell
		{
			/// <summary>
			/// Position of the snapshotted cell, set by ChangeCell and used by HandleCellChange,
			/// ToggleCellLock and the lock menu to find the same cell again.
			/// </summary>
			internal int Row;
			internal int Col;
			/// <summary>
			/// Kind of cell, derived from its CellType. It decides whether HandleCellChange reads
			/// the new value from Value or from Text.
			/// </summary>
			internal bool IsPercentage;
			internal bool IsCheckBox;
			internal bool IsText;
			/// <summary>
			/// Value at entry. HandleCellChange compares the cell's new value against it.
			/// </summary>
			internal double Value;
			/// <summary>
			/// When true, HandleCellChange skips the comparison. It is set for non-changeable
			/// cells, for cells already user-locked, after each build and after each edit.
			/// </summary>
			internal bool IsLocked;
		}

		#endregion

		#region Sheet creation

		/// <summary>
		/// Every factory rejects components without a cost engine before building anything.
		/// </summary>
		public static FpSpread CreateCostSheetControl(QFieldDevComponent qfdc, bool monochrome, string subSectionTitle)
		{
			AssertCostEngine(qfdc);

			// The grid that CreateCostSheetForPrint returns is a new FpSpread that is never added
			// to this control, so disposing the control at the end of the using block does not
			// dispose the grid.
			using (var control = new QCostSheetManHoursSubSheet())
			{
				return control.CreateCostSheetForPrint(qfdc, monochrome, subSectionTitle);
			}
		}

		/// <summary>
		/// The check runs here. The report section then builds its own content from the component
		/// and the two flags, without using this control.
		/// </summary>
		public static CostSheetReportSection CreateReportSection(QFieldDevComponent qfdc, bool Monochrome, bool Decommissioning)
		{
			AssertCostEngine(qfdc);

			return new CostSheetReportSection(qfdc, Monochrome, Decommissioning);
		}

		/// <summary>
		/// Builds a sheet for spreadsheet export in three steps: named styles on a throwaway grid,
		/// the sheet in formula mode, then each cell's named style copied onto the cell. Only the
		/// sheet is returned; the grid is not.
		/// </summary>
		public static SheetView CreateWorksheet(QFieldDevComponent qfdc, bool Monochrome, string subSectionTitle)
		{
			AssertCostEngine(qfdc);

			using (var control = new QCostSheetManHoursSubSheet())
			{
				// This grid only carries the named styles that ParseStyles looks up, and the sheet
				// is never added to it. No DPI scaling applies, because Reset is not called on
				// this instance.
				var spreadControl = new FpSpread();
				control._qfdc = qfdc;
                control._subSectionTitle = subSectionTitle;
                control.CreateCostSheetStyles(spreadControl, Monochrome);
				bool excel = true;
				// true makes CreateCostSheet write formulas instead of fixed values.
				SheetView sheet = control.CreateCostSheet(excel);
				//Correct column headers to be hidden if needed.
				FarPoint.Win.Spread.CellType.GeneralCellType generalCellType = new FarPoint.Win.Spread.CellType.GeneralCellType();
				// The ";;;" format shows nothing. It is applied to exported cells whose text
				// colour equals their background, so hidden-style text stays invisible in the
				// spreadsheet.
				generalCellType.FormatString = ";;;";
				// Columns 0 to 12 are all 13 columns the sheet has. RowCount is already trimmed to
				// the rows that were drawn.
				for (int j = 0; j <= 12; j++)
				{
					for (int i = 0; i < sheet.RowCount; i++)
					{

						// Named styles do not travel with the exported sheet, so each cell's style
						// is copied onto the cell itself.
						control.ParseStyles(spreadControl, sheet, sheet.Cells[i, j].ParentStyleName, i, j);
						Cell c = sheet.Cells[i, j];
						// ParseStyles has just copied the style's colours onto the cell, so a cell
						// in one of the Hidden styles now has equal fore and back colours.
						if (c.BackColor == c.ForeColor)
						{
							c.CellType = generalCellType;

						}

					}
				}
				return sheet;
			}
		}

		/// <summary>
		/// A null component also fails the type test; formatting the message then throws
		/// NullReferenceException on qfdc.Alias.
		/// </summary>
		private static void AssertCostEngine(QFieldDevComponent qfdc)
		{
			if (!(qfdc is IQCostEngine))
			{
				throw new ApplicationException(string.Format("Component '{0}' does not contain cost engine.", qfdc.Alias));
			}
		}

		/// <summary>
		/// Uses the current _qfdc, so Reset or a factory must have set it first. The report is
		/// built independently of the grid.
		/// </summary>
		public CostSheetReport CreateReport(bool Monochrome, string subSectionTitle)
		{
			return new CostSheetReport(_qfdc, Monochrome, subSectionTitle);
		}

		/// <summary>
		/// Sum of the active sheet's column widths, truncated to an int. Hidden terrain columns
		/// count as 0, so a fabrication sheet is 170 units narrower before scaling than a
		/// construction sheet (two columns of 85).
		/// </summary>
		public int CostSheetWidth
		{
			get
			{
				float width = 0;
				for (int i = 0; i < fpCost.ActiveSheet.ColumnCount; i++)
				{
					width += fpCost.ActiveSheet.Columns[i].Width;

				}
				return (int)width;
			}
		}

		/// <summary>
		/// ResizeConsitituentControls caps the group box at this width.
		/// </summary>
		public int MinimumControlWidth
		{
			get
			{
				// The width needed is the columns plus a vertical scroll bar plus the group box
				// border.
				return this.CostSheetWidth + SystemInformation.VerticalScrollBarWidth + (grpContainer.Width - grpContainer.DisplayRectangle.Width);
			}
		}

		/// <summary>
		/// Builds a new monochrome, non-decommissioning report section on every get; nothing is
		/// cached.
		/// </summary>
		public RalnoTo.Questor.Presentation.CostSheetReportSection ReportSection
		{
			get
			{
				return new CostSheetReportSection(_qfdc, true, false);
			}
		}

		internal bool DisplayCertainRowsOnly
		{
			set { _DisplayCertainRowsOnly = value; }
			get { return _DisplayCertainRowsOnly; }
		}
		internal int FirstRowToDisplay
		{
			set { _FirstRowToDisplay = value; }
			get { return _FirstRowToDisplay; }
		}
		internal int LastRowToDisplay
		{
			set { _LastRowToDisplay = value; }
			get { return _LastRowToDisplay; }
		}

		/// <summary>
		/// Every font in the styles and in ToggleCellLock uses this family.
		/// </summary>
		private FontFamily SansSerifFontFamily
		{
			get
			{
				return FontFamily.GenericSansSerif;
			}
		}

		/// <summary>
		/// Row indices are sheet rows, and LastRow is inclusive. For example, on a 30-row sheet
		/// SetRowsVisible(10, 12) hides rows 7 to 28, then shows rows 10, 11 and 12. Row 29 and
		/// rows 0 to 6 keep their earlier visibility.
		/// </summary>
		public void SetRowsVisible(int FirstRow, int LastRow)
		{
			// Hides data rows from 7 up to, but not including, the last row, then shows the
			// requested inclusive range.
			for (int i = 7; i < this.fpCost.ActiveSheet.Rows.Count - 1; i++)
			{
				fpCost.ActiveSheet.SetRowVisible(i, false);
			}
			for (int i = FirstRow; i < LastRow + 1; i++)
			{
				fpCost.ActiveSheet.SetRowVisible(i, true);
			}
		}

		/// <summary>
		/// Both handlers are reached from ctxLockUnlockAll, which fpCost_CellClick shows for a
		/// multi-cell selection.
		/// </summary>
		private void ctxLockAll_Click(object sender, System.EventArgs e)
		{
			LockAll(true);
		}

		private void ctxUnlockAll_Click(object sender, System.EventArgs e)
		{
			LockAll(false);
		}


		/// <summary>
		/// Entry point for the on-screen sheet; call it again to redraw after the data changes. It
		/// turns on DPI scaling, picks the section, rebuilds styles and the sheet, and swaps the
		/// new sheet into fpCost. When the section is missing it calls Cancel, which raises a close
		/// event, and the old sheet stays in the grid.
		/// </summary>
		public void Reset(QFieldDevComponent fieldDevComponent, string subSectionTitle)
		{
			_ScaleForScreenDpi = true;
			_qfdc = fieldDevComponent;
			_subSectionTitle = subSectionTitle;
			// If no matching section is found the panel is closed and no sheet is built.
			if (!FindFabConQValue())
			{
				this.Cancel();
				return;
			}
			// The one-argument overload builds the colour styles. Only the factories ask for
			// monochrome.
			this.CreateCostSheetStyles(fpCost);
			SheetView s = this.CreateCostSheet();
			// Only the first existing sheet is removed, which is the one this method added on its
			// previous call.
			if (fpCost.Sheets.Count > 0)
				fpCost.Sheets.Remove(fpCost.Sheets[0]);
			fpCost.Sheets.Add(s);

			// The title and three column-header rows stay in view while scrolling.
			this.fpCost.ActiveSheet.FrozenRowCount = 7;
			// Resizing runs after the new sheet is in place, because the width cap comes from that
			// sheet's columns.
			this.ResizeConsitituentControls();
			// Only the default row height is scaled here. Row 0's own height was scaled when
			// SetCostSheetOverall set it, since _ScaleForScreenDpi was already true by then.
			s.Rows.Default.Height = ApplyHeightScaling(s.Rows.Default.Height);
		}

		#endregion

		#region Cost sheet creation

		/// <summary>
		/// Print build on a fresh instance. _excel is false, so cells get fixed values, and
		/// _ScaleForScreenDpi is false, so sizes are unscaled. The seven frozen rows match the
		/// on-screen sheet.
		/// </summary>
		private FpSpread CreateCostSheetForPrint(QFieldDevComponent qfdc, bool monochrome, string subSectionTitle)
		{
			_qfdc = qfdc;
            _subSectionTitle = subSectionTitle;
            var costSheetControl = new FpSpread();

            CreateCostSheetStyles(costSheetControl, monochrome);

            SheetView costSheet = CreateCostSheet();

            costSheetControl.Sheets.Add(costSheet);
            costSheetControl.ActiveSheet.FrozenRowCount = 7;

            return costSheetControl;
        }

		/// <summary>
		/// Sets formula mode on this instance before building; the flag stays set afterwards.
		/// </summary>
		private SheetView CreateCostSheet(bool excel)
		{
			_excel = excel;
			return CreateCostSheet();
		}

		/// <summary>
		/// Builds a new SheetView for the current _qfdc and _subSectionTitle. It picks the section,
		/// flattens it into _sections, lays out the title and sections, trims the rows, sizes the
		/// columns and protects the sheet. It does not touch fpCost; each caller decides where the
		/// sheet goes.
		/// </summary>
		private SheetView CreateCostSheet()
		{
			SheetView CostSheet = new SheetView();
			// Run again here because the factories do not call Reset. The result is not checked;
			// if no section matches, _fabConQCostValue keeps whatever value it already held.
			FindFabConQValue();
			// 300 rows is working space. RefreshSections skips any section that would start at or
			// beyond it, and the count is cut back to the rows used once drawing is done.
			CostSheet.RowCount = 300;
			CostSheet.ColumnCount = 13;
			// The display is built on the chosen section, so RootCostValue below is that section,
			// not the component root.
			this._qceDisplayManHoursSubSheet = new qceDisplay(_fabConQCostValue);
			this._fontSmall = 8;
			this._fontLarge = 10;
			// _quantityDP is set by CreateCostSheetStyles, so the styles must be created before
			// this method runs, or the rounding falls back to the previous value.
			if (this._quantityDP != 0)
			{
				this._round = -1;
			}
			else
			{
				this._round = -3;
			}
			
			_qcvalRoot = _qceDisplayManHoursSubSheet.RootCostValue;

			// Location chooses which cost data source supplies the contracting strategy and the
			// currency. Any other location throws before anything is drawn, so no partly built
			// sheet is returned.
			switch (_qfdc.ComponentLocation)
			{
				case ComponentLocationType.LocationTypeOffshore:
					_cs = JetDBReader.Cost.CSInfo;
					_currencyName = JetDBReader.Cost.GetCurrencyName();
					_currencySymbol = JetDBReader.Cost.GetCurrencySymbol();
					break;
				case ComponentLocationType.LocationTypeOnshore:
					_cs = JetDBReader.CostOnshore.CSInfo;
					_currencyName = JetDBReader.CostOnshore.GetCurrencyName();
					_currencySymbol = JetDBReader.CostOnshore.GetCurrencySymbol();
					break;
				default:
					throw new ApplicationException("Unkown ComponentLocationType in CreateCostSheet for " + _qfdc.Alias + " Type " + _qfdc.ComponentLocation.ToString());
			}


			_totalCostFormula = "";
			_subTotalFormula = "";
			_certConTotalFormula = "";

			int section = 0;
			// section stays 0, because FillSection never changes it; every line lands in
			// _sections[0].
			this.FillSection(null, _qceDisplayManHoursSubSheet.RootCostValue, ref section);
			SetCostSheetOverall(CostSheet);
			SetCostSheetMainTitle(CostSheet);
			// RefreshSections returns the row after the last section's spacer row, and that
			// becomes the new row count.
			int lastRow = this.RefreshSections(CostSheet);
			// The sheet is cut to the rows actually used.
			CostSheet.RowCount = lastRow;

			// No cell is active yet, so the first change check is skipped.
			_lastActiveCell.IsLocked = true;


			// Only the line-title column can be resized by the user; DimensionSheet fixes every
			// other width.
			CostSheet.SetColumnSizeable(1, true);

			// The active cell starts on the top-left margin, which IsChangeableCell rejects, so no
			// input cell is active after a build.
			CostSheet.SetActiveCell(0, 0);
			// Widths are applied per sheet, so every newly built sheet needs this call.
			this.DimensionSheet(CostSheet);
			// Protection makes Cell.Locked take effect; unlocked styles are the only editable
			// cells.
			CostSheet.Protect = true;


			return CostSheet;
		}

        /// <summary>
        /// Draws every section down the sheet, each one starting at the row the previous section
        /// returned. CreateCostSheet calls it on a new 300-row sheet. fpCost_Change calls it on the
        /// live, trimmed sheet to redraw over the existing rows.
        /// </summary>
        private int RefreshSections(SheetView CostSheet)
        {
            // Initalise row count
            int SectionFirstRow = 4;
            bool lastWasOne = false;

			// The row count at entry: 300 on a first build, the trimmed count on a redraw.
			int lastRow = CostSheet.RowCount;

			for (int i = 0; i < _sections.GetUpperBound(0) + 1; i++)
			{
				if (i > 0)
				{
					// Records whether the previous section held only a single untitled item; that
					// changes which border style the first rows use.
					lastWasOne = _sections[i - 1].ItemTitles.Count == 1 && _sections[i - 1].ItemTitles[0].ToString().Length == 0;
				}
				// Sections that would start past the initial row count are not drawn.
				if (SectionFirstRow < lastRow)
				{
					// With the first section starting at row 4, a titled section puts its title on
					// row 4, the three header rows on 5 to 7, and its first line on row 8. This
					// layout is why ToggleCellLock ignores rows below 8. Rows 0 to 3 hold the
					// margin and the main title on row 2.
					SectionFirstRow = this.SetCostSheetSection(CostSheet, ref _sections[i], SectionFirstRow, lastWasOne);
				}
			}
            
            return SectionFirstRow;
        }

		private bool FindFabConQValue()
		{
		
			// Picks the cost value for the requested section, using its SubTotal child when there
			// is one. Terrain factor columns are shown only for construction and installation.
			// Returns false when the component has no such section.
			if (string.Compare(_subSectionTitle, "Fabrication", StringComparison.CurrentCultureIgnoreCase) == 0)
				{

				// Looked up by name among the root's children. A null result skips to the final
				// return false.
				QCostValue _fabsub = ((IQCostEngine)_qfdc).RootCostValue.ReturnQCostValue("Fabrication");
					if (!(_fabsub is null))
					{
						QCostValue _qcv = _fabsub.ReturnQCostValue("FabricationSubTotal");
						
						if (_qcv is null)
						{
							_fabConQCostValue = _fabsub;
						}
						else
						{
							_fabConQCostValue = _qcv;
						}

						// The label is fixed per branch, whatever case the caller used for the
						// section name.
						_specificTitle = "fabrication detail";
						_title = _qfdc.Alias + " " + _specificTitle;
						_showTerrainFactors = false;

						return true;
					}
				}
			

			else if (string.Compare(_subSectionTitle, "Prefabrication", StringComparison.CurrentCultureIgnoreCase) == 0)
            {

				QCostValue _prefabsub = ((IQCostEngine)_qfdc).RootCostValue.ReturnQCostValue("Prefabrication");
					if (!(_prefabsub is null))
					{
						QCostValue _qcv = _prefabsub.ReturnQCostValue("PrefabricationSubTotal");

						if(_qcv is null)
						{ 
							_fabConQCostValue = _prefabsub;
						}
						else
						{
							_fabConQCostValue = _qcv;
						}

						_specificTitle = "prefabrication detail";
						_title = _qfdc.Alias + " " + _specificTitle;
						_showTerrainFactors = false;

						return true;
					}
				
			}

			else if ((string.Compare(_subSectionTitle, "Construction", StringComparison.CurrentCultureIgnoreCase) == 0)
				|| (string.Compare(_subSectionTitle, "Installation", StringComparison.CurrentCultureIgnoreCase) == 0))
				{

					// Both Construction and Installation requests look for a Construction section
					// first, so a component that holds both sections shows Construction.
					QCostValue _costconst = ((IQCostEngine)_qfdc).RootCostValue.ReturnQCostValue("Construction");
					
					// Components without a Construction section fall back to Installation.
					if (_costconst is null)
					{ 
						_costconst = ((IQCostEngine)_qfdc).RootCostValue.ReturnQCostValue("Installation");
					}
				
					if (!(_costconst is null))
					{
						// The subtotal child is looked up as ConstructionSubTotal whichever
						// section was found. Without that child, the section itself is shown.
						QCostValue _qcv = _costconst.ReturnQCostValue("ConstructionSubTotal");
						
						if (_qcv is null)
						{
							_fabConQCostValue = _costconst;
						}
						else
						{
							_fabConQCostValue = _qcv;
						}

						_specificTitle = "construction detail";
						_title = _qfdc.Alias + " " + _specificTitle;
						// Only this branch shows the terrain columns.
						_showTerrainFactors = true;

						return true;
					}
				
				}

			
			// Reached when the name matches no branch or the named section is missing. The title,
			// label, terrain flag and _fabConQCostValue then keep their earlier values.
			return false;
		}


        /// <summary>
        /// Flattens the cost value tree into _sections. The first call, with a null parent, creates
        /// the single section and takes direct line items. Deeper calls recurse through
        /// sub-accounts and totals. Every list gets one entry per displayed line, in sheet order.
        /// </summary>
        private void FillSection(QCostValue qcvalParent, QCostValue qcvalChild, ref int section)
        {
            // Local to each call, so the cut-off after an item flagged LastSubSheetCostItem
            // applies only among first-level items. Each nested call starts with false and stores
            // all of its children.
            bool lastSubSheetCostItem = false;

            if (qcvalParent == null)  // first pass
            {
                // A new array on every first pass drops the old lists, including LineItemRow, so a
                // rebuild or redraw never mixes in rows from an earlier pass.
                _sections = new QCostSheetManHoursSubSheetSection[1];
                this.InitializeArrayLists(ref _sections, section);

                _sections[0].Title = qcvalChild.DisplayName;

                // Rows follow the order of LineItems.Values. ReadSection walks the same
                // collection, so both must iterate in the same order or values land on the wrong
                // cost items.
                foreach (QCostValue qcvChild in qcvalChild.LineItems.Values)
                {
                    if (qcvChild.ExcludeValueFromSubCostSheet == false)
                        switch (qcvChild.Type)
                        {
                            // Groups are handed to the nested branch below with this root as their
                            // parent; section is unchanged.
                            case QCostValue.QCostValueType.GroupTotal:
                            case QCostValue.QCostValueType.UnitRateQuantityGroup:
                                this.FillSection(qcvalChild, qcvChild, ref section); 
                                break;

                            // Percent items get no entry in any list, so they have no row.
                            case QCostValue.QCostValueType.Percent:
                                break;

                            default:
                                {
                                   
                                    // Once an item flagged LastSubSheetCostItem has been stored,
                                    // later first-level items are left off the sheet.
                                    if (lastSubSheetCostItem == false)
                                    {
                                    _sections[section].ItemTitles.Add(qcvChild.DisplayName);
                                    _sections[section].Quantities.Add(qcvChild.Quantity);
                                    _sections[section].ProductivityTerrainFactor.Add(qcvChild.ProductivityTerrainFactor);
                                    _sections[section].ProductivityTerrainFactorLocked.Add(qcvChild.LockProductivityTerrainFactor);
                                    _sections[section].ManHoursPerUnit.Add(qcvChild.ManHoursPerUnit);
                                    _sections[section].ManHoursPerUnitLocked.Add(qcvChild.LockManHoursPerUnit);
                                    _sections[section].ManHours.Add(qcvChild.ManHours);
                                    _sections[section].ManHourCostTerrainFactor.Add(qcvChild.ManHourCostTerrainFactor);
                                    _sections[section].ManHourCostTerrainFactorLocked.Add(qcvChild.LockManHourCostTerrainFactor);
                                    _sections[section].UnitRatePerManHour.Add(qcvChild.UnitRatePerManHour);
                                    _sections[section].UnitRatePerManHourLocked.Add(qcvChild.LockUnitRatePerManHour);
                                    // The unit rate is stored already rounded to its own decimal
                                    // places, which is the value the sheet shows outside formula
                                    // mode.
                                    _sections[section].UnitRates.Add(Maths.Round(qcvChild.UnitRate, qcvChild.UnitRateDecimalPlaces));
                                    _sections[section].UnitRatesLocked.Add(qcvChild.LockUnitRate);
                                    _sections[section].TreatAsBoolean.Add(qcvChild.TreatAsBoolean);
                                    _sections[section].RoundToDP.Add(qcvChild.RoundToDP);
                                    _sections[section].CostValues.Add(qcvChild.CostValue);
                                    _sections[section].CostValueTypes.Add(qcvChild.Type);

                                    // Dimensionless quantities store an empty unit, so no unit
                                    // text is drawn for them.
                                    if (qcvChild.QuantityUnitCategoryID != QUnitCategoryID.Dimensionless)
                                    {
                                        _sections[section].Units.Add(qcvChild.QuantityUnitOfMeasure);
                                    }
                                    else
                                    {
                                        _sections[section].Units.Add("");
                                    }

                                    _sections[section].Indent.Add(qcvChild.IndentLevel);
                                    _sections[section].UserComments.Add(qcvChild.UserComments);
                                    _sections[section].UnitRateDecimalPlaces.Add(qcvChild.UnitRateDecimalPlaces);

                                    // Each item's page-break flag is applied to its row when the
                                    // row is drawn.
                                    _sections[section].PageBreak.Add(qcvChild.PageBreak);

                                    if (qcvChild.LastSubSheetCostItem == true)
                                    {
                                        lastSubSheetCostItem = true;

                                    }

                                }
                                    break;
                                }
                        }
                }
            }//End of first pass if
            else
            {
                
                if (qcvalChild.ExcludeValueFromSubCostSheet == false)
                {
                    switch (qcvalChild.Type)
                    {

                        // A group total adds no line of its own. Its children are stored in order,
                        // each with this group as parent.
                        case QCostValue.QCostValueType.GroupTotal:
                            {
                                foreach (QCostValue qcvMoreChild in qcvalChild.LineItems.Values)
                                {
                                    this.FillSection(qcvalChild, qcvMoreChild, ref section);
                                }
                                break;
                            }

                        case QCostValue.QCostValueType.UnitRateQuantityGroup:
                            {
                                //this section is needed for info about the costsheet data so the header will set up correctly


                                _sections[section].ItemTitles.Add(qcvalChild.DisplayName);
                                // A Total gets a row of zero placeholders so every parallel list
                                // stays the same length and the Total can act as a heading row.
                                _sections[section].Quantities.Add(0);
                                _sections[section].ProductivityTerrainFactor.Add(0);
                                _sections[section].ProductivityTerrainFactorLocked.Add(System.Convert.ToBoolean(false));
                                _sections[section].ManHoursPerUnit.Add(0);
                                _sections[section].ManHoursPerUnitLocked.Add(System.Convert.ToBoolean(false));
                                _sections[section].ManHours.Add(0);
                                _sections[section].ManHourCostTerrainFactor.Add(0);
                                _sections[section].ManHourCostTerrainFactorLocked.Add(System.Convert.ToBoolean(false));
                                _sections[section].UnitRatePerManHour.Add(0);
                                _sections[section].UnitRatePerManHourLocked.Add(System.Convert.ToBoolean(false));
                                _sections[section].UnitRates.Add(0);
                                _sections[section].UnitRatesLocked.Add(System.Convert.ToBoolean(false));
                                _sections[section].TreatAsBoolean.Add(System.Convert.ToBoolean(false));
                                _sections[section].RoundToDP.Add(0);
                                _sections[section].CostValues.Add(0);
                                // The group's own type is stored, so SetCostSheetSection draws
                                // this entry as a heading row: bold title, hidden number cells and
                                // a line-total formula over blank cells.
                                _sections[section].CostValueTypes.Add(qcvalChild.Type);
                                _sections[section].Units.Add("");
                                _sections[section].Indent.Add(0);
                                // No comment dictionary for this row. SetUserComment is only
                                // reached for rate lines, so this null is never read.
                                _sections[section].UserComments.Add(null);
                                _sections[section].UnitRateDecimalPlaces.Add(0);
                                _sections[section].PageBreak.Add(System.Convert.ToBoolean(false));


                                // Children recurse with this group as parent. That is how a locked
                                // unit rate on the group reaches them in the default branch.
                                foreach (QCostValue qcvMoreChild in qcvalChild.LineItems.Values)
                                {
                                    this.FillSection(qcvalChild, qcvMoreChild, ref section);
                                }
                                break;
                            }

                        // Leaf items. Unlike the first pass, this branch also fills ComponentName
                        // and CostValuesLocked, and it keeps the unit of measure even for
                        // dimensionless quantities.
                        default:
                            {
                                _sections[section].ItemTitles.Add(qcvalChild.DisplayName);
                                _sections[section].ComponentName.Add(qcvalChild.Name);
                                _sections[section].Quantities.Add(qcvalChild.Quantity);
                                _sections[section].ProductivityTerrainFactor.Add(qcvalChild.ProductivityTerrainFactor);
                                _sections[section].ProductivityTerrainFactorLocked.Add(qcvalChild.LockProductivityTerrainFactor);
                                _sections[section].ManHoursPerUnit.Add(qcvalChild.ManHoursPerUnit);
                                _sections[section].ManHoursPerUnitLocked.Add(qcvalChild.LockManHoursPerUnit);
                                _sections[section].ManHours.Add(qcvalChild.ManHours);
                                _sections[section].ManHourCostTerrainFactor.Add(qcvalChild.ManHourCostTerrainFactor);
                                _sections[section].ManHourCostTerrainFactorLocked.Add(qcvalChild.LockManHourCostTerrainFactor);
                                _sections[section].UnitRatePerManHour.Add(qcvalChild.UnitRatePerManHour);
                                _sections[section].UnitRatePerManHourLocked.Add(qcvalChild.LockUnitRatePerManHour);
                                _sections[section].UnitRates.Add(Maths.Round(qcvalChild.UnitRate, qcvalChild.UnitRateDecimalPlaces));

                                // A locked unit rate on a parent Total marks every child's unit
                                // rate as locked, so their inputs are greyed out and not editable.
                                if (qcvalParent.Type == QCostValue.QCostValueType.UnitRateQuantityGroup && qcvalParent.LockUnitRate == true)
                                {
                                    _sections[section].UnitRatesLocked.Add(true);
                                }
                                else
                                {
                                    _sections[section].UnitRatesLocked.Add(qcvalChild.LockUnitRate);
                                }
                                _sections[section].TreatAsBoolean.Add(qcvalChild.TreatAsBoolean);
                                _sections[section].RoundToDP.Add(qcvalChild.RoundToDP);
                                _sections[section].CostValuesLocked.Add(qcvalChild.LockTotal);

                               
                                _sections[section].CostValues.Add(qcvalChild.CostValue);
                                _sections[section].CostValueTypes.Add(qcvalChild.Type);
                                _sections[section].Units.Add(qcvalChild.QuantityUnitOfMeasure);
                                _sections[section].Indent.Add(qcvalChild.IndentLevel);
                                _sections[section].UserComments.Add(qcvalChild.UserComments);
                                _sections[section].UnitRateDecimalPlaces.Add(qcvalChild.UnitRateDecimalPlaces);
                                _sections[section].PageBreak.Add(qcvalChild.PageBreak);
                                break;
                            }
                    }
                }

            }

        }
        
        /// <summary>
        /// Turns a chain such as "K12+K11+K10" into "Sum(K12:K10)" by taking the first and last
        /// references. This only gives the same result when the rows in between are the same cells.
        /// A formula that starts with "+" is returned unchanged.
        /// </summary>
        private string Sum(string formula)
        {
            // A formula that already starts with "+" is left as it is.
            if (formula.IndexOf("+") == 0)
            {
                return formula;
            }
            else
            {
                // Example with "K12+K11+K10": the first "+" is at index 3, giving "K12"; the last
                // is at index 7, giving "K10"; the result is "Sum(K12:K10)". A formula with no "+"
                // makes Substring throw ArgumentOutOfRangeException.
                formula = formula.Trim();
                int indx = formula.IndexOf("+");
                string startRange = formula.Substring(0, indx).Trim();

                indx = formula.LastIndexOf("+");
                string stopRange = formula.Substring(indx + 1,formula.Length-indx-1);

                return "Sum(" + startRange + ":" + stopRange + ")";
            }
        }

        /// <summary>
        /// Creates empty lists for one section element. The ref parameter hides the _sections
        /// field, but FillSection passes that same array.
        /// </summary>
        private void InitializeArrayLists(ref QCostSheetManHoursSubSheetSection[] _sections, int nSection)
        {
            _sections[nSection].ItemTitles = new System.Collections.ArrayList();
            _sections[nSection].Units = new System.Collections.ArrayList();
            _sections[nSection].Quantities = new System.Collections.ArrayList();
            _sections[nSection].ProductivityTerrainFactor = new System.Collections.ArrayList();
            _sections[nSection].ProductivityTerrainFactorLocked = new System.Collections.ArrayList();
            _sections[nSection].ManHoursPerUnit = new System.Collections.ArrayList();
            _sections[nSection].ManHoursPerUnitLocked = new System.Collections.ArrayList();
            _sections[nSection].ManHours = new System.Collections.ArrayList();
            _sections[nSection].ManHourCostTerrainFactor = new System.Collections.ArrayList();
            _sections[nSection].ManHourCostTerrainFactorLocked = new System.Collections.ArrayList();
            _sections[nSection].UnitRatePerManHour = new System.Collections.ArrayList();
            _sections[nSection].UnitRatePerManHourLocked = new System.Collections.ArrayList();
            _sections[nSection].TreatAsBoolean = new System.Collections.ArrayList();
            _sections[nSection].UnitRates = new System.Collections.ArrayList();
            _sections[nSection].UnitRatesLocked = new System.Collections.ArrayList();
            _sections[nSection].CostValues = new System.Collections.ArrayList();
            _sections[nSection].CostValuesLocked = new System.Collections.ArrayList();
            _sections[nSection].LineItemRow = new System.Collections.ArrayList();
            _sections[nSection].CostValueTypes = new System.Collections.ArrayList();
            _sections[nSection].Indent = new System.Collections.ArrayList();
            _sections[nSection].PageBreak = new System.Collections.ArrayList();
            _sections[nSection].RoundToDP = new System.Collections.ArrayList();
            _sections[nSection].ComponentName = new System.Collections.ArrayList();
            _sections[nSection].UserComments = new List<CostValueUserCommentDictionary>();
            _sections[nSection].UnitRateDecimalPlaces = new List<int>();
        }

        #endregion

        #region Formatting methods
        /// <summary>
        /// Needs _cs, which CreateCostSheet sets. The name is lower-cased first, so only lower-case
        /// keys in the lookups can match. An unknown location or name gives an empty string.
        /// </summary>
        private string Procurement(string section)
        {
            section = section.ToLower();
            string result = "";
            switch (_qfdc.ComponentLocation)
            {
                case ComponentLocationType.LocationTypeOffshore:
                    result = GetProcurementStrategyLocationOffshore(section);
                    break;
                case ComponentLocationType.LocationTypeOnshore:
                    result = GetProcurementStrategyLocationOnshore(section);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Maps a lower-case section name to the name of the offshore contracting-strategy entry.
        /// Decommissioning/removal and hook-up and commissioning use the installation entry, and
        /// scrap uses the materials entry.
        /// </summary>
        private string GetProcurementStrategyLocationOffshore(string CostSheetSectionId)
        {
            string procLoc = "";
            switch (CostSheetSectionId)
            {
                case "equipment":
                    procLoc = _cs.Equipment_OFF.Name;
                    break;
                case "materials":
                    procLoc = _cs.Materials_OFF.Name;
                    break;
                case "fabrication":
                    procLoc = _cs.Fabrication_OFF.Name;
                    break;
                case "decommissioning / removal":
                    procLoc = _cs.Installation_OFF.Name;
                    break;
				case "CONSTRUCTION":
					procLoc = _cs.Fabrication_OFF.Name;
					break;
				case "hook-up and commissioning":
                case "installation":
                    procLoc = _cs.Installation_OFF.Name;
                    break;
                case "design & project management":
                    procLoc = _cs.DesMan_OFF.Name;
                    break;
                case "contingency":
                    procLoc = _cs.Contingency_OFF.Name;
                    break;
                case "insurance & certification":
                    procLoc = _cs.Certification_OFF.Name;
                    break;
                case "scrap":
                    procLoc = _cs.Materials_OFF.Name;
                    break;
                default:
                    procLoc = "";
                    break;

            }
            return procLoc;
        }
        /// <summary>
        /// Onshore version. Prefabrication uses the fabrication entry, and names without an onshore
        /// entry give an empty string.
        /// </summary>
        private string GetProcurementStrategyLocationOnshore(string CostSheetSectionId)
        {
            string procLoc = "";
            switch (CostSheetSectionId)
            {
                case "equipment":
                    procLoc = _cs.Equipment_ON.Name;
                    break;
                case "materials":
                    procLoc = _cs.Materials_ON.Name;
                    break;
                case "construction":
                    procLoc = _cs.Construction_ON.Name;
                    break;
                case "prefabrication":
                    procLoc = _cs.Fabrication_ON.Name;
                    break;
                case "design & project management":
                    procLoc = _cs.DesMan_ON.Name;
                    break;
                case "contingency":
                    procLoc = _cs.Contingency_ON.Name;
                    break;
                case "insurance & certification":
                    procLoc = _cs.Certification_ON.Name;
                    break;
                default:
                    procLoc = "";
                    break;
            }
            return procLoc;
        }

		// To display procured from or location appropriately
        private string ProcuredFrom(string section)
		{
			section = section.ToLower();
			// The prefix returned here is joined with the name from Procurement in the section
			// title row, for example "Location: " followed by the strategy entry name.
			switch (section)
			{
				case "equipment":
				case "materials":
				return "Procured from: ";
				case "fabrication":
				// Labour sections show a location; procured items show a supplier.
				case "prefabrication":
				case "construction":
				case "installation":
				case "decommissioning / removal":
				case "hook-up and commissioning":
				return "Location: ";
				default:
				return "";
			}
		}

        #endregion

        #region Update methods
        /// <summary>
        /// Copies each drawn line's input values, lock flags and comments from the grid into
        /// _sections, writes them onto the cost values through ReadSection, then recalculates and
        /// applies the component. It reads fpCost.ActiveSheet, so it needs the on-screen sheet that
        /// Reset built, not a factory sheet.
        /// </summary>
        public void Save()
        {
            int nSections = _sections.GetUpperBound(0) + 1;

            SheetView activeSheet = fpCost.ActiveSheet;
            for (int nSection = 0; nSection < nSections; nSection++)
            {
                // Sections whose first title is empty hold no displayed lines and are skipped.
                // ItemTitles must hold at least one entry.
                if ((string)_sections[nSection].ItemTitles[0] != "")
                {
                    // i is the line count. nLineItem indexes every list of the section and
                    // LineItemRow at the same position.
                    for (int i = _sections[nSection].ItemTitles.Count, nLineItem = 0; nLineItem < i; nLineItem++)
                    {
                        int row = 0;
                        // With no rows recorded, the row stays 0 and the item is skipped.
                        if (_sections[nSection].LineItemRow.Count != 0)
                            row = (int)_sections[nSection].LineItemRow[nLineItem];
                        
                        if ((System.Convert.ToBoolean(row != 0)))
                        {
                           
                            if (activeSheet.Cells[row, (int)QColumn.ProductivityTerrainFactor].Value == null)
                            {
                                _sections[nSection].ProductivityTerrainFactor[nLineItem] = 0.0;
                            }
                            else
                            {
                                _sections[nSection].ProductivityTerrainFactor[nLineItem] = activeSheet.Cells[row, (int)QColumn.ProductivityTerrainFactor].Value;
                            }
                            // Lock flags are read from the lock icon, so a lock applied by
                            // ToggleCellLock since the last build is picked up here.
                            _sections[nSection].ProductivityTerrainFactorLocked[nLineItem] = IsCellLocked(activeSheet.Cells[row, (int)QColumn.ProductivityTerrainFactor]);

                            if (activeSheet.Cells[row, (int)QColumn.ManHoursPerUnit].Value == null)
                            {
                                _sections[nSection].ManHoursPerUnit[nLineItem] = 0.0;
                            }
                            else
                                _sections[nSection].ManHoursPerUnit[nLineItem] = activeSheet.Cells[row, (int)QColumn.ManHoursPerUnit].Value;
                            _sections[nSection].ManHoursPerUnitLocked[nLineItem] = IsCellLocked(activeSheet.Cells[row, (int)QColumn.ManHoursPerUnit]);

							// Man hours have no lock flag of their own; only the value is copied.
							if (activeSheet.Cells[row, (int)QColumn.ManHours].Value == null)
							{
								_sections[nSection].ManHours[nLineItem] = 0.0;
							}
							else
							{
								_sections[nSection].ManHours[nLineItem] = activeSheet.Cells[row, (int)QColumn.ManHours].Value;
							}

							if (activeSheet.Cells[row, (int)QColumn.ManHourCostTerrainFactor].Value == null)
                            {
                                _sections[nSection].ManHourCostTerrainFactor[nLineItem] = 0.0;
                            }
                            else
                            {
                                _sections[nSection].ManHourCostTerrainFactor[nLineItem] = activeSheet.Cells[row, (int)QColumn.ManHourCostTerrainFactor].Value;
                            }
                            _sections[nSection].ManHourCostTerrainFactorLocked[nLineItem] = IsCellLocked(activeSheet.Cells[row, (int)QColumn.ManHourCostTerrainFactor]);

                            if (activeSheet.Cells[row, (int)QColumn.UnitRatePerManHour].Value == null)
                            {
                                _sections[nSection].UnitRatePerManHour[nLineItem] = 0.0;
                            }
                            else
                            {
                                _sections[nSection].UnitRatePerManHour[nLineItem] = activeSheet.Cells[row, (int)QColumn.UnitRatePerManHour].Value;
                            }
                            _sections[nSection].UnitRatePerManHourLocked[nLineItem] = IsCellLocked(activeSheet.Cells[row, (int)QColumn.UnitRatePerManHour]);


                            // The unit rate and total are read straight from the cells with no
                            // null check, unlike the editable columns.
                            _sections[nSection].UnitRates[nLineItem] = activeSheet.Cells[row, (int)QColumn.UnitRate].Value;
                            _sections[nSection].UnitRatesLocked[nLineItem] = IsCellLocked(activeSheet.Cells[row, (int)QColumn.UnitRate]);

                            // The line total is written back into the list even though the cell
                            // holds a formula.
                            _sections[nSection].CostValues[nLineItem] = activeSheet.Cells[row, (int)QColumn.LineTotal].Value;

                            // Comments are saved only for the four input columns, the only columns
                            // that can carry one.
                            SaveUserComment(nSection, nLineItem, row, CostValueUserCommentColumn.ManhoursPerUnit, QColumn.ManHoursPerUnit);
                            SaveUserComment(nSection, nLineItem, row, CostValueUserCommentColumn.UnitRatePerManhour, QColumn.UnitRatePerManHour);
                            SaveUserComment(nSection, nLineItem, row, CostValueUserCommentColumn.ProductivityTerrainFactor, QColumn.ProductivityTerrainFactor);
                            SaveUserComment(nSection, nLineItem, row, CostValueUserCommentColumn.ManhourCostTerrainFactor, QColumn.ManHourCostTerrainFactor);
                        }
                    }
                }
            }

            // nSections is reused as the section index for ReadSection and starts at 0, matching
            // FillSection.
            nSections = 0;
            int currentLineItem = 0;
            // ReadSection must visit the cost values in the same order FillSection stored them,
            // because nLineItem indexes the same parallel lists.
            ReadSection(null, _qceDisplayManHoursSubSheet.RootCostValue, ref nSections, ref currentLineItem);

            // Recalculation runs on the newly written inputs before the changes are applied to the
            // component.
            _qfdc.CalculateMeOnly();
            _qfdc.ApplyChanges();

        }


        /// <summary>
        /// Only cells whose Tag holds CostSheetCellData update the list; SetUserComment or
        /// DeleteUserComment put that data there. Any other cell leaves the stored comment as it
        /// was, so a comment loaded from the data survives Save unchanged.
        /// </summary>
        private void SaveUserComment(int section, int item, int row, CostValueUserCommentColumn commentType, QColumn column)
        {
            CostSheetCellData cellData = fpCost.ActiveSheet.Cells[row, (int)column].Tag as CostSheetCellData;
            if (cellData != null)
            {
                // Writes the cell's current comment, which may be null after a delete, back into
                // the section data.
                _sections[section].UserComments[item][commentType] = cellData.UserComment;                
            }
        }
        #endregion

        #region Locking methods

        /// <summary>
        /// A user lock is shown by a lock image on the cell type, not by Cell.Locked, which is also
        /// set on read-only cells. A cell with no image, or of another type, counts as unlocked.
        /// </summary>
        private bool IsCellLocked(Cell CellToCheck)
        {
            object cellType = CellToCheck.CellType;

            NumberCellType type = cellType as NumberCellType;
            if (type != null)
            {
                if (type.BackgroundImage == null)
                {
                    return false;
                }

                // A background wrapper that holds no image also counts as unlocked; only a real
                // image marks a lock.
                return type.BackgroundImage.Image != null;
            }

            PercentCellType percentCell = cellType as PercentCellType;
            if (percentCell != null)
            {
                if (percentCell.BackgroundImage == null)
                {
                    return false;
                }

                return percentCell.BackgroundImage.Image != null;
            }

            CheckBoxCellType checkCell = cellType as CheckBoxCellType;
            if (checkCell != null)
            {
                if (checkCell.BackgroundImage == null)
                {
                    return false;
                }

                return checkCell.BackgroundImage.Image != null;
            }

            return false;
        }

        /// <summary>
        /// Null when the Tag is empty or holds some other type.
        /// </summary>
        private static CostSheetCellData GetCellData(Cell cell)
        {
            return cell.Tag as CostSheetCellData;
        }

        /// <summary>
        /// True only when the cell has data and that data carries a comment. ChangeCell uses it to
        /// decide which menu items to show.
        /// </summary>
        private static bool HasUserComment(Cell cell)
        {
            CostSheetCellData cellData = GetCellData(cell);

            return cellData != null && cellData.UserComment != null;
        }
        #endregion

        #region Read methods

        /// <summary>
        /// Inverse of FillSection: walks the same tree and writes list entries back onto the cost
        /// values. nLineItem is a running position shared across recursive calls by ref, so each
        /// item that gets written advances it by exactly one.
        /// </summary>
        private void ReadSection(QCostValue qcvalParent, QCostValue qcvalChild, ref int nSection, ref int nLineItem)
        {
            bool lastSubSheetCostItem = false;
            if (qcvalParent == null) //first pass
            {

               foreach (QCostValue qcv in qcvalChild.LineItems.Values)
                {
                    // Excluded items took no list slot in FillSection and take none here.
                    if (qcv.ExcludeValueFromSubCostSheet == false)
                        switch (qcv.Type)
                        {
                            case (QCostValue.QCostValueType.UnitRateQuantityGroup):
                            case (QCostValue.QCostValueType.GroupTitle):
                                {
                                    // A Total or Summary takes one list slot (the header row
                                    // FillSection added) before its children are read.
                                    nLineItem = nLineItem + 1;
                                    foreach (QCostValue qcvMoreChild in qcv.LineItems.Values)
                                    {
                                        this.ReadSection(qcv, qcvMoreChild, ref nSection, ref nLineItem);
                                    }
                                }
                                break;

                            // Handles first-level rate items only. Other first-level types, such
                            // as Percent, fall through the switch untouched.
                            case (QCostValue.QCostValueType.UnitRateQuantity):
                                {

									// Items after the last sub-sheet cost item are not written
									// back, matching FillSection, which stops storing them at the
									// same point.
									if (lastSubSheetCostItem)
										return;
                                    else
                                    {
										// All four locks are cleared before the new values are
										// assigned, then set again from the saved lock flags.
										qcv.LockProductivityTerrainFactor = false;
										qcv.LockManHoursPerUnit = false;
										qcv.LockManHourCostTerrainFactor = false;
										qcv.LockUnitRatePerManHour = false;
										// This only runs for Rate items; other first-level items
										// do not advance nLineItem here.
										qcv.ProductivityTerrainFactor = System.Convert.ToDouble(_sections[nSection].ProductivityTerrainFactor[nLineItem]);
										qcv.LockProductivityTerrainFactor = System.Convert.ToBoolean(_sections[nSection].ProductivityTerrainFactorLocked[nLineItem]);
										qcv.ManHoursPerUnit = System.Convert.ToDouble(_sections[nSection].ManHoursPerUnit[nLineItem]);
										qcv.LockManHoursPerUnit = System.Convert.ToBoolean(_sections[nSection].ManHoursPerUnitLocked[nLineItem]);
										qcv.ManHours = System.Convert.ToDouble(_sections[nSection].ManHours[nLineItem]);										
										qcv.ManHourCostTerrainFactor = System.Convert.ToDouble(_sections[nSection].ManHourCostTerrainFactor[nLineItem]);
										qcv.LockManHourCostTerrainFactor = System.Convert.ToBoolean(_sections[nSection].ManHourCostTerrainFactorLocked[nLineItem]);
										qcv.UnitRatePerManHour = System.Convert.ToDouble(_sections[nSection].UnitRatePerManHour[nLineItem]);
										qcv.LockUnitRatePerManHour = System.Convert.ToBoolean(_sections[nSection].UnitRatePerManHourLocked[nLineItem]);

										qcv.CostValue = _sections[nSection].CostValues[nLineItem]; // Not used as its set at lower level in CalculateMeOnly()

										if (qcv.LastSubSheetCostItem)
                                            lastSubSheetCostItem = true;
                                        nLineItem = nLineItem + 1;
                                    }
                                }
                                break;
                        }//End of switch
                }
            }//End of first pass if
            else
            {
                // Nested items of every type are written, not only rate items, and each one
                // advances the position by one.
                if (qcvalChild.ExcludeValueFromSubCostSheet == false)
                {
                    qcvalChild.LockProductivityTerrainFactor = false;
                    qcvalChild.LockManHoursPerUnit = false;
                    qcvalChild.LockManHourCostTerrainFactor = false;
                    qcvalChild.LockUnitRatePerManHour = false;
                    qcvalChild.ProductivityTerrainFactor = System.Convert.ToDouble(_sections[nSection].ProductivityTerrainFactor[nLineItem]);
                    qcvalChild.LockProductivityTerrainFactor = System.Convert.ToBoolean(_sections[nSection].ProductivityTerrainFactorLocked[nLineItem]);
                    qcvalChild.ManHoursPerUnit = System.Convert.ToDouble(_sections[nSection].ManHoursPerUnit[nLineItem]);
                    qcvalChild.LockManHoursPerUnit = System.Convert.ToBoolean(_sections[nSection].ManHoursPerUnitLocked[nLineItem]);
                    qcvalChild.ManHours = System.Convert.ToDouble(_sections[nSection].ManHours[nLineItem]);										
					qcvalChild.ManHourCostTerrainFactor = System.Convert.ToDouble(_sections[nSection].ManHourCostTerrainFactor[nLineItem]);
                    qcvalChild.LockManHourCostTerrainFactor = System.Convert.ToBoolean(_sections[nSection].ManHourCostTerrainFactorLocked[nLineItem]);
                    qcvalChild.UnitRatePerManHour = System.Convert.ToDouble(_sections[nSection].UnitRatePerManHour[nLineItem]);
                    qcvalChild.LockUnitRatePerManHour = System.Convert.ToBoolean(_sections[nSection].UnitRatePerManHourLocked[nLineItem]);

                    qcvalChild.CostValue = _sections[nSection].CostValues[nLineItem]; // Not used as its set at lower level in CalculateMeOnly()
                    // Comments collected by SaveUserComment go back onto the cost value here.
                    qcvalChild.UserComments = _sections[nSection].UserComments[nLineItem];
                    nLineItem = nLineItem + 1;
                }
            }// end of check for excluded cost values
        }
        #endregion

        #region Sheet Methods
        /// <summary>
        /// Applies sheet-wide defaults to a new sheet: the background style on every cell, no
        /// headers and no grid lines.
        /// </summary>
        private void SetCostSheetOverall(SheetView CostSheet)
        {
            // Every cell starts with the background style; later calls override the cells actually
            // used.
            CostSheet.Cells[0, 0, CostSheet.RowCount - 1, CostSheet.ColumnCount - 1].ParentStyleName = "MainBackground";

            // Headers and grid lines are off, so every visible line on the sheet comes from a
            // style's borders.
            CostSheet.ColumnHeaderVisible = false;
            CostSheet.RowHeaderVisible = false;
            CostSheet.HorizontalGridLine = new GridLine(GridLineType.None);
            CostSheet.VerticalGridLine = new GridLine(GridLineType.None);

            // Row 0 is a thin top margin.
            CostSheet.Rows[0].Height = this.ApplyHeightScaling(4);
        }

        /// <summary>
        /// Set the main title above the left hand table and the currency to the right of the headings
        /// </summary>
        /// <param name="CostSheet"></param>
        private void SetCostSheetMainTitle(SheetView CostSheet)
        {
            CostSheet.Cells[2, 1].ParentStyleName = "MainTitle";
            CostSheet.Cells[2, 1].Value = _title;
            CostSheet.Cells[2, 1].ColumnSpan = 5;
            // Currency name plus a trailing space, right-aligned across columns 10 and 11 in the
            // editable colour at 9 points.
            CostSheet.Cells[2, 10].ParentStyleName = "MainTitle";
            CostSheet.Cells[2, 10].ForeColor = _EditableCellTextColour;
            CostSheet.Cells[2, 10].Font = new Font(SansSerifFontFamily, 9);
            CostSheet.Cells[2, 10].HorizontalAlignment = CellHorizontalAlignment.Right;
            CostSheet.Cells[2, 10].Value = _currencyName + " ";
            CostSheet.Cells[2, 10].ColumnSpan = 2;
        }

        private string IndicateEditableUnits(string section)
        {
            // Returns "*" unless the uppercase section name contains DESIGN, CERTIFICATION or
            // CONTINGENCY.
            if (section.IndexOf("DESIGN") == -1 && section.IndexOf("CERTIFICATION") == -1 && section.IndexOf("CONTINGENCY") == -1)
                return "*";
            else
                return "";
        }

        /// <summary>
        /// Writes the three header rows starting at currentRow and leaves currentRow on the third
        /// one, so the caller adds one to reach the first data row. Labels read down each column;
        /// for example, column 6 reads MAN HOURS / PER / UNIT and column 9 reads COST / PER / MAN
        /// HOUR.
        /// </summary>
        private void SetCostSheetColumnTitle(SheetView CostSheet, ref int currentRow, ref QCostSheetManHoursSubSheetSection css)
        {
            // Twelve slots cover columns 0 to 11. The loop starts at column 1, so column 0 and the
            // right margin, column 12, get no header.
            var columnLabels = new string[12];

          
            columnLabels[(int)QColumn.Quantity] = "QUANTITY"; // Quantity
            columnLabels[(int)QColumn.Unit] = ""; // Unit
            columnLabels[(int)QColumn.ProductivityTerrainFactor] = "PRODUCTIVITY";
            columnLabels[(int)QColumn.ManHoursPerUnit] = "MAN HOURS";
            columnLabels[(int)QColumn.ManHours] = "MAN HOURS";
            columnLabels[(int)QColumn.ManHourCostTerrainFactor] = "MAN HOURS";
            columnLabels[(int)QColumn.UnitRatePerManHour] = "COST";
            columnLabels[(int)QColumn.UnitRate] = "UNIT RATE";
			// The title header spans columns 1 and 2. The loop still styles column 2 through the
			// default branch and writes an empty value there.
			CostSheet.Cells[currentRow, (int)QColumn.LineTitle].ColumnSpan = 2;
			columnLabels[(int)QColumn.LineTotal] = "COST";


			// Column labels start at the line title column; column 0 is the left margin.
			int pos = (int)columnLabels.GetLowerBound(0) + (int)QColumn.LineTitle;

            for (pos = (int)columnLabels.GetLowerBound(0) + (int)QColumn.LineTitle; pos < (int)columnLabels.GetUpperBound(0) + 1; pos++)
            {
                switch (pos)
                {
                    case (int)QColumn.LineTitle:
                        CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoBottom";
                        break;

					case (int)QColumn.Quantity: 
						CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoLeft_Centre";
						// The quantity label spans columns 3 and 4 in this first header row only;
						// the loop still styles column 4 on its own afterwards.
						CostSheet.Cells[currentRow, pos].ColumnSpan = 2;
						break;

					case (int)QColumn.Unit:
                        CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoLeft";
                        break;

                    case (int)QColumn.ProductivityTerrainFactor:
                        CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoLeft_Centre";
                        break;

                    case (int)QColumn.ManHoursPerUnit:
                        CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoLeft_Centre";
                        break;    

                    case (int)QColumn.ManHours:
                        CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoLeft_Centre";
                        break;

                    case (int)QColumn.ManHourCostTerrainFactor:
                       CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoLeft_Centre";
                        break;

                    case (int)QColumn.UnitRatePerManHour:
                        CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoLeft_Centre";
                        break;

                    case (int)QColumn.UnitRate:
                        CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoLeftRight_Centre";
                        break;

                    case (int)QColumn.LineTotal:
                        CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_All_Centre";
                        break;

                    default:
                        CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoRight";
                        break;

                }
                CostSheet.Cells[currentRow, pos].Value = columnLabels[pos];
            }

			currentRow = currentRow + 1;
            // A fresh array for each header row, so labels from the row above never carry over.
            columnLabels = new string[12];
            columnLabels[(int)QColumn.Unit] = "";
            columnLabels[(int)QColumn.Quantity] = "";
            columnLabels[(int)QColumn.ProductivityTerrainFactor] = "TERRAIN";
            columnLabels[(int)QColumn.ManHoursPerUnit] = "PER";
            columnLabels[(int)QColumn.ManHours] = "";
            columnLabels[(int)QColumn.ManHourCostTerrainFactor] = "COST TERRAIN";
            columnLabels[(int)QColumn.UnitRatePerManHour] = "PER";
            columnLabels[(int)QColumn.UnitRate] = "";
			CostSheet.Cells[currentRow, (int)QColumn.LineTitle].ColumnSpan = 2;
			pos = (int)columnLabels.GetLowerBound(0) + (int)QColumn.LineTitle;

            for (pos = (int)columnLabels.GetLowerBound(0) + (int)QColumn.LineTitle; pos < (int)columnLabels.GetUpperBound(0) + 1; pos++)
            {
                switch (pos)
                {
                    case (int)QColumn.LineTitle:
                        CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoTopBottom";
                        break;

					case (int)QColumn.Quantity:
						CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoTopLeftRight_Centre";
						break;

					case (int)QColumn.Unit:
                        CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoTopLeft";
                        break;

                    case (int)QColumn.ProductivityTerrainFactor:
                        CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoTopLeft_Centre";
                        break;

                    case (int)QColumn.ManHoursPerUnit:
                        CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoTopLeft_Centre";
                        break;

                    case (int)QColumn.ManHours:
                        CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoTopLeft_Centre";
                        break;

                    case (int)QColumn.ManHourCostTerrainFactor:
                        CostSheet.Cells[currentRow,pos].ParentStyleName = "ColHeader_NoTopLeft_Centre";
                        break;

                    case (int)QColumn.UnitRatePerManHour:
                        CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoTopLeft_Centre";
                        break;

                    case (int)QColumn.UnitRate:
                        CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoTopLeftRight_Centre";
                        break;

                    case (int)QColumn.LineTotal:
                        CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoTopBottom_Centre";
                        break;

                    default:
                        CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoTopRight";
                        break;

                }
                CostSheet.Cells[currentRow, pos].Value = columnLabels[pos];
            }
            currentRow = currentRow + 1;
            columnLabels = new string[12];
            columnLabels[(int)QColumn.Unit] = "";
            columnLabels[(int)QColumn.Quantity] = "";
			columnLabels[(int)QColumn.ProductivityTerrainFactor] = "FACTOR";
            columnLabels[(int)QColumn.ManHoursPerUnit] = "UNIT";
            columnLabels[(int)QColumn.ManHours] = "";
            columnLabels[(int)QColumn.ManHourCostTerrainFactor] = "FACTOR";
            columnLabels[(int)QColumn.UnitRatePerManHour] = "MAN HOUR";
            columnLabels[(int)QColumn.UnitRate] = "";
			CostSheet.Cells[currentRow, (int)QColumn.LineTitle].ColumnSpan = 2;
			columnLabels[(int)QColumn.LineTotal] = "";
			pos = (int)columnLabels.GetLowerBound(0) + (int)QColumn.LineTitle;

            for (pos = (int)columnLabels.GetLowerBound(0) + (int)QColumn.LineTitle; pos < (int)columnLabels.GetUpperBound(0) + 1; pos++)
            {
                switch (pos)
                {
                    case (int)QColumn.LineTitle:
                        CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoTopBottom";
                        break;

					case (int)QColumn.Quantity:
						CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoTopLeftRight_Centre";
						break;

					case (int)QColumn.Unit:
                        CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoTopLeft";
                        break;

                    case (int)QColumn.ProductivityTerrainFactor:
                        CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoTopLeft_Centre";
                        break;

                    case (int)QColumn.ManHoursPerUnit:
                        CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoTopLeft_Centre";
                        break;

                    case (int)QColumn.ManHours:
                        CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoTopLeft_Centre";
                        break;

                    case (int)QColumn.ManHourCostTerrainFactor:
                        CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoTopLeft_Centre";
                        break;

                    case (int)QColumn.UnitRatePerManHour:
                        CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoTopLeft_Centre";
                        break;

                    case (int)QColumn.UnitRate:
                        CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoTopLeftRight_Centre";
                        break;

                    case (int)QColumn.LineTotal:
                        CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoTopBottom_Centre";
                        break;

                    default:
                        CostSheet.Cells[currentRow, pos].ParentStyleName = "ColHeader_NoTopRight";
                        break;

                }
                CostSheet.Cells[currentRow, pos].Value = columnLabels[pos];
            }
        }

        /// <summary>
        /// Address text for one cell. Every formula SetCostSheetSection builds is assembled from
        /// these strings.
        /// </summary>
        private string GetCellReference(SheetView CostSheet, int row, int col)
        {
            return CostSheet.Cells[row, col].ToString(); // this will give us the form required, i.e e2 
        }

        /// <summary>
        /// Draws one section from firstRow: the title row, three column-header rows, then one row
        /// per item. It records each item's row in LineItemRow and extends the formula chains. It
        /// returns the row after a zero-height spacer row and one blank row.
        /// </summary>
        private int SetCostSheetSection(SheetView CostSheet, ref QCostSheetManHoursSubSheetSection css, int firstRow, bool lastWasOne)
        {
            int RowCounter = firstRow;
            // Always the row after the current one. Its line-total address is what
            // _certConTotalFormula collects.
            int certConTotalRow = 0;
            bool firstTotalAttributedToCertConSummary = false;
			// True between the section title and the first drawn line. It selects the "_Top"
			// styles, which draw a border under the header rows, and is cleared after the first
			// line.
			bool firstRecord = false;


			CostSheet.Cells[RowCounter, (int)QColumn.LineTitle].ColumnSpan = 2;
			// A section titled TOTALCOST draws no rows but still gets the blank and spacer rows at
			// the end.
			if (css.Title != "TOTALCOST")
            {
                // An empty or null title skips the title and header rows, so lines start directly
                // at firstRow.
                if (css.Title != "" && css.Title != null)
                {
                    CostSheet.Cells[RowCounter, (int)QColumn.LineTitle].ParentStyleName = "RowHeader_BigTop_NoRight";
                    CostSheet.Cells[RowCounter, (int)QColumn.Quantity].ParentStyleName = "RowHeader_Top_NoLeftBottom_RAlign";
                    
					// The section title shown is always the chosen detail title, replacing
					// whatever FillSection stored.
					CostSheet.Cells[RowCounter, (int)QColumn.LineTitle].Value = _specificTitle.ToUpper();
					css.Title = _specificTitle;
					// Column 3 spans nine columns, 3 to 11, to hold the procurement text
					// right-aligned.
					CostSheet.Cells[RowCounter, (int)QColumn.Quantity].Value = ProcuredFrom(css.Title.ToString()) + Procurement(css.Title.ToString());
					CostSheet.Cells[RowCounter, (int)QColumn.Quantity].ColumnSpan = 9;
					RowCounter = RowCounter + 1;
                    this.SetCostSheetColumnTitle(CostSheet, ref RowCounter, ref css);
                    RowCounter = RowCounter + 1;

					firstRecord = true;
                }

                for (int row = 0;
                    row < css.ItemTitles.Count;
                    row++)
                {
                    certConTotalRow = RowCounter + 1;
                    // Unit-rate lock of this line, or of its parent group, as stored by
                    // FillSection. Every input column below checks it.
                    bool boolean = System.Convert.ToBoolean(css.UnitRatesLocked[row]);

                    // Frequency items are never drawn and get no row in LineItemRow.
                    if (((QCostValue.QCostValueType)css.CostValueTypes[row]) != QCostValue.QCostValueType.CostOnlyInvisible)// For safety only - watch it
                    {
                        certConTotalRow = RowCounter + 1;
                        // A group title draws a bold heading across the row with no numbers and no
                        // formula. It records its row and adds nothing to the formula chains.
                        if ((QCostValue.QCostValueType)css.CostValueTypes[row] == QCostValue.QCostValueType.GroupTitle)
                        {
                            CostSheet.Cells[RowCounter, (int)QColumn.LineTitle].ColumnSpan = 2;
							if (firstRecord)
							{
								CostSheet.Cells[RowCounter, (int)QColumn.LineTotal].ParentStyleName = "RowHeader_Top_NoLeft";
								CostSheet.Cells[RowCounter, (int)QColumn.LineTitle].ParentStyleName = "RowHeader_Big_NoRight";
								CostSheet.Cells[RowCounter, (int)QColumn.Quantity].ParentStyleName = "RowHeader_NoLeftRightTop";
								CostSheet.Cells[RowCounter, (int)QColumn.ProductivityTerrainFactor].ParentStyleName = "RowHeader_NoLeftRightTop";
								CostSheet.Cells[RowCounter, (int)QColumn.ManHoursPerUnit].ParentStyleName = "RowHeader_NoLeftRightTop";
								CostSheet.Cells[RowCounter, (int)QColumn.ManHours].ParentStyleName = "RowHeader_NoLeftRightTop";
								CostSheet.Cells[RowCounter, (int)QColumn.ManHourCostTerrainFactor].ParentStyleName = "RowHeader_NoLeftRightTop";
								CostSheet.Cells[RowCounter, (int)QColumn.UnitRatePerManHour].ParentStyleName = "RowHeader_NoLeftRightTop";
								CostSheet.Cells[RowCounter, (int)QColumn.Unit].ParentStyleName = "RowHeader_NoLeftRightTop";
								CostSheet.Cells[RowCounter, (int)QColumn.UnitRate].ParentStyleName = "RowHeader_NoLeftRightTop";
							}
							else
							{
								CostSheet.Cells[RowCounter, (int)QColumn.LineTotal].ParentStyleName = "RowHeader_NoLeft";
								CostSheet.Cells[RowCounter, (int)QColumn.LineTitle].ParentStyleName = "RowHeader_BigNoTop_NoRight";
								CostSheet.Cells[RowCounter, (int)QColumn.Quantity].ParentStyleName = "RowHeader_NoLeftRight";
								CostSheet.Cells[RowCounter, (int)QColumn.ProductivityTerrainFactor].ParentStyleName = "RowHeader_NoLeftRight";
								CostSheet.Cells[RowCounter, (int)QColumn.ManHoursPerUnit].ParentStyleName = "RowHeader_NoLeftRight";
								CostSheet.Cells[RowCounter, (int)QColumn.ManHours].ParentStyleName = "RowHeader_NoLeftRight";
								CostSheet.Cells[RowCounter, (int)QColumn.ManHourCostTerrainFactor].ParentStyleName = "RowHeader_NoLeftRight";
								CostSheet.Cells[RowCounter, (int)QColumn.UnitRatePerManHour].ParentStyleName = "RowHeader_NoLeftRight";
								CostSheet.Cells[RowCounter, (int)QColumn.Unit].ParentStyleName = "RowHeader_NoLeftRight";
								CostSheet.Cells[RowCounter, (int)QColumn.UnitRate].ParentStyleName = "RowHeader_NoLeftRight";
							}

							string indentString = "";
                            // Indent is three spaces per level; level 2 gives six spaces.
                            indentString = new string(' ', (int)css.Indent[row] * 3) + css.ItemTitles[row]?.ToString();
                            CostSheet.Cells[RowCounter, (int)QColumn.LineTitle].Value = indentString;
                            css.LineItemRow.Add(RowCounter);

                            RowCounter = RowCounter + 1;
							firstRecord = false;
						}
                        else
                        {
							// Each string is this row's address in one column. The export formulas
							// below refer to cells in the same row through them.
							string satisfactoryPQuantity;
							string satisfactoryPUnitrate;
							string satisfactoryManhourUnitRate;
							string satisfactoryProdUnitRate;
							string satisfactoryManHoursPerUnit;
							string satisfactoryUnitRatePerManHour;

							CostSheet.Cells[RowCounter, (int)QColumn.LineTitle].ColumnSpan = 2;
							satisfactoryPQuantity = this.GetCellReference(CostSheet, RowCounter, (int)QColumn.Quantity);
							satisfactoryProdUnitRate = this.GetCellReference(CostSheet, RowCounter, (int)QColumn.ProductivityTerrainFactor);
							satisfactoryManHoursPerUnit = this.GetCellReference(CostSheet, RowCounter, (int)QColumn.ManHoursPerUnit);
							satisfactoryManhourUnitRate = this.GetCellReference(CostSheet, RowCounter, (int)QColumn.ManHourCostTerrainFactor);
							satisfactoryUnitRatePerManHour = this.GetCellReference(CostSheet, RowCounter, (int)QColumn.UnitRatePerManHour);
                          
							satisfactoryPUnitrate = this.GetCellReference(CostSheet, RowCounter, (int)QColumn.UnitRate);

                            if (firstRecord)
							{ 
								CostSheet.Cells[RowCounter, (int)QColumn.LineTitle].ParentStyleName = "RowHeader_Top";
							}
							else
							{
								// Group placeholder rows get a bold title; ordinary lines get the
								// plain row-header style.
								if ((QCostValue.QCostValueType)css.CostValueTypes[row] == QCostValue.QCostValueType.UnitRateQuantityGroup)
								{
									CostSheet.Cells[RowCounter, (int)QColumn.LineTitle].ParentStyleName = "RowHeader_BigNoTop";
								}
								else
								{
									CostSheet.Cells[RowCounter, (int)QColumn.LineTitle].ParentStyleName = "RowHeader";
								}
							}
							string indentString = new string(' ', (int)css.Indent[row] * 3) + css.ItemTitles[row]?.ToString();
							CostSheet.Cells[RowCounter, (int)QColumn.LineTitle].Value = indentString;

							CostSheet.Cells[RowCounter, (int)QColumn.LineTitle].Locked = true;

							CostSheet.Cells[RowCounter, (int)QColumn.LineTitle].Locked = true;
                            CostSheet.Cells[RowCounter, (int)QColumn.Unit].Value = "";

                            // Cost-only and group rows hide the unit cell. Rate lines show their
                            // unit and lock it.
                            switch ((QCostValue.QCostValueType)css.CostValueTypes[row])
                            {
                                case QCostValue.QCostValueType.CostOnly:
                                case QCostValue.QCostValueType.CostOnlySubComponent:
                                case QCostValue.QCostValueType.UnitRateQuantityGroup:
                                    CostSheet.Cells[RowCounter, (int)QColumn.Unit].ParentStyleName = "HiddenBottom";
                                    if (firstRecord)
                                    {
                                        CostSheet.Cells[RowCounter, (int)QColumn.Unit].ParentStyleName = "HiddenBottomTop";
                                    }
                                    break;
                                default:
                                    // && binds tighter than ||, so this reads: (first line of the
                                    // section and the previous section was not a single untitled
                                    // item) or firstRecord. The same test chooses every "_Top"
                                    // style below.
                                    if (row == 0 && !lastWasOne || firstRecord)
                                    {
                                        CostSheet.Cells[RowCounter, (int)QColumn.Unit].ParentStyleName = "LIData_Unit_Top";
                                    }
                                    else
                                    {
                                        CostSheet.Cells[RowCounter, (int)QColumn.Unit].ParentStyleName = "LIData_Unit";
                                    }
                                    CostSheet.Cells[RowCounter, (int)QColumn.Unit].Value = css.Units[row];
                                    CostSheet.Cells[RowCounter, (int)QColumn.Unit].Locked = true;
                                    break;
                            }

                            if ((QCostValue.QCostValueType)css.CostValueTypes[row] == QCostValue.QCostValueType.UnitRateQuantity)
                            {
                                Cell qtyCell = CostSheet.Cells[RowCounter, (int)QColumn.Quantity];
                                if (row == 0 && !lastWasOne || firstRecord)
                                {
                                    qtyCell.ParentStyleName = "LIData_Quantity_Top";
                                }
                                else
                                {
                                    qtyCell.ParentStyleName = "LIData_Quantity";
                                }

                                int roundToDP = (int)css.RoundToDP[row];
                                // A fresh cell type per cell, so the decimal places and any lock
                                // icon apply to this cell only.
                                var numberCellType = CloneCellType(this._nqType, roundToDP);
                                Double qty = (Double)css.Quantities[row];

                                // In a spreadsheet export the quantity becomes a ROUND formula on
                                // the constant, so it keeps the rounding shown on screen.
                                if (_excel)
                                {
                                    SpreadHelper.SetFormula(qtyCell, SpreadHelper.Round(qty.ToString(CultureInfo.InvariantCulture), roundToDP));
                                }
                                else
                                {
                                    var value = Maths.Round(qty, roundToDP);
                                    qtyCell.CellType = numberCellType;
                                    // The value and the cell type both use RoundToDP. For example,
                                    // 1234.567 with 2 places is stored and shown as 1234.57.
                                    qtyCell.Value = value;
                                    qtyCell.Locked = true;
                                }
                            }
                            else
                            {
                                // Any non-rate line turns lastWasOne on for the rest of this row,
                                // so its remaining number columns get HiddenBottom. The flag also
                                // stays on for the later rows of the section.
                                if (!lastWasOne)
                                {
                                    CostSheet.Cells[RowCounter, (int)QColumn.Quantity].ParentStyleName = "HiddenBottom";
                                }
                                lastWasOne = true;
                            }

                            if ((QCostValue.QCostValueType)css.CostValueTypes[row] == QCostValue.QCostValueType.UnitRateQuantity)
                            {
                                Cell costCell = CostSheet.Cells[RowCounter, (int)QColumn.ProductivityTerrainFactor];
                                if (row == 0 && !lastWasOne || firstRecord)
                                {
                                    costCell.ParentStyleName = "LIData_ProductivityTerrainFactor_Top";
                                }
                                else
                                {
                                    costCell.ParentStyleName = "LIData_ProductivityTerrainFactor";
                                }

                                // The terrain factor is shown to one decimal place.
                                double sum = Maths.Round((Double)css.ProductivityTerrainFactor[row], 1);
                                var numberCellType = this.CloneCellType(this._nqType, 1);


                                costCell.CellType = numberCellType;
                                // A locked unit rate shows the input cells empty and read-only.
                                if (!boolean)
                                {
                                    costCell.Value = sum;
                                    // The stored lock flag goes through ToggleCellLock, so a
                                    // user-locked input shows the lock icon and a bold font.
                                    // SetUserComment must run after it: unlocking deletes the
                                    // cell's comment, so the reverse order would drop a stored
                                    // comment.
                                    this.ToggleCellLock(System.Convert.ToBoolean(css.ProductivityTerrainFactorLocked[row]),
                                        CostSheet, RowCounter, (int)QColumn.ProductivityTerrainFactor, false);
                                    this.SetUserComment(costCell, css, row, CostValueUserCommentColumn.ProductivityTerrainFactor);
                                }
                                else
                                {
                                    costCell.Locked = true;
                                }

                            }
                            else
                                if (lastWasOne)
                            {
                                CostSheet.Cells[RowCounter, (int)QColumn.ProductivityTerrainFactor].ParentStyleName = "HiddenBottom";
                            }
                            switch ((QCostValue.QCostValueType)css.CostValueTypes[row] == QCostValue.QCostValueType.UnitRateQuantity)
                            {
                                case true:
                                    {
                                        Cell manHoursCell = CostSheet.Cells[RowCounter, (int)QColumn.ManHoursPerUnit];
                                        if (row == 0 && !lastWasOne || firstRecord)
                                        {
                                            manHoursCell.ParentStyleName = "LIData_ManHoursPerUnit_Top";
                                        }
                                        else
                                        {
                                            manHoursCell.ParentStyleName = "LIData_ManHoursPerUnit";
                                        }
                                        int decimalPlaces = 0;
                                        double value = (Double)css.ManHoursPerUnit[row];
                                        // Hours per unit between 0 and 10 show 2 decimals; all
                                        // others show whole numbers.
                                        if (value > 0 && value < 10)
                                        {
                                            decimalPlaces = 2;
                                        }
                                        // For example, 0.456 shows as 0.46 and 12.3 as 12. Exactly
                                        // 0 also shows as 0, because it is outside the two-place
                                        // range.
                                        var numberCellType = this.CloneCellType(this._nqType, decimalPlaces);
                                        if (!boolean)
                                        {
                                            // The formula is written only for an unlocked value,
                                            // in export mode, with terrain columns shown. A locked
                                            // value is exported as a fixed number, so it does not
                                            // follow the factor.
                                            if (!System.Convert.ToBoolean(css.ManHoursPerUnitLocked[row]) && _excel && _showTerrainFactors)
                                            {
                                                Double terrain = (Double)css.ProductivityTerrainFactor[row];
                                                // The stored hours per unit already include the
                                                // productivity terrain factor. Dividing by it leaves
                                                // a base value, so the exported formula "factor cell
                                                // * base" gives back the same figure and follows the
                                                // factor if it is edited. Example: 12 hours per unit
                                                // with factor 1.5 is written as factor cell * 8.
                                                value /= terrain;
                                                SpreadHelper.SetFormula(manHoursCell, SpreadHelper.Round(satisfactoryProdUnitRate + "*" + value.ToString(CultureInfo.InvariantCulture), decimalPlaces));
                                            }
                                            else
                                            {
                                                var number = Maths.Round(value, decimalPlaces);
                                                manHoursCell.CellType = numberCellType;
                                                manHoursCell.Value = number;
                                                this.ToggleCellLock(System.Convert.ToBoolean(css.ManHoursPerUnitLocked[row]),
                                                    CostSheet, RowCounter, (int)QColumn.ManHoursPerUnit, false);
                                            }
                                            // The comment is attached whether the cell got a
                                            // formula or a fixed value.
                                            this.SetUserComment(manHoursCell, css, row, CostValueUserCommentColumn.ManhoursPerUnit);
                                        }
                                        else
                                        {
                                            manHoursCell.Locked = true;
                                        }
                                    }
                                    break;

                                case false:
                                    {
                                        if (lastWasOne)
                                        {
                                            CostSheet.Cells[RowCounter, (int)QColumn.ManHoursPerUnit].ParentStyleName = "HiddenBottom";
                                        }
                                    }
                                    break;
                            }

                            if ((QCostValue.QCostValueType)css.CostValueTypes[row] == QCostValue.QCostValueType.UnitRateQuantity)
                            {
                                Cell manHoursCell = CostSheet.Cells[RowCounter, (int)QColumn.ManHours];
                                if (row == 0 && !lastWasOne || firstRecord)
                                {
                                    manHoursCell.ParentStyleName = "LIData_ManHours_Top";
                                }
                                else
                                {
                                    manHoursCell.ParentStyleName = "LIData_ManHours";
                                }
                                // Man hours are whole numbers in every mode.
                                var numberCellType = this.CloneCellType(this._nqType, 0);

                                var value = Maths.Round((Double)css.ManHours[row], 0);
                                manHoursCell.CellType = numberCellType;
                                if (!boolean)
									{
                                        // In export, man hours become a formula, so they follow
                                        // edits to quantity, factor or hours per unit. On screen
                                        // they are a fixed, read-only value.
                                        if (_excel)
										{
											bool isManHoursLocked = System.Convert.ToBoolean(css.ManHoursPerUnitLocked[row]);

											Double qty = (Double)css.Quantities[row];
											if (!isManHoursLocked && _showTerrainFactors)
											{
												Double value2 = (Double)css.ManHoursPerUnit[row];
												Double terrain = (Double)css.ProductivityTerrainFactor[row];
												// This is the same terrain split as in the
												// hours-per-unit column. Quantity * factor cell *
												// base hours equals quantity * hours per unit,
												// rounded to whole hours.
												value2 /= terrain;
												// Example: quantity 100, hours per unit 12 and
												// factor 1.5 give 100 * factor cell * 8. That is
												// 1200 while the factor stays 1.5.
												SpreadHelper.SetFormula(CostSheet.Cells[RowCounter, (int)QColumn.ManHours], SpreadHelper.Round(qty.ToString(CultureInfo.InvariantCulture) + "*" + satisfactoryProdUnitRate + "*" + value2.ToString(CultureInfo.InvariantCulture), 0));
											}
											else // Doesn't need Terrain adjustment or already adjusted
											{
												// When hours per unit are locked, or terrain factors
												// are hidden, the stored hours per unit are used as
												// they are. The formula then refers to that cell
												// instead of rebuilding it from the factor.
												SpreadHelper.SetFormula(CostSheet.Cells[RowCounter, (int)QColumn.ManHours], SpreadHelper.Round(qty.ToString(CultureInfo.InvariantCulture) + "*" + satisfactoryManHoursPerUnit, 0));
											}
										}
                                        else
                                        {
                                            manHoursCell.Value = value;
                                            CostSheet.Cells[RowCounter, (int)QColumn.ManHours].Locked = true;
                                        }
									}
                                else
                                {
                                    manHoursCell.Locked = true;
                                }                                
                            }
                            else
                                if (lastWasOne)
                            {
                                CostSheet.Cells[RowCounter, (int)QColumn.ManHours].ParentStyleName = "HiddenBottom";

                            }

                            if ((QCostValue.QCostValueType)css.CostValueTypes[row] == QCostValue.QCostValueType.UnitRateQuantity)
                            {
                                Cell costCell = CostSheet.Cells[RowCounter, (int)QColumn.ManHourCostTerrainFactor];
                                if (row == 0 && !lastWasOne || firstRecord)
                                {
                                    costCell.ParentStyleName = "LIData_ManHourCostTerrainFactor_Top";
                                }
                                else
                                {
                                    costCell.ParentStyleName = "LIData_ManHourCostTerrainFactor";
                                }
                                var numberCellType = this.CloneCellType(this._nqType, 1);
                                // The cost terrain factor is shown to one decimal place, like the
                                // productivity factor.
                                var value = Maths.Round((Double)css.ManHourCostTerrainFactor[row], 1);

                                costCell.CellType = numberCellType;
                                if (!boolean)
                                {
                                    costCell.Value = value;
                                    this.ToggleCellLock(System.Convert.ToBoolean(css.ManHourCostTerrainFactorLocked[row]),
                                        CostSheet, RowCounter, (int)QColumn.ManHourCostTerrainFactor, false);
                                    this.SetUserComment(costCell, css, row, CostValueUserCommentColumn.ManhourCostTerrainFactor);
                                }
                                else
                                {
                                    costCell.Locked = true;
                                }

                            }
                            else
                                if (lastWasOne)
                            {
                                CostSheet.Cells[RowCounter, (int)QColumn.ManHourCostTerrainFactor].ParentStyleName = "HiddenBottom";
                            }

                            if ((QCostValue.QCostValueType)css.CostValueTypes[row] == QCostValue.QCostValueType.UnitRateQuantity)
                            {
                                Cell unitRateCell = CostSheet.Cells[RowCounter, (int)QColumn.UnitRatePerManHour];
                                if (row == 0 && !lastWasOne || firstRecord)
                                {
                                    unitRateCell.ParentStyleName = "LIData_UnitRatePerManHour_Top";
                                }
                                else
                                {
                                    unitRateCell.ParentStyleName = "LIData_UnitRatePerManHour";
                                }
                                var numberCellType = this.CloneCellType(this._nqType, 0);
                                // The rate is used unrounded here. Rounding happens either in the
                                // formula or in the fixed value below.
                                var value = (Double)(css.UnitRatePerManHour[row]);


                                unitRateCell.CellType = numberCellType;
                                if (!boolean)
                                {
                                    if (!System.Convert.ToBoolean(css.UnitRatePerManHourLocked[row]) && _excel && _showTerrainFactors)
                                    {
                                        Double terrain = Maths.Round((Double)css.ManHourCostTerrainFactor[row], 1);
                                        // The rate per man hour is split by the cost terrain
                                        // factor, rounded to one decimal, the same way the hours
                                        // are split by the productivity factor. The formula is
                                        // cost factor cell * base rate.
                                        value /= terrain;
                                        // The exported rate is rounded to 3 significant figures to
                                        // match the 3 s.f. value shown on screen.
                                        SpreadHelper.SetFormula(unitRateCell, MagicRounding(satisfactoryManhourUnitRate + "*" + value.ToString(CultureInfo.InvariantCulture), 3));
                                    }
                                    else
                                    {
                                        // The rate per man hour is shown to 3 significant figures.
                                        unitRateCell.Value = Maths.Round(value, _prc3SF);
                                        // The lock icon is applied only on this fixed-value path;
                                        // in formula mode the cell keeps its plain cloned type.
                                        this.ToggleCellLock(System.Convert.ToBoolean(css.UnitRatePerManHourLocked[row]), CostSheet, RowCounter, (int)QColumn.UnitRatePerManHour, false);
                                    }
                                    this.SetUserComment(unitRateCell, css, row, CostValueUserCommentColumn.UnitRatePerManhour);

                                }
                                else
                                {
                                    unitRateCell.Locked = true;
                                }
                            }
                            else
                                if (lastWasOne)
                            {
                                CostSheet.Cells[RowCounter, (int)QColumn.UnitRatePerManHour].ParentStyleName = "HiddenBottom";
                            }
                            if ((QCostValue.QCostValueType)css.CostValueTypes[row] == QCostValue.QCostValueType.UnitRateQuantity)
                            {
                                if (row == 0 && !lastWasOne || firstRecord)
                                {
                                    CostSheet.Cells[RowCounter, (int)QColumn.UnitRate].ParentStyleName = "LIData_UnitRate_Top";
                                }
                                else
                                {
                                    CostSheet.Cells[RowCounter, (int)QColumn.UnitRate].ParentStyleName = "LIData_UnitRate";
                                }
                                int decimalPlaces = css.UnitRateDecimalPlaces[row];
                                // The unit-rate template gives the cell the line's own
                                // UnitRateDecimalPlaces.
                                var numberCellType = this.CloneCellType(this._unitRateType, decimalPlaces);
                                CostSheet.Cells[RowCounter, (int)QColumn.UnitRate].CellType = numberCellType;

                                if (_excel)
                                {
                                    // A locked unit rate is exported as a fixed value, not as
                                    // hours per unit * rate.
                                    if (boolean)
                                    {
                                        CostSheet.Cells[RowCounter, (int)QColumn.UnitRate].Value = (Double)css.UnitRates[row];
                                    }
                                    else
                                    {
                                        // Unit rate = hours per unit × rate per man hour, to 3
                                        // significant figures. Example: 12 × 55.5 = 666 gives
                                        // ROUND(666, 3-LEN(INT(666))) = ROUND(666, 0) = 666. A
                                        // value below 1 has INT 0 and LEN 1, so the formula
                                        // becomes ROUND(x, 2); 0.12345 gives 0.12.
                                        string formula = MagicRounding(satisfactoryManHoursPerUnit + "*" + satisfactoryUnitRatePerManHour, 3);
                                        SpreadHelper.SetFormula(CostSheet.Cells[RowCounter, (int)QColumn.UnitRate], formula);
                                    }
                                }
                                else
                                {
                                    // On screen the unit rate is the stored value, which
                                    // FillSection already rounded.
                                    CostSheet.Cells[RowCounter, (int)QColumn.UnitRate].Value = css.UnitRates[row];
                                }

                                // The unit rate is always read-only, because it follows from the
                                // two inputs.
                                CostSheet.Cells[RowCounter, (int)QColumn.UnitRate].Locked = true;
                                if (firstTotalAttributedToCertConSummary)
                                {
                                    CostSheet.Cells[RowCounter - 1, (int)QColumn.UnitRate].ParentStyleName = "HiddenBottom";
                                }

                                firstTotalAttributedToCertConSummary = false;
                            }
                            else
                                if (lastWasOne)
                            {
                                CostSheet.Cells[RowCounter, (int)QColumn.UnitRate].ParentStyleName = "HiddenBottom";
                            }
                            // The first line's total gets a top border, group placeholders hide
                            // their total, and all other lines use the normal total style.
                            if (row == 0 && !lastWasOne || firstRecord)
                            {
                                CostSheet.Cells[RowCounter, (int)QColumn.LineTotal].ParentStyleName = "LIData_Total_Top";
                                firstRecord = false;
                            }
                            else if ((QCostValue.QCostValueType)css.CostValueTypes[row] == QCostValue.QCostValueType.UnitRateQuantityGroup)
                            {
                                CostSheet.Cells[RowCounter, (int)QColumn.LineTotal].ParentStyleName = "HiddenBottom";
                            }
                            else
                            {
                                CostSheet.Cells[RowCounter, (int)QColumn.LineTotal].ParentStyleName = "LIData_Total";
                            }
                            CostSheet.Cells[RowCounter, (int)QColumn.LineTotal].Locked = true;

                            // The line total is quantity * unit rate, rounded by _round. With -3
                            // it rounds to thousands (123456 becomes 123000); with -1, which
                            // applies when quantities carry decimals, it rounds to tens.
                            SpreadHelper.SetFormula(CostSheet.Cells[RowCounter, (int)QColumn.LineTotal], SpreadHelper.Round(satisfactoryPQuantity + "*" + satisfactoryPUnitrate, _round));
                            // Only drawn lines get a row here; Save finds each line's cells
                            // through this list.
                            css.LineItemRow.Add(RowCounter);
                            if (_subTotalFormula != "")
                            {
                                // New references are added at the front, so the formula lists line
                                // totals newest first, for example "K12+K11+K10".
                                _subTotalFormula = "+" + _subTotalFormula;
                            }
                            if (_certConTotalFormula != "")
                            {
                                _certConTotalFormula = "+" + _certConTotalFormula;
                            }

                            string satisfactoryTotal;
                            satisfactoryTotal = this.GetCellReference(CostSheet, RowCounter, (int)QColumn.LineTotal);
                            _subTotalFormula = satisfactoryTotal + _subTotalFormula;

                            // Unlike the subtotal chain, this chain takes the line-total address
                            // of the row after the current line.
                            satisfactoryTotal = this.GetCellReference(CostSheet, certConTotalRow, (int)QColumn.LineTotal);
                            _certConTotalFormula = satisfactoryTotal + _certConTotalFormula;

                            // Only sections with a null title add their line totals to the overall
                            // total chain.
                            if (css.Title == null)
                            {
                                if (_totalCostFormula != "")
                                {
                                    _totalCostFormula = "+" + _totalCostFormula;
                                }
                                satisfactoryTotal = this.GetCellReference(CostSheet, RowCounter, (int)QColumn.LineTotal);
                                _totalCostFormula = satisfactoryTotal + _totalCostFormula;
                            }

                            // Page breaks follow the flags stored with each item.
                            CostSheet.Rows[RowCounter].PageBreak = (bool)css.PageBreak[row];
                            RowCounter = RowCounter + 1;
                        }
                    }
				}
            }

            // Example: a section whose last line is row 20 leaves RowCounter at 21. Row 21 stays
            // blank, row 22 gets the background style and zero height, and 23 is returned as the
            // next section's first row.
            RowCounter = RowCounter + 1;
            CostSheet.Cells[RowCounter, (int)QColumn.LineTitle, RowCounter, (int)QColumn.LineTotal].ParentStyleName = "MainBackground";
            // A zero-height row separates sections without showing a gap.
            CostSheet.Rows[RowCounter].Height = 0;
            RowCounter = RowCounter + 1;
            return RowCounter;
        }

		/// <summary>
		/// css is a copy of the struct, but its lists are shared references, so the lookup sees the
		/// current comments.
		/// </summary>
		private void SetUserComment(Cell cell, QCostSheetManHoursSubSheetSection css, int item, CostValueUserCommentColumn userCommentColumn)
		{
			// The note is cleared first, so a cell without a stored comment never keeps an old
			// note after a rebuild.
			cell.Note = null;

			UserComment userComment = css.UserComments[item][userCommentColumn];

			if (userComment != null)
			{
				SetUserComment(cell, userComment);
			}
		}

		private void SetUserComment(Cell cell, UserComment userComment)
		{
			if (userComment == null)
			{
				return;
			}

			// The new data object carries over the existing cell data, with the comment replaced.
			cell.Tag = new CostSheetCellData(cell.Tag as CostSheetCellData, userComment);
			cell.Note = userComment.ToString();

			NumberCellType cellType = cell.CellType as NumberCellType;

			if (cellType != null)
			{
				// Only number cells show the commented icon.
				cellType.BackgroundImage = _lockedCommentedImg;
			}
		}

		private void DeleteUserComment(Cell cell)
		{
			if (!IsCellLocked(cell))
			{
				// Not locked - must have been locked in the past otherwise there is no user comment associated with the cell
				return;
			}

			// Remove the user comment from the cell
			CostSheetCellData cellData = new CostSheetCellData(GetCellData(cell), null);

			// The new data keeps the old cell data but holds a null comment. The next Save
			// therefore writes null into the section's comment dictionary, and ReadSection clears
			// the comment on the cost value.
			cell.Tag = cellData;
			cell.Note = null;

			NumberCellType cellType = cell.CellType as NumberCellType;

			if (cellType != null)
			{
				// The cell stays locked, so the plain lock icon replaces the commented one.
				cellType.BackgroundImage = _lockedImg;
			}
		}
        #endregion

        /// <summary>
        /// The background image is copied as well, so a cloned type keeps any lock icon.
        /// </summary>
        private NumberCellType CloneCellType(NumberCellType cellType, int decimalPlaces)
        {
            // A new type is built instead of calling Clone. Only the separator, maximum, separator
            // flag and image carry over, and the decimal places come from the argument.
            return new FarPoint.Win.Spread.CellType.NumberCellType
            {
                Separator = cellType.Separator,
                MaximumValue = cellType.MaximumValue,
                ShowSeparator = cellType.ShowSeparator,
                DecimalPlaces = decimalPlaces,
                BackgroundImage = cellType.BackgroundImage,
            };
        }
        #region Scaling helper methods

        // In .NET 4.0 scaling of the cost sheet control occurs automatically because the QuestorUI module
        // sets AutoScaleMode to Dpi.  In .NET 4.5 this no longer occurs automatically.  It will probably be necessary
        // to move over to the QuestorForm methods to handle scaling of controls in respnse to screen resolution. But
        // it should not be necessary to modify the calling routines which embed the cost sheet as the control is smart
        // enough to scale itself so as to fit.

        private float ApplyHeightScaling(float originalValue)
        {
            // Scaling is used only for the on-screen sheet, which Reset turns on; printed and
            // exported sheets keep unscaled sizes.
            return _ScaleForScreenDpi ? QuestorForm.GetScaledHeightAsFloat(originalValue) : originalValue;
        }

        /// <summary>
        /// The same switch, applied to the column widths in DimensionSheet.
        /// </summary>
        private float ApplyWidthScaling(float originalValue)
        {
            return _ScaleForScreenDpi ? QuestorForm.GetScaledWidthAsFloat(originalValue) : originalValue;
        }
        #endregion
        #region Style methods

        /// <summary>
        /// On-screen overload: always colour styles.
        /// </summary>
        private void CreateCostSheetStyles(FpSpread CostSheetControl)
        {
            this.CreateCostSheetStyles(CostSheetControl, false);
        }

        /// <summary>
        /// Sets the colour fields, rebuilds every named style on the given grid, and configures the
        /// shared cell types. Styles use those types directly, and ToggleCellLock and CloneCellType
        /// copy them. It runs on every build, so the shared types are reconfigured each time.
        /// </summary>
        private void CreateCostSheetStyles(FpSpread CostSheetControl, bool Monochrome)
        {

            // Monochrome turns every accent colour into white or black.
            _MainBackgroundColour = (Monochrome) ? Color.White : Color.LightGoldenrodYellow;
            _TitleBackgroundColour = (Monochrome) ? Color.White : Color.Gainsboro;
            _NonEditableCellTextColour = (Monochrome) ? Color.Black : Color.Red;
            _EditableCellTextColour = (Monochrome) ? Color.Black : Color.Blue;
            _HyperlinkColour = (Monochrome) ? Color.Black : Color.Blue;

            

            NamedStyle namedStyle;
            // The styles are rebuilt on every call so colours follow the monochrome flag.
            CostSheetControl.NamedStyles.Clear();

            if (_qfdc != null)
            {
                // The quantity decimal places must be known before _nqType is set up below.
                this._quantityDP = _qfdc.QuantityDP;
            }
            else
            {
                this._quantityDP = 0;
            }

            this._pType.FixedPoint = true;
            this._hType.LinkColor = this._HyperlinkColour;

            this._nType.DecimalPlaces = 0;
            this._nType.Separator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
            this._nType.ShowSeparator = true;
            this._nType.MaximumValue = 10000000000000;
            this._nType.MinimumValue = -10000000000000;

            this._unitRateType.DecimalPlaces = 0;
            this._unitRateType.Separator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
            this._unitRateType.ShowSeparator = true;
            this._unitRateType.MaximumValue = 10000000000000;
            this._unitRateType.MinimumValue = -10000000000000;


            this._nqType.DecimalPlaces = _quantityDP;
            this._nqType.Separator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
            this._nqType.MaximumValue = 10000000000000;
            this._nqType.MinimumValue = -10000000000000;
            this._nqType.ShowSeparator = true;

            // Base style for every cell. Locked set to true keeps it read-only under sheet
            // protection.
            namedStyle = new NamedStyle("MainBackground");
            namedStyle.BackColor = _MainBackgroundColour;
            namedStyle.ForeColor = Color.Black;
            namedStyle.Locked = true;
            namedStyle.Font = new Font(SansSerifFontFamily, this._fontSmall);
            namedStyle.HorizontalAlignment = CellHorizontalAlignment.Left;
			namedStyle.VerticalAlignment = CellVerticalAlignment.Center;
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["MainBackground"]);
            namedStyle.Name = "Hidden";
            namedStyle.ForeColor = _MainBackgroundColour;
            // The Hidden styles draw text in the background colour, so values are present but not
            // visible.
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, false, false, false);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["MainBackground"]);
            namedStyle.Name = "HiddenBottom";
            namedStyle.ForeColor = _MainBackgroundColour;
            // LineBorder's flags are left, top, right, bottom. HiddenBottom therefore draws only a
            // bottom line, and HiddenBottomTop draws a top and a bottom line.
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, false, false, true);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["MainBackground"]);
            namedStyle.Name = "HiddenTop";
            namedStyle.ForeColor = _MainBackgroundColour;
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, true, false, false);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["MainBackground"]);
            namedStyle.Name = "HiddenBottomTop";
            namedStyle.ForeColor = _MainBackgroundColour;
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, true, false, true);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["MainBackground"]);
            namedStyle.Name = "HiddenBottomTopRight";
            namedStyle.ForeColor = _MainBackgroundColour;
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, true, true, true);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["MainBackground"]);
            namedStyle.Name = "MainTitle";
            namedStyle.ForeColor = _NonEditableCellTextColour;
            namedStyle.Font = new Font(SansSerifFontFamily, _fontLarge, FontStyle.Bold);
            CostSheetControl.NamedStyles.Add(namedStyle);

            // Header base with left, top and right lines and no bottom. The header variants copy
            // it and change only the border or the alignment; the "_WithBottom" ones add the
            // bottom line.
            namedStyle = new NamedStyle("ColHeader_All");
            namedStyle.BackColor = this._TitleBackgroundColour;
            namedStyle.ForeColor = Color.Black;
            namedStyle.Locked = true;
            namedStyle.Border = new LineBorder(Color.Black, (int)1, true, true, true, false);
            namedStyle.HorizontalAlignment = CellHorizontalAlignment.Left;
            namedStyle.VerticalAlignment = CellVerticalAlignment.Center;
			namedStyle.Font = new Font(SansSerifFontFamily, _fontSmall, FontStyle.Regular);
			CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["ColHeader_All"]);
            namedStyle.Name = "Alias_Title";
            namedStyle.Border = new LineBorder(Color.Black, (int)1, true, true, true, true);
            namedStyle.HorizontalAlignment = CellHorizontalAlignment.Center;
            CostSheetControl.NamedStyles.Add(namedStyle);


            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["ColHeader_All"]);
            namedStyle.Name = "ColHeader_All_Centre";
            namedStyle.HorizontalAlignment = CellHorizontalAlignment.Center;
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["ColHeader_All"]);
            namedStyle.Name = "ColHeader_NoTopBottom_Centre";
            namedStyle.Border = new LineBorder(Color.Black, (int)1, true, false, true, false);
            namedStyle.HorizontalAlignment = CellHorizontalAlignment.Center;
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["ColHeader_All"]);
            namedStyle.Name = "ColHeader_NoLeft";
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, true, true, false);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["ColHeader_All"]);
            namedStyle.Name = "ColHeader_NoTopLeft";
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, false, true, false);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["ColHeader_All"]);
            namedStyle.Name = "ColHeader_NoBottom";
            namedStyle.Border = new LineBorder(Color.Black, (int)1, true, true, true, false);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["ColHeader_All"]);
            namedStyle.Name = "ColHeader_NoTopBottom";
            namedStyle.Border = new LineBorder(Color.Black, (int)1, true, false, true, false);
            CostSheetControl.NamedStyles.Add(namedStyle);


            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["ColHeader_All"]);
            namedStyle.Name = "ColHeader_NoRight";
            namedStyle.Border = new LineBorder(Color.Black, (int)1, true, true, false, false);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["ColHeader_All"]);
            namedStyle.Name = "ColHeader_NoTopRight";
            namedStyle.Border = new LineBorder(Color.Black, (int)1, true, false, false, false);
            CostSheetControl.NamedStyles.Add(namedStyle);




            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["ColHeader_All"]);
            namedStyle.Name = "ColHeader_NoLeft_Centre";
            namedStyle.HorizontalAlignment = CellHorizontalAlignment.Center;
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, true, true, false);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["ColHeader_All"]);
            namedStyle.Name = "ColHeader_NoTopLeft_Centre";
            namedStyle.HorizontalAlignment = CellHorizontalAlignment.Center;
            namedStyle.Border = new LineBorder(Color.Black, 1, false, false, true, false);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["ColHeader_All"]);
            namedStyle.Name = "ColHeader_NoLeftRight_RightAlign";
            namedStyle.HorizontalAlignment = CellHorizontalAlignment.Right;
            namedStyle.Border = new LineBorder(Color.Black, 1, false, true, false, false);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["ColHeader_All"]);
            namedStyle.Name = "ColHeader_NoLeftRight_Centre";
            namedStyle.HorizontalAlignment = CellHorizontalAlignment.Center;
            namedStyle.Border = new LineBorder(Color.Black, 1, false, true, false, false);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["ColHeader_All"]);
            namedStyle.Name = "ColHeader_NoTopLeftRight_Centre";
            namedStyle.HorizontalAlignment = CellHorizontalAlignment.Center;
            namedStyle.Border = new LineBorder(Color.Black, 1, false, false, false, false);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["ColHeader_All"]);
            namedStyle.Name = "ColHeader_NoLeft_WithBottom";
            namedStyle.Border = new LineBorder(Color.Black, 1, false, true, true, true);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["ColHeader_All"]);
            namedStyle.Name = "ColHeader_NoTopLeft_WithBottom";
            namedStyle.Border = new LineBorder(Color.Black, 1, false, false, true, true);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["ColHeader_All"]);
            namedStyle.Name = "ColHeader_NoRight_WithBottom";
            namedStyle.Border = new LineBorder(Color.Black, 1, true, true, false, true);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["ColHeader_All"]);
            namedStyle.Name = "ColHeader_NoLeft_Centre_WithBottom";
            namedStyle.HorizontalAlignment = CellHorizontalAlignment.Center;
            namedStyle.Border = new LineBorder(Color.Black, 1, false, true, true, true);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["ColHeader_All"]);
            namedStyle.Name = "ColHeader_NoTopLeft_Centre_WithBottom";
            namedStyle.HorizontalAlignment = CellHorizontalAlignment.Center;
            namedStyle.Border = new LineBorder(Color.Black, 1, false, false, true, true);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["ColHeader_All"]);
            namedStyle.Name = "ColHeader_NoLeftRight_RightAlign_WithBottom";
            namedStyle.HorizontalAlignment = CellHorizontalAlignment.Right;
            namedStyle.Border = new LineBorder(Color.Black, 1, false, true, false, true);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["ColHeader_All"]);
            namedStyle.Name = "ColHeader_NoTopLeftRight_RightAlign_WithBottom";
            namedStyle.HorizontalAlignment = CellHorizontalAlignment.Right;
            namedStyle.Border = new LineBorder(Color.Black, 1, false, false, false, true);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["ColHeader_All"]);
            namedStyle.Name = "ColHeader_NoLeftRight_Centre_WithBottom";
            namedStyle.HorizontalAlignment = CellHorizontalAlignment.Center;
            namedStyle.Border = new LineBorder(Color.Black, 1, false, true, false, true);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["ColHeader_All"]);
            namedStyle.Name = "ColHeader_NoTopLeftRight_Centre_WithBottom";
            namedStyle.HorizontalAlignment = CellHorizontalAlignment.Center;
            namedStyle.Border = new LineBorder(Color.Black, 1, false, false, false, true);
            CostSheetControl.NamedStyles.Add(namedStyle);



            // Row-title base in the title background colour. The RowHeader variants change its
            // border, and most of the "Big" ones also make the font bold.
            namedStyle = new NamedStyle("RowHeader_All");
            namedStyle.BackColor = this._TitleBackgroundColour;
            namedStyle.ForeColor = Color.Black;
            namedStyle.Locked = true;
            namedStyle.Border = new LineBorder(Color.Black, (int)1, true, true, true, false);
            namedStyle.HorizontalAlignment = CellHorizontalAlignment.Left;
            namedStyle.VerticalAlignment = CellVerticalAlignment.Center;
            namedStyle.Font = new Font(SansSerifFontFamily, this._fontSmall);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["RowHeader_All"]);
            namedStyle.Name = "RowHeader";
            namedStyle.Border = new LineBorder(Color.Black, (int)1, true, false, true, true);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["RowHeader_All"]);
            namedStyle.Name = "RowHeader_NoLeft";
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, false, true, true);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["RowHeader_All"]);
            namedStyle.Name = "RowHeader_NoLeftRight";
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, false, false, true);
            CostSheetControl.NamedStyles.Add(namedStyle);


            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["RowHeader_All"]);
            namedStyle.Name = "RowHeader_NoLeftRightTop";
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, true, false, true);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["RowHeader_All"]);
            namedStyle.Name = "RowHeader_NoLeftRightBottom";
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, false, false, false);
            CostSheetControl.NamedStyles.Add(namedStyle);





            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["RowHeader_All"]);
            namedStyle.Name = "RowHeader_NoLeftRight_RightAlign";
            namedStyle.HorizontalAlignment = CellHorizontalAlignment.Right;
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, false, false, true);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["RowHeader_All"]);
            namedStyle.Name = "RowHeader_NoRight";
            namedStyle.Border = new LineBorder(Color.Black, (int)1, true, false, false, true);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["RowHeader_All"]);
            namedStyle.Name = "RowHeader_Top";
            namedStyle.Border = new LineBorder(Color.Black, (int)1, true, true, true, true);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["RowHeader_All"]);
            namedStyle.Name = "RowHeader_Top_NoLeft";
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, true, true, true);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["RowHeader_All"]);
            namedStyle.Name = "RowHeader_Top_NoRight";
            namedStyle.Border = new LineBorder(Color.Black, (int)1, true, true, false, true);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["RowHeader_All"]);
            namedStyle.Name = "RowHeader_Top_NoLeftRight";
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, true, false, false);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["RowHeader_All"]);
            namedStyle.Name = "RowHeader_Top_NoLeftRight_RightAlign";
            namedStyle.HorizontalAlignment = CellHorizontalAlignment.Right;
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, true, false, false);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["RowHeader_All"]);
            namedStyle.Name = "RowHeader_TopBottom";
            namedStyle.Border = new LineBorder(Color.Black, (int)1, true, true, true, false);
            CostSheetControl.NamedStyles.Add(namedStyle);


            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["RowHeader_All"]);
            namedStyle.Name = "RowHeader_Top_NoLeftBottom";
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, true, true, false);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["RowHeader_All"]);
            namedStyle.Name = "RowHeader_Top_NoLeftBottom_RAlign";
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, true, true, false);
            namedStyle.HorizontalAlignment = CellHorizontalAlignment.Right;
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["RowHeader_All"]);
            namedStyle.Name = "RowHeader_Top_NoRightBottom";
            namedStyle.Border = new LineBorder(Color.Black, (int)1, true, true, false, false);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["RowHeader_All"]);
            namedStyle.Name = "RowHeader_Top_NoLeftRightBottom";
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, true, false, false);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["RowHeader_All"]);
            // All the Big variants keep the small font size; only the weight differs between them.
            namedStyle.Name = "RowHeader_Big";
            namedStyle.Font = new Font(SansSerifFontFamily, this._fontSmall, FontStyle.Regular);
            namedStyle.Border = new LineBorder(Color.Black, (int)1, true, false, true, true);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["RowHeader_All"]);
            namedStyle.Name = "RowHeader_Big_NoRight";
            namedStyle.Font = new Font(SansSerifFontFamily, this._fontSmall, FontStyle.Bold);
            namedStyle.Border = new LineBorder(Color.Black, (int)1, true, true, false, true);
            CostSheetControl.NamedStyles.Add(namedStyle);
            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["RowHeader_All"]);
            namedStyle.Name = "RowHeader_BigNoTop_NoRight";
            namedStyle.Font = new Font(SansSerifFontFamily, this._fontSmall, FontStyle.Bold);
            namedStyle.Border = new LineBorder(Color.Black, (int)1, true, false, false, true);
            CostSheetControl.NamedStyles.Add(namedStyle);
            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["RowHeader_All"]);
            namedStyle.Name = "RowHeader_BigNoTop";
            namedStyle.Font = new Font(SansSerifFontFamily, this._fontSmall, FontStyle.Bold);
            namedStyle.Border = new LineBorder(Color.Black, (int)1, true, false, true, true);
            CostSheetControl.NamedStyles.Add(namedStyle);
            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["RowHeader_All"]);
            namedStyle.Name = "RowHeader_BigTop";
            namedStyle.Font = new Font(SansSerifFontFamily, this._fontSmall, FontStyle.Bold);
            namedStyle.Border = new LineBorder(Color.Black, (int)1, true, true, true, false);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["RowHeader_All"]);
            namedStyle.Name = "RowHeader_BigTop_NoRight";
            namedStyle.Font = new Font(SansSerifFontFamily, this._fontSmall, FontStyle.Bold);
            namedStyle.Border = new LineBorder(Color.Black, (int)1, true, true, false, false);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["RowHeader_All"]);
            namedStyle.Name = "RowHeader_BigTop_NoLeftRight";
            namedStyle.Font = new Font(SansSerifFontFamily, this._fontSmall, FontStyle.Bold);
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, true, false, false);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["RowHeader_All"]);
            namedStyle.Name = "RowHeader_BigTop_NoLeft";
            namedStyle.Font = new Font(SansSerifFontFamily, this._fontSmall, FontStyle.Bold);
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, true, true, false);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["RowHeader_All"]);
            namedStyle.Name = "RowHeader_BigTop_NoLeft_WithBottom";
            namedStyle.Font = new Font(SansSerifFontFamily, this._fontSmall, FontStyle.Bold);
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, true, true, true);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["RowHeader_All"]);
            namedStyle.Name = "RowHeader_BigTop_NoRight_WithBottom";
            namedStyle.Font = new Font(SansSerifFontFamily, this._fontSmall, FontStyle.Bold);
            namedStyle.Border = new LineBorder(Color.Black, (int)1, true, true, false, true);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(CostSheetControl.NamedStyles["RowHeader_All"]);
            namedStyle.Name = "RowHeader_BigTop_WithBottom";
            namedStyle.Font = new Font(SansSerifFontFamily, this._fontSmall, FontStyle.Bold);
            namedStyle.Border = new LineBorder(Color.Black, (int)1, true, true, true, true);
            CostSheetControl.NamedStyles.Add(namedStyle);




            // This unnamed style is only a template for the line-data styles that copy from it.
            NamedStyle namedStyle2 = new NamedStyle();
            namedStyle2.BackColor = Color.White;
            namedStyle2.ForeColor = Color.Black;
            // Unlocked base, so line-data styles copied from it are editable under protection
            // unless they set Locked back to true, as the unit and total styles do.
            // SetCostSheetSection also locks many cells directly.
            namedStyle2.Locked = false;
            namedStyle2.Border = new LineBorder(Color.Black, (int)1, false, false, true, true);
            namedStyle2.Font = new Font(this.SansSerifFontFamily, this._fontSmall, FontStyle.Regular);
            namedStyle2.HorizontalAlignment = CellHorizontalAlignment.Right;
            namedStyle2.VerticalAlignment = CellVerticalAlignment.Center;
            CostSheetControl.NamedStyles.Add(namedStyle2);


            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(namedStyle2);
            namedStyle.Name = "LIData_Quantity";
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, false, false, true);
            CostSheetControl.NamedStyles.Add(namedStyle);


            // The four input styles use the editable text colour. IsChangeableCell recognises
            // input cells by these style names, so renaming them changes what the user can edit.
            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(namedStyle2);
            namedStyle.ForeColor = this._EditableCellTextColour;
            namedStyle.Name = "LIData_ProductivityTerrainFactor";
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(namedStyle2);
            namedStyle.ForeColor = this._EditableCellTextColour;
            namedStyle.Name = "LIData_ManHoursPerUnit";
            CostSheetControl.NamedStyles.Add(namedStyle);

            // The name contains "ManHours" but not "ManHoursPerUnit", so IsChangeableCell does not
            // treat these cells as inputs.
            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(namedStyle2);
            namedStyle.Name = "LIData_ManHours";
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(namedStyle2);
            namedStyle.ForeColor = this._EditableCellTextColour;
            namedStyle.Name = "LIData_ManHourCostTerrainFactor";
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(namedStyle2);
            namedStyle.ForeColor = this._EditableCellTextColour;
            namedStyle.Name = "LIData_UnitRatePerManHour";
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(namedStyle2);
            namedStyle.Name = "LIData_Unit";
            namedStyle.Locked = true;
            namedStyle.HorizontalAlignment = CellHorizontalAlignment.Left;
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, false, true, true);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(namedStyle2);
            namedStyle.Name = "LIData_UnitRate";
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, false, false, true);
            // The unit-rate styles carry the unit-rate type. ParseStyles copies it onto exported
            // cells that have no type of their own.
            namedStyle.CellType = this._unitRateType;
            CostSheetControl.NamedStyles.Add(namedStyle);


            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(namedStyle2);
            namedStyle.Name = "LIData_TimeRate";
            namedStyle.ForeColor = this._EditableCellTextColour;
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, false, true, true);
            namedStyle.CellType = this._nType;
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(namedStyle2);
            namedStyle.Name = "LIData_Total";
            namedStyle.Locked = true;
            namedStyle.Border = new LineBorder(Color.Black, (int)1, true, false, true, true);
            namedStyle.CellType = this._nType;
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(namedStyle2);
            namedStyle.Name = "LIData_Total_NoRight";
            namedStyle.Locked = true;
            namedStyle.Border = new LineBorder(Color.Black, (int)1, true, false, false, true);
            namedStyle.CellType = this._nType;
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(namedStyle2);
            namedStyle.Name = "Alias_Data";
            namedStyle.ForeColor = _EditableCellTextColour;
            namedStyle.Locked = false; // make row editable
            namedStyle.Font = new Font(this.SansSerifFontFamily, this._fontSmall, FontStyle.Regular);
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, true, true, true);
            CostSheetControl.NamedStyles.Add(namedStyle);



            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(namedStyle2);
            namedStyle.Name = "Alias_Data_No_Edit";
            namedStyle.Locked = false; // make row editable
            namedStyle.Font = new Font(this.SansSerifFontFamily, this._fontSmall, FontStyle.Regular);
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, true, true, true);
            CostSheetControl.NamedStyles.Add(namedStyle);



            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(namedStyle2);
            namedStyle.Name = "LIData_Percent";
            namedStyle.ForeColor = this._EditableCellTextColour;
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, false, false, true);
            namedStyle.CellType = this._pType;
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(namedStyle2);
            namedStyle.Name = "LIData_Total_Big";
            namedStyle.Locked = true;
            namedStyle.Border = new LineBorder(Color.Black, (int)1, true, false, true, true);
            namedStyle.Font = new Font(this.SansSerifFontFamily, this._fontLarge, FontStyle.Bold);
            namedStyle.CellType = this._nType;
            CostSheetControl.NamedStyles.Add(namedStyle);



            // The "_Top" variants add a top border for the first line under the header rows.
            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(namedStyle2);
            namedStyle.Name = "LIData_Quantity_Top";
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, true, false, true);
            CostSheetControl.NamedStyles.Add(namedStyle);


            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(namedStyle2);
            namedStyle.Name = "LIData_ProductivityTerrainFactor_Top";
            namedStyle.ForeColor = this._EditableCellTextColour;
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, true, true, true);
            CostSheetControl.NamedStyles.Add(namedStyle);


            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(namedStyle2);
            namedStyle.Name = "LIData_ManHoursPerUnit_Top";
            namedStyle.ForeColor = this._EditableCellTextColour;
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, true, true, true);
            CostSheetControl.NamedStyles.Add(namedStyle);


            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(namedStyle2);
            namedStyle.Name = "LIData_ManHours_Top";
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, true, true, true);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(namedStyle2);
            namedStyle.Name = "LIData_ManHourCostTerrainFactor_Top";
            namedStyle.ForeColor = this._EditableCellTextColour;
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, true, true, true);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(namedStyle2);
            namedStyle.Name = "LIData_UnitRatePerManHour_Top";
            namedStyle.ForeColor = this._EditableCellTextColour;
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, true, true, true);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(namedStyle2);
            namedStyle.Name = "LIData_Unit_Top";
            namedStyle.Locked = true;
            namedStyle.HorizontalAlignment = CellHorizontalAlignment.Left;
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, true, true, true);
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(namedStyle2);
            namedStyle.Name = "LIData_UnitRate_Top";
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, true, false, true);
            namedStyle.CellType = this._unitRateType;
            CostSheetControl.NamedStyles.Add(namedStyle);


            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(namedStyle2);
            namedStyle.Name = "LIData_TimeRate_Top";
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, true, true, true);
            namedStyle.CellType = this._nType;
            namedStyle.ForeColor = this._EditableCellTextColour;
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(namedStyle2);
            namedStyle.Name = "LIData_Total_Top";
            namedStyle.Locked = true;
            namedStyle.Border = new LineBorder(Color.Black, (int)1, true, true, true, true);
            namedStyle.CellType = this._nType;
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(namedStyle2);
            namedStyle.Name = "LIData_Total_Top_NoRight";
            namedStyle.Locked = true;
            namedStyle.Border = new LineBorder(Color.Black, (int)1, true, true, false, true);
            namedStyle.CellType = this._nType;
            CostSheetControl.NamedStyles.Add(namedStyle);


            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(namedStyle2);
            namedStyle.Name = "LIData_Percent_Top";
            namedStyle.ForeColor = this._EditableCellTextColour;
            namedStyle.Border = new LineBorder(Color.Black, (int)1, false, true, false, true);
            namedStyle.CellType = this._pType;
            CostSheetControl.NamedStyles.Add(namedStyle);

            namedStyle = new NamedStyle();
            namedStyle.CopyFrom(namedStyle2);
            namedStyle.Name = "LIData_Total_BigTop";
            namedStyle.Locked = true;
            namedStyle.ForeColor = _NonEditableCellTextColour;
            namedStyle.Border = new LineBorder(Color.Black, (int)1, true, true, true, true);
            namedStyle.Font = new Font(this.SansSerifFontFamily, this._fontLarge, FontStyle.Bold);
            namedStyle.VerticalAlignment = CellVerticalAlignment.Center;
            namedStyle.CellType = this._nType;
            CostSheetControl.NamedStyles.Add(namedStyle);

            // Typing in a cell replaces its content instead of editing the existing text, and text
            // tips float near the pointer.
            CostSheetControl.EditModeReplace = true;
            CostSheetControl.TextTipPolicy = FarPoint.Win.Spread.TextTipPolicy.Floating;
            CostSheetControl.CellNoteIndicatorVisible = false; // start off with this as false
        }
        #endregion


        #region Misc event handlers
		private void QCostSheetManHoursSubSheet_Resize(object sender, System.EventArgs e)
		{
			this.ResizeConsitituentControls();
		}

		private void ResizeConsitituentControls()
		{
			// grpContainer's parent is this control, so the box fills its height and takes the
			// smaller of its width and the sheet's minimum width.
			grpContainer.Location = new Point(0, 0);
			// The group box never grows wider than the sheet needs.
			grpContainer.Size = new Size(Math.Min(grpContainer.Parent.ClientSize.Width, this.MinimumControlWidth), grpContainer.Parent.ClientSize.Height);
		}

		private void DimensionSheet(SheetView CostSheet)
		{
			// Unscaled widths: margin columns 0 and 12 are 10, title 105, unit 30, line total 100,
			// and every other data column 85. Column 2 keeps the grid's default width, and the
			// title span covers it.
			CostSheet.Columns[(int)QColumn.LineTitle - 1].Width = ApplyWidthScaling(10);
			CostSheet.Columns[(int)QColumn.LineTitle].Width = ApplyWidthScaling(105);
			CostSheet.Columns[(int)QColumn.Unit].Width = ApplyWidthScaling(30);
			CostSheet.Columns[(int)QColumn.Quantity].Width = ApplyWidthScaling(85);							
			if (_showTerrainFactors)
			{
				CostSheet.Columns[(int)QColumn.ProductivityTerrainFactor].Width = ApplyWidthScaling(85);
			}
			else
			{
				// A zero width hides the column, which IsChangeableCell also treats as not
				// editable.
				CostSheet.Columns[(int)QColumn.ProductivityTerrainFactor].Width = 0;
			}
			CostSheet.Columns[(int)QColumn.ManHoursPerUnit].Width = ApplyWidthScaling(85);
			CostSheet.Columns[(int)QColumn.ManHours].Width = ApplyWidthScaling(85);
			if (_showTerrainFactors)
			{
				CostSheet.Columns[(int)QColumn.ManHourCostTerrainFactor].Width = ApplyWidthScaling(85);
			}
			else
			{
				CostSheet.Columns[(int)QColumn.ManHourCostTerrainFactor].Width = 0;
			}
			CostSheet.Columns[(int)QColumn.UnitRatePerManHour].Width = ApplyWidthScaling(85);
			CostSheet.Columns[(int)QColumn.UnitRate].Width = ApplyWidthScaling(85);
			CostSheet.Columns[(int)QColumn.LineTotal].Width = ApplyWidthScaling(100);
			CostSheet.Columns[(int)QColumn.LineTotal + 1].Width = ApplyWidthScaling(10);
		}

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
            this.Cancel();
		}

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			this.Accept();
		}

        #endregion

        #region Utility methods
   
        /// <summary>
        /// Template cell types. CreateCostSheetStyles configures them and some styles use them
        /// directly. ToggleCellLock clones them before setting a lock icon, so the templates
        /// themselves never carry an icon.
        /// </summary>
        private FarPoint.Win.Spread.CellType.CheckBoxCellType _ckType = new CheckBoxCellType();
        private FarPoint.Win.Spread.CellType.NumberCellType _nType = new NumberCellType();
		private FarPoint.Win.Spread.CellType.NumberCellType _unitRateType = new NumberCellType();
		private FarPoint.Win.Spread.CellType.NumberCellType _nqType = new NumberCellType();
		private FarPoint.Win.Spread.CellType.TextCellType _txtType = new TextCellType();
		private FarPoint.Win.Spread.CellType.HyperLinkCellType _hType = new HyperLinkCellType();
		private FarPoint.Win.Spread.CellType.PercentCellType _pType = new PercentCellType();



		/// <summary>
		/// Renders the stylestring into real styles in the pasted sheet.
		/// </summary>
		/// <param name="SheetControl">Spread control holding the named styles</param>
		/// <param name="CostSheet">Clipped Costsheet to be pasted</param>
		/// <param name="styleName"></param>
		/// <param name="row"></param>
		/// <param name="col"></param>
		private void ParseStyles(FpSpread SheetControl, SheetView CostSheet, string styleName, int row, int col)
		{
			// An unknown name gives null here, and the cell is then left unchanged.
			NamedStyle namedStyle = SheetControl.NamedStyles.Find(styleName);
			if (namedStyle != null)
			{

				CostSheet.Cells[row, col].BackColor = namedStyle.BackColor;
				CostSheet.Cells[row, col].ForeColor = namedStyle.ForeColor;
				CostSheet.Cells[row, col].Locked = namedStyle.Locked;
				CostSheet.Cells[row, col].Font = namedStyle.Font;
				CostSheet.Cells[row, col].HorizontalAlignment = namedStyle.HorizontalAlignment;
				CostSheet.Cells[row, col].Border = namedStyle.Border;
				// A cell type already set on the cell, such as a lock-icon number type, wins over
				// the style's type.
				if (namedStyle.CellType != null && CostSheet.Cells[row, col].CellType == null)
				{
						CostSheet.Cells[row, col].CellType = namedStyle.CellType;
				}


			}

		}

#endregion

#region Screen update methods
		/// <summary>
		/// Saves the sheet, recalculates the component, refreshes the parent form and raises the
		/// close event with cancelled false. It needs a parent form and a handler on the event it
		/// raises. Any failure comes back as an ApplicationException after the cursor is reset.
		/// </summary>
		public  void Accept()
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                this.Save();
                this._qfdc.Calculate();
                // Repaints the hosting form after the recalculation; a control with no parent form
                // throws here and ends in the catch below.
                this.ParentForm.Refresh();

                if (this._subComponent)
                {
                    switch (this._qfdc.ComponentType)
                    {
                        case ComponentType.SUBSEA:
                        case ComponentType.PIPELINE:
                            {
                                QFieldDevSubComponent mainQFDSC = (QFieldDevSubComponent)this._mainComponent.SubProject.FindComponentByName(this._qfdc.Name);
                                QFieldDevSubComponent subQFDSC = (QFieldDevSubComponent)this._qfdc;
                                break;
                            }
                        default:
                            break;
                    }


                    // A sub-component's new total is pushed onto the parent cost value before the
                    // sub-sheet closes.
                    this._subCV.CostValue = ((IQCostEngine)this._qfdc).RootCostValue.CostValue;
                    // Rounding and mode go back to their defaults before the close event is
                    // raised.
                    this._round = -3;
                    this._subComponent = false;
                    this.ClosedSub(this._qfdc, false);
                }
                else
                {
                    this._qfdc.CalculateMeOnly();
                    this.Closed(this._qfdc, false);
                }
            }
            catch (Exception ex)
            {
                // Any failure while saving or closing is rethrown with context; the finally block
                // still restores the cursor.
                throw new ApplicationException("Error accepting component.", ex);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

		/// <summary>
		/// Raises the close event with cancelled true, without saving. Edits have already gone
		/// through Save in fpCost_Change and in the menu handlers, so they are not undone here.
		/// </summary>
		public  void Cancel()
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                this.ParentForm.Refresh();

                if (this._subComponent)
                {
                    this._subComponent = false;
                    this.ClosedSub(this._qfdc, true);
                }
                else
                {
                    this.Closed(this._qfdc, true);
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Error cancelling component.", ex);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }

          
		}
		private void ctxLockUnlock_Click(object sender, System.EventArgs e)
		{
			// Scroll position of the first viewport, taken before Reset rebuilds the sheet.
			int topRow = fpCost.GetViewportTopRow(0);
			// _row and _col were stored when the context menu was opened by the right click.
			bool b = IsCellLocked(fpCost.ActiveSheet.Cells[_row, _col]);

			// The check mark shows the new state.
			ctxLockUnlock.Checked = !b;
			ToggleCellLock(!b, fpCost.ActiveSheet, _row, _col, _lastActiveCell.IsCheckBox);
			// Saving and resetting redraws the sheet with the new lock icon. The active cell and
			// scroll position are restored afterwards because Reset rebuilds the sheet.
			Save();
			Reset(_qfdc, _subSectionTitle);
			fpCost.ActiveSheet.SetActiveCell(_lastActiveCell.Row, _lastActiveCell.Col);
			fpCost.SetViewportTopRow(0, topRow);
		}

		/// <summary>
		/// Opens the comment dialog with empty text. On OK the comment goes onto the right-clicked
		/// cell, switching its icon to the commented lock, and Save copies it into the data. The
		/// sheet is not rebuilt.
		/// </summary>
		private void ctxInsertComment_Click(object sender, System.EventArgs e)
		{
			Cell cell = fpCost.ActiveSheet.Cells[_row, _col];

			frmUserComment.Output output = frmUserComment.Show(this, string.Empty);

			if (output.Result != DialogResult.OK)
			{
				// User cancelled
				return;
			}

			UserComment userComment = new UserComment(output.Comment);

			SetUserComment(cell, userComment);

			Save();
		}

		private void ctxEditComment_Click(object sender, System.EventArgs e)
		{
			Cell cell = fpCost.ActiveSheet.Cells[_row, _col];
			// This item is visible only when HasUserComment was true for the cell, so cellData is
			// not null here.
			CostSheetCellData cellData = GetCellData(cell);

			if (cellData.UserComment == null)
			{
				// No comment
				return;
			}

			frmUserComment.Output output = frmUserComment.Show(this, cellData.UserComment.CommentText);

			if (output.Result != DialogResult.OK)
			{
				// User cancelled
				return;
			}

			UserComment userComment = new UserComment(output.Comment);

			SetUserComment(cell, userComment);

			Save();
		}

		private void ctxDeleteComment_Click(object sender, System.EventArgs e)
		{
			// DeleteUserComment leaves unlocked cells unchanged; Save then writes the removal into
			// the data.
			Cell cell = fpCost.ActiveSheet.Cells[_row, _col];

			DeleteUserComment(cell);

			Save();
		}

		/// <summary>
		/// Applies or removes a user lock on one cell by giving it a cloned cell type with or
		/// without a lock icon. The font becomes bold when locked and regular when not. Unlocking
		/// also deletes the cell's comment and resets the text colour.
		/// </summary>
		private void ToggleCellLock(bool LockCell, SheetView CostSheet, int row, int col, bool treatAsBoolean)
		{
			bool isnumeric = false;
			bool isPercent = false;
			bool isCheckBox = false;
			bool isRate = false;
			FarPoint.Win.Spread.CellType.NumberCellType _nq;
			FarPoint.Win.Spread.CellType.NumberCellType unitRate;
			FarPoint.Win.Spread.CellType.NumberCellType _num;
			FarPoint.Win.Spread.CellType.PercentCellType _perc;
			FarPoint.Win.Spread.CellType.CheckBoxCellType ckType;
			
			// Working on clones keeps the icon off the shared template types.
			_num = (NumberCellType)_nType.Clone();
			unitRate = (NumberCellType)_unitRateType.Clone();
			_nq = (NumberCellType)_nqType.Clone();
			_perc = (PercentCellType)_pType.Clone();
			ckType = (CheckBoxCellType)_ckType.Clone();
			
			// Rows below 8 are the title and column headers. Title, quantity and unit cells are
			// never user-locked.
			if (row < 8)
				return;
			else if (col == (int)QColumn.Unit || col == (int)QColumn.Quantity || col == (int)QColumn.LineTitle || col == (int)QColumn.LineTitle-1)
			{
				return;
			}
			// A total cell gets past this point only when it is not read-only, and it is then
			// handled by the plain-number branch at the end.
			bool isTotal = col == (int)QColumn.LineTotal;
			Cell c = CostSheet.Cells[row, col];
			bool locked = c.Locked;
			// A locked total cell is left alone.
			if (isTotal && locked)
			{
				return;
			}
			if (col == (int)QColumn.ProductivityTerrainFactor || col == (int)QColumn.ManHoursPerUnit || col == (int)QColumn.ManHourCostTerrainFactor || col == (int)QColumn.UnitRatePerManHour)
			{
				string text = c.Text;
				double nr;
				System.Globalization.NumberStyles style = System.Globalization.NumberStyles.Number;

				// Text that does not parse as a number in the current culture is treated as a
				// percentage cell.
				if (double.TryParse(text, style, CultureInfo.CurrentCulture, out nr))
				{
					isnumeric = true;
					
				}
				else
				{
					isPercent = true;
				}
			}
			else if (col == (int)QColumn.UnitRate)
			{
				isRate = true;
				
			}
			// Locking sets a bold font and an icon chosen by whether the cell has a note.
			if (LockCell == true)
			{
				c.Font = new Font(this.SansSerifFontFamily, _fontSmall, FontStyle.Bold);

				// A cell with a note gets the commented lock icon so the comment stays visible.
				if (String.IsNullOrEmpty(c.Note))
				{
					_perc.BackgroundImage = _lockedImg;
					_num.BackgroundImage = _lockedImg;
					unitRate.BackgroundImage = _lockedImg;
					_nq.BackgroundImage = _lockedImg;

					ckType.BackgroundImage = _lockedImg;
				}
				else
				{
					_perc.BackgroundImage = _lockedCommentedImg;
					_num.BackgroundImage = _lockedCommentedImg;
					unitRate.BackgroundImage = _lockedCommentedImg;
					_nq.BackgroundImage = _lockedCommentedImg;

					ckType.BackgroundImage = _lockedCommentedImg;
				}
			}
			else
			{
				// Unlocking always removes the cell's comment, since comments only exist on locked
				// cells.
				DeleteUserComment(c);
				c.Font = new Font(this.SansSerifFontFamily, _fontSmall);
				
				// Unlocked input columns return to the editable colour; other columns return to
				// black.
				switch (col)
				{

					case (int)QColumn.ProductivityTerrainFactor:
					case (int)QColumn.ManHoursPerUnit:
					case (int)QColumn.ManHourCostTerrainFactor:
					case (int)QColumn.UnitRatePerManHour:
						c.ForeColor = _EditableCellTextColour;
						break;
					case (int)QColumn.LineTotal:
						if (c.Locked)
						{
							c.ForeColor = _EditableCellTextColour;
						}
						else
						{
							c.ForeColor = Color.Black;
						}
						break;
					default:
						c.ForeColor = Color.Black;
						break;
				}

			}
			if (isCheckBox)
			{
				c.Locked = LockCell;
			}


			if (isPercent)
			{
				c.CellType = _perc;
			}
			else if (isCheckBox)
			{
				c.CellType = ckType;
			}
			else if (isnumeric)
			{
				// The decimal places of the current cell type are kept so locking does not change
				// how the value is displayed.
				int dps = ((NumberCellType)c.CellType).DecimalPlaces;
				// Both the number branch and the unit-rate branch rebuild the type from the
				// quantity template with the cell's current decimals. The cell's CellType must
				// therefore already be a NumberCellType, or the cast throws InvalidCastException.
				NumberCellType cellType = CloneCellType(_nq, dps);
				c.CellType = cellType;
			}
			else if (isRate)
			{
				int dps = ((NumberCellType)c.CellType).DecimalPlaces;
				NumberCellType cellType = CloneCellType(_nq, dps);
				c.CellType = cellType;
			}
			else
			{
				// Any other cell gets the plain number type, which has 0 decimal places.
				c.CellType = _num;
			}
		}

#endregion

#region Event handlers

		/// <summary>
		/// Checks the cell the user is leaving, taken from the _lastActiveCell snapshot, for a
		/// changed value. A change locks that cell and, for a top-level component, saves. It must
		/// run before ChangeCell overwrites the snapshot with the next cell.
		/// </summary>
		private void HandleCellChange()
		{
			double NewValue = 0;
			string StrValue = "";
			bool hasChanged = false;
			if (!(_lastActiveCell.IsLocked))
			{
				
				// Column 4 is Unit, which is never compared.
				if (_lastActiveCell.Col != 4)
				{
					if (_lastActiveCell.IsText)
					{
						if (fpCost.ActiveSheet.Cells[_lastActiveCell.Row, _lastActiveCell.Col].Value != null)
						{
							StrValue = fpCost.ActiveSheet.Cells[_lastActiveCell.Row, _lastActiveCell.Col].Value.ToString();
							// Text cells are compared as strings against the snapshot's numeric
							// value turned into text.
							hasChanged = !(StrValue == _lastActiveCell.Value.ToString());
						}
					}
					else if (_lastActiveCell.IsPercentage)
					{
						NewValue = System.Convert.ToDouble(fpCost.ActiveSheet.Cells[_lastActiveCell.Row, _lastActiveCell.Col].Value);
						hasChanged = !(NewValue == _lastActiveCell.Value);
					}
					else if (_lastActiveCell.IsCheckBox)
					{
						NewValue = System.Convert.ToDouble(fpCost.ActiveSheet.Cells[_lastActiveCell.Row, _lastActiveCell.Col].Value);
						hasChanged = !(NewValue == _lastActiveCell.Value);
					}
					else
					{
						StrValue = fpCost.ActiveSheet.Cells[_lastActiveCell.Row, _lastActiveCell.Col].Text;
						try
						{
							// Text that cannot be converted becomes 0 and is written back into the
							// cell.
							NewValue = System.Convert.ToDouble(StrValue);
						}
						catch
						{
							NewValue = 0.0;
							// The fallback 0 is written back as text, so the cell shows 0.
							fpCost.ActiveSheet.Cells[_lastActiveCell.Row, _lastActiveCell.Col].Text = NewValue.ToString();
						}
						finally
						{
							hasChanged = !(NewValue == _lastActiveCell.Value);
						}
					}
					// Any changed value marks the cell as user-locked.
					if (hasChanged)
					{
						ToggleCellLock(true, fpCost.ActiveSheet, _lastActiveCell.Row, _lastActiveCell.Col, _lastActiveCell.IsCheckBox);
						// For a sub-component, saving is left to Accept.
						if (!_subComponent)
						{
							Save();
						}
					}
				}
			}
		}

		/// <summary>
		/// Whether a cell can be changed depends on its style name, not its column index. A
		/// read-only cell or a zero-width (hidden) terrain column is never changeable. Example:
		/// fabrication hides both terrain columns.
		/// </summary>
		private bool IsChangeableCell(int row, int col)
		{
			int tfCol = 0;
			string style = fpCost.ActiveSheet.Cells[row, col].ParentStyleName;
			// Checked in this order. "ManHourCostTerrainFactor" contains neither
			// "ProductivityTerrainFactor" nor "ManHoursPerUnit", so each input style maps to
			// exactly one column. Header and other styles map to 0.
			if (style.IndexOf("ProductivityTerrainFactor") != -1)
			{
				tfCol = 5;
			}
			else if (style.IndexOf("ManHoursPerUnit") != -1)
			{
				tfCol = 6;
			}
			else if (style.IndexOf("ManHourCostTerrainFactor") != -1)
			{
				tfCol = 8;
			}
			else if (style.IndexOf("UnitRatePerManHour") != -1)
			{
				tfCol = 9;
			}
			bool locked = fpCost.ActiveSheet.Cells[row, col].Locked;
			if (tfCol == 0 | locked)
			{ return false; }
			// The width is checked for the column number found from the style, not for the cell's
			// own column.
			if(fpCost.ActiveSheet.Columns[tfCol].Width == 0)
			{ return false; }
			
			return true;
		}

		private void fpCost_TextTipFetch(object sender, TextTipFetchEventArgs e)
		{
			// The tip is shown only for cells with a note. Any lookup error just leaves the tip
			// hidden.
			e.ShowTip = false;

			try
			{
				// Look for a user comment
				string userComment = fpCost.ActiveSheet.Cells[e.Row, e.Column].Note;

				if (!string.IsNullOrEmpty(userComment))
				{
					e.ShowTip = true;
					e.TipText = userComment;
				}
			}
			catch { }
		}


		/// <summary>
		/// Snapshots a changeable cell for HandleCellChange and, on a right click, opens the
		/// lock/comment menu for it. A non-changeable cell only marks the snapshot locked and
		/// returns. Any exception inside the try is swallowed.
		/// </summary>
		private void ChangeCell(int row, int column, MouseButtons ButtonClicked, int X, int Y)
		{
			try
			{

				// Clicks on cells that cannot be changed mark the snapshot locked, so
				// HandleCellChange ignores them.
				if (!(IsChangeableCell(row, column)))
				{
					this._lastActiveCell.IsLocked = true;
					return;
				}

				if (ButtonClicked == MouseButtons.Right)
				{
					_row = row;
					_col = column;

					Cell cell = fpCost.ActiveSheet.Cells[_row, _col];
					bool locked = IsCellLocked(cell);

					// The menu's check mark shows the current lock state.
					ctxLockUnlock.Checked = locked;

					switch ((QColumn)_col)
					{
						// For the specified columns only show context menu items if the cell is locked
						// ie. to unlock or add/edit/delete comments
						case QColumn.ManHoursPerUnit:
						case QColumn.ProductivityTerrainFactor:
						case QColumn.ManHourCostTerrainFactor:
						case QColumn.UnitRatePerManHour:

							// Hide/Show user comment menu items as per the requirement
							bool hasUserComment = HasUserComment(cell);
							// Insert is offered only on locked cells without a comment; edit and
							// delete only on locked cells with one.
							ctxInsertComment.Visible = locked && !hasUserComment;
							ctxEditComment.Visible = locked && hasUserComment;
							ctxDeleteComment.Visible = locked && hasUserComment;
							break;
						default:
							ctxInsertComment.Visible = false;
							ctxEditComment.Visible = false;
							ctxDeleteComment.Visible = false;							
							break;
					}
					// The menu opens at the click point, relative to the grid.
					ctxLock.Show(this.fpCost, new Point(X, Y));
				}

				_lastActiveCell.Col = column;
				_lastActiveCell.Row = row;
				if (this.fpCost.ActiveSheet.Cells[row, column].CellType == null)
				{
					// Only IsText is set for a cell with no type; the percentage and checkbox
					// flags keep their earlier values.
					_lastActiveCell.IsText = true;
				}

				else
				{
					_lastActiveCell.IsPercentage = this.fpCost.ActiveSheet.Cells[row, column].CellType.GetType() == _pType.GetType();
					_lastActiveCell.IsCheckBox = this.fpCost.ActiveSheet.Cells[row, column].CellType.GetType() == _ckType.GetType();
					_lastActiveCell.IsText = this.fpCost.ActiveSheet.Cells[row, column].CellType.GetType() == _txtType.GetType();
				}


				if (_lastActiveCell.IsPercentage)
				{
					double NewValue;
					if (double.TryParse(this.fpCost.ActiveSheet.Cells[row, column].Value.ToString(), out NewValue))
					{
						_lastActiveCell.Value = NewValue;
					}
				}
				else if (_lastActiveCell.IsCheckBox)
				{
					double NewValue;
					if (double.TryParse(this.fpCost.ActiveSheet.Cells[row, column].Value.ToString(), out NewValue))
					{
						_lastActiveCell.Value = NewValue;
					}
				}
				else
				{
					double NewValue;
					// double.TryParse without a culture uses the current culture and allows
					// thousand separators, so "1,234" reads as 1234 in an English culture. When
					// the parse fails, the snapshot keeps its previous Value.
					if (double.TryParse(this.fpCost.ActiveSheet.Cells[row, column].Text, out NewValue))
					{
						_lastActiveCell.Value = NewValue;
					}
				}
				_lastActiveCell.IsLocked = IsCellLocked(this.fpCost.ActiveSheet.Cells[row, column]);
			}
			catch
			{

			}
			// The cell is activated without entering edit mode.
			this.fpCost.ActiveSheet.SetActiveCell(row, column);
			this.fpCost.EditMode = false;
		}

		/// <summary>
		/// A left click first checks the previous cell for a change. A right click on a multi-cell
		/// selection opens Lock all/Unlock all and stops there. Otherwise the clicked cell is
		/// snapshotted, and the Ctrl/Shift+Space overrides follow whether that cell is changeable.
		/// </summary>
		private void fpCost_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				HandleCellChange();
			}
			else if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				if (this.MultipleCellsSelected())
				{
					ctxLockUnlockAll.Show(this.fpCost, new Point(e.X, e.Y));
					return;
				}
			}

			ChangeCell(e.Row, e.Column, e.Button, e.X, e.Y);		

			if (!IsChangeableCell(e.Row, e.Column))
			{
				this.RestoreDefaultKeystrokeBehaviour();
				return;
			}

			this.OverrideDefaultKeystrokeBehaviour();
			if (this.fpCost.ActiveSheet.Cells[e.Row, e.Column].CellType != null)
			{
				if (this.fpCost.ActiveSheet.Cells[e.Row, e.Column].CellType.GetType() == this._ckType.GetType())
				{
					if (e.Button == System.Windows.Forms.MouseButtons.Left)
					{
						// Check box values are flipped by hand here, then focus moves to the unit
						// rate column.
						bool val = (bool)(this.fpCost.ActiveSheet.Cells[e.Row, e.Column].Value);
						this.fpCost.ActiveSheet.Cells[e.Row, e.Column].Value = !val;
						this.fpCost.Refresh();
						this.fpCost.ActiveSheet.SetActiveCell(e.Row, (int)QColumn.UnitRate);
					}
				}
			}
		}

		private void fpCost_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
		{

			// An edit locks the cell, saves, then rebuilds the section data and redraws the rows
			// on the current sheet.
			_lastActiveCell.IsLocked = true;
			ToggleCellLock(true, fpCost.ActiveSheet, _lastActiveCell.Row, _lastActiveCell.Col, _lastActiveCell.IsCheckBox);
			Save();
			_qfdc.CostSheetChanged();
			// The formula chains are rebuilt from scratch on every refresh; if they were kept,
			// references would be added twice.
			_totalCostFormula = "";
			_subTotalFormula = "";
			_certConTotalFormula = "";
			int section = 0;
			this.FillSection(null, _qceDisplayManHoursSubSheet.RootCostValue, ref section);
			// Redraws over the live sheet without trimming or re-freezing rows. The fresh
			// _sections from FillSection receive the new LineItemRow entries.
			RefreshSections(fpCost.ActiveSheet);
			RestoreDefaultKeystrokeBehaviour();
        }

        /// <summary>
        /// Handle the cell entry in spreadsheet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void fpCost_EnterCell(object sender, FarPoint.Win.Spread.EnterCellEventArgs e)
		{

			// HandleCellChange runs before ChangeCell, so it compares the cell just left rather
			// than the one entered. ChangeCell then snapshots the new cell as if it had been
			// left-clicked.
			if (IsChangeableCell(e.Row, e.Column))
			{
				OverrideDefaultKeystrokeBehaviour();
			}
			else
			{
				RestoreDefaultKeystrokeBehaviour();
			}
			HandleCellChange();
			ChangeCell(e.Row, e.Column, MouseButtons.Left, 0, 0);
		}

		private void ActiveSheet_Changed(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
		{
			Save();
		}

		private QCostValue GetQCostValue(string name, QCostValue qcvalParent)
		{
			QCostValue qcvalChild = null;

			foreach (QCostValue qcv in qcvalParent.LineItems.Values)
			{
				// The search is depth-first and stops at the first match. It returns null when no
				// descendant has the name.
				if (qcvalChild != null)
				{
					break;
				}
				if (qcv.Name == name)
				{
					qcvalChild = qcv;
				}
				else
				{
					qcvalChild = GetQCostValue(name, qcv);
				}
			}
			return qcvalChild;
		}
		#endregion
		/// <summary>
		/// Switch off ctrl-space, shift-space behaviours during certain events.
		/// </summary>

		private void OverrideDefaultKeystrokeBehaviour()
		{
			InputMap im;

			im = new InputMap();
			// The new InputMap is replaced at once by the grid's own map, so Put changes the
			// grid's live bindings used while a child of the grid has focus.
			im = this.fpCost.GetInputMap(InputMapMode.WhenAncestorOfFocused);

			Keystroke ctrlSpaceKeyStroke = new Keystroke(Keys.Space, (Keys.Control));
			Keystroke selectAll = new Keystroke(Keys.Space, Keys.Shift);
			// Both keystrokes map to no action while an input cell is active.
			im.Put(ctrlSpaceKeyStroke, SpreadActions.None);
			im.Put(selectAll, SpreadActions.None);
		}

		/// <summary>
		/// Restore ctrl-space, shift-space behaviours during certain events.
		/// </summary>

		private void RestoreDefaultKeystrokeBehaviour()
		{
			InputMap im;

			im = new InputMap();
			im = this.fpCost.GetInputMap(InputMapMode.WhenAncestorOfFocused);

			Keystroke ctrlSpaceKeyStroke = new Keystroke(Keys.Space, (Keys.Control));
			Keystroke selectAll = new Keystroke(Keys.Space, Keys.Shift);
			// Removes exactly the two mappings that OverrideDefaultKeystrokeBehaviour added.
			im.Remove(ctrlSpaceKeyStroke);
			im.Remove(selectAll);
		}

		private bool MultipleCellsSelected()
		{
			bool retVal = false;
			// Only the first selection range is examined.
			CellRange[] cr = this.fpCost.ActiveSheet.GetSelections();
			if (cr.Length != 0)
			{
				CellRange c = cr[0];
				// A single-cell selection does not count as multiple.
				if (c.RowCount < 2 && c.ColumnCount < 2)
				{
					retVal = false;
				}
				else
				{
					// The scan stops at the first changeable cell. For example, a 1x3 range counts
					// as multiple if any one of its three cells is an input.
					for (int row = c.Row; row < c.Row + c.RowCount; row++)
					{
						for (int col = c.Column; col < c.Column + c.ColumnCount; col++)
						{
							// One changeable cell is enough to offer Lock all / Unlock all.
							if (this.IsChangeableCell(row, col))
							{
								retVal = true;
								break;
							}
						}
						if (retVal)
						{
							break;
						}
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Generates a Rounding excel formula which always has x Significant figures
		/// </summary>
		/// <param name="formula">Formula to be magically rounded</param>
		/// <param name="magicNumber">Number of SF for rounding</param>
		/// <returns></returns>
		private static string MagicRounding(string formula, int magicNumber)
		{
			// (1- LEN(ROUND(X,0)) gives the negative of the number of digits in the whole bit of the number
			string retVal = string.Format("{0}-LEN(INT({1}))", magicNumber.ToString(CultureInfo.InvariantCulture), formula);

			// The digit count is the length of the integer part. Example: for 1234.5 this gives
			// 3-4 = -1, so ROUND(x,-1) = 1230.
			return string.Format("ROUND({0},{1})", formula, retVal);
		}

		// Locking the entire selection
		private void LockAll(bool lockFlag)
        {
            // Only the first selection range is toggled. ToggleCellLock skips rows below 8 and
            // non-input columns, and the sheet is saved and rebuilt once, after every cell has
            // been handled.
            CellRange activeSelection = this.fpCost.ActiveSheet.GetSelection(0);
            // There is no selection to lock.
            if (activeSelection == null)
            {
                return;
            }
            for (int row = activeSelection.Row; row < activeSelection.Row + activeSelection.RowCount; row++)
            {
                for (int col = activeSelection.Column; col < activeSelection.Column + activeSelection.ColumnCount; col++)
                {
                    if (this.IsChangeableCell(row, col))
                    {
                        this.ToggleCellLock(lockFlag, fpCost.ActiveSheet, row, col, false);
                    }
                }
            }
            // The whole sheet is saved and rebuilt once after all cells in the selection have been
            // toggled.
            Save();
            Reset(_qfdc, _subSectionTitle);
		}
	}
}
