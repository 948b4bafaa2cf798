/*
 * Declares the values a CO2 membrane unit reads from its host, such as the inlet stream, required
 * CO2 content, sizing values, cooler type, temperatures and location, along with the single- or
 * two-stage process choice.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.QuestorShared;
using Math = System.Math;

namespace RalnoTo.Questor.Domain.Component
{
	internal interface ICO2MembraneAdapter : ICompAdapter
	{
		QStream InputStream { get; }
		double RequiredCO2Content_pct { get; }
		QValue SelectionProperty { get; }
		QValue SpecProperty { get; }
		QValue ProcessProperty { get; }
		QValue PreTreatmentCountProperty { get; }
		QValue PreTreatmentWeightProperty { get; }
		QValue MembraneWeightProperty { get; }
		QValue TotalSystemAreaProperty { get; }
		HeatExchanger.HeatExchangerType TwoStageCompressionCoolerType { get; }
		double CoolantInletTemperature_degC { get; }
		double AmbientTemperature_degC { get; }
		DevelopmentLocation Location { get; }
		bool PreferElectricDriver { get; }
	}

	/// <summary>
	/// Values start at 1, so default(CO2MembraneProcess) is 0 and matches neither member.
	/// </summary>
	internal enum CO2MembraneProcess
	{
		SingleStage = 1,
		TwoStage = 2
	}
}
