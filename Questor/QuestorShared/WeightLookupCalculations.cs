/*
 * Looks up a skid weight in a database table by a duty value, and splits the duty over several
 * skids when it exceeds the table's largest entry. The four overloads chain inward. The first
 * converts the QValue input to a double in the lookup unit, the next writes the weight into
 * qvWeight, the next writes the skid count into qvNumberOfSkids, and the innermost does the
 * lookup.
 */
#region Imports 

using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

#endregion

// ReSharper disable once CheckNamespace
namespace RalnoTo.Questor.QuestorShared
{
	public static class WeightLookupCalculations
	{
		public static void SkidWeightCalculation<TTableColumn>(DBReader dbreader, DataItem dataItem, QValue qvLookupValue, TTableColumn lookupColumn, QUnitID lookupColumnUnit,
			TTableColumn columnToReturn, QUnitID returnColumnUnit, QValue qvWeight, QValue qvNumberOfSkids) where TTableColumn : IConvertible
		{
			double lookupValue = qvLookupValue.ToDouble(lookupColumnUnit);

			SkidWeightCalculation(dbreader, dataItem, lookupValue, lookupColumn, lookupColumnUnit, columnToReturn, returnColumnUnit, qvWeight, qvNumberOfSkids);
		}

		public static void SkidWeightCalculation<TTableColumn>(DBReader dbreader, DataItem dataItem,
			double lookupValue, TTableColumn lookupColumn, QUnitID lookupColumnUnit, TTableColumn columnToReturn, QUnitID returnColumnUnit,
			QValue qvWeight, QValue qvNumberOfSkids) where TTableColumn : IConvertible
		{
			double weight = SkidWeightCalculation(dbreader, dataItem, lookupValue, lookupColumn, lookupColumnUnit, columnToReturn, returnColumnUnit, qvNumberOfSkids);

			qvWeight.Parse(weight, returnColumnUnit);
		}

		public static double SkidWeightCalculation<TTableColumn>(DBReader dbreader, DataItem dataItem,
			double lookupValue, TTableColumn lookupColumn, QUnitID lookupColumnUnit, TTableColumn columnToReturn, QUnitID returnColumnUnit,
			QValue qvNumberOfSkids) where TTableColumn : IConvertible
		{
			int numberOfSkids;

			double weight = SkidWeightCalculation(dbreader, dataItem, lookupValue, lookupColumn, lookupColumnUnit, columnToReturn, returnColumnUnit, out numberOfSkids);

			qvNumberOfSkids.Parse(numberOfSkids);

			return weight;
		}

		public static double SkidWeightCalculation<TTableColumn>(DBReader dbreader, DataItem dataItem,
			double lookupValue, TTableColumn lookupColumn, QUnitID lookupColumnUnit, TTableColumn columnToReturn, QUnitID returnColumnUnit,
			out int numberOfSkids) where TTableColumn : IConvertible
		{
			int skids = 1;

			// The largest value in the lookup column, in the lookup unit, sets the capacity of one
			// skid.
			double maxLookup = dbreader.GetMaxFromTable(dataItem, lookupColumn, lookupColumn, lookupColumnUnit);
			if (lookupValue > maxLookup)
			{
				// For example, a value of 25 against a maximum of 10 gives skids =
				// Maths.RoundUp(2.5), such as 3, and each skid is then looked up at 25 / 3 ≈ 8.33.
				skids = Maths.RoundUp(lookupValue / maxLookup);

				lookupValue /= skids;
			}

			// The per-skid table value is multiplied by the count to give the total weight; values
			// at or under the maximum keep one skid and are not split.
			double weight = dbreader.GetItemFromTable(dataItem, lookupValue, lookupColumn, lookupColumnUnit, columnToReturn, returnColumnUnit) * skids;

			numberOfSkids = skids;

			return weight;
		}
	}
}
