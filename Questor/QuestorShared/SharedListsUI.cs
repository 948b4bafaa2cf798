using System;
using System.Collections.Specialized;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.QuestorShared
{
	public static class SharedListsUI
	{
		private const string DRIVER_DIESELORGAS = "Diesel / gas engine";
		private const string DRIVER_TURBINE = "Turbine";
		private const string DRIVER_MICROTURBINE = "Microturbine";
		
		/// <summary>
		/// Returns a list of power generation types in English.
		/// </summary>
		/// <returns>A list of power generation types in English.</returns>
		public static ListDictionary UIPowerGenerationTypesEn()
		{
			ListDictionary res = new ListDictionary();
			res.Add(PowerGenerationType.GenerationAndDistribution, "Generation and distribution");
			res.Add(PowerGenerationType.DistributionOnly, "Distribution only");
			return res;
		}
		
		/// <summary>
		/// Returns a list of power driver types in English.
		/// </summary>
		/// <returns>A list of power driver types in English.</returns>
		public static ListDictionary UIPowerGenerationDriverTypesEn()
		{
			ListDictionary res = new ListDictionary();
			res.Add((int)PowerDriverType.Turbine, DriverTypeStringEn(PowerDriverType.Turbine));
			res.Add((int)PowerDriverType.DieselOrGas, DriverTypeStringEn(PowerDriverType.DieselOrGas));
			res.Add((int)PowerDriverType.Microturbine, DriverTypeStringEn(PowerDriverType.Microturbine));
			return res;
		}
		
		/// <summary>
		/// Throws for any enum value not listed, so a new driver type needs a case here before it
		/// can be shown.
		/// </summary>
		private static string DriverTypeStringEn(PowerDriverType type)
		{
			switch (type)
			{
				case PowerDriverType.DieselOrGas:
					return DRIVER_DIESELORGAS;
				case PowerDriverType.Turbine:
					return DRIVER_TURBINE;
				case PowerDriverType.Microturbine:
					return DRIVER_MICROTURBINE;
				default:
					throw new ArgumentOutOfRangeException("type", type, "Unknown power driver type passed to SharedListsUI.DriverTypeStringEn.");
			}
		}
	}
}
