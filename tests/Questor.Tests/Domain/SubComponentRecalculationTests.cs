using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using Xunit;

namespace Questor.Tests.Domain
{
    /// <summary>
    /// A sub-component's technical values recalculated through its calculation manager after a
    /// value they depend on changes: the utilities of an onshore pipeline station.
    /// </summary>
    [Collection("Unit database")]
    public class SubComponentRecalculationTests
    {
        /// <summary>A station with no power generation and no equipment.</summary>
        private sealed class Station : IPipelineOnshoreStationUtilitiesAdapter
        {
            public bool IsAllLiquid => true;
            public bool HasPowerGeneration => false;
            public bool IsPowerFuelSupplyDiesel => false;
            public bool IsPowerFromMicroturbine => false;
            public double EquipmentWeightLiquidPumping_te => 0;
            public double EquipmentWeightGasCompression_te => 0;
            public double EquipmentWeightReducerSkid_te => 0;
            public double EquipmentWeightMeteringSkid_te => 0;
            public double EquipmentWeightPigLauncherSkid_te => 0;
            public double EquipmentWeightPigReceiverSkid_te => 0;
            public double EquipmentWeightSectioningSkid_te => 0;
            public double EquipmentWeightSafety_te => 0;
            public double EquipmentWeightPowerGeneration_te => 0;
            public double EquipmentWeightPowerDistribution_te => 0;
        }

        public SubComponentRecalculationTests()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
        }

        [Fact]
        public void AWeightFollowsThePresentFlagItDependsOn()
        {
            var utilities = new PipelineOnshoreStationUtilities("Utilities", new Station());
            QValue present = utilities.Properties[PipelineOnshoreStationUtilities.PropertyName.OtherPresent];
            QValue weight = utilities.Properties[PipelineOnshoreStationUtilities.PropertyName.OtherWeight];

            utilities.Recalculate(present);
            Assert.False(present.ToBoolean());
            Assert.True(weight.IsNull);

            // The user switches the system on; the locked flag survives the recalculation and
            // the weight that depends on it is recalculated.
            present.Parse(true);
            present.IsLocked = true;
            utilities.Recalculate(present);

            Assert.True(present.ToBoolean());
            Assert.False(weight.IsNull);
            Assert.Equal(0.0, weight.ToDouble(QUnitID.Mass_Tonnes));
        }
    }
}
