/*
 * Carries one value being validated to a validator and carries the result back. The status starts
 * at Normal with null text, and a validator overwrites both only when it reports a failure.
 */
namespace RalnoTo.Questor.Core
{
	public class QValueValidatorOptions
	{
		#region Member Variables

		private QValueStatusLevel _StatusLevel;

		private string _StatusText;

		private QValue _QValueToValidate;

		#endregion

		#region Constructors

		internal QValueValidatorOptions(QValue QValueToValidate)
		{
			this._QValueToValidate = QValueToValidate;
			this._StatusLevel = QValueStatusLevel.Normal;
			this._StatusText = null;
		}

		#endregion

		#region Properties

		public QValueStatusLevel StatusLevel
		{
			get { return this._StatusLevel; }
			set { this._StatusLevel = value; }
		}

		public string StatusText
		{
			get { return this._StatusText; }
			set { this._StatusText = value; }
		}

		public QValue QValueToValidate
		{
			// Each read calls Clone on the stored value rather than handing out the stored field
			// itself.
			get { return (QValue) this._QValueToValidate.Clone(); }
		}
		#endregion
	}
}
