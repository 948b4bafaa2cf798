/*
 * Feeds a volume calculation through ITopsideDecommVolumeAdapter with the topside's per-area and
 * per-material weights in tonnes, plus an arrival pressure. The weights come from the topside's
 * Weight decommissioning sub-component and are re-read through one helper on every property
 * access. The pressure is delegated straight to the topside. No values are cached between reads.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component;

internal class TopsideDecommVolumeAdapter : ITopsideDecommVolumeAdapter, ICompAdapter
{
    private readonly Topside _topside;

    #region Public Class Methods

    public TopsideDecommVolumeAdapter(Topside component)
    {
        _topside = component;
    }

    #endregion

    /// <summary>
    /// On each call this fetches the Weight sub-component, casts it to IQDecommTechnicalEngine and
    /// converts the named property to tonnes. A sub-component lacking that interface makes the cast
    /// throw.
    /// </summary>
    private double GetDecommWeight_te(string decommWeightPropertyName) =>
        ((IQDecommTechnicalEngine)_topside.GetDecommSubComponent(Topside.TopsidesDecommSubComponent.Weight)).Properties[decommWeightPropertyName].ToDouble(QUnitID.Mass_Tonnes);

    #region Public Interface Properties

    /// <summary>
    /// These are explicitly implemented, so they are visible only through
    /// ITopsideDecommVolumeAdapter. The twenty-two weight properties use the same keys as the
    /// manhours adapter.
    /// </summary>
    double ITopsideDecommVolumeAdapter.wellheadWeightTe => GetDecommWeight_te("WellheadWeight");
    double ITopsideDecommVolumeAdapter.oilProcessingWeightTe => GetDecommWeight_te("OilProcessingWeight");
    double ITopsideDecommVolumeAdapter.oilExportWeightTe => GetDecommWeight_te("OilExportWeight");
    double ITopsideDecommVolumeAdapter.gasProcessingWeightTe => GetDecommWeight_te("GasProcessingWeight");
    double ITopsideDecommVolumeAdapter.gasCompressionWeightTe => GetDecommWeight_te("GasCompressionWeight");
    double ITopsideDecommVolumeAdapter.gasCompressionInjLiftWeightTe => GetDecommWeight_te("GasCompressionInjLiftWeight");
    double ITopsideDecommVolumeAdapter.co2ProcessingWeightTe => GetDecommWeight_te("Co2ProcessingWeight");
    double ITopsideDecommVolumeAdapter.waterInjectionWeightTe => GetDecommWeight_te("WaterInjectionWeight");
    /// <summary>
    /// The key is CommsControlWeight with an s, which differs from the member name.
    /// </summary>
    double ITopsideDecommVolumeAdapter.commControlWeightTe => GetDecommWeight_te("CommsControlWeight");
    double ITopsideDecommVolumeAdapter.drillingWeightTe => GetDecommWeight_te("DrillingWeight");
    double ITopsideDecommVolumeAdapter.quartersWeightTe => GetDecommWeight_te("QuartersWeight");
    double ITopsideDecommVolumeAdapter.blastWallWeightTe => GetDecommWeight_te("BlastWallWeight");
    double ITopsideDecommVolumeAdapter.utilitiesWeightTe => GetDecommWeight_te("UtilitiesWeight");
    double ITopsideDecommVolumeAdapter.flareWeightTe => GetDecommWeight_te("FlareWeight");
    double ITopsideDecommVolumeAdapter.powerWeightTe => GetDecommWeight_te("PowerWeight");
    double ITopsideDecommVolumeAdapter.facilitiesForSubseaWeightTe => GetDecommWeight_te("FacilitiesForSubseaWeight");
    double ITopsideDecommVolumeAdapter.electricalBuildingsWeightTe => GetDecommWeight_te("ElectricalBuildingsWeight");
    /// <summary>
    /// The material weights (steel, piping, electrical, instrument, others) come from the same
    /// Weight sub-component as the area weights above.
    /// </summary>
    double ITopsideDecommVolumeAdapter.matSteelWeightTe => GetDecommWeight_te("MatSteelWeight");
    double ITopsideDecommVolumeAdapter.matPipingWeightTe => GetDecommWeight_te("MatPipingWeight");
    double ITopsideDecommVolumeAdapter.matElecWeightTe => GetDecommWeight_te("MatElecWeight");
    double ITopsideDecommVolumeAdapter.matInstrumentWeightTe => GetDecommWeight_te("MatInstrumentWeight");
    double ITopsideDecommVolumeAdapter.matOthersWeightTe => GetDecommWeight_te("MatOthersWeight");
    /// <summary>
    /// This is the only member here that is not a weight. It returns the topside's value as given,
    /// with no unit conversion applied.
    /// </summary>
    double ITopsideDecommVolumeAdapter.arrivalPressureBara => _topside.GetDecommHazVolumesArrivalPressureBara();

    #endregion
}
