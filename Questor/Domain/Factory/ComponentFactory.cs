using System;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Factory
{
	/// <summary>
	/// THis is the Factory class to produce field development components
	/// </summary>
	abstract class ComponentFactory
	{
		/// <summary>
		/// Abstract method that creates a field development component
		/// </summary>
		/// <param name="DisplayName">String - Name of the component</param>
		/// <param name="Project">QFieldDevelopment - Project that this component belongs to</param>
		/// <param name="componentSpecific">Object - Component specific information</param>
		/// <returns>QFieldDevelopmentComponent - Concrete field development component</returns>
		public abstract QFieldDevComponent Create(string DisplayName, QFieldDevProject Project, object componentSpecific);
		/// <summary>
		/// Same as the other overload, but keeps the given ID. Callers check it is a valid Guid
		/// first.
		/// </summary>
		public abstract QFieldDevComponent Create(string DisplayName, string ID, QFieldDevProject Project, object componentSpecific);

	}
}
