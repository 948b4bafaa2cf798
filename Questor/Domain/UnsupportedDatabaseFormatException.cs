namespace RalnoTo.Questor.Domain
{
	/// <summary>
	/// A cost or technical database made for a later version of the program.
	/// </summary>
	public class UnsupportedDatabaseFormatException : DomainException
	{
		public UnsupportedDatabaseFormatException(string message)
			: base(message)
		{
		}
	}
}
