/*
 * Tests the offshore Pipeline on the links it accepts, its flow-type flags, its cost sheet, its
 * installation vessels, its scrap steel, its design pressure rating and its heat loss. The
 * constructor loads the metric unit set and the offshore technical data before each test.
 * NewLinkedPipeline builds a small project whose source and sink are joined through the pipeline,
 * and the cost, vessel and scrap tests read its recalculated sheets. The heat loss tests skip the
 * component: they fill a bare property bag with InsulatedOffshoreLine, run HeatLoss.Calculate on
 * it, and compare the result with the exponential approach to the sea that OutletTemperature_degC
 * works out by hand.
 */
using System.IO;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Domain.Project;
using Xunit;

namespace Questor.Tests.Components
{
    /// <summary>
    /// The offshore pipeline: the links it accepts, the flow rules its neighbours read and its cost sheet.
    /// </summary>
    [Collection("Unit database")]
    public class PipelineTests
    {
        /// <summary>
        /// xUnit builds a new instance for each fact, so this setup runs before every test; the
        /// shared "Unit database" collection keeps these tests from running alongside others that
        /// change the same global unit set and database readers.
        /// </summary>
        public PipelineTests()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            // The installation vessels read their diameter range from the offshore technical data.
            JetDBReader.SetJetOffshoreTechnicalDBReader(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "TechData", "OffTechNorthSea.qft"));
        }

        [Fact]
        public void APipelineTakesOneSinkDownstreamAndNoBarge()
        {
            // A pipeline with no project is enough for the link and flow-type rules.
            var pipeline = new Pipeline("PL1", null);
            var sink = new Sink("S1") { ComponentType = ComponentType.SINK };

            // Both this object and the later sinks are Sink instances, so only the ComponentType
            // set on each decides whether the link is refused or accepted.
            Assert.False(pipeline.IsLinkValid(new Sink("B") { ComponentType = ComponentType.BARGE }, LinkDirection.INPUT));
            pipeline.AttachNeighbourComponent(sink, LinkDirection.OUTPUT);
            // Once one sink is attached downstream, a second downstream sink is refused, while a
            // sink upstream (next line) is still accepted.
            Assert.False(pipeline.IsLinkValid(new Sink("S2") { ComponentType = ComponentType.SINK }, LinkDirection.OUTPUT));
            Assert.True(pipeline.IsLinkValid(new Sink("S3") { ComponentType = ComponentType.SINK }, LinkDirection.INPUT));
        }

        [Fact]
        public void ATwoPhaseLineIsMultiphaseAndAGasLineIsAllGas()
        {
            var pipeline = new Pipeline("PL1", null);

            ((IComponentPipeline)pipeline).SetFlowType((int)FlowType.TwoPhase);
            Assert.True(pipeline.IsMultiphase());
            Assert.False(pipeline.IsAllGas());

            ((IComponentPipeline)pipeline).SetFlowType((int)FlowType.Gas);
            Assert.False(pipeline.IsMultiphase());
            Assert.True(pipeline.IsAllGas());
        }

        /// <summary>A pipeline added on a source-to-sink link as frmPipeline adds it (see SchematicComponentTests).</summary>
        private static Pipeline NewLinkedPipeline()
        {
            // Only the tests that use this helper read cost data, so the cost reader is set here
            // rather than in the constructor.
            JetDBReader.SetJetOffshoreCostDBReader(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "CostData", "OffCostNorthSea.qfc"));
            ProductionProfile profile = new RalnoTo.Questor.Domain.Factory.ProductionProfileFactory().Create();
            profile.Properties["OffOn"].Parse(true);
            var project = new QFieldDevProject("Field", profile);
            QFieldDevComponent source = Domain.ProjectCostsTests.Place(project, ComponentType.SOURCE);
            QFieldDevComponent sink = Domain.ProjectCostsTests.Place(project, ComponentType.SINK);
            var pipeline = (Pipeline)DomainManager.Instance().CreateComponent(ComponentType.PIPELINE, "Offshore pipeline  1", project, "");
            pipeline.CalculationOn();
            project.AddComponent(pipeline);
            // Both links must succeed; because && stops at the first false, a failed first link
            // also fails the assert.
            Assert.True(project.CreateLink(source, pipeline) && project.CreateLink(pipeline, sink));
            sink.ApplyChanges();
            return pipeline;
        }

        [Fact]
        public void AWeightCoatedPipelinePricesItsWeightCoatAndItsDesignTakesItsEndsHours()
        {
            // Weight coating ticked on its input sheet.
            Pipeline pipeline = NewLinkedPipeline();
            // Locking before ForceParse keeps the ticked value as typed input, so ApplyChanges
            // recalculates around it.
            QValue weightCoat = ((IQTechnicalEngine)pipeline).Properties["WeightCoatYN"];
            weightCoat.IsLocked = true;
            weightCoat.ForceParse(true);
            pipeline.ApplyChanges();

            QCostValue root = ((IQCostEngine)pipeline).RootCostValue;
            QCostValue line = root.ReturnQCostValue("WeightCoat");
            // Line-pipe design hours are a rate per metre times the line's length in metres.
            double lineHours = pipeline.TechnicalDatabase.GetItem(DataItem.PipelineDesignMhsLinePipe, QUnitID.Man_time_per_length_Man_hours_per_metre) *
                               ((IQTechnicalEngine)pipeline).Properties["Length"].ToDouble(QUnitID.Length_Metres);
            // One termination allowance for each of the line's two ends.
            double endsHours = 2 * pipeline.TechnicalDatabase.GetItem(DataItem.PipelineDesignMhsTermination, QUnitID.Man_time_Man_hours);

            Assert.True(line.UnitRate > 0 && (double)line.CostValue > 0);
            // A priced row's cost is its quantity times its unit rate.
            Assert.Equal(line.Quantity * line.UnitRate, (double)line.CostValue, 6);
            // The check uses >= because the design row may carry hours beyond these two terms; the
            // message shows both terms if it fails.
            Assert.True(root.ReturnQCostValue("Design").Quantity >= lineHours + endsHours, lineHours + " / " + endsHours);
        }

        [Fact]
        public void ThePipelinesVesselsAreMobilisedForTheDaysTheirDataGives()
        {
            Pipeline pipeline = NewLinkedPipeline();
            // A 600 km line of the 2 in pipe sized for no flow keeps the lay vessel and the supply vessel at work.
            QValue length = ((IQTechnicalEngine)pipeline).Properties["Length"];
            length.IsLocked = true;
            length.ForceParse(600.0, QUnitID.Length_Kilometres);
            pipeline.ApplyChanges();

            var supply = (IQTechnicalEngine)pipeline.InstallationSubComponent.SubProject.FindComponentByName("Supply vessel");
            Assert.True(supply.Properties["Total"].ToDouble(QUnitID.Time_Days) > 0);
            // The expected mobilisation time is rounded to one decimal place before it is compared
            // with the vessel's value.
            double mobDemob_days = Maths.Round(pipeline.TechnicalDatabase.GetItem(DataItem.spoolMobAndDemobTimeUniversal, QUnitID.Time_Days), 1);
            Assert.Equal(mobDemob_days, supply.Properties["MobDemob"].ToDouble(QUnitID.Time_Days), 6);
            // So is the lay vessel.
            var layVessel = (IQTechnicalEngine)pipeline.InstallationSubComponent.SubProject.FindComponentByName(RalnoTo.Questor.Offshore.OffshoreInstallation.LayVesselTypeStringEn((RalnoTo.Questor.Offshore.LinePipeLayVessel)((IQTechnicalEngine)pipeline).Properties["LayVessel"].ToInt()));
            Assert.True(layVessel.Properties["Total"].ToDouble(QUnitID.Time_Days) > 0);
            // The expected value is the short-range anchor vessel's mobilisation time, so the
            // default line must pick that vessel type.
            Assert.Equal(Maths.Round(pipeline.TechnicalDatabase.GetItem(DataItem.layMobDemobTimeShortRangeAnchor, QUnitID.Time_Days), 1), layVessel.Properties["MobDemob"].ToDouble(QUnitID.Time_Days), 6);
        }

        [Fact]
        public void APipelinesScrapSteelForItsDecommissioningWeighsWhatItsLinePipeWeighs()
        {
            Pipeline pipeline = NewLinkedPipeline();
            pipeline.ApplyChanges();

            QProperties line = ((IQTechnicalEngine)pipeline).Properties;
            // The steel weight is computed from the line's own outer diameter, wall thickness,
            // length, buckle arrestors and material, with 0.0 passed as the third argument.
            double lineSteel_te = Weight.Calculate(line["StandardOD"].ToDouble(QUnitID.Length_Inches), line["WallThickness"].ToDouble(QUnitID.Length_Inches), 0.0,
                line["Length"].ToDouble(QUnitID.Length_Kilometres), line["BuckleArrestors"].ToBoolean(), (Material)line["Material"].ToInt());
            Assert.True(lineSteel_te > 0);
            Assert.Equal(lineSteel_te, pipeline.ScrapSteelWeightTe(), 6);
        }

        [Fact]
        public void APipelinesDesignPressureTakesOneAtmosphereOffItsMaximumPressureOnce()
        {
            // 181.5 bara is 180.49 barg, 207.56 barg with its margin: 3010 psig, so the 5,000 psig rating.
            Assert.Equal(5000.0, RalnoTo.Questor.QuestorShared.DesignPressure.CalculateDesignPressurePsig(181.5));
        }

        [Fact]
        public void AnInsulatedOilLineCoolsTowardTheSeaAtTheRateItsFlowsHeatCapacityAtTheInletTemperatureGives()
        {
            // 20 km of 10 in offshore line carrying 10,000 bbl/d of 850 kg/m3 oil in at 60 C, the sea at 4 C.
            QProperties line = InsulatedOffshoreLine(10000.0, 0.0);

            // The calculation writes the outlet temperature back into PipelineTemperature, which
            // held the 60 C inlet before this call.
            HeatLoss.Calculate(line, LineUsage.Offshore);

            // The flow's heat capacity is taken at the inlet's 60 C.
            double flowHeatCapacity_Btu_hr_F = HeatLoss.GetHeatTransfer_Btu_hr_F(10000.0, 0.0, 0.0, 20.0, 850.0, 60.0, 100.0);
            Assert.Equal(OutletTemperature_degC(line, flowHeatCapacity_Btu_hr_F), line["PipelineTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade), 6);
        }

        [Fact]
        public void AnInsulatedGasLineCoolsTowardTheSeaAtTheRateItsWholeGasFlowsHeatCapacityGives()
        {
            // The same line carrying 50 MMscf/d of gas of molecular weight 20.
            QProperties line = InsulatedOffshoreLine(0.0, 50.0);

            HeatLoss.Calculate(line, LineUsage.Offshore);

            // Here the gas is passed as 50.0e6 rather than the 50 MMscf/d the bag holds.
            double flowHeatCapacity_Btu_hr_F = HeatLoss.GetHeatTransfer_Btu_hr_F(0.0, 0.0, 50.0e6, 20.0, 850.0, 60.0, 100.0);
            Assert.Equal(OutletTemperature_degC(line, flowHeatCapacity_Btu_hr_F), line["PipelineTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade), 6);
        }

        /// <summary>20 km of 10 in offshore line, insulated to 2 Btu/hr.ft2.F, its fluid in at 60 C and 100 bara, the sea at 4 C.</summary>
        private static QProperties InsulatedOffshoreLine(double oil_bbl_per_day, double gas_MMscf_per_day)
        {
            var line = new QProperties();
            line.CreateProperty("BBInputPipelength", QValueType.Real, QUnitCategoryID.LengthMedium).Parse(20.0, QUnitID.Length_Kilometres);
            line.CreateProperty("Diameter", QValueType.Real, QUnitCategoryID.PipelineDiameter).Parse(10.0, QUnitID.Length_Inches);
            line.CreateProperty("HCLiquidFlow", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow).Parse(oil_bbl_per_day, QUnitID.Liquid_volume_flow_Barrels_per_day);
            line.CreateProperty("WaterFlow", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow).Parse(0.0, QUnitID.Liquid_volume_flow_Barrels_per_day);
            line.CreateProperty("GasFlow", QValueType.Real, QUnitCategoryID.GasStandardFlow).Parse(gas_MMscf_per_day, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            line.CreateProperty("GasMW", QValueType.Real, QUnitCategoryID.Dimensionless).Parse(20.0);
            line.CreateProperty("API", QValueType.Real, QUnitCategoryID.DensityLiquid).Parse(850.0, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            // This value is read as the inlet temperature and is replaced by the outlet once
            // HeatLoss.Calculate runs.
            line.CreateProperty("PipelineTemperature", QValueType.Real, QUnitCategoryID.Temperature).Parse(60.0, QUnitID.Temperature_Degrees_Centigrade);
            line.CreateProperty("PressureIn", QValueType.Real, QUnitCategoryID.Pressure).Parse(100.0, QUnitID.Pressure_Bars_absolute);
            line.CreateProperty("InsulationHeatTransferCoefficient", QValueType.Real, QUnitCategoryID.HeatTransferCoefficient).Parse(2.0, QUnitID.Heat_transfer_coefficient_Btu_per_hour_per_square_foot_per_degree_Fahrenheit);
            line.CreateProperty("AverageEnvironmentTemperature", QValueType.Real, QUnitCategoryID.Temperature).Parse(4.0, QUnitID.Temperature_Degrees_Centigrade);
            return line;
        }

        /// <summary>The outlet of an insulated line from the inlet: the approach to the sea decays with U.A over the flow's m.Cp.</summary>
        private static double OutletTemperature_degC(QProperties line, double flowHeatCapacity_Btu_hr_F)
        {
            // The overall coefficient comes from the 10 in diameter and the 2 Btu/hr.ft2.F
            // insulation for an offshore line, with the same other arguments HeatLoss is expected
            // to use.
            double u_Btu_hr_ft2_F = HeatLoss.GetHeatTransferCoefficient_Btu_per_hr_per_ft2F(10.0, 2.0, false, LineUsage.Offshore, 0.0);
            // Outer area is pi times the diameter times the length. The diameter is 10/12 ft and
            // the length is miles times 5280 ft, so 20 km (about 12.43 mi, or 65,600 ft) gives
            // about 171,800 ft2.
            double area_ft2 = System.Math.PI * 10.0 * line["BBInputPipelength"].ToDouble(QUnitID.Length_Miles) * 5280 / 12;
            // T_out = T_sea + (T_in - T_sea) * exp(-U*A / m*Cp). A large flow heat capacity keeps
            // the outlet near 60 C, and a small one lets it fall toward the sea's 4 C.
            return 4.0 + (60.0 - 4.0) * System.Math.Exp(-u_Btu_hr_ft2_F * area_ft2 / flowHeatCapacity_Btu_hr_F);
        }
    }
}
