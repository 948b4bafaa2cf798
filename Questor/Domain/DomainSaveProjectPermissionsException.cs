using System;

namespace RalnoTo.Questor.Domain
{
	/// <summary>
	/// Saving a project failed: the project file or its folder may not be written (read-only file or
	/// too few permissions); the inner exception tells why.
	/// </summary>
	public class DomainSaveProjectPermissionsException : DomainException
	{
		public DomainSaveProjectPermissionsException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
