using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Offshore;
using Xunit;

namespace Questor.Tests.Domain
{
    /// <summary>
    /// The line pipe materials as the pipeline and flowline properties store them, and the
    /// termination lines of a pipeline's materials group.
    /// </summary>
    [Collection("Unit database")]
    public class PipelineMaterialTests
    {
        /// <summary>
        /// A material is stored as the id of its option and read back by casting that id to
        /// <see cref="Material"/>, so every material must come back as itself.
        /// </summary>
        [Fact]
        public void AStoredMaterialOptionReadsBackAsTheSameMaterial()
        {
            foreach (Material material in PipelineMaterialList.All())
            {
                Assert.Equal(material, (Material)material.EnumOption().ID);
            }
        }

        [Theory]
        [InlineData(TerminationLocation.ExportEnd, "ExportEnd")]
        [InlineData(TerminationLocation.ReceivingEnd, "ReceivingEnd")]
        public void ATopTensionRiserAtAnEndHasItsTensioningEquipmentLine(TerminationLocation location, string end)
        {
            // As the pipeline's cost sheet lays out an end's lines in its materials group.
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            var materials = new QCostValue();
            TerminationCostValueHandler.CreateTerminationTypeDependentCostValues(location, materials, TerminationTypeGeneral.Riser,
                TerminationTypeSpecific.RiserTopTension, end + "Termination", "Termination", false);

            Assert.Equal("Tensioning equipment", materials.ReturnQCostValue(end + "TerminationTensioningEquipment").DisplayName);
            Assert.NotNull(materials.ReturnQCostValue(end + "TerminationSESDVS"));
        }
    }
}
