using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using RalnoTo.Questor.Core;
using System.Windows.Forms;

namespace RalnoTo.Questor.Core.Application
{
  /// <summary>
  /// provides access to folder locations (Directories) for project, contracting strategy, unit set and user defined components
  /// </summary>
  public static class UserData
  {
    /// <summary>
    /// All keys below live in one user-scope settings file, so each key name must be unique across
    /// the whole class.
    /// </summary>
    private const string UserDataCompanyFolder              = "ValvaLor";
    private const string _cPATH_PROJECTS                    = @"\ValvaLor\QUE$TOR\Projects";
    private const string _cPATH_CONTRACTING_STRATEGIES      = @"\ValvaLor\QUE$TOR\Procurement Strategies";
    private const string _cPATH_TECHNICAL_DATABASE_USER     = @"\ValvaLor\QUE$TOR\Technical Databases";
    private const string _cPATH_OTHER_DATA                  = @"\ValvaLor\QUE$TOR";

    private const string OtherDataCompanyFolder             = "GARRALIN";
    private const string _cPATH_USERDEFINED_COMPONENTS      = @"\GARRALIN\QUE$TOR\User Defined Components";
    private const string _cPATH_DECOMM_SCENARIOS            = @"\GARRALIN\QUE$TOR\Decomm Scenarios";
    private const string _cPATH_CUSTOM_EQUIPMENT            = @"\GARRALIN\QUE$TOR\Custom Equipment";
    private const string _cPATH_UNIT_SETS                   = @"\GARRALIN\QUE$TOR\Unit Sets";

    private const string _cQUESTOR_SETTINGS_FILE            = "QUE$TOR.settings";
    private const string _cPROJECT_COSTS_DEFAULTS_FILE      = "QUE$TOR.ProjectCosts.settings";

    private const string _cSETTING_CONTRACTING_STRATEGY_PATH            = "ContractingStrategyPath";
    private const string _cSETTING_TECHNICAL_DATABASE_USER_PATH         = "TechnicalDatabaseUserPath";
    private const string _cSETTING_CONTRACTING_STRATEGY_LAST_USED_NAME  = "ContractingStrategyLastUsed";
    private const string _cSETTING_PROJECT_PATH                         = "ProjectPath";
    private const string _cSETTING_UNIT_SET_PATH                        = "UnitSetPath";
    private const string _cSETTING_USERDEFINED_COMPONENTS_PATH          = "UserDefinedComponentsPath";
    private const string _cSETTING_OTHER_DATA_PATH  = "OtherDataPath";
    private const string _cSETTING_CUSTOM_EQUIPMENT_PATH = "CustomEquipmentPath";
    private const string _cSETTING_DECOMM_SCENARIOS_PATH = "DecommScenariosPath";


    private const string _cSETTING_QUESTOR_USER_NAME    = "UserName";
    private const string _csSETTING_BUILTIN_UNITS_ID    = "InbuiltUnitsID";
    private const string _csSETTING_USER_DEF_UNITS_PATH = "UserDefinedUnitsPath";
    private const string _csSETTING_UNITS_SET_BUILTIN   = "InbuiltUnitSelected";
    private const string _csSETTING_OIL_CASE            = "OilCase";

    private const string _csSETTING_WELCOME_CHOICE      = "WelcomeChoice";
    private const string _csSETTING_PROJECT_COST_DEFAULTS  = "ProjectCostsDefaults";

    private const string _csSETTING_GHOST_DRILL_OFF_CAPEX       = "GhostDrillOffshoreCapex";
    private const string _csSETTING_GHOST_DRILL_OFF_OPEX        = "GhostDrillOffshoreOpex";
    private const string _csSETTING_GHOST_DRILL_OFF_DECOMM      = "GhostDrillOffshoreDecomm";
    private const string _csSETTING_GHOST_DRILL_ON_CAPEX        = "GhostDrillOnshoreCapex";
    private const string _csSETTING_GHOST_DRILL_ON_OPEX         = "GhostDrillOnshoreOpex";
    private const string _csSETTING_GHOST_DRILL_ON_DECOMM       = "GhostDrillOnshoreDecomm";

    private const string _csSETTING_CONTINGENCY_OPTION      = "ContingencyOption";
    private const string _csSETTING_CONTINGENCY_FIXED_VALUE = "ContingencyFixedValue";

    /// <summary>
    /// GetDocumentsFolder returns the path stored in the setting or, if there is none,
    /// the default path '<My Documents><subFolder>', and makes sure the folder exists
    /// 1. GARRALIN\QUE$TOR\User Defined Components
    /// 2. GARRALIN\QUE$TOR\Decomm Scenarios, Custom Equipment and Unit Sets
    /// </summary>
    /// <returns>The folder path</returns>
    private static string GetDocumentsFolder(string setting, string subFolder)
    {
      // A stored path is also created, so callers always get an existing folder or an
      // ApplicationException, never a missing folder.
      string path = QSettings.ReadSingleSetting(QSettingType.User, _cQUESTOR_SETTINGS_FILE, setting, string.Empty);
      if (path == string.Empty)
      {
        // subFolder begins with a backslash and the Documents path has none at the end, so plain
        // concatenation gives for example '<Documents>' + '\A\B\Unit Sets' = '<Documents>\A\B\Unit
        // Sets' (with the platform's separator).
        path = GetMyDocumentsFolder() + subFolder.Replace('\\', Path.DirectorySeparatorChar);
        EnsurePathExists(path, "Cannot create path '" + path + "'.", doThrowError: true);
      }
      else
      {
        EnsurePathExists(path, "Cannot create path for <QUE$TOR.settings> for " + setting + ".", doThrowError: true);
      }

      return path;
    }//GetDocumentsFolder

    /// <summary>
    /// GetDocumentsBrowseableFolder The values for project path, contracting strategies, technical databases and other data
    /// as opposed to the User Defined Components etc in 'GARRALIN\QUE$TOR\' the following settings are used
    /// "ProjectPath"
    /// "ContractingStrategyPath"
    /// "TechnicalDatabaseUserPath"
    /// "OtherDataPath"
    /// </summary>
    /// <returns>setting path or a known user documents path to project, procstrat folders</returns>
    private static string GetDocumentsBrowseableFolder(string setting, string subFolder)
    {
      // Unlike GetDocumentsFolder, a stored path is returned as it is, without creating or
      // checking it; only the default folder under Documents is created.
      string path = QSettings.ReadSingleSetting(QSettingType.User, _cQUESTOR_SETTINGS_FILE, setting, string.Empty);
      if (path == string.Empty)
      {
        string sMyFiles = GetMyDocumentsFolder();
        // if for whatever reason the save path is not available reset to the users 'My Documents'
        path = sMyFiles + subFolder.Replace('\\', Path.DirectorySeparatorChar);
        try
        {
          // Creation failures are ignored here, so the default path is returned even if the folder
          // could not be made; callers must cope with a missing folder.
          EnsurePathExists(path, "GetSettingFolder: " + setting + " " + subFolder, doThrowError: false);
        }
        catch (Exception ex)
        {
          path = sMyFiles;
          Console.WriteLine(string.Format("Error: GetSettingFolder {0} {1}", setting, ex));
        }
      }
      return path;
    }//GetDocumentsBrowseableFolder

    private static string GetMyDocumentsFolder()
    {
      return Environs.GetFolderPath(Environment.SpecialFolder.Personal);
    }

    private static void EnsurePathExists(string path, string errorMsg, bool doThrowError = true)
    {
      try
      {
        // CreateDirectory does nothing if the folder already exists and creates any missing parent
        // folders, so every lookup may call this.
        Directory.CreateDirectory(path);
      }
      catch (Exception ex)
      {
        // With doThrowError false, a failure leaves no trace and the caller carries on with the
        // path.
        if (doThrowError)
          throw new ApplicationException(errorMsg, ex);
      }
    }

    public static bool GetProjectCostDefaults()
    {
      return QSettings.ReadSingleSetting(QSettingType.User, _cQUESTOR_SETTINGS_FILE, _csSETTING_PROJECT_COST_DEFAULTS, false);
    }

    public static string GetProjectCostUserDefaultsFile()
    {
      // Lives in the user settings folder beside the main settings file, under its own file name.
      return Path.Combine(QSettings.GetUserSettingsFolder(), _cPROJECT_COSTS_DEFAULTS_FILE);
    }

    public static int GetWelcomeChoiceSelection()
    {
      // Defaults to 1 when no choice has been saved; the setter's remarks give 1 to 3 as the
      // expected range.
      return Convert.ToInt32(QSettings.ReadSingleSetting(QSettingType.User, _cQUESTOR_SETTINGS_FILE, _csSETTING_WELCOME_CHOICE, 1));
    }

    /// <summary>
    /// Get the project folder
    /// </summary>
    /// <returns>The path to the default project folder</returns>
    public static string GetProjectFolder()
    {
      return GetDocumentsBrowseableFolder(_cSETTING_PROJECT_PATH, _cPATH_PROJECTS);
    }

    /// <summary>
    /// Gets Contracting Strategy Directory
    /// </summary>
    /// <returns>The path to the default contracting strategy folder</returns>
    public static string GetContractingStrategyFolder()
    {
      return GetDocumentsBrowseableFolder(_cSETTING_CONTRACTING_STRATEGY_PATH, _cPATH_CONTRACTING_STRATEGIES);
    }

    /// <summary>
    /// GetContractingStrategyLastUsedName returns the setting string for the last used contracting strategy
    /// </summary>
    /// <returns>string name of the contracting strategy last used. Calling function needs to cope with an empty string</returns>
    public static string GetContractingStrategyLastUsedName()
    {
      // Returns an empty string when no strategy has been stored.
      return QSettings.ReadSingleSetting(QSettingType.User, _cQUESTOR_SETTINGS_FILE, _cSETTING_CONTRACTING_STRATEGY_LAST_USED_NAME, string.Empty);
    }

    /// <summary>
    /// Gets user technical database path setting. If the setting is blank
    /// a default 'known' path is returned
    /// </summary>
    /// <returns>Path to the path</returns>
    public static string GetTechnicalDatabaseUserFolder()
    {
      return GetDocumentsBrowseableFolder(_cSETTING_TECHNICAL_DATABASE_USER_PATH, _cPATH_TECHNICAL_DATABASE_USER);
    }

    /// <summary>
    /// Gets the full path to the technical database templates. This is fixed and NOT configurable
    /// by the user
    /// </summary>
    /// <returns>A full path to the technical database (Excel) template folder</returns>
    public static string GetTechnicalDatabaseTemplateFolder()
    {
      // Fixed under the executing assembly's folder and not read from settings, so
      // SetTechnicalDatabaseUserFolder has no effect on it.
      return Path.Combine(ApplicationInfo.GetAssemblyPath(Assembly.GetExecutingAssembly()), "TechData");
    }

    /// <summary>
    /// Gets the User Defined Components Directory
    /// </summary>
    public static string GetUserDefinedComponentFolder()
    {
      return GetDocumentsFolder(_cSETTING_USERDEFINED_COMPONENTS_PATH, _cPATH_USERDEFINED_COMPONENTS);
    }

    /// <summary>
    /// Gets the Decomm Scenarios Directory
    /// </summary>
    public static string GetDecommScenariosFolder()
    {
      return GetDocumentsFolder(_cSETTING_DECOMM_SCENARIOS_PATH, _cPATH_DECOMM_SCENARIOS);
    }

    /// <summary>
    /// Gets the Custom Equipment Library Directory
    /// Subfolder per 'component'
    /// </summary>
    /// <returns>Complete path '<Custom Equipment folder>\<component>'</returns>
    public static string GetCustomEquipmentLibraryFolder(string component)
    {
      // The base folder is created by GetDocumentsFolder first, then the per-component subfolder;
      // a failure at either step throws ApplicationException.
      string path = Path.Combine(GetDocumentsFolder(_cSETTING_CUSTOM_EQUIPMENT_PATH, _cPATH_CUSTOM_EQUIPMENT), component);
      EnsurePathExists(path, "Cannot create path for '\\GARRALIN\\QUE$TOR\\Custom Equipment'.", doThrowError: true);
      return path;
    }

    /// <summary>
    /// Gets the Unit Set Folder
    /// </summary>
    public static string GetUnitSetFolder()
    {
      return GetDocumentsFolder(_cSETTING_UNIT_SET_PATH, _cPATH_UNIT_SETS);
    }

    /// <summary>
    /// Gets the Other Output path setting. If the setting is blank
    /// a default 'known' path is returned
    /// </summary>
    /// <returns>Path to the path</returns>
    public static string GetOtherDataFolder()
    {
      return GetDocumentsBrowseableFolder(_cSETTING_OTHER_DATA_PATH, _cPATH_OTHER_DATA);
    }

    /// <summary>
    /// Gets the BuiltInUnitSet for this user. The enum value is stored in the config file.
    /// </summary>
    /// <returns>The user's preferred built in unit set.</returns>
    public static BuiltInUnitSet GetUnitSetBuiltIn()
    {
      // 0 is the value read when no id has been saved.
      int id    = QSettings.ReadSingleSetting(QSettingType.User, _cQUESTOR_SETTINGS_FILE, _csSETTING_BUILTIN_UNITS_ID, 0);
      BuiltInUnitSet retVal = BuiltInUnitSet.NotSet;

      try
      {
        retVal = (BuiltInUnitSet)id;
      }
      catch
      {
        return BuiltInUnitSet.NotSet;
      }

      return retVal;
    }

    /// <summary>
    /// Gets the path to the User Defined Unit Set file for the user (or an empty string).
    /// </summary>
    /// <returns>Full path to the file or an empty string.</returns>
    public static string GetUnitSetUserDefined()
    {
      string path = QSettings.ReadSingleSetting(QSettingType.User, _cQUESTOR_SETTINGS_FILE, _csSETTING_USER_DEF_UNITS_PATH, string.Empty);

      // File.Exists is false for an empty or stale path, so a file that has been moved or deleted
      // reads as no user-defined set.
      return File.Exists(path) ? path : string.Empty;
    }

    /// <summary>
    /// Gets whether or not the selected unit set is the built in set for the user.
    /// </summary>
    /// <returns>True if the selected set is built in; false if no set has been selected or it is a user-defined set.</returns>
    public static bool GetUnitSetBuiltInSelected()
    {
      // Defaults to true, so a new user starts on the built-in set.
      return QSettings.ReadSingleSetting(QSettingType.User, _cQUESTOR_SETTINGS_FILE, _csSETTING_UNITS_SET_BUILTIN, true);
    }

    /// <summary>
    /// Gets the option selecting the default case for the user.
    /// </summary>
    /// <returns>The default case for the user.</returns>
    public static bool GetOilCaseIsDefault()
    {
      // True unless the user has saved false, which the setter describes as the cost case.
      return QSettings.ReadSingleSetting(QSettingType.User, _cQUESTOR_SETTINGS_FILE, _csSETTING_OIL_CASE, true);
    }

    /// <summary>
    /// Retrieves the last user name used, if found, or the user login name by default.
    /// </summary>
    /// <returns>User name.</returns>
    public static string GetUserName()
    {
      // The login name is only the fallback; a name saved with SetUserName takes its place.
      string userName = System.Environment.UserName;
      userName = QSettings.ReadSingleSetting(QSettingType.User, _cQUESTOR_SETTINGS_FILE, _cSETTING_QUESTOR_USER_NAME, userName);

      return userName;
    }

    /// <summary>
    /// An unknown component type reads as not ghosted, while SetGhostSetting throws for the same
    /// input; an unknown ghost option throws in both.
    /// </summary>
    public static bool GetGhostSetting(string ComponentType, GhostedOption GhostOption)
    {
      bool value;
      switch (ComponentType)
      {
        case ModularComponentSubType.Drilling:
          value = QSettings.ReadSingleSetting(QSettingType.User, _cQUESTOR_SETTINGS_FILE, GetOffshoreDrillingGhostSettingName(GhostOption), false);
          break;
        case ModularComponentSubType.DrillingOnshore:
          value = QSettings.ReadSingleSetting(QSettingType.User, _cQUESTOR_SETTINGS_FILE, GetOnshoreDrillingGhostSettingName(GhostOption), false);
          break;
        default:
          value = false;
          break;
      }

      return value;
    }

    /// <summary>
    /// Each ghost option maps to its own key, so a new GhostedOption member needs a new key here
    /// and in the onshore mapping, or it throws.
    /// </summary>
    private static string GetOffshoreDrillingGhostSettingName(GhostedOption ghostOption)
    {
      switch (ghostOption)
      {
        case GhostedOption.Capex:
          return _csSETTING_GHOST_DRILL_OFF_CAPEX;

        case GhostedOption.Opex:
          return _csSETTING_GHOST_DRILL_OFF_OPEX;

        case GhostedOption.Decommissioning:
          return _csSETTING_GHOST_DRILL_OFF_DECOMM;

        default:
          throw new ArgumentOutOfRangeException("ghostOption", ghostOption, "Unknown ghosted option requested for offshore");
      }
    }


    private static string GetOnshoreDrillingGhostSettingName(GhostedOption ghostOption)
    {
      switch (ghostOption)
      {
        case GhostedOption.Capex:
          return _csSETTING_GHOST_DRILL_ON_CAPEX;

        case GhostedOption.Opex:
          return _csSETTING_GHOST_DRILL_ON_OPEX;

        case GhostedOption.Decommissioning:
          return _csSETTING_GHOST_DRILL_ON_DECOMM;

        default:
          throw new ArgumentOutOfRangeException("ghostOption", ghostOption, "Unknown ghosted option requested for onshore");
      }
    }


    /// <summary>
    /// Generalized contingency option. The value is an index into the shown options.
    /// </summary>
    public static int GetContingencyOption()
    {
      // QuestorSettingsFilename is the same file the static readers use, so both kinds of access
      // share one set of keys.
      QSettings settings = new QSettings(QSettingType.User, QuestorSettingsFilename);

      // The value is an index into the options shown, so the order of those options must stay
      // stable.
      return settings.GetSetting(_csSETTING_CONTINGENCY_OPTION, 0);
    }

    public static double GetContingencyFixedValue()
    {
      QSettings settings = new QSettings(QSettingType.User, QuestorSettingsFilename);

      // 20 is returned until the user saves a fixed value.
      return settings.GetSetting(_csSETTING_CONTINGENCY_FIXED_VALUE, 20.0);
    }

    /// <summary>
    /// Sets whether or not the user has enabled the application of recommended project cost defaults.
    /// </summary>
    /// <param name="value">The value chosen init user.</param>
    public static void SetProjectCostDefaults(bool value)
    {
      QSettings.WriteSingleSetting(QSettingType.User, _cQUESTOR_SETTINGS_FILE, _csSETTING_PROJECT_COST_DEFAULTS, value);
    }

    /// <summary>
    /// Sets the welcome window choice selection made by the user.
    /// </summary>
    /// <param name="welcomeChoiceValue">The 'Selected Index' of the combobox chosen by the user.</param>
    /// <remarks>Possible values as shown in the frmWelcome combobox (should be 1 to 3).</remarks>
    public static void SetWelcomeChoiceSelection(int welcomeChoiceValue)
    {
      QSettings.WriteSingleSetting(QSettingType.User, _cQUESTOR_SETTINGS_FILE, _csSETTING_WELCOME_CHOICE, welcomeChoiceValue);
    }

    /// <summary>
    /// Sets the path for contracting strategy folder.
    /// </summary>
    /// <param name="foldername">The path to the folder containing contracting strategies.</param>
    public static void SetContractingStrategyFolder(string foldername)
    {
      QSettings.WriteSingleSetting(QSettingType.User, _cQUESTOR_SETTINGS_FILE, _cSETTING_CONTRACTING_STRATEGY_PATH, foldername);
    }

    /// <summary>
    /// Stores the last contracting strategy applied
    /// </summary>
    /// <param name="contractingStrategyName">Contracting strategy name last used</param>
    public static void SetContractingStrategyLastUsedName(string contractingStrategyName)
    {
      QSettings.WriteSingleSetting(QSettingType.User, _cQUESTOR_SETTINGS_FILE, _cSETTING_CONTRACTING_STRATEGY_LAST_USED_NAME, contractingStrategyName);
    }

    /// <summary>
    /// Sets the user typed path for the folder containing technical database files
    /// </summary>
    public static void SetTechnicalDatabaseUserFolder(string foldername)
    {
      QSettings.WriteSingleSetting(QSettingType.User, _cQUESTOR_SETTINGS_FILE, _cSETTING_TECHNICAL_DATABASE_USER_PATH, foldername);
    }

    /// <summary>
    /// Sets the user typed path for the folder containing Other Output files
    /// </summary>
    public static void SetOtherDataFolder(string foldername)
    {
      QSettings.WriteSingleSetting(QSettingType.User, _cQUESTOR_SETTINGS_FILE, _cSETTING_OTHER_DATA_PATH, foldername);
    }

    /// <summary>
    /// Sets the user typed path for the folder containing project files
    /// </summary>
    public static void SetProjectDataFolder(string foldername)
    {
      QSettings.WriteSingleSetting(QSettingType.User, _cQUESTOR_SETTINGS_FILE, _cSETTING_PROJECT_PATH, foldername);
    }

    /// <summary>
    /// Sets the ID of the built in unit set to use for this user.
    /// </summary>
    /// <param name="unitSet">The built in unit set; its id value is stored.</param>
    public static void SetUnitSetBuiltIn(BuiltInUnitSet unitSet)
    {
      // The enum's integer value is what is saved, so renumbering BuiltInUnitSet members changes
      // the meaning of settings already stored.
      int id = (int)unitSet;
      QSettings.WriteSingleSetting(QSettingType.User, _cQUESTOR_SETTINGS_FILE, _csSETTING_BUILTIN_UNITS_ID, id);
    }

    /// <summary>
    /// Sets the path of the User Defined Unit Set for this user.
    /// </summary>
    /// <param name="unitSetPath">Full path to the file.</param>
    public static void SetUnitSetUserDefined(string unitSetPath)
    {
      QSettings.WriteSingleSetting(QSettingType.User, _cQUESTOR_SETTINGS_FILE, _csSETTING_USER_DEF_UNITS_PATH, unitSetPath);
    }

    /// <summary>
    /// Sets whether or not the selected set is the built in set for this user.
    /// </summary>
    public static void SetUnitSetBuiltInSelected(bool builtIn)
    {
      QSettings.WriteSingleSetting(QSettingType.User, _cQUESTOR_SETTINGS_FILE, _csSETTING_UNITS_SET_BUILTIN, builtIn);
    }

    /// <summary>
    /// Sets which case selection is the default for the user (false means cost case).
    /// </summary>
    public static void SetOilCaseIsDefault(bool oilCase)
    {
      QSettings.WriteSingleSetting(QSettingType.User, _cQUESTOR_SETTINGS_FILE, _csSETTING_OIL_CASE, oilCase);
    }

    /// <summary>
    /// Saves the user's name for the next session.
    /// </summary>
    /// <param name="userName">The user name.</param>
    public static void SetUserName(string userName)
    {
      QSettings.WriteSingleSetting(QSettingType.User, _cQUESTOR_SETTINGS_FILE, _cSETTING_QUESTOR_USER_NAME, userName);
    }

    /// <summary>
    /// Only the offshore and onshore drilling types have keys; any other type throws rather than
    /// writing a setting.
    /// </summary>
    public static void SetGhostSetting(string ComponentType, GhostedOption GhostOption, bool IsGhosted)
    {
      switch (ComponentType)
      {
        case ModularComponentSubType.Drilling:
          QSettings.WriteSingleSetting(QSettingType.User, _cQUESTOR_SETTINGS_FILE, GetOffshoreDrillingGhostSettingName(GhostOption), IsGhosted);
          break;
        case ModularComponentSubType.DrillingOnshore:
          QSettings.WriteSingleSetting(QSettingType.User, _cQUESTOR_SETTINGS_FILE, GetOnshoreDrillingGhostSettingName(GhostOption), IsGhosted);
          break;
        default:
          throw new ArgumentOutOfRangeException("ComponentType", ComponentType, "Unknown component type request for set ghost option " + GhostOption.ToString());
      }

    }

    /// <summary>
    /// Generalized contingency option. The value is an index into the shown options.
    /// </summary>
    public static void SetContingencyOption(int value)
    {
      QSettings.WriteSingleSetting(QSettingType.User, _cQUESTOR_SETTINGS_FILE, _csSETTING_CONTINGENCY_OPTION, value);
    }

    public static void SetContingencyFixedValue(double value)
    {
      QSettings.WriteSingleSetting(QSettingType.User, _cQUESTOR_SETTINGS_FILE, _csSETTING_CONTINGENCY_FIXED_VALUE, value);
    }

    public static string QuestorSettingsFilename
    {
      get { return _cQUESTOR_SETTINGS_FILE; }
    }
  }
}
