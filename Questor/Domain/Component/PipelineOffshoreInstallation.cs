/*
 * Models offshore pipeline installation as a container that owns a private sub-project holding one
 * vessel sub-component per entry in VesselNames. Construction and every Calculate call first make
 * sure those vessels exist, reusing any already present by name, such as vessels loaded from a
 * saved project. Four properties (distance to supply base, distance to spoolbase, and weather
 * downtime for small and large vessels) are filled from the adapter or the technical database.
 * Setting each one then recalculates the dependent property on the affected vessels, and Calculate
 * finishes by calculating the whole sub-project.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
  public class PipelineOffshoreInstallation : QFieldDevSubComponent, IQTechnicalEngine, IContainerComponent, IRecalculable
  {
    /// <summary>
    /// Each constant string is both the property identifier given to its QValueDefinition attribute
    /// and the key used to read _qPropTE and to dispatch in Recalculate, so changing one value
    /// means changing all three uses together.
    /// </summary>
    public static class PropertyName
    {
      [QValueDefinition(DistanceToSupplyBase, "Distance to supply base", QValueType.Real, QUnitCategoryID.LengthLong)]
      public const string DistanceToSupplyBase = "DistanceToSupplyBase";
      [QValueDefinition(DistanceToSpoolbase, "Distance to spoolbase", QValueType.Real, QUnitCategoryID.LengthLong)]
      public const string DistanceToSpoolbase = "DistanceToSpoolbase";
      [QValueDefinition(WeatherDowntimePercentageSmallVessel, "Weather downtime small vessel (%)", QValueType.Real)]
      public const string WeatherDowntimePercentageSmallVessel = "WeatherDowntimePercentageSmallVessel";
      [QValueDefinition(WeatherDowntimePercentageLargeVessel, "Weather downtime large vessel (%)", QValueType.Real)]
      public const string WeatherDowntimePercentageLargeVessel = "WeatherDowntimePercentageLargeVessel";
    }

    //-----------------------------------------------------------------------------------
    // Constructor

    internal PipelineOffshoreInstallation(string name, IPipelineOffshoreInstallationAdapter adapter)
      : base(name)
    {
      // The adapter is stored before Init runs, so it is already set when Init creates the vessel
      // sub-components, each of which is handed an adapter built around this instance.
      Adapter = adapter;
      Init(name);
    }

    //-----------------------------------------------------------------------------------
    // Initializer

    private void InitPropertiesInstance()
    {
      RefreshUnitCategoriesForProperties(_PropertyListForType, null);
    }

    /// <summary>
    /// Order matters here: the property units are refreshed first, then the sub-project must exist
    /// before CreateConfiguration looks up and adds vessels in it.
    /// </summary>
    private void Init(string displayName)
    {
      InitPropertiesInstance();

      // The sub-project name joins the display name, the component ID and a fixed suffix, so two
      // installations with the same display name still get distinct sub-project names.
      SubProject = new QFieldDevSubProject(displayName + ID + "SubProject");

      (this as IContainerComponent).CreateConfiguration();
    }

    # region Properties

    internal IPipelineOffshoreInstallationAdapter Adapter { get; }

    /// <summary>
    /// The stored value is converted to miles on every read, whatever unit the property currently
    /// holds.
    /// </summary>
    internal double DistanceToSupplyBase_miles
    {
      get { return _qPropTE[PropertyName.DistanceToSupplyBase].ToDouble(QUnitID.Length_Miles); }
    }

    internal double DistanceToSpoolbase_miles
    {
      get { return _qPropTE[PropertyName.DistanceToSpoolbase].ToDouble(QUnitID.Length_Miles); }
    }

    internal double WeatherDowntimePercentageSmallVessel
    {
      get
      {
        return _qPropTE[PropertyName.WeatherDowntimePercentageSmallVessel].ToDouble();
      }
    }

    internal double WeatherDowntimePercentageLargeVessel
    {
      get
      {
        return _qPropTE[PropertyName.WeatherDowntimePercentageLargeVessel].ToDouble();
      }
    }

    /// <summary>
    /// Sums the distributed buoyancy module counts of the two pipeline end terminations, e.g. 3 at
    /// the receiving end and 5 at the export end give 8.
    /// </summary>
    internal int NumberOfSlwrBuoyancyModules
    {
      get
      {
        var receivingEndTermData = Adapter.ReceivingEndTermination;
        var exportEndTermData = Adapter.ExportEndTermination;
        return receivingEndTermData.NumberOfSlwrDistributedBuoyancyModules + exportEndTermData.NumberOfSlwrDistributedBuoyancyModules;
      }
    }

    /// <summary>
    /// The name strings here are the identity used by CreateConfiguration to find an existing
    /// vessel, so renaming an entry makes previously saved vessels unmatched and a second vessel of
    /// that type gets created alongside them. The first five lay-vessel names come from
    /// OffshoreInstallation.LayVesselTypeStringEn rather than literals.
    /// </summary>
    static readonly IReadOnlyDictionary<PipelineOffshoreInstallationSubComponent, string> VesselNames = new Dictionary<PipelineOffshoreInstallationSubComponent, string>
    {
      { PipelineOffshoreInstallationSubComponent.ReelLay, OffshoreInstallation.LayVesselTypeStringEn(LinePipeLayVessel.ReelShipSteel) },
      { PipelineOffshoreInstallationSubComponent.SLayWithoutDP, OffshoreInstallation.LayVesselTypeStringEn(LinePipeLayVessel.SLay) },
      { PipelineOffshoreInstallationSubComponent.SLayWithDP, OffshoreInstallation.LayVesselTypeStringEn(LinePipeLayVessel.SLayDP) },
      { PipelineOffshoreInstallationSubComponent.JLay, OffshoreInstallation.LayVesselTypeStringEn(LinePipeLayVessel.JLay) },
      { PipelineOffshoreInstallationSubComponent.GlobalHighSpec, OffshoreInstallation.LayVesselTypeStringEn(LinePipeLayVessel.Solitaire) },
      { PipelineOffshoreInstallationSubComponent.DSV, "DSV" },
      { PipelineOffshoreInstallationSubComponent.CSV, "CSV" },
      { PipelineOffshoreInstallationSubComponent.Trench, "Trench vessel" },
      { PipelineOffshoreInstallationSubComponent.Survey, "Survey vessel" },
      { PipelineOffshoreInstallationSubComponent.Dredge, "Dredge vessel" },
      { PipelineOffshoreInstallationSubComponent.RockInstall, "Rock install vessel" },
      { PipelineOffshoreInstallationSubComponent.Supply, "Supply vessel" },
      { PipelineOffshoreInstallationSubComponent.Barge, "Barge" },
      { PipelineOffshoreInstallationSubComponent.MediumAhts, "Medium AHTS" },
    };

    public QFieldDevComponent GetVessel(PipelineOffshoreInstallationSubComponent subComponentType)
    {
      // Matches on the integer sub-type stamped by CreateSubComponent, not on the name. Returns
      // the first match, or null when no vessel of that type is in the sub-project.
      var vessel = SubProject.Components.OfType<PipelineOffshoreInstallationVessel>().FirstOrDefault(c => c.SubComponentSubType == (int)subComponentType);
      return vessel;
    }

    internal double GetVesselTotalDuration_days(PipelineOffshoreInstallationSubComponent vesselType)
    {
      // A missing vessel yields 0 days rather than an error, so callers summing durations can
      // treat absent vessels as contributing nothing.
      if (GetVessel(vesselType) is PipelineOffshoreInstallationVessel vessel)
        return vessel.Total_days;

      return 0;
    }

    # endregion

    /// <summary>
    /// Overwrites the property with the adapter's operations-base distance in miles. It then
    /// recalculates TransitLoadout on every vessel, because transit depends on this distance. The
    /// returned list starts with the changed property, followed by every vessel value it touched.
    /// </summary>
    private QValueList CalculateDistanceToSupplyBaseMiles()
    {
      QValue valObj = _qPropTE[PropertyName.DistanceToSupplyBase];
      valObj.Parse(Adapter.DistanceToOperationsBase_miles, QUnitID.Length_Miles);
      var retVal = new QValueList(valObj);
      retVal.Append(CalculateTransitLoadoutDays());
      return retVal;
    }

    /// <summary>
    /// Same pattern as the supply-base distance: the spoolbase distance also feeds every vessel's
    /// TransitLoadout, so all vessels are recalculated again.
    /// </summary>
    private QValueList CalculateDistanceToSpoolbase()
    {
      QValue valObj = _qPropTE[PropertyName.DistanceToSpoolbase];
      valObj.Parse(Adapter.DistanceToSpoolbase_miles, QUnitID.Length_Miles);
      var retVal = new QValueList(valObj);
      retVal.Append(CalculateTransitLoadoutDays());
      return retVal;
    }

    private QValueList CalculateWeatherDowntimePercentageSmallVessel()
    {
      QValue valObj = _qPropTE[PropertyName.WeatherDowntimePercentageSmallVessel];
      // The default percentage is read from the technical database as dimensionless, and parsed
      // without a unit because the property has no unit category.
      var defaultValue = TechnicalDatabase.GetItem((int)DataItem.OffshorePipelineInstallation_WeatherDowntimePercentageSmallVessel, QUnitID.Dimensionless_Dimensionless);
      valObj.Parse(defaultValue);
      var retVal = new QValueList(valObj);
      // Only vessels classed as small for weather downtime are recalculated; large vessels are
      // left to the large-vessel method.
      retVal.Append(CalculateWeatherDowntimePercentagesForVessels(PipelineOffshoreInstallationVessel.VesselSize.Small));
      return retVal;
    }

    private QValueList CalculateWeatherDowntimePercentageLargeVessel()
    {
      QValue valObj = _qPropTE[PropertyName.WeatherDowntimePercentageLargeVessel];
      var defaultValue = TechnicalDatabase.GetItem((int)DataItem.OffshorePipelineInstallation_WeatherDowntimePercentageLargeVessel, QUnitID.Dimensionless_Dimensionless);
      valObj.Parse(defaultValue);
      var retVal = new QValueList(valObj);
      retVal.Append(CalculateWeatherDowntimePercentagesForVessels(PipelineOffshoreInstallationVessel.VesselSize.Large));
      return retVal;
    }

    /// <summary>
    /// Walks every vessel in the sub-project and asks each one, through its IRecalculable
    /// interface, to recalculate its TransitLoadout property. It collects every returned value into
    /// one list, and yields an empty list when the sub-project has no vessels.
    /// </summary>
    private QValueList CalculateTransitLoadoutDays()
    {
      var retVal = new QValueList();

      foreach (var vessel in SubProject.Components.OfType<PipelineOffshoreInstallationVessel>())
      {
        var vesselTechEngine = vessel as IQTechnicalEngine;
        var vesselRecalculate = vessel as IRecalculable;
        retVal.Append(vesselRecalculate.Recalculate(vesselTechEngine.Properties[PipelineOffshoreInstallationVesselPropertyName.TransitLoadout]));
      }
      
      return retVal;
    }

    private QValueList CalculateWeatherDowntimePercentagesForVessels(PipelineOffshoreInstallationVessel.VesselSize vesselSize)
    {
      var retVal = new QValueList();

      // The filter on WeatherDowntimeVesselSize makes each vessel respond to exactly one of the
      // two downtime percentages.
      foreach (var vessel in SubProject.Components.OfType<PipelineOffshoreInstallationVessel>().Where(v => v.WeatherDowntimeVesselSize == vesselSize))
      {
        var vesselTechEngine = vessel as IQTechnicalEngine;
        var vesselRecalculate = vessel as IRecalculable;
        retVal.Append(vesselRecalculate.Recalculate(vesselTechEngine.Properties[PipelineOffshoreInstallationVesselPropertyName.WeatherDowntime]));
      }
      
      return retVal;
    }

    # region Interface Implementations

    QProperties IQTechnicalEngine.Properties
    {
      get { return _qPropTE; }
      set { _qPropTE = value; }
    }

    /// <summary>
    /// CreateConfiguration runs first so that any missing vessel exists before the four property
    /// calculations iterate the vessels. The returned value lists are discarded here; the whole
    /// sub-project is then calculated last, after the vessel inputs have been refreshed.
    /// </summary>
    void IQTechnicalEngine.Calculate()
    {
      (this as IContainerComponent).CreateConfiguration();

      CalculateDistanceToSupplyBaseMiles();
      CalculateDistanceToSpoolbase();
      CalculateWeatherDowntimePercentageSmallVessel();
      CalculateWeatherDowntimePercentageLargeVessel();

      SubProject.CalculateAll();
    }

    # region IContainerComponent

    /// <summary>
    /// Idempotent: repeated calls add only vessels whose name is not yet in the sub-project, so
    /// calling it from both Init and Calculate does not duplicate vessels.
    /// </summary>
    void IContainerComponent.CreateConfiguration()
    {
      IContainerComponent iContainerComponent = this;

      foreach (KeyValuePair<PipelineOffshoreInstallationSubComponent, string> item in VesselNames)
      {
        QFieldDevComponent subComponent = SubProject.FindComponentByName(item.Value);

        if (subComponent == null) //only create subcomponent if not existing (re-use existing subcomponent, if subcomponent already exists (i.e. by loading a proj file))
        {
          subComponent = iContainerComponent.CreateSubComponent((int)item.Key, item.Value);
          // CreateSubComponent can return null, as in the GlobalHighSpec case where an existing
          // component was renamed instead of created, and then nothing is added.
          if (subComponent != null)
          {
            SubProject.AddComponent(subComponent);
          }
        }
      }
    }

    QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
    {
      QFieldDevSubComponent subComponent = null;
      // A new vessel adapter wrapping this installation is built for every call, so each vessel
      // gets its own adapter instance.
      var vesselAdapter = new PipelineOffshoreInstallationVesselAdapter(this);
      switch ((PipelineOffshoreInstallationSubComponent)subComponentType)
      {
        case PipelineOffshoreInstallationSubComponent.ReelLay:
          subComponent = new PipelineOffshoreInstallationVessels.LayVesselReelLay(name, vesselAdapter);
          break;
        case PipelineOffshoreInstallationSubComponent.SLayWithoutDP:
          subComponent = new PipelineOffshoreInstallationVessels.LayVesselSLay(name, vesselAdapter);
          break;
        case PipelineOffshoreInstallationSubComponent.SLayWithDP:
          subComponent = new PipelineOffshoreInstallationVessels.LayVesselSLayWithDP(name, vesselAdapter);
          break;
        case PipelineOffshoreInstallationSubComponent.JLay:
          subComponent = new PipelineOffshoreInstallationVessels.LayVesselJLay(name, vesselAdapter);
          break;
        case PipelineOffshoreInstallationSubComponent.GlobalHighSpec:
          // When a component named "Ultra-deep" is present, it is renamed and re-aliased to
          // "Global high-spec" and kept in place. No new vessel is built, and the method returns
          // null for this case.
          var globalHighSpecVesselAlreadyExists = SubProject.FindComponentByName("Ultra-deep");
          if (globalHighSpecVesselAlreadyExists != null)
          {
            globalHighSpecVesselAlreadyExists.Name = "Global high-spec";
            globalHighSpecVesselAlreadyExists.Alias = "Global high-spec";
          }
          else
            subComponent = new PipelineOffshoreInstallationVessels.LayVesselGlobalHighSpec(name, vesselAdapter);
          break;
        case PipelineOffshoreInstallationSubComponent.DSV:
          subComponent = new PipelineOffshoreInstallationVessels.DSV(name, vesselAdapter);
          break;
        case PipelineOffshoreInstallationSubComponent.CSV:
          subComponent = new PipelineOffshoreInstallationVessels.CSV(name, vesselAdapter);
          break;
        case PipelineOffshoreInstallationSubComponent.Trench:
          subComponent = new PipelineOffshoreInstallationVessels.Trench(name, vesselAdapter);
          break;
        case PipelineOffshoreInstallationSubComponent.Survey:
          subComponent = new PipelineOffshoreInstallationVessels.Survey(name, vesselAdapter);
          break;
        case PipelineOffshoreInstallationSubComponent.Dredge:
          subComponent = new PipelineOffshoreInstallationVessels.Dredge(name, vesselAdapter);
          break;
        case PipelineOffshoreInstallationSubComponent.RockInstall:
          subComponent = new PipelineOffshoreInstallationVessels.RockInstallation(name, vesselAdapter);
          break;
        case PipelineOffshoreInstallationSubComponent.Supply:
          subComponent = new PipelineOffshoreInstallationVessels.Supply(name, vesselAdapter);
          break;
        case PipelineOffshoreInstallationSubComponent.Barge:
          subComponent = new PipelineOffshoreInstallationVessels.Barge(name, vesselAdapter);
          break;
        case PipelineOffshoreInstallationSubComponent.MediumAhts:
          subComponent = new PipelineOffshoreInstallationVessels.MediumAHTS(name, vesselAdapter);
          break;
        default:
          // Any integer not listed above is rejected with an ArgumentException naming the bad
          // value.
          throw new ArgumentException(string.Format("Invalid offshore pipeline installation sub component ({0})", subComponentType), nameof(subComponentType));
      }
      if (subComponent != null)
      {
        // Stamping the sub-type lets GetVessel later find this vessel by its enum value regardless
        // of its name.
        subComponent.SubComponentSubType = subComponentType;
      }

      return subComponent;
    }

    void IContainerComponent.RemoveInvalidSubComponentProxies()
    {
    }
    #endregion

    void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
    {
    }

    #region IRecalculable
    /// <summary>
    /// Dispatches on the value's name to the matching calculation and returns the changed property
    /// followed by the vessel values it affected. A value with any other name falls through and
    /// null is returned.
    /// </summary>
    QValueList IRecalculable.Recalculate(QValue ValueToRecalculate)
    {
      QValueList ValueToReturn = null;
      switch (ValueToRecalculate.Name)
      {
        case PipelineOffshoreInstallation.PropertyName.DistanceToSupplyBase:
          ValueToReturn = CalculateDistanceToSupplyBaseMiles();
          break;
        case PipelineOffshoreInstallation.PropertyName.DistanceToSpoolbase:
          ValueToReturn = CalculateDistanceToSpoolbase();
          break;
        case PipelineOffshoreInstallation.PropertyName.WeatherDowntimePercentageSmallVessel:
          ValueToReturn =CalculateWeatherDowntimePercentageSmallVessel();
          break;
        case PipelineOffshoreInstallation.PropertyName.WeatherDowntimePercentageLargeVessel:
          ValueToReturn = CalculateWeatherDowntimePercentageLargeVessel();
          break;
      }

      return ValueToReturn;
    }
    #endregion

    # endregion

    // Properties Defined in PropertyListForType
    private static readonly QProperties _PropertyListForType = GetPropertiesFromAttributes(typeof(PipelineOffshoreInstallation.PropertyName));
  } // end of class PipelineOffshoreInstallation
} // end of namespace RalnoTo.Questor.Domain.Component
