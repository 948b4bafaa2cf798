/*
 * Tests the offshore pipeline component at three levels: which neighbour links it accepts, how its
 * flow type answers the multiphase and all-gas questions, and what a linked, weight-coated
 * pipeline puts on its cost sheet. The constructor loads metric units and sets the offshore
 * technical reader for every test. The cost test also sets the cost reader, builds a project with
 * a source and a sink, links the pipeline between them and applies changes. Only then does it read
 * the cost lines.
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
        public PipelineTests()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            // The installation vessels read their diameter range from the offshore technical data.
            JetDBReader.SetJetOffshoreTechnicalDBReader(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "TechData", "OffTechNorthSea.qft"));
        }

        [Fact]
        public void APipelineTakesOneSinkDownstreamAndNoBarge()
        {
            // A pipeline made without a project is enough for the link and flow-type checks.
            var pipeline = new Pipeline("PL1", null);
            // Each neighbour is a Sink whose ComponentType is set, so the link checks see a sink
            // or a barge by that type.
            var sink = new Sink("S1") { ComponentType = ComponentType.SINK };

            Assert.False(pipeline.IsLinkValid(new Sink("B") { ComponentType = ComponentType.BARGE }, LinkDirection.INPUT));
            // Once one sink is attached downstream, a second output sink is refused, while a sink
            // on the input side is still accepted.
            pipeline.AttachNeighbourComponent(sink, LinkDirection.OUTPUT);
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

        [Fact]
        public void AWeightCoatedPipelinePricesItsWeightCoatAndItsDesignTakesItsEndsHours()
        {
            // A pipeline added on a source-to-sink link as frmPipeline adds it (see SchematicComponentTests), weight coating ticked on its input sheet.
            JetDBReader.SetJetOffshoreCostDBReader(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "CostData", "OffCostNorthSea.qfc"));
            ProductionProfile profile = new RalnoTo.Questor.Domain.Factory.ProductionProfileFactory().Create();
            profile.Properties["OffOn"].Parse(true);
            var project = new QFieldDevProject("Field", profile);
            // The source and sink are placed by the helper that the project-cost tests also use.
            QFieldDevComponent source = Domain.ProjectCostsTests.Place(project, ComponentType.SOURCE);
            QFieldDevComponent sink = Domain.ProjectCostsTests.Place(project, ComponentType.SINK);
            // Built through the domain manager and switched to calculate before it joins the
            // project, in the same order as a pipeline added from the schematic.
            var pipeline = (Pipeline)DomainManager.Instance().CreateComponent(ComponentType.PIPELINE, "Offshore pipeline  1", project, "");
            pipeline.CalculationOn();
            project.AddComponent(pipeline);
            // The && short-circuits, so the second link is only tried when the first one succeeds.
            Assert.True(project.CreateLink(source, pipeline) && project.CreateLink(pipeline, sink));
            sink.ApplyChanges();
            QValue weightCoat = ((IQTechnicalEngine)pipeline).Properties["WeightCoatYN"];
            // The value is locked before it is forced true, marking it as an entry made on the
            // input sheet.
            weightCoat.IsLocked = true;
            weightCoat.ForceParse(true);
            // Changes are applied after the weight coat is set, so the cost lines read below
            // include it.
            pipeline.ApplyChanges();

            QCostValue root = ((IQCostEngine)pipeline).RootCostValue;
            QCostValue line = root.ReturnQCostValue("WeightCoat");
            // Expected line-pipe design hours: man-hours per metre times the route length in
            // metres.
            double lineHours = pipeline.TechnicalDatabase.GetItem(DataItem.PipelineDesignMhsLinePipe, QUnitID.Man_time_per_length_Man_hours_per_metre) *
                               ((IQTechnicalEngine)pipeline).Properties["Length"].ToDouble(QUnitID.Length_Metres);
            // One termination allowance for each of the two ends.
            double endsHours = 2 * pipeline.TechnicalDatabase.GetItem(DataItem.PipelineDesignMhsTermination, QUnitID.Man_time_Man_hours);

            Assert.True(line.UnitRate > 0 && (double)line.CostValue > 0);
            // The weight-coat line's cost must equal quantity times unit rate, to six decimal
            // places.
            Assert.Equal(line.Quantity * line.UnitRate, (double)line.CostValue, 6);
            // Design may hold more hours than these two parts, hence at least; the message shows
            // both parts when the check fails.
            Assert.True(root.ReturnQCostValue("Design").Quantity >= lineHours + endsHours, lineHours + " / " + endsHours);
        }
    }
}
