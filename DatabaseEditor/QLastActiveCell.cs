namespace RalnoTo.Questor.UserTools.DatabaseEditor
{
	/// <summary>
	/// The grid cell that was active last, so the display can come back to it after a refresh.
	/// </summary>
	internal struct QLastActiveCell
	{
		internal int Row;
		internal int Col;
	}
}
