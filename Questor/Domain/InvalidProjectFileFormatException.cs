using System;

namespace RalnoTo.Questor.Domain
{
	/// <summary>
	/// A file that is not a project file, or holds no project.
	/// </summary>
	public class InvalidProjectFileFormatException : DomainException
	{
		public InvalidProjectFileFormatException(string message, string projectFile, Exception innerException)
			: base(message, innerException)
		{
			ProjectFile = projectFile;
		}

		public string ProjectFile { get; }
	}
}
