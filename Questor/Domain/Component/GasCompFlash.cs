/*
 * Sizes a flash-gas compression package from separator-stage conditions supplied through an
 * IFlashGasCompressionAdapter, and writes the results into the shared _qPropTE property set. The
 * Calculate entry point copies adapter values into properties. It then computes compressor power,
 * trains and driver choice, then compressor, cooler and scrubber weights, turbine cost and plot
 * area. The private fields _NumFGStages and the stage temperatures and duties are filled by
 * SetUpIntermediateProperties and read by the cooler and scrubber methods, so that call must come
 * first. GetEquipmentItems later turns the stored properties into equipment-list rows for one or
 * two compression stages.
 */
#region Import

using System;
using System.Collections.Generic;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Exceptions;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.QuestorShared;
#endregion

namespace RalnoTo.Questor.Domain.Component
{
  /// <summary>
  /// Technical engine for flash-gas compression; all inputs and outputs live as named entries in
  /// _qPropTE, which the engine interface exposes through Properties.
  /// </summary>
  public class GasCompFlash : GasCompGeneral, IQTechnicalEngine
  {
    /// <summary>
    /// Source of stage pressures, flows, molecular weights, temperatures and driver preferences;
    /// null when built with the adapter-less constructor, in which case ResetProperties skips the
    /// adapter-only setup.
    /// </summary>
    private IFlashGasCompressionAdapter _adapter;

    #region IQTechnicalEngine Members

    /// <summary>
    /// Runs the full sizing in a fixed order; any exception from any step, including the
    /// ArgumentException for an unknown compressor type, lands in the catch, which zeroes the
    /// component and reports the message instead of propagating.
    /// </summary>
    void IQTechnicalEngine.Calculate()
    {
      try
      {
        // Must run first: every later step reads the stage values from _qPropTE, not from the
        // adapter, so stale values would be used without this copy.
        ReadAdapterValues();
        // Sets _NumFGStages, Power, DeratedPower, the train count and the driver/turbine choice,
        // all of which the weight, cost and area steps below depend on.
        SetUpIntermediateProperties();

        _qPropTE["CompressorWeight"].Parse(CalculateCompressorsWeight(), _WeightCalculationUnit);

        // Writes CoolersWeight or CoolersACHEWeight plus CoolersFoundationArea into _qPropTE; the
        // foundation area is needed for the area total a few lines below.
        CalculateCoolersWeight();

        // CalculateScrubbersSizeTe also stores ScrubberArea as a side effect, which CalculateArea
        // reads next, so this must stay before the area calculation; its return value is stored in
        // kilograms.
        _qPropTE["ScrubbersWeight"].Parse(CalculateScrubbersSizeTe(), QUnitID.Mass_Kilograms);
        // Runs after compressor, cooler and scrubber weights have been stored, so the total is
        // formed from the values just computed.
        _qPropTE["TotalWeight"].Parse(CalculateTotalWeight(_WeightCalculationUnit), _WeightCalculationUnit);
        // Per-train turbine cost scaled to the whole package; e.g. a TurbineCost of 2.0 with 3
        // trains stores 6.0 as a dimensionless value.
        _qPropTE["TurbineCost"].Parse(TurbineCost * NumberOfTrains, QUnitID.Dimensionless_Dimensionless);
        // Uses the TurbineID picked in SetUpIntermediateProperties, Power in megawatts and the
        // ScrubberArea just stored.
        var area = CalculateArea(CompressorDriverType, _qPropTE["TurbineID"].ToInt(),
          _qPropTE["Power"].ToDouble(QUnitID.Mechanical_power_Megawatts), NumberOfTrains, _qPropTE["ScrubberArea"].ToDouble(QUnitID.Area_Square_metre));

        // Add foundation area to the main area
        area += _qPropTE["CoolersFoundationArea"].ToDouble(QUnitID.Area_Square_metre);
        _qPropTE["Area"].Parse(area, QUnitID.Area_Square_metre);
        // Ranges and the derated-power validator are applied only after all values are in place,
        // so validation sees the final numbers; SetCustomDeratedPowerValidator reads _adapter.
        SetQValueRanges();
        SetCustomDeratedPowerValidator();
      }
      catch (Exception ex)
      {
        // On failure, outputs are zeroed rather than left partly updated from this run.
        ZeroThisComponent();
        RaiseCalculationFailureMessage(ex.Message);
      }
    }

    /// <summary>
    /// Exposes the same _qPropTE instance the engine reads and writes; assigning it replaces the
    /// whole property set used by later calculations.
    /// </summary>
    QProperties IQTechnicalEngine.Properties
    {
      get { return _qPropTE; }
      set { _qPropTE = value; }
    }
    #endregion

    #region Constructors

    /// <summary>
    /// The adapter is kept both in the base class and in _adapter; the field must be set before
    /// ResetProperties, which checks it.
    /// </summary>
    internal GasCompFlash(string Name, IFlashGasCompressionAdapter adapter, bool isOffshore)
      : base(Name, adapter, isOffshore)
    {
      this._adapter = adapter;

      ResetProperties();
    }

    /// <summary>
    /// Builds the component without an adapter; ResetProperties then leaves DeratingFactor at its
    /// own 0.0 default and attaches no derated-power validator, and GetDefaultHeatExchangerType
    /// falls back to shell and tube.
    /// </summary>
    internal GasCompFlash(string Name, bool isOffshore)
      : base(Name, null, isOffshore)
    {
      ResetProperties();
    }
    #endregion

    #region Private Methods
    /// <summary>
    /// Creates every property with its unit category and a starting value; defaults are mostly
    /// zero, with OilField true, GasMetering false and one separation and compression stage, so a
    /// fresh component computes zero flash-gas stages.
    /// </summary>
    private void ResetProperties()
    {
      _qPropTE.CreateProperty("CompressorType", _enumOptionListCompressorType);
      _qPropTE.CreateProperty("Power", QValueType.Real, QUnitCategoryID.PowerLarge);
      _qPropTE.CreateProperty("DeratedPower", QValueType.Real, QUnitCategoryID.PowerLarge).DisplayName = "Derated power";
      _qPropTE.CreateProperty("DeratingFactor", QValueType.Real, QUnitCategoryID.Dimensionless);
      _qPropTE.CreateProperty("DriverType", _enumOptionListDriverTypeCentrifugal);
      _qPropTE.CreateProperty("DriverTypeReciprocating", _enumOptionListDriverTypeReciprocating);

      // The TurbineID options come from the turbine data table, so the list offered always matches
      // what SelectModel can later return.
      QValueEnumOption[] turbineID = ((TurbineData)Turbine).GetTurbineEnumOptionsList();
      _qPropTE.CreateProperty("TurbineID", turbineID);
      _qPropTE.CreateProperty("CompressorWeight", QValueType.Real, QUnitCategoryID.MassLarge);
      _qPropTE.CreateProperty("ScrubbersWeight", QValueType.Real, QUnitCategoryID.MassLarge);

      // The two cooler choices store the HeatExchangerType enum values as integers;
      // CalculateCoolersWeight later compares CoolerType as an int.
      QValueEnumOption[] coolerOptions = new QValueEnumOption[]
      {
          new QValueEnumOption((int)HeatExchanger.HeatExchangerType.FinFan, "Fin fan"),
          new QValueEnumOption((int)HeatExchanger.HeatExchangerType.ShellAndTube, "Shell & tube")
      };
      _qPropTE.CreateProperty("CoolerType", coolerOptions);

      _qPropTE.CreateProperty("CoolersWeight", QValueType.Real, QUnitCategoryID.MassLarge);
      _qPropTE["CoolersWeight"].DisplayName = "Shell & tube cooler weight";

      _qPropTE.CreateProperty("CoolersACHEWeight", QValueType.Real, QUnitCategoryID.MassLarge);
      _qPropTE["CoolersACHEWeight"].DisplayName = "Fin fan cooler weight";

      _qPropTE.CreateProperty("CoolersElectricalLoad", QValueType.Real, QUnitCategoryID.PowerLarge);
      _qPropTE.CreateProperty("CoolersFoundationArea", QValueType.Real, QUnitCategoryID.AreaMedium);
      _qPropTE.CreateProperty("TotalWeight", QValueType.Real, QUnitCategoryID.MassLarge);
      _qPropTE.CreateProperty("TurbineCost", QValueType.Real, QUnitCategoryID.Dimensionless);
      _qPropTE.CreateProperty("NumberOfCompressors", QValueType.Integer, QUnitCategoryID.Dimensionless);
      _qPropTE.CreateProperty("DutyPerCompressor", QValueType.Real, QUnitCategoryID.Dimensionless);
      _qPropTE.CreateProperty("CompressorsXCapPerCompressor", QValueType.Text, QUnitCategoryID.Dimensionless);
      _qPropTE.CreateProperty("ResevoirPressure", QValueType.Real, QUnitCategoryID.Pressure);
      _qPropTE.CreateProperty("OPStage1Pressure", QValueType.Real, QUnitCategoryID.Pressure);
      _qPropTE.CreateProperty("OPStage2Pressure", QValueType.Real, QUnitCategoryID.Pressure);
      _qPropTE.CreateProperty("OPStage3Pressure", QValueType.Real, QUnitCategoryID.Pressure);
      _qPropTE.CreateProperty("OPStage2Temperature", QValueType.Real, QUnitCategoryID.Temperature);
      _qPropTE.CreateProperty("OPStage3Temperature", QValueType.Real, QUnitCategoryID.Temperature);
      _qPropTE.CreateProperty("OPStage2FlowRate", QValueType.Real, QUnitCategoryID.GasStandardFlow);
      _qPropTE.CreateProperty("OPStage3FlowRate", QValueType.Real, QUnitCategoryID.GasStandardFlow);
      _qPropTE.CreateProperty("OPStage2MW", QValueType.Real, QUnitCategoryID.Dimensionless);
      _qPropTE.CreateProperty("OPStage3MW", QValueType.Real, QUnitCategoryID.Dimensionless);
      _qPropTE.CreateProperty("NumberOfSeparationStages", QValueType.Integer, QUnitCategoryID.Dimensionless);
      _qPropTE.CreateProperty("AmbiantTemperature", QValueType.Real, QUnitCategoryID.Temperature);
      _qPropTE.CreateProperty("Elevation", QValueType.Real, QUnitCategoryID.LengthMedium);
      _qPropTE.CreateProperty("OilField", QValueType.Boolean, QUnitCategoryID.Dimensionless);
      _qPropTE.CreateProperty("GasMetering", QValueType.Boolean, QUnitCategoryID.Dimensionless);
      _qPropTE.CreateProperty("GasProOutletPressure", QValueType.Real, QUnitCategoryID.Pressure);
      _qPropTE.CreateProperty("ExportGasSuctionPressure", QValueType.Real, QUnitCategoryID.Pressure);
      _qPropTE.CreateProperty("GasPipelineCapacity", QValueType.Real, QUnitCategoryID.GasStandardFlow);
      _qPropTE.CreateProperty("GasInjectionCapacity", QValueType.Real, QUnitCategoryID.GasStandardFlow);
      _qPropTE.CreateProperty("GasLiftCapacity", QValueType.Real, QUnitCategoryID.GasStandardFlow);
      _qPropTE.CreateProperty("PipelineInputPressure", QValueType.Real, QUnitCategoryID.Pressure);
      _qPropTE.CreateProperty("Area", QValueType.Real, QUnitCategoryID.AreaMedium);
      _qPropTE.CreateProperty("ScrubberArea", QValueType.Real, QUnitCategoryID.AreaMedium);
      _qPropTE.CreateProperty("NumberOfCompressionStages", QValueType.Integer, QUnitCategoryID.Dimensionless).DisplayName = "Number of stages";

      _qPropTE["Power"].Parse(0.0);
      _qPropTE["DeratedPower"].Parse(0.0);
      _qPropTE["DeratingFactor"].Parse(0.0, QUnitID.Dimensionless_Dimensionless);
      _qPropTE["CompressorWeight"].Parse(0.0, QUnitID.Mass_Kilograms);
      _qPropTE["ScrubbersWeight"].Parse(0.0, QUnitID.Mass_Kilograms);
      // The starting cooler type follows the adapter's AirCooler flag, via
      // GetDefaultHeatExchangerType.
      _qPropTE["CoolerType"].Parse((int)GetDefaultHeatExchangerType(), QUnitID.Dimensionless_Dimensionless);
      _qPropTE["CoolersWeight"].Parse(0.0, _WeightCalculationUnit);
      _qPropTE["CoolersACHEWeight"].Parse(0.0, _WeightCalculationUnit);
      _qPropTE["CoolersElectricalLoad"].Parse(0.0, _PowerCalculationUnit);
      _qPropTE["TurbineCost"].Parse(0.0);
      _qPropTE["NumberOfCompressors"].Parse(0);
      _qPropTE["DutyPerCompressor"].Parse(0.0);
      _qPropTE["CompressorsXCapPerCompressor"].Parse("-");
      _qPropTE["Area"].Parse(0, QUnitID.Area_Square_metre);
      _qPropTE["ScrubberArea"].Parse(0, QUnitID.Area_Square_metre);

      // If a GasCompFlash object is created with an adapter object
      // then read information from the adapter object.
      if (_adapter != null)
      {
        // Registers the adapter's DeratingFactor QValue in the property set, so DeratedPower is
        // divided by the adapter-supplied factor rather than the 0.0 set above.
        _qPropTE.AddQValueByRef(_adapter.DeratingFactor);
      }    

      _qPropTE.CreateProperty("AftercoolerHeatDuty", QValueType.Real, QUnitCategoryID.HeatDuty);
      _qPropTE["AftercoolerHeatDuty"].Parse(0.0);

      _qPropTE["ResevoirPressure"].Parse(0.0, _PressureCalculationUnit);
      _qPropTE["OPStage1Pressure"].Parse(0.0, _PressureCalculationUnit);
      _qPropTE["OPStage2Pressure"].Parse(0.0, _PressureCalculationUnit);
      _qPropTE["OPStage3Pressure"].Parse(0.0, _PressureCalculationUnit);
      _qPropTE["OPStage2Temperature"].Parse(0.0, _TemperatureCalculationUnit);
      _qPropTE["OPStage3Temperature"].Parse(0.0, _TemperatureCalculationUnit);
      _qPropTE["OPStage2MW"].Parse(0.0, QUnitID.Dimensionless_Dimensionless);
      _qPropTE["OPStage3MW"].Parse(0.0, QUnitID.Dimensionless_Dimensionless);
      _qPropTE["OPStage2FlowRate"].Parse(0.0, _GasFlowCalculationUnit);
      _qPropTE["OPStage3FlowRate"].Parse(0.0, _GasFlowCalculationUnit);
      // One separation stage means _NumFGStages = 1 - 1 = 0, so no compression stage is sized
      // until the adapter supplies more.
      _qPropTE["NumberOfSeparationStages"].Parse(1, QUnitID.Dimensionless_Dimensionless);
      _qPropTE["AmbiantTemperature"].Parse(0.0, _TemperatureCalculationUnit);
      _qPropTE["Elevation"].Parse(0.0, QUnitID.Length_Metres);
      _qPropTE["OilField"].Parse(true);
      _qPropTE["GasMetering"].Parse(false);
      _qPropTE["GasProOutletPressure"].Parse(0.0, _PressureCalculationUnit);
      _qPropTE["ExportGasSuctionPressure"].Parse(0.0, _PressureCalculationUnit);
      _qPropTE["GasPipelineCapacity"].Parse(0.0, _GasFlowCalculationUnit);
      _qPropTE["GasInjectionCapacity"].Parse(0.0, _GasFlowCalculationUnit);
      _qPropTE["GasLiftCapacity"].Parse(0.0, _GasFlowCalculationUnit);
      _qPropTE["PipelineInputPressure"].Parse(0.0, _PressureCalculationUnit);
      _qPropTE["NumberOfCompressionStages"].Parse(1, QUnitID.Dimensionless_Dimensionless);
      // Applied after all defaults so ranges are checked against the starting values.
      SetQValueRanges();
      if (_adapter != null)
      {
        // Only possible with an adapter, because the validator needs
        // _adapter.FlashGasDriverRating.
        SetCustomDeratedPowerValidator();
      }
    }

    /// <summary>
    /// Replaces any earlier validator on DeratedPower with one built from DutyPerCompressor and the
    /// adapter's driver rating, then validates at once so the current value is flagged immediately;
    /// requires a non-null _adapter.
    /// </summary>
    internal void SetCustomDeratedPowerValidator()
    {
      _qPropTE["DeratedPower"].Validator = new TotalCompressorPowerQValueValidator(_qPropTE["DutyPerCompressor"], _adapter.FlashGasDriverRating);
      _qPropTE["DeratedPower"].Validate();
    }

    /// <summary>
    /// Copies the adapter's stage conditions into _qPropTE; Assign copies the adapter QValues,
    /// while the separation-stage count is parsed from a plain value.
    /// </summary>
    private void ReadAdapterValues()
    {           
      _qPropTE["OPStage1Pressure"].Assign(_adapter.OPStg1Pressure);
      _qPropTE["OPStage2FlowRate"].Assign(_adapter.Stg2Q);
      _qPropTE["OPStage2Pressure"].Assign(_adapter.OPStg2Pressure);
      _qPropTE["OPStage2MW"].Assign(_adapter.Stg2Mwt);
      _qPropTE["OPStage2Temperature"].Assign(_adapter.Stg2Temp);
      _qPropTE["OPStage3FlowRate"].Assign(_adapter.Stg3Q);
      _qPropTE["OPStage3Pressure"].Assign(_adapter.OPStg3Pressure);
      _qPropTE["OPStage3MW"].Assign(_adapter.Stg3Mwt);
      _qPropTE["OPStage3Temperature"].Assign(_adapter.Stg3Temp);
      _qPropTE["NumberOfSeparationStages"].Parse(_adapter.No_stg_sep);
      _qPropTE["AmbiantTemperature"].Assign(_adapter.AmbiantTemperature);
      // A missing or null elevation is stored as 0 m rather than left null, so later reads of
      // Elevation get a number.
      if (_adapter.Elevation == null || _adapter.Elevation.IsNull)
      {
        _qPropTE["Elevation"].Parse(0.0, QUnitID.Length_Metres);
      }
      else
      {
        _qPropTE["Elevation"].Assign(_adapter.Elevation);
      }
    }

    /// <summary>
    /// Number of flash-gas compression stages, one less than the separation stages and never
    /// negative; 0, 1 and 2 are the only values the sizing methods act on.
    /// </summary>
    private int _NumFGStages;
    private double _Stage1TemperatureOut;
    private double _Stage1Temperature;
    private double _Stage1Duty;
    private double _Stage2MolWeight;
    private double _Stage2TemperatureOut;
    private double _Stage2Temperature;
    private double _Stage2Duty;

    /// <summary>
    /// Computes compressor drive power stage by stage, per-stage cooling duties, then Power,
    /// DeratedPower, trains and driver type. With 0 flash-gas stages Power is set to 1.0 in the
    /// power unit; with more than 2, neither stage branch runs and Power stays 0.
    /// </summary>
    private void SetUpIntermediateProperties()
    {
      double drivePower;
      double outletTemp;
      double compressionStageHeatDuty;

      var totalHeatDutyRequired = 0.0;

      var OPStage1Pressure = _qPropTE["OPStage1Pressure"].ToDouble(_PressureCalculationUnit);
      var OPStage2FlowRate = _qPropTE["OPStage2FlowRate"].ToDouble(_GasFlowCalculationUnit);
      var OPStage2Pressure = _qPropTE["OPStage2Pressure"].ToDouble(_PressureCalculationUnit);
      var OPStage2MW = _qPropTE["OPStage2MW"].ToDouble(QUnitID.Dimensionless_Dimensionless);
      var OPStage2Temperature = _qPropTE["OPStage2Temperature"].ToDouble(_TemperatureCalculationUnit);
      var OPStage3FlowRate = _qPropTE["OPStage3FlowRate"].ToDouble(_GasFlowCalculationUnit);
      var OPStage3Pressure = _qPropTE["OPStage3Pressure"].ToDouble(_PressureCalculationUnit);
      var OPStage3MW = _qPropTE["OPStage3MW"].ToDouble(QUnitID.Dimensionless_Dimensionless);
      var OPStage3Temperature = _qPropTE["OPStage3Temperature"].ToDouble(_TemperatureCalculationUnit);
      var NumberOfSeparationStages = _qPropTE["NumberOfSeparationStages"].ToInt();
      var AmbiantTemperature = _qPropTE["AmbiantTemperature"].ToDouble(_TemperatureCalculationUnit);
      // E.g. 3 separation stages give 2 flash-gas stages; 0 or 1 separation stage gives 0.
      _NumFGStages = Math.Max(NumberOfSeparationStages - 1, 0);

      if (_NumFGStages <= 0)
      {
        totalHeatDutyRequired = 1.0;
      }

      // One stage: stage-2 flash gas is compressed from OPStage2Pressure up to 0.5 above
      // OPStage1Pressure.
      if (_NumFGStages == 1)
      {
        // Cooled outlet temperature in degrees Celsius, taken from TechnicalGlobalDatabase rather
        // than from the adapter.
        _Stage1Temperature = TechnicalGlobalDatabase.GetItem(DataItem.Crusoe_pipelineTemer, QUnitID.Temperature_Degrees_Centigrade);
        // Discharge is 0.5 above the target pressure in the pressure calculation unit; e.g.
        // OPStage1Pressure 10 gives a discharge of 10.5.
        var stage1Pressure = OPStage1Pressure + 0.5;

        // GasCompressor returns the drive power for this stage and the uncooled discharge
        // temperature, which the duty calculation below needs.
        GasCompressor(OPStage2FlowRate, OPStage2Pressure, stage1Pressure, OPStage2MW,
                      OPStage2Temperature, AmbiantTemperature,
                      out drivePower, out outletTemp);

        totalHeatDutyRequired += drivePower;

        // Calculate the first stage heat duty based on the heat added by the first
        // stage compressor.
        compressionStageHeatDuty = -1.0 * GasHCEnthalpy.CalculateDifference(OPStage2MW, outletTemp, stage1Pressure,
                                                       _Stage1Temperature, OPStage1Pressure);

        // The cooling duty is the enthalpy drop from the discharge temperature and pressure down
        // to _Stage1Temperature at OPStage1Pressure, negated so it is positive, then scaled by
        // flow and molecular weight in CalculateDuty.
        _Stage1Duty = CalculateDuty(compressionStageHeatDuty, OPStage2FlowRate, OPStage2MW);
        _Stage2Duty = 0.0;
      }
      else if (_NumFGStages == 2)
      {
        // Two stages: stage-3 gas is compressed to 0.5 above OPStage2Pressure, mixed with stage-2
        // gas, and the mix is compressed to 0.5 above OPStage1Pressure.
        _Stage1Temperature = TechnicalGlobalDatabase.GetItem(DataItem.Crusoe_pipelineTemer, QUnitID.Temperature_Degrees_Centigrade);
        var stage1Pressure = OPStage2Pressure + 0.5;

        // First compressor handles only the stage-3 flow; its hot discharge temperature is kept
        // for the mixing step.
        GasCompressor(OPStage3FlowRate, OPStage3Pressure, stage1Pressure, OPStage3MW,
                      OPStage3Temperature, AmbiantTemperature,
                      out drivePower, out outletTemp);

        totalHeatDutyRequired += drivePower;
        _Stage1TemperatureOut = outletTemp;

        // Flow-weighted mix of the two streams; e.g. stage-2 flow 2 at MW 20 and stage-3 flow 1 at
        // MW 26 give (40 + 26) / 3 = 22. If both flows are 0, this and the mixed temperature are
        // NaN.
        _Stage2MolWeight = ((OPStage2FlowRate * OPStage2MW + OPStage3FlowRate * OPStage3MW) /
                            (OPStage2FlowRate + OPStage3FlowRate));
        // Mixing uses the uncooled stage-1 discharge temperature; e.g. 2 at 40 °C and 1 at 100 °C
        // give (80 + 100) / 3 = 60.
        _Stage2Temperature = ((OPStage2FlowRate * OPStage2Temperature + OPStage3FlowRate * _Stage1TemperatureOut) /
                              (OPStage2FlowRate + OPStage3FlowRate));

        var stage2Pressure = OPStage1Pressure + 0.5;

        // Second compressor takes the combined flow from OPStage2Pressure with the mixed molecular
        // weight and temperature.
        GasCompressor(OPStage3FlowRate + OPStage2FlowRate, OPStage2Pressure, stage2Pressure, _Stage2MolWeight,
                      _Stage2Temperature, AmbiantTemperature,
                      out drivePower, out outletTemp);

        totalHeatDutyRequired += drivePower;
        _Stage2TemperatureOut = outletTemp;

        // Calculate the heat duty for the first stage.
        compressionStageHeatDuty = -1.0 * GasHCEnthalpy.CalculateDifference(OPStage3MW, _Stage1TemperatureOut, stage1Pressure, _Stage1Temperature, OPStage2Pressure);

        // First-stage duty cools the stage-3 discharge back to _Stage1Temperature at
        // OPStage2Pressure.
        _Stage1Duty = CalculateDuty(compressionStageHeatDuty, OPStage3FlowRate, OPStage3MW);

        // Calculate the heat duty for the second stage.
        compressionStageHeatDuty = -1.0 * GasHCEnthalpy.CalculateDifference(_Stage2MolWeight, _Stage2TemperatureOut, stage2Pressure, _Stage1Temperature, OPStage1Pressure);

        // Second-stage duty uses the combined flow and mixed molecular weight, cooling to the same
        // database temperature at OPStage1Pressure.
        _Stage2Duty = CalculateDuty(compressionStageHeatDuty, OPStage3FlowRate + OPStage2FlowRate, _Stage2MolWeight);
      }

      // Writing and then reading back Power means the later driver threshold test uses the value
      // as stored in the property.
      _qPropTE["Power"].Parse(totalHeatDutyRequired, _PowerCalculationUnit);
      totalHeatDutyRequired = _qPropTE["Power"].ToDouble(_PowerCalculationUnit);
      // DeratedPower is Power divided by DeratingFactor; e.g. 4 divided by 0.8 gives 5. A factor
      // of 0 yields an infinite double.
      _qPropTE["DeratedPower"].Parse(totalHeatDutyRequired / _qPropTE["DeratingFactor"].ToDouble(), QUnitID.Mechanical_power_Megawatts);

      var minCompressorSize = 0;
      // Train sizing takes the larger of the two stage flows, a minimum compressor size of 0 and
      // Power in megawatts.
      var maxFlow = Math.Max(OPStage2FlowRate, OPStage3FlowRate);

      var deratedPower = _qPropTE["Power"].ToDouble(QUnitID.Mechanical_power_Megawatts);

      SetNumberOfTrainsAndSparing(deratedPower, maxFlow, minCompressorSize);
      var compressorType = (CompressorType)_qPropTE["CompressorType"].ToInt();

      // Exactly one of DriverType and DriverTypeReciprocating is kept; the other is nulled so only
      // the relevant driver list holds a value.
      switch (compressorType)
      {
        case CompressorType.Centrifugal:
          _qPropTE["DriverTypeReciprocating"].ResetToNull();
          // The adapter's electric-driver preference overrides the power threshold.
          if (_adapter.PreferElectricDriver)
          {
            _qPropTE["DriverType"].Parse((int)GasCompression.DriverType.Electric);
          }
          else
          {
            // Above the database threshold a turbine is chosen, otherwise electric; power exactly
            // at the threshold stays electric.
            if (totalHeatDutyRequired > TechnicalGlobalDatabase.GetItem(DataItem.tur_PreferElectricDriverAbove2MW, _PowerCalculationUnit))
            {
              _qPropTE["DriverType"].Parse((int)GasCompression.DriverType.Turbine);
            }
            else
            {
              _qPropTE["DriverType"].Parse((int)GasCompression.DriverType.Electric);
            }
          }
          // A turbine model is picked only for turbine-driven centrifugal units, sized on
          // DeratedPower times the train share; e.g. 10 MW at a TrainPercentage of 50 gives 5 MW.
          if (CompressorDriverType == GasCompression.DriverType.Turbine)
          {
            double centrifugalTurbineInputDuty = _qPropTE["DeratedPower"].ToDouble(_PowerCalculationUnit) * (TrainPercentage / 100d);    //set Turbine Power = Deratedpower
            int selected = ((TurbineData)Turbine).SelectModel(centrifugalTurbineInputDuty, _PowerCalculationUnit);
            _qPropTE["TurbineID"].Parse(selected);
          }
          break;
        case CompressorType.Reciprocating:
          _qPropTE["DriverType"].ResetToNull();
          if (_adapter.PreferElectricDriver)
          {
            _qPropTE["DriverTypeReciprocating"].Parse((int)GasCompression.DriverType.Electric);
          }
          else
          {
            // Reciprocating units use the same threshold but switch to a gas engine instead of a
            // turbine.
            if (totalHeatDutyRequired > TechnicalGlobalDatabase.GetItem(DataItem.tur_PreferElectricDriverAbove2MW, _PowerCalculationUnit))
            {
              _qPropTE["DriverTypeReciprocating"].Parse((int)GasCompression.DriverType.GasEngine);
            }
            else
            {
              _qPropTE["DriverTypeReciprocating"].Parse((int)GasCompression.DriverType.Electric);
            }
          }
          break;
        default:
          // Thrown inside Calculate's try, so an unrecognised type ends in ZeroThisComponent and a
          // failure message.
          throw new ArgumentException("Unknown compressor type "+compressorType.ToString(), "compressorType");
      }
    }

    /// <summary>
    /// Sizes suction scrubbers per flash-gas stage and stores ScrubberArea; the returned figure is
    /// what Calculate stores as ScrubbersWeight in kilograms. With 0 stages it returns 0 and leaves
    /// ScrubberArea as it was.
    /// </summary>
    private double CalculateScrubbersSizeTe()
    {
      // Calculate Scrubber size
      if (_NumFGStages == 1)
      {

        // Per-train flow: dividing by 100 / TrainPercentage equals multiplying by the train share;
        // e.g. 100 at 50 % gives 50.
        double stage2TotalFeedbackFluidInletRateInchid =
          _qPropTE["OPStage2FlowRate"].ToDouble(_GasFlowCalculationUnit) / (100.0 / TrainPercentage);
        double stage2TotalFeedbackFluidInletTemperatureCinchid =
          _qPropTE["OPStage2Temperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
        double stage2TotalFeedbackFluidInletPressureKpaginchid =
          _qPropTE["OPStage2Pressure"].ToDouble(_PressureCalculationUnit);
        double stage2FeedMolecularWeightInchid =
          _qPropTE["OPStage2MW"].ToDouble(QUnitID.Dimensionless_Dimensionless);

        double scrubberDiameter;
        double costCalculationArea = ScrubberSizeTe(stage2TotalFeedbackFluidInletRateInchid,
          stage2TotalFeedbackFluidInletTemperatureCinchid, stage2TotalFeedbackFluidInletPressureKpaginchid,
          stage2FeedMolecularWeightInchid, out scrubberDiameter);

        // ScrubberArea is the scrubber diameter scaled by trains and compression stages; e.g. 1.2
        // with 2 trains and 1 stage gives 2.4.
        double costArea = scrubberDiameter * NumberOfTrains * NumberOfCompressionStages;

        _qPropTE["ScrubberArea"].Parse(costArea, QUnitID.Area_Square_metre);
       
        // The per-scrubber result from ScrubberSizeTe is multiplied by the same train and stage
        // counts.
        return costCalculationArea * NumberOfTrains * NumberOfCompressionStages;
      }
      else if (_NumFGStages == 2)
      {
        // Scrubber size for first stage.
        double diameter1;
        // First scrubber handles the stage-3 flow only, at stage-3 temperature, pressure and
        // molecular weight.
        double stage1TotalFeedbackFluidInletRateInchid = _qPropTE["OPStage3FlowRate"].ToDouble(_GasFlowCalculationUnit) / (100.0 / TrainPercentage);
        double stage1TotalFeedbackFluidInletTemperatureCinchid = _qPropTE["OPStage3Temperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
        double stage1TotalFeedbackFluidInletPressureKpaginchid = _qPropTE["OPStage3Pressure"].ToDouble(_PressureCalculationUnit);
        double stage1FeedMolecularWeightInchid = _qPropTE["OPStage3MW"].ToDouble(QUnitID.Dimensionless_Dimensionless);

        double totalCost1 = ScrubberSizeTe(stage1TotalFeedbackFluidInletRateInchid, stage1TotalFeedbackFluidInletTemperatureCinchid,
          stage1TotalFeedbackFluidInletPressureKpaginchid, stage1FeedMolecularWeightInchid, out diameter1) * NumberOfTrains * NumberOfCompressionStages;

        // Scrubber size for second stage.
        double diameter2;
        // Second scrubber is sized on the combined flow but with the stage-2 temperature, pressure
        // and molecular weight rather than the mixed values.
        double stage2TotalFeedbackFluidInletRateInchid = (_qPropTE["OPStage2FlowRate"].ToDouble(_GasFlowCalculationUnit) +
                                                  _qPropTE["OPStage3FlowRate"].ToDouble(_GasFlowCalculationUnit)) / (100.0 / TrainPercentage);
        double stage2TotalFeedbackFluidInletTemperatureCinchid = _qPropTE["OPStage2Temperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
        double stage2TotalFeedbackFluidInletPressureKpaginchid = _qPropTE["OPStage2Pressure"].ToDouble(_PressureCalculationUnit);
        double stage2FeedMolecularWeightInchid = _qPropTE["OPStage2MW"].ToDouble(QUnitID.Dimensionless_Dimensionless);

        double totalCost2 = ScrubberSizeTe(stage2TotalFeedbackFluidInletRateInchid, stage2TotalFeedbackFluidInletTemperatureCinchid,
          stage2TotalFeedbackFluidInletPressureKpaginchid, stage2FeedMolecularWeightInchid, out diameter2) * NumberOfTrains * NumberOfCompressionStages;

        // Only the second scrubber's diameter goes into ScrubberArea.
        double area = diameter2 * NumberOfTrains * NumberOfCompressionStages;
        _qPropTE["ScrubberArea"].Parse(area, QUnitID.Area_Square_metre);

        return totalCost1 + totalCost2;  // 1 x Stage 1 (OP Stage 3) & 1 x Stage 2 (OP Stage 2)
      }

      return 0;
    }

    /// <summary>
    /// Sizes one cooler per flash-gas stage through CalculateCoolerWeight, sums their outputs in
    /// tonnes, megawatts and square metres, then stores them under the properties that match the
    /// selected cooler type. With 0 stages all stored totals are zero.
    /// </summary>
    public void CalculateCoolersWeight()
    {
      // Scratch property set that CalculateCoolerWeight writes into; it is kept apart from
      // _qPropTE so a single cooler's figures never overwrite the stored totals.
      var qAttr = new QProperties();
      qAttr.CreateProperty("CoolersWeight", QValueType.Real, QUnitCategoryID.MassLarge);
      qAttr["CoolersWeight"].DisplayName = "Shell & tube cooler weight";
      qAttr.CreateProperty("CoolersACHEWeight", QValueType.Real, QUnitCategoryID.MassLarge);
      qAttr["CoolersACHEWeight"].DisplayName = "Fin fan cooler weight";
      qAttr.CreateProperty("AftercoolerHeatDuty", QValueType.Real, QUnitCategoryID.HeatDuty);
      qAttr.CreateProperty("CoolersElectricalLoad", QValueType.Real, QUnitCategoryID.PowerLarge);
      qAttr.CreateProperty("CoolersFoundationArea", QValueType.Real, QUnitCategoryID.AreaMedium);

      qAttr["CoolersWeight"].Parse(0.0);
      qAttr["CoolersACHEWeight"].Parse(0.0);
      qAttr["AftercoolerHeatDuty"].Parse(0.0);
      qAttr["CoolersElectricalLoad"].Parse(0.0);
      qAttr["CoolersFoundationArea"].Parse(0.0);

      double coolersTotalWeight = 0.0;
      double coolersTotalACHEWeight = 0.0;
      double totalAftercoolerHeatDuty = 0.0;
      double coolersTotalElectricalLoad = 0.0;
      double coolersTotalFoundationArea = 0.0;

      if (_NumFGStages == 1)    // 1 Cooler
      {
        // Ambient and coolant temperatures come straight from the adapter here, not from the
        // copied AmbiantTemperature property.
        CalculateCoolerWeight("Flash gas 1/1", _qPropTE["CoolerType"],
          GetDefaultHeatExchangerType(),
          Adapter.AmbiantTemperature.ToDouble(QUnitID.Temperature_Degrees_Centigrade),
          Adapter.CoolantInletTemperature_C, Kettle: false,
          _qPropTE["OPStage1Pressure"], _qPropTE["OPStage2Pressure"],
          _qPropTE["OPStage2FlowRate"], _qPropTE["OPStage2MW"], _qPropTE["OPStage2Temperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade),
          qAttr["CoolersWeight"], qAttr["CoolersACHEWeight"], qAttr["AftercoolerHeatDuty"],
          qAttr["CoolersElectricalLoad"], qAttr["CoolersFoundationArea"]);
        coolersTotalWeight = qAttr["CoolersWeight"].ToDouble(QUnitID.Mass_Tonnes);
        coolersTotalACHEWeight = qAttr["CoolersACHEWeight"].ToDouble(QUnitID.Mass_Tonnes);
        totalAftercoolerHeatDuty = qAttr["AftercoolerHeatDuty"].ToDouble(QUnitID.Heat_duty_Megawatts);
        coolersTotalElectricalLoad = qAttr["CoolersElectricalLoad"].ToDouble(QUnitID.Mechanical_power_Megawatts);
        coolersTotalFoundationArea = qAttr["CoolersFoundationArea"].ToDouble(QUnitID.Area_Square_metre);
      }
      else if (_NumFGStages == 2)    // 1 Inter Coolers + 1 Aftercooler
      {
        // First cooler works on the stage-3 gas between OPStage2Pressure and OPStage3Pressure.
        CalculateCoolerWeight("Flash gas 1/2", _qPropTE["CoolerType"],
          GetDefaultHeatExchangerType(),
          Adapter.AmbiantTemperature.ToDouble(QUnitID.Temperature_Degrees_Centigrade),
          Adapter.CoolantInletTemperature_C, Kettle: false,
          _qPropTE["OPStage2Pressure"], _qPropTE["OPStage3Pressure"],
          _qPropTE["OPStage3FlowRate"], _qPropTE["OPStage3MW"], _qPropTE["OPStage3Temperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade),
          qAttr["CoolersWeight"], qAttr["CoolersACHEWeight"], qAttr["AftercoolerHeatDuty"],
          qAttr["CoolersElectricalLoad"], qAttr["CoolersFoundationArea"]);
        coolersTotalWeight = qAttr["CoolersWeight"].ToDouble(QUnitID.Mass_Tonnes);
        coolersTotalACHEWeight = qAttr["CoolersACHEWeight"].ToDouble(QUnitID.Mass_Tonnes);
        totalAftercoolerHeatDuty = qAttr["AftercoolerHeatDuty"].ToDouble(QUnitID.Heat_duty_Megawatts);
        coolersTotalElectricalLoad = qAttr["CoolersElectricalLoad"].ToDouble(QUnitID.Mechanical_power_Megawatts);
        coolersTotalFoundationArea = qAttr["CoolersFoundationArea"].ToDouble(QUnitID.Area_Square_metre);

        // The same qAttr entries are overwritten by this call, so the first cooler's values had to
        // be read out above before it.
        CalculateCoolerWeight("Flash gas 2/2", _qPropTE["CoolerType"],
          GetDefaultHeatExchangerType(),
          Adapter.AmbiantTemperature.ToDouble(QUnitID.Temperature_Degrees_Centigrade),
          Adapter.CoolantInletTemperature_C, Kettle: false,
          _qPropTE["OPStage1Pressure"], _qPropTE["OPStage2Pressure"],
          _qPropTE["OPStage2FlowRate"], _qPropTE["OPStage2MW"], _qPropTE["OPStage2Temperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade),
          qAttr["CoolersWeight"], qAttr["CoolersACHEWeight"], qAttr["AftercoolerHeatDuty"],
          qAttr["CoolersElectricalLoad"], qAttr["CoolersFoundationArea"]);
        coolersTotalWeight += qAttr["CoolersWeight"].ToDouble(QUnitID.Mass_Tonnes);
        coolersTotalACHEWeight += qAttr["CoolersACHEWeight"].ToDouble(QUnitID.Mass_Tonnes);
        totalAftercoolerHeatDuty += qAttr["AftercoolerHeatDuty"].ToDouble(QUnitID.Heat_duty_Megawatts);
        coolersTotalElectricalLoad += qAttr["CoolersElectricalLoad"].ToDouble(QUnitID.Mechanical_power_Megawatts);
        coolersTotalFoundationArea += qAttr["CoolersFoundationArea"].ToDouble(QUnitID.Area_Square_metre);
      }

      // The cooler type picks which weight property holds the result, and which of electrical load
      // or heat duty is kept; the other is nulled.
      if (_qPropTE["CoolerType"].ToInt() == 0)  // if fin fan
      {
        _qPropTE["AftercoolerHeatDuty"].ResetToNull();
        _qPropTE["CoolersElectricalLoad"].Parse(coolersTotalElectricalLoad, QUnitID.Mechanical_power_Megawatts);
        // A user-locked weight under the other cooler type is carried across and stays locked, so
        // a fixed weight survives a change of cooler type.
        if (_qPropTE["CoolersWeight"].IsLocked)
        {
          _qPropTE["CoolersACHEWeight"].Assign(_qPropTE["CoolersWeight"]);
          _qPropTE["CoolersACHEWeight"].IsLocked = true;
        }
        else
        {
          _qPropTE["CoolersACHEWeight"].Parse(coolersTotalACHEWeight, QUnitID.Mass_Tonnes);
        }
        // Cleared after the copy above, since that copy reads from it.
        _qPropTE["CoolersWeight"].ResetToNull();
      }
      else
      {
        _qPropTE["AftercoolerHeatDuty"].Parse(totalAftercoolerHeatDuty, QUnitID.Heat_duty_Megawatts);
        _qPropTE["CoolersElectricalLoad"].ResetToNull();
        // Mirror of the branch above for the other cooler type.
        if (_qPropTE["CoolersACHEWeight"].IsLocked)
        {
          _qPropTE["CoolersWeight"].Assign(_qPropTE["CoolersACHEWeight"]);
          _qPropTE["CoolersWeight"].IsLocked = true;
        }
        else
        {
          _qPropTE["CoolersWeight"].Parse(coolersTotalWeight, QUnitID.Mass_Tonnes);
        }
        _qPropTE["CoolersACHEWeight"].ResetToNull();
      }

      // Stored for both cooler types; Calculate adds it to the plot area.
      _qPropTE["CoolersFoundationArea"].Parse(coolersTotalFoundationArea, QUnitID.Area_Square_metre);
    }

    /// <summary>
    /// Fin fan when an adapter exists and asks for air cooling; otherwise, including with no
    /// adapter, shell and tube.
    /// </summary>
    private HeatExchanger.HeatExchangerType GetDefaultHeatExchangerType()
    {
      if (Adapter != null && Adapter.AirCooler)
      {
        return HeatExchanger.HeatExchangerType.FinFan;
      }
      return HeatExchanger.HeatExchangerType.ShellAndTube;
    }

    /// <summary>
    /// Allows a single outgoing, one-directional link; bidirectional links and any link once an
    /// outgoing neighbour exists throw QInvalidLinkException.
    /// </summary>
    protected override bool ValidateLink(QFieldDevComponent component, LinkDirection direction)
    {
      bool retValue = true;

      if (direction == LinkDirection.Bidirectional)
        throw new QInvalidLinkException("Invalid Link");

      if ((_outNeighbourComponents.Count == 0))
      {
        // Returns false for a component named "Flash gas compressor" when no outgoing link exists
        // yet, and true for any other name.
        if (component.Name == "Flash gas compressor") retValue = false;
      }
      else
        throw new QInvalidLinkException("Invalid Link");

      return retValue;
    }

    /// <summary>
    /// Setting this replaces the adapter only; it does not rerun ResetProperties, so the
    /// DeratingFactor registered at construction stays as it was, while Calculate re-attaches the
    /// derated-power validator on each successful run.
    /// </summary>
    internal IFlashGasCompressionAdapter Adapter
    {
      get
      {
        return _adapter;
      }
      set
      {
        _adapter = value;
      }
    }
    #endregion

    #region Questor API
    /// <summary>
    /// Builds equipment-list rows in order: aftercoolers, suction scrubbers, then compressors, with
    /// a second-stage row of each added when there is more than one compression stage.
    /// </summary>
    public override RalnoTo.Questor.Domain.Component.EquipmentList.EquipmentItem[] GetEquipmentItems()
    {
      var items = new List<EquipmentList.EquipmentItem>();
      string name = GetEquipmentListName();
      // Row layout follows the NumberOfCompressionStages property, not _NumFGStages.
      var numStages = _qPropTE["NumberOfCompressionStages"].ToInt();
      var numEqupTrain = _qPropTE["NumberOfCompressors"].ToInt();
      var capPerTrain = _qPropTE["DutyPerCompressor"].ToInt();

      QValue capacity1 = null;
      QValue capacity2 = null;
      // Stage 1 capacity is the stage-2 flow for one stage and the stage-3 flow for two; any other
      // stage count leaves both capacities null.
      switch (numStages)
      {
        case 1:
          capacity1 = _qPropTE["OPStage2FlowRate"];
          break;

        case 2:
          capacity1 = _qPropTE["OPStage3FlowRate"];
          // The second stage carries both streams; it works on a copy so the addition does not
          // change the stored OPStage3FlowRate, e.g. 1 + 2 gives 3.
          capacity2 = (QValue)capacity1.Clone();
          capacity2 += _qPropTE["OPStage2FlowRate"];
          break;
      }

      EquipmentList.EquipmentItem item = GasCompGeneral.CreateItem(string.Format("1st stage {0} aftercooler", name), numEqupTrain, capPerTrain, items);
      GasCompGeneral.AddCapacity(capacity1, item);

      if (numStages > 1)
      {
        item = GasCompGeneral.CreateItem(string.Format("2nd stage {0} aftercooler", name), numEqupTrain, capPerTrain, items);
        GasCompGeneral.AddCapacity(capacity2, item);
      }

      item = GasCompGeneral.CreateItem(string.Format("1st stage {0} suction scrubber", name), numEqupTrain, capPerTrain, items);
      GasCompGeneral.AddCapacity(capacity1, item);

      if (numStages > 1)
      {
        item = GasCompGeneral.CreateItem(string.Format("2nd stage {0} suction scrubber", name), numEqupTrain, capPerTrain, items);
        GasCompGeneral.AddCapacity(capacity2, item);
      }

      item = GasCompGeneral.CreateItem(string.Format("1st stage {0} compressor + driver", name), numEqupTrain, capPerTrain, items);
      GasCompGeneral.AddCapacity(capacity1, item);
      // Power and remarks are attached to the first-stage compressor row only; the second-stage
      // row carries capacity alone.
      item.AddData(EquipmentList.EquipmentListColumn.Power, _qPropTE["Power"]);
      item.AddData(EquipmentList.EquipmentListColumn.Remarks, GetEquipmentListRemarks());
      if (numStages > 1)
      {
        item = GasCompGeneral.CreateItem(string.Format("2nd stage {0} compressor", name), numEqupTrain, capPerTrain, items);
        GasCompGeneral.AddCapacity(capacity2, item);
      }

      return items.ToArray();
    }
    #endregion
  } 
}
