using DevExpress.XtraEditors;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.CoreUI
{
	/// <summary>
	/// Enumerator that defines how messages in a messag list can be grouped.
	/// </summary>
	public enum QMessageListType
	{
		/// <summary>
		/// Messages are given without any hierarchy.
		/// </summary>
		Flat,
		/// <summary>
		/// Messages are grouped according to their originating component.
		/// </summary>
		Hierarchical
	}
}
