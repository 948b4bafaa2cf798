/*
 * Defines three exception types for an invalid link, an invalid component and an invalid network.
 * Each derives from ApplicationException, adds no state of its own, and offers the usual three
 * constructors, which pass the message and any inner exception straight to the base, so callers
 * can tell these failures apart by type alone.
 */
using System;

namespace RalnoTo.Questor.Core.Exceptions
{
	public class QInvalidLinkException : ApplicationException
	{
		public QInvalidLinkException(string sMessage, Exception innerException) : base(sMessage, innerException)
		{ }

		public QInvalidLinkException(string sMessage) : base(sMessage)
		{ }

		public QInvalidLinkException()
		{ }
	}

	public class QInvalidComponentException : ApplicationException
	{
		public QInvalidComponentException(string sMessage, Exception innerException) : base(sMessage, innerException)
		{ }

		public QInvalidComponentException(string sMessage) : base(sMessage)
		{ }

		public QInvalidComponentException()
		{ }
	}

	public class QInvalidNetworkException : ApplicationException
	{
		public QInvalidNetworkException(string sMessage, Exception innerException) : base(sMessage, innerException)
		{ }

		public QInvalidNetworkException(string sMessage) : base(sMessage)
		{ }

		public QInvalidNetworkException()
		{ }
	}
}
