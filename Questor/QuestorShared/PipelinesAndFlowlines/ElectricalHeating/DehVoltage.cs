using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.QuestorShared.PipelinesAndFlowlines.ElectricalHeating
{
	/// <summary>
	/// The supply voltage of direct electrical heating: the heating current is limited to what
	/// the largest standard subsea power cable carries, so the voltage follows from the power
	/// and is raised to the next standard supply voltage.
	/// </summary>
	public static class DehVoltage
	{
		/// <summary>
		/// Current of the largest standard cable (1600 mm2 at 1.2 A/mm2, as HeatedFlowline
		/// sizes its cables).
		/// </summary>
		private const double MaximumCurrent_A = 1600 * 1.2;

		private static readonly double[] StandardVoltages_kV = { 3.3, 6.6, 11, 22, 33, 45, 66 };

		private static readonly VoltageList_kV _voltages_kV = new VoltageList_kV();

		public static double GetVoltageForPower_kV(double power_kW)
		{
			return Math.Max(0, power_kW) / MaximumCurrent_A;
		}

		/// <summary>
		/// The closest standard voltage not below the given one; the highest standard voltage
		/// when the given one is above them all.
		/// </summary>
		public static double SelectClosestVoltage_kV(double voltage_kV)
		{
			foreach (double standard_kV in StandardVoltages_kV)
			{
				if (standard_kV >= voltage_kV)
					return standard_kV;
			}
			return StandardVoltages_kV[StandardVoltages_kV.Length - 1];
		}

		/// <summary>
		/// The standard voltages in the given display unit, for the voltage choice of the input sheet.
		/// </summary>
		public static ListDictionary GetDisplayList(QUnitID displayUnit)
		{
			return _voltages_kV.GetDisplayList(displayUnit);
		}

		private class VoltageList_kV : ValueOptionList<double>
		{
			public VoltageList_kV() : base(QUnitCategoryID.Voltage, QUnitID.Voltage_kiloVolts, StandardVoltages_kV.ToDictionary(v => v)) { }
		}
	}
}
