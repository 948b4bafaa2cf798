/*
 * Builds one investment-profile worksheet in a FarPoint Spread workbook for a field development
 * section, and reads figures back out of it. Create stores the project, OPEX summary and schedule,
 * and derives the project life in years through SetProject. It then picks a column mapper for the
 * section type, adds a sheet named after the section, lets the subclass lay it out in
 * BuildWorksheet, applies frozen panes and named styles, and finally writes stored user edits into
 * their cells. Stored edits come from a separate edit store when one is passed, otherwise from the
 * project's investment profile, and are filtered to keys under this section's OPEX structure. Once
 * created, yearly figures, BOE totals and invariant-culture text are read back through helpers
 * that address rows by the fixed layout constants.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Xml;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Scheduling;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.SharedResources;

namespace RalnoTo.Questor.Domain.Economics
{
	// CLASS:	InvestmentProfileSection
	// ***************************************************************************
	internal abstract class InvestmentProfileSection : IInvestmentProfileSection
	{
		/// <summary>
		/// Fixed at construction; it selects the section name, the column mapper and which
		/// decommissioning defaults SetProject keeps.
		/// </summary>
		protected InvestmentProfileSectionType _sectionType;
		protected string _sectionName;
		protected QFieldDevProject _Project;
		protected IOpexSummary _Opex;
		protected Schedule _Schedule;
		/// <summary>
		/// Set only by the five-argument Create. Once set it is never cleared, so every later
		/// Create on this instance prefers it over the project's investment profile.
		/// </summary>
		private OpexStore _ippEdits;
		protected FpSpread _ContainerWorkbook;
		protected SheetView _Worksheet;
		protected InvestmentProfileSheetStyle _Style = InvestmentProfileSheetStyle.Colour;
		/// <summary>
		/// True when this section carries the production profile: Offshore takes it when the
		/// project's OffOn flag is true, every other section type when it is false.
		/// </summary>
		protected bool _ProductionProfilePresent;
		/// <summary>
		/// First oil counted in months from schedule start, rounded to the nearest whole month by
		/// SetProject.
		/// </summary>
		protected int _ProductionStartMonth;
		protected int _FieldLife;
		protected int _ProjectLifeExcDecomm;
		/// <summary>
		/// Whole years including the longest decommissioning over all four default sets; also the
		/// cut-off year beyond which stored yearly values are ignored.
		/// </summary>
		protected int _ProjectLifeIncDecomm;
		protected int _Decomm_months;
		protected int _DecommDelay_months;
		/// <summary>
		/// Zero-based row of the first yearly data row, which is row 19 in formula notation. It
		/// doubles as the frozen row count, so rows 0 to 17 stay on screen.
		/// </summary>
		protected const int _FIRST_YEARLY_ROW = 18;
		/// <summary>
		/// Zero-based row of the totals that GetBoe reads, which is row 17 in formula notation.
		/// </summary>
		protected const int _ROW_TOTALS = 16;
		protected const int _ROW_HEADING_DETAIL = 13;
		/// <summary>
		/// Loaded once when the type is initialised, and shared by the locked style variants on
		/// every sheet.
		/// </summary>
		private static readonly Picture _lockImage = LoadPictureFromResourceIcon("Locked.ico");
		private static readonly Picture _lockCommentImage = LoadPictureFromResourceIcon("LockedCommented.ico");

		private static Picture LoadPictureFromResourceIcon(string iconResourceId)
		{
			// The icon is disposed on leaving the block; ToBitmap gives an independent bitmap, so
			// the Picture stays usable afterwards.
			using (var icon = ResourceRetriever.GetIcon16x16(iconResourceId))
			{
				return new Picture(icon.ToBitmap());
			}
		}

		// Constructors
		protected InvestmentProfileSection(InvestmentProfileSectionType type, OpexNode structureRoot)
		{
			_sectionType = type;
			// Root of this section's OPEX tree. Its key filters stored values, and its tree
			// resolves each stored key to a cell location.
			Structure = structureRoot;
		}

		/// <summary>
		/// Set in Create from the section type, so GetYearlyData and GetBoe need Create to have run
		/// first.
		/// </summary>
		protected Logical2PhysicalColumnMapper ColumnMapper { get; set; }

		// Section name - used for worksheet name and also headings
		protected string SectionName
		{
			get
			{
				// Computed on first use and cached. The name becomes the worksheet name, which is
				// how GetSectionSheetFromWorkbook finds the sheet again.
				if (_sectionName == null)
				{
					switch (_sectionType)
					{
						case InvestmentProfileSectionType.Offshore:
							_sectionName = "Offshore";
							break;
						case InvestmentProfileSectionType.Onshore:
							_sectionName = "Onshore";
							break;
						case InvestmentProfileSectionType.LngRegas:
							_sectionName = "Regasification";
							break;
						case InvestmentProfileSectionType.Liquefaction:
							_sectionName = "Liquefaction";
							break;
						case InvestmentProfileSectionType.Summary:
							_sectionName = "Combined";
							break;
						default:
							// Nothing is cached on this path, so an unlisted type throws on every
							// access.
							throw (new ApplicationException("Unknown section type."));
					}
				}
				return (_sectionName);
			}
		}

		// Project life
		public virtual int ProjectLife_years
		{
			get
			{
				// Includes decommissioning; the life without it is kept separately in
				// _ProjectLifeExcDecomm.
				return (_ProjectLifeIncDecomm);
			}
		}

		public SheetView Worksheet
		{
			get
			{
				return (_Worksheet);
			}
		}

		public InvestmentProfileSheetStyle Style
		{
			get
			{
				return (_Style);
			}
			set
			{
				_Style = value;
			}
		}

		// Return the inner area of the main table
		public Rectangle YearlyDataArea
		{
			get
			{
				// X and Width run over columns, Y and Height over rows. The area starts at column
				// 0 on the first yearly row and stops one row short of the last sheet row.
				// Example: 10 columns and 40 rows give left 0, top 18, right 9 and bottom 38.
				return (Rectangle.FromLTRB(0, _FIRST_YEARLY_ROW, _Worksheet.ColumnCount - 1, _Worksheet.RowCount - 2));
			}
		}

		public OpexNode Structure { get; private set; }

		// XML Output string
		public abstract XmlDocumentFragment GetSummaryXml(XmlDocument xmldoc);

		// Lay out the worksheet for this section
		protected abstract void BuildWorksheet(SheetView Worksheet);

		// Create the spreadsheet for this section
		// and populate it with values
		public void Create(QFieldDevProject Project, object Opex, Schedule Scheduling,
			FpSpread ContainerWorkbook, OpexStore ippEdits)
		{
			// Stored before delegating so that the four-argument Create picks this store instead
			// of the project's investment profile.
			_ippEdits = ippEdits;

			Create(Project, Opex, Scheduling, ContainerWorkbook);
		}

		public virtual void Create(QFieldDevProject Project, object Opex, Schedule Scheduling, FpSpread ContainerWorkbook)
		{
			// Store inputs
			_Project = Project;
			// A non-null argument that is not an IOpexSummary throws InvalidCastException here,
			// before any sheet is added to the workbook.
			_Opex = (IOpexSummary) Opex;
			// SetProject, called next, reads schedule properties from this field rather than from
			// its argument, so the field must be set before the life calculation.
			_Schedule = Scheduling;
			_ContainerWorkbook = ContainerWorkbook;

			// Calculate project life and other project parameters
			SetProject(_Project);

			// Create column mapper
			ColumnMapper = Logical2PhysicalColumnMapper.CreateMapper(_sectionType);

			// Create worksheet
			_Worksheet = new SheetView(SectionName);
			// The sheet joins the workbook before BuildWorksheet runs, so the layout code works on
			// a sheet that already belongs to the workbook.
			_ContainerWorkbook.Sheets.Add(_Worksheet);

			// Order matters here. The subclass lays out the sheet, freezing and styling follow,
			// and stored user edits are written last so they overwrite whatever the layout put in
			// those cells.
			BuildWorksheet(_Worksheet);
			SetWorksheetProperties(_Worksheet);
			// Clears and rebuilds every named style on this sheet from the current Style value;
			// setting Style afterwards does not restyle the sheet by itself.
			SetStyles(_Worksheet, _Style);

			OpexStore store;

			// When an edit store is given, it replaces the project's investment profile entirely
			// as the source of stored values.
			if (_ippEdits != null)
			{
				store = _ippEdits;
			}
			else
			{
				store = Project.InvestmentProfile;
			}

			// Only values whose key begins with this section's structure key are applied; entries
			// for other sections in the same store are left out.
			var values = FilterValues(store.Values, new OpexKey(Structure.Key));
			ApplyStoredValues(values);
		}

		private static IEnumerable<OpexValue> FilterValues(IEnumerable<OpexValue> values, OpexKey key)
		{
			// Each stored key is re-parsed into an OpexKey and matched with its StartsWith. The
			// result is lazy, so the filtering happens while ApplyStoredValues iterates.
			return values.Where(value => (new OpexKey(value.Key)).StartsWith(key));
		}

		private void ApplyStoredValues(IEnumerable<OpexValue> storeValues)
		{
			var worksheet = Worksheet;
			// Auto calculation is switched off for the loop so formulas are not recalculated after
			// every single cell write; the caller's setting is restored afterwards.
			var autoCalc = worksheet.AutoCalculation;

			worksheet.AutoCalculation = false;

			foreach (var value in storeValues)
			{
				var key = new OpexKey(value.Properties["Key"].ToString());

				// Keys found in the tree are written directly. Any other key goes to the migration
				// path, which handles only keys containing Opex/Fixed and drops the rest.
				if (((TreeDictionaryNode<string, OpexItem, OpexNode>)Structure.Root).Contains(key))
				{
					ApplyStoredValue(value);
				}
				else
				{
					// this is supporting the project migration feature
					ReassignStoredValue(value);
				}
			}

			worksheet.AutoCalculation = autoCalc;
		}

		private void ApplyStoredValue(OpexValue val)
		{
			var worksheet = Worksheet;
			var key = new OpexKey(val.Properties["Key"].ToString());
			OpexNode root = ((TreeDictionaryNode<string, OpexItem, OpexNode>)Structure).Root;
			// Checked again here because ReassignStoredValue passes rewritten keys that may not
			// exist in the tree; a missing key writes nothing.
			if (((TreeDictionaryNode<string, OpexItem, OpexNode>)root).Contains(key))
			{
				// Apply into worksheet
				var o = ((TreeDictionaryNode<string, OpexItem,OpexNode>)root)[key].Value as OpexItemValue;
				// Nodes whose value is not an OpexItemValue carry no cell location and are
				// skipped.
				if (o != null)
				{
					int row = o.Location.Row;
					// For yearly items the location row holds year 1 and each later year sits one
					// row lower. A value without a Year property goes to the location row itself.
					if (o is OpexItemYearlyValue && val.Properties.ItemExists("Year"))
					{
						var year = val.Properties["Year"].ToInt();

						// Years past the life including decommissioning are dropped. Example: with
						// a life of 14 years and a location row of 20, year 3 lands on row 22 and
						// year 15 is ignored.
						if (year > _ProjectLifeIncDecomm)
						{
							return;
						}

						row += year - 1;
					}

					// Rows past the end of the sheet are skipped silently; the sheet is not grown
					// to fit them.
					if (row < worksheet.Rows.Count)
					{
						Cell cell = worksheet.Cells[row, o.Location.Column];

						// The stored value is converted to the item's declared type before being
						// written. Any other type throws, which ends the whole apply loop.
						switch (o.Type)
						{
							case QValueType.Real:
								SetEditedCell(cell, val.Properties["Value"].ToDouble());
								break;
							case QValueType.Integer:
								SetEditedCell(cell, val.Properties["Value"].ToInt());
								break;
							case QValueType.Text:
								SetEditedCell(cell, val.Properties["Value"].ToString());
								break;
							case QValueType.Boolean:
								SetEditedCell(cell, val.Properties["Value"].ToBoolean());
								break;
							default:
								throw new InvalidOperationException($"Unsupported OPEX value type {o.Type}");
						}

						// get user comment
						IUserComment u = val;
						// Set after the value, on the same cell SetEditedCell has just written.
						InvestmentProfile.SetUserComment(cell, u.UserComment);
					}
				}
			}
		}

		private void ReassignStoredValue(OpexValue val)
		{
			// Make sure key maps correctly
			var key = val.Properties["Key"].ToString();

			// this is needed to facilitate migration support
			if (key.Contains("Opex/Fixed"))
			{
				// Re-assign to FIXED VALUES
				var val1 = val.Clone();
				// The clone is rekeyed so the original store entry keeps its old key; this copy
				// keeps the stored amount.
				var key1 = key.Replace("Opex/Fixed", "Opex/FixedValues");
				val1.Properties["Key"].Parse(key1);
				ApplyStoredValue(val1);

				// Re-assign to VARIABLE VALUES
				var val2 = val.Clone();
				var key2 = key.Replace("Opex/Fixed", "Opex/VariableValues");
				val2.Properties["Key"].Parse(key2);
				// The variable counterpart is written as a dimensionless zero, so the old fixed
				// amount is carried over only once.
				val2.Properties["Value"].Parse(0.0, QUnitID.Dimensionless_Dimensionless);
				ApplyStoredValue(val2);
			}
		}

		public static void SetEditedCell(Cell cell, object cellValue)
		{
			// The cell is passed to InvestmentProfile.LockCell only when IsCellLocked reports it
			// unlocked; the value is written either way.
			if (InvestmentProfile.IsCellLocked(cell) == false)
			{
				InvestmentProfile.LockCell(cell);
			}

			cell.Value = cellValue;
		}

		public virtual double GetYearlyData(SummaryColumn Col, int Year)
		{
			// One logical summary column can map to several physical columns, whose values are
			// summed; a null mapping gives 0.
			var physicalColumns = ColumnMapper.MapLogicalColumnToPhysicalColumns(Col);
			double result = 0.0;

			if (physicalColumns != null)
			{
				foreach (var physicalColumn in physicalColumns)
				{
					// The row is the first yearly row plus Year, so Year 0 reads row 18 and Year 1
					// reads row 19. Values are parsed from the displayed cell text, so text that
					// does not parse counts as 0.
					var worksheetRow = (_FIRST_YEARLY_ROW + Year);
					var hackedUpTestValue = GetCellValueAsDouble(_Worksheet, worksheetRow, physicalColumn);
					result += hackedUpTestValue;
				}
			}

			return result;
		}


		// Substitute for Range.Formula = xxx
		protected static void SetSpreadFormula(Cell cell, string formula)
		{
			SpreadHelper.SetFormula(cell, formula);
		}

		// SetProject - given the Project object, sets various module-level variables to do with project life and costs
		private void SetProject(QFieldDevProject Project)
		{
			// With a null project nothing is computed, and the life fields keep their previous
			// values, which are zero on a fresh instance.
			if (Project != null)
			{
				// Convert schedule duration from days to years (round up)
				double ScheduleDuration_days = _Schedule.Properties["ScheduleDurationDays"].ToDouble();
				// Rounded up to whole years. Example: 400 days is about 1.1 years, giving 2.
				int ScheduleDuration_years = (int)Maths.RoundUp(
					CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Days, QUnitID.Time_Years, ScheduleDuration_days), 0);

				// Production start
				bool OffOn = Project.FieldDevProfile.Properties["OffOn"].ToBoolean();
				_ProductionProfilePresent = _sectionType == InvestmentProfileSectionType.Offshore ? OffOn : !OffOn;
				_FieldLife = Project.FieldDevProfile.Properties["FieldLife"].ToInt();
				int FirstOilDay = _Schedule.Properties["FirstOilDay"].ToInt();
				// Rounded to the nearest month, not up. Example: day 730 comes to about 24 months.
				_ProductionStartMonth = (int) Maths.Round(CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Days, QUnitID.Time_Months, FirstOilDay), 0);
				// Zero unless the schedule uses calendar dates, in which case it is the zero-based
				// start month within the year.
				int ScheduleStartMonth = this.ScheduleStartMonth();
				// Production end month, counted from the start of the first year. Example: first
				// oil at month 24, start month 3 (April) and a field life of 10 years give 24 + 3
				// + 120 = 147.
				int ProjectEndMonth_excDecomm = _ProductionStartMonth + ScheduleStartMonth + (_FieldLife * 12);
				// The life without decommissioning is the larger of the schedule length and the
				// production end. Example: 147 months gives ceil(12.25) = 13 years, which beats a
				// 9-year schedule.
				_ProjectLifeExcDecomm = Math.Max(ScheduleDuration_years, (int) Math.Ceiling((double) ProjectEndMonth_excDecomm / 12));

				// Schedule plus delay for each of the four decommissioning default sets; the
				// largest is taken and truncated to an int.
				int maxDecommissioning = (int) Math.Max(Project.DecommissioningDefaultsOnshore.ScheduleDuration + Project.DecommissioningDefaultsOnshore.DelayDuration,
					Math.Max(Project.DecommissioningDefaultsOffshore.ScheduleDuration + Project.DecommissioningDefaultsOffshore.DelayDuration,
					Math.Max(Project.DecommissioningDefaultsLngRegas.ScheduleDuration + Project.DecommissioningDefaultsLngRegas.DelayDuration,
					Project.DecommissioningDefaultsLngLiquefaction.ScheduleDuration + Project.DecommissioningDefaultsLngLiquefaction.DelayDuration)));
				// Summary has no case here, so building a Summary section with a project always
				// throws, even though SectionName accepts Summary.
				switch (_sectionType)
				{
					case InvestmentProfileSectionType.Offshore:
						// Only this section's own duration and delay are kept in the protected
						// fields. The cast truncates a fractional duration.
						_Decomm_months = (int)Project.DecommissioningDefaultsOffshore.ScheduleDuration;
						_DecommDelay_months = Project.DecommissioningDefaultsOffshore.DelayDuration;
						break;
					case InvestmentProfileSectionType.Onshore:
						_Decomm_months = (int)Project.DecommissioningDefaultsOnshore.ScheduleDuration;
						_DecommDelay_months = Project.DecommissioningDefaultsOnshore.DelayDuration;
						break;
					case InvestmentProfileSectionType.LngRegas:
						_Decomm_months = (int)Project.DecommissioningDefaultsLngRegas.ScheduleDuration;
						_DecommDelay_months = Project.DecommissioningDefaultsLngRegas.DelayDuration;
						break;
					case InvestmentProfileSectionType.Liquefaction:
						_Decomm_months = (int)Project.DecommissioningDefaultsLngLiquefaction.ScheduleDuration;
						_DecommDelay_months = Project.DecommissioningDefaultsLngLiquefaction.DelayDuration;
						break;
					default:
						throw new ApplicationException("Not supported section type");
				}
				// Whole project life in years, rounded up. The longest decommissioning (schedule
				// plus delay) over onshore, offshore, LNG regas and LNG liquefaction is added for
				// every section type, not only this one, so all sections share the same life. Example: a 9-year
				// schedule (108 months), end month 130 and a longest decommissioning of 30 months
				// give (130 + 30) / 12 = 13.33, so 14 years.
				_ProjectLifeIncDecomm = Maths.RoundUp(((Math.Max(ScheduleDuration_years * 12, ProjectEndMonth_excDecomm) + maxDecommissioning) / 12.0));

			}
		}


		protected SheetView GetSectionSheetFromWorkbook(FpSpread Workbook)
		{
			// Returns the first sheet whose name equals this section's name, or null when the
			// workbook has none. The comparison is case-sensitive.
			SheetView Sheet = null;

			foreach (SheetView ws in Workbook.Sheets)
			{
				if (ws.SheetName == SectionName)
				{
					Sheet = ws;
					break;						
				}
			}
			return Sheet;
		}

		// SetWorksheetProperties - calls Worksheet methods to set things up for spreadsheet view
		protected void SetWorksheetProperties(SheetView Worksheet)
		{
			// Column 0 and every row above the first yearly row stay in view while the user
			// scrolls.
			Worksheet.FrozenColumnCount = 1;
			Worksheet.FrozenRowCount = _FIRST_YEARLY_ROW; // Freeze top rows including This year

			Worksheet.RowHeader.Visible = false;
			Worksheet.ColumnHeader.Visible = false;
		}

		// SetStyles - styles are arranged in a sort of hierarchical (not really correct word) order from top level
		// where we define a default font and maybe style, then add as required
		protected virtual void SetStyles(SheetView Worksheet, InvestmentProfileSheetStyle Style)
		{
			// Determine background colours based on Style passed in
			// White or LightGoldenrodYellow for Data
			Color FieldDataBackgroundColour = Style == InvestmentProfileSheetStyle.Monochrome ?
				Color.White : Color.LightGoldenrodYellow;
			// White
			Color GraphDataBackgroundColour = Color.White;
			// White or LightGray for Background
			Color BackgroundColour = Style == InvestmentProfileSheetStyle.Monochrome ?
				Color.White : Color.LightGray;
			// Then set various fonts
			Color DataFont = Style == InvestmentProfileSheetStyle.Monochrome ? Color.Black : Color.Blue;
			Color HeadingFont = Color.Black;

			// Existing named styles are removed first, so repeated calls rebuild the set rather
			// than adding duplicate names.
			Worksheet.NamedStyles.Clear();

			// Three number formats are built once and cloned into each style that uses them, so no
			// two styles share one cell type instance.
			var numberYearTypeWithDefaultDecimalPlaces = new NumberCellType();
			numberYearTypeWithDefaultDecimalPlaces.ShowSeparator = false;
			// Used for year headings: with no separator and no decimals, a year prints as 2030
			// rather than 2,030.
			numberYearTypeWithDefaultDecimalPlaces.DecimalPlaces = 0;
			numberYearTypeWithDefaultDecimalPlaces.StringTrim = StringTrimming.EllipsisCharacter;

			var numberYearTypeWithNoDecimalPlaces = new NumberCellType();
			numberYearTypeWithNoDecimalPlaces.ShowSeparator = true;
			numberYearTypeWithNoDecimalPlaces.StringTrim = StringTrimming.EllipsisCharacter;
			// Sets 1e13 as the largest value this cell type accepts; the two-decimal type below
			// uses the same cap.
			numberYearTypeWithNoDecimalPlaces.MaximumValue = 1e13;

			var numberYearTypeWithTwoDecimalPlaces = new NumberCellType();
			numberYearTypeWithTwoDecimalPlaces.DecimalPlaces = 2;
			numberYearTypeWithTwoDecimalPlaces.FixedPoint = false;
			numberYearTypeWithTwoDecimalPlaces.ShowSeparator = true;
			numberYearTypeWithTwoDecimalPlaces.StringTrim = StringTrimming.EllipsisCharacter;
			numberYearTypeWithTwoDecimalPlaces.MaximumValue = 1e13;

			// Style "MainBackground"

			var MainBackground = new NamedStyle("MainBackground");
			// Base of the style tree. Every other style starts as a copy of this one or of a
			// descendant, so the font, black text, lock flag and alignment set here carry down
			// unless overridden.
			MainBackground.BackColor = FieldDataBackgroundColour;
			MainBackground.ForeColor = Color.Black;
			MainBackground.Locked = true;
			MainBackground.Font = new Font(FontFamily.GenericSansSerif, 8.0F);
			MainBackground.HorizontalAlignment = CellHorizontalAlignment.Left;
			MainBackground.VerticalAlignment = CellVerticalAlignment.Center;
			Worksheet.NamedStyles.Add(MainBackground);

			// "Title"
			var Style_Title = InheritNamedStyle("Title", MainBackground);
			Style_Title.Font = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
			Worksheet.NamedStyles.Add(Style_Title);

			// "TopSectionTitle" upper, middle and lower
			var Style_TopSectionTitleUpper = InheritNamedStyle("TopSectionTitleUpper", MainBackground);
			Style_TopSectionTitleUpper.BackColor = BackgroundColour;
			// The boolean flags of each LineBorder choose which sides get a line. The upper,
			// middle and lower variants differ only in those flags, so stacked cells form one
			// boxed block.
			Style_TopSectionTitleUpper.Border = new LineBorder(Color.Black, 1, true, true, false, false);
			Worksheet.NamedStyles.Add(Style_TopSectionTitleUpper);

			var Style_TopSectionTitleMiddle = InheritNamedStyle("TopSectionTitleMiddle", MainBackground);
			Style_TopSectionTitleMiddle.BackColor = BackgroundColour;
			Style_TopSectionTitleMiddle.Border = new LineBorder(Color.Black, 1, true, false, false, false);
			Worksheet.NamedStyles.Add(Style_TopSectionTitleMiddle);
            
			var Style_TopSectionTitleLower = InheritNamedStyle("TopSectionTitleLower", MainBackground);
			Style_TopSectionTitleLower.BackColor = BackgroundColour;
			Style_TopSectionTitleLower.Border = new LineBorder(Color.Black, 1, true, false, false, true);
			Worksheet.NamedStyles.Add(Style_TopSectionTitleLower);
            
			// "TopSectionData"
			var Style_TopSectionDataUpperText = InheritNamedStyle("TopSectionDataUpperText", MainBackground);
			Style_TopSectionDataUpperText.BackColor = GraphDataBackgroundColour;
			Style_TopSectionDataUpperText.Border = new LineBorder(Color.Black, 1, true, true, true, false);
			Worksheet.NamedStyles.Add(Style_TopSectionDataUpperText);

			var Style_TopSectionDataLowerText = InheritNamedStyle("TopSectionDataLowerText", MainBackground);
			Style_TopSectionDataLowerText.BackColor = GraphDataBackgroundColour;
			Style_TopSectionDataLowerText.Border = new LineBorder(Color.Black, 1, true, false, true, true);
			Worksheet.NamedStyles.Add(Style_TopSectionDataLowerText);
            
			var Style_TopSectionDataUpper = InheritNamedStyle("TopSectionDataUpper", MainBackground);
			Style_TopSectionDataUpper.ForeColor = HeadingFont;
			Style_TopSectionDataUpper.BackColor = GraphDataBackgroundColour;
			Style_TopSectionDataUpper.Border = new LineBorder(Color.Black, 1, true, true, true, false);
			// Top section figures are right-aligned, marked locked and shown with two decimals.
			Style_TopSectionDataUpper.CellType = numberYearTypeWithTwoDecimalPlaces.Clone() as ICellType;
			Style_TopSectionDataUpper.HorizontalAlignment = CellHorizontalAlignment.Right;
			Style_TopSectionDataUpper.Locked = true;
			Worksheet.NamedStyles.Add(Style_TopSectionDataUpper);
            // Adds bold _Locked and _CLocked variants of this style that show a lock picture
            // behind the number.
            AddLockedStyles(Style_TopSectionDataUpper, Worksheet.NamedStyles);


            var Style_TopSectionDataMiddle = InheritNamedStyle("TopSectionDataMiddle", MainBackground);
			Style_TopSectionDataMiddle.ForeColor = HeadingFont;
			Style_TopSectionDataMiddle.BackColor = GraphDataBackgroundColour;
			Style_TopSectionDataMiddle.Border = new LineBorder(Color.Black, 1, true, false, true, false);
			Style_TopSectionDataMiddle.Locked = true;
			Style_TopSectionDataMiddle.CellType = numberYearTypeWithTwoDecimalPlaces.Clone() as ICellType;
			Style_TopSectionDataMiddle.HorizontalAlignment = CellHorizontalAlignment.Right;
			Worksheet.NamedStyles.Add(Style_TopSectionDataMiddle);
            AddLockedStyles(Style_TopSectionDataMiddle, Worksheet.NamedStyles);

			var Style_TopSectionDataLower = InheritNamedStyle("TopSectionDataLower", MainBackground);
			Style_TopSectionDataLower.ForeColor = HeadingFont;
			Style_TopSectionDataLower.BackColor = GraphDataBackgroundColour;
			Style_TopSectionDataLower.Border = new LineBorder(Color.Black, 1, true, false, true, true);
			Style_TopSectionDataLower.CellType = numberYearTypeWithTwoDecimalPlaces.Clone() as ICellType;
			Style_TopSectionDataLower.HorizontalAlignment = CellHorizontalAlignment.Right;
			Style_TopSectionDataLower.Locked = true;
			Worksheet.NamedStyles.Add(Style_TopSectionDataLower);
            AddLockedStyles(Style_TopSectionDataLower, Worksheet.NamedStyles);

            // "GroupHeading"
            var Style_GroupHeadingMiddle = InheritNamedStyle("GroupHeadingMiddle", MainBackground);
			Style_GroupHeadingMiddle.BackColor = BackgroundColour;
			Style_GroupHeadingMiddle.Border = new LineBorder(Color.Black, 1, false, true, false, true);
			Style_GroupHeadingMiddle.HorizontalAlignment = CellHorizontalAlignment.Center;
			Worksheet.NamedStyles.Add(Style_GroupHeadingMiddle);
            
			var Style_GroupHeadingLeft = InheritNamedStyle("GroupHeadingLeft", Style_GroupHeadingMiddle);
			Style_GroupHeadingLeft.Border = new LineBorder(Color.Black, 1, true, true, false, true);
			Worksheet.NamedStyles.Add(Style_GroupHeadingLeft);
            
			var Style_GroupHeadingRight = InheritNamedStyle("GroupHeadingRight", Style_GroupHeadingMiddle);
			Style_GroupHeadingRight.Border = new LineBorder(Color.Black, 1, false, true, true, true);
			Worksheet.NamedStyles.Add(Style_GroupHeadingRight);
            
			// Detail headings wrap their text inside the cell and keep the centred group heading
			// look.
			var Style_DetailHeading = InheritNamedStyle("DetailHeading", Style_GroupHeadingMiddle);
			Style_DetailHeading.Border = new LineBorder(Color.Black, 1, false, false, true, true);
			Style_DetailHeading.VerticalAlignment = CellVerticalAlignment.Center;
			var detailHeadingCellType = new TextCellType();
			detailHeadingCellType.WordWrap = true;
			Style_DetailHeading.CellType = detailHeadingCellType.Clone() as ICellType;
			Worksheet.NamedStyles.Add(Style_DetailHeading);
            
			var Style_ProjectCostHeading = InheritNamedStyle("ProjectCostHeading", Style_DetailHeading);
			Style_ProjectCostHeading.Border = new LineBorder(Color.Black, 1, false, true, true, true);
			Worksheet.NamedStyles.Add(Style_ProjectCostHeading);
            
			var Style_HeadingLeft = InheritNamedStyle("HeadingLeft", MainBackground);
			Style_HeadingLeft.BackColor = BackgroundColour;
			Style_HeadingLeft.Border = new LineBorder(Color.Black, 1, true, true, true, true);
			Style_HeadingLeft.HorizontalAlignment = CellHorizontalAlignment.Center;
			Style_HeadingLeft.VerticalAlignment = CellVerticalAlignment.Center;
			Worksheet.NamedStyles.Add(Style_HeadingLeft);
            
			// Totals row: bold and right-aligned, with separators and the 1e13 cap.
			var Style_YearlyTotals = InheritNamedStyle("YearlyTotals", MainBackground);
			Style_YearlyTotals.BackColor = GraphDataBackgroundColour;
			Style_YearlyTotals.Font = new Font(MainBackground.Font, FontStyle.Bold);
			Style_YearlyTotals.Border = new LineBorder(Color.Black, 1, false, true, true, true);
			Style_YearlyTotals.HorizontalAlignment = CellHorizontalAlignment.Right;
			Style_YearlyTotals.CellType = numberYearTypeWithNoDecimalPlaces.Clone() as ICellType;
			Worksheet.NamedStyles.Add(Style_YearlyTotals);

			var Style_YearlyHeading = InheritNamedStyle("YearlyHeading", MainBackground);
			Style_YearlyHeading.BackColor = BackgroundColour;
			Style_YearlyHeading.Border = new LineBorder(Color.Black, 1, true, false, true, false);
			Style_YearlyHeading.HorizontalAlignment = CellHorizontalAlignment.Center;
			Style_YearlyHeading.CellType = numberYearTypeWithDefaultDecimalPlaces.Clone() as ICellType;
			Worksheet.NamedStyles.Add(Style_YearlyHeading);

			var Style_YearlyHeadingTopRow = InheritNamedStyle("YearlyHeadingTopRow", Style_YearlyHeading); //There's no row header present now
			Style_YearlyHeadingTopRow.Border = new LineBorder(Color.Black, 1, true, true, true, false);
			Worksheet.NamedStyles.Add(Style_YearlyHeadingTopRow);

			var Style_YearlyHeadingBottomRow = InheritNamedStyle("YearlyHeadingBottomRow", Style_YearlyHeading);
			Style_YearlyHeadingBottomRow.Border = new LineBorder(Color.Black, 1, true, false, true, true);
			Worksheet.NamedStyles.Add(Style_YearlyHeadingBottomRow);

            var Style_YearlyDataNormal = InheritNamedStyle("YearlyDataNormal", MainBackground);
			// Data text takes the style-dependent colour: blue in Colour mode, black in
			// Monochrome.
			Style_YearlyDataNormal.ForeColor = DataFont;
			Style_YearlyDataNormal.BackColor = GraphDataBackgroundColour;
			Style_YearlyDataNormal.Border = new LineBorder(Color.Black, 1, false, false, true, false);
			Style_YearlyDataNormal.HorizontalAlignment = CellHorizontalAlignment.Right;
			// The yearly data family is the only one marked unlocked. Its separator, top row and
			// bottom row variants inherit that flag.
			Style_YearlyDataNormal.Locked = false;
			Style_YearlyDataNormal.CellType = numberYearTypeWithNoDecimalPlaces.Clone() as ICellType;
			Worksheet.NamedStyles.Add(Style_YearlyDataNormal);
            AddLockedStyles(Style_YearlyDataNormal, Worksheet.NamedStyles);

			var Style_YearlyDataSeparator = InheritNamedStyle("YearlyDataSeparator", Style_YearlyDataNormal);
			Style_YearlyDataSeparator.Border = new LineBorder(Color.Black, 1, false, false, true, true);
			Style_YearlyDataSeparator.CellType = numberYearTypeWithNoDecimalPlaces.Clone() as ICellType;
			Worksheet.NamedStyles.Add(Style_YearlyDataSeparator);
            AddLockedStyles(Style_YearlyDataSeparator, Worksheet.NamedStyles);

            var Style_YearlyDataTopRow = InheritNamedStyle("YearlyDataTopRow", Style_YearlyDataNormal);
			Style_YearlyDataTopRow.Border = new LineBorder(Color.Black, 1, false, true, true, false);
			Style_YearlyDataTopRow.CellType = numberYearTypeWithNoDecimalPlaces.Clone() as ICellType;
			Worksheet.NamedStyles.Add(Style_YearlyDataTopRow);
            AddLockedStyles(Style_YearlyDataTopRow, Worksheet.NamedStyles);

			// Reuses the separator style unchanged except for its name, and still gets its own
			// locked variants.
			var Style_YearlyDataBottomRow = InheritNamedStyle("YearlyDataBottomRow", Style_YearlyDataSeparator);
			Worksheet.NamedStyles.Add(Style_YearlyDataBottomRow);
            AddLockedStyles(Style_YearlyDataBottomRow, Worksheet.NamedStyles);
        }

		/// <summary>
		/// A copy, not a link. The new style takes the parent's eight values at call time and gets
		/// no parent reference, so later changes to the parent do not reach it.
		/// </summary>
		protected static NamedStyle InheritNamedStyle(string StyleName, NamedStyle Parent)
        {
            // Note really an inherit function but a create with Parent being copied in
            NamedStyle NewStyle = new NamedStyle(StyleName);


            // Set defaults
            NewStyle.BackColor = Parent.BackColor;
            NewStyle.Border = Parent.Border;
            NewStyle.CellType = Parent.CellType;
            NewStyle.Font = Parent.Font;
            NewStyle.ForeColor = Parent.ForeColor;
            NewStyle.HorizontalAlignment = Parent.HorizontalAlignment;
            NewStyle.Locked = Parent.Locked;
            NewStyle.VerticalAlignment = Parent.VerticalAlignment;
            return NewStyle;
        }

        private static void AddLockedStyles(NamedStyle baseStyle, NamedStyleCollection namedStyles)
        {
            // Named by suffixing the base name, for example YearlyDataNormal_Locked. The font
            // becomes bold and the number cell type gets the lock picture as background.
            var Style_GenericLocked = InheritNamedStyle(baseStyle.Name + "_Locked", baseStyle);
            Style_GenericLocked.Font = new Font(baseStyle.Font, FontStyle.Bold);
            CreateCellTypeWithImage(Style_GenericLocked, Style_GenericLocked.CellType as NumberCellType, _lockImage);
            namedStyles.Add(Style_GenericLocked);


            var Style_GenericLockedWithComment = InheritNamedStyle(baseStyle.Name + "_CLocked", baseStyle);
            Style_GenericLockedWithComment.Font = new Font(baseStyle.Font, FontStyle.Bold);
            // Starts from the _Locked variant's cell type, which already carries the lock picture,
            // and copies it again with the commented lock picture in its place.
            CreateCellTypeWithImage(Style_GenericLockedWithComment, Style_GenericLocked.CellType as NumberCellType, _lockCommentImage);
            namedStyles.Add(Style_GenericLockedWithComment);
        }

        private static void CreateCellTypeWithImage(NamedStyle style, NumberCellType lockedCellType, Picture image)
        {
            // Styles whose cell type is not a NumberCellType keep their inherited cell type, with
            // no picture.
            if (lockedCellType != null)
            {
                // A new cell type is built from the given one, so the base style's cell type keeps
                // no background image.
                var cellType = new NumberCellType(lockedCellType);
                cellType.BackgroundImage = image;
                style.CellType = cellType;
            }
        }

        protected static double GetCellValueAsDouble(FarPoint.Win.Spread.SheetView Worksheet, int Row, int Col)
        {
            double Result;

            // A negative column index gives 0 without touching the sheet, so such columns add
            // nothing to sums like the one in GetYearlyData.
            if (Col < 0)
            {
                Result = 0;
            }
            else
            {
                // Reads the formatted display text rather than the raw value, using the current
                // culture and any number style. TryParse sets Result to 0 on failure. Example: in
                // an English culture the text 1,234 parses to 1234.
                double.TryParse(Worksheet.Cells[Row, Col].Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out Result);
            }
            return Result;
        }

        // as above, but invariant
        protected static string GetCellValueAsInvariantText(FarPoint.Win.Spread.SheetView Worksheet, int Row, int Col)
        {
            // The number is printed with a period as the decimal mark, whatever the user's
            // culture.
            return GetCellValueAsDouble(Worksheet, Row, Col).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        // as above, but with a multiplier
        protected static string GetCellValueAsInvariantText(FarPoint.Win.Spread.SheetView Worksheet, int Row, int Col, double Multiplier)
        {
            // Scaled first, then rounded to two decimals. Example: 1234.567 with multiplier 0.001
            // gives 1.23.
            return Maths.Round(GetCellValueAsDouble(Worksheet, Row, Col) * Multiplier, 2).ToString(CultureInfo
                .InvariantCulture);
        }

        // Total of 2 columns as Invariant Text
        protected static string Get2ColumnValuesAsInvariantText(FarPoint.Win.Spread.SheetView Worksheet, int Row, int Col1, int Col2)
        {


            // Get 2 values
            double val1 = GetCellValueAsDouble(Worksheet, Row, Col1);
            double val2 = GetCellValueAsDouble(Worksheet, Row, Col2);
            // Each column is parsed on its own, so a negative column adds 0 to the sum.
            return (val1 + val2).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        // Get Cell Reference for use in formulae
        protected string GetFormulaReference(int Row, int Col)
        {
            // Builds an A1-style reference from zero-based indexes. Example: row 17 and column 2
            // give C18.
            return GetColFormulaReference(Col) + GetRowFormulaReference(Row);
        }

        // GetRowFormulaReference - returns as described above
        protected string GetRowFormulaReference(int Row)
        {
            // Turns a zero-based row index into a one-based row number.
            return (Row + 1).ToString();
        }

        // GetColFormulaReference - returns as described above
        protected string GetColFormulaReference(int Col)
        {
            string returnString = string.Empty;
            int CharCode_A = 65;
            int InputCol = Col + 1;                                 // VBA is counted from 1
            int Col1 = (int)Math.Floor((InputCol - 1) / 26.0);      // Get the first 'A-range'
            // Col1 is the leading letter, where 0 means none, and Col2 is the trailing letter,
            // from 1 to 26. Example: column 27 gives InputCol 28, Col1 1 and Col2 2, so AB; column
            // 25 gives Col1 0 and Col2 26, so Z.
            int Col2 = (int)((InputCol - 1) % 26.0) + 1;            // Get the second 'A-range'

            if (Col1 > 0)
            {
                returnString = ((char)(CharCode_A + Col1 - 1)).ToString();
            }
            returnString += ((char)(CharCode_A + Col2 - 1)).ToString();
            return returnString;
        }

        // SetYearlyFormula - Sets the data into the row and column as invariant text PROVIDED it is not zero
        protected void SetYearlyFormula(FarPoint.Win.Spread.SheetView Worksheet, int Row, int Col, double Value)
        {
            // A zero value leaves the cell as it was, so whatever the layout already put there is
            // kept.
            if (Value != 0)
            {
                QPrecision p = new QPrecision(QPrecisionType.DecimalPlaces, 2);
                // Rounded to two decimals and written as a formula holding just the number.
                // Invariant culture keeps the decimal mark a period.
                SetSpreadFormula(Worksheet.Cells[Row, Col], p.Round(Value).ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public double GetBoe()
        {
            var Worksheet = this.Worksheet;
            QUnitID ProductionOilUnitID = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.OilFlow)
                .DefaultQUnit.ID;
            QUnitID ProductionGasUnitID = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.GasStandardFlow)
                .DefaultQUnit.ID;

            QUnitID BOEUnitID_Mbopd = QUnitID.Liquid_volume_flow_Thousand_barrels_per_day;
            QUnitID BOEUnitID_MMscfd = QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day;

            // Oil, condensate and gas totals are read from the totals row in their categories'
            // default units, and converted to Mbopd or MMscfd only when those defaults differ.
            double OilThroughput = Convert.ToDouble(Worksheet.Cells[_ROW_TOTALS, ColumnMapper.YearlyOilProfile].Value);
            double CondThroughput = Convert.ToDouble(Worksheet.Cells[_ROW_TOTALS, ColumnMapper.YearlyCondProfile].Value);
            if (ProductionOilUnitID != BOEUnitID_Mbopd)
            {
                OilThroughput = CoreUnitDatabase.Convert(QUnitCategoryID.OilFlow, ProductionOilUnitID, BOEUnitID_Mbopd, OilThroughput);
                // Condensate is converted with the oil flow category and the oil default unit.
                CondThroughput = CoreUnitDatabase.Convert(QUnitCategoryID.OilFlow, ProductionOilUnitID, BOEUnitID_Mbopd, CondThroughput);
            }
            double GasThroughput = Convert.ToDouble(Worksheet.Cells[_ROW_TOTALS, ColumnMapper.YearlyGasProfile].Value);
            if (ProductionGasUnitID != BOEUnitID_MMscfd)
            {
                GasThroughput = CoreUnitDatabase.Convert(QUnitCategoryID.GasStandardFlow, ProductionGasUnitID, BOEUnitID_MMscfd, GasThroughput);
            }

            // Each stream is weighted by the project's BOE factor for it and summed. Example: 10
            // Mbopd oil at factor 1, 2 Mbopd condensate at 1 and 60 MMscfd gas at 0.1667 give
            // about 22.
            double BOE = OilThroughput * _Project.FieldDevProfile.Properties["BoeOilEquivalent"].ToDouble()  + CondThroughput * _Project.FieldDevProfile.Properties["BoeCondensateEquivalent"].ToDouble()  + GasThroughput * _Project.FieldDevProfile.Properties["BoeGasEquivalent"].ToDouble() ;
            return BOE;
        }



        protected int ScheduleStartMonth()
        {
            int Result = 0;

            // Only calendar-dated schedules have a start month. StartMonth is one-based, so
            // January gives 0 and April gives 3.
            if (IsScheduleUsingCalendarDates())
            {
                Result = _Schedule.Properties["StartMonth"].ToInt() - 1;
            }
            return Result;
        }

        // ScheduleStartYear - return "Use Calendar Dates" reporting year
        protected int ScheduleStartYear()
        {
            // Relative schedules report from year 1; calendar schedules report from the stored
            // StartYear.
            int Result = 1;

            if (IsScheduleUsingCalendarDates())
            {
                Result = _Schedule.Properties["StartYear"].ToInt();
            }
            return Result;
        }

        protected bool IsScheduleUsingCalendarDates()
        {
            // A true DateStyle flag means the schedule uses calendar dates.
            return _Schedule.Properties["DateStyle"].ToBoolean();
        }


        // CorrectCostPeriodDates - if the Schedule object is not using calendar dates, return passed-in values with
        // the "Cost Period Starts" as an offset
        protected void CorrectCostPeriodDates(ref double StartMonth, ref double EndMonth)
        {
            // Only relative schedules are shifted; calendar schedules come back unchanged.
            // Example: StartMonth 4 gives an offset of 3, so months 1 to 12 become 4 to 15.
            if (IsScheduleUsingCalendarDates() == false)
            {
                double Offset = _Schedule.Properties["StartMonth"].ToDouble() - 1;
                StartMonth = StartMonth + Offset;
                EndMonth = EndMonth + Offset;
            }
        }

        // Subtract the fuel gas
        protected double RemoveFuelGas_display(QUnitCategory gasProfileUnitCategory, double gasProduction_display,
            double fuelGas_Mscfyr)
        {
            // Display gas goes to Mscf/yr, the unit of the fuel gas figure, and the result goes
            // back to the display unit.
            double gasProduction_Mscfyr =
                gasProfileUnitCategory.Convert(gasProfileUnitCategory.DefaultQUnit.ID, QUnitID.Gas_standard_volume_Thousand_standard_cubic_feet,
                    gasProduction_display);
            // Fuel gas larger than production clamps the result at 0. Example: 500 Mscf/yr
            // produced against 700 burned gives 0 rather than -200.
            double deductedGas_Mscfyr = Math.Max(0, gasProduction_Mscfyr - fuelGas_Mscfyr);
            return gasProfileUnitCategory.Convert(QUnitID.Gas_standard_volume_Thousand_standard_cubic_feet, gasProfileUnitCategory.DefaultQUnit.ID,
                deductedGas_Mscfyr);
        }
    }
}
