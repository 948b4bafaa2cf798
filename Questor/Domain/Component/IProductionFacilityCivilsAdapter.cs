/*
 * Declares the plot areas that an onshore production facility civils component reads from its
 * owner, one member per process, export, storage, power or utilities area. Older areas come as
 * QValue for the reader to convert. Others are doubles whose unit is given only by a name suffix,
 * and the suffix is spelled in several ways.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by ProductionFacilityCivilsAdapter.
    /// </summary>
    public interface IProductionFacilityCivilsAdapter : ICompAdapter
    {
        /// <summary>
        /// QValue areas carry their own unit, so the reader converts each one before summing it
        /// with the double-valued areas.
        /// </summary>
        QValue FlowlineManifoldingArea { get; }
        QValue SeparationStabArea { get; }
        QValue HeatingArea { get; }
        QValue CoolingArea { get; }
        QValue DehydrationArea { get; }
        QValue DehydrationTankArea { get; }
        QValue DesaltingArea { get; }
        QValue CoolingGasArea { get; }
        /// <summary>
        /// This is a plain double in the middle of the QValue gas processing areas, so it is read
        /// without conversion.
        /// </summary>
        double MercuryRemovalArea_m2 { get; }
        QValue AcidGasRemovalArea { get; }
        QValue GasDehydrationArea { get; }
        QValue DewpointControlArea { get; }
        QValue LPGProductionArea { get; }
        QValue NGLProductionArea { get; }
        /// <summary>
        /// The pump and metering areas are split per product stream, so each stream can be present
        /// or zero on its own.
        /// </summary>
        double OilPumpsArea_SqM { get; }
        double OilAndWaterPumpsArea_SqM { get; }
        double WaterPumpsArea_SqM { get; }
        double NglPumpsArea_SqM { get; }
        double LpgPumpsArea_SqM { get; }
        double GasolinePumpsArea_SqM { get; }
        double OilMeteringArea_SqM { get; }
        double OilAndWaterMeteringArea_SqM { get; }
        double WaterMeteringArea_SqM { get; }
        double NglMeteringArea_SqM { get; }
        double LpgMeteringArea_SqM { get; }
        double GasolineMeteringArea_SqM { get; }
        /// <summary>
        /// Road loading, atmospheric storage, pressurised storage and custom equipment areas are
        /// plain doubles, each with its own suffix spelling.
        /// </summary>
        double ProductLoadingAreaRoadM2 { get; }
        double AtmosphericStorageArea_m2 { get; }
        double PressurisedStorageArea_m2 { get; }
        double CustomEquipmentArea_m2 { get; }
        QValue GasMeteringArea { get; }
        QValue GasCompressionArea { get; }
        QValue WaterInjectionArea { get; }
        QValue ProducedWaterArea { get; }
        QValue PowerGenerationArea { get; }
        QValue PowerDistributionArea { get; }
        QValue PowerUpsSystemArea { get; }
        /// <summary>
        /// The WHRU and OTSG civils areas are totals, separate from the generation and distribution
        /// areas above.
        /// </summary>
        QValue PowerWhruTotalCivilsArea { get; }
        QValue PowerOtsgTotalCivilsArea { get; }
        QValue UtilitiesArea { get; }
    }
}
