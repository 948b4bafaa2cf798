namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Opens the file chosen from a recent files list.
	/// </summary>
	/// <param name="psFileSpec">The full path of the file to open.</param>
	public delegate void FileOpenMethod(string psFileSpec);
}
