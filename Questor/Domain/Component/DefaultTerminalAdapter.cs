/*
 * Builds a fixed set of default terminal inputs and exposes them through ITerminalAdapter. The
 * constructor fills a QProperties repository with named values, each with a type and, for
 * quantities, a unit category. The property getters then look these values up by the same string
 * keys. The remaining members return hard-coded constants. Each key string appears in both the
 * constructor and a getter, so renaming one means changing both.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
  /// <summary>Default implementation of the Terminal adapter.</summary>
  public class DefaultTerminalAdapter : ITerminalAdapter
  {
    /// <summary>The defaults repository.</summary>
    private QProperties _Defaults;

    /// <summary>
    /// Constructor that instantiates the default parameters for a Pipeline Terminal Adapter.
    /// </summary>
    public DefaultTerminalAdapter()
    {
      // Must exist before any CreateProperty call, and before the MainProduct getter is used,
      // since that getter reads from here.
      this._Defaults = new QProperties();

      QValue MainProductValue = this._Defaults.CreateProperty("MainProduct", QValueType.Boolean);
      MainProductValue.Parse(true);

      QValue OilProductionRateValue = this._Defaults.CreateProperty("OilProductionRate",
                                     QValueType.Real, QUnitCategoryID.OilFlow);

      // Value and unit are parsed together, so the default is 20 barrels per day, in the OilFlow
      // category declared above.
      OilProductionRateValue.Parse(20, QUnitID.Liquid_volume_flow_Barrels_per_day);

      QValue GasProductionRateValue = this._Defaults.CreateProperty("GasProductionRate",
                                      QValueType.Real, QUnitCategoryID.GasStandardFlow);

      GasProductionRateValue.Parse(20, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

      QValue ElevationValue = this._Defaults.CreateProperty("Elevation",
                              QValueType.Real, QUnitCategoryID.LengthLong);

      ElevationValue.Parse(100, QUnitID.Length_Metres);

      // The inlet capacities are liquid flows, parsed in barrels per day.
      QValue InletCapacity_OilValue = this._Defaults.CreateProperty("InletCapacity_Oil",
                                      QValueType.Real, QUnitCategoryID.OilFlow);
      // Reads MainProduct back from _Defaults, so this must stay after that property is created
      // and parsed. Since it was parsed as true above, this constructor always takes the 25
      // barrels per day branch.
      if (this.MainProduct)
        InletCapacity_OilValue.Parse(25, QUnitID.Liquid_volume_flow_Barrels_per_day);
      else
        InletCapacity_OilValue.Parse(0, QUnitID.Liquid_volume_flow_Barrels_per_day);

      QValue InletCapacity_NGLValue = this._Defaults.CreateProperty("InletCapacity_NGL",
                                      QValueType.Real, QUnitCategoryID.OilFlow);

      InletCapacity_NGLValue.Parse(20, QUnitID.Liquid_volume_flow_Barrels_per_day);

      QValue InletCapacity_LPGValue = this._Defaults.CreateProperty("InletCapacity_LPG",
                                      QValueType.Real, QUnitCategoryID.OilFlow);

      InletCapacity_LPGValue.Parse(0, QUnitID.Liquid_volume_flow_Barrels_per_day);

      QValue InletCapacity_GasolineValue = this._Defaults.CreateProperty("InletCapacity_Gasoline",
                                           QValueType.Real, QUnitCategoryID.OilFlow);

      InletCapacity_GasolineValue.Parse(8, QUnitID.Liquid_volume_flow_Barrels_per_day);
    }

    #region ITerminalAdapter Members

    /// <summary>
    /// Region and Terrain are constants rather than repository entries, so they are the same for
    /// every instance.
    /// </summary>
    public string Region
    {
      get { return "Worldwide"; }
    }

    public bool MainProduct
    {
      // Converts the stored Boolean to bool; no getter exposes this entry's QValue, so here it is
      // always true.
      get { return this._Defaults["MainProduct"].ToBoolean(); }
    }

    public QValue OilProductionRate
    {
      get { return this._Defaults["OilProductionRate"]; }
    }

    public QValue GasProductionRate
    {
      get { return this._Defaults["GasProductionRate"]; }
    }

    public TerrainType Terrain
    {
      get { return TerrainType.Grassland; }
    }

    public QValue Elevation
    {
      get { return this._Defaults["Elevation"]; }
    }

    public QValue InletCapacity_Oil
    {
      get { return this._Defaults["InletCapacity_Oil"]; }
    }

    public QValue InletCapacity_NGL
    {
      get { return this._Defaults["InletCapacity_NGL"]; }
    }

    public QValue InletCapacity_LPG
    {
      get { return this._Defaults["InletCapacity_LPG"]; }
    }

    public QValue InletCapacity_Gasoline
    {
      get { return this._Defaults["InletCapacity_Gasoline"]; }
    }

    /// <summary>
    /// Fixed per-liquid values kept outside _Defaults, so unlike the inlet capacities they are
    /// plain doubles without units.
    /// </summary>
    public double LiquidDensityOil_API
    {
      get { return 36.4; }
    }

    public double LiquidDensityNGL_API
    {
      get { return 121.0; }
    }

    public double LiquidDensityLPG_API
    {
      get { return 130.0; }
    }

    public double LiquidDensityGasoline_API
    {
      get { return 77.0; }
    }

    public double LiquidDensityWater_API
    {
      get { return 10.0; }
    }

    //for now, always assume exclusive utilities provision for a terminal
    public bool SharedUtilities
    {
      get { return false; }
    }

    /// <summary>
    /// The ambient range is fixed at 0 to 22 degrees Celsius.
    /// </summary>
    public double MinMonthlyAmbientTemperature_DegC
    {
      get { return 0.0; }
    }

    public double MaxMonthlyAmbientTemperature_DegC
    {
      get { return 22.0; }
    }

    #endregion
  }
}
