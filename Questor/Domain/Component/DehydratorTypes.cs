namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// The oil dehydration equipment types; the values are the option ids of the dehydrator's
	/// Type property, in the order its options list them (the calculation keeps 0, 5, 6 and 7,
	/// the electrostatic coalescer and the tanks, when desalting is required). The tankage
	/// types are dehydrators whose treated oil goes to tankage, costed with the tank area.
	/// DesaltDehy, ESP and SandDesander are named by the concept selector only (no run-down
	/// cooling after them); no option offers them.
	/// </summary>
	public enum DehydratorTypes
	{
		ElectrostaticCoalescers = 0,
		HeaterTreaters = 1,
		MolecularSieves = 2,
		DesaltElectrostaticCoalescers = 3,
		None = 4,
		WashTank = 5,
		ConcentricWashTank = 6,
		SettlingTank = 7,
		DesaltElectrostaticCoalescerTankage = 8,
		HeaterTreaterTankage = 9,
		MolecularSieveTankage = 10,
		DesaltDehy = 11,
		ESP = 12,
		SandDesander = 13
	}
}
