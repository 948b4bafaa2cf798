using Core = RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// Allows Power to access information from OtsgShared.
	/// </summary>
	internal class PowerSharedOtsgAdapter: IOnceThruSteamGenAdapter, ICompAdapter
	{
		/// <summary>
		/// The same object is seen through two types, so both the typed members and the property
		/// bag can be read.
		/// </summary>
		private PowerShared Power { get; }
		private IQTechnicalEngine PowerSharedTE { get; }

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="powerShared">The PowerShared input to an OnceThruSteamGen.</param>
		public PowerSharedOtsgAdapter(PowerShared powerShared)
		{
			this.Power = powerShared;
			this.PowerSharedTE = powerShared;
		}

		/// <summary>
		/// Whether the once-through steam generator is valid.
		/// </summary>
		public bool IsOtsgValid { get { return Power.IsOtsgValid; } }

		/// <summary>
		/// If the heat recovery method is default for OtsgShared.
		/// </summary>
		public bool IsDefaultRecoveryMethodOtsg { get { return Power.IsDefaultRecoveryMethodOtsg; } }

		/// <summary>
		/// The design power, in megawatts.
		/// </summary>
		public double DesignPower_MW { get {
			// Read through the property bag and converted to megawatts, whatever unit it is stored
			// in.
			return this.PowerSharedTE.Properties["CapacityDesignPower"].ToDouble(Core.QUnitID.Mechanical_power_Megawatts);
		} }

		/// <summary>
		/// The number of generators being used. Equivalent to the Power's CapacityTraining.
		/// </summary>
		public int NumberOfGenerators { get {
			// The number of generators is the power component's training count.
			return this.PowerSharedTE.Properties["CapacityTraining"].ToInt();
		} }

		/// <summary>
		/// The design power per generator.
		/// </summary>
		public double EffectiveDesignDutyPerGenerator_MW { get { return Power.EffectiveDesignDutyPerGenerator_MW; } }

		/// <summary>
		/// The duty per generator as a percent.
		/// </summary>
		public double DesignDutyPerGenerator_Percent { get { return Power.DesignDutyPerGeneratorPercent; } }
	}
}
