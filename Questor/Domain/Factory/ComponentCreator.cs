/*
 * Turns a ComponentType into a finished field development component through one shared creator.
 * Creation runs in a fixed order: pick a concrete factory for the type, let it build the
 * component, stamp the type on the result, then hook up project delegates. The overload without an
 * identifier also applies the user's default ghosting settings. The overload with an identifier
 * first checks that the identifier is present and parses as a GUID, and it does not apply ghosting
 * defaults.
 */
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

		/// <summary>
		/// Created on the first call to Instance and reused afterwards; the private constructor
		/// keeps other code from making more.
		/// </summary>
		static ComponentCreator instance;

		private ComponentCreator()
		{
		}

		public static ComponentCreator Instance()
		{
			// The first call builds the instance; later calls return that same object.
			if (instance == null)
			{
				instance = new ComponentCreator();
			}

			return instance;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Returns a new factory object on every call, so no factory state carries over between
		/// creations. Some names differ from their types, for example ONSHOREWELL maps to
		/// WellpadGroupFactory. Any value without a case ends in QInvalidComponentException.
		/// </summary>
		private ComponentFactory DetermineFactoryType(ComponentType type)
		{
			ComponentFactory factory;
			
			switch (type)
			{
				case ComponentType.BARGE:
					factory = new BargeFactory();
					break;
				case ComponentType.BRIDGELINK:
					factory = new BridgeLinkFactory();
					break;
				case ComponentType.CYLINDRICALHULL:
					factory = new CylindricalHullFactory();
					break;
				case ComponentType.DRILLING:
					factory = new DrillingFactory();
					break;
				case ComponentType.GBS:
					factory = new GBSFactory();
					break;
				case ComponentType.JACKET:
					factory = new JacketFactory();
					break;
				case ComponentType.LANDFALL:
					factory = new LandfallFactory();
					break;
				case ComponentType.PIPELINE:
					factory = new PipelineFactory();
					break;
				case ComponentType.POWERCABLEOFFSHORE:
					factory = new PowerCableOffshoreFactory();
					break;
				case ComponentType.OFFSHORELOADING:
					factory = new OffshoreLoadingFactory();
					break;
				case ComponentType.SEMISUB:
					factory = new SemisubFactory();
					break;
				case ComponentType.SINK:
					factory = new SinkFactory();
					break;
				case ComponentType.SOURCE:
					factory = new SourceFactory();
					break;
				case ComponentType.SPARBUOY:
					factory = new SparBuoyFactory();
					break;
				case ComponentType.SUBSEA:
					factory = new SubseaFactory();
					break;
				case ComponentType.TANKER:
					factory = new TankerFactory();
					break;
				case ComponentType.TLP:
					factory = new TlpFactory();
					break;
				case ComponentType.TOPSIDES:
					factory = new TopsideFactory();
					break;
				case ComponentType.USERDEFINED:
					factory = new UserDefinedFactory();
					break;
				case ComponentType.WINDFARMOFFSHORE:
					factory = new WindFarmOffshoreFactory();
					break;
				case ComponentType.ONSHOREWELL:
					factory = new WellpadGroupFactory();
					break;
				case ComponentType.ONSHOREDRILL:
					factory = new DrillingOnshoreFactory();
					break;
				case ComponentType.ONSHOREPIPE:
					factory = new PipelineOnshoreFactory();
					break;
				case ComponentType.ONSHORESOURCE:
					factory = new SourceOnshoreFactory();
					break;
				case ComponentType.ONSHORESINK:
					factory = new SinkOnshoreFactory();
					break;
				case ComponentType.ONSHOREPRODFAC:
					factory = new ProductionFacilityFactory();
					break;
				case ComponentType.ONSHORETERMFAC:
					factory = new TerminalFacilityFactory();
					break;
				case ComponentType.ONSHOREINFRA:
					factory = new InfrastructureFactory();
					break;
				case ComponentType.ONSHOREUSER:
					factory = new UserDefinedOnshoreFactory();
					break;
				case ComponentType.LNGREGASONSHORE:
					factory = new LngRegasOnshoreFactory();
					break;
				case ComponentType.LNGLIQONSHORE:
					factory = new LngLiquefactionOnshoreFactory();
					break;
				default:
					throw new QInvalidComponentException($"Unknown Object type. Don't know how to create Component of type: {type}");
			}

			return factory;
		}

		#endregion

		#region Public Methods

		public QFieldDevComponent Create(ComponentType type, string DisplayName, QFieldDevProject Project, object componentSpecific)
		{
			ComponentFactory factory = DetermineFactoryType(type);

			var component = factory.Create(DisplayName, Project, componentSpecific);
			// The type is set here rather than by the factory, so on this path the component's
			// ComponentType matches the value the caller asked for.
			component.ComponentType = type;

			// set internal component values from the created project
			component.ProjectContingency = () => Project.Contingency;
			// These lambdas capture Project, so the component reads the project's contingency and
			// sorted component list at the time it calls them, not a copy taken now.
			component.ProjectComponents = () => Project.ComponentsSorted;
			// Only this overload applies the user's ghosting defaults.
			SetGhostingOptions(component);

			return component;
		}

		public QFieldDevComponent Create(ComponentType type, string DisplayName, string ID, QFieldDevProject Project, object componentSpecific)
		{
			// The factory is chosen before the ID is checked, so an unknown type throws
			// QInvalidComponentException even when the ID is also bad.
			ComponentFactory factory = DetermineFactoryType(type);

			// Null and empty IDs are rejected before parsing; a whitespace ID such as a single
			// space passes this check and is then rejected by the Guid parse.
			if (ID == null || ID == "")
			{
				throw new QInvalidGUIDException($"Cannot create component with a missing identifier.{Environment.NewLine}Component {DisplayName} type {type}");
			}

			try
			{
				// The Guid is built only to validate the format and is then discarded; the
				// component receives the original string, so any format the Guid constructor
				// accepts, with or without hyphens or braces, is passed on as given.
				new Guid(ID);
			}
			catch (FormatException x)
			{
				// The parse failure is kept as the inner exception.
				throw new QInvalidGUIDException($"Cannot create component with a missing identifier.{Environment.NewLine}Component {DisplayName} type {type} identifier {ID}", x);
			}

			var component = factory.Create(DisplayName, ID, Project, componentSpecific);
			component.ComponentType = type;

			// set internal component values from the created project
			component.ProjectContingency = () => Project.Contingency;
			component.ProjectComponents = () => Project.ComponentsSorted;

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
			// The runtime class name, for example Barge for a component made by BargeFactory, is
			// the key for the user ghosting settings, not the ComponentType enum name.
			string componentType = Component.GetType().Name.ToString();

			// Each flag is set only when the component reports it can be ghosted for that area;
			// otherwise the flag keeps whatever value the component already had.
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
