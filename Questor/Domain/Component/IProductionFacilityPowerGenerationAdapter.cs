/*
 * Declares the electrical loads that an onshore production facility power generation component
 * reads from its owner, one member per consumer. Some loads come as QValue and others as doubles
 * in MW, so a reader must convert the QValues before adding the two kinds together. Elevation and
 * ambient temperature are also read.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.QuestorShared;
using System;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultProductionFacilityPowerGenerationAdapter, ProductionFacilityPowerGenerationAdapter.
    /// </summary>
    public interface IProductionFacilityPowerGenerationAdapter : ICompAdapter
    {
        /// <summary>
        /// This flag is read together with the loads, so the component can tell a manifold station
        /// from other facilities.
        /// </summary>
        bool IsManifoldStation { get; }
        QValue Wellsites { get; }
        QValue OilCondProcessing { get; }
        /// <summary>
        /// The pump loads are split per product stream as MW doubles, like the compressor loads
        /// below.
        /// </summary>
        double OilPumps_MW { get; }
        double OilAndWaterPumps_MW { get; }
        double WaterPumps_MW { get; }
        double NglPumps_MW { get; }
        double LpgPumps_MW { get; }
        double GasolinePumps_MW { get; }
        QValue GasDehydration { get; }
        QValue GasCooling { get; }
        double FlashGasCompressors_MW { get; }
        double ExportCompressors_MW { get; }
        double GasInjCompressors_MW { get; }
        double GasLiftCompressors_MW { get; }
        QValue LPGProduction { get; }
        QValue NGLProduction { get; }
        QValue DewpointControl { get; }
        QValue AcidGasRemoval { get; }
        QValue WaterTreatment { get; }
        double WaterInjectionElectricalPower_MW { get; }
        double CustomEquipment_MW { get; }
        QValue ControlsAndComms { get; }
        QValue Utilities { get; }
        /// <summary>
        /// Elevation is a plain double with its unit in the name, while the ambient temperature
        /// beside it is a QValue.
        /// </summary>
        double Elevation_m { get; }
        QValue AmbientTemperature { get; }
    }
}
