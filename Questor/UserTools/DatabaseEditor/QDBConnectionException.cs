using System;
using System.Security;

namespace RalnoTo.Questor.UserTools.DatabaseEditor
{
	/// <summary>
	/// Exception thrown when a database connection attempt fails.
	/// </summary>
	public class QDBConnectionException : ApplicationException
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public QDBConnectionException(string sMessage) : base(sMessage)
		{
		}

        /// <summary>
        /// Constructor with messae and inner exception.
        /// </summary>
        /// <param name="sMessage">Message string to be assigned.</param>
        /// <param name="innerException">Innder excpetion to be assigned.</param>
	    public QDBConnectionException(string sMessage, Exception innerException) : base(sMessage, innerException)
	    {
	    }

	}
}
