/*
 * Checks that an onshore sink takes its elevation and kind from its adapter. A site flagged as a
 * production facility gives a production-facility sink. Once the site reports 120 m and all-gas
 * inbound lines, recalculating the elevation and type properties gives 120 m and a gas-grid sink.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Onshore;
using Xunit;

namespace Questor.Tests.Components
{
    /// <summary>
    /// An onshore sink takes its elevation and its kind from what its adapter reports.
    /// </summary>
    [Collection("Unit database")]
    public class SinkOnshoreTests
    {
        /// <summary>
        /// Settable site values let the test change them between recalculations; the terrain stays
        /// fixed.
        /// </summary>
        private class Site : ISinkOnshoreAdapter
        {
            public double Elevation_m { get; set; }
            public bool AreAllInboundPipelinesGas { get; set; }
            public bool IsProductionFacility { get; set; }
            public TerrainType Terrain => TerrainType.Grassland;
        }

        public SinkOnshoreTests()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
        }

        [Fact]
        public void TheSinkFollowsItsSiteOnRecalculation()
        {
            var site = new Site { Elevation_m = 40, IsProductionFacility = true };
            var sink = new SinkOnshore("Sink") { Adapter = site };
            QProperties p = ((IQTechnicalEngine)sink).Properties;
            // The kind is already right straight after construction with the adapter, before any
            // recalculation.
            Assert.Equal(OnshoreSinkTypes.ProductionFacility, ((IOnshoreSink)sink).OnshoreSink);

            // All-gas inflow wins over the production facility flag.
            site.Elevation_m = 120;
            site.AreAllInboundPipelinesGas = true;
            ((IRecalculable)sink).Recalculate(p[SinkOnshore.PropertyName.Elevation]);
            ((IRecalculable)sink).Recalculate(p[SinkOnshore.PropertyName.Type]);

            // Both values reflect the site only after the two property recalculations that follow
            // the site's change.
            Assert.Equal(120.0, ((IOnshoreComponent)sink).Elevation_m);
            Assert.Equal(OnshoreSinkTypes.GasGrid, ((IOnshoreSink)sink).OnshoreSink);
        }
    }
}
