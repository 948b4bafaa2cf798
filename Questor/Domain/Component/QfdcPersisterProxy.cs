/*
 * Stands in for a component during XML persistence and works in two modes. When built around a
 * live component, each getter reads straight from that component, and the property, cost and link
 * collections are rebuilt on every read. When built empty, the setters fill private fields and the
 * getters return those fields. The Update methods then copy stored technical values back into a
 * component's properties. Cost entries are written only for cost values that hold a locked line
 * item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using RalnoTo.Common.Persistence;
using RalnoTo.Common.Persistence.Attribute.Xml;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Component {
	/// <summary>
	/// The component field decides the mode for every property: null means values come from the
	/// setters, and non-null means they come from the live component.
	/// </summary>
	[XmlRoot( "Component" )]
	public class QfdcPersisterProxy : IPersistable {
		#region Methods

		/// <summary>
		/// Uses the stored dictionary, so it is meaningful after a load has filled it. The
		/// component is passed as IVersionCompatibilityMissingQValue, which is null when the
		/// component does not implement that interface.
		/// </summary>
		public void UpdateTechnicalProperties( IQTechnicalEngine Component ) {
			QProperties.UpdatePropertiesFromDictionary( technicalPropertyCollection, Component.Properties, Component as IVersionCompatibilityMissingQValue);
		}

		public void UpdateDecommTechnicalProperties(IQDecommTechnicalEngine Component) {
			QProperties.UpdatePropertiesFromDictionary(decommTechnicalPropertyCollection, Component.Properties, Component as IVersionCompatibilityMissingQValue);
		}
		#endregion

		#region XML Serializer Properties

		public QfdcPersisterProxy() {
			// The version starts at the constant value and is replaced only if the Version setter
			// later runs.
			version = VERSION;
		}

		public QfdcPersisterProxy( QFieldDevComponent component ) {
			this.component = component;
			// Clear out the current component value list on the subproject(s) because it may be out of date
			if( SubProject != null ) {
				SubProject.PersisterComponentValueList = null;
			}
			if( DecommSubProject != null ) {
				DecommSubProject.PersisterComponentValueList = null;
			}
		}

		[XmlElement( "Name" )]
		public string Name {
			get {
				return component == null ? name : component.Name;
			}
			set {
				name = value;
			}
		}

		[XmlElement( "ComponentType" )]
		public string ComponentType {
			get {
				return component == null ? componentType : component.ComponentType.ToString();
			}
			set {
				componentType = value;
			}
		}

		[XmlElement( "SubComponentType" )]
		public int SubComponentType {
			get {
				// Reports 0 for any component that is not a QFieldDevSubComponent.
				return component == null
				       	? subComponentType
				       	: (component is QFieldDevSubComponent) ? (component as QFieldDevSubComponent).SubComponentSubType : 0;
			}
			set {
				subComponentType = value;
			}
		}

		[XmlElement( "TechnicalProperties" )]
		public IDictionary TechnicalProperties {
			get {
				if( component == null ) {
					return technicalPropertyCollection;
				} else if( component is IQTechnicalEngine ) {
					// A fresh Hashtable is built on each read, keyed by property name, and each
					// value is wrapped in a QValueProxy; Hashtable.Add throws on a duplicate name.
					technicalPropertyCollection = new Hashtable();
					foreach( QValue prop in (component as IQTechnicalEngine).Properties ) {
						QValueProxy persisterValue = new QValueProxy( prop );
						technicalPropertyCollection.Add( prop.Name, persisterValue );
					}
					return technicalPropertyCollection;
				}
				// Components that do not implement IQTechnicalEngine write no technical
				// properties.
				return null;
			}
			set {
				technicalPropertyCollection = value;
			}
		}

		[XmlElement("DecommTechnicalProperties")]
		public IDictionary DecommTechnicalProperties {
			get {
				if (component == null) {
					return decommTechnicalPropertyCollection;
				} else if (component is IQDecommTechnicalEngine) {
					decommTechnicalPropertyCollection = new Hashtable();
					foreach (QValue prop in (component as IQDecommTechnicalEngine).Properties) {
						QValueProxy persisterValue = new QValueProxy(prop);
						decommTechnicalPropertyCollection.Add(prop.Name, persisterValue);
					}
					return decommTechnicalPropertyCollection;
				}
				return null;
			}
			set {
				decommTechnicalPropertyCollection = value;
			}
		}

		[XmlElement( "CostValue" )]
		public IDictionary PersistableCostValues {
			get {

				if( component == null ) {
					return costPropertyCollection;
				} else if (component is IQCostEngine) {
					// Keys are cost value names taken from the whole tree, so two line items with
					// the same name would make Add throw.
					costPropertyCollection = new Hashtable();

					// Issue 10487. Only write cost values with at least one locked property.

					ArrayList lockedCostValues = new ArrayList();
					// Fills the list in pre-order, with each parent ahead of its line items.
					LockedCostValues((component as IQCostEngine).RootCostValue, lockedCostValues);
					foreach (QCostValue costValue in lockedCostValues)
					{
						costPropertyCollection.Add(costValue.Name, new QCostValueProxy(costValue));
					}
					return costPropertyCollection;
				}
				return null;
			}
			set {
				costPropertyCollection = value;
			}
		}

		[XmlElement("DecommCostValue")]
		public IDictionary PersistableDecommCostValues {
			get {

				if (component == null) {
					return decommCostPropertyCollection;
				} else if (component is IQDecommCostEngine) {
					decommCostPropertyCollection = new Hashtable();

					// Issue 10487. Only write cost values with at least one locked property.

					ArrayList lockedCostValues = new ArrayList();
					// Uses the same locked-value filter and walk as the capex cost tree, here on
					// the decommissioning engine's root.
					LockedCostValues((component as IQDecommCostEngine).RootCostValue, lockedCostValues);
					foreach (QCostValue costValue in lockedCostValues) {
						decommCostPropertyCollection.Add(costValue.Name, new QCostValueProxy(costValue));
					}
					return decommCostPropertyCollection;
				}
				return null;
			}
			set {
				decommCostPropertyCollection = value;
			}
		}

		/// <summary>
		/// Adds the root and all of its descendants in pre-order, with no lock filter.
		/// </summary>
		private void AllCostValues(QCostValue root, ArrayList costValues)
		{
			costValues.Add(root);
			foreach (QCostValue child in root.LineItems.Values)
			{
				AllCostValues(child, costValues);
			}
		}

		/// <summary>
		/// Walks every child even when the parent itself holds no locked line item, so locked
		/// values deep in the tree are still found; a null root adds nothing.
		/// </summary>
		private void LockedCostValues(QCostValue root, ArrayList lockedCostValues)
		{
			if (root != null) {
				if (root.LineItemHasLockedValue()) {
					lockedCostValues.Add(root);
				}
				foreach (QCostValue child in root.LineItems.Values) {
					LockedCostValues(child, lockedCostValues);
				}
			}
		}

		[XmlElement( "InboundLinkReferences" )]
		public List<string> InboundLinkReferences {
			get {
				if( component == null ) {
					return inboundLinkRefs;
				} else {
					// Stores only the IDs of linked components, in link order, with the capacity
					// preset to the link count.
					inboundLinkRefs = new List<string>( component.InboundLinks.Count );
					foreach( QFieldDevComponent comp in component.InboundLinks ) {
						inboundLinkRefs.Add( comp.ID );
					}
					return inboundLinkRefs;
				}
			}
			set {
				inboundLinkRefs = value;
			}
		}

		[XmlElement( "OutboundLinkReferences" )]
		public List<string> OutboundLinkReferences {
			get {
				if( component == null ) {
					return outboundLinkRefs;
				} else {
					outboundLinkRefs = new List<string>( component.OutboundLinks.Count );
					foreach( QFieldDevComponent comp in component.OutboundLinks ) {
						outboundLinkRefs.Add( comp.ID );
					}
					return outboundLinkRefs;
				}
			}
			set {
				outboundLinkRefs = value;
			}
		}

		[XmlElement( "SpecificType" )]
		public virtual string SpecificType {
			get {
				return component == null ? specificType : component.SpecificType.ToString();
			}
			set {
				specificType = value;
			}
		}

		[XmlElement( "Loading" )]
		public bool Loading {
			get {
				return component == null ? loading : component.Loading;
			}
			set {
				loading = value;
			}
		}

		[XmlElement( "LoadingX" )]
		public int LoadingX {
			get {
				return component == null ? loadingX : component.LoadingX;
			}
			set {
				loadingX = value;
			}
		}

		[XmlElement( "LoadingY" )]
		public int LoadingY {
			get {
				return component == null ? loadingY : component.LoadingY;
			}
			set {
				loadingY = value;
			}
		}

		[XmlElement( "Version" )]
		public string Version {
			get {
				return component == null ? version : component.Version;
			}
			set {
				version = value;
			}
		}

		[XmlElement( "CalcState" )]
		public CalculationState CalcState {
			get {
				return component == null ? calculationState : component.CalcState;
			}
			set {
				calculationState = value;
			}
		}

		[XmlElement( "SubProject" )]
		public QFieldDevSubProject SubProject {
			get {
				return component == null ? subProject : component.SubProject;
			}
			set {
				subProject = value;
			}
		}

		[XmlElement("DecommSubProject")]
		public QFieldDevSubProject DecommSubProject {
			get {
				return component == null ? decommSubProject : component.DecommSubProject;
			}
			set {
				decommSubProject = value;
			}
		}


		[XmlElement( "ID" )]
		public string ID {
			get {
				return component == null ? id : component.ID;
			}
			set {
				id = value;
			}
		}
		#endregion

		#region Persisters & Version

		/// <summary>
		/// Backing fields that hold the values set during a load, when no component is attached.
		/// </summary>
		private string name;
		private string componentType;
		private int subComponentType;
		private List<string> inboundLinkRefs;
		private List<string> outboundLinkRefs;
		private string specificType;
		private bool loading;
		private int loadingX;
		private int loadingY;
		private string version;
		private CalculationState calculationState;
		private QFieldDevSubProject subProject;
		private QFieldDevSubProject decommSubProject;
		private string id;
		/// <summary>
		/// In component mode the collection fields are overwritten by each getter call, so they
		/// reflect the most recent read.
		/// </summary>
		private IDictionary technicalPropertyCollection;
		private IDictionary costPropertyCollection;
		private IDictionary decommTechnicalPropertyCollection;
		private IDictionary decommCostPropertyCollection;
		private const string VERSION = "1.0";


		#endregion

		#region Fields
		/// <summary>
		/// Set only by the component constructor and null after the parameterless one.
		/// </summary>
		private QFieldDevComponent component;
		#endregion

	}
}
