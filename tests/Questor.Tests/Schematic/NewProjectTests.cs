using System.IO;
using System.Linq;
using FarPoint.Win.Spread;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Domain.Concept;
using RalnoTo.Questor.Domain.Emissions;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Presentation;
using Xunit;

namespace Questor.Tests.Schematic
{
    /// <summary>
    /// A new project made behind NewProject's licence line: the databases and profile as the
    /// creation dialog sets them on OK, then what the creation controller and NewProject do with
    /// them: the default concept's components and the decommissioning defaults.
    /// </summary>
    [Collection("Unit database")]
    public class NewProjectTests
    {
        [Theory]
        [InlineData(true, true, "Europe", "Norway", "North Sea", "TechData/OffTechNorthSea.qft", "CostData/OffCostNorthSea.qfc")]
        [InlineData(false, false, "North America", "United States", "Permian", "TechData/OnTechNorthAmerica.qnt", "CostData/OnCostNorthAmerica.qnc")]
        [InlineData(false, true, "North America", "United States", "Permian", "TechData/OnTechNorthAmerica.qnt", "CostData/OnCostNorthAmerica.qnc")]
        // A gas field offshore (the dialog offers the main product of the user's last project): its topsides exports to the gas line.
        [InlineData(true, false, "Europe", "Norway", "North Sea", "TechData/OffTechNorthSea.qft", "CostData/OffCostNorthSea.qfc")]
        public void NewProjectHasItsDefaultConceptsComponents(bool offshore, bool oil, string region, string country, string basin, string tech, string cost)
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            DomainManager dm = DomainManager.Instance();
            ProductionProfile profile = NewProjectProfile(offshore, region, country, basin, tech, cost, oil);
            ConceptDetails concept = ConceptDetails.GetDefaultConcept(profile, oil);
            QFieldDevProject project = dm.CreateProjectFromConcept(concept, profile);
            if (offshore)
                project.DecommissioningDefaultsOffshore.SetDefaults(LicenceType.Offshore);
            else
                project.DecommissioningDefaultsOnshore.SetDefaults(LicenceType.Onshore);
            project.CalculationOn();
            project.CalculateAll();

            Assert.NotEmpty(project.ComponentsSorted);
            // Its message list holds no error but the gas topsides' "Oil export is selected but there is no oil export pipeline.": the
            // first commit's concept rules give every default offshore gas concept a condensate route with no line (OffshoreSelector).
            Assert.DoesNotContain(new QMessageList(project).Cast<QMessageDetails>(), m => m.Type == QMessageType.Error && !(m.Text.StartsWith("Oil export is selected") && offshore && !oil));
            // The onshore oil processing's inlet pressure lies above one atmosphere.
            foreach (QFieldDevComponent facility in project.ComponentsSorted.Where(c => c.ComponentType == ComponentType.ONSHOREPRODFAC))
                Assert.True(((IQTechnicalEngine)facility.SubProject.SubComponents.OfType<OilProcessing>().Single()).Properties["InletPressure"].ToDouble(QUnitID.Pressure_Bars_absolute) > 1.01325);
            Assert.Equal(offshore, project.HasOffshoreComponents);
            Assert.Equal(!offshore, project.HasOnshoreComponents);
            Assert.True(profile.Properties["OnstreamDays"].ToDouble(QUnitID.Time_Days) > 0);
            // The schematic draws an onshore production facility, and links the wellpads to it, by this flag.
            Assert.Equal(!offshore, project.ComponentsSorted.OfType<IQTechnicalEngine>().Any(c => ((QFieldDevComponent)c).ComponentType == ComponentType.ONSHOREPRODFAC && c.Properties["FunctionProduction"].ToBoolean()));
            // Each wellpad group's drilling carries the field's production to the facility.
            foreach (IQTechnicalEngine facility in project.ComponentsSorted.Where(c => c.ComponentType == ComponentType.ONSHOREPRODFAC))
                Assert.Equal(profile.Properties["GasProductionDesignRate"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day), facility.Properties["WellStreamGas"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day), 3);
            // Offshore, concept 1 "Fixed steel jacket with subsea wells": a topsides on its jacket, the subsea wells tied back to it.
            if (offshore)
            {
                QFieldDevComponent topsides = project.ComponentsSorted.Single(c => c.ComponentType == ComponentType.TOPSIDES);
                // The oil topsides' dewpoint unit condenses liquid from its associated gas; the gas topsides' export compressor,
                // from its suction after cooling, needs its aftercooler.
                GasProcessing gasProcessing = topsides.SubProject.SubComponents.OfType<GasProcessing>().Single();
                Assert.True(!oil || gasProcessing.DewpointUnit().OutputLiquidStream.TotalMassFlow > 0);
                Assert.True(oil || ((IQTechnicalEngine)topsides.SubProject.SubComponents.OfType<GasCompression>().Single().GetCompressionSystem(GasCompression.GasCompressionSubType.ExportGasCompressor)).Properties["AftercoolerHeatDuty"].ToDouble(QUnitID.Heat_duty_Megawatts) > 0);
                Assert.Same(topsides, project.ComponentsSorted.Single(c => c.ComponentType == ComponentType.JACKET).GetSuperStructure());
                Assert.All(project.ComponentsSorted.Where(c => c.ComponentType == ComponentType.SUBSEA), s => Assert.Contains(topsides, s.OutboundLinks.Cast<QFieldDevComponent>()));
                // Its export line (to the sink, or to the gas line) runs the field's distance to infrastructure, kilometres long.
                QFieldDevComponent exportLine = project.ComponentsSorted.Single(c => c.ComponentType == ComponentType.PIPELINE);
                double export = ((IQTechnicalEngine)exportLine).Properties["Length"].ToDouble(QUnitID.Length_Kilometres);
                Assert.True(export > 1);
                Assert.Equal(profile.Properties["DistanceToInfrastructure"].ToDouble(QUnitID.Length_Kilometres), export, 6);
                // Its cost sheet's TOTAL is its row: certification, insurance and contingency are charged on the sub totals
                // they are a percentage of, without the freight beside them.
                QCostValue certification = ((IQCostEngine)exportLine).RootCostValue.ReturnQCostValue("Cert");
                Assert.True((double)certification.CostValue > 0);
                Assert.Equal((double)((IQCostEngine)exportLine).RootCostValue.CostValue, SchematicComponentTests.SheetTotal(exportLine), 6);
                // Its coating is priced on its outer surface in m2 (the oil line's 102,937 m2, about 103,000 $), and the first
                // subsea link's 249 m (oil) or 485 m (gas) of production line pipe in m: neither rounds to 0 km2 or 0 km.
                QCostValue coating = ((IQCostEngine)exportLine).RootCostValue.ReturnQCostValue("Coating");
                double areaM2 = System.Math.PI * ((IQTechnicalEngine)exportLine).Properties["StandardOD"].ToDouble(QUnitID.Length_Metres) * export * 1000;
                Assert.Equal(areaM2, coating.Quantity, 3);
                Assert.True(coating.UnitRate > 0);
                Assert.InRange((double)coating.CostValue, areaM2 * coating.UnitRate - 1000, areaM2 * coating.UnitRate + 1000);
                SubseaLink link = project.ComponentsSorted.OfType<Subsea>().First().SubProject.SubComponents.OfType<SubseaLink>().First();
                Assert.True((double)((IQCostEngine)link).RootCostValue.ReturnQCostValue("ProductionFlowlineLinePipe").CostValue > 0);
                // The drillings' production rates add up to the field's liquid: its oil, or a gas field's condensate.
                double liquid = profile.Properties[oil ? "OilProductionDesignRate" : "AssociatedLiquidDesignRate"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
                Assert.True(liquid > 0);
                Assert.Equal(liquid, project.ComponentsSorted.OfType<Drilling>().Sum(d => ((IQTechnicalEngine)d).Properties["ProductionFlow"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day)), 3);
                // Project > GHG emissions and the topsides' equipment list (the Excel export's "GHG emissions" and
                // "Topsides 1 equipment"): the oil default's acid gas removal vents methane and lists its contactor.
                SheetView ghg = new GhgEmissions(project).GetReportWorksheet();
                int agr = Enumerable.Range(0, ghg.RowCount).SingleOrDefault(r => ghg.Cells[r, 1].Text.Trim() == "Acid gas removal");
                Assert.True(!oil || (double)ghg.Cells[agr + 1, 4].Value > 0);
                var section = new EquipmentListReportSection((IEquipmentList)topsides);
                section.BeginSection();
                SheetView list = ((FpSpread)typeof(EquipmentListReportSection).GetField("_Workbook", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(section)).ActiveSheet;
                Assert.Equal(oil, Enumerable.Range(0, list.RowCount).Any(r => Enumerable.Range(0, list.ColumnCount).Any(c => list.Cells[r, c].Text == "Acid gas removal contactor")));
                // Its first figures are those of any later full calculation (its power's base load to the kW).
                double first = System.Convert.ToDouble(((IQCostEngine)topsides).RootCostValue.CostValue);
                double capex = project.ProjectCost.Properties["TotalComponentCapex"].ToDouble();
                double BaseLoad() => ((IQTechnicalEngine)((Topside)topsides).Power).Properties["BaseLoad"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                double load = BaseLoad();
                project.CalculateAll();
                Assert.True(first > 0);
                Assert.Equal(first, System.Convert.ToDouble(((IQCostEngine)topsides).RootCostValue.CostValue));
                Assert.Equal(capex, project.ProjectCost.Properties["TotalComponentCapex"].ToDouble());
                Assert.Equal(load, BaseLoad(), 3);
                // Its equipment and bulk materials are costed: the quarters', drilling facilities' and process utilities' lines,
                // and the bulks, at their rates a tonne.
                QCostValue root = ((IQCostEngine)topsides).RootCostValue;
                Assert.All(new[] { "Quarters", "DrillingFacilities", "Process utilities", "Equipment", "PipingMat", "Materials" }, line => Assert.True(System.Convert.ToDouble(root.ReturnQCostValue(line).CostValue) > 0, line));
                // Its seawater lift is within its limit; the oil default's (its cooling duty's 3,548 m3/h) takes some MW, and
                // so does the power generation's demand, beside the utilities' own 1,417 MW of the placeholder data's 1 MW a tonne.
                IQTechnicalEngine utilities = (IQTechnicalEngine)((Topside)topsides).GetSubComponent(Topside.TopsidesSubComponent.Utilities);
                Assert.Equal(QValueStatusLevel.Normal, utilities.Properties["SeawaterLift"].Status.Level);
                double liftPower = utilities.Properties["SeawaterLiftPower"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                double demand = ((IQTechnicalEngine)((Topside)topsides).Power).Properties["RequirementTotalDemand"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                Assert.True(!oil || liftPower > 1 && liftPower < 500 && demand > liftPower && demand < 5000, liftPower + " " + demand);
            }
            // The schedule the investment profile report and the Excel export build: its links (subsea to drilling and subsea) join activities the components have.
            new RalnoTo.Questor.Domain.Scheduling.Schedule(project).Calculate();
        }

        /// <summary>
        /// A new offshore gas project's topsides lifts the seawater its cooling medium takes: the duty over a specific heat of
        /// 4000 J/kgK, 1025 kg/m3 and a 10 C rise, in m3/s.
        /// </summary>
        [Fact]
        public void NewOffshoreGasProjectsTopsidesLiftsTheSeawaterOfItsCoolingDuty()
        {
            IQTechnicalEngine utilities = (IQTechnicalEngine)DefaultTopsides(false, out _).GetSubComponent(Topside.TopsidesSubComponent.Utilities);
            double cooling = utilities.Properties["CoolingMedium"].ToDouble(QUnitID.Heat_duty_Megawatts);

            Assert.True(cooling > 0);
            Assert.Equal(cooling * 1e6 / (4000 * 1025 * 10) * 3600, utilities.Properties["SeawaterLift"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_hour), 3);
        }

        /// <summary>
        /// A new offshore oil project's water injection pumps take the flow times the delivery pressure (m3/d x kPa / 86.4 is W),
        /// with no "Duty per pump should be 20MW or less." message.
        /// </summary>
        [Fact]
        public void NewOffshoreOilProjectsWaterInjectionPumpDutyIsItsFlowTimesItsPressure()
        {
            IQTechnicalEngine injection = (IQTechnicalEngine)DefaultTopsides(true, out QFieldDevProject project).GetSubComponent(Topside.TopsidesSubComponent.WaterInjection);
            double flow = injection.Properties["Capacity"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_hour);
            double duty = injection.Properties["PumpDuty"].ToDouble(QUnitID.Mechanical_power_Megawatts);

            Assert.True(flow > 0);
            Assert.Equal(flow / 3600 * injection.Properties["DeliveryPressure"].ToDouble(QUnitID.Pressure_Bars_absolute) * 1e5 / 1e6, duty, 4);
            Assert.DoesNotContain(new QMessageList(project).Cast<QMessageDetails>(), m => m.Text.StartsWith("Duty per pump"));
        }

        /// <summary>
        /// Electric + VFD chosen as a new offshore oil project's water injection driver: its total weight takes the
        /// pumps and the VFD controllers recalculated with it.
        /// </summary>
        [Fact]
        public void AWaterInjectionDriverChangedToAVfdWeighsItsControllersInTheTotal()
        {
            IQTechnicalEngine injection = (IQTechnicalEngine)DefaultTopsides(true, out _).GetSubComponent(Topside.TopsidesSubComponent.WaterInjection);
            QValue driver = injection.Properties["DriverType"];
            driver.IsLocked = true;
            driver.ForceParse((int)TopsideWaterInjection.DriverTypes.ElectricVFD);
            ((IRecalculable)injection).Recalculate(driver);
            double Weight(string name) => injection.Properties[name].ToDouble(QUnitID.Mass_Tonnes);

            Assert.True(Weight("VFDControllerWeight") > 0);
            Assert.Equal(new[] { "FineFilterWeight", "VacuumDeaeratorWeight", "PumpDriverWeight", "PumpWeight", "SulphateRemovalWeight",
                "SulphateRemovalFilterWeight", "VFDControllerWeight" }.Sum(Weight), Weight("TotalWeight"), 6);
        }

        /// <summary>
        /// Electric + VFD chosen as a new offshore oil project's water injection driver, its VFD air cooled: the utilities'
        /// HVAC weight takes a tenth of the injection pumps' weight more for it.
        /// </summary>
        [Fact]
        public void AnAirCooledWaterInjectionVfdAddsATenthOfThePumpWeightToTheHvac()
        {
            Topside topsides = DefaultTopsides(true, out QFieldDevProject project);
            IQTechnicalEngine injection = (IQTechnicalEngine)topsides.GetSubComponent(Topside.TopsidesSubComponent.WaterInjection);
            QValue hvac = ((IQTechnicalEngine)topsides.GetSubComponent(Topside.TopsidesSubComponent.Utilities)).Properties["HVACWeight"];
            double before = hvac.ToDouble(QUnitID.Mass_Tonnes);
            QValue driver = injection.Properties["DriverType"];
            driver.IsLocked = true;
            driver.ForceParse((int)TopsideWaterInjection.DriverTypes.ElectricVFD);
            ((IRecalculable)injection).Recalculate(driver);
            project.CalculateAll();

            Assert.Equal((int)RalnoTo.Questor.QuestorShared.VFDCoolerType.AirCooled, injection.Properties["VFDCoolerType"].ToInt());
            Assert.Equal(before + 0.1 * injection.Properties["PumpWeight"].ToDouble(QUnitID.Mass_Tonnes), hvac.ToDouble(QUnitID.Mass_Tonnes), 6);
        }

        /// <summary>
        /// Project > Field level data (water depth 150 m, max. ambient 25 C, reservoir 3500 m) or Project > Production profile
        /// (6000 m3/d for 5 years) taken with OK shows the figures of any later full calculation (Options > Contingency OK, or Save and Open).
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AFieldLevelOrProfileChangeShowsTheFiguresOfARecalculation(bool profile)
        {
            Topside topsides = DefaultTopsides(true, out QFieldDevProject project);
            QProperties field = project.FieldDevProfile.Properties;
            void Enter(string name, double value, QUnitID unit) { field[name].Parse(value, unit); field[name].IsLocked = true; }
            if (profile)
            {
                Enter("OilPlateauRate", 6000, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
                Enter("PlateauDuration", 5, QUnitID.Time_Years);
                project.FieldDevProfile.RecalculateProductionProfile();
            }
            else
            {
                Enter("WaterDepth", 150, QUnitID.Length_Metres);
                Enter("MaxMonthlyAmbientTemperature", 25, QUnitID.Temperature_Degrees_Centigrade);
                Enter("ResDepthTop", 3500, QUnitID.Length_Metres);
                project.FieldDevProfile.RefreshFieldLevelDefaults();
                project.FieldDevProfile.Recalculate();
            }
            project.CalculateAll();
            string[] Figures() => CostFigures(project).Concat(new[] {
                    ((IQTechnicalEngine)topsides.GetSubComponent(Topside.TopsidesSubComponent.Utilities)).Properties["CoolingMedium"].ToDouble(QUnitID.Heat_duty_Megawatts),
                    ((IQTechnicalEngine)topsides.Power).Properties["RequirementTotalDemand"].ToDouble(QUnitID.Mechanical_power_Megawatts) }
                .Concat(project.ComponentsSorted.OfType<Subsea>().Select(s => ((IQTechnicalEngine)s).Properties["ProductionTieInPointTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade)))
                .Concat(project.ComponentsSorted.OfType<Subsea>().SelectMany(s => s.SubProject.SubComponents.OfType<SubseaLink>()).Select(l => ((IQTechnicalEngine)l).Properties["WaterDepth"].ToDouble(QUnitID.Length_Metres)))
                .Select(f => f.ToString("F3", System.Globalization.CultureInfo.InvariantCulture))).ToArray();
            string[] shown = Figures();
            project.CalculateAll();

            Assert.True(project.ProjectCost.Properties["TotalComponentCapex"].ToDouble() > 0);
            Assert.Equal(Figures(), shown);
        }

        /// <summary>
        /// Project > Field level data, reservoir depth 2500 -> 3500 m, OK: each drilling takes the field's reservoir depth, and
        /// the project shows the figures of the same concept built with that field data (the subsea lines designed for the new
        /// wellhead pressure), a subsea line's typed design pressure staying.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void AFieldLevelReservoirDepthChangeShowsTheFiguresOfTheConceptBuiltWithIt(bool offshore)
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            QFieldDevProject project = offshore ? NewDefaultOffshoreProject() : NewDefaultOnshoreProject();
            ProductionProfile profile = project.FieldDevProfile;
            profile.Properties["ResDepthTop"].Parse(3500, QUnitID.Length_Metres);
            profile.Properties["ResDepthTop"].IsLocked = true;
            profile.RefreshFieldLevelDefaults();
            profile.Recalculate();
            project.CalculateAll();
            string[] shown = CostFigures(project);
            var drillings = project.ComponentsSorted.Where(c => c.ComponentType == (offshore ? ComponentType.DRILLING : ComponentType.ONSHOREDRILL)).Cast<IQTechnicalEngine>().ToList();

            Assert.NotEmpty(drillings);
            Assert.All(drillings, d => Assert.Equal(3500, d.Properties["ReservoirDepth"].ToDouble(QUnitID.Length_Metres), 6));
            Assert.Equal(CostFigures(NewDefaultProject(profile, true)), shown);
            if (offshore)
            {
                // A design pressure typed on a subsea line keeps its own through the calculation.
                QValue typed = ((IQTechnicalEngine)project.ComponentsSorted.OfType<Subsea>().Last().SubProject.SubComponents.OfType<SubseaLink>().First()
                    .SubProject.SubComponents.OfType<SubseaFlowline>().First(f => f.FlowlineFluidType == FlowlineFluidType.Production)).Properties["MaximumPressureForDesign"];
                typed.Parse(400, QUnitID.Pressure_Bars_absolute);
                typed.IsLocked = true;
                project.CalculateAll();
                Assert.Equal(400, typed.ToDouble(QUnitID.Pressure_Bars_absolute), 6);
            }
        }

        /// <summary>Each component's cost and the project's total capex, in millions to three decimals.</summary>
        internal static string[] CostFigures(QFieldDevProject p) => p.ComponentsSorted.OfType<IQCostEngine>().Select(c => System.Convert.ToDouble(c.RootCostValue.CostValue) / 1e6)
            .Concat(new[] { p.ProjectCost.Properties["TotalComponentCapex"].ToDouble() })
            .Select(f => f.ToString("F3", System.Globalization.CultureInfo.InvariantCulture)).ToArray();

        /// <summary>
        /// Project > Production profile, OK, Number of wells: production wells 20 -> 24 typed, OK: the water injectors follow them,
        /// each drilling takes its share of the field's wells and its wells' share of the design rates (the field's rate a producer,
        /// no injection where it has no injector of that kind), so the drillings' wells add up to the field's and the subseas'
        /// production to its design rate, each subsea lays out its drillings' new wells, and the project shows the figures it
        /// shows after Save and Open.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void AProductionProfileWellCountChangeShowsTheFiguresOfSaveAndOpen(bool offshore)
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            QFieldDevProject project = offshore ? NewDefaultOffshoreProject() : NewDefaultOnshoreProject();
            ProductionProfile profile = project.FieldDevProfile;
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            using (var wells = new frmNoWells(DomainManager.Instance(), project))
            {
                ((System.Windows.Forms.Control)typeof(frmNoWells).GetField("qvaltxtProducingWells", flags).GetValue(wells)).Controls
                    .OfType<System.Windows.Forms.TextBox>().Single().Text = (profile.Properties["NumberProducingWells"].ToInt() + 4).ToString();
                typeof(frmNoWells).GetMethod("OnOK", flags).Invoke(wells, new object[] { new System.ComponentModel.CancelEventArgs() });
            }
            project.CalculateAll();
            string[] shown = CostFigures(project);
            QProperties field = profile.Properties;
            var drillings = project.ComponentsSorted.Where(c => c.ComponentType == (offshore ? ComponentType.DRILLING : ComponentType.ONSHOREDRILL)).Cast<IQTechnicalEngine>().ToList();
            QUnitID m3d = QUnitID.Liquid_volume_flow_Cubic_metres_per_day;
            string file = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid() + ".qpr");
            try
            {
                DomainManager.Instance().SaveProject(project, null, null, null, file, string.Empty, out _);

                Assert.NotEmpty(drillings);
                Assert.Equal(new[] { field["NumberProducingWells"].ToInt(), field["NumberWaterInjectors"].ToInt(), field["NumberGasInjectors"].ToInt() },
                    new[] { "ProductionWells", "WIWells", "GIWells" }.Select(w => drillings.Sum(d => d.Properties[w].ToInt())));
                Assert.All(drillings, d => Assert.Equal(field["OilProductionDesignRate"].ToDouble(m3d) / field["NumberProducingWells"].ToInt(), d.Properties["ProductionFlow"].ToDouble(m3d) / d.Properties["ProductionWells"].ToInt(), 3));
                foreach (var (kind, unit) in new[] { ("WI", m3d), ("GI", QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day) })
                    Assert.All(drillings.Where(d => d.Properties[kind + "Wells"].ToInt() == 0), d => Assert.Equal(0, d.Properties[kind + "Flow"].ToDouble(unit)));
                Assert.Equal(offshore ? field["OilProductionDesignRate"].ToDouble(m3d) : 0, project.ComponentsSorted.OfType<Subsea>().Sum(s => ((IQTechnicalEngine)s).Properties["ProductionHCLiquidFlow"].ToDouble(m3d)), 3);
                Assert.Equal(CostFigures(DomainManager.Instance().OpenProjectAsTool(file)), shown);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Topsides 1 > Power > Power requirement of a new offshore oil project: its water injection line is the water
        /// injection's electric pump duty in MW, and the total demand takes it.
        /// </summary>
        [Fact]
        public void NewOffshoreOilProjectsPowerRequirementTakesItsWaterInjectionPumpDuty()
        {
            Topside topsides = DefaultTopsides(true, out _);
            double duty = ((IQTechnicalEngine)topsides.GetSubComponent(Topside.TopsidesSubComponent.WaterInjection)).Properties["PumpDuty"].ToDouble(QUnitID.Mechanical_power_Megawatts);
            QProperties power = ((IQTechnicalEngine)topsides.Power).Properties;
            System.Func<string, double> mw = name => power[name].ToDouble(QUnitID.Mechanical_power_Megawatts);

            Assert.True(duty > 1);
            Assert.Equal(duty, mw("WaterInjectionPower"), 6);
            Assert.True(mw("RequirementTotalDemand") - mw("Utilities") - mw("SeawaterLift") > duty);
        }

        /// <summary>
        /// Topsides 1's input sheet > Oil export on a new offshore oil project (ShowSubComponentForm): the form opens and shows
        /// the oil export's rate and pump differential pressure.
        /// </summary>
        [Fact]
        public void NewOffshoreOilProjectsTopsidesSheetOpensItsOilExportShowingItsFigures()
        {
            Topside topsides = DefaultTopsides(true, out _);
            QProperties export = ((IQTechnicalEngine)topsides.GetSubComponent(Topside.TopsidesSubComponent.OilExport)).Properties;
            var shown = new System.Collections.Generic.List<double>();
            System.EventHandler answer = (sender, e) =>
            {
                var dialog = System.Windows.Forms.Application.OpenForms.OfType<frmOilExport>().FirstOrDefault(f => f.Visible);
                if (dialog == null || dialog.DialogResult == System.Windows.Forms.DialogResult.Cancel) return;
                foreach (string box in new[] { "qvaltxtExportRate", "qvaltxtPumpDiffPressure" })
                    shown.Add(double.Parse(dialog.Controls.Find(box, true).Single().Controls.OfType<System.Windows.Forms.TextBox>().Single().Text));
                dialog.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            };
            using (var form = new System.Windows.Forms.Form())
            {
                var sheet = ComponentUIFactory.GetComponentDetail(topsides).InputSheet;
                form.Controls.Add(sheet);
                System.Windows.Forms.Application.Idle += answer;
                try
                {
                    typeof(RalnoTo.Questor.CoreUI.SubComponentButton).GetMethod("RaiseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(sheet.Controls.Find("subcmdOilExport", true).Single(), new object[] { System.EventArgs.Empty });
                }
                finally { System.Windows.Forms.Application.Idle -= answer; }
            }

            Assert.Equal(2, shown.Count);
            Assert.All(shown, f => Assert.True(f > 0));
            Assert.Equal(export["ExportRate"].ToDouble(export["ExportRate"].QUnit), shown[0], 6);
            Assert.Equal(export["PumpDifferentialPressureChange"].ToDouble(export["PumpDifferentialPressureChange"].QUnit), shown[1], 6);
        }

        /// <summary>
        /// Topsides 1 > Power > Power requirement of a new offshore project with Compression ticked on its topsides sheet (the gas
        /// topsides has it and an export compressor; the oil topsides then gets an injection compressor for its gas injection
        /// capacity): the compressor's line is its electric power in MW; Gas compression shows its derated power, the power over
        /// the derating factor.
        /// </summary>
        [Theory]
        [InlineData(false, GasCompression.GasCompressionSubType.ExportGasCompressor, "ExportCompresion")]
        [InlineData(true, GasCompression.GasCompressionSubType.InjectionGasCompressor, "GasInjectionCompression")]
        public void NewOffshoreProjectsPowerRequirementTakesItsCompressorsElectricPower(bool oil, GasCompression.GasCompressionSubType type, string line)
        {
            Topside topsides = DefaultTopsides(oil, out QFieldDevProject project);
            ((IQTechnicalEngine)topsides).Properties["Compression"].Parse(true);
            project.CalculateAll();
            var compressor = (GasCompGeneral)topsides.SubProject.SubComponents.OfType<GasCompression>().Single().GetCompressionSystem(type);
            QProperties properties = ((IQTechnicalEngine)compressor).Properties;
            double electric = compressor.ElectricPowerRequired_MW();

            Assert.True(electric > 0);
            Assert.Equal(electric, ((IQTechnicalEngine)topsides.Power).Properties[line].ToDouble(QUnitID.Mechanical_power_Megawatts), 6);
            Assert.Equal(properties["Power"].ToDouble(QUnitID.Mechanical_power_Megawatts) / properties["DeratingFactor"].ToDouble(), properties["DeratedPower"].ToDouble(QUnitID.Mechanical_power_Megawatts), 6);
        }

        /// <summary>
        /// Topsides 1 > Gas compression of a new offshore gas project, Compression ticked: Reciprocating picked for its export
        /// compressor is the type the next calculation sizes, with a reciprocating driver.
        /// </summary>
        [Fact]
        public void NewOffshoreProjectsExportCompressorKeepsTheReciprocatingTypePickedForIt()
        {
            Topside topsides = DefaultTopsides(false, out QFieldDevProject project);
            ((IQTechnicalEngine)topsides).Properties["Compression"].Parse(true);
            project.CalculateAll();
            var compressor = (GasCompGeneral)topsides.SubProject.SubComponents.OfType<GasCompression>().Single().GetCompressionSystem(GasCompression.GasCompressionSubType.ExportGasCompressor);
            QProperties properties = ((IQTechnicalEngine)compressor).Properties;
            // What the form's compressor type list leaves on the value.
            properties["CompressorType"].ForceParse((int)GasCompGeneral.CompressorType.Reciprocating);
            project.CalculateAll();

            Assert.Equal(GasCompGeneral.CompressorType.Reciprocating, compressor.CompressorTypeSelected);
            Assert.False(properties["DriverTypeReciprocating"].IsNull);
            Assert.True(properties["Power"].ToDouble(QUnitID.Mechanical_power_Megawatts) > 0);
        }

        /// <summary>
        /// Topsides 1 > Power > Power requirement of a new offshore oil project, in MW: its oil export line is the electric
        /// export pumps' flow times head over their efficiency (m3/s x bar / 10 is MW), a custom equipment item drawing 2 MW
        /// (Custom equipment > Add) adds 2 MW, and Reports > Project equipment list shows the quarters' power as it does.
        /// </summary>
        [Fact]
        public void NewOffshoreOilProjectsPowerRequirementTakesItsExportPumpsCustomEquipmentAndQuartersInMegawatts()
        {
            Topside topsides = DefaultTopsides(true, out _);
            var export = (QFieldDevComponent)topsides.GetSubComponent(Topside.TopsidesSubComponent.OilExport);
            QProperties pumps = ((IQTechnicalEngine)export).Properties;
            QProperties power = ((IQTechnicalEngine)topsides.Power).Properties;
            System.Func<string, double> mw = name => power[name].ToDouble(QUnitID.Mechanical_power_Megawatts);
            double head = pumps["ExportRate"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_second) * pumps["PumpDifferentialPressureChange"].ToDouble(QUnitID.Pressure_change_bar) / 10;

            Assert.True(head > 0.5);
            Assert.Equal(head / export.TechnicalDatabase.GetItem(DataItem.OilExport_PumpEfficiency), mw("OilCondExportPump"), 4);
            var section = new EquipmentListReportSection(topsides);
            section.BeginSection();
            SheetView list = ((FpSpread)typeof(EquipmentListReportSection).GetField("_Workbook", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(section)).ActiveSheet;
            int quarters = Enumerable.Range(0, list.RowCount).Single(r => list.Cells[r, 2].Text == "Quarters");
            Assert.Contains(Enumerable.Range(0, list.ColumnCount), c => list.Cells[quarters, c].Value is double v && System.Math.Abs(v - mw("Quarters")) < 1e-3);
            // The export pump's remarks name its driver, as the water injection pump's do.
            Assert.Equal("Electric driver", list.Cells[Enumerable.Range(0, list.RowCount).Single(r => list.Cells[r, 2].Text == "Oil export pump"), list.ColumnCount - 1].Text);

            var container = (RalnoTo.Questor.Domain.Component.CustomEquipment.CustomEquipmentContainer)topsides.GetSubComponent(Topside.TopsidesSubComponent.CustomEquipmentContainer);
            using (var manager = new RalnoTo.Questor.CoreUI.CustomEquipment.frmCustomEquipmentManager(container, topsides))
                manager.GetType().GetMethod("cmdAdd_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(manager, new object[] { null, System.EventArgs.Empty });
            QValue item = ((IQTechnicalEngine)container.Single()).Properties["PowerRequirement"];
            item.IsLocked = true;
            item.ForceParse(2.0, QUnitID.Mechanical_power_Megawatts);
            topsides.ApplyChanges();
            Assert.Equal(2, mw("CustomEquipment"), 6);
        }

        /// <summary>
        /// Topsides 1 > Quarters of a new offshore oil project, 1 man cabin -> 4 man cabin: a four-man cabin's 15 m2 is half
        /// the 7.5 m2 a bed of the one-man cabins, so Power's solar panels that fit the quarters' area halve.
        /// </summary>
        [Fact]
        public void FourManCabinsHalveTheSolarPanelsThatFitTheQuartersOfOneManCabins()
        {
            Topside topsides = DefaultTopsides(true, out QFieldDevProject project);
            IQTechnicalEngine quarters = (IQTechnicalEngine)topsides.GetSubComponent(Topside.TopsidesSubComponent.Quarters);
            QValue panels = ((IQTechnicalEngine)topsides.Power).Properties["MaximumNoOfPanelsAvailable"];
            QValue cabins = quarters.Properties["CabinSize"];
            Assert.Equal((int)TopsideQuarters.CabinSize.OneMan, cabins.ToInt());
            double oneMan = panels.ToDouble(QUnitID.Dimensionless_Dimensionless);
            cabins.IsLocked = true;
            cabins.ForceParse((int)TopsideQuarters.CabinSize.FourMan);
            ((IRecalculable)quarters).Recalculate(cabins);
            project.CalculateAll();

            Assert.True(oneMan > 1);
            Assert.Equal(System.Math.Floor(oneMan / 2), panels.ToDouble(QUnitID.Dimensionless_Dimensionless));
        }

        /// <summary>The topsides editor's Drilling facilities button: its dialog opens on the rigs, power source and rig type to choose from.</summary>
        [Fact]
        public void NewOffshoreProjectsTopsidesOpensItsDrillingFacilitiesDialog()
        {
            Topside topsides = DefaultTopsides(true, out _);
            using (var dialog = new frmDrillingFacilities(topsides.DrillingFacilities, topsides))
            {
                var rigs = (System.Windows.Forms.Control)typeof(frmDrillingFacilities).GetField("optDrillRigs", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialog);
                Assert.Equal(new[] { "One rig", "Two rigs" }, rigs.Controls.OfType<System.Windows.Forms.RadioButton>().Select(b => b.Text));
            }
        }

        /// <summary>A new offshore project's default concept calculated (its topsides), in metric units.</summary>
        private static Topside DefaultTopsides(bool oil, out QFieldDevProject project)
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            project = NewDefaultOffshoreProject(oil);
            return project.ComponentsSorted.OfType<Topside>().Single();
        }

        /// <summary>A new offshore project's default concept calculated, as NewProject makes it behind its licence line.</summary>
        internal static QFieldDevProject NewDefaultOffshoreProject(bool oil = true)
        {
            return NewDefaultProject(NewProjectProfile(true, "Europe", "Norway", "North Sea", "TechData/OffTechNorthSea.qft", "CostData/OffCostNorthSea.qfc", oil), oil);
        }

        /// <summary>A new onshore project's default concept calculated, as NewProject makes it behind its licence line.</summary>
        internal static QFieldDevProject NewDefaultOnshoreProject(bool oil = true)
        {
            return NewDefaultProject(NewProjectProfile(false, "North America", "United States", "Permian", "TechData/OnTechNorthAmerica.qnt", "CostData/OnCostNorthAmerica.qnc", oil), oil);
        }

        private static QFieldDevProject NewDefaultProject(ProductionProfile profile, bool oil)
        {
            QFieldDevProject project = DomainManager.Instance().CreateProjectFromConcept(ConceptDetails.GetDefaultConcept(profile, oil), profile);
            project.CalculationOn();
            project.CalculateAll();
            return project;
        }

        /// <summary>
        /// File > New: the gas processing's liquid streams (600 kg/m3, 0.6 times water) lie within 0.5 to 1.5 times water
        /// and give no warning; a liquid of 1600 kg/m3 still warns, its bound shown in kg/m3.
        /// </summary>
        [Fact]
        public void NewProjectsLiquidStreamsWarnOnlyAboveOneAndAHalfTimesWatersDensity()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            QFieldDevProject project = NewDefaultOffshoreProject();
            Assert.DoesNotContain(new QMessageList(project).Cast<QMessageDetails>(), m => m.Text != null && m.Text.StartsWith("Should be 1.5 "));

            QFieldDevComponent facility = project.ComponentsSorted.Single(c => c.ComponentType == ComponentType.TOPSIDES);
            QValue density = ((IQTechnicalEngine)facility.SubProject.SubComponents.OfType<GasProcessing>().Single().SubProject.FindComponentByName("Stream 12")).Properties["SG"];
            density.Parse(1600, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            Assert.StartsWith("Should be 1496.925 ", density.Status.Text);
        }

        /// <summary>
        /// Project > Concept selector, onshore: "Production facility, several wellpad groups" (ML_4c) taken
        /// with OK, then Project > Production profile, Number of wells: production wells 15 -> 19, OK. Each group's drilling
        /// takes half the field's wells (the first the odd one) and its wells' share of the rates, the field's rate a producer.
        /// </summary>
        [Fact]
        public void AnOnshoreConceptWithTwoWellpadGroupsSharesTheWellsAndRatesAmongTheirDrillings()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            ProductionProfile profile = NewProjectProfile(false, "North America", "United States", "Permian", "TechData/OnTechNorthAmerica.qnt", "CostData/OnCostNorthAmerica.qnc");
            OnshoreDetails concept = OnshoreDetails.GetConcepts(profile, false).Single(c => c.Number == (int)OnshoreSelector.OnshoreConcept.ML_4c);
            concept.CalculateDetails(profile);
            QFieldDevProject project = DomainManager.Instance().CreateProjectFromConcept(concept, profile);
            project.CalculationOn();
            project.CalculateAll();
            profile.Properties["NumberProducingWells"].Parse(profile.Properties["NumberProducingWells"].ToInt() + 4);
            profile.Properties["NumberProducingWells"].IsLocked = true;
            project.CalculateAll();
            var drillings = project.ComponentsSorted.Where(c => c.ComponentType == ComponentType.ONSHOREDRILL).Cast<IQTechnicalEngine>().ToList();
            int wells = profile.Properties["NumberProducingWells"].ToInt();
            double gas = profile.Properties["GasProductionDesignRate"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

            Assert.Equal(2, drillings.Count);
            Assert.Equal(wells / 2 + wells % 2, drillings[0].Properties["ProductionWells"].ToInt());
            Assert.Equal(wells / 2, drillings[1].Properties["ProductionWells"].ToInt());
            Assert.True(gas > 0);
            Assert.All(drillings, d => Assert.Equal(gas * d.Properties["ProductionWells"].ToInt() / wells, d.Properties["GasProductionFlow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day), 3));
        }

        /// <summary>
        /// An onshore oil project's facility feeds its terminal through an onshore pipeline, as the
        /// link's pipeline dialog joins them: NewProject's SetupProject draws the link with its line,
        /// and the terminal takes the facility's oil once.
        /// </summary>
        [Fact]
        public void NewOnshoreOilProjectDrawsItsFacilityToTerminalLinkWithItsPipeline()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            QFieldDevProject project = NewDefaultOnshoreProject();
            var facility = project.ComponentsSorted.OfType<ProductionFacility>().Single();
            var terminal = project.ComponentsSorted.OfType<Terminal>().Single();
            var pipeline = Assert.Single(facility.OutboundLinks.OfType<PipelineOnshore>());
            Assert.Same(terminal, Assert.Single(pipeline.OutboundLinks));
            Assert.Equal(facility.LiquidOilFlow.ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day), ((IQTechnicalEngine)terminal).Properties[Terminal.PropertyName.Liquid_CapacityOil].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day), 3);

            using (var form = Questor.Tests.Project.ProjectFileTests.ShownOnMainForm(project))
            {
                var schematic = (RalnoTo.Questor.Presentation.Schematic)typeof(RalnoTo.Questor.Presentation.frmSchematic).GetField("schMain", Questor.Tests.Project.ProjectFileTests.MainFormMembers).GetValue(form);
                RalnoTo.Questor.Presentation.Node Node(QFieldDevComponent c) => schematic.Nodes.Cast<RalnoTo.Questor.Presentation.Node>().Single(n => n.Tag == (object)c);
                var link = schematic.LinkExists(Node(facility), Node(terminal));
                Assert.Contains(pipeline, ((RalnoTo.Questor.Presentation.OnshoreLinkContent)link.Tag).Pipeline.Components.Cast<PipelineOnshore>());
            }
        }

        /// <summary>
        /// In Oilfield units the riser terminations that carry no line keep a 0 in diameter, which
        /// no lay vessel's capacity table holds: the project calculates, its global high-spec lay
        /// vessel's days as in Metric units.
        /// </summary>
        [Fact]
        public void NewOffshoreProjectInOilfieldUnitsCalculatesItsLayVesselDays()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Oilfield);
            try
            {
                ProductionProfile profile = NewProjectProfile(true, "Europe", "Norway", "North Sea", "TechData/OffTechNorthSea.qft", "CostData/OffCostNorthSea.qfc", unitSet: BuiltInUnitSet.Oilfield);
                QFieldDevProject project = DomainManager.Instance().CreateProjectFromConcept(ConceptDetails.GetDefaultConcept(profile, true), profile);
                project.CalculationOn();
                project.CalculateAll();
                Subsea subsea = project.ComponentsSorted.OfType<Subsea>().First();
                Assert.True(subsea.InstallationSubComponent.TotalLayVesselInstallationDuration_days(RalnoTo.Questor.Offshore.LinePipeLayVessel.Solitaire) > 0);
            }
            finally
            {
                CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            }
        }

        /// <summary>
        /// The databases and profile as the creation dialog sets them on OK, behind NewProject's
        /// licence line; the main product is oil offshore and gas onshore unless given.
        /// </summary>
        internal static ProductionProfile NewProjectProfile(bool offshore, string region, string country, string basin, string tech, string cost, bool? oil = null, BuiltInUnitSet unitSet = BuiltInUnitSet.Metric)
        {
            string dir = System.AppDomain.CurrentDomain.BaseDirectory;
            DomainManager dm = DomainManager.Instance();
            if (offshore)
            {
                dm.SetOffshoreTechnicalDatabase(Path.Combine(dir, tech));
                dm.SetOffshoreCostDatabase(Path.Combine(dir, cost));
            }
            else
            {
                dm.SetOnshoreTechnicalDatabase(Path.Combine(dir, tech));
                dm.SetOnshoreCostDatabase(Path.Combine(dir, cost));
            }

            ProductionProfile profile = dm.CreateProductionProfile();
            profile.Properties["UnitSet_BuiltIn"].Parse((int)unitSet);
            profile.Properties["OffOn"].Parse(offshore);
            profile.Properties.Items("MainProduct").Parse(oil ?? offshore);
            profile.Properties.Items("ConceptCreated").Parse(false);
            profile.Properties.Items("Region").Parse(region);
            profile.Properties.Items("Country").Parse(country);
            profile.Properties.Items("Basin").Parse(basin);
            profile.RetrieveFieldLevelDefaults(1);
            if (offshore)
                profile.SetOffshoreAdded = true;
            else
                profile.SetOnshoreAdded = true;

            profile.Recalculate();
            return profile;
        }
    }
}
