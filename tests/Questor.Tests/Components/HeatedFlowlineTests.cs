/*
 * Tests the electrical heating of a subsea flowline through a hand-built adapter. The adapter
 * reports fixed pipeline data and owns the output properties the heating writes its choice into.
 * One test heats a 120 km line directly, sees it selected and split into three sections with a
 * cable each and no midpoint feeds, then marks the adapter unavailable and recalculates so the
 * heating drops out. The other test checks the static lookup of cable size.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.QuestorShared.PipelinesAndFlowlines.ElectricalHeating;
using Xunit;

namespace Questor.Tests.Components
{
    /// <summary>
    /// The electrical heating of a subsea flowline: its selection and the sections, cables and
    /// midpoint feeds it is costed from.
    /// </summary>
    [Collection("Unit database")]
    public class HeatedFlowlineTests
    {
        public HeatedFlowlineTests()
        {
            // Metric units are loaded because the adapter's target-temperature property carries a
            // temperature unit category.
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
        }

        [Fact]
        public void ALongDirectlyHeatedLineIsFedInSectionsAndAnUnavailableLineIsNotHeated()
        {
            // Direct heating is preferred on a 120 km line; every other pipeline figure comes from
            // the adapter's constants.
            var adapter = new Adapter(HeatedFlowlineTechnology.Deh, 120.0);
            var heating = new HeatedFlowline(adapter);
            heating.Calculate();

            Assert.True(heating.IsHeatingSelected);
            // Each of the three sections has its own cable, and the direct method uses no midpoint
            // feeds.
            Assert.Equal(3, heating.DehSectionCount);
            Assert.Equal(3, heating.DehElectricalCableCount);
            Assert.Equal(0, heating.EhtfMidpointCount);

            // The same adapter and heating objects are reused, so the zero section count below
            // shows that Calculate resets the result instead of keeping the earlier three.
            adapter.Available = false;
            heating.Calculate();
            // The result is read back through the adapter's property, the one the heating writes
            // its selection into.
            Assert.False(adapter.SelectedProperty.ToBoolean());
            Assert.Equal(0, heating.DehSectionCount);
        }

        [Fact]
        public void TheDehCableIsTheSmallestStandardSizeCarryingTheCurrent()
        {
            // 2.5 MW at 10 kV draws 250 A, which needs about 208 mm2: the next standard size is 240.
            Assert.Equal(240.0, HeatedFlowline.GetXsa_mm2(2.5, 10.0));
            // Zero power gives zero instead of the smallest standard size.
            Assert.Equal(0.0, HeatedFlowline.GetXsa_mm2(0.0, 10.0));
        }

        /// <summary>
        /// The four output properties live in one property bag owned by the adapter. Only Available
        /// can change after construction.
        /// </summary>
        private class Adapter : IHeatedFlowlineAdapter
        {
            private readonly QProperties _properties = new QProperties();

            internal Adapter(HeatedFlowlineTechnology technology, double length_km)
            {
                TechnologyPreference = technology;
                PipelineLength_km = length_km;
                // Selection is a Boolean, technology and operation are stored as integers, and the
                // target is a real with a temperature unit.
                SelectedProperty = _properties.CreateProperty("Selected", QValueType.Boolean);
                TechnologyProperty = _properties.CreateProperty("Technology", QValueType.Integer);
                OperationProperty = _properties.CreateProperty("Operation", QValueType.Integer);
                TargetTemperatureProperty = _properties.CreateProperty("Target", QValueType.Real, QUnitCategoryID.Temperature);
            }

            /// <summary>
            /// Available starts true and can be set, so one test can switch heating availability
            /// off between calculations.
            /// </summary>
            public bool Available { get; set; } = true;
            public QValue SelectedProperty { get; }
            public QValue TechnologyProperty { get; }
            public QValue OperationProperty { get; }
            public QValue TargetTemperatureProperty { get; }
            /// <summary>
            /// The preference stays true, so the later deselection comes from Available alone.
            /// </summary>
            public bool SelectedPreference => true;
            public HeatedFlowlineTechnology TechnologyPreference { get; }
            public double PipelineLength_km { get; }
            public double PipelineNominalDiameter_in => 10.0;
            public bool PipelineIsBuried => false;
            public double PipelineInsulationHeatTransferCoefficient_Btu_per_hr_per_ft2F => 2.0;
            public double PipelineInletTemperature_degC => 60.0;
            public double PipelineInletPressure_bara => 100.0;
            public double PipelineOilFlowrate_bbl_per_day => 10000.0;
            /// <summary>
            /// With no water or gas flow, the line carries oil only.
            /// </summary>
            public double PipelineWaterFlowrate_bbl_per_day => 0.0;
            public double PipelineGasFlowrate_scf_per_day => 0.0;
            public double PipelineOilDensity_kg_per_m3 => 850.0;
            public double PipelineGasMolecularWeight => 20.0;
            public double PipelineWallThickness_mm => 12.7;
        }
    }
}
