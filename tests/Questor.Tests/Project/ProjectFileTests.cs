using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using DevExpress.XtraTreeList.Nodes;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI.UserNotes;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.ProjectCosts;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Scheduling;
using RalnoTo.Questor.Presentation;
using RalnoTo.Questor.Presentation.CustomControl;
using RalnoTo.Questor.UserTools.DatabaseEditor;
using RalnoTo.Questor.UserTools.QProjectEditor;
using Xunit;

namespace Questor.Tests.Project
{
	/// <summary>
	/// An onshore project as the creation dialog leaves it (behind NewProject's licence line): its
	/// technical database and a procurement strategy saved by the New button under its own name,
	/// saved and opened again through the domain manager as File > Save and File > Open use it.
	/// </summary>
	[Collection("Unit database")]
	public class ProjectFileTests : IDisposable
	{
		private readonly string _dir = Path.Combine(Path.GetTempPath(), "ProjectFileTests" + Guid.NewGuid().ToString("N"));

		public ProjectFileTests()
		{
			Directory.CreateDirectory(_dir);
			CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
		}

		public void Dispose()
		{
			DomainManager.Instance().ResetDatabases();
			Directory.Delete(_dir, true);
		}

		/// <summary>A copy of a shipped database under the given name.</summary>
		private string Copy(string shipped, string name)
		{
			string file = Path.Combine(_dir, name);
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, shipped), file);
			return file;
		}

		/// <summary>The new project, saved (File > Save, its file chosen) as Field.qpr.</summary>
		private QFieldDevProject SavedOnshoreProject(DomainManager dm, string file)
		{
			ProjectCostsDefaultsManager.Instance.Initialize();
			dm.SetOnshoreTechnicalDatabase(Copy(Path.Combine("TechData", "OnTechNorthAmerica.qnt"), "OnTechNorthAmerica.qnt"));
			ProductionProfile profile = dm.CreateProductionProfile();
			profile.Properties["OffOn"].Parse(false);
			profile.Properties["ProjectName"].Parse("Field");
			dm.SetOnshoreCostDatabase(Copy(Path.Combine("CostData", "OnCostNorthAmerica.qnc"), "North America CAD.qns"));
			// The onshore selector's CreateProject records the strategy's name.
			profile.Properties["OnshoreContractingStrategy"].Parse(JetDBReader.CostOnshore.GetContractingStrategyName());
			// The profiles as a user enters them in the production profile form.
			foreach (string name in new[] { "OilProfile", "GasProfile", "ProducedWaterProfile" })
				profile.Properties[name].Parse(new[] { 10.0, 20.0, 15.0 });
			var project = new QFieldDevProject("Field", profile);
			dm.SaveProject(project, null, null, null, file, "{X=0,Y=0}", out _);
			return project;
		}

		[Fact]
		public void SavedTwiceAndOpenedTheProjectHoldsTheChangedValueItsNotesAndItsDatabases()
		{
			DomainManager dm = DomainManager.Instance();
			string file = Path.Combine(_dir, "Field.qpr");
			QFieldDevProject project = SavedOnshoreProject(dm, file);

			project.FieldDevProfile.Properties["ResDepthTop"].Parse(2345.0, QUnitID.Length_Metres);
			// What the project notes dialog's OK leaves on the project.
			new ProjectNotes(project) { Text = "Gas lift from year 3" }.SaveToProject(project);
			// File > Save writes to the project's folder and name.
			dm.SaveProject(project, null, null, null, Path.Combine(project.FilePath, project.ProjectName + ".qpr"), "{X=0,Y=0}", out _);

			string topLeft = string.Empty;
			QFieldDevProject opened = dm.OpenProject(file, ref topLeft, out _, out _, out _, out _, true);

			Assert.Equal(_dir, opened.FilePath);
			Assert.Equal(2345.0, opened.FieldDevProfile.Properties["ResDepthTop"].ToDouble(QUnitID.Length_Metres), 6);
			Assert.Equal("Gas lift from year 3", new ProjectNotes(opened).Text);
			Assert.Equal("North America", JetDBReader.CostOnshore.GetContractingStrategyName());
			using (ZipArchive zip = new ZipArchive(File.OpenRead(file)))
				Assert.Contains("Cost.qnc", zip.Entries.Select(e => e.FullName));
		}
	
		[Fact]
		public void AProcurementStrategyChangedInThePropertiesIsTheOneTheSavedProjectOpensWith()
		{
			DomainManager dm = DomainManager.Instance();
			string file = Path.Combine(_dir, "Field.qpr");
			SavedOnshoreProject(dm, file);
			// Another strategy in the same currency, saved from the database editor under a new name.
			var strategy = new QDBFile(new QDBFileDetails(Path.Combine(_dir, "North America CAD.qns")));
			strategy.SetDatabaseName("Second strategy");
			string second = Path.Combine(_dir, "Second strategy.qns");
			strategy.Save(second);

			// UpdateDatabasesInOpenProject's update of the saved file.
			var editor = new QProjEditor();
			editor.Open(file);
			Assert.Equal("North America", editor.OnshoreProcurement.Name);
			editor.OnshoreProcurement.Replace(second);
			editor.Save();
			editor.Close();
			string topLeft = string.Empty;
			QFieldDevProject opened = dm.OpenProject(file, ref topLeft, out _, out _, out _, out _, true);

			Assert.Equal("Second strategy", JetDBReader.CostOnshore.GetContractingStrategyName());
			Assert.Equal("Second strategy", opened.FieldDevProfile.Properties["OnshoreContractingStrategy"].ToString());
		}

		[Fact]
		public void AnOnshoreProductionFacilityWhosePowerHasNoProxyCleanUpOpensAgain()
		{
			DomainManager dm = DomainManager.Instance();
			string file = Path.Combine(_dir, "Field.qpr");
			QFieldDevProject project = SavedOnshoreProject(dm, file);
			// Placed as schMain_AddNodeFinished places it.
			QFieldDevComponent facility = dm.CreateComponent(ComponentType.ONSHOREPRODFAC, project.NextComponentID(ComponentType.ONSHOREPRODFAC), project, "");
			facility.CalculationOn();
			project.AddComponent(facility);
			project.CalculateAll();
			dm.SaveProject(project, null, null, null, file, "{X=0,Y=0}", out _);

			string topLeft = string.Empty;
			QFieldDevProject opened = dm.OpenProject(file, ref topLeft, out _, out _, out _, out _, true);

			Assert.Equal(ComponentType.ONSHOREPRODFAC, opened.Components.Single().ComponentType);
		}

		[Fact]
		public void AnOnshorePipelineFromAFacilityToATerminalOpensWithOneCostRow()
		{
			DomainManager dm = DomainManager.Instance();
			string file = Path.Combine(_dir, "Field.qpr");
			QFieldDevProject project = SavedOnshoreProject(dm, file);
			// Placed as schMain_AddNodeFinished places them (a processing facility, an inland terminal), a 10 km pipeline added on their link.
			QFieldDevComponent facility = Questor.Tests.Domain.ProjectCostsTests.Place(project, ComponentType.ONSHOREPRODFAC, c => ((ProductionFacility)c).FunctionProduction = true);
			QFieldDevComponent terminal = Questor.Tests.Domain.ProjectCostsTests.Place(project, ComponentType.ONSHORETERMFAC, c => c.SpecificType = SpecificType.TerminalInland);
			QFieldDevComponent pipeline = dm.CreateComponent(ComponentType.ONSHOREPIPE, "Onshore pipeline 1", project, "");
			pipeline.CalculationOn();
			project.AddComponent(pipeline);
			project.CreateLink(facility, pipeline);
			project.CreateLink(pipeline, terminal);
			((IQTechnicalEngine)pipeline).Properties["Length"].Parse(10.0, QUnitID.Length_Kilometres);
			project.CalculateAll();
			dm.SaveProject(project, null, null, null, file, "{X=0,Y=0}", out _);

			Assert.True(double.Parse(Assert.Single(CostRowsAfterOpen(dm, file)[ComponentType.ONSHOREPIPE])) > 0);
		}

		/// <summary>The cost tree's rows (each component's displayed cost) after File > Open of the saved project.</summary>
		private static ILookup<ComponentType, string> CostRowsAfterOpen(DomainManager dm, string file)
		{
			string topLeft = string.Empty;
			QFieldDevProject opened = dm.OpenProject(file, ref topLeft, out _, out _, out _, out _, true);
			using (var form = ShownOnMainForm(opened))
			{
				var root = (TreeListNode)typeof(frmSchematic).GetField("_CostSummaryRootNode", MainFormMembers).GetValue(form);
				return root.Nodes.Cast<TreeListNode>().Where(node => node.Tag != null).ToLookup(node => ((QFieldDevComponent)node.Tag).ComponentType, node => node.GetDisplayText(1));
			}
		}

		internal const BindingFlags MainFormMembers = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		/// <summary>The project shown on the main form as File > New and File > Open show it (its images read as StartQuestor reads them) by SetupProject.</summary>
		internal static frmSchematic ShownOnMainForm(QFieldDevProject project)
		{
			var form = new frmSchematic();
			typeof(frmSchematic).GetMethod("ReadSchematicImageInfo", MainFormMembers).Invoke(form, new[] { typeof(frmSchematic).GetField("_cFIELD_DEVELOPMENT_SCHEMATIC_IMAGE_FILE", MainFormMembers).GetValue(null) });
			typeof(frmSchematic).GetField("_qproject", MainFormMembers).SetValue(form, project);
			typeof(frmSchematic).GetMethod("SetupProject", MainFormMembers).Invoke(form, null);
			return form;
		}

		[Fact]
		public void AnOffshorePipelineAndPowerCablesFromATopsideToASinkAndAWindFarmToALandfallOpenWithOneCostRowEach()
		{
			DomainManager dm = DomainManager.Instance();
			QFieldDevProject project = NewOffshoreProject(dm);
			// Placed as schMain_AddNodeFinished places them (a topside on a jacket, a sink, a wind farm, a landfall), 20 km lines added on their links as frmPipeline adds them.
			QFieldDevComponent topside = Questor.Tests.Domain.ProjectCostsTests.Place(project, ComponentType.TOPSIDES);
			Assert.True(project.CreateLink(topside, Questor.Tests.Domain.ProjectCostsTests.Place(project, ComponentType.JACKET)));
			QFieldDevComponent sink = Questor.Tests.Domain.ProjectCostsTests.Place(project, ComponentType.SINK);
			QFieldDevComponent farm = Questor.Tests.Domain.ProjectCostsTests.Place(project, ComponentType.WINDFARMOFFSHORE);
			QFieldDevComponent landfall = Questor.Tests.Domain.ProjectCostsTests.Place(project, ComponentType.LANDFALL);
			var lines = new[] { (ComponentType.PIPELINE, topside, sink), (ComponentType.POWERCABLEOFFSHORE, topside, sink), (ComponentType.POWERCABLEOFFSHORE, farm, landfall) };
			foreach ((ComponentType type, QFieldDevComponent start, QFieldDevComponent end) in lines)
			{
				QFieldDevComponent line = dm.CreateComponent(type, project.NextComponentID(type), project, "");
				line.CalculationOn();
				project.AddComponent(line);
				Assert.True(project.CreateLink(start, line) && project.CreateLink(line, end));
				((IQTechnicalEngine)line).Properties["Length"].Parse(20.0, QUnitID.Length_Kilometres);
			}
			project.CalculateAll();
			string file = Path.Combine(_dir, "Sea.qpr");
			dm.SaveProject(project, null, null, null, file, "{X=0,Y=0}", out _);

			ILookup<ComponentType, string> rows = CostRowsAfterOpen(dm, file);
			Assert.Equal(2, rows[ComponentType.POWERCABLEOFFSHORE].Count());
			Assert.All(rows[ComponentType.POWERCABLEOFFSHORE], row => Assert.True(double.Parse(row) > 0));
			Assert.True(double.Parse(Assert.Single(rows[ComponentType.PIPELINE])) > 0);
			Assert.True(double.Parse(Assert.Single(rows[ComponentType.WINDFARMOFFSHORE])) > 0);
		}

		/// <summary>A new offshore project with the North Sea databases.</summary>
		private QFieldDevProject NewOffshoreProject(DomainManager dm)
		{
			ProjectCostsDefaultsManager.Instance.Initialize();
			dm.SetOffshoreTechnicalDatabase(Copy(Path.Combine("TechData", "OffTechNorthSea.qft"), "OffTechNorthSea.qft"));
			dm.SetOffshoreCostDatabase(Copy(Path.Combine("CostData", "OffCostNorthSea.qfc"), "North Sea.qfs"));
			ProductionProfile profile = dm.CreateProductionProfile();
			profile.Properties["OffOn"].Parse(true);
			return new QFieldDevProject("Sea", profile);
		}

		/// <summary>
		/// Drilling 1's sheet: production wells 3, water injection 1, Apply; Drilling profiles: the last well's row, Add well, OK
		/// (which protects the profile); recalculated, saved and opened: the drilling holds its 7 wells and the project its figures.
		/// </summary>
		[Fact]
		public void AProtectedDrillingProfileOpensWithItsWellsAndFigures()
		{
			DomainManager dm = DomainManager.Instance();
			QFieldDevProject project = Questor.Tests.Schematic.NewProjectTests.NewDefaultOffshoreProject();
			Drilling drilling = project.ComponentsSorted.OfType<Drilling>().First();
			foreach ((string name, int wells) in new[] { ("ProductionWells", 3), ("WIWells", 1) })
			{
				drilling.Properties[name].IsLocked = true;
				drilling.Properties[name].ForceParse(wells);
			}
			drilling.ApplyChanges();
			System.EventHandler answer = (sender, e) =>
			{
				var dialog = System.Windows.Forms.Application.OpenForms.OfType<frmDrillingProfiles>().FirstOrDefault(f => f.Visible && f.DialogResult == System.Windows.Forms.DialogResult.None);
				if (dialog == null) return;
				var grid = (FarPoint.Win.Spread.FpSpread)typeof(frmDrillingProfiles).GetField("fpDrill", MainFormMembers).GetValue(dialog);
				grid.ActiveSheet.SetActiveCell(grid.ActiveSheet.RowCount - 1, 0);
				typeof(frmDrillingProfiles).GetMethod("btnAddWell_Click", MainFormMembers).Invoke(dialog, new object[] { null, System.EventArgs.Empty });
				((System.Windows.Forms.Button)typeof(frmDrillingProfiles).GetField("cmdOK", MainFormMembers).GetValue(dialog)).PerformClick();
			};
			System.Windows.Forms.Application.Idle += answer;
			try
			{
				using (var form = new System.Windows.Forms.Form())
				{
					// Its input sheet as ShowCostSheet adds it after its licence line: its OK's cost update applies the drilling.
					var sheet = ComponentUIFactory.GetComponentDetail(drilling).InputSheet;
					sheet.UpdateCost += applied => applied.ApplyChanges();
					form.Controls.Add(sheet);
					typeof(RalnoTo.Questor.CoreUI.SubComponentButton).GetMethod("RaiseClick", MainFormMembers).Invoke(sheet.Controls.Find("cmpcmdDrillingProfiles", true).Single(), new object[] { System.EventArgs.Empty });
				}
			}
			finally { System.Windows.Forms.Application.Idle -= answer; }
			project.CalculateAll();
			string[] shown = Questor.Tests.Schematic.NewProjectTests.CostFigures(project);
			string file = Path.Combine(_dir, "Sea.qpr");
			dm.SaveProject(project, null, null, null, file, "{X=0,Y=0}", out _);

			string topLeft = string.Empty;
			QFieldDevProject opened = dm.OpenProject(file, ref topLeft, out _, out _, out _, out _, true);
			// SetupProject's calculation of the opened project.
			opened.CalculationOn();
			opened.CalculateAll();

			Assert.Equal(7, opened.ComponentsSorted.OfType<Drilling>().First().TotalWellCount);
			Assert.Equal(shown, Questor.Tests.Schematic.NewProjectTests.CostFigures(opened));
		}

		[Fact]
		public void AnOffshoreProjectWithAJacketAndAFixedContingencyOpensWithBoth()
		{
			DomainManager dm = DomainManager.Instance();
			QFieldDevProject project = NewOffshoreProject(dm);
			// Placed as schMain_AddNodeFinished places it, its water depth typed into its input sheet.
			QFieldDevComponent jacket = dm.CreateComponent(ComponentType.JACKET, project.NextComponentID(ComponentType.JACKET), project, "");
			jacket.CalculationOn();
			project.AddComponent(jacket);
			QValue depth = ((IQTechnicalEngine)jacket).Properties["WaterDepth"];
			depth.IsLocked = true;
			depth.ForceParse(120.0, QUnitID.Length_Metres);
			jacket.ApplyChanges();
			// What frmContingency's OK leaves on the project: a fixed contingency of 25 %.
			project.Contingency.Properties["ContingencyOption"].IsLocked = true;
			project.Contingency.Properties["ContingencyOption"].ForceParse((int)ContingencyOption.Fixed);
			project.Contingency.Properties["Contingency"].IsLocked = true;
			project.Contingency.Properties["Contingency"].ForceParse(25.0);
			project.CalculateAll();
			double total = (double)((IQCostEngine)jacket).RootCostValue.CostValue;
			string file = Path.Combine(_dir, "Sea.qpr");
			dm.SaveProject(project, null, null, null, file, "{X=0,Y=0}", out _);

			string topLeft = string.Empty;
			QFieldDevProject opened = dm.OpenProject(file, ref topLeft, out _, out _, out _, out _, true);

			QFieldDevComponent read = opened.Components.Single();
			Assert.Equal(120.0, ((IQTechnicalEngine)read).Properties["WaterDepth"].ToDouble(QUnitID.Length_Metres), 6);
			Assert.Equal(total, (double)((IQCostEngine)read).RootCostValue.CostValue, 6);
		}

		/// <summary>
		/// A new offshore oil project's topsides, Gas processing: JT valve picked as its dewpoint process, recalculated, saved and
		/// opened: the process stays the JT valve through both calculations.
		/// </summary>
		[Fact]
		public void ADewpointProcessPickedOnGasProcessingIsKeptByACalculationAndBySaveAndOpen()
		{
			DomainManager dm = DomainManager.Instance();
			QFieldDevProject project = Schematic.NewProjectTests.NewDefaultOffshoreProject();
			Func<QFieldDevProject, QValue> process = p => ((IQTechnicalEngine)p.ComponentsSorted.OfType<Topside>().Single().SubProject.SubComponents.OfType<GasProcessing>().Single()).Properties["DewpointProcess"];
			// What the form's dewpoint process list leaves on the value.
			process(project).ForceParse((int)DewpointProcess.JTValue);
			project.CalculateAll();
			Assert.Equal(DewpointProcess.JTValue, (DewpointProcess)process(project).ToInt());
			string file = Path.Combine(_dir, "Sea.qpr");
			dm.SaveProject(project, null, null, null, file, "{X=0,Y=0}", out _);

			string topLeft = string.Empty;
			QFieldDevProject opened = dm.OpenProject(file, ref topLeft, out _, out _, out _, out _, true);
			opened.CalculateAll();

			Assert.Equal(DewpointProcess.JTValue, (DewpointProcess)process(opened).ToInt());
		}

		[Fact]
		public void AnOffshoreProjectKeepsItsProjectCostItemOpexDecommissioningAndScheduleValues()
		{
			DomainManager dm = DomainManager.Instance();
			QFieldDevProject project = NewOffshoreProject(dm);
			project.DecommissioningDefaultsOffshore.SetDefaults(RalnoTo.Questor.Domain.Component.Licensing.LicenceType.Offshore);
			// A post-sanction item added on the project cost screen, a fixed 12.5 million.
			var item = new ProjectCostItem(project.ProjectCost, ProjectCostType.PostSanction);
			project.ProjectCost.PostSanctionCosts.Add(item);
			item.Properties["ProjectCostItemName"].Parse("Owner's team");
			item.Properties["CalculationMethod"].IsLocked = true;
			item.Properties["CalculationMethod"].ForceParse((int)ProjectCostItem.CalculationMethod.Cost);
			item.Properties["ProjectCostItemMillions"].IsLocked = true;
			item.Properties["ProjectCostItemMillions"].ForceParse(12.5);
			// What the opex screen's OK and the decommissioning options' OK leave on the project.
			project.Opex.Add(new OpexValue("Offshore/Personnel", 3.5));
			project.DecommissioningDefaultsOffshore.SetValue("JACKET", "Equipment", 0.4);
			project.DecommissioningDefaultsOffshore.DelayDuration = 30;
			// A subsea tieback placed as schMain_AddNodeFinished places it.
			QFieldDevComponent subsea = dm.CreateComponent(ComponentType.SUBSEA, project.NextComponentID(ComponentType.SUBSEA), project, "");
			subsea.CalculationOn();
			project.AddComponent(subsea);
			project.CalculateAll();
			// Project > Scheduling: the subsea's start typed as month 18 and its installation as 14
			// months (locked as typed), then OK.
			Func<double, double> days = months => CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, months);
			var edited = new Schedule(project);
			edited.Calculate();
			QValue start = edited.AllComponents().Single().Activity(SchedulingActivityCode.ProjManage).Start;
			QValue installation = edited.AllComponents().Single().Activity(SchedulingActivityCode.Installation).Duration;
			start.IsLocked = installation.IsLocked = true;
			start.ForceParse(days(18));
			installation.ForceParse(days(14));
			project.Scheduling = edited;
			string file = Path.Combine(_dir, "Sea.qpr");
			dm.SaveProject(project, null, null, null, file, "{X=0,Y=0}", out _);

			string topLeft = string.Empty;
			QFieldDevProject opened = dm.OpenProject(file, ref topLeft, out _, out _, out _, out _, true);

			Assert.Equal(12.5, opened.ProjectCost.MCosts, 6);
			Assert.Equal("Owner's team", opened.ProjectCost.PostSanctionCosts.Single().Name);
			OpexValue opex = opened.Opex.Values.Single();
			Assert.Equal("Offshore/Personnel", opex.Key);
			Assert.Equal(3.5, opex.Properties[OpexValue.PropertyName.Value].ToDouble(), 6);
			Assert.Equal(0.4, opened.DecommissioningDefaultsOffshore.GetValue("JACKET", "Equipment"), 6);
			Assert.Equal(30, opened.DecommissioningDefaultsOffshore.DelayDuration);
			// Project > Scheduling on the opened project, closed with OK, and again: the schedule
			// mnuEditCapex_Click calculates and shows.
			var schedule = (Schedule)opened.Scheduling;
			for (int shown = 0; shown < 2; shown++)
			{
				schedule.Calculate();
				using (new ScheduleDisplay(schedule))
				{
				}
			}
			Assert.Equal(days(18), schedule.AllComponents().Single().Start, 6);
			Assert.Equal(days(14), schedule.AllComponents().Single().Activity(SchedulingActivityCode.Installation).Duration.ToDouble(), 6);
		}
	}
}
