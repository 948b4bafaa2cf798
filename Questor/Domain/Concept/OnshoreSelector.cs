using System;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Factory;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Concept
{
	/// <summary>
	/// Builds an onshore project from an onshore concept. The concept's export, water import and
	/// water disposal methods go to the field level properties; the project gets the wellpad groups
	/// that OnshoreDetails.CalculateDetails counted (NumberWellpadGroups), each fed by its onshore
	/// drilling and feeding the production facility where the concept needs one
	/// (ProductionFacilityRequired), and a terminal facility, fed from the facility by an onshore
	/// pipeline of the concept's distance to it, where the oil goes to an inland (1000)
	/// or coastal (2000) terminal.
	/// </summary>
	public class OnshoreSelector : ConceptSelector
	{
		private const int OIL_EXPORT_INLAND_TERMINAL = 1000;
		private const int OIL_EXPORT_COASTAL_TERMINAL = 2000;

		#region enums

		/// <summary>
		/// The onshore concepts by their numbers in the project defaults (ConceptNumber). Concepts
		/// 1002 to 1004 build a production facility, the NPF ones (1005 to 1007) use an existing one;
		/// "4c" and "6b" have several wellpad groups, "6b" also several manifolding stations.
		/// </summary>
		public enum OnshoreConcept
		{
			ML_4b = 1002,
			ML_4c = 1003,
			ML_6b = 1004,
			ML_NPF_4b = 1005,
			ML_NPF_4c = 1006,
			ML_NPF_6b = 1007
		}

		/// <summary>
		/// Export methods of the onshore liquids (oil, NGL, LPG, gasoline): IDs of the project defaults
		/// table OilExportMethodOnshore; 0 is no export.
		/// </summary>
		public enum OnshoreOilExportMethods
		{
			NoExportRequired = 0,
			InlandTerminal = OIL_EXPORT_INLAND_TERMINAL,
			CoastalTerminal = OIL_EXPORT_COASTAL_TERMINAL,
			PipelineTieIn = 5000
		}

		/// <summary>
		/// Export methods of the onshore gas: IDs of the project defaults table
		/// GasExportMethodOnshore; 0 is no export.
		/// </summary>
		public enum OnshoreGasExportMethods
		{
			NoExportRequired = 0,
			/// <summary>All available gas injected.</summary>
			Reinjection = 100,
			/// <summary>Gas exported, injected where the firm demand can't take it.</summary>
			Export = 200
		}

		/// <summary>Water import methods (project defaults table WaterImport); 0 is none.</summary>
		public enum OnshoreWaterSourceMethods
		{
			Off = 0
		}

		/// <summary>Water disposal methods (project defaults table WaterExport); 0 is none.</summary>
		public enum OnshoreWaterDisposalMethods
		{
			Off = 0
		}

		#endregion enums

		#region UI lists

		/// <summary>The liquids export methods for a combo box: ID to name.</summary>
		public static System.Collections.Specialized.ListDictionary UIOnshoreOilExportMethods()
		{
			return UIMethods("OilExportMethodOnshore");
		}

		public static System.Collections.Specialized.ListDictionary UIOnshoreGasExportMethods()
		{
			return UIMethods("GasExportMethodOnshore");
		}

		public static System.Collections.Specialized.ListDictionary UIOnshoreWaterImportMethods()
		{
			return UIMethods("WaterImport");
		}

		public static System.Collections.Specialized.ListDictionary UIOnshoreWaterDisposalMethods()
		{
			return UIMethods("WaterExport");
		}

		/// <summary>
		/// The rows of a project defaults method table (the tables OnshoreDetails reads) as ID to name.
		/// </summary>
		private static System.Collections.Specialized.ListDictionary UIMethods(string tableName)
		{
			var methods = new System.Collections.Specialized.ListDictionary();
			foreach (System.Data.DataRow row in JetDBReader.ProjectDefaults.GetRows(tableName, "ID", true))
			{
				methods.Add((int)row["ID"], row["ExportMethod"].ToString());
			}
			return methods;
		}

		#endregion UI lists

		#region constructors

		internal OnshoreSelector(OnshoreDetails concept, ProductionProfile profile, DBReader projDefDBReader) : base(concept, profile, projDefDBReader)
		{
			// Without a concept the methods already held in the field properties stay.
			if (concept == null)
				return;
			_fieldLevelProperties["OilExportMethodID"].Parse(concept.OilExportMethod);
			_fieldLevelProperties["GasExportMethodID"].Parse(concept.GasExportMethod);
			_fieldLevelProperties["NGLExportMethodID"].Parse(concept.NglExportMethod);
			_fieldLevelProperties["LPGExportMethodID"].Parse(concept.LpgExportMethod);
			_fieldLevelProperties["GasolineExportMethodID"].Parse(concept.GasolineExportMethod);
			_fieldLevelProperties["WaterImportMethodID"].Parse(concept.WaterImportMethod);
			_fieldLevelProperties["WaterDisposalMethodID"].Parse(concept.WaterDisposalMethod);
		}

		#endregion constructors

		#region private methods

		private QFieldDevComponent CreateComponent(ComponentType componentType, int componentIndex)
		{
			string componentName = QFieldDevProject.ComponentName(componentType);
			// Indexes below 10 get a padding space so names sort in numeric order, as offshore.
			if (componentIndex < 10)
			{
				componentName += " ";
			}
			componentName += componentIndex.ToString();
			QFieldDevComponent component = ComponentCreator.Instance().Create(componentType, componentName, _project, null);
			_project.AddComponent(component);
			return component;
		}

		private void CreateLink(QFieldDevComponent comp1, QFieldDevComponent comp2)
		{
			if (!_project.CreateLink(comp1, comp2))
			{
				throw new ApplicationException("Unable to link " + comp1.Name + " to " + comp2.Name);
			}
		}

		private void CreateConfiguration()
		{
			QFieldDevComponent productionFacility = null;
			if (_fieldLevelProperties["ProductionFacilityRequired"].ToBoolean())
			{
				productionFacility = CreateComponent(ComponentType.ONSHOREPRODFAC, 1);
				// The concept's facility processes the production: the schematic draws it (and links the wellpads to it) by this flag.
				((IQTechnicalEngine)productionFacility).Properties["FunctionProduction"].Parse(true);
			}

			QFieldDevComponent terminal = null;
			int oilExportMethod = _fieldLevelProperties["OilExportMethodID"].ToInt();
			if (_oil && (oilExportMethod == OIL_EXPORT_INLAND_TERMINAL || oilExportMethod == OIL_EXPORT_COASTAL_TERMINAL))
			{
				terminal = CreateComponent(ComponentType.ONSHORETERMFAC, 1);
			}

			// The wellpads feed the production facility, or the terminal when there is none.
			QFieldDevComponent wellpadReceiver = productionFacility ?? terminal;
			int wellpadGroups = Math.Max(1, _fieldLevelProperties["NumberWellpadGroups"].ToInt());
			for (int index = 1; index <= wellpadGroups; index++)
			{
				QFieldDevComponent wellpadGroup = CreateComponent(ComponentType.ONSHOREWELL, index);
				// A wellpad group's flows come from the drilling linked into it, as each subsea's
				// from its drilling centre offshore.
				QFieldDevComponent drilling = CreateComponent(ComponentType.ONSHOREDRILL, index);
				CreateLink(drilling, wellpadGroup);
				if (wellpadReceiver != null)
				{
					CreateLink(wellpadGroup, wellpadReceiver);
				}
			}
			if (productionFacility != null && terminal != null)
			{
				// Joined as the link's pipeline dialog joins them: the facility, an onshore pipeline of the concept's distance to the terminal, the terminal.
				QFieldDevComponent pipeline = CreateComponent(ComponentType.ONSHOREPIPE, 1);
				QValue distance = _fieldLevelProperties[oilExportMethod == OIL_EXPORT_INLAND_TERMINAL ? "DistanceToTerminalInland" : "DistanceToTerminalCoastal"];
				((IQTechnicalEngine)pipeline).Properties["Length"].Assign(distance);
				((IQTechnicalEngine)pipeline).Properties["DefaultLength"].Assign(distance);
				CreateLink(productionFacility, pipeline);
				CreateLink(pipeline, terminal);
			}
		}

		#endregion private methods

		#region public methods

		public override QFieldDevProject CreateProject()
		{
			if (JetDBReader.CostOnshoreIsSet)
			{
				_profile.Properties["OnshoreContractingStrategy"].Parse(JetDBReader.CostOnshore.GetContractingStrategyName());
			}
			QFieldDevProject project = new QFieldDevProject("", _profile);
			// Calculation is switched off while components are added and back on afterwards, as
			// the offshore selector does.
			project.CalculationDefault = false;
			_project = project;

			CreateConfiguration();

			project.CalculationDefault = true;
			return _project;
		}

		#endregion public methods
	}
}
