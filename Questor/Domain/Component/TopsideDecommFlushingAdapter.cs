/*
 * Exposes topside hazardous-inventory volumes, in cubic metres, to a flushing calculation through
 * ITopsideDecommFlushingAdapter. Every property goes through one helper. The helper fetches the
 * topside's Volume decommissioning sub-component, reads one named property from it and converts
 * that value to cubic metres. Nothing is cached, so each read reflects the sub-component's values
 * at that moment.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component;

internal class TopsideDecommFlushingAdapter : ITopsideDecommFlushingAdapter, ICompAdapter
{
    /// <summary>
    /// The wrapped topside, and the only state the adapter holds.
    /// </summary>
    private readonly Topside _topside;

    #region Public Class Methods

    public TopsideDecommFlushingAdapter(Topside component)
    {
        _topside = component;
    }

    #endregion

    private double GetDecommHazardVol_m3(string decommHazardVolPropertyName) =>
        ((IQDecommTechnicalEngine)_topside.GetDecommSubComponent(Topside.TopsidesDecommSubComponent.Volume)).Properties[decommHazardVolPropertyName].ToDouble(QUnitID.Liquid_volume_Cubic_metre);

    #region Public Interface Properties

    /// <summary>
    /// These are explicit interface members, so they are reachable only through an
    /// ITopsideDecommFlushingAdapter reference. Each one passes a fixed key to the helper.
    /// </summary>
    double ITopsideDecommFlushingAdapter.wellheadVolumeM3 => GetDecommHazardVol_m3("WellheadVolume");
    double ITopsideDecommFlushingAdapter.oilProcessingVolumeM3 => GetDecommHazardVol_m3("OilProcessingVolume");
    double ITopsideDecommFlushingAdapter.oilExportVolumeM3 => GetDecommHazardVol_m3("OilExportVolume");
    double ITopsideDecommFlushingAdapter.gasProcessingVolumeM3 => GetDecommHazardVol_m3("GasProcessingVolume");
    double ITopsideDecommFlushingAdapter.gasCompressionVolumeM3 => GetDecommHazardVol_m3("GasCompressionVolume");
    double ITopsideDecommFlushingAdapter.co2ProcessingVolumeM3 => GetDecommHazardVol_m3("Co2ProcessingVolume");
    double ITopsideDecommFlushingAdapter.gasCompressionInjLiftVolumeM3 => GetDecommHazardVol_m3("GasCompressionInjLiftVolume");
    double ITopsideDecommFlushingAdapter.waterInjectionVolumeM3 => GetDecommHazardVol_m3("WaterInjectionVolume");
    /// <summary>
    /// The key here is CommsControlVolume, which differs from the member name. The string, not the
    /// member name, decides which value is read.
    /// </summary>
    double ITopsideDecommFlushingAdapter.commControlVolumeM3 => GetDecommHazardVol_m3("CommsControlVolume");
    double ITopsideDecommFlushingAdapter.drillingVolumeM3 => GetDecommHazardVol_m3("DrillingVolume");
    double ITopsideDecommFlushingAdapter.quartersVolumeM3 => GetDecommHazardVol_m3("QuartersVolume");
    double ITopsideDecommFlushingAdapter.blastWallVolumeM3 => GetDecommHazardVol_m3("BlastWallVolume");
    double ITopsideDecommFlushingAdapter.utilitiesVolumeM3 => GetDecommHazardVol_m3("UtilitiesVolume");
    double ITopsideDecommFlushingAdapter.flareVolumeM3 => GetDecommHazardVol_m3("FlareVolume");
    double ITopsideDecommFlushingAdapter.powerVolumeM3 => GetDecommHazardVol_m3("PowerVolume");
    double ITopsideDecommFlushingAdapter.facilitiesForSubseaVolumeM3 => GetDecommHazardVol_m3("FacilitiesForSubseaVolume");
    double ITopsideDecommFlushingAdapter.electricalBuildingsVolumeM3 => GetDecommHazardVol_m3("ElectricalBuildingsVolume");
    double ITopsideDecommFlushingAdapter.matPipingVolumeM3 => GetDecommHazardVol_m3("MatPipingVolume");

    #endregion
}
