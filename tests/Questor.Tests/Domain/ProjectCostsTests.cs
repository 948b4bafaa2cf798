using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using DevExpress.XtraTreeList.Nodes;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.ProjectCosts;
using RalnoTo.Questor.Domain.Concept;
using RalnoTo.Questor.Domain.Economics;
using RalnoTo.Questor.Domain.Factory;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Scheduling;
using RalnoTo.Questor.Presentation;
using RalnoTo.Questor.QuestorShared;
using Xunit;

namespace Questor.Tests.Domain
{
    /// <summary>
    /// The costs of an offshore project whose components are placed as the schematic places them
    /// (behind the licence check of the component tabs): the project's capex, its contingency (offshore
    /// and onshore) and its capex schedule follow the components' inputs.
    /// </summary>
    [Collection("Unit database")]
    public class ProjectCostsTests
    {
        private readonly QFieldDevProject _project;

        public ProjectCostsTests()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            string dir = System.AppDomain.CurrentDomain.BaseDirectory;
            JetDBReader.SetJetOffshoreTechnicalDBReader(Path.Combine(dir, "TechData", "OffTechNorthSea.qft"));
            JetDBReader.SetJetOffshoreCostDBReader(Path.Combine(dir, "CostData", "OffCostNorthSea.qfc"));
            ProductionProfile profile = new ProductionProfileFactory().Create();
            profile.Properties["NumberProducingWells"].Parse(2);
            _project = new QFieldDevProject("Field", profile);
        }

        /// <summary>The lines of schMain_AddNodeFinished that add a component to the project.</summary>
        private QFieldDevComponent Place(ComponentType type) => Place(_project, type);

        internal static QFieldDevComponent Place(QFieldDevProject project, ComponentType type, System.Action<QFieldDevComponent> modifyNewComponent = null)
        {
            QFieldDevComponent component = DomainManager.Instance().CreateComponent(type, project.NextComponentID(type), project, "");
            modifyNewComponent?.Invoke(component);
            component.CalculationOn();
            project.AddComponent(component);
            component.ApplyChanges();
            return component;
        }

        private double ComponentCapexMillions()
        {
            _project.CalculateAll();
            return _project.ProjectCost.Properties["TotalComponentCapex"].ToDouble();
        }

        [Fact]
        public void TheProjectsComponentCapexFollowsTheStructuresWaterDepth()
        {
            QValue waterDepth = ((IQTechnicalEngine)Place(ComponentType.GBS)).Properties["WaterDepth"];
            double shallow = ComponentCapexMillions();
            // Typed into the input sheet: the value is locked as the user's own.
            waterDepth.Parse(waterDepth.ToDouble(QUnitID.Length_Metres) + 200.0, QUnitID.Length_Metres);
            waterDepth.IsLocked = true;
            double deep = ComponentCapexMillions();

            Assert.True(shallow > 0);
            Assert.True(deep > shallow);
        }

        /// <summary>The project onshore, on the onshore databases.</summary>
        private void Onshore()
        {
            string dir = System.AppDomain.CurrentDomain.BaseDirectory;
            JetDBReader.SetJetOnshoreTechnicalDBReader(Path.Combine(dir, "TechData", "OnTechNorthAmerica.qnt"));
            JetDBReader.SetJetOnshoreCostDBReader(Path.Combine(dir, "CostData", "OnCostNorthAmerica.qnc"));
            _project.FieldDevProfile.Properties["OffOn"].Parse(false);
        }

        [Theory]
        [InlineData(ComponentType.GBS, "SubTotalMinusConting")]
        [InlineData(ComponentType.ONSHOREPRODFAC, "SubTotalMinusContingency")]
        [InlineData(ComponentType.ONSHORETERMFAC, "SubTotalMinusContingency")]
        public void AFixedContingencyIsAddedToTheComponentsCost(ComponentType type, string subTotalName)
        {
            if (type != ComponentType.GBS)
            {
                Onshore();
            }
            var component = (IQCostEngine)Place(type);
            _project.CalculateAll();
            double subTotal = component.RootCostValue.ExtractCost(subTotalName);

            // What frmContingency's OK leaves on the project: a fixed contingency of 10 %.
            Contingency contingency = _project.Contingency;
            contingency.DefaultOption = ContingencyOption.Fixed;
            contingency.DefaultFixedValue = 10.0;
            contingency.Calculate();
            _project.CalculateAll();

            Assert.True(subTotal > 0);
            Assert.Equal(Maths.Round(0.1 * subTotal, -3), component.RootCostValue.ExtractCost("ContingTot"), 6);
            Assert.Equal(subTotal + Maths.Round(0.1 * subTotal, -3), (double)component.RootCostValue.CostValue, 6);
        }

        [Fact]
        public void TheCapexScheduleDrillsOverTheDrillingRigDays()
        {
            QProperties drilling = ((IQTechnicalEngine)Place(ComponentType.DRILLING)).Properties;
            var schedule = new Schedule(_project);
            schedule.Calculate();
            var component = schedule.AllComponents().Single();
            double rigDays = drilling["PlatformRigDays"].ToDouble(QUnitID.Time_Days);

            Assert.True(rigDays > 0);
            Assert.Equal(rigDays, component.Activity(SchedulingActivityCode.Drilling).Duration.ToDouble(), 6);
            Assert.Equal(rigDays, component.Duration, 6);
        }

        [Fact]
        public void TheCapexScheduleWithASparAndAUserDefinedComponentInstallsTheSparLongerFartherAway()
        {
            Place(ComponentType.USERDEFINED);
            QFieldDevComponent spar = Place(ComponentType.SPARBUOY);
            QValue distance = ((IQTechnicalEngine)spar).Properties["DistInstallSite"];
            System.Func<double> installationDays = () =>
            {
                // What mnuEditCapex_Click calculates before it shows the schedule.
                var schedule = new Schedule(_project);
                schedule.Calculate();
                return schedule.AllComponents().Single(c => c.ComponentType == ComponentType.SPARBUOY).Activity(SchedulingActivityCode.Installation).Duration.ToDouble();
            };
            double near = installationDays();
            distance.IsLocked = true;
            distance.ForceParse(distance.ToDouble(QUnitID.Length_Kilometres) + 2000.0, QUnitID.Length_Kilometres);
            spar.ApplyChanges();

            Assert.True(installationDays() > near);
        }

        [Fact]
        public void TheCapexScheduleBuildsASemisubUnderATopside()
        {
            QFieldDevComponent semisub = Place(ComponentType.SEMISUB);
            // Linked as schMain_AddLinkFinished links a topside onto its hull.
            Assert.True(_project.CreateLink(Place(ComponentType.TOPSIDES), semisub));
            semisub.ApplyChanges();
            // What mnuEditCapex_Click and the Excel export's schedule sheets calculate: the semi-sub's times come from its schedule tables, in minutes.
            var schedule = new Schedule(_project);
            schedule.Calculate();
            var component = schedule.AllComponents().Single(c => c.ComponentType == ComponentType.SEMISUB);

            Assert.True(component.Activity(SchedulingActivityCode.Fabrication).Duration.ToDouble() > 0);
            Assert.True(component.Duration > 0);
        }

        [Fact]
        public void TheCapexScheduleBuildsAnOnshoreProductionFacility()
        {
            Onshore();
            Place(ComponentType.ONSHOREPRODFAC);
            _project.CalculateAll();
            // What mnuEditCapex_Click calculates before it opens the schedule display.
            var schedule = new Schedule(_project);
            schedule.Calculate();
            var facility = schedule.AllComponents().Single();

            Assert.True(facility.Activity(SchedulingActivityCode.Construction).Duration.ToDouble() > 0);
            Assert.True(facility.Duration >= facility.Activity(SchedulingActivityCode.Construction).Duration.ToDouble());
        }

        [Fact]
        public void FirstOilAndALinkedWellpadGroupFollowALockedFacilityStart()
        {
            Onshore();
            QFieldDevComponent placed = Place(ComponentType.ONSHOREPRODFAC);
            _project.CreateLink(Place(ComponentType.ONSHOREWELL), placed);
            Place(ComponentType.ONSHORETERMFAC);
            _project.CalculateAll();
            var schedule = new Schedule(_project);
            schedule.Calculate();
            var facility = schedule.AllComponents().Single(c => c.ComponentType == ComponentType.ONSHOREPRODFAC);
            var terminal = schedule.AllComponents().Single(c => c.ComponentType == ComponentType.ONSHORETERMFAC);
            // Project > Scheduling: the facility's start typed as month 18 and the terminal's as 30 (locked as typed), then OK;
            // the investment profile calculates the schedule again.
            QValue start = facility.Activity(SchedulingActivityCode.ProjManage).Start;
            start.IsLocked = true;
            start.ForceParse(CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, 18));
            QValue terminalStart = terminal.Activity(SchedulingActivityCode.ProjManage).Start;
            terminalStart.IsLocked = true;
            terminalStart.ForceParse(CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, 30));
            schedule.CalculateFully();

            Assert.Equal(CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, 18), facility.Start, 6);
            // The terminal's procurement, which carries its cost, starts at its typed start.
            Assert.Equal(CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, 30), terminal.Activity(SchedulingActivityCode.Procurement).Start.ToDouble(), 6);
            Assert.True(facility.Duration > 0);
            // First oil is the facility's end, in whole days.
            Assert.InRange(schedule.Properties["FirstOilDay"].ToDouble(), facility.End - 1, facility.End + 1);
            Assert.True(schedule.AllComponents().Single(c => c.ComponentType == ComponentType.ONSHOREWELL).Start >= facility.End - 1);
        }

        [Fact]
        public void AnUnchangedOkInTheCapexScheduleMovesNoActivity()
        {
            var project = new QFieldDevProject("Field", Schematic.NewProjectTests.NewProjectProfile(true, "Europe", "Norway", "North Sea", "TechData/OffTechNorthSea.qft", "CostData/OffCostNorthSea.qfc"));
            Place(project, ComponentType.SUBSEA);
            project.CalculateAll();
            // Project > Scheduling as mnuEditCapex_Click calculates and shows it, closed with OK.
            var schedule = new Schedule(project);
            schedule.Calculate();
            System.Func<double> installation = () => schedule.AllComponents().Single().Activity(SchedulingActivityCode.Installation).Start.ToDouble();
            double calculated = installation();
            using (new ScheduleDisplay(schedule))
            {
                Assert.Equal(calculated, installation(), 6);
            }
            project.Scheduling = schedule;
            // The investment profile calculates the project's schedule again.
            new InvestmentProfile(project).Create();

            Assert.True(calculated > 0);
            Assert.Equal(calculated, installation(), 6);
        }

        /// <summary>
        /// A new offshore project with two subsea developments tied back to a sink (and the other components
        /// given), calculated; its schedule as mnuEditCapex_Click calculates it, and the second subsea's installation start.
        /// </summary>
        private static (QFieldDevProject, Schedule, System.Func<double>) TwoSubseaDevelopmentsScheduled(params ComponentType[] others)
        {
            var project = new QFieldDevProject("Field", Schematic.NewProjectTests.NewProjectProfile(true, "Europe", "Norway", "North Sea", "TechData/OffTechNorthSea.qft", "CostData/OffCostNorthSea.qfc"));
            foreach (ComponentType other in others)
                Place(project, other);
            QFieldDevComponent sink = Place(project, ComponentType.SINK);
            project.CreateLink(Place(project, ComponentType.SUBSEA), sink);
            project.CreateLink(Place(project, ComponentType.SUBSEA), sink);
            project.CalculateAll();
            var schedule = new Schedule(project);
            schedule.Calculate();
            return (project, schedule, () => schedule.AllComponents().Single(c => c.Name.EndsWith("2")).Activity(SchedulingActivityCode.Installation).Start.ToDouble());
        }

        [Fact]
        public void ALinkedMoveShownInTheCapexScheduleStaysAfterOk()
        {
            var (project, schedule, second) = TwoSubseaDevelopmentsScheduled(ComponentType.TOPSIDES);
            double shown;
            using (var display = new ScheduleDisplay(schedule))
            {
                // The first subsea's start typed as month 18 on its row of the sheet, and the topsides' too.
                var sheet = (FarPoint.Win.Spread.SheetView)typeof(ScheduleDisplay).GetField("fpSchedule_Sheet", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(display);
                foreach (string name in new[] { "Subsea", "Topsides" })
                {
                    int row = Enumerable.Range(0, sheet.RowCount).First(r => sheet.Cells[r, 0].Text.Trim().StartsWith(name) && sheet.Cells[r, 0].Text.EndsWith("1")) + 1;
                    sheet.Cells[row, 1].Value = 18;
                    typeof(ScheduleDisplay).GetMethod("fpSchedule_Change", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(display, new object[] { null, new FarPoint.Win.Spread.ChangeEventArgs(null, row, 1) });
                }
                shown = second();
            }
            // OK, and Project > Scheduling opened again.
            project.Scheduling = schedule;
            schedule.Calculate();
            using (new ScheduleDisplay(schedule))
            {
            }
            double month18 = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, 18);
            var topsides = schedule.AllComponents().Single(c => c.ComponentType == ComponentType.TOPSIDES);

            Assert.True(shown > month18);
            Assert.Equal(shown, second(), 6);
            // Every activity of the topsides, its mobilization to site too, starts at its typed start or after it.
            Assert.Equal(month18, topsides.Start, 6);
            Assert.True(topsides.Activities.All(a => a.Start.ToDouble() >= month18));
        }

        [Fact]
        public void AStartUnlockedInTheCapexScheduleGoesBackToItsCalculatedPlace()
        {
            var (project, schedule, second) = TwoSubseaDevelopmentsScheduled();
            double calculated = second();
            double shown = 0;
            // The first subsea's start typed as month 18, OK; Project > Scheduling opened again, Unlock all
            // on the first subsea's name row, OK.
            foreach (string handler in new[] { "fpSchedule_Change", "ctxUnlockAll_Click" })
            {
                using (var display = new ScheduleDisplay(schedule))
                {
                    var sheet = (FarPoint.Win.Spread.SheetView)typeof(ScheduleDisplay).GetField("fpSchedule_Sheet", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(display);
                    int row = Enumerable.Range(0, sheet.RowCount).First(r => sheet.Cells[r, 0].Text.EndsWith("1"));
                    System.EventArgs e = System.EventArgs.Empty;
                    sheet.SetActiveCell(row, 0);
                    if (handler == "fpSchedule_Change")
                    {
                        sheet.Cells[row + 1, 1].Value = 18;
                        e = new FarPoint.Win.Spread.ChangeEventArgs(null, row + 1, 1);
                    }
                    typeof(ScheduleDisplay).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(display, new object[] { null, e });
                    shown = second();
                }
                project.Scheduling = schedule;
                schedule.Calculate();
            }

            Assert.True(calculated > 0);
            Assert.Equal(calculated, shown, 6);
            Assert.Equal(calculated, second(), 6);
        }

        [Fact]
        public void ATypedStartShownInTheCapexScheduleIsWhatOkKeeps()
        {
            // Topsides 1's start typed as month 18 (the subseas and their drillings follow it).
            Schedule schedule = AssertTheTopsidesStartShownIsWhatOkKeeps(18, display => TypeStart(display, "Topsides", 18));

            Assert.All(schedule.AllComponents().Where(c => c.ComponentType == ComponentType.DRILLING),
                c => Assert.Equal(c.Activity(SchedulingActivityCode.Drilling).Start.ToDouble(), c.Activity(SchedulingActivityCode.Equipment).Start.ToDouble(), 6));
        }

        /// <summary>An investment profile sheet's column (in $ million) added up over its years.</summary>
        private static double ColumnSum(InvestmentProfileSection section, SummaryColumn column)
        {
            return Enumerable.Range(0, section.Worksheet.RowCount - 18).Sum(y => section.GetYearlyData(column, y));
        }

        /// <summary>
        /// Project > Scheduling: a month typed as the start of the component whose name begins so, on its collapsed row;
        /// the text the cell shows after.
        /// </summary>
        private static string TypeStart(ScheduleDisplay display, string component, int month)
        {
            return TypeCell(display, sheet => Enumerable.Range(0, sheet.RowCount).First(r => sheet.Cells[r, 0].Text.Trim().StartsWith(component)) + 1, 1, month);
        }

        /// <summary>Project > Scheduling: a value typed into a cell of the sheet (the row found on it); the text the cell shows after.</summary>
        private static string TypeCell(ScheduleDisplay display, System.Func<FarPoint.Win.Spread.SheetView, int> find, int column, int value)
        {
            var sheet = (FarPoint.Win.Spread.SheetView)typeof(ScheduleDisplay).GetField("fpSchedule_Sheet", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(display);
            int row = find(sheet);
            sheet.Cells[row, column].Value = value;
            typeof(ScheduleDisplay).GetMethod("fpSchedule_Change", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(display, new object[] { null, new FarPoint.Win.Spread.ChangeEventArgs(null, row, column) });
            return sheet.Cells[row, column].Text;
        }

        [Fact]
        public void ADraggedStartShownInTheCapexScheduleIsWhatOkKeeps()
        {
            // Topsides 1's bar (at month 6, after the pipeline's design and materials) dragged by 5 months to 11.
            AssertTheTopsidesStartShownIsWhatOkKeeps(11, display =>
            {
                display.Show();
                var chart = (SoftwareFX.ChartFX.Chart)typeof(ScheduleDisplay).GetField("cfxSchedule", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(display);
                chart.Refresh();
                var bar = ((ComponentBar[])typeof(ScheduleDisplay).GetField("_compBar", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(display)).First(b => b.BarComponent?.ComponentType == ComponentType.TOPSIDES);
                // The pixel of a value on the chart's linear axes. Grabbed on its row at month 0.8 (the drag moves by whole months, its grab offset cut toward 0), clear of the first-oil line at its end.
                System.Func<SoftwareFX.ChartFX.Axis, double, int> pixel = (axis, v) => (int)System.Math.Round((v - axis.PixelToValue(0)) * 100 / (axis.PixelToValue(100) - axis.PixelToValue(0)));
                int y = pixel(chart.AxisX, bar.PointIndex + 1);
                foreach (var step in new[] { System.Tuple.Create("cfxSchedule_MouseDown", 0.8), System.Tuple.Create("cfxSchedule_MouseMove", 6.5), System.Tuple.Create("cfxSchedule_MouseUp", 6.5) })
                {
                    var e = new SoftwareFX.ChartFX.MouseEventArgsX(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, pixel(chart.AxisY, step.Item2), y, 0));
                    typeof(ScheduleDisplay).GetMethod(step.Item1, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(display, new object[] { chart, e });
                }
            });
        }

        /// <summary>
        /// File > New offshore oil project, Project > Scheduling: Topsides 1's start moved to a month by the action; OK keeps it
        /// there and, opened again, the schedule shows every activity where the dialog showed it; the schedule kept.
        /// </summary>
        private static Schedule AssertTheTopsidesStartShownIsWhatOkKeeps(int month, System.Action<ScheduleDisplay> move)
        {
            QFieldDevProject project = Schematic.NewProjectTests.NewDefaultOffshoreProject();
            var schedule = new Schedule(project);
            schedule.Calculate();
            System.Func<string[]> positions = () => schedule.AllComponents().SelectMany(c => c.Activities.Cast<Activity>().Select(a => c.Name + " " + a.ActivityName + " " + a.Start.ToDouble().ToString("F3") + " " + a.Duration.ToDouble().ToString("F3"))).ToArray();
            string[] shown;
            using (var display = new ScheduleDisplay(schedule))
            {
                move(display);
                shown = positions();
            }
            // OK, and Project > Scheduling opened again.
            project.Scheduling = schedule;
            schedule.Calculate();
            using (new ScheduleDisplay(schedule))
            {
            }

            Assert.Equal(CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, month), schedule.AllComponents().Single(c => c.ComponentType == ComponentType.TOPSIDES).Start, 6);
            Assert.Equal(shown, positions());
            return schedule;
        }

        [Fact]
        public void ATypedTopsidesFabricationDurationMovesItsConstructionAndThePipelinesConstruction()
        {
            // File > New offshore oil project, Project > Scheduling expanded (its toolbar's expand): Topsides 1's Fabrication duration typed as 14 months, OK.
            QFieldDevProject project = Schematic.NewProjectTests.NewDefaultOffshoreProject();
            var schedule = new Schedule(project);
            schedule.Calculate();
            Component[] drillings = schedule.AllComponents().Where(c => c.ComponentType == ComponentType.DRILLING).ToArray();
            double[] shownEquipment, shownDrilling;
            using (var display = new ScheduleDisplay(schedule))
            {
                typeof(ScheduleDisplay).GetMethod("ExpandActivities", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(display, new object[] { true });
                TypeCell(display, sheet =>
                {
                    int topsides = Enumerable.Range(0, sheet.RowCount).First(r => sheet.Cells[r, 0].Text.Trim().StartsWith("Topsides"));
                    return Enumerable.Range(topsides, sheet.RowCount - topsides).First(r => sheet.Cells[r, 0].Text.Trim() == "Fabrication");
                }, 2, 14);
                // The subseas' and drillings' activities follow it while the dialog is open.
                shownEquipment = drillings.Select(c => c.Activity(SchedulingActivityCode.Equipment).Start.ToDouble()).ToArray();
                shownDrilling = drillings.Select(c => c.Activity(SchedulingActivityCode.Drilling).Start.ToDouble()).ToArray();
            }
            project.Scheduling = schedule;
            schedule.Calculate();
            Component component = schedule.AllComponents().Single(c => c.ComponentType == ComponentType.TOPSIDES);
            Activity fabrication = component.Activity(SchedulingActivityCode.Fabrication), construction = component.Activity(SchedulingActivityCode.Construction);

            Assert.Equal(14, System.Math.Round(CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Days, QUnitID.Time_Months, fabrication.Duration.ToDouble())));
            // Within a day: the schedule's starts are whole days.
            Assert.InRange(construction.Start.ToDouble(), fabrication.End.ToDouble() - 1, fabrication.End.ToDouble() + 1);
            Assert.True(component.Activity(SchedulingActivityCode.InstallCommission).Start.ToDouble() >= construction.End.ToDouble() - 1);
            Assert.True(schedule.AllComponents().Single(c => c.ComponentType == ComponentType.PIPELINE).Activity(SchedulingActivityCode.Construction).Start.ToDouble() >= construction.Start.ToDouble() - 1);
            // Each drilling's equipment starts with its drilling in the dialog.
            Assert.Equal(shownDrilling, shownEquipment);
        }

        [Fact]
        public void ASubseasActivitiesFollowOneAnotherItsWellCompletionAfterItsDrilling()
        {
            // File > New offshore oil project, Project > Scheduling, OK.
            QFieldDevProject project = Schematic.NewProjectTests.NewDefaultOffshoreProject();
            var schedule = new Schedule(project);
            schedule.Calculate();
            using (new ScheduleDisplay(schedule))
            {
            }
            Component subsea = schedule.AllComponents().First(c => c.ComponentType == ComponentType.SUBSEA);
            System.Func<SchedulingActivityCode, Activity> activity = subsea.Activity;

            Assert.True(activity(SchedulingActivityCode.Installation).Duration.ToDouble() > 0);
            Assert.True(activity(SchedulingActivityCode.Drilling).Start.ToDouble() >= activity(SchedulingActivityCode.Design).End.ToDouble());
            // The install and commission activity is the subsea's well completion.
            Assert.True(activity(SchedulingActivityCode.InstallCommission).Start.ToDouble() >= activity(SchedulingActivityCode.Drilling).End.ToDouble());
            Assert.True(activity(SchedulingActivityCode.Installation).Start.ToDouble() >= activity(SchedulingActivityCode.InstallCommission).End.ToDouble());
            Assert.True(activity(SchedulingActivityCode.TieIn).Start.ToDouble() >= activity(SchedulingActivityCode.Installation).End.ToDouble());
        }

        [Fact]
        public void ASemisubsTypedStartCarriesItsActivitiesOneAfterAnother()
        {
            // File > New offshore oil project, a topsides placed and a semi-sub under it, Project > Scheduling: Semi-sub 1's start typed as month 10, OK, opened again.
            QFieldDevProject project = Schematic.NewProjectTests.NewDefaultOffshoreProject();
            QFieldDevComponent semisub = Place(project, ComponentType.SEMISUB);
            Assert.True(project.CreateLink(Place(project, ComponentType.TOPSIDES), semisub));
            semisub.ApplyChanges();
            var schedule = new Schedule(project);
            schedule.Calculate();
            using (var display = new ScheduleDisplay(schedule))
            {
                Assert.Equal("10", TypeStart(display, "Semi-sub", 10));
            }
            project.Scheduling = schedule;
            schedule.Calculate();
            using (new ScheduleDisplay(schedule))
            {
            }
            Component component = schedule.AllComponents().Single(c => c.ComponentType == ComponentType.SEMISUB);
            double start = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, 10);

            // Its times are a minute: every activity, its project management too, starts on the typed day, each after the one it follows.
            Assert.All(component.Activities, a => Assert.InRange(a.Start.ToDouble(), start - 1e-6, start + 1));
            Assert.All(component.Activities.Where(a => a.ActivityLink != null && a.ActivityLink.LinkedToActivity.ActivityType != SchedulingActivityCode.ProjManage), a => Assert.True(a.Start.ToDouble() >= a.ActivityLink.LinkedToActivity.End.ToDouble()));
        }

        [Fact]
        public void ATypedPipelineStartCarriesItsActivitiesAndItsWholeCostIntoTheInvestmentProfile()
        {
            // File > New offshore oil project, Project > Scheduling: Offshore pipeline 1's start typed as month 30, OK.
            QFieldDevProject project = Schematic.NewProjectTests.NewDefaultOffshoreProject();
            var schedule = new Schedule(project);
            schedule.Calculate();
            System.Func<ComponentActivityLink[]> drillingLinks = () => schedule.AllComponents().SelectMany(c => c.ComponentLink).Where(l => l.To.Component.ComponentType == ComponentType.DRILLING).ToArray();
            System.Func<double[]> starts = () => drillingLinks().Select(l => l.To.Start.ToDouble()).ToArray();
            double[] first = starts();
            string shown;
            using (var display = new ScheduleDisplay(schedule))
            {
                shown = TypeStart(display, "Offshore pipeline", 30);
            }
            project.Scheduling = schedule;
            schedule.Calculate();
            var pipeline = schedule.AllComponents().Single(c => c.ComponentType == ComponentType.PIPELINE);
            double start = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, 30);
            // Project > Investment profile: capex in $ million.
            var ip = new InvestmentProfile(project);
            ip.Create();
            var offshore = (InvestmentProfileSection)ip.GetSection(InvestmentProfileSectionType.Offshore);
            double month = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, 1);

            Assert.Equal("30", shown);
            Assert.Equal(start, pipeline.Start, 6);
            // Every activity, its project management too, starts at or after the typed start and ends no earlier than it starts.
            Assert.All(pipeline.Activities, a => Assert.InRange(a.Start.ToDouble(), start - 1e-6, a.End.ToDouble()));
            Assert.True(pipeline.Cost > 0);
            // Each year's figure is rounded to two significant digits.
            Assert.InRange(ColumnSum(offshore, SummaryColumn.CxPipelines), 0.95 * pipeline.Cost / 1e6, 1.05 * pipeline.Cost / 1e6);
            // The drillings start a month after their subseas' installation, as before the typed start.
            Assert.Equal(18, first.Length);
            Assert.All(drillingLinks(), l => Assert.Equal(l.From.Start.ToDouble() + month, l.To.Start.ToDouble(), 3));
            Assert.Equal(first, starts());
        }

        [Fact]
        public void AProjectCostItemSpansItsMonthsInTheCapexScheduleOpenedTwice()
        {
            ProjectCostsDefaultsManager.Instance.Initialize();
            var project = new QFieldDevProject("Field", Schematic.NewProjectTests.NewProjectProfile(true, "Europe", "Norway", "North Sea", "TechData/OffTechNorthSea.qft", "CostData/OffCostNorthSea.qfc"));
            // A subsea and a drilling placed, linked to nothing: the main phase moves them after the pre-sanction item.
            Place(project, ComponentType.SUBSEA);
            Place(project, ComponentType.DRILLING);
            // A pre-sanction item added on the project cost screen: six months long.
            var item = new ProjectCostItem(project.ProjectCost, ProjectCostType.PreSanction);
            project.ProjectCost.PreSanctionCosts.Add(item);
            item.Properties["ProjectCostItemName"].Parse("Owner's team");
            project.CalculateAll();
            for (int opened = 0; opened < 2; opened++)
            {
                // Project > Scheduling closed with OK: what mnuEditCapex_Click calculates and shows.
                var schedule = new Schedule(project);
                schedule.Calculate();
                using (new ScheduleDisplay(schedule))
                {
                }

                Assert.Equal(6, item.Properties["Duration"].ToInt());
                Assert.Equal(CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, 6), item.End - item.Start, 6);
                // The subsea's installation follows its well completion, the drilling's equipment starts with its drilling.
                System.Func<ComponentType, SchedulingActivityCode, Activity> activity = (type, code) => schedule.AllComponents().Single(c => c.ComponentType == type).Activity(code);
                Assert.True(activity(ComponentType.SUBSEA, SchedulingActivityCode.Installation).Start.ToDouble() >= activity(ComponentType.SUBSEA, SchedulingActivityCode.InstallCommission).End.ToDouble());
                Assert.Equal(activity(ComponentType.DRILLING, SchedulingActivityCode.Drilling).Start.ToDouble(), activity(ComponentType.DRILLING, SchedulingActivityCode.Equipment).Start.ToDouble(), 6);
            }
        }

        [Fact]
        public void TheOffshoreInvestmentProfilesCapexFollowsTheProjectsCapex()
        {
            // A new project as NewProject makes it behind its licence line, with no components yet.
            var project = new QFieldDevProject("Field", Schematic.NewProjectTests.NewProjectProfile(true, "Europe", "Norway", "North Sea", "TechData/OffTechNorthSea.qft", "CostData/OffCostNorthSea.qfc"));
            QFieldDevComponent topsides = Place(project, ComponentType.TOPSIDES);
            QValue piping = ((IQTechnicalEngine)topsides).Properties["PipingMaterials"];
            // The jacket docked under the topsides, as schMain_DockConnectionCreated links them.
            project.CreateLink(topsides, Place(project, ComponentType.JACKET));
            System.Func<double[]> capex = () =>
            {
                project.CalculateAll();
                // What mnuEditIProfile_Click builds before it shows the profile: capex in $ million.
                var ip = new InvestmentProfile(project);
                ip.Create();
                var offshore = (InvestmentProfileSection)ip.GetSection(InvestmentProfileSectionType.Offshore);
                return new[] { project.ProjectCost.Properties["TotalComponentCapex"].ToDouble(), ColumnSum(offshore, SummaryColumn.CxFacilities) };
            };
            double[] before = capex();
            // Typed into the input sheet: the value is locked as the user's own.
            piping.IsLocked = true;
            piping.ForceParse(3 * piping.ToDouble(piping.QUnit.ID), piping.QUnit.ID);
            topsides.ApplyChanges();
            double[] after = capex();

            Assert.True(after[0] > 1.02 * before[0]);  // the jacket under it carries most of the capex (about 10 of 11 M$)
            // Each year's figure is rounded to two significant digits.
            Assert.InRange(before[1], 0.95 * before[0], 1.05 * before[0]);
            Assert.InRange(after[1], 0.95 * after[0], 1.05 * after[0]);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void TheInvestmentProfilesCapexCostPerBoeIsTheMetricsCapexPerBoe(bool offshore)
        {
            // A new project with its default concept's components, as NewProject makes it behind its licence line.
            ProductionProfile profile = offshore
                ? Schematic.NewProjectTests.NewProjectProfile(true, "Europe", "Norway", "North Sea", "TechData/OffTechNorthSea.qft", "CostData/OffCostNorthSea.qfc")
                : Schematic.NewProjectTests.NewProjectProfile(false, "North America", "United States", "Permian", "TechData/OnTechNorthAmerica.qnt", "CostData/OnCostNorthAmerica.qnc");
            QFieldDevProject project = DomainManager.Instance().CreateProjectFromConcept(ConceptDetails.GetDefaultConcept(profile, offshore), profile);
            project.CalculationOn();
            project.CalculateAll();
            // Reports > Project metrics: the total CAPEX per BOE of the reserves.
            double metrics = MetricsReportCreator.CreateMetricsReport(project).Sections.First().Items.Single(i => i.Name == "CostPerBOE").Value;
            // What mnuEditIProfile_Click builds before it shows the profile: the capital cost's Cost/BOE is the top panel's first.
            var ip = new InvestmentProfile(project);
            ip.Create();
            FarPoint.Win.Spread.SheetView sheet = ((InvestmentProfileSection)ip.NonSummarySections[0]).Worksheet;
            int label = Enumerable.Range(0, sheet.ColumnCount).First(c => sheet.Cells[3, c].Text == "Cost/BOE");
            double costPerBoe = System.Convert.ToDouble(sheet.Cells[3, label + sheet.Cells[3, label].ColumnSpan].Value);
            // The lifecycle cost per BOE the project summary writes for the project viewer.
            string lifecycle = InvestmentProfile.GetSummaryXml(ip).SelectSingleNode("//Lifecycle/@CostPerBoe").Value;
            // Its design row's liquid (the first filled cell): the design rate over the onstream days, in the row's unit (offshore m3, onshore MMm3/yr).
            string rate = profile.Properties["MainProduct"].ToBoolean() ? "OilProductionDesignRate" : "AssociatedLiquidDesignRate";
            double designed = profile.Properties[rate].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day) * profile.Properties["OnstreamDays"].ToInt() / (offshore ? 1 : 1e6);
            double design = System.Convert.ToDouble(sheet.Cells[9, Enumerable.Range(0, sheet.ColumnCount).First(c => sheet.Cells[9, c].Value != null)].Value, CultureInfo.InvariantCulture);

            Assert.True(metrics > 0);
            // The profile rounds each year's costs and takes its BOE from the production profile, not the reserves.
            Assert.InRange(costPerBoe, 0.95 * metrics, 1.05 * metrics);
            Assert.True(double.Parse(lifecycle, CultureInfo.InvariantCulture) > costPerBoe / 2);
            Assert.InRange(design, 0.95 * designed, 1.05 * designed);
        }

        [Fact]
        public void TheOffshoreInvestmentProfilesTopsidesColumnHoldsTheTopsidesCapex()
        {
            // A new offshore oil project with its default concept, as NewProject makes it behind its licence line.
            QFieldDevProject project = Schematic.NewProjectTests.NewDefaultOffshoreProject();
            double tree = ((IQCostEngine)project.ComponentsSorted.Single(c => c.ComponentType == ComponentType.TOPSIDES)).CapexCostSummary[SummaryCostType.Total].Cost / 1e6;
            // What mnuEditIProfile_Click builds before it shows the profile: the Topsides column's total, in $ million.
            var ip = new InvestmentProfile(project);
            ip.Create();
            FarPoint.Win.Spread.SheetView sheet = ((InvestmentProfileSection)ip.GetSection(InvestmentProfileSectionType.Offshore)).Worksheet;
            int column = Enumerable.Range(0, sheet.ColumnCount).First(c => sheet.Cells[13, c].Text == "Topsides");
            int total = Enumerable.Range(0, sheet.RowCount).First(r => sheet.Cells[r, 0].Text == "TOTAL");

            Assert.True(tree > 0);
            // Each year's figure is rounded to two significant digits.
            Assert.InRange(System.Convert.ToDouble(sheet.Cells[total, column].Value), 0.97 * tree, 1.03 * tree);
        }

        [Fact]
        public void AFixedOpexStoredUnderItsOlderKeyIsTheProjectsEachTimeTheInvestmentProfileIsBuilt()
        {
            // A new offshore oil project with its default concept, as NewProject makes it behind its licence line.
            QFieldDevProject project = Schematic.NewProjectTests.NewDefaultOffshoreProject();
            System.Func<FarPoint.Win.Spread.SheetView> offshore = () =>
            {
                // What mnuEditIProfile_Click (or a report) builds from the project.
                var ip = new InvestmentProfile(project);
                ip.Create();
                return ((InvestmentProfileSection)ip.GetSection(InvestmentProfileSectionType.Offshore)).Worksheet;
            };
            FarPoint.Win.Spread.SheetView sheet = offshore();
            int column = Enumerable.Range(0, sheet.ColumnCount).First(c => sheet.Cells[13, c].Text == "Fixed OPEX");
            // A fixed opex of 5 ($ million) in year 3, as a project of an older version stores it: under ".../Opex/Fixed".
            string key = InvestmentProfile.GetOpexNode(sheet.Cells[18, column]).Path.ToString().Replace("Opex/FixedValues", "Opex/Fixed");
            project.InvestmentProfile.Add(new OpexValue(key, 5.0, 3));

            Assert.Equal(5.0, System.Convert.ToDouble(offshore().Cells[20, column].Value));
            // Built a second time, the profile still holds the project's edit.
            Assert.Equal(5.0, System.Convert.ToDouble(offshore().Cells[20, column].Value));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void TheInvestmentProfilesTangibleDrillingIsTheDrillingsEquipmentAndMaterials(bool offshore)
        {
            // A new oil project with its default concept, as NewProject makes it behind its licence line.
            QFieldDevProject project = offshore ? Schematic.NewProjectTests.NewDefaultOffshoreProject() : Schematic.NewProjectTests.NewDefaultOnshoreProject();
            QCostValue[] sheets = project.ComponentsSorted.Where(c => c.ComponentType == (offshore ? ComponentType.DRILLING : ComponentType.ONSHOREDRILL)).Select(c => ((IQCostEngine)c).RootCostValue).ToArray();
            double Sum(string line) => sheets.Sum(s => s.ExtractCost(line)) / 1e6;
            double cost = sheets.Sum(s => (double)s.CostValue) / 1e6;
            double tangible = Sum("Equipment") + Sum("Materials");
            // Design, project management, insurance and contingency are spread over the equipment, materials and installation.
            double share = cost / (tangible + Sum("Installation"));
            // What mnuEditIProfile_Click builds: the drillings' Tangible and Intangible columns in $ million.
            var ip = new InvestmentProfile(project);
            ip.Create();
            var section = (InvestmentProfileSection)ip.GetSection(offshore ? InvestmentProfileSectionType.Offshore : InvestmentProfileSectionType.Onshore);

            Assert.True(tangible > 0);
            // Each year's figure is rounded (offshore to two significant digits).
            Assert.InRange(ColumnSum(section, SummaryColumn.DrTangible), 0.95 * share * tangible, 1.05 * share * tangible);
            Assert.InRange(ColumnSum(section, SummaryColumn.DrTangible) + ColumnSum(section, SummaryColumn.DrIntangible), 0.97 * cost, 1.03 * cost);
        }

        [Fact]
        public void ACombinedInvestmentProfilesCapexAndBoeAreItsSectionsAddedUp()
        {
            // A new offshore project to which Project properties add the onshore databases, and an onshore terminal.
            ProductionProfile profile = Schematic.NewProjectTests.NewProjectProfile(true, "Europe", "Norway", "North Sea", "TechData/OffTechNorthSea.qft", "CostData/OffCostNorthSea.qfc");
            string dir = System.AppDomain.CurrentDomain.BaseDirectory;
            DomainManager.Instance().SetOnshoreTechnicalDatabase(Path.Combine(dir, "TechData", "OnTechNorthAmerica.qnt"));
            DomainManager.Instance().SetOnshoreCostDatabase(Path.Combine(dir, "CostData", "OnCostNorthAmerica.qnc"));
            profile.SetOnshoreAdded = true;
            QFieldDevProject project = DomainManager.Instance().CreateProjectFromConcept(ConceptDetails.GetDefaultConcept(profile, true), profile);
            project.CalculationOn();
            Place(project, ComponentType.ONSHORETERMFAC);
            project.CalculateAll();
            var ip = new InvestmentProfile(project);
            ip.Create();
            // A top panel figure: the capital cost on row 2, its Cost/BOE on row 3 (BOE = capital cost / Cost/BOE).
            double Top(IInvestmentProfileSection section, int row, string label)
            {
                FarPoint.Win.Spread.SheetView sheet = ((InvestmentProfileSection)section).Worksheet;
                int c = Enumerable.Range(0, sheet.ColumnCount).First(i => sheet.Cells[row, i].Text == label);
                return System.Convert.ToDouble(sheet.Cells[row, c + sheet.Cells[row, c].ColumnSpan].Value);
            }
            IInvestmentProfileSection combined = ip.GetSection(InvestmentProfileSectionType.Summary);
            double capex = Top(combined, 2, "Capital cost");
            double sectionsCapex = ip.NonSummarySections.Sum(s => Top(s, 2, "Capital cost"));
            double sectionsBoe = ip.NonSummarySections.Where(s => Top(s, 3, "Cost/BOE") > 0).Sum(s => Top(s, 2, "Capital cost") / Top(s, 3, "Cost/BOE"));

            Assert.True(ip.NonSummarySections.All(s => Top(s, 2, "Capital cost") > 0));
            // The combined sheet adds up the sections' yearly figures as they show (two decimals).
            Assert.InRange(capex, 0.999 * sectionsCapex, 1.001 * sectionsCapex);
            Assert.InRange(capex / Top(combined, 3, "Cost/BOE"), 0.999 * sectionsBoe, 1.001 * sectionsBoe);
        }

        [Fact]
        public void TheOffshoreInvestmentProfilesDecommissioningIsTheDecommissioningSummarysGrandTotal()
        {
            // A new offshore oil project with its default concept's components, as NewProject makes it behind its licence line.
            ProductionProfile profile = Schematic.NewProjectTests.NewProjectProfile(true, "Europe", "Norway", "North Sea", "TechData/OffTechNorthSea.qft", "CostData/OffCostNorthSea.qfc");
            QFieldDevProject project = DomainManager.Instance().CreateProjectFromConcept(ConceptDetails.GetDefaultConcept(profile, true), profile);
            project.DecommissioningDefaultsOffshore.SetDefaults(RalnoTo.Questor.Domain.Component.Licensing.LicenceType.Offshore);
            project.CalculationOn();
            project.CalculateAll();
            // Reports > Offshore decommissioning summary: its grand total.
            FarPoint.Win.Spread.SheetView summary = new RalnoTo.Questor.Presentation.CustomControl.QCostSheet().CreateCostSummaryWorksheet(project, RalnoTo.Questor.Presentation.CostSheet.SummaryReport.ReportTemplateType.OffshoreDecommissioningSummary);
            double total = System.Convert.ToDouble(summary.Cells[Enumerable.Range(0, summary.RowCount).First(r => summary.Cells[r, 1].Text == "GRAND TOTAL"), 2].Value);
            // What mnuEditIProfile_Click builds: the DECOMM column in $ million.
            var ip = new InvestmentProfile(project);
            ip.Create();
            var offshore = (InvestmentProfileSection)ip.GetSection(InvestmentProfileSectionType.Offshore);
            double decomm = ColumnSum(offshore, SummaryColumn.DeAbandonment);

            Assert.True(total > 1e6, total.ToString());
            // Each year's figure is rounded to two significant digits.
            Assert.InRange(decomm, 0.95 * total / 1e6, 1.05 * total / 1e6);
        }

        [Fact]
        public void ADefaultTopsidesPowerFollowsItsWaterInjectionCapacityWithNoUnitConversionMessage()
        {
            var project = new QFieldDevProject("Field", Schematic.NewProjectTests.NewProjectProfile(true, "Europe", "Norway", "North Sea", "TechData/OffTechNorthSea.qft", "CostData/OffCostNorthSea.qfc"));
            // ModifyNewTopside with the topsides menu as a new project has it: every function ticked.
            var topsides = (Topside)Place(project, ComponentType.TOPSIDES, c => { var t = (Topside)c; t.FunctionCompression = t.FunctionDrilling = t.FunctionProduction = t.FunctionQuarters = t.FunctionWellhead = true; });
            // As placed, its injection compressor takes suction from the export compressor's discharge (34.5 to 299 bara at 3:1 a stage: 2 stages).
            var injection = (IQTechnicalEngine)((GasCompression)topsides.GetSubComponent(Topside.TopsidesSubComponent.GasCompression)).InjectionGas();
            Assert.InRange(injection.Properties["SuctionPressure"].ToDouble(QUnitID.Pressure_Bars_absolute), 1.0, 300.0);
            Assert.Equal(2, injection.Properties["NumberOfCompressionStages"].ToInt());
            project.CreateLink(topsides, Place(project, ComponentType.JACKET));
            project.CalculateAll();
            double weight = topsides.DryWeight;
            double Power(IQTechnicalEngine engine, string name) => engine.Properties[name].ToDouble(QUnitID.Mechanical_power_Megawatts);
            var waterInjection = (IQTechnicalEngine)topsides.GetSubComponent(Topside.TopsidesSubComponent.WaterInjection);
            double pumps = Power(waterInjection, "PumpDuty");

            Assert.DoesNotContain(new QMessageList(project).Cast<QMessageDetails>(), m => m.Text.Contains("Error converting units"));
            Assert.InRange(weight, 1000.0, 1000000.0);
            // Its flash gas compressor's scrubbers: walls sized at the steel's allowable stress weigh something.
            var flash = ((GasCompression)topsides.GetSubComponent(Topside.TopsidesSubComponent.GasCompression)).GetCompressionSystem(GasCompression.GasCompressionSubType.FlashGasCompressor);
            Assert.True(((IQTechnicalEngine)flash).Properties["ScrubbersWeight"].ToDouble(QUnitID.Mass_Tonnes) > 0.0);
            // Typed into the input sheet: the value is locked as the user's own.
            QValue capacity = topsides.Properties["WICapacity"];
            capacity.IsLocked = true;
            capacity.ForceParse(2 * capacity.ToDouble(capacity.QUnit.ID), capacity.QUnit.ID);
            topsides.ApplyChanges();
            project.CalculateAll();
            // Its pumps' duty follows it.
            Assert.True(pumps > 0);
            Assert.True(Power(waterInjection, "PumpDuty") > pumps);
        }

        [Fact]
        public void ARemovedComponentsCostLeavesTheCostTreeAndTheTotal()
        {
            // A new project as NewProject makes it behind its licence line, shown on the main form by SetupProject.
            var project = new QFieldDevProject("Field", Schematic.NewProjectTests.NewProjectProfile(true, "Europe", "Norway", "North Sea", "TechData/OffTechNorthSea.qft", "CostData/OffCostNorthSea.qfc"));
            using (var form = new frmSchematic())
            {
                typeof(frmSchematic).GetField("_qproject", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, project);
                typeof(frmSchematic).GetMethod("SetupProject", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                var root = (TreeListNode)typeof(frmSchematic).GetField("_CostSummaryRootNode", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                System.Func<ComponentType, QFieldDevComponent> place = type =>
                {
                    // As schMain_AddNodeFinished places a component, with its cost row.
                    QFieldDevComponent component = DomainManager.Instance().CreateComponent(type, project.NextComponentID(type), project, "");
                    component.CalculationOn();
                    project.AddComponent(component);
                    form.AddToTreeList(component);
                    component.ApplyChanges();
                    return component;
                };
                place(ComponentType.JACKET);
                QFieldDevComponent barge = place(ComponentType.BARGE);
                double total = double.Parse(root.GetDisplayText(1));
                // Deleted as DeleteNodes deletes it.
                form.RemoveFromTreeList(barge);
                project.RemoveComponent(barge);
                project.CalculateAll();

                Assert.DoesNotContain(root.Nodes, node => node.Tag == barge);
                Assert.True(double.Parse(root.GetDisplayText(1)) < total);
            }
        }

        [Fact]
        public void TheOnshoreInvestmentProfilesCapexFollowsThePipelinesLength()
        {
            var project = new QFieldDevProject("Field", Schematic.NewProjectTests.NewProjectProfile(false, "North America", "United States", "Permian", "TechData/OnTechNorthAmerica.qnt", "CostData/OnCostNorthAmerica.qnc"));
            Place(project, ComponentType.ONSHOREPRODFAC);
            Place(project, ComponentType.ONSHORETERMFAC);
            // A wellpad group is scheduled as the facility and terminal are: the profile's facilities hold it too.
            Place(project, ComponentType.ONSHOREWELL);
            QFieldDevComponent pipeline = Place(project, ComponentType.ONSHOREPIPE);
            QValue length = ((IQTechnicalEngine)pipeline).Properties["Length"];
            project.CalculateAll();
            // Project > Scheduling: the pipeline's start typed as month 24, the third year's first day (locked as typed), then OK.
            var schedule = new Schedule(project);
            schedule.Calculate();
            QValue start = schedule.AllComponents().Single(c => c.ComponentType == ComponentType.ONSHOREPIPE).Activity(SchedulingActivityCode.ProjManage).Start;
            start.IsLocked = true;
            start.ForceParse(CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, 24));
            project.Scheduling = schedule;
            System.Func<double[]> capex = () =>
            {
                project.CalculateAll();
                // What mnuEditIProfile_Click builds before it shows the profile: capex in $ million.
                var ip = new InvestmentProfile(project);
                ip.Create();
                var onshore = (InvestmentProfileSection)ip.GetSection(InvestmentProfileSectionType.Onshore);
                return new[] { project.ProjectCost.Properties["TotalComponentCapex"].ToDouble(), ColumnSum(onshore, SummaryColumn.CxFacilities) + ColumnSum(onshore, SummaryColumn.CxPipelines), onshore.GetYearlyData(SummaryColumn.CxPipelines, 2) };
            };
            double[] before = capex();
            // Typed into the input sheet: the value is locked as the user's own.
            length.IsLocked = true;
            length.ForceParse(4 * length.ToDouble(QUnitID.Length_Kilometres), QUnitID.Length_Kilometres);
            pipeline.ApplyChanges();
            double[] after = capex();

            Assert.True(after[0] > 2 * before[0]);
            // The pipeline's capex falls in the third year, once.
            Assert.True(before[2] > 0);
            Assert.True(after[2] > before[2]);
            // Each year's figure is rounded to two decimals of $ million.
            Assert.Equal(before[0], before[1], 1);
            Assert.Equal(after[0], after[1], 1);
        }

        [Fact]
        public void AnLngRegasTerminalIsScheduledAndTheInvestmentProfilesRegasSectionHoldsItsCapexAndGas()
        {
            var project = new QFieldDevProject("Field", Schematic.NewProjectTests.NewProjectProfile(false, "North America", "United States", "Permian", "TechData/OnTechNorthAmerica.qnt", "CostData/OnCostNorthAmerica.qnc"));
            QFieldDevComponent regas = Place(project, ComponentType.LNGREGASONSHORE);
            project.CalculateAll();
            double cost = System.Convert.ToDouble(((IQCostEngine)regas).RootCostValue.CostValue);
            // What mnuEditCapex_Click calculates: the terminal is the main component, its activities carrying its cost.
            var schedule = new Schedule(project);
            schedule.Calculate();
            // What mnuEditIProfile_Click builds: the Regas column in $ million, the gas from the first year.
            var ip = new InvestmentProfile(project);
            ip.Create();
            var section = (InvestmentProfileSection)ip.GetSection(InvestmentProfileSectionType.LngRegas);

            Assert.Equal(regas.ID, schedule.MainProjectComponent().ID);
            Assert.Equal(cost, schedule.MainProjectComponent().Activities.Sum(a => a.Cost), 0);
            Assert.Equal(cost / 1e6, ColumnSum(section, SummaryColumn.CxFacilities), 1);
            Assert.True(section.GetYearlyData(SummaryColumn.PpGas, 0) > 0);
        }

        /// <summary>A product export built without an owner, calculated on a Permian project's onshore databases.</summary>
        private static QProperties ProductExportCalculatedWithoutAnOwner()
        {
            Schematic.NewProjectTests.NewProjectProfile(false, "North America", "United States", "Permian", "TechData/OnTechNorthAmerica.qnt", "CostData/OnCostNorthAmerica.qnc");
            var export = new RalnoTo.Questor.Onshore.ProductExport("Product export");
            ((IQTechnicalEngine)export).Calculate();
            return ((IQTechnicalEngine)export).Properties;
        }

        [Fact]
        public void AProductExportBuiltWithoutAnOwnerSizesItsOilPumpFromTheDefaultInputs()
        {
            QProperties p = ProductExportCalculatedWithoutAnOwner();

            Assert.Equal(2.0, p[RalnoTo.Questor.Onshore.ProductExport.PropertyName.Oil_PumpDifferentialPressure].ToDouble(QUnitID.Pressure_change_bar));
            Assert.True(p[RalnoTo.Questor.Onshore.ProductExport.PropertyName.Oil_TotalPumpPower].ToDouble(QUnitID.Mechanical_power_Kilowatts) > 0);
        }

        [Fact]
        public void AProductExportBuiltWithoutAnOwnerLaysItsPipelineAtAMinimumAmbientNoWarmerThanItsMaximum()
        {
            QProperties p = ProductExportCalculatedWithoutAnOwner();
            // The pipeline lies at the minimum monthly ambient, the drivers are derated at the maximum ambient air.
            double minimum = p[RalnoTo.Questor.Onshore.ProductExport.PropertyName.OilExportPipeline_Temperature].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            double maximum = p[RalnoTo.Questor.Onshore.ProductExport.PropertyName.DeratingBasedOn].ToDouble(QUnitID.Temperature_Degrees_Centigrade);

            Assert.True(minimum <= maximum, minimum + " > " + maximum);
        }

        [Fact]
        public void ATerminalsProductExportLetsNoNglPipelineLengthBeTypedWhereItsOilGoesByRoad()
        {
            Onshore();
            var terminal = (Terminal)Place(ComponentType.ONSHORETERMFAC);
            QProperties p = ((IQTechnicalEngine)terminal).Properties;
            // Typed into the terminal's sheet: oil by road, NGL by pipeline.
            p[Terminal.PropertyName.Liquid_CapacityOil].Parse(50.0, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            p[Terminal.PropertyName.Liquid_CapacityNGL].Parse(5.0, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            p[Terminal.PropertyName.Liquid_ExportMethodOil].Parse((int)RalnoTo.Questor.Onshore.ProductTransportType.Road);
            p[Terminal.PropertyName.Liquid_ExportMethodNGL].Parse((int)RalnoTo.Questor.Onshore.ProductTransportType.Pipeline);

            using (var form = new RalnoTo.Questor.Presentation.OnshoreProductExport.frmProductExport(terminal.ProductExport, terminal))
            {
                var ngl = (RalnoTo.Questor.Presentation.OnshoreProductExport.ProductExportPerProduct)form.GetType().GetField("ProductExportNGL", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.False(ngl.AllowExportPipelineLengthEdit);
            }
        }

        [Fact]
        public void ACombinedInvestmentProfilesDecommissioningWithAnLngRegasTerminalIsTheProjectsDecommissioning()
        {
            // A new onshore oil project with its default concept's components, to which an LNG regas terminal is added.
            QFieldDevProject project = Schematic.NewProjectTests.NewDefaultOnshoreProject();
            project.DecommissioningDefaultsOnshore.SetDefaults(RalnoTo.Questor.Domain.Component.Licensing.LicenceType.Onshore);
            // As Project properties' Add LNG regas sets them.
            project.DecommissioningDefaultsLngRegas.SetDefaults(RalnoTo.Questor.Domain.Component.Licensing.LicenceType.LngRegasOnshore);
            QFieldDevComponent regas = Place(project, ComponentType.LNGREGASONSHORE);
            project.CalculateAll();
            var ip = new InvestmentProfile(project);
            ip.Create();
            // A sheet's DECOMM column in $ million, from its first yearly row (the combined sheet's GetYearlyData gives 0).
            double Decomm(InvestmentProfileSectionType type)
            {
                FarPoint.Win.Spread.SheetView sheet = ((InvestmentProfileSection)ip.GetSection(type)).Worksheet;
                int c = Enumerable.Range(0, sheet.ColumnCount).First(i => sheet.Cells[12, i].Text == "DECOMM.");
                return Enumerable.Range(18, sheet.RowCount - 18).Sum(r => System.Convert.ToDouble(sheet.Cells[r, c].Value, CultureInfo.InvariantCulture));
            }
            double regasDecomm = regas.DecomCostSummary[SummaryCostType.Total].Cost / 1e6;
            double projectDecomm = project.GetTotalDecommCosts() / 1e6;

            Assert.True(projectDecomm > 2 * regasDecomm && regasDecomm > 0, projectDecomm + " / " + regasDecomm);
            Assert.InRange(Decomm(InvestmentProfileSectionType.LngRegas), 0.99 * regasDecomm, 1.01 * regasDecomm);
            Assert.InRange(Decomm(InvestmentProfileSectionType.Summary), 0.99 * projectDecomm, 1.01 * projectDecomm);
        }

        [Fact]
        public void TheInvestmentProfilesGasTakesOffTheOwnFuelGasOfTheOpexSheet()
        {
            // A new offshore oil project with its default concept, as NewProject makes it behind its licence line.
            QFieldDevProject project = Schematic.NewProjectTests.NewDefaultOffshoreProject();
            double[] gas = new double[2];
            for (int i = 0; i < 2; i++)
            {
                // Its OPEX sheet, with 1,000,000 Mscf of own fuel gas typed into each year the second time.
                var opex = new RalnoTo.Questor.Domain.Opex.Opex(project);
                opex.Create();
                FarPoint.Win.Spread.SheetView os = opex.Offshore.OpexSheet;
                int row = Enumerable.Range(0, os.RowCount).First(r => Enumerable.Range(0, os.ColumnCount).Any(c => os.Cells[r, c].Text == "Own fuel gas"));
                foreach (int c in Enumerable.Range(0, os.ColumnCount).Where(c => os.Cells[row, c].StyleName == "EdValue"))
                    os.Cells[row, c].Value = i * 1e6;
                // Reports > Investment profile with that OPEX: the gas of a year at plateau, in MMSm3.
                var ip = new InvestmentProfile(project, opex);
                ip.Create();
                FarPoint.Win.Spread.SheetView sheet = ((InvestmentProfileSection)ip.GetSection(InvestmentProfileSectionType.Offshore)).Worksheet;
                int gasColumn = Enumerable.Range(0, sheet.ColumnCount).First(c => sheet.Cells[13, c].Text.StartsWith("Gas"));
                gas[i] = System.Convert.ToDouble(sheet.Cells[19, gasColumn].Value, CultureInfo.InvariantCulture);
            }

            // 1,000,000 Mscf is 28.3 MMSm3.
            Assert.InRange(gas[0] - gas[1], 28.2, 28.4);
        }

        [Fact]
        public void TheOnshoreInvestmentProfilesGasFollowsTheGasPlateauRate()
        {
            ProductionProfile profile = Schematic.NewProjectTests.NewProjectProfile(false, "North America", "United States", "Permian", "TechData/OnTechNorthAmerica.qnt", "CostData/OnCostNorthAmerica.qnc");
            var project = new QFieldDevProject("Field", profile);
            Place(project, ComponentType.ONSHOREDRILL);
            System.Func<double> peakGasYear = () =>
            {
                project.CalculateAll();
                // What mnuEditIProfile_Click builds before it shows the profile.
                var ip = new InvestmentProfile(project);
                ip.Create();
                var onshore = (InvestmentProfileSection)ip.GetSection(InvestmentProfileSectionType.Onshore);
                return Enumerable.Range(0, 40).Select(y => onshore.GetYearlyData(SummaryColumn.PpGas, y)).Max();
            };
            double low = peakGasYear();
            QValue rate = profile.Properties["GasPlateauRate"];
            rate.Parse(2 * rate.ToDouble(rate.QUnit.ID), rate.QUnit.ID);
            rate.IsLocked = true;
            profile.Recalculate();

            Assert.True(low > 0);
            // At most doubled: the sheet takes the own fuel gas off.
            Assert.InRange(peakGasYear(), 1.5 * low, 2 * low);
        }
    }
}
