/*
 * Computes shared power generation: from the adapter's power demand, ambient temperature and
 * elevation it derives derating, derated and design power, driver count, duty percent per
 * generator, driver type and model, then weights and areas, and it keeps UPS, waste heat recovery
 * and OTSG sub-components in its sub-project. The Calculate methods form a cascade in which each
 * sets its own QValue and then appends the results of the next downstream method, so
 * CalculateTechnical or Recalculate returns every value it touched as one QValueList. All steps
 * read and write the shared _qPropTE property set, and _RecalculatingDriverType carries state from
 * Recalculate into CalculateDriverType. UnitRate and the nested EquipmentList read the computed
 * values afterwards.
 */
using System;
using System.Collections.Specialized;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical.Calculations;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.Domain.Project;
using DevelopmentLocation = RalnoTo.Questor.QuestorShared.DevelopmentLocation;
using PowerGenerationType = RalnoTo.Questor.Domain.Component.PowerGenerationType;
using PowerDriverType = RalnoTo.Questor.QuestorShared.PowerDriverType;

namespace RalnoTo.Questor.QuestorShared
{
  /// <summary>
  /// Each interface is implemented in its own region below, and each delegates into the private
  /// calculation cascade or into the sub-project that holds the sub-components.
  /// </summary>
  public class PowerShared :
    QFieldDevSubComponent,
    IQTechnicalEngine,
    IRecalculable,
    IContainerComponent,
    Domain.Component.EquipmentList.IEquipmentSubSystem,
    IVersionCompatibilityMissingQValue,
    IGasTurbineCount
  {
    #region Fields

    /// <summary>
    /// Property definitions shared by every instance, read from an embedded XML resource together
    /// with the PropertyName type. The static constructor adds microturbine choices to this list,
    /// and InitPropertiesInstance passes it to RefreshUnitCategoriesForProperties for each
    /// instance.
    /// </summary>
    private static QProperties _PropertyListForType = GetPropertiesFromResource("RalnoTo.Questor.QuestorShared.SubComponents.PowerShared.QProperties.xml", typeof(PropertyName));
    /// <summary>
    /// These names are the keys into _qPropTE and the case labels in Recalculate. Renaming a
    /// constant changes which property a calculation reads and which recalculation branch runs.
    /// </summary>
    public static class PropertyName
    {
      public const string DeratingAmbientTemperature = "DeratingAmbientTemperature";
      public const string DeratingFactor = "DeratingFactor";
      public const string CapacityTotalPowerDerated = "CapacityTotalPowerDerated";
      public const string PowerFactor = "PowerFactor";
      public const string CapacityDesignPower = "CapacityDesignPower";
      public const string CapacityTraining = "CapacityTraining";
      public const string CapacitySparing = "CapacitySparing";
      public const string DriverType = "DriverType";
      public const string DriverTurbineType = "DriverTurbineType";
      public const string DriverTurbineTypeName = "DriverTurbineTypeName";
      public const string DriverMicroturbineType = "DriverMicroturbineType";
      public const string DriverPower = "DriverPower";
      public const string WeightGeneratorSet = "WeightGeneratorSet";
      public const string WeightDistribution = "WeightDistribution";
      public const string WeightEmergency = "WeightEmergency";
      public const string PowerDistributionArea = "PowerDistributionArea";
      public const string PowerGenerationArea = "PowerGenerationArea";

      // Supports legacy version-compatibility feature. See IVersionCompatibilityMissingQValue interface.
      internal static class Legacy
      {
        /// <summary>
        /// Name of a value that older saved data may hold. ProvideMissingQValue maps it onto
        /// PowerFactor and queues a migrator that inverts the stored number.
        /// </summary>
        public const string DeratedPowerToDesignPowerFactor = "DeratedPowerToDesignPowerFactor";
      }
    }
    /// <summary>
    /// Source of the external inputs: location, elevation, power demands, power type, driver
    /// preference and which sub-components are supported. Only the two-argument constructor sets
    /// it, and almost every calculation dereferences it.
    /// </summary>
    private readonly IPowerSharedAdapter _Adapter;
    /// <summary>
    /// True only while Recalculate is handling a DriverType change. CalculateDriverType reads it
    /// once to rerun derating and clears it, and both CalculateTechnical and Recalculate reset it
    /// at the start of each run.
    /// </summary>
    private bool _RecalculatingDriverType = false;
    #endregion


    /// <summary>
    /// Runs once per type before first use, so the microturbine enumerated values are added to the
    /// shared DriverMicroturbineType definition a single time rather than once per instance.
    /// </summary>
    static PowerShared()
    {
      MicroturbineHelper.AddMicroturbineEnumeratedValues(_PropertyListForType[PropertyName.DriverMicroturbineType]);
    }
    /// <summary>
    /// Refreshes unit categories from the type-level list, then lets the turbine data set up the
    /// DriverTurbineType property. Because it calls Turbine, Turbine must already be assigned when
    /// this runs.
    /// </summary>
    private void InitPropertiesInstance()
    {
      RefreshUnitCategoriesForProperties(_PropertyListForType, null);

      Turbine.InitTurbineProperty(_qPropTE[PropertyName.DriverTurbineType]);
    }

    public PowerShared(string DisplayName)
      : base(DisplayName)
    {
      Init(DisplayName);
    }

    /// <summary>
    /// Turbine is built from the adapter's location before Init runs, because
    /// InitPropertiesInstance calls Turbine.InitTurbineProperty. The design power validator is
    /// attached only after Init.
    /// </summary>
    public PowerShared(string DisplayName, IPowerSharedAdapter adapter)
      : base(DisplayName, adapter)
    {
      _Adapter = adapter;
      Turbine = new TurbineGeneratorDriveData(Adapter.Location);

      Init(DisplayName);

      // The validator receives the DriverType property itself, not its current value, together
      // with a flag that is true only for an offshore location.
      _qPropTE[PropertyName.CapacityDesignPower].Validator = new DesignPowerValidator(_qPropTE[PropertyName.DriverType], Adapter.Location == DevelopmentLocation.Offshore);
    }

    /// <summary>
    /// Sets up the instance properties, then creates the sub-project, named after the display name
    /// with "SubProject" appended, that later holds the UPS, WHRU and OTSG sub-components.
    /// </summary>
    private void Init(string displayName)
    {
      InitPropertiesInstance();
      subProject = new QFieldDevSubProject(displayName + "SubProject");
    }

    /// <summary>
    /// IQTechnicalEngine.Calculate uses this method. The defaults are simply the result of a full
    /// technical calculation, and the returned list is discarded.
    /// </summary>
    private void LoadDefaults()
    {
      CalculateTechnical();
    }

    #region PublicMethods

    /// <summary>
    /// Numeric codes for each sub-component kind. IContainerComponent.CreateSubComponent casts the
    /// incoming int to this enum, and the private CreateSubComponent stores the code in
    /// SubComponentSubType.
    /// </summary>
    public enum SubComponents
    {
      PowerUps = 99,
      WasteHeatRecovery = 123,
      Otsg = 150
    }

    #endregion

    #region CalculationMethods

    /// <summary>
    /// First step of the cascade. For GenerationAndDistribution the temperature is the adapter's
    /// maximum monthly ambient value in °C. For any other power type the temperature is nulled, and
    /// the derating factor that follows is nulled as well.
    /// </summary>
    private QValueList CalculateAmbientTemperature(PowerGenerationType GenType, QValue AmbientTemperature)
    {
      if (GenType == PowerGenerationType.GenerationAndDistribution)
      {
        AmbientTemperature.Parse(_Adapter.MaxMonthlyAmbientTemperature_degC, QUnitID.Temperature_Degrees_Centigrade);
      }
      else
      {
        AmbientTemperature.ResetToNull();
      }

      QValueList Updates = new QValueList(AmbientTemperature);

      // The cascade always continues to the derating factor, because that factor depends on the
      // temperature just stored.
      Updates.Append(CalculateDeratingFactor(GenType, _qPropTE[PropertyName.DeratingFactor]));


      return Updates;;
    }

    /// <summary>
    /// Derating applies only when power is generated locally by a turbine or microturbine driver.
    /// In that case the factor comes from TurbineDerating, using the stored ambient temperature and
    /// the adapter's elevation in metres. Gas-engine drivers and other power types leave the factor
    /// null.
    /// </summary>
    private QValueList CalculateDeratingFactor(PowerGenerationType GenType, QValue DeratingFactor)
    {
      if (GenType == PowerGenerationType.GenerationAndDistribution)
      {
        var driverType = (PowerDriverType)_qPropTE[PropertyName.DriverType].ToInt();

        if (driverType == PowerDriverType.Turbine ||
            driverType == PowerDriverType.Microturbine)
        {
          double ambientTemperature = _qPropTE[PropertyName.DeratingAmbientTemperature].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
          double elevation = _Adapter.Elevation_m;
          // The temperature is read back from the property rather than passed in, so it reflects
          // what CalculateAmbientTemperature stored just before.
          double derating = Core.Technical.TurbineDerating.Calculate(ambientTemperature, elevation);
          DeratingFactor.Parse(derating);
        }
        else
        {
          DeratingFactor.ResetToNull();
        }
      }
      else
      {
        DeratingFactor.ResetToNull();
      }

      QValueList Updates = new QValueList(DeratingFactor);

      Updates.Append(CalculateTotalPowerDerated(GenType, _qPropTE[PropertyName.CapacityTotalPowerDerated]));

      return Updates;
    }

    /// <summary>
    /// Converts the adapter's total demand from kW to MW and divides by the derating factor, so
    /// derating increases the power to install. Example: 12000 kW with a factor of 0.8 gives 12 /
    /// 0.8 = 15 MW. This step runs for every power type, not only local generation.
    /// </summary>
    private QValueList CalculateTotalPowerDerated(PowerGenerationType GenType, QValue Power)
    {
      double power_kW = _Adapter.TotalPowerDemand_kW;
      double powerUnFactor = power_kW / 1000;
      double deratePower = _qPropTE[PropertyName.DeratingFactor].ToDouble(QUnitID.Dimensionless_Dimensionless);
      // A zero or negative factor would cause a division by zero or flip the sign, so it is
      // replaced by 1.0, which means no derating.
      if (deratePower <= 0.0)
      {
        deratePower = 1.0;
      }

      double powerDeratedFactor = powerUnFactor / deratePower;

      // The result is stored in MW, and CalculateDesignPower reads it back in the same unit.
      Power.Parse(powerDeratedFactor, QUnitID.Mechanical_power_Megawatts);

      QValueList Updates = new QValueList(Power);

      Updates.Append(CalculatePowerFactor(GenType, _qPropTE[PropertyName.PowerFactor]));

      return Updates;
    }

    /// <summary>
    /// Gives the power factor the fixed value 0.83 before continuing to design power. No input
    /// affects it.
    /// </summary>
    private QValueList CalculatePowerFactor(PowerGenerationType GenType, QValue PowerFactor)
    {
      PowerFactor.Parse(0.83);

      QValueList Updates = new QValueList(PowerFactor);

      Updates.Append(CalculateDesignPower(GenType, _qPropTE[PropertyName.CapacityDesignPower]));

      return Updates;
    }

    /// <summary>
    /// Design power is the derated power divided by the power factor; 15 MW with 0.83 gives about
    /// 18.07 MW. When the power factor reads as zero or less, design power keeps its previous
    /// value. Three branches follow: driver count (continuing through sparing, driver type and
    /// models), distribution weight, and the sub-components.
    /// </summary>
    private QValueList CalculateDesignPower(PowerGenerationType GenType, QValue DesignPower)
    {
      double powerUnFactor = _qPropTE[PropertyName.CapacityTotalPowerDerated].ToDouble(QUnitID.Mechanical_power_Megawatts);
      double powerFactor = _qPropTE[PropertyName.PowerFactor].ToDouble(QUnitID.Dimensionless_Dimensionless);
      if (powerFactor > 0)
      {
        double designPower = powerUnFactor / powerFactor;
        DesignPower.Parse(designPower, QUnitID.Mechanical_power_Megawatts);
      }

      QValueList Updates = new QValueList(DesignPower);

      Updates.Append(CalculateTraining(GenType, DesignPower, _qPropTE[PropertyName.CapacityTraining]));

      Updates.Append(CalculateDistributionWeight(_qPropTE[PropertyName.CapacityDesignPower],
        _qPropTE[PropertyName.CapacityTotalPowerDerated],
        _qPropTE[PropertyName.WeightDistribution]));

      // CalculateDriverType, reached further down this same chain, also calls
      // CalculateSubcomponents, so in a full cascade the sub-components are calculated more than
      // once.
      Updates.Append(CalculateSubcomponents());

      return Updates;
    }

    /// <summary>
    /// The driver (train) count is computed only for local generation with positive design power,
    /// using the helper that matches the current driver type. It reads the driver type as it was
    /// before CalculateDriverType runs later in the chain. In any other case the count is nulled,
    /// and sparing is nulled after it.
    /// </summary>
    private QValueList CalculateTraining(PowerGenerationType GenType, QValue DesignPower, QValue Training)
    {
      double designPowerMW = DesignPower.ToDouble(QUnitID.Mechanical_power_Megawatts);
      if (GenType == PowerGenerationType.GenerationAndDistribution &&
        designPowerMW > 0)
      {
        int numberOfDrivers = 0;
        var driverType = (PowerDriverType)_qPropTE[PropertyName.DriverType].ToInt();
        if (driverType == PowerDriverType.Turbine)
        {
          // Turbine counts use the turbine model data. Microturbine and gas-engine counts use the
          // location's cost database and an offshore flag.
          numberOfDrivers = PowerGenerationCommon.NumberOfTurbineDrivers(designPowerMW, Turbine);
        }
        else if (driverType == PowerDriverType.Microturbine)
        {
          numberOfDrivers = PowerGenerationCommon.NumberOfMicroturbineDrivers(designPowerMW, _Adapter.Location == DevelopmentLocation.Offshore, PowerSharedCostDatabase);
        }
        else // Gas driven engines
        {
          numberOfDrivers = PowerGenerationCommon.NumberOfGasEngineDrivers(designPowerMW, _Adapter.Location == DevelopmentLocation.Offshore, PowerSharedCostDatabase);
        }

        Training.Parse(numberOfDrivers);
      }
      else
      {
        Training.ResetToNull();
      }

      QValueList Updates = new QValueList(Training);

      // Training is read after this method has set or nulled it, so sparing sees the new count.
      Updates.Append(CalculateSparing(GenType, Training.ToInt(), _qPropTE[PropertyName.CapacitySparing]));

      return Updates;
    }

    /// <summary>
    /// Sparing holds the duty percent each generator must carry. It is set only for local
    /// generation with at least one driver; otherwise it is nulled.
    /// </summary>
    private QValueList CalculateSparing(PowerGenerationType GenType, int Training, QValue Sparing)
    {
      if (GenType == PowerGenerationType.GenerationAndDistribution
        && Training > 0)
      {
        double sparing = DutyPercentPerGenerator(Training);
        Sparing.Parse(sparing);
      }
      else
      {
        Sparing.ResetToNull();
      }

      QValueList Updates = new QValueList(Sparing);

      Updates.Append(CalculateDriverType(GenType, _qPropTE[PropertyName.DriverType]));

      return Updates;
    }

    /// <summary>
    /// One driver is treated as spare, so the load is shared by NumberOfDrivers - 1 machines.
    /// Example: 3 drivers give 1/2 × 100 = 50% and 5 give 25%. Two drivers give 100% by the
    /// formula, and 1 or fewer fall back to 100%, which avoids a division by zero.
    /// </summary>
    private static double DutyPercentPerGenerator(int NumberOfDrivers)
    {
      double dutyPercent = 100;

      int effectiveDrivers = NumberOfDrivers - 1;
      if (effectiveDrivers >= 1)
      {
        dutyPercent = 1.0 / effectiveDrivers * 100.0;
      }

      return dutyPercent;
    }
    /// <summary>
    /// Chooses the driver type from the adapter's preference: a fixed choice for DieselOrGas or
    /// Turbine, or, with no preference, a decision on design power. Only the values 1 and 2 are set
    /// here. Without local generation, or with zero design power, the type is nulled. The previous
    /// type is captured first so that a change can be detected.
    /// </summary>
    private QValueList CalculateDriverType(PowerGenerationType GenType, QValue DriverType)
    {
      double designPowerMW = _qPropTE[PropertyName.CapacityDesignPower].ToDouble(QUnitID.Mechanical_power_Megawatts);

      var oldDriverType = (PowerDriverType)DriverType.ToInt();

      if (GenType == PowerGenerationType.GenerationAndDistribution
        && designPowerMW > 0)
      {
        switch (_Adapter.DriverTypePreference)
        {
          case PowerDriverTypePreference.DieselOrGas:
            DriverType.Parse(2); // diesel
            break;

          case PowerDriverTypePreference.Turbine:
            DriverType.Parse(1); // gas turbine
            break;

          case PowerDriverTypePreference.NoPreference: // Standard Algorithm
            // With no preference, PowerGenerationCommon.UseTurbine decides from the design power
            // alone.
            if (PowerGenerationCommon.UseTurbine(designPowerMW))
            {
              DriverType.Parse(1); // gas turbine
            }
            else
            {
              DriverType.Parse(2); // diesel
            }
            break;

          default:
            // A new preference value needs its own case; otherwise every cascade that reaches this
            // point throws.
            throw new ApplicationException("Unknown power driver type preference.");
        }
      }
      else
      {
        // we are either not local gen or design power is 0
        DriverType.ResetToNull();
      }

      QValueList Updates = new QValueList(DriverType);

      // When Recalculate requested a driver type change, the flag is cleared before recursing. The
      // nested pass through CalculateDeratingFactor then reaches this method with the flag false
      // and takes the other branch, which sets the models. If the flag were not cleared, each pass
      // would call derating again and recurse without end.
      if (_RecalculatingDriverType)
      {
        _RecalculatingDriverType = false; // The driver type is the only recalculable property
        // that changes the derating calculation.
        Updates.Append(CalculateDeratingFactor(GenType, _qPropTE[PropertyName.DeratingFactor]));
      }
      else
      {
        // Derating depends on the driver type, so a change reruns the cascade from the derating
        // factor. The nested pass finds the type unchanged for the same inputs and does not
        // recurse again.
        if ((int)oldDriverType != DriverType.ToInt())
        {
          Updates.Append(CalculateDeratingFactor(GenType, _qPropTE[PropertyName.DeratingFactor]));
        }

        // Both model steps run for every driver type; each sets its model for its own type and
        // nulls it otherwise. The turbine step runs first, and the microturbine step's name and
        // rating updates leave the turbine's values in place.
        Updates.Append(CalculateTurbineType(DriverType, _qPropTE[PropertyName.DriverTurbineType]));
        Updates.Append(CalculateMicroturbineType(DriverType, _qPropTE[PropertyName.DriverMicroturbineType]));
      }

      Updates.Append(CalculateSubcomponents());

      return Updates;
    }

    /// <summary>
    /// For a microturbine driver, picks a model from the location's microturbine table using the
    /// per-generator duty power, which is design power × sparing / 100. Example: 2 MW at 50% looks
    /// up 1 MW. If the duty exceeds the largest table power, a warning is raised but the model is
    /// still stored. A null or other driver type nulls the model.
    /// </summary>
    private QValueList CalculateMicroturbineType(QValue DriverType, QValue MicroturbineType)
    {
      if (DriverType.IsNull)
      {
        MicroturbineType.ResetToNull();
      }
      else if (DriverType.ToInt() == (int)PowerDriverType.Microturbine)
      {
        double designPower_MW = _qPropTE[PropertyName.CapacityDesignPower].ToDouble(QUnitID.Mechanical_power_Megawatts);
        double spareFactor = _qPropTE[PropertyName.CapacitySparing].ToDouble();
        // Sparing is read without a unit, as a plain percentage.
        double designDutyPower_MW = designPower_MW * spareFactor / 100.0;
        double microTurbineMaxPower_MW;
        int selectedMicroType;
        if (_Adapter.Location == DevelopmentLocation.Offshore)
        {
          microTurbineMaxPower_MW = CostDatabase.GetMaxFromTable(tblTXMicroturbines.Equipment_Description,
              tblTXMicroturbines.Power__MW,
              tblTXMicroturbines.Power__MW,
              QUnitID.Mechanical_power_Megawatts);

          selectedMicroType = (int)CostDatabase.GetItemFromTable(tblTXMicroturbines.Equipment_Description, designDutyPower_MW,
              tblTXMicroturbines.Power__MW,
              QUnitID.Mechanical_power_Megawatts,
              tblTXMicroturbines.EquipmentID,
              QUnitID.Dimensionless_Dimensionless);
        }
        else if (_Adapter.Location == DevelopmentLocation.Onshore)
        {
          microTurbineMaxPower_MW = CostOnshoreDatabase.GetMaxFromTable(tblOnMicroturbines.Description,
              tblOnMicroturbines.Power__MW,
              tblOnMicroturbines.Power__MW,
              QUnitID.Mechanical_power_Megawatts);

          selectedMicroType = (int)CostOnshoreDatabase.GetItemFromTable(tblOnMicroturbines.Description, designDutyPower_MW,
              tblOnMicroturbines.Power__MW,
              QUnitID.Mechanical_power_Megawatts,
              tblOnMicroturbines.EquipmentID,
              QUnitID.Dimensionless_Dimensionless);
        }
        else
        {
          // Only Offshore and Onshore have tables. Any other location throws here, as in every
          // other location switch in this class.
          throw new ArgumentOutOfRangeException("Development location", _Adapter.Location,
                                                "Unknown location for shared power component.");
        }

        // The maximum is taken across the whole table, so the warning depends only on the duty
        // power and not on the row selected.
        if (designDutyPower_MW > microTurbineMaxPower_MW)
        {
          var qm = new QMessageEventArgs(QMessageType.Warning, "Design power requirement is larger than the power output of the most powerful turbine driver.");
          RaiseMessage(qm);
        }
        MicroturbineType.Parse(selectedMicroType);
      }
      else
      {
        MicroturbineType.ResetToNull();
      }

      QValueList Updates = new QValueList(MicroturbineType);

      // Name and rating both receive the microturbine model. For a turbine driver they find a null
      // model and leave the turbine's values unchanged.
      Updates.Append(CalculateDriverModelName(DriverType, MicroturbineType, _qPropTE[PropertyName.DriverTurbineTypeName]));
      Updates.Append(CalculateMicroTurbineRating(DriverType, MicroturbineType, _qPropTE[PropertyName.DriverPower]));

      return Updates;
    }

    /// <summary>
    /// Turbine counterpart of CalculateMicroturbineType, using the turbine model data in place of a
    /// table. Example: 18 MW design at 50% sparing selects a model for 9 MW and warns if that
    /// exceeds the largest turbine's power.
    /// </summary>
    private QValueList CalculateTurbineType(QValue DriverType, QValue TurbineType)
    {
      if (DriverType.IsNull)
      {
        TurbineType.ResetToNull();
      }
      else if (DriverType.ToInt() == (int)PowerDriverType.Turbine)
      {
        double designPower = _qPropTE[PropertyName.CapacityDesignPower].ToDouble(QUnitID.Mechanical_power_Megawatts);
        double spareFactor = _qPropTE[PropertyName.CapacitySparing].ToDouble();
        double designDutyPower = designPower * spareFactor / 100.0;
        double turbineMaxPower_MW = Turbine.GetMaximumPower(QUnitID.Mechanical_power_Megawatts);
        int id = Turbine.SelectModel(designDutyPower, QUnitID.Mechanical_power_Megawatts);

        if (designDutyPower > turbineMaxPower_MW)
        {
          var qm = new QMessageEventArgs(QMessageType.Warning, "Design power requirement is larger than the power output of the most powerful turbine driver.");
          RaiseMessage(qm);
        }
        TurbineType.Parse(id);
      }
      else
      {
        TurbineType.ResetToNull();
      }

      QValueList Updates = new QValueList(TurbineType);

      Updates.Append(CalculateDriverModelName(DriverType, TurbineType, _qPropTE[PropertyName.DriverTurbineTypeName]));
      Updates.Append(CalculateTurbineRating(DriverType, TurbineType, _qPropTE[PropertyName.DriverPower]));

      return Updates;
    }

    /// <summary>
    /// Looks up the selected model's display name by id, from the turbine driver list or the
    /// microturbine list; both lists are keyed by the id as a string. A null model id leaves the
    /// name untouched, which lets the turbine and microturbine passes share DriverTurbineTypeName.
    /// Gas engines clear the name, and an unlisted type throws.
    /// </summary>
    private QValueList CalculateDriverModelName(QValue driverType, QValue modelId, QValue turbineName)
    {
      switch ((PowerDriverType)driverType.ToInt())
      {
        case PowerDriverType.Turbine:
          if (!modelId.IsNull)
          {
            int Index = modelId.ToInt();
            string ModelName = (string)Turbine.GetTurbineDriverList()[Index.ToString()];
            turbineName.Parse(ModelName);
          }
          break;

        case PowerDriverType.Microturbine:
          if (!modelId.IsNull)
          {
            int Index = modelId.ToInt();
            string ModelName = (string)MicroturbineDriverList[Index.ToString()];
            turbineName.Parse(ModelName);
          }
          break;

        // default(PowerDriverType), the enum's zero value, is handled the same way as gas engines.
        case default(PowerDriverType):
        case PowerDriverType.DieselOrGas:
          turbineName.ResetToNull();
          break;

        default:
          throw new ArgumentOutOfRangeException("Driver type", driverType, "Unknown power driver type.");
      }

      return new QValueList(turbineName);
    }

    /// <summary>
    /// Sets DriverPower from the microturbine table row that matches the model id. A null model
    /// nulls the rating unless the driver is a turbine, because CalculateTurbineRating already
    /// stored the turbine rating in the same property. For a turbine driver neither branch runs.
    /// Generator set weight and power areas follow in every case.
    /// </summary>
    private QValueList CalculateMicroTurbineRating(QValue DriverType, QValue MicroturbineDriver, QValue MicroturbineRating)
    {
      var driverType = (PowerDriverType)DriverType.ToInt();

      if (MicroturbineDriver.IsNull
        && driverType != PowerDriverType.Turbine)
      {
        MicroturbineRating.ResetToNull();
      }
      else if (driverType == PowerDriverType.Microturbine)
      {
        int index = MicroturbineDriver.ToInt();
        double rating_MW;
        // The id is matched against the EquipmentID column, and the Power__MW value of that row is
        // returned in MW.
        if (_Adapter.Location == DevelopmentLocation.Offshore)
          rating_MW = CostDatabase.GetItemFromTable(tblTXMicroturbines.Equipment_Description, index,
              tblTXMicroturbines.EquipmentID, QUnitID.Dimensionless_Dimensionless,
              tblTXMicroturbines.Power__MW, QUnitID.Mechanical_power_Megawatts);
        else if (_Adapter.Location == DevelopmentLocation.Onshore)
          rating_MW = CostOnshoreDatabase.GetItemFromTable(tblOnMicroturbines.Description, index,
              tblOnMicroturbines.EquipmentID, QUnitID.Dimensionless_Dimensionless,
              tblOnMicroturbines.Power__MW, QUnitID.Mechanical_power_Megawatts);
        else
        {
          throw new ArgumentOutOfRangeException("Development location", _Adapter.Location,
                                                "Unknown location for shared power component.");
        }

        MicroturbineRating.Parse(rating_MW, QUnitID.Mechanical_power_Megawatts);
      }

      var updates = new QValueList(MicroturbineRating);
      updates.Append(CalculateGeneratorSetWeight(_qPropTE[PropertyName.DriverType], _qPropTE[PropertyName.WeightGeneratorSet]));
      updates.Append(CalculatePowerArea());
      return updates;
    }

    /// <summary>
    /// Mirror of CalculateMicroTurbineRating: a turbine model's power comes from Turbine.GetPower.
    /// A null model nulls the rating unless the driver is a microturbine, and for a microturbine
    /// driver neither branch runs, so the microturbine rating is kept.
    /// </summary>
    private QValueList CalculateTurbineRating(QValue DriverType, QValue TurbineDriver, QValue TurbineRating)
    {
      var driverType = (PowerDriverType)DriverType.ToInt();

      if (TurbineDriver.IsNull
        && driverType != PowerDriverType.Microturbine)
      {
        TurbineRating.ResetToNull();
      }
      else if (driverType == PowerDriverType.Turbine)
      {
        int Index = TurbineDriver.ToInt();
        double Rating = Turbine.GetPower(Index, QUnitID.Mechanical_power_Megawatts);
        TurbineRating.Parse(Rating, QUnitID.Mechanical_power_Megawatts);
      }

      QValueList Updates = new QValueList(TurbineRating);

      Updates.Append(CalculateGeneratorSetWeight(_qPropTE[PropertyName.DriverType], _qPropTE[PropertyName.WeightGeneratorSet]));
      Updates.Append(CalculatePowerArea());

      return Updates;
    }

    /// <summary>
    /// Emergency generator mass. The adapter's emergency demand is converted from kW to MW, scaled
    /// by an adjustment factor from the global technical table, and turned into tonnes by
    /// PowerGenerationCommon. Example: 500 kW with a factor of 1.2 gives 0.6 MW. The result does
    /// not depend on driver or power type.
    /// </summary>
    private QValueList CalculateEmergencyWeight(QValue EmergencyWeight)
    {
      double emergDemand_kW = _Adapter.EmergencyPowerDemand_kW;
      double emergDemand_MW = emergDemand_kW / 1000;

      double emergPower_MW = emergDemand_MW * TechnicalGlobalDatabase.GetItem(tblGlobalTechnical.TrueNorth_EmergencyPower_AdjustmentFactor);

      double emergencyWeight_te = PowerGenerationCommon.EmergencyPowerMassTe(emergPower_MW, TechnicalGlobalDatabase);

      EmergencyWeight.Parse(emergencyWeight_te, QUnitID.Mass_Tonnes);

      QValueList updates = new QValueList(EmergencyWeight);

      return updates;
    }

    /// <summary>
    /// Total generator set weight is the per-unit weight multiplied by the number of trains, taken
    /// from the helper for the driver type. A null driver type stores 0 t rather than null.
    /// </summary>
    private QValueList CalculateGeneratorSetWeight(QValue DriverType, QValue GeneratorWeight)
    {
      double weight_te = 0.0;

      if (DriverType.IsNull)
      {
        GeneratorWeight.Parse(0.0, QUnitID.Mass_Tonnes);
      }
      else
      {
        var driverType = (PowerDriverType)DriverType.ToInt();
        // The train count comes from CapacityTraining, which CalculateTraining sets earlier in the
        // cascade.
        int numberOfTrains = _qPropTE[PropertyName.CapacityTraining].ToInt();

        switch (driverType)
        {
          case PowerDriverType.Turbine:
            weight_te = CalculateGeneratorSetWeightTurbine_Te(numberOfTrains);
            break;

          case PowerDriverType.Microturbine:
            weight_te = CalculateGeneratorSetWeightMicroturbine_Te(numberOfTrains, _Adapter.Location);
            break;

          case PowerDriverType.DieselOrGas:
            weight_te = CalculateGeneratorSetWeightGasEngines_Te(numberOfTrains, _Adapter.Location);
            break;

          default:
            throw new ArgumentOutOfRangeException("DriverType", driverType, "Unknown driver type in CalculateGeneratorSetWeight");
        }

        GeneratorWeight.Parse(weight_te, QUnitID.Mass_Tonnes);
      }

      QValueList updates = new QValueList(GeneratorWeight);

      return updates;
    }

    /// <summary>
    /// Per-set weight of the selected turbine model, multiplied by the train count.
    /// </summary>
    private double CalculateGeneratorSetWeightTurbine_Te(int NumberOfTrains)
    {
      double Te = Turbine.GetGeneratorSetWeight(_qPropTE[PropertyName.DriverTurbineType].ToInt(), QUnitID.Mass_Tonnes) * NumberOfTrains;
      return Te;
    }

    /// <summary>
    /// Reads the per-unit weight for the selected microturbine id: offshore from the mandatory
    /// weight column, onshore from the weight column. The result is multiplied by the train count.
    /// </summary>
    private double CalculateGeneratorSetWeightMicroturbine_Te(int NumberOfTrains, DevelopmentLocation Location)
    {
      double Te;
      if (Location == DevelopmentLocation.Offshore)
      {
        Te = CostDatabase.GetItemFromTable(tblTXMicroturbines.Equipment_Description,
            _qPropTE[PropertyName.DriverMicroturbineType].ToInt(),
            tblTXMicroturbines.EquipmentID,
            QUnitID.Dimensionless_Dimensionless,
            tblTXMicroturbines.MandatoryWeight__te,
            QUnitID.Mass_Tonnes);
      }
      else if (Location == DevelopmentLocation.Onshore)
      {
        Te = CostOnshoreDatabase.GetItemFromTable(tblOnMicroturbines.Description,
            _qPropTE[PropertyName.DriverMicroturbineType].ToInt(),
            tblOnMicroturbines.EquipmentID,
            QUnitID.Dimensionless_Dimensionless,
            tblOnMicroturbines.Weight__te,
            QUnitID.Mass_Tonnes);
      }
      else
      {
        throw new ArgumentOutOfRangeException("Development location", Location,
                                              "Unknown location for shared power component.");
      }

      // The table gives one unit's weight, so the total scales linearly with the train count.
      Te *= NumberOfTrains;

      return Te;
    }

    private double CalculateGeneratorSetWeightGasEngines_Te(int NumberOfTrains, DevelopmentLocation Location)
    {
      return CalculateGeneratorSetWeightGasEnginesValue(NumberOfTrains, Location, GasEngineValues.Weight, QUnitID.Mass_Tonnes);
    }

    /// <summary>
    /// Selects which gas-engine table column CalculateGeneratorSetWeightGasEnginesValue returns.
    /// </summary>
    private enum GasEngineValues
    {
      Weight,
      Area,
      Cost
    }

    /// <summary>
    /// Returns weight, area or cost, chosen by gasEngineValue, for the engine row found by the
    /// per-generator duty power (design power × sparing / 100), multiplied by NumberOfTrains.
    /// Example: 10 MW at 50% looks up 5 MW, and with 4 trains a per-engine weight of 20 t gives 80
    /// t. GasEngineUnitRate passes 1 to get a single engine's values.
    /// </summary>
    private double CalculateGeneratorSetWeightGasEnginesValue(int NumberOfTrains, DevelopmentLocation Location, GasEngineValues gasEngineValue, QUnitID returnUnits)
    {
      double designPowerMW = _qPropTE[PropertyName.CapacityDesignPower].ToDouble(QUnitID.Mechanical_power_Megawatts);
      double Weight_te;
      double spareFactor = _qPropTE[PropertyName.CapacitySparing].ToDouble();
      double designDutyPower = designPowerMW * spareFactor / 100.0;
      if (Location == DevelopmentLocation.Offshore)
      {
        tblTXGasEngines column;
        switch (gasEngineValue)
        {
          case GasEngineValues.Weight:
            column = tblTXGasEngines.MandatoryWeight__te;
            break;

          case GasEngineValues.Area:
            column = tblTXGasEngines.Area__m2;
            break;

          case GasEngineValues.Cost:
            column = tblTXGasEngines.Mandatory_USD_1999;
            break;

          default:
            throw new ArgumentOutOfRangeException("GasEngineValue", gasEngineValue,
                                                  "Unknown data requested for gas engines.");
        }

        Weight_te = CostDatabase.GetItemFromTable(tblTXGasEngines.Equipment_Description,
            designDutyPower,
            tblTXGasEngines.Power__MW,
            QUnitID.Mechanical_power_Megawatts,
            column,
            returnUnits);
      }
      else if (Location == DevelopmentLocation.Onshore)
      {
        tblOnGasEngines column;
        switch (gasEngineValue)
        {
          case GasEngineValues.Weight:
            column = tblOnGasEngines.MandatoryWeight__te;
            break;

          case GasEngineValues.Area:
            column = tblOnGasEngines.Area__m2;
            break;

          case GasEngineValues.Cost:
            column = tblOnGasEngines.Mandatory_USD_1999;
            break;

          default:
            throw new ArgumentOutOfRangeException("GasEngineValue", gasEngineValue,
                                                  "Unknown data requested for gas engines.");
        }

        Weight_te = CostOnshoreDatabase.GetItemFromTable(tblOnGasEngines.Power__MW,
            designDutyPower,
            tblOnGasEngines.Power__MW,
            QUnitID.Mechanical_power_Megawatts,
            column,
            returnUnits);
      }
      else
      {
        throw new ArgumentOutOfRangeException("Development location", Location,
                                              "Unknown location for shared power component.");
      }

      // The multiplication applies whatever column was chosen, so areas and costs come back as
      // totals too.
      Weight_te *= NumberOfTrains;

      return Weight_te;
    }

    /// <summary>
    /// Distribution weight is the table weight for the design power plus the adapter's
    /// receiver/converter weight. Both terms are in tonnes.
    /// </summary>
    private QValueList CalculateDistributionWeight(IReadOnlyQValue DesignPower, IReadOnlyQValue DeratedPower, QValue DistributionWeight)
    {
      double designPower = DesignPower.ToDouble(QUnitID.Mechanical_power_Megawatts);
      double distributionWeight = TechnicalGlobalDatabase.GetItemFromTable(TabPRPowerDistribution.PowerRatings__MW, designPower,
        TabPRPowerDistribution.PowerRatings__MW,
          QUnitID.Mechanical_power_Megawatts,
        TabPRPowerDistribution.Weight__te,
          QUnitID.Mass_Tonnes);
      double designConvertersToStatorPower = DeratedPower.ToDouble(QUnitID.Mechanical_power_Megawatts);
      // The converter weight is sized on the derated power, not on the design power.
      double converterWeight = Adapter.ReceiverConverterWeight_te(designConvertersToStatorPower);
      DistributionWeight.Parse(distributionWeight + converterWeight, QUnitID.Mass_Tonnes);

      QValueList updates = new QValueList(DistributionWeight);
      return updates;
    }

    /// <summary>
    /// Distribution area is always looked up from design power. Generation area is the generator
    /// area plus the emergency area for local generation with a driver type set, and only the
    /// emergency area without local generation. With local generation but no driver type, the
    /// generation area is left unchanged. Both values are returned together.
    /// </summary>
    private QValueList CalculatePowerArea()
    {
      var powerDistributionArea = _qPropTE[PropertyName.PowerDistributionArea];
      var powerGenerationArea = _qPropTE[PropertyName.PowerGenerationArea];

      double designPower_MW = _qPropTE[PropertyName.CapacityDesignPower].ToDouble(QUnitID.Mechanical_power_Megawatts);
      double area = TechnicalGlobalDatabase.GetItemFromTable(TabPRPowerDistribution.PowerRatings__MW, designPower_MW,
          TabPRPowerDistribution.PowerRatings__MW,
          QUnitID.Mechanical_power_Megawatts,
          TabPRPowerDistribution.SpaceRequirements_Area__m2,
          QUnitID.Area_Square_metre);
      powerDistributionArea.Parse(area, QUnitID.Area_Square_metre);

      if (_Adapter.PowerType == PowerGenerationType.GenerationAndDistribution)
      {
        var driverTypeProp = _qPropTE[PropertyName.DriverType];
        if (!driverTypeProp.IsNull)
        {
          double generatorArea;

          var driverType = (PowerDriverType)driverTypeProp.ToInt();
          int numberOfTrains = _qPropTE[PropertyName.CapacityTraining].ToInt();

          switch (driverType)
          {
            case PowerDriverType.Turbine:
              generatorArea = Turbine.GetGeneratorSetArea(_qPropTE[PropertyName.DriverTurbineType].ToInt(), QUnitID.Area_Square_metre) * numberOfTrains;
              break;

            // Microturbines and the enum's zero value take their area from the gas-engine table,
            // not from a microturbine table.
            case default(PowerDriverType):
            case PowerDriverType.Microturbine:
            case PowerDriverType.DieselOrGas:
              generatorArea = CalculateGeneratorSetWeightGasEnginesValue(numberOfTrains,
                  _Adapter.Location, GasEngineValues.Area, QUnitID.Area_Square_metre);
              break;

            default:
              throw new ArgumentOutOfRangeException("Driver type", driverType, "Unknown power driver type.");
          }

          double emergencyArea = EmergencyPowerArea_m2(_Adapter.EmergencyPowerDemand_kW);
          double PowerGenArea = generatorArea + emergencyArea;
          powerGenerationArea.Parse(PowerGenArea, QUnitID.Area_Square_metre);
        }
      }
      else
      {
        double emergencyArea = EmergencyPowerArea_m2(_Adapter.EmergencyPowerDemand_kW);
        powerGenerationArea.Parse(emergencyArea, QUnitID.Area_Square_metre);
      }

      return new QValueList(powerDistributionArea, powerGenerationArea);
    }

    /// <summary>
    /// Applies the same demand scaling as CalculateEmergencyWeight, but converts the result to an
    /// area in square metres.
    /// </summary>
    private double EmergencyPowerArea_m2(double EmergencyPowerDemand_kW)
    {
      double emergDemand_kW = EmergencyPowerDemand_kW;
      double emergDemand_MW = emergDemand_kW / 1000;

      double emergPower_MW = emergDemand_MW * TechnicalGlobalDatabase.GetItem(tblGlobalTechnical.TrueNorth_EmergencyPower_AdjustmentFactor);

      double emergArea = PowerGenerationCommon.EmergencyPowerAreaM2(emergPower_MW, TechnicalGlobalDatabase);
      return emergArea;
    }

    /// <summary>
    /// Each sub-component is recalculated only if it currently exists in the sub-project; the
    /// null-conditional calls skip any that are missing.
    /// </summary>
    private QValueList CalculateSubcomponents()
    {
      QValueList updates = CalculateUps();
      updates.Append(CalculateWhru());
      updates.Append(CalculateOtsg());
      return updates;
    }

    private QValueList CalculateUps()
    {
      PowerUps ups = UpsSystem;

      QValueList updates = new QValueList();

      updates.Append(ups?.CalculateTechnical());

      return updates;
    }

    private QValueList CalculateWhru()
    {
      WasteHeatRecovery whr = WasteHeatRecoveryUnit;

      QValueList updates = new QValueList();

      updates.Append(whr?.CalculateTechnical());

      return updates;
    }

    private QValueList CalculateOtsg()
    {
      var steamGen = OnceThruSteamGen;

      QValueList updates = new QValueList();

      updates.Append(steamGen?.CalculateTechnical());

      return updates;
    }

    /// <summary>
    /// Full recalculation entry point. The sub-project is first brought in line with what the
    /// adapter supports, so the sub-component steps at the end of the cascade run on the right set.
    /// With the flag cleared, a driver type change during this run reruns derating through the
    /// old-versus-new comparison.
    /// </summary>
    public QValueList CalculateTechnical()
    {
      UpdateConfiguration();

      _RecalculatingDriverType = false; // The driver type has not changed in the calculation, just a cost alteration.
      QValueList ReturnQValues = new QValueList();

      // DERATING INPUT DATA MODULE
      ReturnQValues.Append(CalculateAmbientTemperature(_Adapter.PowerType, _qPropTE[PropertyName.DeratingAmbientTemperature]));
      // Emergency weight is not part of the cascade, so it needs its own call here.
      ReturnQValues.Append(CalculateEmergencyWeight(_qPropTE[PropertyName.WeightEmergency]));

      return ReturnQValues;
    }

    #endregion

    #region MembersOf_IQTechnicalEngine

    /// <summary>
    /// Runs the full technical calculation and discards the returned list.
    /// </summary>
    void IQTechnicalEngine.Calculate()
    {
      LoadDefaults();
    }

    /// <summary>
    /// Exposes the instance property set. The setter replaces it outright, and every later
    /// calculation reads through the new set.
    /// </summary>
    QProperties IQTechnicalEngine.Properties
    {
      get { return _qPropTE; }
      set { _qPropTE = value; }
    }
    #endregion

    #region MembersOf_IRecalculable
    /// <summary>
    /// Reruns the cascade from the property named by ValueToRecalculate, so only that value and the
    /// values downstream of it are recomputed and returned. The inputs come from _qPropTE, not from
    /// the argument itself. An unknown name returns null rather than an empty list.
    /// </summary>
    public QValueList Recalculate(QValue ValueToRecalculate)
    {
      _RecalculatingDriverType = false; // Set to true if the driver type changes. It effects the behaviour of the
      // derating calculation.

      QValueList Updates = null; // Default return null

      PowerGenerationType GenType = _Adapter.PowerType;

      switch (ValueToRecalculate.Name)
      {
        case PropertyName.DeratingAmbientTemperature:
          Updates = CalculateAmbientTemperature(GenType, _qPropTE[PropertyName.DeratingAmbientTemperature]);
          break;

        case PropertyName.DeratingFactor:
          Updates = CalculateDeratingFactor(GenType, _qPropTE[PropertyName.DeratingFactor]);
          break;

        case PropertyName.CapacityTotalPowerDerated:
          Updates = CalculateTotalPowerDerated(GenType, _qPropTE[PropertyName.CapacityTotalPowerDerated]);
          break;

        case PropertyName.PowerFactor:
          Updates = CalculatePowerFactor(GenType, _qPropTE[PropertyName.PowerFactor]);
          break;

        case PropertyName.CapacityDesignPower:
          Updates = CalculateDesignPower(GenType, _qPropTE[PropertyName.CapacityDesignPower]);
          break;

        // The driver count is recomputed from the stored design power, the same QValue that
        // CalculateDesignPower would pass.
        case PropertyName.CapacityTraining:
          Updates = CalculateTraining(GenType, _qPropTE[PropertyName.CapacityDesignPower],
            _qPropTE[PropertyName.CapacityTraining]);
          break;

        case PropertyName.CapacitySparing:
          Updates = CalculateSparing(GenType, _qPropTE[PropertyName.CapacityTraining].ToInt(), _qPropTE[PropertyName.CapacitySparing]);
          break;

        case PropertyName.DriverType:
          // Tells CalculateDriverType to rerun derating once, because derating depends on the
          // driver type.
          _RecalculatingDriverType = true;
          // ReSharper disable once AssignNullToNotNullAttribute - GenType is not a null QValue, so dontcare.
          Updates = CalculateDriverType(GenType, _qPropTE[PropertyName.DriverType]);
          break;

        case PropertyName.DriverTurbineType:
          Updates = CalculateTurbineType(_qPropTE[PropertyName.DriverType], _qPropTE[PropertyName.DriverTurbineType]);
          break;

        case PropertyName.DriverMicroturbineType:
          Updates = CalculateMicroturbineType(_qPropTE[PropertyName.DriverType], _qPropTE[PropertyName.DriverMicroturbineType]);
          break;

        case PropertyName.WeightGeneratorSet:
          Updates = CalculateGeneratorSetWeight(_qPropTE[PropertyName.DriverType], _qPropTE[PropertyName.WeightGeneratorSet]);
          break;

        // The generation area includes an emergency term derived from the same demand, so both
        // areas are returned together with the weight.
        case PropertyName.WeightEmergency:
          Updates = CalculateEmergencyWeight(_qPropTE[PropertyName.WeightEmergency]);
          Updates.Append(CalculatePowerArea());
          break;

        case PropertyName.WeightDistribution:
          Updates = CalculateDistributionWeight(_qPropTE[PropertyName.CapacityDesignPower],
            _qPropTE[PropertyName.CapacityTotalPowerDerated],
            _qPropTE[PropertyName.WeightDistribution]);
          break;

        default:
          break;
      }

      return Updates;
    }
    #endregion

    #region MembersOf_IEquipmentSubSystem
    /// <summary>
    /// Builds the equipment rows through the nested EquipmentList class, which reads the values
    /// already computed.
    /// </summary>
    public Domain.Component.EquipmentList.EquipmentSubSystem GetEquipment()
    {
      return EquipmentList.GenerateSubSystem(this);
    }

    /// <summary>
    /// Cost per unit of generator set weight in the requested unit, that is, total driver cost
    /// divided by total weight. Turbines and microturbines use the stored train count and weight;
    /// gas engines use one engine's cost and weight. A null driver type gives 0.
    /// </summary>
    public double UnitRate(QUnitID qUnitId)
    {
      double unitRate = 0.0;

      QValue driverType = _qPropTE[PropertyName.DriverType];
      if (!driverType.IsNull)
      {
        var driver = (PowerDriverType)driverType.ToInt();

        double driverCost;

        switch (driver)
        {
          case PowerDriverType.Turbine:
            driverCost = Turbine.GetGeneratorSetCost(_qPropTE[PropertyName.DriverTurbineType].ToInt());
            unitRate = TurbineUnitRate(driverCost, qUnitId);
            break;

          case PowerDriverType.Microturbine:
            switch (Adapter.Location)
            {
              case DevelopmentLocation.Onshore:
                driverCost = CostOnshoreDatabase.GetItemFromTable(tblOnMicroturbines.Description,
                                                                  _qPropTE[PropertyName.DriverMicroturbineType].ToInt(),
                                                                  tblOnMicroturbines.EquipmentID,
                                                                  tblOnMicroturbines.Mandatory_USD_1999,
                                                                  QUnitID.Dimensionless_Dimensionless);
                unitRate = TurbineUnitRate(driverCost, qUnitId);
                break;
              case DevelopmentLocation.Offshore:
                driverCost = CostDatabase.GetItemFromTable(tblTXMicroturbines.Equipment_Description,
                                                           _qPropTE[PropertyName.DriverMicroturbineType].ToInt(),
                                                           tblTXMicroturbines.EquipmentID,
                                                           tblTXMicroturbines.Mandatory_USD_1999,
                                                           QUnitID.Dimensionless_Dimensionless);
                unitRate = TurbineUnitRate(driverCost, qUnitId);
                break;
              default:
                throw new ArgumentOutOfRangeException("Development location", _Adapter.Location, "Unknown location for shared power component.");
            }
            break;

          case PowerDriverType.DieselOrGas:
            unitRate = GasEngineUnitRate(Adapter.Location, qUnitId);
            break;

          default:
            throw new ArgumentOutOfRangeException("Driver type", driver, "Unknown power driver type.");
        }
      }

      return unitRate;
    }

    /// <summary>
    /// Example: 3 trains at a cost of 2.0 each over 60 t of stored generator set weight give 6.0 /
    /// 60 = 0.1 per tonne.
    /// </summary>
    private double TurbineUnitRate(double costPerTurbine, QUnitID qUnitId)
    {
      int driverCount = _qPropTE[PropertyName.CapacityTraining].ToInt();
      double totalDriverWeight = _qPropTE[PropertyName.WeightGeneratorSet].ToDouble(qUnitId);

      return DriverUnitRate(driverCount, totalDriverWeight, costPerTurbine);
    }

    /// <summary>
    /// Both calls pass one train, so the rate is one engine's cost over its weight, which equals
    /// the rate for any number of identical engines. Cost is requested dimensionless and weight in
    /// the caller's unit.
    /// </summary>
    private double GasEngineUnitRate(DevelopmentLocation Location, QUnitID qUnitId)
    {
      double enginesCost = CalculateGeneratorSetWeightGasEnginesValue(1, Location, GasEngineValues.Cost, QUnitID.Dimensionless_Dimensionless);
      double engineWeight = CalculateGeneratorSetWeightGasEnginesValue(1, Location, GasEngineValues.Weight, qUnitId);

      return DriverUnitRate(1, engineWeight, enginesCost);
    }

    /// <summary>
    /// A zero or negative weight returns 0 instead of dividing.
    /// </summary>
    private double DriverUnitRate(int driverCount, double totalDriverWeight, double costPerDriver)
    {
      double generationCost = driverCount * costPerDriver;
      if (totalDriverWeight > 0.0)
      {
        return generationCost / totalDriverWeight;
      }
      else
      {
        return 0.0;
      }
    }
    #endregion

    #region MembersOf_IVersionCompatibilityMissingQValue

    /// <summary>
    /// Supplies a value when older saved data names a property that no longer exists. The legacy
    /// derated-to-design factor maps onto PowerFactor, and a migrator is queued to invert it; any
    /// other name returns null.
    /// </summary>
    QValue IVersionCompatibilityMissingQValue.ProvideMissingQValue(string QValueName)
    {
      QValue returnValue = null;

      switch (QValueName)
      {
        case PropertyName.Legacy.DeratedPowerToDesignPowerFactor:
          QValue powerFactor = _qPropTE[PropertyName.PowerFactor];
          // The migrator holds the same QValue that is returned, so inverting it changes the
          // PowerFactor property in _qPropTE.
          AddMigrator(new PowerFactorMigrator(powerFactor));
          returnValue = powerFactor;
          break;
      }

      return returnValue;
    }

    /// <summary>
    /// Queued by ProvideMissingQValue. Its Execute inverts a locked power factor; for example, a
    /// stored 1.2 becomes 1 / 1.2 ≈ 0.833.
    /// </summary>
    private class PowerFactorMigrator : IComponentMigrator
    {
      private QValue PowerFactorProperty { get; set; }

      public PowerFactorMigrator(QValue powerFactorProperty)
      {
        PowerFactorProperty = powerFactorProperty;
      }

      void IComponentMigrator.Execute()
      {
        // Invert the power factor - it used to be the recipricol.

        if (PowerFactorProperty.IsLocked)
        {
          // Only locked, positive values are inverted; the positive check avoids a division by
          // zero.
          double oldPowerFactor = PowerFactorProperty.ToDouble(QUnitID.Dimensionless_Dimensionless);
          if (oldPowerFactor > 0.0)
          {
            PowerFactorProperty.ForceParse(1.0 / oldPowerFactor);
          }
        }
      }
    }
    #endregion

    #region MembersOf_IContainerComponent

    /// <summary>
    /// This container does not support sub-project calculation callbacks; the call always throws
    /// NotSupportedException.
    /// </summary>
    void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
    {
      throw new NotSupportedException();
    }

    /// <summary>
    /// Configuration is not created through this interface; the call always throws, and
    /// UpdateConfiguration adds and removes sub-components during CalculateTechnical.
    /// </summary>
    void IContainerComponent.CreateConfiguration()
    {
      throw new NotSupportedException();
    }

    /// <summary>
    /// Casts the numeric type to SubComponents; values outside the enum throw in the private
    /// CreateSubComponent.
    /// </summary>
    QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
    {
      return CreateSubComponent(
        (SubComponents)subComponentType, name);
    }

    /// <summary>
    /// The SubComponents enum type is passed as the set of valid sub-component codes.
    /// </summary>
    void IContainerComponent.RemoveInvalidSubComponentProxies()
    {
      RemoveInvalidSubComponentProxies(typeof(SubComponents));
    }
    #endregion

    #region Private methods that manage subcomponents as they are added or removed

    /// <summary>
    /// Each sub-component gets its own adapter wrapping this instance and is tagged with its
    /// SubComponents code; the OTSG also receives the location. The component is not added to the
    /// sub-project here, because the Add methods do that.
    /// </summary>
    private QFieldDevSubComponent CreateSubComponent(SubComponents subComponentType, string name)
    {
      QFieldDevSubComponent component;
      switch (subComponentType)
      {
        case SubComponents.PowerUps:
          {
            var adapter = new PowerSharedPowerUpsAdapter(this);
            component = new PowerUps(name, adapter);
            component.SubComponentSubType = (int)SubComponents.PowerUps;
          }
          break;

        case SubComponents.WasteHeatRecovery:
          {
            var adapter = new PowerSharedWasteHeatRecoveryAdapter(this);
            component = new WasteHeatRecovery(name, adapter);
            component.SubComponentSubType = (int)SubComponents.WasteHeatRecovery;
          }
          break;

        case SubComponents.Otsg:
          {
            var adapter = new PowerSharedOtsgAdapter(this);
            component = new OnceThruSteamGen(name, adapter, Adapter.Location);
            component.SubComponentSubType = (int)SubComponents.Otsg;
          }
          break;

        default:
          throw new ArgumentOutOfRangeException("subComponentType", subComponentType,
                                                "Unknown power shared subcomponent");
      }

      return component;
    }

    /// <summary>
    /// Adds or removes each of the three sub-components to match what the adapter reports as
    /// supported. The Add methods create a component only when none of that type is found, so
    /// calling this on every CalculateTechnical does not add duplicates.
    /// </summary>
    private void UpdateConfiguration()
    {
      if (_Adapter.IsUpsSupported)
      {
        AddUpsSystem();
      }
      else
      {
        RemoveUpsSystem();
      }

      if (_Adapter.IsWhruSupported)
      {
        AddWasteHeatRecovery();
      }
      else
      {
        RemoveWasteHeatRecovery();
      }

      if (_Adapter.IsOtsgSupported)
      {
        AddOtsg();
      }
      else
      {
        RemoveOtsg();
      }
    }

    /// <summary>
    /// Returns the existing UPS, or creates and adds a new one named "Uninterruptible power
    /// supply".
    /// </summary>
    private PowerUps AddUpsSystem()
    {
      PowerUps ups = UpsSystem;
      if (ups == null)
      {
        ups = (PowerUps)CreateSubComponent(SubComponents.PowerUps, "Uninterruptible power supply");
        SubProject.AddComponent(ups);
      }

      return ups;
    }

    /// <summary>
    /// Removes the UPS only if one is present.
    /// </summary>
    private void RemoveUpsSystem()
    {
      PowerUps ups = UpsSystem;
      if (ups != null)
      {
        subProject.RemoveComponent(ups);
      }
    }

    /// <summary>
    /// Returns the existing waste heat recovery unit, or creates and adds a new one.
    /// </summary>
    private WasteHeatRecovery AddWasteHeatRecovery()
    {
      WasteHeatRecovery whr = WasteHeatRecoveryUnit;
      if (whr == null)
      {
        whr = (WasteHeatRecovery)CreateSubComponent(SubComponents.WasteHeatRecovery, "Waste heat recovery");
        SubProject.AddComponent(whr);
      }

      return whr;
    }

    /// <summary>
    /// Removes the waste heat recovery unit only if one is present.
    /// </summary>
    private void RemoveWasteHeatRecovery()
    {
      WasteHeatRecovery whr = WasteHeatRecoveryUnit;
      if (whr != null)
      {
        subProject.RemoveComponent(whr);
      }
    }

    /// <summary>
    /// Creates and adds an OTSG only when none is present.
    /// </summary>
    private void AddOtsg()
    {
      OnceThruSteamGen otsg = OnceThruSteamGen;
      if (otsg == null)
      {
        otsg = (OnceThruSteamGen)CreateSubComponent(SubComponents.Otsg, "Once through steam generation");
        SubProject.AddComponent(otsg);
      }
    }

    /// <summary>
    /// Removes the OTSG only if one is present.
    /// </summary>
    private void RemoveOtsg()
    {
      OnceThruSteamGen otsg = OnceThruSteamGen;
      if (otsg != null)
      {
        subProject.RemoveComponent(otsg);
      }
    }
    #endregion

    #region Public properties to get objects and properties

    /// <summary>
    /// Public view of the adapter passed to the two-argument constructor.
    /// </summary>
    public IPowerSharedAdapter Adapter
    {
      get { return _Adapter; }
    }
    /// <summary>
    /// Turbine model data for the location, set only by the two-argument constructor. Model
    /// selection, power, weight, area, cost and the name list all come from it.
    /// </summary>
    private TurbineGeneratorDriveData Turbine { get; }

    /// <summary>
    /// Cost database for the location: CostDatabase offshore, CostOnshoreDatabase onshore; other
    /// locations throw. It feeds the microturbine and gas-engine driver counts.
    /// </summary>
    private DBReader PowerSharedCostDatabase
    {
      get
      {
        DBReader db;
        if (_Adapter.Location == DevelopmentLocation.Offshore)
        {
          db = CostDatabase;
        }
        else if (_Adapter.Location == DevelopmentLocation.Onshore)
        {
          db = CostOnshoreDatabase;
        }
        else
        {
          throw new ArgumentOutOfRangeException("Development location", _Adapter.Location, "Unknown location for shared power component.");
        }

        return db;
      }
    }

    /// <summary>
    /// Microturbine id-to-name list for the location, rebuilt on every access.
    /// CalculateDriverModelName indexes it with the id as a string.
    /// </summary>
    public ListDictionary MicroturbineDriverList
    {
      get
      {
        ListDictionary microturbineModels;
        if (_Adapter.Location == DevelopmentLocation.Offshore)
        {
          microturbineModels = CostDatabase.GetDictionaryList(tblTXMicroturbines.Equipment_Description, tblTXMicroturbines.EquipmentID,
            tblTXMicroturbines.Equipment_Description, tblTXMicroturbines.Power__MW);
        }
        else if (_Adapter.Location == DevelopmentLocation.Onshore)
        {
          microturbineModels = CostOnshoreDatabase.GetDictionaryList(tblOnMicroturbines.Description, tblOnMicroturbines.EquipmentID,
            tblOnMicroturbines.Description, tblOnMicroturbines.Power__MW);
        }
        else
        {
          throw new ArgumentOutOfRangeException("Development location", _Adapter.Location,
                                                "Unknown location for shared power component.");
        }

        return microturbineModels;
      }
    }

    /// <summary>
    /// True only when the stored driver type is microturbine.
    /// </summary>
    public bool IsMicroturbine
    {
      get
      {
        var driverType = (PowerDriverType)_qPropTE[PropertyName.DriverType].ToInt();
        return driverType == PowerDriverType.Microturbine;
      }
    }

    /// <summary>
    /// Waste heat recovery is valid only for turbine drivers.
    /// </summary>
    internal bool IsWhrValid
    {
      get
      {
        var driverType = (PowerDriverType)_qPropTE[PropertyName.DriverType].ToInt();
        return driverType == PowerDriverType.Turbine;
      }
    }

    /// <summary>
    /// OTSG is valid only for turbine drivers, the same condition as IsWhrValid.
    /// </summary>
    internal bool IsOtsgValid
    {
      get
      {
        var driverType = (PowerDriverType)_qPropTE[PropertyName.DriverType].ToInt();
        return driverType == PowerDriverType.Turbine;
      }
    }

    private enum DefaultRecoveryType
    {
      None,
      WasteHeatRecovery,
      Otsg
    }

    /// <summary>
    /// Picks the default heat recovery from design power, location and duty percent. WHRU applies
    /// between 4 and 30 MW onshore or 7 and 30 MW offshore, or at 30 MW and above with 100% duty;
    /// OTSG applies at 30 MW and above with duty below 100%. Both need a turbine. Example: 40 MW
    /// with 3 drivers (50%) gives OTSG, 2 drivers (100%) gives WHRU.
    /// </summary>
    private DefaultRecoveryType GetDefaultRecoveryType()
    {
      DefaultRecoveryType defaultType = DefaultRecoveryType.None;

      double designDemand_MW = _qPropTE[PropertyName.CapacityDesignPower].ToDouble(QUnitID.Mechanical_power_Megawatts);
      bool isWhrConditions_Onshore = designDemand_MW >= 4.0 && designDemand_MW < 30.0;
      bool isWhrConditions_Offshore = designDemand_MW >= 7.0 && designDemand_MW < 30.0;
      bool isWhrConditions = Adapter.Location == DevelopmentLocation.Offshore ? isWhrConditions_Offshore : isWhrConditions_Onshore;
      bool isOtsgConditions25To50Design = designDemand_MW >= 30.0 && DesignDutyPerGeneratorPercent >= 100.0;
      bool isOtsgConditions100Design = designDemand_MW >= 30.0 && DesignDutyPerGeneratorPercent < 100.0;

      if ((isWhrConditions || isOtsgConditions25To50Design)
        && IsWhrValid)
      {
        // WHRU configuration will recover 25 or 50% of the max generated quantity

        defaultType = DefaultRecoveryType.WasteHeatRecovery;
      }
      else if (IsOtsgValid && isOtsgConditions100Design)
      {
        // OTSG will recover 100% of the max generated quantity

        defaultType = DefaultRecoveryType.Otsg;
      }

      return defaultType;
    }

    internal bool IsDefaultRecoveryMethodWhr
    {
      get { return GetDefaultRecoveryType() == DefaultRecoveryType.WasteHeatRecovery; }
    }

    internal bool IsDefaultRecoveryMethodOtsg
    {
      get { return GetDefaultRecoveryType() == DefaultRecoveryType.Otsg; }
    }

    /// <summary>
    /// Per-generator duty in MW, which is design power × sparing percent / 100; for example, 18 MW
    /// at 50% gives 9 MW.
    /// </summary>
    internal double EffectiveDesignDutyPerGenerator_MW
    {
      get
      {
        return _qPropTE[PropertyName.CapacityDesignPower].ToDouble(QUnitID.Mechanical_power_Megawatts) * DesignDutyPerGeneratorPercent / 100.0;
      }
    }

    /// <summary>
    /// The sparing property holds the duty percent per generator computed by
    /// DutyPercentPerGenerator.
    /// </summary>
    internal double DesignDutyPerGeneratorPercent
    {
      get
      {
        return _qPropTE[PropertyName.CapacitySparing].ToDouble();
      }
    }

    /// <summary>
    /// Sub-components are looked up by type in the sub-project on every access rather than cached,
    /// so the properties reflect adds and removes immediately.
    /// </summary>
    public PowerUps UpsSystem
    {
      get { return SubProject.FindComponentByType<PowerUps>(); }
    }

    public WasteHeatRecovery WasteHeatRecoveryUnit
    {
      get { return SubProject.FindComponentByType<WasteHeatRecovery>(); }
    }

    public OnceThruSteamGen OnceThruSteamGen
    {
      get { return SubProject.FindComponentByType<OnceThruSteamGen>(); }
    }
    #endregion

    #region Equipment list
    /// <summary>
    /// Builds the "Power generation" equipment sub-system in a fixed row order: generation,
    /// distribution, emergency, UPS, WHRU, then OTSG. These static helpers share names with the
    /// instance Add methods but only read values and add rows.
    /// </summary>
    private static class EquipmentList
    {
      public static Domain.Component.EquipmentList.EquipmentSubSystem GenerateSubSystem(PowerShared power)
      {
        Domain.Component.EquipmentList.EquipmentSubSystem subSystem = new Domain.Component.EquipmentList.EquipmentSubSystem("Power generation");

        AddGeneration(subSystem, power);
        AddDistribution(subSystem, power);
        AddEmergencyGeneration(subSystem, power);
        AddUpsSystem(subSystem, power);
        AddWasteHeatRecovery(subSystem, power);
        AddOtsg(subSystem, power);

        return subSystem;
      }

      /// <summary>
      /// Generator sets are listed only for local generation. The remark shows the model name for
      /// turbines and microturbines and the driver type's text for gas engines; any other driver
      /// type leaves the remark empty.
      /// </summary>
      private static void AddGeneration(Domain.Component.EquipmentList.EquipmentSubSystem subSystem, PowerShared power)
      {
        QProperties qp = ((IQTechnicalEngine)power).Properties;

        if (power.Adapter.PowerType == PowerGenerationType.GenerationAndDistribution)
        {
          Domain.Component.EquipmentList.EquipmentItem generationItem = subSystem.CreateEquipmentItem();
          generationItem.AddData(EquipmentListColumn.Description, "Generator set");
          // ItemCount is the number of drivers, and CapacityPerItem_pct is the duty percent each
          // driver carries.
          generationItem.AddData(EquipmentListColumn.ItemCount, qp[PropertyName.CapacityTraining]);
          generationItem.AddData(EquipmentListColumn.CapacityPerItem_pct, qp[PropertyName.CapacitySparing]);
          generationItem.AddCapacityData(qp[PropertyName.CapacityDesignPower]);
          generationItem.AddData(EquipmentListColumn.DryWeight, qp[PropertyName.WeightGeneratorSet]);
          string manufacturer = string.Empty;
          switch ((PowerDriverType)qp[PropertyName.DriverType].ToInt())
          {
            case PowerDriverType.Turbine:
            case PowerDriverType.Microturbine:
              manufacturer += qp[PropertyName.DriverTurbineTypeName].ToString();
              break;

            case PowerDriverType.DieselOrGas:
              manufacturer += qp[PropertyName.DriverType].ToString();
              break;
          }

          generationItem.AddData(EquipmentListColumn.Remarks, manufacturer);
        }

      }

      /// <summary>
      /// Distribution is always listed. The remark mentions converters only when the adapter
      /// reports an HVDC converter.
      /// </summary>
      private static void AddDistribution(Domain.Component.EquipmentList.EquipmentSubSystem subSystem, PowerShared power)
      {
        QProperties qp = ((IQTechnicalEngine)power).Properties;

        Domain.Component.EquipmentList.EquipmentItem distributionItem = subSystem.CreateEquipmentItem();
        distributionItem.AddData(EquipmentListColumn.Description, "Power distribution");
        distributionItem.AddData(EquipmentListColumn.DryWeight, qp[PropertyName.WeightDistribution]);
        string converters = power.Adapter.HasHvdcConverter ? ", converters" : "";
        string comment = string.Format("Includes transformers{0}, buses, power cabling between switchboards, switchboards and ancillary controls", converters);
        distributionItem.AddData(EquipmentListColumn.Remarks, comment);
      }

      /// <summary>
      /// Emergency generation is always listed with its computed weight.
      /// </summary>
      private static void AddEmergencyGeneration(Domain.Component.EquipmentList.EquipmentSubSystem subSystem, PowerShared power)
      {
        QProperties qp = ((IQTechnicalEngine)power).Properties;

        Domain.Component.EquipmentList.EquipmentItem emergencyItem = subSystem.CreateEquipmentItem();
        emergencyItem.AddData(EquipmentListColumn.Description, "Emergency power generator");
        emergencyItem.AddData(EquipmentListColumn.DryWeight, qp[PropertyName.WeightEmergency]);
      }

      /// <summary>
      /// UPS rows are added only when a UPS exists and is selected: one row for the UPS and one for
      /// its battery system.
      /// </summary>
      private static void AddUpsSystem(Domain.Component.EquipmentList.EquipmentSubSystem subSystem, PowerShared power)
      {
        PowerUps upsSystem = power.UpsSystem;
        bool upsSystemSelected = upsSystem != null && upsSystem.IsSelected;
        if (upsSystemSelected)
        {
          Domain.Component.EquipmentList.EquipmentItem upsItem = subSystem.CreateEquipmentItem();
          upsItem.AddData(EquipmentListColumn.Description, "Uninterruptible power supply");
          upsItem.AddData(EquipmentListColumn.ItemCount, 1);
          upsItem.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);
          upsItem.AddCapacityData(upsSystem.UpsRatingQValue);
          upsItem.AddData(EquipmentListColumn.DryWeight, upsSystem.UpsWeightQValue);
          upsItem.AddData(EquipmentListColumn.Remarks, "Includes cabling, cabinets/enclosures, inverters and static switches");

          Domain.Component.EquipmentList.EquipmentItem batteryItem = subSystem.CreateEquipmentItem();
          batteryItem.AddData(EquipmentListColumn.Description, "Battery system");
          batteryItem.AddData(EquipmentListColumn.ItemCount, 1);
          batteryItem.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);
          batteryItem.AddData(EquipmentListColumn.DryWeight, upsSystem.BatterySystemWeightQValue);
          batteryItem.AddData(EquipmentListColumn.Remarks, "Includes cabling, batteries and battery cabinets");
        }
      }

      /// <summary>
      /// The WHRU row is added only when the unit exists and is selected; count, capacity and
      /// weight are read from the sub-component's own properties.
      /// </summary>
      private static void AddWasteHeatRecovery(Domain.Component.EquipmentList.EquipmentSubSystem subSystem, PowerShared power)
      {
        WasteHeatRecovery whru = power.WasteHeatRecoveryUnit;
        bool whruSystemSelected = whru != null && whru.IsSelected;
        if (whruSystemSelected)
        {
          QProperties whruProp = ((IQTechnicalEngine)whru).Properties;
          Domain.Component.EquipmentList.EquipmentItem whruItem = subSystem.CreateEquipmentItem();
          whruItem.AddData(EquipmentListColumn.Description, "Waste heat recovery unit");
          whruItem.AddData(EquipmentListColumn.ItemCount, whru.NumberOfUnits);
          whruItem.AddCapacityData(whruProp[WasteHeatRecovery.PropertyName.DesignHeatRecoveredPerUnit]);
          whruItem.AddData(EquipmentListColumn.DryWeight, whruProp[WasteHeatRecovery.PropertyName.TotalWeight]);
          whruItem.AddData(EquipmentListColumn.Remarks, "Includes WHRU, gas diverter, exhaust silencer, ancillaries, flow control header tank, and cooling tank");
        }
      }

      /// <summary>
      /// The OTSG adds four rows: overall recovered power, OTSG units, plant and steam turbines.
      /// The unit count is 100 divided by the per-generator duty percent, passed through
      /// Maths.RoundUp; at 50% this gives 2 units of 50% each.
      /// </summary>
      private static void AddOtsg(Domain.Component.EquipmentList.EquipmentSubSystem subSystem, PowerShared power)
      {
        OnceThruSteamGen otsg = power.OnceThruSteamGen;
        bool otsgSystemSelected = otsg != null && otsg.IsSelected;
        if (otsgSystemSelected)
        {
          QProperties otsgProp = ((IQTechnicalEngine)otsg).Properties;

          Domain.Component.EquipmentList.EquipmentItem otsgItem = subSystem.CreateEquipmentItem();
          otsgItem.AddData(EquipmentListColumn.Description, "Once through steam generation (OTSG)");
          otsgItem.AddCapacityData(otsgProp[OnceThruSteamGen.PropertyName.TotalElectricalPowerRecovered]);

          Domain.Component.EquipmentList.EquipmentItem otsgUnitItem = subSystem.CreateEquipmentItem();
          otsgUnitItem.AddData(EquipmentListColumn.Description, "OTSG unit");
          otsgUnitItem.AddData(EquipmentListColumn.ItemCount, Maths.RoundUp(100.0 / otsg.Adapter.DesignDutyPerGenerator_Percent));
          otsgUnitItem.AddData(EquipmentListColumn.CapacityPerItem_pct, otsg.Adapter.DesignDutyPerGenerator_Percent);
          otsgUnitItem.AddCapacityData(otsgProp[OnceThruSteamGen.PropertyName.DesignElectricalPowerRecovered]);
          otsgUnitItem.AddData(EquipmentListColumn.DryWeight, otsgProp[OnceThruSteamGen.PropertyName.OtsgUnitWeight]);
          otsgUnitItem.AddData(EquipmentListColumn.Remarks, "Includes OTSG, silencer, expansion joint, duct work, supports, pneumatics, dampers, mountings and accessories\r\n");

          Domain.Component.EquipmentList.EquipmentItem otsgPlantItem = subSystem.CreateEquipmentItem();
          otsgPlantItem.AddData(EquipmentListColumn.Description, "OTSG plant");
          otsgPlantItem.AddData(EquipmentListColumn.ItemCount, 1);
          otsgPlantItem.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);
          otsgPlantItem.AddData(EquipmentListColumn.DryWeight, otsgProp[OnceThruSteamGen.PropertyName.OtsgPlantWeight]);
          otsgPlantItem.AddData(EquipmentListColumn.Remarks, "Includes feedwater pumps, condenser, extraction pumps, polishing/sampling/dosing system, demin water pumps & tank, start up feedwater pre-heater and and accessories\r\n");

          Domain.Component.EquipmentList.EquipmentItem steamTurbineItem = subSystem.CreateEquipmentItem();
          steamTurbineItem.AddData(EquipmentListColumn.Description, "Steam turbine");
          steamTurbineItem.AddData(EquipmentListColumn.ItemCount, otsgProp[OnceThruSteamGen.PropertyName.NumberOfSteamTurbine]);
          steamTurbineItem.AddData(EquipmentListColumn.CapacityPerItem_pct, 100);
          steamTurbineItem.AddData(EquipmentListColumn.DryWeight, otsgProp[OnceThruSteamGen.PropertyName.SteamTurbineWeight]);
          steamTurbineItem.AddData(EquipmentListColumn.Remarks, "Includes steam turbine generator, gearbox, frame, control and lube oil packages (including sub systems, i.e. battery system and cabinet), condenser, expansion bottle, pipework and accessories");
        }
      }
    }
    # endregion

    /// <summary>
    /// The following are layers of code used to support PowerShared use in other models that can have multiple engines.
    /// </summary>
    #region IGasTurbineCount
    int IGasTurbineCount.GasTurbineCount
    {
      // Counts gas turbines only when the driver is a turbine, passing the duty percent to
      // CountOnlineMachines; other driver types report 0.
      get
      {
        int result = 0;
        if (_qPropTE[PropertyName.DriverType].ToInt() == (int)PowerDriverType.Turbine)
        {
          result = CountOnlineMachines.Calculate(_qPropTE[PropertyName.CapacitySparing].ToDouble());
        }

        return result;
      }
    }
    #endregion
  }

}
