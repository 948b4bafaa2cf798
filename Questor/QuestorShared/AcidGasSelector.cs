using RalnoTo.Questor.DataAccess;
using Core = RalnoTo.Questor.Core;


namespace RalnoTo.Questor.QuestorShared
{
	public static class AcidGasSelector
	{
		
		#region ICO2 acidic criteria
		
		/// <summary>
		/// Strictly greater than the threshold read from the tech-global data, so a value exactly
		/// at the threshold is not acidic.
		/// </summary>
		public static bool IsAcidicByCO2Percent(double CO2_Percentage, RalnoTo.Questor.DataAccess.DBReader TechGlobal)
		{
			double CO2CriticalVal = TechGlobal.GetItem(DataItem.AcidicByCO2, Core.QUnitID.Gas_concentration_Percentage);
			bool IsAcid = false;
			
			if (CO2_Percentage > CO2CriticalVal) {
				IsAcid = true;
			}
			
			return IsAcid;
		}
		
		/// <summary>
		/// Determines whether a gas stream is acidic based on its CO2 content.
		/// </summary>
		/// <param name="CO2Content">The CO2 content of the stream, as a percentage.</param>
		/// <param name="TechGlobal">The technical global referenced.</param>
		/// <returns>True if the gas content is acidic based on its CO2 percentage.</returns>
		public static bool IsAcidicByCO2Percent(Core.QValue CO2Content, RalnoTo.Questor.DataAccess.DBReader TechGlobal)
		{
			// Converts to the same unit the threshold is read in, so the two values compare like
			// for like.
			return IsAcidicByCO2Percent(CO2Content.ToDouble(Core.QUnitID.Gas_concentration_Percentage), TechGlobal);
		}
		#endregion
	}
}
