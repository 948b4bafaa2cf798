/*
 * Declares what a host must expose to an acid gas removal component: the inlet stream, residual
 * CO2 and H2S values, process and train sizing values, CO2 membrane and conventional selection
 * values, and site and driver preferences. It also holds an enum naming the removal processes.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.QuestorShared;
using Math = System.Math;

namespace RalnoTo.Questor.Domain.Component
{
	public interface IAcidGasAdapter : ICompAdapter
	{
		QStream InputStream { get; }
		/// <summary>
		/// Write-only: the host is handed its AcidGasRemover here, and the interface gives no way
		/// to read it back.
		/// </summary>
		AcidGasRemover ChildComponent { set; }
		GasProcessingConcepts Concept { get; }
		QValue CO2Left { get; }
		QValue H2SLeft { get; }
		QValue Process { get; }
		QValue Trains { get; }
		QValue DesignCapPerTrain { get; }
		QValue TrainsXCapPerTrain { get; }
		bool Offshore { get; }
		QValue CO2MembraneSelectionProperty { get; }
		QValue CO2MembraneSpecProperty { get; }
		QValue CO2MembraneProcessProperty { get; }
		QValue ConventionalSelectionProperty { get; }
		double AmbientTemperature_degC { get; }
		HeatExchanger.HeatExchangerType GasCompressionCoolerType { get; }
		bool PreferElectricDriver { get; }
	}

	/// <summary>
	/// Values start at 1, 0 being no process; members from AmineMEA to ZincOxide name the
	/// removal methods.
	/// </summary>
	public enum AcidGasRemovalProcess
	{
		None = 0,
		AmineMEA = 1,
		AmineDEA = 2,
		AmineMDEA = 3,
		Selexol = 4,
		Sulfinol = 5,
		ZincOxide = 6
	}
}
