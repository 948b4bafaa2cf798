using Core = RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// Allows Power to access information from WasteHeatRecovery.
	/// </summary>
	internal class PowerSharedWasteHeatRecoveryAdapter: IWasteHeatRecoveryAdapter, ICompAdapter
	{
		private readonly PowerShared Power;
		private readonly IQTechnicalEngine PowerSharedTE;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="powerShared">The PowerShared input to a WasteHeatRecovery.</param>
		public PowerSharedWasteHeatRecoveryAdapter(PowerShared powerShared)
		{
			this.Power = powerShared;
			this.PowerSharedTE = powerShared;
		}

		/// <summary>
		/// Whether or not the waste heat recovery is valid.
		/// </summary>
		public bool IsWhrValid { get { return Power.IsWhrValid; } }

		/// <summary>
		/// Whether this WasteHeatRecovery is being used due to being a default heat recovery method selection.
		/// </summary>
		public bool IsDefaultRecoveryMethodWhr { get { return Power.IsDefaultRecoveryMethodWhr; } }

		/// <summary>
		/// The number of generators producing heat for the Power.
		/// </summary>
		public int NumberOfGenerators { get {
			// Reads the same "CapacityTraining" property as the OTSG adapter, so both report the
			// same generator count.
			return this.PowerSharedTE.Properties["CapacityTraining"].ToInt();
		} }

		/// <summary>
		/// The design duty per generator, as a percentage.
		/// </summary>
		public double DesignDutyPerGenerator_Percent { get { return Power.DesignDutyPerGeneratorPercent; } }

		/// <summary>
		/// The effective design duty per generator, in megawatts.
		/// </summary>
		public double EffectiveDesignDutyPerGenerator_MW { get { return Power.EffectiveDesignDutyPerGenerator_MW; } }
	}
}
