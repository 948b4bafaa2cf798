using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using Xunit;

namespace Questor.Tests.Components
{
    /// <summary>
    /// An offshore power cable sized from the power it carries and costed from its length.
    /// </summary>
    [Collection("Unit database")]
    public class PowerCableOffshoreTests
    {
        public PowerCableOffshoreTests()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
        }

        [Fact]
        public void MorePowerRaisesTheVoltageOnRecalculation()
        {
            var cable = new PowerCableOffshore("Cable");
            QProperties p = ((IQTechnicalEngine)cable).Properties;
            ((IQTechnicalEngine)cable).Calculate();
            // 50 MW AC at 33 kV is about 875 A, which the largest copper conductor still carries.
            Assert.Equal(33.0, p["Voltage"].ToDouble(QUnitID.Voltage_kiloVolts));

            p["Power"].Parse(100.0, QUnitID.Mechanical_power_Megawatts);
            p["Power"].IsLocked = true;
            ((IRecalculable)cable).Recalculate(p["Power"]);

            // 1750 A at 33 kV is past every conductor; at 66 kV the current halves.
            Assert.Equal(66.0, p["Voltage"].ToDouble(QUnitID.Voltage_kiloVolts));
            Assert.True(cable.ConductorArea.IsValidOption(p["ConductorSize2"]));
        }

        [Fact]
        public void TheCableCostFollowsItsLength()
        {
            var cable = new PowerCableOffshore("Cable");
            QProperties p = ((IQTechnicalEngine)cable).Properties;
            ((IQTechnicalEngine)cable).Calculate();
            ((IQCostEngine)cable).Calculate();
            double tenKm = ((IQCostEngine)cable).RootCostValue.ExtractCost("Cable");

            p["Length"].Parse(20.0, QUnitID.Length_Kilometres);
            ((IQTechnicalEngine)cable).Calculate();
            ((IQCostEngine)cable).Calculate();

            Assert.True(tenKm > 0);
            // Twice the length is twice the cable, up to the rounding of each line to thousands.
            Assert.InRange(((IQCostEngine)cable).RootCostValue.ExtractCost("Cable") / tenKm, 1.999, 2.001);
            // Laying takes longer too, so the lay spread's days grow with the length.
            Assert.True(p["CableLaySpreadCableLaying"].ToDouble(QUnitID.Time_Days) > 0);
        }

        [Fact]
        public void DesignIsAPercentageOfMaterialsAndInstallationAndReachesTheCapexSummary()
        {
            var cable = new PowerCableOffshore("Cable");
            ((IQTechnicalEngine)cable).Calculate();
            ((IQCostEngine)cable).Calculate();
            QCostValue root = ((IQCostEngine)cable).RootCostValue;
            QCostValue design = root.ReturnQCostValue("Design");

            double baseCost = root.ExtractCost("Materials") + root.ExtractCost("Installation");
            Assert.Equal(baseCost, root.ExtractCost(design.PercentageOf));
            Assert.Equal(Maths.Round(design.Percentage / 100.0 * baseCost, -3), root.ExtractCost("Design"));

            // The capex summary splits the design & project management group into its two lines.
            var summary = ((IQCostEngine)cable).CapexCostSummary;
            Assert.Equal(root.ExtractCost("Design"), summary[SummaryCostType.Design].Cost);
            Assert.True(summary[SummaryCostType.Design].Cost > 0);
            Assert.True(summary[SummaryCostType.ProjectManagement].Cost > 0);
        }
    }
}
