namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// The sulphur removal processes; the values are the option ids of the sulphur remover's
	/// process property.
	/// </summary>
	public enum SulphurRemovalProcess
	{
		None = 0,
		Incineration = 100,
		Claus = 200,
		ClausAndTailGas = 300,
		TailGasUnitOnly = 400
	}
}
