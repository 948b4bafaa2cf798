/*
 * Hosts a spreadsheet dialog for operating-cost figures built by an Opex model. In it the user can
 * view and override values, drill into sections, print reports, chart a row and export to Excel.
 * The constructor has the model fill the spread and keeps its segments so that sheet names can
 * later be mapped to report types. Editing clears a cell's formula when editing starts. The cell
 * is then locked with that formula saved, or the formula is put back when the edit is cancelled,
 * rejected or left unchanged. Drilling into and out of sections relies on row indices kept in cell
 * Tags, and a one-shot timer repositions the view after rows are shown; GetEdits collects every
 * locked cell as a value for the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Opex;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.QuestorShared;

using System.IO;
using System.ComponentModel;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Summary description for frmOpex.
	/// </summary>
	public partial class frmOpex : frmProjectNotesDialog
	{

		/// <summary>
		/// Column whose Tag, on a section's top row, holds the row to return to; OnOK and
		/// Timer1_Tick treat a non-null Tag here as being inside a drilled-in section.
		/// </summary>
		private const int RETURN_TAG_COL = 5;

		/// <summary>
		/// Model that built the sheets; used again to look up segments when printing, to rebuild a
		/// fresh copy for the full export, and for its summary flag.
		/// </summary>
		private Opex _opex;

		public FpSpreadWithClipboardFix fpOpex;
		private SheetView fpOpex_Sheet1;
		private TextBox textBox1;
		private ContextMenu ctxLock;
		private MenuItem ctxLockUnlock;
		/// <summary>
		/// Segment objects kept so DoPrintReport can match the active sheet name to a report; any
		/// of them may be null when the model lacks that segment.
		/// </summary>
		private OpexOffshore _OpexOffshoreInstance;
		private OpexOnshore _OpexOnshoreInstance;
		private OpexLngRegasOnshore _OpexLngRegasOnshoreInstance;
		private OpexLngLiquefactionOnshore _OpexLngLiquefactionOnshoreInstance;
		private OpexSummary _OpexSummary;
		/// <summary>
		/// Row and column of the last right-clicked cell; the context-menu handlers act on this
		/// cell, not on whatever cell is active when they run.
		/// </summary>
		private int _cellRow;
		private int _cellColumn;
        /// <summary>
        /// Text of the cell at its last click. fpOpex_Change and fpOpex_ComboCloseUp compare it
        /// with the cell's text to tell whether the value changed, and both reset it to null
        /// afterwards.
        /// </summary>
        private string _CellValue;
        /// <summary>
        /// Formula taken off the cell when editing began; empty means there is nothing to lock with
        /// or restore. Set in fpOpex_EditModeStarting and cleared once used.
        /// </summary>
        private string _FormulaBeforeEditing = string.Empty;
        /// <summary>
        /// Cell captured when editing starts; the cancel and error handlers restore its formula
        /// even if the active cell has since moved.
        /// </summary>
        private Cell _CellBeingEdited;
        /// <summary>
        /// Formula, trimmed value and text of the cell on entry; fpOpex_Change falls back to them,
        /// in that order, when an "EdNoGen" cell receives non-numeric text.
        /// </summary>
        private string _previousFormula;
		private string _previousValue;
		private string _previousText;

		private MainMenu mainMenu1;
		private MenuItem mnuShow;
		private MenuItem mnuShowHeadings;
		private MenuItem mnuShowGrid;
		private IContainer components; 	//required designer variable
		private ImageList imlToolbarMain;
		private ToolBar tbrMain;
		private ToolBarButton tbnSep1;
		private ToolBarButton tbnPrint;
		private ToolBarButton tbnPrintPreview;
		private ToolBarButton tbnExcelExport;
		private ToolBarButton tbnSep2;
		private MenuItem mnuShowAll;
		private MenuItem mnuShowWidths;
		private Timer Timer1;
		private MenuItem mnuExportToExcel;
		private MenuItem ctxLockFillRight;
		private MenuItem ctxLockFillLeft;
		private MenuItem ctxLockSep1;
		private MenuItem ctxLockLockAll;
		private MenuItem ctxLockUnlockAll;
		private MenuItem ctxLockChartOpex;
		private ToolBarButton tbnSep3;
		private ToolBarButton tbnUnlockAll;

		private MenuItem ctxInsertComment;
		private MenuItem ctxEditComment;
		private MenuItem ctxDeleteComment;

		/// <summary>
		/// Width rule passed to OpexStylist; the toolbar handler switches it to Fixed for export
		/// and back to Default afterwards.
		/// </summary>
		public OpexStylist.ColumnWidthMode _ColumnWidthMode;

		#region Constructors

		/// <summary>
		///  constructor
		/// </summary>
		public frmOpex()
		{
			InitializeComponent();
		}

		/// <summary>
		///  Creates the form for the given opex model
		/// </summary> 
		/// <param name="opex">Opex object</param>
		public frmOpex(Opex opex) : this()
		{
			this._opex = opex;
			// Sheets are cleared so Create builds the model's sheets on an empty spread rather
			// than next to the designer's placeholder sheet.
			this.fpOpex.Sheets.Clear();
			this._opex.Create(this.fpOpex);

			// Runs after Create because it selects the summary sheet and hooks the spread's
			// edit-mode events.
			frmOpexLoad(
				opex.Offshore, 
				opex.Onshore, 
				opex.LngRegasificationOnshore, 
				opex.LngLiquefactionOnshore,
				opex.CombinedSummary);
		}

		#endregion

		#region Windows Forms Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOpex));
			this.fpOpex = new RalnoTo.Questor.CoreUI.FpSpreadWithClipboardFix();
			this.fpOpex_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.ctxLock = new System.Windows.Forms.ContextMenu();
			this.ctxLockUnlock = new System.Windows.Forms.MenuItem();
			this.ctxInsertComment = new System.Windows.Forms.MenuItem();
			this.ctxEditComment = new System.Windows.Forms.MenuItem();
			this.ctxDeleteComment = new System.Windows.Forms.MenuItem();
			this.ctxLockFillRight = new System.Windows.Forms.MenuItem();
			this.ctxLockFillLeft = new System.Windows.Forms.MenuItem();
			this.ctxLockSep1 = new System.Windows.Forms.MenuItem();
			this.ctxLockLockAll = new System.Windows.Forms.MenuItem();
			this.ctxLockUnlockAll = new System.Windows.Forms.MenuItem();
			this.ctxLockChartOpex = new System.Windows.Forms.MenuItem();
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.mnuShow = new System.Windows.Forms.MenuItem();
			this.mnuShowHeadings = new System.Windows.Forms.MenuItem();
			this.mnuShowGrid = new System.Windows.Forms.MenuItem();
			this.mnuShowAll = new System.Windows.Forms.MenuItem();
			this.mnuShowWidths = new System.Windows.Forms.MenuItem();
			this.mnuExportToExcel = new System.Windows.Forms.MenuItem();
			this.Timer1 = new System.Windows.Forms.Timer(this.components);
			this.imlToolbarMain = new System.Windows.Forms.ImageList(this.components);
			this.tbrMain = new System.Windows.Forms.ToolBar();
			this.tbnSep1 = new System.Windows.Forms.ToolBarButton();
			this.tbnPrint = new System.Windows.Forms.ToolBarButton();
			this.tbnPrintPreview = new System.Windows.Forms.ToolBarButton();
			this.tbnSep2 = new System.Windows.Forms.ToolBarButton();
			this.tbnExcelExport = new System.Windows.Forms.ToolBarButton();
			this.tbnSep3 = new System.Windows.Forms.ToolBarButton();
			this.tbnUnlockAll = new System.Windows.Forms.ToolBarButton();
			this.pnlButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpOpex)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpOpex_Sheet1)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlButtons
			// 
			this.pnlButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.pnlButtons.Controls.Add(this.textBox1);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.None;
			this.pnlButtons.Location = new System.Drawing.Point(0, 634);
			this.pnlButtons.Size = new System.Drawing.Size(716, 38);
			this.pnlButtons.Controls.SetChildIndex(this.cmdCancel, 0);
			this.pnlButtons.Controls.SetChildIndex(this.textBox1, 0);
			this.pnlButtons.Controls.SetChildIndex(this.cmdOK, 0);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(754, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(833, 8);
			// 
			// fpOpex
			// 
			this.fpOpex.AccessibleDescription = "";
			this.fpOpex.AllowCellOverflow = true;
			this.fpOpex.AllowEditOverflow = true;
			this.fpOpex.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fpOpex.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.fpOpex.CellNoteIndicatorVisible = false;
			this.fpOpex.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.fpOpex.EditModeReplace = true;
			this.fpOpex.EnableCrossSheetReference = false;
			this.fpOpex.FocusRenderer = defaultFocusIndicatorRenderer1;
			this.fpOpex.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			this.fpOpex.HorizontalScrollBar.Name = "";
			this.fpOpex.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
			this.fpOpex.HorizontalScrollBar.TabIndex = 7;
			this.fpOpex.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.fpOpex.Location = new System.Drawing.Point(4, 32);
			this.fpOpex.Name = "fpOpex";
			this.fpOpex.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.fpOpex.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
			this.fpOpex.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
																				this.fpOpex_Sheet1});
			this.fpOpex.Size = new System.Drawing.Size(720, 602);
			this.fpOpex.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
			this.fpOpex.TabIndex = 1;
			this.fpOpex.TabStop = false;
			this.fpOpex.TabStripInsertTab = false;
			this.fpOpex.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Never;
			this.fpOpex.TextTipPolicy = FarPoint.Win.Spread.TextTipPolicy.Floating;
			this.fpOpex.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			this.fpOpex.VerticalScrollBar.Name = "";
			this.fpOpex.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
			this.fpOpex.VerticalScrollBar.TabIndex = 8;
			this.fpOpex.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.fpOpex.EditModeStarting += new FarPoint.Win.Spread.EditModeStartingEventHandler(this.fpOpex_EditModeStarting);
			this.fpOpex.SheetTabClick += new FarPoint.Win.Spread.SheetTabClickEventHandler(this.fpOpex_SheetTabClick);
			this.fpOpex.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpOpex_Change);
			this.fpOpex.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpOpex_EnterCell);
			this.fpOpex.TextTipFetch += new FarPoint.Win.Spread.TextTipFetchEventHandler(this.fpOpex_TextTipFetch);
			this.fpOpex.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpOpex_CellClick);
			this.fpOpex.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpOpex_ButtonClicked);
			this.fpOpex.ComboCloseUp += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpOpex_ComboCloseUp);
			this.fpOpex.EditError += fpOpex_EditError;
            // 
			// fpOpex_Sheet1
			// 
            this.fpOpex_Sheet1.Reset();
			this.fpOpex_Sheet1.SheetName = "OPEX analysis";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpOpex_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpOpex_Sheet1.AutoCalculation = false;
            this.fpOpex_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpOpex_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.fpOpex_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpOpex_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerDefault";
            this.fpOpex_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpOpex_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpOpex_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpOpex_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.fpOpex_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpOpex_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
            this.fpOpex_Sheet1.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpOpex_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// textBox1
			// 
			this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox1.Location = new System.Drawing.Point(40, 10);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(508, 20);
			this.textBox1.TabIndex = 4;
			this.textBox1.Visible = false;
			// 
			// ctxLock
			// 
			this.ctxLock.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				this.ctxLockUnlock,
																				this.ctxInsertComment,
																				this.ctxEditComment,
																				this.ctxDeleteComment,
																				this.ctxLockFillRight,
																				this.ctxLockFillLeft,
																				this.ctxLockSep1,
																				this.ctxLockLockAll,
																				this.ctxLockUnlockAll,
																				this.ctxLockChartOpex});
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
			// ctxLockFillRight
			// 
			this.ctxLockFillRight.Index = 4;
			this.ctxLockFillRight.Text = "Fill right";
			this.ctxLockFillRight.Click += new System.EventHandler(this.ctxLockFillRight_Click);
			// 
			// ctxLockFillLeft
			// 
			this.ctxLockFillLeft.Index = 5;
			this.ctxLockFillLeft.Text = "Fill left";
			this.ctxLockFillLeft.Click += new System.EventHandler(this.ctxLockFillLeft_Click);
			// 
			// ctxLockSep1
			// 
			this.ctxLockSep1.Index = 6;
			this.ctxLockSep1.Text = "-";
			// 
			// ctxLockLockAll
			// 
			this.ctxLockLockAll.Index = 7;
			this.ctxLockLockAll.Text = "Lock all";
			this.ctxLockLockAll.Click += new System.EventHandler(this.ctxLockLockAll_Click);
			// 
			// ctxLockUnlockAll
			// 
			this.ctxLockUnlockAll.Index = 8;
			this.ctxLockUnlockAll.Text = "Unlock all";
			this.ctxLockUnlockAll.Click += new System.EventHandler(this.ctxLockUnlockAll_Click);
			// 
			// ctxLockChartOpex
			// 
			this.ctxLockChartOpex.Index = 9;
			this.ctxLockChartOpex.Text = "Chart OPEX values";
			this.ctxLockChartOpex.Click += new System.EventHandler(this.ctxLockChartOpex_Click);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mnuShow});
			// 
			// mnuShow
			// 
			this.mnuShow.Index = 0;
			this.mnuShow.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mnuShowHeadings,
																					this.mnuShowGrid,
																					this.mnuShowAll,
																					this.mnuShowWidths,
																					this.mnuExportToExcel});
			this.mnuShow.Text = "Show";
			this.mnuShow.Visible = false;
			// 
			// mnuShowHeadings
			// 
			this.mnuShowHeadings.Index = 0;
			this.mnuShowHeadings.Text = "Row and Column Headings";
			this.mnuShowHeadings.Click += new System.EventHandler(this.mnuShowHeadings_Click);
			// 
			// mnuShowGrid
			// 
			this.mnuShowGrid.Index = 1;
			this.mnuShowGrid.Text = "Grid";
			this.mnuShowGrid.Click += new System.EventHandler(this.mnuShowGrid_Click);
			// 
			// mnuShowAll
			// 
			this.mnuShowAll.Index = 2;
			this.mnuShowAll.Text = "Show all rows and columns";
			this.mnuShowAll.Click += new System.EventHandler(this.mnuShowAll_Click);
			// 
			// mnuShowWidths
			// 
			this.mnuShowWidths.Index = 3;
			this.mnuShowWidths.Text = "Column widths";
			this.mnuShowWidths.Click += new System.EventHandler(this.mnuShowWidths_Click);
			// 
			// mnuExportToExcel
			// 
			this.mnuExportToExcel.Index = 4;
			this.mnuExportToExcel.Text = "Export all to Excel";
			this.mnuExportToExcel.Click += new System.EventHandler(this.mnuExportToExcel_Click);
			// 
			// Timer1
			// 
			this.Timer1.Interval = 10;
			this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
			// 
			// imlToolbarMain
			// 
			this.imlToolbarMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlToolbarMain.ImageStream")));
			this.imlToolbarMain.TransparentColor = System.Drawing.Color.Magenta;
			this.imlToolbarMain.Images.SetKeyName(0, "");
			this.imlToolbarMain.Images.SetKeyName(1, "");
			this.imlToolbarMain.Images.SetKeyName(2, "");
			this.imlToolbarMain.Images.SetKeyName(3, "Unlock all.ico");
			// 
			// tbrMain
			// 
			this.tbrMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.tbnSep1,
																					   this.tbnPrint,
																					   this.tbnPrintPreview,
																					   this.tbnSep2,
																					   this.tbnExcelExport,
																					   this.tbnSep3,
																					   this.tbnUnlockAll});
			this.tbrMain.ButtonSize = new System.Drawing.Size(16, 16);
			this.tbrMain.Divider = false;
			this.tbrMain.DropDownArrows = true;
			this.tbrMain.ImageList = this.imlToolbarMain;
			this.tbrMain.Location = new System.Drawing.Point(0, 0);
			this.tbrMain.Name = "tbrMain";
			this.tbrMain.ShowToolTips = true;
			this.tbrMain.Size = new System.Drawing.Size(728, 26);
			this.tbrMain.TabIndex = 9;
			this.tbrMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbrMain_ButtonClick);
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
			this.tbnPrint.ToolTipText = "Print OPEX report";
			// 
			// tbnPrintPreview
			// 
			this.tbnPrintPreview.ImageIndex = 1;
			this.tbnPrintPreview.Name = "tbnPrintPreview";
			this.tbnPrintPreview.Tag = "PrintPreview";
			this.tbnPrintPreview.ToolTipText = "Preview OPEX report";
			// 
			// tbnSep2
			// 
			this.tbnSep2.Name = "tbnSep2";
			this.tbnSep2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbnExcelExport
			// 
			this.tbnExcelExport.ImageIndex = 2;
			this.tbnExcelExport.Name = "tbnExcelExport";
			this.tbnExcelExport.Tag = "ExcelExport";
			this.tbnExcelExport.ToolTipText = "Export OPEX report to Excel workbook";
			// 
			// tbnSep3
			// 
			this.tbnSep3.Name = "tbnSep3";
			this.tbnSep3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbnUnlockAll
			// 
			this.tbnUnlockAll.ImageIndex = 3;
			this.tbnUnlockAll.Name = "tbnUnlockAll";
			this.tbnUnlockAll.Tag = "UnlockAll";
			this.tbnUnlockAll.ToolTipText = "Unlock all OPEX values";
			// 
			// frmOpex
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(728, 672);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.tbrMain,
																		  this.fpOpex});
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 300);
			this.Name = "frmOpex";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Operating expenditure analysis";
			this.Closed += new System.EventHandler(this.frmOpex_Closed);
			this.FormClosing += new FormClosingEventHandler(this.frmOpex_FormClosing);
			this.Load += new System.EventHandler(this.frmOpex_Load);
			this.Controls.SetChildIndex(this.fpOpex, 0);
			this.Controls.SetChildIndex(this.tbrMain, 0);
			this.Controls.SetChildIndex(this.pnlButtons, 0);
			this.pnlButtons.ResumeLayout(false);
			this.pnlButtons.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpOpex)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpOpex_Sheet1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		
		/// <summary>
		/// Stores the segments and shows the sheet tabs only when a combined summary exists,
		/// opening on the summary sheet. It then picks the help page and subscribes to the
		/// edit-mode events.
		/// </summary>
		void frmOpexLoad(OpexOffshore opExOff, OpexOnshore opExOn, OpexLngRegasOnshore opExLngRegasOn, OpexLngLiquefactionOnshore opExLngLiquefactionOn, OpexSummary summary)
		{
			this._OpexOffshoreInstance = opExOff;
			this._OpexOnshoreInstance = opExOn;
			this._OpexLngRegasOnshoreInstance = opExLngRegasOn;
			this._OpexLngLiquefactionOnshoreInstance = opExLngLiquefactionOn;
			this._OpexSummary = summary;
			
			if(this._OpexSummary != null)
			{
				fpOpex.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Always;
				fpOpex.ActiveSheet = this._OpexSummary.OpexSheet;
			}

			// The offshore page is the default; the onshore page is chosen only when there is no
			// offshore segment but there is an onshore one.
			string _helpTopic = @".\QUESTOR_Offshore\Modelling_an_Offshore_Field\OPEX\28_1_Introduction.htm";
			if (opExOff != null)
			{
				_helpTopic = @".\QUESTOR_Offshore\Modelling_an_Offshore_Field\OPEX\28_1_Introduction.htm";
			}
			else if (opExOn != null)
			{
				_helpTopic = @".\QUESTOR_Onshore\Modelling_an_Onshore_Field\OPEX\Onshore_OPEX_-_About.htm";
			}
			
			// now set for use
			this.HelpTopic = _helpTopic;

			// These handlers add and remove the editor's cancel handler around each edit, so a
			// cancelled edit can put the formula back.
			fpOpex.EditModeOn += new EventHandler(Workbook_EditModeOn);
            fpOpex.EditModeOff += new EventHandler(Workbook_EditModeOff);
		}

		/// <summary>
		/// Asks the summary to recompute; callers must make sure _OpexSummary is set.
		/// </summary>
		private void UpdateOverallSummary()
		{
			this._OpexSummary.UpdateOverallSummary();
		}

        /// <summary>
        /// Matches the sheet name against each known segment in turn, and the first match sets the
        /// segment type and report title. A sheet matching none throws. Without a printer, a
        /// message is shown and nothing else happens.
        /// </summary>
        private void DoPrintReport(FarPoint.Win.Spread.SheetView sheet, bool preview)
        {
            if (ReportDocument.PrinterAvailable)
            {
                OpexSegmentType segmentType;
                string reportName;

                string sheetname = sheet.SheetName;

                if (this._OpexOffshoreInstance != null &&
                    sheetname == this._OpexOffshoreInstance.SheetName)
                {
                    segmentType = OpexSegmentType.Offshore;
                    reportName = "QUE$TOR Offshore OPEX Report";
                }
                else if (this._OpexOnshoreInstance != null &&
                    sheetname == this._OpexOnshoreInstance.SheetName)
                {
                    segmentType = OpexSegmentType.Onshore;
                    reportName = "QUE$TOR Onshore OPEX Report";
                }
                else if (this._OpexLngRegasOnshoreInstance != null &&
                    sheetname == this._OpexLngRegasOnshoreInstance.SheetName)
                {
                    segmentType = OpexSegmentType.LngRegas;
                    reportName = "QUE$TOR Regasification OPEX Report";
                }
                else if (this._OpexLngLiquefactionOnshoreInstance != null &&
                    sheetname == this._OpexLngLiquefactionOnshoreInstance.SheetName)
                {
                    segmentType = OpexSegmentType.LngLiquefaction;
                    reportName = "QUE$TOR Liquefaction OPEX Report";
                }
                else if (this._OpexSummary != null &&
                    sheetname == this._OpexSummary.SheetName)
                {
                    segmentType = OpexSegmentType.Summary;
                    reportName = "QUE$TOR Combined OPEX Report";
                }
                else
                {
                    throw new InvalidOperationException(string.Format("Unknown selected OPEX sheet ({0}).", sheet.SheetName));
                }

                this.DoPrintReport(segmentType, reportName, preview);
            }
            else
            {
                MessageBox.Show(this, "There is currently no printer set up. Add a printer and try again.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
		}

		/// <summary>
		/// Offers the segment's report sections in a wizard, each pairing the tuple's first member
		/// with a document section built from the model, the segment type and the tuple's second
		/// member. A report is built from the chosen items only when the user confirms.
		/// </summary>
		private void DoPrintReport(OpexSegmentType segmentType, string reportName, bool preview)
		{
			using (ReportWizard wizard = new ReportWizard())
			{
				OpexBase segment = this._opex.GetSegment(segmentType);

				ReportItem[] available = (from s in segment.ReportSections
										  select new OpexReportItem(s.Item1,
											new OpexReportDocumentSection(this._opex, segmentType, s.Item2))).ToArray();

				ReportItem[] chosen;

				if (wizard.Display(this, available, out chosen) == DialogResult.OK)
				{
					ReportDocument doc = new OverallReport(chosen);
					doc.DocumentName = reportName;

					SheetView sheet = segment.OpexSheet;

					// Hide our spread during report formatting
					fpOpex.Visible = false;
					// The summary is restored as the whole sheet. Other segments read the view
					// back from Tags: Cells[0,0].Tag is the current top row and that row's column
					// 1 Tag is its bottom row, e.g. top 40, bottom 75.
					int start = 0, end = sheet.RowCount - 1;
					// For combined reports we just print everything
					if(segmentType != OpexSegmentType.Summary)
					{
						// Store current view
						start = (int)((Cell)sheet.Cells[0, 0]).Tag;
						end = (int)((Cell)sheet.Cells[start, 1]).Tag;
					}

					// Show all data
					DisplayRows(0, sheet.RowCount - 1);

					// Every row is shown and black-and-white styles applied while the print or
					// preview dialog runs; afterwards the earlier row range and normal styles are
					// put back.
					SetStyles(true, sheet);
					if (preview)
					{
						doc.ShowPrintPreviewDialog(this);
					}
					else
					{
						doc.ShowPrintDialog(this);
					}

					// Reset current view
					DisplayRows(start, end);
					SetStyles(false, sheet);

					// Show our spread again
					fpOpex.Visible = true;
				}
			}
		}

        private void SetStyles(bool BlackAndWhite, SheetView sheet)
        {
            OpexStylist.SetSheetViewStyles(BlackAndWhite, sheet);
        }

		/// <summary>
		/// Shows the given row range on the active sheet through OpexStylist and starts Timer1,
		/// whose next tick scrolls and resets widths once the rows have changed.
		/// </summary>
		private void DisplayRows(int topRow, int btmRow)
		{
			OpexStylist.DisplayRows(fpOpex.ActiveSheet, topRow, btmRow);
			Timer1.Enabled = true;
		}

		/// <summary>
		/// Exports sheets sheetStart to sheetEnd to an Excel file with the spread hidden. The
		/// active sheet index is restored in finally, so the view comes back whether the save
		/// succeeds or fails. A file-in-use error gets its own message; any other error is shown
		/// with its details.
		/// </summary>
		private void ExportToExcel(string fileName, int sheetStart, int sheetEnd)
		{
			// Hide our spread during report formatting and exporting
			this.fpOpex.Visible = false;
			int curSheetIndex = this.fpOpex.ActiveSheetIndex;

			// go for it...
			try
			{
				OpexStylist.ExportToExcelWorkbook(fpOpex, sheetStart, sheetEnd, _ColumnWidthMode).SaveExcel(fileName);
			}
			catch (IOException)
			{
				MessageBox.Show(this, "Error occurred exporting OPEX to Excel. "+
					"Make sure the file " + fileName + " is not open in another application.", 
					"OPEX Excel export", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this,"Error occurred exporting OPEX file " + fileName + ". Error details: " + ex.ToString(), 
					"OPEX Excel export", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				this.fpOpex.ActiveSheetIndex = curSheetIndex;
				// Show our spread again
				this.fpOpex.Visible = true;
			}
		}

		/// <summary>
		/// OK acts as a back step while inside a drilled-in section: when the current top row's
		/// RETURN_TAG_COL Tag holds a return row, that row's section is shown again and the close
		/// is cancelled. Example: top 40, whose Tag is 10, and Cells[10,1].Tag of 30 shows rows 10
		/// to 30 and keeps the dialog open. Without that Tag the close is not cancelled here.
		/// </summary>
		protected override void OnOK(System.ComponentModel.CancelEventArgs e)
		{
			if(fpOpex.ActiveSheet.Cells[0,0].Tag != null)
			{
				int returnRowIndex = (int)fpOpex.ActiveSheet.Cells[0,0].Tag;
				if(fpOpex.ActiveSheet.Cells[returnRowIndex,RETURN_TAG_COL].Tag != null)
				{
					int topBtmIndex = (int)fpOpex.ActiveSheet.Cells[returnRowIndex,RETURN_TAG_COL].Tag;
					int btmIndex = (int)fpOpex.ActiveSheet.Cells[topBtmIndex,1].Tag;
					if(btmIndex > 0)
					{
						DisplayRows(topBtmIndex,btmIndex);
					}
					e.Cancel = true;
				}
			}
		}


		#region Form Events

		/// <summary>
		/// The form is hidden while the position and size saved under "OpexMainUI" are applied,
		/// falling back to centring on the parent.
		/// </summary>
		private void frmOpex_Load(object sender, EventArgs e)
		{
			DebugViewVisible(false);

			// Sets form size and location now setting is managed by QSettings
            QSettings settings = new QSettings(QSettingType.User, UserData.QuestorSettingsFilename);
			this.Visible = false;
            settings.GetFormLocationAndSizeSettings(this, FormStartPosition.CenterParent, "OpexMainUI");
			this.Visible = true;
		}

		/// <summary>
		/// The cell-details box and Show menu start hidden; Ctrl+Alt+E in ProcessCmdKey reveals
		/// them.
		/// </summary>
		private void DebugViewVisible(bool visible)
		{
			this.textBox1.Visible = visible;
			this.mnuShow.Visible = visible;
		}

		/// <summary>
		/// Ctrl+Alt+E shows the debug box and Show menu and is consumed; every other key goes to
		/// the base form.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			switch(keyData)
			{
				case Keys.Control | Keys.Alt | Keys.E:
					textBox1.Visible = true;
					mnuShow.Visible = true;
					return true;
			}
			return base.ProcessCmdKey (ref msg, keyData);
		}

		/// <summary>
		/// Stops Timer1 so a pending tick does not touch the spread while the form closes.
		/// </summary>
		private void frmOpex_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.Timer1.Enabled = false;
		}

		/// <summary>
		/// Saves position and size under the same key that frmOpex_Load reads.
		/// </summary>
		private void frmOpex_Closed(object sender, System.EventArgs e)
		{
			// some code to save user settings for form size and position
            QSettings settings = new QSettings(QSettingType.User, UserData.QuestorSettingsFilename);
            settings.SetFormLocationAndSizeSettings(this, "OpexMainUI");
			settings.WriteSettings();
		}

		/// <summary>
		/// Records the entered cell's formula, value and text for fpOpex_Change to restore. It also
		/// writes a summary line to the debug box, e.g. "R12C7; Unlocked; StyleName=X;" for a cell
		/// without a formula.
		/// </summary>
		void fpOpex_EnterCell(object sender, FarPoint.Win.Spread.EnterCellEventArgs e)
		{
			Cell cell = (Cell)fpOpex.ActiveSheet.Cells[e.Row,e.Column];

			string formula = SpreadHelper.GetFormula(cell);
			this._previousFormula = formula != null ? formula : string.Empty;

			this._previousValue = cell.Value != null ? cell.Value.ToString().Trim() : string.Empty;
			this._previousText = cell.Text != null ? cell.Text : string.Empty;
			
			string cellDetailsString = "R"+e.Row.ToString()+"C"+e.Column.ToString()+";";
			if(!string.IsNullOrEmpty(formula))
				cellDetailsString += " "+ formula + ";";
			cellDetailsString += Opex.IsCellLocked(cell) ?  " Locked;":" Unlocked;";
			cellDetailsString += " StyleName=" + cell.StyleName +";";

			textBox1.Text = cellDetailsString;
		}

		/// <summary>
		/// A click on a check box ends editing at once and reselects the same cell, so the toggle
		/// is committed without leaving the cell.
		/// </summary>
		private void fpOpex_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
		{
			// IF type FpCheckBox 
			if(e.EditingControl is FarPoint.Win.FpCheckBox)
			{
				fpOpex.StopCellEditing();
				fpOpex.ActiveSheet.SetActiveCell(e.Row,e.Column);
				fpOpex.ActiveSheet.AddSelection(e.Row,e.Column,1,1);
			}
		}

		/// <summary>
		/// On any click, an unlocked cell showing True or False gets the matching TRUE()/FALSE()
		/// formula. A right click builds the context menu; a left click on a section button drills
		/// into that section.
		/// </summary>
		void fpOpex_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
			Cell cell = (Cell)fpOpex.ActiveSheet.Cells[e.Row,e.Column];

			if(!Opex.IsCellLocked(cell))
			{
				if(cell.Text == "True")
					SpreadHelper.SetFormula(cell, @"TRUE()");
				else if(cell.Text == "False")
					SpreadHelper.SetFormula(cell, @"FALSE()");
			}

			if(e.Button == MouseButtons.Right)
			{
				// FarPoint's own Locked flag, not the Opex override lock; a single-row selection
				// offers fill and lock items only when the clicked cell is not read-only.
				bool empty = !cell.Locked;
				CellRange range = fpOpex.ActiveSheet.GetSelection(0);
				if(range == null)
				{
					range = new CellRange(e.Row, e.Column, 1, 1);
				}
				// Fill is offered only for selections that start at or right of the frozen columns
				// and span more than one column.
				bool fill = false;
				if(range != null 
					&& range.Column >= fpOpex.ActiveSheet.FrozenColumnCount 
					&& range.ColumnCount > 1)
				{
					fill = true;
				}

				// Stored for the context-menu handlers, which run after the menu closes.
				_cellRow = e.Row;
				_cellColumn= e.Column;

				// set context menu properties
				ctxLockUnlock.Checked = false;
				// Every item is hidden first; the checks below turn on only those that fit the
				// selection.
				ctxLockUnlock.Visible = false;
				ctxInsertComment.Visible = false;
				ctxEditComment.Visible = false;
				ctxDeleteComment.Visible = false;

				ctxLockFillLeft.Visible = false;
				ctxLockFillRight.Visible = false;
				ctxLockSep1.Visible = false;
				ctxLockLockAll.Visible = false;
				ctxLockUnlockAll.Visible = false;
				ctxLockChartOpex.Visible = false;

				// is multi select?
				bool visible = false;
				if(range != null)
				{
					// Any enabled cells available
					bool enabled = false;
					// Stops at the first cell that is not read-only, so enabled means the range
					// holds at least one editable cell.
					for(int r = range.Row; r < range.Row + range.RowCount; r++)
					{
						for(int c = range.Column; c < range.Column + range.ColumnCount; c++)
						{
							if(!fpOpex.ActiveSheet.Cells[r,c].Locked)
							{
								enabled = true;
								break;
							}
						}
						if(enabled) break;
					}

					// single block cell style
					if(range.ColumnCount == 1 && range.RowCount == 1)
					{
						// Only style names starting with "E" get the lock toggle. Comment items
						// appear only for a locked cell: insert when it has no comment, edit and
						// delete when it has one.
						if(cell.StyleName.StartsWith("E"))
						{
							bool locked = Opex.IsCellLocked(cell);
							ctxLockUnlock.Checked = locked;
							ctxLockUnlock.Visible = true;
							visible = true;
							
							bool hasComment = Opex.HasUserComment(cell);
							ctxInsertComment.Visible = locked && !hasComment;
							ctxEditComment.Visible = locked && hasComment;
							ctxDeleteComment.Visible = locked && hasComment;                                
						}
					}
					else
					{
						// not expandable menu item
						if(range.Column + range.ColumnCount >= fpOpex.ActiveSheet.ColumnCount)
						{
							// A selection reaching the last column is trimmed to end one column
							// before it. Example: with 20 columns, a selection of 5 starting at
							// column 15 becomes columns 15 to 18 (count 20 − 15 − 1 = 4).
							fpOpex.ActiveSheet.ClearSelection();
							fpOpex.ActiveSheet.AddSelection(range.Row, range.Column, range.RowCount, fpOpex.ActiveSheet.ColumnCount - range.Column - 1);
							range = fpOpex.ActiveSheet.GetSelection(0);
						}

						// A one-row selection needs the clicked cell to be editable; a selection
						// of several rows does not.
						if(range.RowCount == 1)
						{
							if(empty)
							{
								ctxLockFillLeft.Visible = fill && enabled;
								ctxLockFillRight.Visible = fill && enabled;
								ctxLockSep1.Visible = fill && enabled;
								ctxLockLockAll.Visible = enabled;
								ctxLockUnlockAll.Visible = enabled;
								visible = true;
							}
						}
						else if(range.RowCount > 1)
						{
							ctxLockFillLeft.Visible = fill && enabled;
							ctxLockFillRight.Visible = fill && enabled;
							ctxLockSep1.Visible = fill && enabled;
							ctxLockLockAll.Visible = enabled;
							ctxLockUnlockAll.Visible = enabled;
							visible = true;
						}
					}
				}

				if(!visible)
				{
					// With nothing else to show, a click in the last frozen column on a SUM or
					// ROUND(SUM formula offers to chart that row.
					if(e.Column == fpOpex.ActiveSheet.FrozenColumnCount - 1)
					{
						string formula = SpreadHelper.GetFormula(cell);
						if(formula.StartsWith("SUM(") || formula.StartsWith("ROUND(SUM("))
						{
							ctxLockChartOpex.Visible = true;
							visible = true;
						}
					}                                        
				}
				// The menu appears only when at least one item is visible.
				if(visible)
				{
					this.ctxLock.Show(fpOpex, new System.Drawing.Point(e.X,e.Y));
				}
			}
			else
			{
				// -1 means no drill target; DisplayRows runs only for a positive bottom row.
				int topRowIndex = -1;
				int btmRowIndex = -1;

				switch(cell.StyleName)
				{
					case "btnDirectCost":
					case "btnTariffCost":
					case "btnLeasesCost":
					case "btnOPWGPFCost":
					case "btnSubseaCost":
					case "btnInspectionCost":
					case "btnTariffPaidCost":
					case "btnFieldCost":
					case "btnPlatforms":
					case "btnOPUDCCost":
					case "btnOPLNGCost":
					case "btnWellsCost":
					case "btnCO2Tax":
					case "btnTariffReceivedCost":
					case "btnOperatingCost":
					case "btnWindFarmsCost":
					case "btnPipelinesCost":
					case "btnLogisticsCost":
					case "btnInsuranceCost":
					case "btnOPTFCost":
					case "btnOPPLCost":
					case "btnPowerCablesCost":
					case "btnConsumablesCost":
					case "btnLogisticAndVehiclesCost":
						// The button row's column 0 Tag is the section's top row, and that row's
						// column 1 Tag is its bottom row. The current top row (Cells[0,0].Tag) is
						// saved in the section's RETURN_TAG_COL Tag so OK can return to it.
						topRowIndex = (int)fpOpex.ActiveSheet.Cells[e.Row,0].Tag;
						btmRowIndex = (int)fpOpex.ActiveSheet.Cells[topRowIndex,1].Tag;
						fpOpex.ActiveSheet.Cells[topRowIndex,RETURN_TAG_COL].Tag = (int)fpOpex.ActiveSheet.Cells[0,0].Tag;
						break;
				}

				if(btmRowIndex > 0)
				{
					DisplayRows(topRowIndex, btmRowIndex);
				}
			}
			
			// Baseline for the change checks in fpOpex_Change and fpOpex_ComboCloseUp.
			this._CellValue = cell.Text;
		}
		#region Editing events

		/// <summary>
		/// Runs after a committed edit. Non-numeric text in an "EdNoGen" cell is rolled back to the
		/// entry state and handling stops. Otherwise, a changed value with a formula taken off at
		/// edit start locks the cell with that formula, and an emptied number cell becomes 0.
		/// </summary>
		void fpOpex_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
		{
			Cell cell = (Cell)fpOpex.ActiveSheet.Cells[e.Row,e.Column];

			double parsedText;
			if(cell.StyleName.StartsWith("EdNoGen") && !double.TryParse(cell.Text, out parsedText))
			{
				// Restores the earlier formula if there was one, else the earlier value if it
				// parses as a number, else the earlier text; with none of these the new text
				// stays.
				if(this._previousFormula.Length > 0)
				{
					SpreadHelper.SetFormula(cell, this._previousFormula);
				}
				else if (this._previousValue.Length > 0)
				{
					double x;
					if (double.TryParse(this._previousValue, out x))
					{
						cell.Value = x;
					}
				}
				else if (this._previousText.Length > 0)
				{
					cell.Text = this._previousText;
				}

				this._CellValue = null;
				return;
			}

			if(!Opex.IsCellLocked(cell))
			{
				if(cell.Text == "True")
					SpreadHelper.SetFormula(cell, @"TRUE()");
				else if(cell.Text == "False")
					SpreadHelper.SetFormula(cell, @"FALSE()");
			}

			// Locks only when the text differs from the click baseline (a null baseline counts as
			// different), a formula was removed at edit start and the cell is not already locked.
			if (this._CellValue != cell.Text && this._FormulaBeforeEditing != null && this._FormulaBeforeEditing != string.Empty && !Opex.IsCellLocked(cell))
			{
				Opex.LockCell(cell, this._FormulaBeforeEditing);
				this._FormulaBeforeEditing = string.Empty;
			}

			// A number cell left without a value gets 0 rather than null.
			if (cell.Value == null && cell.CellType is NumberCellType)
			{
				cell.Value = 0;
			}

			this._CellValue = null;
		}

		/// <summary>
		/// A changed combo choice locks the cell with the formula saved at edit start. An unchanged
		/// choice puts that formula back on the cell captured at edit start. In both cases focus
		/// leaves the combo and the baseline is cleared.
		/// </summary>
		private void fpOpex_ComboCloseUp(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
		{
			Cell cell = (Cell)fpOpex.ActiveSheet.Cells[e.Row, e.Column];

			if (this._CellValue != cell.Text) //restore the cell formula
			{
                RemoveFocusFromCombo(cell);

                if (this._FormulaBeforeEditing != null && this._FormulaBeforeEditing != string.Empty)
                {
                    Opex.LockCell(cell, this._FormulaBeforeEditing);
                    this._FormulaBeforeEditing = string.Empty;
                }
			}
            else if (!string.IsNullOrEmpty(this._FormulaBeforeEditing)) //restore the cell formula
            {
                SpreadHelper.SetFormula(this._CellBeingEdited, this._FormulaBeforeEditing);
                this._FormulaBeforeEditing = string.Empty;
            }
            RemoveFocusFromCombo(cell);
            this._CellValue = null;
		}

        /// <summary>
        /// Moving the active cell one row down and back ends the combo's editing while leaving the
        /// same cell active.
        /// </summary>
        private void RemoveFocusFromCombo(Cell ComboCell)
        {
            fpOpex.ActiveSheet.SetActiveCell(ComboCell.Row.Index + 1, ComboCell.Column.Index);
            fpOpex.ActiveSheet.SetActiveCell(ComboCell.Row.Index, ComboCell.Column.Index);
        }

		

		#endregion
		#endregion

		#region Context menu events


		/// <summary>
		/// The check mark is flipped first, so its new state decides the action: unchecked unlocks
		/// and restores the formula, checked locks the cell.
		/// </summary>
		private void ctxLockUnlock_Click(object sender, System.EventArgs e)
		{
			// toggle locking
			this.ctxLockUnlock.Checked = !this.ctxLockUnlock.Checked;
			if(!this.ctxLockUnlock.Checked)
			{
				ResetCellFormula(fpOpex.ActiveSheet, this._cellRow, this._cellColumn);
			}
			else
			{
				SetAndLockCell(this._cellRow,this._cellColumn);
			}
		}

		/// <summary>
		/// Does nothing for a cell that is not locked. After unlocking, a TRUE() or FALSE() formula
		/// is turned into a Boolean value, and the click baseline is cleared.
		/// </summary>
		private void ResetCellFormula(SheetView sheet, int cellRow, int cellColumn)
		{
			Cell cell = (Cell)sheet.Cells[cellRow, cellColumn];
			if (Opex.IsCellLocked(cell))
			{
				Opex.UnlockCell(cell);
				this._CellValue = null;

				string formula = SpreadHelper.GetFormula(cell);
				if (formula == @"TRUE()")
				{
					cell.Value = true;
				}
				else if (formula == @"FALSE()")
				{
					cell.Value = false;
				}
			}
		}

		/// <summary>
		/// Turns True/False text into a formula first. The cell is then locked with its current
		/// formula only if it has one, its style starts with "E" and it is not already locked.
		/// </summary>
		private void SetAndLockCell(int cellRow, int cellColumn)
		{
			Cell cell = (Cell)fpOpex.ActiveSheet.Cells[cellRow, cellColumn];

			if(!Opex.IsCellLocked(cell))
			{
				if(cell.Text == "True")
					SpreadHelper.SetFormula(cell, @"TRUE()");
				else if(cell.Text == "False")
					SpreadHelper.SetFormula(cell, @"FALSE()");
			}

			string formula = SpreadHelper.GetFormula(cell);
			string name = cell.StyleName;
			if (!string.IsNullOrEmpty(formula) && name.StartsWith("E") && !Opex.IsCellLocked(cell))
			{
				Opex.LockCell(cell, formula);
			}
		}
		#endregion

		#region Menu events

		/// <summary>
		/// Toggles row and column headers together; the check mark follows the new state.
		/// </summary>
		private void mnuShowHeadings_Click(object sender, System.EventArgs e)
		{
			bool show = true;
			if(mnuShowHeadings.Checked)
			{
				show = false;
			}
			else
			{
				show = true;
			}

			fpOpex.ActiveSheet.ColumnHeaderVisible = show;
			fpOpex.ActiveSheet.RowHeaderVisible = show;
			mnuShowHeadings.Checked = show;
		}

		/// <summary>
		/// Toggles the active sheet between flat grid lines and none.
		/// </summary>
		private void mnuShowGrid_Click(object sender, System.EventArgs e)
		{
			bool show = true;
			if(mnuShowGrid.Checked)
			{
				show = false;
			}
			else
			{
				show = true;
			}

			GridLine gridLine;
			if(show)
			{
				gridLine = new GridLine(GridLineType.Flat);
			}
			else
			{
				gridLine = new GridLine(GridLineType.None);
			}

			fpOpex.ActiveSheet.HorizontalGridLine = gridLine;
			fpOpex.ActiveSheet.VerticalGridLine = gridLine;
			mnuShowGrid.Checked = show;
		}

		/// <summary>
		/// One-shot step after rows were shown: it selects column 1 of the current top row, scrolls
		/// that row to the top with column 6 at the left and reapplies widths, then disables
		/// itself. Cancel is disabled while a return Tag exists, so OK is the way back.
		/// </summary>
		private void Timer1_Tick(object sender, System.EventArgs e)
		{
			if(fpOpex.ActiveSheet.Cells[0,0].Tag != null)
			{
				int curTopRowIndex = (int)fpOpex.ActiveSheet.Cells[0,0].Tag;

				fpOpex.ActiveSheet.SetActiveCell(curTopRowIndex, 1);
				fpOpex.ActiveSheet.AddSelection(curTopRowIndex, 1, 1, 1);
				fpOpex.SetViewportTopRow(0, curTopRowIndex);
				fpOpex.SetViewportLeftColumn(0, 6);

				OpexStylist.SetColumnWidths(fpOpex.ActiveSheet, this._ColumnWidthMode);

				if(fpOpex.ActiveSheet.Cells[curTopRowIndex,RETURN_TAG_COL].Tag == null)
				{
					this.cmdCancel.Enabled = true;
				}
				else
				{
					this.cmdCancel.Enabled = false;
				}
			}
			else
			{
				this.cmdCancel.Enabled = true;
			}
			this.Timer1.Enabled = false;
		}

		/// <summary>
		/// Dispatches on the button Tags set in InitializeComponent. After any button, the width
		/// mode returns to Default, and widths are reapplied only when it had changed, which only
		/// the Excel branch does.
		/// </summary>
		private void tbrMain_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			string buttonTag = e.Button.Tag.ToString();
			switch (buttonTag)
			{
				case "Print":
					DoPrintReport(fpOpex.ActiveSheet, false);
					break;

				case "PrintPreview":
					DoPrintReport(fpOpex.ActiveSheet, true);
					break;

				case "ExcelExport":

                    // Favor speed over pretty Excel formatting
					_ColumnWidthMode = OpexStylist.ColumnWidthMode.Fixed;

					// Workbook name
					string ex_CaseName = fpOpex.Sheets[0].Cells[1,3].Text;
					// The default name is the first sheet's row 1, column 3 text plus "_Opex.xls"
					// in the other-data folder, e.g. "CaseA" gives "<folder>\CaseA_Opex.xls".
					ex_CaseName = System.IO.Path.Combine(UserData.GetOtherDataFolder(), ex_CaseName + "_Opex.xls");

					SaveFileDialog saveFileDialog = new SaveFileDialog();

					saveFileDialog.Filter = "Microsoft Excel Workbook|*.xls";
					saveFileDialog.RestoreDirectory = true;
					saveFileDialog.InitialDirectory = UserData.GetOtherDataFolder();
					saveFileDialog.FileName = ex_CaseName;
					saveFileDialog.Title = "Export to Microsoft Excel workbook";

					if (saveFileDialog.ShowDialog() == DialogResult.OK)
					{
						String fileName= saveFileDialog.FileName;
							
						// check we have data
						if (fileName != string.Empty) 
						{ 
							// The chosen file's folder becomes the new default, e.g.
							// "C:\Data\CaseA_Opex.xls" stores "C:\Data"; a path with no backslash
							// past index 1 leaves the setting alone.
							string newFolder = fileName;
							if (newFolder.LastIndexOf("\\") > 1)
							{						
								newFolder = newFolder.Substring(0,newFolder.LastIndexOf("\\"));
                                UserData.SetOtherDataFolder(newFolder);
							}

						// only update summary details when summary is in the workbook
							if(_opex.IncludesSummary)
							{
								UpdateOverallSummary();
							}
											
							// Exports every sheet, first to last.
							ExportToExcel(fileName, 0, fpOpex.Sheets.Count - 1);
						}
					}
                    break;
                case "UnlockAll":

                    // Only a Yes answer unlocks; No leaves all overrides in place.
                    if (MessageBox.Show("Are you sure you want to unlock all OPEX values?", "Confirm unlock all request", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        UnlockAllEdits();
                    }
					break;
			}

			// restore the column width mode to default
			if(_ColumnWidthMode != OpexStylist.ColumnWidthMode.Default)
			{
				_ColumnWidthMode = OpexStylist.ColumnWidthMode.Default;
				OpexStylist.SetColumnWidths(fpOpex.ActiveSheet, this._ColumnWidthMode);
			}
		}

		/// <summary>
		/// Get All Edits that are in the CX OpEx Spreadsheet
		/// </summary>
		public OpexStore GetEdits()
		{
			OpexStore edits = new OpexStore();

			// Sheets named "Summary" are skipped; on every other sheet each locked cell that
			// converts to a value becomes an entry.
			foreach(SheetView sheet in fpOpex.Sheets)
			{
				if(sheet.SheetName != "Summary")
				{
                    // Row band comes from column 0 Tags: from Cells[2,0].Tag up to but not
                    // including Cells[16,0].Tag; column 0 itself is not scanned.
                    int startRowIndex = (int)sheet.Cells[2, 0].Tag;
                    int endRowIndex = (int)sheet.Cells[16, 0].Tag;

					for(int r = startRowIndex; r < endRowIndex; r++)
					{
						for(int c = 1; c < sheet.ColumnCount; c++)
						{
							Cell cell = (Cell)sheet.Cells[r, c];
							if(Opex.IsCellLocked(cell))
							{
								// CreateValue gives null for cells without a node or with text
								// that does not parse, and those are left out.
								OpexValue val = CreateValue(cell);
								if(val != null)
								{
									edits.Add(val);
								}
							}
						}
					}
				}
			}
			return edits;
		}

		/// <summary>
		/// A new OpexValue holding the cell's value and user comment under the path of the cell's
		/// node; null when the cell has no node or its value does not parse as the node's type.
		/// </summary>
		private OpexValue CreateValue(Cell cell)
		{
			OpexValue value = null;
			OpexNode node = Opex.GetOpexNode(cell);
			OpexItemValue item = node?.Value as OpexItemValue;
			if (item != null)
			{
				string referenceId = node.Path.ToString();
				// Real, Integer and Boolean parse the value's string form; a null value gives "",
				// which fails to parse, so no entry is made. Text uses the displayed text instead,
				// and any other type throws.
				string text = cell.Value != null ? cell.Value.ToString() : string.Empty;
				switch (item.Type)
				{
					case QValueType.Real:
						double doubleValue;
						if (double.TryParse(text, out doubleValue))
						{
							value = new OpexValue(referenceId, doubleValue);
						}
						break;
					case QValueType.Integer:
						int intValue;
						if (int.TryParse(text, out intValue))
						{
							value = new OpexValue(referenceId, intValue);
						}
						break;
					case QValueType.Text:
						value = new OpexValue(referenceId, cell.Text);
						break;
					case QValueType.Boolean:
						bool boolValue;
						if (bool.TryParse(text, out boolValue))
						{
							value = new OpexValue(referenceId, boolValue);
						}
						break;
					default:
						throw new InvalidOperationException(string.Format("Unsupported OPEX value type ({0})", item.Type));
				}
				// The user comment is attached only when a value was made.
				if (value != null)
				{
					((IUserComment)value).UserComment = Opex.GetUserComment(cell);
				}
			}
			return value;
		}

		/// <summary>
		/// Unlocks every locked cell in the same row band as GetEdits on each sheet not named
		/// "Summary". Automatic calculation is off during the loop and switched on afterwards, and
		/// the summary is refreshed only if it is the active sheet.
		/// </summary>
		private void UnlockAllEdits()
		{
            fpOpex.SuspendLayout();

			foreach(SheetView sheet in fpOpex.Sheets)
			{
				if(sheet.SheetName != "Summary")
				{
					sheet.AutoCalculation = false;

					int startRowIndex = (int)sheet.Cells[2, 0].Tag;
                    int endRowIndex = (int)sheet.Cells[16, 0].Tag;

					for(int r = startRowIndex; r < endRowIndex; r++)
					{
						for(int c = 1; c < sheet.ColumnCount; c++)
						{
							Cell cell = (Cell)sheet.Cells[r, c];
							if(Opex.IsCellLocked(cell))
							{
								ResetCellFormula(sheet, r, c);
							}
						}
					}

					sheet.AutoCalculation = true;
				}
			}

			if(fpOpex.ActiveSheet.SheetName == "Summary")
			{
				UpdateOverallSummary();
			}
            fpOpex.ResumeLayout();
		}

		#endregion

		#region Editing events

		/// <summary>
		/// Remembers the active cell and clears its formula, keeping the formula in
		/// _FormulaBeforeEditing to be either saved with a lock or put back later. True/False text
		/// on an unlocked cell is first turned into a formula so it is captured the same way.
		/// </summary>
		void fpOpex_EditModeStarting(object sender, FarPoint.Win.Spread.EditModeStartingEventArgs e)
		{
			SheetView sheet = fpOpex.ActiveSheet;

			this._CellBeingEdited = sheet.ActiveCell;
            this._FormulaBeforeEditing = string.Empty;
			if(!Opex.IsCellLocked(this._CellBeingEdited))
			{
				if(this._CellBeingEdited.Text == "True")
					SpreadHelper.SetFormula(this._CellBeingEdited, @"TRUE()");
				else if(this._CellBeingEdited.Text == "False")
					SpreadHelper.SetFormula(this._CellBeingEdited, @"FALSE()");
			}
			string formula = SpreadHelper.GetFormula(this._CellBeingEdited);

            if(!string.IsNullOrEmpty(formula))
			{
				this._FormulaBeforeEditing = formula;
				SpreadHelper.SetFormula(this._CellBeingEdited, string.Empty);
			}
		}

		/// <summary>
		/// The cancel handler is attached per edit and removed in Workbook_EditModeOff, so handlers
		/// do not pile up. Removing it with a new delegate works because delegates to the same
		/// method and target compare equal.
		/// </summary>
		void Workbook_EditModeOn(object sender, System.EventArgs e)
		{
			if (this._CellBeingEdited.Editor != null)
			{
				this._CellBeingEdited.Editor.EditingCanceled += new EventHandler(Editor_EditingCanceled);
			}
		}

		void Workbook_EditModeOff(object sender, System.EventArgs e)
		{
			if (this._CellBeingEdited.Editor != null)
			{
				this._CellBeingEdited.Editor.EditingCanceled -= new EventHandler(Editor_EditingCanceled);
			}
		}

		/// <summary>
		/// A cancelled edit puts back the formula removed at edit start.
		/// </summary>
		void Editor_EditingCanceled(object sender, EventArgs e)
		{
			// Restore the cell's formula
			if (this._FormulaBeforeEditing != string.Empty)
			{
				SpreadHelper.SetFormula(this._CellBeingEdited, this._FormulaBeforeEditing);
				this._FormulaBeforeEditing = string.Empty;
			}
		}

		/// <summary>
		/// Only a user-rejected edit error puts the formula back; other edit errors leave the cell
		/// as it is.
		/// </summary>
		private void fpOpex_EditError(object sender, EditErrorEventArgs e)
		{
			// Restore the cell's formula
			if (this._FormulaBeforeEditing != string.Empty && e.EditError == EditError.UserRejected)
			{
				SpreadHelper.SetFormula(this._CellBeingEdited, this._FormulaBeforeEditing);
				this._FormulaBeforeEditing = string.Empty;
			}
		}
		#endregion

		/// <summary>
		/// Makes every row and column of the active sheet visible and unfreezes rows; frozen
		/// columns stay frozen.
		/// </summary>
		private void mnuShowAll_Click(object sender, System.EventArgs e)
		{
			fpOpex.ActiveSheet.Rows[0,fpOpex.ActiveSheet.RowCount - 1].Visible = true;
			fpOpex.ActiveSheet.Columns[0,fpOpex.ActiveSheet.ColumnCount - 1].Visible = true;
			fpOpex.ActiveSheet.FrozenRowCount = 0;

		}

		/// <summary>
		/// Refreshes the summary when its tab is chosen and starts Timer1 to reposition. The tab
		/// strip is switched on only when a summary exists, so _OpexSummary is set here.
		/// </summary>
		private void fpOpex_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e)
		{
			SheetView switchingToSheet = fpOpex.Sheets[e.SheetTabIndex];
			if(this._OpexSummary.SheetName == switchingToSheet.SheetName)
			{
				UpdateOverallSummary();
			}

			Timer1.Enabled = true;
		}

		/// <summary>
		/// Lists the widths of the frozen columns and the first unfrozen one in a message box.
		/// </summary>
		private void mnuShowWidths_Click(object sender, System.EventArgs e)
		{
			string width = string.Empty;
			for(int i=0; i<fpOpex.ActiveSheet.FrozenColumnCount+1;i++)
			{
				width += ", "+fpOpex.ActiveSheet.Columns[i].Width.ToString();
			}
			MessageBox.Show(width.Substring(1));
		}

		/// <summary>
		/// Full export: a new Opex for the same project is built with the current overrides from
		/// GetEdits into a fresh spread, which is saved instead of the on-screen sheets. Each sheet
		/// is unprotected and unfrozen, and shows headers and all rows before saving; the on-screen
		/// spread is not changed.
		/// </summary>
		private void mnuExportToExcel_Click(object sender, System.EventArgs e)
		{
			// Workbook name
			string ex_CaseName = fpOpex.Sheets[0].Cells[1,3].Text;
			ex_CaseName = System.IO.Path.Combine(UserData.GetOtherDataFolder(), ex_CaseName + "_Opex.xls");

			SaveFileDialog saveFileDialog = new SaveFileDialog();

			saveFileDialog.Filter = "Microsoft Excel Workbook|*.xls";
			saveFileDialog.RestoreDirectory = true;
			saveFileDialog.InitialDirectory = UserData.GetOtherDataFolder();
			saveFileDialog.FileName = ex_CaseName;
			saveFileDialog.Title = "Export to Microsoft Excel workbook INCLUDING FORMULAS";

			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				String fileName = saveFileDialog.FileName;
							
				// check we have data
				if (fileName != string.Empty) 
				{ 
					string newFolder = fileName;
					if (newFolder.LastIndexOf("\\") > 1)
					{						
						newFolder = newFolder.Substring(0,newFolder.LastIndexOf("\\"));
                        UserData.SetOtherDataFolder(newFolder);
					}

					Cursor.Current = Cursors.WaitCursor;
					try
					{
						FpSpread exportSpread = new FpSpread();
						OpexStore edits = GetEdits();

						Opex funkySpread = new Opex(this._opex.Project);
						funkySpread.OpexChanges = edits;
						funkySpread.Create(exportSpread);

						// look at all this formatting... 
						for(int i=0; i<exportSpread.Sheets.Count; i++)
						{
							exportSpread.ActiveSheetIndex = i;

							// remove protection
							exportSpread.ActiveSheet.Protect = false;
							// Remove frozen columns and rows
							int curFrozenColumnCount = exportSpread.ActiveSheet.FrozenColumnCount;
							// The frozen count is read before being cleared; below it gives
							// columns 1 to the old last frozen column the width of the first
							// unfrozen column.
							exportSpread.ActiveSheet.FrozenColumnCount = 0;
							exportSpread.ActiveSheet.FrozenRowCount = 0;

							// Show row and column headers
							exportSpread.ActiveSheet.RowHeaderVisible = true;
							exportSpread.ActiveSheet.ColumnHeaderVisible = true;
							// Show non-filtered rows/columns
							exportSpread.ActiveSheet.Rows[0,exportSpread.ActiveSheet.RowCount - 1].Visible = true;
							// Set width of first column
							exportSpread.ActiveSheet.Columns[1,curFrozenColumnCount-1].Width = exportSpread.ActiveSheet.Columns[curFrozenColumnCount].Width;
							// Go to first cell
							exportSpread.SetViewportTopRow(0, 0);
							exportSpread.SetViewportLeftColumn(0, 0);
							exportSpread.ActiveSheet.SetActiveCell(0,0);
						}
						// And go back to the first sheet
						exportSpread.ActiveSheetIndex = 0;
						// Save the workbook
						exportSpread.SaveExcel(fileName);
					}
					catch (IOException)
					{
						MessageBox.Show(this, "Error occurred exporting OPEX to Excel. "+
							"Make sure the file " + fileName + " is not open in another application.", 
							"OPEX Excel export", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					catch (Exception ex)
					{
						MessageBox.Show(this,"Error occurred exporting OPEX file " + fileName + ". Error details: " + ex.ToString(), 
							"OPEX Excel export", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					finally
					{
						Cursor.Current = Cursors.Default;
					}
				}
			}
		}

		private void ctxLockFillRight_Click(object sender, System.EventArgs e)
		{
			FillRange(true);
		}

		private void ctxLockFillLeft_Click(object sender, System.EventArgs e)
		{
			FillRange(false);
		}

		/// <summary>
		/// Handles each selected row whose first cell has an "E" style. Fill right copies from the
		/// first column into the rest, fill left from the last column into the others. A source
		/// with a formula unlocks the targets back to their formulas; otherwise each "E" target is
		/// locked and given the source value. Example: columns 8 to 11 filled right use source 8
		/// and targets 9 to 11.
		/// </summary>
		private void FillRange(bool fillRight)
		{
			CellRange CR = fpOpex.ActiveSheet.GetSelection(0);
			if(CR != null)
			{
				// Last selected column, capped at the sheet's last column.
				int colE = CR.Column + CR.ColumnCount - 1;
				if(colE >= fpOpex.ActiveSheet.ColumnCount)
				{
					colE = fpOpex.ActiveSheet.ColumnCount - 1;
				}

				for(int r=CR.Row; r<CR.Row + CR.RowCount; r++)
				{
					if(fpOpex.ActiveSheet.Cells[r,CR.Column].StyleName.StartsWith("E"))
					{
						// get the cell containing the value/function to be copied
						Cell cell = null;
						int copToCol = 0;
						int copFromCol = 0;

						if(fillRight)
						{
							cell= (Cell)fpOpex.ActiveSheet.Cells[r,CR.Column];
							copFromCol = CR.Column + 1;
							copToCol = colE;
						}
						else
						{
							cell= (Cell)fpOpex.ActiveSheet.Cells[r,colE];
							copFromCol = CR.Column;
							copToCol = colE - 1;
						}
						if(SpreadHelper.GetFormula(cell).Length > 0)
						{
							for(int i=copFromCol; i<=copToCol; i++)
							{
								ResetCellFormula(fpOpex.ActiveSheet, r, i);
							}
						}
						else
						{
							for(int i=copFromCol; i<=copToCol; i++)
							{
								if(fpOpex.ActiveSheet.Cells[r,i].StyleName.StartsWith("E"))
								{
									SetAndLockCell(r,i);
									fpOpex.ActiveSheet.Cells[r,i].Value = cell.Value;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Locks every cell in the selection, with the last column capped; SetAndLockCell skips
		/// cells that do not qualify.
		/// </summary>
		private void ctxLockLockAll_Click(object sender, System.EventArgs e)
		{
			CellRange CR = fpOpex.ActiveSheet.GetSelection(0);
			if(CR != null)
			{
				int colE = CR.Column + CR.ColumnCount - 1;
				if(colE >= fpOpex.ActiveSheet.ColumnCount)
				{
					colE = fpOpex.ActiveSheet.ColumnCount - 1;
				}

			    int rowStart = CR.Row;
				int rowEnd = CR.Row + CR.RowCount - 1;
				int colStart = CR.Column;
				int colEnd = colE;
								
				fpOpex.SuspendLayout();
				for(int r=rowStart; r<=rowEnd; r++)
				{
					for(int c=colStart; c<=colEnd; c++)
					{
						SetAndLockCell(r, c);
					}
				}
				fpOpex.ResumeLayout();
			}
		}

		/// <summary>
		/// Unlocks every locked cell in the selection; unlocked cells are left as they are.
		/// </summary>
		private void ctxLockUnlockAll_Click(object sender, System.EventArgs e)
		{
			CellRange CR = fpOpex.ActiveSheet.GetSelection(0);
			if(CR != null)
			{
				int colE = CR.Column + CR.ColumnCount - 1;
				if(colE >= fpOpex.ActiveSheet.ColumnCount)
				{
					colE = fpOpex.ActiveSheet.ColumnCount - 1;
				}

				int rowStart = CR.Row;
				int rowEnd = CR.Row + CR.RowCount - 1;
				int colStart = CR.Column;
				int colEnd = colE;
	
				fpOpex.SuspendLayout();
				for(int r=rowStart;r<=rowEnd;r++)
				{
					for(int c=colStart;c<=colEnd;c++)
					{
						ResetCellFormula(fpOpex.ActiveSheet, r, c);
					}
				}
				fpOpex.ResumeLayout();
			}
		}

		/// <summary>
		/// Charts the right-clicked row. The year count comes from the custom name "Field_Life",
		/// else "_NumYears", looked up first on the active sheet and then on the first sheet.
		/// "Curr" is read from the sheet where the count was found.
		/// </summary>
		private void ctxLockChartOpex_Click(object sender, System.EventArgs e)
		{
			FarPoint.CalcEngine.Expression expr = fpOpex.ActiveSheet.GetCustomName("Field_Life");
			SheetView sheetTemp = fpOpex.ActiveSheet;
			if(expr == null)
			{
				expr = fpOpex.ActiveSheet.GetCustomName("_NumYears");
			}
			if(expr == null)
			{
				expr = fpOpex.Sheets[0].GetCustomName("Field_Life");
				sheetTemp = fpOpex.Sheets[0];

				if(expr == null)
				{
					expr = fpOpex.Sheets[0].GetCustomName("_NumYears");
				}
			}

			FarPoint.CalcEngine.CellExpression fieldLife = expr as FarPoint.CalcEngine.CellExpression;
			int numYears = Convert.ToInt16(sheetTemp.Cells[fieldLife.Row,fieldLife.Column].Text);

			FarPoint.CalcEngine.CellExpression currency = sheetTemp.GetCustomName("Curr") as FarPoint.CalcEngine.CellExpression;
			string curr = sheetTemp.Cells[currency.Row, currency.Column].Text;

			// look for a name in first three cols
			string name = string.Empty;
			int col = 0;
			// The label is the first non-empty text in columns 1 to FrozenColumnCount − 2; e.g.
			// with 6 frozen columns, columns 1 to 4.
			while(name.Length == 0 && col < fpOpex.ActiveSheet.FrozenColumnCount - 2)
			{
				col++;
				name = fpOpex.ActiveSheet.Cells[this._cellRow, col].Text;
			}

			// Get opex values
			double[] vals = new double[numYears];
			// Largest value, used for scaling. While it exceeds 4000, all values are divided by
			// 1000; the first step appends "/1,000" to the unit and later steps append ",000".
			// Example: a max of 5,000,000 with "USD" ends at 5 with "USD/1,000,000".
			double max = 0;
			// One value per year, starting at the first unfrozen column.
			for(int i=0;i<numYears;i++)
			{
				vals[i] = (double)fpOpex.ActiveSheet.Cells[this._cellRow, fpOpex.ActiveSheet.FrozenColumnCount+i].Value;
				if(max < vals[i]) max = vals[i];
			}

			// kiloize the values
			while(max > 4000.0)
			{
				// Divide values by 1000
				for(int i=0;i<numYears;i++)
				{
					vals[i] /= (double) 1000.0;
				}
				// Divide max by 1000
				max /= (double) 1000.0;

				// modify units
				if(curr.IndexOf("/1",0) > 0)
				{
					curr += ",000";
				}
				else
				{
					curr += "/1,000";
				}
			}

			// Display values
			frmOpexChart oc = new frmOpexChart();
			// Passes the unit text, label and values to the chart form.
			oc.ChartOpex(curr, name, vals);
		}


		#region User comments

		/// <summary>
		/// Opens the comment dialog with empty text and attaches the comment only on OK.
		/// </summary>
		private void ctxInsertComment_Click(object sender, System.EventArgs e)
		{
			Cell cell = (Cell)fpOpex.ActiveSheet.Cells[this._cellRow, this._cellColumn];

			frmUserComment.Output result = frmUserComment.Show(this, string.Empty);

			if (result.Result == DialogResult.OK)
			{
                UserComment userComment = new UserComment(result.Comment);
				Opex.SetUserComment(cell, userComment);
			}
		}

		/// <summary>
		/// Acts only when the cell already has a comment; the dialog opens with the current text,
		/// and OK replaces it.
		/// </summary>
		private void ctxEditComment_Click(object sender, System.EventArgs e)
		{
			Cell cell = (Cell)fpOpex.ActiveSheet.Cells[this._cellRow, this._cellColumn];
			if (Opex.HasUserComment(cell))
			{
                frmUserComment.Output result = frmUserComment.Show(this, Opex.GetUserComment(cell).CommentText);
				if (result.Result == DialogResult.OK)
				{
                    UserComment userComment = new UserComment(result.Comment);
					Opex.SetUserComment(cell, userComment);
				}
			}
		}

		private void ctxDeleteComment_Click(object sender, System.EventArgs e)
		{
			Cell cell = (Cell)fpOpex.ActiveSheet.Cells[this._cellRow, this._cellColumn];
			Opex.DeleteUserComment(cell);
		}

		/// <summary>
		/// Shows the cell's note as a floating tip; an empty or missing note suppresses the tip.
		/// </summary>
		private void fpOpex_TextTipFetch(object sender, FarPoint.Win.Spread.TextTipFetchEventArgs e)
		{
			Cell cell = (Cell)this.fpOpex.ActiveSheet.Cells[e.Row, e.Column];
			string note = cell.Note;
			if (!string.IsNullOrEmpty(note))
			{
				e.ShowTip = true;
				e.TipText = note;
			}
			else
			{
				e.ShowTip = false;
			}
		}
		#endregion
	}
}
