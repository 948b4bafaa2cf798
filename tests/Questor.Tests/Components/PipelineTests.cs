using System.IO;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.PipeSize;
using Xunit;

namespace Questor.Tests.Components
{
    /// <summary>
    /// The offshore pipeline: the links it accepts and the flow rules its neighbours read.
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
            var pipeline = new Pipeline("PL1", null);
            var sink = new Sink("S1") { ComponentType = ComponentType.SINK };

            Assert.False(pipeline.IsLinkValid(new Sink("B") { ComponentType = ComponentType.BARGE }, LinkDirection.INPUT));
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
    }
}
