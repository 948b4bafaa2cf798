using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.QuestorShared;
using Xunit;

namespace Questor.Tests.Components
{
    /// <summary>
    /// The production facility of a new onshore oil project: its cost sheet's equipment rows, the
    /// bulk materials weighed from them, and the fluid capacities that size them.
    /// </summary>
    [Collection("Unit database")]
    public class ProductionFacilityTests
    {
        /// <summary>File > New, onshore oil in the Permian, behind its licence line (see NewProjectTests): its facility.</summary>
        private static ProductionFacility NewFacility() => NewProject().ComponentsSorted.OfType<ProductionFacility>().Single();

        /// <summary>File > New, onshore oil in the Permian: its facility exports its oil by a line to a terminal.</summary>
        private static QFieldDevProject NewProject()
        {
            DomainManager.Instance().ResetDatabases();
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            return Schematic.NewProjectTests.NewDefaultOnshoreProject();
        }

        /// <summary>
        /// A second facility placed on the schematic as schMain_AddNodeFinished places it, with no
        /// oil line: its oil processing takes the live export concept, while the first facility, whose
        /// oil line runs to the terminal, keeps the partially stabilised one.
        /// </summary>
        [Fact]
        public void AFacilityWithNoOilLineTakesTheLiveExportConcept()
        {
            QFieldDevProject project = NewProject();
            ProductionFacility first = project.ComponentsSorted.OfType<ProductionFacility>().Single();
            var placed = (ProductionFacility)Domain.ProjectCostsTests.Place(project, ComponentType.ONSHOREPRODFAC, c => ((ProductionFacility)c).FunctionProduction = true);
            project.CalculateAll();
            int Concept(ProductionFacility facility) =>
                ((IQTechnicalEngine)facility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.OilProcessing)).Properties["SelectedConfiguration"].ToInt();

            Assert.Equal((int)OilProcessingConceptSelector.Concepts.PartiallyStabilised, Concept(first));
            Assert.Equal((int)OilProcessingConceptSelector.Concepts.LiveExport, Concept(placed));
        }

        /// <summary>
        /// A warm site (15 degC typed as the minimum ambient temperature on the project defaults) whose
        /// facility also sends its water out by a line of its own beside the oil line: the oil export
        /// line is sized at the site's minimum ambient, not at the 2 degC of a water-only export.
        /// </summary>
        [Fact]
        public void AWaterLineBesideTheOilLineLeavesTheOilLineAtTheSitesMinimumAmbient()
        {
            const QUnitID degC = QUnitID.Temperature_Degrees_Centigrade;
            QFieldDevProject project = NewProject();
            ProductionFacility facility = project.ComponentsSorted.OfType<ProductionFacility>().Single();
            QValue minimum = project.FieldDevProfile.Properties["MinMonthlyAmbientTemperature"];
            minimum.Parse(15.0, degC);
            minimum.IsLocked = true;
            var water = Domain.ProjectCostsTests.Place(project, ComponentType.ONSHOREPIPE, c => ((PipelineOnshore)c).SetFlowType((int)RalnoTo.Questor.Domain.Component.PipeSize.FlowType.Water));
            Assert.True(project.CreateLink(facility, water));
            project.CalculateAll();

            QProperties export = ((IQTechnicalEngine)facility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductExport)).Properties;
            Assert.True(export["Water_ExportRate"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day) > 0);
            Assert.Equal(15.0, export["OilExportPipeline_Temperature"].ToDouble(degC), 6);
        }

        /// <summary>
        /// A second facility joined to the first by an onshore line as the schematic's pipeline dialog
        /// adds it: its liquid typed 0 while it is an oil line, then its flow type picked as gas, and
        /// 100 MMscf/d at 20 degC typed on its sheet. The first facility's arrival temperature weighs
        /// the gas at its standard volume and density against its wellpads' mass flows.
        /// </summary>
        [Fact]
        public void GasFromAnotherFacilityWeighsInTheArrivalTemperatureByItsMass()
        {
            QFieldDevProject project = NewProject();
            ProductionFacility facility = project.ComponentsSorted.OfType<ProductionFacility>().Single();
            var other = Domain.ProjectCostsTests.Place(project, ComponentType.ONSHOREPRODFAC);
            var line = (PipelineOnshore)Domain.ProjectCostsTests.Place(project, ComponentType.ONSHOREPIPE);
            QValue Type(string name, double value, QUnitID unit)
            {
                QValue box = ((IQTechnicalEngine)line).Properties[name];
                box.Parse(value, unit);
                box.IsLocked = true;
                return box;
            }
            Type("HCLiquidFlow", 0.0, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            line.SetFlowType((int)RalnoTo.Questor.Domain.Component.PipeSize.FlowType.Gas);
            QValue gas = Type("GasFlow", 100.0, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            Type("PipelineTemperature", 20.0, QUnitID.Temperature_Degrees_Centigrade);
            Assert.True(project.CreateLink(other, line) && project.CreateLink(line, facility));
            other.ApplyChanges();
            project.CalculateAll();

            double mass = 0, weighted = 0;
            foreach (IComponentWellpadGroup group in facility.InboundLinks.OfType<IComponentWellpadGroup>())
            {
                group.ProductionFlowAverageOutletTemperature_K_And_MassFlowrate_kg_per_second(facility.ID, out double kelvin, out double kgPerSecond);
                mass += kgPerSecond;
                weighted += kelvin * kgPerSecond;
            }
            double gasKgPerSecond = gas.ToDouble(QUnitID.Gas_standard_flow_Standard_cubic_metres_per_second)
                * RalnoTo.Questor.Core.Technical.FluidProperties.CalculateGasDensityAtStpKgPerM3(project.FieldDevProfile.Properties["GasMW"].ToDouble());
            Assert.True(mass > 0 && gasKgPerSecond > 0);
            Assert.Equal((weighted + 293.15 * gasKgPerSecond) / (mass + gasKgPerSecond) - 273.15,
                ((IQTechnicalEngine)facility).Properties["HighArrivalTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade), 6);
        }

        [Fact]
        public void TheEquipmentRowsWeighTheirPartsAndTheBulksCarryThem()
        {
            ProductionFacility facility = NewFacility();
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

        /// <summary>
        /// The produced water's oil in discharged water set above the residual oil specification, locked as
        /// a typed value is and recalculated as a sub-component form recalculates what it edits: the
        /// induced gas flotation unit is selected and weighs into the total.
        /// </summary>
        [Fact]
        public void OilInDischargedWaterTypedAboveTheSpecificationSelectsTheGasFlotationUnit()
        {
            const QUnitID ppm = QUnitID.Liquid_concentration_parts_per_million;
            var water = (ProductionFacilityProducedWater)NewFacility().GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProducedWater);
            QProperties properties = ((IQTechnicalEngine)water).Properties;
            double weight = properties[ProductionFacilityProducedWater.PropertyName.TotalWeight].ToDouble(QUnitID.Mass_Tonnes);
            Assert.False(properties[ProductionFacilityProducedWater.PropertyName.IsGasFlotationUnitSelected].ToBoolean());

            QValue discharge = properties[ProductionFacilityProducedWater.PropertyName.DischargeConcentration];
            discharge.IsLocked = true;
            discharge.ForceParse(properties[ProductionFacilityProducedWater.PropertyName.SpecificationConcentration].ToDouble(ppm) + 20.0, ppm);
            water.Recalculate(discharge);

            Assert.True(properties[ProductionFacilityProducedWater.PropertyName.IsGasFlotationUnitSelected].ToBoolean());
            Assert.True(properties[ProductionFacilityProducedWater.PropertyName.GasFlotationUnitWeightPerTrain].ToDouble(QUnitID.Mass_Tonnes) > 0);
            Assert.True(properties[ProductionFacilityProducedWater.PropertyName.TotalWeight].ToDouble(QUnitID.Mass_Tonnes) > weight);
        }

        [Fact]
        public void AWellStreamTypedOnTheFluidCapacitiesFormSizesTheFacility()
        {
            const QUnitID m3PerHour = QUnitID.Liquid_volume_flow_Cubic_metres_per_hour;
            ProductionFacility facility = NewFacility();
            QProperties properties = ((IQTechnicalEngine)facility).Properties;
            QCostValue sheet = ((IQCostEngine)facility).RootCostValue;
            Assert.InRange(properties["TotalOilCond"].ToDouble(m3PerHour), 400, 425);
            double separation = sheet.ReturnQCostValue("EqpOPSeparation").Quantity, cost = (double)sheet.CostValue;

            // The well stream oil typed (its box locks it), then the sheet's OK recalculates the facility:
            // the design capacity takes it and sizes the equipment.
            QValue oil = properties["WellStreamOilCond"];
            oil.Parse(825.0, m3PerHour);
            oil.IsLocked = true;
            facility.CalculateMeOnly();
            Assert.Equal(825.0, properties["WellStreamOilCond"].ToDouble(m3PerHour), 6);
            Assert.Equal(825.0, properties["TotalOilCond"].ToDouble(m3PerHour), 6);
            Assert.True(sheet.ReturnQCostValue("EqpOPSeparation").Quantity > 1.5 * separation);
            Assert.True((double)sheet.CostValue > 1.3 * cost);
        }

        /// <summary>
        /// On the oil processing form a mixer inserted on the link between the first two pieces of
        /// equipment, as its Insert mixer button does: the processing recalculates, and the mixer's
        /// streamlet source is generated from the host's arrival conditions, so it takes the arrival
        /// pressure and carries and shows the oil and water of the host's inlet.
        /// </summary>
        [Fact]
        public void AMixerInsertedOnTheOilProcessingFormCalculatesItsStreamletSourceFromTheHostsInlet()
        {
            const QUnitID m3PerSecond = QUnitID.Liquid_volume_flow_Cubic_metres_per_second;
            ProductionFacility facility = NewFacility();
            OilProcessing oilProcessing = (OilProcessing)facility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.OilProcessing);
            QFieldDevSubComponent[] main = oilProcessing.GetMainProcessingEquipment().ToArray();
            Assert.True(main.Length > 1);

            var mixer = (OilProcessingMixer)oilProcessing.InsertComponent(OilProcessing.OilProcessingSubComponentTypes.Mixer, main[0], main[1], OilProcessingEquipmentAdapter.GetOilStream(main[0]));
            oilProcessing.CalculateMeOnly();

            QProperties inlet = ((IQTechnicalEngine)oilProcessing).Properties, source = ((IQTechnicalEngine)mixer).Properties;
            Assert.True(mixer.StreamletSource.Pressure > 1);
            Assert.Equal(mixer.StreamletSource.Pressure, source[OilProcessingMixer.PropertyName.StreamletSource_Pressure].ToDouble(QUnitID.Pressure_Bars_absolute), 6);
            Assert.True(inlet["InletWaterFlow"].ToDouble(m3PerSecond) > 0);
            Assert.Equal(inlet["InletWaterFlow"].ToDouble(m3PerSecond), mixer.StreamletSource.WaterVolumeFlow, 9);
            Assert.Equal(inlet["InletOilFlow"].ToDouble(m3PerSecond), mixer.StreamletSource.HCVolumeFlow, 9);
            Assert.Equal(mixer.StreamletSource.WaterVolumeFlow, source[OilProcessingMixer.PropertyName.StreamletSource_WaterFlow].ToDouble(m3PerSecond), 9);
            Assert.Equal(mixer.StreamletSource.HCVolumeFlow, source[OilProcessingMixer.PropertyName.StreamletSource_OilFlow].ToDouble(m3PerSecond), 9);
        }

        /// <summary>
        /// On the oil processing form desalting switched on: the desalter's product crude flows out
        /// with the salt content its form shows, in the unit a desalter reads a stream's salt in, and
        /// the facility recalculates with the desalter's heat duty.
        /// </summary>
        [Fact]
        public void ADesalterSwitchedOnTheOilProcessingFormLetsItsProductCrudeOutWithItsSaltContent()
        {
            ProductionFacility facility = NewFacility();
            OilProcessing oilProcessing = (OilProcessing)facility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.OilProcessing);
            Assert.True(oilProcessing.ToggleDesalt(true));
            Assert.True(oilProcessing.DesaltPresent(out Dehydrator _, out DesaltingDehydrator desalter, out HeatExchanger _));

            double productCrude = ((IQTechnicalEngine)desalter).Properties["ProductCrude"].ToDouble(QUnitID.Liquid_density_Grams_per_litre);
            Assert.True(productCrude > 0);
            Assert.Equal(productCrude, desalter.OilStream.SaltContent, 9);

            facility.CalculateMeOnly();
            Assert.Equal(((IQTechnicalEngine)desalter).Properties["Duty"].ToDouble(QUnitID.Heat_duty_Kilowatts), ((IQTechnicalEngine)oilProcessing).Properties["DesalterDuty"].ToDouble(QUnitID.Mechanical_power_Kilowatts), 6);
        }

        /// <summary>
        /// On the facility's power form the once-through steam generation box ticked, each generator's
        /// duty typed as 100% and the number of generators as 1, 2, then 3: each generator has its OTSG
        /// unit of the same power, so each further one adds the same civils area.
        /// </summary>
        [Fact]
        public void EachFurtherOnshoreOtsgUnitAddsTheSameCivilsArea()
        {
            PowerShared power = NewFacility().PowerGeneration.PowerGenerationAndDistribution;
            OnceThruSteamGen otsg = power.OnceThruSteamGen;
            QValue selected = ((IQTechnicalEngine)otsg).Properties[OnceThruSteamGen.PropertyName.Selected];
            Assert.False(selected.ToBoolean());
            // A box locks what it is given, then its container recalculates the component behind it.
            selected.IsLocked = true;
            selected.ForceParse(true);
            otsg.Recalculate(selected);
            void Type(string name, string text)
            {
                QValue box = ((IQTechnicalEngine)power).Properties[name];
                box.IsLocked = true;
                box.ForceParse(text);
                power.Recalculate(box);
            }

            Type(PowerShared.PropertyName.CapacitySparing, "100");
            double[] areas = new[] { "1", "2", "3" }.Select(generators =>
            {
                Type(PowerShared.PropertyName.CapacityTraining, generators);
                return otsg.TotalCivilsAreaQValue.ToDouble(QUnitID.Area_Square_metre);
            }).ToArray();

            Assert.True(areas[1] > areas[0]);
            Assert.Equal(areas[1] - areas[0], areas[2] - areas[1], 6);
        }
    }
}
