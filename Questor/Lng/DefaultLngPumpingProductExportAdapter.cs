/*
 * Supplies fixed default inputs for the LNG product export subcomponent: import and send-out
 * rates, density, export pipeline length and material, a 70 bara pipeline inlet pressure and a
 * mooring distance.
 */
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Lng
{
	class DefaultLngPumpingProductExportAdapter : ILngPumpingProductExportAdapter, ICompAdapter
	{
		public double LngImportRate_MbblPerDay
		{
			get { return 0.1; }
		}

		public double GasSendOutRate_MMScfDay
		{
			get { return 8; }
		}

		public double Density_API
		{
			get { return 36.4; }
		}

		public double GasExportPipeline_LengthKm
		{
			get { return 11; }
		}

		public int GasExportPipeline_Material
		{
			// Returns material code 0, whereas DefaultLngPumpingAdapter returns 1 for its pipeline
			// material.
			get { return 0; }
		}

		public double GasExportPipeline_PressureIn_Bara
		{
			get { return 70; }
		}

		public double MooringDistance_km
		{
			get { return 120; }
		}

		public double GasMolecularWeight => 25;
		public double ElevationM => 0.0;
		public double ExportPipelineOutletElevationM => 50.0;
	}
}
