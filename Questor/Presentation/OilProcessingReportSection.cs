/*
 * Prints one report page, with the schematic in the upper half and a table of stream data in the
 * lower half. PrintPage splits the clip area and then calls PrintData. PrintData collects the link
 * connections that carry an info box and orders them by the integer in that box. It then fills one
 * grid row per stream with converted values rounded to three decimal places. Each stream is read
 * from the StreamData object stored in the link's Tag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation {
	public class OilProcessingReportSection : ReportDocumentSection {

		/// <summary>
		/// Supplies both the connections listed in the table and the drawing in the upper half of
		/// the page.
		/// </summary>
		protected Schematic _sch;
		/// <summary>
		/// Stored by the constructor but not read by either printing method.
		/// </summary>
		protected Domain.Component.OilProcessing _oilpro;

		public OilProcessingReportSection(
			Schematic sch,
			Domain.Component.OilProcessing oilpro
		) {
			_sch = sch;
			_oilpro = oilpro;
		}

		/// <summary>
		/// Draws into whatever clip region the caller has already set; PrintPage narrows it to the
		/// lower half first.
		/// </summary>
		void PrintData(Graphics gfx) {

			// Prep a table for outputting stream data
			int RowCount = _sch.Connections.Count;
			// Seven columns, one for each heading set below.
			int ColCount = 7;

			// We only want to pull the stream items and sort them by the stream "picture" number
			SortedList tmpStreamList = new SortedList(_sch.Connections.Count);
			foreach (Connection conn in _sch.Connections) {
				LinkConnection tmpLink = conn as LinkConnection;
				// The null-conditional skips connections that are not links, as well as links with
				// no info box.
				if (tmpLink?.InfoBox != null) {
					// The info box text must be an integer, or int.Parse throws FormatException.
					// Two links with the same number make SortedList.Add throw ArgumentException.
					int key = int.Parse(tmpLink.InfoBox.Text);
					// Tag is cast to StreamData when the rows are built, so every numbered link
					// must carry one.
					tmpStreamList.Add(key, tmpLink.Tag);
				}
			}
			// Only the kept links count: for example, 10 connections of which 4 are numbered links
			// give 4 rows.
			RowCount = tmpStreamList.Count;

			Grid tmpgrid = new Grid(RowCount, ColCount);
			
			// CONFIGURE TABLE COLUMNS
			// =======================
			tmpgrid.SetColHeadingAlignment(0, StringAlignment.Center);
			// Each heading names the same unit category that is passed to Convert for that column.
			// Oil and water both use LiquidVolumeFlow.
			tmpgrid.SetColHeadingText(0, string.Format("Pressure ({0})", RalnoTo.Questor.Core.CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.Pressure).DefaultQUnit.Abbr));
			
			tmpgrid.SetColHeadingAlignment(1, StringAlignment.Center);
			tmpgrid.SetColHeadingText(1, string.Format("Temperature ({0})", RalnoTo.Questor.Core.CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.Temperature).DefaultQUnit.Abbr));

			tmpgrid.SetColHeadingAlignment(2, StringAlignment.Center);
			tmpgrid.SetColHeadingText(2, string.Format("Oil ({0})", RalnoTo.Questor.Core.CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.LiquidVolumeFlow).DefaultQUnit.Abbr));

			tmpgrid.SetColHeadingAlignment(3, StringAlignment.Center);
			tmpgrid.SetColHeadingText(3, string.Format("Water ({0})", RalnoTo.Questor.Core.CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.LiquidVolumeFlow).DefaultQUnit.Abbr));

			tmpgrid.SetColHeadingAlignment(4, StringAlignment.Center);
			tmpgrid.SetColHeadingText(4, string.Format("Gas ({0})", RalnoTo.Questor.Core.CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.GasVolumeFlow).DefaultQUnit.Abbr));

			tmpgrid.SetColHeadingAlignment(5, StringAlignment.Center);
			tmpgrid.SetColHeadingText(5, string.Format("Oil density ({0})", RalnoTo.Questor.Core.CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.DensityOil).DefaultQUnit.Abbr));

			tmpgrid.SetColHeadingAlignment(6, StringAlignment.Center);
			tmpgrid.SetColHeadingText(6, "Gas MW");

			// ASSEMBLE DATA
			// =============
			for (int i = 0; i < RowCount; i++) {

				// Takes streams by sorted position, so stream numbers need not start at one or run
				// without gaps.
				StreamData tmpStreamData = (StreamData)tmpStreamList.GetByIndex(i);

				tmpgrid.SetRowHeadingAlignment(i, StringAlignment.Center);
				// The row label uses the stream number from the schematic.
				tmpgrid.SetRowHeadingText(i, string.Concat("Stream ", tmpStreamList.GetKey(i).ToString()));

				// Recreated on each row; it rounds to three decimal places, so 12.34567 becomes
				// 12.346.
				QPrecision precision5 = new QPrecision(QPrecisionType.DecimalPlaces, 3);

				double pres = precision5.Round(CoreUnitDatabase.Convert(QUnitCategoryID.Pressure, QUnitID.Pressure_Bars_absolute, tmpStreamData.Stream.Pressure));
				tmpgrid.SetGridCellText(i, 0, this.NumberToText(pres));
				tmpgrid.SetGridCellAlignment(i, 0, StringAlignment.Center);

				double temp = precision5.Round(CoreUnitDatabase.Convert(QUnitCategoryID.Temperature, QUnitID.Temperature_Degrees_Centigrade, tmpStreamData.Stream.Temperature));
				tmpgrid.SetGridCellText(i, 1, this.NumberToText(temp));
				tmpgrid.SetGridCellAlignment(i, 1, StringAlignment.Center);

				double oilFlow = precision5.Round(CoreUnitDatabase.Convert(QUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_day, tmpStreamData.Stream.HCVolumeFlow));
				tmpgrid.SetGridCellText(i, 2, this.NumberToText(oilFlow));
				tmpgrid.SetGridCellAlignment(i, 2, StringAlignment.Center);

				double waterFlow = precision5.Round(CoreUnitDatabase.Convert(QUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_day, tmpStreamData.Stream.WaterVolumeFlow));
				tmpgrid.SetGridCellText(i, 3, this.NumberToText(waterFlow));
				tmpgrid.SetGridCellAlignment(i, 3, StringAlignment.Center);

                // The gas flow is read in its million-standard-cubic-feet-per-day property and
                // passed to Convert with the matching unit ID.
                double gasFlowmmsforecuftd = tmpStreamData.Stream.GasStandardVolumeFlowMMSCFperDay;
                double gasFlow = precision5.Round(CoreUnitDatabase.Convert(QUnitCategoryID.GasVolumeFlow, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, gasFlowmmsforecuftd));
				tmpgrid.SetGridCellText(i, 4, this.NumberToText(gasFlow));
				tmpgrid.SetGridCellAlignment(i, 4, StringAlignment.Center);

				double oilDens = precision5.Round(CoreUnitDatabase.Convert(QUnitCategoryID.DensityOil, QUnitID.Liquid_density_Kilograms_per_cubic_metre, tmpStreamData.Stream.HCDensity));
				tmpgrid.SetGridCellText(i, 5, this.NumberToText(oilDens));
				tmpgrid.SetGridCellAlignment(i, 5, StringAlignment.Center);

				// Gas MW is rounded but not converted, which matches its heading without a unit.
				tmpgrid.SetGridCellText(i, 6, this.NumberToText(precision5.Round(tmpStreamData.Stream.GasMW)));
				tmpgrid.SetGridCellAlignment(i, 6, StringAlignment.Center);
			}
			tmpgrid.Draw(gfx);
		}

		/// <summary>
		/// Only an exact zero prints as "-". Because values are rounded first, 0.0004 also shows as
		/// "-". Other values use double.ToString with the current culture.
		/// </summary>
		string NumberToText(double Number) {
			return Number == 0d ? "-" : Number.ToString();
		}

		/// <summary>
		/// Splits the clip bounds around the middle with a 20-unit gap. For a clip 1000 high
		/// starting at 0, the schematic gets 0 to 490 and the table gets 510 to 1000.
		/// </summary>
		public override bool PrintPage(Graphics gfx) {

			//Print schematic
			RectangleF SchematicRect = RectangleF.FromLTRB(
				gfx.ClipBounds.Left,
				gfx.ClipBounds.Top,
				gfx.ClipBounds.Right,
				gfx.ClipBounds.Top + gfx.ClipBounds.Height/2-10
				);

			_sch.DrawToGraphics(gfx, Rectangle.Round(SchematicRect));

			RectangleF _DataRect = RectangleF.FromLTRB (
				gfx.ClipBounds.Left,
				gfx.ClipBounds.Top + gfx.ClipBounds.Height / 2 +10,
				gfx.ClipBounds.Right,
				gfx.ClipBounds.Bottom
				);

			// Narrows the clip to the lower rectangle before PrintData runs, and the clip stays
			// set after this method returns.
			gfx.SetClip(_DataRect);

			PrintData(gfx);

			return true;
		}
	}
}
