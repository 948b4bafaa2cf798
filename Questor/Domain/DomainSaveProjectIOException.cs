using System;

namespace RalnoTo.Questor.Domain
{
	/// <summary>
	/// Saving a project failed: writing the project file failed for another input/output reason.
	/// </summary>
	public class DomainSaveProjectIOException : DomainException
	{
		public DomainSaveProjectIOException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
