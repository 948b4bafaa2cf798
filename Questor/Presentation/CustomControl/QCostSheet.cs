/*
 * Shows the cost tree of a component that has a cost engine as an editable FarPoint spreadsheet,
 * and writes the user's edits back into that tree. FillSection flattens the tree into the
 * _sections array of index-aligned lists. RefreshSections and SetCostSheetSection then lay those
 * lists out as rows, building the sub total, certification/contingency and grand total formula
 * strings in shared fields as they go. Save reads the cells back through the rows recorded in
 * LineItemRow, and ReadSection walks the tree again in the same order to push each value into its
 * QCostValue. Every committed cell edit locks the cell by giving its cell type a lock image, then
 * saves and rebuilds the sheet through Reset. Static helpers produce print, report and export
 * versions, most of them on temporary instances that never touch the on-screen spread.
 */
using System;
using System.Drawing;
using System.Collections;    
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.CellType;

using log4net;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Presentation.CostSheet.SummaryReport;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.SharedResources;

namespace RalnoTo.Questor.Presentation.CustomControl
{
	/// <summary>
	/// Summary description for QCostSheet.
	/// </summary>
	internal class QCostSheet : System.Windows.Forms.UserControl
	{

		/// <summary>
		/// Shared by every instance. A cell counts as locked when its cell type carries one of
		/// these pictures as its BackgroundImage; IsCellLocked tests only for that image.
		/// </summary>
		private static readonly Picture _lockedImg = new Picture(ResourceRetriever.GetIcon16x16("Locked.ico").ToBitmap());
		/// <summary>
		/// Used instead of the plain lock picture when a locked cell also has a user comment.
		/// DeleteUserComment switches the cell back to the plain picture.
		/// </summary>
		private static readonly Picture _lockedCommentedImg = new Picture(ResourceRetriever.GetIcon16x16("LockedCommented.ico").ToBitmap());
		private static readonly ILog log = LogManager.GetLogger(typeof(QCostSheet));

		#region Constructors

		/// <summary>
		/// Builds only the designer controls. The spread stays empty until Reset, ResetDecomm or
		/// one of the static builders loads a component.
		/// </summary>
		public QCostSheet()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Creates the group box, spread, toolbar buttons and both context menus. It also wires
		/// every event handler the control relies on: the spread's tip, click, change, edit-mode
		/// and enter-cell events, the OK, Cancel and equipment-list buttons, the lock and comment
		/// menu items, and Resize.
		/// </summary>
		private void InitializeComponent()
		{
			FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer enhancedColumnHeaderRenderer1 = new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer();
			FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer enhancedRowHeaderRenderer1 = new FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer();
			FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			this.ctxLock = new System.Windows.Forms.ContextMenu();
			this.ctxLockUnlock = new System.Windows.Forms.MenuItem();
			this.ctxInsertComment = new System.Windows.Forms.MenuItem();
			this.ctxEditComment = new System.Windows.Forms.MenuItem();
			this.ctxDeleteComment = new System.Windows.Forms.MenuItem();
			this.grpContainer = new System.Windows.Forms.GroupBox();
			this.fpCost = new RalnoTo.Questor.CoreUI.FpSpreadWithClipboardFix();
			this.fpCost_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.pnlToolbar = new System.Windows.Forms.Panel();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdEquipmentList = new System.Windows.Forms.Button();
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
			// enhancedColumnHeaderRenderer1
			// 
			enhancedColumnHeaderRenderer1.Name = "enhancedColumnHeaderRenderer1";
			enhancedColumnHeaderRenderer1.TextRotationAngle = 0D;
			// 
			// enhancedRowHeaderRenderer1
			// 
			enhancedRowHeaderRenderer1.Name = "enhancedRowHeaderRenderer1";
			enhancedRowHeaderRenderer1.TextRotationAngle = 0D;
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
			this.grpContainer.TabIndex = 0;
			this.grpContainer.TabStop = false;
			// 
			// fpCost
			// 
			this.fpCost.AccessibleDescription = "";
			this.fpCost.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.fpCost.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.fpCost.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fpCost.FocusRenderer = defaultFocusIndicatorRenderer1;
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
			this.fpCost.EditModeOn += new System.EventHandler(this.fpCost_EditModeOn);
			this.fpCost.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpCost_EnterCell);
			// 
			// fpCost_Sheet1
			// 
			this.fpCost_Sheet1.Reset();
			this.fpCost_Sheet1.SheetName = "Sheet1";
			this.fpCost_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpCost_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.fpCost_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.fpCost_Sheet1.PrintInfo.AbortMessage = "False";
			this.fpCost_Sheet1.PrintInfo.Footer = "False";
			this.fpCost_Sheet1.PrintInfo.Header = "True";
			this.fpCost_Sheet1.PrintInfo.JobName = "False";
			this.fpCost_Sheet1.PrintInfo.Margin.Bottom = 200;
			this.fpCost_Sheet1.PrintInfo.Margin.Left = 200;
			this.fpCost_Sheet1.PrintInfo.Margin.Right = 200;
			this.fpCost_Sheet1.PrintInfo.Margin.Top = 200;
			this.fpCost_Sheet1.PrintInfo.Printer = "False";
			this.fpCost_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.fpCost_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
			this.fpCost_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.fpCost_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
			this.fpCost_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// pnlToolbar
			// 
			this.pnlToolbar.Controls.Add(this.cmdOK);
			this.pnlToolbar.Controls.Add(this.cmdEquipmentList);
			this.pnlToolbar.Controls.Add(this.cmdCancel);
			this.pnlToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlToolbar.Location = new System.Drawing.Point(3, 329);
			this.pnlToolbar.Name = "pnlToolbar";
			this.pnlToolbar.Size = new System.Drawing.Size(398, 32);
			this.pnlToolbar.TabIndex = 1;
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cmdOK.Location = new System.Drawing.Point(240, 4);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(68, 24);
			this.cmdOK.TabIndex = 1;
			this.cmdOK.Text = "OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdEquipmentList
			// 
			this.cmdEquipmentList.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdEquipmentList.Location = new System.Drawing.Point(5, 4);
			this.cmdEquipmentList.Name = "cmdEquipmentList";
			this.cmdEquipmentList.Size = new System.Drawing.Size(117, 24);
			this.cmdEquipmentList.TabIndex = 0;
			this.cmdEquipmentList.Text = "View equipment list";
			this.cmdEquipmentList.Click += new System.EventHandler(this.cmdEquipmentList_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCancel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.cmdCancel.Location = new System.Drawing.Point(312, 4);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(68, 24);
			this.cmdCancel.TabIndex = 2;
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
			// QCostSheet
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.grpContainer);
			this.Name = "QCostSheet";
			this.Size = new System.Drawing.Size(440, 440);
			this.Tag = "2";
			this.Resize += new System.EventHandler(this.QCostSheet_Resize);
			this.grpContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fpCost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpCost_Sheet1)).EndInit();
			this.pnlToolbar.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region Interface

		/// <summary>
		/// Builds a standalone FpSpread for printing one component. The temporary control is
		/// disposed when the using block ends. The returned spread is created inside
		/// CreateCostSheetForPrint and is never added to that control's child controls.
		/// </summary>
		public static FpSpread CreateCostSheetControl(QFieldDevComponent qfdc, bool Monochrome, bool Decommissioning)
		{
			// Only components with a cost engine can be drawn; others raise an exception.
			AssertCostEngine(qfdc);
		    using (var views = new QCostSheet())
			{
		        return views.CreateCostSheetForPrint(qfdc, Monochrome, Decommissioning);
			}
		}

		/// <summary>
		/// Project-level print variant. The sheet comes from CostSheetSummaryReport, and no
		/// cost-engine check is made because no single component is drawn.
		/// </summary>
		public static FpSpread CreateCostSheetControl(QFieldDevProject qproject, bool Monochrome, ReportTemplateType ReportType)
		{
		    using (var views = new QCostSheet())
			{
			    return views.CreateCostSheetForPrint(qproject, Monochrome, ReportType);
			}
		}

		/// <summary>
		/// Needs no control instance. Only the cost-engine check runs before the report section is
		/// built.
		/// </summary>
		public static CostSheetReportSection CreateReportSection(QFieldDevComponent qfdc, bool Monochrome, bool Decommissioning)
		{
			AssertCostEngine(qfdc);
			return new CostSheetReportSection(qfdc, Monochrome, Decommissioning);
		}

		/// <summary>
		/// Builds a sheet for export. Styles are created on a throwaway FpSpread, the sheet is
		/// drawn with the excel flag, and then the named style of every cell in the ten columns is
		/// copied onto the cell as explicit properties. After that the sheet no longer needs the
		/// spread's NamedStyles to look right.
		/// </summary>
		public static SheetView CreateWorksheet(QFieldDevComponent qfdc, bool Monochrome, bool Decommissioning)
		{
		    AssertCostEngine(qfdc);
            using (var views = new QCostSheet())
			{
				// This spread is never given the sheet. It only holds the NamedStyles collection
				// that ParseStyles looks up by name.
				var ss = new FpSpread();

				// _qfdc must be set before CreateCostSheetStyles, because that method reads the
				// component's QuantityDP to configure the quantity cell type.
				views._qfdc = qfdc;
				views.CreateCostSheetStyles(ss, Monochrome);
				// The excel overload sets _excel, so hyperlinks to sub components use their
				// display text as the link target.
				var cs = views.CreateCostSheet(qfdc, string.Empty, true, Decommissioning);
			    // One GeneralCellType instance is shared by every hidden cell in the sheet.
			    var generalCellType = new GeneralCellType();
			    // The format ";;;" has empty positive, negative and zero sections, so any number
			    // displays as blank.
			    generalCellType.FormatString = ";;;";

				//-- Remove all border for those columns and rows that are indicated 
				for (int I = 0; I <= 9; I++)
				{
					for (int J = 0; J < cs.RowCount; J++)
					{
						// This must run before the hidden test below. BackColor and ForeColor only
						// become explicit cell values once ParseStyles copies them from the named
						// style, and the Hidden styles set ForeColor equal to the background
						// colour, which is exactly what the test detects.
						views.ParseStyles(ss, cs, cs.Cells[J, I].ParentStyleName, J, I);
						var cell = cs.Cells[J, I];
						// Cells drawn in their background colour are the hidden ones. They get a
						// format showing nothing, so the exported sheet does not reveal them.
						if (cell.BackColor == cell.ForeColor)
						{
							cell.CellType = generalCellType;
							// In the top four rows the borders of hidden cells are also removed.
							if (J < 4)
								cell.Border = null;      // Remove all
						}
					}
				}
                return cs;
			}
		}

		/// <summary>
		/// Unlike the static helpers, this is an instance method. It applies styles to the summary
		/// report's own spread, so the style names on the returned sheet resolve there. fpCost is
		/// not touched.
		/// </summary>
		public SheetView CreateCostSummaryWorksheet(QFieldDevProject Project, ReportTemplateType reportType)
		{
			var csSummaryReport = new CostSheetSummaryReport(Project, reportType);
			var csWs = csSummaryReport.CostSummarySheet;
			var csSpreadSheet = csSummaryReport.CostSummarySpreadSheet;
			// Monochrome is fixed to false for this worksheet.
			CreateCostSheetStyles(csSpreadSheet, false);

			return csWs;
		}

		#endregion

		#region Utility Methods

		/// <summary>
		/// Throws ApplicationException, naming the component's alias, when the component does not
		/// implement IQCostEngine. The decommissioning engine interfaces that SetQceDisplay casts
		/// to are not tested here.
		/// </summary>
		private static void AssertCostEngine(QFieldDevComponent qfdc)
		{
			if (!(qfdc is IQCostEngine))
				throw new System.ApplicationException(string.Format("Component '{0}' does not contain cost engine.", qfdc.Alias));
		}

		/// <summary>
		/// Builds a report for whichever component was last loaded into this control by a Reset or
		/// a print build.
		/// </summary>
		public CostSheetReport CreateReport(bool Monochrome, bool Decommissioning)
		{
			return new CostSheetReport(_qfdc, Monochrome, Decommissioning);
		}

		/// <summary>
		/// Entry point for screen display. It turns on DPI scaling, which stays on for every later
		/// rebuild of this control, and always rebuilds with the scroll position and active cell
		/// reset and decommissioning off. Unlike the internal overload, it does not commit an edit
		/// that is still open.
		/// </summary>
		public void Reset(QFieldDevComponent fieldDevComponent, string projectName)
		{
		    _ScaleForScreenDpi = true;
			const bool retainPositionAndSelection = false;
			const bool decommissioning = false;

			Reset(fieldDevComponent, projectName, retainPositionAndSelection, decommissioning);
		}

		/// <summary>
		/// Leaves the DPI scaling flag as it is, so it follows whatever the public Reset or
		/// ResetDecomm set earlier.
		/// </summary>
		internal void Reset(QFieldDevComponent fieldDevComponent, string projectName, bool RetainPositionAndSelection)
		{
			// Commits an edit still open in a cell before the sheet is rebuilt. Otherwise the
			// typed value would be lost.
			if (_EditInProgress)
				HandleCellChange();

			const bool decommissioning = false;
			Reset(fieldDevComponent, projectName, RetainPositionAndSelection, decommissioning);
		}

		/// <summary>
		/// Every Reset overload ends here. It records the decommissioning mode that
		/// CreateCostSheet, the title block and the unit rules read, and then rebuilds the sheet.
		/// </summary>
		private void Reset(QFieldDevComponent fieldDevComponent, string projectName, bool RetainPositionAndSelection, bool decommissioning)
		{
			_decommissioning = decommissioning;
			// Scroll position and active cell are captured before the sheet is replaced.
			var viewportTopRowIndex = fpCost.GetViewportTopRow(0);
			var activeRowIndex = fpCost.ActiveSheet.ActiveRowIndex;
			var activeColumnIndex = fpCost.ActiveSheet.ActiveColumnIndex;

			InternalReset(fieldDevComponent, projectName);

			// Without this flag the new sheet keeps the active cell (0, 0) that CreateCostSheet
			// sets, and the spread's default scroll position.
			if (RetainPositionAndSelection)
			{
				fpCost.SetViewportTopRow(0, viewportTopRowIndex);
				try
				{
					// The previous cell may no longer exist in the rebuilt sheet, so a failure
					// here is ignored.
					fpCost.ActiveSheet.SetActiveCell(activeRowIndex, activeColumnIndex);
				}
				catch {}
			}
		}

        /// <summary>
        /// Decommissioning counterpart of the public Reset. It also turns on DPI scaling but lets
        /// the caller decide whether position and selection are kept.
        /// </summary>
        public void ResetDecomm(QFieldDevComponent fieldDevComponent, string projectName, bool RetainPositionAndSelection)
        {
            _ScaleForScreenDpi = true;
            const bool decommissioning = true;
            Reset(fieldDevComponent, projectName, RetainPositionAndSelection, decommissioning);
        }

		/// <summary>
		/// Two component types count as user defined. For them, line titles and units become
		/// editable, Save copies them back, and the title block shows a note instead of weights.
		/// </summary>
		private bool IsComponentUserDefined(QFieldDevComponent qfdc)
		{
			var isUserDefined = false;
			switch (qfdc.ComponentType)
			{
				case ComponentType.ONSHOREUSER:
				case ComponentType.USERDEFINED:
					isUserDefined = true;
					break;
			}

			return isUserDefined;
		}

		private bool IsFreight(string title)
		{
			// The comparison is case-insensitive and matches any title starting with "freight".
			return title.ToLower().StartsWith("freight");
		}

		/// <summary>
		/// Rebuilds the on-screen sheet for a component. Styles are recreated on fpCost first
		/// because CreateCostSheet reads the quantity decimal places they set, and ToggleCellLock
		/// clones the shared cell types they configure.
		/// </summary>
		private void InternalReset(QFieldDevComponent fieldDevComponent, string projectName)
		{
			_qfdc = fieldDevComponent;
			// The equipment list button is shown only for components that implement
			// IEquipmentList.
			cmdEquipmentList.Visible = _qfdc is IEquipmentList;

			CreateCostSheetStyles(fpCost);
			var sheetStyle = CreateCostSheet(fieldDevComponent, projectName, _decommissioning);

			// Only one sheet is kept. The previous one is removed before the new one is added.
			if (fpCost.Sheets.Count > 0)
				// remove the existing sheet, if it exists
				fpCost.Sheets.Remove(fpCost.Sheets[0]);

			fpCost.Sheets.Add(sheetStyle);
			((SheetView)fpCost.ActiveSheet).FrozenRowCount = 7;

			// The frozen count set above keeps rows 0 to 6, the title block with the grand total,
			// in view while scrolling. Resizing runs after the sheet is added because the width
			// comes from the active sheet's columns, which DimensionSheet has just set.
			ResizeConsitituentControls();
		    // When a sub sheet shows only part of a component, every other row below the header is
		    // hidden.
		    if (_DisplayCertainRowsOnly)
		        SetRowsVisible(_FirstRowToDisplay, _LastRowToDisplay);

            // When scaling is off, ApplyHeightScaling returns the height unchanged, so print and
            // export sheets keep their raw row height.
            sheetStyle.Rows.Default.Height = ApplyHeightScaling(sheetStyle.Rows.Default.Height);
		}

		/// <summary>
		/// Draws into a fresh FpSpread instead of fpCost, so the control's own display is left
		/// alone. Styles are created on the new spread because a cell's style name resolves against
		/// the spread that holds its sheet.
		/// </summary>
		private FpSpread CreateCostSheetForPrint(QFieldDevComponent qfdc, bool Monochrome, bool Decommissioning)
		{
			_qfdc = qfdc;
			_decommissioning = Decommissioning;
			var ss = new FpSpread();
			CreateCostSheetStyles(ss, Monochrome);
			SheetView cs = CreateCostSheet(qfdc, string.Empty, Decommissioning);
			ss.Sheets.Add(cs);
			((SheetView)ss.ActiveSheet).FrozenRowCount = 7;

			return ss;
		}

		/// <summary>
		/// No component fields are set. The summary report builds its own sheet, and only the
		/// styles are added here.
		/// </summary>
		private FpSpread CreateCostSheetForPrint(QFieldDevProject qproject, bool Monochrome, ReportTemplateType ReportType)
		{
			var ss = new FpSpread();
			CreateCostSheetStyles(ss, Monochrome);
			var cr = new CostSheetSummaryReport(qproject, ReportType);
			var cs = cr.CostSummarySheet;
			ss.Sheets.Add(cs);
			return ss;
		}

		/// <summary>
		/// Sets _excel before drawing so hyperlinks use their display text. The flag is not cleared
		/// afterwards; CreateWorksheet calls this on a temporary instance.
		/// </summary>
		private SheetView CreateCostSheet(QFieldDevComponent fieldDevComponent, string projectName, bool excel, bool decommissioning)
		{
			_excel = true;
			return CreateCostSheet(fieldDevComponent, projectName, decommissioning);
		}

		/// <summary>
		/// Builds a complete sheet in four steps. It picks the cost tree and the currency for the
		/// component's location, flattens the tree into _sections with FillSection, lays the
		/// sections out through RefreshSections, and then trims, sizes and protects the sheet. The
		/// formula fields are cleared first because layout only ever appends to them.
		/// </summary>
		private SheetView CreateCostSheet(QFieldDevComponent fieldDevComponent, string projectName, bool decommissioning)
		{
			_decommissioning = decommissioning;
			var costSheet = new SheetView();

			// Rows are over-allocated up front. The sheet is trimmed once the real layout is
			// known.
			costSheet.RowCount = 300;
			// Ten columns: the QColumn values name columns 1 to 8, the title spans columns 1 to 4,
			// and columns 0 and 9 are the narrow edges DimensionSheet sizes at 10.
			costSheet.ColumnCount = 10;

			_qfdc = fieldDevComponent;
			// Chooses the normal cost tree, the detailed decommissioning tree or the default
			// decommissioning tree, based on _decommissioning, which is set just above.
			SetQceDisplay(_qfdc);
			// An empty name keeps the previous project name. The rebuilds after a cell edit or
			// comment change rely on this, since they pass "".
			if (projectName != "")
				_projName = projectName;

			// Font sizes are reset on every build. _this_quantityDP, tested just below, is set by
			// CreateCostSheetStyles, so styles must be created before this method runs.
			_fontSmall = 8;
			_fontLarge = 10;
			// A quantity display with decimals selects -1, otherwise -3. The value is passed as
			// the digit count to Maths.Round / SpreadHelper.Round for computed totals.
			if (_this_quantityDP != 0)
				_round = -1;
			else
				_round = -3;

			// _qcvalRoot is the second place FillSection looks for the base of a nested percent
			// line.
			_qcvalRoot = _qceDisplay.RootCostValue;

			// The location decides which cost database supplies the contracting strategies used in
			// procurement captions, and the currency name and symbol. Any other location throws.
			switch (_qfdc.ComponentLocation)
			{
				case ComponentLocationType.LocationTypeOffshore:
					// An onshore project opens no offshore strategy: the LNG regas terminal's
					// utilities, which report an offshore location, are costed from the onshore
					// one (DataReader.Cost), as the project cost form reads it.
					JetDBReader projectCost = JetDBReader.Cost ?? JetDBReader.CostOnshore;
					_cs = projectCost.CSInfo;
					_currencyName = projectCost.GetCurrencyName();
					_currencySymbol = projectCost.GetCurrencySymbol();
					break;
				case ComponentLocationType.LocationTypeOnshore:
					_cs = JetDBReader.CostOnshore.CSInfo;
					_currencyName = JetDBReader.CostOnshore.GetCurrencyName();
					_currencySymbol = JetDBReader.CostOnshore.GetCurrencySymbol();
					break;
				default:
					throw new System.ApplicationException("Unkown ComponentLocationType in CreateCostSheet for " + _qfdc.Alias + " Type " + _qfdc.ComponentLocation.ToString());
			}

			// Cleared here as well as in fpCost_Change, because the print and export paths call
			// this method directly.
			_totalCostFormula = "";
			_subTotalFormula = "";
			_certConTotalFormula = "";
			// _invisibleSubTotalFormulas maps a name to a formula or cell reference. Later percent
			// lines on the same sheet use it as their base.
			_invisibleSubTotalFormulas.Clear();

			// Every cell gets the background style first, so any cell that layout never writes
			// shows as plain background.
			SetCostSheetOverall(costSheet);

			int I = 0;
			FillSection(null, _qceDisplay.RootCostValue, ref I);

			int nextBlankRow = RefreshSections(costSheet);

			// Trims the sheet to the last written row. nextBlankRow already points past the
			// trailing spacer row added by each section, hence the -4.
			costSheet.RowCount = nextBlankRow - 4;
			// Nothing is editable until a cell is entered. This also stops HandleCellChange from
			// saving a value left over from a previous sheet.
			_lastActiveCell.IsLocked = true;

			costSheet.SetColumnSizeable(1, true);
			costSheet.SetActiveCell(0, 0);

            DimensionSheet(costSheet);

            // Protection makes each cell's Locked flag take effect. After this, only cells
            // explicitly unlocked, or styled with an unlocked style, accept input.
            costSheet.Protect = true;

			return costSheet;
		}

		/// <summary>
		/// Builds the display wrapper for whichever cost engine applies. It reads the fields _qfdc
		/// and _decommissioning rather than its parameter, so both must be set before it is called.
		/// </summary>
		private void SetQceDisplay(QFieldDevComponent qfdc)
		{
			if (_decommissioning)
			{
				// The as-casts assume the component implements the matching decommissioning
				// interface.
				if (_qfdc.UseDetailedDecommissioning)
					_qceDisplay = new qceDisplay((_qfdc as IQDecommCostEngine).RootCostValue);
				else
					_qceDisplay = new qceDisplay((_qfdc as IQDecommDefaultCostEngine).RootCostValue);
			}
			else
				_qceDisplay = new qceDisplay((_qfdc as IQCostEngine).RootCostValue);
		}

		/// <summary>
		/// Writes the title block, then each section in array order, passing the next free row from
		/// one section to the next. It returns the row after the last section's trailing rows.
		/// </summary>
		private int RefreshSections(SheetView CostSheet)
		{
			// Rows 0 to 6 hold the title block, so sections start at row 7, the first row below
			// the frozen area.
			const int firstRowInUse = 7;
			var nextBlankRow = firstRowInUse;
			bool lastWasOne = false;
			int firstUnusedRow = CostSheet.RowCount;

			SetCostSheetMainTitle(CostSheet);
			// The loop includes the final slot, which FillSection reserved for the root total.
			for (int J = 0; J < _sections.GetUpperBound(0) + 1; J++)
			{
				// lastWasOne is true when the previous section held a single blank-titled item. In
				// that case the next section's first row does not take the _Top border styles.
				if (J > 0)
					lastWasOne = _sections[J-1].ItemTitles.Count == 1 && _sections[J-1].ItemTitles[0].ToString().Length == 0;
				// Sections that would start beyond the sheet's allocated rows are skipped, not
				// written.
				if (nextBlankRow < firstUnusedRow)
					nextBlankRow = SetCostSheetSection(CostSheet, ref _sections[J], nextBlankRow, lastWasOne);
			}

			return nextBlankRow;
		}

		/// <summary>
		/// Flattens the cost tree into _sections. At the root call (null parent), each top-level
		/// item gets its own slot: a GroupTotal branch names its slot and is then walked, while a
		/// leaf adds a single row. Below the root, nested GroupTotals are merged into the current
		/// slot, so one slot holds every leaf under one top-level branch, in tree order. Each leaf
		/// appends an entry to the parallel lists; SetCostSheetSection, Save and ReadSection all
		/// address items by that list index.
		/// </summary>
		private void FillSection(QCostValue qcvalParent, QCostValue qcvalChild, ref int section)
		{
			if (qcvalParent == null)
			{
				// One slot per top-level line item plus a final slot. The final slot carries the
				// root's own name and display text, which is the TotalCost section.
				int upper = qcvalChild.LineItems.Count + 1;
				// For example, a root with 6 top-level items gives 7 slots: 0 to 5 for the items
				// and 6 for the total.
				_sections = new QCostSheetSection[upper];
				// Each slot's lists must exist before use. The next slot is initialised only after
				// the current one is filled.
				InitializeArrayLists(ref _sections, section);

				_sections[upper - 1].SectionName = qcvalChild.Name;
				_sections[upper - 1].DisplayText = qcvalChild.DisplayName;

				// When the root reports sub cost sheets, the Fabrication, Prefabrication and
				// Construction section titles become hyperlinks.
				_hasSubCostSheets = qcvalChild.HasSubCostSheets;

				foreach (QCostValue qcv in qcvalChild.LineItems.Values)
				{
					// A top-level branch records its name and display text in the current slot.
					// The recursive call with a non-null parent then appends its leaves.
					if (qcv.Type == QCostValue.QCostValueType.GroupTotal)
					{
						_sections[section].SectionName = qcv.Name;
						_sections[section].DisplayText = qcv.DisplayName;
						FillSection(qcvalChild, qcv, ref section);
					}
					else
					{
						// A top-level leaf fills its slot with exactly one row, which is why
						// ReadSection reads index 0 for such items.
						_sections[section].ItemTitles.Add(qcv.Name);
						_sections[section].ItemText.Add(qcv.DisplayName);
						_sections[section].LineItemName.Add(qcv.Name);
						QCostValue percentageOf;
						switch (qcv.Type)
						{
							case QCostValue.QCostValueType.UnitRateQuantity:
								_sections[section].Quantities.Add(qcv.Quantity);
								_sections[section].QuantitiesLocked.Add(qcv.LockQuantity);
								// Unit rates are stored already rounded to the item's own decimal
								// places.
								_sections[section].UnitRates.Add(Maths.Round(qcv.UnitRate, qcv.UnitRateDecimalPlaces));
								_sections[section].UnitRatesLocked.Add(qcv.LockUnitRate);
								_sections[section].TreatAsBoolean.Add(qcv.TreatAsBoolean);
								_sections[section].RoundToDP.Add(qcvalChild.RoundToDP);
								break;
							case QCostValue.QCostValueType.QuantityOnly:
								_sections[section].Quantities.Add(qcv.Quantity);
								_sections[section].QuantitiesLocked.Add(qcv.LockQuantity);
								// Types without a unit rate still get placeholder entries, so
								// every list keeps the same index for the same item.
								_sections[section].UnitRates.Add(0);
								_sections[section].UnitRatesLocked.Add(false);
								_sections[section].TreatAsBoolean.Add(false);
								_sections[section].RoundToDP.Add(qcvalChild.RoundToDP);
								break;
							case QCostValue.QCostValueType.Percent:
								// Percentages are kept as fractions for the PercentCellType, e.g.
								// 15 becomes 0.15. ReadSection multiplies by 100 on the way back.
								_sections[section].Quantities.Add(qcv.Percentage / 100);
								_sections[section].QuantitiesLocked.Add(qcv.LockQuantity);
								_sections[section].TreatAsBoolean.Add(false);
								// The percentage base is looked up among siblings first. If
								// absent, the parent's PercentageOf entry is used.
								percentageOf = (QCostValue)qcvalChild.LineItems[qcv.PercentageOf];
								if (percentageOf == null)
								    percentageOf = (QCostValue)qcvalParent.LineItems[qcvalChild.PercentageOf.ToString()];
								// For a percent line the unit-rate list holds the QCostValue the
								// percentage is taken of, not a number. SetCostSheetSection uses
								// it to choose the base formula.
								_sections[section].UnitRates.Add(percentageOf);
								_sections[section].UnitRatesLocked.Add(false);
								break;
							default:
								_sections[section].Quantities.Add(0);
								_sections[section].QuantitiesLocked.Add(false);
								_sections[section].TreatAsBoolean.Add(false);
								_sections[section].UnitRates.Add(0);
								_sections[section].UnitRatesLocked.Add(false);
								break;
						}

						_sections[section].CostValuesLocked.Add(qcv.LockTotal);
						_sections[section].CostValues.Add(qcv.CostValue);
						_sections[section].CostValueTypes.Add(qcv.Type);
						// At the top level, a dimensionless quantity shows no unit. Nested items
						// store their unit text whatever its category.
						if (qcv.QuantityUnitCategoryID != QUnitCategoryID.Dimensionless)
							_sections[section].Units.Add(qcv.QuantityUnitOfMeasure);
						else
							_sections[section].Units.Add("");

						_sections[section].Indent.Add(qcv.IndentLevel);

						_sections[section].UserComments.Add(qcv.UserComments);

						var unitRateDecimalPlaces = qcvalChild.UnitRateDecimalPlaces;
						_sections[section].UnitRateDecimalPlaces.Add(unitRateDecimalPlaces);
					}

					// PageBreak is added for branches too. For a branch section the last entry is
					// the branch's own flag, which SetCostSheetSection reads as forcePage.
					_sections[section].PageBreak.Add(qcv.PageBreak);

					// Every top-level item, leaf or branch, uses up one slot. ReadSection advances
					// nSection in the same way.
					section++;

					// Prepares the next slot. After the last item, this initialises the reserved
					// total slot.
					InitializeArrayLists(ref _sections, section);
				}
			}
			else
			{
				// Nested branches do not open a new slot; their leaves join the slot of the
				// enclosing top-level branch.
				if (qcvalChild.Type == QCostValue.QCostValueType.GroupTotal)
				{
					foreach (QCostValue qcv in qcvalChild.LineItems.Values)
					{
						FillSection(qcvalChild, qcv, ref section);
					}
				}
				else
				{
					_sections[section].ItemTitles.Add(qcvalChild.Name);
					_sections[section].ItemText.Add(qcvalChild.DisplayName);
					_sections[section].LineItemName.Add(qcvalChild.Name);
					QCostValue percentageOf;
					switch (qcvalChild.Type)
					{
						case QCostValue.QCostValueType.UnitRateQuantity:
						// UnitRateQuantityGroup lines are stored exactly like ordinary unit-rate
						// lines.
						case QCostValue.QCostValueType.UnitRateQuantityGroup:
							_sections[section].Quantities.Add(qcvalChild.Quantity);
							_sections[section].QuantitiesLocked.Add(qcvalChild.LockQuantity);
							_sections[section].UnitRates.Add(Maths.Round(qcvalChild.UnitRate, qcvalChild.UnitRateDecimalPlaces));
							_sections[section].UnitRatesLocked.Add(qcvalChild.LockUnitRate);
							_sections[section].TreatAsBoolean.Add(qcvalChild.TreatAsBoolean);
							_sections[section].RoundToDP.Add(qcvalChild.RoundToDP);
							break;
						case QCostValue.QCostValueType.QuantityOnly:
							_sections[section].Quantities.Add(qcvalChild.Quantity);
							_sections[section].QuantitiesLocked.Add(qcvalChild.LockQuantity);
							_sections[section].UnitRates.Add(0);
							_sections[section].UnitRatesLocked.Add(false);
							_sections[section].TreatAsBoolean.Add(false);
							_sections[section].RoundToDP.Add(qcvalChild.RoundToDP);
							break;
						case QCostValue.QCostValueType.Percent:
							_sections[section].Quantities.Add(qcvalChild.Percentage / 100);
							_sections[section].QuantitiesLocked.Add(qcvalChild.LockQuantity);
							_sections[section].TreatAsBoolean.Add(false);
							// The base is sought in the parent branch first and then at the root.
							// A null result is stored as is, and later treated as "use the sub
							// total".
							percentageOf = (QCostValue)qcvalParent.LineItems[qcvalChild.PercentageOf];
							if (percentageOf == null)
							    percentageOf = (QCostValue)_qcvalRoot.LineItems[qcvalChild.PercentageOf];
							_sections[section].UnitRates.Add(percentageOf);
							_sections[section].UnitRatesLocked.Add(false);
							_sections[section].RoundToDP.Add(qcvalChild.RoundToDP);
							break;
						case QCostValue.QCostValueType.CapexPercentage:
							// For capex lines the quantity list holds the capex cost and the
							// unit-rate list holds the percentage, rounded to whole numbers here.
							_sections[section].Quantities.Add(qcvalChild.CapexCost);
							_sections[section].QuantitiesLocked.Add(qcvalChild.LockCapexCost);
							_sections[section].UnitRates.Add(Maths.Round(qcvalChild.CapexPercentage, 0));
							_sections[section].UnitRatesLocked.Add(qcvalChild.LockCapexPercentage);
							_sections[section].TreatAsBoolean.Add(qcvalChild.TreatAsBoolean);
							_sections[section].RoundToDP.Add(qcvalChild.RoundToDP);
							break;
						default:
							// Other types keep their quantity but no unit rate. A RoundToDP of 0
							// makes the layout fall back to the component's quantity decimals
							// wherever it reads that value.
							_sections[section].Quantities.Add(qcvalChild.Quantity);
							_sections[section].QuantitiesLocked.Add(false);
							_sections[section].TreatAsBoolean.Add(false);
							_sections[section].UnitRates.Add(0);
							_sections[section].UnitRatesLocked.Add(false);
							_sections[section].RoundToDP.Add(0);
							break;
					}

					_sections[section].CostValuesLocked.Add(qcvalChild.LockTotal);
					_sections[section].CostValues.Add(qcvalChild.CostValue);
					_sections[section].CostValueTypes.Add(qcvalChild.Type);
					_sections[section].Units.Add(qcvalChild.QuantityUnitOfMeasure);
					_sections[section].Indent.Add(qcvalChild.IndentLevel);
					_sections[section].UserComments.Add(qcvalChild.UserComments);

					var unitRateDecimalPlaces = qcvalChild.UnitRateDecimalPlaces;
					_sections[section].UnitRateDecimalPlaces.Add(unitRateDecimalPlaces);
				}

				// This also runs for nested GroupTotal branches, after their leaves have been
				// appended.
				_sections[section].PageBreak.Add(qcvalChild.PageBreak);
			}
		}

		/// <summary>
		/// Turns a "+"-joined formula into a range sum. The text before the first "+" and the text
		/// after the last "+" become the range ends, so "H10+H11+H12" returns "Sum(H10:H12)". Text
		/// that already starts with "+" is returned unchanged.
		/// </summary>
		private string Sum(string formula)
		{
			if (formula.IndexOf("+") == 0)
				return formula;

			formula = formula.Trim();
			int lidx = formula.IndexOf("+");
			string lesser = formula.Substring(0, lidx).Trim();
			lidx = formula.LastIndexOf("+");
			string greater = formula.Substring(lidx + 1, formula.Length - lidx - 1);

			return "Sum(" + lesser + ":" + greater + ")";
		}

		/// <summary>
		/// Gives one slot fresh, empty lists. QCostSheetSection is a struct, and writing through
		/// the array index updates the stored slot in place.
		/// </summary>
		private void InitializeArrayLists(ref QCostSheetSection[] _sections, int nSection)
		{
			_sections[nSection].ItemTitles = new ArrayList();
			_sections[nSection].ItemText = new ArrayList();

			_sections[nSection].Quantities = new ArrayList();
			_sections[nSection].QuantitiesLocked = new ArrayList();
			_sections[nSection].TreatAsBoolean = new ArrayList();

			_sections[nSection].Units = new ArrayList();

			_sections[nSection].UnitRates = new ArrayList();
			_sections[nSection].UnitRatesLocked = new ArrayList();

			_sections[nSection].CostValues = new ArrayList();
			_sections[nSection].CostValuesLocked = new ArrayList();
			_sections[nSection].LineItemRow = new ArrayList();
			_sections[nSection].CostValueTypes = new ArrayList();

			_sections[nSection].Indent = new ArrayList();
			_sections[nSection].PageBreak = new ArrayList();

			_sections[nSection].RoundToDP = new ArrayList();

			_sections[nSection].LineItemName = new ArrayList();

			_sections[nSection].UserComments = new List<CostValueUserCommentDictionary>();
			_sections[nSection].UnitRateDecimalPlaces = new List<int>();
		}

		/// <summary>
		/// Looks up the contracting strategy name for a section according to the component's
		/// location. Any other location, or a section name not listed, gives "".
		/// </summary>
		private string Procurement(string section)
		{
			var procurementStrategy = "";
			switch (_qfdc.ComponentLocation)
			{
				case ComponentLocationType.LocationTypeOffshore:
					procurementStrategy = GetProcurementStrategyLocationOffshore(section);
					break;
				case ComponentLocationType.LocationTypeOnshore:
					procurementStrategy = GetProcurementStrategyLocationOnshore(section);
					break;
			}
			return procurementStrategy;
		}

		/// <summary>
		/// Section names map to the offshore strategy entries of _cs, which CreateCostSheet took
		/// from the project's cost database. Several names share one entry; for example,
		/// Construction uses the fabrication entry and Scrap uses the materials entry.
		/// </summary>
		private string GetProcurementStrategyLocationOffshore(string CostSheetSectionId)
		{
			//CostSheetSectionId is the CostSheetSection(section).ItemText which must compare to case strings in module QCost
			var strategyDisplayText = "";
			switch (CostSheetSectionId)
			{
				case "Equipment":
					strategyDisplayText = _cs.Equipment_OFF.Name;
					break;
				case "Materials":
					strategyDisplayText = _cs.Materials_OFF.Name;
					break;
				case "Fabrication":
					strategyDisplayText = _cs.Fabrication_OFF.Name;
					break;
				case "Decommissioning / removal":
					strategyDisplayText = _cs.Installation_OFF.Name;
					break;
				case "Construction":
					strategyDisplayText = _cs.Fabrication_OFF.Name;
					break;
				case "Installation":
				case "HUC": //HUC = Hook-Up ands Commissioning (Module process)
					strategyDisplayText = _cs.Installation_OFF.Name;
					break;
				case "DesignProjMan":
					strategyDisplayText = _cs.DesMan_OFF.Name;
					break;
				case "ContingTot":
					strategyDisplayText = _cs.Contingency_OFF.Name;
					break;
				case "InsCert":
					strategyDisplayText = _cs.Certification_OFF.Name;
					break;
				case "Scrap":
					strategyDisplayText = _cs.Materials_OFF.Name;
					break;
				default:
					strategyDisplayText = "";
					break;
			}
			return strategyDisplayText;
		}

		/// <summary>
		/// The onshore set is separate. Installation and Construction both map to the construction
		/// entry, and HUC, Scrap and the decommissioning section have no entry, so they give "".
		/// </summary>
		private string GetProcurementStrategyLocationOnshore(string CostSheetSectionId)
		{
			//CostSheetSectionId is the CostSheetSection(section).ItemText which must compare to case strings in module QCost
			var strategyDisplayText = "";
			switch (CostSheetSectionId)
			{
				case "Equipment":
					strategyDisplayText = _cs.Equipment_ON.Name;
					break;
				case "Materials":
					strategyDisplayText = _cs.Materials_ON.Name;
					break;
				case "Installation":
				case "Construction":
					strategyDisplayText = _cs.Construction_ON.Name;
					break;
				case "Prefabrication":
					strategyDisplayText = _cs.Fabrication_ON.Name;
					break;
				case "DesignProjMan":
					strategyDisplayText = _cs.DesMan_ON.Name;
					break;
				case "ContingTot":
					strategyDisplayText = _cs.Contingency_ON.Name;
					break;
				case "InsCert":
					strategyDisplayText = _cs.Certification_ON.Name;
					break;
				default:
					strategyDisplayText = "";
					break;
			}
			return strategyDisplayText;
		}

		/// <summary>
		/// Returns the caption placed before the strategy name: purchased sections read "Procured
		/// from: ", work sections read "Location: ", and others get nothing. Unlisted sections
		/// therefore show an empty caption and an empty strategy.
		/// </summary>
		private string ProcuredFrom(string sectionTitle)
		{
			switch (sectionTitle)
			{
				case "Equipment":
				case "Materials":
					return "Procured from: ";
				case "Fabrication":
				case "Prefabrication":
				case "Construction":
				case "Installation":
				case "Decommissioning / removal":
				case "HUC":
					return "Location: ";
				default:
					return "";
			}
		}

		/// <summary>
		/// Reads the on-screen sheet back into _sections and then into the cost tree. For each
		/// section, every row recorded in LineItemRow is read cell by cell. Then ReadSection copies
		/// the section data into the QCostValue objects, and the component is recalculated. It
		/// depends on _sections and the sheet both coming from the same last rebuild.
		/// </summary>
		public void Save()
		{
			// GetUpperBound gives the last index, so the loop below stops before the final slot:
			// the total, which has no editable rows.
			int upper = _sections.GetUpperBound(0);
		    var activeSheet = fpCost.ActiveSheet;
			// The name is saved before the line items. A blank name cell becomes an empty alias.
			var cell = CellGetAliasEdit(activeSheet);
			if (cell.Value == null)
				cell.Value = string.Empty;
			var alias = cell.Value.ToString();
			_qfdc.Alias = alias;
		    bool isComponentUserDefined = IsComponentUserDefined(_qfdc);

		    for (int section = 0; section < upper; section++)
			{
				// Sections whose first title is empty are skipped on save, except for user-defined
				// components, whose blank titles may be user edits.
				if ((string)_sections[section].ItemTitles[0] != "" | isComponentUserDefined)
				{
					int itemUpper = _sections[section].ItemTitles.Count;

					for (int item = 0; item < itemUpper; item++)
					{
						int row = 0;
						// LineItemRow is filled only when the sheet is drawn. Row 0 means the item
						// has no row, and its stored values are kept.
						if (_sections[section].LineItemRow.Count != 0)
							row = (int)_sections[section].LineItemRow[item];

						if (row != 0)
						{
							if (isComponentUserDefined)
							{
								// For user-defined components, an emptied title cell clears
								// ItemTitles, while text goes into ItemText. ReadSection reads
								// ItemTitles for top-level lines and ItemText for nested lines.
								if (activeSheet.Cells[row, (int)QColumn.LineTitle].Value == null)
									_sections[section].ItemTitles[item] = "";
								else
									_sections[section].ItemText[item] = activeSheet.Cells[row, (int)QColumn.LineTitle].Value.ToString();
							}

							if ((bool)_sections[section].TreatAsBoolean[item])
							{
								// A check-box quantity is stored as 1 or 0.
								_sections[section].Quantities[item] = ((bool)activeSheet.Cells[row, (int)QColumn.Quantity].Value) ? 1 : 0;
							}
							else
							{
							    object objQuantity = activeSheet.Cells[row, (int)QColumn.Quantity].Value;
							    // An empty quantity cell is saved as 0.0 rather than null, so
							    // later double conversions do not fail.
							    _sections[section].Quantities[item] = objQuantity ?? (object)0d;
							}

                            // The lock state is read from the cell type's background image, not
                            // from Cell.Locked.
                            _sections[section].QuantitiesLocked[item] = IsCellLocked(activeSheet.Cells[row, (int)QColumn.Quantity]);

                            if (isComponentUserDefined)
                            {
                                if (activeSheet.Cells[row, (int)QColumn.Unit].Value == null)
                                    _sections[section].Units[item] = "";
                                else
                                    _sections[section].Units[item] = activeSheet.Cells[row, (int)QColumn.Unit].Value.ToString();
                            }

                            _sections[section].UnitRates[item] = activeSheet.Cells[row, (int)QColumn.UnitRate].Value;
							_sections[section].UnitRatesLocked[item] = IsCellLocked(activeSheet.Cells[row, (int)QColumn.UnitRate]);

							_sections[section].CostValues[item] = activeSheet.Cells[row, (int)QColumn.LineTotal].Value;
							_sections[section].CostValuesLocked[item] = IsCellLocked(activeSheet.Cells[row, (int)QColumn.LineTotal]);

							// Capex lines keep their comments under the two decommissioning capex
							// keys. Other lines use the quantity, unit rate and cost-only keys,
							// one for each editable column.
							if((QCostValue.QCostValueType)_sections[section].CostValueTypes[item] == QCostValue.QCostValueType.CapexPercentage)
							{
								SaveUserComment(section, item, row, CostValueUserCommentColumn.DecomCapexCost, QColumn.Quantity);
								SaveUserComment(section, item, row, CostValueUserCommentColumn.DecomCapexPercentage, QColumn.UnitRate);
							}
							else
							{
								SaveUserComment(section, item, row, CostValueUserCommentColumn.Quantity, QColumn.Quantity);
								SaveUserComment(section, item, row, CostValueUserCommentColumn.UnitRate, QColumn.UnitRate);
								SaveUserComment(section, item, row, CostValueUserCommentColumn.CostOnly, QColumn.LineTotal);
							}
						}
					}
				}
			}

			int I = 0;
			int J = 0;
			ReadSection(null, _qceDisplay.RootCostValue, ref I, ref J);

            // The component is recalculated only after ReadSection has pushed every value back
            // into the cost tree.
            _qfdc.CalculateMeOnly();
		}

		/// <summary>
		/// Copies the comment held in a cell's tag into the section data. A cell without
		/// CostSheetCellData stores null, which clears any earlier comment for that column.
		/// </summary>
		private void SaveUserComment(int section, int item, int row, CostValueUserCommentColumn commentType, QColumn column)
		{
			var cellData = GetCellData(fpCost.ActiveSheet.Cells[row, (int)column]);
			_sections[section].UserComments[item][commentType] = cellData == null ? null : cellData.UserComment;
		}

		/// <summary>
		/// The editable name sits at row 2, column 7. Save reads the alias from here.
		/// </summary>
		private Cell CellGetAliasEdit(SheetView costSheetView)
		{
			return costSheetView.Cells[2, 7];
		}

		/// <summary>
		/// The "Name" caption to the left of the editable name, at row 2, column 5.
		/// </summary>
		private Cell CellGetAliasTitle(SheetView costSheetView)
		{
			return costSheetView.Cells[2, 5];
		}

		/// <summary>
		/// A lock is represented solely by a background image on the cell type. Cell.Locked is a
		/// separate, edit-protection flag.
		/// </summary>
		private bool IsCellLocked(Cell CellToCheck)
		{
			// Only number, percent and check box types can carry the lock picture. Any other cell
			// type, including text, hyperlink or none, reads as unlocked.
			if (CellToCheck.CellType is NumberCellType)
			{
				if ( ((NumberCellType)CellToCheck.CellType).BackgroundImage == null)
					return false;
				return (((NumberCellType)CellToCheck.CellType).BackgroundImage.Image != null);
			}
			if (CellToCheck.CellType is PercentCellType)
			{
				if ( ((PercentCellType)CellToCheck.CellType).BackgroundImage == null)
					return false;
				return (((PercentCellType)CellToCheck.CellType).BackgroundImage.Image != null);
			}
			if (CellToCheck.CellType is CheckBoxCellType)
			{
				if ( ((CheckBoxCellType)CellToCheck.CellType).BackgroundImage == null)
					return false;
				return (((CheckBoxCellType)CellToCheck.CellType).BackgroundImage.Image != null);
			}

			return false;
		}

        /// <summary>
        /// Returns null when the tag is empty or holds some other type.
        /// </summary>
        private static CostSheetCellData GetCellData(Cell cell)
        {
            return cell.Tag as CostSheetCellData;
        }

		/// <summary>
		/// A comment counts only when cell data exists and actually holds one.
		/// </summary>
		private static bool HasUserComment(Cell cell)
		{
			var cellData = GetCellData(cell);
			return cellData != null && cellData.UserComment != null;
		}

		/// <summary>
		/// Inverse of FillSection: it walks the tree in the same order and writes each section
		/// entry back into the matching QCostValue. nSection counts top-level items, and nLineItem
		/// counts leaves inside the current branch. If the tree and _sections came from different
		/// builds, values would land on the wrong items.
		/// </summary>
		private void ReadSection(QCostValue qcvalParent, QCostValue qcvalChild, ref int nSection, ref int nLineItem)
		{
			bool isComponentUserDefined = IsComponentUserDefined(_qfdc);

		    if (qcvalParent == null)
			{
				foreach (QCostValue qcv in qcvalChild.LineItems.Values)
				{
					if (qcv.Type == QCostValue.QCostValueType.GroupTotal)
					{
						ReadSection(qcvalChild, qcv, ref nSection, ref nLineItem);
						// Item numbering restarts for each top-level branch, because each branch
						// fills its own section.
						nLineItem = 0;
					}
					else
					{
						// All locks are cleared first. Only the flags held for the line's type are
						// then restored, so types without a lock column end up unlocked.
						qcv.LockQuantity = false;
						qcv.LockUnitRate = false;
						qcv.LockTotal = false;

						switch (qcv.Type)
						{
							case QCostValue.QCostValueType.UnitRateQuantity:
								if (isComponentUserDefined)
								{
									// Top-level user-defined lines take their name from
									// ItemTitles, not from ItemText as nested lines do.
									qcv.DisplayName = _sections[nSection].ItemTitles[0].ToString();
									qcv.QuantityUnitOfMeasure = _sections[nSection].Units[0].ToString();
								}
								qcv.Quantity = Convert.ToDouble(_sections[nSection].Quantities[0]);
								qcv.LockQuantity = Convert.ToBoolean(_sections[nSection].QuantitiesLocked[0]);
								qcv.UnitRate = Convert.ToDouble(_sections[nSection].UnitRates[0]);
								qcv.LockUnitRate = Convert.ToBoolean(_sections[nSection].UnitRatesLocked[0]);
								break;
							case QCostValue.QCostValueType.QuantityOnly:
								qcv.Quantity = Convert.ToDouble(_sections[nSection].Quantities[0]);
								qcv.LockQuantity = Convert.ToBoolean(_sections[nSection].QuantitiesLocked[0]);
								break;
							case QCostValue.QCostValueType.CostOnly:
								qcv.CostValue = Convert.ToDouble(_sections[nSection].CostValues[0]);
								qcv.LockTotal = Convert.ToBoolean(_sections[nSection].CostValuesLocked[0]);
								break;
							case QCostValue.QCostValueType.Percent:
								qcv.Percentage = Convert.ToDouble((double)_sections[nSection].Quantities[0] * 100.00);
								qcv.LockQuantity = Convert.ToBoolean(_sections[nSection].QuantitiesLocked[0]);
								break;
						}
						// Whatever the switch above did, every line type gets the cost value and
						// the comment set saved for it.
						qcv.CostValue = _sections[nSection].CostValues[0];
						qcv.UserComments = _sections[nSection].UserComments[0];
					}
					// Top-level sections move on once per line item, mirroring FillSection, which
					// advanced section once per item. The two walks must visit items in the same
					// order.
					nSection = nSection + 1;
				}
			}
			else if (qcvalChild.Type == QCostValue.QCostValueType.GroupTotal)
			{
				foreach (QCostValue qcv in qcvalChild.LineItems.Values)
				{
					ReadSection(qcvalChild, qcv, ref nSection, ref nLineItem);
				}
			}
			else
			{
				// Same rule as above: clear every lock, then copy back only those this type
				// carries.
				qcvalChild.LockQuantity = false;
				qcvalChild.LockUnitRate = false;
				qcvalChild.LockCapexCost = false;
				qcvalChild.LockCapexPercentage = false;
				qcvalChild.LockTotal = false;

				switch (qcvalChild.Type)
				{
					case QCostValue.QCostValueType.CostOnly:
						qcvalChild.CostValue = Convert.ToDouble(_sections[nSection].CostValues[nLineItem]);
						qcvalChild.LockTotal = Convert.ToBoolean(_sections[nSection].CostValuesLocked[nLineItem]);
						break;
					case QCostValue.QCostValueType.UnitRateQuantity:
					// Both unit-rate types are read back the same way, matching how FillSection
					// stored them.
					case QCostValue.QCostValueType.UnitRateQuantityGroup:
						if (isComponentUserDefined)
						{
							// Nested user-defined lines take their display name from ItemText,
							// which Save filled from the title cell.
							qcvalChild.DisplayName = _sections[nSection].ItemText[nLineItem].ToString();
							qcvalChild.QuantityUnitOfMeasure = _sections[nSection].Units[nLineItem].ToString();
						}
						qcvalChild.Quantity = Convert.ToDouble(_sections[nSection].Quantities[nLineItem]);
						qcvalChild.LockQuantity = Convert.ToBoolean(_sections[nSection].QuantitiesLocked[nLineItem]);
						qcvalChild.UnitRate = Convert.ToDouble(_sections[nSection].UnitRates[nLineItem]);
						qcvalChild.LockUnitRate = Convert.ToBoolean(_sections[nSection].UnitRatesLocked[nLineItem]);
						break;
					case QCostValue.QCostValueType.QuantityOnly:
						qcvalChild.Quantity = Convert.ToDouble(_sections[nSection].Quantities[nLineItem]);
						qcvalChild.LockQuantity = Convert.ToBoolean(_sections[nSection].QuantitiesLocked[nLineItem]);
						break;
					// Capex lines read the cost from the quantity list and the percentage from the
					// unit-rate list, matching FillSection.
					case QCostValue.QCostValueType.CapexPercentage:
						qcvalChild.CapexCost = Convert.ToDouble(_sections[nSection].Quantities[nLineItem]);
						qcvalChild.LockCapexCost = Convert.ToBoolean(_sections[nSection].QuantitiesLocked[nLineItem]);
						qcvalChild.CapexPercentage = Convert.ToDouble(_sections[nSection].UnitRates[nLineItem]);
						qcvalChild.LockCapexPercentage = Convert.ToBoolean(_sections[nSection].UnitRatesLocked[nLineItem]);
						break;
					case QCostValue.QCostValueType.Percent:
						qcvalChild.Percentage = Convert.ToDouble((double)_sections[nSection].Quantities[nLineItem] * 100.00);
						qcvalChild.LockQuantity = Convert.ToBoolean(_sections[nSection].QuantitiesLocked[nLineItem]);
						break;
				}
				qcvalChild.CostValue = _sections[nSection].CostValues[nLineItem];
				qcvalChild.UserComments = _sections[nSection].UserComments[nLineItem];
				// Item positions are consumed in tree order. This matches the order in which
				// FillSection appended them.
				nLineItem = nLineItem + 1;
			}
		}

		/// <summary>
		/// Sheet-wide defaults applied before any content: the background style on every cell, no
		/// headers, and no grid lines, so every visible border comes from a style.
		/// </summary>
		private void SetCostSheetOverall(SheetView CostSheet)
		{
			// --- Set default  values ---
            CostSheet.Cells[0, 0, CostSheet.RowCount - 1, CostSheet.ColumnCount - 1].ParentStyleName = "MainBackground";
			CostSheet.ColumnHeaderVisible = false;
			CostSheet.RowHeaderVisible = false;
			CostSheet.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
			CostSheet.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
			// Row 0 is a thin spacer.
			CostSheet.Rows[0].Height = ApplyHeightScaling(4.0f);
		}

		/// <summary>
		/// Fills the fixed title block: the alias in row 2, the name caption and edit cell beside
		/// it, the currency label in row 4, and either the weights or the user-defined note in row
		/// 6. The title and value of the grand total in row 4 are written later by the TotalCost
		/// slot.
		/// </summary>
		private void SetCostSheetMainTitle(SheetView CostSheet)
		{
			// --- Component Name and Alias List ---
			CostSheet.Cells[2, 1].ParentStyleName = "MainTitle";
			CostSheet.Cells[2, 1].Value = _qfdc.Alias;
			CostSheet.Cells[2, 1].ColumnSpan = 4;

            Cell cellAliasTitle = CellGetAliasTitle(CostSheet);
			cellAliasTitle.ParentStyleName = "Alias_Title";
			cellAliasTitle.Value = "Name";
			cellAliasTitle.ColumnSpan = 2;

            Cell cellAliasEdit = CellGetAliasEdit(CostSheet);
			// Subcomponents, other than onshore pipeline stations, show no editable name.
			if ((_qfdc is QFieldDevSubComponent) && (!(_qfdc is PipelineOnshoreStation)))
			{
				// The Hidden style paints text in the background colour, and Locked stops edits,
				// so the name cell is neither seen nor changed.
				cellAliasEdit.ParentStyleName = "Hidden";
				cellAliasTitle.ParentStyleName = "Hidden";
				cellAliasEdit.Locked = true;
				cellAliasTitle.Locked = true;
			}
			else
			{
				cellAliasTitle.ParentStyleName = "Alias_Title";
				cellAliasTitle.Value = "Name";
				cellAliasEdit.ParentStyleName = "Alias_Data";
				cellAliasEdit.Locked = false;

			}
			// Set in both cases. The value written here is what Save reads back as the alias.
			cellAliasEdit.CellType = _txtType;
			cellAliasEdit.Value = _qfdc.Alias;
			cellAliasEdit.ColumnSpan = 2;

			// --- Dollar symbol Line ---
			CostSheet.Cells[4, 5].ParentStyleName = "MainTitle";
			CostSheet.Cells[4, 5].ForeColor = _QuantityColour;
			CostSheet.Cells[4, 5].Font = new Font(_sansSerif, 9);
			CostSheet.Cells[4, 5].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			CostSheet.Cells[4, 5].Value = _currencyName + " ";
			CostSheet.Cells[4, 5].ColumnSpan = 2;

			// Weights and the user-defined note share row 6. A component gets at most one of them,
			// and neither when decommissioning.
			if ((_qfdc is IComponentOperatingWeight) && !(_decommissioning))
			{
				// --- Only displayed when not being used for decommissioning ---
				var qfdcWt = (_qfdc as IComponentOperatingWeight);
				var DryWeight = qfdcWt.DryWeightInDefaultUnit();
				var OperatingWeight = qfdcWt.OperatingWeightInDefaultUnit();
				AddOperatingWeight(CostSheet, DryWeight, OperatingWeight);
			}
			else if ((IsComponentUserDefined(_qfdc)) && !(_decommissioning))
			{
				string noteForUserDefinedComponent = "* A quantity's units may be edited";
			    CostSheet.Cells[6, 1].ColumnSpan += 1;
                CostSheet.Cells[6, 1].Value = noteForUserDefinedComponent;
				CostSheet.Cells[6, 1].Font = new Font(_sansSerif, 8, FontStyle.Regular);
				// User-defined components always use -3, whatever the quantity decimal places
				// picked earlier.
				_round = -3;
			}

			// Row 1 holds a title only in decommissioning mode.
			if (_decommissioning)
			{
				string decommissionTitle = "DECOMMISSIONING";
				// --- Add/Overwrite Main Title to decommissioning ---
				CostSheet.Cells[1, 1].ParentStyleName = "MainTitle";
				CostSheet.Cells[1, 1].ColumnSpan += 1;
				CostSheet.Cells[1, 1].Value = decommissionTitle;
			}
		}

		/// <summary>
		/// Weights are rounded to whole numbers and shown with group separators, followed by the
		/// abbreviation of the default large-mass unit. In a culture that uses commas, a dry weight
		/// of 12345.6 shows as "12,346" and the operating weight appears in brackets with "Op.".
		/// </summary>
		private void AddOperatingWeight(SheetView CostSheet, double DryWeight, double OperatingWeight)
		{
			var Font = new Font(_sansSerif, _fontSmall, FontStyle.Bold);
            CostSheet.Cells[6, 1].ParentStyleName = "MainBackground";
			CostSheet.Cells[6, 1].Font = Font;
			CostSheet.Cells[6, 1].HorizontalAlignment = CellHorizontalAlignment.Left;
			string strTonnes = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge).DefaultQUnit.Abbr;
			var cellDryWeight = "Total dry weight";
			string cellTotalDryWeight = Maths.Round(DryWeight, 0).ToString("#,##0") + " " + strTonnes;
			string cellTotalOperatingWeight = "(" + Maths.Round(OperatingWeight, 0).ToString("#,##0") + " " + strTonnes + " Op.)";
			CostSheet.Cells[6, 1].Value = cellDryWeight;

			CostSheet.Cells[6, 5].ParentStyleName = "MainBackground";
			CostSheet.Cells[6, 5].Font = Font;
			CostSheet.Cells[6, 5].HorizontalAlignment = CellHorizontalAlignment.Right;
			CostSheet.Cells[6, 5].Value = cellTotalDryWeight;

			// No font is set on column 7, so the operating weight uses the regular small font of
			// the background style.
			CostSheet.Cells[6, 7].HorizontalAlignment = CellHorizontalAlignment.Right;
            CostSheet.Cells[6, 7].ParentStyleName = "MainBackground";
			CostSheet.Cells[6, 7].Value = cellTotalOperatingWeight;
		}

		/// <summary>
		/// The caller passes the section name in upper case, so these matches look for the
		/// capitalised words.
		/// </summary>
		private string IndicateEditableUnits(string section)
		{
			// An asterisk marks sections whose units may be edited. Design, certification and
			// contingency sections never get it.
			if ((section.IndexOf("DESIGN") == -1) && (section.IndexOf("CERTIFICATION") == -1) && (section.IndexOf("CONTINGENCY") == -1))
				return "*";
			else
				return "";
		}

		/// <summary>
		/// Writes the header row under a section title. Capex sections head columns 5 and 7 with
		/// capital cost and %. Other sections show QUANTITY, an optional asterisk over the unit
		/// column for user-defined components, and UNIT RATE. Column 8 always reads COST.
		/// </summary>
		private void SetCostSheetColumnTitle(SheetView CostSheet, int currentRow, ref QCostSheetSection css)
		{
			var section = css.SectionName.ToUpper();
			// Indexes match sheet columns. heading[1], [3] and [4] stay null and heading[2] is
			// empty, so columns 1 to 4 get header borders but no text.
			string[] heading = new string[9];
			heading[2] = "";
			if ((QCostValue.QCostValueType)css.CostValueTypes[0] == QCostValue.QCostValueType.CapexPercentage)
			{
				CostSheet.Cells[currentRow, 1].ColumnSpan = 4;
				heading[5] = "CAPITAL COST";
				CostSheet.Cells[currentRow, 5].ColumnSpan = 2;
				heading[7] = "%";
			}
			else
			{
				heading[5] = "QUANTITY";
				if ((IsComponentUserDefined(_qfdc)) && !(_decommissioning))
				{
					heading[6] = IndicateEditableUnits(section);
				}
				else
				{
					heading[6] = "";
				}
				heading[7] = "UNIT RATE";
				CostSheet.Cells[currentRow, 1].ColumnSpan = 4;
			}
			heading[8] = "COST";

			// Runs over columns 1 to 8: the lower bound 0 plus one, up to the upper bound 8.
			for (int col = heading.GetLowerBound(0) + 1; col < heading.GetUpperBound(0) + 1; col++)
			{
				switch (col)
				{
					case 1:
						CostSheet.Cells[currentRow, col].ParentStyleName = "ColHeader_NoBottom";
						break;
					case 5:
						CostSheet.Cells[currentRow, col].ParentStyleName = "ColHeader_NoLeft_Centre";
						CostSheet.Cells[currentRow, col].ColumnSpan = 2;
						break;
					case 6:
						CostSheet.Cells[currentRow, col].ParentStyleName = "ColHeader_NoLeft";
						break;
					case 7:
						CostSheet.Cells[currentRow, col].ParentStyleName = "ColHeader_NoLeftRight_Centre";
						break;
					case 8:
						CostSheet.Cells[currentRow, col].ParentStyleName = "ColHeader_All_Centre";
						break;
					default:
						CostSheet.Cells[currentRow, col].ParentStyleName = "ColHeader_NoRight";
						break;
				}
				CostSheet.Cells[currentRow, col].Value = heading[col];
			}
		}
		
		/// <summary>
		/// Every formula in this class is built from the text returned here, so the cell's ToString
		/// must give its reference.
		/// </summary>
		private string GetCellReference(SheetView CostSheet, int row, int col)
		{
			return CostSheet.Cells[row, col].ToString();
		}

		/// <summary>
		/// Draws one section starting at firstRow and returns the next free row. A named section
		/// gets a title row and a column header row; each visible item then gets a row, with a Sub
		/// Total row inserted before qualifying percent lines; a total row and a spacer follow.
		/// Meanwhile it extends the shared formulas: _subTotalFormula as the in-section base for
		/// percent lines, _certConTotalFormula for insurance, certification and contingency, and
		/// _totalCostFormula for the grand total. The TotalCost slot draws no items and only writes
		/// the grand total into row 4.
		/// </summary>
		private int SetCostSheetSection(SheetView CostSheet, ref QCostSheetSection css, int firstRow, bool lastWasOne)
		{
			int nextRow = firstRow;

			// Set when a percent line is drawn. The total row then hides the unit-rate cell just
			// above it.
			bool int_HideStatement = false;
			// Set after a percent line hides its unit rate, so the next unit-rate line restyles
			// that hidden cell with a bottom border.
			bool unitRateHidden = false;
			// True right after a title, header or group title row. The next row then uses the _Top
			// border variants, and the flag is cleared once a row's cost cell takes the Top style.
			bool isTypeWithSubTotal = false;
			// Records that the row just drawn was a cost-only line with its quantity hidden. The
			// total row uses it to adjust that row's borders.
			bool CAlreadyHide = false;
			// Keyed by insertion order. Each value is "+" followed by the reference of a Sub Total
			// row drawn in this section.
			Dictionary<int, string> removeSubTotalFormula = new Dictionary<int, string>();
			bool forcePage = false;

			CostSheet.Cells[nextRow, 1].ColumnSpan = 4;
			// The root's slot is named TotalCost. It draws no rows, and only its closing code
			// further down runs.
			if (css.SectionName != "TotalCost")
			{
				// Top-level leaves sit in slots with a null name. They get no title, header or
				// total row, and their totals go straight into the grand total.
				if (css.SectionName != "" && css.SectionName != null)
				{
					// The section's own page break flag is the last PageBreak entry. It is applied
					// to the section total row.
					forcePage = (bool)css.PageBreak[css.PageBreak.Count-1];
					CostSheet.Cells[nextRow, 1].ParentStyleName = "RowHeader_BigTop_NoRight";
					CostSheet.Cells[nextRow, 5].ParentStyleName = "RowHeader_Top_NoLeftBottom_RAlign";

					//----- Allow user to expand the cost sheet in costSheet if there is one----

					CostSheet.Cells[nextRow, 1].Value = css.DisplayText.ToUpper();
					if (_hasSubCostSheets)
					{
					    // Only these sections link to a man-hours sub sheet. They also get a
					    // procurement caption across four columns.
					    if (css.SectionName == "Fabrication" || css.SectionName == "Prefabrication" || css.SectionName == "Construction")
					    {
					        CostSheet.Cells[nextRow, 1].ParentStyleName = "RowHeader_BigTop_NoRight_WithBold";
                            HyperLinkCellType ht = new HyperLinkCellType();
					        ht.LinkColor = _hType.LinkColor;
					        ht.Text = css.DisplayText.ToUpper();
					        ht.Link = css.DisplayText.ToUpper();
					        CostSheet.Cells[nextRow, 1].CellType = ht;
					        CostSheet.Cells[nextRow, 5].Value = ProcuredFrom(css.SectionName.ToString()) + Procurement(css.SectionName.ToString());
					        CostSheet.Cells[nextRow, 5].ColumnSpan = 4;
					        CostSheet.Cells[nextRow, 1].Locked = false;
					    }
					}
					// Written for every named section. For the three linked sections this repeats
					// what was just set.
					CostSheet.Cells[nextRow, 5].Value = ProcuredFrom(css.SectionName.ToString()) + Procurement(css.SectionName.ToString());
					CostSheet.Cells[nextRow, 5].ColumnSpan = 4;

					nextRow++;

					SetCostSheetColumnTitle(CostSheet, nextRow, ref css);			// Write the headings
					nextRow++;

					isTypeWithSubTotal = true;
				}

				// Decides whether titles and units can be edited on this sheet.
				bool featureUsed = IsComponentUserDefined(_qfdc);
				for (int I = 0; I < css.ItemTitles.Count; I++)
				{
					int_HideStatement = false;
					// The lower-cased display text is what the insurance, certification,
					// contingency and named-title tests compare against.
					string itemTitle = css.ItemText[I].ToString().ToLower();
					// CostOnlyInvisible lines draw no row. The else branch at the end of this loop
					// records their base formula instead.
					if ((QCostValue.QCostValueType)css.CostValueTypes[I] != QCostValue.QCostValueType.CostOnlyInvisible)
					{
						// ------------------------SubTotal Program---------------------------------------------
						if (((QCostValue.QCostValueType)css.CostValueTypes[I] == QCostValue.QCostValueType.Percent) &&
						    !(css.UnitRates[I] is QCostValue && _invisibleSubTotalFormulas.ContainsKey(((QCostValue)css.UnitRates[I]).Name)) &&
						    !CostCentresInsCertification.IsCertification(itemTitle) &&
						    !CostCentresInsCertification.IsInsurance(itemTitle) &&
						    !CostCentresContingency.IsContingency(itemTitle) &&
						    itemTitle != "fittings" && itemTitle != "right of way" && itemTitle != "flowline testing" && itemTitle != "flowline right of way")
						{
							// --------------- For the Sub Total Lines ------------------
							CostSheet.Cells[nextRow, 1].ColumnSpan = 4;
							// Reached only for percent lines whose base is not a recorded
							// invisible sub total, and whose title is not insurance,
							// certification, contingency or one of the four listed names.
							CostSheet.Cells[nextRow, 8].ParentStyleName = "LIData_Total";
							CostSheet.Cells[nextRow, 1].ParentStyleName = "RowHeader_NoRight";
							CostSheet.Cells[nextRow, 5].ParentStyleName = "RowHeader_NoLeftRight";
							CostSheet.Cells[nextRow, 6].ParentStyleName = "RowHeader_NoLeftRight";
							CostSheet.Cells[nextRow, 7].ParentStyleName = "RowHeader_NoLeftRight";
							CostSheet.Cells[nextRow, 1].Value = "Sub Total";
							// The Sub Total shows the running sum of this section's rows drawn so
							// far, the same text the percent line drawn next uses as its base.
							// Before any item it is empty.
							SpreadHelper.SetFormula(CostSheet.Cells[nextRow, 8], _subTotalFormula);

							// The stored "+H12"-style text is later cut out of the section total
							// formula, so a Sub Total row is not added into the section total a
							// second time.
							removeSubTotalFormula.Add(removeSubTotalFormula.Count, "+" + CostSheet.Cells[nextRow, 8]);
							nextRow++;
						}

						// Group titles are heading rows only. They get an entry in LineItemRow but
						// no values, and they add nothing to any formula.
						if ((QCostValue.QCostValueType)css.CostValueTypes[I] == QCostValue.QCostValueType.GroupTitle)
						{
							// ------------------------Parent Type Program---------------------------------------------    
							//-- Column span is used so that if user expands cost sheet later on headings still display nicely
							CostSheet.Cells[nextRow, 1].ColumnSpan = 4;

							if (isTypeWithSubTotal)
							{
								CostSheet.Cells[nextRow, 8].ParentStyleName = "RowHeader_Top_NoLeft";
								CostSheet.Cells[nextRow, 1].ParentStyleName = "RowHeader_Big_NoRight";

								CostSheet.Cells[nextRow, 5].ParentStyleName = "RowHeader_NoLeftRightTop";
								CostSheet.Cells[nextRow, 6].ParentStyleName = "RowHeader_NoLeftRightTop";
								CostSheet.Cells[nextRow, 7].ParentStyleName = "RowHeader_NoLeftRightTop";
							}
							else
							{
								CostSheet.Cells[nextRow, 8].ParentStyleName = "RowHeader_NoLeft";
								CostSheet.Cells[nextRow, 1].ParentStyleName = "RowHeader_BigNoTop_NoRight";

								CostSheet.Cells[nextRow, 5].ParentStyleName = "RowHeader_NoLeftRight";
								CostSheet.Cells[nextRow, 6].ParentStyleName = "RowHeader_NoLeftRight";
								CostSheet.Cells[nextRow, 7].ParentStyleName = "RowHeader_NoLeftRight";
							}

							// The title is indented by three spaces per level, so level 2 puts six
							// spaces before it.
							string ProcessLineTitle = new string(' ',((int)css.Indent[I] * 3)) + css.ItemText[I];
							CostSheet.Cells[nextRow, 1].Value = ProcessLineTitle;
							css.LineItemRow.Add(nextRow);

							nextRow = nextRow + 1;
							isTypeWithSubTotal = false;
						}
						else
						{
							CostSheet.Cells[nextRow, 1].ColumnSpan = 4;
							if ((I == 0 && !lastWasOne) | isTypeWithSubTotal)
							{
								CostSheet.Cells[nextRow, 1].ParentStyleName = "RowHeader_Top";
							}
							else
							{
								CostSheet.Cells[nextRow, 1].ParentStyleName = "RowHeader";
							}

							string ProcessLineTitle = new string(' ', ((int)css.Indent[I] * 3)) + css.ItemText[I];
							CostSheet.Cells[nextRow, 1].Value = ProcessLineTitle;

							// ---------------------- Locking/Unlocking a cell or /another type is specified via UserDef --------

							var itemTitleForLocking = css.ItemTitles[I].ToString().ToLower();

							// Insurance, certification and contingency titles are reserved and
							// stay locked.
							bool isReserved = false;
							if (CostCentresInsCertification.IsCertification(itemTitleForLocking) || CostCentresInsCertification.IsInsurance(itemTitleForLocking) || CostCentresContingency.IsContingency(itemTitleForLocking))
							{
								isReserved = true;
							}

							// Titles are editable only on user-defined components, and never for
							// insurance, certification, contingency, freight, design, project
							// management or decommissioning lines.
							if (featureUsed & !isReserved & !IsFreight(itemTitleForLocking) & !_decommissioning & !CostCentresDesignProjMgt.IsDesign(itemTitleForLocking) & !CostCentresDesignProjMgt.IsProjectManagement(itemTitleForLocking))
							{
								// Column 2 is unlocked together with column 1 because the title
								// cell spans columns 1 to 4.
								CostSheet.Cells[nextRow, 1].Locked = false;
								CostSheet.Cells[nextRow, 2].Locked = false;
								CostSheet.Cells[nextRow, 1].ForeColor = _EditableTitleColour;
							}
							else
							{
								CostSheet.Cells[nextRow, 1].Locked = true;
								CostSheet.Cells[nextRow, 1].Locked = true;
							}
							// ------------------------- Program for Subassembly Program, Links with Structure etc. -------
							if (((QCostValue.QCostValueType)css.CostValueTypes[I] == QCostValue.QCostValueType.QuantityAndCostOnlySubComponent) ||
							    ((QCostValue.QCostValueType)css.CostValueTypes[I] == QCostValue.QCostValueType.CostOnlySubComponent))
							{

								// Sub-component lines become links. A left click passes the link
								// to ShowSubCostSheet, where the host component resolves it to the
								// sub component.
								HyperLinkCellType ht = new HyperLinkCellType();
								ht.LinkColor = _hType.LinkColor;
								ht.Text = css.ItemText[I].ToString();
								ht.Link = css.LineItemName[I].ToString();
								// The export uses the display text as the link target, whereas the
								// screen uses the line item name.
								if (_excel)
								{
									// -- Excel support --
									ht.Link = css.ItemText[I].ToString();
								}
								CostSheet.Cells[nextRow, 1].CellType = ht;
								CostSheet.Cells[nextRow, 1].Locked = false;

							}
							// ------------------------ Cell of Unit Rate / Quantity are formatted here ----------------

							CAlreadyHide = false;

							switch ((QCostValue.QCostValueType)css.CostValueTypes[I])
							{
								case QCostValue.QCostValueType.UnitRateQuantity:
								case QCostValue.QCostValueType.UnitRateQuantityGroup:
									// Boolean quantities appear as a check box, ticked for any
									// non-zero stored value.
									if ((bool)css.TreatAsBoolean[I])
									{
										if (I == 0 && !lastWasOne)
										{
											CostSheet.Cells[nextRow, (int)QColumn.Quantity].ParentStyleName = "LIData_Quantity_Top";
										}
										else
										{
											CostSheet.Cells[nextRow, (int)QColumn.Quantity].ParentStyleName = "LIData_Quantity";
										}
										CostSheet.Cells[nextRow, (int)QColumn.Quantity].Value = Convert.ToInt32(css.Quantities[I]) != 0;
										CostSheet.Cells[nextRow, (int)QColumn.Quantity].CellType = new CheckBoxCellType();
										ToggleCellLock((bool)css.QuantitiesLocked[I], CostSheet, nextRow, (int)QColumn.Quantity, true);
									}
									else
									{
										Cell quantityCell = CostSheet.Cells[nextRow, (int)QColumn.Quantity];
										if (I == 0 && !lastWasOne)
										{
											quantityCell.ParentStyleName = "LIData_Quantity_Top";
										}
										else
										{
											quantityCell.ParentStyleName = "LIData_Quantity";
										}
										// A per-item RoundToDP of 0 falls back to the component's
										// quantity decimals. With RoundToDP 2, a quantity of
										// 3.14159 is shown as 3.14.
										int quantityDecimalPlaces;
										if ((int)css.RoundToDP[I] == 0)
											quantityDecimalPlaces = _this_quantityDP;
										else
											quantityDecimalPlaces = (int)css.RoundToDP[I];

										// A fresh cell type for each cell keeps every row's
										// decimal places independent of the shared _nqType
										// template.
										NumberCellType cloneCellType = CloneCellType(_nqType, quantityDecimalPlaces);
										double quantity = Maths.Round((double) css.Quantities[I], quantityDecimalPlaces);

										quantityCell.CellType = cloneCellType;
										quantityCell.Value = quantity;
										ToggleCellLock((bool)css.QuantitiesLocked[I], CostSheet, nextRow, (int)QColumn.Quantity, false);
									}
									SetUserComment(CostSheet.Cells[nextRow, (int)QColumn.Quantity], css, I, CostValueUserCommentColumn.Quantity);
									break;
								case QCostValue.QCostValueType.QuantityOnly:
									{
										Cell quantityCell = CostSheet.Cells[nextRow, (int)QColumn.Quantity];
										if (I == 0 && !lastWasOne)
										{
											quantityCell.ParentStyleName = "LIData_Quantity_Top";
										}
										else
										{
											quantityCell.ParentStyleName = "LIData_Quantity";
										}
										int quantityDecimalPlaces;
										if ((int)css.RoundToDP[I] == 0)
											quantityDecimalPlaces = _this_quantityDP;
										else
											quantityDecimalPlaces = (int)css.RoundToDP[I];

										NumberCellType cloneCellType = CloneCellType(_nqType, quantityDecimalPlaces);
										double quantity = Maths.Round((double) css.Quantities[I], quantityDecimalPlaces);

										quantityCell.CellType = cloneCellType;
										quantityCell.Value = quantity;
										ToggleCellLock((bool)css.QuantitiesLocked[I], CostSheet, nextRow, (int)QColumn.Quantity, false);
										SetUserComment(CostSheet.Cells[nextRow, (int)QColumn.Quantity], css, I, CostValueUserCommentColumn.Quantity);
										break;
									}
								case QCostValue.QCostValueType.Percent:

									if ((I == 0 && !lastWasOne) | isTypeWithSubTotal)
									{
										CostSheet.Cells[nextRow, (int)QColumn.Quantity].ParentStyleName = "LIData_Percent_Top";
									}
									else
									{
										CostSheet.Cells[nextRow, (int)QColumn.Quantity].ParentStyleName = "LIData_Percent";
									}
									CostSheet.Cells[nextRow, (int)QColumn.Quantity].Value = css.Quantities[I];
									CostSheet.Cells[nextRow, (int)QColumn.Quantity].CellType = new PercentCellType();
									ToggleCellLock((bool)css.QuantitiesLocked[I], CostSheet, nextRow, (int)QColumn.Quantity, false);
									int_HideStatement = true;
									SetUserComment(CostSheet.Cells[nextRow, (int)QColumn.Quantity], css, I, CostValueUserCommentColumn.Quantity);
									break;
								case QCostValue.QCostValueType.CostOnly:
								case QCostValue.QCostValueType.CostOnlySubComponent:
									// Cost-only lines have no quantity. The cell is hidden but
									// keeps its bottom border, and gets a top border right after a
									// heading.
									CostSheet.Cells[nextRow, (int)QColumn.Quantity].ParentStyleName = "HiddenBottom";
									if (isTypeWithSubTotal)
									{
										CostSheet.Cells[nextRow, (int)QColumn.Quantity].ParentStyleName = "HiddenBottomTop";
									}
									CAlreadyHide = true;
									break;
								case QCostValue.QCostValueType.QuantityAndCostOnlySubComponent:
									{
										Cell quantityCell = CostSheet.Cells[nextRow, (int)QColumn.Quantity];
										if (I == 0 && !lastWasOne)
										{
											quantityCell.ParentStyleName = "LIData_Quantity_Top";
										}
										else
										{
											// Sub-component quantities get no lock toggle and no
											// comment. Rows after the first use the locked
											// quantity style.
											quantityCell.ParentStyleName = "LIData_QuantityLocked";
										}
										int quantityDecimalPlaces;
										if ((int)css.RoundToDP[I] == 0)
											quantityDecimalPlaces = _this_quantityDP;
										else
											quantityDecimalPlaces = (int)css.RoundToDP[I];

										NumberCellType cloneCellType = CloneCellType(_nqType, quantityDecimalPlaces);
										double quantity = Maths.Round((double) css.Quantities[I], quantityDecimalPlaces);
										quantityCell.CellType = cloneCellType;
										quantityCell.Value = quantity;
										break;
									}
								// The capex cost is shown with no decimals, and its comment is
								// kept under the decommissioning capex cost key.
								case QCostValue.QCostValueType.CapexPercentage:
									{
										CostSheet.Cells[nextRow, (int)QColumn.Quantity].ParentStyleName = "LIData_Quantity_Top";
										NumberCellType cloneCellType = CloneCellType(_nqType, 0);
										CostSheet.Cells[nextRow, (int)QColumn.Quantity].Value = css.Quantities[I];
										CostSheet.Cells[nextRow, (int)QColumn.Quantity].CellType = cloneCellType;
										ToggleCellLock((bool)css.QuantitiesLocked[I], CostSheet, nextRow, (int)QColumn.Quantity, false);
										SetUserComment(CostSheet.Cells[nextRow, (int)QColumn.Quantity], css, I, CostValueUserCommentColumn.DecomCapexCost);
										break;
									}
								default:  // NOT LINE GIVEN EXCEPT TITLE ITEM
									if (I == 0 && !lastWasOne)
									{
										CostSheet.Cells[nextRow, (int)QColumn.Quantity].ParentStyleName = "HiddenBottom";
									}
									break;
							}

							// --------------------Unit--------------------------------------------------------
							CostSheet.Cells[nextRow, (int)QColumn.Unit].Value = "";
							switch ((QCostValue.QCostValueType)css.CostValueTypes[I])
							{
								case QCostValue.QCostValueType.CostOnly:
								case QCostValue.QCostValueType.CostOnlySubComponent:
									CostSheet.Cells[nextRow, (int)QColumn.Unit].ParentStyleName = "HiddenBottom";
									if (isTypeWithSubTotal)
									{
										CostSheet.Cells[nextRow, (int)QColumn.Unit].ParentStyleName = "HiddenBottomTop";
									}
									break;
								default:
									if ((I == 0 && !lastWasOne) | isTypeWithSubTotal)
									{
										CostSheet.Cells[nextRow, (int)QColumn.Unit].ParentStyleName = "LIData_Unit_Top";
									}
									else
									{
										CostSheet.Cells[nextRow, (int)QColumn.Unit].ParentStyleName = "LIData_Unit";
									}
									CostSheet.Cells[nextRow, (int)QColumn.Unit].Value = css.Units[I];
									// Units become editable only for user-defined components
									// outside decommissioning. Save then reads the unit text
									// straight from this cell.
									if (featureUsed && !_decommissioning)
									{
										// Unlock the units for user-defined cost sheets
										CostSheet.Cells[nextRow, (int)QColumn.Unit].Locked = false;
										CostSheet.Cells[nextRow, (int)QColumn.Unit].ForeColor = _QuantityColour;

										// A user-defined line with no unit shows "unit" so there
										// is something to edit. Percentage lines are exempt.
										if ((css.Units[I] != null) && (css.Units[I].ToString() == "") && ((QCostValue.QCostValueType)css.CostValueTypes[I] != QCostValue.QCostValueType.Percent))
										{
											CostSheet.Cells[nextRow, (int)QColumn.Unit].Value = "unit";
										}
									}
									else
									{
										CostSheet.Cells[nextRow, (int)QColumn.Unit].Locked = true;
									}
									break;
							}
							// --------------------Unit Rate---------------------------------------------------
							switch ((QCostValue.QCostValueType)css.CostValueTypes[I])
							{
								case QCostValue.QCostValueType.UnitRateQuantity:
								case QCostValue.QCostValueType.UnitRateQuantityGroup:
									if (I == 0 && !lastWasOne)
									{
										CostSheet.Cells[nextRow, (int)QColumn.UnitRate].ParentStyleName = "LIData_UnitRate_Top";
									}
									else
									{
										CostSheet.Cells[nextRow, (int)QColumn.UnitRate].ParentStyleName = "LIData_UnitRate";
									}
									// Decimal places come from the per-item list built by
									// FillSection.
									int unitRateDecimalPlaces = css.UnitRateDecimalPlaces[I];
									NumberCellType cloneCellType2 = CloneCellType(_unitRateType, unitRateDecimalPlaces);

									CostSheet.Cells[nextRow, (int)QColumn.UnitRate].CellType = cloneCellType2;
									CostSheet.Cells[nextRow, (int)QColumn.UnitRate].Value = css.UnitRates[I];
									ToggleCellLock((bool)css.UnitRatesLocked[I], CostSheet, nextRow, (int)QColumn.UnitRate, false);
									if (unitRateHidden)
									{
										// The row above is taken to be the percent line whose
										// hidden unit rate set the flag. Its style is switched so
										// the border matches this row.
										CostSheet.Cells[nextRow - 1, (int)QColumn.UnitRate].ParentStyleName = "HiddenBottom";
									}
									unitRateHidden = false;

									SetUserComment(CostSheet.Cells[nextRow, (int)QColumn.UnitRate], css, I, CostValueUserCommentColumn.UnitRate);
									break;
								case QCostValue.QCostValueType.Percent:
									// A percentage of an invisible sub total or of an earlier group is charged on it, whatever the line's title.
									string invisibleSubTotal;
									if (css.UnitRates[I] is QCostValue && _invisibleSubTotalFormulas.TryGetValue(((QCostValue)css.UnitRates[I]).Name, out invisibleSubTotal))
									{
										SpreadHelper.SetFormula(CostSheet.Cells[nextRow, (int)QColumn.UnitRate], invisibleSubTotal);
									}
									else if (CostCentresInsCertification.IsInsurance(itemTitle) || CostCentresInsCertification.IsCertification(itemTitle) || CostCentresContingency.IsContingency(itemTitle))
									{
										// Insurance, certification and contingency take their base
										// from the running certification/contingency formula
										// rather than the section sub total.
										SpreadHelper.SetFormula(CostSheet.Cells[nextRow, (int)QColumn.UnitRate], _certConTotalFormula);
									}
									else if (css.UnitRates[I] is QCostValue)
									{
										var percentageByItem = (QCostValue)css.UnitRates[I];
										if (percentageByItem.Type == QCostValue.QCostValueType.UnitRateQuantity)
										{
											// GetSectionIndexFromQCostValue returns 0 when no name
											// matches, so an unmatched target falls back to the
											// section's first item.
											var itemPercentageOf = GetSectionIndexFromQCostValue(css, percentageByItem);
											int itemIndexDiff = I - itemPercentageOf;
											// Converts an item index back to a sheet row. This
											// assumes every item between the two is on its own
											// consecutive row. With I 4, the target at index 1 and
											// nextRow 30, the reference is row 27.
											int rowIndeOfPercentageOfItem = nextRow - itemIndexDiff;
											SpreadHelper.SetFormula(CostSheet.Cells[nextRow, (int)QColumn.UnitRate], GetCellReference(CostSheet, rowIndeOfPercentageOfItem, (int)QColumn.LineTotal));
										}
										else
										{
											// A base that is a group or any other type uses the
											// section's running sub total.
											SpreadHelper.SetFormula(CostSheet.Cells[nextRow, (int)QColumn.UnitRate], _subTotalFormula);
										}
									}
									else
									{
										SpreadHelper.SetFormula(CostSheet.Cells[nextRow, (int)QColumn.UnitRate], _subTotalFormula);
									}

									// The base stays in the unit-rate cell as a hidden formula,
									// and the default line-total formula below multiplies the
									// fraction by it. For example, a 15% line on a base of 200,000
									// gives 0.15 × 200,000 = 30,000.
									unitRateHidden = true;
									if (isTypeWithSubTotal)
									{
										CostSheet.Cells[nextRow, (int)QColumn.UnitRate].ParentStyleName = "HiddenTop";
									}
									else
									{
										CostSheet.Cells[nextRow, (int)QColumn.UnitRate].ParentStyleName = "Hidden";
									}
									CostSheet.Cells[nextRow, (int)QColumn.UnitRate].Locked = true;
									break;
								case QCostValue.QCostValueType.QuantityOnly:
									if (isTypeWithSubTotal)
									{
										CostSheet.Cells[nextRow, (int)QColumn.UnitRate].ParentStyleName = "HiddenBottomTop";
									}
									else
									{
										CostSheet.Cells[nextRow, (int)QColumn.UnitRate].ParentStyleName = "HiddenBottom";
									}
									CostSheet.Cells[nextRow, (int)QColumn.UnitRate].Locked = true;
									break;

								case QCostValue.QCostValueType.CostOnly:
								case QCostValue.QCostValueType.QuantityAndCostOnlySubComponent:
								case QCostValue.QCostValueType.CostOnlySubComponent:
									CostSheet.Cells[nextRow, (int)QColumn.UnitRate].ParentStyleName = "HiddenBottom";
									if (isTypeWithSubTotal)
									{
										CostSheet.Cells[nextRow, (int)QColumn.UnitRate].ParentStyleName = "HiddenBottomTop";
									}
									break;
								case QCostValue.QCostValueType.CapexPercentage:
									CostSheet.Cells[nextRow, (int)QColumn.UnitRate].ParentStyleName = "LIData_UnitRate_Top";

									int unitRateDecimalPlaces2 = css.UnitRateDecimalPlaces[I];
									NumberCellType cloneCellType3 = CloneCellType(_unitRateType, unitRateDecimalPlaces2);
									CostSheet.Cells[nextRow, (int)QColumn.UnitRate].CellType = cloneCellType3;
									CostSheet.Cells[nextRow, (int)QColumn.UnitRate].Value = css.UnitRates[I];
									ToggleCellLock((bool)css.UnitRatesLocked[I], CostSheet, nextRow, (int)QColumn.UnitRate, false);

									SetUserComment(CostSheet.Cells[nextRow, (int)QColumn.UnitRate], css, I, CostValueUserCommentColumn.DecomCapexPercentage);
									break;
								default:
									if (I == 0 && !lastWasOne)
									{
										CostSheet.Cells[nextRow, (int)QColumn.UnitRate].ParentStyleName = "HiddenBottom";
									}
									break;
							}

							// --------------------Cost--------------------------------------------------------                    
							if ((I == 0 && !lastWasOne) | isTypeWithSubTotal)
							{
								// Only one row per heading gets the Top cost style, because the
								// flag is cleared as soon as it is used.
								CostSheet.Cells[nextRow, (int)QColumn.LineTotal].ParentStyleName = "LIData_Total_Top";
								isTypeWithSubTotal = false;
							}
							else
							{
								CostSheet.Cells[nextRow, (int)QColumn.LineTotal].ParentStyleName = "LIData_Total";
							}
							// Cost cells are locked by default. Only CostOnly lines unlock them
							// below.
							CostSheet.Cells[nextRow, (int)QColumn.LineTotal].Locked = true;
							switch ((QCostValue.QCostValueType)css.CostValueTypes[I])
							{
								case QCostValue.QCostValueType.CostOnly:
									// Cost-only lines accept a typed cost, shown in the quantity
									// colour with its own lock and comment.
									CostSheet.Cells[nextRow, (int)QColumn.LineTotal].CellType = _nqType;
									CostSheet.Cells[nextRow, (int)QColumn.LineTotal].Locked = false;
									try
									{
										// A cost value that does not unbox as a double shows 0.
										CostSheet.Cells[nextRow, (int)QColumn.LineTotal].Value = Maths.Round((double)css.CostValues[I], -3);
									}
									catch
									{
										CostSheet.Cells[nextRow, (int)QColumn.LineTotal].Value = 0;
									}

									ToggleCellLock((bool)css.CostValuesLocked[I], CostSheet, nextRow, (int)QColumn.LineTotal, false);
									CostSheet.Cells[nextRow, (int)QColumn.LineTotal].ForeColor = _QuantityColour;
                                    SetUserComment(CostSheet.Cells[nextRow, (int)QColumn.LineTotal], css, I, CostValueUserCommentColumn.CostOnly);
									break;
								case QCostValue.QCostValueType.CostOnlySubComponent:
								case QCostValue.QCostValueType.QuantityAndCostOnlySubComponent:
									// Sub-component costs are written as fixed values from the
									// stored cost, not as formulas.
									CostSheet.Cells[nextRow, (int)QColumn.LineTotal].Value = Maths.Round(Convert.ToDouble(css.CostValues[I]), -3);
									break;
								case QCostValue.QCostValueType.CapexPercentage:
									string capexCostCell = GetCellReference(CostSheet, nextRow, (int)QColumn.Quantity);
									string capexPercentageCell = GetCellReference(CostSheet, nextRow, (int)QColumn.UnitRate);
									// Capex line total is cost × percentage / 100, rounded by
									// _round. For example, 2,000,000 × 5 / 100 = 100,000.
									SpreadHelper.SetFormula(CostSheet.Cells[nextRow, (int)QColumn.LineTotal], SpreadHelper.Round(capexCostCell + "*" + capexPercentageCell + "/100", _round));
									break;
								// Quantity-only lines show no cost and get no formula.
								case QCostValue.QCostValueType.QuantityOnly:
									if (isTypeWithSubTotal)
									{
										CostSheet.Cells[nextRow, (int)QColumn.LineTotal].ParentStyleName = "HiddenBottomTopRight";
									}
									else
									{
										CostSheet.Cells[nextRow, (int)QColumn.LineTotal].ParentStyleName = "HiddenBottomRight";
									}
									break;
								default:
									string quantityCell = GetCellReference(CostSheet, nextRow, (int)QColumn.Quantity);
									string perUnitCell = GetCellReference(CostSheet, nextRow, (int)QColumn.UnitRate);
									// Every other type, percent lines included, is quantity × unit
									// rate, rounded with _round.
									SpreadHelper.SetFormula(CostSheet.Cells[nextRow, (int)QColumn.LineTotal], SpreadHelper.Round(quantityCell + "*" + perUnitCell, _round));
									break;
							}
							// LineItemRow is filled in item order. Save relies on it to map each
							// item to its sheet row.
							css.LineItemRow.Add(nextRow);

							// _subTotalFormula grows by prepending, so it lists later rows first.
							// After rows H10 and H11 it reads "H11+H10". It is reset to empty when
							// each section ends.
							if (_subTotalFormula != "")
							{
								_subTotalFormula = "+" + _subTotalFormula;
							}

							var itemTitleForCost = css.ItemTitles[I].ToString().ToLower();
							// Certification items add no "+" joiner, so the
							// certification/contingency base formula only gains terms from
							// non-certification rows.
							if ((_certConTotalFormula != "") && !CostCentresInsCertification.IsCertification(itemTitleForCost))
							{
								_certConTotalFormula = "+" + _certConTotalFormula;
							}

							var totalCell = GetCellReference(CostSheet, nextRow, (int)QColumn.LineTotal);
							// Items titled "testing" still get a row and a total, but they never
							// enter the running sub total used by later percentage lines.
							if (css.ItemText[I].ToString().ToLower() != "testing")
							{
								_subTotalFormula = totalCell + _subTotalFormula;
							}

							// An insurance line points at the next row's total rather than its
							// own. The row after an insurance item is therefore assumed to hold
							// the value it is levied on.
							if (CostCentresInsCertification.IsInsurance(itemTitleForCost))
							{
								totalCell = GetCellReference(CostSheet, nextRow + 1, (int)QColumn.LineTotal);
								_certConTotalFormula = totalCell + _certConTotalFormula;
							}
							else if (!CostCentresInsCertification.IsCertification(itemTitleForCost))
							{
								totalCell = GetCellReference(CostSheet, nextRow, (int)QColumn.LineTotal);
								_certConTotalFormula = totalCell + _certConTotalFormula;
							}

							//-- develop the ESCATE formula
							if (css.SectionName == null)
							{
								// Top-level items outside any branch add their totals straight
								// into the grand total formula.
								if (_totalCostFormula != "")
									_totalCostFormula += "+";
								totalCell = GetCellReference(CostSheet, nextRow, (int)QColumn.LineTotal);
								_totalCostFormula += totalCell;
							}

							// Each item's own page break flag is applied to its row.
							CostSheet.Rows[nextRow].PageBreak = (bool)css.PageBreak[I];
							nextRow++;
						}
					}
					else
					{
						// An invisible sub total draws no row: it is the sum of the groups and lines drawn above it, as the total adds them.
						_invisibleSubTotalFormulas[css.ItemTitles[I].ToString()] = _totalCostFormula;
					}
				}
			}

			// The first row after the items. The section total sums the rows from firstRow up to,
			// but not including, this one.
			int totalSectionRow = nextRow;
			if (css.SectionName != null)
			{
				if (css.SectionName == "TotalCost")
				{
					// Together with the spacer added at the end, this moves nextRow on by four
					// rows for the TotalCost slot, which draws nothing else. CreateCostSheet trims
					// exactly these four rows.
					nextRow++;
					// A short background spacer row follows each section.
					CostSheet.Rows[nextRow].Height = ApplyHeightScaling(6.0f);
					CostSheet.Cells[nextRow, 1, nextRow, 8].ParentStyleName = "MainBackground";
					nextRow++;
				}
				else
				{
					// The sub total restarts for the next section.
					_subTotalFormula = "";
					// Rewinds to the first item row of the section: rows written, minus item
					// count, minus inserted Sub Total rows. For example, nextRow 20 with 5 items
					// and 1 sub total gives firstRow 14.
					firstRow = nextRow - css.ItemTitles.Count;
					firstRow = firstRow - removeSubTotalFormula.Count;

				}
                
				if (css.SectionName == "TotalCost")
				{
					//Row 4 is where title of "Total Cost" is placed
					CostSheet.Cells[4, 1].ParentStyleName = "RowHeader_BigTop_WithBottom";
					CostSheet.Cells[4, 1].Value = css.DisplayText;
					CostSheet.Cells[4, 1].ColumnSpan = 4;
					CostSheet.Cells[4, 7].ParentStyleName = "LIData_Total_BigTop";
					// The grand total is placed in row 4, near the top of the sheet, not after the
					// last section.
					SpreadHelper.SetFormula(CostSheet.Cells[4, 7], _totalCostFormula);
					CostSheet.Cells[4, 7].ColumnSpan = 2;
				}
				else
				{
					// The section total row: the caption in column 1, the currency symbol in
					// column 7 and the sum in column 8.
					CostSheet.Cells[nextRow, 1].ParentStyleName = "RowHeader_NoRight";
					CostSheet.Cells[nextRow, 1].Value = "Total " + css.DisplayText;
					// When the last item drawn was a cost-only line, its hidden quantity and unit
					// cells are restyled so their bottom border closes the section. With a single
					// item they also keep the top border.
					if (CAlreadyHide)
					{
						CostSheet.Cells[nextRow - 1, 5].ParentStyleName = "HiddenBottom";
						CostSheet.Cells[nextRow - 1, 6].ParentStyleName = "HiddenBottom";
					}
					if (CAlreadyHide && (css.CostValues.Count == 1))
					{
						CostSheet.Cells[nextRow - 1, 5].ParentStyleName = "HiddenBottomTop";
						CostSheet.Cells[nextRow - 1, 6].ParentStyleName = "HiddenBottomTop";
					}

					CostSheet.Cells[nextRow, 5].ParentStyleName = "RowHeader_NoLeftRight";
					CostSheet.Cells[nextRow, 6].ParentStyleName = "RowHeader_NoLeftRight";
					if (CAlreadyHide && (css.CostValues.Count == 1))
					{
						CostSheet.Cells[nextRow - 1, 7].ParentStyleName = "HiddenBottomTop";
						CAlreadyHide = false;
					}
					if (int_HideStatement || (CAlreadyHide && !isTypeWithSubTotal))
					{
						CostSheet.Cells[nextRow - 1, 7].ParentStyleName = "HiddenBottom";
						int_HideStatement = false;
						CAlreadyHide = false;
					}
					// A contingency section hides the unit-rate cell above its total, except when
					// it holds capex lines.
					if (css.SectionName == "ContingTot" && ((QCostValue.QCostValueType)css.CostValueTypes[0] != QCostValue.QCostValueType.CapexPercentage))
					{
						CostSheet.Cells[nextRow - 1, 7].ParentStyleName = "HiddenBottomTop";
					}
					CostSheet.Cells[nextRow, 7].ParentStyleName = "RowHeader_NoLeftRight_RightAlign";
					CostSheet.Cells[nextRow, 7].Value = _currencySymbol;
					//'develop the ESCATE formula
					if (_totalCostFormula != "")
					{
						// Each section total joins the grand total as a single term.
						_totalCostFormula = _totalCostFormula + "+";
					}
					string totalCell = GetCellReference(CostSheet, nextRow, (int)QColumn.LineTotal);
					_totalCostFormula = _totalCostFormula + totalCell;
					CostSheet.Cells[nextRow, 8].ParentStyleName = "LIData_Total_Big";
					CostSheet.Cells[nextRow, 8].Locked = true;

					string strFormula = "";
					// Builds "H14+H15+...+H19" over every row of the section. The Sub Total rows
					// recorded in removeSubTotalFormula are then stripped out.
					for (int J = firstRow; J < totalSectionRow; J++)
					{
						if (J == firstRow)
						{
							strFormula = GetCellReference(CostSheet, J, (int)QColumn.LineTotal);
						}
						else
						{
							totalCell = GetCellReference(CostSheet, J, (int)QColumn.LineTotal);
							strFormula = strFormula + "+" + totalCell;
						}
					}
					// Removal is plain text replacement of "+ref". A sub total sitting on firstRow
					// has no leading "+" and would stay in the formula.
					foreach (var item in removeSubTotalFormula)
					{
						strFormula = strFormula.Replace(item.Value, "");
					}
					CostSheet.Cells[nextRow, 1].ColumnSpan = 4;

					SpreadHelper.SetFormula(CostSheet.Cells[nextRow, 8], strFormula);
					// A later percentage of this group is charged on its total.
					_invisibleSubTotalFormulas[css.SectionName] = GetCellReference(CostSheet, nextRow, (int)QColumn.LineTotal);
					if (CAlreadyHide)
					{
						CostSheet.Cells[nextRow - 1, 5].ParentStyleName = "Hidden";
						CostSheet.Cells[nextRow - 1, 6].ParentStyleName = "Hidden";
						CostSheet.Cells[nextRow - 1, 7].ParentStyleName = "Hidden";
						CAlreadyHide = false;
					}
					// The page break comes from the section's own flag, read when its title was
					// drawn.
					CostSheet.Rows[nextRow].PageBreak = forcePage;
				}
				// Every named section, and the TotalCost slot, ends with a short spacer row. The
				// returned row is the one after it.
				nextRow++;
				CostSheet.Rows[nextRow].Height = ApplyHeightScaling(6.0f);
				CostSheet.Cells[nextRow, 1, nextRow, 8].ParentStyleName = "MainBackground";
				nextRow++;
			}

			return nextRow;
		}

		/// <summary>
		/// Reads the comment stored for this item and column. A null comment leaves the cell with
		/// no note.
		/// </summary>
		private void SetUserComment(Cell cell, QCostSheetSection css, int item, CostValueUserCommentColumn userCommentColumn)
		{
			// The note is cleared first so a reused cell does not keep a comment from a previous
			// draw.
			cell.Note = null;

			var userComment = css.UserComments[item][userCommentColumn];
			if (userComment != null)
				SetUserComment(cell, userComment);
		}

		private void SetUserComment(Cell cell, UserComment userComment)
		{
			if (userComment == null)
				return;

            CostSheetCellData cellData = GetCellData(cell);
            // The new cell data is built from any existing data, so state already in the tag is
            // carried over with the comment.
            cell.Tag = new CostSheetCellData(cellData, userComment);

            // The note text is what fpCost_TextTipFetch shows as the cell's tip.
            cell.Note = userComment.ToString();

            // Setting the picture also makes IsCellLocked report the cell as locked. Check box
            // cells get no picture here.
            var numberCellType = cell.CellType as NumberCellType;
            if (numberCellType != null)
                numberCellType.BackgroundImage = _lockedCommentedImg;

            var percentCellType = cell.CellType as PercentCellType;
            if (percentCellType != null)
                percentCellType.BackgroundImage = _lockedCommentedImg;
        }

		private void DeleteUserComment(Cell cell)
		{
			// Only locked cells can carry comments. On an unlocked cell this does nothing, and the
			// image is left alone.
			if(IsCellLocked(cell))
			{
				var cellData = GetCellData(cell);
			    // Any other data in the tag is kept; only the comment is removed.
			    var cellDataWithoutComment = new CostSheetCellData(cellData, null);
                cell.Tag = cellDataWithoutComment;
			    cell.Note = null;

				var numberCellType = cell.CellType as NumberCellType;
				if (numberCellType != null)
					numberCellType.BackgroundImage = _lockedImg;

				var percentCellType = cell.CellType as PercentCellType;
				if (percentCellType != null)
					percentCellType.BackgroundImage = _lockedImg;
			}
		}
		
		/// <summary>
		/// Linear search by line item name over the section's items. The first match wins if names
		/// repeat.
		/// </summary>
		private int GetSectionIndexFromQCostValue(QCostSheetSection css, QCostValue qcostVal)
		{
			for (int I = 0 ; I < css.ItemTitles.Count; I++)
			{
				if (css.LineItemName[I].ToString() == qcostVal.Name)
					return I;
			}
			return 0;
		}

		/// <summary>
		/// Sheet column index of each line-item field. It is cast to int wherever cells are
		/// indexed.
		/// </summary>
		enum QColumn
		{
			LineTitle = 1,
			Procurement = 2,
			Percentage = 4,
			Quantity = 5,
			Unit = 6,
			UnitRate = 7,
			LineTotal = 8
		}

		/// <summary>
		/// Only separator, maximum, group display and background image are copied. The minimum
		/// value falls back to the default.
		/// </summary>
		private NumberCellType CloneCellType(NumberCellType cellType, int decimalPlaces)
		{
			return new NumberCellType 
			{
				Separator = cellType.Separator,
				MaximumValue = cellType.MaximumValue,
				ShowSeparator = cellType.ShowSeparator,
				DecimalPlaces = decimalPlaces,
				BackgroundImage = cellType.BackgroundImage,
			};
		}
        /// <summary>
        /// Scales only when _ScaleForScreenDpi is set, which only the screen-facing Reset overloads
        /// do. Print and export sheets built on new instances keep their raw sizes.
        /// </summary>
        private float ApplyHeightScaling(float originalValue)
        {
            if (_ScaleForScreenDpi)
            {
                return QuestorForm.GetScaledHeightAsFloat(originalValue);
            }

            return originalValue;
        }

        /// <summary>
        /// Used for every column width set in DimensionSheet.
        /// </summary>
        private float ApplyWidthScaling(float originalValue)
        {
            if (_ScaleForScreenDpi)
            {
                return QuestorForm.GetScaledWidthAsFloat(originalValue);
            }

            return originalValue;
        }
        #endregion

        #region Handler Methods
        private void CreateCostSheetStyles(FpSpread CostSheetControl)
		{
			CreateCostSheetStyles(CostSheetControl, false);
		}
		
		/// <summary>
		/// Rebuilds every named style and the shared cell types on the given spread. Colours switch
		/// to black and white when Monochrome is set. The quantity cell type takes its decimal
		/// places from the current _qfdc, so _qfdc must be set first to get the right precision.
		/// Layout, IsChangeableCell and ParseStyles all match on these style names.
		/// </summary>
		private void CreateCostSheetStyles(FpSpread CostSheetControl, bool Monochrome)
		{
			// ===================================================================
			// Setup the Fonts and Colours to be used in the Cost Sheet Control
			// ===================================================================
			_MainBackgroundColour = Monochrome ? Color.White : Color.LightGoldenrodYellow;
            _TitleBackgroundColour = Monochrome ? Color.White : Color.Gainsboro;
			_TitleTextColour = Monochrome ? Color.Black : Color.Red;
			_QuantityColour = Monochrome ? Color.Black : Color.Blue;
            _HyperlinkColour = Monochrome ? Color.Black : Color.Blue;
            _EditableTitleColour = Monochrome ? Color.Black : Color.Blue;
			// Existing styles are removed first, so repeated calls, one per rebuild, never add
			// duplicate names.
			CostSheetControl.NamedStyles.Clear();
			if (_qfdc != null)
			{
				_this_quantityDP = _qfdc.QuantityDP; 
			}
			else
				_this_quantityDP = 0;

			// ========================================
			// Prepare Cell Types To Be Used
			// ========================================
			_pType.FixedPoint = true;
			_hType.LinkColor = _HyperlinkColour;
			_nType.DecimalPlaces = 0;
			// The group separator follows the current culture, e.g. "," or ".".
			_nType.Separator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
			_nType.ShowSeparator = true;
			_nType.MaximumValue = 10000000000000.0;
			_nType.MinimumValue = -10000000000000.0;
			_unitRateType.DecimalPlaces = 0;
			_unitRateType.Separator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
			_unitRateType.ShowSeparator = true;
			_unitRateType.MaximumValue = 10000000000000.0;
			_unitRateType.MinimumValue = -10000000000000.0;
			//------------------------------------------------------
			_nqType.DecimalPlaces = _this_quantityDP;
			_nqType.Separator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
			_nqType.MaximumValue = 10000000000000.0;
			_nqType.MinimumValue = -10000000000000.0;
			_nqType.ShowSeparator = true;

			// ========================================
			// Define the styles to be used
			// ========================================
			// =Main Background=
			var mainStyle = new NamedStyle("MainBackground");
			mainStyle.BackColor = _MainBackgroundColour;
			mainStyle.ForeColor = Color.Black;
			mainStyle.Locked = true;
			mainStyle.Font = new Font(_sansSerif, _fontSmall);
			mainStyle.HorizontalAlignment = CellHorizontalAlignment.Left;
			mainStyle.VerticalAlignment = CellVerticalAlignment.Center;
			CostSheetControl.NamedStyles.Add(mainStyle);

			// =Hidden=
			var newStyle = new NamedStyle();
			// The Hidden variants copy the background style and paint text in the background
			// colour; they differ only in which borders they draw. The four LineBorder flags are
			// left, top, right and bottom.
			newStyle.CopyFrom(mainStyle);
			newStyle.Name = "Hidden";
			newStyle.ForeColor = _MainBackgroundColour;
			newStyle.Border = new LineBorder(Color.Black, 1, false, false, false, false);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =HiddenBottom=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(mainStyle);
			newStyle.Name = "HiddenBottom";
			newStyle.ForeColor = _MainBackgroundColour;
			newStyle.Border = new LineBorder(Color.Black, 1, false, false, false, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =HiddenTop=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(mainStyle);
			newStyle.Name = "HiddenTop";
			newStyle.ForeColor = _MainBackgroundColour;
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, false, false);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =HiddenBottomRight=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(mainStyle);
			newStyle.Name = "HiddenBottomRight";
			newStyle.ForeColor = _MainBackgroundColour;
			newStyle.Border = new LineBorder(Color.Black, 1, false, false, true, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =HiddenBottomTop=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(mainStyle);
			newStyle.Name = "HiddenBottomTop";
			newStyle.ForeColor = _MainBackgroundColour;
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, false, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =HiddenBottomTopRight=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(mainStyle);
			newStyle.Name = "HiddenBottomTopRight";
			newStyle.ForeColor = _MainBackgroundColour;
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, true, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =Execute Title=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(mainStyle);
			newStyle.Name = "MainTitle";
			newStyle.ForeColor = _TitleTextColour;
			newStyle.Font = new Font(_sansSerif, _fontLarge, FontStyle.Bold);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =ColHeader_All=
			var columnHeadingAll = new NamedStyle("ColHeader_All");
			columnHeadingAll.BackColor = _TitleBackgroundColour;
			columnHeadingAll.ForeColor = Color.Black;
			columnHeadingAll.Locked = true;
			columnHeadingAll.Border = new LineBorder(Color.Black, 1, true, true, true, false);
			columnHeadingAll.HorizontalAlignment = CellHorizontalAlignment.Left;
			columnHeadingAll.VerticalAlignment = CellVerticalAlignment.Center;
			columnHeadingAll.Font = new Font(_sansSerif, _fontSmall, FontStyle.Regular);
			CostSheetControl.NamedStyles.Add(columnHeadingAll);

			// =Alias_Title=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(columnHeadingAll);
			newStyle.Name = "Alias_Title";
			newStyle.Border = new LineBorder(Color.Black, 1, true, true, true, true);
			newStyle.HorizontalAlignment = CellHorizontalAlignment.Center;
			CostSheetControl.NamedStyles.Add(newStyle);

			// =ColHeader_All_Centre=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(columnHeadingAll);
			newStyle.Name = "ColHeader_All_Centre";
			newStyle.HorizontalAlignment = CellHorizontalAlignment.Center;
			CostSheetControl.NamedStyles.Add(newStyle);

			// =ColHeader_NoLeft=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(columnHeadingAll);
			newStyle.Name = "ColHeader_NoLeft";
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, true, false);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =ColHeader_NoBottom=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(columnHeadingAll);
			newStyle.Name = "ColHeader_NoBottom";
			newStyle.Border = new LineBorder(Color.Black, 1, true, true, true, false);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =ColHeader_NoRight=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(columnHeadingAll);
			newStyle.Name = "ColHeader_NoRight";
			newStyle.Border = new LineBorder(Color.Black, 1, true, true, false, false);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =ColHeader_NoLeft_Centre=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(columnHeadingAll);
			newStyle.Name = "ColHeader_NoLeft_Centre";
			newStyle.HorizontalAlignment = CellHorizontalAlignment.Center;
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, true, false);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =ColHeader_NoLeftRight_RightAlign=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(columnHeadingAll);
			newStyle.Name = "ColHeader_NoLeftRight_RightAlign";
			newStyle.HorizontalAlignment = CellHorizontalAlignment.Right;
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, false, false);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =ColHeader_NoLeftRight_Centre=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(columnHeadingAll);
			newStyle.Name = "ColHeader_NoLeftRight_Centre";
			newStyle.HorizontalAlignment = CellHorizontalAlignment.Center;
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, false, false);
			CostSheetControl.NamedStyles.Add(newStyle);

			// --------ColHeader_All_WithBottom-------------------
			// =ColHeader_NoLeft_WithBottom=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(columnHeadingAll);
			newStyle.Name = "ColHeader_NoLeft_WithBottom";
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, true, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =ColHeader_NoRight_WithBottom=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(columnHeadingAll);
			newStyle.Name = "ColHeader_NoRight_WithBottom";
			newStyle.Border = new LineBorder(Color.Black, 1, true, true, false, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =ColHeader_NoLeft_Centre_WithBottom=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(columnHeadingAll);
			newStyle.Name = "ColHeader_NoLeft_Centre_WithBottom";
			newStyle.HorizontalAlignment = CellHorizontalAlignment.Center;
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, true, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =ColHeader_NoLeftRight_RightAlign_WithBottom=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(columnHeadingAll);
			newStyle.Name = "ColHeader_NoLeftRight_RightAlign_WithBottom";
			newStyle.HorizontalAlignment = CellHorizontalAlignment.Right;
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, false, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =ColHeader_NoLeftRight_Centre_WithBottom=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(columnHeadingAll);
			newStyle.Name = "ColHeader_NoLeftRight_Centre_WithBottom";
			newStyle.HorizontalAlignment = CellHorizontalAlignment.Center;
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, false, true);
			CostSheetControl.NamedStyles.Add(newStyle);


			// =RowHeader_All=
			var rowHeadingAll = new NamedStyle("RowHeader_All");
			rowHeadingAll.BackColor = _TitleBackgroundColour;
			rowHeadingAll.ForeColor = Color.Black;
			rowHeadingAll.Locked = true;
			rowHeadingAll.Border = new LineBorder(Color.Black, 1, true, true, true, false);
			rowHeadingAll.HorizontalAlignment = CellHorizontalAlignment.Left;
			rowHeadingAll.VerticalAlignment = CellVerticalAlignment.Center;
			rowHeadingAll.Font = new Font(_sansSerif, _fontSmall);
			CostSheetControl.NamedStyles.Add(rowHeadingAll);

			// =RowHeader=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "RowHeader";
			newStyle.Border = new LineBorder(Color.Black, 1, true, false, true, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =RowHeader_NoLeft=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "RowHeader_NoLeft";
			newStyle.Border = new LineBorder(Color.Black, 1, false, false, true, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =RowHeader_NoLeftRight=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "RowHeader_NoLeftRight";
			newStyle.Border = new LineBorder(Color.Black, 1, false, false, false, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =RowHeader_NoLeftRightTop=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "RowHeader_NoLeftRightTop";
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, false, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =RowHeader_NoLeftRightBottom=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "RowHeader_NoLeftRightBottom";
			newStyle.Border = new LineBorder(Color.Black, 1, false, false, false, false);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =RowHeader_NoLeftRight_RightAlign=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "RowHeader_NoLeftRight_RightAlign";
			newStyle.HorizontalAlignment = CellHorizontalAlignment.Right;
			newStyle.Border = new LineBorder(Color.Black, 1, false, false, false, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =RowHeader_NoRight=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "RowHeader_NoRight";
			newStyle.Border = new LineBorder(Color.Black, 1, true, false, false, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =RowHeader_Top=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "RowHeader_Top";
			newStyle.Border = new LineBorder(Color.Black, 1, true, true, true, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =RowHeader_Top_NoLeft=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "RowHeader_Top_NoLeft";
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, true, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =RowHeader_Top_NoRight=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "RowHeader_Top_NoRight";
			newStyle.Border = new LineBorder(Color.Black, 1, true, true, false, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =RowHeader_Top_NoLeftRight=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "RowHeader_Top_NoLeftRight";
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, false, false);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =RowHeader_Top_NoLeftRight_RightAlign=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "RowHeader_Top_NoLeftRight_RightAlign";
			newStyle.HorizontalAlignment = CellHorizontalAlignment.Right;
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, false, false);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =RowHeader_TopBottom=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "RowHeader_TopBottom";
			newStyle.Border = new LineBorder(Color.Black, 1, true, true, true, false);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =RowHeader_Top_NoLeftBottom=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "RowHeader_Top_NoLeftBottom";
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, true, false);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =RowHeader_Top_NoLeftBottom_RAlign=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "RowHeader_Top_NoLeftBottom_RAlign";
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, true, false);
			newStyle.HorizontalAlignment = CellHorizontalAlignment.Right;
			CostSheetControl.NamedStyles.Add(newStyle);

			// =RowHeader_Top_NoRightBottom=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "RowHeader_Top_NoRightBottom";
			newStyle.Border = new LineBorder(Color.Black, 1, true, true, false, false);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =RowHeader_Top_NoLeftRightBottom=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "RowHeader_Top_NoLeftRightBottom";
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, false, false);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =RowHeader_Big=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "RowHeader_Big";
			newStyle.Font = new Font(_sansSerif, _fontSmall, FontStyle.Regular);
			newStyle.Border = new LineBorder(Color.Black, 1, true, false, true, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =RowHeader_Big_NoRight=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "RowHeader_Big_NoRight";
			newStyle.Font = new Font(_sansSerif, _fontSmall, FontStyle.Bold);
			newStyle.Border = new LineBorder(Color.Black, 1, true, true, false, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =RowHeader_BigNoTop_NoRight=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "RowHeader_BigNoTop_NoRight";
			newStyle.Font = new Font(_sansSerif, _fontSmall, FontStyle.Bold);
			newStyle.Border = new LineBorder(Color.Black, 1, true, false, false, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =RowHeader_BigTop=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "RowHeader_BigTop";
			newStyle.Font = new Font(_sansSerif, _fontSmall, FontStyle.Bold);
			newStyle.Border = new LineBorder(Color.Black, 1, true, true, true, false);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =RowHeader_BigTop_NoRight=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "RowHeader_BigTop_NoRight";
			newStyle.Font = new Font(_sansSerif, _fontSmall, FontStyle.Bold);
			newStyle.Border = new LineBorder(Color.Black, 1, true, true, false, false);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =RowHeader_BigTop_NoRight_WithBold=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "RowHeader_BigTop_NoRight_WithBold";
			newStyle.Font = new Font(_sansSerif, _fontSmall, FontStyle.Bold);
			newStyle.Border = new LineBorder(Color.Black, 1, true, true, false, false);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =RowHeader_BigTop_NoLeftRight=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "RowHeader_BigTop_NoLeftRight";
			newStyle.Font = new Font(_sansSerif, _fontSmall, FontStyle.Bold);
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, false, false);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =RowHeader_BigTop_NoLeft=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "RowHeader_BigTop_NoLeft";
			newStyle.Font = new Font(_sansSerif, _fontSmall, FontStyle.Bold);
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, true, false);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =RowHeader_BigTop_NoLeft_WithBottom=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "RowHeader_BigTop_NoLeft_WithBottom";
			newStyle.Font = new Font(_sansSerif, _fontSmall, FontStyle.Bold);
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, true, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =RowHeader_BigTop_NoRight_WithBottom=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "RowHeader_BigTop_NoRight_WithBottom";
			newStyle.Font = new Font(_sansSerif, _fontSmall, FontStyle.Bold);
			newStyle.Border = new LineBorder(Color.Black, 1, true, true, false, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =RowHeader_BigTop_WithBottom=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "RowHeader_BigTop_WithBottom";
			newStyle.Font = new Font(_sansSerif, _fontSmall, FontStyle.Bold);
			newStyle.Border = new LineBorder(Color.Black, 1, true, true, true, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// Base for data cells. Its unlocked setting passes to the data styles below unless
			// they set Locked, which is what makes quantity, unit rate, percent and name cells
			// editable on the protected sheet.
			var LIHeadingData = new NamedStyle();
			LIHeadingData.BackColor = Color.White;
			LIHeadingData.ForeColor = Color.Black;
			LIHeadingData.Locked = false;
			LIHeadingData.Border = new LineBorder(Color.Black, 1, false, false, false, true);
			LIHeadingData.Font = new Font(_sansSerif, _fontSmall, FontStyle.Regular);
			LIHeadingData.HorizontalAlignment = CellHorizontalAlignment.Right;
			LIHeadingData.VerticalAlignment = CellVerticalAlignment.Center;
			CostSheetControl.NamedStyles.Add(LIHeadingData);

			// =LIData_Quantity=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(LIHeadingData);
			newStyle.ForeColor = _QuantityColour;
			newStyle.Name = "LIData_Quantity";
			CostSheetControl.NamedStyles.Add(newStyle);

			// =LIData_QuantityLocked=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(LIHeadingData);
			newStyle.Locked = true;
			newStyle.Name = "LIData_QuantityLocked";
			CostSheetControl.NamedStyles.Add(newStyle);

			// =LIData_Unit=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(LIHeadingData);
			newStyle.Name = "LIData_Unit";
			newStyle.Locked = true;
			newStyle.HorizontalAlignment = CellHorizontalAlignment.Left;
			newStyle.Border = new LineBorder(Color.Black, 1, false, false, true, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =LIData_UnitRate=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(LIHeadingData);
			newStyle.Name = "LIData_UnitRate";
			newStyle.ForeColor = _QuantityColour;
			newStyle.Border = new LineBorder(Color.Black, 1, false, false, false, true);
			// Styles that carry a cell type give it to any cell with that style that has no
			// explicit type of its own.
			newStyle.CellType = _unitRateType;
			CostSheetControl.NamedStyles.Add(newStyle);

			// =LIData_TimeRate=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(LIHeadingData);
			newStyle.Name = "LIData_TimeRate";
			newStyle.ForeColor = _QuantityColour;
			newStyle.Border = new LineBorder(Color.Black, 1, false, false, true, true);
			newStyle.CellType = _nType;
			CostSheetControl.NamedStyles.Add(newStyle);

			// =LIData_Total=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(LIHeadingData);
			newStyle.Name = "LIData_Total";
			newStyle.Locked = true;
			newStyle.Border = new LineBorder(Color.Black, 1, true, false, true, true);
			newStyle.CellType = _nType;
			CostSheetControl.NamedStyles.Add(newStyle);

			// =LIData_Total_NoRight=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(LIHeadingData);
			newStyle.Name = "LIData_Total_NoRight";
			newStyle.Locked = true;
			newStyle.Border = new LineBorder(Color.Black, 1, true, false, false, true);
			newStyle.CellType = _nType;
			CostSheetControl.NamedStyles.Add(newStyle);

			// =Alias_Data=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(LIHeadingData);
			newStyle.Name = "Alias_Data";
			newStyle.ForeColor = _QuantityColour;
			newStyle.Locked = false;
			newStyle.Font = new Font(_sansSerif, _fontSmall, FontStyle.Regular);
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, true, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =Alias_Data_No_Edit=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(LIHeadingData);
			newStyle.Name = "Alias_Data_No_Edit";
			newStyle.Locked = false;
			newStyle.Font = new Font(_sansSerif, _fontSmall, FontStyle.Regular);
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, true, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =LIData_Percent=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(LIHeadingData);
			newStyle.Name = "LIData_Percent";
			newStyle.ForeColor = _QuantityColour;
			newStyle.Border = new LineBorder(Color.Black, 1, false, false, false, true);
			newStyle.CellType = _pType;
			CostSheetControl.NamedStyles.Add(newStyle);

			// =LIData_Total_Big=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(LIHeadingData);
			newStyle.Name = "LIData_Total_Big";
			newStyle.Locked = true;
			newStyle.Border = new LineBorder(Color.Black, 1, true, false, true, true);
			newStyle.Font = new Font(_sansSerif, _fontLarge, FontStyle.Bold);
			newStyle.CellType = _nType;
			CostSheetControl.NamedStyles.Add(newStyle);

			// =LIData_Quantity_Top=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(LIHeadingData);
			newStyle.Name = "LIData_Quantity_Top";
			newStyle.ForeColor = _QuantityColour;
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, false, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =LIData_Unit_Top=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(LIHeadingData);
			newStyle.Name = "LIData_Unit_Top";
			newStyle.Locked = true;
			newStyle.HorizontalAlignment = CellHorizontalAlignment.Left;
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, true, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =LIData_UnitRate_Top=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(LIHeadingData);
			newStyle.Name = "LIData_UnitRate_Top";
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, false, true);
			newStyle.CellType = _unitRateType;
			newStyle.ForeColor = _QuantityColour;
			CostSheetControl.NamedStyles.Add(newStyle);

			// =LIData_TimeRate_Top=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(LIHeadingData);
			newStyle.Name = "LIData_TimeRate_Top";
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, true, true);
			newStyle.CellType = _nType;
			newStyle.ForeColor = _QuantityColour;
			CostSheetControl.NamedStyles.Add(newStyle);

			// =LIData_Total_Top=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(LIHeadingData);
			newStyle.Name = "LIData_Total_Top";
			newStyle.Locked = true;
			newStyle.Border = new LineBorder(Color.Black, 1, true, true, true, true);
			newStyle.CellType = _nType;
			CostSheetControl.NamedStyles.Add(newStyle);

			// =LIData_Total_Top_NoRight=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(LIHeadingData);
			newStyle.Name = "LIData_Total_Top_NoRight";
			newStyle.Locked = true;
			newStyle.Border = new LineBorder(Color.Black, 1, true, true, false, true);
			newStyle.CellType = _nType;
			CostSheetControl.NamedStyles.Add(newStyle);

			// =LIData_Percent_Top=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(LIHeadingData);
			newStyle.Name = "LIData_Percent_Top";
			newStyle.ForeColor = _QuantityColour;
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, false, true);
			newStyle.CellType = _pType;
			CostSheetControl.NamedStyles.Add(newStyle);

			// =LIData_Total_BigTop=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(LIHeadingData);
			newStyle.Name = "LIData_Total_BigTop";
			newStyle.Locked = true;
			newStyle.ForeColor = _TitleTextColour;
			newStyle.Border = new LineBorder(Color.Black, 1, true, true, true, true);
			newStyle.Font = new Font(_sansSerif, _fontLarge, FontStyle.Bold);
			newStyle.VerticalAlignment = CellVerticalAlignment.Center;
			newStyle.CellType = _nType;
			CostSheetControl.NamedStyles.Add(newStyle);

			// =ReportHeading_Title=
			// ------------- Styles Used for the Ouput to Excel ------------------
			newStyle = new NamedStyle();
			newStyle.CopyFrom(columnHeadingAll);
			newStyle.Name = "ReportHeading_Title";
			newStyle.Border = new LineBorder(Color.Black, 1, true, true, true, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =ReportHeading_Value=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(LIHeadingData);
			newStyle.Name = "ReportHeading_Value";
			newStyle.Locked = true;
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, true, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// =ReportHeading_Number=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(LIHeadingData);
			newStyle.Name = "ReportHeading_Number";
			newStyle.Locked = true;
			newStyle.CellType = _nType;
			newStyle.Border = new LineBorder(Color.Black, 1, false, true, true, true);
			CostSheetControl.NamedStyles.Add(newStyle);

			// Wrapped text is used by the report table heading styles below.
			_txtTypeWrapped.WordWrap = true;

			// =ReportHeading_Table=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "ReportHeading_Table";
			newStyle.Border = new LineBorder(Color.Black, 1, true, true, true, true);
			newStyle.HorizontalAlignment = CellHorizontalAlignment.Center;
			newStyle.CellType = _txtTypeWrapped;
			CostSheetControl.NamedStyles.Add(newStyle);

			// =ReportHeading_Table_NoRight=
			newStyle = new NamedStyle();
			newStyle.CopyFrom(rowHeadingAll);
			newStyle.Name = "ReportHeading_Table_NoRight";
			newStyle.Border = new LineBorder(Color.Black, 1, true, true, false, true);
			newStyle.HorizontalAlignment = CellHorizontalAlignment.Center;
			newStyle.CellType = _txtTypeWrapped;
			CostSheetControl.NamedStyles.Add(newStyle);
			// =========================================
			// General Settings
			// =========================================
			CostSheetControl.EditModeReplace = true;
			CostSheetControl.TextTipPolicy = TextTipPolicy.Fixed;
			// Notes draw no corner marker; they surface only as tips through fpCost_TextTipFetch.
			CostSheetControl.CellNoteIndicatorVisible = false;
		}
		
		private void QCostSheet_Resize(object sender, System.EventArgs e)
		{
			ResizeConsitituentControls();
		}
		
		/// <summary>
		/// Needs the control to have a parent. It runs on every resize and after every rebuild.
		/// </summary>
		private void ResizeConsitituentControls()
		{
			grpContainer.Location = new Point(0, 0);
			// The group box never grows wider than the sheet needs. It takes the parent's full
			// height.
			grpContainer.Size = new Size(Math.Min(grpContainer.Parent.ClientSize.Width, MinimumControlWidth), grpContainer.Parent.ClientSize.Height);
		}
		
        /// <summary>
        /// Columns 3 and 4 keep their default width; the title spans them.
        /// </summary>
        private void DimensionSheet(SheetView CostSheet)
		{
			CostSheet.Columns[0].Width = ApplyWidthScaling(10);
			CostSheet.Columns[1].Width = ApplyWidthScaling(125);
			CostSheet.Columns[2].Width = ApplyWidthScaling(50);
			CostSheet.Columns[5].Width = ApplyWidthScaling(80);
			CostSheet.Columns[6].Width = ApplyWidthScaling(35);
			CostSheet.Columns[7].Width = ApplyWidthScaling(80);
			CostSheet.Columns[8].Width = ApplyWidthScaling(100);
			CostSheet.Columns[9].Width = ApplyWidthScaling(10);
		}
		
		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			Cancel();
		}
		
		/// <summary>
		/// The pending-edit flag is cleared before Accept, which saves the cell values directly.
		/// </summary>
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
            _EditInProgress = false;
			Accept();
		}

		/// <summary>
		/// Copies a named style's look onto the cell as explicit properties; unknown names are
		/// ignored. The style's cell type is applied only where the cell has none, so number and
		/// percent types set during layout survive.
		/// </summary>
		private void ParseStyles(FpSpread SheetControl, SheetView CostSheet, string styleName, int row, int col)
		{
			NamedStyle namedStyle = SheetControl.NamedStyles.Find(styleName);

		    if (namedStyle == null)
		        return;

			CostSheet.Cells[row, col].BackColor = namedStyle.BackColor;
			CostSheet.Cells[row, col].ForeColor = namedStyle.ForeColor;
			CostSheet.Cells[row, col].Locked = namedStyle.Locked;
			CostSheet.Cells[row, col].Font = namedStyle.Font;
			CostSheet.Cells[row, col].HorizontalAlignment = namedStyle.HorizontalAlignment;
			CostSheet.Cells[row, col].Border = namedStyle.Border;
			if (namedStyle.CellType != null && CostSheet.Cells[row, col].CellType == null)
			{
				CostSheet.Cells[row, col].CellType = namedStyle.CellType;
			}
		}

		/// <summary>
		/// Runs in a fixed order: PreApply handlers may veto, then the sheet is saved into the
		/// component, the changes are applied, the parent form is repainted and Closed is raised
		/// with cancel false. Any failure is wrapped in an ApplicationException, and the cursor is
		/// restored in every case.
		/// </summary>
		public bool Accept()
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				var preApplyArgs = new CostSheetPreApplyEventArgs();
				RaiseCostSheetPreApplyEvent(preApplyArgs);
				// A PreApply handler can veto the accept; nothing is saved in that case.
				if (preApplyArgs.Cancel)
					return false;

				Save();
				_qfdc.ApplyChanges();
				// Changes are saved and applied before the owner is told the sheet closed without
				// cancel.
				ParentForm.Refresh();
				// Recalculated again after ApplyChanges; Save already recalculated once before it.
				_qfdc.CalculateMeOnly();
				Closed(_qfdc, false);
				return true;
			}
			catch (Exception ex)
			{
				throw new ApplicationException("Error accepting component.", ex);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Nothing is read from the sheet here. Values already saved by earlier cell edits remain
		/// in the component.
		/// </summary>
		public void Cancel()
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				ParentForm.Refresh();
				// Cancel applies nothing; the owner is told the sheet closed with cancel set.
				Closed(_qfdc, true);
			}
			catch (Exception ex)
			{
				throw new ApplicationException("Error cancelling component.", ex);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Flips the lock on the right-clicked cell (_row, _col, set by ChangeCell), saves,
		/// rebuilds, and then restores the active cell and scroll position from before the menu.
		/// </summary>
		private void ctxLockUnlock_Click(object sender, System.EventArgs e)
		{
			// The ReadSection step inside Save walks the wrapper rebuilt here.
			SetQceDisplay(_qfdc);
			int viewportTopRow = fpCost.GetViewportTopRow(0);
			bool isLocked = IsCellLocked(fpCost.ActiveSheet.Cells[_row, _col]);
			ctxLockUnlock.Checked = !isLocked;
			ToggleCellLock(!isLocked, fpCost.ActiveSheet, _row, _col, _lastActiveCell.IsCheckBox);
			Save();

			// Position is kept only when a project name is known. The two lines after set it again
			// in any case.
			Reset(_qfdc, _projName, _projName != "", _decommissioning);

			fpCost.ActiveSheet.SetActiveCell(_lastActiveCell.Row, _lastActiveCell.Col);
			fpCost.SetViewportTopRow(0, viewportTopRow);
		}

		/// <summary>
		/// Locks or unlocks a cell by replacing its cell type with a clone that does or does not
		/// carry the lock picture. The cell's kind comes from the column: a check box for boolean
		/// quantities, number or percent for other quantities depending on whether the text parses,
		/// the unit-rate type for column 7, and a plain number type otherwise. Locking also bolds
		/// the font; unlocking removes any comment and resets the colour.
		/// </summary>
		private void ToggleCellLock(bool LockCell, SheetView CostSheet, int row, int col, bool treatAsBoolean)
		{
			bool isNumber = false;
			bool isPercentage = false;
			bool isCheckBox = false;
			bool isUnitRate = false;

			// Cloned so that setting a lock image does not change the shared cell types used by
			// every other cell.
			var numberType = (NumberCellType)_nType.Clone();
			var unitRateType = (NumberCellType)_unitRateType.Clone();
			var quantityType = (NumberCellType)_nqType.Clone();
			var percentType = (PercentCellType)_pType.Clone();
			var checkBoxType = (CheckBoxCellType)_ckType.Clone();

			// Rows above 6 are title area and never lock.
			if (row < 6)
				return;
			// Unit, title and the margin column have no lock state.
			if (col == (int)QColumn.Unit || col == (int)QColumn.LineTitle || col == 0)
				return;

			bool isTotal = col == (int)QColumn.LineTotal;
			Cell cell = CostSheet.Cells[row, col];
			bool isCellLocked = cell.Locked;
			// A protected total (one computed by formula) cannot be locked.
			if (isTotal & isCellLocked)
				return;

			if (col == (int)QColumn.Quantity)
			{
				if (treatAsBoolean)
				{
					isCheckBox = true;
				}
				else
				{
					double value;
					// A quantity cell whose text does not parse as a number is treated as a
					// percentage. For example, "15%" fails parsing and is given the percent type.
					if (double.TryParse(cell.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
						isNumber = true;
					else
						isPercentage = true;
				}
			}
			else if (col == (int)QColumn.UnitRate)
			{
				isUnitRate = true;
			}

			if (LockCell)
			{
				cell.Font = new Font(_sansSerif, _fontSmall, FontStyle.Bold);
				// Cells that already carry a note get the commented lock image so the comment
				// stays visible.
				Picture lockImage = string.IsNullOrEmpty(cell.Note) ? _lockedImg : _lockedCommentedImg;
				percentType.BackgroundImage = lockImage;
				numberType.BackgroundImage = lockImage;
				unitRateType.BackgroundImage = lockImage;
				quantityType.BackgroundImage = lockImage;
				checkBoxType.BackgroundImage = lockImage;
			}
			else
			{
				// Unlocking discards any comment, since comments exist only on locked cells.
				DeleteUserComment(cell);
				cell.Font = new Font(_sansSerif, _fontSmall);
				switch (col)
				{
					case (int)QColumn.Quantity:
					case (int)QColumn.UnitRate:
						cell.ForeColor = _QuantityColour;
						break;
					case (int)QColumn.LineTotal:
						cell.ForeColor = cell.Locked ? _QuantityColour : Color.Black;
						break;
					default:
						cell.ForeColor = Color.Black;
						break;
				}
			}

			// Check boxes also use Cell.Locked, so a locked check box cannot be toggled.
			if (isCheckBox)
				cell.Locked = LockCell;

			if (isPercentage)
			{
				cell.CellType = percentType;
				return;
			}
			if (isCheckBox)
			{
				cell.CellType = checkBoxType;
				return;
			}
			if (isNumber)
			{
				// Keeps the cell's current decimal places, which were chosen per item when the
				// sheet was drawn.
				int decimalPlaces = ((NumberCellType)cell.CellType).DecimalPlaces;
				cell.CellType = CloneCellType(quantityType, decimalPlaces);
				return;
			}
			if (isUnitRate)
			{
				int decimalPlaces = ((NumberCellType)cell.CellType).DecimalPlaces;
				cell.CellType = CloneCellType(unitRateType, decimalPlaces);
				return;
			}
			// Line totals, and any cell not matched above, get the plain number type carrying the
			// new lock state.
			cell.CellType = numberType;
		}

		/// <summary>
		/// Commits the last edited cell. It compares the cell's current content with the value
		/// ChangeCell captured on entry, and on a real change locks the cell and saves. Cells
		/// marked locked, which includes every cell ChangeCell found not changeable, and unit cells
		/// are skipped.
		/// </summary>
		private void HandleCellChange()
		{
			if (_lastActiveCell.IsLocked)
				return;
			// Units are read directly from the sheet on save, so they need no lock.
			if (_lastActiveCell.Col == (int)QColumn.Unit)
				return;

			double value = 0;
			bool changed = false;
			Cell cell = fpCost.ActiveSheet.Cells[_lastActiveCell.Row, _lastActiveCell.Col];

			if (_lastActiveCell.IsText)
			{
				if (cell.Value != null)
				{
					string text = cell.Value.ToString();
					// Text cells are compared as strings. _lastActiveCell.Value is a double, so
					// this compares against its text form.
					changed = text != _lastActiveCell.Value.ToString();
				}
			}
			else if (_lastActiveCell.IsPercentage)
			{
				value = Convert.ToDouble(cell.Value);
				// Percentages are compared to 8 decimal places so that display rounding does not
				// count as a change.
				changed = !Maths.EqualDP(value, _lastActiveCell.Value, 8);
			}
			else if (_lastActiveCell.IsCheckBox)
			{
				// A check box value converts to 1 or 0 before it is compared.
				value = Convert.ToDouble(cell.Value);
				changed = value != _lastActiveCell.Value;
			}
			else
			{
				// Number cells are compared through their displayed text, parsed with the current
				// culture, so "1,234" reads as 1234 where a comma is the group separator.
				string text = cell.Text;
				try
				{
					value = Convert.ToDouble(text);
				}
				catch
				{
					// Unparseable input is replaced with 0 in the cell before comparing.
					value = 0;
					cell.Text = value.ToString();
				}
				finally
				{
					// Runs on both paths, so the check uses either the parsed value or the 0
					// substituted after a failed parse.
					changed = value != _lastActiveCell.Value;
				}
			}

			if (changed)
			{
				// Any edited value becomes locked before saving, so the calculation keeps the
				// user's figure.
				ToggleCellLock(true, fpCost.ActiveSheet, _lastActiveCell.Row, _lastActiveCell.Col, _lastActiveCell.IsCheckBox);
				Save();
			}
		}

		/// <summary>
		/// Returns whether a cell accepts user input. The column chosen below serves only as a
		/// non-zero marker; the result depends on the style name, the Locked flag for totals and
		/// titles, and the user-defined test for units and titles.
		/// </summary>
		private bool IsChangeableCell(int row, int col)
		{
			int changeableColumn = 0;
			bool isUserDefined = IsComponentUserDefined(_qfdc);
			Cell cell = fpCost.ActiveSheet.Cells[row, col];
			string styleName = cell.ParentStyleName;

			// Editability is decided from the parent style name, so renaming a style changes which
			// cells accept input.
			if (styleName.IndexOf("Percent") != -1 || styleName.IndexOf("Quantity") != -1)
				changeableColumn = (int)QColumn.Quantity;
			else if (styleName.IndexOf("UnitRate") != -1)
				changeableColumn = (int)QColumn.UnitRate;
			else if (styleName.CompareTo("Alias_Data") == 0)
				changeableColumn = (int)QColumn.UnitRate;
			else if (styleName.IndexOf("_Total") != -1 && !cell.Locked)
				changeableColumn = (int)QColumn.LineTotal;
			else if (isUserDefined && col == (int)QColumn.Unit)
				changeableColumn = (int)QColumn.Unit;
			else if (isUserDefined && col == (int)QColumn.LineTitle && !cell.Locked)
				changeableColumn = (int)QColumn.LineTitle;

			return changeableColumn != 0;
		}

		/// <summary>
		/// Shows a cell's note as its tip. Any exception just leaves the tip hidden.
		/// </summary>
		private void fpCost_TextTipFetch(object sender, TextTipFetchEventArgs e)
		{
			e.ShowTip = false;
			try
			{
				string note = fpCost.ActiveSheet.Cells[e.Row, e.Column].Note;
				if (!string.IsNullOrEmpty(note))
				{
					e.ShowTip = true;
					e.TipText = note;
				}
			}
			catch {}
		}

		/// <summary>
		/// Only the first selection range is checked. A 1×1 range is never multiple; a larger range
		/// counts only when at least one of its cells is changeable, so a range of headers alone
		/// returns false.
		/// </summary>
		private bool MultipleCellsSelected()
		{
			CellRange[] selections = fpCost.ActiveSheet.GetSelections();
			if (selections.Length != 0)
			{
				CellRange range = selections[0];
				if (range.RowCount < 2 && range.ColumnCount < 2)
					return false;

				for (int row = range.Row; row < range.Row + range.RowCount; row++)
				{
					for (int col = range.Column; col < range.Column + range.ColumnCount; col++)
					{
						if (IsChangeableCell(row, col))
							return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Records the newly active cell in _lastActiveCell: its position, kind, starting value and
		/// lock state, which HandleCellChange later compares against. A right click also prepares
		/// and shows the lock and comment menu. Cells that are not changeable are marked locked, so
		/// no change is ever committed for them.
		/// </summary>
		private void ChangeCell(int row, int column, MouseButtons ButtonClicked, int X, int Y)
		{
			try
			{
				if (!IsChangeableCell(row, column))
				{
					_lastActiveCell.IsLocked = true;
					return;
				}

				if (ButtonClicked == MouseButtons.Right)
				{
					_row = row;
					_col = column;
					Cell cell = fpCost.ActiveSheet.Cells[_row, _col];
					bool isLocked = IsCellLocked(cell);
					ctxLockUnlock.Checked = isLocked;

					var selectedColumn = (QColumn)_col;
					if (selectedColumn == QColumn.Quantity || selectedColumn == QColumn.UnitRate || selectedColumn == QColumn.LineTotal)
					{
						bool hasComment = HasUserComment(cell);
						ctxInsertComment.Visible = isLocked && !hasComment;
						// Comment items appear only on locked value cells: Insert when there is no
						// comment, Edit and Delete when there is one.
						ctxEditComment.Visible = isLocked & hasComment;
						ctxDeleteComment.Visible = isLocked & hasComment;
					}
					else
					{
						ctxInsertComment.Visible = false;
						ctxEditComment.Visible = false;
						ctxDeleteComment.Visible = false;
					}

					// The lock menu appears only below the frozen header rows, and never on the
					// title or unit columns.
					if (_row > 7 && _col != 1 && _col != 6)
						ctxLock.Show(fpCost, new Point(X, Y));
				}

				_lastActiveCell.Col = column;
				_lastActiveCell.Row = row;

				var cellType = fpCost.ActiveSheet.Cells[row, column].CellType;
				if (cellType == null)
				{
					_lastActiveCell.IsText = true;
				}
				else
				{
					// Cell types are matched by exact runtime type, not by inheritance.
					_lastActiveCell.IsPercentage = cellType.GetType() == _pType.GetType();
					_lastActiveCell.IsCheckBox = cellType.GetType() == _ckType.GetType();
					_lastActiveCell.IsText = cellType.GetType() == _txtType.GetType();
				}

				double value;
				if (_lastActiveCell.IsPercentage || _lastActiveCell.IsCheckBox)
				{
					// Percent and check box cells are read from Value. Their Text is formatted,
					// e.g. "15%", and would not parse.
					if (double.TryParse(fpCost.ActiveSheet.Cells[row, column].Value.ToString(), out value))
						_lastActiveCell.Value = value;
				}
				else
				{
					if (double.TryParse(fpCost.ActiveSheet.Cells[row, column].Text, out value))
						_lastActiveCell.Value = value;
				}

				_lastActiveCell.IsLocked = IsCellLocked(fpCost.ActiveSheet.Cells[row, column]);
			}
			catch {}

			fpCost.ActiveSheet.SetActiveCell(row, column, ButtonClicked != MouseButtons.Right);
			// Edit mode is switched off after every click or cell entry, so an editor never stays
			// open by itself.
			fpCost.EditMode = false;
		}

		/// <summary>
		/// Handles a click in this order. A right click on a multi-cell selection shows the
		/// lock/unlock-all menu; a left click first commits the previous cell; the clicked cell
		/// becomes the tracked one; hyperlink cells open a sub sheet; editable cells get the
		/// keystroke override; and check boxes are toggled by hand.
		/// </summary>
		private void fpCost_CellClick(object sender, CellClickEventArgs e)
		{
			if (e.Button == MouseButtons.Right && MultipleCellsSelected())
			{
				ctxLockUnlockAll.Show(fpCost, new Point(e.X, e.Y));
				return;
			}

			// Captured before ChangeCell runs, so the hyperlink test below uses the cell that was
			// clicked.
			Cell cell = fpCost.ActiveSheet.Cells[e.Row, e.Column];
			if (e.Button == MouseButtons.Left)
				HandleCellChange();

			ChangeCell(e.Row, e.Column, e.Button, e.X, e.Y);

			if (cell.CellType != null && cell.CellType.GetType() == _hType.GetType() && e.Button == MouseButtons.Left)
			{
				int viewportTopRow = fpCost.GetViewportTopRow(0);
				string linkText = cell.Text;
				// The link text falls back from the displayed text, to the cell value, to the
				// hyperlink type's own text.
				if (linkText == "" && cell.Value != null)
					linkText = cell.Value.ToString();
				else if (linkText == "" && cell.Value == null)
					linkText = (cell.CellType as HyperLinkCellType).Text;

				// Section hyperlinks were written in upper case, so the match uses upper case
				// names.
				bool isManHoursSection = linkText.IndexOf("Prefabrication".ToUpper()) != -1 ||
				                         linkText.IndexOf("Fabrication".ToUpper()) != -1 ||
				                         linkText.IndexOf("Construction".ToUpper()) != -1;
				if (isManHoursSection && _hasSubCostSheets)
					ShowManHoursSubCostSheet(cell);
				else
					ShowSubCostSheet(cell);

				// Cancel stops the spread handling this click any further. The active cell and
				// scroll position are restored because the sub sheet's return rebuilt the sheet
				// through the public Reset, which resets both.
				e.Cancel = true;
				fpCost.ActiveSheet.SetActiveCell(cell.Row.Index, cell.Column.Index);
				fpCost.SetViewportTopRow(0, viewportTopRow);
				return;
			}

			if (!IsChangeableCell(e.Row, e.Column))
			{
				RestoreDefaultKeystrokeBehaviour();
				return;
			}

			OverrideDefaultKeystrokeBehaviour();

			var clickedCellType = fpCost.ActiveSheet.Cells[e.Row, e.Column].CellType;
			if (clickedCellType != null && clickedCellType.GetType() == _ckType.GetType() && e.Button == MouseButtons.Left)
			{
				// The check box is toggled by hand here and focus moves to the unit rate column.
				// The Change handler then locks and saves it.
				bool isChecked = (bool)fpCost.ActiveSheet.Cells[e.Row, e.Column].Value;
				fpCost.ActiveSheet.Cells[e.Row, e.Column].Value = !isChecked;
				fpCost.Refresh();
				fpCost.ActiveSheet.SetActiveCell(e.Row, (int)QColumn.UnitRate);
			}
		}

		/// <summary>
		/// Raised when the spread commits an edited value.
		/// </summary>
		private void fpCost_Change(object sender, ChangeEventArgs e)
		{
			_EditInProgress = false;
			_lastActiveCell.IsLocked = true;
			// Every committed edit locks the edited cell, saves, and rebuilds the sheet at the
			// same position.
			ToggleCellLock(true, fpCost.ActiveSheet, _lastActiveCell.Row, _lastActiveCell.Col, _lastActiveCell.IsCheckBox);
			Save();
			_qfdc.CostSheetChanged();
			SetQceDisplay(_qfdc);
			// The formulas are rebuilt by appending during layout, so they must start empty before
			// Reset redraws.
			_totalCostFormula = "";
			_subTotalFormula = "";
			_certConTotalFormula = "";
			Reset(_qfdc, "", true, _decommissioning);
			RestoreDefaultKeystrokeBehaviour();
		}

		/// <summary>
		/// Marks an open editor, so the internal Reset commits it before the sheet is rebuilt.
		/// </summary>
		private void fpCost_EditModeOn(object sender, System.EventArgs e)
		{
			_EditInProgress = true;
		}

		/// <summary>
		/// Runs whenever the active cell moves, by keyboard or mouse. ChangeCell is called as a
		/// left click, so no context menu appears.
		/// </summary>
		private void fpCost_EnterCell(object sender, EnterCellEventArgs e)
		{
			if (IsChangeableCell(e.Row, e.Column))
				OverrideDefaultKeystrokeBehaviour();
			else
				RestoreDefaultKeystrokeBehaviour();

			// The pending edit on the previous cell is committed before the new cell becomes the
			// tracked one.
			HandleCellChange();
			ChangeCell(e.Row, e.Column, MouseButtons.Left, 0, 0);
		}

		private void ActiveSheet_Changed(object sender, SheetViewEventArgs e)
		{
			Save();
		}

		/// <summary>
		/// Opens the linked sub component in a modal CostSheetDialog. The host component resolves
		/// the link; if it returns no sub component, any message is shown and nothing else happens.
		/// A clone taken first lets Cancel roll the values back, while OK discards the clone and
		/// recalculates and applies the host. In both cases the main sheet is rebuilt afterwards.
		/// </summary>
		private void ShowSubCostSheet(Cell cell)
		{
			string link = ((HyperLinkCellType)cell.CellType).Link;
			_DisplayCertainRowsOnly = false;

			var costSheetHost = _qfdc as ISubComponentCostSheetHost;
			if (costSheetHost == null)
				return;

			string message;
			QFieldDevSubComponent subComponent = costSheetHost.GetSubComponent(link, out message);
			if (subComponent == null)
			{
				if (!string.IsNullOrEmpty(message))
					MessageBox.Show(message, cell.Text, MessageBoxButtons.OK);
				return;
			}

			DomainManager domainManager = DomainManager.Instance();
			// A clone is taken before the sub sheet dialog opens. Cancel restores the cost values
			// from it, and OK discards it.
			domainManager.CloneComponent(subComponent);
			// The host is kept here because Cancel undoes from the clone against it, and the final
			// rebuild uses it.
			_mainComponent = _qfdc;
			// Switched before the sub sheet opens. Reset on return recomputes it only through
			// CreateCostSheet, which runs after this.
			_round = -1;
			_DisplayCertainRowsOnly = true;

			CostSheetDialog dialog;
			var sectionedCostSheet = subComponent as ISectionedCostSheet;
			// Sectioned sub components show only the rows of the linked section.
			if (sectionedCostSheet != null)
			{
				_FirstRowToDisplay = sectionedCostSheet.FirstRow(link);
				_LastRowToDisplay = sectionedCostSheet.LastRow(link);
				dialog = new CostSheetDialog(subComponent, _projName, true, _FirstRowToDisplay, _LastRowToDisplay);
			}
			else
			{
				dialog = new CostSheetDialog(subComponent, _projName, true);
			}

			using (dialog)
			{
				if (dialog.ShowDialog(ParentForm) == DialogResult.OK)
				{
					domainManager.ResetLastClone();
					_qfdc.CalculateMeOnly();
					_qfdc.ApplyChanges();
					if (ClosedSub != null)
						ClosedSub(subComponent, false);
				}
				else
				{
					domainManager.UndoCostValuesFromClone(subComponent, _mainComponent);
					subComponent.CalculateMeOnly();
					if (ClosedSub != null)
						ClosedSub(subComponent, true);
				}
			}

			// Cleared before the rebuild, so the main sheet comes back with every row visible.
			DisplayCertainRowsOnly = false;
			Reset(_mainComponent, _projName);
			Refresh();
			fpCost.Refresh();
		}

		/// <summary>
		/// Opens the man-hours sheet for one section of the current component itself. A clone is
		/// taken first: Cancel undoes the changes within the component, and OK drops the clone. The
		/// component is recalculated and the sheet rebuilt whichever button closed the dialog.
		/// </summary>
		private void ShowManHoursSubCostSheet(Cell cell)
		{
			var hyperLink = (HyperLinkCellType)cell.CellType;
			_DisplayCertainRowsOnly = false;

			DomainManager domainManager = DomainManager.Instance();
			QFieldDevComponent component = _qfdc;
			// Deferred values are cleared before cloning so the clone holds no stale deferred
			// changes.
			component.DeferredCostValues.Clear();
			domainManager.CloneComponent(component);

			using (Form dialog = new CostSheetDialog(hyperLink.Link, component))
			{
				if (dialog.ShowDialog(ParentForm) == DialogResult.OK)
					domainManager.ResetLastClone();
				else
					domainManager.UndoChangeWithinComponent(_qfdc, (QFieldDevProject)null);
			}

			_qfdc.CalculateMeOnly();
			// Topsides components come back showing only the configured row range, since the
			// rebuild below applies SetRowsVisible.
			if (_qfdc.ComponentType == ComponentType.TOPSIDES)
				DisplayCertainRowsOnly = true;

			Reset(_qfdc, _projName);
			Refresh();
			fpCost.Refresh();
		}

		private void OverrideDefaultKeystrokeBehaviour()
		{
			InputMap inputMap = fpCost.GetInputMap(InputMapMode.WhenAncestorOfFocused);
			var controlSpace = new Keystroke(Keys.Space, Keys.Control);
			var shiftSpace = new Keystroke(Keys.Space, Keys.Shift);
			// Ctrl+Space and Shift+Space are disabled in editable cells. They are restored on
			// other cells.
			inputMap.Put(controlSpace, SpreadActions.None);
			inputMap.Put(shiftSpace, SpreadActions.None);
		}

		/// <summary>
		/// Removes the two overrides added by OverrideDefaultKeystrokeBehaviour.
		/// </summary>
		private void RestoreDefaultKeystrokeBehaviour()
		{
			InputMap inputMap = fpCost.GetInputMap(InputMapMode.WhenAncestorOfFocused);
			var controlSpace = new Keystroke(Keys.Space, Keys.Control);
			var shiftSpace = new Keystroke(Keys.Space, Keys.Shift);
			inputMap.Remove(controlSpace);
			inputMap.Remove(shiftSpace);
		}

		#endregion

		#region Delegates and Events
		/// <summary>
		/// Raised by Accept with cancel false and by Cancel with cancel true.
		/// </summary>
		public event ClosedEvent Closed;
		/// <summary>
		/// Raised after a sub sheet dialog closes, with the sub component and whether it was
		/// cancelled.
		/// </summary>
		public event SubComponentClosedEvent ClosedSub;
        /// <summary>
        /// A handler can set Cancel to stop Accept before anything is saved.
        /// </summary>
        public event CostSheetPreApplyEvent PreApply;
        private void RaiseCostSheetPreApplyEvent(CostSheetPreApplyEventArgs e)
        {
            if (PreApply != null)
            {
                PreApply(this, e);
            }
        }
        #endregion

        #region Class Members

		/// <summary>
		/// Wraps the cost tree that FillSection and ReadSection walk. SetQceDisplay rebuilds it.
		/// </summary>
		private qceDisplay _qceDisplay;
		/// <summary>
		/// The component currently on the sheet, set by every Reset and build method.
		/// </summary>
		private QFieldDevComponent _qfdc;
		/// <summary>
		/// The cell last right-clicked, used by the lock and comment menu handlers.
		/// </summary>
		private int _row;
		private int _col;
		private bool _decommissioning;
		/// <summary>
		/// Source of the contracting strategy names shown in procurement captions.
		/// </summary>
		private ContractingStrategyInfo _cs;
		private string _currencyName;
		private string _currencySymbol;
		private string _projName;
		/// <summary>
		/// The root of the cost tree at the last build, used by FillSection to look up percentage
		/// bases.
		/// </summary>
		private QCostValue _qcvalRoot;
		/// <summary>
		/// Once set, hyperlinks to sub components use their display text as the link target.
		/// </summary>
		private bool _excel;
		/// <summary>
		/// When set, each rebuild hides every item row outside the first/last row range.
		/// </summary>
		private bool _DisplayCertainRowsOnly;
		private bool _hasSubCostSheets;
		private int _FirstRowToDisplay;
		private int _LastRowToDisplay;
		/// <summary>
		/// The host component while a sub sheet dialog is open, and the component the main sheet is
		/// rebuilt for afterwards.
		/// </summary>
		private QFieldDevComponent _mainComponent;
		private int _this_quantityDP;
		/// <summary>
		/// One slot per top-level cost item plus the total. Each slot is a set of index-aligned
		/// lists with one entry per line item.
		/// </summary>
		private QCostSheetSection[] _sections;
		/// <summary>
		/// A struct field, so assignments to its members update the stored snapshot in place.
		/// </summary>
		private QLastActiveCell _lastActiveCell;
		private Color _MainBackgroundColour;
		private Color _TitleBackgroundColour;
		private Color _TitleTextColour;
		private Color _QuantityColour;
		private Color _HyperlinkColour;
		private Color _EditableTitleColour;

		private System.Windows.Forms.GroupBox grpContainer;
		private FpSpreadWithClipboardFix fpCost;
		private FarPoint.Win.Spread.SheetView fpCost_Sheet1;
		private System.Windows.Forms.Panel pnlToolbar;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.ContextMenu ctxLockUnlockAll;
		private System.Windows.Forms.MenuItem ctxLockAll;
		private System.Windows.Forms.MenuItem ctxUnlockAll;
		private System.Windows.Forms.ContextMenu ctxLock;
		private System.Windows.Forms.MenuItem ctxLockUnlock;

		/// <summary>
		/// Joins section totals and top-level leaf totals with "+", for the grand total in row 4.
		/// </summary>
		private string _totalCostFormula = "";
		/// <summary>
		/// The running sum of the current section's item totals, used as the base for its percent
		/// lines.
		/// </summary>
		private string _subTotalFormula = "";
		/// <summary>
		/// The running base for insurance, certification and contingency lines.
		/// </summary>
		private string _certConTotalFormula = "";
		/// <summary>
		/// Cleared at the start of every build, so bases never carry over from one sheet to the
		/// next.
		/// </summary>
		private readonly Dictionary<string, string> _invisibleSubTotalFormulas = new Dictionary<string, string>();
		private int _fontSmall = 8;
		private int _fontLarge = 10;
		/// <summary>
		/// The title code forces -3 for user-defined components, and ShowSubCostSheet sets -1
		/// before opening a sub sheet.
		/// </summary>
		private int _round = -3;

		/// <summary>
		/// Shared templates configured by CreateCostSheetStyles. ToggleCellLock and CloneCellType
		/// copy them instead of changing them per cell.
		/// </summary>
		private CheckBoxCellType _ckType = new CheckBoxCellType();
		private NumberCellType _nType = new NumberCellType();
		private NumberCellType _unitRateType = new NumberCellType();
		private NumberCellType _nqType = new NumberCellType();
		private TextCellType _txtType = new TextCellType();
		private TextCellType _txtTypeWrapped = new TextCellType();
		private HyperLinkCellType _hType = new HyperLinkCellType();
		private PercentCellType _pType = new PercentCellType();

		#endregion
		#region Accessors
		/// <summary>
		/// Sum of the widths of every column on the active sheet, truncated to an integer.
		/// </summary>
		public int CostSheetWidth
		{
			get
			{
				float costSheetWidth = 0;
				for (int i = 0; i < fpCost.ActiveSheet.ColumnCount; i++)
				{
					costSheetWidth += fpCost.ActiveSheet.Columns[i].Width;
				}
				return (int)costSheetWidth;
			}
		}

		public int MinimumControlWidth
		{
			get
			{
				// Width is the column widths plus the vertical scroll bar plus the group box
				// frame.
				return CostSheetWidth + SystemInformation.VerticalScrollBarWidth + (grpContainer.Width - grpContainer.DisplayRectangle.Width);
			}
		}

		/// <summary>
		/// For FirstRow 20 and LastRow 25, rows 20 to 25 are shown, and every other row from 7 up
		/// to the one before the last is hidden.
		/// </summary>
		public void SetRowsVisible(int FirstRow, int LastRow)
		{
			// Rows 0–6 stay visible as the frozen header. The last row is left untouched.
			for (int i = 7; i < fpCost.ActiveSheet.Rows.Count - 1; i++)
			{
			    fpCost.ActiveSheet.SetRowVisible(i, false);
			}
			// LastRow is inclusive.
			for (int i = FirstRow; i < LastRow + 1; i++)
			{
				fpCost.ActiveSheet.SetRowVisible(i, true);
			}
		}

		/// <summary>
		/// Always built in monochrome, for the component and mode currently loaded.
		/// </summary>
		public CostSheetReportSection ReportSection
		{
			get
			{
				return new CostSheetReportSection(_qfdc, true, _decommissioning);
			}
		}

		internal bool DisplayCertainRowsOnly
		{
			get { return _DisplayCertainRowsOnly; }
			set { _DisplayCertainRowsOnly = value; }
		}

		internal int FirstRowToDisplay
		{
			get { return _FirstRowToDisplay; }
			set { _FirstRowToDisplay = value; }
		}


		internal int LastRowToDisplay
		{
			get { return _LastRowToDisplay; }
			set { _LastRowToDisplay = value; }
		}

		/// <summary>
		/// Every font in this control uses the generic sans-serif family.
		/// </summary>
		FontFamily _sansSerif { get { return FontFamily.GenericSansSerif; } }

	    public bool ScaleForScreenDpi
	    {
	        get { return _ScaleForScreenDpi; }
	        set { _ScaleForScreenDpi = true; }
	    }

	    #endregion

		internal struct QCostSheetSection
		{
			internal string SectionName;
			internal string DisplayText;
			internal ArrayList ItemTitles;
			internal ArrayList ItemText;
			internal ArrayList Quantities;
			internal ArrayList QuantitiesLocked;
			internal ArrayList TreatAsBoolean;
			internal ArrayList Units;
			/// <summary>
			/// Holds a number for most types. For percent lines it holds the QCostValue the
			/// percentage is taken of, which may be null.
			/// </summary>
			internal ArrayList UnitRates;
			internal ArrayList UnitRatesLocked;
			internal ArrayList CostValues;
			internal ArrayList CostValuesLocked;
			/// <summary>
			/// The sheet row of each drawn item, filled during layout. It is empty until the
			/// section is drawn.
			/// </summary>
			internal ArrayList LineItemRow;
			internal ArrayList CostValueTypes;      //ArrayList of QCostValue.QCostValueType and ushort)
			internal ArrayList Indent;
			internal ArrayList PageBreak;
			internal ArrayList RoundToDP;
			internal ArrayList LineItemName;
		    internal List<CostValueUserCommentDictionary> UserComments;
		    internal List<int> UnitRateDecimalPlaces;
		}
		
		/// <summary>
		/// Snapshot of the cell being edited, taken in ChangeCell and checked in HandleCellChange.
		/// </summary>
		internal struct QLastActiveCell
		{
			internal int Row;
			internal int Col;
			internal bool IsPercentage;
			internal bool IsCheckBox;
			internal bool IsText;
			/// <summary>
			/// Holds the numeric value on entry. Text cells are compared against its string form.
			/// </summary>
			internal double Value;
			internal bool IsLocked;
		}

		/// <summary>
		/// Applies one lock state to every changeable cell in the selection, then saves once and
		/// rebuilds.
		/// </summary>
		private void LockAll(bool lockFlag)
		{
			SetQceDisplay(_qfdc);

			// Only the first selection range is processed.
			CellRange Range = fpCost.ActiveSheet.GetSelection(0);
			if (Range == null) return;

			for (int row = Range.Row; row < Range.Row + Range.RowCount; row++)
			{
				for (int col = Range.Column; col < Range.Column + Range.ColumnCount; col++)
				{
					if (IsChangeableCell(row, col))
					{
						// Range locking always passes false for check boxes, so check boxes are
						// handled as plain cells here.
						ToggleCellLock(lockFlag, fpCost.ActiveSheet, row, col, false);
					}
				}
			}
			Save();
			Reset(_qfdc, _projName, _projName != "", _decommissioning);
		}

		private void ctxLockAll_Click(object sender, System.EventArgs e)
		{
			LockAll(true);
		}

		private void ctxUnlockAll_Click(object sender, System.EventArgs e)
		{
			LockAll(false);
		}

		/// <summary>
		/// Set when the spread opens an editor; cleared when an edit is committed or OK is pressed.
		/// </summary>
		private bool _EditInProgress = false;
		private System.Windows.Forms.Button cmdEquipmentList;
		private System.Windows.Forms.MenuItem ctxInsertComment;
		private System.Windows.Forms.MenuItem ctxEditComment;
		private System.Windows.Forms.MenuItem ctxDeleteComment;
		/// <summary>
		/// When set, row heights and column widths are scaled for the screen's DPI.
		/// </summary>
		private bool _ScaleForScreenDpi;
		/// <summary>
		/// The button is visible only for components implementing IEquipmentList, so the cast
		/// succeeds whenever it can be clicked.
		/// </summary>
		private void cmdEquipmentList_Click(object sender, EventArgs e)
		{
			frmEquipmentList.ViewEquipmentList(_qfdc as IEquipmentList, this);
		}
		/// <summary>
		/// Attaches a new comment to the right-clicked cell, saves it into the section data and
		/// rebuilds. SetUserComment also gives the cell the commented lock picture.
		/// </summary>
		private void ctxInsertComment_Click(object sender, EventArgs e)
		{
			var cell = fpCost.ActiveSheet.Cells[_row, _col];
			var inputResult = frmUserComment.Show(this, string.Empty);
			if (inputResult.Result == DialogResult.OK)
			{
				var commentText = inputResult.Comment;
				var userComment = new UserComment(commentText);
				SetUserComment(cell, userComment);
				Save();

				Reset(_qfdc, "", true, _decommissioning);
			}
		}

		/// <summary>
		/// Replaces the cell's comment with a new one that holds the edited text, then saves and
		/// rebuilds.
		/// </summary>
		private void ctxEditComment_Click(object sender, EventArgs e)
		{
			var cell = fpCost.ActiveSheet.Cells[_row, _col];
			var cellData = GetCellData(cell);
			// The edit menu is shown only when a comment exists, so cell data is present here.
			if (cellData.UserComment != null)
			{
				var inputResult = frmUserComment.Show(this, cellData.UserComment.CommentText);
				if (inputResult.Result == DialogResult.OK)
				{
					var commentText = inputResult.Comment;
					var userComment = new UserComment(commentText);
					SetUserComment(cell, userComment);
					Save();

					Reset(_qfdc, "", true, _decommissioning);
				}
			}
		}

		/// <summary>
		/// DeleteUserComment acts only on locked cells, and the menu offers Delete only for those.
		/// The cell keeps the plain lock picture after the rebuild.
		/// </summary>
		private void ctxDeleteComment_Click(object sender, EventArgs e)
		{
			var cell = fpCost.ActiveSheet.Cells[_row, _col];
			DeleteUserComment(cell);
			Save();

			Reset(_qfdc, "", true, _decommissioning);
		}
	}

}
