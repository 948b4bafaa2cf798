/*
 * Holds the cross-sections a cable family may use and answers area and current-rating questions
 * about them. A subclass passes its supported areas to the constructor. The constructor looks each
 * one up in a shared static table and copies its area, AC rating and DC rating into three private
 * arrays that stay index-aligned. Each query reads those arrays: it selects the AC or DC column by
 * current type and hands the columns to the Lookup helpers, and the display list converts each
 * area to a chosen unit.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using RalnoTo.Questor.Core.Technical.Calculations;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component {
	public abstract partial class ConductorArea {
		/// <summary>
		/// Areas not in the table are skipped silently and input order is kept, so input {35, 40,
		/// 50} gives sizes {35, 50}, AC {190, 225} and DC {195, 240}; input with no known area
		/// leaves all three arrays empty.
		/// </summary>
		protected ConductorArea(double[] supportedAreas_mm2) {
			var areas = new List<double>();
			var ampacities_Ac_A = new List<double>();
			var ampacities_Dc_A = new List<double>();

			foreach (var area in supportedAreas_mm2) {
				// TryGetValue compares doubles exactly, so only the Area_mm2 constants themselves
				// match.
				if (!Areas.TryGetValue(area, out var capability)) continue;

				areas.Add(capability.Area_mm2);
				ampacities_Ac_A.Add(capability.Ampacity_Ac_A);
				ampacities_Dc_A.Add(capability.Ampacity_Dc_A);
			}

			Size_mm2 = areas.ToArray();
			Ampacity_Ac_A = ampacities_Ac_A.ToArray();
			Ampacity_Dc_A = ampacities_Dc_A.ToArray();
		}

		/// <summary>
		/// Shared by every subclass; each row pairs an area in mm² with its AC and DC ratings in
		/// amperes, for example 95 mm² carries 300 A AC and 343 A DC.
		/// </summary>
		private static readonly IReadOnlyDictionary<double, Capability> Areas = new Dictionary<double, Capability>() {
			// IEC 60287, Table 4, Copper Stranded, Trefoil, 318K (45 deg Celsius)
			{ Area_mm2.Area0035, new Capability(area_mm2: Area_mm2.Area0035, ampacity_Ac_A:  190.00, ampacity_Dc_A:  195.00) },
			{ Area_mm2.Area0050, new Capability(area_mm2: Area_mm2.Area0050, ampacity_Ac_A:  225.00, ampacity_Dc_A:  240.00) },
			{ Area_mm2.Area0070, new Capability(area_mm2: Area_mm2.Area0070, ampacity_Ac_A:  260.00, ampacity_Dc_A:  290.00) },
			{ Area_mm2.Area0095, new Capability(area_mm2: Area_mm2.Area0095, ampacity_Ac_A:  300.00, ampacity_Dc_A:  343.00) },
			{ Area_mm2.Area0120, new Capability(area_mm2: Area_mm2.Area0120, ampacity_Ac_A:  340.00, ampacity_Dc_A:  392.00) },
			{ Area_mm2.Area0150, new Capability(area_mm2: Area_mm2.Area0150, ampacity_Ac_A:  375.00, ampacity_Dc_A:  441.00) },
			{ Area_mm2.Area0185, new Capability(area_mm2: Area_mm2.Area0185, ampacity_Ac_A:  420.00, ampacity_Dc_A:  500.00) },
			{ Area_mm2.Area0240, new Capability(area_mm2: Area_mm2.Area0240, ampacity_Ac_A:  480.00, ampacity_Dc_A:  583.00) },
			{ Area_mm2.Area0300, new Capability(area_mm2: Area_mm2.Area0300, ampacity_Ac_A:  530.00, ampacity_Dc_A:  662.00) },
			{ Area_mm2.Area0400, new Capability(area_mm2: Area_mm2.Area0400, ampacity_Ac_A:  590.00, ampacity_Dc_A:  765.00) },
			{ Area_mm2.Area0500, new Capability(area_mm2: Area_mm2.Area0500, ampacity_Ac_A:  655.00, ampacity_Dc_A:  883.00) },
			{ Area_mm2.Area0630, new Capability(area_mm2: Area_mm2.Area0630, ampacity_Ac_A:  715.00, ampacity_Dc_A: 1023.00) },
			{ Area_mm2.Area0800, new Capability(area_mm2: Area_mm2.Area0800, ampacity_Ac_A:  775.00, ampacity_Dc_A: 1175.00) },
			{ Area_mm2.Area1000, new Capability(area_mm2: Area_mm2.Area1000, ampacity_Ac_A:  825.00, ampacity_Dc_A: 1335.00) },
			{ Area_mm2.Area1200, new Capability(area_mm2: Area_mm2.Area1200, ampacity_Ac_A:  855.00, ampacity_Dc_A: 1458.00) },
			{ Area_mm2.Area1400, new Capability(area_mm2: Area_mm2.Area1400, ampacity_Ac_A:  900.00, ampacity_Dc_A: 1594.00) },
			{ Area_mm2.Area1600, new Capability(area_mm2: Area_mm2.Area1600, ampacity_Ac_A:  950.00, ampacity_Dc_A: 1720.00) },
			{ Area_mm2.Area1800, new Capability(area_mm2: Area_mm2.Area1800, ampacity_Ac_A:  990.00, ampacity_Dc_A: 1830.00) },
			{ Area_mm2.Area2000, new Capability(area_mm2: Area_mm2.Area2000, ampacity_Ac_A: 1030.00, ampacity_Dc_A: 1953.00) },
			{ Area_mm2.Area2200, new Capability(area_mm2: Area_mm2.Area2200, ampacity_Ac_A: 1065.00, ampacity_Dc_A: 2062.00) },
			{ Area_mm2.Area2400, new Capability(area_mm2: Area_mm2.Area2400, ampacity_Ac_A: 1100.00, ampacity_Dc_A: 2170.00) },
			{ Area_mm2.Area2600, new Capability(area_mm2: Area_mm2.Area2600, ampacity_Ac_A: 1130.00, ampacity_Dc_A: 2275.00) },
			{ Area_mm2.Area2800, new Capability(area_mm2: Area_mm2.Area2800, ampacity_Ac_A: 1160.00, ampacity_Dc_A: 2373.00) },
			{ Area_mm2.Area3000, new Capability(area_mm2: Area_mm2.Area3000, ampacity_Ac_A: 1190.00, ampacity_Dc_A: 2473.00) },
			{ Area_mm2.Area3200, new Capability(area_mm2: Area_mm2.Area3200, ampacity_Ac_A: 1220.00, ampacity_Dc_A: 2560.00) },
		};

		/// <summary>
		/// Converts the quantity to square millimetres so a size given in any area unit is checked
		/// against the same mm² list.
		/// </summary>
		public bool IsValidOption(QValue conductorSize) {
			var area_mm2 = conductorSize.ToDouble(QUnitID.Area_Square_millimetre);

			return IsValidOption(area_mm2);
		}

		public bool IsValidOption(double conductorSize_mm2) {
			// Linear scan comparing through Maths.Equal; an empty size list returns false.
			foreach (var option in Size_mm2) {
				if (Maths.Equal(conductorSize_mm2, option)) return true;
			}

			return false;
		}

		/// <summary>
		/// Passes the chosen rating column and Size_mm2 to Lookup.NextLargest, then passes that
		/// result through NextLargest again with Size_mm2 on both sides, so the returned value is
		/// taken from the size list; a current type other than AC or DC throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public double Lookup_mm2(double ampacity_A, CurrentType currentType) {
			double[] ampacities;

			switch (currentType) {
				case CurrentType.Ac : ampacities = Ampacity_Ac_A; break;
				case CurrentType.Dc : ampacities = Ampacity_Dc_A; break;
				default : throw new ArgumentOutOfRangeException(nameof(currentType), currentType, "Unknown current type argument");
			}

			var closest = Lookup.NextLargest(ampacities, Size_mm2, lookupIndex: ampacity_A);
			return Lookup.NextLargest(Size_mm2, Size_mm2, lookupIndex: closest);
		}

		/// <summary>
		/// Mirror of Lookup_mm2: the area is keyed against Size_mm2 to reach the chosen rating
		/// column, then passed through NextLargest over that rating column alone.
		/// </summary>
		public double Lookup_A(double conductorArea_mm2, CurrentType currentType) {
			double[] ampacities;

			switch (currentType) {
				case CurrentType.Ac : ampacities = Ampacity_Ac_A; break;
				case CurrentType.Dc : ampacities = Ampacity_Dc_A; break;
				default : throw new ArgumentOutOfRangeException(nameof(currentType), currentType, "Unknown current type argument");
			}

			var closest = Lookup.NextLargest(Size_mm2, ampacities, lookupIndex: conductorArea_mm2);
			return Lookup.NextLargest(ampacities, ampacities, lookupIndex: closest);
		}

		public double GetMaximumAmpacity_A(CurrentType currentType) {
			double[] ampacities;

			switch (currentType) {
				case CurrentType.Ac : ampacities = Ampacity_Ac_A; break;
				case CurrentType.Dc : ampacities = Ampacity_Dc_A; break;
				default : throw new ArgumentOutOfRangeException(nameof(currentType), currentType, "Unknown current type argument");
			}

			// The last entry is the highest rating only when the subclass lists its areas in
			// ascending order, as the table does; with empty arrays GetUpperBound gives -1 and the
			// index throws.
			return ampacities[ampacities.GetUpperBound(0)];
		}

		public double SelectClosestArea_mm2(double area_mm2) {
			return Lookup.SelectClosest(area_mm2, Size_mm2);
		}

		/// <summary>
		/// Each entry uses the converted area as both key and value, in Size_mm2 order, since
		/// ListDictionary keeps insertion order.
		/// </summary>
		public ListDictionary GetDisplayList(QUnitID displayUnit) {
			var list = new ListDictionary();
			var areaCategory = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.AreaMedium);

			foreach (var mm2 in Size_mm2) {
				var display = areaCategory.Convert(QUnitID.Area_Square_millimetre, displayUnit, mm2);
				// ListDictionary.Add throws ArgumentException on a repeated key, so duplicate
				// supported areas, or two areas that convert to the same display value, make this
				// call fail.
				AddToList(list, display);
			}

			return list;
		}

		private static void AddToList(ListDictionary list, double area_displayUnit) =>
			list.Add(area_displayUnit, area_displayUnit);

		/// <summary>
		/// Set once in the constructor; position i in each array describes the same cross-section.
		/// </summary>
		private double[] Size_mm2 { get; }
		private double[] Ampacity_Ac_A { get; }
		private double[] Ampacity_Dc_A { get; }
	}
}
