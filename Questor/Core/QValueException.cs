using System;

namespace RalnoTo.Questor.Core
{
	/// <summary>
	/// Encapsulates errors which occur handling QValues or components of a QValue.
	/// </summary>
	public class QValueException : ApplicationException
	{
		/// <summary>
		/// Initializes an instance of the QValueException class.
		/// </summary>
		/// <param name="sMessage">Message which describes the exception.</param>
		public QValueException(string sMessage) : base(sMessage) { }

		/// <summary>
		/// Keeps the underlying failure available as InnerException.
		/// </summary>
		public QValueException(string sMessage, Exception innerException) : base(sMessage, innerException) { }
	}
}
