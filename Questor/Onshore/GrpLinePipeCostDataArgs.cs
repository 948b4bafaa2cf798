/*
 * Picks an above-ground key and a below-ground key for a design pressure in barg. Each is taken
 * from the first threshold the pressure does not exceed, or from the last entry when the pressure
 * is above every threshold.
 */
using System.Collections.Generic;
using System.Linq;

namespace RalnoTo.Questor.Onshore
{
	public class GrpLinePipeCostDataArgs
	{
		public GrpLinePipeCostDataArgs(double designPressure_barg)
		{
			AboveGroundEnum = GetAboveGroundEnum(designPressure_barg);
			BelowGroundEnum = GetBelowGroundEnum(designPressure_barg);
		}

		public int AboveGroundEnum { get; private set; }

		public int BelowGroundEnum { get; private set; }

		#region Keys

		/// <summary>
		/// Walks the entries as listed and returns the first one whose key is at least the
		/// pressure. For example, 8 barg skips 6 and 7 and returns 7100101, exactly 6 returns
		/// 7100061, and 40 falls through to Values.Last(), giving 7100181.
		/// </summary>
		private static int GetAboveGroundEnum(double designPressure_barg)
		{
			foreach (KeyValuePair<double, int> enumPair in AboveGroundEnums)
			{
				if (designPressure_barg <= enumPair.Key)
				{
					return enumPair.Value;
				}
			}
			return AboveGroundEnums.Values.Last();
		}

		/// <summary>
		/// Same rule applied to BelowGroundEnums. A NaN pressure fails every comparison and also
		/// lands on the last entry, 7100191.
		/// </summary>
		private static int GetBelowGroundEnum(double designPressure_barg)
		{
			foreach (KeyValuePair<double, int> enumPair in BelowGroundEnums)
			{
				if (designPressure_barg <= enumPair.Key)
				{
					return enumPair.Value;
				}
			}
			return BelowGroundEnums.Values.Last();
		}

		private static readonly Dictionary<double, int> AboveGroundEnums = new Dictionary<double, int>
		{
			{ 6d, 7100061 },
			{ 7d, 7100081 },
			{ 10d, 7100101 },
			{ 16d, 7100121 },
			{ 20d, 7100141 },
			{ 25d, 7100161 },
			{ 32d, 7100181 }
		};

		private static readonly Dictionary<double, int> BelowGroundEnums = new Dictionary<double, int>
		{
			{ 6d, 7100071 },
			{ 7d, 7100091 },
			{ 10d, 7100111 },
			{ 16d, 7100131 },
			{ 20d, 7100151 },
			{ 25d, 7100171 },
			{ 32d, 7100191 }
		};

		#endregion Keys
	}
}
