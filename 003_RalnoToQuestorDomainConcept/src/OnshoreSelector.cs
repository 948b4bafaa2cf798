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
	/// that OnshoreDetails.CalculateDetails counted (NumberWellpadGroups), feeding the production
	/// facility where the concept needs one (ProductionFacilityRequired), and a terminal facility
	/// where the oil goes to an inland (1000) or coastal (2000) terminal.
	/// </summary>
	public class OnshoreSelector : ConceptSelector
	{
		private const int OIL_EXPORT_INLAND_TERMINAL = 1000;
		private const int OIL_EXPORT_COASTAL_TERMINAL = 2000;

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
				if (wellpadReceiver != null)
				{
					CreateLink(wellpadGroup, wellpadReceiver);
				}
			}
			if (productionFacility != null && terminal != null)
			{
				CreateLink(productionFacility, terminal);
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
