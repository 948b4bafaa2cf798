namespace RalnoTo.Questor.Domain
{
	/// <summary>
	/// A project file saved by a later version of the program.
	/// </summary>
	public class UnsupportedProjectFileFormatException : DomainException
	{
		public UnsupportedProjectFileFormatException(string message, string projectFile)
			: base(message)
		{
			ProjectFile = projectFile;
		}

		public string ProjectFile { get; }
	}
}
