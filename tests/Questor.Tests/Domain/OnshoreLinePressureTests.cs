using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.QuestorShared;
using Xunit;

namespace Questor.Tests.Domain
{
    /// <summary>
    /// The onshore line pressure check on an inlet pressure as the onshore flowlines and export
    /// pipelines hold it (an absolute pressure).
    /// </summary>
    [Collection("Unit database")]
    public class OnshoreLinePressureTests
    {
        [Fact]
        public void APressureBelowAtmosphericIsAChokedLine()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            var properties = new QProperties();
            QValue material = properties.CreateProperty("Material", QValueType.Integer, QUnitCategoryID.Dimensionless);
            material.Parse((int)Material.HDPE);
            QValue pressureIn = properties.CreateProperty("PressureIn", QValueType.Real, QUnitCategoryID.Pressure);
            pressureIn.Validator = new PipelineAndFlowlineSharedValidation.OnshoreLinePressureQValueValidator(material);

            pressureIn.Parse(0.5, QUnitID.Pressure_Bars_absolute);
            Assert.Equal(QValueStatusLevel.Critical, pressureIn.Status.Level);

            // Half a bar gauge is above atmospheric pressure.
            pressureIn.Parse(0.5, QUnitID.Design_pressure_Bar_gauge);
            Assert.Equal(QValueStatusLevel.Normal, pressureIn.Status.Level);

            pressureIn.Parse(20.0, QUnitID.Pressure_Bars_absolute);
            Assert.Equal(QValueStatusLevel.Warning, pressureIn.Status.Level);
        }
    }
}
