using System.IO;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using Xunit;

namespace Questor.Tests.Components
{
    /// <summary>
    /// The power of the onshore components: an onshore pipeline station's demand and generation, and
    /// a production facility's power generation.
    /// </summary>
    [Collection("Unit database")]
    public class OnshorePowerTests
    {
        /// <summary>
        /// On a new onshore oil project's export line split in two sections, the station between
        /// them ticked as a booster, as its Booster box does: the station calculates its power, the
        /// pumping demand counted in the total, the generation derated at the project's hottest month.
        /// </summary>
        [Fact]
        public void ABoosterStationCalculatesItsPower()
        {
            DomainManager.Instance().ResetDatabases();
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            QFieldDevProject project = Schematic.NewProjectTests.NewDefaultOnshoreProject();
            PipelineOnshore pipeline = project.ComponentsSorted.OfType<PipelineOnshore>().Single();
            pipeline.AddPipelineSection(1);
            PipelineOnshoreStation station = pipeline.GetStations().ElementAt(1);
            QValue booster = station.Properties[PipelineOnshoreStation.PropertyName.FunctionBooster];
            booster.Parse(true);
            station.Recalculate(booster);

            QProperties power = ((IQTechnicalEngine)station.Power).Properties;
            double Kw(string name) => power[name].ToDouble(QUnitID.Mechanical_power_Kilowatts);
            Assert.False(power[PipelineOnshoreStationPower.PropertyName.LiquidPumping].IsNull);
            Assert.True(Kw(PipelineOnshoreStationPower.PropertyName.Total) > 0);
            Assert.Equal(Kw(PipelineOnshoreStationPower.PropertyName.LiquidPumping) + Kw(PipelineOnshoreStationPower.PropertyName.Utilities)
                + Kw(PipelineOnshoreStationPower.PropertyName.ControlAndCommunications) + Kw(PipelineOnshoreStationPower.PropertyName.Safety)
                + Kw(PipelineOnshoreStationPower.PropertyName.BaseLoad), Kw(PipelineOnshoreStationPower.PropertyName.Total), 6);
            QProperties generation = ((IQTechnicalEngine)station.Power.GenerationAndDistribution).Properties;
            Assert.Equal(project.FieldDevProfile.Properties["MaxMonthlyAmbientTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade),
                generation["DeratingAmbientTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade), 6);
        }

        /// <summary>
        /// A production facility's power generation made by its public constructor, with no adapter
        /// from its facility, calculates on its default adapter: no demand, derated at 0 °C.
        /// </summary>
        [Fact]
        public void APowerGenerationOnItsDefaultAdapterCalculates()
        {
            DomainManager.Instance().ResetDatabases();
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            string dir = System.AppDomain.CurrentDomain.BaseDirectory;
            DomainManager.Instance().SetOnshoreTechnicalDatabase(Path.Combine(dir, "TechData", "OnTechNorthAmerica.qnt"));
            DomainManager.Instance().SetOnshoreCostDatabase(Path.Combine(dir, "CostData", "OnCostNorthAmerica.qnc"));

            var powerGeneration = new ProductionFacilityPowerGeneration("Power generation");
            ((IQTechnicalEngine)powerGeneration).Calculate();

            Assert.Equal(0.0, ((IQTechnicalEngine)powerGeneration).Properties["RequirementTotalDemand"].ToDouble(QUnitID.Mechanical_power_Kilowatts));
            QProperties generation = ((IQTechnicalEngine)powerGeneration.PowerGenerationAndDistribution).Properties;
            Assert.Equal(0.0, generation["DeratingAmbientTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade), 6);
        }
    }
}
