using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// The components carried by a schematic link (offshore or onshore), so that they can be
	/// moved and duplicated with the link without knowing its kind.
	/// </summary>
	internal interface ILinkContent
	{
		/// <summary>
		/// All the components of the link.
		/// </summary>
		LinkContent<QFieldDevComponent> All { get; }

		/// <summary>
		/// Adds a component to the link according to its type.
		/// </summary>
		void Add(QFieldDevComponent component);
	}
}
