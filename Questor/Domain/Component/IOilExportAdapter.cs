/*
 * Adds read-only inputs for oil export work to ICompAdapter: production, pressure, flow and
 * temperature figures with their units in the names, integer codes for export method and
 * substructure type, and the component's outbound links.
 */
using System.Collections.Generic;

namespace RalnoTo.Questor.Domain.Component
{
	internal interface IOilExportAdapter : ICompAdapter
	{
		bool IsOilProject { get; }

		double ProductionCapacity_bbl_day { get; }

		int OilExportMethod { get; }

		int SubstructureType { get; }

		double OilProcessingPressureOut_bara { get; }

		bool IsProduction { get; }

		IEnumerable<QFieldDevComponent> OutboundLinks { get; }

		double MaxAmbientAirTemperatureC { get; }

		double MaxSubseaProductionOilFlow_m3_per_day { get; }

		bool PreferElectricDriver { get; }
	}
}
