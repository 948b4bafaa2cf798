/*
 * Declares the plot areas and storage vessel sizes that an onshore LNG regasification civils
 * component reads from its owner. Each process, export, power, utilities and vapour handling area
 * is a separate double in square metres per its suffix. The component can then cost each area from
 * its own value. Pressurised LPG and NGL storage and atmospheric gasoline storage are described by
 * vessel type, dimensions and count rather than by area.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.Domain.Component.Metrics;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultLngRegasOnshoreCivilsAdapter, LngRegasOnshoreCivilsAdapter.
    /// </summary>
    public interface ILngRegasOnshoreCivilsAdapter : ICompAdapter
    {
        /// <summary>
        /// Each area member is independent. A unit that is not present can report its own value
        /// without affecting the others.
        /// </summary>
        double SlipwayAreaSqM { get; }
        double InletLngAreaSqM { get; }
        double GasExportMeteringAreaSqM { get; }
        double GasolineExportMeteringAreaSqM { get; }
        double GasolinePumpsAreaSqM { get; }
        double LngProcessingFeedAreaSqM { get; }
        double LngSendOutAreaSqM { get; }
        double LngStorageAreaSqM { get; }
        double LpgExportMeteringAreaSqM { get; }
        double LpgPumpsAreaSqM { get; }
        double NglExportMeteringAreaSqM { get; }
        double LngAirSepUnitAreaSqM { get; }
        double LngDemethaniserAreaSqM { get; }
        double LngDeethaniserAreaSqM { get; }
        double LngStabiliserAreaSqM { get; }
        double NglPumpsAreaSqM { get; }
        double OpenRackAreaSqM { get; }
        double AirBlowersAreaSqM { get; }
        double PowerDistributionAreaSqM { get; }
        double PowerGenerationAreaSqM { get; }
        double PowerUpsSystemAreaSqM { get; }
        double SeawaterLiftPumpsAreaSqM { get; }
        double IntermediateFluidAreaSqM { get; }
        double SubmergedCombustionAreaSqM { get; }
        double UtilitiesAreaSqM { get; }
        double VapourHandlingBogCompressionAreaSqM { get; }
        double VapourHandlingVapourReturnBlowerAreaSqM { get; }
        double VapourHandlingRecondenserAreaSqM { get; }
        /// <summary>
        /// The component type is read alongside the areas, so the same area set serves whichever
        /// specific type the owner reports.
        /// </summary>
        SpecificType SpecificComponentType { get; }
        /// <summary>
        /// LPG storage is given as vessel type, diameter, length and number of vessels, so any area
        /// it needs must be derived from these dimensions.
        /// </summary>
        PressurisedStorageVesselType StorageLPG_Type { get; }
        double StorageLPGDiameter_m { get; }
        double StorageLPGLength_m { get; }
        int StorageLPGNumVessels { get; }
        /// <summary>
        /// NGL storage uses the same four-value shape as LPG storage, so both can be handled by the
        /// same sizing path.
        /// </summary>
        PressurisedStorageVesselType StorageNGL_Type { get; }
        double StorageNGLDiameter_m { get; }
        double StorageNGLLength_m { get; }
        int StorageNGLNumVessels { get; }
        /// <summary>
        /// Gasoline tanks have only a diameter and a count, with no length, unlike the pressurised
        /// LPG and NGL vessels.
        /// </summary>
        double StorageGasolineTankDiameter_m { get; }
        int StorageGasolineNumTanks { get; }
    }
}
