using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using FarPoint.Win.Spread;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Opex
{
	/// <summary>
	/// One OPEX sheet: the yearly operating costs of the components of one facility type over the
	/// field life. Each item is a row and each production year a column; the computed values are
	/// the cells' formulas, so a cell the user overrides is locked (Opex.LockCell) and gets its
	/// formula back when unlocked. The totals the investment profile reads (IOpexSummary) are read
	/// back from the sheet, so they include the user's overrides.
	/// </summary>
	public abstract class OpexBase : IOpexSummary
	{
		#region Layout

		// Column 0 carries the row tags frmOpex navigates by and column 5 its return tags; then
		// come name, the heading values, units and row total. Year N is in column
		// FirstYearColumn + N - 1, the frozen columns being those before it.
		internal const int ColName = 1;
		internal const int ColValue = 3;
		internal const int ColUnits = 3;
		internal const int ColTotal = 4;
		internal const int FirstYearColumn = 6;
		internal const int RowCase = 1;
		internal const int RowFieldLife = 2;
		internal const int RowCurrency = 3;
		internal const int RowEndTag = 16;
		internal const int RowHeading = 17;
		internal const int FirstItemRow = 18;

		/// <summary>
		/// Keys of the yearly items, in sheet order, with their display names.
		/// </summary>
		internal static class ItemKey
		{
			public const string Fixed = "Fixed";
			public const string Variable = "Variable";
			public const string Tariffs = "Tariffs";
			public const string Leases = "Leases";
			public const string CO2Tax = "CO2Tax";
			public const string CO2Emitted = "CO2Emitted";
			public const string FuelGas = "FuelGas";
		}

		internal static readonly Tuple<string, string, string>[] Items =
		{
			Tuple.Create(ItemKey.Fixed, "Fixed OPEX", "currency"),
			Tuple.Create(ItemKey.Variable, "Variable OPEX", "currency"),
			Tuple.Create(ItemKey.Tariffs, "Tariffs", "currency"),
			Tuple.Create(ItemKey.Leases, "Leases", "currency"),
			Tuple.Create(ItemKey.CO2Tax, "CO2 tax", "currency"),
			Tuple.Create(ItemKey.CO2Emitted, "CO2 emitted", "kg"),
			Tuple.Create(ItemKey.FuelGas, "Own fuel gas", "Mscf"),
		};

		#endregion

		private readonly Dictionary<string, int> _itemRows = new Dictionary<string, int>();

		protected OpexBase(Opex owner, string key, string sheetName, CostSummaryReportType costSummaryType)
		{
			Owner = owner;
			Key = key;
			SheetName = sheetName;
			CostSummaryType = costSummaryType;
		}

		public Opex Owner { get; private set; }

		/// <summary>
		/// The key of the segment's node below Opex.Structure, and so the first part of the keys
		/// its edited values are stored under.
		/// </summary>
		public string Key { get; private set; }

		public string SheetName { get; private set; }

		public SheetView OpexSheet { get; private set; }

		public CostSummaryReportType CostSummaryType { get; private set; }

		public int FieldLife { get; private set; }

		/// <summary>
		/// The report sections of the sheet: display title and section.
		/// </summary>
		public IEnumerable<Tuple<string, OpexReportSectionType>> ReportSections
		{
			get
			{
				yield return Tuple.Create(SheetName + " OPEX summary", OpexReportSectionType.Summary);
				yield return Tuple.Create(SheetName + " OPEX details", OpexReportSectionType.Details);
			}
		}

		/// <summary>
		/// First and last sheet row of a report section.
		/// </summary>
		internal Tuple<int, int> GetRows(OpexReportSectionType section)
		{
			int last = OpexSheet.RowCount - 1;
			return section == OpexReportSectionType.Summary
				? Tuple.Create(_itemRows[ItemKey.Fixed], last)
				: Tuple.Create(FirstItemRow, last);
		}

		protected QFieldDevProject Project
		{
			get { return Owner.Project; }
		}

		/// <summary>
		/// The components whose operating costs this segment carries: those with a cost engine in
		/// this cost summary whose OPEX is not ghosted.
		/// </summary>
		protected virtual IEnumerable<QFieldDevComponent> Components
		{
			get
			{
				return Project.Components.Where(c => c is IQCostEngine && !c.GhostedOpex
					&& c.CostSummaryType() == CostSummaryType);
			}
		}

		/// <summary>
		/// Offshore costs come from the offshore cost database, the others from the onshore one.
		/// </summary>
		protected virtual double InsurancePercent(QFieldDevComponent component)
		{
			DBReader db = component.CostOnshoreDatabase;
			return db == null ? 0.0 : db.GetItem(DataItem.Insurance);
		}

		protected virtual string Currency(QFieldDevComponent component)
		{
			DBReader db = component.CostOnshoreDatabase;
			return db == null ? string.Empty : db.GetCurrencySymbol();
		}

		private static double Capex(QFieldDevComponent component)
		{
			CostSummaryInfo total;
			var engine = (IQCostEngine)component;
			if (engine.CapexCostSummary != null && engine.CapexCostSummary.TryGetValue(SummaryCostType.Total, out total))
			{
				return total.Cost;
			}
			return 0.0;
		}

		/// <summary>
		/// The yearly insurance of a component on its capex. A leased facility is insured by its
		/// owner when the lease company incurs the OPEX.
		/// </summary>
		private double YearlyInsurance(QFieldDevComponent component)
		{
			ILease lease = component as ILease;
			if (lease != null && lease.IsLeased && lease.LeaseCompanyIncursOpex)
			{
				return 0.0;
			}
			return Capex(component) * InsurancePercent(component) / 100.0;
		}

		/// <summary>
		/// The lease of a leased facility pays its capex back over the field life.
		/// </summary>
		private double YearlyLease()
		{
			double capex = Components.OfType<ILease>().Where(l => l.IsLeased).Sum(l => l.TotalCapexCost);
			return FieldLife > 0 ? capex / FieldLife : 0.0;
		}

		#region Sheet

		internal void Create(FpSpread workbook, OpexNode root, OpexStore changes)
		{
			FieldLife = Project.FieldDevProfile.Properties["FieldLife"].ToInt();

			OpexSheet = new SheetView(SheetName);
			workbook.Sheets.Add(OpexSheet);
			SheetView sheet = OpexSheet;
			sheet.AutoCalculation = false;
			sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			sheet.RowCount = FirstItemRow + ItemRowCount;
			sheet.ColumnCount = FirstYearColumn + FieldLife;
			sheet.FrozenColumnCount = FirstYearColumn;
			sheet.FrozenRowCount = RowHeading + 1;
			// Every cell has a style; frmOpex tells editable cells by their style name.
			sheet.Cells[0, 0, sheet.RowCount - 1, sheet.ColumnCount - 1].StyleName = "Label";

			var first = Components.FirstOrDefault();
			sheet.Cells[0, ColName].Text = "OPEX - " + SheetName;
			sheet.Cells[RowCase, ColName].Text = "Case";
			sheet.Cells[RowCase, ColValue].Text = Project.FieldDevProfile.Properties["ProjectName"].ToString();
			sheet.Cells[RowFieldLife, ColName].Text = "Field life";
			sheet.Cells[RowFieldLife, ColValue].Value = FieldLife;
			sheet.AddCustomName("Field_Life", Ref(RowFieldLife, ColValue), 0, 0);
			sheet.Cells[RowCurrency, ColName].Text = "Currency";
			sheet.Cells[RowCurrency, ColValue].Text = first == null ? string.Empty : Currency(first);
			sheet.AddCustomName("Curr", Ref(RowCurrency, ColValue), 0, 0);

			sheet.Cells[RowHeading, ColName].Text = "Item";
			sheet.Cells[RowHeading, ColUnits].Text = "Units";
			sheet.Cells[RowHeading, ColTotal].Text = "Total";
			for (int year = 1; year <= FieldLife; year++)
			{
				sheet.Cells[RowHeading, FirstYearColumn + year - 1].Value = year;
			}

			OpexNode segmentNode = OpexNode.Create(root, Key, SheetName);
			WriteItems(segmentNode);

			int lastRow = sheet.RowCount - 1;
			// frmOpex's navigation: the shown top row, the first and end row of the editable
			// block, and the last row of the section that starts at the top row.
			sheet.Cells[0, 0].Tag = FirstItemRow;
			sheet.Cells[RowFieldLife, 0].Tag = FirstItemRow;
			sheet.Cells[RowEndTag, 0].Tag = lastRow + 1;
			sheet.Cells[FirstItemRow, ColName].Tag = lastRow;

			ApplyChanges(root, changes);
			OpexStylist.SetSheetViewStyles(false, sheet);
			OpexStylist.SetColumnWidths(sheet, OpexStylist.ColumnWidthMode.Default);
			sheet.AutoCalculation = true;
		}

		/// <summary>
		/// One insurance row per component, the fixed OPEX as their sum, then the other items.
		/// </summary>
		protected virtual void WriteItems(OpexNode segmentNode)
		{
			int row = FirstItemRow;
			int firstComponentRow = row;
			OpexNode fixedNode = OpexNode.Create(segmentNode, ItemKey.Fixed, "Fixed OPEX");
			foreach (QFieldDevComponent component in Components)
			{
				WriteEditableRow(fixedNode, component.ID, component.Alias + " insurance", "currency", row++, YearlyInsurance(component));
			}
			foreach (var item in Items)
			{
				if (item.Item1 == ItemKey.Fixed)
				{
					WriteSumRow(item.Item2, item.Item3, row, firstComponentRow, row - 1);
				}
				else
				{
					double value = item.Item1 == ItemKey.Leases ? YearlyLease() : 0.0;
					WriteEditableRow(segmentNode, item.Item1, item.Item2, item.Item3, row, value);
				}
				SetItemRow(item.Item1, row++);
			}
			foreach (var item in QuantityItems)
			{
				WriteEditableRow(segmentNode, item.Item1, item.Item2, item.Item3, row, item.Item4);
				SetItemRow(item.Item1, row++);
			}
		}

		protected virtual int ItemRowCount
		{
			get { return Components.Count() + Items.Length + QuantityItems.Count(); }
		}

		/// <summary>
		/// The segment's yearly operating quantities after the cost items (key, name, units, value
		/// each year): what the GHG emissions report reads of the operations (vessel and rig days,
		/// CO2 sources, imported power, well events). The user enters them; they start at the value
		/// given.
		/// </summary>
		protected virtual IEnumerable<Tuple<string, string, string, double>> QuantityItems
		{
			get { return Enumerable.Empty<Tuple<string, string, string, double>>(); }
		}

		/// <summary>
		/// The quantities of the offshore and onshore segments both.
		/// </summary>
		protected static IEnumerable<Tuple<string, string, string, double>> CommonQuantityItems()
		{
			yield return Tuple.Create(QuantityKey.ProcessFluidsCO2, "CO2 from process fluids", "Mscf", 0.0);
			yield return Tuple.Create(QuantityKey.DieselFuelCO2, "CO2 from diesel fuel", "Mscf", 0.0);
			yield return Tuple.Create(QuantityKey.FlareLoadCO2, "CO2 from flare load", "Mscf", 0.0);
			yield return Tuple.Create(QuantityKey.CO2Source1, "Other CO2 source 1", "Mscf", 0.0);
			yield return Tuple.Create(QuantityKey.CO2Source2, "Other CO2 source 2", "Mscf", 0.0);
			yield return Tuple.Create(QuantityKey.ThirdPartyPower, "Third party power imported", "MW", 0.0);
			yield return Tuple.Create(QuantityKey.OilWellEvents, "Oil well maintenance events", "events", 0.0);
			yield return Tuple.Create(QuantityKey.GasWellEvents, "Gas well maintenance events", "events", 0.0);
		}

		protected static class QuantityKey
		{
			public const string ProcessFluidsCO2 = "ProcessFluidsCO2";
			public const string DieselFuelCO2 = "DieselFuelCO2";
			public const string FlareLoadCO2 = "FlareLoadCO2";
			public const string CO2Source1 = "CO2Source1";
			public const string CO2Source2 = "CO2Source2";
			public const string ThirdPartyPower = "ThirdPartyPower";
			public const string OilWellEvents = "OilWellEvents";
			public const string GasWellEvents = "GasWellEvents";
		}

		protected void SetItemRow(string itemKey, int row)
		{
			_itemRows[itemKey] = row;
		}

		/// <summary>
		/// A row of editable yearly cells, each holding the computed value as its formula.
		/// </summary>
		protected void WriteEditableRow(OpexNode parent, string key, string name, string units, int row, double yearlyValue)
		{
			OpexNode itemNode = OpexNode.Create(parent, key, name);
			WriteLabels(name, units, row);
			for (int year = 1; year <= FieldLife; year++)
			{
				int column = FirstYearColumn + year - 1;
				OpexNode.CreateValue(OpexSheet, itemNode, "Y" + year, name + " year " + year, QValueType.Real, row, column, units);
				Cell cell = OpexSheet.Cells[row, column];
				cell.StyleName = "EdValue";
				cell.Locked = false;
				SpreadHelper.SetFormula(cell, yearlyValue.ToString("R", CultureInfo.InvariantCulture));
			}
			WriteRowTotal(row);
		}

		/// <summary>
		/// A row of calculated yearly cells summing the rows from firstRow to lastRow.
		/// </summary>
		protected void WriteSumRow(string name, string units, int row, int firstRow, int lastRow)
		{
			WriteLabels(name, units, row);
			for (int column = FirstYearColumn; column < FirstYearColumn + FieldLife; column++)
			{
				Cell cell = OpexSheet.Cells[row, column];
				cell.StyleName = "Total";
				SpreadHelper.SetFormula(cell, lastRow < firstRow ? "0" : "SUM(" + Ref(firstRow, column) + ":" + Ref(lastRow, column) + ")");
			}
			WriteRowTotal(row);
		}

		protected void WriteLabels(string name, string units, int row)
		{
			OpexSheet.Cells[row, ColName].Text = name;
			OpexSheet.Cells[row, ColUnits].Text = units;
		}

		protected void WriteRowTotal(int row)
		{
			Cell total = OpexSheet.Cells[row, ColTotal];
			total.StyleName = "Total";
			SpreadHelper.SetFormula(total, FieldLife < 1 ? "0" : "SUM(" + Ref(row, FirstYearColumn) + ":" + Ref(row, FirstYearColumn + FieldLife - 1) + ")");
		}

		protected static string Ref(int row, int column)
		{
			return "R" + (row + 1) + "C" + (column + 1);
		}

		/// <summary>
		/// Puts the user's stored overrides of this segment into their cells and locks them.
		/// Values of cells the sheet no longer has (other years, removed components) are skipped.
		/// </summary>
		private void ApplyChanges(OpexNode root, OpexStore changes)
		{
			if (changes == null)
			{
				return;
			}
			var segmentKey = new OpexKey(Key);
			foreach (OpexValue value in changes.Values)
			{
				var key = new OpexKey(value.Key);
				if (!key.StartsWith(segmentKey) || !root.Contains(key))
				{
					continue;
				}
				var item = root[key].Value as OpexItemValue;
				if (item == null)
				{
					continue;
				}
				Cell cell = OpexSheet.Cells[item.Location.Row, item.Location.Column];
				Opex.LockCell(cell);
				cell.Value = value.Properties[OpexValue.PropertyName.Value].ToDouble();
				Opex.SetUserComment(cell, ((IUserComment)value).UserComment);
			}
		}

		#endregion

		#region Yearly values

		/// <summary>
		/// The value of an item in a production year (1 to FieldLife) as the sheet shows it.
		/// </summary>
		internal double GetValue(string itemKey, int year)
		{
			int row;
			if (OpexSheet == null || year < 1 || year > FieldLife || !_itemRows.TryGetValue(itemKey, out row))
			{
				return 0.0;
			}
			// Text typed over a value, or a formula error, counts as nothing.
			double result;
			string text = Convert.ToString(OpexSheet.GetValue(row, FirstYearColumn + year - 1), CultureInfo.InvariantCulture);
			return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : 0.0;
		}

		/// <summary>
		/// Index 0 is the year before production; year N is at index N.
		/// </summary>
		private double[] ByProductionYear(string itemKey)
		{
			var values = new double[FieldLife + 1];
			for (int year = 1; year <= FieldLife; year++)
			{
				values[year] = GetValue(itemKey, year);
			}
			return values;
		}

		public double[] OpexFixed()
		{
			return ByProductionYear(ItemKey.Fixed);
		}

		public double[] OpexVariable()
		{
			return ByProductionYear(ItemKey.Variable);
		}

		public double[] OpexTariff()
		{
			return ByProductionYear(ItemKey.Tariffs);
		}

		public double[] OpexLeases()
		{
			return ByProductionYear(ItemKey.Leases);
		}

		public double[] OpexCO2Emissions()
		{
			return ByProductionYear(ItemKey.CO2Tax);
		}

		public double[] OpexCO2EmissionsWeight()
		{
			return ByProductionYear(ItemKey.CO2Emitted);
		}

		/// <summary>
		/// An item's values summed over the field life.
		/// </summary>
		protected double Total(string itemKey)
		{
			double total = 0.0;
			for (int year = 1; year <= FieldLife; year++)
			{
				total += GetValue(itemKey, year);
			}
			return total;
		}

		/// <summary>
		/// The name an item's row shows; empty when the sheet has no such row.
		/// </summary>
		protected string ItemName(string itemKey)
		{
			int row;
			return OpexSheet != null && _itemRows.TryGetValue(itemKey, out row) ? OpexSheet.Cells[row, ColName].Text : string.Empty;
		}


		/// <summary>
		/// Unlike the costs, year N is at index N - 1, as the production profiles are.
		/// </summary>
		public double[] OwnFuelGasQuantity_Mscfyr()
		{
			var values = new double[FieldLife];
			for (int year = 1; year <= FieldLife; year++)
			{
				values[year - 1] = GetValue(ItemKey.FuelGas, year);
			}
			return values;
		}

		#endregion

		#region Emissions

		// The CO2 the GHG emissions report burns, flares or vents, in Mscf of CO2 over the field
		// life. Own fuel gas burns to its own volume of CO2.
		public double CO2EmissionsProcessFluids_Mscf => Total(QuantityKey.ProcessFluidsCO2);
		public double CO2EmissionsFuelGas_Mscf => Total(ItemKey.FuelGas);
		public double CO2EmissionsDieselFuel_Mscf => Total(QuantityKey.DieselFuelCO2);
		public double CO2EmissionsFlareLoad_Mscf => Total(QuantityKey.FlareLoadCO2);
		public double CO2EmissionsSource1_Mscf => Total(QuantityKey.CO2Source1);
		public double CO2EmissionsSource2_Mscf => Total(QuantityKey.CO2Source2);
		public string CO2Source1_Name => ItemName(QuantityKey.CO2Source1);
		public string CO2Source2_Name => ItemName(QuantityKey.CO2Source2);

		/// <summary>
		/// The yearly imported power summed over the field life, so times 24 h and the onstream
		/// days it gives the energy imported.
		/// </summary>
		public double ThirdPartyPowerImported_MW()
		{
			return Total(QuantityKey.ThirdPartyPower);
		}

		public int OilWellEvents()
		{
			return (int)Math.Round(Total(QuantityKey.OilWellEvents));
		}

		public int GasWellEvents()
		{
			return (int)Math.Round(Total(QuantityKey.GasWellEvents));
		}

		/// <summary>
		/// Length of the segment's gas export and gas injection lines.
		/// </summary>
		public double GasGasInjectionPipelineLength_km()
		{
			return Components.OfType<Pipeline>().Where(p => IsGasLine(p.Flow)).Sum(p => ((IComponentPipeline)p).LengthKm())
				+ Components.OfType<PipelineOnshore>().Where(p => IsGasLine(p.Flow)).Sum(p => p.LengthKm());
		}

		private static bool IsGasLine(Component.PipeSize.FlowType flow)
		{
			return flow == Component.PipeSize.FlowType.Gas || flow == Component.PipeSize.FlowType.GasInjection;
		}

		#endregion
	}
}
