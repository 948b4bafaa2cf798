using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using Xunit;

namespace Questor.Tests.Components
{
    /// <summary>
    /// The subsea development: the links it accepts and how it classes a tie-back host.
    /// </summary>
    [Collection("Unit database")]
    public class SubseaTests
    {
        public SubseaTests()
        {
            // The subsea's property definitions carry units.
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
        }

        [Fact]
        public void ASubseaTakesDrillingUpstreamAndOneHostDownstream()
        {
            var subsea = new Subsea("", null);

            Assert.True(subsea.IsLinkValid(new Sink("D") { ComponentType = ComponentType.DRILLING }, LinkDirection.INPUT));
            Assert.False(subsea.IsLinkValid(new Sink("D") { ComponentType = ComponentType.DRILLING }, LinkDirection.OUTPUT));
            Assert.True(subsea.IsLinkValid(new Sink("T") { ComponentType = ComponentType.TOPSIDES }, LinkDirection.OUTPUT));
            Assert.False(subsea.IsLinkValid(new Sink("B") { ComponentType = ComponentType.BARGE }, LinkDirection.OUTPUT));
        }

        [Fact]
        public void JacketsAndGravityBasesAreFixedPlatformsAndFloatersAndSubseaTieBacksAreNot()
        {
            var subsea = new Subsea("", null);

            Assert.True(subsea.IsTieBackAFixedPlatform(SpecificType.FourLeggedJacket));
            Assert.True(subsea.IsTieBackAFixedPlatform(SpecificType.GBSConv));
            Assert.False(subsea.IsTieBackAFixedPlatform(SpecificType.SemiSub));
            Assert.False(subsea.IsTieBackAFixedPlatform(SpecificType.StspTieback));
        }
    }
}
