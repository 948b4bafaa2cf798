using System;

namespace RalnoTo.Questor.Domain
{
	/// <summary>
	/// Saving a project failed: the project file's path is longer than the file system takes.
	/// </summary>
	public class DomainSaveProjectPathTooLongException : DomainException
	{
		public DomainSaveProjectPathTooLongException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
