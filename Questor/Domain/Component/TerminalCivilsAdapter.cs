/*
 * Serves the civils estimate by reading named properties from a terminal's power generation,
 * product storage, utilities and product export subcomponents, converting each to a fixed unit:
 * square metres, metres or tonnes. Each getter reads through the terminal again on every call, and
 * the adapter keeps no state besides that terminal reference. Most getters check their
 * subcomponent for null and fall back to zero, or to Bullet for vessel types. The two power
 * generation and distribution area getters and the firefighting area getter skip some of these
 * checks. The storage getters share two private GetStorageValue overloads keyed by property name:
 * one for measurements in a unit, one for counts.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
  /// <summary>
  /// Gives the civils estimate the footprints, storage geometry, utility weights and loading arm
  /// data taken from a Terminal's subcomponents, returning zero when a subcomponent is absent.
  /// </summary>
  internal class TerminalCivilsAdapter : ITerminalCivilsAdapter
  {
    /// <summary>
    /// The only state, set once by the constructor; every getter reaches its subcomponent through
    /// this reference.
    /// </summary>
    private readonly Terminal _Terminal;

    /// <summary>
    /// Component is stored without a null check, and every getter dereferences it, so a null
    /// terminal only surfaces on the first property read.
    /// </summary>
    public TerminalCivilsAdapter(Terminal Component)
    {
      this._Terminal = Component;
    }

    #region ITerminalCivilsAdapter Members

    public double PowerDistributionAreaM2
    {
      get
      {
        // Zero is the fallback when the power generation and distribution engine is absent.
        var result = 0.0;
        // Only the inner engine is null-checked here, so PowerGeneration itself must not be null.
        IQTechnicalEngine powerGeneration = this._Terminal.PowerGeneration.PowerGenerationAndDistribution;
        if (powerGeneration != null)
        {
          result = powerGeneration.Properties["PowerDistributionArea"].ToDouble(QUnitID.Area_Square_metre);
        }
        return result;
      }
    }

    public double PowerGenerationAreaM2
    {
      get
      {
        var result = 0.0;
        // Same lookup path as PowerDistributionAreaM2, differing only in the property name read
        // below.
        IQTechnicalEngine powerGeneration = this._Terminal.PowerGeneration.PowerGenerationAndDistribution;
        if (powerGeneration != null)
        {
          result = powerGeneration.Properties["PowerGenerationArea"].ToDouble(QUnitID.Area_Square_metre);
        }
        return result;
      }
    }

    public double PowerUpsSystemAreaM2
    {
      get
      {
        var result = 0.0;
        // This getter null-checks PowerGeneration, unlike the two above, and
        // PowerGenerationAndDistribution, but not UpsSystem.
        var powerGeneration = this._Terminal.PowerGeneration?.PowerGenerationAndDistribution;
        if (powerGeneration != null)
        {
          // The UPS area comes from the UpsSystem object's AreaQValue rather than from a named
          // entry in Properties.
          result = powerGeneration.UpsSystem.AreaQValue.ToDouble(QUnitID.Area_Square_metre);
        }
        return result;
      }
    }

    public double StorageOil_TankDiameter_m
    {
      // Storage measurements go through the double GetStorageValue overload, with diameters and
      // lengths in metres.
      get { return this.GetStorageValue("OilTankDiameter", QUnitID.Length_Metres); }
    }

    public int StorageOil_NumTanks
    {
      // Passing only a name selects the int overload of GetStorageValue, so counts come back
      // through ToInt instead of a unit conversion.
      get { return GetStorageValue("OilNumTanks"); }
    }

    public double StorageGasoline_TankDiameter_m
    {
      get { return this.GetStorageValue("GasolineTankDiameter", QUnitID.Length_Metres); }
    }

    public int StorageGasoline_NumTanks
    {
      get { return GetStorageValue("GasolineNumTanks"); }
    }

    public PressurisedStorageVesselType StorageNGL_Type
    {
      get
      {
        // Bullet is reported when there is no product storage; otherwise the stored integer is
        // cast straight to the enum without any range check.
        var result = PressurisedStorageVesselType.Bullet;
        IQTechnicalEngine productStorage = this._Terminal.ProductStorage;
        if (productStorage != null)
        {
          // The NGL vessel type comes from the "NGLVesselType" property.
          result = (PressurisedStorageVesselType)productStorage.Properties["NGLVesselType"].ToInt();
        }
        return result;
      }
    }

    public double StorageNGL_Diameter_m
    {
      get { return this.GetStorageValue("NGLVesselDiameter", QUnitID.Length_Metres); }
    }

    public double StorageNGL_Length_m
    {
      get { return this.GetStorageValue("NGLVesselLength", QUnitID.Length_Metres); }
    }

    public int StorageNGL_NumVessels
    {
      get { return GetStorageValue("NGLNumVessels"); }
    }

    public PressurisedStorageVesselType StorageLPG_Type
    {
      get
      {
        var result = PressurisedStorageVesselType.Bullet;
        IQTechnicalEngine productStorage = this._Terminal.ProductStorage;
        if (productStorage != null)
        {
          // Mirrors StorageNGL_Type, but reads "LPGVesselType", with the same Bullet fallback and
          // unchecked cast.
          result = (PressurisedStorageVesselType)productStorage.Properties["LPGVesselType"].ToInt();
        }
        return result;
      }
    }

    public double StorageLPG_Diameter_m
    {
      get { return this.GetStorageValue("LPGVesselDiameter", QUnitID.Length_Metres); }
    }

    public double StorageLPG_Length_m
    {
      get { return this.GetStorageValue("LPGVesselLength", QUnitID.Length_Metres); }
    }

    public int StorageLPG_NumVessels
    {
      get { return GetStorageValue("LPGNumVessels"); }
    }

    /// <summary>
    /// Shared reader for double storage values in the given unit; returns 0.0 when the terminal has
    /// no product storage.
    /// </summary>
    private double GetStorageValue(string QValueName, QUnitID Unit)
    {
      // Zero is the fallback for every double storage value, so a terminal without product storage
      // reports zero diameters and lengths.
      var result = 0.0;
      IQTechnicalEngine productStorage = this._Terminal.ProductStorage;
      if (productStorage != null)
      {
        // The name must match a property on the product storage engine; the value is converted
        // into the caller's unit.
        result = productStorage.Properties[QValueName].ToDouble(Unit);
      }
      return result;
    }

    /// <summary>
    /// Integer overload used for tank and vessel counts; returns 0 when there is no product
    /// storage.
    /// </summary>
    private int GetStorageValue(string QValueName)
    {
      // Zero is the fallback for every storage count, so a terminal without product storage
      // reports no tanks or vessels.
      var result = 0;
      IQTechnicalEngine productStorage = this._Terminal.ProductStorage;
      if (productStorage != null)
      {
        // Counts are read as integers with no unit conversion.
        result = productStorage.Properties[QValueName].ToInt();
      }
      return result;
    }

    public double UtilityWeight_FuelGas
    {
      get
      {
        var result = 0.0;
        IQTechnicalEngine utilities = this._Terminal.Utilities;
        if (utilities != null)
        {
          // All utility weights are read in tonnes, and each getter returns 0.0 when the
          // terminal has no utilities.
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
          // Flare weight follows the same pattern as fuel gas, differing only in the property
          // name.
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

    public double UtilityFirefightingArea_m2
    {
      // There is no null check here, so Utilities must exist before firefighting area is
      // requested.
      get { return this._Terminal.Utilities.FirefightingArea_m2(); }
    }

    public int LoadingArmCount_Road
    {
      get
      {
        var result = 0;
        var productExport = this._Terminal.ProductExport;
        if (productExport != null)
        {
          // Road, rail and marine counts each fall back to zero when there is no product export.
          result = productExport.LoadingArmCount_Road;
        }
        return result;
      }
    }

    public int LoadingArmCount_Rail
    {
      get
      {
        var result = 0;
        var productExport = this._Terminal.ProductExport;
        if (productExport != null)
        {
          result = productExport.LoadingArmCount_Rail;
        }

        return result;
      }
    }

    public int LoadingArmCount_Marine
    {
      get
      {
        var result = 0;
        var productExport = this._Terminal.ProductExport;
        if (productExport != null)
        {
          result = productExport.LoadingArmCount_Marine;
        }
        return result;
      }
    }

    /// <summary>
    /// Returns 0.0 for any transport type when there is no product export; otherwise the area is
    /// taken from the export for that type.
    /// </summary>
    public double LoadingArmAreaM2(ProductTransportType prodTransType)
    {
      var result = 0.0;
      var productExport = this._Terminal.ProductExport;
      if (productExport != null)
      {
        // The area for each transport type comes from the export's own GetLoadingArmAreaM2.
        result = productExport.GetLoadingArmAreaM2(prodTransType);
      }
      return result;
    }

    public double OilPumpsArea_SqM
    {
      get
      {
        // The null-conditional and ?? 0 make a missing product export give an area of zero.
        return ((IProductExport)this._Terminal.ProductExport)?.OilPumpingArea_m2 ?? 0;
      }
    }

    public double NglPumpsArea_SqM
    {
      get
      {
        // The cast reaches the pumping and metering areas through the IProductExport interface,
        // and the int literal 0 is widened to double by the ?? operator.
        return ((IProductExport)this._Terminal.ProductExport)?.NglPumpingArea_m2 ?? 0;
      }
    }

    public double LpgPumpsArea_SqM
    {
      get
      {
        return ((IProductExport)this._Terminal.ProductExport)?.LpgPumpingArea_m2 ?? 0;
      }
    }

    public double GasolinePumpsArea_SqM
    {
      get
      {
        return ((IProductExport)this._Terminal.ProductExport)?.GasolinePumpingArea_m2 ?? 0;
      }
    }

    public double OilMeteringArea_SqM
    {
      get
      {
        // Metering areas follow the same pattern as the pumping areas, also giving zero without an
        // export.
        return ((IProductExport)this._Terminal.ProductExport)?.OilMeteringArea_m2 ?? 0;
      }
    }

    public double NglMeteringArea_SqM
    {
      get
      {
        return ((IProductExport)this._Terminal.ProductExport)?.NglMeteringArea_m2 ?? 0;
      }
    }

    public double LpgMeteringArea_SqM
    {
      get
      {
        return ((IProductExport)this._Terminal.ProductExport)?.LpgMeteringArea_m2 ?? 0;
      }
    }

    public double GasolineMeteringArea_SqM
    {
      get
      {
        return ((IProductExport)this._Terminal.ProductExport)?.GasolineMeteringArea_m2 ?? 0;
      }
    }

    #endregion
  }
}
