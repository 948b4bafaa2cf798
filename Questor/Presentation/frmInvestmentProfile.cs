/*
 * Hosts the investment profile's spreadsheet workbook in a dialog where the user can override
 * cells, which marks them locked, attach comments to locked cells, and print, preview or export
 * the profile. On load the form takes the workbook from the profile, places it between the toolbar
 * and the button panel, and wires the spreadsheet events. During an edit the cell's formula is
 * moved into _FormulaBeforeEditing and put back if the edit is cancelled. A change then either
 * locks the cell or restores the value recorded at the last click. GetEdits gathers the locked
 * cells into an OpexStore, from which the toolbar builds a separate profile for output, and OK
 * hands the workbook back to the profile.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Economics;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Presentation
{
	internal partial class frmInvestmentProfile : frmProjectNotesDialog
	{
		#region Private fields

		/// <summary>
		/// Profile given to the public constructor; it supplies the workbook, the sections walked
		/// by GetEdits and UnlockAll, and the project used for help and export.
		/// </summary>
		private InvestmentProfile _IProfile;

		/// <summary>
		/// Taken from _IProfile on load and added to this form's controls; OnOK assigns it back to
		/// the profile.
		/// </summary>
		private FpSpread _Workbook;
		/// <summary>
		/// Cell last right-clicked, stored as X = column and Y = row; the context menu handlers
		/// read it to find their cell on the active sheet.
		/// </summary>
		private Point _CellLockMenu;

		/// <summary>
		/// Text of the cell as of the last click; IProfileWorkbook_Change compares the new text
		/// against it, and unlocking a cell sets it to null.
		/// </summary>
		private string _ActiveCellText;
		/// <summary>
		/// Value of the cell as of the last click, written back by IProfileWorkbook_Change when the
		/// text did not change.
		/// </summary>
		private object _ActiveCellValue;
		private System.Windows.Forms.ImageList imlToolbarMain;
		private System.Windows.Forms.ToolBar tbrMain;
		private System.Windows.Forms.ToolBarButton tbnSep1;
		private System.Windows.Forms.ToolBarButton tbnPrint;
		private System.Windows.Forms.ToolBarButton tbnPrintPreview;
		private System.Windows.Forms.ToolBarButton tbnSep2;
		private System.Windows.Forms.ToolBarButton tbnExcelExport;
		private TextBox txtFormulaBar;
		/// <summary>
		/// Active cell when edit mode began; the edit-mode handlers and the cancel handler work on
		/// its editor and formula.
		/// </summary>
		private Cell _CellBeingEdited;
		/// <summary>
		/// Formula stripped from a cell when an edit starts or a lock is set from the menu; it is
		/// restored on cancel and passed to LockCell.
		/// </summary>
		private string _FormulaBeforeEditing = string.Empty;
		private System.Windows.Forms.ToolBarButton tbnSep3;
		private System.Windows.Forms.ToolBarButton tbnUnlockAll;
		private System.ComponentModel.IContainer components;

		#endregion
		
		#region Constructors

		/// <summary>
		/// Only builds the designer controls; the public constructor chains to it.
		/// </summary>
		private frmInvestmentProfile()
		{			
			InitializeComponent();
		}
		
		public frmInvestmentProfile(InvestmentProfile IProfile) : this()
		{
			_IProfile = IProfile;

			// Reads _IProfile, so it must run after the field is assigned.
			SetHelpTopic();
		}

		#endregion

		#region Implementation

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInvestmentProfile));
			this.txtFormulaBar = new System.Windows.Forms.TextBox();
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
			this.SuspendLayout();
			// 
			// pnlButtons
			// 
			this.pnlButtons.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.pnlButtons.Controls.Add(this.txtFormulaBar);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.None;
			this.pnlButtons.Location = new System.Drawing.Point(0, 398);
			this.pnlButtons.Size = new System.Drawing.Size(616, 38);
			this.pnlButtons.Controls.SetChildIndex(this.txtFormulaBar, 0);
			this.pnlButtons.Controls.SetChildIndex(this.cmdCancel, 0);
			this.pnlButtons.Controls.SetChildIndex(this.cmdOK, 0);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(554, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(633, 8);
			// 
			// txtFormulaBar
			// 
			this.txtFormulaBar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtFormulaBar.Location = new System.Drawing.Point(40, 8);
			this.txtFormulaBar.Name = "txtFormulaBar";
			this.txtFormulaBar.Size = new System.Drawing.Size(408, 20);
			this.txtFormulaBar.TabIndex = 2;
			this.txtFormulaBar.Visible = false;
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
			this.tbrMain.Size = new System.Drawing.Size(628, 26);
			this.tbrMain.TabIndex = 10;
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
			this.tbnPrint.ToolTipText = "Print investment profile";
			// 
			// tbnPrintPreview
			// 
			this.tbnPrintPreview.ImageIndex = 1;
			this.tbnPrintPreview.Name = "tbnPrintPreview";
			this.tbnPrintPreview.Tag = "PrintPreview";
			this.tbnPrintPreview.ToolTipText = "Preview investment profile";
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
			this.tbnExcelExport.ToolTipText = "Export investment profile to Excel workbook";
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
			this.tbnUnlockAll.ToolTipText = "Unlock all investment and production profiles values";
			// 
			// frmInvestmentProfile
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(628, 436);
			this.ControlBox = false;
			this.Controls.Add(this.tbrMain);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(636, 444);
			this.Name = "frmInvestmentProfile";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Investment and production profiles";
			this.Closed += new System.EventHandler(this.frmInvestmentProfile_Closed);
			this.Load += new System.EventHandler(this.frmInvestmentProfile_Load);
			this.Controls.SetChildIndex(this.tbrMain, 0);
			this.Controls.SetChildIndex(this.pnlButtons, 0);
			this.pnlButtons.ResumeLayout(false);
			this.pnlButtons.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		/// <summary>
		/// Selects the help page from the project's "OffOn" property: true gives the offshore page
		/// and false the onshore page. If reading the property throws, the offshore default is
		/// kept.
		/// </summary>
		void SetHelpTopic()
		{
			string sHelpTopic = ".\\QUESTOR_Offshore\\Modelling_an_Offshore_Field\\IPP\\30_1_Investment_and_Production_Profile.htm";

			try
			{
				if (_IProfile.Project.FieldDevProfile.Properties.Items("OffOn").ToBoolean())
				{
					sHelpTopic = ".\\QUESTOR_Offshore\\Modelling_an_Offshore_Field\\IPP\\30_1_Investment_and_Production_Profile.htm";
				}
				else
				{
					sHelpTopic = ".\\QUESTOR_Onshore\\Modelling_an_Onshore_Field\\IPP\\Onshore_IPP_-_Investment_and_Production_Profile.htm";
				}
			}
			catch {}

			HelpTopic = sHelpTopic;
		}

		/// <summary>
		/// Acts only when the lock state would actually change, so repeated calls are harmless.
		/// Locking hands LockCell the formula held in _FormulaBeforeEditing. Unlocking also
		/// discards the recorded click text.
		/// </summary>
		void SetCellLock(Cell CellToChange, bool Locked)
		{
			if (Locked)
			{
				if (!InvestmentProfile.IsCellLocked(CellToChange))
				{
					InvestmentProfile.LockCell(CellToChange, _FormulaBeforeEditing);
				}
			}
			else
			{
				if (InvestmentProfile.IsCellLocked(CellToChange))
				{
					InvestmentProfile.UnlockCell(CellToChange);
					_ActiveCellText = null;
				}
			}
		}

		/// <summary>
		/// Recalculates only when the given sheet is the summary section's sheet. The array has
		/// SectionCount - 1 slots and is filled with every section except the summary; for example,
		/// four sections including the summary give three slots. Layout is suspended while the
		/// yearly data is recalculated.
		/// </summary>
		void CalculateIfSummary(SheetView Worksheet)
		{
			if (_IProfile.IsSectionPresent(InvestmentProfileSectionType.Summary))
			{
				IInvestmentProfileSection SummarySection = _IProfile.GetSection(InvestmentProfileSectionType.Summary);

				if (Worksheet == SummarySection.Worksheet)
				{
					_Workbook.SuspendLayout();

					IInvestmentProfileSummarySection SummaryProfile = (IInvestmentProfileSummarySection)SummarySection;

					IInvestmentProfileSection[] Sections = new IInvestmentProfileSection[_IProfile.SectionCount - 1];
					int i = 0;
					foreach (IInvestmentProfileSection Section in _IProfile)
					{
						if (Section != SummarySection)
						{
							Sections[i++] = Section;
						}
					}

					SummaryProfile.CalculateYearlyData(Sections);

					_Workbook.ResumeLayout();
				}
			}
		}

		/// <summary>
		/// Scans every cell of each section's YearlyDataArea, with both bounds inclusive, and keeps
		/// only cells that InvestmentProfile reports as locked. Cells that CreateValue cannot
		/// convert are skipped, so the store holds the user's overrides that can be parsed.
		/// </summary>
		public OpexStore GetEdits()
		{
			OpexStore NewValues = new OpexStore();

			// Add edited values to store
			foreach (IInvestmentProfileSection Section in _IProfile)
			{
				for (int Column = Section.YearlyDataArea.Left; Column <= Section.YearlyDataArea.Right; Column++)
				{
					for (int Row = Section.YearlyDataArea.Top; Row <= Section.YearlyDataArea.Bottom; Row++)
					{
						Cell CheckedCell = Section.Worksheet.Cells[Row, Column];

						if (InvestmentProfile.IsCellLocked(CheckedCell))
						{
							OpexValue Value = CreateValue(CheckedCell);

							if (Value != null)
							{
								NewValues.Add(Value);
							}
						}
					}
				}
			}

			return NewValues;
		}

		/// <summary>
		/// A new OpexValue holding the cell's value and user comment under the path of the cell's
		/// node, with the year for a yearly item (year 1 in the item's row); null when the cell has
		/// no node or its value does not parse as the node's type.
		/// </summary>
		private OpexValue CreateValue(Cell cell)
		{
			OpexNode node = InvestmentProfile.GetOpexNode(cell);
			OpexItemValue item = node?.Value as OpexItemValue;
			if (item == null)
			{
				return null;
			}
			string key = node.Path.ToString();
			// A null cell value becomes empty text, which fails the numeric and boolean parses, so
			// those types then return null.
			string text = cell.Value != null ? cell.Value.ToString() : string.Empty;
			OpexItemYearlyValue yearly = item as OpexItemYearlyValue;
			// Yearly items count years from their own row. For example, a cell in row 12 of an
			// item located at row 10 gives year 12 - 10 + 1 = 3. Non-yearly items use 0, which the
			// single-value constructors ignore.
			int year = yearly == null ? 0 : cell.Row.Index - item.Location.Row + 1;
			OpexValue value = null;
			switch (item.Type)
			{
				case QValueType.Real:
					double doubleValue;
					if (double.TryParse(text, out doubleValue))
					{
						value = yearly == null ? new OpexValue(key, doubleValue) : new OpexValue(key, doubleValue, year);
					}
					break;
				case QValueType.Integer:
					int intValue;
					if (int.TryParse(text, out intValue))
					{
						value = yearly == null ? new OpexValue(key, intValue) : new OpexValue(key, intValue, year);
					}
					break;
				case QValueType.Text:
					// Text items take the cell's displayed Text and need no parse, so they always
					// produce a value.
					value = yearly == null ? new OpexValue(key, cell.Text) : new OpexValue(key, cell.Text, year);
					break;
				case QValueType.Boolean:
					bool boolValue;
					if (bool.TryParse(text, out boolValue))
					{
						value = yearly == null ? new OpexValue(key, boolValue) : new OpexValue(key, boolValue, year);
					}
					break;
				// Any value type other than the four handled here throws, rather than silently
				// dropping the edit.
				default:
					throw new InvalidOperationException(string.Format("Unsupported investment profile value type ({0})", item.Type));
			}
			if (value != null)
			{
				((IUserComment)value).UserComment = InvestmentProfile.GetUserComment(cell);
			}
			return value;
		}

		/// <summary>
		/// Accepting the dialog stores the edited workbook, with its lock and comment state, back
		/// on the profile.
		/// </summary>
		protected override void OnOK(CancelEventArgs e)
		{
			_IProfile.Workbook = _Workbook;
		}

		#endregion

		#region Event handlers

		private void frmInvestmentProfile_Load(object sender, EventArgs e)
		{
			QSettings Settings = new QSettings(QSettingType.User, UserData.QuestorSettingsFilename);

			// The form stays hidden while its saved position is restored and the workbook is
			// positioned and wired; it is shown again at the end.
			Visible = false;

			Settings.GetFormLocationAndSizeSettings(this, FormStartPosition.CenterParent);
			
			_Workbook = _IProfile.Workbook;

			foreach (SheetView Worksheet in _Workbook.Sheets)
			{
				// Resets every sheet's active cell to the top-left corner.
				Worksheet.SetActiveCell(0, 0);
			}

			SuspendLayout();

			Controls.Add(_Workbook);

			_Workbook.Skin = DefaultSpreadSkins.Classic;
			_Workbook.VisualStyles = FarPoint.Win.VisualStyles.Off;
			_Workbook.TextTipPolicy = FarPoint.Win.Spread.TextTipPolicy.Floating;
			_Workbook.BringToFront();

			_Workbook.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_Workbook.Location = new Point(0, tbrMain.Bottom);
			// Fills the gap between the toolbar and the button panel. For example, a toolbar
			// bottom of 26 and a panel top of 398 give a height of 372.
			_Workbook.Size = new Size(ClientSize.Width, (pnlButtons.Top - tbrMain.Bottom));

			_Workbook.CellClick += new CellClickEventHandler(this.IProfileWorkbook_CellClick);
			_Workbook.Change += new ChangeEventHandler(this.IProfileWorkbook_Change);
			_Workbook.EditModeStarting += new EditModeStartingEventHandler(_Workbook_EditModeStarting);
			_Workbook.EditModeOn += new EventHandler(_Workbook_EditModeOn);
			_Workbook.EditModeOff += new EventHandler(_Workbook_EditModeOff);
			_Workbook.SheetTabClick += new SheetTabClickEventHandler(_Workbook_SheetTabClick);
			_Workbook.TextTipFetch += new TextTipFetchEventHandler(_Workbook_TextTipFetch);

			// Opens on the last sheet, scrolled to its top-left corner.
			_Workbook.ActiveSheetIndex = _Workbook.Sheets.Count - 1;
			_Workbook.SetViewportTopRow(0, 0);
			_Workbook.SetViewportLeftColumn(0, 0);

			// With automatic clipboard handling off, copy keys are handled in _Workbook_KeyUp
			// instead.
			_Workbook.AutoClipboard = false;
			_Workbook.KeyUp += new KeyEventHandler(this._Workbook_KeyUp);

			ResumeLayout();

			// An empty workbook disables the toolbar and OK, so nothing can be printed, exported
			// or handed back.
			if (_Workbook.Sheets.Count == 0)
			{
				tbrMain.Enabled = false;
				cmdOK.Enabled = false;
			}

			Visible = true;
		}

		private void _Workbook_KeyUp(object sender, KeyEventArgs e)
		{
			FpSpreadWithClipboardFix.ProcessCopyKeys(_Workbook.ActiveSheet, e);		
		}

		private void frmInvestmentProfile_Closed(object sender, System.EventArgs e)
		{
			// Saves the form's position and size to the user settings file for the next load.
			QSettings ClientSettings = new QSettings(QSettingType.User, UserData.QuestorSettingsFilename);

			ClientSettings.SetFormLocationAndSizeSettings(this);
			ClientSettings.WriteSettings();
		}

		#endregion

		#region Toolbar handlers

		private void tbrMain_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			// Each click rebuilds the current overrides and builds a separate InvestmentProfile
			// from them, so output reflects the latest locked edits.
			OpexStore NewValues = GetEdits();

			InvestmentProfile TempProfile = new InvestmentProfile(_IProfile.Project, NewValues);

			string buttonTag = e.Button.Tag.ToString();
			switch (buttonTag)
			{
				case "Print":
				{
					// Print and preview both set the PrintPreview sheet style before wrapping the
					// profile in a report section.
					TempProfile.Style = InvestmentProfileSheetStyle.PrintPreview;
					
					// Generate a report section
					RalnoTo.Questor.Domain.Economics.InvestmentProfileReportSection printReport = new RalnoTo.Questor.Domain.Economics.InvestmentProfileReportSection(TempProfile);
					DoPrintReport(printReport, false);
					break;
				}
				case "PrintPreview":
				{
					TempProfile.Style = InvestmentProfileSheetStyle.PrintPreview;
					
					// Generate a report section
					RalnoTo.Questor.Domain.Economics.InvestmentProfileReportSection reportSection = new RalnoTo.Questor.Domain.Economics.InvestmentProfileReportSection(TempProfile);
					DoPrintReport(reportSection, true);
					break;
				}
				case "ExcelExport":
				{
					string ExportCaseFile = "";
					// The default export name is "<project name> - Investment profile.xls" in the
					// user's other-data folder.
					ExportCaseFile = TempProfile.Project.FieldDevProfile.Properties["ProjectName"].ToString();
					ExportCaseFile = System.IO.Path.Combine(UserData.GetOtherDataFolder(), ExportCaseFile + " - Investment profile.xls");

					using (var SaveFileDlg = new SaveFileDialog())
					{
						SaveFileDlg.Filter = "Microsoft Excel Workbook|*.xls";
						SaveFileDlg.RestoreDirectory = true;
                        SaveFileDlg.InitialDirectory = UserData.GetOtherDataFolder();
						SaveFileDlg.FileName = ExportCaseFile; 
						SaveFileDlg.Title = "Export to Microsoft Excel workbook";  

						if(SaveFileDlg.ShowDialog() == DialogResult.OK)
						{
							// The temporary profile's workbook is created only after the user
							// confirms a file name.
							TempProfile.Create();
							String sFile = SaveFileDlg.FileName;

							if (sFile != string.Empty)
							{
								String sWorkingFile = sFile;

								// Save the new folder as the default for the controller's Import and Export buttons
								if (sWorkingFile.LastIndexOf(@"\") > 1)
								{
									sWorkingFile = sWorkingFile.Substring(0, sWorkingFile.LastIndexOf(@"\"));
									UserData.SetOtherDataFolder(sWorkingFile);
								}

								// Each sheet is added to a new spreadsheet control, which is then
								// saved as an Excel file.
								FpSpread TempFpSpread = new FpSpread();

								foreach (SheetView Worksheet in TempProfile.Workbook.Sheets)
								{
									ExportToExcelHelper.AddSheetToWorkbook(TempFpSpread, Worksheet);
									Worksheet.PrintInfo.Orientation = PrintOrientation.Landscape;
								}

								TempFpSpread.ActiveSheetIndex = 0;

								try
								{
									TempFpSpread.SaveExcel(sFile);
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
				case "UnlockAll":
				{
					// Unlocking discards every override, so it asks for confirmation first.
					if ( MessageBox.Show("Are you sure you want to unlock all investment and production profiles values?",
						"Confirm unlock all request", MessageBoxButtons.YesNo, MessageBoxIcon.Question) 
						== DialogResult.Yes)
					{
						UnlockAll();
					}
					break;
				}
				default:
					break;
			}
		}
		
		#endregion

		#region Shared methods

		void DoPrintReport(RalnoTo.Questor.Domain.Economics.InvestmentProfileReportSection reportSection, bool preview)
		{
			// Without a printer, only a warning is shown. Otherwise the section becomes the single
			// item of an overall report, shown as a preview or sent to the print dialog.
			if (ReportDocument.PrinterAvailable)
			{
				// Create a report item
				OverallReportItem reportItem = new OverallReportItem("Investment and production profiles", reportSection);

				// Generate a report item collection
				ReportItem[] reportItems = new ReportItem[] { reportItem };

				using (ReportDocument Report = new OverallReport(reportItems))
				{
					Report.DocumentName = "Investment and production profiles";

					if (Report != null)
					{
						if (preview)
							Report.ShowPrintPreviewDialog(this);
						else
							Report.ShowPrintDialog(this);
					}
				}
			}
			else
			{
				MessageBox.Show(this, "There is currently no printer set up. Add a printer and try again.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Unlocks every cell in each section's yearly data area, then refreshes the summary if it
		/// is the active sheet.
		/// </summary>
		void UnlockAll()
		{
			foreach (IInvestmentProfileSection Section in _IProfile)
			{
				for (int Column = Section.YearlyDataArea.Left; Column <= Section.YearlyDataArea.Right; Column++)
				{
					for (int Row = Section.YearlyDataArea.Top; Row <= Section.YearlyDataArea.Bottom; Row++)
					{
						Cell LockedCell = Section.Worksheet.Cells[Row, Column];
						SetCellLock(LockedCell, false);
					}
				}
			}

			CalculateIfSummary(_Workbook.ActiveSheet);
		}

		#endregion

		#region Workbook event handlers

		/// <summary>
		/// Right-clicking makes the cell active. A menu is shown only if the spreadsheet's own
		/// Locked flag is off; that flag is separate from the profile lock shown as the menu's
		/// check mark. Comment items appear only for profile-locked cells: Insert when the cell has
		/// no comment, and Edit and Delete when it has one. Every click, left or right, records the
		/// cell's text and value.
		/// </summary>
		private void IProfileWorkbook_CellClick(object sender, CellClickEventArgs e)
		{
			Cell ClickedCell = _Workbook.ActiveSheet.Cells[e.Row, e.Column];

			if (e.Button == MouseButtons.Right)
			{
				_Workbook.ActiveSheet.SetActiveCell(e.Row, e.Column);

				if (!ClickedCell.Locked)
				{
					_CellLockMenu = new Point(e.Column, e.Row);
					bool CellIsLocked = InvestmentProfile.IsCellLocked(ClickedCell);
					bool HasUserComment = InvestmentProfile.HasUserComment(ClickedCell);

					ContextMenu ctxMenu = new ContextMenu();
					ctxMenu.MenuItems.Add("Locked", new EventHandler(this.ctxLock_Click)).Checked = CellIsLocked;

					if (CellIsLocked && !HasUserComment)
					{
						ctxMenu.MenuItems.Add("Insert comment", new EventHandler(this.ctxInsertComment_Click));
					}

					if (CellIsLocked && HasUserComment)
					{
						ctxMenu.MenuItems.Add("Edit comment", new EventHandler(this.ctxEditComment_Click));
						ctxMenu.MenuItems.Add("Delete comment", new EventHandler(this.ctxDeleteComment_Click));
					}

					ctxMenu.Show(_Workbook, new Point(e.X, e.Y));
				}
			}

			// Keep track of the cell being changed so that its value can be restored to its
			// original state if the new one is invalid or marked as locked
			_ActiveCellText = ClickedCell.Text;
			_ActiveCellValue = ClickedCell.Value;
		}

		/// <summary>
		/// The check mark still shows the state before the click, so an unchecked item means lock
		/// and a checked item means unlock. Before locking, any formula is moved into
		/// _FormulaBeforeEditing and cleared from the cell; if there is none, an empty formula is
		/// passed on.
		/// </summary>
		private void ctxLock_Click(object sender, System.EventArgs e)
		{
			MenuItem CtxMenuItem = sender as MenuItem;

			if (CtxMenuItem != null)
			{
				Cell ClickedCell = _Workbook.ActiveSheet.Cells[_CellLockMenu.Y, _CellLockMenu.X];

				// We should remove any binding on the storage cell as soon as the data is locked
				// but we should restore it if the flag is removed.

				if (!CtxMenuItem.Checked)
				{
					_FormulaBeforeEditing = string.Empty;
					string RestoredFormula = SpreadHelper.GetFormula(ClickedCell);

					if (RestoredFormula != string.Empty)
					{
						_FormulaBeforeEditing = RestoredFormula;
						SpreadHelper.SetFormula(ClickedCell, string.Empty);
					}
				}

				SetCellLock(ClickedCell, !CtxMenuItem.Checked);
			}
		}

		/// <summary>
		/// A comment is stored only if the comment dialog returns OK.
		/// </summary>
		private void ctxInsertComment_Click(object sender, System.EventArgs e)
		{
			Cell ClickedCell = _Workbook.ActiveSheet.Cells[_CellLockMenu.Y, _CellLockMenu.X];
			frmUserComment.Output data = frmUserComment.Show(this, string.Empty);

			if (data.Result == DialogResult.OK)
			{
				UserComment comment = new UserComment(data.Comment);

				InvestmentProfile.SetUserComment(ClickedCell, comment);
			}
		}

		private void ctxEditComment_Click(object sender, System.EventArgs e)
		{
			Cell ClickedCell = _Workbook.ActiveSheet.Cells[_CellLockMenu.Y, _CellLockMenu.X];

			// The current comment text is passed to the dialog so it can be edited, and the
			// comment is replaced only on OK.
			if (InvestmentProfile.HasUserComment(ClickedCell))
			{
				frmUserComment.Output data = frmUserComment.Show(this, InvestmentProfile.GetUserComment(ClickedCell).CommentText);

				if (data.Result == DialogResult.OK)
				{
					UserComment comment = new UserComment(data.Comment);

					InvestmentProfile.SetUserComment(ClickedCell, comment);
				}
			}
		}

		private void ctxDeleteComment_Click(object sender, System.EventArgs e)
		{
			Cell ClickedCell = _Workbook.ActiveSheet.Cells[_CellLockMenu.Y, _CellLockMenu.X];

			InvestmentProfile.DeleteUserComment(ClickedCell);
		}

		/// <summary>
		/// Changed text locks the cell and keeps the new value. Unchanged text restores the value
		/// recorded at the click. For example, typing 7 over a clicked 5 locks the cell at 7.
		/// </summary>
		private void IProfileWorkbook_Change(object sender, ChangeEventArgs e)
		{	
			// First undo any changes made (ie: restore original values)
			Cell ChangedCell = _Workbook.ActiveSheet.Cells[e.Row, e.Column];

			if (_ActiveCellText != ChangedCell.Text)
			{
				SetCellLock(ChangedCell, true);
			}
			else
			{
				ChangedCell.Value = _ActiveCellValue;
			}
		}

		/// <summary>
		/// Opening the summary tab recalculates it from the other sections.
		/// </summary>
		private void _Workbook_SheetTabClick(object sender, SheetTabClickEventArgs e)
		{
			CalculateIfSummary(_Workbook.Sheets[e.SheetTabIndex]);
		}

		/// <summary>
		/// Shows the cell's Note as a floating tip, and shows no tip when the note is empty.
		/// </summary>
		private void _Workbook_TextTipFetch(object sender, FarPoint.Win.Spread.TextTipFetchEventArgs e)
		{
			string text = _Workbook.ActiveSheet.Cells[e.Row, e.Column].Note;

			if (!string.IsNullOrEmpty(text))
			{
				e.ShowTip = true;
				e.TipText = text;
			}
			else
			{
				e.ShowTip = false;
			}
		}

		#endregion

		#region Cell edit event handlers

		/// <summary>
		/// Records the active cell and strips its formula before editing, so the user edits a plain
		/// value while the formula stays available for cancel and lock.
		/// </summary>
		private void _Workbook_EditModeStarting(object sender, EditModeStartingEventArgs e)
		{
			_CellBeingEdited = _Workbook.ActiveSheet.ActiveCell;
			_FormulaBeforeEditing = string.Empty;

			string RestoredFormula = SpreadHelper.GetFormula(_CellBeingEdited);

			if (!string.IsNullOrEmpty(RestoredFormula))
			{
				_FormulaBeforeEditing = RestoredFormula;
				SpreadHelper.SetFormula(_CellBeingEdited, string.Empty);
			}
		}

		/// <summary>
		/// Subscribes for this edit session only; _Workbook_EditModeOff removes the handler so it
		/// is not attached twice.
		/// </summary>
		private void _Workbook_EditModeOn(object sender, EventArgs e)
		{
			// When the escape key is pressed when editing, edit mode can abort. This will allow us to restore the
			// contents of the cell to what they were before the start of the current editing session.
			if (_CellBeingEdited.Editor != null)
			{
				_CellBeingEdited.Editor.EditingCanceled += new EventHandler(Editor_EditingCanceled);
			}
		}

		private void _Workbook_EditModeOff(object sender, EventArgs e)
		{
			if (_CellBeingEdited.Editor != null)
			{
				_CellBeingEdited.Editor.EditingCanceled -= new EventHandler(Editor_EditingCanceled);
			}
		}

		/// <summary>
		/// Puts back the stripped formula only when one was removed at the start of the edit.
		/// </summary>
		private void Editor_EditingCanceled(object sender, EventArgs e)
		{
			if (_FormulaBeforeEditing != string.Empty)
			{
				SpreadHelper.SetFormula(_CellBeingEdited, _FormulaBeforeEditing);
			}
		}

		#endregion
	}
}
