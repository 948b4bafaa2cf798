using RalnoTo.Questor.Lng;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component;

/// <summary>
/// LNG Liquefaction Onshore Adapter - default
/// </summary>
public class DefaultLngLiquefactionOnshoreAdapter : ILngLiquefactionOnshoreAdapter
{
    /// <summary>
    /// default data
    /// </summary>
    public DefaultLngLiquefactionOnshoreAdapter()
    {

    }

    #region - Site origins
    /// <inheritdoc />
    public string Region => "Worldwide";

    /// <inheritdoc />
    public bool MainProduct => false;

    /// <inheritdoc />
    public double ElevationM => default;

    /// <inheritdoc />
    public TerrainType Terrain => TerrainType.Mountainous;

    /// <inheritdoc />
    public double MaxMonthlyAmbientTemperature_DegC => 22;

    /// <inheritdoc />
    public double MinMonthlyAmbientTemperature_DegC => -20;

    /// <inheritdoc />
    double ILngLiquefactionOnshoreAdapter.CoolingWaterTemperature_DegC => default;

    /// <inheritdoc />
    public LngSituationType LngLiquefactionSituation => LngSituationType.Normal;

    #endregion

}
