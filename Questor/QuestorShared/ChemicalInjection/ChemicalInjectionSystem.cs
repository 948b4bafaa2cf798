/*
 * Sizes one chemical injection system from a chemical's database row and the adapter's flows.
 * Calculate first reads the stream the chemical applies to and its opex unit cost id. It then
 * starts a chain in which each step writes one property and calls the next: dosage level, dosage
 * rate, storage capacity, tank count, pump count, and finally system weight and power requirement.
 * Each step returns a QValueList holding its own property plus everything changed further down, so
 * Recalculate can restart at one property and report every dependent value. Later steps read
 * earlier results back from _qPropTE, which is why the order matters.
 */
using System;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.QuestorShared.ChemicalInjection
{
  /// <summary>
  /// Calculation object for calculating the properties of a chemical injection system in ChemicalInjectionAndStorage
  /// </summary>
  public class ChemicalInjectionSystem : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
  {
    public static class PropertyName
    {
      public const string ChemicalId = "ChemicalId";
      public const string DosageLevel = "DosageLevel";
      public const string DosageRate = "DosageRate";
      public const string StorageCapacity = "StorageCapacity";
      public const string SystemWeight = "SystemWeight";
      public const string TankCount = "TankCount";
      public const string PumpCount = "PumpCount";
      public const string PowerRequirement = "PowerRequirement";
    }
    
    // ---------------------------------------------------

    private static QProperties _PropertyListForType;
    
    // ---------------------------------------------------

    static ChemicalInjectionSystem()
    {
      _PropertyListForType = GetPropertiesFromResource("RalnoTo.Questor.QuestorShared.SubComponents.ChemicalInjectionAndStorage.ChemicalInjectionSystem.QProperties.xml", typeof(PropertyName));
    }

    private void InitPropertiesInstance()
    {
      RefreshUnitCategoriesForProperties(_PropertyListForType, null);
    }

    public ChemicalInjectionSystem(string DisplayName, IChemicalInjectionSystemAdapter adapter)
      : base(DisplayName)
    {
      Init(adapter);
    }

    private void Init(IChemicalInjectionSystemAdapter adapter)
    {
      InitPropertiesInstance();
      Adapter = adapter;
    }

    /// <summary>
    /// Every database lookup in this class goes through the adapter's reader and table, keyed by
    /// ChemicalId.
    /// </summary>
    private DBReader TechnicalDatabase
    {
      get { return Adapter.TechnicalDatabase; }
    }

    public IChemicalInjectionSystemAdapter Adapter { get; private set; }

    public int ChemicalId
    {
      get { return _qPropTE[PropertyName.ChemicalId].ToInt(); }
    }

    public double DosageRate_ppm
    {
      get { return _qPropTE[PropertyName.DosageRate].ToDouble(QUnitID.Chemical_injection_dosage_rate_parts_per_million); }
    }

    // Mackay Redmond equation calculates weight only as a function of storage capacity e.g. tank volume
    // However for small tanks (which are most typical), the weight of the system is dominated by the pumps and basic tank size (~1 bbl)
    // We use a combination of volume weight, pump flow and pressure delta to estimate the system weight

    public double Weight_te
    {
      get { return _qPropTE[PropertyName.SystemWeight].ToDouble(QUnitID.Mass_Tonnes); }
    }

    public double PowerRequirement_kW
    {
      get { return _qPropTE[PropertyName.PowerRequirement].ToDouble(QUnitID.Mechanical_power_Kilowatts); }
    }

    /// <summary>
    /// Set only in Calculate; ChemicalFlow_bbld chooses its flow source from it, so the sizing
    /// chain relies on Calculate having run first.
    /// </summary>
    public ChemicalInjectionStream AppliesToStream { get; private set; }
    public DataItem OpexUnitCostId { get; private set; }

    private QValueList CalculateDosageLevel()
    {
      QValue prop = _qPropTE[PropertyName.DosageLevel];
      // The adapter decides the level for this chemical; it is stored as an int and cast back to
      // ChemicalInjectionDosageLevel in CalculateDosageRate.
      prop.Parse((int)Adapter.GetDosageLevel(ChemicalId));

      var props = new QValueList(prop);
      props.Append(CalculateDosageRate());

      return props;
    }

    private QValueList CalculateDosageRate()
    {
      QValue qPropDosageRate = _qPropTE[PropertyName.DosageRate];

      double dosageRate;
      // Reads the level already stored in the property rather than taking a parameter, so a
      // Recalculate on DosageRate uses whatever level is currently set.
      ChemicalInjectionDosageLevel dosageLevel = (ChemicalInjectionDosageLevel)_qPropTE[PropertyName.DosageLevel].ToInt();
      if (dosageLevel == ChemicalInjectionDosageLevel.None)
      {
        // None skips the database and forces a zero rate, which in turn gives zero flow, storage,
        // tanks, pumps, weight and power further down the chain.
        dosageRate = 0.0;
      }
      else
      {
        tblUtilitiesChemicalInjection fieldId;
        switch (dosageLevel)
        {
          case ChemicalInjectionDosageLevel.Low:
            fieldId = tblUtilitiesChemicalInjection.DosageRateLow_ppm;
            break;

          case ChemicalInjectionDosageLevel.Medium:
            fieldId = tblUtilitiesChemicalInjection.DosageRateMed_ppm;
            break;

          case ChemicalInjectionDosageLevel.High:
            fieldId = tblUtilitiesChemicalInjection.DosageRateHigh_ppm;
            break;

          default:
            throw new InvalidOperationException(String.Format("Unknown chemical injection dosage level {0}", dosageLevel.ToString()));
        }

        // Looks up the ppm column for the chosen level in the row whose ChemicalDBID equals
        // ChemicalId.
        dosageRate = TechnicalDatabase.GetItemFromTable(Adapter.TechnicalDatabaseTable,
          ChemicalId, tblUtilitiesChemicalInjection.ChemicalDBID, fieldId, QUnitID.Chemical_injection_dosage_rate_parts_per_million);
      }

      qPropDosageRate.Parse(dosageRate, QUnitID.Chemical_injection_dosage_rate_parts_per_million);

      var props = new QValueList(qPropDosageRate);
      props.Append(CalculateStorageCapacity());

      return props;
    }

    // This follows DOTS - Mackay-Redmond with resupply period plus buffer period plus 15% margin
    private QValueList CalculateStorageCapacity()
    {
      QValue qPropStorageCapacity = _qPropTE[PropertyName.StorageCapacity];

      // With a chemical flow of 5.88 bbl/d, a 30-day resupply and a 7-day buffer, capacity is 5.88
      // × 37 × 1.15 ≈ 250 bbl.
      double storageCapacity = ChemicalFlow_bbld * (Adapter.ResupplyPeriod_day 
                                                 + Adapter.BufferPeriod_day) * 1.15;

      qPropStorageCapacity.Parse(storageCapacity, QUnitID.Liquid_volume_Oil_barrels);

      var props = new QValueList(qPropStorageCapacity);
      props.Append(CalculateTankCount());
      
      return props;
    }

    private QValueList CalculateTankCount()
    { 
      QValue qPropTankCount = _qPropTE[PropertyName.TankCount];

      double totalStorageCapacity = _qPropTE[PropertyName.StorageCapacity].ToDouble(QUnitID.Liquid_volume_Oil_barrels);

      int tankCount;
      // Any positive capacity gives at least two tanks: 10 bbl divides to about 0.17 and 250 bbl
      // to about 4.2, and after Maths.RoundUp any count below 2 is raised to 2. Zero or negative
      // capacity gives no tanks.
      if (totalStorageCapacity > 0)
      {
        tankCount = Maths.RoundUp(totalStorageCapacity / 59.5238095238095238);
        tankCount = Math.Max(2, tankCount);
      }
      else
      {
        tankCount = 0;
      }

      qPropTankCount.Parse(tankCount);

      var props = new QValueList(qPropTankCount);
      props.Append(CalculatePumpCount());

      return props;
    }

    private QValueList CalculatePumpCount()
    { 
      QValue qPropPumpCount = _qPropTE[PropertyName.PumpCount];

      int pumpCount;
      int tankCount = _qPropTE[PropertyName.TankCount].ToInt();
      if (tankCount > 0)
      {
        // Pumps per tank come from the chemical's row and are truncated to int; the database is
        // queried only when there are tanks.
        int pumpsPerTank = (int)TechnicalDatabase.GetItemFromTable(Adapter.TechnicalDatabaseTable, ChemicalId, 
          tblUtilitiesChemicalInjection.ChemicalDBID, tblUtilitiesChemicalInjection.PumpsPerTank);

        pumpCount = tankCount * pumpsPerTank;   
      }
      else
      {
        pumpCount = 0;
      }
      
      qPropPumpCount.Parse(pumpCount);
      
      var props = new QValueList(qPropPumpCount);
      // The pump count is stored before these two calls because both read PumpCount back from the
      // property; weight also reads TankCount and StorageCapacity set earlier in the chain.
      props.Append(CalculateSystemWeight());
      props.Append(CalculatePowerRequirement());

      return props;
    }

    private QValueList CalculateSystemWeight()
    {
      QValue qPropWeight = _qPropTE[PropertyName.SystemWeight];

      double systemWeight;
      double chemicalInjectionDosageRate = _qPropTE[PropertyName.DosageRate].ToDouble(QUnitID.Chemical_injection_dosage_rate_parts_per_million);
      // A zero dosage rate or zero tanks gives zero weight without evaluating the formulas.
      if (chemicalInjectionDosageRate > 0)
      {
        double totalStorageCapacity = _qPropTE[PropertyName.StorageCapacity].ToDouble(QUnitID.Liquid_volume_Oil_barrels);
        int tankCount = _qPropTE[PropertyName.TankCount].ToInt();

        if (tankCount > 0)
        {
          // Capacity is split evenly across tanks and 42.0 converts barrels to gallons, e.g. 250
          // bbl over 5 tanks is 50 bbl or 2100 gal per tank.
          double individualTankCapacity = totalStorageCapacity / tankCount;
          double drumWeight;
          double individualTankCapacity_gal = individualTankCapacity * 42.0;
          // For 2100 gal, a plastic drum gives 0.000129 × 2100 + 0.3215 ≈ 0.59 te, while the other
          // branch gives 0.0022 × 2100 × 1.102311 ≈ 5.09 te, which has no fixed offset.
          if (Adapter.PlasticTanks)
          {
            drumWeight = 0.000129 * individualTankCapacity_gal + 0.3215;
          }
          else
          {
            drumWeight = .0022 * individualTankCapacity_gal * 1.102311;
          }

          double chemicalInjectionPumpFlow_gpm = ChemicalFlow_bbld * 42.0 / 24.0;
          double weightFactor = Adapter.PumpWeightFactor;

          // Per-pump weight grows linearly with the flow derived from ChemicalFlow_bbld and is
          // scaled by the adapter's PumpWeightFactor; it is multiplied by PumpCount, not by the
          // tank count.
          double pumpWeight = (.0044 * chemicalInjectionPumpFlow_gpm + .0518 + .0180) * weightFactor;
          
          double totalTankWeight = drumWeight * tankCount;

          int pumpCount = _qPropTE[PropertyName.PumpCount].ToInt();
          double totalPumpWeight = pumpWeight * pumpCount;
          
          double totalChemicalInjectionWeight = totalTankWeight + totalPumpWeight;
          systemWeight = totalChemicalInjectionWeight;
        }
        else
        {
          systemWeight = 0;
        }
      }
      else
      {
        systemWeight = 0;
      }
        
		  qPropWeight.Parse(systemWeight, QUnitID.Mass_Tonnes);
      
      return new QValueList(qPropWeight);
    }

    private QValueList CalculatePowerRequirement()
    { 
      QValue qPropPowerRequirement = _qPropTE[PropertyName.PowerRequirement];

      double powerRequirement;
      int pumpCount = _qPropTE[PropertyName.PumpCount].ToInt();
      // Power is linear in both pump count and per-pump flow, so doubling either doubles the
      // result; all other factors are constants.
      if (pumpCount > 0)
        {
          double chemicalInjectionPumpFlow_gpm = ChemicalFlow_bbld * 42.0 / 24.0;

          double horsePower = (double)pumpCount * chemicalInjectionPumpFlow_gpm * 0.003785412 * 300.0 * 0.06894757 * 100000.0 / 3600.0 / 1000.0 / 0.4;
          powerRequirement = horsePower;
        }
        else
        {
          powerRequirement = 0;
        } 

      qPropPowerRequirement.Parse(powerRequirement, QUnitID.Mechanical_power_Kilowatts);

      return new QValueList(qPropPowerRequirement);
    }

    private double ChemicalFlow_bbld
    {
      get
      {
        double chemicalFlow;

        // The rate is read from the property, so DosageRate must be calculated before any step
        // that uses this flow.
        double chemicalInjectionDosageRate = _qPropTE[PropertyName.DosageRate].ToDouble(QUnitID.Chemical_injection_dosage_rate_parts_per_million);
  
        // Any stream other than Gas is treated as liquid; LiquidFlow_Mbbl then throws for a stream
        // it does not list.
        if (IsFlowLiquid)
        {
          // Example: 50 Mbbl/d at 100 ppm gives 50 × 100 / 1000 = 5, which the division by 0.85
          // below raises to about 5.88 bbl/d; that division applies to gas too.
          chemicalFlow = LiquidFlow_Mbbl * chemicalInjectionDosageRate / 1000.0;
        }
        else
        {
          chemicalFlow = GasFlow_MMscfd * chemicalInjectionDosageRate / 158.987304;
        }

        chemicalFlow /= 0.85;

        return chemicalFlow;
      }
    }
    
    private bool IsFlowLiquid
    {
      get {	return ! (AppliesToStream == ChemicalInjectionStream.Gas); }
    }    
    
    private double LiquidFlow_Mbbl
    {
      get
      {
        // Maps each listed liquid stream to the adapter's matching flow; any other value reaches
        // the default and throws.
        switch (AppliesToStream)
	      {
          case ChemicalInjectionStream.Oil:
            return Adapter.OilFlow_Mbbld;
          
          case ChemicalInjectionStream.InjectionWater:
            return Adapter.InjectionWaterFlow_Mbbld;

          case ChemicalInjectionStream.ProducedWater:
            return Adapter.ProducedWaterFlow_Mbbld;

          case ChemicalInjectionStream.Ballast:
            return Adapter.BallastFlow_Mbbld;

          default:
            throw new InvalidOperationException(String.Format("Invalid liquid flow type for chemical injection {0}", AppliesToStream));
	      }
      }
    }
  
    private double GasFlow_MMscfd
    {
      get 
      { 
        // Only Gas returns a value; any other stream throws.
        if (AppliesToStream == ChemicalInjectionStream.Gas)
        {
          return Adapter.GasFlow_MMscfd;
        }

        throw new InvalidOperationException(String.Format("Invalid gas flow type for chemical injection {0}", AppliesToStream));
     }
    }


    #region IQTechnicalEngine Members

    void IQTechnicalEngine.Calculate()
		{
      // Both values come from the chemical's database row and are set before CalculateDosageLevel
      // because the flow used throughout the chain is chosen by AppliesToStream.
      AppliesToStream = (ChemicalInjectionStream)TechnicalDatabase.GetItemFromTable(Adapter.TechnicalDatabaseTable
        , ChemicalId, tblUtilitiesChemicalInjection.ChemicalDBID, tblUtilitiesChemicalInjection.AppliesToStream);
      // The table value is truncated to int before the cast to DataItem.
      OpexUnitCostId = (DataItem)(int)TechnicalDatabase.GetItemFromTable(Adapter.TechnicalDatabaseTable
        , ChemicalId, tblUtilitiesChemicalInjection.ChemicalDBID, tblUtilitiesChemicalInjection.ChemicalUnitCostId);

      CalculateDosageLevel();
    }

    QProperties IQTechnicalEngine.Properties
    {
      get { return _qPropTE; }
      set { _qPropTE = value; }
    }

    public QValueList Recalculate(QValue ValueToRecalculate)
    {
      QValueList recalcProps = null;

			// Each case restarts the chain at that property, so later properties are recomputed
			// too, and StorageCapacity is recomputed from flow, replacing any value set in it.
			// SystemWeight recomputes only itself. TankCount, PumpCount, PowerRequirement or any
			// other name return null.
			switch (ValueToRecalculate.Name)
			{
        case PropertyName.DosageLevel:
          recalcProps = CalculateDosageLevel();
          break;
          
        case PropertyName.DosageRate:
          recalcProps = CalculateDosageRate();
          break;
          
        case PropertyName.StorageCapacity:
          recalcProps = CalculateStorageCapacity();
          break;
          
        case PropertyName.SystemWeight:
          recalcProps = CalculateSystemWeight();
          break;
			}
      return recalcProps;
    }

    #endregion
  }
}
