/*
 * Declares the read-only values an LNG product export pumping component takes from its owner:
 * import and send-out rates, export pipeline length, material and end elevations, and fluid
 * density and gas molecular weight.
 */
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Lng;
using System.Globalization;

namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultLngPumpingProductExportAdapter, LngPumpingProductExportAdapter.
    /// </summary>
    public interface ILngPumpingProductExportAdapter : ICompAdapter
    {
        double LngImportRate_MbblPerDay { get; }
        double GasSendOutRate_MMScfDay { get; }
        double GasExportPipeline_LengthKm { get; }
        /// <summary>
        /// The pipeline material is passed as an integer, not as text or an enum value.
        /// </summary>
        int GasExportPipeline_Material { get; }
        double Density_API { get; }
        double GasMolecularWeight { get; }
        double ElevationM { get; }
        double ExportPipelineOutletElevationM { get; }
    }
}
