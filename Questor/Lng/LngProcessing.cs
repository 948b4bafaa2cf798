/*
 * Builds and calculates a small chain of LNG process units held in a private sub-project, and
 * exposes their results as flat properties in fixed units. Init creates the sub-project with a
 * nitrogen-injection unit linked to a demethaniser. Each Calculate fills in a default adapter if
 * none was given and runs two refresh-and-calculate passes; between them an off-spec sales stream
 * forces nitrogen injection on. RefreshConfiguration then adds or removes a deethaniser and a
 * stabiliser depending on what the units before them produce. The getters look units up by name or
 * type and return 0 or false when a unit, stream or value is absent.
 */
using System;
using System.Collections;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Lng
{
  public partial class LngProcessing : QFieldDevSubComponent, IQTechnicalEngine, IContainerComponent, ILngRegasLngProcessing, ILngProcessContainer
  {
    /// <summary>
    /// The numeric values are passed to CreateSubComponent as an int, cast back there, and stored
    /// as SubComponentSubType; a value with no case in that switch reaches its default branch.
    /// </summary>
    public enum LngProcessingSubComponent
    {
      ProcessDemethaniser = 55000,
      ProcessDeethaniser = 58000,
      ProcessStabiliser = 65000,
      ProcessNitrogenInjection = 68000,
      ProcessAirSeparation = 71000
    }

    /// <summary>
    /// Names of the properties in resource file LngProcessing.QProperties.xml; the process values
    /// themselves are read from the sub-components.
    /// </summary>
    public static class PropertyName
    {
      /// <summary>
      /// Passed as a type to GetPropertiesFromResource in the static constructor, so the constants
      /// listed here decide which resource entries are read.
      /// </summary>
      public const string Alias = "Alias";
    }

    /// <summary>
    /// Shared by every instance and filled once by the static constructor; each instance only
    /// refreshes its unit categories.
    /// </summary>
    private static QProperties _PropertyListForType;

    /// <summary>
    /// Stays null when the single-argument constructor is used, until LoadDefaults supplies a
    /// DefaultLngProcessingAdapter on the first Calculate. Until then CostRegional and the
    /// UnitRatePerTe getters cannot be evaluated.
    /// </summary>
    private ILngProcessingAdapter _Adapter;

    //---------------------------------------------------------------------------------------------
    static LngProcessing()
    {
      // Runs once per type before any instance is built, so InitPropertiesInstance can always rely
      // on the list existing.
      _PropertyListForType = GetPropertiesFromResource("RalnoTo.Questor.Lng.LngProcessing.QProperties.xml", typeof(LngProcessing.PropertyName));
    }

    //---------------------------------------------------------------------------------------------
    private void InitPropertiesInstance()
    {
      // Runs per instance against the shared static list.
      RefreshUnitCategoriesForProperties(_PropertyListForType, null);
    }

    //---------------------------------------------------------------------------------------------
    public LngProcessing(string displayName) : base(displayName)
    {
      // No adapter here, so the nitrogen-injection adapter built during Init receives a null
      // container adapter.
      Init(displayName);
    }

    //---------------------------------------------------------------------------------------------
    public LngProcessing(string displayName, ILngProcessingAdapter adapter) : base(displayName, adapter as ICompAdapter)
    {
      // Assigned before Init because CreateConfiguration, reached from Init, hands this adapter to
      // the nitrogen-injection adapter.
      _Adapter = adapter;

      Init(displayName);
    }

    //---------------------------------------------------------------------------------------------
    // Initialise...
    //---------------------------------------------------------------------------------------------
    private void Init(string DisplayName)
    {
      InitPropertiesInstance();

      // Must exist before CreateConfiguration, which clears it and adds units to it. The name
      // joins display name, ID and a suffix, so display name "LNG" with ID 7 gives
      // "LNG7SubProject".
      this.subProject = new QFieldDevSubProject(DisplayName + this.ID + "SubProject");

      // Only the base pair of units is built here; the deethaniser and stabiliser are added later
      // by RefreshConfiguration during calculation.
      CreateConfiguration();
    } // End Init...

    //---------------------------------------------------------------------------------------------
    private void LoadDefaults()
    {
      // Checked on every Calculate, but the default is created only once and an adapter given to
      // the constructor is never replaced.
      if (_Adapter == null)
      {
        _Adapter = new DefaultLngProcessingAdapter();
      }

      // The adapter must be set before this call, because the sales-gas spec check and
      // CostRegional both read it.
      CalculateLngProcessing();
    }

    //---------------------------------------------------------------------------------------------
    public ILngProcessingAdapter Adapter
    {
      // Can return null if the instance was built without an adapter and has not yet been
      // calculated.
      get { return _Adapter; }
    }

    //---------------------------------------------------------------------------------------------
    private DBReader CostRegional
    {
      // Depends on _Adapter, so it throws if no adapter has been supplied yet.
      get { return DataReader.Cost(_Adapter.SpecificComponentType); }
    }

    //---------------------------------------------------------------------------------------------
    public LngProcessingNitrogenInjection NitrogenInjection
    {
      // Name lookup plus an "as" cast, so it returns null both when no unit has that name and when
      // the unit found is of another type.
      get { return subProject.FindComponentByName(_SUBCOMPNAME_NITROGEN_INJECTION) as LngProcessingNitrogenInjection; }
    }

    //---------------------------------------------------------------------------------------------
    public LngProcessingDemethaniser Demethaniser
    {
      get { return subProject.FindComponentByName(_SUBCOMPNAME_DEMETHANISER) as LngProcessingDemethaniser; }
    }

    //---------------------------------------------------------------------------------------------
    public LngProcessingDeethaniser Deethaniser
    {
      get { return subProject.FindComponentByName(_SUBCOMPNAME_DEETHANISER) as LngProcessingDeethaniser; }
    }

    //---------------------------------------------------------------------------------------------
    public LngProcessingStabiliser Stabiliser
    {
      get { return subProject.FindComponentByName(_SUBCOMPNAME_STABILISER) as LngProcessingStabiliser; }
    }

    //---------------------------------------------------------------------------------------------
    public LngProcessingStreamLiquid StreamSales
    {
      // Searches inside the demethaniser's own sub-project rather than this one. It needs the
      // demethaniser to exist, which CreateConfiguration ensures, and returns null when no liquid
      // stream named "Sales stream" is found.
      get { return this.Demethaniser.SubProject.FindComponentByName("Sales stream") as LngProcessingStreamLiquid; }
    }

    //---------------------------------------------------------------------------------------------
    void IQTechnicalEngine.Calculate()
    {
      // The whole calculation runs through LoadDefaults: adapter default first, then
      // CalculateLngProcessing.
      LoadDefaults();
    }

    //---------------------------------------------------------------------------------------------
    QProperties IQTechnicalEngine.Properties
    {
      // Backed by the inherited _qPropTE field, not by _PropertyListForType.
      get { return _qPropTE; }
      set { _qPropTE = value; }
    }

    //---------------------------------------------------------------------------------------------
    public void SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
    {
    }

    //---------------------------------------------------------------------------------------------
    public QFieldDevSubComponent CreateSubComponent(int subComponentType, string name)
    {
      QFieldDevSubComponent component = null;

      // Each unit gets its own adapter. Demethaniser, deethaniser and stabiliser adapters receive
      // this container plus the name of the unit before them and one of its stream names, giving
      // the chain nitrogen injection "Outlet stream" to demethaniser, demethaniser "NGL stream" to
      // deethaniser, deethaniser "NGL stream" to stabiliser.
      switch ((LngProcessingSubComponent)subComponentType)
      {
      case LngProcessingSubComponent.ProcessNitrogenInjection:
        // Unlike the other three, this adapter wraps the container's adapter instead of pointing
        // at another unit.
        LngProcessingNitrogenInjectionAdapter nitrogenInjectionAdapter = new LngProcessingNitrogenInjectionAdapter(_Adapter);
        component = new LngProcessingNitrogenInjection(name, nitrogenInjectionAdapter);
        break;

      case LngProcessingSubComponent.ProcessDemethaniser:
        LngProcessingDemethaniserAdapter demethaniserAdapter = new LngProcessingDemethaniserAdapter(this, _SUBCOMPNAME_NITROGEN_INJECTION, "Outlet stream");
        component = new LngProcessingDemethaniser(name, demethaniserAdapter);
        break;

      case LngProcessingSubComponent.ProcessDeethaniser:
        LngProcessingDeethaniserAdapter deethaniserAdapter = new LngProcessingDeethaniserAdapter(this, _SUBCOMPNAME_DEMETHANISER, "NGL stream");
        component = new LngProcessingDeethaniser(name, deethaniserAdapter);
        break;

      case LngProcessingSubComponent.ProcessStabiliser:
        LngProcessingStabiliserAdapter stabiliserAdapter = new LngProcessingStabiliserAdapter(this, _SUBCOMPNAME_DEETHANISER, "NGL stream");
        component = new LngProcessingStabiliser(name, stabiliserAdapter);
        break;

      default:
        // Any value not listed above, ProcessAirSeparation included, ends here with an
        // ApplicationException.
        throw new ApplicationException("Invalid LNG processing sub component");
      }

      // Every non-throwing branch sets component, so the sub type is always recorded on the unit
      // returned.
      if (component != null)
        component.SubComponentSubType = subComponentType;

      return component;
    }

    /// <summary>
    /// These names are given to units at creation and reused for FindComponentByName lookups and as
    /// the upstream names in the adapter constructors, so changing one changes every lookup that
    /// uses it.
    /// </summary>
    private const string _SUBCOMPNAME_NITROGEN_INJECTION = "Nitrogen injection";
    private const string _SUBCOMPNAME_AIR_SEPARATION_UNIT = "Air separation unit";
    private const string _SUBCOMPNAME_DEMETHANISER = "Demethaniser";
    private const string _SUBCOMPNAME_DEETHANISER = "Deethaniser";
    private const string _SUBCOMPNAME_STABILISER = "Stabiliser";

    //---------------------------------------------------------------------------------------------
    public void RemoveInvalidSubComponentProxies()
    {
    }

    //---------------------------------------------------------------------------------------------
    public void CreateConfiguration()
    {
      // Clearing first removes any deethaniser or stabiliser added by an earlier refresh, leaving
      // only the base pair afterwards.
      subProject.Clear();

      IContainerComponent container = this;

      QFieldDevSubComponent nitrogenInjection = container.CreateSubComponent((int)LngProcessingSubComponent.ProcessNitrogenInjection, _SUBCOMPNAME_NITROGEN_INJECTION);
      subProject.AddComponent(nitrogenInjection);

      QFieldDevSubComponent demethaniser = container.CreateSubComponent((int)LngProcessingSubComponent.ProcessDemethaniser, _SUBCOMPNAME_DEMETHANISER);
      subProject.AddComponent(demethaniser);

      // The nitrogen-injection unit feeds the demethaniser, matching the upstream name given to
      // the demethaniser adapter.
      subProject.CreateLink(nitrogenInjection, demethaniser);
    }

    //---------------------------------------------------------------------------------------------
    public void RefreshConfiguration()
    {
      // The demethaniser counts as having NGL output only when its "NGL stream" exists as a liquid
      // stream and is not IsNull.
      LngProcessingDemethaniser demethaniser = this.Demethaniser;
      LngProcessingStreamLiquid nglExportStream = demethaniser.SubProject.FindComponentByName("NGL stream") as LngProcessingStreamLiquid;
      bool hasNGLOutput = false;
      if (nglExportStream != null && nglExportStream.IsNull == false)
        hasNGLOutput = true;

      //------------------------------
      // Process deethanizer...

      // Deethaniser selected if demethaniser has NGL output...
      if (hasNGLOutput == true)
      {
        // A deethaniser is created only when neither a deethaniser nor a stabiliser exists, so
        // repeated refreshes do not duplicate it.
        if (this.Deethaniser == null && this.Stabiliser == null)
        {
          QFieldDevSubComponent deethaniser = CreateSubComponent((int)LngProcessingSubComponent.ProcessDeethaniser, _SUBCOMPNAME_DEETHANISER);
          subProject.AddComponent(deethaniser);

          subProject.CreateLink(demethaniser, deethaniser);
          // Its calculation sets the Enabled that the stabiliser test below reads.
          ((IQTechnicalEngine)deethaniser).Calculate();
        }
      }

      // Deethaniser cannot be selected if demethaniser does not have NGL output...
      else
      {
        LngProcessingDeethaniser deethaniser = this.Deethaniser;
        LngProcessingStabiliser stabiliser = this.Stabiliser;

        // The stabiliser is removed before the deethaniser it follows.
        if (stabiliser != null)
          subProject.RemoveComponent(stabiliser);

        if (deethaniser != null)
          subProject.RemoveComponent(deethaniser);
      }

      //------------------------------
      // Process Stabiliser...
      LngProcessingDeethaniser dethaniserTest = this.Deethaniser;

      // Read again after the first stage, so a deethaniser created just above is seen here and its
      // Enabled value, set by its own Calculate, decides the stabiliser.
      if (dethaniserTest != null)
      {
        // An enabled deethaniser gets a stabiliser if it has none; an existing one is kept as it
        // is.
        if (((ILngProcess)dethaniserTest).Enabled.ToBoolean() == true)
        {
          //------------------------------
          // Stabiliser selected
          if (this.Stabiliser == null)
          {
            QFieldDevSubComponent stabiliser = CreateSubComponent((int)LngProcessingSubComponent.ProcessStabiliser, _SUBCOMPNAME_STABILISER);
            subProject.AddComponent(stabiliser);

            subProject.CreateLink(dethaniserTest, stabiliser);
          }
        }
        //------------------------------
        // Stabiliser cannot be selected if deethanizer doesnt exists or deactivated
        else
        {
          LngProcessingStabiliser stabiliser = this.Stabiliser;

          if (stabiliser != null)
            subProject.RemoveComponent(stabiliser);
        }
      }
      else
      {
        // Without a deethaniser no stabiliser is kept, so after any refresh a stabiliser exists
        // only behind an enabled deethaniser.
        LngProcessingStabiliser stabiliser = this.Stabiliser;

        if (stabiliser != null)
          subProject.RemoveComponent(stabiliser);
      }
    }

    //---------------------------------
    private void CalculateLngProcessing()
    {
      // Force-enable is cleared at the start of every calculation so the sales-spec check below
      // decides it afresh. The nitrogen-injection unit is assumed present, as CreateConfiguration
      // always adds it.
      LngProcessingNitrogenInjectionAdapter adapterTest = this.NitrogenInjection.Adapter as LngProcessingNitrogenInjectionAdapter;
      if (adapterTest != null)
        adapterTest.SetForceEnabled(false);

      IQTechnicalEngine nitrogenInjectionTE = this.NitrogenInjection;
      // A locked NitrogenSupply is cloned here and written back after the second pass, so the
      // locked value is what remains at the end.
      QValue nitrogenSupplyQV = nitrogenInjectionTE.Properties["NitrogenSupply"] as QValue;
      QValue originalQV = null;

      if (nitrogenSupplyQV.IsLocked)
        originalQV = nitrogenSupplyQV.Clone() as QValue;

      // First pass: fix the configuration from current stream outputs, then calculate every unit
      // in the sub-project.
      this.RefreshConfiguration();
      this.SubProject.CalculateAll();

      // if the sales gas stream doesnt meet spec then
      // enable the nitrogen injection

      // enable nitrogen injection
      if (adapterTest != null)
      {
        LngProcessingStreamLiquid streamSales = this.StreamSales;

        if (streamSales != null)
        {
          double sales_gas_spec;
          // The spec value compared depends on the adapter's specification type: the Wobbe number
          // for WobbeNumber, otherwise the higher heating value, both in Btu/scf.
          if (_Adapter.SalesGasSpecificationType == SalesGasSpecification.WobbeNumber)
            sales_gas_spec = _Adapter.SalesGasSpecWobbeNumber_BtuScf;
          else
            sales_gas_spec = _Adapter.SalesGasSpecHHV_BtuScf;

          // An off-spec sales stream forces nitrogen injection on for the second pass; if the
          // stream is missing, force-enable stays false.
          if (!streamSales.IsWithinSpec(_Adapter.SalesGasSpecificationType, sales_gas_spec))
            adapterTest.SetForceEnabled(true);
        }
      }

      // Second pass
      this.RefreshConfiguration();
      // Second pass with the possibly forced nitrogen injection, which can change the demethaniser
      // outputs and so the deethaniser and stabiliser choice.
      this.SubProject.CalculateAll();

      if (originalQV != null)
      {
        QValue nitrogenSupplyQV2 = nitrogenInjectionTE.Properties["NitrogenSupply"] as QValue;
        // The saved value is restored and relocked, then only the nitrogen-injection unit is
        // recalculated; the other units keep their second-pass results.
        nitrogenSupplyQV2.Assign(originalQV);
        nitrogenSupplyQV2.IsLocked = true;

        nitrogenInjectionTE.Calculate();
      }

      // Final refresh so the unit set matches the latest results; no CalculateAll follows it.
      this.RefreshConfiguration();
    } // End CalculateLngProcessing

    //---------------------------------
    // Methods for air separation unit
    //---------------------------------
    private QValue GetNitrogenInjectionValue(string QValueName)
    {
      // Returns null when the nitrogen-injection unit is missing, is not enabled, or holds a null
      // value, so callers can turn all three cases into 0 or false.
      QValue qval = null;
      LngProcessingNitrogenInjection component = this.NitrogenInjection;
      if (component != null && ((ILngProcess)component).Enabled.ToBoolean())
      {
        IQTechnicalEngine te = component as IQTechnicalEngine;
        qval = te.Properties[QValueName] as QValue;
        if (qval.IsNull)
          qval = null;
      }

      return qval;
    }

    //---------------------------------
    public bool AirSeparationUnitSelected
    {
      get
      {
        bool ret = false;
        QValue qval = GetNitrogenInjectionValue("NitrogenSupply");
        if (qval != null)
        {
          // Only a NitrogenSupply of 1 counts as selected; any other value, or no value, gives
          // false.
          if (qval.ToInt() == 1)
            ret = true;
        }

        return ret;
      }
    }

    //---------------------------------
    public int AirSeparationUnitCount
    {
      get
      {
        int ret = 0;
        // Zero when the nitrogen-injection unit is absent, disabled or has no unit count.
        QValue qval = GetNitrogenInjectionValue("AirSepNumberOfUnits");
        if (qval != null)
          ret = qval.ToInt();

        return ret;
      }
    }

    //---------------------------------
    public double AirSeparationPerUnitCapacityMMscfd
    {
      get
      {
        double ret = 0;
        QValue qval = GetNitrogenInjectionValue("AirSepDesignNitrogenFlowratePerUnit");
        if (qval != null)
          ret = qval.ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

        return ret;
      }
    }

    //---------------------------------
    public double AirSeparationPerUnitWeightTe
    {
      get
      {
        double ret = 0;
        QValue qval = GetNitrogenInjectionValue("AirSepWeightPerUnit");
        // Read in tonnes; 0 when the value is unavailable.
        if (qval != null)
          ret = qval.ToDouble(QUnitID.Mass_Tonnes);

        return ret;
      }
    }

    //---------------------------------
    public double AirSeparationPerUnitAreaM2
    {
      get
      {
        double ret = 0;
        QValue qval = GetNitrogenInjectionValue("AirSepAreaPerUnit");
        // Read in square metres; 0 when the value is unavailable.
        if (qval != null)
          ret = qval.ToDouble(QUnitID.Area_Square_metre);

        return ret;
      }
    }

    //---------------------------------
    public double AirSeparationPerUnitPowerKw
    {
      get
      {
        double ret = 0;
        QValue qval = GetNitrogenInjectionValue("AirSepPowerPerUnit");
        // Read directly in kilowatts, unlike the column power getters, which read megawatts and
        // scale.
        if (qval != null)
          ret = qval.ToDouble(QUnitID.Mechanical_power_Kilowatts);

        return ret;
      }
    }

    //---------------------------------
    // Methods for Demethaniser
    //---------------------------------
    public bool DemethaniserSelected
    {
      get
      {
        bool ret = false;
        // Found by type through GetProcess, not by name; false when no demethaniser exists.
        ILngProcess component = ((ILngProcessContainer)this).GetProcess(LngProcessingSubComponent.ProcessDemethaniser);
        if (component != null)
          ret = component.Enabled.ToBoolean();

        return ret;
      }
    }

    //---------------------------------
    public double DemethaniserWeightTe
    {
      get
      {
        double ret = 0;
        LngProcessingDemethaniser component = ((ILngProcessContainer)this).GetProcess(LngProcessingSubComponent.ProcessDemethaniser) as LngProcessingDemethaniser;
        if (component != null)
          ret = (component as IQTechnicalEngine).Properties["TotalWeight"].ToDouble(QUnitID.Mass_Tonnes);

        return ret;
      }
    }

    //---------------------------------
    public double DemethaniserUnitRatePerTe
    {
      get
      {
        // The regional cost-table rate is the fallback, replaced by the demethaniser's own
        // UnitRatePerTe whenever one exists. The table is read first in both cases, so an adapter
        // is always needed here.
        double ret = this.CostRegional.GetItem(DataItem.PIPELINING_PROCESSING_COST_LNG_DEMETHANISER_tonne, QUnitID.Mass_Tonnes);

        if (((ILngProcessContainer)this).GetProcess(LngProcessingSubComponent.ProcessDemethaniser) != null)
          ret = this.Demethaniser.UnitRatePerTe;

        return ret;
      }
    }

    //---------------------------------
    public double DemethaniserAreaM2
    {
      get
      {
        double ret = 0;
        LngProcessingDemethaniser component = ((ILngProcessContainer)this).GetProcess(LngProcessingSubComponent.ProcessDemethaniser) as LngProcessingDemethaniser;
        if (component != null)
          ret = (component as IQTechnicalEngine).Properties["TotalArea"].ToDouble(QUnitID.Area_Square_metre);

        return ret;
      }
    }

    //---------------------------------
    public double DemethaniserPowerKw
    {
      get
      {
        double ret = 0;
        LngProcessingDemethaniser component = ((ILngProcessContainer)this).GetProcess(LngProcessingSubComponent.ProcessDemethaniser) as LngProcessingDemethaniser;
        if (component != null)
          ret = (component as IQTechnicalEngine).Properties["TotalPower"].ToDouble(QUnitID.Mechanical_power_Megawatts) * 1000;

        return ret;
      }
    }

    //---------------------------------
    public double DemethaniserReboilerDutyMW
    {
      get
      {
        double ret = 0;
        LngProcessingDemethaniser component = ((ILngProcessContainer)this).GetProcess(LngProcessingSubComponent.ProcessDemethaniser) as LngProcessingDemethaniser;
        if (component != null)
          ret = (component as IQTechnicalEngine).Properties["ReboilerDuty"].ToDouble(QUnitID.Heat_duty_Megawatts);

        return ret;
      }
    }

    //---------------------------------
    // Methods for Deethaniser
    //---------------------------------
    public double DeethaniserWeightTe
    {
      get
      {
        double ret = 0;
        // Same lookup and tonne conversion as the demethaniser weight; 0 when no deethaniser has
        // been added by RefreshConfiguration.
        LngProcessingDeethaniser component = ((ILngProcessContainer)this).GetProcess(LngProcessingSubComponent.ProcessDeethaniser) as LngProcessingDeethaniser;
        if (component != null)
          ret = (component as IQTechnicalEngine).Properties["TotalWeight"].ToDouble(QUnitID.Mass_Tonnes);

        return ret;
      }
    }

    //---------------------------------
    public double DeethaniserUnitRatePerTe
    {
      get
      {
        // Cost-table fallback for the deethaniser, overridden by the unit's own rate when it
        // exists.
        double ret = this.CostRegional.GetItem(DataItem.PIPELINING_PROCESSING_COST_LNG_DEETHANISER_tonne, QUnitID.Mass_Tonnes);

        if (((ILngProcessContainer)this).GetProcess(LngProcessingSubComponent.ProcessDeethaniser) != null)
          ret = this.Deethaniser.UnitRatePerTe;

        return ret;
      }
    }

    //---------------------------------
    public double DeethaniserAreaM2
    {
      get
      {
        double ret = 0;
        LngProcessingDeethaniser component = ((ILngProcessContainer)this).GetProcess(LngProcessingSubComponent.ProcessDeethaniser) as LngProcessingDeethaniser;
        if (component != null)
          ret = (component as IQTechnicalEngine).Properties["TotalArea"].ToDouble(QUnitID.Area_Square_metre);

        return ret;
      }
    }

    //---------------------------------
    public double DeethaniserPowerKw
    {
      get
      {
        double ret = 0;
        LngProcessingDeethaniser component = ((ILngProcessContainer)this).GetProcess(LngProcessingSubComponent.ProcessDeethaniser) as LngProcessingDeethaniser;
        if (component != null)
          ret = (component as IQTechnicalEngine).Properties["TotalPower"].ToDouble(QUnitID.Mechanical_power_Megawatts) * 1000;

        return ret;
      }
    }

    //---------------------------------
    public double DeethaniserReboilerDutyMW
    {
      get
      {
        double ret = 0;
        LngProcessingDeethaniser component = ((ILngProcessContainer)this).GetProcess(LngProcessingSubComponent.ProcessDeethaniser) as LngProcessingDeethaniser;
        if (component != null)
          ret = (component as IQTechnicalEngine).Properties["ReboilerDuty"].ToDouble(QUnitID.Heat_duty_Megawatts);

        return ret;
      }
    }

    //---------------------------------
    // Methods for Stabiliser
    //---------------------------------
    public double StabiliserWeightTe
    {
      get
      {
        double ret = 0;
        // The stabiliser exists only behind an enabled deethaniser, so this and the other
        // stabiliser getters return 0 otherwise.
        LngProcessingStabiliser component = ((ILngProcessContainer)this).GetProcess(LngProcessingSubComponent.ProcessStabiliser) as LngProcessingStabiliser;
        if (component != null)
          ret = (component as IQTechnicalEngine).Properties["TotalWeight"].ToDouble(QUnitID.Mass_Tonnes);

        return ret;
      }
    }

    //---------------------------------
    public double StabiliserUnitRatePerTe
    {
      get
      {
        // Cost-table fallback for the stabiliser, overridden by the unit's own rate when it
        // exists.
        double ret = this.CostRegional.GetItem(DataItem.PIPELINING_PROCESSING_COST_LNG_STABILISER_tonne, QUnitID.Mass_Tonnes);

        if (((ILngProcessContainer)this).GetProcess(LngProcessingSubComponent.ProcessStabiliser) != null)
          ret = this.Stabiliser.UnitRatePerTe;

        return ret;
      }
    }

    //---------------------------------
    public double StabiliserAreaM2
    {
      get
      {
        double ret = 0;
        LngProcessingStabiliser component = ((ILngProcessContainer)this).GetProcess(LngProcessingSubComponent.ProcessStabiliser) as LngProcessingStabiliser;
        if (component != null)
          ret = (component as IQTechnicalEngine).Properties["TotalArea"].ToDouble(QUnitID.Area_Square_metre);

        return ret;
      }
    }

    //---------------------------------
    public double StabiliserPowerKw
    {
      get
      {
        double ret = 0;
        LngProcessingStabiliser component = ((ILngProcessContainer)this).GetProcess(LngProcessingSubComponent.ProcessStabiliser) as LngProcessingStabiliser;
        // Megawatts times 1000 to kilowatts.
        if (component != null)
          ret = (component as IQTechnicalEngine).Properties["TotalPower"].ToDouble(QUnitID.Mechanical_power_Megawatts) * 1000;

        return ret;
      }
    }

    //---------------------------------
    public double StabiliserReboilerDutyMW
    {
      get
      {
        double ret = 0;
        LngProcessingStabiliser component = ((ILngProcessContainer)this).GetProcess(LngProcessingSubComponent.ProcessStabiliser) as LngProcessingStabiliser;
        if (component != null)
          ret = (component as IQTechnicalEngine).Properties["ReboilerDuty"].ToDouble(QUnitID.Heat_duty_Megawatts);

        return ret;
      }
    }

    //---------------------------------
    private LngProcessingStreamLiquid LpgExportStream
    {
      get
      {
        LngProcessingStreamLiquid streamLiquid = null;

        // LPG is exported only through the stabiliser; null when there is none.
        if (Stabiliser != null)
          streamLiquid = Stabiliser.LpgExportStream;

        return streamLiquid;
      }
    }

    //---------------------------------
    private LngProcessingStreamLiquid NglExportStream
    {
      get
      {
        LngProcessingStreamLiquid streamLiquid = null;

        bool hasDeethanizer = false;
        bool stabiliserEnabled = false;

        // Existence of the stabiliser is not enough to claim the NGL: a stabiliser that is present
        // but disabled still leaves the deethaniser outlet as the NGL export.
        if (this.Deethaniser != null)
          hasDeethanizer = true;

        // No stabiliser found leaves stabiliserEnabled false.
        ILngProcess stabiliserTest = ((ILngProcessContainer)this).GetProcess(LngProcessingSubComponent.ProcessStabiliser);
        if (stabiliserTest != null)
          stabiliserEnabled = stabiliserTest.Enabled.ToBoolean();

        // NGL export stream is outlet of deethanizer only when deethanizer in use and stabiliser not in use
        if ((hasDeethanizer == true) && (stabiliserEnabled == false))
          streamLiquid = this.Deethaniser.NglOutletStream;

        return streamLiquid;
      }
    }

    //---------------------------------
    private LngProcessingStreamLiquid GasolineExportStream
    {
      get
      {
        LngProcessingStreamLiquid streamLiquid = null;

        // Gasoline is exported only through the stabiliser; null when there is none.
        if (Stabiliser != null)
          streamLiquid = Stabiliser.GasolineExportStream;

        return streamLiquid;
      }
    }

    //---------------------------------
    public double LpgFlowrateMbblPerDay
    {
      get
      {
        double ret = 0;
        LngProcessingStreamLiquid streamLiquid = this.LpgExportStream;
        if (streamLiquid != null)
        {
          // The stream flow is read in cubic metres per hour and converted below.
          double lpgFlowrateMbblPerDay = streamLiquid.FlowrateLiquid_m3hr;
          ret = ConvertLiquidFlowrate_m3hr_To_MbblPerDay(lpgFlowrateMbblPerDay);
        }

        return ret;
      }
    }

    //---------------------------------
    public double NglFlowrateMbblPerDay
    {
      get
      {
        double ret = 0;
        LngProcessingStreamLiquid streamLiquid = this.NglExportStream;
        if (streamLiquid != null)
        {
          double nglFlowrateMbblPerDay = streamLiquid.FlowrateLiquid_m3hr;
          // 0 unless a deethaniser exists and no enabled stabiliser follows it.
          ret = ConvertLiquidFlowrate_m3hr_To_MbblPerDay(nglFlowrateMbblPerDay);
        }

        return ret;
      }
    }

    //---------------------------------
    public double GasolineFlowrateMbblPerDay
    {
      get
      {
        double ret = 0;
        LngProcessingStreamLiquid streamLiquid = this.GasolineExportStream;
        if (streamLiquid != null)
        {
          double gasolineFlowrateMbblPerDay = streamLiquid.FlowrateLiquid_m3hr;
          // 0 unless a stabiliser exists.
          ret = ConvertLiquidFlowrate_m3hr_To_MbblPerDay(gasolineFlowrateMbblPerDay);
        }

        return ret;
      }
    }

    //---------------------------------
    private double ConvertLiquidFlowrate_m3hr_To_MbblPerDay(double FlowrateMbblPerDay)
    {
      // Cubic metres per hour times 6.28981077043211 barrels per cubic metre times 24 hours, over
      // 1000: 100 m3/h gives about 15.10 thousand barrels per day.
      double ret = FlowrateMbblPerDay * 6.28981077043211 * 24 / 1000;

      return ret;
    }

    //---------------------------------
    public double LpgDensityApi
    {
      get
      {
        double ret = 0;
        LngProcessingStreamLiquid streamLiquid = this.LpgExportStream;
        if (streamLiquid != null)
        {
          double lpgDensityKgm3 = streamLiquid.LiquidDensity_kgm3;
          // Density in kg/m3 converted to API gravity; 0 without a stabiliser.
          ret = ConvertLiquidDensity_kgm3_To_API(lpgDensityKgm3);
        }

        return ret;
      }
    }

    //---------------------------------
    public double NglDensityApi
    {
      get
      {
        double ret = 0;
        LngProcessingStreamLiquid streamLiquid = this.NglExportStream;
        if (streamLiquid != null)
        {
          double nglDensityKgm3 = streamLiquid.LiquidDensity_kgm3;
          // Uses the same deethaniser-or-stabiliser choice as NglExportStream.
          ret = ConvertLiquidDensity_kgm3_To_API(nglDensityKgm3);
        }

        return ret;
      }
    }

    //---------------------------------
    public double GasolineDensityApi
    {
      get
      {
        double ret = 0;
        LngProcessingStreamLiquid streamLiquid = this.GasolineExportStream;
        if (streamLiquid != null)
        {
          double gasolineDensityKgm3 = streamLiquid.LiquidDensity_kgm3;
          // 0 without a stabiliser or with a non-positive density.
          ret = ConvertLiquidDensity_kgm3_To_API(gasolineDensityKgm3);
        }

        return ret;
      }
    }

    //---------------------------------
    private double ConvertLiquidDensity_kgm3_To_API(double LiquidDensity_kgm3)
    {
      double ret = 0;

      // convert density to specific gravity assuming water density
      double density_of_water_kgm3 = 998.0;

      // A zero or negative density returns 0, which also avoids dividing by zero.
      if (LiquidDensity_kgm3 > 0)
      {
        // 500 kg/m3 gives SG 500 / 998 = 0.501, so API = 141.5 / 0.501 - 131.5, about 150.9;
        // density 998 gives SG 1 and API 10.
        double density_kgm3_specific_gravity = LiquidDensity_kgm3 / density_of_water_kgm3;

        // API API 141.5/SG @60F
        ret = (141.5 / density_kgm3_specific_gravity) - 131.5;
      }

      return ret;
    }

    //---------------------------------
    public double NitrogenInjectionFlowMMscfd
    {
      get
      {
        double ret = 0;
        // Converted to million standard cubic feet per day; 0 when nitrogen injection is absent,
        // disabled or unset.
        QValue qval = GetNitrogenInjectionValue("NitrogenFlowrate");
        if (qval != null)
          ret = qval.ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

        return ret;
      }
    }

    //---------------------------------
    public double OutputLngStreamCompositionC1Percent
    {
      get
      {
        // Composition values come from the demethaniser's LNG outlet stream, not from the sales
        // stream.
        LngProcessingStreamLiquid streamLiquid = this.OutletLngStream;

        double ret = 0;

        if (streamLiquid != null)
          ret = (streamLiquid as IQTechnicalEngine).Properties["CompositionCarbonC1Percent"].ToDouble(QUnitID.Dimensionless_Dimensionless);

        return ret;
      }
    }

    //---------------------------------
    public double OutputLngStreamCompositionC2Percent
    {
      get
      {
        LngProcessingStreamLiquid streamLiquid = this.OutletLngStream;

        double ret = 0;

        if (streamLiquid != null)
          ret = (streamLiquid as IQTechnicalEngine).Properties["CompositionCarbonC2Percent"].ToDouble(QUnitID.Dimensionless_Dimensionless);

        return ret;
      }
    }

    //---------------------------------
    public double OutputLngStreamCompositionC3Percent
    {
      get
      {
        LngProcessingStreamLiquid streamLiquid = this.OutletLngStream;

        double ret = 0;

        if (streamLiquid != null)
          ret = (streamLiquid as IQTechnicalEngine).Properties["CompositionCarbonC3Percent"].ToDouble(QUnitID.Dimensionless_Dimensionless);

        return ret;
      }
    }

    //---------------------------------
    public double OutputLngStreamCompositionC4Percent
    {
      get
      {
        LngProcessingStreamLiquid streamLiquid = this.OutletLngStream;

        double ret = 0;

        // Same lookup as the other composition getters, for the C4 fraction.
        if (streamLiquid != null)
          ret = (streamLiquid as IQTechnicalEngine).Properties["CompositionCarbonC4Percent"].ToDouble(QUnitID.Dimensionless_Dimensionless);

        return ret;
      }
    }

    //---------------------------------
    public double OutputLngStreamCompositionC5Percent
    {
      get
      {
        LngProcessingStreamLiquid streamLiquid = this.OutletLngStream;

        double ret = 0;

        if (streamLiquid != null)
          ret = (streamLiquid as IQTechnicalEngine).Properties["CompositionCarbonC5Percent"].ToDouble(QUnitID.Dimensionless_Dimensionless);

        return ret;
      }
    }

    //---------------------------------
    public double OutputLngStreamCompositionInertsPercent
    {
      get
      {
        LngProcessingStreamLiquid streamLiquid = this.OutletLngStream;

        double ret = 0;

        // Inerts fraction of the LNG outlet stream; 0 when there is no outlet stream.
        if (streamLiquid != null)
          ret = (streamLiquid as IQTechnicalEngine).Properties["CompositionInertsPercent"].ToDouble(QUnitID.Dimensionless_Dimensionless);

        return ret;
      }
    }

    //---------------------------------
    private LngProcessingStreamLiquid OutletLngStream
    {
      get
      {
        LngProcessingStreamLiquid streamLiquid = null;
        LngProcessingDemethaniser component = this.Demethaniser;

        // Null when there is no demethaniser or it reports no LNG outlet stream.
        if (Demethaniser != null)
          streamLiquid = Demethaniser.LngOutletStream;

        return streamLiquid;
      }
    }

    //---------------------------------
    public double OpexNitrogenRateMMscfd
    {
      get
      {
        // Starts from the injected flow, which is kept only when NitrogenSupply can be read and
        // equals 2; any other supply value gives 0. If NitrogenSupply itself is null but the unit
        // is enabled, the flow is returned unchanged.
        double ret = this.NitrogenInjectionFlowMMscfd;
        QValue qval = GetNitrogenInjectionValue("NitrogenSupply");

        if (qval != null)
        {
          if (qval.ToInt() == 2)
            ret = this.NitrogenInjectionFlowMMscfd;
          else
            ret = 0;
        }

        return ret;
      }
    }

    //---------------------------------
    public double OutputLngStreamLiquidFlowrateMbblPerDay
    {
      get
      {
        LngProcessingStreamLiquid streamLiquid = this.OutletLngStream;

        double ret = 0;

        if (streamLiquid != null)
          ret = (streamLiquid as IQTechnicalEngine).Properties["FlowrateLiquid"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);

        return ret;
      }
    }

    //---------------------------------
    public double OutputLngStreamGasFlowrateMMScfDay
    {
      get
      {
        LngProcessingStreamLiquid streamLiquid = this.OutletLngStream;

        double ret = 0;

        if (streamLiquid != null)
          ret = (streamLiquid as IQTechnicalEngine).Properties["FlowrateGas"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

        return ret;
      }
    }

    //---------------------------------
    ILngProcess ILngProcessContainer.GetProcess(LngProcessingSubComponent Process)
    {
      // Looks the unit up by concrete type rather than name, so it finds a unit of that type
      // whatever it is called; null when none exists.
      ILngProcess ret = subProject.FindComponentByType(GetLngProcessType(Process)) as ILngProcess;
      return ret;
    }

    //---------------------------------
    ILngProcess[] ILngProcessContainer.GetProcessList()
    {
      ArrayList al = new ArrayList();

      // Keeps the sub-project's component order and skips components that are not ILngProcess.
      foreach (QFieldDevComponent component in subProject.Components)
      {
        ILngProcess proc = component as ILngProcess;

        if (proc != null)
        {
          al.Add(component);
        }
      }

      ILngProcess[] arr = null;

      // Returns null, not an empty array, when no process units are found, so callers must check
      // for null.
      if (al.Count > 0)
        arr = (ILngProcess[])al.ToArray(typeof(ILngProcess));

      return arr;
    }

    //---------------------------------
    bool ILngProcessContainer.ProcessExists(LngProcessingSubComponent Process)
    {
      // Same type lookup as GetProcess, reduced to a yes or no.
      return (null != subProject.FindComponentByType(GetLngProcessType(Process)));
    }

    //---------------------------------
    private Type GetLngProcessType(LngProcessingSubComponent Process)
    {
      Type type = null;

      // Maps four of the enum values to their concrete classes; any other value,
      // ProcessAirSeparation included, leaves type null.
      switch (Process)
      {
      case LngProcessingSubComponent.ProcessNitrogenInjection:
        type = typeof(LngProcessingNitrogenInjection);
        break;

      case LngProcessingSubComponent.ProcessDemethaniser:
        type = typeof(LngProcessingDemethaniser);
        break;

      case LngProcessingSubComponent.ProcessDeethaniser:
        type = typeof(LngProcessingDeethaniser);
        break;

      case LngProcessingSubComponent.ProcessStabiliser:
        type = typeof(LngProcessingStabiliser);
        break;
      }

      return type;
    }

  } // end class LngProcessing
} // end RalnoTo.Questor.Lng
