/*
 * Declares what a gas processing component reads from its owner: the gas and oil inlet streams,
 * air and coolant temperatures, which products are exported and by which method, mercury data, and
 * driver and cooler preferences. Only read access is given.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Common.Persistence.Attribute.Xml;
using System;
using System.Linq;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by ProductionFacilityGasProcessingAdapter, TopsideGasProcessingAdapter.
    /// </summary>
    public interface IGasProcessingAdapter : ICompAdapter
    {
        QStream InputGasStream { get; }
        QStream InputOilStream { get; }
        QValue AirTemperature { get; }
        QValue CoolantInletTemperature { get; }
        bool IsOilCase { get; }
        bool GasExported { get; }
        /// <summary>
        /// The gas and oil export methods come as enum values rather than QValues.
        /// </summary>
        SelectedGasExportMethod GasExportMethod { get; }
        SelectedOilExportMethod OilExportMethod { get; }
        bool IsExportingGasoline { get; }
        bool IsExportingLPG { get; }
        bool IsExportingNGL { get; }
        bool AirCooler { get; }
        bool GasDisposalGasoline { get; }
        bool IsProductionFacility { get; }
        bool StabilisationInOilProcessing { get; }
        double Elevation_m { get; }
        HeatExchanger.HeatExchangerType GasCompressionCoolerType { get; }
        double MercuryConcentration_ug_nm3 { get; }
        double Onstream_day_yr { get; }
        /// <summary>
        /// The mercury removal life cycle is a whole number of years; the mercury concentration and
        /// onstream days are plain doubles in the units their names give.
        /// </summary>
        int MercuryRemovalLifeCycle_yr { get; }
        bool PreferElectricDriver { get; }
    }
}
