using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using Xunit;

namespace Questor.Tests.Project
{
	/// <summary>
	/// The production profile of a new offshore oil field, recalculated as the profile editor's OK
	/// (frmProfileEdit, opened from Project > Production profile) recalculates it.
	/// </summary>
	[Collection("Unit database")]
	public class ProductionProfileTests
	{
		[Fact]
		public void AnOilPlateauGivesItsYearlyVolumeAndTheReserves()
		{
			CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
			ProductionProfile profile = Schematic.NewProjectTests.NewProjectProfile(true, "Europe", "Norway", "North Sea", "TechData/OffTechNorthSea.qft", "CostData/OffCostNorthSea.qfc");
			QProperties field = profile.Properties;
			// Typed into the profile editor: a plateau of 6000 m3/d for 5 years.
			field["OilPlateauRate"].Parse(6000.0, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
			field["OilPlateauRate"].IsLocked = true;
			field["PlateauDuration"].Parse(5.0, QUnitID.Time_Years);
			field["PlateauDuration"].IsLocked = true;
			profile.RecalculateProductionProfile();
			double[] oil = (double[])field["OilProfile"].ToArray(QUnitID.Liquid_volume_Cubic_metre);

			Assert.Equal(6000.0 * field["OnstreamDays"].ToDouble(QUnitID.Time_Days), oil.Max(), 0);
			// The profile form's check on OK: the cumulative production is within 1 % of the reserves.
			Assert.InRange(oil.Sum() / field["OilReserves"].ToDouble(QUnitID.Liquid_volume_Cubic_metre), 0.99, 1.01);
		}
	}
}
