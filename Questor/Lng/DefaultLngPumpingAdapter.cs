/*
 * Supplies fixed default inputs for the LNG pumping calculation when no adapter is given. These
 * are 0.1 thousand bbl/d capacity, 8 MMscf/d send-out, 36.4 °API, an 11 km export pipeline with
 * material code 1, and the demethaniser switched on.
 */
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Lng
{
	class DefaultLngPumpingAdapter : ILngPumpingAdapter, ILngSubcomponentAdapter
	{
		double ILngPumpingAdapter.CapacityLngMbblPerDay
		{
			get { return 0.1; }
		}
		double ILngPumpingAdapter.GasSendOutRateMMScfDay
		{
			get { return 8; }
		}
		double ILngPumpingAdapter.DensityAPI
		{
			get { return 36.4; }
		}
		double ILngPumpingAdapter.GasExportPipelineLengthKm
		{
			get { return 11; }
		}
		int ILngPumpingAdapter.GasExportPipelineMaterial
		{
			get { return 1; }
		}
		int ILngPumpingAdapter.StroageNumberOfTanks
		{
			get { return 2; }
		}
		/// <summary>
		/// LngPumping reads this flag to decide whether the processing-feed pump stage is computed
		/// or reset to null.
		/// </summary>
		bool ILngPumpingAdapter.ProcessDemethaniserSelected
		{
			get { return true; }
		}

		public SpecificType SpecificComponentType
		{
			get { return SpecificType.LngRegasOnshore; }
		}

		public double GasMolecularWeight => 25;
		public double ElevationM => 0.0;
		public double ExportPipelineOutletElevationM => 50.0;
		public double OilDensityAPI => 36.0;
	}
}
