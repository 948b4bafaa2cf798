using System.Diagnostics;

namespace RalnoTo.Questor.Core
{
	/// <summary>
	/// Encapsulates the status of QValue validation state.
	/// </summary>
	[DebuggerDisplay("{Level}: {Text}")]
	public struct QValueStatus
	{
		/// <summary>
		/// Level of the validation failure.
		/// </summary>
		public QValueStatusLevel Level;
		/// <summary>
		/// Text describing the validation failure.
		/// </summary>
		public string Text;

		//---

		public static bool operator ==(QValueStatus Status1, QValueStatus Status2) { return Status1.Level == Status2.Level && Status1.Text == Status2.Text; }
		/// <summary>
		/// Must stay the exact negation of ==, which Equals relies on.
		/// </summary>
		public static bool operator !=(QValueStatus Status1, QValueStatus Status2) { return Status1.Level != Status2.Level || Status1.Text != Status2.Text; }
		public override bool Equals(object obj) { return (obj is QValueStatus) && (this == (QValueStatus)obj); }
		/// <summary>
		/// Operator precedence makes this Text hash XOR (Level + 100). Statuses equal under ==
		/// therefore hash alike.
		/// </summary>
		public override int GetHashCode() { return (Text == null ? 0 : Text.GetHashCode()) ^ (int)Level + 100; }
	}
}
