namespace RalnoTo.Common.Persistence.Fluid.FluidBase.Composition
{
	/// <summary>
	/// The kind of a flash component: a pure compound, the C7+ lump, or an oil simulated from
	/// its gravity (whose binary interaction parameters PRBip works out apart).
	/// </summary>
	public enum ComponentKind
	{
		Pure,
		C7Plus,
		Oil
	}
}
