/*
 * ApplicationException subclass that only forwards a message and an optional inner exception to
 * the base constructors.
 */
using System;

namespace RalnoTo.Questor.CoreUI.FaultHandling
{
	public class MapiException : ApplicationException
	{
		public MapiException(string message)
			: base(message)
		{
		}

		public MapiException(string message, System.Exception innerException)
			: base (message, innerException)
		{
		}
	}
}
