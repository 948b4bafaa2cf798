using RalnoTo.Questor.Domain.Component.PipeSize;
using Xunit;

namespace Questor.Tests.Domain
{
    /// <summary>The line pipe materials as the pipeline and flowline properties store them.</summary>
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
    }
}
