using System;
using System.Collections.Generic;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// A list of components. Have been added to make LinkEditor to be able to treat all components the same way.
	/// The list can only be populated with one type of component.
	/// </summary>
	/// <typeparam name="T">Type of component</typeparam>
	internal class LinkContent<T> where T : QFieldDevComponent
	{
		public void Add(T component)
		{
			// Components are keyed by Name, so adding a second component with the same name throws
			// ArgumentException; a null component throws NullReferenceException.
			_components.Add(component.Name, component);
		}

		public void Add(IEnumerable<T> components)
		{
			foreach (T c in components)
			{
				Add(c);
			}
		}

		/// <summary>
		/// Removing a name that is not present does nothing.
		/// </summary>
		private void Remove(string componentName)
		{
			_components.Remove(componentName);
		}

		public void Remove(T component)
		{
			Remove(component.Name);
		}

		public void Clear()
		{
			_components.Clear();
		}

		public bool Contains(T component)
		{
			// Looks up by value rather than by name, so the cost grows with the number of
			// components.
			return _components.ContainsValue(component);
		}

		public int Count
		{
			get { return _components.Count; }
		}

		public IEnumerable<T> Components
		{
			// Live view of the dictionary values; changing the content while enumerating throws.
			get { return _components.Values; }
		}

		private Dictionary<string, T> _components = new Dictionary<string, T>();
	}

	/// <summary>
	/// Link contents is the container of all supported types of components for a link.
	/// </summary>
	internal class OffshoreLinkContent : ILinkContent
	{
		/// <summary>
		/// Returns the content (all supported types of components) of the link.
		/// </summary>
		public LinkContent<QFieldDevComponent> All
		{
			get
			{
				// Builds a new list on every call, so changes to it never reach Pipeline or
				// PowerCable; a pipeline and a power cable sharing a name make this throw.
				LinkContent<QFieldDevComponent> allComponents = new LinkContent<QFieldDevComponent>();
				allComponents.Add(Pipeline.Components);
				allComponents.Add(PowerCable.Components);

				return allComponents;
			}
		}

		public void Add(QFieldDevComponent component)
		{
			if (component is Pipeline)
			{
				Pipeline.Add((Pipeline)component);
			}
			else if (component is PowerCableOffshore)
			{
				PowerCable.Add((PowerCableOffshore)component);
			}
			else
			{
				// Only pipelines and offshore power cables may be added; anything else, including
				// null, is rejected here.
				throw new ArgumentException("Unsupported offshore link component type", "component");
			}
		}

		/// <summary>
		/// Returns the pipes in link.
		/// </summary>
		public LinkContent<Pipeline> Pipeline { get; private set; }

		/// <summary>
		/// Returns the power cables in link.
		/// </summary>
		public LinkContent<PowerCableOffshore> PowerCable { get; private set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="OffshoreLinkContent"/> class.
		/// </summary>
		public OffshoreLinkContent()
		{
			Pipeline = new LinkContent<Pipeline>();
			PowerCable = new LinkContent<PowerCableOffshore>();
		}
	}
}
