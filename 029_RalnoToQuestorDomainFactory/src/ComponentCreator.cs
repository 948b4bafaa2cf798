using System;
using RalnoTo.Questor.Core.Exceptions;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Factory.Exceptions;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Core.Application;

namespace RalnoTo.Questor.Domain.Factory
{
	/// <summary>
	/// This class acts as a Factory to return field development components
	/// </summary>
	public class ComponentCreator
	{
		#region Constructors

		static ComponentCreator instance;

		private ComponentCreator()
		{
		}

		/// <summary>
		/// Lazy singleton with no locking. Concurrent first calls may each build an instance, which
		/// is harmless because the class holds no state.
		/// </summary>
		public static ComponentCreator Instance()
		{
			if (instance == null)
			{
				instance = new ComponentCreator();
			}

			return instance;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Returns a new factory on every call. A ComponentType value with no case here throws
		/// QInvalidComponentException, so each new enum member needs a case added.
		/// </summary>
		private ComponentFactory DetermineFactoryType(ComponentType type)
		{
			ComponentFactory factory;
			
			switch (type)
			{
				case ComponentType.Barge:
					factory = new BargeFactory();
					break;
				case ComponentType.Bridgelink:
					factory = new BridgeLinkFactory();
					break;
				case ComponentType.CylindricalHull:
					factory = new CylindricalHullFactory();
					break;
				case ComponentType.Drilling:
					factory = new DrillingFactory();
					break;
				case ComponentType.Gbs:
					factory = new GBSFactory();
					break;
				case ComponentType.Jacket:
					factory = new JacketFactory();
					break;
				case ComponentType.Landfall:
					factory = new LandfallFactory();
					break;
				case ComponentType.Pipeline:
					factory = new PipelineFactory();
					break;
				case ComponentType.PowerCableOffshore:
					factory = new PowerCableOffshoreFactory();
					break;
				case ComponentType.OffshoreLoading:
					factory = new OffshoreLoadingFactory();
					break;
				case ComponentType.Semisub:
					factory = new SemisubFactory();
					break;
				case ComponentType.Sink:
					factory = new SinkFactory();
					break;
				case ComponentType.Source:
					factory = new SourceFactory();
					break;
				case ComponentType.SparBuoy:
					factory = new SparBuoyFactory();
					break;
				case ComponentType.Subsea:
					factory = new SubseaFactory();
					break;
				case ComponentType.Tanker:
					factory = new TankerFactory();
					break;
				case ComponentType.Tlp:
					factory = new TlpFactory();
					break;
				case ComponentType.Topside:
					factory = new TopsideFactory();
					break;
				case ComponentType.UserDefined:
					factory = new UserDefinedFactory();
					break;
				case ComponentType.WindFarmOffshore:
					factory = new WindFarmOffshoreFactory();
					break;
				case ComponentType.WellpadGroup:
					factory = new WellpadGroupFactory();
					break;
				case ComponentType.DrillingOnshore:
					factory = new DrillingOnshoreFactory();
					break;
				case ComponentType.PipelineOnshore:
					factory = new PipelineOnshoreFactory();
					break;
				case ComponentType.SourceOnshore:
					factory = new SourceOnshoreFactory();
					break;
				case ComponentType.SinkOnshore:
					factory = new SinkOnshoreFactory();
					break;
				case ComponentType.ProductionFacility:
					factory = new ProductionFacilityFactory();
					break;
				case ComponentType.TerminalFacility:
					factory = new TerminalFacilityFactory();
					break;
				case ComponentType.Infrastructure:
					factory = new InfrastructureFactory();
					break;
				case ComponentType.UserDefinedOnshore:
					factory = new UserDefinedOnshoreFactory();
					break;
				case ComponentType.LngRegasOnshore:
					factory = new LngRegasOnshoreFactory();
					break;
				case ComponentType.LngLiquefactionOnshore:
					factory = new LngLiquefactionOnshoreFactory();
					break;
				default:
					throw new QInvalidComponentException($"Unknown Object type. Don't know how to create Component of type: {type}");
			}

			return factory;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Used for new components. It applies the user's ghosting defaults; the overload that
		/// takes an ID does not.
		/// </summary>
		public QFieldDevComponent Create(ComponentType type, string DisplayName, QFieldDevProject Project, object componentSpecific)
		{
			ComponentFactory factory = DetermineFactoryType(type);

			var component = factory.Create(DisplayName, Project, componentSpecific);
			component.ComponentType = type;

			// set internal component values from the created project
			component.ProjectContingency = () => Project.Contingency;
			SetGhostingOptions(component);

			return component;
		}

		/// <summary>
		/// Used to rebuild a component with a known identifier. Ghosting options are not reset
		/// here, so existing values are not overwritten by user defaults.
		/// </summary>
		public QFieldDevComponent Create(ComponentType type, string DisplayName, string ID, QFieldDevProject Project, object componentSpecific)
		{
			ComponentFactory factory = DetermineFactoryType(type);

			// A null or empty ID is rejected before the Guid check, so it gets its own message.
			if (ID == null || ID == "")
			{
				throw new QInvalidGUIDException($"Cannot create component with a missing identifier.{Environment.NewLine}Component {DisplayName} type {type}");
			}

			try
			{
				// Parsed only to validate it; the string ID, not the Guid, is passed on.
				new Guid(ID);
			}
			catch (FormatException x)
			{
				throw new QInvalidGUIDException($"Cannot create component with a missing identifier.{Environment.NewLine}Component {DisplayName} type {type} identifier {ID}", x);
			}

			var component = factory.Create(DisplayName, ID, Project, componentSpecific);
			component.ComponentType = type;

			// set internal component values from the created project
			component.ProjectContingency = () => Project.Contingency;

			return component;
		}

		/// <summary>
		/// Method to set initial ghosting options
		/// When a component is defined and is ghostable, gets USER DEFAULT of
		/// Ghosting True from RalnoTo.Questor.Core.Application.UserData.cs
		/// </summary>
		/// <param name="Component"></param>
		private void SetGhostingOptions(QFieldDevComponent Component)
		{
			// The key is the runtime class name, such as "Barge", not the ComponentType value.
			string componentType = Component.GetType().Name.ToString();

			// Each flag is set only when the component allows it; otherwise it is left as it is.
			if (Component.IsCapexGhostable)
			{
				bool capexGhostingEnabled = UserData.GetGhostSetting(componentType, GhostedOption.Capex);

				Component.GhostedCapex = capexGhostingEnabled;
			}

			if (Component.IsOpexGhostable)
			{
				bool opexGhostingEnabled = UserData.GetGhostSetting(componentType, GhostedOption.Opex);

				Component.GhostedOpex = opexGhostingEnabled;
			}
			if (Component.IsDecommGhostable)
			{
				bool decomGhostingEnabled = UserData.GetGhostSetting(componentType, GhostedOption.Decommissioning);

				Component.GhostedDecomm = decomGhostingEnabled;
			}
		}
		#endregion
	}
}
