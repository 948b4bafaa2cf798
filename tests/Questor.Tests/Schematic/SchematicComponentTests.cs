using System.IO;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Concept;
using RalnoTo.Questor.Domain.Factory;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.Presentation;
using RalnoTo.Questor.Presentation.CustomControl;
using Xunit;

namespace Questor.Tests.Schematic
{
    /// <summary>
    /// Components placed on the schematic as frmSchematic.schMain_AddNodeFinished places them, behind
    /// the component tab's licence line: created through the domain manager, calculation switched
    /// on, added to the project and applied; then an input changed as on the input sheet.
    /// </summary>
    [Collection("Unit database")]
    public class SchematicComponentTests
    {
        private QFieldDevProject _project;

        public SchematicComponentTests()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            string dir = System.AppDomain.CurrentDomain.BaseDirectory;
            JetDBReader.SetJetOffshoreTechnicalDBReader(Path.Combine(dir, "TechData", "OffTechNorthSea.qft"));
            JetDBReader.SetJetOffshoreCostDBReader(Path.Combine(dir, "CostData", "OffCostNorthSea.qfc"));
            ProductionProfile profile = new ProductionProfileFactory().Create();
            profile.Properties["OffOn"].Parse(true);
            _project = new QFieldDevProject("Field", profile);
        }

        private QFieldDevComponent Place(ComponentType type) => Domain.ProjectCostsTests.Place(_project, type);

        /// <summary>
        /// The project made again on the profile as a new project's dialog makes it (NewProjectTests): with a bare one
        /// the design rate is missing and a topside resets even a locked capacity.
        /// </summary>
        private void UseNewProjectsProfile()
        {
            ProductionProfile profile = DomainManager.Instance().CreateProductionProfile();
            profile.Properties["OffOn"].Parse(true);
            profile.RetrieveFieldLevelDefaults(1);
            profile.Recalculate();
            _project = new QFieldDevProject("Field", profile);
        }

        /// <summary>The project made onshore: the North America technical data and the given cost data (the North America cost data if none).</summary>
        private void Onshore(string costDatabase = null)
        {
            costDatabase = costDatabase ?? Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "CostData", "OnCostNorthAmerica.qnc");
            JetDBReader.SetJetOnshoreTechnicalDBReader(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "TechData", "OnTechNorthAmerica.qnt"));
            JetDBReader.SetJetOnshoreCostDBReader(costDatabase);
            _project.FieldDevProfile.Properties["OffOn"].Parse(false);
        }

        /// <summary>A line added on a link as the link's dialog (frmPipeline) adds it: calculation on, into the project, linked forward.</summary>
        private QFieldDevComponent AddedOnLink(ComponentType type, string alias, QFieldDevComponent start, QFieldDevComponent end)
        {
            var line = DomainManager.Instance().CreateComponent(type, alias, _project, "");
            line.CalculationOn();
            _project.AddComponent(line);
            Assert.True(_project.CreateLink(start, line));
            Assert.True(_project.CreateLink(line, end));
            end.ApplyChanges();
            return line;
        }

        /// <summary>A procurement strategy as the new strategy dialog makes it at the given exchange rate: each onshore (or offshore) cost centre from the region, in dollars.</summary>
        private static string NewStrategy(double exchangeRate, bool offshore = false)
        {
            string region = offshore ? "North Sea" : "North America", tab = offshore ? "_OFF" : "_ON", strategy = Path.Combine(Path.GetTempPath(), "Tab" + System.Guid.NewGuid().ToString("N") + (offshore ? ".qcs" : ".qns"));
            object data = new ContractingStrategyData();
            foreach (var field in typeof(ContractingStrategyData).GetFields().Where(f => f.Name.EndsWith(tab)))
                field.SetValue(data, field.FieldType == typeof(double) ? (object)1.0 : field.Name.EndsWith("Abbr" + tab) ? "USD" : region);
            if (offshore)
                ContractingStrategy.CreateOffshore(JetDBReader.ProjectDefaults, strategy, (ContractingStrategyData)data, exchangeRate, region, "US Dollar", "USD");
            else
                ContractingStrategy.CreateOnshore(JetDBReader.ProjectDefaults, strategy, (ContractingStrategyData)data, exchangeRate, region, "US Dollar", "USD");
            return strategy;
        }

        [Fact]
        public void AStrategyMadeAtExchangeRateTwoDoublesTheProductionFacilitysTheWellpadGroupsAndTheOnshorePipelinesCivilsCost()
        {
            // At rate 1 and 2 in Metric units, and at rate 1 in Oilfield units.
            double[][] totals = new[] { (1.0, BuiltInUnitSet.Metric), (2.0, BuiltInUnitSet.Metric), (1.0, BuiltInUnitSet.Oilfield) }.Select(c =>
            {
                CoreUnitDatabase.LoadUnitSet(c.Item2);
                try
                {
                    _project = new QFieldDevProject("Field", new ProductionProfileFactory().Create());
                    // The pipeline's civils line: a rate a km of its terrains' length.
                    QFieldDevComponent pipeline = OnshorePipeline(NewStrategy(c.Item1));
                    QFieldDevComponent facility = Place(ComponentType.ONSHOREPRODFAC);
                    // The wellpad group's cost is its wellpad's power generation, read from the cost data's generation cost table.
                    QFieldDevComponent wellpads = Place(ComponentType.ONSHOREWELL);
                    _project.CalculateAll();
                    return new[] { Total(facility), Total(wellpads), (double)((IQCostEngine)pipeline).RootCostValue.ReturnQCostValue("ConCivils").CostValue };
                }
                finally
                {
                    CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
                }
            }).ToArray();

            Assert.True(totals[0].All(t => t > 0), string.Join(" ", totals[0]));
            Assert.All(Enumerable.Range(0, 3), i => Assert.Equal(2 * totals[0][i], totals[1][i], 6));
            // The civils' rate a km read as a rate a mile, over the length in miles (as the sheet shows it).
            Assert.InRange(totals[2][2], 0.999 * totals[0][2], 1.001 * totals[0][2]);
        }

        [Fact]
        public void AnOffshoreStrategyMadeAtEveryRateTwoHalvesTheNewProjectsRatesAndTheirLines()
        {
            // Each cost centre's rate 2 in the new strategy dialog: its cost data at half.
            double[][] figures = new[] { 1.0, 0.5 }.Select(rate =>
            {
                // A new offshore project (File > New behind its licence line) on the strategy.
                ProductionProfile profile = NewProjectTests.NewProjectProfile(true, "Europe", "Norway", "North Sea", "TechData/OffTechNorthSea.qft", "CostData/OffCostNorthSea.qfc");
                DomainManager.Instance().SetOffshoreCostDatabase(NewStrategy(rate, true));
                QFieldDevProject project = DomainManager.Instance().CreateProjectFromConcept(ConceptDetails.GetDefaultConcept(profile, true), profile);
                project.CalculationOn();
                project.CalculateAll();
                var subsea = project.ComponentsSorted.OfType<Subsea>().First();
                double Line(object component, string name) => (double)((IQCostEngine)component).RootCostValue.ReturnQCostValue(name).CostValue;
                object pipeline = project.ComponentsSorted.OfType<Pipeline>().First(), topsides = project.ComponentsSorted.OfType<Topside>().First(), riser = subsea.SubProject.SubComponents.OfType<SubseaRiser>().First();
                return new[] {
                    // The manifold's material rate a tonne and its fabrication hours a tonne at the labour rate an hour: only the rates are currency.
                    subsea.SubProject.SubComponents.OfType<SubseaManifold>().Select(m => ((IQCostEngine)m).RootCostValue.ReturnQCostValue("MainStructure").UnitRate).First(),
                    // Man-hours and tube lengths at their rates.
                    Line(pipeline, "Design"), Line(pipeline, "ProjMan"), Line(topsides, "Design"), Line(topsides, "ProjMan"), Line(topsides, "AtShoreHUC"), Line(riser, "RiserControlTubes") };
            }).ToArray();

            Assert.True(figures[0].All(f => f > 0.0), string.Join(" ", figures[0]));
            Assert.Equal(figures[0][0] / 2, figures[1][0], 6);
            // The lines are rounded to thousands.
            Assert.All(Enumerable.Range(1, 6), i => Assert.InRange(figures[1][i], figures[0][i] / 2 - 1000, figures[0][i] / 2 + 1000));
        }

        private static double Total(QFieldDevComponent component) => (double)((IQCostEngine)component).RootCostValue.CostValue;

        /// <summary>The TOTAL of the component's cost sheet as ShowCostSheet resets it after its licence line.</summary>
        internal static double SheetTotal(QFieldDevComponent component)
        {
            using (var form = new System.Windows.Forms.Form())
            {
                var sheet = new QCostSheet();
                form.Controls.Add(sheet);
                sheet.Reset(component, "Field");
                var spread = (FarPoint.Win.Spread.FpSpread)typeof(QCostSheet).GetField("fpCost", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(sheet);
                return System.Convert.ToDouble(spread.ActiveSheet.Cells[4, 7].Value);
            }
        }

        private static double Changed(QFieldDevComponent component, string input, double value, QUnitID unit)
        {
            // As the input sheet's box: the value is locked as the user's, then parsed.
            QValue qv = ((IQTechnicalEngine)component).Properties[input];
            qv.IsLocked = true;
            if (qv.IsInteger || qv.IsEnum) qv.ForceParse((int)value); else qv.ForceParse(value, unit);
            component.ApplyChanges();
            return Total(component);
        }

        [Theory]
        [InlineData(ComponentType.GBS)]
        [InlineData(ComponentType.TANKER)]
        [InlineData(ComponentType.CYLINDRICALHULL)]
        [InlineData(ComponentType.SEMISUB)]
        [InlineData(ComponentType.SPARBUOY)]
        [InlineData(ComponentType.BARGE)]
        [InlineData(ComponentType.DRILLING)]
        [InlineData(ComponentType.OFFSHORELOADING)]
        [InlineData(ComponentType.USERDEFINED)]
        [InlineData(ComponentType.BRIDGELINK)]
        [InlineData(ComponentType.SOURCE)]
        [InlineData(ComponentType.SINK)]
        [InlineData(ComponentType.LANDFALL)]
        public void EachComponentOfTheOffshoreTabCalculatesWhenPlaced(ComponentType type)
        {
            var component = Place(type);
            _project.CalculateAll();

            Assert.DoesNotContain(component.MessageList, m => m.Type == QMessageType.Error);
            if (component is IQCostEngine costed)
                Assert.NotNull(costed.RootCostValue.CostValue);
        }

        [Fact]
        public void ASemisubmersibleInDeeperWaterTakesLongerMooringChains()
        {
            var semisub = Place(ComponentType.SEMISUB);
            QCostValue chains = ((IQCostEngine)semisub).RootCostValue.ReturnQCostValue("MatMooringChain");

            Changed(semisub, "WaterDepth", 100.0, QUnitID.Length_Metres);
            double shallow = chains.Quantity;
            double deepCost = Changed(semisub, "WaterDepth", 1000.0, QUnitID.Length_Metres);

            Assert.True(deepCost > 0.0);
            Assert.True(((IQCostEngine)semisub).RootCostValue.ReturnQCostValue("MatMooringChain").Quantity > shallow, shallow.ToString());
        }

        [Fact]
        public void ASemisubmersibleUnderATopsideHasAHullOfItsLoad()
        {
            var semisub = Place(ComponentType.SEMISUB);
            // A 10,000 t topsides typed into its sheet.
            Changed(semisub, "TopsidesWeight", 10000.0, QUnitID.Mass_Tonnes);
            QCostValue root = ((IQCostEngine)semisub).RootCostValue;
            double load = ((IQTechnicalEngine)semisub).Properties["SupportedLoad"].ToDouble(QUnitID.Mass_Tonnes);
            double hull = root.ReturnQCostValue("MatStructure").ToDoubleQuantity(QUnitID.Mass_Tonnes);

            // Its hull's steel is sized on the topsides and mooring it carries.
            Assert.True(load > 10000.0 && hull > 0.5 * load && hull < load, load + " / " + hull);
            // Its hull's materials and fabrication, its mooring chain and its anchors each cost.
            Assert.All(new[] { "MatStructure", "MatOutfitting", "FabStructure", "FabOutfitting", "MatMooringChain", "EquipAnchors" },
                line => Assert.True((double)root.ReturnQCostValue(line).CostValue > 0.0, line));
        }

        [Fact]
        public void AJacketInDeeperWaterCostsMore()
        {
            var jacket = Place(ComponentType.JACKET);
            // Under a topside, whose heavy lift vessel's day rate is its installation spread's.
            Assert.True(_project.CreateLink(Place(ComponentType.TOPSIDES), jacket));
            double[] Groups() => new[] { "Materials", "Fabrication", "Installation" }.Select(g => (double)((IQCostEngine)jacket).RootCostValue.ReturnQCostValue(g).CostValue).ToArray();

            double shallow = Changed(jacket, "WaterDepth", 80.0, QUnitID.Length_Metres);
            double[] lighter = Groups();
            double deep = Changed(jacket, "WaterDepth", 160.0, QUnitID.Length_Metres);

            Assert.True(shallow > 0.0);
            Assert.True(deep > shallow, shallow + " / " + deep);
            // Its steel's materials, fabrication and installation each cost, and more for the heavier jacket.
            Assert.All(Groups().Zip(lighter, (heavy, light) => (heavy, light)), g => Assert.True(g.light > 0.0 && g.heavy > g.light, g.ToString()));
        }

        [Fact]
        public void ATopsideOnAJacketOfMoreOilProcessingCostsMore()
        {
            UseNewProjectsProfile();
            var jacket = Place(ComponentType.JACKET);
            var topside = (Topside)Place(ComponentType.TOPSIDES);
            // Linked as schMain_AddLinkFinished links a topside to its jacket, production ticked as the input sheet ticks it.
            Assert.True(_project.CreateLink(topside, jacket));
            topside.ApplyChanges();
            QValue production = ((IQTechnicalEngine)topside).Properties["Production"];
            production.Parse(true);
            topside.Recalculate(production);

            double Line(string name) => (double)((IQCostEngine)topside).RootCostValue.ReturnQCostValue(name).CostValue;
            // Less its installation, which may cost less: the larger topside's lighter deck of fewer modules goes on fewer barges.
            double small = Changed(topside, "OilProcCapacity", 5000.0, QUnitID.Liquid_volume_flow_Cubic_metres_per_day) - Line("Installation");
            double large = Changed(topside, "OilProcCapacity", 20000.0, QUnitID.Liquid_volume_flow_Cubic_metres_per_day) - Line("Installation");

            Assert.True(large > small, small + " / " + large);
            // Its barge and large AHTS lines are costed at their day rates.
            Assert.True(Line("InstallBargeActivityDays") > 0.0 && Line("InstallLargeAhtsActivityDays") > 0.0);
        }

        [Fact]
        public void ATopsideOnAJacketsBargeIsOutForOneTripPerBarge()
        {
            UseNewProjectsProfile();
            var topside = (Topside)Place(ComponentType.TOPSIDES);
            Assert.True(_project.CreateLink(topside, Place(ComponentType.JACKET)));
            topside.ApplyChanges();

            double Days(string name) => ((IQTechnicalEngine)topside).Properties[name].ToDouble(QUnitID.Time_Days);
            // Its heavy lift goes with three large AHTS out, two on site and two back:
            // 3 x 10 + 2 x (3 + 1.5 x 1.5) + 2 x 3 days a barge.
            double barges = System.Math.Round(Days("InstallLargeAhtsActivityDays") / 46.5);
            Assert.True(barges >= 1.0);
            // The barge itself is out 10 + 3 + 1.5 x 1.5 + 3 days.
            Assert.Equal(System.Math.Ceiling(18.25 * barges), Days("InstallBargeActivityDays"));
        }

        [Fact]
        public void ABridgeLinksProcessFlowlineCarriesItsInletTopsidesOilProcessingCapacity()
        {
            UseNewProjectsProfile();
            var topsides = new[] { (Topside)Place(ComponentType.TOPSIDES), (Topside)Place(ComponentType.TOPSIDES) };
            var bridge = (BridgeLink)Place(ComponentType.BRIDGELINK);
            Assert.True(_project.CreateLink(topsides[0], bridge) && _project.CreateLink(bridge, topsides[1]));
            // Process ticked on its sheet, then a flowline added on the process form.
            ((IQTechnicalEngine)bridge).Properties["ProcessFunction"].Parse(true);
            bridge.ApplyChanges();
            QProperties flowline = ((IQTechnicalEngine)bridge.Process.CreateFlowline()).Properties;

            // Its two-phase flow is the oil and water leaving the topsides at its inlet.
            QProperties inlet = ((IQTechnicalEngine)topsides.Single(t => t.ID == flowline["InletComponentId"].ToString())).Properties;
            double M3d(QProperties p, string name) => p[name].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
            Assert.True(M3d(inlet, "OilProcCapacity") > 0.0 && M3d(inlet, "WaterRate") > 0.0);
            Assert.Equal(M3d(inlet, "OilProcCapacity"), M3d(flowline, "HCLiquidFlow"), 3);
            Assert.Equal(M3d(inlet, "WaterRate"), M3d(flowline, "WaterFlow"), 3);
        }

        [Fact]
        public void ATopsideOnAJacketLinksToASinkAndALandfallForItsExportPipelines()
        {
            var topside = Place(ComponentType.TOPSIDES);
            Assert.True(_project.CreateLink(topside, Place(ComponentType.JACKET)));
            var sink = Place(ComponentType.SINK);

            // What ValidateLinkConnection asks last of a link drawn either way between them.
            Assert.True(topside.IsLinkValid(sink, LinkDirection.OUTPUT) && sink.IsLinkValid(topside, LinkDirection.INPUT));
            Assert.True(sink.IsLinkValid(topside, LinkDirection.OUTPUT) && topside.IsLinkValid(sink, LinkDirection.INPUT));
            // The export pipeline added on that link: its riser up the jacket is costed too.
            var pipeline = AddedOnLink(ComponentType.PIPELINE, "Offshore pipeline  1", topside, sink);

            Assert.True(Changed(pipeline, "Length", 20.0, QUnitID.Length_Kilometres) > 0.0);
            Assert.True(LayingDays(pipeline) > 0.0);
            // One to a landfall ends in a shore approach: no tie-in there, its materials from the shore approach table.
            var toShore = AddedOnLink(ComponentType.PIPELINE, "Offshore pipeline  2", topside, Place(ComponentType.LANDFALL));
            Assert.True(Changed(toShore, "Length", 20.0, QUnitID.Length_Kilometres) > 0.0);
            Assert.True(LayingDays(toShore) > 0.0);
        }

        [Fact]
        public void ATopsidesExportPipelineWithDiverlessConnectionsAtItsEndsCostsItsPlets()
        {
            var topside = Place(ComponentType.TOPSIDES);
            Assert.True(_project.CreateLink(topside, Place(ComponentType.JACKET)));
            var pipeline = (Pipeline)AddedOnLink(ComponentType.PIPELINE, "Offshore pipeline  1", topside, Place(ComponentType.SINK));
            // Ticked on its input sheet at both ends (its box is enabled: unticked, not empty): a PLET at each end its termination allows, on its sheet's PLETs line.
            foreach (string end in new[] { "ExportEnd", "ReceivingEnd" })
            {
                QValue diverless = ((IQTechnicalEngine)pipeline).Properties[end + "TerminationDiverlessConnections"];
                Assert.False(diverless.IsNull || diverless.ToBoolean(), end);
                diverless.IsLocked = true;
                diverless.ForceParse(true);
            }
            pipeline.ApplyChanges();

            Assert.True(pipeline.Plets.PletCount > 0);
            Assert.True((double)((IQCostEngine)pipeline).RootCostValue.ReturnQCostValue("Plets").CostValue > 0.0);
        }

        [Fact]
        public void EachPipelineOrSubseaTieInAnEndOffersTakesItsTieInDays()
        {
            var pipeline = (Pipeline)AddedOnLink(ComponentType.PIPELINE, "Offshore pipeline  1", Place(ComponentType.SOURCE), Place(ComponentType.SINK));
            // Picked on its input sheet: the end's Termination type, then each sub-type its list offers there.
            foreach (var (end, general, specific) in new[] {
                ("ExportEnd", TerminationTypeGeneral.PipelineTieIn, TerminationTypeSpecific.PipelineTieInHotTap),
                ("ExportEnd", TerminationTypeGeneral.PipelineTieIn, TerminationTypeSpecific.PipelineTieInLayAwayConnection),
                ("ExportEnd", TerminationTypeGeneral.SubseaTieIn, TerminationTypeSpecific.SubseaTieInConnectorHub),
                ("ReceivingEnd", TerminationTypeGeneral.PipelineTieIn, TerminationTypeSpecific.PipelineTieInToYPiece),
                ("ReceivingEnd", TerminationTypeGeneral.SubseaTieIn, TerminationTypeSpecific.SubseaTieInConnectorHub) })
            {
                Changed(pipeline, end + "TerminationTypeGeneral", (int)general, QUnitID.Dimensionless_Dimensionless);
                Assert.True(Changed(pipeline, end + "TerminationTypeSpecific", (int)specific, QUnitID.Dimensionless_Dimensionless) > 0.0, specific.ToString());
                Assert.True(((IQTechnicalEngine)pipeline.InstallationSubComponent.GetVessel(PipelineOffshoreInstallationSubComponent.DSV))
                    .Properties["PipelineTieIns"].ToDouble(QUnitID.Time_Days) > 0.0, specific.ToString());
            }
        }

        /// <summary>The days the line's lay vessel (the global high specification vessel) lays it, on its installation sheet: its stinger time is interpolated between two pipe diameters.</summary>
        private static double LayingDays(QFieldDevComponent pipeline) => ((IQTechnicalEngine)((Pipeline)pipeline).InstallationSubComponent
            .GetVessel(PipelineOffshoreInstallationSubComponent.GlobalHighSpec)).Properties["PipelineLaying"].ToDouble(QUnitID.Time_Days);

        [Fact]
        public void OkOnATopsidesWaterInjectionLinesSheetAcceptsIt()
        {
            // On a new project, placed as the toolbar places it: every function ticked on its menu (ModifyNewTopside).
            _project = new QFieldDevProject("Field", NewProjectTests.NewProjectProfile(true, "Europe", "Norway", "North Sea", "TechData/OffTechNorthSea.qft", "CostData/OffCostNorthSea.qfc"));
            var topside = Domain.ProjectCostsTests.Place(_project, ComponentType.TOPSIDES,
                c => { var t = (Topside)c; t.FunctionCompression = t.FunctionDrilling = t.FunctionProduction = t.FunctionQuarters = t.FunctionWellhead = true; });
            var line = AddedOnLink(ComponentType.PIPELINE, "Offshore pipeline  1", topside, Place(ComponentType.SINK));
            // Water injection picked in the link's dialog: its inlet is the topside's water injection delivery pressure.
            ((IComponentPipeline)line).SetFlowType((int)RalnoTo.Questor.Domain.Component.PipeSize.FlowType.WaterInjection);
            line.ApplyChanges();
            Assert.Equal(((IComponentSuperstructure)topside).WaterInjectionDeliveryPressureBara(), ((IQTechnicalEngine)line).Properties["PressureIn"].ToDouble(QUnitID.Pressure_Bars_absolute), 6);
            // It carries the water alone: the gas it took as a new (gas) line stays out of its sizing.
            Assert.True(((IQTechnicalEngine)line).Properties["WaterFlow"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day) > 0);
            Assert.Equal(0.0, ((IQTechnicalEngine)line).Properties["GasFlow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day));
            // ShowCostSheet's lines after its licence line, then OK: the riser's termination lines stand in the materials group.
            using (var form = new System.Windows.Forms.Form())
            {
                form.Controls.Add(ComponentUIFactory.GetComponentDetail(line).InputSheet);
                var sheet = new QCostSheet();
                form.Controls.Add(sheet);
                sheet.Closed += (component, cancel) => { };
                sheet.Reset(line, "Field");

                Assert.True(sheet.Accept());
            }
        }

        [Fact]
        public void APowerCableAddedOnAWindFarmToLandfallLinkIsCosted()
        {
            var farm = Place(ComponentType.WINDFARMOFFSHORE);
            var landfall = Place(ComponentType.LANDFALL);
            var cable = AddedOnLink(ComponentType.POWERCABLEOFFSHORE, "Offshore power cable  1", farm, landfall);

            Assert.True(Total(cable) > 0.0);
            Assert.Equal(Total(cable), ((IQCostEngine)cable).CapexCostSummary[SummaryCostType.Total].Cost, 6);

            // The length the link's dialog gives, then its cost sheet as ShowCostSheet resets it after its licence line: the sheet's
            // total is its cost (its design and project management charged on the invisible sub total of materials and installation).
            double cost = Changed(cable, "Length", 45.0, QUnitID.Length_Kilometres);

            Assert.Equal(cost, SheetTotal(cable), 6);
        }

        [Fact]
        public void AnOffshoreDrillingIsCostedAndItsCapexSummaryHoldsItsWholeCost()
        {
            _project.FieldDevProfile.Properties["NumberProducingWells"].Parse(20);
            var drilling = Place(ComponentType.DRILLING);

            // Its wells' equipment and rig days at the cost data's rates; its tree row adds up its capex summary.
            Assert.True(Total(drilling) > 0.0);
            Assert.Equal(Total(drilling), ((IQCostEngine)drilling).CapexCostSummary.Where(entry => entry.Key != SummaryCostType.Total).Sum(entry => entry.Value.Cost), 6);
        }

        /// <summary>The input sheet's buttons clicked in turn; each one's dialog, once open, is read and cancelled.</summary>
        private static void ClickedAndCancelled(System.Windows.Forms.Control sheet, System.Action<System.Windows.Forms.Form> read, params string[] buttons)
        {
            System.EventHandler answer = (sender, e) =>
            {
                var dialog = System.Windows.Forms.Application.OpenForms.OfType<System.Windows.Forms.Form>().FirstOrDefault(f => f.Visible && (f is frmDrillingProfiles || f is frmDrillingCurves));
                if (dialog == null || dialog.DialogResult == System.Windows.Forms.DialogResult.Cancel) return;
                read(dialog);
                dialog.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            };
            System.Windows.Forms.Application.Idle += answer;
            try
            {
                foreach (var button in buttons)
                    typeof(RalnoTo.Questor.CoreUI.SubComponentButton).GetMethod("RaiseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(sheet.Controls.Find(button, true).Single(), new object[] { System.EventArgs.Empty });
            }
            finally { System.Windows.Forms.Application.Idle -= answer; }
        }

        /// <summary>The input sheet's combo box of the given name set to an item, as the user picks it.</summary>
        private static void Picked(System.Windows.Forms.Control sheet, string combo, string item)
        {
            var box = (System.Windows.Forms.ComboBox)typeof(RalnoTo.Questor.Presentation.QValueControls.QValueComboBox).GetField("cboValue", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .GetValue(sheet.Controls.Find(combo, true).Single());
            box.SelectedIndex = box.FindStringExact(item);
        }

        /// <summary>The component's input sheet as ShowCostSheet adds it after its licence line (AddInputPanel): its Apply applies the component.</summary>
        private static QValueInputSheetBase InputSheet(QFieldDevComponent component)
        {
            var sheet = ComponentUIFactory.GetComponentDetail(component).InputSheet;
            sheet.UpdateCost += applied => applied.ApplyChanges();
            return sheet;
        }

        private static void Applied(System.Windows.Forms.Control sheet) =>
            typeof(QValueInputSheetBase).GetMethod("cmdApply_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(sheet, new object[] { null, System.EventArgs.Empty });

        [Fact]
        public void AnOffshoreDrillingsProfilesAndCurvesButtonsShowItsWellsDepthsAndItsCurve()
        {
            _project.FieldDevProfile.Properties["NumberProducingWells"].Parse(20);
            var drilling = (Drilling)Place(ComponentType.DRILLING);
            // Its input sheet as ShowCostSheet builds it after its licence line; each button's dialog, once open, is read and cancelled.
            var shown = new System.Collections.Generic.List<double>();
            var rigs = new System.Collections.Generic.List<string>();
            System.Action<System.Windows.Forms.Form> read = dialog =>
            {
                var grid = (FarPoint.Win.Spread.FpSpread)dialog.GetType().GetField(dialog is frmDrillingProfiles ? "fpDrill" : "fpCurve", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialog);
                // The first well's measured depth (row 3, column 9); the curve's first point (row 1, column 1) and its rig.
                shown.Add(System.Convert.ToDouble(dialog is frmDrillingProfiles ? grid.ActiveSheet.Cells[3, 9].Value : grid.ActiveSheet.Cells[1, 1].Value));
                if (dialog is frmDrillingCurves) rigs.Add(dialog.Controls.Find("cboRig", true).Single().Text);
            };
            using (var form = new System.Windows.Forms.Form())
            {
                var sheet = ComponentUIFactory.GetComponentDetail(drilling).InputSheet;
                form.Controls.Add(sheet);
                // Rig "Fixed platform (full)": its wells drill and complete on the platform, and so the curves dialog opens on it;
                // then "TLP / spar platform", whose wells do too.
                Picked(sheet, "qvalcboDrillingRig", "Fixed platform (full)");
                ClickedAndCancelled(sheet, read, "cmpcmdDrillingProfiles", "cmpcmdDrillingCurves");
                Picked(sheet, "qvalcboDrillingRig", "TLP / spar platform");
                ClickedAndCancelled(sheet, read, "cmpcmdDrillingCurves");
            }

            var firstWell = (IQTechnicalEngine)drilling.AllWells.First();
            double platformCurve = ((double[])drilling.CurveArrayQValue(DrillingCurveType.PlatformDeviatedDrilling).ToArray())[0];
            Assert.Equal(new[] { firstWell.Properties["MeasuredDepth"].ToDouble(QUnitID.Length_Metres), platformCurve, platformCurve }, shown);
            Assert.Equal(new[] { "Platform", "Platform" }, rigs);
        }

        [Fact]
        public void CancelOnAnOffshoreDrillingsSheetAfterItsCurvesDialogRestoresItsCost()
        {
            _project.FieldDevProfile.Properties["NumberProducingWells"].Parse(20);
            var drilling = Place(ComponentType.DRILLING);
            double placed = Total(drilling);
            // ShowCostSheet's lines after its licence line: the drilling cloned, its input sheet built; rig "Appraisal (jack-up)"
            // (no appraisal wells: no cost), Apply, then the curves dialog opened and cancelled.
            DomainManager.Instance().CloneComponent(drilling);
            using (var form = new System.Windows.Forms.Form())
            {
                var sheet = InputSheet(drilling);
                form.Controls.Add(sheet);
                Picked(sheet, "qvalcboDrillingRig", "Appraisal (jack-up)");
                Applied(sheet);
                Assert.Equal(0.0, Total(drilling));
                ClickedAndCancelled(sheet, dialog => { }, "cmpcmdDrillingCurves");
            }
            // The cost sheet's Cancel (CostSheetClosed): the drilling as the sheet found it, recalculated.
            var original = DomainManager.Instance().UndoChanges(drilling, _project);
            original.CalculateMeOnly();
            original.ApplyChanges();

            Assert.True(placed > 0.0);
            Assert.Equal(placed, Total(original), 6);
        }

        [Fact]
        public void AUserDefinedComponentTakesAPipelineToASinkAndASubseaTieback()
        {
            var userDefined = Place(ComponentType.USERDEFINED);
            var sink = Place(ComponentType.SINK);

            // What ValidateLinkConnection asks last of a link drawn from it to the sink; then a
            // pipeline added on that link, and a subsea linked to it as schMain_AddLinkFinished links one.
            Assert.True(userDefined.IsLinkValid(sink, LinkDirection.OUTPUT) && sink.IsLinkValid(userDefined, LinkDirection.INPUT));
            AddedOnLink(ComponentType.PIPELINE, "Export", userDefined, sink);
            Assert.True(_project.CreateLink(Place(ComponentType.SUBSEA), userDefined));
            // The capex schedule (mnuEditCapex_Click, and the investment profile a save writes) joins the pipeline to it.
            new RalnoTo.Questor.Domain.Scheduling.Schedule(_project).Calculate();
        }

        [Fact]
        public void AUserDefinedComponentsActivitiesTakeTheirOwnDurations()
        {
            // The technical data as the database editor leaves it with each user-defined duration set apart.
            string global = Path.Combine(Path.GetTempPath(), "TechGlobalUserDefinedDurations.mdb");
            File.Copy(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "TechGlobal.mdb"), global, true);
            using (var connection = new OleDb.OleDbConnection("data source = " + global + ";"))
            {
                connection.Open();
                new OleDb.OleDbCommand("UPDATE UserDefinedSchedule_Table SET EquipmentDuration = 10, MaterialsDuration = 20, FabricationDuration = 30, InstallationDuration = 40, DesignDuration = 50", connection).ExecuteNonQuery();
            }
            JetDBReader original = JetDBReader.TechnicalGlobal;
            JetDBReader.SetJetGlobalTechnicalDBReader(global);
            try
            {
                var activities = ((IScheduleComponent)Place(ComponentType.USERDEFINED)).ScheduleActivities();
                var codes = new[] { SchedulingActivityCode.Equipment, SchedulingActivityCode.Materials, SchedulingActivityCode.Fabrication, SchedulingActivityCode.Installation, SchedulingActivityCode.Design };

                Assert.Equal(new[] { 10.0, 20.0, 30.0, 40.0, 50.0 }, codes.Select(c => activities.GetItem(c).Duration));
            }
            finally
            {
                JetDBReader.TechnicalGlobal = original;
            }
        }

        [Fact]
        public void AUserDefinedComponentsEquipmentCostFallsInItsEquipmentDelivery()
        {
            var userDefined = Place(ComponentType.USERDEFINED);
            // What the cost sheet does when a quantity and a unit rate are typed in on an equipment line.
            QCostValue equipment = ((IQCostEngine)userDefined).RootCostValue.ReturnQCostValue("Equipment01");
            equipment.Quantity = 3;
            equipment.LockQuantity = true;
            equipment.UnitRate = 1000;
            equipment.LockUnitRate = true;
            userDefined.CostSheetChanged();

            var schedule = new RalnoTo.Questor.Domain.Scheduling.Schedule(_project);
            schedule.Calculate();
            var component = schedule.AllComponents().Single(c => c.FieldComponent == userDefined);

            Assert.True(component.Cost > 0.0);
            Assert.Equal(component.Cost, component.Activities.Single(a => a.ActivityType == SchedulingActivityCode.Equipment).Cost, 6);
        }

        [Fact]
        public void ATensionLegPlatformUnderHeavierTopsidesCostsMore()
        {
            var tlp = Place(ComponentType.TLP);

            double light = Changed(tlp, "TopsidesWeight", 5000.0, QUnitID.Mass_Tonnes);
            double heavy = Changed(tlp, "TopsidesWeight", 20000.0, QUnitID.Mass_Tonnes);

            Assert.True(heavy > light, light + " / " + heavy);
        }

        [Fact]
        public void AnOffshoreWindFarmOfMoreTurbinesCostsMore()
        {
            var farm = Place(ComponentType.WINDFARMOFFSHORE);

            double one = Changed(farm, "TurbineCount", 1, QUnitID.Dimensionless_Dimensionless);
            double ten = Changed(farm, "TurbineCount", 10, QUnitID.Dimensionless_Dimensionless);

            Assert.True(ten > one, one + " / " + ten);
        }

        [Fact]
        public void AnOffshoreWindFarmsArrayCableOnTheSeabedRunsTheTurbineSpacing()
        {
            var farm = (WindFarmOffshore)Place(ComponentType.WINDFARMOFFSHORE);
            Changed(farm, "TurbineCount", 3, QUnitID.Dimensionless_Dimensionless);
            Changed(farm, "WaterDepth", 30.0, QUnitID.Length_Metres);
            double spacing_m = ((IQTechnicalEngine)farm).Properties["TurbineSpacing"].ToDouble(QUnitID.Length_Metres);

            // In 30 m of water the cable to the next turbine lies on the seabed for the spacing less
            // its two 60 m touchdowns, and its two freespan drops add 2.8 times the depth.
            ArrayCable next = farm.ArrayCableList.ElementAt(1);
            Assert.Equal(spacing_m - 60.0, next.LengthOnSeabed_m, 6);
            Assert.Equal(spacing_m - 60.0 + 84.0, next.Length_m, 6);
        }

        [Fact]
        public void AnOffshoreWindFarmsInstallationTakesTheDefaultWeatherDowntime()
        {
            var farm = (WindFarmOffshore)Place(ComponentType.WINDFARMOFFSHORE);
            IQTechnicalEngine installation = farm.InstallationSubComponent;

            installation.Calculate();

            Assert.False(installation.Properties["WeatherDowntimePercentage"].IsNull);
        }

        /// <summary>An onshore pipeline as the link's pipeline dialog adds it (on the given cost data, else North America's): forward, calculation on, then into the project.</summary>
        private PipelineOnshore OnshorePipeline(string costDatabase = null)
        {
            Onshore(costDatabase);
            var pipeline = (PipelineOnshore)DomainManager.Instance().CreateComponent(ComponentType.ONSHOREPIPE, "Onshore pipeline 1", _project, "");
            pipeline.FlowDirection = "Forward";
            pipeline.CalculationOn();
            _project.AddComponent(pipeline);
            return pipeline;
        }

        [Fact]
        public void ALongerOnshorePipelineCostsMore()
        {
            var pipeline = OnshorePipeline();

            double shorter = Changed(pipeline, "Length", 20.0, QUnitID.Length_Kilometres);
            double longer = Changed(pipeline, "Length", 80.0, QUnitID.Length_Kilometres);

            Assert.True(shorter > 0.0, shorter + " / " + longer);
            Assert.True(longer > shorter, shorter + " / " + longer);
            // A narrower line (less oil) costs less: its line pipe is priced a tonne, its laying a km.
            double narrower = Changed(pipeline, "HCLiquidFlow", 5.0, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            Assert.True(narrower < longer, narrower + " / " + longer);
            // The sheet's inlet pressure refuses a value below atmospheric (a choked line).
            QValue pressureIn = ((IQTechnicalEngine)pipeline).Properties["PressureIn"];
            pressureIn.Parse(0.5, QUnitID.Pressure_Bars_absolute);
            Assert.Equal(QValueStatusLevel.Critical, pressureIn.Status.Level);
        }

        [Fact]
        public void AnOnshorePipelinesSheetAppliesAWallThicknessTypedIn()
        {
            var pipeline = OnshorePipeline();
            // A 20 km line of less oil than at first: its section is sized narrower.
            Changed(pipeline, "Length", 20.0, QUnitID.Length_Kilometres);
            double cost = Changed(pipeline, "HCLiquidFlow", 5.0, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            // ShowCostSheet's lines after its licence line build the input sheet: a line of one section shows the diameter and
            // wall thickness its section was sized with.
            var sheet = InputSheet(pipeline);
            QProperties section = ((IQTechnicalEngine)pipeline.GetSections().Single()).Properties;
            QValue wall = ((IQTechnicalEngine)pipeline).Properties["WallThickness"], diameter = ((IQTechnicalEngine)pipeline).Properties["Diameter"];
            Assert.True(wall.ToDouble(QUnitID.Length_Millimetres) > 0.0);
            Assert.Equal(section["WallThickness"].ToDouble(QUnitID.Length_Millimetres), wall.ToDouble(QUnitID.Length_Millimetres), 6);
            Assert.Equal(section["Diameter"].ToDouble(QUnitID.Length_Millimetres), diameter.ToDouble(QUnitID.Length_Millimetres), 6);
            // A wall thickness typed in is locked, then Apply checks it against the line pipe table's minimum for the diameter
            // and sizes the section with it: its line pipe is heavier.
            wall.IsLocked = true;
            wall.ForceParse(25.0, QUnitID.Length_Millimetres);
            Applied(sheet);

            Assert.Equal(25.0, wall.ToDouble(QUnitID.Length_Millimetres), 6);
            Assert.Equal(25.0, section["WallThickness"].ToDouble(QUnitID.Length_Millimetres), 6);
            Assert.True(Total(pipeline) > cost, cost + " / " + Total(pipeline));
        }

        [Fact]
        public void ALongerOffshorePipelineFromASourceToASinkCostsMore()
        {
            var source = Place(ComponentType.SOURCE);
            var sink = Place(ComponentType.SINK);
            var pipeline = AddedOnLink(ComponentType.PIPELINE, "Offshore pipeline  1", source, sink);
            // Sized back from the delivery pressure at the sink, its inlet is not choked: the input sheet accepts it.
            Assert.Equal(QValueStatusLevel.Normal, ((IQTechnicalEngine)pipeline).Properties["PressureIn"].Status.Level);

            double shorter = Changed(pipeline, "Length", 10.0, QUnitID.Length_Kilometres);
            double longer = Changed(pipeline, "Length", 50.0, QUnitID.Length_Kilometres);

            Assert.True(shorter > 0.0, shorter + " / " + longer);
            Assert.True(longer > shorter, shorter + " / " + longer);
            Assert.True(LayingDays(pipeline) > 0.0);
            // The tree's row is the sheet's total: the summary's categories hold its vessels, PLETs, fabrication, freight, insurance and certification too.
            var summary = ((IQCostEngine)pipeline).CapexCostSummary;
            Assert.True(summary[SummaryCostType.InstallationConstruction].Cost > 0.0 && summary[SummaryCostType.InsuranceAndCertification].Cost > 0.0);
            Assert.Equal(longer, summary[SummaryCostType.Total].Cost, 6);
            Assert.Equal(longer, summary.Where(entry => entry.Key != SummaryCostType.Total).Sum(entry => entry.Value.Cost), 6);
            // Its cost sheet's TOTAL too: its freight and onshore fabrication are charged on its materials group.
            Assert.Equal(longer, SheetTotal(pipeline), 6);
        }

        [Fact]
        public void ALongerSubseaTieBackPricesMoreUmbilicalTubeAndItsLinePipeByItsFlow()
        {
            // An oil field's wells, their subsea production system and its host.
            _project.FieldDevProfile.Properties["MainProduct"].Parse(true);
            var wells = Place(ComponentType.DRILLING);
            Changed(wells, "ProductionWells", 4, QUnitID.Dimensionless_Dimensionless);
            Changed(wells, "ProductionFlow", 20.0, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            var subsea = (Subsea)Place(ComponentType.SUBSEA);
            var host = Place(ComponentType.SINK);
            // Linked as schMain_AddLinkFinished links the wells to the subsea and the subsea tie-back to its host.
            Assert.True(_project.CreateLink(wells, subsea));
            wells.ApplyChanges();
            Assert.True(_project.CreateLink(subsea, host));
            subsea.ApplyChanges();

            Changed(subsea, "TieBackLength", 5.0, QUnitID.Length_Kilometres);
            double near = UmbilicalControlTubes(subsea);
            Changed(subsea, "TieBackLength", 30.0, QUnitID.Length_Kilometres);
            double far = UmbilicalControlTubes(subsea);

            Assert.True(near > 0.0);
            Assert.True(far > near, near + " / " + far);
            // Its production line is sized for the wells' flow: its 30 km of line pipe weigh hundreds of tonnes, priced by the tonne.
            SubseaLink link = subsea.SubProject.SubComponents.OfType<SubseaLink>().Single();
            SubseaFlowline production = link.GetFlowlineFromFluidType(FlowlineFluidType.Production);
            Assert.Equal(20.0, production.TotalHCLiquidFlow_Mbbl_day, 6);
            Assert.True(RalnoTo.Questor.Domain.Component.PipeSize.Weight.Calculate(production.OuterDiameterIn, production.WallThickness_in, 0.0, link.FlowlineLengthKm, false, production.FlowlineMaterial) > 300.0);
            Assert.True((double)((IQCostEngine)link).RootCostValue.ReturnQCostValue("ProductionFlowlineLinePipe").CostValue > 100000.0);
        }

        /// <summary>The length of control tube the tie-back links' cost sheets price.</summary>
        private static double UmbilicalControlTubes(Subsea subsea) => subsea.SubProject.SubComponents.OfType<SubseaLink>()
            .Select(link => ((IQCostEngine)link).RootCostValue.ReturnQCostValue("UmbilicalControlTubes")).Where(tubes => tubes != null).Sum(tubes => tubes.Quantity);

        [Fact]
        public void AWellpadGroupWithALongerFlowlineBundleTakesLongerToBuild()
        {
            Onshore();
            var group = (WellpadGroup)Place(ComponentType.ONSHOREWELL);
            // The wellpad's flowline length changed as on the wellpad editor; the wellpad recalculated with its bundle.
            var wellpad = group.Wellpads[0];
            QValue length = ((IQTechnicalEngine)wellpad).Properties["FlowlineLength"];

            length.IsLocked = true;
            length.ForceParse(2.0, QUnitID.Length_Kilometres);
            wellpad.CalculateMeOnly();
            double shortDays = ((IComponentWellpadGroup)group).DefaultScheduleConstructionDays();
            length.ForceParse(20.0, QUnitID.Length_Kilometres);
            wellpad.CalculateMeOnly();
            double longDays = ((IComponentWellpadGroup)group).DefaultScheduleConstructionDays();

            Assert.True(shortDays > 0.0);
            Assert.True(longDays > shortDays, shortDays + " / " + longDays);
        }

        [Fact]
        public void TenWellsOnAWellpadTakeOneEmergencyDieselSet()
        {
            _project = Reports.OnshoreReportsTests.NewPermianProject();
            _project.CalculationOn();
            // Typed on one of the new project's wellpad groups.
            var group = _project.ComponentsSorted.OfType<WellpadGroup>().First();
            Changed(group, "WellCount_ProductionNatural", 10, QUnitID.Dimensionless_Dimensionless);
            QProperties wellpad = ((IQTechnicalEngine)group.Wellpads[0]).Properties;

            // 10 kW of emergency power: one set of the table's 1 MW (and 1 te).
            Assert.Equal(10.0, wellpad["Power_EmergencyRequirement"].ToDouble(QUnitID.Mechanical_power_Kilowatts), 6);
            Assert.Equal(1.0, wellpad["Power_EmergencyWeight"].ToDouble(QUnitID.Mass_Tonnes), 6);
        }

        [Fact]
        public void AProductionFacilityInjectingWaterTakesMoreSteelworkAndCostsMore()
        {
            Onshore();
            var facility = Place(ComponentType.ONSHOREPRODFAC);
            QCostValue steelwork = ((IQCostEngine)facility).RootCostValue.ReturnQCostValue("MatSteelwork");

            double cost = Changed(facility, "CapacityWaterInj", 0.0, QUnitID.Liquid_volume_flow_Cubic_metres_per_hour);
            double without = (double)steelwork.Quantity;
            double costInjecting = Changed(facility, "CapacityWaterInj", 100.0, QUnitID.Liquid_volume_flow_Cubic_metres_per_hour);

            Assert.True(without > 0.0);
            Assert.True((double)((IQCostEngine)facility).RootCostValue.ReturnQCostValue("MatSteelwork").Quantity > without, without.ToString());
            // The onshore cost data's rates per tonne of bulk materials: the cost, rounded to thousands, follows the weight.
            Assert.True(cost > 0.0);
            Assert.True(costInjecting > cost, cost + " / " + costInjecting);
        }

        [Fact]
        public void AFacilitysWaterInjectionSheetAcceptsThePumpItsWellpadsTake()
        {
            _project = Reports.OnshoreReportsTests.NewPermianProject();
            _project.CalculationOn();
            var group = _project.ComponentsSorted.OfType<WellpadGroup>().First();
            // Water injectors typed in on the wellpad group's sheet: 412.7 m3/h in all, for the facility's pumps.
            Changed(group, "WellCount_WaterInjection", 4, QUnitID.Dimensionless_Dimensionless);
            Changed(group, "WellFlow_WaterInjection", 9905.0, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);

            // One pump takes it: the limit a train is 250 Mbbl/d.
            QValue pumps = ((IQTechnicalEngine)_project.ComponentsSorted.OfType<ProductionFacility>().Single().WaterInjection).Properties["NumberOfPumps"];
            Assert.Equal(1, pumps.ToInt());
            Assert.Equal(QValueStatusLevel.Normal, pumps.Status.Level);
        }

        [Fact]
        public void AFacilityExportingByPipelineStoresADaysOilInCubicMetresAndExportsItsFlow()
        {
            Onshore();
            var facility = (ProductionFacility)Place(ComponentType.ONSHOREPRODFAC);
            var terminal = Place(ComponentType.ONSHORETERMFAC);
            // The line added on the link drawn on the schematic (which makes no project link of its own).
            var line = AddedOnLink(ComponentType.ONSHOREPIPE, "Onshore pipeline 1", facility, terminal);
            facility.ApplyChanges();

            // Its storage holds the oil flow (handed on in thousand barrels a day) for the storage time.
            QProperties storage = ((IQTechnicalEngine)facility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductStorage)).Properties;
            double oil_m3 = facility.LiquidOilFlow.ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day) * storage[RalnoTo.Questor.Onshore.ProductStorage.PropertyName.OilStorageTime].ToDouble(QUnitID.Time_Days);
            Assert.True(oil_m3 > 0.0);
            Assert.Equal(oil_m3, storage[RalnoTo.Questor.Onshore.ProductStorage.PropertyName.OilStorageCapacity].ToDouble(QUnitID.Liquid_volume_Cubic_metre), 3);
            // Each tank, sized in metres, holds its share below a 0.5 m freeboard.
            double tank_m3 = storage["OilTankVolume"].ToDouble(QUnitID.Liquid_volume_Cubic_metre), diameter_m = storage["OilTankDiameter"].ToDouble(QUnitID.Length_Metres);
            Assert.InRange(System.Math.PI / 4 * diameter_m * diameter_m * (storage["OilTankHeight"].ToDouble(QUnitID.Length_Metres) - 0.5), tank_m3, 2 * tank_m3);
            // Its product export pumps the same flow.
            QProperties export = ((IQTechnicalEngine)facility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductExport)).Properties;
            Assert.Equal(facility.LiquidOilFlow.ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_hour), export["Oil_ExportRate"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_hour), 3);
            // The terminal takes in that flow through the line (handed on in thousand barrels a day).
            Assert.Equal(facility.LiquidOilFlow.ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_hour), ((IQTechnicalEngine)terminal).Properties[Terminal.PropertyName.Liquid_CapacityOil].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_hour), 3);
            // A two-phase line (oil and gas) hands on the oil too.
            Changed(line, PipelineOnshore.PropertyName.FlowType, (int)RalnoTo.Questor.Domain.Component.PipeSize.FlowType.TwoPhase, QUnitID.Dimensionless_Dimensionless);
            terminal.ApplyChanges();
            Assert.Equal(facility.LiquidOilFlow.ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_hour), ((IQTechnicalEngine)terminal).Properties[Terminal.PropertyName.Liquid_CapacityOil].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_hour), 3);
            // Its closed drains and flare weigh a share of a tonne for each m3 stored, as the terminal's do.
            QProperties utilities = ((IQTechnicalEngine)facility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.Utilities)).Properties;
            Assert.InRange(utilities["ClosedDrainsWeight"].ToDouble(QUnitID.Mass_Tonnes), 0.0, oil_m3 / 2);
            Assert.InRange(utilities["ReliefFlareWeight"].ToDouble(QUnitID.Mass_Tonnes), 0.0, oil_m3 / 2);
        }

        [Theory]
        [InlineData(ComponentType.ONSHOREPRODFAC)]
        [InlineData(ComponentType.ONSHORETERMFAC)]
        public void AnOnshoreFacilitysCapexSummaryHoldsItsWholeCost(ComponentType type)
        {
            Onshore();
            var facility = Place(type);

            // The summary the project capex and the cost tree add up: its equipment (the process utilities) too.
            var summary = ((IQCostEngine)facility).CapexCostSummary;

            Assert.True(summary[SummaryCostType.Equipment].Cost > 0.0);
            Assert.Equal(Total(facility), summary[SummaryCostType.Total].Cost, 6);
            // The tree's row adds up the categories.
            Assert.Equal(Total(facility), summary.Where(entry => entry.Key != SummaryCostType.Total).Sum(entry => entry.Value.Cost), 6);
        }

        [Fact]
        public void OkOnAFacilitysSheetAfterTheCustomEquipmentManagerKeepsTheSheetsTotal()
        {
            Onshore();
            var facility = (ProductionFacility)Place(ComponentType.ONSHOREPRODFAC);
            double placed = Total(facility);
            // The input sheet's Custom equipment button: the manager's Add, the item editor's 50 te, then its OK
            // (UserInput_UpdateCosts applies the facility and resets the open sheet).
            var container = (RalnoTo.Questor.Domain.Component.CustomEquipment.CustomEquipmentContainer)facility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.CustomEquipmentContainer);
            using (var manager = new RalnoTo.Questor.CoreUI.CustomEquipment.frmCustomEquipmentManager(container, facility))
                manager.GetType().GetMethod("cmdAdd_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(manager, new object[] { null, System.EventArgs.Empty });
            container.Single().Quantity.IsLocked = true;
            container.Single().Quantity.ForceParse(50.0, QUnitID.Mass_Tonnes);
            facility.ApplyChanges();
            double shown = Total(facility);
            // The sheet's OK recalculates the facility: the tree's row is what the sheet showed.
            using (var form = new System.Windows.Forms.Form())
            {
                var sheet = new QCostSheet();
                form.Controls.Add(sheet);
                sheet.Closed += (component, cancel) => { };
                sheet.Reset(facility, "Field");
                Assert.True(sheet.Accept());
            }

            Assert.True(shown > placed, placed + " / " + shown);
            Assert.Equal(shown, ((IQCostEngine)facility).CapexCostSummary[SummaryCostType.Total].Cost, 6);
        }

        [Fact]
        public void OkOnATerminalsUntouchedSheetAcceptsIt()
        {
            Onshore();
            var terminal = Place(ComponentType.ONSHORETERMFAC);
            // Priced as placed as after another calculation: the utilities know the power generated on site.
            double placed = Total(terminal);
            terminal.CalculateMeOnly();
            Assert.Equal(Total(terminal), placed);
            // ShowCostSheet's lines after its licence line: the input sheet beside the cost sheet reset on the terminal; then OK.
            using (var form = new System.Windows.Forms.Form())
            {
                form.Controls.Add(ComponentUIFactory.GetComponentDetail(terminal).InputSheet);
                var sheet = new QCostSheet();
                form.Controls.Add(sheet);
                bool accepted = false;
                sheet.Closed += (component, cancel) => accepted = !cancel;
                sheet.Reset(terminal, "Field");

                Assert.True(sheet.Accept());
                Assert.True(accepted);
            }

            // Its cost follows its inputs: more oil stored in tanks, then NGL stored in vessels (their bulk materials, at the onshore cost data's rates).
            double cost = Changed(terminal, "Liquid_CapacityOil", 1000.0, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
            double moreOil = Changed(terminal, "Liquid_CapacityOil", 5000.0, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
            double withNgl = Changed(terminal, "Liquid_CapacityNGL", 20000.0, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);

            Assert.True(moreOil > cost, cost + " / " + moreOil);
            Assert.True(withNgl > moreOil, moreOil + " / " + withNgl);
        }

        [Fact]
        public void AnLngRegasTerminalTakingInMoreLngCostsMore()
        {
            _project = Reports.OnshoreReportsTests.NewPermianProject();
            // As schMain_AddNodeFinished places it, LNG processing ticked on the toolbar's menu (ModifyNewLNGRegasOnshore):
            // the pumps take the processed LNG.
            var regas = (LngRegasOnshore)Domain.ProjectCostsTests.Place(_project, ComponentType.LNGREGASONSHORE, c => ((LngRegasOnshore)c).FunctionLngProcessing = true);

            // Placed with its default inputs it costs millions.
            Assert.InRange(Total(regas), 1e6, 1e9);
            // The figure at placement is the one it keeps: a full calculation with nothing changed.
            double placed = Total(regas);
            _project.CalculateAll();
            Assert.Equal(placed, Total(regas));
            // Its export gas compressor reads the metering's extra pressure in bara.
            Assert.DoesNotContain(new QMessageList(_project).Cast<QMessageDetails>(), m => m.Text.StartsWith("Error converting units"));
            double small = Changed(regas, "InletCapacityLng", 40000.0, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
            double large = Changed(regas, "InletCapacityLng", 120000.0, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);

            Assert.True(small > 0.0);
            Assert.True(large > small, small + " / " + large);
            // Its tanks stand no taller than the greatest height over their cone: a finite volume, and the civils' plot holds them.
            Assert.InRange(((IQTechnicalEngine)regas.LngStorage).Properties[RalnoTo.Questor.Lng.LngStorage.PropertyName.TankVolume].ToDouble(QUnitID.Liquid_volume_Cubic_metre), 1.0, 1e7);
            Assert.InRange(((IQTechnicalEngine)regas.Civils).Properties["TotalPlotArea"].ToDouble(QUnitID.Area_Square_metre), 1.0, 1e9);
        }

        [Fact]
        public void AnLngRegasTerminalsUnloadingFlowlineCarriesItsShareOfTheUnloadingRateInCubicMetres()
        {
            _project = Reports.OnshoreReportsTests.NewPermianProject();
            // As schMain_AddNodeFinished places it, marine infrastructure ticked on the toolbar's menu.
            var regas = (LngRegasOnshore)Domain.ProjectCostsTests.Place(_project, ComponentType.LNGREGASONSHORE, c => ((LngRegasOnshore)c).FunctionMarineInfrastructure = true);

            var marine = regas.MarineInfrastructure;
            double perLine_m3d = marine.UnloadingRate.ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day)
                / ((IQTechnicalEngine)marine).Properties["NumberOfFlowlinesPerBerth"].ToInt();

            Assert.True(perLine_m3d > 0.0);
            Assert.Equal(perLine_m3d, ((IQTechnicalEngine)marine.Flowline).Properties["HCLiquidFlow"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day), 6);
        }

        [Fact]
        public void AnLngDeethanisersRatePerTonneWeighsItsColumnsByTheTowerRate()
        {
            // The onshore cost data as the database editor leaves it with the tower rate raised: the
            // deethaniser's other groups keep their rates.
            string dir = System.AppDomain.CurrentDomain.BaseDirectory;
            string cost = Path.Combine(Path.GetTempPath(), "OnCostNorthAmericaTowerRate.qnc");
            File.Copy(Path.Combine(dir, "CostData", "OnCostNorthAmerica.qnc"), cost, true);
            using (var connection = new OleDb.OleDbConnection("data source = " + cost + ";"))
            {
                connection.Open();
                new OleDb.OleDbCommand("UPDATE CostData SET DataValue = 1001 WHERE enumName = 'TGD_10005001_TowerWeight'", connection).ExecuteNonQuery();
            }
            DomainManager dm = DomainManager.Instance();
            dm.ResetDatabases();
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            ProductionProfile profile = NewProjectTests.NewProjectProfile(false, "North America", "United States", "Permian", "TechData/OnTechNorthAmerica.qnt", cost);
            _project = dm.CreateProjectFromConcept(ConceptDetails.GetDefaultConcept(profile, false), profile);
            // As schMain_AddNodeFinished places it, LNG processing ticked on the toolbar's menu.
            var regas = (LngRegasOnshore)Domain.ProjectCostsTests.Place(_project, ComponentType.LNGREGASONSHORE, c => ((LngRegasOnshore)c).FunctionLngProcessing = true);

            var deethaniser = regas.LngProcessing.Deethaniser;
            QProperties p = ((IQTechnicalEngine)deethaniser).Properties;
            double columns_te = p["NumberOfUnits"].ToInt() * p["ColumnWeight"].ToDouble(QUnitID.Mass_Tonnes);
            double total_te = p["TotalWeight"].ToDouble(QUnitID.Mass_Tonnes);
            double tower = JetDBReader.CostOnshore.GetItem(DataItem.TGD_10005001_TowerWeight, QUnitID.Mass_Tonnes);
            double other = JetDBReader.CostOnshore.GetItem(DataItem.TGD_10004601_VesselWeight, QUnitID.Mass_Tonnes);

            Assert.True(columns_te > 0.0 && tower > other, columns_te + " / " + tower + " / " + other);
            Assert.Equal(other + (tower - other) * columns_te / total_te, regas.LngProcessing.DeethaniserUnitRatePerTe, 6);
        }

        [Fact]
        public void ATerminalWithNoAdapterTakesTheDefaultInletCapacitiesInBarrelsPerDay()
        {
            Onshore();
            // A terminal without its adapter takes the default one at its next calculation.
            var terminal = (Terminal)Place(ComponentType.ONSHORETERMFAC);
            terminal.Adapter = null;
            terminal.CalculateMeOnly();

            QProperties p = ((IQTechnicalEngine)terminal).Properties;
            Assert.Equal(25.0, p["Liquid_CapacityOil"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day), 6);
            Assert.Equal(20.0, p["Liquid_CapacityNGL"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day), 6);
            Assert.Equal(8.0, p["Liquid_CapacityGasoline"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day), 6);
        }

        [Fact]
        public void ATerminalWithAHeavierFuelGasSystemNeedsMorePower()
        {
            Onshore();
            var terminal = (Terminal)Place(ComponentType.ONSHORETERMFAC);
            // The fuel gas system's weight as the process utilities sheet locks it; the terminal recalculates.
            QValue weight = ((IQTechnicalEngine)terminal.Utilities).Properties["FuelGasWeight"];
            QValue power = ((IQTechnicalEngine)terminal.PowerGeneration).Properties["RequirementUtilities"];

            weight.IsLocked = true;
            weight.ForceParse(10.0, QUnitID.Mass_Tonnes);
            terminal.CalculateMeOnly();
            double light = power.ToDouble(QUnitID.Mechanical_power_Kilowatts);
            weight.ForceParse(20.0, QUnitID.Mass_Tonnes);
            terminal.CalculateMeOnly();

            // 10 kW a tonne of fuel gas system.
            Assert.Equal(100.0, power.ToDouble(QUnitID.Mechanical_power_Kilowatts) - light, 6);
        }

        [Theory]
        [InlineData(ComponentType.ONSHOREDRILL, null)]
        [InlineData(ComponentType.ONSHORETERMFAC, SpecificType.TerminalInland)]
        [InlineData(ComponentType.ONSHORETERMFAC, SpecificType.TerminalCoastal)]
        [InlineData(ComponentType.ONSHOREINFRA, null)]
        [InlineData(ComponentType.ONSHOREUSER, null)]
        [InlineData(ComponentType.ONSHORESOURCE, null)]
        [InlineData(ComponentType.ONSHORESINK, null)]
        [InlineData(ComponentType.LANDFALL, null)]
        public void EachComponentOfTheOnshoreTabCalculates(ComponentType type, SpecificType? terminal)
        {
            string region = "North America";
            Onshore(NewStrategy(1.0));
            _project.FieldDevProfile.Properties["Region"].Parse(region);
            // As schMain_AddNodeFinished: a terminal takes the location picked on the toolbar's menu.
            var component = DomainManager.Instance().CreateComponent(type, _project.NextComponentID(type), _project, "");
            if (component is Terminal placed) placed.SpecificType = terminal.Value;
            component.CalculationOn();
            _project.AddComponent(component);
            component.ApplyChanges();
            _project.CalculateAll();

            Assert.Equal(CalculationState.CALCULATED, component.CalcState);
            if (type == ComponentType.ONSHOREUSER)
            {
                // A link drawn from it to a production facility, as ValidateLinkConnection asks last, and a pipeline on it.
                var facility = Place(ComponentType.ONSHOREPRODFAC);
                Assert.True(component.IsLinkValid(facility, LinkDirection.OUTPUT) && facility.IsLinkValid(component, LinkDirection.INPUT));
                AddedOnLink(ComponentType.ONSHOREPIPE, "Onshore pipeline 1", component, facility);
            }
            // A user-defined component (or an infrastructure alone) in the capex schedule, which the investment profile a save writes for the project viewer builds, and Project > Scheduling shows.
            if (type == ComponentType.ONSHOREUSER || type == ComponentType.ONSHOREINFRA)
            {
                var schedule = new RalnoTo.Questor.Domain.Scheduling.Schedule(_project);
                schedule.Calculate();
                using (new RalnoTo.Questor.Domain.Scheduling.ScheduleDisplay(schedule))
                {
                }
            }
        }
    }
}
