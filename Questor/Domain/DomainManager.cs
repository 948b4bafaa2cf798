using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;

using RalnoTo.Common.Persistence;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Concept;
using RalnoTo.Questor.Domain.Factory;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Scheduling;
using RalnoTo.Questor.Presentation;
using RalnoTo.Questor.UserTools.DatabaseEditor;

namespace RalnoTo.Questor.Domain
{
	/// <summary>
	/// Holds the open project and the databases it uses. Opens and saves project files (a zip of
	/// the project XML, the schematic layout and the project's databases), creates components
	/// through the component factories, and keeps one snapshot at a time for undo of an edit.
	/// </summary>
	public class DomainManager
	{
		#region Constants

		private const string ProjectXmlFileName = "q8project.xml";
		private const string SchematicFileName = "schematic.bin";
		private const string OffshoreCostExtension = ".qfc";
		private const string OnshoreCostExtension = ".qnc";
		private const string OffshoreTechnicalExtension = ".qft";
		private const string OnshoreTechnicalExtension = ".qnt";

		#endregion

		#region Nested types

		/// <summary>
		/// The database files a project carries: entry name in the project file (the one the
		/// project file editor reads, e.g. "Cost.qfc") and content of each of its cost and
		/// technical databases, offshore and onshore. A missing database has a null name.
		/// </summary>
		public class Binaries : ICloneable
		{
			public string OffshoreCostName;
			public byte[] OffshoreCost;
			public string OffshoreTechnicalName;
			public byte[] OffshoreTechnical;
			public string OnshoreCostName;
			public byte[] OnshoreCost;
			public string OnshoreTechnicalName;
			public byte[] OnshoreTechnical;

			public object Clone()
			{
				return MemberwiseClone();
			}

			internal IEnumerable<KeyValuePair<string, byte[]>> Files()
			{
				if (OffshoreCostName != null) yield return new KeyValuePair<string, byte[]>(OffshoreCostName, OffshoreCost);
				if (OffshoreTechnicalName != null) yield return new KeyValuePair<string, byte[]>(OffshoreTechnicalName, OffshoreTechnical);
				if (OnshoreCostName != null) yield return new KeyValuePair<string, byte[]>(OnshoreCostName, OnshoreCost);
				if (OnshoreTechnicalName != null) yield return new KeyValuePair<string, byte[]>(OnshoreTechnicalName, OnshoreTechnical);
			}
		}

		#endregion

		#region Fields

		private static DomainManager _instance;

		private readonly Stack<KeyValuePair<QFieldDevComponent, QfdcPersisterProxy>> _clones =
			new Stack<KeyValuePair<QFieldDevComponent, QfdcPersisterProxy>>();
		private IDictionary _profileClone;
		private List<KeyValuePair<QProperties, IDictionary>> _scheduleClone;

		#endregion

		#region Construction

		private DomainManager()
		{
			// ContractingStrategy's static constructor opens the project defaults and TechGlobal.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ContractingStrategy).TypeHandle);
		}

		public static DomainManager Instance()
		{
			if (_instance == null)
			{
				_instance = new DomainManager();
			}
			return _instance;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The open project; null while none is open.
		/// </summary>
		public QFieldDevProject Project { get; private set; }

		/// <summary>
		/// The file the open project was last opened from or saved to; empty for a new project.
		/// </summary>
		public string ProjectFilename { get; set; } = string.Empty;

		/// <summary>
		/// Whether the project being created or edited is an offshore one.
		/// </summary>
		public bool OffshoreCase { get; set; }

		public Binaries DatabaseBinaries { get; set; }

		#endregion

		#region Databases

		/// <summary>
		/// Unloads the project's cost and technical databases.
		/// </summary>
		public void ResetDatabases()
		{
			JetDBReader.ResetDatabases();
			DatabaseBinaries = null;
		}

		public void SetOffshoreCostDatabase(string fileName)
		{
			Binaries binaries = EnsureBinaries();
			if (string.IsNullOrEmpty(fileName))
			{
				JetDBReader.Cost = null;
				binaries.OffshoreCostName = null;
				binaries.OffshoreCost = null;
				return;
			}
			CheckDatabaseVersion(ContractingStrategy.GetInfo(fileName, true).VersionMajor, fileName);
			JetDBReader.SetJetOffshoreCostDBReader(fileName);
			binaries.OffshoreCostName = QDBFileDetails.DefaultFileNameWithExtension(QDBLocation.Offshore, QDBType.CostDatabase, true);
			binaries.OffshoreCost = File.ReadAllBytes(fileName);
		}

		public void SetOnshoreCostDatabase(string fileName)
		{
			Binaries binaries = EnsureBinaries();
			if (string.IsNullOrEmpty(fileName))
			{
				JetDBReader.CostOnshore = null;
				binaries.OnshoreCostName = null;
				binaries.OnshoreCost = null;
				return;
			}
			CheckDatabaseVersion(ContractingStrategy.GetInfo(fileName, false).VersionMajor, fileName);
			JetDBReader.SetJetOnshoreCostDBReader(fileName);
			binaries.OnshoreCostName = QDBFileDetails.DefaultFileNameWithExtension(QDBLocation.Onshore, QDBType.CostDatabase, true);
			binaries.OnshoreCost = File.ReadAllBytes(fileName);
		}

		public void SetOffshoreTechnicalDatabase(string fileName)
		{
			Binaries binaries = EnsureBinaries();
			if (string.IsNullOrEmpty(fileName))
			{
				JetDBReader.Technical = null;
				binaries.OffshoreTechnicalName = null;
				binaries.OffshoreTechnical = null;
				return;
			}
			CheckDatabaseVersion(TechnicalDb.GetInfo(fileName, true).VersionMajor, fileName);
			JetDBReader.SetJetOffshoreTechnicalDBReader(fileName);
			binaries.OffshoreTechnicalName = QDBFileDetails.DefaultFileNameWithExtension(QDBLocation.Offshore, QDBType.TechnicalDatabase, true);
			binaries.OffshoreTechnical = File.ReadAllBytes(fileName);
		}

		public void SetOnshoreTechnicalDatabase(string fileName)
		{
			Binaries binaries = EnsureBinaries();
			if (string.IsNullOrEmpty(fileName))
			{
				JetDBReader.TechnicalOnshore = null;
				binaries.OnshoreTechnicalName = null;
				binaries.OnshoreTechnical = null;
				return;
			}
			CheckDatabaseVersion(TechnicalDb.GetInfo(fileName, false).VersionMajor, fileName);
			JetDBReader.SetJetOnshoreTechnicalDBReader(fileName);
			binaries.OnshoreTechnicalName = QDBFileDetails.DefaultFileNameWithExtension(QDBLocation.Onshore, QDBType.TechnicalDatabase, true);
			binaries.OnshoreTechnical = File.ReadAllBytes(fileName);
		}

		private Binaries EnsureBinaries()
		{
			if (DatabaseBinaries == null)
			{
				DatabaseBinaries = new Binaries();
			}
			return DatabaseBinaries;
		}

		/// <summary>
		/// A database made for a later major version of the program than this one is refused.
		/// </summary>
		private static void CheckDatabaseVersion(int databaseMajorVersion, string fileName)
		{
			int programMajorVersion = QFieldDevProject.GetMajorVersion(ApplicationInfo.VersionText);
			if (programMajorVersion > 0 && databaseMajorVersion > programMajorVersion)
			{
				throw new UnsupportedDatabaseFormatException(
					$"Database '{fileName}' is version {databaseMajorVersion}; this program reads databases up to version {programMajorVersion}.");
			}
		}

		/// <summary>
		/// The strategy lists pass a strategy file; the define-strategy form passes the name of a cost region.
		/// </summary>
		public ContractingStrategyInfo GetContractingStrategyInfo(string fileName, bool isOffshore)
		{
			return ContractingStrategy.GetInfo(File.Exists(fileName) ? fileName : JetDBReader.ProjectDefaults.GetQuestorCostDBFilename(fileName, isOffshore), isOffshore);
		}

		public TechnicalDbInfo GetTechnicalDbInfo(string fileName, bool isOffshore)
		{
			return TechnicalDb.GetInfo(fileName, isOffshore);
		}

		/// <summary>
		/// The default procurement region of each of the given onshore cost centres for a country.
		/// </summary>
		public string[] DefaultContractingStrategyOnshore(string[] costCentres, string country)
		{
			return costCentres.Select(c => JetDBReader.ProjectDefaults.GetDefaultContractingStrategyOnshore(c, country, OffshoreCase)).ToArray();
		}

		/// <summary>
		/// The default procurement region of each of the given offshore cost centres for a country.
		/// </summary>
		public string[] DefaultContractingStrategyOffshore(string[] costCentres, string country)
		{
			return costCentres.Select(c => JetDBReader.ProjectDefaults.GetDefaultContractingStrategyOffshore(c, country, OffshoreCase)).ToArray();
		}

		/// <summary>
		/// Writes a new contracting strategy (cost database) from the chosen regions per cost centre.
		/// </summary>
		public void CreateContractingStrategy(string fileName, ContractingStrategyData data, double exchangeRate,
			string name, string currencyName, string currencySymbol, bool isOffshore)
		{
			if (isOffshore)
				ContractingStrategy.CreateOffshore(JetDBReader.ProjectDefaults, fileName, data, exchangeRate, name, currencyName, currencySymbol);
			else
				ContractingStrategy.CreateOnshore(JetDBReader.ProjectDefaults, fileName, data, exchangeRate, name, currencyName, currencySymbol);
		}

		public ListDictionary GetFilteredList(ProjectDefTable table, int filter)
		{
			return GetFilteredList(table, filter, true, true);
		}

		public ListDictionary GetFilteredList(ProjectDefTable table, int filter, bool offshore)
		{
			return GetFilteredList(table, filter, offshore, true);
		}

		/// <summary>
		/// Key:value lists of the project defaults database: regions, the countries of a region,
		/// the basins of a country, and the regions a contracting strategy can draw on. A filter of
		/// -1 lists every row.
		/// </summary>
		public ListDictionary GetFilteredList(ProjectDefTable table, int filter, bool offshore, bool showLegacyEntries)
		{
			DBReader reader = JetDBReader.ProjectDefaults;
			switch (table)
			{
				case ProjectDefTable.Regions:
					return reader.GetFilteredList("Region", 1, filter, "RegionID", showLegacyEntries);
				case ProjectDefTable.Countries:
					return reader.GetFilteredList(offshore ? "DefaultCostDatabasesOffshore" : "DefaultCostDatabasesOnshore", 2, filter, "RegionID", showLegacyEntries);
				case ProjectDefTable.Basins:
					return reader.GetFilteredList(offshore ? "Basin" : "BasinOnshore", 2, filter, "CountryID", showLegacyEntries);
				case ProjectDefTable.CONTRACT_STRATEGY_OFF:
					return reader.GetFilteredList("QuestorRegion", 1, filter, "QuestorRegionID", showLegacyEntries);
				case ProjectDefTable.CONTRACT_STRATEGY_ON:
					return reader.GetFilteredList("QuestorOnshoreRegion", 1, filter, "QuestorRegionID", showLegacyEntries);
				default:
					throw new ArgumentOutOfRangeException(nameof(table), table, "Unknown project defaults table.");
			}
		}

		public string GetQuestorTechDBName(string country, bool currentProjectOffshore, bool primaryProjectOffshore)
		{
			return JetDBReader.ProjectDefaults.GetQuestorTechDBName(country, currentProjectOffshore, primaryProjectOffshore);
		}

		#endregion

		#region Project creation and naming

		public ProductionProfile CreateProductionProfile()
		{
			return new ProductionProfileFactory().Create();
		}

		/// <summary>
		/// Builds the components of the chosen concept for the profile; the result becomes the
		/// open project.
		/// </summary>
		public QFieldDevProject CreateProjectFromConcept(ConceptDetails concept, ProductionProfile profile)
		{
			QFieldDevProject project = new ConceptSelectorManager(profile, JetDBReader.ProjectDefaults).Get(concept).CreateProject();
			Project = project;
			ProjectFilename = string.Empty;
			return project;
		}

		public void SetProjectName(QFieldDevProject project, string projectName)
		{
			project.Name = projectName;
			project.FieldDevProfile.Properties["ProjectName"].Parse(projectName);
		}

		public void SetProjectNameFromFileName(QFieldDevProject project, string fileName)
		{
			SetProjectName(project, Path.GetFileNameWithoutExtension(fileName));
		}

		#endregion

		#region Components

		/// <summary>
		/// A new component of the given type; the caller adds it to the project.
		/// </summary>
		public QFieldDevComponent CreateComponent(ComponentType type, string displayName, QFieldDevProject project, object componentSpecific)
		{
			return ComponentCreator.Instance().Create(type, displayName, project, componentSpecific);
		}

		/// <summary>
		/// A copy of the component under a new ID and the next free name of its type, with the
		/// original's technical values, sub-components and (deferred) locked costs. The caller adds
		/// it to the project.
		/// </summary>
		public QFieldDevComponent CreateDuplicateComponent(QFieldDevComponent original)
		{
			QfdcPersisterProxy proxy = Snapshot(original);
			proxy.Name = Project != null ? Project.NextComponentID(original.ComponentType) : original.Name;
			proxy.ID = Guid.NewGuid().ToString();
			RenewIDs(proxy.SubProject);
			RenewIDs(proxy.DecommSubProject);
			return RebuildComponent(proxy, Project);
		}

		/// <summary>
		/// Copies the technical values of one component onto its duplicate.
		/// </summary>
		public void Duplicate(QFieldDevComponent original, QFieldDevComponent duplicate)
		{
			QfdcPersisterProxy proxy = Snapshot(original);
			RestoreProperties(proxy, duplicate);
		}

		#endregion

		#region Undo

		/// <summary>
		/// Keeps a snapshot of the component before an edit; ResetLastClone drops it, the Undo
		/// methods put it back. A dialog's snapshot taken while a sheet's is held goes on top of
		/// it, so the sheet's Cancel still finds its own once the dialog has closed.
		/// </summary>
		public void CloneComponent(QFieldDevComponent component)
		{
			_clones.Push(new KeyValuePair<QFieldDevComponent, QfdcPersisterProxy>(component, Snapshot(component)));
		}

		public void CloneProfile(ProductionProfile profile)
		{
			_profileClone = ToDictionary(profile.Properties);
		}

		public void CloneScheduling(Schedule schedule)
		{
			_scheduleClone = new List<KeyValuePair<QProperties, IDictionary>>();
			AddScheduleSnapshot(schedule.Properties);
			foreach (Scheduling.Component component in schedule.AllComponents())
			{
				AddScheduleSnapshot(component.Properties);
				foreach (Activity activity in component.Activities)
				{
					AddScheduleSnapshot(activity.Properties);
				}
			}
		}

		private void AddScheduleSnapshot(QProperties properties)
		{
			if (properties != null)
				_scheduleClone.Add(new KeyValuePair<QProperties, IDictionary>(properties, ToDictionary(properties)));
		}

		/// <summary>
		/// Drops the last component snapshot and the profile and schedule snapshots: the edit is kept.
		/// </summary>
		public void ResetLastClone()
		{
			if (_clones.Count > 0)
				_clones.Pop();
			_profileClone = null;
			_scheduleClone = null;
		}

		public void UndoProfileClone(ProductionProfile profile)
		{
			if (_profileClone == null)
				return;
			profile.Properties.UpdateProperties(_profileClone);
			_profileClone = null;
		}

		public void UndoScheduleClone(Schedule schedule)
		{
			if (_scheduleClone == null)
				return;
			foreach (KeyValuePair<QProperties, IDictionary> entry in _scheduleClone)
			{
				entry.Key.UpdateProperties(entry.Value);
			}
			_scheduleClone = null;
			schedule.Calculate();
		}

		/// <summary>
		/// Replaces the edited component in the project by one rebuilt from the snapshot, linked as
		/// the edited one was, and returns it.
		/// </summary>
		public QFieldDevComponent UndoChanges(QFieldDevComponent component, QFieldDevProject project)
		{
			QfdcPersisterProxy clone = TakeClone(component);
			if (clone == null)
				return component;
			QFieldDevComponent original = RebuildComponent(clone, project);
			project.ReplaceComponent(component, original);
			original.CalculateMeOnly();
			original.ApplyDeferredCostValues();
			return original;
		}

		/// <summary>
		/// Replaces the edited sub-component of a container by one rebuilt from the snapshot, and
		/// returns it.
		/// </summary>
		public QFieldDevComponent UndoChanges(QFieldDevComponent component, QFieldDevSubProject subProject, QFieldDevComponent parent)
		{
			QfdcPersisterProxy clone = TakeClone(component);
			if (clone == null)
				return component;
			QFieldDevComponent original = RebuildSubComponent(clone, parent as IContainerComponent);
			if (original == null)
				return component;
			subProject.ReplaceComponent(component, original);
			original.CalculateMeOnly();
			original.ApplyDeferredCostValues();
			return original;
		}

		/// <summary>
		/// Puts the snapshot's technical values and locked costs back into the component itself,
		/// and those of its sub-components.
		/// </summary>
		public void UndoChangeWithinComponent(QFieldDevComponent component, QFieldDevProject project)
		{
			QfdcPersisterProxy clone = TakeClone(component);
			if (clone != null)
				RestoreInPlace(clone, component, true, true);
		}

		public void UndoChangeWithinSubComponent(QFieldDevSubComponent subComponent, QFieldDevSubProject subProject)
		{
			QfdcPersisterProxy clone = TakeClone(subComponent);
			if (clone != null)
				RestoreInPlace(clone, subComponent, true, true);
		}

		public void UndoChangesToComponentAndSubComponents(QFieldDevComponent component, QFieldDevProject project)
		{
			UndoChangeWithinComponent(component, project);
		}

		/// <summary>
		/// Puts back only the locked costs; <paramref name="mainComponent"/> is the component whose
		/// cost sheet holds the edited one.
		/// </summary>
		public void UndoCostValuesFromClone(QFieldDevComponent component, QFieldDevComponent mainComponent)
		{
			QfdcPersisterProxy clone = TakeClone(component);
			if (clone != null)
				RestoreInPlace(clone, component, false, true);
		}

		public void UndoPropertiesFromClone(QFieldDevComponent component, QFieldDevProject project)
		{
			QfdcPersisterProxy clone = TakeClone(component);
			if (clone != null)
				RestoreInPlace(clone, component, true, false);
		}

		/// <summary>
		/// As the project overload, for a sub-component held by <paramref name="parent"/>.
		/// </summary>
		public void UndoPropertiesFromClone(QFieldDevComponent component, QFieldDevComponent parent)
		{
			UndoPropertiesFromClone(component, (QFieldDevProject)null);
		}

		/// <summary>
		/// The snapshot taken of this component, which is then used up; null when the last clone
		/// was of another component.
		/// </summary>
		private QfdcPersisterProxy TakeClone(QFieldDevComponent component)
		{
			if (_clones.Count == 0 || !ReferenceEquals(_clones.Peek().Key, component))
				return null;
			return _clones.Pop().Value;
		}

		#endregion

		#region Open and save

		public QFieldDevProject OpenProject(string fileName, ref string topLeft,
			out SchematicPersisterElementList elements, out SchematicPersisterLinkList links,
			out SchematicPersisterInfoBoxList infoBoxes, out ApplicationException reloadProfileException, bool calculate)
		{
			string fileVersion;
			QFieldDevProject project = Open(fileName, calculate, out fileVersion, out elements, out links, out infoBoxes, out reloadProfileException);
			topLeft = project.TopLeft ?? string.Empty;
			return project;
		}

		/// <summary>
		/// Opens and calculates a project for a tool run (batch, export); no layout is wanted.
		/// </summary>
		public QFieldDevProject OpenProjectAsTool(string fileName)
		{
			return OpenProjectAsTool(fileName, out _, out _, out _, out _);
		}

		public QFieldDevProject OpenProjectAsTool(string fileName, out string fileVersion,
			out SchematicPersisterElementList elements, out SchematicPersisterLinkList links, out SchematicPersisterInfoBoxList infoBoxes)
		{
			ApplicationException reloadProfileException;
			return Open(fileName, true, out fileVersion, out elements, out links, out infoBoxes, out reloadProfileException);
		}

		/// <summary>
		/// Unpacks the project file, loads the databases it carries, reads the project and rebuilds
		/// its components and links. A profile that fails to recalculate does not stop the open; its
		/// error is handed back.
		/// </summary>
		private QFieldDevProject Open(string fileName, bool calculate, out string fileVersion,
			out SchematicPersisterElementList elements, out SchematicPersisterLinkList links,
			out SchematicPersisterInfoBoxList infoBoxes, out ApplicationException reloadProfileException)
		{
			elements = null;
			links = null;
			infoBoxes = null;
			reloadProfileException = null;

			string folder = Path.Combine(Path.GetTempPath(), "QProject" + Guid.NewGuid().ToString("N"));
			try
			{
				try
				{
					QCompression.ExtractAllFiles(fileName, folder);
				}
				catch (InvalidDataException e)
				{
					throw new InvalidProjectFileFormatException("The file is not a project file.", fileName, e);
				}
				string xmlFile = Path.Combine(folder, ProjectXmlFileName);
				if (!File.Exists(xmlFile))
				{
					throw new InvalidProjectFileFormatException("The file holds no project.", fileName, null);
				}

				ResetDatabases();
				LoadDatabases(folder);

				IPersister persister = PersisterFactory.GetPersister(EPersistenceMechanism.XML);
				QFieldDevProject stored = (QFieldDevProject)persister.Read(LocationFactory.GetFileLocation(xmlFile), typeof(QFieldDevProject));

				fileVersion = stored.FieldDevProfile.Properties["QuestorVersionNumber"].ToString();
				if (stored.CompareVersions(ApplicationInfo.VersionText) == VersionComparison.ProjectVersionNewer)
				{
					throw new UnsupportedProjectFileFormatException(
						$"The project was saved by a later version ({fileVersion}) of the program.", fileName);
				}

				QFieldDevProject project = new QFieldDevProject(stored.Name, stored.FieldDevProfile);
				project.TopLeft = stored.TopLeft;
				project.Notes = stored.Notes;
				project.Contingency = stored.Contingency;
				project.ProjectCost = stored.ProjectCost;
				project.ProjectCost.ChangeProject(project.GetTotalCapexCosts, project.GetTotalDecommCosts);
				project.Opex = stored.Opex;
				project.InvestmentProfile = stored.InvestmentProfile;
				project.GhgEmissions = stored.GhgEmissions;
				project.DecommissioningDefaultsOffshore = stored.DecommissioningDefaultsOffshore;
				project.DecommissioningDefaultsOnshore = stored.DecommissioningDefaultsOnshore;
				project.DecommissioningDefaultsLngRegas = stored.DecommissioningDefaultsLngRegas;
				project.DecommissioningDefaultsLngLiquefaction = stored.DecommissioningDefaultsLngLiquefaction;
				project.FilePath = Path.GetDirectoryName(fileName);
				project.CalculationDefault = false;
				Project = project;
				AddComponents(project, stored.PersisterComponentValueList);
				project.CalculationDefault = true;
				project.CalculationOn();

				try
				{
					project.FieldDevProfile.RecalculateProductionProfile();
				}
				catch (ApplicationException e)
				{
					reloadProfileException = e;
				}

				if (calculate)
				{
					project.CalculateAll();
					foreach (QFieldDevComponent component in project.Components)
					{
						component.ApplyDeferredCostValues();
					}
				}

				// The schedule the user edited is calculated again and takes back the values set in it.
				if (stored.SchedulingValues != null)
				{
					Schedule schedule = new Schedule(project);
					schedule.Calculate();
					schedule.LockedValues = stored.SchedulingValues;
					schedule.Calculate();
					project.Scheduling = schedule;
				}

				ReadSchematic(Path.Combine(folder, SchematicFileName), out elements, out links, out infoBoxes);
				ProjectFilename = fileName;
				return project;
			}
			finally
			{
				if (Directory.Exists(folder))
					Directory.Delete(folder, true);
			}
		}

		/// <summary>
		/// Writes the project, its schematic layout and its databases into one project file.
		/// Problems that don't stop the save (a database that can't be written) are handed back.
		/// </summary>
		public void SaveProject(QFieldDevProject project, SchematicPersisterElementList elements,
			SchematicPersisterLinkList links, SchematicPersisterInfoBoxList infoBoxes,
			string fileName, string topLeft, out List<Exception> exceptionsArising)
		{
			exceptionsArising = new List<Exception>();
			string folder = Path.Combine(Path.GetTempPath(), "QProject" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			try
			{
				project.TopLeft = topLeft;
				project.FilePath = Path.GetDirectoryName(fileName);
				project.FieldDevProfile.Properties["QuestorVersionNumber"].Parse(ApplicationInfo.VersionText);

				project.ClearPersistenceCollection();
				project.SchedulingValues = (project.Scheduling as Schedule)?.LockedValues;
				IPersister persister = PersisterFactory.GetPersister(EPersistenceMechanism.XML);
				persister.Write(project, LocationFactory.GetFileLocation(Path.Combine(folder, ProjectXmlFileName)));
				project.ClearPersistenceCollection();

				using (FileStream stream = new FileStream(Path.Combine(folder, SchematicFileName), FileMode.Create))
				{
					new BinaryFormatter().Serialize(stream, new object[] { elements, links, infoBoxes });
				}

				if (DatabaseBinaries != null)
				{
					foreach (KeyValuePair<string, byte[]> file in DatabaseBinaries.Files())
					{
						try
						{
							File.WriteAllBytes(Path.Combine(folder, file.Key), file.Value);
						}
						catch (IOException e)
						{
							exceptionsArising.Add(e);
						}
					}
				}

				ProjectSummaryWriter.Write(project, DatabaseBinaries, folder, exceptionsArising);
				QCompression.AddFiles(fileName, folder);
				Project = project;
				ProjectFilename = fileName;
			}
			// Write failures reach the main form as the domain's own exceptions; a path that is
			// too long is an IOException too, so it is caught first.
			catch (UnauthorizedAccessException e)
			{
				throw new DomainSaveProjectPermissionsException("The project could not be saved to " + fileName + ".", e);
			}
			catch (PathTooLongException e)
			{
				throw new DomainSaveProjectPathTooLongException("The project file name is too long: " + fileName + ".", e);
			}
			catch (IOException e)
			{
				throw new DomainSaveProjectIOException(e.Message, e);
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		/// <summary>
		/// Loads the databases stored in an unpacked project, told apart by their extensions.
		/// </summary>
		private void LoadDatabases(string folder)
		{
			foreach (string file in Directory.GetFiles(folder))
			{
				switch (Path.GetExtension(file).ToLowerInvariant())
				{
					case OffshoreCostExtension: SetOffshoreCostDatabase(file); break;
					case OnshoreCostExtension: SetOnshoreCostDatabase(file); break;
					case OffshoreTechnicalExtension: SetOffshoreTechnicalDatabase(file); break;
					case OnshoreTechnicalExtension: SetOnshoreTechnicalDatabase(file); break;
				}
			}
		}

		private static void ReadSchematic(string file, out SchematicPersisterElementList elements,
			out SchematicPersisterLinkList links, out SchematicPersisterInfoBoxList infoBoxes)
		{
			elements = null;
			links = null;
			infoBoxes = null;
			if (!File.Exists(file))
				return;
			using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read))
			{
				object[] layout = (object[])new BinaryFormatter().Deserialize(stream);
				elements = layout[0] as SchematicPersisterElementList;
				links = layout[1] as SchematicPersisterLinkList;
				infoBoxes = layout[2] as SchematicPersisterInfoBoxList;
			}
		}

		#endregion

		#region Rebuilding components from proxies

		/// <summary>
		/// Rebuilds the stored components into the project, then links them as stored.
		/// </summary>
		private void AddComponents(QFieldDevProject project, List<QfdcPersisterProxy> proxies)
		{
			if (proxies == null)
				return;
			Dictionary<string, QFieldDevComponent> byId = new Dictionary<string, QFieldDevComponent>();
			foreach (QfdcPersisterProxy proxy in proxies)
			{
				QFieldDevComponent component = RebuildComponent(proxy, project);
				project.AddComponent(component);
				byId[component.ID] = component;
			}
			LinkComponents(project, proxies, byId);
		}

		private static void LinkComponents(QProject project, List<QfdcPersisterProxy> proxies, Dictionary<string, QFieldDevComponent> byId)
		{
			foreach (QfdcPersisterProxy proxy in proxies)
			{
				if (proxy.OutboundLinkReferences == null)
					continue;
				foreach (string target in proxy.OutboundLinkReferences)
				{
					QFieldDevComponent end;
					if (byId.TryGetValue(target, out end))
						project.CreateLink(byId[proxy.ID], end);
				}
			}
		}

		private QFieldDevComponent RebuildComponent(QfdcPersisterProxy proxy, QFieldDevProject project)
		{
			ComponentType type = (ComponentType)Enum.Parse(typeof(ComponentType), proxy.ComponentType);
			object specific = null;
			SpecificType specificType;
			if (!string.IsNullOrEmpty(proxy.SpecificType) && Enum.TryParse(proxy.SpecificType, out specificType))
				specific = specificType;

			QFieldDevComponent component = ComponentCreator.Instance().Create(type, proxy.Name, proxy.ID, project, specific);
			RestoreComponent(proxy, component);
			return component;
		}

		private static QFieldDevComponent RebuildSubComponent(QfdcPersisterProxy proxy, IContainerComponent container)
		{
			if (container == null)
				return null;
			QFieldDevSubComponent component = container.CreateSubComponent(proxy.SubComponentType, proxy.Name);
			if (component == null)
				return null;
			component.ID = proxy.ID;
			RestoreComponent(proxy, component);
			return component;
		}

		private static QFieldDevComponent RebuildWell(QfdcPersisterProxy proxy, QFieldDevComponent drilling)
		{
			QFieldDevComponent well = drilling is Drilling offshore ? new DrillingPerWell(proxy.Name, new DrillingPerWellAdapter(offshore))
				: (QFieldDevComponent)new DrillingPerWellOnshore(proxy.Name, new DrillingPerWellOnshoreAdapter((DrillingOnshore)drilling));
			well.ID = proxy.ID;
			RestoreComponent(proxy, well);
			return well;
		}

		private static QFieldDevComponent RebuildDecommSubComponent(QfdcPersisterProxy proxy, IQDecommContainerComponent container)
		{
			QFieldDevSubComponent component = container.CreateSubComponent(proxy.SubComponentType, proxy.Name);
			if (component == null)
				return null;
			component.ID = proxy.ID;
			RestoreComponent(proxy, component);
			return component;
		}

		/// <summary>
		/// Puts the stored state into a freshly built component: technical values, placement,
		/// sub-projects, and the locked costs, which wait as deferred costs until the component has
		/// calculated.
		/// </summary>
		private static void RestoreComponent(QfdcPersisterProxy proxy, QFieldDevComponent component)
		{
			RestoreProperties(proxy, component);
			component.Loading = proxy.Loading;
			component.LoadingX = proxy.LoadingX;
			component.LoadingY = proxy.LoadingY;

			AddDeferred(component.DeferredCostValues, proxy.PersistableCostValues);
			AddDeferred(component is IQDecommCostEngine ? component.DeferredDecommCostValues : component.DeferredDecommDefaultCostValues,
				proxy.PersistableDecommCostValues);

			IContainerComponent container = component as IContainerComponent;
			if (container != null && proxy.SubProject != null && proxy.SubProject.PersisterComponentValueList != null)
			{
				component.SubProject = proxy.SubProject;
				// A container that says it has no such clean-up (not implemented or supported: the production facility,
				// terminal, LNG and onshore pipeline station power generation) keeps its proxies.
				try { container.RemoveInvalidSubComponentProxies(); } catch (Exception e) when (e is NotImplementedException || e is NotSupportedException || e.Message.EndsWith("not implemented.")) { }
				component.SubProject = RebuildSubProject(proxy.SubProject, p => RebuildSubComponent(p, container));
			}
			else if ((component is Drilling || component is DrillingOnshore) && proxy.SubProject != null && proxy.SubProject.PersisterComponentValueList != null)
			{
				// A drilling's wells: a protected profile's calculation keeps them and builds none.
				component.SubProject = RebuildSubProject(proxy.SubProject, p => RebuildWell(p, component));
			}

			IQDecommContainerComponent decommContainer = component as IQDecommContainerComponent;
			if (decommContainer != null && proxy.DecommSubProject != null && proxy.DecommSubProject.PersisterComponentValueList != null)
			{
				component.DecommSubProject = RebuildSubProject(proxy.DecommSubProject, p => RebuildDecommSubComponent(p, decommContainer));
			}
		}

		private static QFieldDevSubProject RebuildSubProject(QFieldDevSubProject stored, Func<QfdcPersisterProxy, QFieldDevComponent> rebuild)
		{
			List<QfdcPersisterProxy> proxies = stored.PersisterComponentValueList;
			QFieldDevSubProject subProject = (QFieldDevSubProject)Activator.CreateInstance(stored.GetType(), stored.Name);  // of the stored kind (a custom equipment container's is linear ordered)
			Dictionary<string, QFieldDevComponent> byId = new Dictionary<string, QFieldDevComponent>();
			foreach (QfdcPersisterProxy proxy in proxies)
			{
				QFieldDevComponent component = rebuild(proxy);
				if (component == null)
					continue;
				subProject.AddComponent(component);
				byId[component.ID] = component;
			}
			LinkComponents(subProject, proxies.Where(p => byId.ContainsKey(p.ID)).ToList(), byId);
			return subProject;
		}

		private static void AddDeferred(List<QCostValueProxy> deferred, IDictionary costValues)
		{
			if (costValues == null)
				return;
			foreach (DictionaryEntry entry in costValues)
			{
				QCostValueProxy proxy = entry.Value as QCostValueProxy;
				if (proxy != null)
				{
					proxy.Name = (string)entry.Key;  // the proxy keeps no name of its own: the key names its cost value
					deferred.Add(proxy);
				}
			}
		}

		private static void RestoreProperties(QfdcPersisterProxy proxy, QFieldDevComponent component)
		{
			IQTechnicalEngine technical = component as IQTechnicalEngine;
			if (technical != null && proxy.TechnicalProperties != null)
				proxy.UpdateTechnicalProperties(technical);
			IQDecommTechnicalEngine decommTechnical = component as IQDecommTechnicalEngine;
			if (decommTechnical != null && proxy.DecommTechnicalProperties != null)
				proxy.UpdateDecommTechnicalProperties(decommTechnical);
		}

		/// <summary>
		/// Puts a snapshot back into the component it was taken of, and into its sub-components
		/// matched by ID.
		/// </summary>
		private static void RestoreInPlace(QfdcPersisterProxy proxy, QFieldDevComponent component, bool properties, bool costs)
		{
			if (properties)
				RestoreProperties(proxy, component);
			if (costs)
			{
				IQCostEngine costEngine = component as IQCostEngine;
				if (costEngine != null && costEngine.RootCostValue != null)
				{
					costEngine.RootCostValue.UnlockAll();
					costEngine.RootCostValue.UpdateCosts(proxy.PersistableCostValues);
				}
				IQDecommCostEngine decommEngine = component as IQDecommCostEngine;
				if (decommEngine != null && decommEngine.RootCostValue != null)
				{
					decommEngine.RootCostValue.UnlockAll();
					decommEngine.RootCostValue.UpdateCosts(proxy.PersistableDecommCostValues);
				}
			}
			RestoreSubProjectInPlace(proxy.SubProject, component.SubProject, properties, costs);
			RestoreSubProjectInPlace(proxy.DecommSubProject, component.DecommSubProject, properties, costs);
		}

		private static void RestoreSubProjectInPlace(QFieldDevSubProject stored, QFieldDevSubProject live, bool properties, bool costs)
		{
			if (stored == null || live == null || stored.PersisterComponentValueList == null)
				return;
			foreach (QFieldDevComponent component in live.Components)
			{
				QfdcPersisterProxy proxy = stored.PersisterComponentValueList.FirstOrDefault(p => p.ID == component.ID);
				if (proxy != null)
					RestoreInPlace(proxy, component, properties, costs);
			}
		}

		#endregion

		#region Snapshots

		/// <summary>
		/// A proxy detached from the component: the component written out and read back through
		/// the persistence library, as in a project file, sub-projects included.
		/// </summary>
		private static QfdcPersisterProxy Snapshot(QFieldDevComponent component)
		{
			IPersister persister = PersisterFactory.GetPersister(EPersistenceMechanism.XML);
			StringWriter writer = new StringWriter();
			persister.Write(new QfdcPersisterProxy(component), LocationFactory.GetTextLocation(null, writer));
			return (QfdcPersisterProxy)persister.Read(LocationFactory.GetTextLocation(new StringReader(writer.ToString()), null), typeof(QfdcPersisterProxy));
		}

		/// <summary>
		/// Gives the stored sub-components new IDs, keeping their links, so that a duplicate shares
		/// no ID with its original.
		/// </summary>
		private static void RenewIDs(QFieldDevSubProject stored)
		{
			if (stored == null || stored.PersisterComponentValueList == null)
				return;
			Dictionary<string, string> newIds = stored.PersisterComponentValueList.ToDictionary(p => p.ID, p => Guid.NewGuid().ToString());
			foreach (QfdcPersisterProxy proxy in stored.PersisterComponentValueList)
			{
				proxy.ID = newIds[proxy.ID];
				proxy.InboundLinkReferences = proxy.InboundLinkReferences?.Select(id => newIds.TryGetValue(id, out string n) ? n : id).ToList();
				proxy.OutboundLinkReferences = proxy.OutboundLinkReferences?.Select(id => newIds.TryGetValue(id, out string n) ? n : id).ToList();
				RenewIDs(proxy.SubProject);
				RenewIDs(proxy.DecommSubProject);
			}
		}

		/// <summary>
		/// The values as they are now, by name: proxies of a copy of the properties, which later
		/// edits don't reach.
		/// </summary>
		private static IDictionary ToDictionary(QProperties properties)
		{
			Hashtable values = new Hashtable();
			foreach (QValue value in (QProperties)properties.Clone())
			{
				values[value.Name] = new QValueProxy(value);
			}
			return values;
		}

		#endregion
	}
}
