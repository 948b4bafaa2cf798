/*
 * Declares the read-only inputs of an LNG pumping component. These cover send-out capacity, fluid
 * properties, export pipeline length, material and elevation, and storage tank count, each as a
 * plain value with its unit in the name.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultLngPumpingAdapter, LngRegasOnshoreLngPumpingAdapter.
    /// </summary>
    public interface ILngPumpingAdapter : ICompAdapter
    {
        double CapacityLngMbblPerDay { get; }
        double GasSendOutRateMMScfDay { get; }
        double DensityAPI { get; }
        double GasExportPipelineLengthKm { get; }
        /// <summary>
        /// The material is an int code rather than an enum, so its meaning is fixed only by the
        /// code that reads it.
        /// </summary>
        int GasExportPipelineMaterial { get; }
        bool ProcessDemethaniserSelected { get; }
        int StroageNumberOfTanks { get; }
        double GasMolecularWeight { get; }
        double ElevationM { get; }
        double ExportPipelineOutletElevationM { get; }
    }
}
