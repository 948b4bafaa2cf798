/*
 * Prints a single report page for a CO2 processing unit. The upper part of the printable area
 * holds the supplied schematic and the lower part holds a table of stream values. PrintPage
 * derives both areas from the clip bounds and margins and draws the schematic. It then clips to
 * the lower area before PrintData fills and draws the grid. Each value is converted to the default
 * unit of its category and shown with three-decimal precision.
 */
using System.Drawing;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation {
	public class Co2ProcessingReportSection : ReportDocumentSection {
		public Co2ProcessingReportSection(Schematic sch, Co2Processing co2Processing) {
			_sch = sch;
			_co2Processing = co2Processing;
		}

		private void PrintData(Graphics gfx) {
			// The grid has five stream rows and six quantity columns, and every heading and cell
			// is centred.
			var grid = new Grid(5, 6);

			for(var rowIndex = 0; rowIndex < 5; rowIndex++) {
				grid.SetRowHeadingAlignment(rowIndex, StringAlignment.Center);

				for(var colIndex = 0; colIndex < 6; colIndex++) {
					grid.SetColHeadingAlignment(colIndex, StringAlignment.Center);
					grid.SetGridCellAlignment(rowIndex, colIndex, StringAlignment.Center);
				}
			}

			// Each unit is looked up once, so a column heading and its cells always use the same
			// unit.
			var gasFlowUnit = GetDefaultUnit(QUnitCategoryID.GasFlow);
			var liquidFlowUnit = GetDefaultUnit(QUnitCategoryID.LiquidFlow);
			var massFlowUnit = GetDefaultUnit(QUnitCategoryID.MassFlow);
			var temperatureUnit = GetDefaultUnit(QUnitCategoryID.Temperature);
			var pressureUnit = GetDefaultUnit(QUnitCategoryID.Pressure);
			var concentrationUnit = GetDefaultUnit(QUnitCategoryID.Concentration);

			grid.SetColHeadingText(0, "Gas flow (" + gasFlowUnit.Abbr + ")");
			grid.SetColHeadingText(1, "Liquid flow (" + liquidFlowUnit.Abbr + ")");
			grid.SetColHeadingText(2, "Mass flow (" + massFlowUnit.Abbr + ")");
			grid.SetColHeadingText(3, "Temperature (" + temperatureUnit.Abbr + ")");
			grid.SetColHeadingText(4, "Pressure (" + pressureUnit.Abbr + ")");
			grid.SetColHeadingText(5, "CO2 (" + concentrationUnit.Abbr + ")");

			var rowNum = 0;

			// Rows follow the order of GetStreams. Each row is headed by the stream's alias.
			foreach(var co2Stream in _co2Processing.GetStreams()) {
				grid.SetRowHeadingText(rowNum, co2Stream.Alias);
				grid.SetGridCellText(rowNum, 0, DisplayText(co2Stream.GasFlow, gasFlowUnit));
				grid.SetGridCellText(rowNum, 1, DisplayText(co2Stream.LiquidFlow, liquidFlowUnit));
				grid.SetGridCellText(rowNum, 2, DisplayText(co2Stream.MassFlow, massFlowUnit));
				grid.SetGridCellText(rowNum, 3, DisplayText(co2Stream.Temperature, temperatureUnit));
				grid.SetGridCellText(rowNum, 4, DisplayText(co2Stream.Pressure, pressureUnit));
				grid.SetGridCellText(rowNum, 5, DisplayText(co2Stream.Co2Concentration, concentrationUnit));
				rowNum++;
			}

			grid.Draw(gfx);
		}

		private QUnit GetDefaultUnit(QUnitCategoryID unitCategory) {
			return CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(unitCategory).DefaultQUnit;
		}

		/// <summary>
		/// A null value prints as "-". Otherwise the value is converted to the unit's ID at the
		/// field precision and formatted with ToString.
		/// </summary>
		private string DisplayText(QValue value, QUnit unit) {
			if(!value.IsNull) {
				return value.ToDouble(_precision, unit.ID).ToString();
			} else {
				return "-";
			}
		}

		public override bool PrintPage(Graphics gfx) {
			// The schematic takes the upper half, less a 10-unit gap. With clip height 1000, top
			// margin 50 and bottom margin 50, it ends at Top+50+475-10 = Top+515. The data area
			// then starts at Top+500+50+10 = Top+560.
			var schArea = RectangleF.FromLTRB(gfx.ClipBounds.Left + _leftMargin, gfx.ClipBounds.Top + _topMargin, gfx.ClipBounds.Right - _rightMargin,
				                                gfx.ClipBounds.Top + _topMargin + ((gfx.ClipBounds.Height - _bottomMargin) / 2) - 10);
			_sch.DrawToGraphics(gfx, Rectangle.Round(schArea));

			var dataArea = RectangleF.FromLTRB(gfx.ClipBounds.Left + _leftMargin, gfx.ClipBounds.Top + (gfx.ClipBounds.Height / 2) + _topMargin + 10, gfx.ClipBounds.Right - _rightMargin,
				                                 gfx.ClipBounds.Bottom - _bottomMargin);
			// Narrowing the clip to the data area keeps the table from drawing over the schematic
			// above it.
			gfx.SetClip(dataArea);
			PrintData(gfx);
			return true;
		}

		protected Schematic _sch;
		protected Co2Processing _co2Processing;
		/// <summary>
		/// Every printed value uses three decimal places.
		/// </summary>
		private readonly QPrecision _precision = new QPrecision(QPrecisionType.Decimals, 3);
	}
}
