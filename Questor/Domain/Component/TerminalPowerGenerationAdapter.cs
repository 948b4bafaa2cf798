/*
 * Serves the power-generation estimate for a terminal. Main product, production rates and maximum
 * monthly ambient temperature come through the terminal's Adapter. Elevation and control type come
 * from named properties on the terminal itself. Pump loads come from the product export
 * subcomponent, converted from MW to kW. Utility weights are read in tonnes and storage capacities
 * are summed in cubic metres, each falling back to zero when its subcomponent is null.
 * Firefighting power and control type need their subcomponents to be present.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
  /// <summary>
  /// Gives the power-generation estimate the production inputs, site conditions, pump loads,
  /// utility weights, control type and storage totals for a Terminal.
  /// </summary>
  internal class TerminalPowerGenerationAdapter : ITerminalPowerGenerationAdapter
  {
    /// <summary>
    /// Holds the terminal as its concrete type, for access to Adapter and to the subcomponents.
    /// </summary>
    private Terminal _Terminal;
    /// <summary>
    /// The same object viewed as IQTechnicalEngine, used so that named property lookups go through
    /// the engine interface.
    /// </summary>
    private IQTechnicalEngine _Terminal_TE;

    public TerminalPowerGenerationAdapter(Terminal Component)
    {
      this._Terminal = Component;
      // This assignment compiles only because Terminal converts to IQTechnicalEngine; both fields
      // refer to the same instance.
      this._Terminal_TE = Component;
    }

    #region ITerminalPowerGenerationAdapter Members

    public bool MainProduct
    {
      // Adapter is not null-checked here, nor in the other Adapter pass-throughs below.
      get { return this._Terminal.Adapter.MainProduct; }
    }

    public QValue OilProductionRate
    {
      // The rate is returned as a QValue, so any unit conversion is left to the caller.
      get { return this._Terminal.Adapter.OilProductionRate; }
    }

    public QValue GasProductionRate
    {
      get { return this._Terminal.Adapter.GasProductionRate; }
    }

    public double Elevation_m
    {
      // Elevation is read from the terminal's own properties rather than from Adapter, so it
      // reflects any value set on the terminal.
      get { return this._Terminal_TE.Properties["Elevation"].ToDouble(QUnitID.Length_Metres); }
    }

    public double MaxMonthlyAmbientTemperature_DegC
    {
      get { return this._Terminal.Adapter.MaxMonthlyAmbientTemperature_DegC; }
    }

    public double PumpPowerOil_kW
    {
      get
      {
        var result = 0.0;
        // The subcomponent is looked up again on every read, so each pump getter reflects the
        // terminal's current export.
        var component = this.GetProductExportSubComponent();
        if (component != null)
        {
          // Export requirements are given in MW and converted to kW here; for example, 0.35 MW
          // becomes 350 kW. A missing export subcomponent gives 0.
          result = ((IProductExport)component).OilElectricalRequirement_MW * 1000;
        }
        return result;
      }
    }

    public double PumpPowerNgl_kW
    {
      get
      {
        var result = 0.0;
        var component = this.GetProductExportSubComponent();
        if (component != null)
        {
          // NGL, LPG and gasoline loads use the same MW to kW scaling and zero fallback as oil.
          result = ((IProductExport)component).NglElectricalRequirement_MW * 1000;
        }
        return result;
      }
    }

    public double PumpPowerLpg_kW
    {
      get
      {
        var result = 0.0;
        var component = this.GetProductExportSubComponent();
        if (component != null)
        {
          result = ((IProductExport)component).LpgElectricalRequirement_MW * 1000;
        }
        return result;
      }
    }

    public double PumpPowerGasoline_kW
    {
      get
      {
        var result = 0.0;
        var component = this.GetProductExportSubComponent();
        if (component != null)
        {
          result = ((IProductExport)component).GasolineElectricalRequirement_MW * 1000;
        }
        return result;
      }
    }

    /// <summary>
    /// Looked up through GetSubComponent instead of the ProductExport property, and cast to
    /// IProductExport by each caller.
    /// </summary>
    private QFieldDevSubComponent GetProductExportSubComponent()
    {
      // Callers treat a null result as no export and return zero.
      return this._Terminal.GetSubComponent(Terminal.TerminalSubComponent.ProductExport);
    }

    public double UtilityWeight_FuelGas
    {
      get
      {
        var result = 0.0;
        IQTechnicalEngine utilities = this._Terminal.Utilities;
        if (utilities != null)
        {
          // Utility weights use the same property names and tonnes conversion as the civils
          // adapter, with zero as the fallback when Utilities is null.
          result = utilities.Properties["FuelGasWeight"].ToDouble(QUnitID.Mass_Tonnes);
        }
        return result;
      }
    }

    public double UtilityWeight_Flare
    {
      get
      {
        var result = 0.0;
        IQTechnicalEngine utilities = this._Terminal.Utilities;
        if (utilities != null)
        {
          result = utilities.Properties["FlareWeight"].ToDouble(QUnitID.Mass_Tonnes);
        }
        return result;
      }
    }

    public double UtilityWeight_ClosedDrains
    {
      get
      {
        var result = 0.0;
        IQTechnicalEngine utilities = this._Terminal.Utilities;
        if (utilities != null)
        {
          result = utilities.Properties["ClosedDrainsWeight"].ToDouble(QUnitID.Mass_Tonnes);
        }
        return result;
      }
    }

    public double UtilityWeight_OpenDrains
    {
      get
      {
        var result = 0.0;
        IQTechnicalEngine utilities = this._Terminal.Utilities;
        if (utilities != null)
        {
          result = utilities.Properties["OpenDrainsWeight"].ToDouble(QUnitID.Mass_Tonnes);
        }
        return result;
      }
    }

    public double UtilityWeight_PlantAir
    {
      get
      {
        var result = 0.0;
        IQTechnicalEngine utilities = this._Terminal.Utilities;
        if (utilities != null)
        {
          result = utilities.Properties["PlantAirWeight"].ToDouble(QUnitID.Mass_Tonnes);
        }
        return result;
      }
    }

    public double UtilityWeight_InertGas
    {
      get
      {
        var result = 0.0;
        IQTechnicalEngine utilities = this._Terminal.Utilities;
        if (utilities != null)
        {
          result = utilities.Properties["InertGasWeight"].ToDouble(QUnitID.Mass_Tonnes);
        }
        return result;
      }
    }

    public double UtilityWeight_PlantWater
    {
      get
      {
        var result = 0.0;
        IQTechnicalEngine utilities = this._Terminal.Utilities;
        if (utilities != null)
        {
          result = utilities.Properties["PlantWaterWeight"].ToDouble(QUnitID.Mass_Tonnes);
        }
        return result;
      }
    }

    public double UtilityWeight_PlantSteam
    {
      get
      {
        var result = 0.0;
        IQTechnicalEngine utilities = this._Terminal.Utilities;
        if (utilities != null)
        {
          result = utilities.Properties["PlantSteamWeight"].ToDouble(QUnitID.Mass_Tonnes);
        }
        return result;
      }
    }

    public double UtilityWeight_Chemicals
    {
      get
      {
        var result = 0.0;
        IQTechnicalEngine utilities = this._Terminal.Utilities;
        if (utilities != null)
        {
          result = utilities.Properties["ChemicalsWeight"].ToDouble(QUnitID.Mass_Tonnes);
        }
        return result;
      }
    }

    public double UtilityWeight_DieselFuel
    {
      get
      {
        var result = 0.0;
        IQTechnicalEngine utilities = this._Terminal.Utilities;
        if (utilities != null)
        {
          result = utilities.Properties["DieselFuelWeight"].ToDouble(QUnitID.Mass_Tonnes);
        }
        return result;
      }
    }    

    public double UtilityPower_Firefighting_kW
    {
      // There is no null check here, so Utilities must exist when this is read.
      get { return this._Terminal.Utilities.UtilityPower_Firefighting_kW(); }
    }

    public ControlType Control
    {
      // ControlAndCommunications is not null-checked, and the stored integer is cast directly to
      // ControlType.
      get { return (ControlType)((IQTechnicalEngine)this._Terminal.ControlAndCommunications).Properties["ControlSystem"].ToInt(); }
    }

    /// <summary>
    /// Sums the oil, NGL, LPG and gasoline storage capacities in cubic metres; for example, 1000 +
    /// 200 + 0 + 300 gives 1500. Returns 0 when there is no product storage.
    /// </summary>
    public double TotalStorage_m3
    {
      get
      {
        var result = 0.0;
        IQTechnicalEngine productStorage = this._Terminal.ProductStorage;

        if (productStorage != null)
        {
          // The first capacity is assigned and the other three are added to it, so the total
          // covers all four products.
          result = productStorage.Properties["OilStorageCapacity"].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
          result += productStorage.Properties["NGLStorageCapacity"].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
          result += productStorage.Properties["LPGStorageCapacity"].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
          result += productStorage.Properties["GasolineStorageCapacity"].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
        }

        // Zero is the result when the terminal has no product storage.
        return result;
      }
    }

    #endregion
  }
}
