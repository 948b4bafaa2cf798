using System;

namespace RalnoTo.Questor.Domain
{
	/// <summary>
	/// A fault of the domain layer that the user is told of (a project or database it can't use).
	/// </summary>
	public class DomainException : ApplicationException
	{
		public DomainException(string message)
			: base(message)
		{
		}

		public DomainException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
