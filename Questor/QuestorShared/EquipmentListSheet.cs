/*
 * Renders a ComponentEquipmentList as a FarPoint Spread workbook. The sheet has a title row and
 * three heading rows, then one row per system, per sub-system and per equipment item, with a page
 * break about every 40 data rows. CreateWorkbook and CreateWorksheet first fill the static
 * _columns map, which fixes each list column's sheet index, width, vertical edges and alignment,
 * and every later step reads that map. Create then registers the named styles, builds the sheet
 * (headings, data rows, sub-system totals, closing borders) and sets workbook-wide properties
 * last. Borders are built in layers: styles supply top and bottom lines, FormatRow adds column
 * edges, and MergeBorder overlays extra sides without erasing sides already drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Spread = FarPoint.Win.Spread;
using Core = RalnoTo.Questor.Core;

namespace RalnoTo.Questor.QuestorShared
{
	using Domain = RalnoTo.Questor.Domain.Component.EquipmentList;

	/// <summary>
	/// The only instance made is the one CreateWorkbook uses to call Create; all other members are
	/// static and work on the shared _columns map.
	/// </summary>
	public class EquipmentListSheet
	{
		#region [ Privates ]

		/// <summary>
		/// Solid lines in this colour mark the table edges and the edges of column groups;
		/// DefineStyles also uses it for its double-line borders.
		/// </summary>
		private static readonly Color _clrStrongBorder = Color.Black;
		/// <summary>
		/// Used only for the double-line bottom border of the Item style, which separates one item
		/// row from the next.
		/// </summary>
		private static readonly Color _clrSoftBorder = Color.LightGray;

		/// <summary>
		/// Keyed by list column, filled by DefineColumns on each CreateWorkbook call and read by
		/// every layout helper. A column missing here makes those lookups throw
		/// KeyNotFoundException, so every column an item carries must be defined.
		/// </summary>
		private static readonly Dictionary<Domain.EquipmentListColumn, EquipmentListSheetColumnInfo> _columns =
			new Dictionary<Domain.EquipmentListColumn, EquipmentListSheetColumnInfo>();

		/// <summary>
		/// Precision applied to every numeric cell and every sub-system total: three significant
		/// figures.
		/// </summary>
		private static readonly Core.QPrecision _3sf = new Core.QPrecision(Core.QPrecisionType.SignificantFigures, 3);

		#endregion

		#region [ Constants ]

		/// <summary>
		/// Fixed row layout: row 0 holds the title, rows 1 to 3 hold the column headings, and data
		/// starts at row 4. Frozen rows, heading spans and the Pagination start all derive from
		/// these values.
		/// </summary>
		private const int _ROW_TOP_BORDER = 0;
		private const int _ROW_HEADER_LINE1 = 1;
		private const int _ROW_HEADER_LINE2 = 2;
		private const int _ROW_HEADER_LINE3 = 3;
		/// <summary>
		/// Derived from the last heading row, so adding a heading row moves the data start, and
		/// every RowSpan of _ROW_FIRST_DATA - _ROW_HEADER_LINE1 (currently 3) moves with it.
		/// </summary>
		private const int _ROW_FIRST_DATA = _ROW_HEADER_LINE3 + 1;

		/// <summary>
		/// The same strings join the registration in DefineStyles to the StyleName assignments in
		/// the layout code.
		/// </summary>
		private const string MAIN_TITLE_STYLE = "MainTitle";
		private const string VERTICAL_HEADING_STYLE = "VerticalHeading";
		private const string HORIZONTAL_HEADING_STYLE = "HorizontalHeading";
		private const string TOP_LEFT_HEADING_STYLE = "SystemHeading";
		private const string BOTTOM_LEFT_HEADING_STYLE = "SubSystemHeading";
		private const string ITEM_STYLE = "Item";
		private const string ITEM_WRAPPED_STYLE = "ItemRemark";
		private const string ITEM_EMPHASIZED_STYLE = "ItemEmphasized";
		private const string ITEM_WRAPPED_EMPHASIZED_STYLE = "ItemRemarkEmphasized";

		/// <summary>
		/// Heading texts. DRY_WEIGHT_COLUMN_TITLE is a format string whose {0} receives the
		/// dry-weight column's unit abbreviation in BuildHeader.
		/// </summary>
		private const string EQUIPMENT_DESCRIPTION_COLUMN_TITLE = "Equipment description";
		private const string NUMBER_OF_ITEMS_COLUMN_TITLE = "Number of items";
		private const string CAPACITY_PER_ITEM_COLUMN_TITLE = "Capacity / item (%)";
		private const string CAPACITY_COLUMN_TITLE = "Capacity";
		private const string PRESSURE_COLUMN_TITLE = "Pressure";
		private const string TEMPERATURE_COLUMN_TITLE = "Temperature";
		private const string OPERATING_COLUMN_TITLE = "Operating";
		private const string DESIGN_COLUMN_TITLE = "Design";
		private const string DIMENSION_LENGTH_COLUMN_TITLE = "L";
		private const string DIMENSION_WIDTH_COLUMN_TITLE = "W";
		private const string DIMENSION_HEIGHT_COLUMN_TITLE = "H";
		private const string DRY_WEIGHT_COLUMN_TITLE = "Dry weight ({0})";
		private const string REMARKS_COLUMN_TITLE = "Remarks";

		#endregion

		#region [ Constructor ]
		/// <summary>
		/// Private, so outside code goes through the static Create* methods, which make the one
		/// instance needed to call Create.
		/// </summary>
		private EquipmentListSheet()
		{
		}
		#endregion

		#region [ Public methods ]

		/// <summary>
		/// Refreshes the shared column map for this list before Create, because Create and
		/// everything it calls look columns up in _columns. The monochrome flag changes only the
		/// colours chosen in DefineStyles.
		/// </summary>
		public static Spread.FpSpread CreateWorkbook(Domain.ComponentEquipmentList list, bool monochrome)
		{
			DefineColumns(list);

			Spread.SheetView sht = new Spread.SheetView();
			EquipmentListSheet writer = new EquipmentListSheet();
			return writer.Create(list, monochrome);
		}

		/// <summary>
		/// Returns Sheets[0] of the workbook that CreateWorkbook builds for this list.
		/// </summary>
		public static Spread.SheetView CreateWorksheet(Domain.ComponentEquipmentList list, bool monochrome)
		{
			DefineColumns(list);

			Spread.FpSpread wbk = CreateWorkbook(list, monochrome);
			return wbk.Sheets[0];
		}
		#endregion

		#region [ Private methods ]

		/// <summary>
		/// Rebuilds _columns in a fixed left-to-right order. The post-increment gives sheet indices
		/// 0 to 17, so Description lands at 2 and Remarks at 17. The border flags mark group edges:
		/// HeadingSystem's left edge opens the table, CapacityUnit has none so Capacity and its
		/// unit read as one block, and Remarks has both left and right edges to close the table.
		/// Clearing first matters because Dictionary.Add throws on a key already present.
		/// </summary>
		private static void DefineColumns(Domain.ComponentEquipmentList list)
		{
			_columns.Clear();

			int sheetColumnIndex = 0;
			// HeadingSystem and HeadingSubsystem are narrow (17 and 20) because only the system
			// title in column 0 and the sub-system title in column 1 use them, and that text
			// overflows to the right.
			DefineColumn(list, Domain.EquipmentListColumn.HeadingSystem, sheetColumnIndex++, 17, true, false);
			DefineColumn(list, Domain.EquipmentListColumn.HeadingSubsystem, sheetColumnIndex++, 20, false, false);
			// Description is the last frozen column; see SetWorkbookProperties.
			DefineColumn(list, Domain.EquipmentListColumn.Description, sheetColumnIndex++, 300, false, false);
			DefineColumn(list, Domain.EquipmentListColumn.ItemCount, sheetColumnIndex++, 40, true, false, Spread.CellHorizontalAlignment.Center);
			DefineColumn(list, Domain.EquipmentListColumn.CapacityPerItem_pct, sheetColumnIndex++, 40, true, false, Spread.CellHorizontalAlignment.Center);
			DefineColumn(list, Domain.EquipmentListColumn.Capacity, sheetColumnIndex++, 64, true, false);
			DefineColumn(list, Domain.EquipmentListColumn.CapacityUnit, sheetColumnIndex++, 80, false, false);
			DefineColumn(list, Domain.EquipmentListColumn.Duty, sheetColumnIndex++, 64, true, false, Spread.CellHorizontalAlignment.Center);
			DefineColumn(list, Domain.EquipmentListColumn.Power, sheetColumnIndex++, 64, true, false, Spread.CellHorizontalAlignment.Center);
			DefineColumn(list, Domain.EquipmentListColumn.PressureOperating, sheetColumnIndex++, 64, true, false, Spread.CellHorizontalAlignment.Center);
			DefineColumn(list, Domain.EquipmentListColumn.PressureDesign, sheetColumnIndex++, 64, true, false, Spread.CellHorizontalAlignment.Center);
			DefineColumn(list, Domain.EquipmentListColumn.TemperatureOperating, sheetColumnIndex++, 64, true, false, Spread.CellHorizontalAlignment.Center);
			DefineColumn(list, Domain.EquipmentListColumn.TemperatureDesign, sheetColumnIndex++, 64, true, false, Spread.CellHorizontalAlignment.Center);
			DefineColumn(list, Domain.EquipmentListColumn.Length, sheetColumnIndex++, 64, true, false, Spread.CellHorizontalAlignment.Center);
			DefineColumn(list, Domain.EquipmentListColumn.Width, sheetColumnIndex++, 64, true, false, Spread.CellHorizontalAlignment.Center);
			DefineColumn(list, Domain.EquipmentListColumn.Height, sheetColumnIndex++, 64, true, false, Spread.CellHorizontalAlignment.Center);
			DefineColumn(list, Domain.EquipmentListColumn.DryWeight, sheetColumnIndex++, 64, true, false, Spread.CellHorizontalAlignment.Center);
			DefineColumn(list, Domain.EquipmentListColumn.Remarks, sheetColumnIndex++, 400, true, true);
		}

		/// <summary>
		/// Overload that keeps General alignment; the heading, description, capacity, capacity-unit
		/// and remarks columns use it.
		/// </summary>
		private static EquipmentListSheetColumnInfo DefineColumn(
			Domain.ComponentEquipmentList list,
			Domain.EquipmentListColumn column,
			int sheetColumnIndex,
			int width,
			bool hasLeftBorder, bool hasRightBorder)
		{
			return DefineColumn(list, column, sheetColumnIndex, width, hasLeftBorder, hasRightBorder, Spread.CellHorizontalAlignment.General);
		}

		private static EquipmentListSheetColumnInfo DefineColumn(
			Domain.ComponentEquipmentList list,
			Domain.EquipmentListColumn column,
			int sheetColumnIndex,
			int width,
			bool hasLeftBorder, bool hasRightBorder,
			Spread.CellHorizontalAlignment horizAlignment)
		{
			// Wraps the list's own definition of this column, which supplies the ID and the unit
			// later read through info.ID and info.Unit.
			EquipmentListSheetColumnInfo info = new EquipmentListSheetColumnInfo(list.GetColumn(column));
			info.SheetColumnIndex = sheetColumnIndex;
			info.SheetColumnWidth = width;
			info.HasLeftBorder = hasLeftBorder;
			info.HasRightBorder = hasRightBorder;
			info.HoriztonalAlignment = horizAlignment;

			// Add throws ArgumentException if the same column is defined twice between clears.
			_columns.Add(column, info);

			return info;
		}

		/// <summary>
		/// Needs a sheet already added, because it uses ActiveSheet, and a filled _columns map.
		/// Freezing Description's index + 1 keeps columns 0 to 2 (system, sub-system, description)
		/// in view while scrolling right.
		/// </summary>
		private static void SetWorkbookProperties(Spread.FpSpread wbk)
		{
			// Allow text to overflow into neighbouring cells
			wbk.AllowCellOverflow = true;

			// Cells will have their own borders
			wbk.BorderCollapse = Spread.BorderCollapse.Separate;

			// Prevent row & column splitting on the worksheet
			wbk.RowSplitBoxPolicy = Spread.SplitBoxPolicy.Never;
			wbk.ColumnSplitBoxPolicy = Spread.SplitBoxPolicy.Never;

			wbk.ScrollBarTrackPolicy = Spread.ScrollBarTrackPolicy.Both;
			wbk.HorizontalScrollBarPolicy = Spread.ScrollBarPolicy.AsNeeded;
			wbk.VerticalScrollBarPolicy = Spread.ScrollBarPolicy.AsNeeded;

			// Allow 'over-typing' in exposed cells.
			wbk.EditModeReplace = true;

			// Comments are invisible in uneditable sheets; indicator is then redundant
			wbk.CellNoteIndicatorVisible = false;

			wbk.Skin = Spread.DefaultSpreadSkins.Classic;
			wbk.VisualStyles = FarPoint.Win.VisualStyles.Auto;

			// Freeze columns up to the Equipment Name column, and rows above the data block
			wbk.ActiveSheet.FrozenColumnCount = _columns[Domain.EquipmentListColumn.Description].SheetColumnIndex + 1;
			wbk.ActiveSheet.FrozenRowCount = _ROW_FIRST_DATA;  // So that Title and column headings remain visible when scrolling vertically

			// Spread's built-in row and column headers are hidden; rows 0 to 3 carry the headings
			// instead.
			wbk.ActiveSheet.RowHeader.Visible = false;
			wbk.ActiveSheet.ColumnHeader.Visible = false;
		}

		/// <summary>
		/// Registers the nine named styles the layout code refers to. Monochrome swaps the heading,
		/// system and sub-system fills for white and greys; text stays black except in system rows,
		/// where it turns white on grey. Three cell types are built first: vertical text for narrow
		/// column headings, upper-case text for the title and system rows, and word-wrapped text
		/// for remarks.
		/// </summary>
		private static void DefineStyles(Spread.FpSpread wbk, bool Monochrome)
		{
			Color clrPageTitleBackColour = Monochrome ? Color.White : Color.White;
			Color clrPageTitleForeColour = Color.Black;
			Color clrDescriptionBackColour = Color.White;
			Color clrDescriptionForeColour = Color.Black;

			Color clrHeadingBackColour = Monochrome ? Color.White : Color.FromArgb(229, 224, 236);
			Color clrHeadingForeColour = Color.Black;
			Color clrSystemBackColour = Monochrome ? Color.Gray : Color.FromArgb(146, 208, 80);
			Color clrSytemForeColour = Monochrome ? Color.White : Color.Black;
			Color clrSubSystemBackColour = Monochrome ? Color.LightGray : Color.FromArgb(252, 213, 180);
			Color clrSubSystemForeColour = Color.Black;

			Spread.CellType.TextCellType vertCharCell = new Spread.CellType.TextCellType();
			vertCharCell.TextOrientation = FarPoint.Win.TextOrientation.TextVerticalFlipped;
			vertCharCell.WordWrap = true;

			Spread.CellType.TextCellType upperCell = new Spread.CellType.TextCellType();
			upperCell.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;

		    Spread.CellType.TextCellType wrappedCell = new Spread.CellType.TextCellType();
		    wrappedCell.WordWrap = true;

			// Starts from an empty collection, so each name added below is the only style with
			// that name.
			wbk.NamedStyles.Clear();

			// Strong and soft double-line sides used only inside these styles; the other methods
			// build their strong side from the colour alone.
			FarPoint.Win.ComplexBorderSide strong = new FarPoint.Win.ComplexBorderSide(
				FarPoint.Win.ComplexBorderSideStyle.DoubleLine, _clrStrongBorder);
			FarPoint.Win.ComplexBorderSide soft = new FarPoint.Win.ComplexBorderSide(
				FarPoint.Win.ComplexBorderSideStyle.DoubleLine, _clrSoftBorder);

			Spread.NamedStyle styMainTitle = new Spread.NamedStyle(MAIN_TITLE_STYLE);
			styMainTitle.BackColor = clrPageTitleBackColour;
			styMainTitle.ForeColor = clrPageTitleForeColour;
			styMainTitle.Locked = true;
			styMainTitle.Font = new Font(FontFamily.GenericSansSerif, 18);
			styMainTitle.HorizontalAlignment = Spread.CellHorizontalAlignment.Left;
			styMainTitle.VerticalAlignment = Spread.CellVerticalAlignment.Center;
			// ComplexBorder takes its sides in left, top, right, bottom order, so this draws only
			// a line under the title row.
			styMainTitle.Border = new FarPoint.Win.ComplexBorder(null, null, null, strong);
			styMainTitle.CellType = upperCell;
			wbk.NamedStyles.Add(styMainTitle);

			Spread.NamedStyle styVerticalHeading = new Spread.NamedStyle(VERTICAL_HEADING_STYLE);
			styVerticalHeading.BackColor = clrHeadingBackColour;
			styVerticalHeading.ForeColor = clrHeadingForeColour;
			styVerticalHeading.Locked = true;
			styVerticalHeading.Font = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
			styVerticalHeading.HorizontalAlignment = Spread.CellHorizontalAlignment.Center;
			styVerticalHeading.VerticalAlignment = Spread.CellVerticalAlignment.Bottom;
			styVerticalHeading.CellType = vertCharCell;
			wbk.NamedStyles.Add(styVerticalHeading);

			Spread.NamedStyle styHorizontalHeading = new Spread.NamedStyle(HORIZONTAL_HEADING_STYLE);
			styHorizontalHeading.BackColor = clrHeadingBackColour;
			styHorizontalHeading.ForeColor = clrHeadingForeColour;
			styHorizontalHeading.Locked = true;
			styHorizontalHeading.Font = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
			styHorizontalHeading.HorizontalAlignment = Spread.CellHorizontalAlignment.Center;
			styHorizontalHeading.VerticalAlignment = Spread.CellVerticalAlignment.Center;
			wbk.NamedStyles.Add(styHorizontalHeading);

			Spread.NamedStyle styTopLeftHeading = new Spread.NamedStyle(TOP_LEFT_HEADING_STYLE);
			styTopLeftHeading.BackColor = clrSystemBackColour;
			styTopLeftHeading.ForeColor = clrSytemForeColour;
			styTopLeftHeading.Locked = true;
			styTopLeftHeading.Font = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold);
			styTopLeftHeading.HorizontalAlignment = Spread.CellHorizontalAlignment.Left;
			styTopLeftHeading.VerticalAlignment = Spread.CellVerticalAlignment.Center;
			// Top side only: a strong line above each system row.
			styTopLeftHeading.Border = new FarPoint.Win.ComplexBorder(null, strong, null, null);
			styTopLeftHeading.CellType = upperCell;
			wbk.NamedStyles.Add(styTopLeftHeading);

			Spread.NamedStyle styBottomLeftHeading = new Spread.NamedStyle(BOTTOM_LEFT_HEADING_STYLE);
			styBottomLeftHeading.BackColor = clrSubSystemBackColour;
			styBottomLeftHeading.ForeColor = clrSubSystemForeColour;
			styBottomLeftHeading.Locked = true;
			styBottomLeftHeading.Font = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
			styBottomLeftHeading.HorizontalAlignment = Spread.CellHorizontalAlignment.Left;
			styBottomLeftHeading.VerticalAlignment = Spread.CellVerticalAlignment.Center;
			// Top and bottom sides frame each sub-system row.
			styBottomLeftHeading.Border = new FarPoint.Win.ComplexBorder(null, strong, null, strong);
			wbk.NamedStyles.Add(styBottomLeftHeading);

			Spread.NamedStyle styItem = new Spread.NamedStyle(ITEM_STYLE);
			styItem.BackColor = clrDescriptionBackColour;
			styItem.ForeColor = clrDescriptionForeColour;
			styItem.Locked = true;
			styItem.Font = new Font(FontFamily.GenericSansSerif, 10);
			// A soft bottom line under each item row separates items without competing with the
			// strong group lines.
			styItem.Border = new FarPoint.Win.ComplexBorder(null, null, null, soft);
			wbk.NamedStyles.Add(styItem);

			// As Item, but with wordwrap
			Spread.NamedStyle styItemWrapped = new Spread.NamedStyle(ITEM_WRAPPED_STYLE, ITEM_STYLE);
			styItemWrapped.CellType = wrappedCell;
			wbk.NamedStyles.Add(styItemWrapped);

			// As Item, but with emphasis (bold-italic) font
			Spread.NamedStyle styItemEmphasized = new Spread.NamedStyle(ITEM_EMPHASIZED_STYLE, ITEM_STYLE);
			// A new Font built from the Item font keeps its family and size and changes only the
			// style.
			styItemEmphasized.Font = new Font(styItem.Font, FontStyle.Bold | FontStyle.Italic);
			wbk.NamedStyles.Add(styItemEmphasized);

			// As Item, but with wordwrap and emphasis (bold-italic) font
			Spread.NamedStyle styItemWrappedEmphasized = new Spread.NamedStyle(ITEM_WRAPPED_EMPHASIZED_STYLE, ITEM_WRAPPED_STYLE);
			// The parent is the wrapped style, so this style inherits word wrap and, through that
			// style, the Item colours and border.
			styItemWrappedEmphasized.Font = new Font(styItem.Font, FontStyle.Bold | FontStyle.Italic);
			wbk.NamedStyles.Add(styItemWrappedEmphasized);
		}

		/// <summary>
		/// Counts rows the same way BuildWorksheet fills them: one per system, one per sub-system
		/// and one per item. For example, 2 systems each with 3 sub-systems of 4 items give 2 + 6 +
		/// 24 = 32 rows. An empty list gives 0, which leaves only the title and heading rows.
		/// </summary>
		private static int CalculateNumberOfDataRows(Domain.ComponentEquipmentList list)
		{
			int rows = 0;

			// 1 row per system
			foreach (Domain.EquipmentSystem sys in list.Systems)
			{
				rows++;

				// 1 row per sub-system
				foreach (Domain.EquipmentSubSystem ss in sys.SubSystems)
				{
					rows++;

					// 1 row per equipment item
					foreach (Domain.EquipmentItem item in ss.EquipmentItems)
					{
						rows++;
					}
				}
			}

			return rows;
		}

		/// <summary>
		/// Lays out the sheet. It sizes the sheet and writes the headings, then walks systems,
		/// sub-systems and items in order, taking each row index from Pagination so that rows and
		/// page breaks advance together. On each row, FormatRow runs before any value is written or
		/// Remarks is restyled, because those later steps merge with the borders FormatRow leaves.
		/// </summary>
		private static void BuildWorksheet(Spread.SheetView sht, Domain.ComponentEquipmentList list)
		{
			// Tracks the next row to write, starting at the first data row, and marks page breaks
			// with 40 rows per page.
			Pagination pag = new Pagination(sht, 40, _ROW_FIRST_DATA);

			sht.PrintInfo.Orientation = FarPoint.Win.Spread.PrintOrientation.Landscape;

			// Grid lines are off, so only the borders set below are visible.
			sht.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
			sht.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);

			SetColumnWidths(sht);

			int nDataRows = CalculateNumberOfDataRows(list);
			// Must agree with the Pagination steps below; for example, 32 data rows give a
			// RowCount of 36.
			sht.RowCount = _ROW_FIRST_DATA + nDataRows;

			// Remarks is the last column, so the current layout has 18 columns.
			sht.ColumnCount = _columns[Domain.EquipmentListColumn.Remarks].SheetColumnIndex + 1;

			// Tall enough for the vertical operating and design headings in the third heading row.
			sht.Rows[_ROW_HEADER_LINE3].Height = 94;

			BuildHeader(sht, list.Title);

			foreach (Domain.EquipmentSystem sys in list.Systems)
			{
				// The system title goes in column 0 and overflows to the right, because
				// SetWorkbookProperties enables cell overflow.
				FormatRow(sht, pag.CurrentRow, TOP_LEFT_HEADING_STYLE);
				sht.Cells[pag.CurrentRow, 0].Value = sys.Title;
				pag.SystemNext();

				foreach (Domain.EquipmentSubSystem ss in sys.SubSystems)
				{
					FormatRow(sht, pag.CurrentRow, BOTTOM_LEFT_HEADING_STYLE);
					sht.Cells[pag.CurrentRow, 1].Value = ss.Title;
					// Dry-weight and power totals sit on the sub-system row in their own columns;
					// a zero total leaves the cell blank.
					AddSubSystemTotal(sht, pag.CurrentRow, ss, _columns[Domain.EquipmentListColumn.DryWeight]);
					AddSubSystemTotal(sht, pag.CurrentRow, ss, _columns[Domain.EquipmentListColumn.Power]);
					// When the dry-weight total comes from the cost sheet, this sub-system's item
					// values are not written except the description, though styling and alignment
					// still run for every value.
					bool bMergeComposition = ss.SourceOfTotal(Domain.EquipmentListColumn.DryWeight) == Domain.SubSystemTotalSource.CostSheet;
					pag.SubSystemNext();

					foreach (Domain.EquipmentItem item in ss.EquipmentItems)
					{
						// Emphasized items use the bold-italic variant of the item style.
						FormatRow(sht, pag.CurrentRow, item.Emphasized ? ITEM_EMPHASIZED_STYLE : ITEM_STYLE);
						foreach (Domain.EquipmentItemValue value in item.Data)
						{
							// Don't display the composition
							// Allow Equipment Name through, as it contains navigation information
							EquipmentListSheetColumnInfo colInfo = _columns[value.Column];
							// Only columns present in item.Data get a value and an alignment;
							// other cells keep just the row style.
							int sheetColumnIndex = colInfo.SheetColumnIndex;
							if (bMergeComposition == false || colInfo.ID == Domain.EquipmentListColumn.Description)
							{
								switch (value.Type)
								{
									// Quantities are converted to the column's unit before
									// rounding to three significant figures, so every row in a
									// column uses the unit shown in its heading.
									case Domain.EquipmentItemValueType.NumberWithUnit:
										sht.Cells[pag.CurrentRow, sheetColumnIndex].Value =
											((Domain.EquipmentItemValueNumberWithUnit)value).ToDouble(colInfo.Unit.ID, _3sf);
										break;
									case Domain.EquipmentItemValueType.Number:
										sht.Cells[pag.CurrentRow, sheetColumnIndex].Value =
											((Domain.EquipmentItemValueNumber)value).ToDouble(_3sf);
										break;
									// Text is written in its ToString form; a value type not
									// listed here leaves the cell empty.
									case Domain.EquipmentItemValueType.Text:
										sht.Cells[pag.CurrentRow, sheetColumnIndex].Value = value.ToString();
										break;
								}
							}

						    if (colInfo.ID == Domain.EquipmentListColumn.Remarks)
						    {
						        // Remarks switches to the wrapped style while keeping the border
						        // sides drawn by FormatRow, and the row then grows to fit the
						        // wrapped text.
						        SetStyleAndMergeBorder(sht, pag.CurrentRow, sheetColumnIndex,
						            item.Emphasized ? ITEM_WRAPPED_EMPHASIZED_STYLE : ITEM_WRAPPED_STYLE);
                                sht.Rows[pag.CurrentRow].Height = sht.GetPreferredRowHeight(pag.CurrentRow); // Allow remarks to wrap
                            }

							// Alignment is set on the cell even when its value was skipped.
							sht.Cells[pag.CurrentRow, sheetColumnIndex].HorizontalAlignment = colInfo.HoriztonalAlignment;
						}

						// Advances only after every value of the item is written; the step may
						// mark a page break.
						pag.ItemNext();
					}
				}
			}

			// Finish off borders after items are done, so that they can overpower
			// bottom borders of underlying items
			FarPoint.Win.ComplexBorderSide strong = new FarPoint.Win.ComplexBorderSide(_clrStrongBorder);
			// Sides are given as left, top, right, bottom, so this is a strong bottom line only.
			FarPoint.Win.ComplexBorder bottomBorder = new FarPoint.Win.ComplexBorder(null, null, null, strong);

			foreach (EquipmentListSheetColumnInfo colInfo in _columns.Values)
			{
				// CurrentRow - 1 is the last row written. For an empty list that is the last
				// heading row, which then gets the closing line.
				MergeBorder(sht, pag.CurrentRow - 1, colInfo.SheetColumnIndex, bottomBorder);
			}
		}

		/// <summary>
		/// Applies a row style, then gives each defined column's cell a border made of the style's
		/// top and bottom sides plus strong left and right sides where the column flags ask for
		/// them. Sides that are not flagged keep what the composite style has. Cells whose
		/// composite border is not a ComplexBorder are left unchanged.
		/// </summary>
		private static void FormatRow(Spread.SheetView sht, int rowIndex, string styleName)
		{
			sht.Rows[rowIndex].StyleName = styleName;

			// Selectively specify borders
			//	Horizontal: don't draw at edges without borders
			//	Vertical: always draw edges
			foreach (EquipmentListSheetColumnInfo colInfo in _columns.Values)
			{
				// Reads the border the cell has after the row style, through the style model's
				// composite info.
				FarPoint.Win.ComplexBorder border =
					sht.Models.Style.GetCompositeInfo(rowIndex, colInfo.SheetColumnIndex, -1, null).Border
						as FarPoint.Win.ComplexBorder;
				if (border != null)
				{
					FarPoint.Win.ComplexBorder newBorder = new FarPoint.Win.ComplexBorder(
						colInfo.HasLeftBorder ? new FarPoint.Win.ComplexBorderSide(_clrStrongBorder) : border.Left,
						border.Top,
						colInfo.HasRightBorder ? new FarPoint.Win.ComplexBorderSide(_clrStrongBorder) : border.Right,
						border.Bottom);

					sht.Cells[rowIndex, colInfo.SheetColumnIndex].Border = newBorder;
				}
			}
		}

        /// <summary>
        /// Changes a cell's style without losing border sides already drawn on it. Sides the new
        /// style draws take priority, and every other side comes from the border read before the
        /// change. If the cell had no ComplexBorder before, the new style is applied as it is.
        /// </summary>
        private static void SetStyleAndMergeBorder(Spread.SheetView sht, int rowIndex, int colIndex, string newStyleName)
        {
            FarPoint.Win.ComplexBorder borderPrev =
                sht.Models.Style.GetCompositeInfo(rowIndex, colIndex, -1, null).Border
                    as FarPoint.Win.ComplexBorder;
            if (borderPrev != null)
            {
                // The style must change before the second read, so that the second read sees the
                // new style's border.
                sht.Cells[rowIndex, colIndex].StyleName = newStyleName;
                FarPoint.Win.ComplexBorder borderNew =
                    sht.Models.Style.GetCompositeInfo(rowIndex, colIndex, -1, null).Border
                        as FarPoint.Win.ComplexBorder;
                if (borderNew != null)
                {
                    FarPoint.Win.ComplexBorder borderMerged = new FarPoint.Win.ComplexBorder(
                        IsBorderDrawn(borderNew.Left) ? borderNew.Left : borderPrev.Left,
                        IsBorderDrawn(borderNew.Top) ? borderNew.Top : borderPrev.Top,
                        IsBorderDrawn(borderNew.Right) ? borderNew.Right : borderPrev.Right,
                        IsBorderDrawn(borderNew.Bottom) ? borderNew.Bottom : borderPrev.Bottom);

                    sht.Cells[rowIndex, colIndex].Border = borderMerged;
                }
            }
            else
            {
                sht.Cells[rowIndex, colIndex].StyleName = newStyleName;
            }
        }

        /// <summary>
        /// Overlays the drawn sides of border on the cell's current border, keeping the current
        /// side wherever border's side is not drawn. With no current ComplexBorder, border is set
        /// outright; with a current border and a null border argument, the cell is left unchanged.
        /// Example: a current strong left side merged with a bottom-only border gives left and
        /// bottom lines.
        /// </summary>
        private static void MergeBorder(Spread.SheetView sht, int rowIndex, int colIndex, FarPoint.Win.ComplexBorder border)
		{
			FarPoint.Win.ComplexBorder borderPrev =
				sht.Models.Style.GetCompositeInfo(rowIndex, colIndex, -1, null).Border
					as FarPoint.Win.ComplexBorder;
			if (borderPrev != null)
			{
				if (border != null)
				{
					FarPoint.Win.ComplexBorder borderMerged = new FarPoint.Win.ComplexBorder(
						IsBorderDrawn(border.Left) ? border.Left : borderPrev.Left,
						IsBorderDrawn(border.Top) ? border.Top : borderPrev.Top,
						IsBorderDrawn(border.Right) ? border.Right : borderPrev.Right,
						IsBorderDrawn(border.Bottom) ? border.Bottom : borderPrev.Bottom);

					sht.Cells[rowIndex, colIndex].Border = borderMerged;
				}
			}
			else
			{
				sht.Cells[rowIndex, colIndex].Border = border;
			}
		}

		/// <summary>
		/// A side counts only if it exists, has Draw set and has a style other than None, so the
		/// null sides passed to the constructors never override anything.
		/// </summary>
		private static bool IsBorderDrawn(FarPoint.Win.ComplexBorderSide borderSide)
		{
			return (borderSide != null &&
				borderSide.Draw &&
				borderSide.Style != FarPoint.Win.ComplexBorderSideStyle.None);
		}

		/// <summary>
		/// Writes a sub-system's total for one column onto the sub-system row, in that column's
		/// unit and rounded to three significant figures. A total that rounds to 0 is not written,
		/// so the cell stays blank rather than showing 0.
		/// </summary>
		private static void AddSubSystemTotal(Spread.SheetView sht, int currentRow, Domain.EquipmentSubSystem subSystem, 
			EquipmentListSheetColumnInfo columnInfo)
		{
			double subSystemTotal = _3sf.Round(subSystem.GetTotal(columnInfo.ID, columnInfo.Unit.ID));

			if (subSystemTotal != 0)
			{
				sht.Cells[currentRow, columnInfo.SheetColumnIndex].Value = subSystemTotal;
				sht.Cells[currentRow, columnInfo.SheetColumnIndex].HorizontalAlignment = columnInfo.HoriztonalAlignment;
			}
		}

		/// <summary>
		/// Writes the title row and heading rows 0 to 3. The title cell at column 0 spans
		/// HeadingSystem through Remarks (17 - 0 + 1 = 18 columns). Single headings start at row 1
		/// with RowSpan _ROW_FIRST_DATA - _ROW_HEADER_LINE1 = 3, which fills rows 1 to 3. The
		/// pressure, temperature and dimension groups instead put a group title across their
		/// columns in row 1 and per-column text in rows 2 and 3.
		/// </summary>
		private static void BuildHeader(Spread.SheetView sht, string title)
		{
			// Column headings

			sht.Cells[_ROW_TOP_BORDER, _columns[Domain.EquipmentListColumn.HeadingSystem].SheetColumnIndex].ColumnSpan =
				_columns[Domain.EquipmentListColumn.Remarks].SheetColumnIndex -
				_columns[Domain.EquipmentListColumn.HeadingSystem].SheetColumnIndex + 1;
			sht.Cells[_ROW_TOP_BORDER, _columns[Domain.EquipmentListColumn.HeadingSystem].SheetColumnIndex].StyleName
				= MAIN_TITLE_STYLE;
			sht.Cells[_ROW_TOP_BORDER, _columns[Domain.EquipmentListColumn.HeadingSystem].SheetColumnIndex].Text
				= title;

			// Row height for the 18-point title font.
			sht.Rows[_ROW_TOP_BORDER].Height = 38;

			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.HeadingSystem].SheetColumnIndex].Text
				= EQUIPMENT_DESCRIPTION_COLUMN_TITLE;
			// The description heading covers columns 0 to 2 and rows 1 to 3 as one block above the
			// system, sub-system and description columns.
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.HeadingSystem].SheetColumnIndex].RowSpan
				= _ROW_FIRST_DATA - _ROW_HEADER_LINE1;
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.HeadingSystem].SheetColumnIndex].ColumnSpan =
				_columns[Domain.EquipmentListColumn.Description].SheetColumnIndex -
				_columns[Domain.EquipmentListColumn.HeadingSystem].SheetColumnIndex + 1;
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.HeadingSystem].SheetColumnIndex].StyleName
				= HORIZONTAL_HEADING_STYLE;

			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.ItemCount].SheetColumnIndex].RowSpan
				= _ROW_FIRST_DATA - _ROW_HEADER_LINE1;
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.ItemCount].SheetColumnIndex].StyleName
				= VERTICAL_HEADING_STYLE;
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.ItemCount].SheetColumnIndex].Text
				= NUMBER_OF_ITEMS_COLUMN_TITLE;

			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.CapacityPerItem_pct].SheetColumnIndex].RowSpan
				= _ROW_FIRST_DATA - _ROW_HEADER_LINE1;
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.CapacityPerItem_pct].SheetColumnIndex].StyleName
				= VERTICAL_HEADING_STYLE;
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.CapacityPerItem_pct].SheetColumnIndex].Text
				= CAPACITY_PER_ITEM_COLUMN_TITLE;

			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.CapacityPerItem_pct].SheetColumnIndex].RowSpan
				= _ROW_FIRST_DATA - _ROW_HEADER_LINE1;
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.CapacityPerItem_pct].SheetColumnIndex].StyleName
				= VERTICAL_HEADING_STYLE;
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.CapacityPerItem_pct].SheetColumnIndex].Text
				= CAPACITY_PER_ITEM_COLUMN_TITLE;

			// Capacity
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.Capacity].SheetColumnIndex].RowSpan
				= _ROW_FIRST_DATA - _ROW_HEADER_LINE1;
			// The capacity heading spans both the value column and the unit column beside it (6 -
			// 5 + 1 = 2 columns).
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.Capacity].SheetColumnIndex].ColumnSpan =
				_columns[Domain.EquipmentListColumn.CapacityUnit].SheetColumnIndex -
				_columns[Domain.EquipmentListColumn.Capacity].SheetColumnIndex + 1;
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.Capacity].SheetColumnIndex].StyleName
				= VERTICAL_HEADING_STYLE;
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.Capacity].SheetColumnIndex].Text
				= CAPACITY_COLUMN_TITLE;

			// Duty
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.Duty].SheetColumnIndex].RowSpan
				= _ROW_FIRST_DATA - _ROW_HEADER_LINE1;
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.Duty].SheetColumnIndex].StyleName
				= VERTICAL_HEADING_STYLE;
			// Unit abbreviations come from the column definitions, the same units the item values
			// are converted to.
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.Duty].SheetColumnIndex].Text
				= string.Format("Duty ({0})", _columns[Domain.EquipmentListColumn.Duty].Unit.Abbr);

			// Power
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.Power].SheetColumnIndex].RowSpan
				= _ROW_FIRST_DATA - _ROW_HEADER_LINE1;
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.Power].SheetColumnIndex].StyleName
				= VERTICAL_HEADING_STYLE;
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.Power].SheetColumnIndex].Text
				= string.Format("Power ({0})", _columns[Domain.EquipmentListColumn.Power].Unit.Abbr);

			// Pressure
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.PressureOperating].SheetColumnIndex].ColumnSpan =
				_columns[Domain.EquipmentListColumn.PressureDesign].SheetColumnIndex -
				_columns[Domain.EquipmentListColumn.PressureOperating].SheetColumnIndex + 1;
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.PressureOperating].SheetColumnIndex].StyleName
				= HORIZONTAL_HEADING_STYLE;
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.PressureOperating].SheetColumnIndex].Text
				= PRESSURE_COLUMN_TITLE;
			//
			sht.Cells[_ROW_HEADER_LINE2, _columns[Domain.EquipmentListColumn.PressureOperating].SheetColumnIndex].ColumnSpan =
				_columns[Domain.EquipmentListColumn.PressureDesign].SheetColumnIndex -
				_columns[Domain.EquipmentListColumn.PressureOperating].SheetColumnIndex + 1;
			// Row 2 under the pressure title is an empty heading cell across both columns, so the
			// title block is two rows high.
			sht.Cells[_ROW_HEADER_LINE2, _columns[Domain.EquipmentListColumn.PressureOperating].SheetColumnIndex].StyleName
				= HORIZONTAL_HEADING_STYLE;
			//
			sht.Cells[_ROW_HEADER_LINE3, _columns[Domain.EquipmentListColumn.PressureOperating].SheetColumnIndex].StyleName
				= VERTICAL_HEADING_STYLE;
			sht.Cells[_ROW_HEADER_LINE3, _columns[Domain.EquipmentListColumn.PressureOperating].SheetColumnIndex].Text
				= string.Format("Operating ({0})", _columns[Domain.EquipmentListColumn.PressureOperating].Unit.Abbr);
			//
			sht.Cells[_ROW_HEADER_LINE3, _columns[Domain.EquipmentListColumn.PressureDesign].SheetColumnIndex].StyleName
				= VERTICAL_HEADING_STYLE;
			sht.Cells[_ROW_HEADER_LINE3, _columns[Domain.EquipmentListColumn.PressureDesign].SheetColumnIndex].Text
				= string.Format("Design ({0})", _columns[Domain.EquipmentListColumn.PressureDesign].Unit.Abbr);

			// Temperature
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.TemperatureOperating].SheetColumnIndex].ColumnSpan =
				_columns[Domain.EquipmentListColumn.TemperatureDesign].SheetColumnIndex -
				_columns[Domain.EquipmentListColumn.TemperatureOperating].SheetColumnIndex + 1;
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.TemperatureOperating].SheetColumnIndex].StyleName
				= HORIZONTAL_HEADING_STYLE;
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.TemperatureOperating].SheetColumnIndex].Text
				= TEMPERATURE_COLUMN_TITLE;
			//
			sht.Cells[_ROW_HEADER_LINE2, _columns[Domain.EquipmentListColumn.TemperatureOperating].SheetColumnIndex].ColumnSpan =
				_columns[Domain.EquipmentListColumn.TemperatureDesign].SheetColumnIndex -
				_columns[Domain.EquipmentListColumn.TemperatureOperating].SheetColumnIndex + 1;
			sht.Cells[_ROW_HEADER_LINE2, _columns[Domain.EquipmentListColumn.TemperatureOperating].SheetColumnIndex].StyleName
				= HORIZONTAL_HEADING_STYLE;
			// Temperature puts its unit in row 2, because its row 3 texts carry no unit, unlike
			// pressure's.
			sht.Cells[_ROW_HEADER_LINE2, _columns[Domain.EquipmentListColumn.TemperatureOperating].SheetColumnIndex].Text
				= string.Format("({0})", _columns[Domain.EquipmentListColumn.TemperatureOperating].Unit.Abbr);
			//
			sht.Cells[_ROW_HEADER_LINE3, _columns[Domain.EquipmentListColumn.TemperatureOperating].SheetColumnIndex].StyleName
				= VERTICAL_HEADING_STYLE;
			sht.Cells[_ROW_HEADER_LINE3, _columns[Domain.EquipmentListColumn.TemperatureOperating].SheetColumnIndex].Text
				= OPERATING_COLUMN_TITLE;
			//
			sht.Cells[_ROW_HEADER_LINE3, _columns[Domain.EquipmentListColumn.TemperatureDesign].SheetColumnIndex].StyleName
				= VERTICAL_HEADING_STYLE;
			sht.Cells[_ROW_HEADER_LINE3, _columns[Domain.EquipmentListColumn.TemperatureDesign].SheetColumnIndex].Text
				= DESIGN_COLUMN_TITLE;

			// Dimensions
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.Length].SheetColumnIndex].ColumnSpan =
				_columns[Domain.EquipmentListColumn.Height].SheetColumnIndex -
				_columns[Domain.EquipmentListColumn.Length].SheetColumnIndex + 1;
			// The dimension title spans Length to Height (15 - 13 + 1 = 3 columns) and carries
			// their shared unit.
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.Length].SheetColumnIndex].StyleName
				= HORIZONTAL_HEADING_STYLE;
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.Length].SheetColumnIndex].Text
				= string.Format("Dimensions ({0})", _columns[Domain.EquipmentListColumn.Length].Unit.Abbr);
			//
			sht.Cells[_ROW_HEADER_LINE2, _columns[Domain.EquipmentListColumn.Length].SheetColumnIndex].StyleName
				= HORIZONTAL_HEADING_STYLE;
			sht.Cells[_ROW_HEADER_LINE2, _columns[Domain.EquipmentListColumn.Length].SheetColumnIndex].Text
				= DIMENSION_LENGTH_COLUMN_TITLE;
			//
			sht.Cells[_ROW_HEADER_LINE2, _columns[Domain.EquipmentListColumn.Width].SheetColumnIndex].StyleName
				= HORIZONTAL_HEADING_STYLE;
			sht.Cells[_ROW_HEADER_LINE2, _columns[Domain.EquipmentListColumn.Width].SheetColumnIndex].Text
				= DIMENSION_WIDTH_COLUMN_TITLE;
			//
			sht.Cells[_ROW_HEADER_LINE2, _columns[Domain.EquipmentListColumn.Height].SheetColumnIndex].StyleName
				= HORIZONTAL_HEADING_STYLE;
			sht.Cells[_ROW_HEADER_LINE2, _columns[Domain.EquipmentListColumn.Height].SheetColumnIndex].Text
				= DIMENSION_HEIGHT_COLUMN_TITLE;
			//
			sht.Cells[_ROW_HEADER_LINE3, _columns[Domain.EquipmentListColumn.Length].SheetColumnIndex].StyleName
				= HORIZONTAL_HEADING_STYLE;
			sht.Cells[_ROW_HEADER_LINE3, _columns[Domain.EquipmentListColumn.Length].SheetColumnIndex].Text
				= "H (t / t)";
			//
			sht.Cells[_ROW_HEADER_LINE3, _columns[Domain.EquipmentListColumn.Width].SheetColumnIndex].StyleName
				= HORIZONTAL_HEADING_STYLE;
			sht.Cells[_ROW_HEADER_LINE3, _columns[Domain.EquipmentListColumn.Width].SheetColumnIndex].Text
				= "ID";
			//
			sht.Cells[_ROW_HEADER_LINE3, _columns[Domain.EquipmentListColumn.Height].SheetColumnIndex].StyleName
				= HORIZONTAL_HEADING_STYLE;
			sht.Cells[_ROW_HEADER_LINE3, _columns[Domain.EquipmentListColumn.Height].SheetColumnIndex].Text
				= "V (t / t)";

			// Weights
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.DryWeight].SheetColumnIndex].RowSpan = _ROW_FIRST_DATA - _ROW_HEADER_LINE1;
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.DryWeight].SheetColumnIndex].StyleName = VERTICAL_HEADING_STYLE;
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.DryWeight].SheetColumnIndex].Text
				= string.Format(DRY_WEIGHT_COLUMN_TITLE, _columns[Domain.EquipmentListColumn.DryWeight].Unit.Abbr);

			// Remarks
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.Remarks].SheetColumnIndex].RowSpan = _ROW_FIRST_DATA - _ROW_HEADER_LINE1;
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.Remarks].SheetColumnIndex].StyleName = HORIZONTAL_HEADING_STYLE;
			sht.Cells[_ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.Remarks].SheetColumnIndex].Text = REMARKS_COLUMN_TITLE;

			// Runs last, so the border merges see every style and span set above.
			SetHeaderBorders(sht);
		}

		/// <summary>
		/// Applies the widths stored in _columns, so DefineColumns must have run first.
		/// </summary>
		private static void SetColumnWidths(Spread.SheetView sht)
		{
			foreach (EquipmentListSheetColumnInfo colInfo in _columns.Values)
			{
				sht.Columns[colInfo.SheetColumnIndex].Width = colInfo.SheetColumnWidth;
			}
		}

		/// <summary>
		/// Draws the heading borders: strong left and right edges down the heading rows from the
		/// column flags, then strong bottom lines where each heading block ends. thinTopBorder sets
		/// only the bottom side, since sides are given as left, top, right, bottom.
		/// </summary>
		private static void SetHeaderBorders(Spread.SheetView sht)
		{
			FarPoint.Win.ComplexBorderSide strong = new FarPoint.Win.ComplexBorderSide(_clrStrongBorder);
			FarPoint.Win.ComplexBorder thinTopBorder = new FarPoint.Win.ComplexBorder(null, null, null, strong);

			foreach (EquipmentListSheetColumnInfo colInfo in _columns.Values)
			{
				FarPoint.Win.ComplexBorder border = new FarPoint.Win.ComplexBorder(
					colInfo.HasLeftBorder ? strong : null,
					null,
					colInfo.HasRightBorder ? strong : null,
					null);

				// The range runs from the first heading row to _ROW_FIRST_DATA and replaces any
				// border there with only the column edges; bottom lines are merged on afterwards.
				sht.Cells[_ROW_HEADER_LINE1, colInfo.SheetColumnIndex, _ROW_FIRST_DATA, colInfo.SheetColumnIndex].Border = border;

				// Grouped columns have separate cells in row 3, so their bottom line goes there.
				// Every other column has one cell anchored at row 1 that spans rows 1 to 3, so the
				// line is set on that anchor.
				switch (colInfo.ID)
				{
					case Domain.EquipmentListColumn.PressureOperating:
					case Domain.EquipmentListColumn.PressureDesign:
					case Domain.EquipmentListColumn.TemperatureOperating:
					case Domain.EquipmentListColumn.TemperatureDesign:
					case Domain.EquipmentListColumn.Length:
					case Domain.EquipmentListColumn.Width:
					case Domain.EquipmentListColumn.Height:
						MergeBorder(sht, _ROW_HEADER_LINE3, colInfo.SheetColumnIndex, thinTopBorder);
						break;

					default:
						MergeBorder(sht, _ROW_HEADER_LINE1, colInfo.SheetColumnIndex, thinTopBorder);
						break;
				}
			}

			// Lines under row 2 for the pressure and temperature title blocks, set on the cells at
			// columns 9 and 11 that span each group.
			MergeBorder(sht, _ROW_HEADER_LINE2, _columns[Domain.EquipmentListColumn.PressureOperating].SheetColumnIndex, thinTopBorder);
			MergeBorder(sht, _ROW_HEADER_LINE2, _columns[Domain.EquipmentListColumn.TemperatureOperating].SheetColumnIndex, thinTopBorder);

			// Dimensions also get a line under the row 1 title and under each L, W and H label in
			// row 2.
			MergeBorder(sht, _ROW_HEADER_LINE1, _columns[Domain.EquipmentListColumn.Length].SheetColumnIndex, thinTopBorder);
			MergeBorder(sht, _ROW_HEADER_LINE2, _columns[Domain.EquipmentListColumn.Length].SheetColumnIndex, thinTopBorder);
			MergeBorder(sht, _ROW_HEADER_LINE2, _columns[Domain.EquipmentListColumn.Width].SheetColumnIndex, thinTopBorder);
			MergeBorder(sht, _ROW_HEADER_LINE2, _columns[Domain.EquipmentListColumn.Height].SheetColumnIndex, thinTopBorder);
		}
		#endregion

		#region [ Murky ]
		/// <summary>
		/// Builds the workbook in a fixed order: styles are registered before rows refer to them,
		/// the sheet is added and filled, and workbook properties come last because they use
		/// ActiveSheet and the freeze counts. It reads _columns without filling it, so
		/// DefineColumns must already have run for this list, as the static entry points ensure.
		/// </summary>
		public Spread.FpSpread Create(Domain.ComponentEquipmentList list, bool Monochrome)
		{
			Spread.FpSpread wbk = new Spread.FpSpread();

			DefineStyles(wbk, Monochrome);

			// The sheet is named after the list title.
			Spread.SheetView sht = new Spread.SheetView(list.Title);
			wbk.Sheets.Add(sht);
			BuildWorksheet(sht, list);

			SetWorkbookProperties(wbk);

			return wbk;
		}

		#region [ Paginator object ]
		/// <summary>
		/// Hands out row indices in order and decides where page breaks fall, moving a break back
		/// to a system or sub-system title so that the title starts the new page's count. Each Next
		/// call steps past the row just written, then checks the page length.
		/// </summary>
		class Pagination
		{
			readonly FarPoint.Win.Spread.SheetView _sht;
			readonly int _rowsPerPage;

			/// <summary>
			/// Row index where the current page's count began; each page break moves it.
			/// </summary>
			int _currentPageStartIndex;
			/// <summary>
			/// Row of the most recent system title; 0 until SystemNext runs.
			/// </summary>
			int _lastSystemIndex;
			/// <summary>
			/// Row of the most recent sub-system title; 0 until SubSystemNext runs.
			/// </summary>
			int _lastSubSystemIndex;
			/// <summary>
			/// The next row to write, always one past the last row handed out.
			/// </summary>
			int _currentRow;

			public Pagination(FarPoint.Win.Spread.SheetView shtEquipmentList, int rowsPerPage, int firstDataRow)
			{
				_sht = shtEquipmentList;
				_rowsPerPage = rowsPerPage;

				_currentRow = firstDataRow;
				_currentPageStartIndex = _currentRow;
			}

			public void SystemNext()
			{
				_currentRow++;
				PageBreak();
				// Recorded after PageBreak, so a break check inside this call still sees the
				// previous system's row.
				_lastSystemIndex = _currentRow - 1;
			}

			public void SubSystemNext()
			{
				_currentRow++;
				PageBreak();
				_lastSubSystemIndex = _currentRow - 1;
			}

			public void ItemNext()
			{
				_currentRow++;
				PageBreak();
			}

			/// <summary>
			/// Fires once the current row passes page start + _rowsPerPage. The page start moves
			/// back to the latest sub-system title, or to the system title when that sub-system
			/// title directly follows it. If the page already began at that title, the start moves
			/// to the current row instead, because otherwise it would not advance and the check
			/// would fire on every row. Example: start 4, system at 4, sub-system at 5; at row 45
			/// (&gt; 44) the start becomes 45 and row 44 gets the break flag.
			/// </summary>
			void PageBreak()
			{
				if (_currentRow > (_currentPageStartIndex + _rowsPerPage))
				{
					// create a page break just before last bit of data
					// (unless there is only one item in subsystem & system, in which
					//		case dump both from the page; if we're at the beginning of a
					//		page after a page break, stay where we are - it's the best option.
					if (_lastSubSystemIndex - _lastSystemIndex == 1)
					{
						// only one item in subsystem

						if (_currentPageStartIndex == _lastSystemIndex)
						{
							// one item in subsystem on a new page after a page break
							// behave as normal, because it's the most efficient option
							_currentPageStartIndex = _currentRow;
						}
						else
						{
							// not a new page, so page-break before the system title
							_currentPageStartIndex = _lastSystemIndex;  // system name
						}

					}
					else
					{
						// more than one item in subsystem
						if (_currentPageStartIndex == _lastSubSystemIndex)
						{
							// subsystem title on a new page after a page break, so
							// behave as normal, because it's the most efficient option
							_currentPageStartIndex = _currentRow;
						}
						else
						{
							// not a new page, so page-break before the subsystem title
							_currentPageStartIndex = _lastSubSystemIndex;   // subsystem name
						}
					}

					// take into account the delayed row count
					_sht.Rows[_currentPageStartIndex - 1].PageBreak = true;
				}
			}

			/// <summary>
			/// The index the caller writes next; BuildWorksheet reads it before each Next call.
			/// </summary>
			public int CurrentRow { get { return _currentRow; } }
		}
		#endregion

		#endregion
	}
}
