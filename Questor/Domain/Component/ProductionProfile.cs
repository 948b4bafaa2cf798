/*
 * Holds one field's production inputs and results as named values in a property set, and derives
 * default and calculated values from basin and technical databases. The static constructor loads a
 * type-wide property template from an embedded XML resource, and each instance clones it, installs
 * validators and resets it to new-project values. RetrieveFieldLevelDefaults fills per-basin
 * backup values once, then copies them into the live values and derives temperature, reservoir
 * size, distances and gas molecular weight. Recalculate runs field defaults, the yearly production
 * profile, associated and produced-water profiles, design rates, injection, wells and wellhead
 * conditions, then writes the arrays back and validates. Recalculate(QValue) re-runs only the part
 * that depends on one changed value and returns the values it touched. Locked profile or rate
 * values are read back in place of the calculated ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using RalnoTo.Common.Persistence;
using RalnoTo.Common.Persistence.Attribute.Xml;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
  /// <summary>
  /// Provides additional production profile calcualtions
  /// </summary>
  [XmlRoot("Profile")]
	public class ProductionProfile : RalnoTo.Common.Persistence.IPersistable, IRecalculable
  {
    /// <summary>
    /// Get-only auto property, so it can be set only in the constructor. It wraps this instance's
    /// property set and is the data source for the mudline and choke temperature calculations in
    /// CalculateFlowingWellheadTemperature.
    /// </summary>
    private RalnoTo.Questor.Core.Technical.IFluidTemperatureAdapter _FluidTemperatureInfo
    {
      get;
    }

    #region PropertySystem

    /// <summary>
    /// Starting value of _version. The Version property returns it and lets callers overwrite it.
    /// </summary>
    private const string VERSION = "1.0";
    /// <summary>
    /// Public, static and writable, so a change made through any caller applies to every instance
    /// at once.
    /// </summary>
    public static double ReservoirDepthMaximumMetres = 10000;
     /// <summary>
     /// Water-depth threshold in metres. Below it, the offshore drilling and completion durations
     /// come from the platform tables. At or above it, they come from the semi-submersible tables.
     /// </summary>
     private const double _platformFloaterTransitionDepth_m = 200;
    /// <summary>
    /// Per-instance property set. Every input and result in this class is read and written through
    /// it by string name, so a name missing from the XML definitions fails at the indexer, not at
    /// compile time.
    /// </summary>
    private RalnoTo.Questor.Core.QProperties _qProp;
    /// <summary>
    /// Initial water cut in percent used for oil-main fields. CalculateProducedWaterProfile turns
    /// 10 into a water/oil ratio of 10/90, about 0.111.
    /// </summary>
    private const int _DefaultInitialWaterCutOilFields = 10;
    /// <summary>
    /// Initial water cut in percent used for gas-main fields. A value of 1 gives a ratio of 1/99 on
    /// the associated liquids.
    /// </summary>
    private const int _DefaultInitialWaterCutGasFields = 1;
    /// <summary>
    /// Marker for "no basin chosen yet". ResetQValues writes it into BasinID, and
    /// RefreshFieldLevelDefaults throws while BasinID still holds it, so RetrieveFieldLevelDefaults
    /// must run first.
    /// </summary>
    private const int DefaultBasinID = -1;

    /// <summary>
    /// Set and read only through SetOnshoreAdded. None of the calculations in this class read it.
    /// </summary>
    private bool _OnshoreDatabasesAdded;
    /// <summary>
    /// Set and read only through SetOffshoreAdded. None of the calculations in this class read it.
    /// </summary>
    private bool _OffshoreDatabasesAdded;
    /// <summary>
    /// Becomes true after the first RetrieveFieldLevelDefaults. Later calls, including those from
    /// RefreshFieldLevelDefaults, then reuse the DefaultUnlocked backups. UpdateBasinDefaultValues
    /// refills them by calling PopulateBasinDefaultsFromDatabase directly.
    /// </summary>
    private bool _backupBasinDefaultsPopulated;

    /// <summary>
    /// Yearly volumes of the main product: MMbbl for oil, Bscf for gas. CalculateProfile sizes it
    /// FieldLife × TimePeriod when it computes the profile; otherwise it is the user's locked
    /// profile.
    /// </summary>
    private double[] _a_dMainProfile;
    /// <summary>
    /// Associated product per year: Bscf of gas for oil fields, MMbbl of liquids for gas fields.
    /// Its length is FieldLife unless a locked associated profile replaces it.
    /// </summary>
    private double[] _a_dAssociatedProfiles;
    /// <summary>
    /// Produced water per year in MMbbl, sized by FieldLife. Recalculate and
    /// RecalculateProducedWaterProfile write it to ProducedWaterProfile.
    /// </summary>
    private double[] _a_dProducedWater;

    /// <summary>
    /// FlowFactor for oil-main fields. CalculateProductionRate multiplies the peak rate by it to
    /// get the design rate, so a 25.7 kbpd peak gives 28.3 kbpd.
    /// </summary>
    private const float _c_fDefaultDesignFactor = 1.1f;
    /// <summary>
    /// FlowFactor for gas-main fields, larger than the oil factor. A 100 MMscfd peak gives a 130
    /// MMscfd design rate.
    /// </summary>
    private const float _c_fDefaultSwingFactor = 1.3f;
    private const bool _cOIL = true;
    private const bool _cOFFSHORE = true;

    /// <summary>
    /// Source of basin defaults, terrain type and basin well data for GetDefaultValue,
    /// GetDefaultPeakWellFlow and GetDefaultProductivity.
    /// </summary>
    private DBReader _projDefaultsReader;
    /// <summary>
    /// Global technical reader for the geothermal gradient, the water-injection capacity factor and
    /// the pump depth and flow limits. The gas injection and gas lift pressure helpers read
    /// JetDBReader.TechnicalGlobal directly instead.
    /// </summary>
    private DBReader _projTechnicalGlobal;
    /// <summary>
    /// Captured once at construction. The drilling, completion and learning-factor table lookups go
    /// through this field, while other methods read JetDBReader.Technical at the moment they run.
    /// </summary>
    private DBReader _OffshoreRegionalTechnical;
    /// <summary>
    /// Onshore counterpart of _OffshoreRegionalTechnical, also captured at construction and used
    /// only for the onshore table lookups.
    /// </summary>
    private DBReader _OnshoreRegionalTechnical;

    /// <summary>
    /// Used only for debug lines that report the main and associated design rates after each
    /// recalculation.
    /// </summary>
    private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ProductionProfile));

    /// <summary>
    /// Type-wide property template shared by all instances. The static constructor fills it once,
    /// and every constructor clones it in InitPropertiesInstance.
    /// </summary>
    private static QProperties _PropertyListForType;

    /// <summary>
    /// Runs once per application domain before first use. If the resource or its root node is
    /// missing, the exception surfaces as a TypeInitializationException, and the type stays
    /// unusable for the rest of the process.
    /// </summary>
    static ProductionProfile ()
    {
      InitPropertiesType(
        Assembly.GetExecutingAssembly(), "Profile.QProperties.xml",
        typeof(RalnoTo.Questor.Domain.Component.ProductionProfile.PropertyName)
      );
    }


    /// <summary>
    ///<para>
    ///This function reads <paramref name="ResourcePath"/> as an embedded resource, 
    ///expecting it to be XML text to be passed to 
    ///<see cref="RalnoTo.Questor.Core.QProperties.CreatePropertiesFromXML"/>
    ///</para>
    ///<para>
    ///Because these are type-related properties, they are common among all instances of 
    ///<see cref="ProductionProfile"/>. This is a static method for calling from 
    ///<see cref="ProductionProfile"/> only.
    ///This only populates <see cref="_PropertyListForType"/>. 
    ///The instance methods are responsible for populating the rest of the available instance-specific property information.
    ///</para>
    /// </summary>
    private static void InitPropertiesType ( Assembly assembly, string ResourcePath, Type PropertyName )
    {
      // Replaces any earlier template. Only the static constructor calls this, so it happens
      // exactly once.
      _PropertyListForType = new QProperties();

      // Populate the sort-of-static property definitions list.
      XmlDocument doc = GetEmbeddedResourceXMLDoc( assembly, ResourcePath );
      // The resource's root element must be named QProperties. SelectSingleNode returns null when
      // it is absent, and that null is passed straight on.
      XmlNode node = doc.SelectSingleNode( "QProperties" );
      _PropertyListForType.CreatePropertiesFromXML( node, PropertyName );
    }


    /// <summary>
    /// Loads the whole embedded resource into an XmlDocument before closing the stream, so the
    /// caller works only with the in-memory document.
    /// </summary>
    private static XmlDocument GetEmbeddedResourceXMLDoc ( Assembly assembly, string Identifier )
    {

      Stream stream = GetEmbeddedResourceStream( assembly, Identifier );

      XmlDocument doc = new XmlDocument();
      doc.Load( stream );
      stream.Close();

      return doc;
    }

    /// <summary>
    /// Returns the raw manifest stream for a resource name, which must match the embedded name
    /// exactly, including its namespace prefix.
    /// </summary>
    private static Stream GetEmbeddedResourceStream  ( Assembly assembly, string Identifier )
    {
      // If the resource is missing, GetManifestResourceStream returns null without an error.
      // Wrapping it in a StreamReader makes that fail here rather than on first use of the stream.

      StreamReader reader = new StreamReader( assembly.GetManifestResourceStream( Identifier ) );

      // The reader is never read from. It exists only so its constructor rejects a null stream,
      // and the untouched base stream is handed back at position zero.
      return reader.BaseStream;
    }

    /// To be called by each constructor.
    ///<see cref="InitPropertiesType(Assembly,string,Type)"/>
    /// must be called at least once before running this.
    private void InitPropertiesInstance ()
    {
      // Each instance starts from a clone of the template that InitPropertiesType filled. The
      // static constructor guarantees that has happened before any instance constructor runs.
      _qProp = (QProperties) _PropertyListForType.Clone();

      //Setup correct units
      QUnitDatabase qud = CoreUnitDatabase.QUnitDatabase;
      foreach (QValue qv in _qProp)
      {
        QUnitCategory qucTypeDefault = qv.QUnitCategory;
        // Dimensionless values and values without a category are skipped, since there is nothing
        // to convert for them.
        if (qucTypeDefault != null && qucTypeDefault.ID != QUnitCategoryID.Dimensionless)
        {
          QUnitCategory quc = qud.GetQUnitCategory(qucTypeDefault.ID);
          qv.ChangeUnitCategory(quc);
        }
      }
    }
    #endregion

    private int _BasinID = -1;
    private QUnitID _qUnitOilPrimaryProduct = QUnitID.Liquid_volume_Millions_of_barrels;
    private QUnitID _qUnitGasPrimaryProduct = QUnitID.Gas_standard_volume_Billions_standard_cubic_feet;
    private QUnitID _qUnitOilProductivity = QUnitID.Oil_well_productivity_Millions_of_barrel_per_well;
    private QUnitID _qUnitGasProductivity = QUnitID.Gas_well_productivity_Billions_of_standard_cubic_feet_per_well;
    private QUnitID _qUnitOilPeakWellFlow = QUnitID.Oil_well_peak_flow_Thousands_of_barrels_per_day;
    private QUnitID _qUnitGasPeakWellFlow = QUnitID.Gas_well_peak_flow_Millions_of_standard_cubic_feet_per_day;
    private QUnitID _qUnitOilPlateauRate = QUnitID.Liquid_volume_flow_Thousand_barrels_per_day;
    private QUnitID _qUnitGasPlateauRate = QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day;
    private QUnitID _qUnitGOR = QUnitID.Gas_oil_ratio_Standard_cubic_feet_per_barrel;
    private QUnitID _qUnitLGR = QUnitID.Liquid_gas_ratio_Barrels_per_million_standard_cubic_feet;
    private QUnitID _qUnitGasProductionDesignRate = QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day;
    private QUnitID _qUnitAssociatedGasDesignRate = QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day;
    private QUnitID _qUnitGasDrainageFactor = QUnitID.Gas_reservoir_drainage_factor_Billions_of_standard_cubic_feet_per_square_kilometre;
    private QUnitID _qUnitOilDrainageFactor = QUnitID.Oil_reservoir_drainage_factor_Millions_of_barrels_per_square_kilometre;
    private QUnitID _qUnitGasInjectionRate = QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day;
    private QUnitID _qUnitWaterInjectionRate = QUnitID.Liquid_volume_flow_Thousand_barrels_per_day;
    private string _version = VERSION;


    /// <summary>
    /// The order matters. _qProp must exist before the validators and the temperature adapter take
    /// values from it, and ResetQValues reads OffOn and MainProduct through CalculateOnstreamDays
    /// and DefaultInitialWaterCut.
    /// </summary>
    public ProductionProfile( DBReader projDefaultsReader, DBReader technicalGlobal )
    {
      _version = VERSION;
      _projDefaultsReader = projDefaultsReader;
      _projTechnicalGlobal = technicalGlobal;
      // Regional technical readers are fixed here. A later change of JetDBReader.Technical is not
      // seen by the drilling-duration and learning-factor lookups.
      _OffshoreRegionalTechnical = JetDBReader.Technical;
      _OnshoreRegionalTechnical = JetDBReader.TechnicalOnshore;

      InitPropertiesInstance();

      InitCustomQValueValidators();

      // The adapter receives the live property set, so it always reads current temperatures and
      // product type, not a snapshot.
      _FluidTemperatureInfo = new ProfileFluidTemperatureAdapter( _qProp );

      ResetQValues();
    }



    /// <summary>
    /// Convenience constructor using the shared project-defaults and global technical readers.
    /// </summary>
    public ProductionProfile() : this( JetDBReader.ProjectDefaults, JetDBReader.TechnicalGlobal )
    {
    }


    [XmlElement( "Properties" )]
    public IDictionary PersistableProperties
    {
      get
      {
        // Builds a fresh name-to-proxy table on every read. Hashtable.Add throws on a repeated
        // key, so property names in the set must be unique.
        IDictionary values = new Hashtable();
        foreach ( QValue qv in _qProp )
        {
          QValueProxy proxy = new QValueProxy( qv );
          values.Add( qv.Name, proxy );
        }
        return values;
      }

      set
      {
        _qProp.UpdateProperties ( value ); //Technically, the props will be updated by the time the next statement is executed. UpdateProperties raises an event to the QValue updated in it.

        // Validation runs after every value has been loaded, so validators that compare two
        // properties see the loaded pair, not a half-updated one.
        _qProp.Validate();
          // Fills the field-level delivery-point distance from DistanceToInfrastructure only when
          // the loaded data has no value, so a saved distance is kept.
          if (_qProp["FieldLevelPrimaryDistanceToDP"].IsNull)
          {
              CalculateDistanceToFieldDeliveryPoint();
          }
        //Some project files before version 7.5 has null for basinID. For those, XML deserializitation yields basinID = 0. Then populating the rest of the fields has gone wrong.
        if ( int.Parse( _qProp["BasinID"].ToString () ) == 0 )
        {
          // A BasinID of 0 after loading starts a lookup by the Region, Country and Basin names.
          // If the lookup fails or throws, BasinID stays 0 and RefreshFieldLevelDefaults then does
          // nothing.
          int recreatedBasinId = 0;
          bool isIdRecreated = false;

          try
          {
            // Any exception from the database lookup is swallowed and treated as "not found".
            isIdRecreated = RecreateBasinId( out recreatedBasinId );
          }
          catch ( Exception )
          {
          }
          if ( isIdRecreated )
          {
            // Invariant culture keeps the number as plain digits for Parse, whatever the current
            // culture is.
            string recreatedString = recreatedBasinId.ToString( CultureInfo.InvariantCulture );
            _qProp["BasinID"].Parse( recreatedString );


          }
        }
      }

    }

    /// <summary>
    /// Recovers a basin ID in three stages of case-insensitive name matching: region in the Region
    /// list, then country in the offshore or onshore cost-database list filtered by RegionID, then
    /// basin in the Basin or BasinOnshore list filtered by CountryID. It returns true with the
    /// first matching basin ID, or false with 0.
    /// </summary>
    private bool RecreateBasinId ( out int recreatedBasinId )
    {
      bool didRecreate = false;
      recreatedBasinId = 0;

      string region = _qProp["Region"].ToString();
      string country = _qProp["Country"].ToString();
      string basin = _qProp["Basin"].ToString();


      // OffOn chooses both the country list and the basin list, so an offshore project is matched
      // only against offshore tables.
      bool offon = this.Offshore();
      bool descendingOrder = true;
      int nullLiteral = -1;

      bool foundRegionID = false;
      int regionID = -1;
      // Each entry must have an int key and a string value; the casts below throw
      // InvalidCastException otherwise. This reads JetDBReader.ProjectDefaults directly, not the
      // injected _projDefaultsReader.
      foreach ( DictionaryEntry pair in JetDBReader.ProjectDefaults.GetFilteredList( "Region", 1, nullLiteral, "", descendingOrder ) )
      {
        int pairRegionID = (int) pair.Key;
        string pairRegionName = (string) pair.Value;
        // Case-insensitive comparison, so "north sea" matches "North Sea".
        if ( string.Compare( pairRegionName, region, StringComparison.InvariantCultureIgnoreCase ) == 0 )
        {
          regionID = pairRegionID;
          foundRegionID = true;
          break;
        }
      }

      if ( foundRegionID )
      {
        ListDictionary countries;
        if ( offon )
        {
          countries = JetDBReader.ProjectDefaults.GetFilteredList( "DefaultCostDatabasesOffshore", 2, regionID, "RegionID", descendingOrder );
        }
        else
        {
          countries = JetDBReader.ProjectDefaults.GetFilteredList( "DefaultCostDatabasesOnshore", 2, regionID, "RegionID", descendingOrder );
        }

        foreach ( DictionaryEntry pair in countries )
        {
          int pairCountryId = (int) pair.Key;
          string pairCountryName = (string) pair.Value;

          // If the same country name appears under several IDs, each one is searched for the basin
          // in turn until one matches.
          if ( string.Compare( pairCountryName, country, StringComparison.InvariantCultureIgnoreCase ) == 0 )
          {
            //grab basins related to country and see if any basins match for it.

            ListDictionary basins;
            if ( offon )
            {
              basins = JetDBReader.ProjectDefaults.GetFilteredList( "Basin", 2, pairCountryId, "CountryID" );
            }
            else
            {
              basins = JetDBReader.ProjectDefaults.GetFilteredList( "BasinOnshore", 2, pairCountryId, "CountryID" );
            }

            foreach ( DictionaryEntry pairBasin in basins )
            {
              int pairBasinId = (int) pairBasin.Key;
              string pairBasinName = (string) pairBasin.Value;

              if ( string.Compare( pairBasinName, basin, StringComparison.InvariantCultureIgnoreCase ) == 0 )
              {
                recreatedBasinId = pairBasinId;
                didRecreate = true;

                break;
              }
            }
          }
          // Stops scanning countries once a basin has matched. Without this the outer loop would
          // go on, and a later match could overwrite recreatedBasinId.
          if ( didRecreate )
          {
            break;
          }
        }
      }

      return didRecreate;
    }


    /// <summary>
    ///<para>
    ///Access to the QProperties instance.
    ///Probably only necessary for Persistence, there may be no other reason to use this.
    ///</para>
    /// </summary>
    [XmlIgnore]
    public QProperties Properties
    {
      get
      {
        return _qProp;
      }
      set
      {
        _qProp = value;
      }
    }

    [XmlIgnore]
    public bool HasOffshore
    {
      get
      {
        // True only when both the offshore contracting strategy and the offshore technical
        // database name are set. This is the same test CombinedCase uses for its offshore half.
        return _qProp["OffshoreContractingStrategy"].IsNull == false && _qProp["OffshoreTechnicalDBName"].IsNull == false;
      }
    }
    [XmlIgnore]
    public bool HasOnshore
    {
      get
      {
        // The onshore counterpart of HasOffshore, using the two onshore values.
        return _qProp["OnshoreContractingStrategy"].IsNull == false && _qProp["OnshoreTechnicalDBName"].IsNull == false;
      }
    }


    [XmlIgnore]
    public bool SetOnshoreAdded
    {
      get
      {
        // Plain flag storage for callers. Nothing in this class reads it.
        return _OnshoreDatabasesAdded;
      }
      set
      {
        _OnshoreDatabasesAdded = value;
      }
    }

    [XmlIgnore]
    public bool SetOffshoreAdded
    {
      get
      {
        // Plain flag storage for callers. Nothing in this class reads it.
        return _OffshoreDatabasesAdded;
      }
      set
      {
        _OffshoreDatabasesAdded = value;
      }
    }


    private static JetDBReader DbOnshore
    {
      //Don't remove get accessor. It's true that when this was introduced it wasn't used, but it became so later.
      get
      {
        // Resolved on each access, so it follows whatever JetDBReader.TechnicalOnshore currently
        // holds.
        return JetDBReader.TechnicalOnshore;
      }
    }
    private static bool DbOnshoreIsSet
    {
      get
      {
        // Guards reads of onshore technical items in CalculateWellheadConditions and
        // MercuryConcentration_ug_nm3.
        return JetDBReader.TechnicalOnshoreIsSet;
      }
    }

    private static JetDBReader DbOffshore
    {
      get
      {
        // Resolved on each access. CalculateOnstreamDays checks it for null before reading from
        // it.
        return JetDBReader.Technical;
      }
    }
    private static bool DbOffshoreIsSet
    {
      get
      {
        // Guards the offshore mercury concentration read.
        return JetDBReader.TechnicalIsSet;
      }
    }

    private void InitCustomQValueValidators ()
    {
      // Several validators receive this instance, not a single value, so they can read other
      // properties of the field while they validate.
      _qProp["GasMW"].Validator = new GasMolecularWeightQValueValidator( this );
      // The oil density validator is given the MainProduct value, so its check can depend on
      // whether oil or gas is the main product.
      _qProp["OilDensity"].Validator = new OilDensityQValueValidator( _qProp["MainProduct"] );
      // The reservoir depth validator is given WaterDepth, so its check can take water depth into
      // account.
      _qProp["ResDepthTop"].Validator = new ReservoirDepthQValueValidator( _qProp["WaterDepth"] );
      _qProp["PrimaryDistanceToDP"].Validator = new ConceptDistanceToDPQValueValidator( this, "Concept selector distance to delivery point" );
      _qProp["SecondaryDistanceToDP"].Validator = new ConceptDistanceToDPQValueValidator( this, "Concept selector distance to delivery point for associated product" );
      _qProp["NumberWellpadGroups"].Validator = new WellpadGroupQValueValidator( this );
      _qProp["NumberManifolds"].Validator = new NumberOfManifoldsQValueValidator( this );

      // Basin data defaults wrap the validators read from the property definitions.
      string[] basinDataNames = new string[]
      {
        "OilReserves", "GasReserves", "GOR", "LGR", "ResPressure", "WaterDepth", "CO2Content", "H2SContent",
        "OilWellProd", "OilPeakWellFlow", "GasWellProd", "GasPeakWellFlow",
        "MaxMonthlyAmbientTemperature", "MinMonthlyAmbientTemperature"
      };
      foreach ( string basinDataName in basinDataNames )
      {
        // Each basin-data property's validator is wrapped, not replaced. The properties in this
        // list get no validator earlier in this method, so what is wrapped is the one defined in
        // the XML.
        _qProp[basinDataName].Validator = new BasinDataDefaultQValueValidator( _qProp[basinDataName].Validator );
      }

      _qProp["NumberProducingWells"].Validator = new NumberOfProductionWellsQValueValidator( this );
      _qProp["NumberGasInjectors"].Validator = new NumberOfGasInjectionWellsQValueValidator( this );
      _qProp["NumberWaterInjectors"].Validator = new NumberOfWaterInjectionWellsQValueValidator( this );
      // The validator is given the GrossLiquidsDesignRate value and a factor of 3.0 to check the
      // water injection rate against.
      _qProp["WaterInjectionRate"].Validator = new WaterInjectionFlowrateValidator( _qProp["GrossLiquidsDesignRate"], 3.0 );
      _qProp["GasInjectionRate"].Validator = new GasInjectionFlowrateValidator( this );
      _qProp["OilProductionDesignRate"].Validator = new OilProductionFlowRateValidator( this );
      _qProp["GasProductionDesignRate"].Validator = new GasProductionFlowRateValidator( this );
      _qProp["AssociatedLiquidDesignRate"].Validator = new AssociatedLiquidsDesignRateValidator( this );
      _qProp["AssociatedGasDesignRate"].Validator = new AssociatedGasDesignRateValidator( this );
      // The lambda and the MainProduct method group are passed as delegates, so the product type
      // is read when the validator evaluates the condition, not at construction. The gas peak rate
      // uses the gas condition and the oil peak rate the oil condition.
      _qProp["GasPeakRate"].Validator = new ConditionalValidator( () => !MainProduct(), _qProp["GasPeakRate"].Validator );
      _qProp["OilPeakRate"].Validator = new ConditionalValidator( MainProduct, _qProp["OilPeakRate"].Validator );
    }

    private void ResetQValues ()
    {
      // Values for a new, unnamed project. OffOn and MainProduct are not set here and keep
      // whatever the XML definitions give them.
      _qProp["QuestorVersionNumber"].Parse( "8.0" );
      _qProp["ProjectName"].Parse( "New project" );
      _qProp["ScenarioName"].Parse( "Scenario 1" );
      _qProp["Region"].Parse( "Worldwide" );
      _qProp["Country"].Parse( "Worldwide Average" );
      _qProp["Basin"].Parse( "Worldwide Average" );
      // BasinID -1 marks "no basin chosen", which RefreshFieldLevelDefaults rejects.
      _qProp["BasinID"].Parse( DefaultBasinID.ToString() );
      _qProp["ConceptCreated"].Parse( false );
      _qProp["OffshoreContractingStrategy"].ResetToNull();
      _qProp["OnshoreContractingStrategy"].ResetToNull();
      _qProp["OffshoreTechnicalDBName"].ResetToNull();
      _qProp["OnshoreTechnicalDBName"].ResetToNull();
      _qProp["UnitSet_BuiltIn"].ResetToNull();
      _qProp["UnitSet_Custom"].ResetToNull();
      _qProp["PrimaryExportMethodText"].Parse( "" );
      _qProp["SecondaryExportMethodText"].Parse( "" );

      // Runs before the injection settings, using the OffOn value from the definitions to choose
      // the offshore or onshore onstream-days source.
      CalculateOnstreamDays();

      _qProp["GasInjection"].Parse( false );
      _qProp["WaterInjection"].Parse( true );
      _qProp["TimePeriod"].Parse( 1 );
      // The injection factors are what NumberOfWellsValidation requires to be above zero.
      // NumberOfGasInjectionWells divides the gas injection rate by the gas factor.
      _qProp["WaterInjectionFactor"].Parse( 20.0, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day );
      _qProp["GasInjectionFactor"].Parse( 30.0, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day );
      _qProp["AutoCheck"].Parse( false );
      // Read by CalculatePlateauDuration, which does not use it in its result.
      _qProp["MaximumFieldLife"].Parse( 48.0, QUnitID.Time_Years );
      _qProp["OilDrainFactor"].Parse( 10.0, QUnitID.Oil_reservoir_drainage_factor_Millions_of_barrels_per_square_kilometre );
      _qProp["GasDrainFactor"].Parse( 20.0, QUnitID.Gas_reservoir_drainage_factor_Billions_of_standard_cubic_feet_per_square_kilometre );
      _qProp["DrillingCentres"].Parse( 1 );
      _qProp["ConceptID"].Parse( 1 );
      _qProp["PrimaryExportMethodID"].Parse( 2 );
      _qProp["SecondaryExportMethodID"].Parse( 3 );
      // Set from MainProduct at construction: 10 for oil and 1 for gas. Recalculate writes it
      // again each run.
      _qProp["InitialWaterCut"].Parse( DefaultInitialWaterCut() );
    }

    /// <summary>
    /// Populates qpropItem.DefaultValue with value from DB
    ///     - called for offshore cases as required.
    /// </summary>
    private void PopulateBasinDefaultsFromDatabase ( int basinID )
    {
      // Oil Reserves
      QValue qValueFromDB = _qProp["DefaultUnlockedOilReserves"];
      // Overwrites every DefaultUnlocked backup from the basin database for basinID. Reserves and
      // ratios are raised to 0.001 when the database gives zero or less, so the backups never fail
      // the reserves-above-zero checks. For example, a database value of 0 MMbbl becomes 0.001
      // MMbbl.
      GetDefaultValueOrMinimumIfZero( qValueFromDB, basinID, BasinDefaultItem.OilReserves, 0.001, QUnitID.Liquid_volume_Millions_of_barrels );


      // Gas Reserves
      qValueFromDB = _qProp["DefaultUnlockedGasReserves"];
      GetDefaultValueOrMinimumIfZero( qValueFromDB, basinID, BasinDefaultItem.GasReserves, 0.001, QUnitID.Gas_standard_volume_Billions_standard_cubic_feet );


      // Gas-Oil Ratio
      qValueFromDB = _qProp["DefaultUnlockedGOR"];
      GetDefaultValueOrMinimumIfZero( qValueFromDB, basinID, BasinDefaultItem.GORijs, 0.001, QUnitID.Gas_oil_ratio_Standard_cubic_feet_per_barrel );


      // Liquid-Gas Ratio
      qValueFromDB = _qProp["DefaultUnlockedLGR"];
      GetDefaultValueOrMinimumIfZero( qValueFromDB, basinID, BasinDefaultItem.LGR, 0.001, QUnitID.Liquid_gas_ratio_Barrels_per_million_standard_cubic_feet );

      // Res Pressure
      GetDefaultValue( _qProp["DefaultUnlockedResDepthTop"], basinID, BasinDefaultItem.ResDepthTop );
      // Depth and pressure are copied as given. CalculateDefaults later divides pressure by depth
      // for ReservoirPressureDepthRatio.
      GetDefaultValue( _qProp["DefaultUnlockedResPressure"], basinID, BasinDefaultItem.ResPressure );

      // Offshore defaults
      GetDefaultValue( _qProp["DefaultUnlockedWaterDepth"], basinID, BasinDefaultItem.WaterDepth );

      // Oil density
      if ( !MainProduct() )
      {
        // Only want non-zero min value if not main product - 0.0 is legitimate for oil case.
        GetDefaultValueOrMinimum( _qProp["DefaultUnlockedOilDensity"], basinID, BasinDefaultItem.OilDensity, 50, QUnitID.Liquid_density_Degrees_API );
      }
      else
      {
        // Oil-main cases take the database density unchanged. Only gas-main cases get the 50 °API
        // floor in the branch above, where a database value of 30 would become 50.
        GetDefaultValue( _qProp["DefaultUnlockedOilDensity"], basinID, BasinDefaultItem.OilDensity );
      }

      // Geochem
      GetDefaultValue( _qProp["DefaultUnlockedCO2Content"], basinID, BasinDefaultItem.CO2Content );
      // Gas composition backups. CaseMolWeight later turns CO2 percent and H2S ppm into the gas
      // molecular weight.
      GetDefaultValue( _qProp["DefaultUnlockedH2SContent"], basinID, BasinDefaultItem.H2SContent );


      // The chosen level is reset to Medium, but all three level values are stored, so the grid
      // can switch level without another database read.
      _qProp["DefaultUnlockedOilWellProdSetting"].Parse( (int) ProductionAndPeakFlowSettings.Medium );

      GetDefaultValue( _qProp["DefaultUnlockedOilWellProdLow"], basinID, BasinDefaultItem.OilWellProdLow );
      GetDefaultValue( _qProp["DefaultUnlockedOilWellProdMedium"], basinID, BasinDefaultItem.OilWellProdMedium );
      GetDefaultValue( _qProp["DefaultUnlockedOilWellProdHigh"], basinID, BasinDefaultItem.OilWellProdHigh );


      _qProp["DefaultUnlockedOilPeakWellFlowSetting"].Parse( (int) ProductionAndPeakFlowSettings.Medium );

      GetDefaultValue( _qProp["DefaultUnlockedOilPeakWellFlowLow"], basinID, BasinDefaultItem.OilPeakWellFlowLow );
      GetDefaultValue( _qProp["DefaultUnlockedOilPeakWellFlowMedium"], basinID, BasinDefaultItem.OilPeakWellFlowMedium );
      GetDefaultValue( _qProp["DefaultUnlockedOilPeakWellFlowHigh"], basinID, BasinDefaultItem.OilPeakWellFlowHigh );

      _qProp["DefaultUnlockedGasWellProdSetting"].Parse( (int) ProductionAndPeakFlowSettings.Medium );

      GetDefaultValue( _qProp["DefaultUnlockedGasWellProdLow"], basinID, BasinDefaultItem.GasWellProdLow );
      GetDefaultValue( _qProp["DefaultUnlockedGasWellProdMedium"], basinID, BasinDefaultItem.GasWellProdMedium );
      GetDefaultValue( _qProp["DefaultUnlockedGasWellProdHigh"], basinID, BasinDefaultItem.GasWellProdHigh );


      _qProp["DefaultUnlockedGasPeakWellFlowSetting"].Parse( (int) ProductionAndPeakFlowSettings.Medium );

      GetDefaultValue( _qProp["DefaultUnlockedGasPeakWellFlowLow"], basinID, BasinDefaultItem.GasPeakWellFlowLow );
      GetDefaultValue( _qProp["DefaultUnlockedGasPeakWellFlowMedium"], basinID, BasinDefaultItem.GasPeakWellFlowMedium );
      GetDefaultValue( _qProp["DefaultUnlockedGasPeakWellFlowHigh"], basinID, BasinDefaultItem.GasPeakWellFlowHigh );

      GetDefaultValue( _qProp["DefaultUnlockedMaxMonthlyAmbientTemperature"], basinID, BasinDefaultItem.MaxMonthlyAmbientTemperature );
      GetDefaultValue( _qProp["DefaultUnlockedMinMonthlyAmbientTemperature"], basinID, BasinDefaultItem.MinMonthlyAmbientTemperature );
      GetDefaultValue( _qProp["DefaultUnlockedElectricalGenerationEmissions"], basinID, BasinDefaultItem.ElectricalGenerationEmissions );
    }


    /// <summary>
    /// Populates _DefaultFromXXX fields from project first, and database otherwise.
    ///     - only called for onshore cases which have non-null input
    /// </summary>
    private void PopulateBasinDefaultsFromProjectAndDatabase ( int basinID )
    {
      // Oil Reserves
      GetBackupValueFromProjectOrDatabase( "DefaultUnlockedOilReserves", "OilReserves", BasinDefaultItem.OilReserves, basinID );

      // Gas Reserves
      GetBackupValueFromProjectOrDatabase( "DefaultUnlockedGasReserves", "GasReserves", BasinDefaultItem.GasReserves, basinID );

      // Gas-Oil Ratio
      GetBackupValueFromProjectOrDatabase( "DefaultUnlockedGOR", "GOR", BasinDefaultItem.GORijs, basinID );

      // Liquid-Gas Ratio
      GetBackupValueFromProjectOrDatabase( "DefaultUnlockedLGR", "LGR", BasinDefaultItem.LGR, basinID );


      // Res Pressure
      GetBackupValueFromProjectOrDatabase( "DefaultUnlockedResDepthTop", "ResDepthTop", BasinDefaultItem.ResDepthTop, basinID );
      // This method fills each backup only while it is still null: from the project when the live
      // value is unlocked and set, otherwise from the database. It runs instead of
      // PopulateBasinDefaultsFromDatabase when the user has already entered the main product's
      // reserves.
      GetBackupValueFromProjectOrDatabase( "DefaultUnlockedResPressure", "ResPressure", BasinDefaultItem.ResPressure, basinID );

      // Offshore defaults
      GetBackupValueFromProjectOrDatabase( "DefaultUnlockedWaterDepth", "WaterDepth", BasinDefaultItem.WaterDepth, basinID );

      // Oil density
      if ( !MainProduct() )
      {
        // Only want non-zero min value if not main product - 0.0 is legitimate for oil case (gas fields).
        GetBackupValueOrMinimumFromProjectOrDatabase( "DefaultUnlockedOilDensity", "OilDensity", BasinDefaultItem.OilDensity, basinID, 50, QUnitID.Liquid_density_Degrees_API );
      }
      else
      {
        // An oil-main case copies the project density or takes the database value, with no floor,
        // because zero is a valid density there.
        GetBackupValueFromProjectOrDatabase( "DefaultUnlockedOilDensity", "OilDensity", BasinDefaultItem.OilDensity, basinID );
      }

      // Geochem
      GetBackupValueFromProjectOrDatabase( "DefaultUnlockedCO2Content", "CO2Content", BasinDefaultItem.CO2Content, basinID );
      // Composition backups follow the same rule: project value if unlocked and set, database
      // otherwise.
      GetBackupValueFromProjectOrDatabase( "DefaultUnlockedH2SContent", "H2SContent", BasinDefaultItem.H2SContent, basinID );


      // Low, Medium and High are refreshed from the database on every call. The next call then
      // replaces only the level named by the live OilWellProdSetting, read before
      // RetrieveFieldLevelDefaults resets it.
      _qProp["DefaultUnlockedOilWellProdSetting"].Parse( (int) ProductionAndPeakFlowSettings.Medium );

      GetDefaultValue( _qProp["DefaultUnlockedOilWellProdLow"], basinID, BasinDefaultItem.OilWellProdLow );
      GetDefaultValue( _qProp["DefaultUnlockedOilWellProdMedium"], basinID, BasinDefaultItem.OilWellProdMedium );
      GetDefaultValue( _qProp["DefaultUnlockedOilWellProdHigh"], basinID, BasinDefaultItem.OilWellProdHigh );

      // For example, with OilWellProdSetting at High and an unlocked user value of 2.5,
      // DefaultUnlockedOilWellProdHigh becomes 2.5 while Low and Medium keep their database
      // values.
      GetBackupValueFromProjectOrDatabase(
        GetDefaultWellDataName( _qProp["OilWellProdSetting"], "DefaultUnlockedOilWellProd" ),
        "OilWellProd", "OilWellProdSetting", basinID );



      _qProp["DefaultUnlockedOilPeakWellFlowSetting"].Parse( (int) ProductionAndPeakFlowSettings.Medium );

      GetDefaultValue( _qProp["DefaultUnlockedOilPeakWellFlowLow"], basinID, BasinDefaultItem.OilPeakWellFlowLow );
      GetDefaultValue( _qProp["DefaultUnlockedOilPeakWellFlowMedium"], basinID, BasinDefaultItem.OilPeakWellFlowMedium );
      GetDefaultValue( _qProp["DefaultUnlockedOilPeakWellFlowHigh"], basinID, BasinDefaultItem.OilPeakWellFlowHigh );

      GetBackupValueFromProjectOrDatabase( 
        GetDefaultWellDataName( _qProp["OilPeakWellFlowSetting"], "DefaultUnlockedOilPeakWellFlow" ),
        "OilPeakWellFlow", "OilPeakWellFlowSetting", basinID );



      _qProp["DefaultUnlockedGasWellProdSetting"].Parse( (int) ProductionAndPeakFlowSettings.Medium );

      GetDefaultValue( _qProp["DefaultUnlockedGasWellProdLow"], basinID, BasinDefaultItem.GasWellProdLow );
      GetDefaultValue( _qProp["DefaultUnlockedGasWellProdMedium"], basinID, BasinDefaultItem.GasWellProdMedium );
      GetDefaultValue( _qProp["DefaultUnlockedGasWellProdHigh"], basinID, BasinDefaultItem.GasWellProdHigh );

      GetBackupValueFromProjectOrDatabase( 
        GetDefaultWellDataName( _qProp["GasWellProdSetting"], "DefaultUnlockedGasWellProd" ),
        "GasWellProd", "GasWellProdSetting", basinID );



      _qProp["DefaultUnlockedGasPeakWellFlowSetting"].Parse( (int) ProductionAndPeakFlowSettings.Medium );

      GetDefaultValue( _qProp["DefaultUnlockedGasPeakWellFlowLow"], basinID, BasinDefaultItem.GasPeakWellFlowLow );
      GetDefaultValue( _qProp["DefaultUnlockedGasPeakWellFlowMedium"], basinID, BasinDefaultItem.GasPeakWellFlowMedium );
      GetDefaultValue( _qProp["DefaultUnlockedGasPeakWellFlowHigh"], basinID, BasinDefaultItem.GasPeakWellFlowHigh );

      GetBackupValueFromProjectOrDatabase( 
        GetDefaultWellDataName( _qProp["GasPeakWellFlowSetting"], "DefaultUnlockedGasPeakWellFlow" ),
        "GasPeakWellFlow", "GasPeakWellFlowSetting", basinID );

      // Ambient temperature and emissions backups follow the same project-first rule as the
      // reservoir values above.
      GetBackupValueFromProjectOrDatabase( "DefaultUnlockedMaxMonthlyAmbientTemperature", "MaxMonthlyAmbientTemperature",
                                           BasinDefaultItem.MaxMonthlyAmbientTemperature, basinID );
      GetBackupValueFromProjectOrDatabase( "DefaultUnlockedMinMonthlyAmbientTemperature", "MinMonthlyAmbientTemperature",
                                           BasinDefaultItem.MinMonthlyAmbientTemperature, basinID );

      GetBackupValueFromProjectOrDatabase( "DefaultUnlockedElectricalGenerationEmissions", "ElectricalGenerationEmissions",
                                           BasinDefaultItem.ElectricalGenerationEmissions, basinID );
    }

     /// Backup was introduced to maintain conservation of user input - so if input is unlocked and not null, it is used. Otherwise (conceptselector)
    /// the database value is used.
    private void GetBackupValueFromProjectOrDatabase ( string backupName, string propertyName, BasinDefaultItem databaseItem, int basinID )
    {
      // Copy-or-fetch rule for one backup. Nothing happens if the backup is already set. Otherwise
      // a live value that is locked or null sends the backup to the database, and an unlocked, set
      // live value is copied over.
      QValue qpropItemFromDefaults = _qProp[propertyName];

      if ( _qProp[backupName].IsNull ) // Only populate if it's not already known - in this case from the Qval cache, when this is called from constructor.
      {
        // Locked counts the same as null here, so only unlocked live values are carried into the
        // backup.
        if ( qpropItemFromDefaults.IsLocked || qpropItemFromDefaults.IsNull )
        {
          // Populate _DefaultUnlockedXXX from database
          GetDefaultValue( _qProp[backupName], basinID, databaseItem );
        }
        else
        {
          // User didn't specify a value before ready, or it has been picked up from an imported project. Use the project value.
          _qProp[backupName].Assign( qpropItemFromDefaults );
        }
      }
    }


     /// For this user input value... 
     ///  if it was locked it is used as-is (other cases not consistent). 
     ///  Otherwise, the database value can be used if is it above a certain value. 
    private void GetBackupValueOrMinimumFromProjectOrDatabase ( string backupName, string propertyName, BasinDefaultItem databaseItem, int basinID, double minimumValue, QUnitID minimumValueUnit )
    {
      // Same rule as the plain overload, but the database branch applies a minimum in the given
      // unit. A project value copied across is not floored, so a user density of 30 °API stays 30.
      QValue qpropItemFromDefaults = _qProp[propertyName];

      if ( _qProp[backupName].IsNull )
      {
        if ( qpropItemFromDefaults.IsLocked || qpropItemFromDefaults.IsNull )
        {
          // Populate _DefaultUnlockedXXX from database
          GetDefaultValueOrMinimum( _qProp[backupName], basinID, databaseItem, minimumValue, minimumValueUnit );
        }
        else
        {
          // User didn't specify a value before ready, or it's picked up from an imported project.
          _qProp[backupName].Assign( qpropItemFromDefaults );
        }
      }
    }

     /// <summary>
     /// Well-data variant that picks the database column by the Low, Medium or High setting. Unlike
     /// the other overloads it does not check whether the backup is already set, so it overwrites
     /// on every call.
     /// </summary>
     private void GetBackupValueFromProjectOrDatabase ( string backupName, string propertyName, string settingPropertyName, int basinID )
    {
      // This one is special because the textboxes are one column in the database. A different column is used to set the grid.
      if ( propertyName != "OilWellProd" && propertyName != "GasWellProd" && propertyName != "OilPeakWellFlow" && propertyName != "GasPeakWellFlow" )
      {
        // Only the four well-data properties have a level mapping below. Any other name throws
        // before any value is touched.
        throw new ArgumentOutOfRangeException( "propertyName", propertyName, "Unknown property name in Profile.GetBackupValueFromProjectOrDatabase" );
      }

      QValue qpropItemFromDefaults = _qProp[propertyName];

      if ( qpropItemFromDefaults.IsLocked || qpropItemFromDefaults.IsNull )
      {
        // Populate _DefaultUnlockedXXX from database
        BasinDefaultItem dbFlag = default( BasinDefaultItem );

        QValue QSettingFromDB = _qProp[settingPropertyName];
        // A null setting counts as Medium, so with no setting the Medium database value is used.
        ProductionAndPeakFlowSettings flowSetting = ProductionAndPeakFlowSettings.Medium;
        if ( !QSettingFromDB.IsNull )
        {
          // The setting is stored as an int and cast to the enum. A value outside Low, Medium and
          // High leaves dbFlag at default(BasinDefaultItem), the enum's zero member.
          flowSetting = (ProductionAndPeakFlowSettings) QSettingFromDB.ToInt();
        }

        // Get value from DB with BasinDefaultItem flag from grid coordinates
        switch ( flowSetting )
        {
          case ProductionAndPeakFlowSettings.Low :
            switch ( propertyName )
            {
              case "OilWellProd" :
                dbFlag = BasinDefaultItem.OilWellProdLow;
                break;
              case "GasWellProd" :
                dbFlag = BasinDefaultItem.GasWellProdLow;
                break;
              case "OilPeakWellFlow" :
                dbFlag = BasinDefaultItem.OilPeakWellFlowLow;
                break;
              case "GasPeakWellFlow" :
                dbFlag = BasinDefaultItem.GasPeakWellFlowLow;
                break;
            }
            break;
          case ProductionAndPeakFlowSettings.Medium :
            switch ( propertyName )
            {
              case "OilWellProd" :
                dbFlag = BasinDefaultItem.OilWellProdMedium;
                break;
              case "GasWellProd" :
                dbFlag = BasinDefaultItem.GasWellProdMedium;
                break;
              case "OilPeakWellFlow" :
                dbFlag = BasinDefaultItem.OilPeakWellFlowMedium;
                break;
              case "GasPeakWellFlow" :
                dbFlag = BasinDefaultItem.GasPeakWellFlowMedium;
                break;
            }
            break;
          case ProductionAndPeakFlowSettings.High :
            switch ( propertyName )
            {
              case "OilWellProd" :
                dbFlag = BasinDefaultItem.OilWellProdHigh;
                break;
              case "GasWellProd" :
                dbFlag = BasinDefaultItem.GasWellProdHigh;
                break;
              case "OilPeakWellFlow" :
                dbFlag = BasinDefaultItem.OilPeakWellFlowHigh;
                break;
              case "GasPeakWellFlow" :
                dbFlag = BasinDefaultItem.GasPeakWellFlowHigh;
                break;
            }
            break;
        }


        // The database value is converted to the backup's own unit by GetDefaultValue.
        GetDefaultValue( _qProp[backupName], basinID, dbFlag );
      }

      else
      {
        // User didn't specify a value before ready, or it's picked up from an imported project.
        _qProp[backupName].Assign( qpropItemFromDefaults );
      }
    }


    private void GetDefaultTerrain ()
    {
      // Terrain is read whenever onshore data applies, including combined cases. A pure offshore
      // project has no terrain, so the value is cleared.
      if ( ShouldReadOnshoreData() )
      {
        string country = _qProp["Country"].ToString();
        bool offon = _qProp["OffOn"].ToBoolean();
        // The terrain type is looked up by country name and the OffOn flag, then stored as an int.
        int terrain = _projDefaultsReader.GetDefaultTerrainType( country, offon );
        _qProp["Terrain"].Parse( terrain );
      }
      else
      {
        _qProp["Terrain"].ResetToNull();
      }
    }

    public double GetDefaultPeakWellFlow ( int setting, bool oil, QUnitCategoryID quc, QUnitID qud )
    {
      // Maps setting 1, 2 or 3 to the Low, Medium or High peak-flow item. Any other value returns
      // 0.0 without touching the database.
      BasinDefaultItem item;
      switch ( setting )
      {
        case 1 :
          item = oil ? BasinDefaultItem.OilPeakWellFlowLow : BasinDefaultItem.GasPeakWellFlowLow;
          break;
        case 2 :
          item = oil ? BasinDefaultItem.OilPeakWellFlowMedium : BasinDefaultItem.GasPeakWellFlowMedium;
          break;
        case 3 :
          item = oil ? BasinDefaultItem.OilPeakWellFlowHigh : BasinDefaultItem.GasPeakWellFlowHigh;
          break;
        default :
          return 0.0;
      }
      // Uses _BasinID, which stays -1 until RetrieveFieldLevelDefaults or
      // RefreshFieldLevelDefaults has set it.
      return _projDefaultsReader.GetDefaultBasinData( _BasinID, item, quc, qud, Offshore() );
    }

    public double GetDefaultProductivity ( int setting, bool oil, QUnitCategoryID quc, QUnitID qud )
    {
      // Same 1/2/3 to Low/Medium/High mapping as GetDefaultPeakWellFlow, but for well productivity
      // items. Other values return 0.0.
      BasinDefaultItem item;
      switch ( setting )
      {
        case 1 :
          item = oil ? BasinDefaultItem.OilWellProdLow : BasinDefaultItem.GasWellProdLow;
          break;
        case 2 :
          item = oil ? BasinDefaultItem.OilWellProdMedium : BasinDefaultItem.GasWellProdMedium;
          break;
        case 3 :
          item = oil ? BasinDefaultItem.OilWellProdHigh : BasinDefaultItem.GasWellProdHigh;
          break;
        default :
          return 0.0;
      }
      return _projDefaultsReader.GetDefaultBasinData( _BasinID, item, quc, qud, Offshore() );
    }


    /// <summary>
    /// Call this function from the GUI whenever a new block is selected.
    /// All default values are retrieved from the database.
    /// </summary>
    /// <param name="basinID">Block indicator.</param>
    public void RetrieveFieldLevelDefaults ( int basinID )
    {
      // BasinID is unlocked only long enough to write it and is left locked, which marks it as
      // chosen by this call.
      _BasinID = basinID;
      _qProp["BasinID"].IsLocked = false;
      _qProp["BasinID"].Parse( basinID );
      _qProp["BasinID"].IsLocked = true;


      // Backups are filled only on the first basin retrieval of this instance. Later calls rebuild
      // the live values from the backups already held.
      if ( !_backupBasinDefaultsPopulated )
      {
        // If the main product's reserves have not been entered, everything comes from the
        // database. For example, an oil field with null OilReserves takes the database path; one
        // with user reserves takes the project-first path.
        if ( ( _qProp["OilReserves"].IsNull && MainProduct() ) ||
             ( _qProp["GasReserves"].IsNull && !MainProduct() ) )
        {
          PopulateBasinDefaultsFromDatabase( basinID );
        }
        else
        {
          PopulateBasinDefaultsFromProjectAndDatabase( basinID );
        }

        _backupBasinDefaultsPopulated = true;
      }



      // Well data comes from the Basin list settings from GUI - either user input through textbox, or from Defaults list.

      // Oil well productivity
      _qProp["OilWellProdSetting"].Assign( _qProp["DefaultUnlockedOilWellProdSetting"] );
      // Copies the backup for the chosen level into the live value. With the setting at Medium,
      // OilWellProd gets DefaultUnlockedOilWellProdMedium.
      RetrieveWellDataDefault( _qProp["OilWellProd"], _qProp["OilWellProdSetting"], "DefaultUnlockedOilWellProd" );

      // Oil well permeability
      _qProp["OilPeakWellFlowSetting"].Assign( _qProp["DefaultUnlockedOilPeakWellFlowSetting"] );
      RetrieveWellDataDefault( _qProp["OilPeakWellFlow"], _qProp["OilPeakWellFlowSetting"], "DefaultUnlockedOilPeakWellFlow" );

      // Gas well productivity
      _qProp["GasWellProdSetting"].Assign( _qProp["DefaultUnlockedGasWellProdSetting"] );
      RetrieveWellDataDefault( _qProp["GasWellProd"], _qProp["GasWellProdSetting"], "DefaultUnlockedGasWellProd" );

      // Gas well permeability
      _qProp["GasPeakWellFlowSetting"].Assign( _qProp["DefaultUnlockedGasPeakWellFlowSetting"] );
      RetrieveWellDataDefault( _qProp["GasPeakWellFlow"], _qProp["GasPeakWellFlowSetting"], "DefaultUnlockedGasPeakWellFlow" );

      // Maximum temperature and emissions are always taken from the backups. The minimum
      // temperature is set further down only when onshore data applies.
      _qProp["MaxMonthlyAmbientTemperature"].Assign( _qProp["DefaultUnlockedMaxMonthlyAmbientTemperature"] );
      _qProp["ElectricalGenerationEmissions"].Assign( _qProp["DefaultUnlockedElectricalGenerationEmissions"] );

      // Get Boe equivs from DB. May be overridden for onshore below.
      bool gotEquivalents = false;

      // The BOE factors come from the technical database that matches OffOn, when that database is
      // set.
      if ( Offshore() )
      {
        if ( JetDBReader.TechnicalIsSet )
        {
          JetDBReader.Technical.GetItem( DataItem.BoeOilEquivalent, _qProp["BoeOilEquivalent"] );
          JetDBReader.Technical.GetItem( DataItem.BoeCondensateEquivalent, _qProp["BoeCondensateEquivalent"] );
          JetDBReader.Technical.GetItem( DataItem.BoeGasEquivalent, _qProp["BoeGasEquivalent"] );
          gotEquivalents = true;
        }
      }
      else
      {
        if ( JetDBReader.TechnicalOnshoreIsSet )
        {
          JetDBReader.TechnicalOnshore.GetItem( DataItem.OnshoreBoeOilEquivalent, _qProp["BoeOilEquivalent"] );
          JetDBReader.TechnicalOnshore.GetItem( DataItem.OnshoreBoeCondensateEquivalent, _qProp["BoeCondensateEquivalent"] );
          JetDBReader.TechnicalOnshore.GetItem( DataItem.OnshoreBoeGasEquivalent, _qProp["BoeGasEquivalent"] );
          gotEquivalents = true;
        }
      }

      // Fixed factors stand in when no technical database was read, because GetBoe needs all three
      // whatever the case.
      if ( !gotEquivalents ) // These will be required, regardless of offshore/onshore.
      {
        _qProp["BoeOilEquivalent"].Parse( 1.0, QUnitID.Dimensionless_Dimensionless );
          _qProp["BoeCondensateEquivalent"].Parse( 0.935, QUnitID.Dimensionless_Dimensionless );
        _qProp["BoeGasEquivalent"].Parse( 0.1667, QUnitID.Dimensionless_Dimensionless );
      }


      // Clears the ratio the main product does not use: LGR for oil fields and GOR for gas fields.
      SetGORorLGRToNull();
      if ( MainProduct() )
      {
        _qProp["OilReserves"].Assign( _qProp["DefaultUnlockedOilReserves"] );
        _qProp["GOR"].Assign( _qProp["DefaultUnlockedGOR"] );
        double gor = ( _qProp["GOR"].ToDouble( QUnitID.Gas_oil_ratio_Standard_cubic_feet_per_barrel ) );
        // Gas reserves in scf = MMbbl × 10^6 × scf/bbl, then stored as MMscf. For example, 100
        // MMbbl × 1000 scf/bbl = 10^11 scf = 100,000 MMscf.
        double dgasreserves = _qProp["OilReserves"].ToDouble( QUnitID.Liquid_volume_Millions_of_barrels ) * Math.Pow( 10, 6 ) * gor;
        _qProp["GasReserves"].Parse( (dgasreserves / Math.Pow( 10, 6 )), QUnitID.Gas_standard_volume_Millions_standard_cubic_feet );
      }
      else
      {
        _qProp["GasReserves"].Assign( _qProp["DefaultUnlockedGasReserves"] );
        _qProp["LGR"].Assign( _qProp["DefaultUnlockedLGR"] );
        double lgr = _qProp["LGR"].ToDouble( QUnitID.Liquid_gas_ratio_Barrels_per_million_standard_cubic_feet );
        // Gas reserves in MMscf × bbl/MMscf gives barrels; dividing by 10^6 gives MMbbl. For
        // example, 500,000 MMscf × 20 bbl/MMscf = 10^7 bbl = 10 MMbbl.
        double doilreserves = _qProp["GasReserves"].ToDouble( QUnitID.Gas_standard_volume_Millions_standard_cubic_feet ) * lgr;
        _qProp["OilReserves"].Parse( doilreserves / Math.Pow( 10, 6 ), QUnitID.Liquid_volume_Millions_of_barrels );
      }
      _qProp["ResDepthTop"].Assign( _qProp["DefaultUnlockedResDepthTop"] );
      // Net thickness has no backup and is read from the database on every retrieval.
      GetDefaultValue( _qProp["NetThick"], basinID, BasinDefaultItem.NetThick );

      _qProp["ResPressure"].Assign( _qProp["DefaultUnlockedResPressure"] );
      // This first reservoir temperature uses whatever water depth and ambient values are present
      // now. CalculateAverageSeawaterTemperature repeats it further down once those are set, and
      // that later result is the one kept.
      CalculateReservoirTemperature();

      // Needs the reserves set just above. CalculateDefaults then uses the resulting length and
      // width.
      CalculateResevoirExtents();


      // these two are used from the offshore GUI
      _qProp["OilWellProdSetting"].Parse( (int) ProductionAndPeakFlowSettings.Medium );
      _qProp["GasWellProdSetting"].Parse( (int) ProductionAndPeakFlowSettings.Medium );

      _qProp["OilPeakWellFlowSetting"].Parse( (int) ProductionAndPeakFlowSettings.Medium );
      _qProp["GasPeakWellFlowSetting"].Parse( (int) ProductionAndPeakFlowSettings.Medium );
      // Placeholder value. CalculateMolWeight at the end of this method replaces it from CO2 and
      // H2S content.
      _qProp["GasMW"].Parse( 0, QUnitID.Dimensionless_Dimensionless );
      _qProp["OilDensity"].Assign( _qProp["DefaultUnlockedOilDensity"] );
      _qProp["CO2Content"].Assign( _qProp["DefaultUnlockedCO2Content"] );
      _qProp["H2SContent"].Assign( _qProp["DefaultUnlockedH2SContent"] );

      // Water depth is kept for offshore and combined cases and cleared for pure onshore ones.
      if ( ShouldReadOffshoreData() )
      {
        _qProp["WaterDepth"].Assign( _qProp["DefaultUnlockedWaterDepth"] );
      }
      else
      {
        _qProp["WaterDepth"].ResetToNull();
      }

      if ( ShouldReadOnshoreData() )
      {
        _qProp["MinMonthlyAmbientTemperature"].Assign( _qProp["DefaultUnlockedMinMonthlyAmbientTemperature"] );
      }
      else
      {
        _qProp["MinMonthlyAmbientTemperature"].ResetToNull();
      }


      // Sets seawater temperature to 10 °C and recomputes reservoir temperature now that water
      // depth and the minimum ambient temperature are final.
      CalculateAverageSeawaterTemperature();

      GetDefaultTerrain();

      CalculateSteamInjection();

      if ( Offshore() )
      {
        if ( JetDBReader.TechnicalIsSet )
        {
          JetDBReader.Technical.GetItem( DataItem.OffshoreMaximumDrillingStepout, _qProp["MaximumDrillingStepout"] );
          JetDBReader.Technical.GetItem( DataItem.OffshoreDistanceProCtoInfrastructure, _qProp["DistanceToInfrastructure"] );
        }
        else
        {
          // Fixed fallbacks when no offshore technical database is set: 3 km maximum stepout and
          // 120 km to infrastructure.
          _qProp["MaximumDrillingStepout"].Parse( 3.0, QUnitID.Length_Kilometres );
          _qProp["DistanceToInfrastructure"].Parse( 120.0, QUnitID.Length_Kilometres );
        }
      }
      else
      {
        if ( JetDBReader.TechnicalOnshoreIsSet )
        {
          // With an onshore database, the stepout is still a fixed 3 km and only the distance to
          // infrastructure is read from the database.
          _qProp["MaximumDrillingStepout"].Parse( 3.0, QUnitID.Length_Kilometres );
          JetDBReader.TechnicalOnshore.GetItem( DataItem.OnshoreDistanceProCtoInfrastructure, _qProp["DistanceToInfrastructure"] );
        }
        else
        {
          // Fallbacks when no onshore database is set: 2 km stepout and 100 km to infrastructure.
          _qProp["MaximumDrillingStepout"].Parse( 2.0, QUnitID.Length_Kilometres );
          _qProp["DistanceToInfrastructure"].Parse( 100.0, QUnitID.Length_Kilometres );
        }
      }

      // These onshore items are read whenever the onshore database is set, even for offshore
      // projects. CalculateLiftTypes then clears the lift values when the field is not onshore
      // oil.
      if ( JetDBReader.TechnicalOnshoreIsSet )
      {
        JetDBReader.TechnicalOnshore.GetItem( DataItem.OnshoreMaximumWellDeviation, _qProp["MaximumWellDeviation"] );

        bool bWaxyCrude = JetDBReader.TechnicalOnshore.GetItemAsBool( DataItem.OnshoreWaxyCrude );
        _qProp["WaxyCrude"].Parse( bWaxyCrude );

        JetDBReader.TechnicalOnshore.GetItem( DataItem.OnshoreElevation, _qProp["Elevation"] );

        CalculateLiftTypes();
      }

      // Must follow the DistanceToInfrastructure assignment above. The field-level distance always
      // copies it, while the primary and secondary distances take it only when empty.
      CalculateDistanceToFieldDeliveryPoint();
      CalculateDistanceToDeliveryPoints();

      // Uses ResLength and ResWidth from CalculateResevoirExtents above and the depth and pressure
      // backups.
      CalculateDefaults();


      // Runs last so it sees the CO2 and H2S content assigned from the backups above.
      CalculateMolWeight();

    }

    /// <summary>
    /// Populates Qproperty with tabular data from db as function of selection made in pre-populated well data grid.  
    ///   - note the permeability grids are populated during the Load() event on the basin data screen.
    /// </summary>
    private void RetrieveWellDataDefault ( QValue WellDataQValue, QValue WellDataSettingQValue, string DefaultNameRoot )
    {
      // Resolves the backup name from the setting, then copies that backup into the live well-data
      // value.
      string propertyName = GetDefaultWellDataName( WellDataSettingQValue, DefaultNameRoot );
      WellDataQValue.Assign( _qProp[propertyName] );
    }


    private string GetDefaultWellDataName ( QValue WellDataSettingQValue, string DefaultNameRoot )
    {
      ProductionAndPeakFlowSettings wellDataSettingQValueEnumValue;
      // A null setting is treated as Medium, so a missing setting selects the "Medium" backup.
      if ( WellDataSettingQValue.IsNull )
      {
        wellDataSettingQValueEnumValue = ProductionAndPeakFlowSettings.Medium;
      }
      else
      {
        wellDataSettingQValueEnumValue = (ProductionAndPeakFlowSettings) WellDataSettingQValue.ToInt();
      }

      // Appends the level to the name root. For example, High with root
      // "DefaultUnlockedOilWellProd" gives "DefaultUnlockedOilWellProdHigh".
      switch ( wellDataSettingQValueEnumValue )
      {
        case ProductionAndPeakFlowSettings.Low :
          return DefaultNameRoot + "Low";
        case ProductionAndPeakFlowSettings.Medium :
          return DefaultNameRoot + "Medium";
        case ProductionAndPeakFlowSettings.High :
          return DefaultNameRoot + "High";

        default :
          // Any integer outside the three levels throws, so a bad stored setting fails here
          // instead of producing a name the indexer doesn't know.
          throw new ArgumentOutOfRangeException( "Well data setting", wellDataSettingQValueEnumValue, "Unknown well data setting type." );
      }
    }
    /// <summary>
    /// Call this function from the GUI when the block needs refreshing, e.g. after selecting offs/onshore
    /// </summary>
    public void RefreshFieldLevelDefaults ()
    {
      // Reads the basin back from the stored BasinID text. -1 throws, 0 (an unrecovered basin from
      // a loaded file) does nothing, and any other ID re-runs retrieval from the existing backups.
      _BasinID = int.Parse( _qProp["BasinID"].ToString () );
      if ( _BasinID == DefaultBasinID )
      {
        throw new ApplicationException( "Call RetrieveFieldLevelDefaults with a valid basin id before calling RefreshFieldLevelDefaults." );
      }
      if ( _BasinID != 0 )
      {
        RetrieveFieldLevelDefaults( _BasinID );
        // The label is refreshed after retrieval because the OffOn flag may have changed since it
        // was last set.
        SetResDepthDisplayName();
      }
    }
    
    /// <summary>
    /// The reservoir depth label depends on offshore/onshore.
    /// </summary>
    private void SetResDepthDisplayName ()
    {
      // Offshore depths are shown as measured from LAT; onshore depths have no reference suffix.
      string label = Offshore() ? "Reservoir depth from LAT" : "Reservoir depth";
      _qProp[ "ResDepthTop" ].DisplayName = label;
    }

    private void GetDefaultValue ( QValue QValueToSet, int BasinId, BasinDefaultItem DefaultData )
    {
      // Real values request the number already converted to their own unit category and unit, then
      // parse it in that unit. Other values take the database entry as a string.
      if ( QValueToSet.IsReal )
      {
        QValueToSet.Parse( _projDefaultsReader.GetDefaultBasinData( BasinId, DefaultData, QValueToSet.QUnitCategory.ID, QValueToSet.QUnit.ID, Offshore() ), QValueToSet.QUnit.ID );
      }
      else
      {
        QValueToSet.Parse( (string) _projDefaultsReader.GetDefaultBasinData( BasinId, DefaultData, Offshore() ) );
      }
    }

    private void GetDefaultValueOrMinimum ( QValue QValueToSet, int BasinId, BasinDefaultItem DefaultData, double MinimumValue, QUnitID MinimumValueUnitId )
    {
      // Fetches the value, then raises it to the minimum when it falls strictly below it in the
      // minimum's unit. For example, 30 °API becomes 50, while 50 is kept.
      GetDefaultValue( QValueToSet, BasinId, DefaultData );

      if ( QValueToSet != null && QValueToSet.ToDouble( MinimumValueUnitId ) < MinimumValue )
      {
        QValueToSet.Parse( MinimumValue, MinimumValueUnitId );
      }
    }

    private void GetDefaultValueOrMinimumIfZero ( QValue QValueToSet, int BasinId, BasinDefaultItem DefaultData, double MinimumValue, QUnitID MinimumValueUnitId )
    {
      // Only zero or negative values, compared in the value's own unit, are replaced with the
      // minimum. A small positive 0.0005 MMbbl is kept, while 0 becomes 0.001 MMbbl.
      GetDefaultValue( QValueToSet, BasinId, DefaultData );

      if ( QValueToSet != null && QValueToSet.ToDouble( QValueToSet.QUnit.ID ) <= 0.0 )
      {
        QValueToSet.Parse( MinimumValue, MinimumValueUnitId );
      }
    }

    #region Costing
    public void CalculateDefaults ()
    {
      double dLength = _qProp[ "ResLength" ].ToDouble( QUnitID.Length_Kilometres );
      double dWidth = _qProp[ "ResWidth" ].ToDouble( QUnitID.Length_Kilometres );
      // Half the longer reservoir side. For example, a 4 km × 2 km reservoir gives 2 km to the
      // wellhead.
      double distToWH = Math.Max( dLength, dWidth ) / 2.0;

      _qProp[ "DistanceToWellhead" ].Parse( distToWH, QUnitID.Length_Kilometres );

      // In all scenarios, what is the ratio of hydrostatic pressure with reservoir depth?
      double dReservoirDepthMetres = _qProp[ "DefaultUnlockedResDepthTop" ].ToDouble( QUnitID.Length_Metres );
      double dReservoirPressureBara = _qProp[ "DefaultUnlockedResPressure" ].ToDouble( QUnitID.Pressure_Bars_absolute );
      // Pressure per metre of depth, taken from the backups. For example, 300 bara at 3000 m gives
      // 0.1 bar/m, which CalculateReservoirPressure later multiplies by ResDepthTop.
      _qProp[ "ReservoirPressureDepthRatio" ].Parse( dReservoirPressureBara / dReservoirDepthMetres, QUnitID.Dimensionless_Dimensionless );
    }

    private static int NumberOfProductionWells ( double dReserves, double dProductivity )
    {
      // Rounds up by adding just under one before truncating. 9.5 becomes 10.499… and then 10, and
      // exactly 10 becomes 10.999… and stays 10.
      int iNumWells = (int) ( dReserves / dProductivity + .999999999999 );
      // A zero result, for example from zero reserves, is raised to one producer.
      if ( iNumWells == 0 )
      {
        iNumWells++;
      }

      return iNumWells;
    }

    private static int NumberOfGasInjectionWells ( double dGasInjectionRate, double dGasInjectionFactor )
    {
      // No injection rate means no injectors. Any non-zero rate gets at least one injector through
      // the Math.Max below.
      if ( dGasInjectionRate == 0 )
      {
        return 0;
      }

      // Injectors = injection rate / injection factor, rounded up. For example, 75 MMscfd over a
      // 30 MMscfd factor gives a ratio of 2.5 before rounding.
      return Math.Max( Maths.RoundUp( dGasInjectionRate / dGasInjectionFactor ), 1 );
    }

    private static int NumberOfWaterInjectionWells ( int iNumberOfProductionWells, double dWaterInjectionRate )
    {
      // The rate decides only whether there are any water injectors. The count itself comes from
      // the producer count.
      if ( dWaterInjectionRate == 0 )
      {
        return 0;
      }

      // One injector per 2.5 producers, rounded up, at least one. For example, 10 producers give
      // 10 / 2.5 = 4.
      return Math.Max( Maths.RoundUp( iNumberOfProductionWells / 2.5 ), 1 );
    }

    private void CalculateOnstreamDays ()
    {
      // Offshore cases read offshore onstream days, onshore cases onshore ones. Either falls back
      // to 350 days when its technical database reader is null.
      if ( _qProp.Items( "OffOn" ).ToBoolean() == true )
      {
        if ( DbOffshore == null )
        {
          _qProp[ "OnstreamDays" ].Parse( 350.0, QUnitID.Time_Days );
        }
        else
        {
          DbOffshore.GetItem( DataItem.OffshoreOnstreamDays, _qProp[ "OnstreamDays" ] );
        }
      }
      else
      {
        if ( DbOnshore == null )
        {
          _qProp[ "OnstreamDays" ].Parse( 350.0, QUnitID.Time_Days );
        }
        else
        {
          DbOnshore.GetItem( DataItem.OnshoreOnstreamDays, _qProp[ "OnstreamDays" ] );
        }
      }
    }

    private void CalculateNumberOfWells ()
    {
      int iErrorNum = 0;
      string sError = "";
      // If the inputs fail validation, the method returns quietly and the previous well counts
      // stay.
      if ( NumberOfWellsValidation( ref iErrorNum, ref sError ) == false )
      {
        return;
      }

      // Producers are counted first because CalculateWaterInjectors reads NumberProducingWells.
      CalculateProdWells();
      CalculateGasInjectors();
      CalculateWaterInjectors();
    }
    private void CalculateProdWells ()
    {
      double dReserves;
      double dProductivity;
      double dPlateauRate;
      double dPermeability;

      if ( MainProduct() )
      {
        dReserves = _qProp[ "OilReserves" ].ToDouble( this._qUnitOilPrimaryProduct );
        dProductivity = _qProp[ "OilWellProd" ].ToDouble( this._qUnitOilProductivity );
        // The plateau rate is read in the per-well peak-flow unit, so it can be divided directly
        // by the per-well peak flow below.
        dPlateauRate = _qProp[ "OilPeakRate" ].ToDouble( this._qUnitOilPeakWellFlow );
        dPermeability = _qProp[ "OilPeakWellFlow" ].ToDouble( this._qUnitOilPeakWellFlow );
      }
      else
      {
        dReserves = _qProp[ "GasReserves" ].ToDouble( this._qUnitGasPrimaryProduct );
        dProductivity = _qProp[ "GasWellProd" ].ToDouble( this._qUnitGasProductivity );
        dPlateauRate = _qProp[ "GasPeakRate" ].ToDouble( this._qUnitGasPeakWellFlow );
        dPermeability = _qProp[ "GasPeakWellFlow" ].ToDouble( this._qUnitGasPeakWellFlow );
      }

      double numWellsUsingReserves = dReserves / dProductivity;
      double numWellsUsingPlateau = dPlateauRate / dPermeability;

      // Enough wells both to drain the reserves and to reach the peak rate. For example, 200 MMbbl
      // / 5 MMbbl per well = 40 and 100 kbpd / 2 kbpd per well = 50, so 50 wells.
      int numberProducingWells = Maths.RoundUp( Math.Max( numWellsUsingReserves, numWellsUsingPlateau ) );
      numberProducingWells = Math.Max( 1, numberProducingWells );

      _qProp[ "NumberProducingWells" ].Parse( numberProducingWells );
    }

    private QValueList CalculateGasInjectors ()
    {
      double dGasInjectionRate = _qProp[ "GasInjectionRate" ].ToDouble( this._qUnitGasInjectionRate );

      // A zero rate clears the injector count to null instead of storing zero.
      if ( dGasInjectionRate == 0 )
      {
        _qProp[ "NumberGasInjectors" ].ResetToNull();
      }
      else
      {
        double dGasInjectionFactor = _qProp[ "GasInjectionFactor" ].ToDouble( QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day );
        // Reads the injection factor in MMscfd, the same unit as the rate.
        _qProp[ "NumberGasInjectors" ].Parse( NumberOfGasInjectionWells( dGasInjectionRate, dGasInjectionFactor ) );
      }

      // return QValues updated
      return new QValueList( _qProp[ "NumberGasInjectors" ] );
    }

    private QValueList CalculateWaterInjectors ()
    {
      double dWaterInjectionRate = _qProp[ "WaterInjectionRate" ].ToDouble( this._qUnitWaterInjectionRate );

      // Zero water injection clears the count, matching the gas injector rule.
      if ( dWaterInjectionRate == 0 )
      {
        _qProp[ "NumberWaterInjectors" ].ResetToNull();
      }
      else
      {
        // Uses the producer count from the last CalculateProdWells, so producers must be counted
        // first.
        int iNoProdWells = _qProp[ "NumberProducingWells" ].ToInt();
        _qProp[ "NumberWaterInjectors" ].Parse( NumberOfWaterInjectionWells( iNoProdWells, dWaterInjectionRate ) );
      }
      return new QValueList( _qProp["NumberWaterInjectors"] );
    }



    public void CalculateWellheadConditions ()
    {
      //Calculate the reservoir depth that the DPWHP function is based off
      double resDepthM = _qProp[ "ResDepthTop" ].ToDouble( QUnitID.Length_Metres );
      double resPressureAbsolute = _qProp[ "ResPressure" ].ToDouble( QUnitID.Pressure_Bars_absolute );
      double resPressureBarg = Pressure.ConvertBaraToBarg( resPressureAbsolute );

      // Design pressure is computed first because the flowing pressure reads
      // DesignWellheadPressure back from the property set.
      CalculateDesignWellheadPressure( resDepthM, resPressureBarg );
      CalculateFlowingWellheadPressure( resDepthM );
      // The flowing wellhead temperature is computed only when the onshore technical database is
      // set; otherwise the old value stays.
      if ( DbOnshoreIsSet )
        CalculateFlowingWellheadTemperature();
      if ( MainProduct() )
      {
        CalculateGasLiftPressure();
      }
      // Receives absolute reservoir pressure, while the design calculation above receives gauge
      // pressure.
      CalculateWaterInjectionPressure( resPressureAbsolute );
      CalculateGasInjectionPressure();
    }

    private void CalculateDesignWellheadPressure ( double resDepthM, double resPressureBarg )
    {
      // Oil cases subtract a depth-based pressure loss from reservoir pressure and scale the
      // difference by 1.05. Gas cases subtract a term that grows with the square of depth.
      double designWellheadPressure = 0.0;
      if ( MainProduct() )
      {
        double stockTankOilDensity = _qProp[ "OilDensity" ].ToDouble( QUnitID.Liquid_density_Degrees_API );
        double gasOilRatioScfStb = _qProp[ "GorCalculated" ].ToDouble( QUnitID.Gas_oil_ratio_Standard_cubic_feet_per_barrel );
        double HStatic = (182.4 * resDepthM / (2393.0 + (0.1185 * resDepthM))); //Static BHP Gradient (psi/m)


        //Solution BHP Gradient (psi/m)
        double gammaO = (141.5 / (stockTankOilDensity + 131.5)) * 975; //Oil gradient

        // The oil formation volume factor grows with GorCalculated and falls with reservoir
        // pressure. It weights the oil gradient against the static gradient in GFsol.
        double Bo = 5.6146 / (5.6146 + ((gasOilRatioScfStb * (288.7 + 0.01425 * resDepthM)) / (216.525 * resPressureBarg))); //Oil formation volume factor

        double GFsol = ((gammaO * Bo) + ((1.0 - Bo) * HStatic));
        // Pressure loss = depth × gradient × 9.807e-5.
        double Psol = resDepthM * GFsol * 9.807 * Math.Pow( 10, -5 );

        designWellheadPressure = Pressure.ConvertAbsoluteToDesign( 1.05 * ( resPressureBarg - Psol ), QUnitID.Pressure_Bars_absolute, QUnitID.Design_pressure_Bar_gauge );
      }
      else
      {
        // For example, at 3000 m and 300 barg: 0.01789 × 3000² / (2393 + 355.5) ≈ 58.6, so the
        // design pressure is about 241.4 before rounding.
        designWellheadPressure = resPressureBarg - 1.789 * Math.Pow( 10, -2 ) * Math.Pow( resDepthM, 2.0 ) / ( 2393.0 + 0.1185 * resDepthM );
      }
      // At least 15 barg, then rounded to a whole bar.
      designWellheadPressure = Math.Max( designWellheadPressure, 15.0 );
      designWellheadPressure = Maths.Round( designWellheadPressure, 0 );
      _qProp[ "DesignWellheadPressure" ].Parse( designWellheadPressure, QUnitID.Design_pressure_Bar_gauge );
    }

    private void CalculateFlowingWellheadPressure ( double resDepthM )
    {
      double flowingWellheadPressure = 0.0;
      if ( MainProduct() )
      {
        double productionRateMbbl = _qProp[ "OilProductionDesignRate" ].ToDouble( QUnitID.Liquid_volume_flow_Thousand_barrels_per_day );
        double designWellheadPressure = _qProp[ "DesignWellheadPressure" ].ToDouble( QUnitID.Design_pressure_Bar_gauge );
        int numberOfProductionWells = _qProp[ "NumberProducingWells" ].ToInt();
        double flowingFriction = 0;
        bool bIgnoreDeeperWells = false;
        if ( numberOfProductionWells > 0 )
        {
          // Friction from the flow per well. For example, 50 kbpd over 10 wells: 50,000 / 10 / 10
          // / 14.5 ≈ 34.5. With no producing wells, friction stays 0.
          flowingFriction = productionRateMbbl * 1000.0 / numberOfProductionWells / 10.0 / 14.5;
        }
        // For example, with a design pressure of 210 and a depth of 3000 m: 200 − 34.5 − 18 + 0.5
        // ≈ 148, which rounds up to 149.
        flowingWellheadPressure = designWellheadPressure / 1.05 - flowingFriction - 0.006 * resDepthM + 0.5;
        if ( flowingWellheadPressure > 40 & bIgnoreDeeperWells )
        {
          flowingWellheadPressure -= 10;
        }

        // A non-positive result falls back to 70% of design pressure, and one above design
        // pressure to 80% of it.
        if ( flowingWellheadPressure <= 0 )
        {
          flowingWellheadPressure = designWellheadPressure * 0.7;
        }
        else if ( designWellheadPressure < flowingWellheadPressure )
        {
          flowingWellheadPressure = designWellheadPressure * 0.8;
        }
        flowingWellheadPressure = Maths.RoundUp( flowingWellheadPressure );
      }
      else
      {
        double gasToMarketRateMms = _qProp[ "GasPlateauRate" ].ToDouble( QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day );
        int numberOfProductionWells = _qProp[ "NumberProducingWells" ].ToInt();
        // Gas friction is 0.2 × plateau rate per well; Math.Max guards against zero wells. For
        // example, 200 MMscfd over 20 wells gives 2.
        double flowingFriction = ( gasToMarketRateMms * 0.2 / Math.Max( numberOfProductionWells, 1 ) );
        // For example, with a design pressure of 241 at 3000 m: 241 − (54 + 2) = 185.
        flowingWellheadPressure = _qProp[ "DesignWellheadPressure" ].ToDouble( QUnitID.Design_pressure_Bar_gauge ) -
          ( 0.016 * resDepthM + 0.002 * resDepthM + flowingFriction );
        flowingWellheadPressure = Maths.Round( flowingWellheadPressure, 0 );
      }
      // Floor of 10 barg for both products, applied after rounding.
      flowingWellheadPressure = Math.Max( flowingWellheadPressure, 10 );
      _qProp[ "FlowingWellheadPressure" ].Parse( flowingWellheadPressure, QUnitID.Design_pressure_Bar_gauge );
    }

    private void CalculateFlowingWellheadTemperature ()
    {
      // Mudline temperature is computed first and fed into the choke heat-loss step, which gives
      // the wellhead temperature.
      double mudlineTemperature = FlowingMudlineTemperature.Calculate( _FluidTemperatureInfo );
      double wellheadTemperature = ChokeHeatLoss.Calculate( _FluidTemperatureInfo, mudlineTemperature );
      _qProp["FlowingWellheadTemperature"].Parse( wellheadTemperature, QUnitID.Temperature_Degrees_Centigrade );
    }

    private void CalculateGasLiftPressure ()
    {
      // Only oil fields get a gas lift pressure. CalculateWellheadConditions also checks this
      // before calling.
      if ( MainProduct() )
      {
        double gasInjectionPressureBarg = GasLiftPressureDefaultBarg( this );

        _qProp["GasLiftPressure"].Parse( gasInjectionPressureBarg, QUnitID.Design_pressure_Bar_gauge );
      }
    }

    private void CalculateWaterInjectionPressure ( double resPressureBara )
    {
      // Default injection pressure from absolute reservoir pressure, stored as a gauge value.
      double waterInjectionPressureBarg = Pressure.ConvertBaraToBarg( WaterInjectionPressure.DefaultPressureBara( resPressureBara ) );
      _qProp["WaterInjectionPressure"].Parse( waterInjectionPressureBarg, QUnitID.Design_pressure_Bar_gauge );
    }

    private void CalculateGasInjectionPressure ()
    {
      double gasInjectionPressureBarg = GasInjectionPressureDefaultBarg( this );
      _qProp["GasInjectionPressure"].Parse( gasInjectionPressureBarg, QUnitID.Design_pressure_Bar_gauge );
    }

    #region Need to move these three functions to a Technical class, e.g. Pressure, or Equipment somewhere somehow.

    private double GasInjectionPressureDefaultBarg ( ProductionProfile profile )
    {
      // Inputs are the main product, reservoir depth in m, reservoir pressure in bara, lean gas
      // molecular weight and two global technical items. The absolute result is converted to a
      // design gauge pressure.
      QProperties props = profile.Properties;
      bool oil = props[ "MainProduct" ].ToBoolean();
      double resDepth_m = props.Items( "ResDepthTop" ).ToDouble( QUnitID.Length_Metres );
      double resPressure_ = props.Items( "ResPressure" ).ToDouble( QUnitID.Pressure_Bars_absolute );
      double MW_gInj = GetLeanGasMW();
      JetDBReader technicalGlobal = JetDBReader.TechnicalGlobal;
      double AvgSeabedTemperature_DegC = technicalGlobal.GetItem( DataItem.AverageSeabedTemperature, QUnitID.Temperature_Degrees_Centigrade );
      double GaMaGd_psi_per_m = technicalGlobal.GetItem( DataItem.GaMaGd, QUnitID.Pressure_Bars_absolute );

      return
        Pressure.ConvertAbsoluteToDesign
        (
          GasInjectionPressure.DefaultPressureBara
            ( oil, resPressure_, resDepth_m, MW_gInj, AvgSeabedTemperature_DegC, GaMaGd_psi_per_m ),
          QUnitID.Pressure_Bars_absolute, QUnitID.Design_pressure_Bar_gauge
        );
    }

    private double GasLiftPressureDefaultBarg ( ProductionProfile profile )
    {
      // Same inputs as the gas injection helper, passed to the gas lift correlation instead.
      QProperties props = profile.Properties;
      bool oil = props[ "MainProduct" ].ToBoolean();
      double resDepth_m = props.Items( "ResDepthTop" ).ToDouble( QUnitID.Length_Metres );
      double resPressure_ = props.Items( "ResPressure" ).ToDouble( QUnitID.Pressure_Bars_absolute );
      double MW_gInj = GetLeanGasMW();
      JetDBReader technicalGlobal = JetDBReader.TechnicalGlobal;
      double AvgSeabedTemperature_DegC = technicalGlobal.GetItem( DataItem.AverageSeabedTemperature, QUnitID.Temperature_Degrees_Centigrade );
      double GaMaGd_psi_per_m = technicalGlobal.GetItem( DataItem.GaMaGd, QUnitID.Pressure_Bars_absolute );

      return
        Pressure.ConvertAbsoluteToDesign
        (
          GasLiftPressure.DefaultPressureBara
            ( oil, resPressure_, resDepth_m, MW_gInj, AvgSeabedTemperature_DegC, GaMaGd_psi_per_m ),
          QUnitID.Pressure_Bars_absolute, QUnitID.Design_pressure_Bar_gauge
        );
    }



    /// <summary>
    /// Used in calcuation of injection and lift pressures. MW based on properties and depths so calculate when modifying those.
    /// </summary>
    public double GetLeanGasMW ()
    {

      // Picks the lean gas molecular weight from the technical database that matches OffOn and the
      // main product, then caps it at GasMW.
      double tempMW = 0;
      DBReader dbToUse = null;
      bool offon = Properties[ "OffOn" ].ToBoolean();
      bool oil = Properties[ "MainProduct" ].ToBoolean();


      if ( offon )
      {
        dbToUse = JetDBReader.Technical;
        if ( oil )
        {
          tempMW = dbToUse.GetItem( DataItem.OffshoreLeanGasMolecularWeightForOilCases, QUnitID.Dimensionless_Dimensionless );
        }
        else
        {
          tempMW = dbToUse.GetItem( DataItem.OffshoreLeanGasMolecularWeightForGasCases, QUnitID.Dimensionless_Dimensionless );
        }
      }
      else
      {
        dbToUse = JetDBReader.TechnicalOnshore;
        if ( oil )
        {
          tempMW = dbToUse.GetItem( DataItem.OnshoreLeanGasMolecularWeightForOilCases, QUnitID.Dimensionless_Dimensionless );
        } 
        else
        {
          tempMW = dbToUse.GetItem( DataItem.OnshoreLeanGasMolecularWeightForGasCases, QUnitID.Dimensionless_Dimensionless );
        }
      }


      // Additional rule:  The gas MW entered by the user CANNOT exceed that of the injection gas.
      // It would not make sense for the reservoir gas MW to be greater than the injection gas.
      double dGasMW = Properties[ "GasMW" ].ToDouble( QUnitID.Dimensionless_Dimensionless );
      // Takes the smaller of the two. For example, a database value of 22 and a GasMW of 19.5 give
      // 19.5. GasMW must already hold its calculated value, or the minimum reflects whatever it
      // holds.
      double injectionGasMW = Math.Min( tempMW, dGasMW );

      return injectionGasMW;
    }


    #endregion Gas Injection Compressor Pressure


    private double PlateauRate ( int iYearsToPlateau )
    {
      double dReserves, dProductivity, dPeakWellFlow, dPlateauRate, dRateFactor;

      // Onstream days are truncated to a whole number before being used in the rate conversions.
      int onstreamDays = (int) _qProp[ "OnstreamDays" ].ToDouble( QUnitID.Time_Days );
      if ( MainProduct() )
      {
        dReserves = _qProp[ "OilReserves" ].ToDouble( _qUnitOilPrimaryProduct );
        dProductivity = _qProp[ "OilWellProd" ].ToDouble( _qUnitOilProductivity );
        dPeakWellFlow = _qProp[ "OilPeakWellFlow" ].ToDouble( _qUnitOilPeakWellFlow );
        // Converts a per-day well rate to a yearly volume: kbpd × days / 1000 gives MMbbl a year,
        // and MMscfd × days / 1000 gives Bscf a year. For example, 2 kbpd × 350 / 1000 = 0.7
        // MMbbl.
        dPeakWellFlow = dPeakWellFlow * onstreamDays / 1000;

        dPlateauRate = 2; // percent of total oil recoverable produced at plateau
        dRateFactor = 1;
      }
      else
      {
        dReserves = _qProp[ "GasReserves" ].ToDouble( _qUnitGasPrimaryProduct );
        dProductivity = _qProp[ "GasWellProd" ].ToDouble( _qUnitGasProductivity );
        dPeakWellFlow = _qProp[ "GasPeakWellFlow" ].ToDouble( _qUnitGasPeakWellFlow );
        dPeakWellFlow = dPeakWellFlow * onstreamDays / 1000;

        dPlateauRate = 20;
        dRateFactor = 0.7;
      }


      int iNumProdWells = NumberOfProductionWells( dReserves, dProductivity );
      // The larger of 5% of reserves and all wells at peak flow, reduced by 10% for each year to
      // plateau. For example, 20 wells × 0.7 × 0.9² = 11.34 against 5, giving 11.34.
      double PRate = Math.Max( dReserves * 5 / 100, dPeakWellFlow * iNumProdWells * Math.Pow( ( 0.9 ), iYearsToPlateau ) );
      double PlateauRateA = iNumProdWells * dPeakWellFlow;
      // Caps the full-flow rate with a formula in the well count. For example, 100 reserves, 20
      // wells and 0.7 peak flow give (100 + (4 − 2/0.7) × 20) / (1 + 0.3936 × 20) ≈ 13.85, below
      // 14.
      PlateauRateA = Math.Min( PlateauRateA, ( 100 + ( 4 - dPlateauRate / dPeakWellFlow ) * ( iNumProdWells ) ) / ( 1 + ( 0.3936 * iNumProdWells ) ) * dReserves / 100 );
      //^This equation is to catch an error introduced in the original model. If the number of wells is small and PlateauRate > dPeakWellFlow
      //then the Plateau rates become unrealistic.
      
      double peakRate = 0;

      double MaxPlateauRate;
      if ( MainProduct() )
      {
        MaxPlateauRate = 2.83;
      }
      else
      {
        MaxPlateauRate = 70;
      }
      // With no ramp-up the capped full-flow rate is used directly. Otherwise a yearly well flow
      // below the limit takes the larger candidate and one above it the smaller. The example above
      // gives max(11.34, 13.85) / 0.35 ≈ 39.6 kbpd.
      if ( iYearsToPlateau == 0 )
      {
        peakRate = PlateauRateA / ( onstreamDays / 1000.0 ); //If YearstoPlateu = 0 automatically determine the max plateau rate
      }
      else if ( dPeakWellFlow < MaxPlateauRate )
      {
        peakRate = Math.Max( PRate, PlateauRateA ) / ( onstreamDays / 1000.0 );
      }
      else
      {
        peakRate = Math.Min( PRate, PlateauRateA ) / ( onstreamDays / 1000.0 );
      }

      // A non-positive result falls back to reserves / 1.35 so a plateau rate always exists.
      if ( peakRate <= 0 )
      {
        peakRate = dReserves / 1.35;
      }

      // Gas results are reduced to 70%, oil results kept as they are.
      return peakRate * dRateFactor;
    }

    private bool Offshore ()
    {
      // True means offshore. Every offshore/onshore branch in this class goes through this flag.
      return _qProp["OffOn"].ToBoolean();
    }

    private bool MainProduct ()
    {
      // True means oil is the main product, false means gas.
      return _qProp["MainProduct"].ToBoolean();
    }

    private bool CombinedCase ()
    {
      bool offshoreReady = ! _qProp[ "OffshoreContractingStrategy" ].IsNull && ! _qProp[ "OffshoreTechnicalDBName" ].IsNull;
      bool onshoreReady = ! _qProp[ "OnshoreContractingStrategy" ].IsNull && ! _qProp[ "OnshoreTechnicalDBName" ].IsNull;
      // Combined means both the offshore and the onshore strategy and database name are set.
      return offshoreReady && onshoreReady;
    }

    private bool ShouldReadOffshoreData ()
    {
      bool combinedCase = CombinedCase();
      // Offshore data is read for offshore projects and for any combined case.
      return Offshore() || combinedCase;
    }

    private bool ShouldReadOnshoreData ()
    {
      bool combinedCase = CombinedCase();
      // Onshore data is read for onshore projects and for any combined case, so a combined project
      // reads both.
      return ! Offshore() || combinedCase;
    }

    private void CalculateRecoveryBeforeDecline ( ref double dTotal )
    {
      /* Response time (duration that production ramps up to the plateau)
       * Calculate the response time in years
       */
      int iResponseTime = (int)_qProp[ "YearsToPlateau" ].ToDouble( QUnitID.Time_Years );
      // Ramp-up length in whole years. The fraction is dropped by the cast.
      double dRate;

      if ( MainProduct() == true )
      {
        dRate = _qProp[ "OilPlateauRate" ].ToDouble( _qUnitOilPlateauRate );
      }
      else
      {
        dRate = _qProp[ "GasPlateauRate" ].ToDouble( _qUnitGasPlateauRate );
      }
      // Converts the plateau rate from per-day to a yearly volume. For example, 40 kbpd × 350 /
      // 1000 = 14 MMbbl a year.
      dRate = dRate * _qProp[ "OnstreamDays" ].ToDouble( QUnitID.Time_Days ) / 1000.0;		//dRate is now in MMbbls/y or bscf/y


      int iPlateauDuration = (int)_qProp[ "PlateauDuration" ].ToDouble( QUnitID.Time_Years );

      int iTimePeriod = _qProp[ "TimePeriod" ].ToInt();

      // The total is reset here, so the value the caller passes in is not used.
      dTotal = 0.0;

      //Calculate production for the years it takes to ramp-up to plateau
      for ( int iPeriod = 0; iPeriod <= iResponseTime * iTimePeriod - 1; iPeriod++ )
      {
        // Ramp-up volumes rise linearly. For example, with TimePeriod 1, two years and 14 a year:
        // 14/3 ≈ 4.67, then 9.33.
        _a_dMainProfile[ iPeriod ] = ( iPeriod + 1 ) * dRate / (iResponseTime * Math.Pow(iTimePeriod, 2) + 1);
        dTotal = dTotal + _a_dMainProfile[ iPeriod ];
      }

      //Calculate production for the plateau years
      for ( int iPeriod = iResponseTime * iTimePeriod; iPeriod <= ( iPlateauDuration + iResponseTime ) * iTimePeriod - 1; iPeriod++ )
      {
        // Each plateau period gets an equal share of the yearly rate. The array must hold at least
        // (plateau + ramp) × TimePeriod entries, or this throws IndexOutOfRangeException.
        _a_dMainProfile[ iPeriod ] = dRate / iTimePeriod;
        dTotal += _a_dMainProfile[ iPeriod ];
      }
    }


    private void CalculateRecoveryDuringDecline ( double dTotal )
    {
      int iResponseTime = (int)_qProp[ "YearsToPlateau" ].ToDouble( QUnitID.Time_Years );
      double dRate, dReserves;
      if ( MainProduct() == true )
      {
        dRate = _qProp[ "OilPlateauRate" ].ToDouble( _qUnitOilPlateauRate ) * _qProp[ "OnstreamDays" ].ToDouble( QUnitID.Time_Days ) / 1000.0;
        dReserves = _qProp[ "OilReserves" ].ToDouble( _qUnitOilPrimaryProduct );
      }
      else
      {
        dRate = _qProp[ "GasPlateauRate" ].ToDouble( _qUnitGasPlateauRate ) * _qProp[ "OnstreamDays" ].ToDouble( QUnitID.Time_Days ) / 1000.0;
        dReserves = _qProp[ "GasReserves" ].ToDouble( _qUnitGasPrimaryProduct );
      }
      int iPlateauDuration = (int)_qProp[ "PlateauDuration" ].ToDouble( QUnitID.Time_Years );

      int iTimePeriod = 1; //This is originally in the model but never used
      double dQ0 = dRate / iTimePeriod;
      double dQLast = dQ0;
      // Reserves still to be produced after the plateau, floored at 1e-16 so the divisions by it
      // below stay finite.
      double dRemaining = dReserves - dTotal;
      if ( dRemaining < 0.0000000000000001 )
      {
        dRemaining = 0.0000000000000001;
      }
      // Decline years = field life − ramp-up − plateau. For example, 11 − 2 − 3 = 6.
      double dieQyears = ( _qProp[ "FieldLife" ].ToDouble( QUnitID.Time_Years ) - iResponseTime - iPlateauDuration ) * iTimePeriod;
      double dA = ( dRate / iTimePeriod ) / dRemaining;
      // Solves a = Q0/N × (1 − e^(−aT)), which makes the integrated exponential decline from Q0
      // over T years equal the remaining reserves N. The starting guess Q0/N is the no-decline
      // rate.
      double dExpA = SimpleIteration( dQ0, dRemaining, dieQyears, dA );

      int iFieldLifePeriods = (int)dieQyears; // Only iterate over remaining field life.
      for ( int iPeriod = 0; iPeriod < iFieldLifePeriods; iPeriod++ )
      {
        int iYear = iPeriod + 1 + ( iResponseTime + iPlateauDuration ) * iTimePeriod;
        double dQT = dQ0 * Math.Exp( -dExpA * ( iPeriod + 1 ) );
        // Each year's volume is the integral of Q0·e^(−at) over that year, (Q_previous − Q_now)/a.
        // The yearly volumes therefore add up to Q0(1 − e^(−aT))/a, which equals the remaining
        // reserves once the iteration has converged.
        _a_dMainProfile[ iYear - 1 ] = ( dQLast - dQT ) / dExpA;
        dQLast = dQT;
      }
    }

    private static double SimpleIteration ( double dQ0, double dN, double dT, double dInitialGuess )
    {
      int iCount = 0;
      double dX = dInitialGuess;
      while ( true )
      {
        double dO = EXPG( dQ0, dN, dT, dX );
        // Stops when two iterates differ by less than 1e-6, or after just over 50,000 steps.
        // Either way it returns the last value without reporting whether it converged.
        if ( Math.Abs( dO - dX ) < 0.000001 || iCount > 50000 )
        {
          return dO;
        }

        dX = dO;
        iCount++;
      }
    }

    private static double EXPG( double dQ0, double dN, double dT, double dA )
    {
      // One fixed-point step. For example, Q0 = 14, N = 44, T = 10 and a = 0.318 give 0.318 × (1 −
      // e^(−3.18)) ≈ 0.305.
      return dQ0 / dN * (1 - Math.Exp(-dA * dT));
    }

    private int CalculateYearsUntilPlateau ( int iNumProductionWells )
    {
      int iConcurrentRigs = _qProp[ "NumberOfConcurrentDrillingRigs" ].ToInt();
      // No rigs, or less than one well per rig per year, means no ramp-up.
      if ( iConcurrentRigs < 1 )
      {
        return 0;
      }

      double dWellsDrilledPerRigPerYear = _qProp[ "TotalWellsDrilledPerRigPerYear" ].ToDouble();
      if ( dWellsDrilledPerRigPerYear < 1 )
      {
        return 0;
      }

      int iResult;
      // A well count up to half a rig-year's wells needs no ramp-up. Otherwise the years are wells
      // / (wells per rig per year × rigs), rounded. For example, 40 wells, 10 per rig-year and 2
      // rigs give 2 years.
      if ( iNumProductionWells <= Maths.Round( dWellsDrilledPerRigPerYear / 2.0 ) )
      {
        iResult = 0;
      }
      else
      {
        iResult = Maths.Round( iNumProductionWells / ( dWellsDrilledPerRigPerYear * iConcurrentRigs ) );
      }

      return Math.Max( 0, iResult );

    }

    private double CalculateYearlyWellsDrilledPerRig ( int iNumProductionWells, int iNumRigs )
    {
      // At least one rig, so the wells-per-rig division can't divide by zero.
      iNumRigs = Math.Max( 1, iNumRigs );

      double deepestDepth;
      double resDepthTop = _qProp[ "ResDepthTop" ].ToDouble( QUnitID.Length_Metres );
      double waterDepthMetres = _qProp[ "WaterDepth" ].ToDouble( QUnitID.Length_Metres );
      if ( Offshore() )
      {
        // Offshore depth is measured below the water, so water depth is subtracted.
        deepestDepth = resDepthTop - waterDepthMetres;
      }
      else
      {
        deepestDepth = resDepthTop;
      }

      deepestDepth *= 1.2; // "add 20% for water depth"

      // For example, 40 wells over 2 rigs gives 20 wells per rig. The learning factor averages
      // over that many wells.
      int wellsDrilledPerRig = Maths.RoundUp( (double) iNumProductionWells / (double) iNumRigs );

      double learningFactor = CalculateLearningFactor( wellsDrilledPerRig );
      double drill = CalculateDrillingDurationPerWell( deepestDepth );
      double completion = CalculateCompletionDurationPerWell( deepestDepth );
      // Days per well = learning factor × (drilling + completion days). For example, 0.9 × (30 +
      // 10) = 36.
      double durationPerRigPerWell = learningFactor * ( drill + completion );

      if ( Offshore() )
      {
        // * Original model comment: this accounts for the drill ship mobilzation time which is required to move to the next geographic area
        durationPerRigPerWell = durationPerRigPerWell + 12 * waterDepthMetres / 300 / 24;
      }

      // Wells per rig per year = onstream days / days per well. For example, 350 / 36.5 ≈ 9.6
      // before rounding down.
      return Maths.RoundDown( _qProp[ "OnstreamDays" ].ToDouble( QUnitID.Time_Days ) / durationPerRigPerWell, 1 );
    }

    private double CalculateLearningFactor ( int wellsDrilledPerRig )
    {
      DataItem di;
      int learn;
      int number;
      if ( Offshore() )
      {
        // Water depth below 200 m and deeper water both read the platform learning table.
        if ( _qProp[ "WaterDepth" ].ToDouble( QUnitID.Length_Metres ) < _platformFloaterTransitionDepth_m )
        {
          di = DataItem.Op_PlatDevLearningPP;
          learn = (int)TabPPDRPlatDevDrill.Learn;
          number = (int)TabPPDRPlatDevDrill.NumberOfWellsPerRig;
        }
        else
        {
          // Deep water also reads the platform learning item with its own learn and well-count
          // columns.
          di = DataItem.Op_PlatDevLearningPP;
          learn = (int)TabPPDRPlatDevDrill.Learn;
          number = (int)TabPPDRPlatDevDrill.NumberOfWellsPerRig;
        }
      }
      else
      {
        di = DataItem.PPDrillDev;
        learn = (int)tblDROnPPDrillDev.Learn;
        number = (int)tblDROnPPDrillDev.Number;
      }


      double totalLearning = 0;
      // Adds the table's learning value for each well ordinal from 1 to n and divides by n.
      // CalculateYearlyWellsDrilledPerRig always passes at least 1, since the well count and rig
      // count are each at least 1.
      for ( int wellsDrilled = 1; wellsDrilled <= wellsDrilledPerRig; wellsDrilled++ )
      {
        if ( Offshore() )
        {
          // Table lookup by the well ordinal in the well-count column, returning the value in the
          // learning column.
          totalLearning += _OffshoreRegionalTechnical.GetItemFromTable<int>
            ( di, wellsDrilled, learn, QUnitID.Dimensionless_Dimensionless, number, QUnitID.Dimensionless_Dimensionless );
        }
        else
        {
          totalLearning += _OnshoreRegionalTechnical.GetItemFromTable<int>
            ( di, wellsDrilled, learn, QUnitID.Dimensionless_Dimensionless, number, QUnitID.Dimensionless_Dimensionless );
        }
      }
      return totalLearning / wellsDrilledPerRig;
    }

    private double CalculateDrillingDurationPerWell ( double measuredDepth_m )
    {
      double retVal;
      if ( Offshore() )
      {
        DataItem di;
        IConvertible depthColumn;
        IConvertible daysColumn;
        // Water depth picks the platform or the semi-submersible drilling table. Both are looked
        // up by measured depth and return estimated days.
        if ( _qProp[ "WaterDepth" ].ToDouble( QUnitID.Length_Metres ) < _platformFloaterTransitionDepth_m )
        {
          di = DataItem.Op_PlatDevDrilPP;
          depthColumn = TabPPDRPlatDevDrill.Depth;
          daysColumn = TabPPDRPlatDevDrill.EstimatedDays;
        }
        else
        {
          di = DataItem.Op_SemiDevDrilPP;
          depthColumn = TabPPDRSemiDevDrill.Depth;
          daysColumn = TabPPDRSemiDevDrill.EstimatedDays;
        }
        retVal = _OffshoreRegionalTechnical.GetItemFromTable<IConvertible>
          ( di, measuredDepth_m, depthColumn, QUnitID.Length_Metres, daysColumn, QUnitID.Time_Days );
      }
      else
      {
        // The onshore drilling table is looked up by depth and returns the estimated days per
        // well.
        retVal = _OnshoreRegionalTechnical.GetItemFromTable<tblDROnPPDrillDev>
          ( DataItem.OnshorePPDrillDev, measuredDepth_m, tblDROnPPDrillDev.Depth, QUnitID.Length_Metres, tblDROnPPDrillDev.EstimatedDaysPerWell, QUnitID.Time_Days );
      }

      return retVal;
    }

    private double CalculateCompletionDurationPerWell ( double measuredDepth_m )
    {
      DataItem di;
      int depth;
      int duration;
      if ( Offshore() )
      {
        // Same platform-versus-semi split as for drilling, applied to completion durations.
        if ( _qProp[ "WaterDepth" ].ToDouble( QUnitID.Length_Metres ) < _platformFloaterTransitionDepth_m )
        {
          di = DataItem.Op_PlatDevCompPP;
          depth = (int)TabPPDRPlatDevComplete.Depth;
          duration = (int)TabPPDRPlatDevComplete.Duration;
        }
        else
        {
          di = DataItem.Op_SemiDevCompPP;
          depth = (int)TabPPDRSemiDevComplete.Depth;
          duration = (int)TabPPDRSemiDevComplete.Duration;
        }
      }
      else
      {
        di = DataItem.OnshorePPDrillComp;
        depth = (int)tblDROnPPDrillComp.Depth;
        duration = (int)tblDROnPPDrillComp.Duration;
      }

      double retVal;
      // The table is read from the regional reader for the current OffOn flag. Depth is in metres
      // and the duration comes back in days.
      if ( Offshore() )
      {
        retVal = _OffshoreRegionalTechnical.GetItemFromTable<int>
          ( di, measuredDepth_m, depth, QUnitID.Length_Metres, duration, QUnitID.Time_Days );
      }
      else
      {
        retVal = _OnshoreRegionalTechnical.GetItemFromTable<int>
          ( di, measuredDepth_m, depth, QUnitID.Length_Metres, duration, QUnitID.Time_Days );
      }
      return retVal;
    }

    private int CalculatePlateauDuration ()
    {
      double dReserves, dPlateauRate;
      if ( MainProduct() == true )
      {
        dReserves = _qProp[ "OilReserves" ].ToDouble( _qUnitOilPrimaryProduct );
        dPlateauRate = _qProp[ "OilPlateauRate" ].ToDouble( _qUnitOilPlateauRate );
      }
      else
      {
        dReserves = _qProp[ "GasReserves" ].ToDouble( _qUnitGasPrimaryProduct );
        dPlateauRate = _qProp[ "GasPlateauRate" ].ToDouble( _qUnitGasPlateauRate );
      }
      double dYearsToPlateau = _qProp[ "YearsToPlateau" ].ToDouble( QUnitID.Time_Years );
      int iOilFieldTypicalLife =
          (int)_qProp[ "MaximumFieldLife" ].ToDouble( QUnitID.Time_Years );
      double iOnstreamDays = _qProp[ "OnstreamDays" ].ToDouble( QUnitID.Time_Days );
      // Yearly plateau volume from the per-day plateau rate and onstream days.
      double dRate = dPlateauRate * iOnstreamDays / 1000.0;
      double dMaxRecoveryFromPlateau = dReserves * 0.55;
      // Up to 55% of reserves, less the ramp-up volume counted as half the plateau rate over the
      // ramp years. For example, 55 − 14 × 2 / 2 = 41, and 41 / 14 ≈ 2.93.
      double PlateauCalc = dMaxRecoveryFromPlateau - ( dRate * dYearsToPlateau / 2 );
      PlateauCalc = Math.Max( 0, PlateauCalc );
      if ( dRate > 0 )
      {
        PlateauCalc = PlateauCalc / dRate;
      }
      else
      {
        PlateauCalc = 0;
      }

      // Rounded down, then one year is added while one more plateau year would still leave
      // reserves. For example, 2 becomes 3 because 3 × 14 = 42 < 100. A zero rate gives 0 and then
      // 1.
      int result = Maths.RoundDown( PlateauCalc );
      if ( ( result + 1 ) * dRate < dReserves )
      {
        result++;
      }
      // At least one plateau year, which ProfileValidation requires.
      result = Math.Max( 1, result );
      return result;
    }

    private int CalculateFieldLife ()
    {
      int iYearsToPlateau =
          (int)_qProp[ "YearsToPlateau" ].ToDouble( QUnitID.Time_Years );
      int PlateauDuration =
          (int)_qProp[ "PlateauDuration" ].ToDouble( QUnitID.Time_Years );
      // Lower bound on field life from the profile shape. For example, int(2 × 2.5) + 3 × 2 = 11.
      int ia = (int)( iYearsToPlateau * 2.5 ) + PlateauDuration * 2;
      double dReserves, dPlateauRate;

      if ( MainProduct() == true )
      {
        dReserves = _qProp[ "OilReserves" ].ToDouble( _qUnitOilPrimaryProduct );
        dPlateauRate = _qProp[ "OilPlateauRate" ].ToDouble( _qUnitOilPlateauRate );
      }
      else
      {
        dReserves = _qProp[ "GasReserves" ].ToDouble( _qUnitGasPrimaryProduct );
        dPlateauRate = _qProp[ "GasPlateauRate" ].ToDouble( _qUnitGasPlateauRate );
      }
      double dIteration = _qProp[ "OnstreamDays" ].ToDouble( QUnitID.Time_Days );
      double dRate = dPlateauRate * dIteration / 1000.0;
      // Fraction of reserves left after ramp-up and plateau. For example, 1 − (42 + 14) / 100 =
      // 0.44.
      double dRemaining = 1 - ( ( dRate * PlateauDuration ) + ( dRate * iYearsToPlateau / 2.0 ) ) / dReserves;
      int ib;
      if ( dRate > 0 )
      {
        // Assumes the remainder drains at half the plateau rate. For example, 3 + 2 + 44 / 7 ≈
        // 11.29 rounds to 11. Math.Round rounds an exact .5 to the even number.
        ib = (int)Math.Round( PlateauDuration + iYearsToPlateau + dReserves * dRemaining / ( dRate / 2 ) );
      }
      else
      {
        ib = 1;
      }
      return Math.Max( ia, ib );
    }

    private int CalculateTotalNumberOfRigs ( int iNumProductionWells )
    {

      int rigsRequiredBasedOnNumberOfWells;

      if ( Offshore() )
      {
        // Offshore rigs by well-count band: up to 24 wells one rig, up to 96 two, more than that
        // three.
        if ( iNumProductionWells <= 24 )
        {
          rigsRequiredBasedOnNumberOfWells = 1;
        }
        else if ( iNumProductionWells <= 96 )
        {
          rigsRequiredBasedOnNumberOfWells = 2;
        }
        else
        {
          rigsRequiredBasedOnNumberOfWells = 3;
        }
      }
      else
      {
        int wellsPerRig;
        // Onshore wells per rig grows with the well count, then the count is divided and rounded
        // up. For example, 40 wells use 36 per rig, so 40 / 36 ≈ 1.11 before rounding up.
        if ( iNumProductionWells < 12 )
        {
          wellsPerRig = 18;
        }
        else if ( iNumProductionWells < 36 )
        {
          wellsPerRig = 20;
        }
        else if ( iNumProductionWells < 110 )
        {
          wellsPerRig = 36;
        }
        else
        {
          wellsPerRig = 43;
        }
        rigsRequiredBasedOnNumberOfWells = Maths.RoundUp( ( (double) iNumProductionWells / (double) wellsPerRig ) );
      }

      return rigsRequiredBasedOnNumberOfWells;
    }

    private QValueList CalculateProductionFlows ()
    {
      if ( !MainProduct() )
      {
        // The flow factor is set from the main product every time. Gas uses the swing factor and
        // oil the design factor.
        _qProp["FlowFactor"].Parse( (double) _c_fDefaultSwingFactor );
      }
      else
      {
        _qProp["FlowFactor"].Parse( (double) _c_fDefaultDesignFactor );
      }
     
      QValueList resultList = new QValueList();
      // Rate first, because the ratio and injection steps read the design rates it writes.
      resultList.Append( CalculateProductionRate() );
      resultList.Append( CalculateGasOilRatios() );
      resultList.Append( CalculateGasInjectionRequired() );
      return resultList;
    }

    private QValueList CalculateProductionRate ()
    {
      // Union of the QValues updated in there.
      QValueList resultList = new QValueList();

      // calculate the peak rate and year to plateau from the oil and gas profile
      int iOnstreamDays = (int)_qProp[ "OnstreamDays" ].ToDouble( QUnitID.Time_Days );
      // Peak search starts at -1, so any volume above -1 becomes the first peak.
      double dMax = -1; // might get some -ve numbers...?
      QValue profileQValue;
      QUnitID displayUnitID;
      if ( MainProduct() )
      {
        profileQValue = _qProp[ "OilProfile" ];
        displayUnitID = QUnitID.Liquid_volume_Millions_of_barrels;
      }
      else
      {
        profileQValue = _qProp[ "GasProfile" ];
        displayUnitID = QUnitID.Gas_standard_volume_Billions_standard_cubic_feet;
      }
      // A locked main profile replaces the working array, so peak and plateau are measured on the
      // user's profile.
      if ( !profileQValue.IsNull && profileQValue.IsLocked == true )
      {
        _a_dMainProfile = (double[]) profileQValue.ToArray( displayUnitID );
      }


      int iYearsToPlateau = 0;
      int iCountSame = 1;
      bool bInRun = false;
      double dPrevious = 0;

      int iCounter = 0;
      int iIndexOfPeak = 0;
      // Finds the peak and the length of the run of values equal to it. For example, [3, 6, 9, 9,
      // 9, 5] gives a peak of 9, 2 years to plateau and a plateau of 3 years.
      foreach ( double dValue in _a_dMainProfile )
      {
        iCounter = iCounter + 1;
        if ( dMax < dValue )
        {
          dMax = dValue;
          iIndexOfPeak = iCounter;
          iCountSame = 1;
          bInRun = false;
        }
        // Equal within 1e-6 to both the previous value and the peak extends the plateau run. A new
        // maximum restarts the run count at 1.
        if ( Math.Abs( dValue - dPrevious ) < 0.000001 && Math.Abs( dValue - dMax ) < 0.000001 )
        {
          iCountSame++;
          bInRun = true;
        }
        else
        {
          // Outside a run, the years to plateau follow the counter. Once a run has started, the
          // years are frozen, so a later drop keeps the run's start.
          if ( bInRun == false )
          {
            iYearsToPlateau = iCounter - 1;
          }
        }
        dPrevious = dValue;
      }
      // A profile with no repeated peak uses the peak's position, so a single-year peak at index 3
      // gives 2 years to plateau.
      if ( bInRun == false )
      {
        iYearsToPlateau = iIndexOfPeak - 1;
      }


      QValue uiQYearsToPlateau = _qProp[ "ActualYearsToPlateau" ];
      IUserComment uiCommentYearsToPlateau = uiQYearsToPlateau;
      QValue uiQPlateauDuration = _qProp[ "ActualPlateauDuration" ];
      IUserComment uiCommentPlateauDuration = uiQPlateauDuration;

      // With a locked profile the comments are cleared; otherwise they are taken from the inputs
      // these values are based on.
      if ( profileQValue.IsLocked == true )
      {
        uiCommentYearsToPlateau.UserComment = null;
        uiCommentPlateauDuration.UserComment = null;
      }
      else
      {
        // inherit user comments from properties we've based calculated values on
        uiCommentYearsToPlateau.UserComment = ( (IUserComment) _qProp[ "YearsToPlateau" ] ).UserComment;
        uiCommentPlateauDuration.UserComment = ( (IUserComment) _qProp[ "PlateauDuration" ] ).UserComment;
      }


      uiQYearsToPlateau.Parse( iYearsToPlateau, QUnitID.Time_Years );
      uiQPlateauDuration.Parse( iCountSame, QUnitID.Time_Years );

      resultList.Append( uiQYearsToPlateau );
      resultList.Append( uiQPlateauDuration );

      // Cannot just test for locked-ness of user input here, because of the case where the user is modifying the behind-the-scenes
      // fields while inputting an oil field. In that case, it is OK to change the wells etc.
      double flowFactor = _qProp[ "FlowFactor" ].ToDouble ( QUnitID.Dimensionless_Dimensionless );
      if ( MainProduct() == true )
      {
        QValue uiQ = _qProp[ "OilPeakRate" ];
        IUserComment uiComment = uiQ;

        if ( profileQValue.IsLocked == true )
        {
          uiComment.UserComment = null;
        }
        else
        {
          uiComment.UserComment = ( (IUserComment) _qProp[ "OilPlateauRate" ] ).UserComment;
        }
        // Peak yearly volume back to a daily rate. For example, 9 MMbbl × 1000 / 350 ≈ 25.7 kbpd,
        // and the design rate is that × FlowFactor, about 28.3 kbpd at 1.1.
        uiQ.Parse( ( dMax * 1000) / iOnstreamDays, QUnitID.Oil_well_peak_flow_Thousands_of_barrels_per_day );
        _qProp[ "OilProductionDesignRate" ].Parse( ( dMax * 1000 ) / iOnstreamDays * flowFactor
          , QUnitID.Liquid_volume_flow_Thousand_barrels_per_day );

        resultList.Append( uiQ );
        resultList.Append( _qProp[ "OilProductionDesignRate" ] );

        log.Debug("Oil Production Rate: " + _qProp[ "OilProductionDesignRate" ].ToDouble( QUnitID.Liquid_volume_flow_Thousand_barrels_per_day ) + " Mbbl/d");
      }
      else
      {
        QValue uiQ = _qProp[ "GasPeakRate" ];
        IUserComment uiComment = uiQ;

        if ( profileQValue.IsLocked == true )
        {
          uiComment.UserComment = null;
        }
        else
        {
          uiComment.UserComment = ( (IUserComment) _qProp[ "GasPlateauRate" ] ).UserComment;
        }
        // Same conversion for gas. For example, 35 Bscf × 1000 / 350 = 100 MMscfd, and 130 MMscfd
        // at a 1.3 factor.
        uiQ.Parse( dMax * 1000 / iOnstreamDays, QUnitID.Gas_well_peak_flow_Millions_of_standard_cubic_feet_per_day );
        _qProp[ "GasProductionDesignRate" ].Parse( ( dMax * 1000 ) / iOnstreamDays * flowFactor, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day );

        resultList.Append( uiQ );
        resultList.Append( _qProp[ "GasProductionDesignRate" ] );

        log.Debug( "Gas Production Rate: " + _qProp[ "GasProductionDesignRate" ].ToDouble( QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day ) + " MMScf/d" );

      }



      // The associated rate follows the new main design rate, and gross liquids and water
      // injection follow from those.
      resultList.Append( CalculateAssociatedRate() );
      resultList.Append( CalculateGrossLiquidsDesignRate() );
      resultList.Append( CalculateWaterInjection() );
      // Lift types are recalculated because the gas lift flow depends on the oil design rate.
      // GasLiftFlowRate is reported even when it was cleared.
      CalculateLiftTypes();
      resultList.Append( _qProp[ "GasLiftFlowRate" ] );
      return resultList;
    }

    public void CalculateReservoirPressure()
    {
      // Depth × pressure-per-metre ratio. For example, 2500 m × 0.1 bar/m = 250 bara.
      _qProp["ResPressure"].Parse( _qProp["ResDepthTop"].ToDouble( QUnitID.Length_Metres ) * 
        _qProp["ReservoirPressureDepthRatio"].ToDouble( QUnitID.Dimensionless_Dimensionless ), QUnitID.Pressure_Bars_absolute );
    }

    private QValueList CalculateGrossLiquidsDesignRate ()
    {
      // This is calculated based on the water percentage and the oil design rate.

      double oilDesignRate = 0.0;
      // Oil fields use the oil design rate and gas fields the associated liquids rate as the oil
      // part of gross liquids.
      if ( _qProp[ "MainProduct" ].ToBoolean() == true )
      {
        oilDesignRate = _qProp[ "OilProductionDesignRate" ].ToDouble( QUnitID.Liquid_volume_flow_Thousand_barrels_per_day );
      }
      else
      {
        oilDesignRate = _qProp[ "AssociatedLiquidDesignRate" ].ToDouble( QUnitID.Liquid_volume_flow_Thousand_barrels_per_day );
      }

      double grossLiquidsFlowrate = ConvertOilToGrossLiquidsFlowrate( oilDesignRate );
      _qProp[ "GrossLiquidsDesignRate" ].Parse( grossLiquidsFlowrate, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day );
      
      // Union of output QValues
      QValueList resultList = new QValueList();
      resultList.Append( _qProp[ "GrossLiquidsDesignRate" ] );
      // Water injection is recomputed because it scales GrossLiquidsDesignRate.
      resultList.Append( CalculateWaterInjection() );

      return resultList;
    }


    /// <summary>
    /// Calculates GasOilRats. This value isn't used elsewhere in profile, but the FacilityDesign methods require it.
    /// </summary>
    private QValueList CalculateGasOilRatios()
    {
      QValueList resultList = new QValueList();
      if (MainProduct())
      {
        double oilDesignRate = _qProp["OilProductionDesignRate"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
        double assocGasDesignRate = _qProp["AssociatedGasDesignRate"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

        double gasLiftRatio = 0;
        if (oilDesignRate != 0)
        {
          // ((GinjectionRate * 10^9)/(Math.Pow(10, 3)) / (oilDesignRate * 1000) == (1000*assocGasDesignRate)/gorCalcValue = gasLiftRatio
          // We are not using this except for the calculation further below in FacilityDesign.cs

          gasLiftRatio = 1000 * assocGasDesignRate / oilDesignRate;
        }

        _qProp["GorCalculated"].Parse(gasLiftRatio, QUnitID.Gas_oil_ratio_Standard_cubic_feet_per_barrel);
        resultList.Append(_qProp["GorCalculated"]);
      }
      else
      {
        double oilDesignRate = _qProp["AssociatedLiquidDesignRate"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
        double gasProductDesignRate = _qProp["GasProductionDesignRate"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
        double lgrCalc = 0;
        if (gasProductDesignRate != 0)
        {
          // Barrels per MMscf from kbpd and MMscfd. For example, 1000 × 2 / 100 = 20 bbl/MMscf. A
          // zero gas rate gives 0.
          lgrCalc = 1000 * oilDesignRate / gasProductDesignRate;
        }
        _qProp["LgrCalculated"].Parse(lgrCalc, QUnitID.Liquid_gas_ratio_Barrels_per_million_standard_cubic_feet);
        resultList.Append(_qProp["LgrCalculated"]);
      }

      return resultList;
    }



    private QValueList CalculateAssociatedRate ()
    {
      QValueList resultList = new QValueList();

      // Cannot test !profileQValueAssoc.IsLocked here, because when modifying the behind-the-scenes data while inputting
      // an oil field, we need the gor/lgr associated production values to be updated. So this has to be a conditional branch.
      QValue profileQValueMain;
      QValue profileQValueAssoc;
      bool bMainProduct = MainProduct();
      if ( bMainProduct )
      {
        profileQValueMain = _qProp[ "GasProfile" ];
        profileQValueAssoc = _qProp[ "AssociatedGasDesignRate" ];
      }
      else
      {
        profileQValueMain = _qProp[ "OilProfile" ];
        profileQValueAssoc = _qProp[ "AssociatedLiquidDesignRate" ];
      }
      

      // A locked associated profile sets the associated rate from that profile's peak. Otherwise
      // the rate is derived from the main design rate and the GOR or LGR.
      if ( profileQValueMain.IsLocked == true )
      {
        double OnStreamDays = _qProp[ "OnstreamDays" ].ToDouble( QUnitID.Time_Days );
        
        QUnitID unitID;
        if ( bMainProduct)
        {
          unitID = QUnitID.Gas_standard_volume_Billions_standard_cubic_feet;
        }
        else
        {
          unitID = QUnitID.Liquid_volume_Millions_of_barrels;
        }
  
        double[] profileArray = (double[]) profileQValueMain.ToArray( unitID );

        double dMax = 0;
        foreach ( double d in profileArray )
        {
          if ( d > dMax )
          {
            dMax = d;
          }
        }

        double flowFactor = _qProp["FlowFactor"].ToDouble( QUnitID.Dimensionless_Dimensionless );

        // Peak yearly associated volume × FlowFactor, then turned into a per-day rate. For
        // example, 10 Bscf × 1.1 × 1000 / 350 ≈ 31.4 MMscfd.
        double numerator = dMax * flowFactor;
        
        if ( bMainProduct)
        {
          double associatedRateCs_MMscfpd = ( numerator * 1000 ) / OnStreamDays;
          profileQValueAssoc.Parse( associatedRateCs_MMscfpd, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day );
        }
        else
        {
          double associatedRateKBpd = ( numerator * 1000 ) / OnStreamDays;
          profileQValueAssoc.Parse( associatedRateKBpd, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day );
        }
      }
      else
      {
        if ( bMainProduct )
        {
          double gorV;
          double assocOilDesignRateV;

          gorV = _qProp[ "GOR" ].ToDouble( QUnitID.Gas_oil_ratio_Standard_cubic_feet_per_barrel );
          // kbpd × scf/bbl / 1000 gives MMscfd. For example, 28.3 kbpd at 1000 scf/bbl gives 28.3
          // MMscfd.
          assocOilDesignRateV = (_qProp["OilProductionDesignRate"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day) * gorV) / 1000;
          profileQValueAssoc.Parse( assocOilDesignRateV, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day );
        }
        else
        {
          double lgrV = _qProp[ "LGR" ].ToDouble( QUnitID.Liquid_gas_ratio_Barrels_per_million_standard_cubic_feet );
          // MMscfd × bbl/MMscf / 1000 gives kbpd. For example, 130 MMscfd at 20 bbl/MMscf gives
          // 2.6 kbpd.
          double assocGasDesignRate = ( _qProp[ "GasProductionDesignRate" ].ToDouble( QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day ) * lgrV ) / 1000.0;
          profileQValueAssoc.Parse( assocGasDesignRate, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day );
        }
      }

      // For gas fields the associated liquids rate is raised to at least 0.001 kbpd.
      EnsureValidMinimumAssociatedOilDesignRate();

      resultList.Append( profileQValueAssoc );

      if ( bMainProduct )
      {
        log.Debug("Associated gas design rate: " + profileQValueAssoc.ToDouble( QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day ) + " MMScf/d" );
      }
      else
      {
        log.Debug("Associated liquid design rate: " + profileQValueAssoc.ToDouble( QUnitID.Liquid_volume_flow_Thousand_barrels_per_day ) + " Mbbl/d" );
      }

      // GasLift needs to be set.  It's not independent even though it seems like it should be.
      resultList.Append( CalculateGasInjectionRequired() );
      // Gas injection and gross liquids depend on the associated rate, so both are recomputed with
      // it.
      resultList.Append( CalculateGrossLiquidsDesignRate() );
      
      return resultList;
    }

    /// <summary>
    /// <para>
    /// Since we don't have an associated gas field, the associated oil design rate has some significance apparently.
    /// </para>
    /// </summary>
    private void EnsureValidMinimumAssociatedOilDesignRate()
    {
      if ( !MainProduct() )
      {
        QValue assocLiquidDesignRateQv = _qProp["AssociatedLiquidDesignRate"];
        // Only gas-main cases are checked. ForceParse is used here instead of Parse to write the
        // 0.001 kbpd floor.
        if ( assocLiquidDesignRateQv.ToDouble( QUnitID.Liquid_volume_flow_Thousand_barrels_per_day ) < MinimumAssociatedOilFlowRate_Mbblpd )
        {
          assocLiquidDesignRateQv.ForceParse( MinimumAssociatedOilFlowRate_Mbblpd, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day );
        }
      }
    }
    
    internal double MinimumAssociatedOilFlowRate_Mbblpd
    {
      get { return 0.001; }
    }

    private QValueList CalculateGasInjection()
    {

      // With injection on, the injection rate equals all the produced gas: the associated gas
      // design rate for oil fields, the gas design rate for gas fields. With injection off, the
      // rate is null.
      if ( _qProp["GasInjection"].ToBoolean() == true )
      {
        if ( MainProduct() == true )
        {
          double assocGasDsgnRate = _qProp["AssociatedGasDesignRate"].ToDouble( _qUnitAssociatedGasDesignRate );
          _qProp["GasInjectionRate"].Parse( assocGasDsgnRate, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day );
        }
        else
        {
          double gasProdDsgnRate = _qProp["GasProductionDesignRate"].ToDouble( _qUnitGasProductionDesignRate );
          _qProp["GasInjectionRate"].Parse( gasProdDsgnRate, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day );
        }
      }
      else
      {
        _qProp["GasInjectionRate"].ResetToNull();
      }

      // Union of value updated here and in CalculateGasInjectors
      QValueList resultList = new QValueList( _qProp["GasInjectionRate"] );
      // The injector count is recomputed from the rate just written.
      resultList.Append( CalculateGasInjectors() );

      return resultList;
    }

    public QValueList CalculateWaterInjection()
    {
      QValueList resultList = new QValueList();

      // The WaterInjection flag is recomputed here on every call, so it is not an independent
      // input to this method.
      CalculateIsWaterInjectionSelectedByDefault();

      // The calulation through the ideration is done using the oil design rate
      // rather than the gross liquids design rate.
      if ( _qProp["WaterInjection"].ToBoolean() == true )
      {
        // Get capacity from global table, write it in our qProperty for EstimateInjectionFromCapacityFactorQVal to recalculate with
        double waterInjCapFac = _projTechnicalGlobal.GetItem( DataItem.WaterInjectionCapacityFactor, QUnitID.Dimensionless_Dimensionless );
        // The capacity factor comes from the global technical table and is stored so it can be
        // shown and recalculated.
        _qProp["WaterInjectionCapacityFactor"].Parse( waterInjCapFac, QUnitID.Dimensionless_Dimensionless );

        // This value is used to reset WaterInjectionRate in the method EstimateInjectionFromCapacityFactorQVal
        waterInjCapFac = _qProp["WaterInjectionCapacityFactor"].ToDouble( QUnitID.Dimensionless_Dimensionless );
        // Injection rate = gross liquids design rate × capacity factor. For example, 30 kbpd × 1.5
        // = 45 kbpd.
        double grossLiqDesignRate = _qProp["GrossLiquidsDesignRate"].ToDouble( QUnitID.Liquid_volume_flow_Thousand_barrels_per_day ) * waterInjCapFac;

        _qProp["WaterInjectionRate"].Parse( grossLiqDesignRate, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day );
      }
      else
      {
        // With injection off, both the rate and the factor are cleared, and the injector count
        // becomes null through CalculateWaterInjectors.
        _qProp["WaterInjectionRate"].ResetToNull();
        _qProp["WaterInjectionCapacityFactor"].ResetToNull();
      }


      resultList.Append(
        new QValue[] {
          _qProp[ "WaterInjectionRate" ],
          _qProp[ "WaterInjectionCapacityFactor" ], 
          _qProp[ "WaterInjection" ] } );

      resultList.Append( CalculateWaterInjectors() );

      return resultList;
    }

     /// See <see cref="CalculateIsInjectionSelectedByDefault"/>
    private void CalculateIsWaterInjectionSelectedByDefault ()
    {
      // The default depends on the product: on for oil-main fields, and for gas-main fields only
      // when the rate or the capacity factor is locked.
      bool defaultSelect = 
        CalculateIsInjectionSelectedByDefault( MainProduct(), "WaterInjectionRate", "WaterInjectionCapacityFactor" );
      
      _qProp["WaterInjection"].Parse( defaultSelect );
    }

     /// There are both main and associated product equations in the old model. This was the best way
    /// to combine them. This will involve some glue code in the XML load/save code to account for user
    /// original user settings in old projects :-( But it will be easier in the end.
    private bool CalculateIsInjectionSelectedByDefault ( bool isInjectionValueSelectedByDefaultInCurrentVersion,
      string qValueNameFlowRateNameToCheckForLegacyHandling, string qValueNameFlowFactorNameToCheckForLegacyHandling )
    {
      // A product whose default is off still counts as selected when the given rate is locked, or
      // when the given factor is locked. An empty factor name skips the factor check.
      if ( !isInjectionValueSelectedByDefaultInCurrentVersion && _qProp[qValueNameFlowRateNameToCheckForLegacyHandling].IsLocked )
      {
        return true;
      }
      if ( qValueNameFlowFactorNameToCheckForLegacyHandling != string.Empty )
      {
        if ( !isInjectionValueSelectedByDefaultInCurrentVersion && _qProp[qValueNameFlowFactorNameToCheckForLegacyHandling].IsLocked )
        {
          return true;
        }
      }
      return isInjectionValueSelectedByDefaultInCurrentVersion;
    }

    #endregion

    #region Validation

    public string Version
    {
      get
      {
        // Starts as VERSION. The setter accepts any string without checking it.
        return _version;
      }
      set
      {
        _version = value;
      }
    }

    private bool ProfileValidation ( ref int iErrorNum, ref string sError )
    {
      int iYearsToPlateau;
      int iCountSame;
      int iFieldLife;
      double dOnstreamDays;
      int iTimePeriod;
      double dRate;
      double dReserves;

      // Reads the current timing values as whole years and the plateau rate per day, converted to
      // a yearly rate below. iErrorNum is only ever set to 0.
      iYearsToPlateau = (int)_qProp[ "YearsToPlateau" ].ToDouble( QUnitID.Time_Years );
      iCountSame = (int)_qProp[ "PlateauDuration" ].ToDouble( QUnitID.Time_Years );
      iFieldLife = (int)_qProp[ "FieldLife" ].ToDouble( QUnitID.Time_Years );
      dOnstreamDays = _qProp[ "OnstreamDays" ].ToDouble( QUnitID.Time_Days );
      iTimePeriod = _qProp[ "TimePeriod" ].ToInt();
      if ( MainProduct() == true )
      {
        dRate = _qProp[ "OilPlateauRate" ].ToDouble( _qUnitOilPlateauRate ) * dOnstreamDays / 1000.0;
        dReserves = _qProp[ "OilReserves" ].ToDouble( _qUnitOilPrimaryProduct );
      }
      else
      {
        dRate = _qProp[ "GasPlateauRate" ].ToDouble( _qUnitGasPlateauRate ) * dOnstreamDays / 1000.0;
        dReserves = _qProp[ "GasReserves" ].ToDouble( _qUnitGasPrimaryProduct );
      }

      iErrorNum = 0;
      sError = "";
      // Checks run in order and stop at the first failure, whose message goes back through sError.
      if ( dReserves <= 0 )
      {
        sError = "Reserves must be greater than zero.";
        return false;
      }
      if ( iYearsToPlateau < 0 )
      {
        sError = "Years To plateau cannot be negative.";
        return false;
      }
      if ( iCountSame < 1 )
      {
        sError = "Plateau duration cannot be less than one.";
        return false;
      }
      // The field must last at least ramp-up plus plateau. For example, 2 + 3 needs a field life
      // of 5 or more.
      if ( iFieldLife < ( iYearsToPlateau + iCountSame ) )
      {
        sError = "Field life must be more than years to plateau plus plateau duration.";
        return false;
      }
      if ( iTimePeriod < 1 )
      {
        sError = "Invalid time period.";
        return false;
      }
      if ( 12 / iTimePeriod != 12 / iTimePeriod )
      {
        sError = "Invalid time period.";
        return false;
      }
      if ( dRate <= 0 )
      {
        sError = "Plateau rate must be positive.";
        return false;
      }

      // End-of-plateau recovery counts the ramp-up as half the plateau rate. For example, 14 × (3
      // + 1) = 56.
      double dRecovery = dRate * ( iCountSame + ( iYearsToPlateau / 2.0 ) );
      if ( dReserves < dRecovery )
      {
        sError = "Reserves must not be less than the end-of-plateau recovery. Either decrease the plateau rate, the plateau duration or the number of years to reach the plateau.";
        return false;
      }

      double Limit = dRate / iTimePeriod;
      double Total = dReserves - dRecovery;
      int value = ( iFieldLife - iYearsToPlateau - iCountSame ) * iTimePeriod;
      int ResidualRule;
      if ( value == 0 )
      {
        // No decline periods gives a rule value of 0, which passes.
        ResidualRule = 0;
      }
      else
      {
        // Compares the remaining reserves per decline period with the plateau rate per period. For
        // example, 44 over 6 years is 7.3 ≤ 14, which passes, while 44 over 3 years is 14.7 > 14,
        // which fails.
        ResidualRule = Math.Sign( Total / value - Limit );
      }
      if ( ResidualRule == 1 )
      {
        sError = "It is not possible to recover the full reserves with the given profile data. The plateau rate or the field life must be increased.";
        return false;
      }
      return true;
    }


    /// <summary>
    /// Checks only the data entered on the main screen.
    /// </summary>
    /// <returns>True = data OK, false = error.</returns>
    private bool DefaultsValidation ( ref int iErrorNum, ref string sError )
    {

      // Checks reserves, productivity, peak well flow and onstream days for the main product.
      // Onstream days are truncated and must be 1 to 366.
      double dReserves;
      double dProductivity;
      double dPermeability;

      if ( MainProduct() )
      {
        dReserves = _qProp[ "OilReserves" ].ToDouble( _qUnitOilPrimaryProduct );
        dProductivity = _qProp[ "OilWellProd" ].ToDouble( _qUnitOilProductivity );
        dPermeability = _qProp[ "OilPeakWellFlow" ].ToDouble( _qUnitOilPeakWellFlow );
      }
      else
      {
        dReserves = _qProp[ "GasReserves" ].ToDouble( _qUnitGasPrimaryProduct );
        dProductivity = _qProp[ "GasWellProd" ].ToDouble( _qUnitGasProductivity );
        dPermeability = _qProp[ "GasPeakWellFlow" ].ToDouble( _qUnitGasPeakWellFlow );
      }
      int iOnstreamDays = (int)_qProp[ "OnstreamDays" ].ToDouble( QUnitID.Time_Days );

      iErrorNum = 0;
      sError = "";
      if ( dReserves <= 0 )
      {
        sError = "Reserves must be greater than zero.";
        return false;
      }
      if ( dProductivity <= 0 )
      {
        sError = "Productivity must be greater than zero.";
        return false;
      }
      if ( dPermeability <= 0 )
      {
        sError = "Permeability must be greater than zero.";
        return false;
      }
      if ( iOnstreamDays < 1 || iOnstreamDays > 366 )
      {
        sError = "Cannot have less than 1 or more than 366 days per year.";
        return false;
      }
      return true;
    }

    private bool NumberOfWellsValidation ( ref int iErrorNum, ref string sError )
    {
      double dReserves;
      double dProductivity;
      double dPlateauRate;
      double dPermeability;

      if ( MainProduct() == true )
      {
        // Checks the inputs used by the well counts. Here onstream days must be 1 to 365, and both
        // injection factors must be above zero because NumberOfGasInjectionWells divides by the
        // gas factor.
        dReserves = _qProp[ "OilReserves" ].ToDouble( _qUnitOilPrimaryProduct );
        dProductivity = _qProp[ "OilWellProd" ].ToDouble( _qUnitOilProductivity );
        dPlateauRate = _qProp[ "OilPlateauRate" ].ToDouble( _qUnitOilPlateauRate );
        dPermeability = _qProp[ "OilPeakWellFlow" ].ToDouble( _qUnitOilPeakWellFlow );
      }
      else
      {
        dReserves = _qProp[ "GasReserves" ].ToDouble( _qUnitGasPrimaryProduct );
        dProductivity = _qProp[ "GasWellProd" ].ToDouble( _qUnitGasProductivity );
        dPlateauRate = _qProp[ "GasPlateauRate" ].ToDouble( _qUnitGasPlateauRate );
        dPermeability = _qProp[ "GasPeakWellFlow" ].ToDouble( _qUnitGasPeakWellFlow );
      }
      int iOnstreamDays = (int)_qProp[ "OnstreamDays" ].ToDouble( QUnitID.Time_Days );
      double dGasInjectionFactor = _qProp[ "GasInjectionFactor" ].ToDouble( QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day );
      double dGasInjectionRate = _qProp[ "GasInjectionRate" ].ToDouble( this._qUnitGasInjectionRate );
      double dWaterInjectionFactor = _qProp[ "WaterInjectionFactor" ].ToDouble( QUnitID.Liquid_volume_flow_Thousand_barrels_per_day );
      double dWaterInjectionRate = _qProp[ "WaterInjectionRate" ].ToDouble( this._qUnitWaterInjectionRate );

      // check user input screen.
      if ( dPlateauRate <= 0 )
      {
        sError = "Plateau rate must be positive.";
        return false;
      }
      if ( dReserves <= 0 )
      {
        sError = "Reserves must be greater than zero.";
        return false;
      }
      if ( dProductivity <= 0 )
      {
        sError = "Productivity must be greater than zero.";
        return false;
      }
      if ( dPermeability <= 0 )
      {
        sError = "Permeability must be greater than zero.";
        return false;
      }
      if ( iOnstreamDays < 1 || iOnstreamDays > 365 )
      {
        sError = "Cannot have less than 1 or more than 365 days per year.";
        return false;
      }
      if ( dGasInjectionFactor <= 0 )
      {
        sError = "Gas injection factor must be greater than zero.";
        return false;
      }
      if ( dWaterInjectionFactor <= 0 )
      {
        sError = "Water injection factor must be greater than zero.";
        return false;
      }
      // Zero injection rates are allowed and mean no injectors.
      if ( dGasInjectionRate < 0 )
      {
        sError = "Gas injection rate cannot be negative.";
        return false;
      }
      if ( dWaterInjectionRate < 0 )
      {
        sError = "Water injection rate cannot be negative.";
        return false;
      }
      return true;
    }

    #endregion

    private int DefaultInitialWaterCut ()
    {
      int retVal;
      // 10% for oil fields and 1% for gas fields.
      if ( MainProduct() == true )
      {
        retVal = _DefaultInitialWaterCutOilFields;
      }
      else
      {
        retVal = _DefaultInitialWaterCutGasFields;
      }
      return retVal;
    }

    private bool MercuryConditionsPresent
    {
      get
      {
        // Mercury conditions need all three: reservoir pressure of at least 10,000 psia,
        // temperature of at least 300 °F, and any H2S.
        double resPressure_psia = _qProp["ResPressure"].ToDouble( QUnitID.Pressure_Pounds_per_square_inch_absolute );
        double resTemperature_degF = _qProp["ResTemperature"].ToDouble( QUnitID.Temperature_Degrees_Fahrenheit );
        bool highPressureAndTemperature = resPressure_psia >= 10000 && resTemperature_degF >= 300;
        double h2sContent = _qProp["H2SContent"].ToDouble( QUnitID.Gas_concentration_Parts_per_million );
        return highPressureAndTemperature && h2sContent > 0;
      }
    }


    #region Combo Box Lists

    /// <summary>
    /// Building the Production and Peak Flow Setting combo boxes in one fell swoop.
    /// </summary>
    public ListDictionary UIProductionAndFlowSettings ()
    {
      // ListDictionary keeps insertion order, so the combo box lists Low, Medium, High.
      ListDictionary liste = new ListDictionary ();

      liste.Add( ProductionAndPeakFlowSettings.Low, "Low" );
      liste.Add( ProductionAndPeakFlowSettings.Medium, "Medium" );
      liste.Add( ProductionAndPeakFlowSettings.High, "High" );
      
      return liste;
    }

    #endregion

    #region Recalculation

    public void UpdateBasinDefaultValues ()
    {
      // Overwrites the backups from the database for the current _BasinID, then re-applies them
      // through RefreshFieldLevelDefaults. If no basin was chosen, Refresh throws after the
      // database read with -1.
      PopulateBasinDefaultsFromDatabase( _BasinID );
      RefreshFieldLevelDefaults();
    }

    public double ConvertOilToGrossLiquidsFlowrate ( double OilFlowrate )
    {
      // Water percentage of the oil rate. For example, 25% turns 20 kbpd of oil into 25 kbpd of
      // gross liquids.
      double waterPercentage = _qProp["DesignOilWaterPercentage"].ToDouble();
      double grossLiquidsFactor = 1 + waterPercentage / 100;
      return OilFlowrate * grossLiquidsFactor;
    }

    public double GetBoe ()
    {
      double oilBbl = 0;
      double condensateBbl = 0;
      if ( MainProduct() )
      {
        // Reserves in MMbbl and gas in Bscf: with the factors per bbl and per Mscf (as Project
        // metrics reads them) the result is in MMBOE.
        oilBbl = _qProp["ActualOilReserves"].ToDouble( QUnitID.Liquid_volume_Millions_of_barrels );
      }
      else
      {
        condensateBbl = _qProp["ActualOilReserves"].ToDouble( QUnitID.Liquid_volume_Millions_of_barrels );
      }
      double gas = _qProp["ActualGasReserves"].ToDouble( QUnitID.Gas_standard_volume_Billions_standard_cubic_feet );
      double salesGasFactor = SalesGasFactor.Calculate( this );

      // For example, 100 MMbbl oil × 1.0 + 0.9 sales factor × 50 Bscf × 0.1667 = 107.5.
      return ( oilBbl * _qProp["BoeOilEquivalent"].ToDouble( QUnitID.Dimensionless_Dimensionless )
        + condensateBbl * _qProp["BoeCondensateEquivalent"].ToDouble( QUnitID.Dimensionless_Dimensionless )
        + salesGasFactor * gas * _qProp["BoeGasEquivalent"].ToDouble( QUnitID.Dimensionless_Dimensionless ) );
    }

    [XmlIgnore]
    public double MercuryConcentration_ug_nm3
    {
      get
      {
        // Zero unless mercury conditions are present. Offshore cases with an offshore database
        // read the offshore value; any other case reads the onshore value if that database is set.
        double retVal = 0;
        if ( MercuryConditionsPresent )
        {
          if ( Offshore() && DbOffshoreIsSet )
          {
            retVal = DbOffshore.GetItem( DataItem.OffshoreMercuryConcentration, QUnitID.Mercury_concentration_in_gas_microgram_per_normal_cubic_metre );
          }
          else if ( DbOnshoreIsSet )
          {
            retVal = DbOnshore.GetItem( DataItem.OnshoreMercuryConcentration, QUnitID.Mercury_concentration_in_gas_microgram_per_normal_cubic_metre );
          }
        }
        return retVal;
      }
    }

    public void CalculateMolWeight ()
    {
      double startingMW;
      if ( MainProduct() )
      {
        // Starting molecular weight is 30 for oil fields and 19 for gas fields, before the CO2 and
        // H2S adjustment.
        startingMW = 30;
      }
      else
      {
        startingMW = 19;
      }
      double molWeight = CaseMolWeight( startingMW );
      _qProp["GasMW"].Parse( molWeight, QUnitID.Dimensionless_Dimensionless );
    }

    public double MinMolWeight ()
    {
      // Molecular weight of methane
      return CaseMolWeight( 16.043 );
    }

    private double CaseMolWeight ( double startingMW )
    {
      // Converts H2S from ppm to percent by dividing by 10,000.
      double co2Percent = _qProp["CO2Content"].ToDouble( QUnitID.Gas_concentration_Percentage );
      double h2sPpm = _qProp["H2SContent"].ToDouble( QUnitID.Gas_concentration_Parts_per_million );
      // Replaces the CO2 and H2S fraction of the base gas with their own weights. For example,
      // base 19 with 2% CO2 and 100 ppm H2S gives 19 × 0.9799 + 0.8802 + 0.0034 ≈ 19.50.
      return startingMW * ( 1 - ( co2Percent + h2sPpm / 10000 ) / 100 ) + co2Percent / 100 * 44.01 + h2sPpm / 10000 / 100 * 34.076;
    }

    private void CalculateDrillingCompletionType ()
    {
      // The completion type is set to cased hole on every recalculation, whatever it was before.
      _qProp.Items( "DrillingCompletionType" ).Parse( (int) DrillingCompletionType.CasedHole );
    }

    private QValueList CalculateAverageSeawaterTemperature ()
    {
      QValue averageSeawaterTemperature = _qProp["AverageSeawaterTemperature"];
      // A fixed 10 °C is used, and reservoir temperature is recomputed from it.
      averageSeawaterTemperature.Parse( 10.0, QUnitID.Temperature_Degrees_Centigrade );

      QValueList resultList = new QValueList( averageSeawaterTemperature );
      resultList.Append( CalculateReservoirTemperature() );
      return resultList;
    }

    private QValueList CalculateReservoirTemperature ()
    {
      QValue resTemperature = _qProp["ResTemperature"];
      // The geothermal gradient is per 100 m, hence the /100 below.
      double geothermalGradient = _projTechnicalGlobal.GetItem( DataItem.GeothermalGradient, QUnitID.Temperature_gradient_degree_Centigrage_per_100_metre );
      double resDepth_m = _qProp["ResDepthTop"].ToDouble( QUnitID.Length_Metres );
      double surfaceTemperature;
      double depthBelowSurface_m;
      if ( Offshore() )
      {
        surfaceTemperature = _qProp["AverageSeawaterTemperature"].ToDouble( QUnitID.Temperature_Degrees_Centigrade );
        double waterDepth_m = _qProp["WaterDepth"].ToDouble( QUnitID.Length_Metres );
        // Offshore depth is counted from the seabed, using seawater temperature as the surface.
        depthBelowSurface_m = resDepth_m - waterDepth_m;
      }
      else
      {
        double minAmbient = _qProp["MinMonthlyAmbientTemperature"].ToDouble( QUnitID.Temperature_Degrees_Centigrade );
        double maxAmbient = _qProp["MaxMonthlyAmbientTemperature"].ToDouble( QUnitID.Temperature_Degrees_Centigrade );
        // Onshore surface temperature is the mean of the monthly minimum and maximum.
        surfaceTemperature = ( minAmbient + maxAmbient ) / 2;
        depthBelowSurface_m = resDepth_m;
      }

      // For example, 10 °C + 3000 m × 3 / 100 = 100 °C. The result is then held between 40 and 600
      // °C.
      double temperature = surfaceTemperature + depthBelowSurface_m * geothermalGradient / 100;
      temperature = Math.Max( 40, temperature );
      temperature = Math.Min( 600, temperature );
      resTemperature.Parse( temperature, QUnitID.Temperature_Degrees_Centigrade );

      return new QValueList( resTemperature );
    }

    private void CalculateNumberOfDrillingCentres ()
    {
      double resLength = _qProp["ResLength"].ToDouble( QUnitID.Length_Kilometres );
      double resWidth = _qProp["ResWidth"].ToDouble( QUnitID.Length_Kilometres );
      double maxStepout = _qProp["MaximumDrillingStepout"].ToDouble( QUnitID.Length_Kilometres );
      double producers = _qProp["NumberProducingWells"].ToInt();
      double gasInjectors = _qProp["NumberGasInjectors"].ToInt();
      double waterInjectors = _qProp["NumberWaterInjectors"].ToInt();
      double totalWells = producers + gasInjectors + waterInjectors;
      int drillingCentres = 0;

      // Without a positive stepout or any wells, no grid is built and the result is one drilling
      // centre. The column, row and longest-stepout values then keep their old contents.
      if ( maxStepout > 0 && totalWells > 0 )
      {
        double longSide = Math.Max( resWidth, resLength );
        double shortSide = Math.Min( resWidth, resLength );

        // Diameter of the area drained by one producer
        double drainageDiameter = 0;
        if ( producers > 0 )
        {
          // Diameter of a circle with one producer's share of the area, √(4A/(πn)). For example,
          // 18 km² over 10 producers gives about 1.51 km.
          drainageDiameter = Math.Sqrt( longSide * shortSide / producers * 4 / Math.PI );
        }

        // Each centre covers 1.8 × stepout plus one drainage diameter along each side. For
        // example, 6 km / 6.91 km rounds up to 1 column.
        int cols = (int) Math.Ceiling( longSide / ( maxStepout * 2 * 0.9 + drainageDiameter ) );
        int rows = (int) Math.Ceiling( shortSide / ( maxStepout * 2 * 0.9 + drainageDiameter ) );

        double rowStepout = 0;
        if ( rows > 0 )
        {
          // Stepout needed for each row and column. For example, (3 − 1.51) / 2 ≈ 0.74 km and (6 −
          // 1.51) / 2 ≈ 2.24 km.
          rowStepout = ( shortSide / rows - drainageDiameter ) / 2;
        }
        double colStepout = 0;
        if ( cols > 0 )
        {
          colStepout = ( longSide / cols - drainageDiameter ) / 2;
        }

        // Rows and columns are added until each side's stepout fits within the maximum.
        while ( rowStepout > maxStepout )
        {
          rows++;
          rowStepout = ( shortSide / rows - drainageDiameter ) / 2;
        }
        while ( colStepout > maxStepout )
        {
          cols++;
          colStepout = ( longSide / cols - drainageDiameter ) / 2;
        }

        if ( cols <= 0 )
        {
          cols = 1;
        }
        if ( rows <= 0 )
        {
          rows = 1;
        }

        double longestStepout = Math.Max( rowStepout, colStepout );
        if ( !Offshore() )
        {
          // Onshore reach is limited by the maximum deviation angle over the depth below 300 m.
          // For example, 45° at 2300 m gives tan 45° × 2 km = 2 km.
          double deviatedLength_m = _qProp["ResDepthTop"].ToDouble( QUnitID.Length_Metres ) - 300;
          double reachableStepout = Math.Tan( _qProp["MaximumWellDeviation"].ToDouble( QUnitID.Dimensionless_Dimensionless ) * Math.PI / 180 ) * deviatedLength_m / 1000;
          longestStepout = Math.Min( longestStepout, reachableStepout );
        }
        // The reported stepout is kept between 0 and the maximum stepout.
        longestStepout = Math.Max( longestStepout, 0 );
        longestStepout = Math.Min( _qProp["MaximumDrillingStepout"].ToDouble( QUnitID.Length_Kilometres ), longestStepout );

        _qProp["LongestDrillingStepout"].Parse( longestStepout, QUnitID.Length_Kilometres );
        _qProp["DrillingCentresCols"].Parse( cols );
        _qProp["DrillingCentresRows"].Parse( rows );
        drillingCentres = cols * rows;
      }

      drillingCentres = Math.Max( drillingCentres, 1 );
      _qProp["DrillingCentres"].Parse( drillingCentres );
    }

    public void Recalculate ()
    {
      // Order matters. Delivery distances come first, then rates, timing and life, then the
      // profile, which needs FieldLife, then wells, which need the injection rates, then wellhead
      // conditions, which need design rates and wells.
      CalculateDistanceToDeliveryPoints();
      SetGORorLGRToNull();
      CalculateFieldDefaults();
      CalculateGasInjectionRequired();
      // The initial water cut is reset from the product type on each run, replacing any earlier
      // value.
      _qProp["InitialWaterCut"].Parse( DefaultInitialWaterCut(), QUnitID.Dimensionless_Dimensionless );
      CalculateProfile();
      CalculateNumberOfWells();
      CalculateWellheadConditions();

      if ( MainProduct() )
      {
        _qProp["OilProfile"].Parse( _a_dMainProfile, QUnitID.Liquid_volume_Millions_of_barrels );
        _qProp["GasProfile"].Parse( _a_dAssociatedProfiles, QUnitID.Gas_standard_volume_Billions_standard_cubic_feet );
      }
      else
      {
        _qProp["GasProfile"].Parse( _a_dMainProfile, QUnitID.Gas_standard_volume_Billions_standard_cubic_feet );
        _qProp["OilProfile"].Parse( _a_dAssociatedProfiles, QUnitID.Liquid_volume_Millions_of_barrels );
      }
      _qProp["ProducedWaterProfile"].Parse( _a_dProducedWater, QUnitID.Liquid_volume_Millions_of_barrels );

      // Both reserve sums use thousands of units, so summing the profile gives the same unit as
      // the declared reserves.
      CalculateActualReservesValue( _qProp["ActualOilReserves"], _qProp["OilProfile"], QUnitID.Liquid_volume_Thousands_of_barrels, _qProp["OilReserves"], QUnitID.Liquid_volume_Thousands_of_barrels );
      CalculateActualReservesValue( _qProp["ActualGasReserves"], _qProp["GasProfile"], QUnitID.Gas_standard_volume_Thousand_standard_cubic_feet, _qProp["GasReserves"], QUnitID.Gas_standard_volume_Thousand_standard_cubic_feet );

      CalculateNumberOfDrillingCentres();
      CalculateDrillingCompletionType();

      if ( ShouldReadOnshoreData() )
      {
        CalculateLiftTypes();
      }

      string sError = "";
      int iErrorNum = 0;
      // Validation runs after every value has been written, so a thrown ProfileValidationException
      // leaves the new results in place.
      if ( !ProfileValidation( ref iErrorNum, ref sError ) )
      {
        throw new ProfileValidationException( sError );
      }
    }

    private void CalculateActualReservesValue ( QValue ActualReserves, QValue ProfileArray, QUnitID ProfileUnitsId, QValue DeclaredReserves, QUnitID ReservesUnitsId )
    {
      double actualReserves = 0;
      IUserComment actualReservesComment = ActualReserves;
      // With a locked profile, the actual reserves are the profile's total; otherwise they are the
      // declared reserves. For example, [4.67, 9.33, 14, 14, 14] MMbbl sums to 56,000 kbbl.
      if ( ProfileArray.IsLocked )
      {
        foreach ( double yearlyProduction in (double[]) ProfileArray.ToArray( ProfileUnitsId ) )
        {
          actualReserves += yearlyProduction;
        }
        actualReservesComment.UserComment = null;
      }
      else
      {
        actualReserves = DeclaredReserves.ToDouble( ReservesUnitsId );
        actualReservesComment.UserComment = ( (IUserComment) DeclaredReserves ).UserComment;
      }
      ActualReserves.Parse( actualReserves, ReservesUnitsId );
    }

    private void CalculateDistanceToFieldDeliveryPoint ()
    {
      QValue fieldLevelDistance = _qProp["FieldLevelPrimaryDistanceToDP"];
      QValue distanceToInfrastructure = _qProp["DistanceToInfrastructure"];
      // The field-level distance follows DistanceToInfrastructure on every call.
      fieldLevelDistance.Assign( distanceToInfrastructure );
    }

    private void CalculateDistanceToDeliveryPoints ()
    {
      QValue distanceToInfrastructure = _qProp["DistanceToInfrastructure"];

      QValue primaryDistance = _qProp["PrimaryDistanceToDP"];
      // The concept-level distances are filled only when empty, so values the user entered
      // survive.
      if ( primaryDistance.IsNull )
      {
        primaryDistance.Assign( distanceToInfrastructure );
      }

      QValue secondaryDistance = _qProp["SecondaryDistanceToDP"];
      if ( secondaryDistance.IsNull )
      {
        secondaryDistance.Assign( distanceToInfrastructure );
      }
    }

    private void SetGORorLGRToNull ()
    {
      // Only the ratio for the main product is kept; the other is cleared so it can't feed later
      // calculations.
      if ( MainProduct() )
      {
        _qProp["LGR"].ResetToNull();
      }
      else
      {
        _qProp["GOR"].ResetToNull();
      }
    }

    public void RecalculateAssociatedProfile ()
    {
      if ( MainProduct() )
      {
        // Reloads the main array from the stored oil profile, recomputes the associated gas, and
        // stores it. A locked gas profile is kept by CalculateAssociatedProfiles.
        _a_dMainProfile = (double[]) _qProp["OilProfile"].ToArray( QUnitID.Liquid_volume_Millions_of_barrels );
        CalculateAssociatedProfiles();
        _qProp["GasProfile"].Parse( _a_dAssociatedProfiles, QUnitID.Gas_standard_volume_Billions_standard_cubic_feet );
      }
      else
      {
        _a_dMainProfile = (double[]) _qProp["GasProfile"].ToArray( QUnitID.Gas_standard_volume_Billions_standard_cubic_feet );
        CalculateAssociatedProfiles();
        _qProp["OilProfile"].Parse( _a_dAssociatedProfiles, QUnitID.Liquid_volume_Millions_of_barrels );
      }
    }

    public void RecalculateProductionProfile ()
    {
      Recalculate();
    }

    public void RecalculateProducedWaterProfile ()
    {
      if ( MainProduct() )
      {
        // Loads the oil profile into whichever array holds oil for this product. For gas cases
        // _a_dMainProfile must still hold the gas profile, because the water percentages read it.
        _a_dMainProfile = (double[]) _qProp["OilProfile"].ToArray( QUnitID.Liquid_volume_Millions_of_barrels );
      }
      else
      {
        _a_dAssociatedProfiles = (double[]) _qProp["OilProfile"].ToArray( QUnitID.Liquid_volume_Millions_of_barrels );
      }
      CalculateProducedWaterProfile();
      _qProp["ProducedWaterProfile"].Parse( _a_dProducedWater, QUnitID.Liquid_volume_Millions_of_barrels );
    }

    public void Reserves_Modified ()
    {
      // Unlocks and clears comments on everything derived from reserves, so the next Recalculate
      // computes it again.
      UnlockValue( _qProp["FieldLife"] );
      UnlockValue( _qProp["YearsToPlateau"] );
      UnlockValue( _qProp["PlateauDuration"] );
      UnlockValue( _qProp["OilPlateauRate"] );
      UnlockValue( _qProp["GasPlateauRate"] );
      UnlockValue( _qProp["OilProfile"] );
      UnlockValue( _qProp["GasProfile"] );
      UnlockValue( _qProp["ProducedWaterProfile"] );
    }

    public static void UnlockValue ( QValue value )
    {
      // Clears the lock and the user comment on the value.
      value.IsLocked = false;
      ( (IUserComment) value ).UserComment = null;
    }

    internal void CalculateProfile ()
    {
      double dTotal = 0.0;
      string profileName;
      int iTimePeriod = _qProp["TimePeriod"].ToInt();
      int iFieldLife = (int) _qProp["FieldLife"].ToDouble( QUnitID.Time_Years );

      try
      {
        if ( MainProduct() )
        {
          profileName = "OilProfile";
        }
        else
        {
          profileName = "GasProfile";
        }

        // An unlocked profile is rebuilt in three stages: ramp-up, plateau and decline. A locked
        // one is read back in the main product's volume unit.
        if ( !_qProp[profileName].IsLocked )
        {
          // Sized by life × periods per year. For example, 11 years at TimePeriod 1 gives 11
          // entries.
          _a_dMainProfile = new double[iFieldLife * iTimePeriod];
          CalculateRecoveryBeforeDecline( ref dTotal );
          CalculateRecoveryDuringDecline( dTotal );
        }
        else if ( MainProduct() )
        {
          _a_dMainProfile = (double[]) _qProp[profileName].ToArray( QUnitID.Liquid_volume_Millions_of_barrels );
        }
        else
        {
          _a_dMainProfile = (double[]) _qProp[profileName].ToArray( QUnitID.Gas_standard_volume_Billions_standard_cubic_feet );
        }

        // Associated profiles first, since production flows, produced water and the design water
        // percentage all read _a_dAssociatedProfiles.
        CalculateAssociatedProfiles();
        CalculateProductionFlows();
        CalculateProducedWaterProfile();
        CalculateDesignOilWaterPercentage();
        CalculateGasInjectionRequired();
        CalculateGasOilRatios();
      }
      catch ( IndexOutOfRangeException ex )
      {
        // Index errors are reported as a field-life problem. The original message is appended to
        // the text, but the exception itself is not kept as an inner exception.
        throw new ProfileRecalculationException( "Field life must be at least equal to years to plateau plus plateau years." + Environment.NewLine + ex.Message );
      }
      catch ( Exception ex )
      {
        throw new ProfileRecalculationException( "Attempt to proceed with profile calculation, despite potential profile validation warnings, was unsuccessful:" + Environment.NewLine + ex.Message );
      }
    }

    private void CalculateProducedWaterProfile ()
    {
      double initialWaterCut = _qProp["InitialWaterCut"].ToDouble();
      // Water per unit of oil. For example, 10% cut gives 10 / 90 ≈ 0.111.
      double waterOilRatio = initialWaterCut / ( 100 - initialWaterCut );
      bool oil = MainProduct();
      int fieldLife = (int) _qProp["FieldLife"].ToDouble( QUnitID.Time_Years );
      int yearsToPlateau = (int) _qProp["YearsToPlateau"].ToDouble( QUnitID.Time_Years );
      int plateauDuration = (int) _qProp["PlateauDuration"].ToDouble( QUnitID.Time_Years );
      double[] oilProfile = oil ? _a_dMainProfile : _a_dAssociatedProfiles;

      // Sized by field life only, so the loops below require the oil profile to have at least that
      // many entries.
      _a_dProducedWater = new double[fieldLife];
      if ( _qProp["ProducedWaterProfile"].IsLocked )
      {
        _a_dProducedWater = (double[]) _qProp["ProducedWaterProfile"].ToArray( QUnitID.Liquid_volume_Millions_of_barrels );
      }
      else
      {
        int year = 0;
        if ( oil )
        {
          for ( ; year < yearsToPlateau + plateauDuration; year++ )
          {
            // Through ramp-up and plateau, water is a fixed share of oil. For example, 14 × 0.111
            // ≈ 1.56.
            _a_dProducedWater[year] = oilProfile[year] * waterOilRatio;
          }
          // In decline, the lost oil production is replaced by water.
          for ( ; year < fieldLife; year++ )
          {
            // Total liquids are held at last year's level, or the fixed share if that is larger.
            // For example, 14 + 1.56 − 12.08 = 3.48 against 1.34, giving 3.48.
            double replacedByWater = oilProfile[year - 1] + _a_dProducedWater[year - 1] - oilProfile[year];
            _a_dProducedWater[year] = Math.Max( replacedByWater, oilProfile[year] * waterOilRatio );
          }
        }
        else
        {
          for ( ; year < fieldLife; year++ )
          {
            // Gas fields take the fixed share of associated liquids in every year.
            _a_dProducedWater[year] = oilProfile[year] * waterOilRatio;
          }
        }
      }

      CalculateDesignOilWaterPercentage();
      CalculateMaximumProducedWaterPercentage();
    }

    private QValueList CalculateDesignOilWaterPercentage ()
    {
      double[] oilProfile = MainProduct() ? _a_dMainProfile : _a_dAssociatedProfiles;
      double maxOil = oilProfile.Max();
      // The oil peak may span several years. The window runs from its first to its last occurrence
      // with the same exact value.
      int firstPeakIndex = Array.IndexOf( oilProfile, maxOil );
      int lastPeakIndex = Array.LastIndexOf( oilProfile, maxOil );
      double maxWaterAtPeak = _a_dProducedWater.Skip( firstPeakIndex ).Take( 1 + lastPeakIndex - firstPeakIndex ).Max();

      double designPercentage = 0;
      if ( maxOil != 0 )
      {
        // For example, 1.56 water at a 14 oil peak gives 11.1%. A zero peak gives 0%.
        designPercentage = 100 * ( maxWaterAtPeak / maxOil );
      }

      QValue designOilWaterPercentage = _qProp["DesignOilWaterPercentage"];
      designOilWaterPercentage.Parse( designPercentage, QUnitID.Dimensionless_Dimensionless );

      QValueList resultList = new QValueList( designOilWaterPercentage );
      // Gross liquids, and through them water injection, depend on this percentage, so they are
      // recomputed.
      resultList.Append( CalculateGrossLiquidsDesignRate() );
      return resultList;
    }

    private void CalculateMaximumProducedWaterPercentage ()
    {
      double maxOil;
      if ( MainProduct() )
      {
        maxOil = _a_dMainProfile.Max();
      }
      else
      {
        // Maximum associated liquids during the gas plateau
        double maxGas = _a_dMainProfile.Max();
        int firstPeakIndex = Array.IndexOf( _a_dMainProfile, maxGas );
        int lastPeakIndex = Array.LastIndexOf( _a_dMainProfile, maxGas );
        // For gas fields, the oil peak is the largest associated liquid volume within the gas
        // plateau years.
        maxOil = _a_dAssociatedProfiles.Skip( firstPeakIndex ).Take( 1 + lastPeakIndex - firstPeakIndex ).Max();
      }

      double maxWater = _a_dProducedWater.Max();
      double maxPercentage = 0;
      if ( maxOil != 0 )
      {
        // Largest water volume over the whole life relative to that oil peak. For example, 3.48 /
        // 14 ≈ 24.9%.
        maxPercentage = 100 * maxWater / maxOil;
      }
      _qProp["MaximumProducedWaterPercentage"].Parse( maxPercentage, QUnitID.Dimensionless_Dimensionless );
    }

    internal void CalculateAssociatedProfiles ()
    {
      double ratio;
      if ( MainProduct() )
      {
        // Oil fields use GOR in scf/bbl; gas fields use LGR in bbl/MMscf.
        ratio = _qProp["GOR"].ToDouble( _qUnitGOR );
      }
      else
      {
        ratio = _qProp["LGR"].ToDouble( _qUnitLGR );
      }
      int fieldLife = (int) _qProp["FieldLife"].ToDouble( QUnitID.Time_Years );

      // An empty main profile gives a null associated profile and skips the rest.
      if ( _a_dMainProfile.Length == 0 )
      {
        _a_dAssociatedProfiles = null;
        return;
      }

      _a_dAssociatedProfiles = new double[fieldLife];
      bool isLocked = false;
      if ( MainProduct() )
      {
        // A locked associated profile is kept as entered instead of being derived from the main
        // one.
        if ( _qProp["GasProfile"].IsLocked )
        {
          isLocked = true;
          _a_dAssociatedProfiles = (double[]) _qProp["GasProfile"].ToArray( QUnitID.Gas_standard_volume_Billions_standard_cubic_feet );
        }
      }
      else if ( _qProp["OilProfile"].IsLocked )
      {
        isLocked = true;
        _a_dAssociatedProfiles = (double[]) _qProp["OilProfile"].ToArray( QUnitID.Liquid_volume_Millions_of_barrels );
      }

      if ( !isLocked )
      {
        // For gas fields, Bscf × bbl/MMscf / 1000 gives MMbbl. For example, 50 Bscf at 20
        // bbl/MMscf gives 1 MMbbl.
        for ( int year = 0; year < fieldLife; year++ )
        {
          // Associated = main × ratio / 1000. Oil MMbbl × GOR scf/bbl / 1000 gives bscf.
          _a_dAssociatedProfiles[year] = _a_dMainProfile[year] * ratio / 1000;
        }
      }
    }

    public void CalculateFieldDefaults ()
    {
      string sError = "";
      int iErrorNum = 0;
      // Onstream days are refreshed first because validation and every rate conversion below use
      // them.
      CalculateOnstreamDays();
      // If the main inputs fail validation, the method returns quietly and the earlier timing
      // values stay.
      if ( !DefaultsValidation( ref iErrorNum, ref sError ) )
      {
        return;
      }

      double dReserves;
      double dProductivity;
      if ( MainProduct() )
      {
        dReserves = _qProp["OilReserves"].ToDouble( _qUnitOilPrimaryProduct );
        dProductivity = _qProp["OilWellProd"].ToDouble( _qUnitOilProductivity );
      }
      else
      {
        dReserves = _qProp["GasReserves"].ToDouble( _qUnitGasPrimaryProduct );
        dProductivity = _qProp["GasWellProd"].ToDouble( _qUnitGasProductivity );
      }

      int iNumProductionWells = NumberOfProductionWells( dReserves, dProductivity );
      int iNumRigs = CalculateTotalNumberOfRigs( iNumProductionWells );
      _qProp["NumberOfConcurrentDrillingRigs"].Parse( iNumRigs );
      // Read back after storing, so the rig count used next is the one the property actually
      // holds.
      iNumRigs = _qProp["NumberOfConcurrentDrillingRigs"].ToInt();

      double dWellsPerRigPerYear = CalculateYearlyWellsDrilledPerRig( iNumProductionWells, iNumRigs );
      _qProp["TotalWellsDrilledPerRigPerYear"].Parse( dWellsPerRigPerYear );

      int iYearsToPlateau = CalculateYearsUntilPlateau( iNumProductionWells );
      // The plateau rate depends on the years to plateau from the initial well count.
      double dPlateauRate = PlateauRate( iYearsToPlateau );
      double dStoredPlateauRate;
      if ( MainProduct() )
      {
        QValue oilPlateauRate = _qProp["OilPlateauRate"];
        oilPlateauRate.Parse( dPlateauRate, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day );
        // The stored rate is read back so the wells below match what the property holds.
        dStoredPlateauRate = oilPlateauRate.ToDouble( QUnitID.Liquid_volume_flow_Thousand_barrels_per_day );
      }
      else
      {
        QValue gasPlateauRate = _qProp["GasPlateauRate"];
        gasPlateauRate.Parse( dPlateauRate, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day );
        dStoredPlateauRate = gasPlateauRate.ToDouble( QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day );
      }

      // Wells needed for the plateau rate as stored
      int iWellsForPlateau = Maths.RoundUp( dStoredPlateauRate * iNumProductionWells / dPlateauRate );
      int iAdjustedYearsToPlateau = CalculateYearsUntilPlateau( iWellsForPlateau );
      _qProp["YearsToPlateau"].Parse( iAdjustedYearsToPlateau, QUnitID.Time_Years );

      // Plateau duration reads the years to plateau and plateau rate just stored, and field life
      // reads both of them, so the order of these three steps is fixed.
      int iPlateauDuration = CalculatePlateauDuration();
      _qProp["PlateauDuration"].Parse( iPlateauDuration, QUnitID.Time_Years );

      int iFieldLife = CalculateFieldLife();
      _qProp["FieldLife"].Parse( iFieldLife, QUnitID.Time_Years );

      // Extents and pressure are refreshed with the current reserves and depth.
      CalculateResevoirExtents();
      CalculateReservoirPressure();
    }

    public bool CheckForConsitentLifeTimes ()
    {
      int fieldLife = _qProp["FieldLife"].ToInt();
      // Stops at the first locked profile whose length differs from FieldLife, after adjusting
      // FieldLife to that profile. Later profiles are not checked on that call.
      if ( !CheckProfileLifeTime( _qProp["OilProfile"], QUnitID.Liquid_volume_Millions_of_barrels, fieldLife ) )
      {
        return false;
      }
      if ( !CheckProfileLifeTime( _qProp["GasProfile"], QUnitID.Gas_standard_volume_Billions_standard_cubic_feet, fieldLife ) )
      {
        return false;
      }
      if ( !CheckProfileLifeTime( _qProp["ProducedWaterProfile"], QUnitID.Liquid_volume_Millions_of_barrels, fieldLife ) )
      {
        return false;
      }
      return true;
    }

    private bool CheckProfileLifeTime ( QValue profileProperty, QUnitID unit, int fieldLife_yr )
    {
      if ( profileProperty.IsLocked )
      {
        // Only locked profiles are checked. A mismatch forces FieldLife to the profile's length
        // and locks it. For example, a 15-year locked oil profile against a life of 11 sets 15.
        int profileLength = ( (double[]) profileProperty.ToArray( unit ) ).Length;
        if ( profileLength != fieldLife_yr )
        {
          _qProp["FieldLife"].ForceParse( profileLength, QUnitID.Time_Years );
          _qProp["FieldLife"].IsLocked = true;
          return false;
        }
      }
      return true;
    }

    public void CalculateResevoirExtents ()
    {
      double dReserves;
      if ( MainProduct() )
      {
        dReserves = _qProp["OilReserves"].ToDouble( _qUnitOilPrimaryProduct );
      }
      else
      {
        dReserves = _qProp["GasReserves"].ToDouble( _qUnitGasPrimaryProduct );
      }
      double gasDrainFactor = _qProp["GasDrainFactor"].ToDouble( _qUnitGasDrainageFactor );
      double oilDrainFactor = _qProp["OilDrainFactor"].ToDouble( _qUnitOilDrainageFactor );
      double drainFactor = MainProduct() ? oilDrainFactor : gasDrainFactor;

      // Length = √(2 × reserves / drainage factor), at least 2 km, and width is half the length,
      // so length × width = reserves / factor. For example, 100 / 10 gives 4.47 × 2.24 km, while
      // 10 MMbbl gives the 2 × 1 km minimum.
      _qProp["ResLength"].Parse( Math.Max( Math.Sqrt( dReserves * 2 / drainFactor ), 2 ), QUnitID.Length_Kilometres );
      _qProp["ResWidth"].Parse( _qProp["ResLength"].ToDouble( QUnitID.Length_Kilometres ) / 2, QUnitID.Length_Kilometres );
    }

    public void CalculateLiftTypes ()
    {
      bool offon = _qProp["OffOn"].ToBoolean();
      bool oil = MainProduct();
      // Only onshore oil fields carry lift settings; all other cases clear them, including the gas
      // lift pressure.
      if ( !offon & oil )
      {
        // ArtificialLift is written as false and read back. The branches below follow the value
        // read back.
        _qProp.Items( "ArtificialLift" ).Parse( false );
        bool artificialLift = _qProp.Items( "ArtificialLift" ).ToBoolean();
        if ( artificialLift )
        {
          _qProp.Items( "ArtificialLiftType" ).Parse( (int) ArtificialLiftType.GasLift );
        }

        bool gasLift = false;
        if ( _qProp.Items( "ArtificialLiftType" ).IsNull )
        {
          gasLift = false;
        }
        else
        {
          gasLift = _qProp.Items( "ArtificialLiftType" ).ToInt() == (int) ArtificialLiftType.GasLift;
        }

        if ( artificialLift )
        {
          if ( gasLift )
          {
            _qProp.Items( "WellLiftPumpType" ).ResetToNull();
            CalculateGasLiftFlowRate();
          }
          else
          {
            _qProp.Items( "GasLiftFlowRate" ).ResetToNull();
            double reservoirDepth_m = _qProp.Items( "ResDepthTop" ).ToDouble( QUnitID.Length_Metres );
            // Peak well flow per day in thousands becomes barrels per day for the pump limits. For
            // example, 2 kbpd becomes 2000 bpd.
            double averageFlowPerWell_bpd = _qProp.Items( "OilPeakWellFlow" ).ToDouble( QUnitID.Oil_well_peak_flow_Thousands_of_barrels_per_day ) * 1000;
            DrillingOnshorePumpType pumpType = GetDefaultPumpedWellType( reservoirDepth_m, averageFlowPerWell_bpd );
            _qProp.Items( "WellLiftPumpType" ).Parse( (int) pumpType );
          }
        }
        else
        {
          _qProp.Items( "ArtificialLiftType" ).ResetToNull();
          _qProp.Items( "WellLiftPumpType" ).ResetToNull();
          _qProp.Items( "GasLiftFlowRate" ).ResetToNull();
        }
      }
      else
      {
        _qProp.Items( "ArtificialLift" ).ResetToNull();
        _qProp.Items( "ArtificialLiftType" ).ResetToNull();
        _qProp.Items( "WellLiftPumpType" ).ResetToNull();
        _qProp.Items( "GasLiftFlowRate" ).ResetToNull();
        _qProp.Items( "GasLiftPressure" ).ResetToNull();
      }
    }

    public QValueList CalculateGasLiftFlowRate ()
    {
      // Reads the oil design rate in million barrels a day. For example, 28.3 kbpd is 0.0283.
      double oilDesignRate = _qProp.Items( "OilProductionDesignRate" ).ToDouble( QUnitID.Liquid_volume_flow_Million_barrels_per_day );
      // 600 scf per barrel. For example, 0.0283 × 600 ≈ 17 MMscfd.
      double gasLiftFlowRate = 600 * oilDesignRate;
      _qProp.Items( "GasLiftFlowRate" ).Parse( gasLiftFlowRate, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day );
      return new QValueList( _qProp["GasLiftFlowRate"] );
    }

    public DrillingOnshorePumpType GetDefaultPumpedWellType ( double reservoirDepth_m, double averageFlowPerWell_bpd )
    {
      DrillingOnshorePumpType pumpType = DrillingOnshorePumpType.DownholeHydraulic;
      // Database flags are checked in the order beam, downhole electric, downhole hydraulic. With
      // no flag set, the pump stays downhole hydraulic.
      if ( DbOnshore.GetItemAsBool( DataItem.OnshoreBeamPump ) )
      {
        pumpType = DrillingOnshorePumpType.Beam;
      }
      else if ( DbOnshore.GetItemAsBool( DataItem.OnshoreDownholeElectricPump ) )
      {
        pumpType = DrillingOnshorePumpType.DownholeElectric;
      }
      else if ( DbOnshore.GetItemAsBool( DataItem.OnshoreDownholeHydraulicPump ) )
      {
        pumpType = DrillingOnshorePumpType.DownholeHydraulic;
      }

      // A reservoir deeper than the beam and electric pump depth limit falls back to hydraulic.
      if ( pumpType == DrillingOnshorePumpType.Beam || pumpType == DrillingOnshorePumpType.DownholeElectric )
      {
        double maximumDepth_m = _projTechnicalGlobal.GetItem( DataItem.MaximumBeamOrElectricPumpDepth, QUnitID.Length_Metres );
        if ( reservoirDepth_m > maximumDepth_m )
        {
          pumpType = DrillingOnshorePumpType.DownholeHydraulic;
        }
      }

      // A beam pump whose well flow exceeds the beam flow limit becomes downhole electric. For
      // example, 2000 bpd over a lower limit switches the type.
      if ( pumpType == DrillingOnshorePumpType.Beam )
      {
        double maximumFlow_bpd = _projTechnicalGlobal.GetItem( DataItem.MaximumBeamPumpFlowrate, QUnitID.Liquid_volume_flow_Barrels_per_day );
        if ( averageFlowPerWell_bpd > maximumFlow_bpd )
        {
          pumpType = DrillingOnshorePumpType.DownholeElectric;
        }
      }

      return pumpType;
    }

    private QValueList CalculateSteamInjection ()
    {
      QValue steamInjection = _qProp["SteamInjection"];
      // Steam injection is not an option offshore, so the value is cleared there and set to false
      // onshore.
      if ( Offshore() )
      {
        steamInjection.ResetToNull();
      }
      else
      {
        steamInjection.Parse( false );
      }
      return new QValueList( steamInjection );
    }

    private QValueList CalculateGasInjectionRequired ()
    {
      bool gasInjectionByDefault = false;
      // Offshore oil fields default to gas injection when associated gas is strictly between 5 and
      // 200 MMscfd. For example, 28.3 is on and 3 is off.
      if ( Offshore() && MainProduct() )
      {
        double assocGasDesignRate = _qProp["AssociatedGasDesignRate"].ToDouble( QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day );
        if ( assocGasDesignRate > 5 && assocGasDesignRate < 200 )
        {
          gasInjectionByDefault = true;
        }
      }

      // An empty factor name means only the locked rate can turn injection on against the default.
      bool gasInjection = CalculateIsInjectionSelectedByDefault( gasInjectionByDefault, "GasInjectionRate", string.Empty );
      _qProp["GasInjection"].Parse( gasInjection );

      QValueList resultList = new QValueList( _qProp["GasInjection"] );
      // The injection rate and injector count follow the updated flag.
      resultList.Append( CalculateGasInjection() );
      return resultList;
    }

    public QValueList Recalculate ( QValue valueToRecalculate )
    {
      // Routes a changed value to the calculation that depends on it and returns the values that
      // calculation touched. Unknown names return an empty list.
      switch ( valueToRecalculate.Name )
      {
        case "FlowFactor" :
          return CalculateProductionFlows();
        case "ActualYearsToPlateau" :
        case "ActualPlateauDuration" :
        case "OilPeakRate" :
        case "GasPeakRate" :
        case "OilProductionDesignRate" :
        case "GasProductionDesignRate" :
          return CalculateProductionRate();
        case "AssociatedGasDesignRate" :
        case "AssociatedLiquidDesignRate" :
          return CalculateAssociatedRate();
        case "DesignOilWaterPercentage" :
          return CalculateDesignOilWaterPercentage();
        case "GrossLiquidsDesignRate" :
          return CalculateGrossLiquidsDesignRate();
        case "WaterInjection" :
        case "WaterInjectionRate" :
        case "WaterInjectionCapacityFactor" :
          return CalculateWaterInjection();
        case "NumberWaterInjectors" :
          return CalculateWaterInjectors();
        case "GasInjection" :
          return GasInjectionSelectionOrFlowrateIsChanging( true );
        case "GasInjectionRate" :
          return GasInjectionSelectionOrFlowrateIsChanging( false );
        case "NumberGasInjectors" :
          return CalculateGasInjectors();
        case "GasLiftFlowRate" :
          return CalculateGasLiftFlowRate();
        case "AverageSeawaterTemperature" :
          return CalculateAverageSeawaterTemperature();
        case "ResTemperature" :
          return CalculateReservoirTemperature();
        case "SteamInjection" :
          return CalculateSteamInjection();
        default :
          return new QValueList();
      }
    }

    private QValueList GasInjectionSelectionOrFlowrateIsChanging ( bool isInjectionSelectionChanging )
    {
      // Changing the selection, while the selection itself is unlocked, unlocks the rate so it can
      // be recalculated.
      if ( isInjectionSelectionChanging && !_qProp["GasInjection"].IsLocked )
      {
        _qProp["GasInjectionRate"].IsLocked = false;
      }

      QValueList resultList = new QValueList();
      resultList.Append( CalculateGasInjectionRequired() );
      resultList.Append( CalculateGasInjection() );
      return resultList;
    }

    #endregion

    #region Api
    /// <summary>
    /// Combo-box lists and display text for lift, pump and completion types, in the order they are
    /// added.
    /// </summary>
    public static class ListsUI
    {
      #region Pumped Well Types
      public static ListDictionary UIPumpedWellTypes()
      {
          // ListDictionary keeps insertion order, so the list shows beam, downhole electric,
          // downhole hydraulic.
          ListDictionary liste = new ListDictionary();

          liste.Add( DrillingOnshorePumpType.Beam, PumpedWellTypeStringEn( DrillingOnshorePumpType.Beam ) );
          liste.Add( DrillingOnshorePumpType.DownholeElectric, PumpedWellTypeStringEn( DrillingOnshorePumpType.DownholeElectric ) );
          liste.Add( DrillingOnshorePumpType.DownholeHydraulic, PumpedWellTypeStringEn( DrillingOnshorePumpType.DownholeHydraulic ) );
          return liste;
      }

      private const string PUMPEDWELL_DOWNHOLE_ELECTRIC = "Downhole electric";
      private const string PUMPEDWELL_DOWNHOLE_HYDRAULIC = "Downhole hydraulic";
      private const string PUMPEDWELL_BEAM = "Beam";

      private static string PumpedWellTypeStringEn ( DrillingOnshorePumpType type )
      {
        // Unknown enum values throw instead of returning empty text.
        switch ( type )
        {
          case DrillingOnshorePumpType.DownholeElectric :
            return PUMPEDWELL_DOWNHOLE_ELECTRIC;
          case DrillingOnshorePumpType.DownholeHydraulic :
            return PUMPEDWELL_DOWNHOLE_HYDRAULIC;
          case DrillingOnshorePumpType.Beam :
            return PUMPEDWELL_BEAM;
          default :
            throw new ArgumentOutOfRangeException( "type", type, "Unknown Drilling onshore pump type passed to PumpedWellTypeStringEn function." );
        }
      }

      #endregion Pumped Well Types


      #region Artificial Lift Types

      public static ListDictionary UIArtificialLiftTypes ()
      {
        // Lists gas lift before pumped.
        ListDictionary liste = new ListDictionary ();

        liste.Add( ArtificialLiftType.GasLift, ArtificialLiftTypeStringEn( ArtificialLiftType.GasLift ) );
        liste.Add( ArtificialLiftType.Pump, ArtificialLiftTypeStringEn( ArtificialLiftType.Pump ) );
        return liste;
      }

      private const string LIFTTYPE_GAS_LIFT = "Gas lift";
      private const string LIFTTYPE_PUMPED = "Pumped";

      private static string ArtificialLiftTypeStringEn ( ArtificialLiftType type )
      {
        switch ( type )
        {
          case ArtificialLiftType.GasLift :
            return LIFTTYPE_GAS_LIFT;
          case ArtificialLiftType.Pump :
            return LIFTTYPE_PUMPED;
          default :
            throw new ArgumentOutOfRangeException( "type", type, "Unknown artificial lift type passed to ArtificialLiftTypeStringEn function." );
        }
      }

      #endregion Artificial Lift Types

      #region Drilling/Completion Types

      /// <summary>
      /// Short string for display in table header
      /// </summary>
      public static string DrillingCompletionTypeStringEn ( DrillingCompletionType DrillCompletionType )
      {
        string retVal;
        // Short header text for the five standard completion types. The later enum members throw
        // here.
        switch ( DrillCompletionType )
        {
          case DrillingCompletionType.OpenHole :
            retVal = DRILLCOMPLETIONTYPEOPEN;
            break;
          case DrillingCompletionType.CasedHole :
            retVal = DRILLCOMPLETIONTYPECASED;
            break;
          case DrillingCompletionType.SlottedLiner :
            retVal = DRILLCOMPLETIONTYPESLOTTED;
            break;
          case DrillingCompletionType.GravelPack :
            retVal = DRILLCOMPLETIONTYPEGRAVEL;
            break;
          case DrillingCompletionType.FracPack :
            retVal = DRILLCOMPLETIONTYPEFRAC;
            break;
          default :
            throw new ArgumentOutOfRangeException( "DrillCompletionType", DrillCompletionType, "Unknown drilling completion type in DrillingCompletionTypeStringEn." );
        }
        return retVal;
      }

      private const string DRILLCOMPLETIONTYPEOPEN = "Open";
      private const string DRILLCOMPLETIONTYPECASED = "Cased";
      private const string DRILLCOMPLETIONTYPESLOTTED = "Slotted";
      private const string DRILLCOMPLETIONTYPEGRAVEL = "Gravel";
      private const string DRILLCOMPLETIONTYPEFRAC = "Frac";

      /// <summary>
      /// Strings for display in combo list
      /// </summary>
      public static ListDictionary UIDrillingCompletionTypes()
      {
        // Combo list of the five standard completion types, each shown with its short text.
        ListDictionary liste = new ListDictionary();
        liste.Add( DrillingCompletionType.OpenHole, DrillingCompletionTypeStringEn( DrillingCompletionType.OpenHole ) );
        liste.Add( DrillingCompletionType.CasedHole, DrillingCompletionTypeStringEn( DrillingCompletionType.CasedHole ) );
        liste.Add( DrillingCompletionType.SlottedLiner, DrillingCompletionTypeStringEn( DrillingCompletionType.SlottedLiner ) );
        liste.Add( DrillingCompletionType.GravelPack, DrillingCompletionTypeStringEn( DrillingCompletionType.GravelPack ) );
        liste.Add( DrillingCompletionType.FracPack, DrillingCompletionTypeStringEn( DrillingCompletionType.FracPack ) );
        return liste;
      }

      public const string DRILLCOMPLETIONTYPEFULLOPEN  = "Open hole";
      public const string DRILLCOMPLETIONTYPEFULLCASED  = "Cased hole";
      public const string DRILLCOMPLETIONTYPEFULLSLOTTED  = "Slotted liner";
      public const string DRILLCOMPLETIONTYPEFULLGRAVEL  = "Gravel pack";
      public const string DRILLCOMPLETIONTYPEFULLFRAC  = "Frac pack";

      public static DrillingCompletionType CompletionTypeEnum(string CompletionTypeString)
      {
        DrillingCompletionType retVal;
        // Maps only the short texts back to enum values. For example, "Cased" gives CasedHole,
        // while "Cased hole" throws.
        switch ( CompletionTypeString )
        {
          case DRILLCOMPLETIONTYPEOPEN:
            retVal = DrillingCompletionType.OpenHole;
            break;
          case DRILLCOMPLETIONTYPECASED:
            retVal = DrillingCompletionType.CasedHole;
            break;
          case DRILLCOMPLETIONTYPESLOTTED:
            retVal = DrillingCompletionType.SlottedLiner;
            break;
          case DRILLCOMPLETIONTYPEGRAVEL:
            retVal = DrillingCompletionType.GravelPack;
            break;
          case DRILLCOMPLETIONTYPEFRAC:
            retVal = DrillingCompletionType.FracPack;
            break;
          default:
            throw new ArgumentOutOfRangeException( "CompletionTypeString", CompletionTypeString, "Unknown drilling completion type in CompletionTypeEnum." );
        }
        return retVal;
      }

      public static string DrillingCompletionTypeFullStringEn ( DrillingCompletionType DrillCompletionType )
      {
        string retVal;
        // Full display text for the five standard completion types. Other members throw.
        switch ( DrillCompletionType )
        {
          case DrillingCompletionType.OpenHole:
            retVal = DRILLCOMPLETIONTYPEFULLOPEN;
            break;
          case DrillingCompletionType.CasedHole:
            retVal = DRILLCOMPLETIONTYPEFULLCASED;
            break;
          case DrillingCompletionType.SlottedLiner:
            retVal = DRILLCOMPLETIONTYPEFULLSLOTTED;
            break;
          case DrillingCompletionType.GravelPack:
            retVal = DRILLCOMPLETIONTYPEFULLGRAVEL;
            break;
          case DrillingCompletionType.FracPack:
            retVal = DRILLCOMPLETIONTYPEFULLFRAC;
            break;
          default:
            throw new ArgumentOutOfRangeException( "DrillCompletionType", DrillCompletionType, "Unknown drilling completion type in DrillingCompletionTypeFullStringEn." );
        }
        return retVal;
      }

      #endregion Drilling/Completion Types
    }
    #endregion

    #region class enums and constants

    /// <summary>
    /// Stored as an int in the ArtificialLiftType value. CalculateLiftTypes compares against
    /// GasLift as an int.
    /// </summary>
    public enum ArtificialLiftType
    {
      GasLift = 1,
      Pump = 2
    }

    /// <summary>
    /// The first five members are numbered 0 to 4 explicitly, and the rest continue from 5 to 12.
    /// Only the first five have text in ListsUI.
    /// </summary>
    public enum DrillingCompletionType
    {
      [EnumOptionTextAttribute("Open hole")] OpenHole = 0,
      [EnumOptionTextAttribute("Cased hole")] CasedHole = 1,
      [EnumOptionTextAttribute("Slotted liner")] SlottedLiner = 2,
      [EnumOptionTextAttribute("Gravel pack")] GravelPack = 3,
      [EnumOptionTextAttribute("Frac pack")] FracPack = 4,
      [EnumOptionTextAttribute("Single")] Single,
      [EnumOptionTextAttribute("Monobore dual")] MonoboreDual,
      [EnumOptionTextAttribute("Dual cells")] DualCells,
      [EnumOptionTextAttribute("Dual parallel")] DualParallel,
      [EnumOptionTextAttribute("Tieback")] Tieback,
      [EnumOptionTextAttribute("Water injection")] WaterInjection,
      [EnumOptionTextAttribute("Vertical")] Vertical,
      [EnumOptionTextAttribute("Multilateral satellite")] MultiLateralSatellite
    }

    /// <summary>
    /// Stored as an int in WellLiftPumpType by CalculateLiftTypes.
    /// </summary>
    public enum DrillingOnshorePumpType
    {
      Beam = 85,
      DownholeElectric = 95,
      DownholeHydraulic = 105
    }


    /// <summary>
    /// Field-level temperature adapter. It answers from this profile's properties through the base
    /// class's _fieldLevelProperties.
    /// </summary>
    private class ProfileFluidTemperatureAdapter : FluidTemperatureAdapter
    {
      public ProfileFluidTemperatureAdapter ( QProperties fieldLevelProperties ) : base(fieldLevelProperties)
      {
      }

      public override double PressureForJtCoefficientMpa
      {
        get
        {
          // Returns 3 MPa for oil cases and 8 MPa for gas cases.
          double retVal;
          if ( IsOilCase )
          {
            retVal = 3;
          }
          else
          {
            retVal = 8;
          }
          return retVal;
        }
      }

      public override double AverageEnvironmentTempDegC ()
      {
        double max = _fieldLevelProperties["MaxMonthlyAmbientTemperature"].ToDouble( QUnitID.Temperature_Degrees_Centigrade );
        double min = _fieldLevelProperties["MinMonthlyAmbientTemperature"].ToDouble( QUnitID.Temperature_Degrees_Centigrade );
        // Mean of the monthly maximum and minimum ambient temperatures. For example, 30 and 10 °C
        // give 20 °C.
        return ( max + min ) / 2.0;
      }

      public override double ReservoirTemperature(QUnitID returnTempUnitId)
      {
        // Returns the stored reservoir temperature, converted to whatever unit the caller asks
        // for.
        return _fieldLevelProperties["ResTemperature"].ToDouble( returnTempUnitId );
      }
    }

  

    /// <summary>
    /// Property name constants passed to InitPropertiesType with the XML definitions. Each string
    /// matches the name used with the indexer elsewhere in this class.
    /// </summary>
    public static class PropertyName
    {
      public const string QuestorVersionNumber  = "QuestorVersionNumber" ;
      public const string ProjectName  = "ProjectName";
      public const string ScenarioName  = "ScenarioName";
      public const string Region  = "Region";
      public const string Country  = "Country";
      public const string Basin  = "Basin";
      public const string BasinID  = "BasinID";
      public const string ConceptCreated  = "ConceptCreated";
      public const string OffshoreContractingStrategy  = "OffshoreContractingStrategy";
      public const string OnshoreContractingStrategy  = "OnshoreContractingStrategy";
      public const string OffOn  = "OffOn";
      public const string MainProduct  = "MainProduct";
      public const string OilReserves  = "OilReserves";
      public const string GasReserves  = "GasReserves";
      public const string GOR  = "GOR";
      public const string LGR  = "LGR";
      public const string GorCalculated  = "GorCalculated";
      public const string LgrCalculated  = "LgrCalculated";
      public const string ResDepthTop  = "ResDepthTop";
      public const string NetThick  = "NetThick";
      public const string ResPressure  = "ResPressure";
      public const string ResTemperature  = "ResTemperature";
      public const string ResLength  = "ResLength";
      public const string ResWidth  = "ResWidth";
      public const string OilWellProd  = "OilWellProd";
      public const string OilWellProdSetting  = "OilWellProdSetting";
      public const string GasWellProd  = "GasWellProd";
      public const string GasWellProdSetting  = "GasWellProdSetting";
      public const string GasPeakWellFlow  = "GasPeakWellFlow";
      public const string GasPeakWellFlowSetting  = "GasPeakWellFlowSetting";
      public const string OilPeakWellFlow  = "OilPeakWellFlow";
      public const string OilPeakWellFlowSetting  = "OilPeakWellFlowSetting";
      public const string OilDensity  = "OilDensity";
      public const string CO2Content  = "CO2Content";
      public const string H2SContent  = "H2SContent";
      public const string WaterDepth  = "WaterDepth";
      public const string GasMW = "GasMW";
      public const string AverageSeawaterTemperature = "AverageSeawaterTemperature";
      public const string MinMonthlyAmbientTemperature = "MinMonthlyAmbientTemperature";
      public const string MaxMonthlyAmbientTemperature = "MaxMonthlyAmbientTemperature";
      public const string ElectricalGenerationEmissions = "ElectricalGenerationEmissions";
      public const string OilProfile  = "OilProfile";
      public const string GasProfile  = "GasProfile";
      public const string DistanceToInfrastructure  = "DistanceToInfrastructure";
      public const string MaximumDrillingStepout  = "MaximumDrillingStepout";
      public const string LongestDrillingStepout  = "LongestDrillingStepout";
      public const string DrillingCentres  = "DrillingCentres";
      public const string DrillingCentresCols  = "DrillingCentresCols";
      public const string DrillingCentresRows  = "DrillingCentresRows";
      public const string DrillingCompletionType  = "DrillingCompletionType";
      public const string ConceptID  = "ConceptID";
      public const string ConceptName  = "ConceptName";
      public const string ConceptDescription  = "ConceptDescription";
      public const string PrimaryExportMethodID  = "PrimaryExportMethodID";
      public const string PrimaryExportMethodText  = "PrimaryExportMethodText";
      public const string FieldLevelPrimaryDistanceToDP  = "FieldLevelPrimaryDistanceToDP";
      public const string PrimaryDistanceToDP  = "PrimaryDistanceToDP";
      public const string SecondaryExportMethodID  = "SecondaryExportMethodID";
      public const string SecondaryExportMethodText  = "SecondaryExportMethodText";
      public const string SecondaryDistanceToDP  = "SecondaryDistanceToDP";
      public const string DistanceToWellhead  = "DistanceToWellhead";
      public const string ReservoirPressureDepthRatio  = "ReservoirPressureDepthRatio";
      public const string OffshoreTechnicalDBName  = "OffshoreTechnicalDBName";
      public const string OnshoreTechnicalDBName  = "OnshoreTechnicalDBName";
      public const string UnitSet_BuiltIn = "UnitSet_BuiltIn";
      public const string UnitSet_Custom = "UnitSet_Custom";
      public const string OilPlateauRate  = "OilPlateauRate";
      public const string GasPlateauRate  = "GasPlateauRate";
      public const string OilPeakRate  = "OilPeakRate";
      public const string GasPeakRate  = "GasPeakRate";
      public const string OilProductionDesignRate  = "OilProductionDesignRate";
      public const string GasProductionDesignRate  = "GasProductionDesignRate";
      public const string AssociatedGasDesignRate  = "AssociatedGasDesignRate";
      public const string AssociatedLiquidDesignRate  = "AssociatedLiquidDesignRate";
      public const string GrossLiquidsDesignRate  = "GrossLiquidsDesignRate";
      public const string OnstreamDays  = "OnstreamDays";
      public const string GasInjection  = "GasInjection";
      public const string WaterInjection  = "WaterInjection";
      public const string YearsToPlateau  = "YearsToPlateau";
      public const string PlateauDuration  = "PlateauDuration";
      public const string NumberOfConcurrentDrillingRigs  = "NumberOfConcurrentDrillingRigs";
      public const string TotalWellsDrilledPerRigPerYear  = "TotalWellsDrilledPerRigPerYear";
      public const string ActualOilReserves  = "ActualOilReserves";
      public const string ActualGasReserves  = "ActualGasReserves";
      public const string ActualYearsToPlateau  = "ActualYearsToPlateau";
      public const string ActualPlateauDuration  = "ActualPlateauDuration";
      public const string TimePeriod  = "TimePeriod";
      public const string FieldLife  = "FieldLife";
      public const string FlowFactor = "FlowFactor";
      public const string GasInjectionRate = "GasInjectionRate";
      public const string WaterInjectionRate = "WaterInjectionRate";
      public const string NumberProducingWells  = "NumberProducingWells";
      public const string NumberGasInjectors  = "NumberGasInjectors";
      public const string NumberWaterInjectors  = "NumberWaterInjectors";
      public const string GasInjectionFactor  = "GasInjectionFactor";
      public const string WaterInjectionFactor  = "WaterInjectionFactor";
      public const string WaterInjectionCapacityFactor  = "WaterInjectionCapacityFactor";
      public const string AutoCheck  = "AutoCheck";
      public const string OilDrainFactor  = "OilDrainFactor";
      public const string GasDrainFactor  = "GasDrainFactor";
      public const string MaximumFieldLife  = "MaximumFieldLife";
      public const string DesignWellheadPressure  = "DesignWellheadPressure";
      public const string FlowingWellheadPressure  = "FlowingWellheadPressure";
      public const string FlowingWellheadTemperature  = "FlowingWellheadTemperature";
      public const string GasLiftPressure  = "GasLiftPressure";
      public const string WaterInjectionPressure = "WaterInjectionPressure";
      public const string GasInjectionPressure = "GasInjectionPressure";
      public const string Terrain = "Terrain";
      public const string WaxyCrude = "WaxyCrude";
      public const string MaximumWellDeviation = "MaximumWellDeviation";
      public const string ArtificialLift = "ArtificialLift";
      public const string ArtificialLiftType = "ArtificialLiftType";
      public const string WellLiftPumpType = "WellLiftPumpType";
      public const string GasLiftFlowRate = "GasLiftFlowRate";
      public const string SteamInjection = "SteamInjection";
      public const string Elevation = "Elevation";
      public const string OilExportMethodID = "OilExportMethodID";
      public const string OilExportMethodText = "OilExportMethodText";
      public const string GasExportMethodID = "GasExportMethodID";
      public const string GasExportMethodText = "GasExportMethodText";
      public const string NGLExportMethodID = "NGLExportMethodID";
      public const string NGLExportMethodText = "NGLExportMethodText";
      public const string LPGExportMethodID = "LPGExportMethodID";
      public const string LPGExportMethodText = "LPGExportMethodText";
      public const string GasolineExportMethodID = "GasolineExportMethodID";
      public const string GasolineExportMethodText = "GasolineExportMethodText";
      public const string WaterDisposalMethodID = "WaterDisposalMethodID";
      public const string WaterDisposalMethodText = "WaterDisposalMethodText";
      public const string WaterImportMethodID = "WaterImportMethodID";
      public const string WaterImportMethodText = "WaterImportMethodText";
      public const string NumberWellpadGroups = "NumberWellpadGroups";
      public const string NumberManifolds = "NumberManifolds";
      public const string DistanceWGtoPS = "DistanceWGtoPS";
      public const string DistanceWGtoManifold = "DistanceWGtoManifold";
      public const string DistanceToTerminalInland = "DistanceToTerminalInland";
      public const string DistanceToTerminalCoastal = "DistanceToTerminalCoastal";
      public const string DistanceToGasExport = "DistanceToGasExport";
      public const string DistanceToWaterDisposal = "DistanceToWaterDisposal";
      public const string DistanceToWaterSource = "DistanceToWaterSource";
      public const string DistanceFieldCentreToExistingProductionStation = "DistanceFieldCentreToExistingProductionStation";
      public const string FlowlineLengthBeforeManifolding = "FlowlineLengthBeforeManifolding";
      public const string DistanceToPipelineTieIn = "DistanceToPipelineTieIn";
      public const string Infrastructure = "Infrastructure";
      public const string ProductionFacilityRequired = "ProductionFacilityRequired";
      public const string DefaultUnlockedOilReserves = "DefaultUnlockedOilReserves";
      public const string DefaultUnlockedGasReserves = "DefaultUnlockedGasReserves";
      public const string DefaultUnlockedGOR = "DefaultUnlockedGOR";
      public const string DefaultUnlockedLGR = "DefaultUnlockedLGR";
      public const string DefaultUnlockedResDepthTop = "DefaultUnlockedResDepthTop";
      public const string DefaultUnlockedResPressure = "DefaultUnlockedResPressure";
      public const string DefaultUnlockedWaterDepth = "DefaultUnlockedWaterDepth";
      public const string DefaultUnlockedOilDensity = "DefaultUnlockedOilDensity";
      public const string DefaultUnlockedCO2Content = "DefaultUnlockedCO2Content";
      public const string DefaultUnlockedH2SContent = "DefaultUnlockedH2SContent";
      public const string DefaultUnlockedOilWellProdLow = "DefaultUnlockedOilWellProdLow";
      public const string DefaultUnlockedOilWellProdMedium = "DefaultUnlockedOilWellProdMedium";
      public const string DefaultUnlockedOilWellProdHigh = "DefaultUnlockedOilWellProdHigh";
      public const string DefaultUnlockedOilWellProdSetting = "DefaultUnlockedOilWellProdSetting";
      public const string DefaultUnlockedOilPeakWellFlowLow = "DefaultUnlockedOilPeakWellFlowLow";
      public const string DefaultUnlockedOilPeakWellFlowMedium = "DefaultUnlockedOilPeakWellFlowMedium";
      public const string DefaultUnlockedOilPeakWellFlowHigh = "DefaultUnlockedOilPeakWellFlowHigh";
      public const string DefaultUnlockedOilPeakWellFlowSetting = "DefaultUnlockedOilPeakWellFlowSetting";
      public const string DefaultUnlockedGasWellProdLow = "DefaultUnlockedGasWellProdLow";
      public const string DefaultUnlockedGasWellProdMedium = "DefaultUnlockedGasWellProdMedium";
      public const string DefaultUnlockedGasWellProdHigh = "DefaultUnlockedGasWellProdHigh";
      public const string DefaultUnlockedGasWellProdSetting = "DefaultUnlockedGasWellProdSetting";
      public const string DefaultUnlockedGasPeakWellFlowLow = "DefaultUnlockedGasPeakWellFlowLow";
      public const string DefaultUnlockedGasPeakWellFlowMedium = "DefaultUnlockedGasPeakWellFlowMedium";
      public const string DefaultUnlockedGasPeakWellFlowHigh = "DefaultUnlockedGasPeakWellFlowHigh";
      public const string DefaultUnlockedGasPeakWellFlowSetting = "DefaultUnlockedGasPeakWellFlowSetting";
      public const string DefaultUnlockedMinMonthlyAmbientTemperature = "DefaultUnlockedMinMonthlyAmbientTemperature";
      public const string DefaultUnlockedMaxMonthlyAmbientTemperature = "DefaultUnlockedMaxMonthlyAmbientTemperature";
      public const string DefaultUnlockedElectricalGenerationEmissions = "DefaultUnlockedElectricalGenerationEmissions";
      public const string InitialWaterCut = "InitialWaterCut";
      public const string DesignOilWaterPercentage = "DesignOilWaterPercentage";
      public const string MaximumProducedWaterPercentage = "MaximumProducedWaterPercentage";
      public const string ProducedWaterProfile = "ProducedWaterProfile";
      public const string BoeOilEquivalent = "BoeOilEquivalent";
      public const string BoeCondensateEquivalent = "BoeCondensateEquivalent";
      public const string BoeGasEquivalent = "BoeGasEquivalent";
    }

    #endregion

  }
}
