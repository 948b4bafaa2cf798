namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// The condensate stabilisation processes; the values are the option ids of the gas
	/// stabiliser's StabilisationProcess property, so 0 names no process.
	/// </summary>
	public enum StabiliserProcess
	{
		Stabiliser = 1,
		DeethaniserWithStabiliser = 2,
		StabiliserPostDeethaniser = 3,
		Deethaniser = 4
	}
}
