using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component {
	/// <summary>
	/// The kind of current an offshore power cable carries. The values are the options stored in
	/// the cable's CurrentType property.
	/// </summary>
	public enum CurrentType {
		[EnumOptionText("AC")]
		Ac = 0,
		[EnumOptionText("DC")]
		Dc = 1
	}
}
