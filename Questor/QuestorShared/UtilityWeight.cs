/*
 * Enforces a minimum skid weight in place. A missing or null value is left as it is, zero or
 * negative weights become 0, and positive weights under 1 t are raised to 1 t, so 0.4 t becomes 1
 * t.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;


namespace RalnoTo.Questor.QuestorShared
{
	public static class UtilityWeight
	{
		private const double MinimumWeightPerSkid_te = 1.0;

		#region Public Methods

		public static void EnsureAtLeastMinimumWeight(QValue WeightQValue)
		{
			if (WeightQValue != null && !WeightQValue.IsNull)
			{
				double weight_te = WeightQValue.ToDouble(QUnitID.Mass_Tonnes);
				double zeroOrAtLeastMinimumWeight_te = (weight_te <= 0.0) ? 0.0 : Math.Max(MinimumWeightPerSkid_te, weight_te);
				WeightQValue.Parse(zeroOrAtLeastMinimumWeight_te, QUnitID.Mass_Tonnes);
			}
		}

		#endregion
	}
}
