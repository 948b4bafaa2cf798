/*
 * Supplies topside weights, in tonnes, to a manhours calculation through
 * ITopsideDecommManhoursAdapter. Most properties read a named weight from the topside's Weight
 * decommissioning sub-component through one helper, which looks it up afresh on each read. Two
 * material weights, temporary piping and padeyes, come instead from the topside's own
 * decommissioning properties. That collection is captured once, in the constructor.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component;

internal class TopsideDecommManhoursAdapter : ITopsideDecommManhoursAdapter, ICompAdapter
{
    /// <summary>
    /// The topside's own property collection, seen through IQDecommTechnicalEngine. Only the
    /// temporary-piping and padeye properties use it.
    /// </summary>
    private readonly QProperties _decommMainProperties;
    private readonly Topside _topside;

    #region Public Class Methods

    public TopsideDecommManhoursAdapter(Topside component)
    {
        _topside = component;
        // The cast runs at construction, so a topside that does not implement
        // IQDecommTechnicalEngine makes the constructor throw rather than a later property read.
        _decommMainProperties = ((IQDecommTechnicalEngine)_topside).Properties;
    }

    #endregion

    /// <summary>
    /// On each call this fetches the Weight sub-component, casts it to IQDecommTechnicalEngine,
    /// reads the named property and converts it to tonnes. Only the key string selects the value.
    /// </summary>
    private double GetDecommWeight_te(string decommWeightPropertyName) =>
        ((IQDecommTechnicalEngine)_topside.GetDecommSubComponent(Topside.TopsidesDecommSubComponent.Weight)).Properties[decommWeightPropertyName].ToDouble(QUnitID.Mass_Tonnes);

    #region Public Interface Properties

    /// <summary>
    /// These are explicit interface members, visible only through ITopsideDecommManhoursAdapter.
    /// Each maps one key of the Weight sub-component to one property.
    /// </summary>
    double ITopsideDecommManhoursAdapter.wellheadWeightTe => GetDecommWeight_te("WellheadWeight");
    double ITopsideDecommManhoursAdapter.oilProcessingWeightTe => GetDecommWeight_te("OilProcessingWeight");
    double ITopsideDecommManhoursAdapter.oilExportWeightTe => GetDecommWeight_te("OilExportWeight");
    double ITopsideDecommManhoursAdapter.gasProcessingWeightTe => GetDecommWeight_te("GasProcessingWeight");
    double ITopsideDecommManhoursAdapter.gasCompressionWeightTe => GetDecommWeight_te("GasCompressionWeight");
    double ITopsideDecommManhoursAdapter.gasCompressionInjLiftWeightTe => GetDecommWeight_te("GasCompressionInjLiftWeight");
    double ITopsideDecommManhoursAdapter.co2ProcessingWeightTe => GetDecommWeight_te("Co2ProcessingWeight");
    double ITopsideDecommManhoursAdapter.waterInjectionWeightTe => GetDecommWeight_te("WaterInjectionWeight");
    /// <summary>
    /// The key is CommsControlWeight, which does not match the member name, so renaming the member
    /// leaves the lookup unchanged.
    /// </summary>
    double ITopsideDecommManhoursAdapter.commControlWeightTe => GetDecommWeight_te("CommsControlWeight");
    double ITopsideDecommManhoursAdapter.drillingWeightTe => GetDecommWeight_te("DrillingWeight");
    double ITopsideDecommManhoursAdapter.quartersWeightTe => GetDecommWeight_te("QuartersWeight");
    double ITopsideDecommManhoursAdapter.blastWallWeightTe => GetDecommWeight_te("BlastWallWeight");
    double ITopsideDecommManhoursAdapter.utilitiesWeightTe => GetDecommWeight_te("UtilitiesWeight");
    double ITopsideDecommManhoursAdapter.flareWeightTe => GetDecommWeight_te("FlareWeight");
    double ITopsideDecommManhoursAdapter.powerWeightTe => GetDecommWeight_te("PowerWeight");
    double ITopsideDecommManhoursAdapter.facilitiesForSubseaWeightTe => GetDecommWeight_te("FacilitiesForSubseaWeight");
    double ITopsideDecommManhoursAdapter.electricalBuildingsWeightTe => GetDecommWeight_te("ElectricalBuildingsWeight");
    double ITopsideDecommManhoursAdapter.matSteelWeightTe => GetDecommWeight_te("MatSteelWeight");
    double ITopsideDecommManhoursAdapter.matPipingWeightTe => GetDecommWeight_te("MatPipingWeight");
    double ITopsideDecommManhoursAdapter.matElecWeightTe => GetDecommWeight_te("MatElecWeight");
    double ITopsideDecommManhoursAdapter.matInstrumentWeightTe => GetDecommWeight_te("MatInstrumentWeight");
    double ITopsideDecommManhoursAdapter.matOthersWeightTe => GetDecommWeight_te("MatOthersWeight");
    /// <summary>
    /// Reads the key TemporaryPiping from the topside's main properties, not from the Weight
    /// sub-component. The key name also differs from the member name.
    /// </summary>
    double ITopsideDecommManhoursAdapter.matTempPipeWeightTe => _decommMainProperties["TemporaryPiping"].ToDouble(QUnitID.Mass_Tonnes);
    /// <summary>
    /// Like temporary piping, the padeye weight comes from the main properties captured in the
    /// constructor, converted to tonnes.
    /// </summary>
    double ITopsideDecommManhoursAdapter.matPadeyesWeightTe => _decommMainProperties["PadeyesWeight"].ToDouble(QUnitID.Mass_Tonnes);

    #endregion
}
