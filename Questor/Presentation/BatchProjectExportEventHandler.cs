namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Handles the start or end of one project's export in a batch export.
	/// </summary>
	internal delegate void BatchProjectExportEventHandler(object sender, BatchProjectExportEventArgs e);
}
