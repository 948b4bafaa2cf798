/*
 * Holds one decommissioning scenario: the header settings (licence type, scenario name, schedule
 * duration and start delay) and a flat table of numbers keyed by component type and cost centre.
 * SetDefaults fills that table from the cost database for every pairing of component type and cost
 * centre that belongs to the chosen licence type, turning database percentages into fractions and
 * database flags into 0/1 values. ReadFromFile and SaveToFile move the same data to and from an
 * XML scenario file, and PersistableValues exposes it as a Hashtable for the project file.
 * LicenseType is shared state: it decides which cost database is queried and which file type
 * ReadFromFile accepts, so it must be set before either is used. GetValue reports a missing entry
 * as -1, and SaveToFile writes only values above -1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;
using System.IO;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.Licensing;

namespace RalnoTo.Questor.Domain.Component
{
  /// <summary>
  /// Custom class for handling decommissioning input data
  /// </summary>
  public class DecommTypeValues
  {
    /// <summary>
    /// Joins a component type name and a cost centre name into one dictionary key, e.g. "JACKET"
    /// and "Materials" become "JACKET|Materials"; KeySplit cuts at the first occurrence, so a
    /// component type name must not contain this character.
    /// </summary>
    private const string KeySeparator = "|";

    /// <summary>
    /// These names are the second half of each value key and also the Name attribute of CostGroup
    /// elements in scenario files, so renaming one changes the saved format and stops values in
    /// older files from matching the new key. Detailed and Scrap hold 0/1 flags; the other cost
    /// centres hold fractions taken from the database.
    /// </summary>
    private const string CostCentreNameDetailed = "Detailed";
    private const string CostCentreNameEquipment = "Equipment";
    private const string CostCentreNameMaterials = "Materials";
    private const string CostCentreNameFabrication = "Fabrication";
    private const string CostCentreNameInstallation = "Installation";
    private const string CostCentreNamePrefabrication = "Prefabrication";
    private const string CostCentreNameConstruction = "Construction";
    private const string CostCentreNameHUC = "HUC";
    private const string CostCentreNameDesignProjMan = "DesignProjMan";
    private const string CostCentreNameInsCert = "InsCert";
    private const string CostCentreNameContingTot = "ContingTot";
    private const string CostCentreNameScrap = "Scrap";

    /// <summary>
    /// Cost centres that SetDefaults fills for every offshore component type; only this list
    /// contains Detailed, Fabrication, Installation and HUC, so only offshore scenarios get default
    /// entries for them. Its 10 names times the 17 offshore component types give 170 default
    /// entries.
    /// </summary>
    private static readonly string[] CostCentresOffshore =
    {
      CostCentreNameDetailed,
      CostCentreNameEquipment,
      CostCentreNameMaterials,
      CostCentreNameFabrication,
      CostCentreNameInstallation,
      CostCentreNameHUC,
      CostCentreNameDesignProjMan,
      CostCentreNameInsCert,
      CostCentreNameContingTot,
      CostCentreNameScrap
    };

    /// <summary>
    /// Onshore, LNG regasification and LNG liquefaction use the same eight cost centres in separate
    /// arrays; with the seven onshore component types SetDefaults writes 7 × 8 = 56 entries.
    /// </summary>
    private static readonly string[] CostCentresOnshore =
    {
      CostCentreNameEquipment,
      CostCentreNameMaterials,
      CostCentreNamePrefabrication,
      CostCentreNameConstruction,
      CostCentreNameDesignProjMan,
      CostCentreNameInsCert,
      CostCentreNameContingTot,
      CostCentreNameScrap
    };

    /// <summary>
    /// Same eight names as the onshore list; paired with the two regasification component types it
    /// yields 16 default entries.
    /// </summary>
    private static readonly string[] CostCentresLngRegas =
    {
      CostCentreNameEquipment,
      CostCentreNameMaterials,
      CostCentreNamePrefabrication,
      CostCentreNameConstruction,
      CostCentreNameDesignProjMan,
      CostCentreNameInsCert,
      CostCentreNameContingTot,
      CostCentreNameScrap
    };

    /// <summary>
    /// Same eight names again, used only when the licence type is LNG liquefaction.
    /// </summary>
    private static readonly string[] CostCentresLngLiq =
    {
      CostCentreNameEquipment,
      CostCentreNameMaterials,
      CostCentreNamePrefabrication,
      CostCentreNameConstruction,
      CostCentreNameDesignProjMan,
      CostCentreNameInsCert,
      CostCentreNameContingTot,
      CostCentreNameScrap
    };

    /// <summary>
    /// Component types that SetDefaults fills for offshore scenarios; each one has a section in
    /// DefaultData, so GetDefaultTechnicalValue does not throw for them. The names are built with
    /// ToString, the same way the DefaultData keys are built.
    /// </summary>
    private static readonly string[] ComponentTypeNamesOffshore =
    {
      ComponentType.JACKET.ToString(),
      ComponentType.TOPSIDES.ToString(),
      ComponentType.PIPELINE.ToString(),
      ComponentType.SUBSEA.ToString(),
      ComponentType.DRILLING.ToString(),
      ComponentType.TLP.ToString(),
      ComponentType.TANKER.ToString(),
      ComponentType.SEMISUB.ToString(),
      ComponentType.SPARBUOY.ToString(),
      ComponentType.GBS.ToString(),
      ComponentType.BARGE.ToString(),
      ComponentType.OFFSHORELOADING.ToString(),
      ComponentType.USERDEFINED.ToString(),
      ComponentType.BRIDGELINK.ToString(),
      ComponentType.POWERCABLEOFFSHORE.ToString(),
      ComponentType.CYLINDRICALHULL.ToString(),
      ComponentType.WINDFARMOFFSHORE.ToString(),
    };

        /// <summary>
        /// Onshore component types, each with a DefaultData section; when a section lacks one of
        /// the onshore cost centres (ONSHOREINFRA has no Equipment, for example) that pair receives
        /// 0.
        /// </summary>
        private static readonly string[] ComponentTypeNamesOnshore =
    {
      ComponentType.ONSHOREPRODFAC.ToString(),
      ComponentType.ONSHOREPIPE.ToString(),
      ComponentType.ONSHOREDRILL.ToString(),
      ComponentType.ONSHOREWELL.ToString(),
      ComponentType.ONSHORETERMFAC.ToString(),
      ComponentType.ONSHOREINFRA.ToString(),
      ComponentType.ONSHOREUSER.ToString()
    };

    /// <summary>
    /// ONSHOREUSER also appears in the onshore and liquefaction lists, so it receives defaults in
    /// all three non-offshore scenario types, always from the same DefaultData section and the
    /// onshore cost database.
    /// </summary>
    private static readonly string[] ComponentTypeNamesLngRegas =
    {
      ComponentType.LNGREGASONSHORE.ToString(),
      ComponentType.ONSHOREUSER.ToString(),
    };

    /// <summary>
    /// Liquefaction pairs its own component type with the shared ONSHOREUSER type.
    /// </summary>
    private static readonly string[] ComponentTypeNamesLngLiq =
    {
      ComponentType.LNGLIQONSHORE.ToString(),
      ComponentType.ONSHOREUSER.ToString()
    };

    //
    // XML attributes, elements and content
    //

    private const string xmlDecomm = "DecommissioningScenario";
    /// <summary>
    /// Attribute names on the root element. A scenario file is one DecommissioningScenario element
    /// carrying Type, Name, DurationMonths and DelayMonths, with one ComponentType child per
    /// component type holding CostGroup children whose Name is the cost centre and whose text is
    /// the value.
    /// </summary>
    private const string xmlType = "Type";
    private const string xmlName = "Name";
    private const string xmlDuration = "DurationMonths";
    private const string xmlDelay = "DelayMonths";

    /// <summary>
    /// ReadFromFile treats every child of a ComponentType element as a value entry without checking
    /// that its name is CostGroup.
    /// </summary>
    private const string xmlComponentType = "ComponentType";
    private const string xmlCostGroup = "CostGroup";

    /// <summary>
    /// All scenario values, keyed by KeyValue's "component type|cost centre" string; holds
    /// fractions for most cost centres and 0/1 flags for Detailed and Scrap.
    /// </summary>
    private readonly Dictionary<string, double> _decommValues = new Dictionary<string, double>();

    // default decommissioning data in the cost database
    private static readonly IReadOnlyDictionary<string, IReadOnlyDictionary<string, DataItem>> DefaultData =
      new Dictionary<string, IReadOnlyDictionary<string, DataItem>>
      {
        {ComponentType.TOPSIDES.ToString(), new Dictionary<string, DataItem>
          {
            {CostCentreNameDetailed, DataItem.DecomTopDetailOffshore},
            {CostCentreNameEquipment, DataItem.DecomTopEquipOffshore},
            {CostCentreNameMaterials, DataItem.DecomTopMatOffshore},
            {CostCentreNameFabrication, DataItem.DecomTopFabOffshore},
            {CostCentreNameInstallation, DataItem.DecomTopInstOffshore},
            {CostCentreNameHUC, DataItem.DecomTopHUCOffshore},
            {CostCentreNameDesignProjMan, DataItem.DecomTopDPMOffshore},
            {CostCentreNameInsCert, DataItem.DecomTopICOffshore},
            {CostCentreNameContingTot, DataItem.DecomTopContTotOffshore},
            {CostCentreNameScrap, DataItem.DecomTopScrapOffshore}
          }
        },
        {ComponentType.JACKET.ToString(), new Dictionary<string, DataItem>
          {
            {CostCentreNameDetailed, DataItem.DecomJacketDetailOffshore},
            {CostCentreNameMaterials, DataItem.DecomJacketMatOffshore},
            {CostCentreNameFabrication, DataItem.DecomJacketFabOffshore},
            {CostCentreNameInstallation, DataItem.DecomJacketInstOffshore},
            {CostCentreNameDesignProjMan, DataItem.DecomJacketDPMOffshore},
            {CostCentreNameInsCert, DataItem.DecomJacketICOffshore},
            {CostCentreNameContingTot, DataItem.DecomJacketContTotOffshore},
            {CostCentreNameScrap, DataItem.DecomJacketScrapOffshore}
          }
        },
        {ComponentType.GBS.ToString(), new Dictionary<string, DataItem>
          {
            {CostCentreNameMaterials, DataItem.DecomGBSMatOffshore},
            {CostCentreNameFabrication, DataItem.DecomGBSFabOffshore},
            {CostCentreNameInstallation, DataItem.DecomGBSInstOffshore},
            {CostCentreNameDesignProjMan, DataItem.DecomGBSDPMOffshore},
            {CostCentreNameInsCert, DataItem.DecomGBSICOffshore},
            {CostCentreNameContingTot, DataItem.DecomGBSContTotOffshore},
            {CostCentreNameScrap, DataItem.DecomGBSScrapOffshore}
          }
        },
        {ComponentType.SEMISUB.ToString(), new Dictionary<string, DataItem>
          {
            {CostCentreNameEquipment, DataItem.DecomSemiEquipOffshore},
            {CostCentreNameMaterials, DataItem.DecomSemiMatOffshore},
            {CostCentreNameFabrication, DataItem.DecomSemiFabOffshore},
            {CostCentreNameInstallation, DataItem.DecomSemiInstOffshore},
            {CostCentreNameHUC, DataItem.DecomSemiHUCOffshore},
            {CostCentreNameDesignProjMan, DataItem.DecomSemiDPMOffshore},
            {CostCentreNameInsCert, DataItem.DecomSemiICOffshore},
            {CostCentreNameContingTot, DataItem.DecomSemiContTotOffshore},
            {CostCentreNameScrap, DataItem.DecomSemiScrapOffshore}
          }
        },
        {ComponentType.TANKER.ToString(), new Dictionary<string, DataItem>
          {
            {CostCentreNameEquipment, DataItem.DecomFPSOEquipOffshore},
            {CostCentreNameMaterials, DataItem.DecomFPSOMatOffshore},
            {CostCentreNameFabrication, DataItem.DecomFPSOFabOffshore},
            {CostCentreNameInstallation, DataItem.DecomFPSOInstOffshore},
            {CostCentreNameHUC, DataItem.DecomFPSOHUCOffshore},
            {CostCentreNameDesignProjMan, DataItem.DecomFPSODPMOffshore},
            {CostCentreNameInsCert, DataItem.DecomFPSOICOffshore},
            {CostCentreNameContingTot, DataItem.DecomFPSOContTotOffshore},
            {CostCentreNameScrap, DataItem.DecomFPSOScrapOffshore}
          }
        },
        {ComponentType.TLP.ToString(), new Dictionary<string, DataItem>
          {
            {CostCentreNameMaterials, DataItem.DecomTLPMatOffshore},
            {CostCentreNameFabrication, DataItem.DecomTLPFabOffshore},
            {CostCentreNameInstallation, DataItem.DecomTLPInstOffshore},
            {CostCentreNameDesignProjMan, DataItem.DecomTLPDPMOffshore},
            {CostCentreNameInsCert, DataItem.DecomTLPICOffshore},
            {CostCentreNameContingTot, DataItem.DecomTLPContTotOffshore},
            {CostCentreNameScrap, DataItem.DecomTLPScrapOffshore}
          }
        },
        {ComponentType.SPARBUOY.ToString(), new Dictionary<string, DataItem>
          {
            {CostCentreNameMaterials, DataItem.DecomSparMatOffshore},
            {CostCentreNameFabrication, DataItem.DecomSparFabOffshore},
            {CostCentreNameInstallation, DataItem.DecomSparInstOffshore},
            {CostCentreNameDesignProjMan, DataItem.DecomSparDPMOffshore},
            {CostCentreNameInsCert, DataItem.DecomSparICOffshore},
            {CostCentreNameContingTot, DataItem.DecomSparContTotOffshore},
            {CostCentreNameScrap, DataItem.DecomSparScrapOffshore}
          }
        },
        {ComponentType.BARGE.ToString(), new Dictionary<string, DataItem>
          {
            {CostCentreNameEquipment, DataItem.DecomBargeEquipOffshore},
            {CostCentreNameMaterials, DataItem.DecomBargeMatOffshore},
            {CostCentreNameInstallation, DataItem.DecomBargeInstOffshore},
            {CostCentreNameDesignProjMan, DataItem.DecomBargeDPMOffshore},
            {CostCentreNameInsCert, DataItem.DecomBargeICOffshore},
            {CostCentreNameContingTot, DataItem.DecomBargeContTotOffshore},
            {CostCentreNameScrap, DataItem.DecomBargeScrapOffshore}
          }
        },
        {ComponentType.OFFSHORELOADING.ToString(), new Dictionary<string, DataItem>
          {
            {CostCentreNameEquipment, DataItem.DecomOffLoadEquipOffshore},
            {CostCentreNameMaterials, DataItem.DecomOffLoadMatOffshore},
            {CostCentreNameInstallation, DataItem.DecomOffLoadInstOffshore},
            {CostCentreNameDesignProjMan, DataItem.DecomOffLoadDPMOffshore},
            {CostCentreNameInsCert, DataItem.DecomOffLoadICOffshore},
            {CostCentreNameContingTot, DataItem.DecomOffLoadContTotOffshore},
            {CostCentreNameScrap, DataItem.DecomOffLoadScrapOffshore}
          }
        },
        {ComponentType.PIPELINE.ToString(), new Dictionary<string, DataItem>
          {
            {CostCentreNameDetailed, DataItem.DecomInterArrayDetailOffshore},
            {CostCentreNameMaterials, DataItem.DecomInterArrayMatOffshore},
            {CostCentreNameInstallation, DataItem.DecomInterArrayInstOffshore},
            {CostCentreNameDesignProjMan, DataItem.DecomInterArrayDPMOffshore},
            {CostCentreNameInsCert, DataItem.DecomInterArrayICOffshore},
            {CostCentreNameContingTot, DataItem.DecomInterArrayContTotOffshore},
            {CostCentreNameScrap, DataItem.DecomInterArrayScrapOffshore}
          }
        },
        {ComponentType.SUBSEA.ToString(), new Dictionary<string, DataItem>
          {
            {CostCentreNameEquipment, DataItem.DecomSubseaEquipOffshore},
            {CostCentreNameMaterials, DataItem.DecomSubseaMatOffshore},
            {CostCentreNameInstallation, DataItem.DecomSubseaInstOffshore},
            {CostCentreNameDesignProjMan, DataItem.DecomSubseaDPMOffshore},
            {CostCentreNameInsCert, DataItem.DecomSubseaICOffshore},
            {CostCentreNameContingTot, DataItem.DecomSubseaContTotOffshore},
            {CostCentreNameScrap, DataItem.DecomSubseaScrapOffshore}
          }
        },
        {ComponentType.DRILLING.ToString(), new Dictionary<string, DataItem>
          {
            {CostCentreNameEquipment, DataItem.DecomWellEquipOffshore},
            {CostCentreNameMaterials, DataItem.DecomWellMatOffshore},
            {CostCentreNameInstallation, DataItem.DecomWellInstOffshore},
            {CostCentreNameDesignProjMan, DataItem.DecomWellDPMOffshore},
            {CostCentreNameInsCert, DataItem.DecomWellICOffshore},
            {CostCentreNameContingTot, DataItem.DecomWellContTotOffshore},
            {CostCentreNameScrap, DataItem.DecomWellScrapOffshore}
          }
        },
        {ComponentType.USERDEFINED.ToString(), new Dictionary<string, DataItem>
          {
            {CostCentreNameEquipment, DataItem.DecomUserEquipOffshore},
            {CostCentreNameMaterials, DataItem.DecomUserMatOffshore},
            {CostCentreNameFabrication, DataItem.DecomUserFabOffshore},
            {CostCentreNameInstallation, DataItem.DecomUserInstOffshore},
            {CostCentreNameHUC, DataItem.DecomUserHUCOffshore},
            {CostCentreNameDesignProjMan, DataItem.DecomUserDPMOffshore},
            {CostCentreNameInsCert, DataItem.DecomUserICOffshore},
            {CostCentreNameContingTot, DataItem.DecomUserContTotOffshore}
          }
        },
        {ComponentType.BRIDGELINK.ToString(), new Dictionary<string, DataItem>
          {
            {CostCentreNameMaterials, DataItem.DecomBridgeLinkMatOffshore},
            {CostCentreNameFabrication, DataItem.DecomBridgeLinkFabOffshore},
            {CostCentreNameInstallation, DataItem.DecomBridgeLinkInstOffshore},
            {CostCentreNameDesignProjMan, DataItem.DecomBridgeLinkDPMOffshore},
            {CostCentreNameInsCert, DataItem.DecomBridgeLinkICOffshore},
            {CostCentreNameContingTot, DataItem.DecomBridgeLinkContTotOffshore},
            {CostCentreNameScrap, DataItem.DecomBridgeLinkScrapOffshore}
          }
        },
        {ComponentType.POWERCABLEOFFSHORE.ToString(), new Dictionary<string, DataItem>
          {
            {CostCentreNameMaterials, DataItem.DecomPowerCableMatOffshore},
            {CostCentreNameInstallation, DataItem.DecomPowerCableInstOffshore},
            {CostCentreNameDesignProjMan, DataItem.DecomPowerCableDPMOffshore},
            {CostCentreNameInsCert, DataItem.DecomPowerCableICOffshore},
            {CostCentreNameContingTot, DataItem.DecomPowerCableContTotOffshore},
            {CostCentreNameScrap, DataItem.DecomPowerCableScrapOffshore}
          }
        },
        {ComponentType.CYLINDRICALHULL.ToString(), new Dictionary<string, DataItem>
          {
            {CostCentreNameMaterials, DataItem.DecomCylHullMatOffshore},
            {CostCentreNameFabrication, DataItem.DecomCylHullFabOffshore},
            {CostCentreNameInstallation, DataItem.DecomCylHullInstOffshore},
            {CostCentreNameDesignProjMan, DataItem.DecomCylHullDPMOffshore},
            {CostCentreNameInsCert, DataItem.DecomCylHullICOffshore},
            {CostCentreNameContingTot, DataItem.DecomCylHullContTotOffshore},
            {CostCentreNameScrap, DataItem.DecomCylHullScrapOffshore}
          }
        },
        {ComponentType.WINDFARMOFFSHORE.ToString(), new Dictionary<string, DataItem>
          {
            {CostCentreNameEquipment, DataItem.DecomWindFarmEquipOffshore},
            {CostCentreNameMaterials, DataItem.DecomWindFarmMatOffshore},
            {CostCentreNameFabrication, DataItem.DecomWindFarmFabOffshore},
            {CostCentreNameInstallation, DataItem.DecomWindFarmInstOffshore},
            {CostCentreNameHUC, DataItem.DecomWindFarmHUCOffshore},
            {CostCentreNameDesignProjMan, DataItem.DecomWindFarmDPMOffshore},
            {CostCentreNameInsCert, DataItem.DecomWindFarmICOffshore},
            {CostCentreNameContingTot, DataItem.DecomWindFarmContTotOffshore},
            {CostCentreNameScrap, DataItem.DecomWindFarmScrapOffshore}
          }
        },
        {ComponentType.ONSHOREWELL.ToString(), new Dictionary<string, DataItem>
          {
            {CostCentreNameEquipment, DataItem.DecomWellTotEquipOnshore},
            {CostCentreNameMaterials, DataItem.DecomWellTotMatOnshore},
            {CostCentreNamePrefabrication, DataItem.DecomWellTotPrefOnshore},
            {CostCentreNameConstruction, DataItem.DecomWellTotConstOnshore},
            {CostCentreNameDesignProjMan, DataItem.DecomWellTotDPMOnshore},
            {CostCentreNameInsCert, DataItem.DecomWellTotICOnshore},
            {CostCentreNameContingTot, DataItem.DecomWellTotContTotOnshore},
            {CostCentreNameScrap, DataItem.DecomWellTotScrapOnshore}
          }
        },
        {ComponentType.ONSHOREDRILL.ToString(), new Dictionary<string, DataItem>
          {
            {CostCentreNameEquipment, DataItem.DecomDrillSiteEquipOnshore},
            {CostCentreNameMaterials, DataItem.DecomDrillSiteMatOnshore},
            {CostCentreNameConstruction, DataItem.DecomDrillSiteConstOnshore},
            {CostCentreNameDesignProjMan, DataItem.DecomDrillSiteDPMOnshore},
            {CostCentreNameInsCert, DataItem.DecomDrillSiteICOnshore},
            {CostCentreNameContingTot, DataItem.DecomDrillSiteContTotOnshore},
            {CostCentreNameScrap, DataItem.DecomDrillSiteScrapOnshore}
          }
        },
        {ComponentType.ONSHOREPRODFAC.ToString(), new Dictionary<string, DataItem>
          {
            {CostCentreNameEquipment, DataItem.DecomProdFacTotEquipOnshore},
            {CostCentreNameMaterials, DataItem.DecomProdFacTotMatOnshore},
            {CostCentreNamePrefabrication, DataItem.DecomProdFacTotPrefOnshore},
            {CostCentreNameConstruction, DataItem.DecomProdFacTotConstOnshore},
            {CostCentreNameDesignProjMan, DataItem.DecomProdFacTotDPMOnshore},
            {CostCentreNameInsCert, DataItem.DecomProdFacTotICOnshore},
            {CostCentreNameContingTot, DataItem.DecomProdFacTotContTotOnshore},
            {CostCentreNameScrap, DataItem.DecomProdFacTotScrapOnshore}
          }
        },
        {ComponentType.ONSHORETERMFAC.ToString(), new Dictionary<string, DataItem>
          {
            {CostCentreNameEquipment, DataItem.DecomMarineTermEquipOnshore},
            {CostCentreNameMaterials, DataItem.DecomMarineTermMatOnshore},
            {CostCentreNamePrefabrication, DataItem.DecomMarineTermPrefOnshore},
            {CostCentreNameConstruction, DataItem.DecomMarineTermConstOnshore},
            {CostCentreNameDesignProjMan, DataItem.DecomMarineTermDPMOnshore},
            {CostCentreNameInsCert, DataItem.DecomMarineTermICOnshore},
            {CostCentreNameContingTot, DataItem.DecomMarineTermContTotOnshore},
            {CostCentreNameScrap, DataItem.DecomMarineTermScrapOnshore}
          }
        },
        {ComponentType.ONSHOREINFRA.ToString(), new Dictionary<string, DataItem>
          {
            {CostCentreNameMaterials, DataItem.DecomInfraMatOnshore},
            {CostCentreNameConstruction, DataItem.DecomInfraConstOnshore},
            {CostCentreNameDesignProjMan, DataItem.DecomInfraDPMOnshore},
            {CostCentreNameInsCert, DataItem.DecomInfraICOnshore},
            {CostCentreNameContingTot, DataItem.DecomInfraContTotOnshore}
          }
        },
        {ComponentType.ONSHOREPIPE.ToString(), new Dictionary<string, DataItem>
          {
            {CostCentreNameEquipment, DataItem.DecomPipeEquipOnshore},
            {CostCentreNameMaterials, DataItem.DecomPipeMatOnshore},
            {CostCentreNamePrefabrication, DataItem.DecomPipePrefOnshore},
            {CostCentreNameConstruction, DataItem.DecomPipeConstOnshore},
            {CostCentreNameDesignProjMan, DataItem.DecomPipeDPMOnshore},
            {CostCentreNameInsCert, DataItem.DecomPipeICOnshore},
            {CostCentreNameContingTot, DataItem.DecomPipeContTotOnshore},
            {CostCentreNameScrap, DataItem.DecomPipeScrapOnshore}
          }
        },
        {ComponentType.ONSHOREUSER.ToString(), new Dictionary<string, DataItem>
          {
            {CostCentreNameEquipment, DataItem.DecomUserEquipOnshore},
            {CostCentreNameMaterials, DataItem.DecomUserMatOnshore},
            {CostCentreNamePrefabrication, DataItem.DecomUserPrefOnshore},
            {CostCentreNameConstruction, DataItem.DecomUserConstOnshore},
            {CostCentreNameDesignProjMan, DataItem.DecomUserDPMOnshore},
            {CostCentreNameInsCert, DataItem.DecomUserICOnshore},
            {CostCentreNameContingTot, DataItem.DecomUserContTotOnshore}
          }
        },
        {ComponentType.LNGREGASONSHORE.ToString(), new Dictionary<string, DataItem>
          {
            {CostCentreNameEquipment, DataItem.DecomLNGRegasEquipOnshore},
            {CostCentreNameMaterials, DataItem.DecomLNGRegasMatOnshore},
            {CostCentreNamePrefabrication, DataItem.DecomLNGRegasPrefOnshore},
            {CostCentreNameConstruction, DataItem.DecomLNGRegasConstOnshore},
            {CostCentreNameDesignProjMan, DataItem.DecomLNGRegasDPMOnshore},
            {CostCentreNameInsCert, DataItem.DecomLNGRegasICOnshore},
            {CostCentreNameContingTot, DataItem.DecomLNGRegasContTotOnshore},
            {CostCentreNameScrap, DataItem.DecomLNGRegasScrapOnshore}
          }
        },
        {ComponentType.LNGLIQONSHORE.ToString(), new Dictionary<string, DataItem>
          {
            {CostCentreNameEquipment, DataItem.DecomLNGLiqEquipOnshore},
            {CostCentreNameMaterials, DataItem.DecomLNGLiqMatOnshore},
            {CostCentreNamePrefabrication, DataItem.DecomLNGLiqPrefOnshore},
            {CostCentreNameConstruction, DataItem.DecomLNGLiqConstOnshore},
            {CostCentreNameDesignProjMan, DataItem.DecomLNGLiqDPMOnshore},
            {CostCentreNameInsCert, DataItem.DecomLNGLiqICOnshore},
            {CostCentreNameContingTot, DataItem.DecomLNGLiqContTotOnshore},
            {CostCentreNameScrap, DataItem.DecomLNGLiqScrapOnshore}
          }
        }
      };

    /// <summary>
    /// Offshore scenarios read from the offshore cost database; every other licence type, including
    /// None, reads from the onshore one, so LicenseType must be set before any default lookup.
    /// </summary>
    private DBReader CostDatabase =>
      LicenseType == LicenceType.Offshore ? JetDBReader.Cost : JetDBReader.CostOnshore;

    /// <summary>
    /// Schedule duration in months
    /// </summary>
    public double ScheduleDuration { get; set; }

    /// <summary>
    /// Delay until decommissioning work may start in months
    /// </summary>
    public int DelayDuration { get; set; }

    /// <summary>
    /// Type of decommmissioning scenario in current decommissioning scenario file (or the user selected type when creating a new file) 
    /// </summary>
    public LicenceType LicenseType { get; set; }

    /// <summary>
    /// Name of the current decommissioning scenario
    /// </summary>
    public string ScenarioName { get; set; } = string.Empty;

    /// <summary>
    /// The values as the project file stores them, by "component type|cost centre"
    /// </summary>
    public IDictionary PersistableValues
    {
      // Returns a new Hashtable filled from the dictionary, so a caller changing the returned
      // table does not change this instance.
      get { return new Hashtable(_decommValues); }
      // Merges entries into the existing values without clearing them first, overwriting keys that
      // already exist; each key must be a string and each value a boxed double, otherwise the
      // casts throw InvalidCastException (a boxed int, for example, fails).
      set { foreach (DictionaryEntry entry in value) _decommValues[(string)entry.Key] = (double)entry.Value; }
    }

    /// <summary>
    /// Clears all current values for decommissioning
    /// </summary>
    public void Clear()
    {
      // With LicenseType None, CostDatabase selects the onshore database until a real type is set
      // again.
      LicenseType = LicenceType.None;
      ScenarioName = string.Empty;
      ScheduleDuration = 0;
      _decommValues.Clear();
    }

    /// <summary>
    /// Sets/modifies a value
    /// </summary>
    /// <param name="componentTypeName"></param>
    /// <param name="costCentre"></param>
    /// <param name="value"></param>
    public void SetValue(string componentTypeName, string costCentre, double value)
    {
      // Overwrites any existing value for the pair; there is no range check, so a value of -1 or
      // below is stored but later skipped by SaveToFile.
      string key = KeyValue(componentTypeName, costCentre);
      _decommValues[key] = value;
    }

    /// <summary>
    /// Gets a value
    /// </summary>
    /// <param name="componentTypeName"></param>
    /// <param name="costCentre"></param>
    /// <returns>-1 for unset values</returns>
    public double GetValue(string componentTypeName, string costCentre)
    {
      string key = KeyValue(componentTypeName, costCentre);
      // -1 is the "unset" marker, so a value actually stored as -1 cannot be told apart from a
      // missing one.
      return _decommValues.TryGetValue(key, out double value) ? value : (double)-1;
    }

    /// <summary>
    /// Checks if a component type is configured for detailed decommissioning
    /// </summary>
    /// <returns></returns>
    public bool ComponentTypeDetailedDecommissioning(string ComponentTypeName)
    {
      bool result = false;
      // Only a stored value of exactly 1 counts as detailed; a missing entry (-1) or 0 gives
      // false. SetDefaults stores 1 when the database flag for the Detailed item is false, and
      // component types without a Detailed item get 0.
      if (GetValue(ComponentTypeName, CostCentreNameDetailed) == 1)
        result = true;
      return result;
    }

    /// <summary>
    /// Reads decommissioning data from a questor decommissioning scenario file
    /// </summary>
    /// <param name="FileName"></param>
    /// <returns></returns>
    public bool ReadFromFile(string FileName)
    {
      // Comments, processing instructions and whitespace nodes are skipped, so each Read below
      // lands on an element, its text or an end tag.
      XmlReaderSettings settings = new XmlReaderSettings
      {
        IgnoreComments = true,
        IgnoreProcessingInstructions = true,
        IgnoreWhitespace = true
      };
      // Opening the file happens outside the try block, so a missing or unreadable file throws
      // from XmlReader.Create rather than returning false.
      using (XmlReader reader = XmlReader.Create(FileName, settings))
      {
        try
        {
          // If the very first node cannot be parsed, the method reports false before any value or
          // header field has changed.
          reader.Read();
        }
        catch
        {
          return false;
        }

        // Walks the remaining nodes and acts only on the scenario element and ComponentType
        // elements; CostGroup elements are consumed by the inner loop below.
        while (reader.Read())
        {
          if (reader.NodeType != XmlNodeType.Element)
            continue;

          // Element names are compared exactly, so an element whose name differs only in case is
          // ignored.
          switch (reader.Name)
          {
            case xmlDecomm:
              // The file's Type attribute must equal the current LicenseType name, so callers set
              // LicenseType before reading; on a mismatch the method returns false before touching
              // the header or any value.
              if (reader.GetAttribute(xmlType) != LicenseType.ToString())
                return false;

              // A missing Name attribute leaves ScenarioName null rather than empty.
              ScenarioName = reader.GetAttribute(xmlName);
              ScheduleDuration = Convert.ToDouble(reader.GetAttribute(xmlDuration),
                CultureInfo.InvariantCulture);
              // Files without a DelayMonths attribute get a fixed delay of 12 months rather than
              // the database default.
              if (reader.GetAttribute(xmlDelay) != null)
                DelayDuration = Convert.ToInt32(reader.GetAttribute(xmlDelay),
                  CultureInfo.InvariantCulture);
              else
                DelayDuration = 12;
              break;

            case xmlComponentType:
              // This name becomes the first half of every key read from the element's children.
              string componentTypeName = reader.GetAttribute(xmlName);
              // Moves from the ComponentType start tag onto its first child, which the loop treats
              // as a CostGroup element.
              reader.Read();

              // Reads sibling value elements until the parent's end tag or the end of the
              // document.
              while (true)
              {
                // A child without a Name attribute gives null here, and the key then ends with the
                // separator, e.g. "TLP|".
                string costCentre = reader.GetAttribute(xmlName);
                // ReadString returns the element's text and leaves the reader on that element's
                // end tag, so the following Read reaches the next sibling or the parent's end tag;
                // text that is not a number throws FormatException out of the method.
                double value = Convert.ToDouble(reader.ReadString(), CultureInfo.InvariantCulture);
                SetValue(componentTypeName, costCentre, value);

                // Read returns false at the end of the document, which also ends the loop.
                bool readIsSuccessful = reader.Read();

                // Stops on the ComponentType end tag; the outer loop then continues with the next
                // node. Example: two CostGroup children produce two SetValue calls, then the end
                // tag breaks the loop.
                if (!readIsSuccessful || reader.NodeType == XmlNodeType.EndElement)
                  break;
              }

              break;
          }
        }
      }

      // default fabrication data for Bridge Linking was added, but not communicated to the end-user,
      // therefore, updating to default data during the reading of the current questor decommissioning scenario file
      if (LicenseType == LicenceType.Offshore)
        SetBridgeLinkFabricationToDefaultValue();

      // Nothing is cleared before reading, so values whose keys the file does not mention keep
      // their earlier contents.
      return true;
    }

    /// <summary>
    /// Replaces the BRIDGELINK Fabrication value with the database default, but only for offshore
    /// scenarios and only when that entry already exists.
    /// </summary>
    private void SetBridgeLinkFabricationToDefaultValue()
    {
      if (LicenseType != LicenceType.Offshore)
        return;

      // nameof yields the plain text BRIDGELINK, used as the component half of the key.
      const string componentTypeName = nameof(ComponentType.BRIDGELINK);
      string key = KeyValue(componentTypeName, CostCentreNameFabrication);

      // The default fabrication value is applied only when the key already exists. In ReadFromFile
      // this runs after the file is parsed, so it replaces a BRIDGELINK Fabrication value read from
      // the file.
      if (!_decommValues.ContainsKey(key)) 
        return;
      
      // Without a cost database the value becomes 0; otherwise it is the database value divided by
      // 100, e.g. 20 gives 0.2.
      var defaultValue = CostDatabase is null ? 0 : GetDefaultTechnicalValue(componentTypeName, CostCentreNameFabrication);

      // Because the key was already present, this overwrites the value read from the file instead
      // of adding an entry.
      SetValue(componentTypeName, CostCentreNameFabrication, defaultValue);
    }

    /// <summary>
    /// Writes decommissioning data to a questor decommissioning scenario file
    /// </summary>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public bool SaveToFile(string fileName)
    {
      // CloseOutput makes disposing the writer close the file stream it opened; output is UTF-8.
      XmlWriterSettings settings = new XmlWriterSettings();
      settings.CloseOutput = true;
      settings.Encoding = Encoding.UTF8;

      // An existing file at this path is overwritten.
      using (XmlWriter writer = XmlWriter.Create(fileName, settings))
      {
        // The root element carries the four header values, written with the invariant culture so
        // ReadFromFile parses them back unchanged.
        writer.WriteStartElement(xmlDecomm);
        writer.WriteAttributeString(xmlType, LicenseType.ToString());
        writer.WriteAttributeString(xmlName, ScenarioName);
        writer.WriteAttributeString(xmlDuration, ScheduleDuration.ToString(CultureInfo.InvariantCulture));
        writer.WriteAttributeString(xmlDelay, DelayDuration.ToString(CultureInfo.InvariantCulture));

        // Holds the component type of the open ComponentType element; empty means none is open
        // yet.
        string currentComponentTypeName = string.Empty;
        foreach (KeyValuePair<string, double> kvp in _decommValues)
        {
          KeySplit(kvp.Key, out string componentTypeName, out string costType);
          // A new ComponentType element starts whenever a key's component half differs from the
          // previous key's; keys are visited in the dictionary's enumeration order.
          if (currentComponentTypeName != componentTypeName)
          {
            // Closes the previous group before opening the next one; skipped for the first key.
            if (currentComponentTypeName != string.Empty)
              writer.WriteEndElement();

            currentComponentTypeName = componentTypeName;
            writer.WriteStartElement(xmlComponentType);
            writer.WriteAttributeString(xmlName, currentComponentTypeName);
          }

          double value = kvp.Value;
          // Values of -1 or below are not written, though their ComponentType element still is;
          // e.g. an entry "TLP|Scrap" holding -1 produces no CostGroup.
          if (value > -1)
          {
            writer.WriteStartElement(xmlCostGroup);
            writer.WriteAttributeString(xmlName, costType);
            writer.WriteString(value.ToString(CultureInfo.InvariantCulture));
            writer.WriteEndElement();
          }
        }
        // Closes the last group if any key existed; with no values the root element is written
        // with no children.
        if (currentComponentTypeName != string.Empty)
          writer.WriteEndElement();
        writer.WriteEndElement();
      }
      // The method reports true whenever it finishes; write failures surface as exceptions
      // instead.
      return true;
    }

    /// <summary>
    /// Sets all values to their defaults
    /// </summary>
    /// <param name="licenseType"></param>
    public void SetDefaults(LicenceType licenseType)
    {
      // LicenseType is set first because CostDatabase, used by every lookup below, depends on it.
      LicenseType = licenseType;
      string typeName;
      string[] costCentres;
      string[] componentTypeNames;
      // Each licence type picks its display name, cost centre list, component type list and the
      // database item for the schedule duration.
      switch (licenseType)
      {
        case LicenceType.Offshore:
          typeName = "Offshore";
          costCentres = CostCentresOffshore;
          componentTypeNames = ComponentTypeNamesOffshore;
          // The duration is read in months from the database selected by the LicenseType just
          // assigned.
          ScheduleDuration = CostDatabase.GetItem(DataItem.DecomDurationOffshore, QUnitID.Time_Months);
          break;
        case LicenceType.Onshore:
          typeName = "Onshore";
          costCentres = CostCentresOnshore;
          componentTypeNames = ComponentTypeNamesOnshore;
          ScheduleDuration = CostDatabase.GetItem(DataItem.DecomDurationOnshore, QUnitID.Time_Months);
          break;
        case LicenceType.LngRegas:
          typeName = "LNG regasification";
          costCentres = CostCentresLngRegas;
          componentTypeNames = ComponentTypeNamesLngRegas;
          ScheduleDuration = CostDatabase.GetItem(DataItem.DecomDurationLNGRegas, QUnitID.Time_Months);
          break;
        case LicenceType.LngLiq:
          typeName = "LNG liquefaction";
          costCentres = CostCentresLngLiq;
          componentTypeNames = ComponentTypeNamesLngLiq;
          ScheduleDuration = CostDatabase.GetItem(DataItem.DecomDurationLNGLiq, QUnitID.Time_Months);
          break;

        // None and any other value throw here, after LicenseType has already been assigned.
        default:
          throw new ArgumentOutOfRangeException(nameof(licenseType), LicenseType,
            "Unknown license type in DecommTypeValues.SetDefaults in setting the duration");
      }

      // Example: Onshore gives "Onshore decommissioning scenario".
      ScenarioName = $"{typeName} decommissioning scenario";
      // The delay comes from a separate database item per licence type, truncated to whole months.
      DelayDuration = GetDefaultDecommissiongDelay(licenseType);

      // Every component type is paired with every cost centre of the licence type, e.g. 7 × 8 = 56
      // onshore entries; values already stored under other keys are not removed.
      foreach (var componentTypeName in componentTypeNames)
      {
        foreach (string costCentre in costCentres)
        {
          // Pairs missing from a component's DefaultData section get 0, e.g. JACKET has no
          // Equipment item.
          double value = GetDefaultTechnicalValue(componentTypeName, costCentre);
          SetValue(componentTypeName, costCentre, value);
        }
      }
    }

    /// <summary>
    /// Reads the delay item for the licence type in months and casts it to int, which drops the
    /// fraction toward zero; unknown licence types throw.
    /// </summary>
    private int GetDefaultDecommissiongDelay(LicenceType licenseType)
    {
      double value;
      switch (licenseType)
      {
        case LicenceType.Offshore:
          value = CostDatabase.GetItem(DataItem.DecomDelayOffshore, QUnitID.Time_Months);
          break;
        case LicenceType.Onshore:
          value = CostDatabase.GetItem(DataItem.DecomDelayOnshore, QUnitID.Time_Months);
          break;
        case LicenceType.LngRegas:
          value = CostDatabase.GetItem(DataItem.DecomDelayLNGRegas, QUnitID.Time_Months);
          break;
        case LicenceType.LngLiq:
          value = CostDatabase.GetItem(DataItem.DecomDelayLNGLiq, QUnitID.Time_Months);
          break;
        default:
          throw new ArgumentOutOfRangeException(nameof(licenseType), licenseType,
            "Unknown license type in DecommTypeValues.GetDefaultDecommissiongDelay");
      }

      // Example: 12.9 months becomes 12.
      return (int)value;
    }

    /// <summary>
    /// Returns a clone of this instance
    /// </summary>
    /// <returns></returns>
    public DecommTypeValues Clone()
    {
      // Clear resets the new instance before the header fields of this instance are copied over
      // it.
      DecommTypeValues clone = new DecommTypeValues();
      clone.Clear();
      clone.LicenseType = LicenseType;
      clone.ScenarioName = ScenarioName;
      clone.ScheduleDuration = ScheduleDuration;
      clone.DelayDuration = DelayDuration;

      // Copies every stored key, including values of -1 or below, so the clone holds the same
      // entries as this instance.
      foreach (KeyValuePair<string, double> kvp in _decommValues)
      {
        KeySplit(kvp.Key, out string componentTypeName, out string costType);
        // GetValue returns the stored value here because the key was taken straight from the
        // dictionary.
        clone.SetValue(componentTypeName, costType, GetValue(componentTypeName, costType));
      }

      return clone;
    }

    #region Privates
    /// <summary>
    /// Builds the dictionary key, e.g. "TOPSIDES" and "HUC" give "TOPSIDES|HUC"; neither part is
    /// validated.
    /// </summary>
    private string KeyValue(string componentTypeName, string costCentre)
    {
      return componentTypeName + KeySeparator + costCentre;
    }

    /// <summary>
    /// Inverse of KeyValue, splitting at the first separator: "TOPSIDES|HUC" yields "TOPSIDES" and
    /// "HUC". For a key without a separator IndexOf returns -1 and Substring throws
    /// ArgumentOutOfRangeException; such keys can only arrive through the PersistableValues setter.
    /// </summary>
    private void KeySplit(string key, out string componentType, out string costCentre)
    {
      int pos = key.IndexOf(KeySeparator);
      componentType = key.Substring(0, pos);
      costCentre = key.Substring(pos + 1);
    }

    /// <summary>
    /// Looks up one default value in the cost database through DefaultData; Detailed and Scrap
    /// return 0/1 flags, and every other cost centre returns the database value divided by 100.
    /// </summary>
    private double GetDefaultTechnicalValue(string componentTypeName, string costCentre)
    {
      // The first lookup selects the component's section, the second the cost centre inside it.
      if (DefaultData.TryGetValue(componentTypeName, out var componentSection))
      {
        if (componentSection.TryGetValue(costCentre, out DataItem costItem))
        {
          if (costCentre == CostCentreNameDetailed)
          {
            // The flag is inverted: a false database item gives 1 (detailed) and a true one gives
            // 0.
            return !CostDatabase.GetItemAsBool(costItem) ? 1 : 0;
          }
          
          if (costCentre == CostCentreNameScrap)
          {
            // Scrap keeps the flag's sense: true gives 1, false gives 0.
            return CostDatabase.GetItemAsBool(costItem) ? 1 : 0;
          }

          // The database value becomes a fraction, e.g. 35 gives 0.35.
          return CostDatabase.GetItem(costItem) / 100;
        }

        // cost centre not defined for this component type, return zero to specify empty
        return 0;
      }

      // Component types without a DefaultData section throw; every name in the four component
      // lists has a section, so SetDefaults does not reach this.
      throw new ArgumentOutOfRangeException(nameof(componentTypeName), componentTypeName, "Unknown component type");

    }
    #endregion
  }
}
