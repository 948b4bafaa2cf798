namespace RalnoTo.Questor.Domain.Concept
{
	/// <summary>
	/// The export route of the oil of an offshore oil field: the ID of a row of the project defaults
	/// table OilExportMethod (IDs start at 1; 0 means no route).
	/// </summary>
	public enum OffshoreOilExportMethod
	{
		ExportToShore = 1,
		ExportToSPM = 2,
		InjectIntoProducerWell = 3,
		InjectIntoDummyPipeline = 4,
		NoExport = 5,
		ExportToPortableContainers = 6
	}
}
