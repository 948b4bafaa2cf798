using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Concept;
using RalnoTo.Questor.Domain.Project;
using Xunit;

namespace Questor.Tests.Components
{
    /// <summary>
    /// The production facility of a new onshore oil project: its cost sheet's equipment rows and the
    /// bulk materials weighed from them.
    /// </summary>
    [Collection("Unit database")]
    public class ProductionFacilityTests
    {
        [Fact]
        public void TheEquipmentRowsWeighTheirPartsAndTheBulksCarryThem()
        {
            // File > New, onshore oil in the Permian, behind its licence line (see NewProjectTests).
            DomainManager dm = DomainManager.Instance();
            dm.ResetDatabases();
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            ProductionFacility facility = Schematic.NewProjectTests.NewDefaultOnshoreProject().ComponentsSorted.OfType<ProductionFacility>().Single();
            QCostValue sheet = ((IQCostEngine)facility).RootCostValue;
            double Weight(ProductionFacility.ProductionFacilitySubComponent part, string name) =>
                ((IQTechnicalEngine)facility.GetSubComponent(part)).Properties[name].ToDouble(QUnitID.Mass_Tonnes);

            // The oil processing's separators and the produced water treatment.
            QCostValue separation = sheet.ReturnQCostValue("EqpOPSeparation");
            QCostValue producedWater = sheet.ReturnQCostValue("EqpProdWater");
            Assert.True(separation.Quantity > 0 && producedWater.Quantity > 0);
            Assert.Equal(Weight(ProductionFacility.ProductionFacilitySubComponent.OilProcessing, OilProcessing.PropertyName.SeparationWeight), separation.Quantity, 0);
            Assert.Equal(Weight(ProductionFacility.ProductionFacilitySubComponent.ProducedWater, ProductionFacilityProducedWater.PropertyName.TotalWeight), producedWater.Quantity, 0);

            // The fin-fan cooler's row weighs its exchangers' tonnes.
            OilProcessing oilProcessing = (OilProcessing)facility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.OilProcessing);
            double finFans = oilProcessing.SubProject.SubComponents.OfType<HeatExchanger>().Where(h => h.HxType == HeatExchanger.HeatExchangerType.FinFan).Sum(h => h.DryWeightTeAllTrains);
            Assert.True(finFans > 1);
            Assert.Equal(finFans, sheet.ReturnQCostValue("EqpOPSATCooling").Quantity, 0);

            // The steelwork bulk carries them: it falls where they weigh nothing.
            var bulks = new ProductionFacilityBulks(facility.TechnicalOnshoreDatabase);
            double steelwork = bulks.CalculateBulks(facility, BulkType.Steelwork);
            Assert.Equal(steelwork, sheet.ReturnQCostValue("MatSteelwork").Quantity, 0);
            separation.Quantity = producedWater.Quantity = 0;
            Assert.True(steelwork > bulks.CalculateBulks(facility, BulkType.Steelwork));
        }
    }
}
