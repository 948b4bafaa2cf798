using Core = RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// Allows Power to access information from PowerUps.
	/// </summary>
	internal class PowerSharedPowerUpsAdapter: IPowerUpsAdapter, ICompAdapter
	{
		private PowerShared Power { get; }

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="powerShared">The PowerShared input to a PowerUps.</param>
		public PowerSharedPowerUpsAdapter(PowerShared powerShared)
		{
			// The base load comes from the power component's own adapter, which must be set before
			// it is read.
			this.Power = powerShared;
		}

		/// <summary>
		/// The base load in megawatts.
		/// </summary>
		public double BaseLoad_MW { get {return Power.Adapter.UpsBaseLoad_MW; } }
	}
}
