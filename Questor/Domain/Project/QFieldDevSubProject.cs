using System;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Common.Persistence.Attribute.Xml;
using RalnoTo.Questor.Core.Exceptions;

namespace RalnoTo.Questor.Domain.Project
{
	/// <summary>
	/// QFieldDevSubProject is the object for a sub project, either (onshore) sub project or components representing the offshore development,
    /// i.e. a collection of QFieldDevSubComponent rather than QFieldDevComponent.
	/// </summary>
	public class QFieldDevSubProject : QProject
	{
		/// <summary>
		/// Project whose networks hold only QFieldDevSubComponent items; lookups and SubComponents
		/// cast to that type.
		/// </summary>
		public QFieldDevSubProject(string name)
            : base(name)
		{
		}

        /// <summary>
        /// Required for Merge Logic
        /// </summary>
        public QFieldDevSubProject()
        {
        }

		#region Public Methods

		/// <summary>
		/// Finds a component within the web, with the given type.  For a subproject
		/// we only use QFieldDevSubComponents and hence we will guarentee to only
		/// return QFieldDevSubComponents
		/// </summary>
		/// <param name="componentType"></param>
		/// <returns></returns>
		public QFieldDevSubComponent FindComponentByType(Type componentType)
		{
			foreach (FieldDevelopmentNetwork FDN in this.NetworkList)
			{
			    QFieldDevComponent foundComponent = FDN.FindByType(componentType);
				if (foundComponent != null)
				{
					QFieldDevSubComponent subComponent = foundComponent as QFieldDevSubComponent;
					if (subComponent != null)
					{
						return subComponent;
					}
					else
					{
                        // A match that is not a QFieldDevSubComponent throws rather than returning
                        // null, so null means no match in any network.
                        throw new QInvalidComponentException("Non SubComponent requested" + componentType);
					}
				}
			}

			return null;
		}

		public TSubComponent FindComponentByType<TSubComponent>()
			where TSubComponent : QFieldDevSubComponent
		{
			foreach (FieldDevelopmentNetwork fdn in NetworkList)
			{
				TSubComponent found = fdn.FindByType<TSubComponent>();
				if (found != null)
				{
					return found;
				}
			}

			// Returns null when no network holds a component of that type.
			return default(TSubComponent);
		}

        public QFieldDevComponent FindComponentByName(string ComponentName)
        {
            foreach (QFieldDevComponent comp in SubComponents)
            {
                // Ordinal-sensitive exact match via CompareTo; the first match in SubComponents
                // order wins when names are duplicated.
                if (comp.Name.CompareTo(ComponentName) == 0)
                {
                    return comp;
                }
            }
            return null;
        }

		public QFieldDevSubComponent FindSubComponentByName(string subComponentName)
		{
			foreach (QFieldDevSubComponent component in SubComponents)
			{
				if (component.Name.CompareTo(subComponentName) == 0)
				{
					return component;
				}
			}

			return null;
		}
		#endregion Public Methods

		#region Public Properties
		/// <summary>
		/// Easier to get all the subcomponents.  This will return an array
		/// guarenteed not to be null.
		/// </summary>
		[XmlIgnore]
		public QFieldDevSubComponent[] SubComponents
		{
			get
			{
				// Count up how many components we have in the set.
				int count = 0;
				foreach (FieldDevelopmentNetwork fdn in NetworkList)
				{
					// Sizes the array from each network's ComponentCount; CopyTo below assumes
					// every sorted component fits this count and is a QFieldDevSubComponent.
					count += fdn.ComponentCount;
				}

				var components = new QFieldDevSubComponent[count];
				var nextwrite = 0;
				foreach (FieldDevelopmentNetwork fdn in NetworkList)
				{
					fdn.ComponentsSorted.CopyTo(components, nextwrite);
					nextwrite += fdn.ComponentCount;
				}

				return components;
			}
		}
		#endregion Public Properties

        #region Class methods
        /// <summary>
        /// Break but not quite all the links between all the components, This way we have access in c# to all the components within an offshore group.
        /// </summary>
        public void BreakLinks()
        {
            QFieldDevSubComponent[] components = this.SubComponents;

            // This method seems to assume all the components are linked together into a tree, which
            // can be violated when e.g. a component belongs to a network that has no connection to the rest of the
            // world (i.e. that network has no positive edges and every component is assigned their own node).
            // Thus we have to ensure that this method only deletes when it has determined it has found such a network.
            // At the same time we don't want to not-link when there is only a single component, due to inConnectToHead and its
            // use and also because this method is part of the implementation of GetComponentByName()
            if (components.Length > 1)
            {
                foreach (QFieldDevSubComponent comp in components)
                {
                    // Walks backwards because RemoveLink shrinks the link list being iterated.
                    for (int i = comp.InboundLinks.Count - 1; i >= 0; i--)
                    {
                        // Each linked component is cast to QFieldDevSubComponent; a link to any
                        // other type throws InvalidCastException.
                        var cDevSub = (QFieldDevSubComponent)comp.InboundLinks[i];
                        RemoveLink(comp, cDevSub);
                    }
                    for (int i = comp.OutboundLinks.Count - 1; i >= 0; i--)
                    {
                        var cDevSub = (QFieldDevSubComponent)comp.OutboundLinks[i];
                        RemoveLink(comp, cDevSub);
                    }
                }
            }
        }
        #endregion Class methods
	}
}
