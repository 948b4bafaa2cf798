/*
 * Three report sections take part in page-by-page printing through BeginSection,
 * QueryPageSettings, PrintPage and EndSection, and PrintPage returns true once a section has
 * printed its last page. ProductionFacilityInputReportSection prints the base input sheet first
 * and then, where present, an oil processing part and a gas processing part, using an enum field
 * to track which part prints next. ProductionProfileReportSection prints one chart and its
 * matching spreadsheet per page, splitting the year columns into blocks of 16. It can also build a
 * single export worksheet through its nested builder. ProjectNotesReportSection draws a heading
 * and the notes workbook on one page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq.Expressions;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Scheduling;
using RalnoTo.Questor.QuestorShared;
using SoftwareFX.ChartFX;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using System.Xml.Serialization;
using RalnoTo.Questor.CoreUI.UserNotes;


namespace RalnoTo.Questor.Presentation
{
	#region ProductionFacilityInputReportSection
	/// <summary>
	/// ProductionFacilityInputReportSection.
	/// </summary>
	public class ProductionFacilityInputReportSection : InputSheetReportSection
	{
		/// <summary>
		/// Each part stays null when the facility lacks the matching sub-component. The oil part
		/// also stays null when no oil processing occurs and there is no test separator.
		/// </summary>
		OilProcessingReportSection _OilProSection;
		GasProcessingReportSection _GasProSection;

		/// <summary>
		/// Part that the next PrintPage call will print. BeginSection resets it to the base part
		/// and PrintPage moves it forward.
		/// </summary>
		PrintingSection _printingSection;
		private enum PrintingSection { BasePrintingClass, OilProcessing, GasProcessing }

		/// <summary>
		/// ProductionFacilityInputReportSection constructor.
		/// </summary>
		/// <param name="qfdc"></param>
		public ProductionFacilityInputReportSection(ProductionFacility qfdc)
			: base(qfdc, false)
		{
			_OilProSection = null;
			_GasProSection = null;
			// If the component passed to the base constructor is not a ProductionFacility, both
			// parts stay null and only the base input sheet is printed.
			ProductionFacility pf = _qfdc as ProductionFacility;
			if (pf != null)
			{
				OilProcessing oilPro = pf.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.OilProcessing) as OilProcessing;
				// A test separator alone is enough to include the oil section, even when
				// IsOilProcessingOccurring is false.
				if ((oilPro != null) && (oilPro.IsOilProcessingOccurring || oilPro.TestSeparator != null)) 
				{
					_OilProSection = OilProcessingUI.CreateOilProcessingReportSection(oilPro.ConceptSelector, oilPro);
				}
				GasProcessing gasPro = pf.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing) as GasProcessing;
				if (gasPro != null)	
				{
					_GasProSection = new GasProcessingReportSection(gasPro, qfdc);
				}
			}
		}
		/// <summary>
		/// BeginSection.
		/// </summary>
		public override void BeginSection()
		{
			base.BeginSection();
			// The reset lets a second print run start again from the base input sheet rather than
			// from the part where the last run stopped.
			_printingSection = PrintingSection.BasePrintingClass;	
		}
		/// <summary>
		/// QueryPageSettings.
		/// </summary>
		/// <param name="settings"></param>
		public override void QueryPageSettings(PageSettings settings)
		{
			// Page settings come from whichever part prints next, so a sub-section's own settings
			// apply to its page.
			if(_printingSection == PrintingSection.BasePrintingClass)
				base.QueryPageSettings(settings);
			else if (_printingSection == PrintingSection.OilProcessing)
				_OilProSection.QueryPageSettings(settings);
			else if (_printingSection == PrintingSection.GasProcessing)
				_GasProSection.QueryPageSettings(settings);
		}
		/// <summary>
		/// PrintPage.
		/// </summary>
		/// <param name="gfx"></param>
		/// <returns></returns>
		public override bool PrintPage(Graphics gfx)
		{
			bool fFinished = false;

			if (_printingSection == PrintingSection.BasePrintingClass)
			{
				// The state advances only after the base part reports its last page. The order is
				// base, then oil, then gas, and absent parts are skipped.
				if (base.PrintPage(gfx))
				{
					if (_OilProSection != null)
						_printingSection = PrintingSection.OilProcessing;
					else if (_GasProSection != null)
						_printingSection = PrintingSection.GasProcessing;
					else
						fFinished = true;
				}
			}
			else if (_printingSection == PrintingSection.OilProcessing)
			{
				// The oil part's return value is ignored, so it gets exactly one page before the
				// state moves on. The gas part at 112 is handled the same way.
				_OilProSection.PrintPage(gfx);

				if (_GasProSection != null)
					_printingSection = PrintingSection.GasProcessing;
				else
					fFinished = true;
			}
			else if (_printingSection == PrintingSection.GasProcessing)
			{
				_GasProSection.PrintPage(gfx);

				fFinished = true;
			}
			// False asks the caller for another page. With both parts present, the parts after the
			// base sheet take one page each.
			return fFinished;
		}
		/// <summary>
		/// EndSection.
		/// </summary>
		public override void EndSection()
		{
			base.EndSection();
			// EndSection is forwarded only to the parts that were created.
			if (_OilProSection != null)
				_OilProSection.EndSection();
			if (_GasProSection != null)
				_GasProSection.EndSection();
		}
	}
	#endregion


	#region ProductionProfileReportSection
	/// <summary>
	/// Reports the production profiles into print format
	/// </summary>
	public class ProductionProfileReportSection : ReportDocumentSection
	{
		/// <summary>
		/// One-based index of the chart and sheet pair that prints next. Page n uses list entries
		/// n-1.
		/// </summary>
		private int _Page;
		private IList<SoftwareFX.ChartFX.Chart> _charts;
		private IList<FarPoint.Win.Spread.FpSpread> _sheets;
		/// <summary>
		/// Number of year columns in each sheet. Year data starts at column 2, after the two label
		/// columns.
		/// </summary>
		private int _NumYears;

		/// <summary>
		/// Reports the production profiles into print format
		/// </summary>
		/// <param name="charts"></param>
		/// <param name="sheets"></param>
		/// <param name="NumYears"></param>
		public ProductionProfileReportSection(IList<SoftwareFX.ChartFX.Chart> charts, IList<FarPoint.Win.Spread.FpSpread> sheets, int NumYears)
			: base()
		{
			// The two lists are paired by index. PrintPage reads both at the same index, so sheets
			// needs at least as many entries as charts.
			_charts = charts;
			_sheets = sheets;
			_NumYears = NumYears;
		}
		/// <summary>
		/// Called to notify the section to prepare to print.
		/// </summary>
		public override void BeginSection()
		{
			base.BeginSection();
			_Page = 1;
			// Set some header and footer information.
			FarPoint.Win.Spread.PrintMargin margin = new FarPoint.Win.Spread.PrintMargin(0, 0, 0, 0, 0, 0);
			// Every sheet gets these settings with a CellRange print type. PrintPage later
			// overwrites ColStart and ColEnd for each block of years.
			FarPoint.Win.Spread.PrintInfo prin = new FarPoint.Win.Spread.PrintInfo();

			prin.Header = "";
			prin.Footer = "";
			prin.JobName = "";
			prin.Margin = margin;
			prin.Orientation = FarPoint.Win.Spread.PrintOrientation.Auto;
			prin.PageOrder = FarPoint.Win.Spread.PrintPageOrder.Auto;
			prin.ShowBorder = false;
			prin.ShowColumnHeader = FarPoint.Win.Spread.PrintHeader.Hide;
			prin.ShowColor = false;
			prin.ShowGrid = false;
			prin.ShowRowHeader = FarPoint.Win.Spread.PrintHeader.Hide;
			prin.ShowShadows = false;
			prin.UseMax = false;
			prin.PrintType = FarPoint.Win.Spread.PrintType.CellRange;
			prin.ColStart = 0;
			prin.RowStart = 0;
			prin.PageStart = 1;
			prin.PageEnd = 1;
			prin.UseSmartPrint = false;
			prin.BestFitCols = false;
			prin.BestFitRows = false;
			prin.Preview = false;
			prin.Printer = "";
			prin.FirstPageNumber = 1;
			prin.ShowPrintDialog = false;
			prin.AbortMessage = null;
			prin.ZoomFactor = 1.0f;

			foreach (FarPoint.Win.Spread.FpSpread spread in _sheets)
			{
				spread.ActiveSheet.PrintInfo = prin;
			}
		}
		/// <summary>
		/// Query page settings.
		/// </summary>
		/// <param name="settings"></param>
		public override void QueryPageSettings(PageSettings settings)
		{
			base.QueryPageSettings(settings);
			// This section always prints in landscape, whatever the base settings are.
			settings.Landscape = true;
		}
		/// <summary>
		/// Prints the page.
		/// </summary>
		/// <param name="gfx"></param>
		/// <returns></returns>
		public override bool PrintPage(Graphics gfx)
		{
			SoftwareFX.ChartFX.Chart chart = _charts[_Page - 1];
			FarPoint.Win.Spread.FpSpread spread = _sheets[_Page - 1];
			// Print the chart
			RectangleF roi1 = RectangleF.FromLTRB(gfx.ClipBounds.Left + 10, gfx.ClipBounds.Top + 10, gfx.ClipBounds.Right - 10, gfx.ClipBounds.Top + gfx.ClipBounds.Height * 0.66F - 10);
			// Saving and restoring the graphics state keeps any transform or clip the chart sets
			// from affecting the spreadsheet drawn below it.
			System.Drawing.Drawing2D.GraphicsState gfxState = gfx.Save();
			chart.Paint(gfx, Rectangle.Round(roi1), PaintFlags.All);
			gfx.Restore(gfxState);
			// Now, print the spread data, splitting across pages if necessary
			// Print the block into the roi
			RectangleF roi2 = RectangleF.FromLTRB(gfx.ClipBounds.Left + 10, roi1.Bottom + 10, gfx.ClipBounds.Right - 10, gfx.ClipBounds.Bottom - 10);
			// Years are split into blocks of at most 16 columns, and the blocks are stacked
			// vertically. For example, 40 years gives ceil(2.5) = 3 blocks.
			int numPages = (int)Math.Ceiling((float)_NumYears / 16F);
			for (int i = 0; i < numPages; ++i)
			{
				// Integer division gives each block an equal share of the remaining height, and
				// any leftover pixels stay unused at the bottom.
				int segmentHeight = ((int)roi2.Height / numPages);
				RectangleF roi3 = RectangleF.FromLTRB(roi2.Left, roi2.Top + segmentHeight * i, roi2.Right, roi2.Top + segmentHeight * (i + 1));
				// Block i covers columns 2+16i through 2+min(16(i+1), N)-1. For N=40, block 2
				// covers columns 34 to 41.
				int colStart = 2 + (i * 16);
				int colEnd = 2 + Math.Min((i + 1) * 16, _NumYears) - 1;
				spread.ActiveSheet.PrintInfo.ColStart = colStart;
				spread.ActiveSheet.PrintInfo.ColEnd = colEnd;
				SpreadHelper.PrintOnSinglePage(gfx, spread, 0, Rectangle.Round(roi3));
			}
			// The comparison uses _Page before the increment. With 3 charts, calls 1 and 2 return
			// false and call 3 returns true (3 > 2).
			return (_Page++ > _charts.Count - 1);
		}

		/// <summary>
		/// oilCase chooses chart 0 as the embedded graph; otherwise chart 1 is used.
		/// </summary>
		public FarPoint.Win.Spread.SheetView BuildWorksheet(bool oilCase)
		{
			ExportSheetBuilder builder = new ExportSheetBuilder(_charts, _sheets, _NumYears, oilCase);
			return builder.BuildWorksheet();
		}

		private class ExportSheetBuilder
		{
			private SoftwareFX.ChartFX.Chart _mainProductChart;
			private IList<FarPoint.Win.Spread.SheetView> _sheets;
			private int _NumYears;
			private FarPoint.Win.Spread.SheetView _exportSheet;

			const string SheetTitleStyle = "SheetTitleStyle";
			const string FillerStyle = "FillerStyle";
			const string TitleStyle = "TitleStyle";
			const string TitleCentredStyle = "TitleCentredStyle";
			const string ValueStyle = "ValueStyle";

			public ExportSheetBuilder(IList<SoftwareFX.ChartFX.Chart> charts, IList<FarPoint.Win.Spread.FpSpread> sheets, int NumYears, bool oilCase)
			{
				_mainProductChart = charts[oilCase ? 0 : 1];
				// Only each spread's active sheet is kept. That sheet's rows and columns are
				// copied as data blocks.
				_sheets = sheets.Select(spread => spread.ActiveSheet).ToArray();
				_NumYears = NumYears;
			}

			public FarPoint.Win.Spread.SheetView BuildWorksheet()
			{
				// The order matters. Sizing must come before styling because the filler style
				// covers the current row and column counts. The data step returns the title rows
				// that the product titles need.
				CreateSheet();
				DimensionSheet();
				SetStyles();
				IList<int> titleRows = SetProductionData();
				SetProductTitles(titleRows);
				SetSheetTitle();
				// The chart bitmap goes in row 2, column 0, one of the rows above the first data
				// block.
				SetGraph(2);
				return _exportSheet;
			}

			private void CreateSheet()
			{
				_exportSheet = new FarPoint.Win.Spread.SheetView();

				_exportSheet.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("ProductionProfileSkin", 
					System.Drawing.SystemColors.Control, 
					Color.Empty,
					Color.Empty,
					Color.Empty,
					FarPoint.Win.Spread.GridLines.Both,
					Color.Empty,
					Color.Empty,
					Color.Empty,
					Color.Empty,
					Color.LightGoldenrodYellow,
					Color.LightGoldenrodYellow,
					false, //FlatStyle
					false, //UseDrawingGradient
					false, //UseFocusRectColors
					true,  //TextInverts
					true,  //FocusIndicatorMobileColorBorder
					"ColumnHeaderEnhanced", //ColumnHeaderRenderer
					"RowHeaderEnhanced", //RowHeaderRenderer
					"DataAreaDefault",  //DataAreaCellRenderer
					"CornerEnhanced"); //CornerRenderer				
			}

			private void SetStyles()
			{
				_exportSheet.NamedStyles = CreateStyles();
				// Every cell gets the filler style first, so cells not overwritten later keep the
				// background colour.
				_exportSheet.Cells[0, 0, _exportSheet.RowCount - 1, _exportSheet.ColumnCount - 1].StyleName = FillerStyle;
			}

			private void DimensionSheet()
			{
				// For example, four blocks of 5 rows each give 3 + 4×7 + 2 = 33 rows.
				_exportSheet.RowCount = 3														//Sheet title, 2 blank rows
					+ _sheets.Sum(s => s.RowCount + 2)											//2 blank rows per data block (1 below, 1 above)
					+ 2;																		//graph
				_exportSheet.ColumnCount = _NumYears + 5;										//2 columns for label, 2 columns for year labels, 1 column between profile types
			}

			private void SetSheetTitle()
			{
				FarPoint.Win.Spread.Cell cell = _exportSheet.Cells[0, 0];
				cell.Value = "PRODUCTION PROFILE REPORT";
				cell.ColumnSpan = 5;
				cell.StyleName = SheetTitleStyle;
			}

			private void SetProductTitles(IList<int> titleRows)
			{
				// Title rows 0 to 3 are indexed directly, so at least four data blocks are needed.
				// GetProductTitle names only those four.
				for (int i = 0; i < 4; ++i)
				{
					for (int j = 0; j < 2 + _NumYears; ++j)
					{
						FarPoint.Win.Spread.Cell cell = _exportSheet.Cells[titleRows[i], j];
						// Column 0 holds the product name spanning both label columns, and column
						// 2 holds "Years" spanning every year column. The other cells get only the
						// title style.
						switch (j)
						{
							case 0:
								cell.Value = GetProductTitle(i);
								cell.ColumnSpan = 2;
								cell.StyleName = TitleStyle;
								cell.Border = new FarPoint.Win.LineBorder(Color.Black, 1, true, true, false, false);
								break;
							case 2:
								cell.Value = "Years";
								cell.ColumnSpan = _NumYears;
								cell.StyleName = TitleCentredStyle;
								cell.Border = new FarPoint.Win.LineBorder(Color.Black, 1, true, true, true, true);
								break;
							default:
								cell.StyleName = TitleStyle;
								break;
						}
					}
				}
			}

			private IList<int> SetProductionData()
			{
				// In each source sheet, row 0 holds the year headings and columns 0 and 1 hold
				// labels.
				int labelColumn = 1;
				int yearRow = 0;
				int pageRow = 2;
				IList<int> rowIndices = new List<int>();
				foreach (FarPoint.Win.Spread.SheetView sheet in _sheets)
				{
					// The pre-increment puts the first block's title at row 3, after the sheet
					// title and blank rows. For a 5-row sheet, data fills rows 4 to 8, row 9 stays
					// blank, and the next title is row 10.
					rowIndices.Add(++pageRow);
					for (int i = 0; i < sheet.RowCount; ++i)
					{
						++pageRow;
						for (int j = 0; j < sheet.ColumnCount; ++j)
						{
							FarPoint.Win.Spread.Cell cell = _exportSheet.Cells[pageRow, j];
							cell.Value = sheet.Cells[i, j].Value;
							cell.Note = sheet.Cells[i, j].Note;
							// Cells below the year row and right of the labels get the numeric
							// value style. Year headings are centred, and everything else is a
							// label.
							if (i > yearRow && j > labelColumn)
							{
								cell.StyleName = ValueStyle;
							}
							else if (i == yearRow && j > labelColumn)
							{
								cell.StyleName = TitleCentredStyle;
							}
							else
							{
								cell.StyleName = TitleStyle;
							}
							// The last two border flags are true only for the block's last column
							// and last row, which closes the outline around the block.
							cell.Border = new FarPoint.Win.LineBorder(Color.Black, 1, true, true, j == sheet.ColumnCount - 1, i == sheet.RowCount - 1);
						}
					}
					++pageRow;
				}
				foreach (FarPoint.Win.Spread.Column col in _exportSheet.Columns)
				{
					// Widths are fitted only after every block is filled. Column 0 is then widened
					// by a further 50.
					col.Width = col.GetPreferredWidth();
				}
				_exportSheet.Columns[0].Width += 50;
				return rowIndices;
			}
			
			private void SetGraph(int imageRow)
			{
				// The chart is drawn into a bitmap of its current size, and the bitmap is placed
				// in the given cell.
				Rectangle chartArea = new Rectangle(new Point(0, 0), _mainProductChart.Size);
				Bitmap bitmap = new Bitmap(_mainProductChart.Width, _mainProductChart.Height);
				using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
				{
					_mainProductChart.Paint(g, chartArea, PaintFlags.All);
				}
				ExportToExcelHelper.PutBitmapInSheet(_exportSheet.Cells[imageRow, 0], bitmap, true);
			}
			
			private string GetProductTitle(int sheetNumber)
			{
				switch (sheetNumber)
				{
					case 0:
						return "Hydrocarbon liquids production";
					case 1:
						return "Gas production";
					case 2:
						return "Water production";
					case 3:
						return "Gross liquids production";
					default:
						// Any sheet index above 3 fails here. This is reached only through
						// SetProductTitles.
						throw new ApplicationException("Unknown sheet number");
				}
			}

			private FarPoint.Win.Spread.NamedStyleCollection CreateStyles()
			{
				FarPoint.Win.Spread.NamedStyleCollection sNamedStyles = new FarPoint.Win.Spread.NamedStyleCollection();
				sNamedStyles.Add(new FarPoint.Win.Spread.NamedStyle(SheetTitleStyle)
				{
					BackColor = Color.LightGoldenrodYellow,
					ForeColor = Color.Black,
					Font = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold, GraphicsUnit.Point),
				});
				sNamedStyles.Add(new FarPoint.Win.Spread.NamedStyle(FillerStyle)
				{
					BackColor = Color.LightGoldenrodYellow,
				});
				sNamedStyles.Add(new FarPoint.Win.Spread.NamedStyle(TitleStyle)
				{
					BackColor = Color.Gainsboro,
					ForeColor = Color.Black,
					Font = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Regular, GraphicsUnit.Point),
				});
				sNamedStyles.Add(new FarPoint.Win.Spread.NamedStyle(TitleCentredStyle)
				{
					BackColor = Color.Gainsboro,
					ForeColor = Color.Black,
					HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center,
					Font = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Regular, GraphicsUnit.Point),
				});
				// Value cells use a number type with three fixed decimal places and group
				// separators, limited to plus or minus 1e13.
				sNamedStyles.Add(new FarPoint.Win.Spread.NamedStyle(ValueStyle)
				{
					BackColor = Color.White,
					ForeColor = Color.Black,
					Font = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Regular, GraphicsUnit.Point),
					CellType = new FarPoint.Win.Spread.CellType.NumberCellType()
					{
						MaximumValue = 1e13,
						MinimumValue = -1e13,
						DecimalPlaces = 3,
						FixedPoint = true,
						ShowSeparator = true,
					},
				});
				return sNamedStyles;
			}
		}
	}
	#endregion


	#region ProjectNotesReportSection
	/// <summary>
	/// Reports the project notes into print format
	/// </summary>
	class ProjectNotesReportSection : ReportDocumentSection
	{
		/// <summary>
		/// The notes grid comes from the ProjectNotes passed in. PrintPage draws it only when it is
		/// not null.
		/// </summary>
		FarPoint.Win.Spread.FpSpread _NotesWorkbook;

		/// <summary>
		/// CTOR.
		/// </summary>
		/// <param name="Notes"></param>
		public ProjectNotesReportSection(RalnoTo.Questor.CoreUI.UserNotes.ProjectNotes Notes)
			: base()
		{
			_NotesWorkbook = Notes.Workbook;
		}

		/// <summary>
		/// Called to notify the section to prepare to print.
		/// </summary>
		public override void BeginSection()
		{
			#region Initialise printing information
			FarPoint.Win.Spread.SheetView sheet = _NotesWorkbook.ActiveSheet;
			// Set some header and footer information.
			FarPoint.Win.Spread.PrintMargin margin = new FarPoint.Win.Spread.PrintMargin(0, 0, 0, 0, 0, 0);
			FarPoint.Win.Spread.PrintInfo prin = new FarPoint.Win.Spread.PrintInfo();

			prin.Header = "";
			prin.Footer = "";
			prin.JobName = "";
			prin.Margin = margin;
			prin.Orientation = FarPoint.Win.Spread.PrintOrientation.Auto;
			prin.PageOrder = FarPoint.Win.Spread.PrintPageOrder.Auto;
			prin.ShowBorder = false;
			prin.ShowColumnHeader = FarPoint.Win.Spread.PrintHeader.Hide;
			prin.ShowColor = false;
			prin.ShowGrid = false;
			prin.ShowRowHeader = FarPoint.Win.Spread.PrintHeader.Hide;
			prin.ShowShadows = false;
			prin.UseMax = false;
			prin.PrintType = FarPoint.Win.Spread.PrintType.CellRange;
			prin.ColStart = 0;
			// The print range covers the whole active sheet. BestFitRows is true here, unlike the
			// profile section, so rows fit their note text.
			prin.ColEnd = sheet.ColumnCount;
			prin.RowStart = 0;
			prin.RowEnd = sheet.RowCount;
			prin.PageStart = 1;
			prin.PageEnd = 1;
			prin.UseSmartPrint = false;
			prin.BestFitCols = false;
			prin.BestFitRows = true;
			prin.Preview = false;
			prin.Printer = "";
			prin.FirstPageNumber = 1;
			prin.ShowPrintDialog = false;
			prin.AbortMessage = null;
			prin.ZoomFactor = 1.0f;

			sheet.PrintInfo = prin;
			#endregion
		}

		/// <summary>
		/// Prints the page.
		/// </summary>
		/// <param name="gfx"></param>
		/// <returns></returns>
		public override bool PrintPage(Graphics gfx)
		{
			//Notes heading
			Font f = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Underline);
			Brush b = Brushes.Black;
			RectangleF roi = new RectangleF(gfx.ClipBounds.Left, gfx.ClipBounds.Top, gfx.ClipBounds.Width, gfx.ClipBounds.Top + 20);
			gfx.DrawString("Project notes", f, b, roi);
			
			//Notes
			if (_NotesWorkbook != null)
			{
				// The notes start 25 units below the top, leaving 20 for the heading and a 5-unit
				// gap, and use the rest of the clip height.
				Rectangle notesArea = new Rectangle((int)gfx.ClipBounds.Left, (int)gfx.ClipBounds.Top + 5 + 20, (int)gfx.ClipBounds.Width, (int)gfx.ClipBounds.Height - 5 - 20);
				SpreadHelper.PrintOnSinglePage(gfx, _NotesWorkbook, 0, notesArea);
			}
			// Returning true ends the section after one page, whatever the notes' length.
			return true;
		}
	}
	#endregion ProjectNotesReportSection
}
