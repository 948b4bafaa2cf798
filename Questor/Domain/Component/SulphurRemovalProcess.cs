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
		TailGasUnitOnly = 400,

		// Liquid redox processes of another program version, named by the emissions report's
		// methane loss table; no option list here offers them.
		AmineNaturalShellEffectLicense = 500,
		OatRedoxFromMullerLicense = 600,
		Katasulf = 700
	}
}
