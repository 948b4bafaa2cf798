/*
 * Models a semi-submersible floating substructure, either new build or converted, for a field
 * development costing tool. It derives technical values such as generation, supported load and
 * buoyancy aid, fills a fixed cost sheet, and supplies schedule activities, metrics and
 * decommissioning costs. Technical values live in the _qPropTE property bag and are recalculated
 * by a chain of Calculate methods. Each of those parses its own value, calls the methods for the
 * values that depend on it, and returns every touched value in a QValueList. The cost sheet built
 * by ResetQCostValues is a tree of named rows; InitCostCalculations binds each priced row to
 * callbacks in a CostValueHandler, and those callbacks read the technical properties, the mooring
 * and transport adapters and quantities already held by other rows. Older saved data is handled in
 * two ways: a proxy resolves an old cost row name, and a migrator turns an old text generation
 * into the numeric generation property.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Offshore;
using static RalnoTo.Questor.Offshore.OffshoreInstallation;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.QuestorShared;
using Environment = RalnoTo.Questor.Offshore.Environment;
using System.Linq;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Most members are explicit interface implementations, so callers reach the technical engine,
    /// cost engine, schedule, decommissioning and recalculation behaviour by casting to the
    /// matching interface, not through public members.
    /// </summary>
    public class Semisub : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IComponentSubstructure, IComponentFloater, IComponentSemisub, IScheduleComponent, ILicensedComponent, IComponentHasManHoursSubCostSheetsGeneral, IQDecommDefaultCostEngine, IRecalculable, IVersionCompatibilityMissingQValue, IComponentMetricsSectionProvider
    {
        /// <summary>
        /// Names of entries in the technical property bag, also passed as a type to
        /// GetPropertiesFromResource by the static constructor. The same strings index _qPropTE and
        /// are the case labels IRecalculable.Recalculate compares against ValueToRecalculate.Name.
        /// UpdateDisplayNames repeats several of them as literals, so a changed string has to be
        /// changed there as well.
        /// </summary>
        public static class PropertyName
        {
            public const string VesselType = "VesselType";
            public const string ConversionGeneration = "ConversionGeneration";
            public const string TopsidesWeight = "TopsidesWeight";
            public const string WaterDepth = "WaterDepth";
            public const string ExtremeSeaDesign = "ExtremeSeaDesign";
            public const string NumberOfRisers = "NumberOfRisers";
            public const string Buoyancy = "Buoyancy";
            public const string GeneralUpgrade = "GeneralUpgrade";
            public const string MarineUpgrade = "MarineUpgrade";
            public const string DrillingFacilities = "DrillingFacilities";
            public const string DrillingWorkoverUpgrade = "DrillingWorkoverUpgrade";
            public const string SeaTrials = "SeaTrials";
            public const string SupportedLoad = "SupportedLoad";
            public const string AdditionalLoad = "AdditionalLoad";
            public const string MooringUpgrade = "MooringUpgrade";
            public const string MarineTransportMethod = "MarineTransportMethod";
            public const string MarineTransportDistance = "MarineTransportDistance";
            public const string MooringType = "MooringType";
            public const string AnchorType = "AnchorType";
            public const string WindSpeed = "WindSpeed";
            public const string TidalCurrent = "TidalCurrent";
            public const string EnvCond = "EnvCond";
            public const string WaveHeight = "WaveHeight";
            public const string SoilCond = "SoilCond";
            public const string NoMoorLines = "NoMoorLines";
            public const string ChainLength = "ChainLength";
            public const string RopeLength = "RopeLength";
            public const string WireLength = "WireLength";
            public const string AnchorQuantity = "AnchorQuantity";
            public const string SizeOfChain = "SizeOfChain";
            public const string SizeOfWirePET = "SizeOfWirePET";
            public const string MooringTermination = "MooringTermination";
        }

        /// <summary>
        /// Name of a property that exists only in older saved data; ProvideMissingQValue answers a
        /// request for it with a migrator's OldValue instead of a bag entry.
        /// </summary>
        private static class LegacyPropertyName 
        {
            public const string VesselGeneration = "VesselGeneration";
        }

        /// <summary>
        /// Row names of the cost sheet. Several strings differ from their constant names:
        /// DesignProjMgt is "DesignProjMan", ProjectManagement is "ProjMan",
        /// InsuranceAndCertification is "InsCert" and MaterialsFreight is "MatFreight".
        /// ActivityBareCost and UnassociatedCosts pass the raw strings "ProjMan", "InsCert",
        /// "Contingency" and others to ExtractCost, so these values and those literals have to stay
        /// in step.
        /// </summary>
        private static class CostValue
        {
            internal const string Equipment = "Equipment";
            internal const string EquipVesselPurchase = "EquipVesselPurchase";
            internal const string EquipAnchors = "EquipAnchors";

            internal const string Materials = "Materials";
            internal const string MatStructure = "MatStructure";
            internal const string MatOutfitting = "MatOutfitting";
            internal const string MatGeneralUpgrade = "MatGeneralUpgrade";
            internal const string MatMarineUpgrade = "MatMarineUpgrade";
            internal const string MatDrillingUpgrade = "MatDrillingUpgrade";
            internal const string MatMooringUpgrade = "MatMooringUpgrade";
            internal const string MatMooringChain = "MatMooringChain";
            internal const string MatMooringOther = "MatMooringOther";
            internal const string MatMooringTermination = "MatMooringTermination";
            internal const string MatBuoyancy = "MatBuoyancy";
            internal const string MaterialsSubTotal = "MaterialsSubTotal";
            internal const string MaterialsFreight = "MatFreight";

            internal const string Fabrication = "Fabrication";
            internal const string FabStructure = "FabStructure";
            internal const string FabOutfitting = "FabOutfitting";
            internal const string FabStripOut = "FabStripOut";
            internal const string FabGeneralUpgrade = "FabGeneralUpgrade";
            internal const string FabMarineUpgrade = "FabMarineUpgrade";
            internal const string FabDrillingUpgrade = "FabDrillingUpgrade";
            internal const string FabMooringUpgrade = "FabMooringUpgrade";
            internal const string FabBuoyancy = "FabBuoyancy";

            internal const string Installation = "Installation";
            internal const string InstTransportFromFabMobDemob = "InstTransportFromFabMobDemob";
            internal const string InstTransportFromFabWithoutMobDemob = "InstTransportFromFabWithoutMobDemob";
            internal const string InstMSVWorkDays = "InstMSVWorkDays";
            internal const string InstMSVMobDemobDays = "InstMSVMobDemobDays";
            internal const string InstLargeAhtsWorkDays = "InstLargeAhtsWorkDays";
            internal const string InstLargeAhtsMobDemobDays = "InstLargeAhtsMobDemobDays";

            internal const string HUC = "HUC";
            internal const string HUCSeaTrl = "HUCSeaTrl";

            internal const string DesignProjMgt = "DesignProjMan";
            internal const string Design = "Design";
            internal const string ProjectManagement = "ProjMan";

            /// <summary>
            /// SubTotalMinusContingCert and SubTotalMinusConting name invisible cost-only rows that
            /// the certification, insurance and contingency percentage rows point at through
            /// PercentageOf.
            /// </summary>
            internal const string SubTotalMinusContingCert = "SubTotalMinusContingCert";
            internal const string InsuranceAndCertification = "InsCert";
            internal const string Certification = "Cert";
            internal const string Insurance = "Insurance";

            internal const string SubTotalMinusConting = "SubTotalMinusConting";
            internal const string ContingencyTotal = "ContingTot";
            internal const string Contingency = "Contingency";

            /// <summary>
            /// Old row name that ReturnQCostValueByProxyName still resolves, mapping it onto the
            /// transport row without mob/demob.
            /// </summary>
            internal static class Legacy 
            {
                public const string InstTransportFromFab = "InstTransportFromFab";
            }
        }

        /// <summary>
        /// Converts a legacy text generation such as "3rd generation" into the numeric SemisubGen
        /// value held by ConversionGeneration. OldValue is a text property the old data is read
        /// into, and NewValue is the live property passed in by ProvideMissingQValue.
        /// </summary>
        private class GenerationMigrator : IComponentMigrator
        {
            public GenerationMigrator(QValue newValue)
            {
                NewValue = newValue;

                // The fresh QProperties serves only to create OldValue and is not kept, so
                // OldValue is not part of the component's own property set.
                QProperties dummyPropertyBag = new QProperties();
                OldValue = dummyPropertyBag.CreateProperty(LegacyPropertyName.VesselGeneration, 
                    QValueType.Text, 
                    QUnitCategoryID.Dimensionless);
            }

            #region IComponentMigrator Members

            public QValue OldValue { get; private set; }
            public QValue NewValue { get; private set; }

            /// <summary>
            /// Labels matched against the old text. The match ignores case but not spacing, so "3RD
            /// GENERATION" matches while "3rd  generation" with two spaces does not.
            /// </summary>
            private const string SecondGen = "2nd generation";
            private const string ThirdGen = "3rd generation";
            private const string FourthGen = "4th generation";

            /// <summary>
            /// Acts only when the old value was locked; an unlocked old value leaves NewValue as it
            /// is. A locked old value that matches one of the three labels locks NewValue and
            /// forces it to that generation number, for example "4th Generation" gives
            /// SemisubGen.FourthGen. Any other locked text clears the lock on NewValue instead.
            /// </summary>
            void IComponentMigrator.Execute()
            {
                if (OldValue.IsLocked)
                {
                    string oldValueAsString = OldValue.ToString();
                    if (string.Compare(oldValueAsString, SecondGen, true) == 0)
                    {
                        NewValue.IsLocked = true;
                        NewValue.ForceParse((int)SemisubGen.SecondGen);
                    }
                    else if (string.Compare(oldValueAsString, ThirdGen, true) == 0)
                    {
                        NewValue.IsLocked = true;
                        NewValue.ForceParse((int)SemisubGen.ThirdGen);
                    }
                    else if (string.Compare(oldValueAsString, FourthGen, true) == 0)
                    {
                        NewValue.IsLocked = true;
                        NewValue.ForceParse((int)SemisubGen.FourthGen);
                    }
                    else
                    {
                        NewValue.IsLocked = false;
                    }
                    
                }
            }

            #endregion
        }

        /// <summary>
        /// Supplies the MSV, large AHTS and sea-trial day rates; Init creates it from the
        /// component's CostDatabase.
        /// </summary>
        private Offshore.OffshoreInstallation.Cost _offshoreInstallationCost;
        /// <summary>
        /// Holds the per-row callbacks registered by InitCostCalculations, and
        /// IQCostEngine.Calculate runs the sheet through its CostComponent. It is readonly, so the
        /// same handler stays in place when ResetQCostValues assigns a new root to _qcvalRoot.
        /// </summary>
        private readonly Offshore.CostValueHandler _costValueHandler = new Offshore.CostValueHandler();
        /// <summary>
        /// Mooring view of this component, handed to every MooringCalc and to MooringUnitRate.
        /// Chain, wire and rope lengths, anchor data and the line weight used by the technical and
        /// cost code are all read through it.
        /// </summary>
        private SemisubMooringAdapter _mooringAdapter;

        /// <summary>
        /// Property template loaded once for the type and shared by every instance;
        /// InitPropertiesInstance refreshes unit categories from it.
        /// </summary>
        private static readonly QProperties _propertyListForType;
        
        /// <summary>
        /// A static constructor runs once, before the first use of Semisub, so the embedded
        /// property resource is read once per process rather than once per component.
        /// </summary>
        static Semisub()
        {
            _propertyListForType = GetPropertiesFromResource("Semisub.QProperties.xml", typeof(PropertyName));
        }
        /// <summary>
        /// Both constructors end with Init, so the cost sheet, callbacks, validators and adapters
        /// are in place before the object is returned.
        /// </summary>
        public Semisub(string DisplayName)
            : base(DisplayName)
        {
            Init();
        }

        public Semisub(string DisplayName, string ID)
            : base(DisplayName, ID)
        {
            Init();
        }

        #region Initialisation
        /// <summary>
        /// Order matters here. The cost sheet root exists before the offshore installation cost and
        /// the validators are set up, and InitCustomQValueValidators indexes _qPropTE after
        /// InitPropertiesInstance has run. The mooring and transport adapters come last; _transport
        /// is assigned here although it is declared further down the class.
        /// </summary>
        private void Init()
        {
            SpecificType = SpecificType.SemiSub;
            ResetQCostValues();
            _offshoreInstallationCost = new Offshore.OffshoreInstallation.Cost(CostDatabase);
            InitPropertiesInstance();
            InitCostCalculations();
            InitCustomQValueValidators();
            _mooringAdapter = new SemisubMooringAdapter(this);
            // The transport calculator wraps an adapter onto this component, and both
            // CalculateMarineTransport and the transport cost rows go through _transport.
            var adapter = new SemisubTransportAdapter(this);
            _transport = new SubstructureTransport(adapter);
        }

        private void InitPropertiesInstance()
        {
            RefreshUnitCategoriesForProperties(_propertyListForType, null);
        }

        /// <summary>
        /// Resolves a row name that may come from older saved data. The legacy InstTransportFromFab
        /// name maps to the row without mob/demob. If the sheet also has the mob/demob row, a
        /// migrator is queued with that row as the legacy value and the target row. Any other name,
        /// or a target that is not found, falls through to the base class.
        /// </summary>
        protected override QCostValue ReturnQCostValueByProxyName(QCostValue parentCostValue, string proxyName)
        {
            QCostValue cv = null;
            if (proxyName == CostValue.Legacy.InstTransportFromFab)
            {
                cv = _qcvalRoot.ReturnQCostValue(CostValue.InstTransportFromFabWithoutMobDemob);
                var legacyCv = _qcvalRoot.ReturnQCostValue(CostValue.InstTransportFromFabMobDemob);
                // The migrator is added only when the mob/demob row exists, and each call made for
                // the legacy name adds one.
                if (legacyCv != null)
                {
                    var migrator = new MarineTransportMobDemobCostValueMigrator(legacyCv, cv);
                    AddMigrator(migrator);
                }
            }

            // Also reached for the legacy name when the sheet has no
            // InstTransportFromFabWithoutMobDemob row.
            if (cv == null)
            {
                return base.ReturnQCostValueByProxyName(parentCostValue, proxyName);
            }

            return cv;
        }

        /// <summary>
        /// Binds every priced row from ResetQCostValues to its callbacks. Unit-rate-quantity rows
        /// get a quantity callback and a unit-rate callback, percentage rows a percentage callback,
        /// and cost-only rows a cost callback. Group totals and the two invisible subtotal rows get
        /// none. The names must match the row names exactly, so a renamed or new row needs its
        /// registration here.
        /// </summary>
        private void InitCostCalculations()
        {
            _costValueHandler.ClearCostCalculations();

            _costValueHandler.AddCostQuantityCalculations(CostValue.EquipAnchors, CalculateCostQuantityEquipmentAnchors);

            _costValueHandler.AddCostQuantityCalculations(CostValue.MatStructure, CalculateCostQuantityMaterialStructure);
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatOutfitting, CalculateCostQuantityMaterialOutfitting);
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatGeneralUpgrade, CalculateCostQuantityMaterialGeneralUpgrade);
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatMarineUpgrade, CalculateCostQuantityMaterialMarineUpgrade);
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatDrillingUpgrade, CalculateCostQuantityMaterialDrillingUpgrade);
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatMooringChain, CalculateCostQuantityMaterialMooringChain);
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatMooringOther, CalculateCostQuantityMaterialMooringOther);
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatMooringTermination, CalculateCostQuantityMaterialMooringTermination);
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatBuoyancy, CalculateCostQuantityMaterialBuoyancy);

            _costValueHandler.AddCostQuantityCalculations(CostValue.FabStructure, CalculateCostQuantityFabricationStructure);
            _costValueHandler.AddCostQuantityCalculations(CostValue.FabOutfitting, CalculateCostQuantityFabricationOutfitting);
            _costValueHandler.AddCostQuantityCalculations(CostValue.FabStripOut, CalculateCostQuantityFabricationStripOut);
            _costValueHandler.AddCostQuantityCalculations(CostValue.FabGeneralUpgrade, CalculateCostQuantityFabricationGeneralUpgrade);
            _costValueHandler.AddCostQuantityCalculations(CostValue.FabMarineUpgrade, CalculateCostQuantityFabricationMarineUpgrade);
            _costValueHandler.AddCostQuantityCalculations(CostValue.FabDrillingUpgrade, CalculateCostQuantityFabricationDrillingUpgrade);
            _costValueHandler.AddCostQuantityCalculations(CostValue.FabBuoyancy, CalculateCostQuantityFabricationBuoyancy);

            _costValueHandler.AddCostQuantityCalculations(CostValue.InstTransportFromFabMobDemob, CalculateCostQuantityInstallationTransportFromFabricationMobDemob);
            _costValueHandler.AddCostQuantityCalculations(CostValue.InstTransportFromFabWithoutMobDemob, CalculateCostQuantityInstallationTransportFromFabricationWithoutMobDemob);
            _costValueHandler.AddCostQuantityCalculations(CostValue.InstMSVWorkDays, CalculateCostQuantityInstallationMsvDays);
            _costValueHandler.AddCostQuantityCalculations(CostValue.InstMSVMobDemobDays, CalculateCostQuantityInstallationMsvMobDemobDays);
            _costValueHandler.AddCostQuantityCalculations(CostValue.InstLargeAhtsWorkDays, CalculateCostQuantityInstallationLargeAhtsDays);
            _costValueHandler.AddCostQuantityCalculations(CostValue.InstLargeAhtsMobDemobDays, CalculateCostQuantityInstallationLargeAhtsMobDemobDays);

            _costValueHandler.AddCostQuantityCalculations(CostValue.HUCSeaTrl, CalculateCostQuantityHucSeaTrial);

            _costValueHandler.AddCostQuantityCalculations(CostValue.Design, CalculateCostQuantityDesign);
            _costValueHandler.AddCostQuantityCalculations(CostValue.ProjectManagement, CalculateCostQuantityProjectManagement);

            _costValueHandler.AddCostUnitRateCalculations(CostValue.EquipAnchors, CalculateCostUnitRateMainEquipmentAnchors);

            _costValueHandler.AddCostUnitRateCalculations(CostValue.MatStructure, CalculateCostUnitRateMaterialStructure);
            _costValueHandler.AddCostUnitRateCalculations(CostValue.MatOutfitting, CalculateCostUnitRateMaterialOutfitting);
            _costValueHandler.AddCostUnitRateCalculations(CostValue.MatGeneralUpgrade, CalculateCostUnitRateMaterialGeneralUpgrade);
            _costValueHandler.AddCostUnitRateCalculations(CostValue.MatMarineUpgrade, CalculateCostUnitRateMaterialMarineUpgrade);
            _costValueHandler.AddCostUnitRateCalculations(CostValue.MatDrillingUpgrade, CalculateCostUnitRateMaterialDrillingUpgrade);
            _costValueHandler.AddCostUnitRateCalculations(CostValue.MatMooringChain, CalculateCostUnitRateMaterialMooringChain);
            _costValueHandler.AddCostUnitRateCalculations(CostValue.MatMooringOther, CalculateCostUnitRateMaterialMooringOther);
            _costValueHandler.AddCostUnitRateCalculations(CostValue.MatMooringTermination, CalculateCostUnitRateMaterialMooringTermination);
            _costValueHandler.AddCostUnitRateCalculations(CostValue.MatBuoyancy, CalculateCostUnitRateMaterialBuoyancy);

            _costValueHandler.AddCostUnitRateCalculations(CostValue.FabStructure, CalculateCostUnitRateFabricationStructure);
            _costValueHandler.AddCostUnitRateCalculations(CostValue.FabOutfitting, CalculateCostUnitRateFabricationOutfitting);
            _costValueHandler.AddCostUnitRateCalculations(CostValue.FabStripOut, CalculateCostUnitRateFabricationStripOut);
            _costValueHandler.AddCostUnitRateCalculations(CostValue.FabGeneralUpgrade, CalculateCostUnitRateFabricationGeneralUpgrade);
            _costValueHandler.AddCostUnitRateCalculations(CostValue.FabMarineUpgrade, CalculateCostUnitRateFabricationMarineUpgrade);
            _costValueHandler.AddCostUnitRateCalculations(CostValue.FabDrillingUpgrade, CalculateCostUnitRateFabricationDrillingUpgrade);
            _costValueHandler.AddCostUnitRateCalculations(CostValue.FabBuoyancy, CalculateCostUnitRateFabricationBuoyancy);

            // Both transport rows share one day rate and differ only in the days each quantity
            // callback supplies.
            _costValueHandler.AddCostUnitRateCalculations(CostValue.InstTransportFromFabMobDemob, CalculateCostUnitRateInstallationTransportFromFabrication);
            _costValueHandler.AddCostUnitRateCalculations(CostValue.InstTransportFromFabWithoutMobDemob, CalculateCostUnitRateInstallationTransportFromFabrication);
            // Work days and mob/demob days of the MSV are priced at the same day rate, and the
            // same holds for the large AHTS below.
            _costValueHandler.AddCostUnitRateCalculations(CostValue.InstMSVWorkDays, CalculateCostUnitRateInstallationMsv);
            _costValueHandler.AddCostUnitRateCalculations(CostValue.InstMSVMobDemobDays, CalculateCostUnitRateInstallationMsv);
            _costValueHandler.AddCostUnitRateCalculations(CostValue.InstLargeAhtsWorkDays, CalculateCostUnitRateInstallationLargeAhts);
            _costValueHandler.AddCostUnitRateCalculations(CostValue.InstLargeAhtsMobDemobDays, CalculateCostUnitRateInstallationLargeAhts);

            _costValueHandler.AddCostUnitRateCalculations(CostValue.HUCSeaTrl, CalculateCostUnitRateHucSeaTrial);

            _costValueHandler.AddCostUnitRateCalculations(CostValue.Design, CalculateCostUnitRateDesign);
            _costValueHandler.AddCostUnitRateCalculations(CostValue.ProjectManagement, CalculateCostUnitRateProjectManagement);

            _costValueHandler.AddCostPercentageCalculations(CostValue.MaterialsFreight, CalculateCostPercentageMaterialsFreight);

            _costValueHandler.AddCostPercentageCalculations(CostValue.Certification, CalculateCostPercentageCertification);
            _costValueHandler.AddCostPercentageCalculations(CostValue.Insurance, CalculateCostPercentageInsurance);

            _costValueHandler.AddCostPercentageCalculations(CostValue.Contingency, CalculateCostPercentageContingency);

            _costValueHandler.AddCostOnlyCalculations(CostValue.EquipVesselPurchase, CalculateCostOnlyEquipmentVesselPurchase);

            _costValueHandler.AddCostOnlyCalculations(CostValue.MatMooringUpgrade, CalculateCostOnlyMaterialMooringUpgrade);

            _costValueHandler.AddCostOnlyCalculations(CostValue.FabMooringUpgrade, CalculateCostOnlyFabricationMooringUpgrade);
        }

        /// <summary>
        /// The mooring type validator receives the WaterDepth QValue object rather than a copied
        /// number, so it sees whatever depth the property holds when it runs.
        /// </summary>
        private void InitCustomQValueValidators()
        {
            _qPropTE[PropertyName.MooringType].Validator = new MooringTypeQValueValidator(_qPropTE[PropertyName.WaterDepth]);
        }

        /// <summary>
        /// Rebuilds the whole cost sheet and assigns it to _qcvalRoot, replacing any earlier tree.
        /// Rows are added in display order under their group totals. The invisible subtotal rows
        /// are placed after the design and project management group and again after insurance and
        /// certification; the later percentage rows name them as their base. SetComponent is called
        /// last, once the tree is complete.
        /// </summary>
        private void ResetQCostValues()
        {
            _qcvalRoot = _costValueHandler.InitialiseRootCostValue();
            _qcvalRoot.HasSubCostSheets = true;

            // The Equipment and Installation groups are named with literals equal to
            // CostValue.Equipment and CostValue.Installation, and ActivityBareCost looks them up
            // by the same strings.
            QCostValue equipmentHeader = _qcvalRoot.AddLineItem("Equipment",
                                                         "Equipment",
                                                         QCostValue.QCostValueType.GroupTotal);
            equipmentHeader.AddLineItem(CostValue.EquipVesselPurchase, "Vessel purchase", QCostValue.QCostValueType.CostOnly );
            // Anchors use the small-mass unit category while the hull rows use the large one.
            // Quantity callbacks convert into args.RequiredUnit, so they follow whatever unit each
            // row carries.
            equipmentHeader.AddLineItem(CostValue.EquipAnchors, "Anchors", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassSmall);

            QCostValue materials = _qcvalRoot.AddLineItem(CostValue.Materials,
                                                         "Materials",
                                                         QCostValue.QCostValueType.GroupTotal);
            // Freight sits beside this subtotal, not inside it, so its percentage base is the ten
            // material rows below and does not include freight itself.
            QCostValue materialSubTotal = materials.AddLineItem(CostValue.MaterialsSubTotal, "Sub Total", QCostValue.QCostValueType.GroupTotal);
            materialSubTotal.AddLineItem(CostValue.MatStructure, "Hull structure", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            materialSubTotal.AddLineItem(CostValue.MatOutfitting, "Hull outfitting and marine systems", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            materialSubTotal.AddLineItem(CostValue.MatGeneralUpgrade, "General upgrade", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            materialSubTotal.AddLineItem(CostValue.MatMarineUpgrade, "Marine upgrade", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            materialSubTotal.AddLineItem(CostValue.MatDrillingUpgrade, "Drilling upgrade", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            // The mooring upgrade is a fixed cost, so it has no quantity or unit.
            materialSubTotal.AddLineItem(CostValue.MatMooringUpgrade, "Mooring upgrade", QCostValue.QCostValueType.CostOnly);
            materialSubTotal.AddLineItem(CostValue.MatMooringChain, "Mooring chains", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium);
            materialSubTotal.AddLineItem(CostValue.MatMooringOther, "Mooring other", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium);
            // Terminations are counted rather than measured, hence the dimensionless unit.
            materialSubTotal.AddLineItem(CostValue.MatMooringTermination, "Mooring termination", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
            materialSubTotal.AddLineItem(CostValue.MatBuoyancy, "Buoyancy aid", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            
            var freight = materials.AddLineItem(CostValue.MaterialsFreight,
                                                         "Freight",
                                                         QCostValue.QCostValueType.Percent);
            freight.PercentageOf = CostValue.MaterialsSubTotal;

            QCostValue fabrication = _qcvalRoot.AddLineItem(CostValue.Fabrication, "Fabrication", QCostValue.QCostValueType.GroupTotal);
            
            fabrication.AddLineItem(CostValue.FabStructure, "Hull structure", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            fabrication.AddLineItem(CostValue.FabOutfitting, "Hull outfitting and marine systems", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            fabrication.AddLineItem(CostValue.FabStripOut, "Strip out", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            fabrication.AddLineItem(CostValue.FabGeneralUpgrade, "General upgrade", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            fabrication.AddLineItem(CostValue.FabMarineUpgrade, "Marine upgrade", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            fabrication.AddLineItem(CostValue.FabDrillingUpgrade, "Drilling upgrade", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            var buoyancy = fabrication.AddLineItem(CostValue.FabBuoyancy, "Buoyancy aid", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            // Flags buoyancy as the last item of the fabrication sub-sheet. The mooring upgrade
            // row added after it is cost-only and is not priced through
            // CalculateFabricationUnitRate.
            buoyancy.LastSubSheetCostItem = true;
            fabrication.AddLineItem(CostValue.FabMooringUpgrade, "Mooring upgrade", QCostValue.QCostValueType.CostOnly);
            
            QCostValue installation = _qcvalRoot.AddLineItem("Installation",
                                                         "Installation",
                                                         QCostValue.QCostValueType.GroupTotal);
            // The row without mob/demob comes first. The mob/demob row's quantity callback reads
            // it and gives zero when it is zero.
            installation.AddLineItem(CostValue.InstTransportFromFabWithoutMobDemob, "Transport from fabrication yard", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            installation.AddLineItem(CostValue.InstTransportFromFabMobDemob, "Transport from fabrication yard mob / demob", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            installation.AddLineItem(CostValue.InstMSVWorkDays, "Multipurpose support vessel", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            installation.AddLineItem(CostValue.InstMSVMobDemobDays, "Multipurpose support vessel mob / demob", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            installation.AddLineItem(CostValue.InstLargeAhtsWorkDays, "Large AHTS vessel", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            installation.AddLineItem(CostValue.InstLargeAhtsMobDemobDays, "Large AHTS vessel mob / demob", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);

            var huc = _qcvalRoot.AddLineItem(CostValue.HUC,
                                                         "Hook-up and commissioning",
                                                         QCostValue.QCostValueType.GroupTotal);
            huc.AddLineItem(CostValue.HUCSeaTrl, "Sea trials and marine commissioning", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);

            QCostValue designProjMgmt = _qcvalRoot.AddLineItem(CostValue.DesignProjMgt,
                                                         "Design & Project management",
                                                         QCostValue.QCostValueType.GroupTotal);

            designProjMgmt.AddLineItem(CostValue.Design, "Design", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            designProjMgmt.AddLineItem(CostValue.ProjectManagement, "Project management", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);

            // Invisible cost-only row that certification and insurance take as their percentage
            // base. It is added after every cost group above it and before the InsCert group.
            _qcvalRoot.AddLineItem(CostValue.SubTotalMinusContingCert, "", QCostValue.QCostValueType.CostOnlyInvisible);
            
            var insCert = _qcvalRoot.AddLineItem(CostValue.InsuranceAndCertification,
                                                "Insurance & Certification",
                                                QCostValue.QCostValueType.GroupTotal);
            
            insCert.AddLineItem(CostValue.Certification, "Certification", QCostValue.QCostValueType.Percent).PercentageOf =
                CostValue.SubTotalMinusContingCert;
            insCert.AddLineItem(CostValue.Insurance, "Insurance", QCostValue.QCostValueType.Percent).PercentageOf =
                CostValue.SubTotalMinusContingCert;

            // Second invisible base row, added after insurance and certification and before the
            // contingency group whose percentage row names it.
            _qcvalRoot.AddLineItem(CostValue.SubTotalMinusConting, "", QCostValue.QCostValueType.CostOnlyInvisible);
            
            var contingTot = _qcvalRoot.AddLineItem(CostValue.ContingencyTotal,
                                                         "Contingency",
                                                         QCostValue.QCostValueType.GroupTotal);
            contingTot.AddLineItem(CostValue.Contingency, "Contingency", QCostValue.QCostValueType.Percent).PercentageOf = 
                CostValue.SubTotalMinusConting;

            // The handler is given the component only after the tree is complete;
            // InitialiseRootCostValue at the top created the root through the same handler.
            _costValueHandler.SetComponent(this);
        }
        #endregion


        /// <summary>
        /// Source of the topsides operating weight, water depth and riser count for the technical
        /// chain. It has to be set before IQTechnicalEngine.Calculate, CalculateType,
        /// CalculateTopsidesWeight, CalculateWaterDepth or CalculateNumberOfRisers run, because
        /// they read it directly.
        /// </summary>
        public ISemisubAdapter Adapter { get; set; }

        ICompDecommValuesAdapter _decommAdapter;
        /// <summary>
        /// IQDecommDefaultCostEngine.Calculate fills this with a DecommissionDefaultAdapter while
        /// it is null; an adapter set here beforehand is used instead.
        /// </summary>
        public ICompDecommValuesAdapter DecommAdapter
        {
            get { return _decommAdapter; }
            set { _decommAdapter = value; }

        }

        /// <summary>
        /// Exposes the same SemisubMooringAdapter instance that the technical and cost code use.
        /// </summary>
        public IMooringAdapter MoorAdapter
        {
            get { return _mooringAdapter; }
        }

        /// <summary>
        /// Looks up the scrap steel weight in tonnes from tabSEScrapWeights, using the numeric
        /// ConversionGeneration as the row key, so the result changes whenever CalculateGeneration
        /// stores a different generation.
        /// </summary>
        public double ScrapSteelWeightTe()
        {
            var dictType = (int)Generation;
            return TechnicalGlobalDatabase.GetItemFromTable<tabSEScrapWeights>(tabSEScrapWeights.tableNumber, dictType,
                                    tabSEScrapWeights.dictTypeColumn, 0, tabSEScrapWeights.scrapWeightColumn, QUnitID.Mass_Tonnes);
        }
        #region Technical calculations

        /// <summary>
        /// Parsed again from the VesselType text on every read. Empty text counts as new build, and
        /// text other than the two known labels throws ArgumentOutOfRangeException, so any method
        /// that reads Type can throw on an unknown label.
        /// </summary>
        internal SemisubType Type
        {
            get
            {
                return SemiSubTypeId(_qPropTE[PropertyName.VesselType].ToString());
            }
        }

        /// <summary>
        /// A C# enum cast accepts any integer, so an out-of-range stored number gives a SemisubGen
        /// value with no named member rather than an error.
        /// </summary>
        internal SemisubGen Generation
        {
            get
            {
                return (SemisubGen) _qPropTE[PropertyName.ConversionGeneration].ToInt();
            }
        }

        /// <summary>
        /// Display labels of the two vessel types. CalculateType writes TypeNewBuild, and
        /// SemiSubTypeId, OpexID and IComponentSemisub.SemisubType compare against these strings.
        /// </summary>
        const string TypeNewBuild = "New build";
        const string TypeConversion = "Conversion";
        private SubstructureTransport _transport;

        /// <summary>
        /// structure_frac and outfitting_frac split the hull steel total 0.9 to 0.1 between the
        /// structure and outfitting material rows. outfitting_frac is derived from structure_frac,
        /// so the two always sum to 1.
        /// </summary>
        const double structure_frac = 0.9;
        const double outfitting_frac = 1 - structure_frac;
        /// <summary>
        /// installationNumberOfMsv multiplies the MSV mob/demob time in the installation costs.
        /// </summary>
        const int installationNumberOfMsv = 1;
        const int installationNumberOfLargeAhts = 3;

        /// <summary>
        /// Inverse of SemiSubTypeId for the two named members; any other enum value throws.
        /// </summary>
        static private string SemisubTypeStringEn(SemisubType type)
        {
            switch (type)
            {
                case SemisubType.NewBuild:
                    return TypeNewBuild;
                case SemisubType.Conversion:
                    return TypeConversion;
                default:
                    throw new ArgumentOutOfRangeException(type.ToString(), "Unknown Semi-sub type passed to Semisub.TypeString function.");
            }
        }

        /// <summary>
        /// Compares ignoring case, so "conversion" and "NEW BUILD" are both accepted. Null or empty
        /// text maps to NewBuild. Any other text throws, with the text itself passed as the
        /// exception's parameter name.
        /// </summary>
        static private SemisubType SemiSubTypeId(string typeEn)
        {
            if (!String.IsNullOrEmpty(typeEn))
            {
                var iCrsCmp = String.Compare(typeEn, TypeNewBuild, true);
                if (iCrsCmp == 0)
                    return SemisubType.NewBuild;
                else if ((String.Compare(typeEn, TypeConversion, true) == 0))
                    return SemisubType.Conversion;
                else
                    throw new ArgumentOutOfRangeException(typeEn, "Unknown Semisub type passed SemiSubTypeId.TypeID function.");
            }
            else
                return SemisubType.NewBuild;
        }
        /**
         * Returns a ListDictionary containing the types of semi-sub defined in SemisubType.
         * 
         * \return A list dictionary containing the types of Semisub where the keys are the types and values are descriptions of the types.
         * 
         * Example code showing the type of semi-sub at index 1:
         \code{.cs}
         ListDictionary semiSubTypes = UiSemiSubTypes();
         MessageBox.Show(semiSubTypes[1].ToString);
         \endcode
         */
        public ListDictionary UiSemiSubTypes()
        {
            // Keys are the enum members and values their display labels, in new-build then
            // conversion order.
            var types = new ListDictionary
                   {
                       {SemisubType.NewBuild, SemisubTypeStringEn(SemisubType.NewBuild)},
                       {SemisubType.Conversion, SemisubTypeStringEn(SemisubType.Conversion)}
                   };
            return types;
        }

        /// <summary>
        /// Chain sizes are listed in the unit SizeOfChain currently uses, so the choices line up
        /// with the property's unit. A new MooringCalc is built on each call.
        /// </summary>
        public ListDictionary UiMooringChainSizes()
        {
            var mooringCalc = new MooringCalc(Name, _mooringAdapter);
            return mooringCalc.UIChainSizes(_qPropTE[PropertyName.SizeOfChain].QUnit.ID);
        }

        public ListDictionary UiMooringLineTypes()
        {
            var mooringCalc = new MooringCalc(Name, _mooringAdapter);
            return mooringCalc.UIMoorLines();
        }
        #endregion


        #region IQTechnicalEngine Members

        /// <summary>
        /// Full recalculation in a fixed order. CalculateType runs first and already drives
        /// topsides weight, generation, upgrades, supported load, mooring and buoyancy, but at that
        /// point it uses the water depth and riser count stored from before. CalculateWaterDepth
        /// and CalculateNumberOfRisers then read the adapter and rerun the steps that depend on
        /// those values. Soil is set to poor and environment to mild, and the returned lists are
        /// not used here.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            CalculateType();
            CalculateSoilCondition();
            CalculateEnvironmentalConditionType();
            CalculateWaterDepth();
            CalculateNumberOfRisers();
            CalculateSeaTrials();
            CalculateMarineTransport();
        }

        QProperties IQTechnicalEngine.Properties
        {
            get
            {
                return _qPropTE;
            }
            set
            {
                _qPropTE = value;
            }
        }


        #region Value recalculation
        /**
         * Recalculates the type specific parts which could be affected if the 'VesselType' value is changed.
         * See 'calculation dependency diagrams' for more details on calculation dependency.
         * 
         * \return A question value list containing the result of the 'VesselType' recalculation.
         * 
         * \see CalculateWaterDepth()
         * \see CalculateExtremeSeaDesign()
         * \see CalculateGeneration()
         * \see CalculateSupportedLoad()
         * \see CalculateMarineUpgrade()
         * \see CalculateDrillingFacilities()
         * \see CalculateMooring()
         */
        private QValueList CalculateType()
        {
            // Parse writes "New build" into VesselType each time this runs, whatever the property
            // held; the dependent steps below then use that type.
            var type = _qPropTE[PropertyName.VesselType];

            type.Parse(TypeNewBuild);

            // The list starts with the type value and collects each dependent chain. Topsides
            // weight goes first because generation, and through it the upgrades and loads, is
            // derived from it.
            var typeList = new QValueList(type);
            typeList.Append(CalculateTopsidesWeight());
            typeList.Append(CalculateMarineUpgrade());
            typeList.Append(CalculateDrillingFacilities());
            typeList.Append(CalculateExtremeSeaDesign());

            return typeList;
        }

        /**
         * Recalculates the properties which could be affected if the 'TopsidesWeight' value was changed.
         * See 'calculation dependency diagrams' for more details on calculation dependency.
         * 
         * \return A question value list containing the result of the 'TopsidesWeight' recalculation.
         * 
         * \see CalculateGeneration()
         * 
         */
        private QValueList CalculateTopsidesWeight()
        {
            var qval = _qPropTE[PropertyName.TopsidesWeight];
            // Topsides weight always comes from the adapter, in tonnes. Generation is recalculated
            // next, because its weight limits are compared against this value.
            qval.Parse(Adapter.TopsidesOperatingWeight_te, QUnitID.Mass_Tonnes);

            var qVals = new QValueList(qval);
            qVals.Append(CalculateGeneration());
            
            return qVals;
        }
        /**
         * Recalculates the properties which could be affected if the 'WaterDepth' value was changed.
         * See 'calculation dependency diagrams' for more details on calculation dependency.
         * 
         * \return A question value list containing the result of the 'WaterDepth' recalculation.
         * 
         * \see CalculateGeneration()
         * \see CalculateTopsidesWeight()
         * \see CalculateExtremeSeaDesign()
         * 
         */
        private QValueList CalculateWaterDepth()
        {
            var qval = _qPropTE[PropertyName.WaterDepth];
            // Water depth feeds generation, through its 600 m and 1000 m tests, and extreme sea
            // design, through its over-1000 m test. Topsides weight is refreshed as well, which
            // runs the generation step a second time.
            qval.Parse(Adapter.WaterDepth_m, QUnitID.Length_Metres);

            var qVals = new QValueList(qval);
            qVals.Append(CalculateGeneration());
            qVals.Append(CalculateTopsidesWeight());
            qVals.Append(CalculateExtremeSeaDesign());

            return qVals;
        }
        /**
         * Recalculates the extreme sea design which is dependent on the 'VesselType' and 'WaterDepth' properties.
         * See 'calculation dependency diagrams' for more details on calculation dependency.
         * 
         * \return A question value list containing the result of the 'ExtremeSeaDesign' recalculation.
         * 
         */
        private QValueList CalculateExtremeSeaDesign()
        {
            // Type.Choose takes two delegates. Throughout this class the second is the branch in
            // which CalculateGeneration fills ConversionGeneration and vessel purchase is priced
            // by generation. Here, in the first branch, the flag is true only when the technical
            // database allows extreme sea design and the stored depth is strictly above 1000 m:
            // 1200 m gives true, exactly 1000 m gives false. In the second branch the flag is
            // nulled, which CalculateCostQuantityMaterialStructure treats as no extra weight.
            var qval = _qPropTE[PropertyName.ExtremeSeaDesign];

            Type.Choose(
                delegate { 
                    bool extremeSeaDesignAllowed = TechnicalDatabase.GetItemAsBool(TechnicalDataItems.ExtremeSeaDesign);
                    double maxWaterDepth = _qPropTE[PropertyName.WaterDepth].ToDouble(QUnitID.Length_Metres);
                    qval.Parse(extremeSeaDesignAllowed &&  maxWaterDepth > 1000);
                },
                delegate { qval.ResetToNull(); });

            return new QValueList(qval);
        }
        /**
         * Recalculates the properties which could be affected if the 'TopsidesWeight' value was changed.
         * See 'calculation dependency diagrams' for more details on calculation dependency.
         * 
         * \return A question value list containing the result of the 'ConversionGeneration' recalculation.
         * 
         * \see CalculateConversionGenerationWithNoBuoyancyAid()
         * \see IsGenerationBuoyant()
         * \see IsMaximumGenerationForType()
         * \see NextGeneration()
         * 
         */
        private QValueList CalculateGeneration()
        {
            // In the first branch the generation is null. In the second it starts from the
            // weight-and-depth estimate and steps up until IsGenerationBuoyant accepts it or
            // IsMaximumGenerationForType stops at FourthGen for a conversion. IsGenerationBuoyant
            // writes each candidate into ConversionGeneration and recalculates the dependent
            // loads, so the loop leaves those properties worked out for the last candidate, and
            // the final Parse stores that same candidate.
            var qval = _qPropTE[PropertyName.ConversionGeneration];
            
            Type.Choose(
                delegate { qval.ResetToNull(); },
                delegate
                    {
                        var generation = CalculateConversionGenerationWithNoBuoyancyAid();
                        // Example: an estimate of SecondGen whose required buoyancy aid exceeds
                        // the second-generation maximum moves to ThirdGen. If that is still too
                        // much it moves to FourthGen, where a conversion stops whatever buoyancy
                        // it needs.
                        while (!IsGenerationBuoyant(generation) && !IsMaximumGenerationForType(generation))
                        {
                            generation = NextGeneration(generation);
                        }
                        qval.Parse((int) generation);                       

                    });

            var qvals = new QValueList(qval);
            // General upgrade is recalculated for the stored generation after the search, which
            // again refreshes supported load, additional load and buoyancy.
            qvals.Append(CalculateGeneralUpgrade());

            return qvals;
        }
        /**
         * Recalculates the conversion generation independently of the buoyancy aid weight.
         * See 'calculation dependency diagrams' for more details on calculation dependency.
         * 
         * \return The conversion generation calculated without a buoyancy aid.
         * 
         */
        SemisubGen CalculateConversionGenerationWithNoBuoyancyAid()
        {
            // Picks a starting generation from topsides weight and water depth alone, using the
            // second- and third-generation topsides weight limits from tabSEConversionItems.
            // Weight within the second-generation limit gives SecondGen up to 600 m and ThirdGen
            // up to 1000 m. Weight below the third-generation limit gives ThirdGen up to 600 m.
            // Anything else, including any depth over 1000 m, stays at FourthGen.
            double secondGenWeightLimit = TechnicalGlobalDatabase.GetItemFromTable<tabSEConversionItems>(tabSEConversionItems.tableNumber,
                                                                            (int)SemisubGen.SecondGen,
                                                                            tabSEConversionItems.dictTypeColumn,
                                                                            0,
                                                                            tabSEConversionItems.topsidesWeightColumn,
                                                                            QUnitID.Mass_Tonnes);
            double thirdGenWeightLimit = TechnicalGlobalDatabase.GetItemFromTable<tabSEConversionItems>(tabSEConversionItems.tableNumber,
                                                                        (int)SemisubGen.ThirdGen,
                                                                        tabSEConversionItems.dictTypeColumn,
                                                                        0,
                                                                        tabSEConversionItems.topsidesWeightColumn,
                                                                        QUnitID.Mass_Tonnes);
            // Both inputs come from the property bag, so they are whatever CalculateTopsidesWeight
            // and CalculateWaterDepth last stored.
            double topsidesOperatingWeight = _qPropTE.Items(PropertyName.TopsidesWeight).ToDouble(QUnitID.Mass_Tonnes);
            double waterDepth = _qPropTE.Items(PropertyName.WaterDepth).ToDouble(QUnitID.Length_Metres);

            // FourthGen is the default and the tests can only lower it. With example limits of
            // 8000 te and 15000 te: 7000 te at 800 m fails the first test and passes the second,
            // giving ThirdGen. 12000 te at 500 m gives ThirdGen by the third test. 15000 te at 500
            // m fails the strict < and stays at FourthGen.
            SemisubGen generation = SemisubGen.FourthGen;
            if ((topsidesOperatingWeight <= secondGenWeightLimit) && (waterDepth <= 600))
            {
                generation = SemisubGen.SecondGen;
            }
            else if ((topsidesOperatingWeight <= secondGenWeightLimit) && (waterDepth <= 1000))
            {
                generation = SemisubGen.ThirdGen;
            }
            else if ((topsidesOperatingWeight < thirdGenWeightLimit) && (waterDepth <= 600))
            {
                generation = SemisubGen.ThirdGen;
            }
            return generation;
        }
        /**
         * Recalculates whether a generation would have enough buoyancy to support the semi-sub.
         * See 'calculation dependency diagrams' for more details on calculation dependency.
         * 
         * \return Whether the specified generation is buoyant.
         * 
         * \see CalculateGeneralUpgrade()
         * \see CalculateSupportedLoad()
         * \see CalculateAdditionalLoad()
         * \see CalculateBuoyancyWeight()
         */
        bool IsGenerationBuoyant(SemisubGen generation)
        {
            // Has side effects. It stores the candidate in ConversionGeneration before
            // recalculating, because the general upgrade, additional load and buoyancy steps all
            // read Generation from the property bag. The candidate counts as buoyant when the
            // buoyancy aid those steps produce is no more than the table's maximum for that
            // generation, e.g. a required 2220 te against a maximum of 2500 te passes.
            _qPropTE.Items(PropertyName.ConversionGeneration).Parse((int)generation);
            CalculateGeneralUpgrade();
            CalculateSupportedLoad();
            CalculateAdditionalLoad();
            CalculateBuoyancyWeight();
            
            double maxBuoyancyAidValue = TechnicalGlobalDatabase.GetItemFromTable<tabSEConversionItems>(tabSEConversionItems.tableNumber,
                                                                            (int)generation,
                                                                            tabSEConversionItems.dictTypeColumn,
                                                                            0,
                                                                            tabSEConversionItems.maxBuoyancyAidWeightColumn,
                                                                            QUnitID.Mass_Tonnes);
            double buoyancyAidWeightToBeRequired = _qPropTE[PropertyName.Buoyancy].ToDouble(QUnitID.Mass_Tonnes);
            return ( buoyancyAidWeightToBeRequired <= maxBuoyancyAidValue );
        }
        /**
         * Recalculates whether a generation is the maximum generation possible for the type.
         * See 'calculation dependency diagrams' for more details on calculation dependency.
         * 
         * \return Whether the specified generation is the maximum generation for the type.
         * 
         * See: IsGenerationBuoyant( SemisubGen generation ).
         */
        bool IsMaximumGenerationForType(SemisubGen generation)
        {
            // Only a conversion at FourthGen counts as the top. For any other type or generation
            // this returns false, and the search loop keeps stepping.
            return ((Type == SemisubType.Conversion) && (generation == SemisubGen.FourthGen));
        }
        /**
         * Recalculates the next generation greater than the specified generation.
         * See 'calculation dependency diagrams' for more details on calculation dependency.
         * 
         * \return The next generation greater than the specified generation.
         * 
        * See: IsGenerationBuoyant( SemisubGen generation ).
         */
        SemisubGen NextGeneration(SemisubGen currentGeneration)
        {
            // SecondGen steps to ThirdGen, and every other value, FourthGen included, gives
            // FourthGen, so the search never moves past FourthGen.
            if (currentGeneration == SemisubGen.SecondGen)
            {
                return SemisubGen.ThirdGen;
            }
            return SemisubGen.FourthGen;
        }
        /**
         * Recalculate the properties affected if the 'NumberOfRisers' value is recalculated.
         * 
         * \return A question value list containing the result of the 'NumberOfRisers' value recalculation.
         * 
         * \see CalculateSupportedLoad()
         * 
         */
        private QValueList CalculateNumberOfRisers()
        {
            var qval = _qPropTE[PropertyName.NumberOfRisers];
            // The riser count comes from the adapter. Supported load is recalculated afterwards
            // because riser weight is the count times a per-riser weight.
            qval.Parse(Adapter.NumberOfRisers);

            var qvals = new QValueList(qval);
            qvals.Append(CalculateSupportedLoad());

            return qvals;
        }
        /**
         * Recalculate the General Upgrade.
         * 
         * \return A QValueList containing the new value of the General Upgrade.
         * 
         * \see CalculateSupportedLoad()
         * 
         */
        private QValueList CalculateGeneralUpgrade()
        {
            var qval = _qPropTE[PropertyName.GeneralUpgrade];
            // In the second branch the upgrade weight is read from tabSEConversionItems for the
            // stored generation, so ConversionGeneration must already hold the generation to use;
            // IsGenerationBuoyant sets it first for that reason. In the first branch the value is
            // null.
            Type.Choose(
                delegate { qval.ResetToNull(); },
                delegate
                {
                    double upgrade = TechnicalGlobalDatabase.GetItemFromTable<tabSEConversionItems>(
                        tabSEConversionItems.tableNumber,
                        (int)Generation,
                        tabSEConversionItems.dictTypeColumn,
                        0,
                        tabSEConversionItems.generalUpgradeColumn, QUnitID.Mass_Tonnes);
                    qval.Parse(upgrade, QUnitID.Mass_Tonnes);
                });

            var qvals = new QValueList(qval);
            qvals.Append(CalculateSupportedLoad());

            return qvals;
        }
        /**
         * Recalculate the Marine Upgrade.
         * 
         * \return A QValueList containing the new value of the Marine Upgrade.
         * 
         * \see CalculateSupportedLoad()
         */
        private QValueList CalculateMarineUpgrade()
        {
            var qval = _qPropTE[PropertyName.MarineUpgrade];
            // Marine upgrade weight is a single technical database item with no dependence on
            // generation; it is null in the first branch.
            Type.Choose(
                delegate { qval.ResetToNull(); },
                delegate
                    {
                        double itemValue = TechnicalDatabase.GetItem(TechnicalDataItems.MarineUpgrade, QUnitID.Mass_Tonnes);
                        qval.Parse(itemValue, QUnitID.Mass_Tonnes);
                    });

            var qvals = new QValueList(qval);
            qvals.Append(CalculateSupportedLoad());

            return qvals;
        }
        /**
         * Recalculate the Drilling Facilities.
         * 
         * \return A QValueList containing the new value of the Drilling Facilities.
         * 
         * \see CalculateDrillingUpgrade()
         */
        private QValueList CalculateDrillingFacilities()
        {
            QValue qval = _qPropTE[PropertyName.DrillingFacilities];
            // Nulled in the first branch and set to true in the second, so each type recalculation
            // sets the drilling facilities flag back to true. Drilling upgrade follows, because
            // which data item it reads depends on this flag.
            Type.Choose(
                delegate { qval.ResetToNull(); },
                delegate { qval.Parse(true); });

            var qvals = new QValueList(qval);
            qvals.Append(CalculateDrillingUpgrade());

            return qvals;
        }
        /**
         * Recalculate the Drilling Upgrade.
         * 
         * \return A QValueList containing the new value of the Drilling Upgrade.
         * 
         * \see CalculateSupportedLoad()
         */
        private QValueList CalculateDrillingUpgrade()
        {
            QValue qval = _qPropTE[PropertyName.DrillingWorkoverUpgrade];
            Type.Choose(
                delegate { qval.ResetToNull(); },
                delegate
                    {
                        DataItem dataItem;
                        // With drilling facilities the full drilling/workover upgrade item is
                        // used, otherwise the workover-only item; both are weights in tonnes.
                        if (_qPropTE[PropertyName.DrillingFacilities].ToBoolean())
                        {
                            dataItem = TechnicalDataItems.DrillingWorkoverUpgrade;
                        }
                        else
                        {
                            dataItem = TechnicalDataItems.DrillingOnlyWorkoverUpgrade;
                        }
                        double itemValue = TechnicalDatabase.GetItem(dataItem, QUnitID.Mass_Tonnes);
                        qval.Parse(itemValue, QUnitID.Mass_Tonnes);
                    });

            var qvals = new QValueList(qval);
            qvals.Append(CalculateSupportedLoad());

            return qvals;
        }
        /**
         * Recalculate the Supported Load.
         * 
         * \return A QValueList containing the new value of the Supported Load.
         * 
         * \see CalculateAdditionalLoad()
         * \see CalculateMooring()
         * 
         */
        private QValueList CalculateSupportedLoad()
        {
            // Runs without a type branch, unlike most steps. It sums topsides weight, the three
            // upgrades, riser weight and mooring line weight, then subtracts the drilling rig
            // weight removed from a conversion without drilling facilities. Example: 10000 + 500 +
            // 200 + 300 + 10 risers × 5 te + 1000 mooring − 400 rig = 11650 te.
            QValue qval = _qPropTE[PropertyName.SupportedLoad];

            double topsideWeight = _qPropTE[PropertyName.TopsidesWeight].ToDouble(QUnitID.Mass_Tonnes);
            double generalUpgrade = _qPropTE[PropertyName.GeneralUpgrade].ToDouble(QUnitID.Mass_Tonnes);
            double marineUpgrade = _qPropTE[PropertyName.MarineUpgrade].ToDouble(QUnitID.Mass_Tonnes);
            double drillingUpgrade = _qPropTE[PropertyName.DrillingWorkoverUpgrade].ToDouble(QUnitID.Mass_Tonnes);

            double riserWeight = CalculateRiserWeightTe();

            // MooringCalc runs with the current type and generation before the adapter's line
            // weight is read, so the weight in the sum comes after that run.
            QValueList mooring = CalculateMooring();

            double mooringWeight = _mooringAdapter.LineWeight_tonnes;

            double drillingRigWeightToSubtract = CalculateDrillingRigWeightToRemoveTe();

            double supportedLoad = topsideWeight + generalUpgrade + marineUpgrade + drillingUpgrade + riserWeight + mooringWeight - drillingRigWeightToSubtract;

            qval.Parse(supportedLoad, QUnitID.Mass_Tonnes);

            var qvals = new QValueList(qval);
            // The mooring values are returned alongside supported load, so callers see them change
            // too.
            qvals.Append(mooring);
            qvals.Append(CalculateAdditionalLoad());

            return qvals;
        }
        /**
         * Recalculate the 'Additional Load'. 
         * 
         * \return A QValueList containing the new value of the 'Additional Load'.
         * 
         * \see CalculateMaxSupportedLoadWithoutBuoyancyTe()
         */
        private QValueList CalculateAdditionalLoad()
        {
            QValue qval = _qPropTE[PropertyName.AdditionalLoad];
            // In the second branch this is the excess of supported load over what the generation
            // carries without buoyancy, floored at zero. For example 11650 − 9800 gives 1850 te,
            // while a supported load of 9000 te gives 0. Buoyancy is recalculated afterwards in
            // both branches.
            Type.Choose(
                delegate { qval.ResetToNull(); },
                delegate
                {
                    double supportedLoad = _qPropTE[PropertyName.SupportedLoad].ToDouble(QUnitID.Mass_Tonnes);
                    double maxSupportedLoad = CalculateMaxSupportedLoadWithoutBuoyancyTe();
                    double additionalLoad = Math.Max( supportedLoad - maxSupportedLoad , 0 );
                    qval.Parse(additionalLoad, QUnitID.Mass_Tonnes);
                });

            var qvals = new QValueList(qval);
            qvals.Append(CalculateBuoyancyWeight());

            return qvals;
        }
        /**
         * Recalculate the Drilling Rig Weight to Remove.
         * 
         * \return the weight in tonnes to subtract from the supported load.
         */
        double CalculateDrillingRigWeightToRemoveTe()
        {
            // Only a conversion that lacks drilling facilities subtracts the global rig weight;
            // every other case subtracts 0.
            double weight = 0;
            bool hasDrillingFacilities = _qPropTE[PropertyName.DrillingFacilities].ToBoolean();
            if ((Type == SemisubType.Conversion) && (!hasDrillingFacilities))
            {
                weight = TechnicalGlobalDatabase.GetItem(TechnicalGlobalDataItems.DrillingRigWeightToRemove, QUnitID.Mass_Tonnes);
            }
            return weight;
        }
        /**
         * Recalculate the Riser Weight.
         * 
         * \return the riser weight in tonnes.
         */
        double CalculateRiserWeightTe()
        {
            // Risers times the per-riser weight in tonnes, e.g. 12 × 4 te = 48 te.
            double nRisers = _qPropTE[PropertyName.NumberOfRisers].ToDouble();
            double riserWeightPerRiser = TechnicalGlobalDatabase.GetItem(TechnicalGlobalDataItems.RiserWeightPerRiser, QUnitID.Mass_Tonnes);

            return nRisers*riserWeightPerRiser;
        }
        /**
         * Recalculate the Max Supported Load Without Buoyancy.
         * 
         * \return the maximum supported load without buoyancy.
         */
        double CalculateMaxSupportedLoadWithoutBuoyancyTe()
        {
            // Capacity without buoyancy for the stored generation: the table's base limit plus its
            // mooring and riser load allowances, e.g. 9000 + 500 + 300 = 9800 te.
            double maxSupportedLoadWithoutBuoyancy = TechnicalGlobalDatabase.GetItemFromTable<tabSEConversionItems>(tabSEConversionItems.tableNumber,
                                                                            (int)Generation,
                                                                            tabSEConversionItems.dictTypeColumn,
                                                                            0,
                                                                            tabSEConversionItems.maxSupportedLoadWithoutBuoyancyColumn,
                                                                            QUnitID.Mass_Tonnes);
            double mooringLoadAllowance = TechnicalGlobalDatabase.GetItemFromTable<tabSEConversionItems>(tabSEConversionItems.tableNumber,
                                                                            (int)Generation,
                                                                            tabSEConversionItems.dictTypeColumn,
                                                                            0,
                                                                            tabSEConversionItems.mooringLoadAllowanceColumn,
                                                                            QUnitID.Mass_Tonnes);
            double riserLoadAllowance = TechnicalGlobalDatabase.GetItemFromTable<tabSEConversionItems>(tabSEConversionItems.tableNumber,
                                                                (int)Generation,
                                                                tabSEConversionItems.dictTypeColumn,
                                                                0,
                                                                tabSEConversionItems.riserLoadAllowanceColumn,
                                                                QUnitID.Mass_Tonnes);
            return (maxSupportedLoadWithoutBuoyancy + mooringLoadAllowance + riserLoadAllowance);
        }

        /// <summary>
        /// In the first branch the value is nulled and its validator removed. In the second, the
        /// required buoyancy aid is additional load times the generation's factor, e.g. 1850 te ×
        /// 1.2 = 2220 te. The validator is replaced before Parse, so the value is stored under a
        /// validator built for the current type and generation.
        /// </summary>
        private QValue CalculateBuoyancyWeight()
        {
            var qval = _qPropTE[PropertyName.Buoyancy];
            Type.Choose(
                delegate
                    {
                        qval.ResetToNull();
                        qval.Validator = null;
                    },
                delegate
                    {
                        double additionalLoad = _qPropTE[PropertyName.AdditionalLoad].ToDouble(QUnitID.Mass_Tonnes);
                        double maxBuoyancyFactor = TechnicalGlobalDatabase.GetItemFromTable<tabSEConversionItems>(tabSEConversionItems.tableNumber,
                                                                            (int)Generation,
                                                                            tabSEConversionItems.dictTypeColumn,
                                                                            0,
                                                                            tabSEConversionItems.maxBuoyancyFactorColumn,
                                                                            QUnitID.Mass_Tonnes);
                        double buoyancyWeight = additionalLoad*maxBuoyancyFactor;
                        qval.Validator = new BuoyancyAidQValueValidator(Type, Generation);
                        qval.Parse(buoyancyWeight, QUnitID.Mass_Tonnes);
                    });
            return qval;
        }

        /**
         * Recalculate the Sea Trials days.
         * 
         * \return A QValueList containing the new value of the Sea Trials for this semi-sub.
         */
        QValueList CalculateSeaTrials() {
            var qval = _qPropTE[PropertyName.SeaTrials];
            // A fixed technical database item in days, with no dependence on type or generation.
            double sTrials = TechnicalDatabase.GetItem(TechnicalDataItems.SeaTrials, QUnitID.Time_Days);
            qval.Parse( sTrials , QUnitID.Time_Days );
            return new QValueList(qval);
        }
        /**
         * Recalculate the marine transport properties.
         * 
         * \return A QValueList containing the new value of the marine transport properties.
         */
        QValueList CalculateMarineTransport()
        {
            // Delegates to the transport calculator through its IRecalculable interface, once for
            // the method and once for the distance, and joins the two result lists.
            var marineTransport = ((IRecalculable)_transport).Recalculate(_qPropTE[PropertyName.MarineTransportMethod]);
            marineTransport.Append(((IRecalculable)_transport).Recalculate(_qPropTE[PropertyName.MarineTransportDistance]));
            return marineTransport;
        }
       /**
         * Recalculate the Soil Condition.
         * 
         * \return A QValueList containing the new value of the values which may be dependent on the soil type.
         */
        private QValueList CalculateSoilCondition()
        {
            QValue qval = _qPropTE[PropertyName.SoilCond];
            // Soil is set to poor, and the buoyancy aid is then recalculated.
            qval.Parse(Soil.ConditionTypeStringEn(Soil.Condition.SoilPoor));

            var qvals = new QValueList(qval);
            qvals.Append(CalculateBuoyancyWeight());

            return qvals;
        }
        /**
         * Recalculate the Environmental Condition Type.
         * 
         * \return A QValueList containing the new value of the Environmental Condition Type.
         * 
         * \see CalculateEnvironmentalConditions()
         */
        private QValueList CalculateEnvironmentalConditionType()
        {
            QValue qval = _qPropTE[PropertyName.EnvCond];
            // Always sets mild conditions, then fills wave height, wind speed and tidal current
            // from that choice.
            string mildEn = Environment.ConditionsTypeStringEn(Environment.Conditions.Mild);

            qval.Parse(mildEn);

            var qvals = new QValueList(qval);
            qvals.Append(CalculateEnvironmentalConditions());

            return qvals;
        }
        /**
         * Recalculate the Environmental Conditions values.
         * 
         * \return A QValueList containing the new values of the Environmental Conditions.
         * 
         * \see static Environment.GetEnvironmentalConditions(...)
         */
        private QValueList CalculateEnvironmentalConditions()
        {
            QValue waveHeight = _qPropTE[PropertyName.WaveHeight];
            QValue windSpeed = _qPropTE[PropertyName.WindSpeed];
            QValue tidalCurrent = _qPropTE[PropertyName.TidalCurrent];

            // The condition label is turned back into the enum. The result of
            // GetEnvironmentalConditions is not used; the three QValues passed to it are what this
            // method returns.
            Environment.Conditions envCond = Environment.ConditionsType(_qPropTE[PropertyName.EnvCond].ToString());
            Environment.GetEnvironmentalConditions(envCond, TechnicalDatabase, windSpeed, waveHeight, tidalCurrent);

            return new QValueList(windSpeed, waveHeight, tidalCurrent);
        }
        /**
         * Recalculate the Mooring values.
         * 
         * \return A QValueList containing the new values of the Mooring which may have been affected.
         * 
         * \see Questor.Offshore.MooringCalc.CalculateMeOnly()
         */
        private QValueList CalculateMooring()
        {
            // Mooring line quantities are worked out only for a conversion, and the generation
            // number is passed along as well. The returned list holds the mooring properties, read
            // after MooringCalc has run.
            bool calculateLine = (Type == SemisubType.Conversion);
            int generation = (int)Generation;
            new MooringCalc(Name, _mooringAdapter, calculateLine, generation).CalculateMeOnly();

            return new QValueList(
                _qPropTE[PropertyName.MooringType], 
                _qPropTE[PropertyName.AnchorType], 
                _qPropTE[PropertyName.SizeOfChain], 
                _qPropTE[PropertyName.NoMoorLines], 
                _qPropTE[PropertyName.ChainLength], 
                _qPropTE[PropertyName.RopeLength], 
                _qPropTE[PropertyName.WireLength]);
        }

        #endregion

        #endregion
        
        #region IQCostEngine Members

        void IQCostEngine.Calculate()
        {
            // Costs the sheet first and relabels rows afterwards, so the display names show the
            // generation, anchor type and mooring sizes in force when the costing ran.
            _costValueHandler.CostComponent();
            UpdateDisplayNames();
        }

        QCostValue IQCostEngine.RootCostValue
        {
            get
            {
                return _qcvalRoot;
            }
            set
            {
                _qcvalRoot = value;
            }
        }

        #endregion

        #region Cost calculations
        /// <summary>
        /// Anchor quantity from the mooring adapter, converted into the unit of the Anchors row.
        /// </summary>
        double CalculateCostQuantityEquipmentAnchors(Offshore.CostCalculationArgs args)
        {
            return _mooringAdapter.AnchorQuantity.ToDouble(args.RequiredUnit);
        }

        /// <summary>
        /// In the first branch, hull steel is the basic weight from the new-build hull table at the
        /// current supported load plus any extreme-sea extra weight looked up by topsides weight;
        /// 90 % of that total is structure, e.g. (20000 + 2000) × 0.9 = 19800. A null or false
        /// ExtremeSeaDesign adds nothing. The second branch gives no hull steel quantity.
        /// </summary>
        double CalculateCostQuantityMaterialStructure(Offshore.CostCalculationArgs args)
        {
            return Type.Choose(
                delegate
                    {
                        double supportedLoad = _qPropTE[PropertyName.SupportedLoad].ToDouble(QUnitID.Mass_Tonnes);

                        var basicWeightItem = TechnicalGlobalDatabase.GetItemFromTable<TabSENewBuildHullWeight>(
                            TabSENewBuildHullWeight.tableNumber, supportedLoad, 
                            TabSENewBuildHullWeight.supportedLoadColumn, QUnitID.Mass_Tonnes, 
                            TabSENewBuildHullWeight.basicWeightColumn, args.RequiredUnit);

                        QValue extremeSeaDesign = _qPropTE[PropertyName.ExtremeSeaDesign];

                        double extremeSeaExtraWeight;
                        if (extremeSeaDesign.IsNull)
                        {
                            extremeSeaExtraWeight = 0;
                        }
                        else if (extremeSeaDesign.ToBoolean())
                        {
                            double topsidesWeight = _qPropTE[PropertyName.TopsidesWeight].ToDouble(QUnitID.Mass_Tonnes);

                            extremeSeaExtraWeight = TechnicalGlobalDatabase.GetItemFromTable<TabSENewBuildExtremeSeaExtraWeight>(
                                TabSENewBuildExtremeSeaExtraWeight.tableNumber, topsidesWeight,
                                TabSENewBuildExtremeSeaExtraWeight.topsidesWeightColumn, QUnitID.Mass_Tonnes,
                                TabSENewBuildExtremeSeaExtraWeight.extraWeightColumn, args.RequiredUnit);
                        }
                        else
                        {
                            extremeSeaExtraWeight = 0;
                        }

                        return (basicWeightItem + extremeSeaExtraWeight)*structure_frac;
                    },
                delegate { return 0.0;});
        }

        /// <summary>
        /// Recovers the hull total from the structure row and takes the outfitting share: 19800 /
        /// 0.9 × 0.1 = 2200. Because it reads the sheet, the structure row's current quantity
        /// drives outfitting rather than the table value.
        /// </summary>
        private double CalculateCostQuantityMaterialOutfitting(Offshore.CostCalculationArgs args)
        {
            return Type.Choose(
                delegate
                    {
                        // In these callbacks StoreLockedValues is called before another row's
                        // quantity is read from the sheet; the fabrication and design callbacks
                        // follow the same pattern.
                        _costValueHandler.StoreLockedValues();
                        var materialStructure = _costValueHandler.GetQuantityFromCostSheet(CostValue.MatStructure, args.RequiredUnit);

                        return materialStructure / structure_frac * outfitting_frac;
                    },
                delegate { return 0.0; });
        }

        private double CalculateCostQuantityMaterialGeneralUpgrade(Offshore.CostCalculationArgs args)
        {
            // For a conversion the upgrade material quantities are the technical upgrade weights
            // in the row's unit, and a new build gets 0. The marine and drilling rows below follow
            // the same rule.
            if (Type == SemisubType.Conversion)
            {
                return _qPropTE[PropertyName.GeneralUpgrade].ToDouble(args.RequiredUnit);
            }
            return 0;
        }

        private double CalculateCostQuantityMaterialMarineUpgrade(Offshore.CostCalculationArgs args)
        {
            if (Type == SemisubType.Conversion)
            {
                return _qPropTE[PropertyName.MarineUpgrade].ToDouble(args.RequiredUnit);
            }
            return 0;
        }

        private double CalculateCostQuantityMaterialDrillingUpgrade(Offshore.CostCalculationArgs args)
        {
            if (Type == SemisubType.Conversion)
            {
                return _qPropTE[PropertyName.DrillingWorkoverUpgrade].ToDouble(args.RequiredUnit);
            }
            return 0;
        }

        private double CalculateCostQuantityMaterialMooringChain(Offshore.CostCalculationArgs args)
        {
            // Chain length is read from the mooring adapter in the row's length unit.
            return _mooringAdapter.MooringLine_ChainLength.ToDouble(args.RequiredUnit);
        }
        private double CalculateCostQuantityMaterialMooringOther(Offshore.CostCalculationArgs args)
        {
            // Exact, case-sensitive text match. "Chain & wire" uses the wire length; every other
            // mooring type, rope or unknown, uses the rope length.
            if (_mooringAdapter.MooringType.ToString() == "Chain & wire")
            {
                return _mooringAdapter.MooringLine_WireLength.ToDouble(args.RequiredUnit);
            }
            else
            {
                return _mooringAdapter.MooringLine_RopeLength.ToDouble(args.RequiredUnit);
            }
        }

        double CalculateCostQuantityMaterialMooringTermination(Offshore.CostCalculationArgs args)
        {
            // The termination count is read from the MooringTermination property rather than from
            // the mooring adapter.
            return _qPropTE[PropertyName.MooringTermination].ToDouble(args.RequiredUnit);
        }

        private double CalculateCostQuantityMaterialBuoyancy(Offshore.CostCalculationArgs args)
        {
            return _qPropTE[PropertyName.Buoyancy].ToDouble(args.RequiredUnit);
        }

        /// <summary>
        /// In the first branch the fabricated structure weight equals the structure material row's
        /// quantity; the second branch has none. Outfitting below mirrors its material row the same
        /// way.
        /// </summary>
        private double CalculateCostQuantityFabricationStructure(Offshore.CostCalculationArgs args)
        {
            return Type.Choose(
                delegate
                    {
                        _costValueHandler.StoreLockedValues();
                        return _costValueHandler.GetQuantityFromCostSheet(CostValue.MatStructure, args.RequiredUnit);
                    },
                delegate { return 0.0; });
        }

        private double CalculateCostQuantityFabricationOutfitting(Offshore.CostCalculationArgs args)
        {
            return Type.Choose(
                delegate
                    {
                        _costValueHandler.StoreLockedValues();
                        return _costValueHandler.GetQuantityFromCostSheet(CostValue.MatOutfitting, args.RequiredUnit);
                    },
                delegate { return 0.0; });
        }

        /// <summary>
        /// Strip-out applies to conversions only: the StripOutDrilling item with drilling
        /// facilities, the StripOutDrillingAdaption item without them. A new build gets 0.
        /// </summary>
        private double CalculateCostQuantityFabricationStripOut(Offshore.CostCalculationArgs args)
        {
            double stripOutQty = 0;
            bool drillingFac = _qPropTE[PropertyName.DrillingFacilities].ToBoolean();
            if ((Type == SemisubType.Conversion) & (drillingFac))
            {
                stripOutQty = TechnicalDatabase.GetItem(TechnicalDataItems.StripOutDrilling, args.RequiredUnit);
            }
            else if ((Type == SemisubType.Conversion) && (!drillingFac))
            {
                stripOutQty = TechnicalDatabase.GetItem(TechnicalDataItems.StripOutDrillingAdaption, args.RequiredUnit);
            }
            return stripOutQty;
        }

        /// <summary>
        /// For a conversion each fabricated upgrade quantity mirrors the matching material upgrade
        /// row; general, marine and drilling all follow this pattern.
        /// </summary>
        private double CalculateCostQuantityFabricationGeneralUpgrade(Offshore.CostCalculationArgs args)
        {
            if (Type == SemisubType.Conversion)
            {
                _costValueHandler.StoreLockedValues();
                return _costValueHandler.GetQuantityFromCostSheet(CostValue.MatGeneralUpgrade, args.RequiredUnit);
            }
            return 0;
        }

        private double CalculateCostQuantityFabricationMarineUpgrade(Offshore.CostCalculationArgs args)
        {
            if (Type == SemisubType.Conversion)
            {
                _costValueHandler.StoreLockedValues();
                return _costValueHandler.GetQuantityFromCostSheet(CostValue.MatMarineUpgrade, args.RequiredUnit);
            }
            return 0;
        }

        private double CalculateCostQuantityFabricationDrillingUpgrade(Offshore.CostCalculationArgs args)
        {
            if (Type == SemisubType.Conversion)
            {
                _costValueHandler.StoreLockedValues();
                return _costValueHandler.GetQuantityFromCostSheet(CostValue.MatDrillingUpgrade, args.RequiredUnit);
            }
            return 0;
        }

        /// <summary>
        /// Fabricated buoyancy mirrors the buoyancy material row for every type.
        /// </summary>
        private double CalculateCostQuantityFabricationBuoyancy(Offshore.CostCalculationArgs args)
        {
            _costValueHandler.StoreLockedValues();
            return _costValueHandler.GetQuantityFromCostSheet(CostValue.MatBuoyancy, args.RequiredUnit);
        }

        /// <summary>
        /// Mob/demob time is charged only when the transport row itself has days. In that case it
        /// is the transport calculator's mob/demob time converted from days: 0 transport days give
        /// 0, and any positive transport time gives the full mob/demob time.
        /// </summary>
        private double CalculateCostQuantityInstallationTransportFromFabricationMobDemob(Offshore.CostCalculationArgs args)
        {
            _costValueHandler.StoreLockedValues();
            if (_costValueHandler.GetQuantityFromCostSheet(CostValue.InstTransportFromFabWithoutMobDemob, args.RequiredUnit) > 0)
            {
                double mobDemobDays = _transport.GetTransportTimeMobDemob_days();
                var output = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Days,
                              args.RequiredUnit, mobDemobDays);
                return output;
            }
            return 0;
        }

        /// <summary>
        /// The transport calculator works in days, so its result is converted into whatever time
        /// unit the row asks for.
        /// </summary>
        private double CalculateCostQuantityInstallationTransportFromFabricationWithoutMobDemob(Offshore.CostCalculationArgs args)
        {
            double transportDays = _transport.GetTransportTimeOnly_days(0, 0);
            var output = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Days,
                  args.RequiredUnit, transportDays);
            return output;
        }

        /// <summary>
        /// The installation duration comes from a new MooringCalc on each call, as a whole number
        /// of days; both the MSV and the AHTS day counts use it.
        /// </summary>
        int GetInstallationRoundedDuration_days()
        {
            var mooringCalc = new MooringCalc(Name, _mooringAdapter);
            return mooringCalc.GetInstallationDuration_days;
        }

        /// <summary>
        /// MSV work days are the mooring installation duration itself.
        /// </summary>
        private double CalculateCostQuantityInstallationMsvDays(Offshore.CostCalculationArgs args)
        {
            double durationDays = GetInstallationRoundedDuration_days();
            var output = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Days,
                          args.RequiredUnit, durationDays);
            return output;
        }

        /// <summary>
        /// MSV mob/demob is charged only when the MSV work row has days, as the mob/demob time
        /// times installationNumberOfMsv, e.g. 4 days × 1 = 4 days.
        /// </summary>
        private double CalculateCostQuantityInstallationMsvMobDemobDays(Offshore.CostCalculationArgs args)
        {
            double days = 0;
            if (_costValueHandler.GetQuantityFromCostSheet(CostValue.InstMSVWorkDays, args.RequiredUnit) > 0)
            {
                days = TechnicalDatabase.GetItem(TechnicalDataItems.TransportTimeMsvMobDemob, QUnitID.Time_Days)*
                       installationNumberOfMsv;
            }
            var output = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Days,
                          args.RequiredUnit, days);
            return output;
        }

        /// <summary>
        /// The sum is multiplied by 3: a 5-day installation gives (2 + 5) × 3 = 21 days.
        /// </summary>
        private double CalculateCostQuantityInstallationLargeAhtsDays(Offshore.CostCalculationArgs args)
        {
            int durationDays = GetInstallationRoundedDuration_days();
            
            double days = (2+durationDays)*3;  //!< Mob (2 days) + Install time 

            var output = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Days,
                          args.RequiredUnit, days);
            return output;
        }

        /// <summary>
        /// AHTS mob/demob applies only when AHTS work days exist, as the technical mob/demob time
        /// multiplied by 3, e.g. 3 days × 3 = 9 days.
        /// </summary>
        private double CalculateCostQuantityInstallationLargeAhtsMobDemobDays(Offshore.CostCalculationArgs args)
        {
            double days = 0;
            if (_costValueHandler.GetQuantityFromCostSheet(CostValue.InstLargeAhtsWorkDays, args.RequiredUnit) > 0)
            {
            
                days = TechnicalDatabase.GetItem(TechnicalDataItems.TransportTimeLageAhtsMobDemob, QUnitID.Time_Days) * 3;
            }
            var output = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Days,
                          args.RequiredUnit, days);
            return output;
        }

        /// <summary>
        /// Sea trial days come straight from the SeaTrials property set by CalculateSeaTrials.
        /// </summary>
        private double CalculateCostQuantityHucSeaTrial(Offshore.CostCalculationArgs args)
        {
            return _qPropTE[PropertyName.SeaTrials].ToDouble(args.RequiredUnit);
        }

        /// <summary>
        /// In the first branch, design time is read from tblSemiNewDesignProjMan at the structure
        /// material quantity in tonnes, already in the required unit. In the second branch it is
        /// the generation's basic time plus a time per tonne of buoyancy aid, with the buoyancy
        /// quantity truncated to whole tonnes (1850.7 te counts as 1850). That sum is rounded up
        /// with Maths.RoundUp at -2 and converted from hours to the required unit.
        /// </summary>
        double CalculateCostQuantityDesign(Offshore.CostCalculationArgs args)
        {
            _costValueHandler.StoreLockedValues();
            return Type.Choose(
                delegate
                    {
                        double materialStructure =
                            _costValueHandler.GetQuantityFromCostSheet(CostValue.MatStructure, QUnitID.Mass_Tonnes);

                        return TechnicalDatabase.GetItemFromTable<tblSemiNewDesignProjMan>(
                            (int)tblSemiNewDesignProjMan.tableNumber, 
                            materialStructure, tblSemiNewDesignProjMan.topsidesWeightColumn, 
                            QUnitID.Mass_Tonnes, tblSemiNewDesignProjMan.designTimeColumn, args.RequiredUnit);
                    },
                delegate
                    {
                        double basicTimeValue = TechnicalDatabase.GetItemFromTable<tabSEDesignMgmt>(
                            tabSEDesignMgmt.tableNumber, (int) Generation, 
                            tabSEDesignMgmt.dictTypeColumn, 0,
                            tabSEDesignMgmt.designTimeColumn, args.RequiredUnit);

                        double timePerWeight = TechnicalDatabase.GetItem(
                            TechnicalDataItems.SemisubConvertDesignTimePerTeBuoyancy, QUnitID.Time_Days);
                        
                        double buoyancyWeight = _costValueHandler.GetQuantityFromCostSheet(CostValue.MatBuoyancy, QUnitID.Mass_Tonnes);
                        
                        double totalTime = timePerWeight * (int) buoyancyWeight;

                        double roundedTotalTime = Maths.RoundUp(basicTimeValue + totalTime, -2);

                        return CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Hours, args.RequiredUnit,
                                                 roundedTotalTime);
                    });

        }

        /// <summary>
        /// Same shape as CalculateCostQuantityDesign, using the project-management columns and the
        /// project-management time per tonne of buoyancy.
        /// </summary>
        double CalculateCostQuantityProjectManagement(Offshore.CostCalculationArgs args)
        {
            _costValueHandler.StoreLockedValues();
            return Type.Choose(
                delegate
                    {
                        double materialStructure =
                            _costValueHandler.GetQuantityFromCostSheet(CostValue.MatStructure, QUnitID.Mass_Tonnes);

                        return TechnicalDatabase.GetItemFromTable<tblSemiNewDesignProjMan>(
                            tblSemiNewDesignProjMan.tableNumber, materialStructure, 
                            tblSemiNewDesignProjMan.topsidesWeightColumn, QUnitID.Mass_Tonnes, 
                            tblSemiNewDesignProjMan.projManTimeColumn, args.RequiredUnit);
                    },
                delegate
                    {
                        double basicTimeValue = TechnicalDatabase.GetItemFromTable<tabSEProjManTime>(tabSEProjManTime.tableNumber, (int) Generation, tabSEProjManTime.dictTypeColumn, 
                                                                           0,
                                                                           tabSEProjManTime.projmanTimeColumn, args.RequiredUnit);

                        double timePerWeight = TechnicalDatabase.GetItem(TechnicalDataItems.SemisubConvertProjManTimePerTeBuoyancy, QUnitID.Time_Days);

                        double buoyancyWeight = _costValueHandler.GetQuantityFromCostSheet(CostValue.MatBuoyancy, QUnitID.Mass_Tonnes);
                        
                        double totalTime = timePerWeight*(int) buoyancyWeight;

                        double roundedTotalTime = Maths.RoundUp(basicTimeValue + totalTime, -2);

                        return CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Hours, args.RequiredUnit,
                                  roundedTotalTime);
                    });

        }

        /// <summary>
        /// The freight, certification and insurance percentages are flat cost database items with
        /// no dependence on type or generation.
        /// </summary>
        double CalculateCostPercentageMaterialsFreight(Offshore.CostCalculationArgs args)
        {
            return CostDatabase.GetItem(CostDataItems.MaterialFreightPercentageForMaterialsSplit, QUnitID.Dimensionless_Dimensionless);
        }

        double CalculateCostPercentageCertification(Offshore.CostCalculationArgs args)
        {
            return CostDatabase.GetItem(CostDataItems.CertificationPercentage, QUnitID.Dimensionless_Dimensionless);
        }
        double CalculateCostPercentageInsurance(Offshore.CostCalculationArgs args)
        {
            return CostDatabase.GetItem(CostDataItems.InsurancePercentage, QUnitID.Dimensionless_Dimensionless);
        }

        double CalculateCostPercentageContingency(Offshore.CostCalculationArgs args)
        {
            return ProjectContingency().Calculate(CostDatabase, CostDataItems.Contingency);
        }

        /// <summary>
        /// The anchor rate depends only on the anchor type held by the mooring adapter.
        /// </summary>
        private double CalculateCostUnitRateMainEquipmentAnchors(Offshore.CostCalculationArgs args)
        {
            double result = MooringUnitRate.Anchor(_mooringAdapter.AnchorType,
                                                      args.RequiredUnit, CostDatabase);
            return result;
        }

        double CalculateCostUnitRateMaterialStructure(Offshore.CostCalculationArgs args)
        {
            double unitRate = CostDatabase.GetItem(CostDataItems.MaterialUnitRateStructure, args.RequiredUnit);
            
            return unitRate;
        }

        double CalculateCostUnitRateMaterialOutfitting(Offshore.CostCalculationArgs args)
        {
            double unitRate = CostDatabase.GetItem(CostDataItems.MatUnitRateOutfitting, args.RequiredUnit);

            return unitRate;
        }

        double CalculateCostUnitRateMaterialGeneralUpgrade(Offshore.CostCalculationArgs args)
        {
            double unitRate = CostDatabase.GetItem(CostDataItems.MatGeneralUpgradeUnitRate, args.RequiredUnit);

            return unitRate;
        }

        double CalculateCostUnitRateMaterialMarineUpgrade(Offshore.CostCalculationArgs args)
        {
            double unitRate = CostDatabase.GetItem(CostDataItems.MaterialUnitRateMarineUpgrade, args.RequiredUnit);

            return unitRate;
        }

        /// <summary>
        /// Defaults to the rig-removed rate and switches to the rig-located-on rate when
        /// DrillingFacilities is true.
        /// </summary>
        double CalculateCostUnitRateMaterialDrillingUpgrade(Offshore.CostCalculationArgs args)
        {
            var dataItem = CostDataItems.MaterialUnitRateDrillingRigRemoved;
            if (_qPropTE.Items(PropertyName.DrillingFacilities).ToBoolean())
            {
                dataItem = CostDataItems.MaterialUnitRateDrillingRigLocatedOn;
            }
            var unitRate = CostDatabase.GetItem(dataItem, args.RequiredUnit);

            return unitRate;
        }

        /// <summary>
        /// Chain, wire/PET and termination rates are priced by MooringUnitRate from the mooring
        /// adapter.
        /// </summary>
        double CalculateCostUnitRateMaterialMooringChain(Offshore.CostCalculationArgs args)
        {
            return MooringUnitRate.Chain(_mooringAdapter, args.RequiredUnit, CostDatabase);
        }

        double CalculateCostUnitRateMaterialMooringOther(Offshore.CostCalculationArgs args)
        {
            return MooringUnitRate.WirePetOther(_mooringAdapter, args.RequiredUnit, CostDatabase);
        }

        double CalculateCostUnitRateMaterialMooringTermination(Offshore.CostCalculationArgs args)
        {
            return MooringUnitRate.Termination(_mooringAdapter, CostDatabase);
        }

        double CalculateCostUnitRateMaterialBuoyancy(Offshore.CostCalculationArgs args)
        {
            double unitRate = CostDatabase.GetItem(CostDataItems.MaterialUnitRateBuoyancyAid, args.RequiredUnit);

            return unitRate;
        }

        /// <summary>
        /// Each fabrication row pairs a man-time item with a labour rate. Structure and outfitting
        /// use the semisub welder rate, and the other five rows use the general fabrication rate.
        /// </summary>
        double CalculateCostUnitRateFabricationStructure(Offshore.CostCalculationArgs args)
        {
            return CalculateFabricationUnitRate(CostValue.FabStructure, CostDataItems.ManTimeStructure, CostDataItems.LabourRateWelderSemisubs, args.RequiredUnit);
        }
        double CalculateCostUnitRateFabricationOutfitting(Offshore.CostCalculationArgs args)
        {
            return CalculateFabricationUnitRate(CostValue.FabOutfitting, CostDataItems.ManTimeOutfitting, CostDataItems.LabourRateWelderSemisubs, args.RequiredUnit);
        }
        double CalculateCostUnitRateFabricationStripOut(Offshore.CostCalculationArgs args)
        {
            return CalculateFabricationUnitRate(CostValue.FabStripOut, CostDataItems.ManTimeFabrSemisubStripout, CostDataItems.LabourRateFabricationAll, args.RequiredUnit);
        }
        double CalculateCostUnitRateFabricationGeneralUpgrade(Offshore.CostCalculationArgs args)
        {
            return CalculateFabricationUnitRate(CostValue.FabGeneralUpgrade, CostDataItems.ManTimeFabrSemisubGenUpgrade, CostDataItems.LabourRateFabricationAll, args.RequiredUnit);
        }
        double CalculateCostUnitRateFabricationMarineUpgrade(Offshore.CostCalculationArgs args)
        {
            return CalculateFabricationUnitRate(CostValue.FabMarineUpgrade, CostDataItems.ManTimeFabrSemisubMarUpgrade, CostDataItems.LabourRateFabricationAll, args.RequiredUnit);
        }
        double CalculateCostUnitRateFabricationDrillingUpgrade(Offshore.CostCalculationArgs args)
        {
            return CalculateFabricationUnitRate(CostValue.FabDrillingUpgrade, CostDataItems.ManTimeFabrSemisubDrillUpgrade, CostDataItems.LabourRateFabricationAll, args.RequiredUnit);
        }
        double CalculateCostUnitRateFabricationBuoyancy(Offshore.CostCalculationArgs args)
        {
            return CalculateFabricationUnitRate(CostValue.FabBuoyancy, CostDataItems.ManTimeSemisubBuoyancy, CostDataItems.LabourRateFabricationAll, args.RequiredUnit);
        }
        /// <summary>
        /// Writes man-hours data onto the named row and derives its unit rate from that data.
        /// ManHours uses the row's Quantity as it stands, so the quantity has to be set already:
        /// 2000 te at 50 man-hours per tonne gives 100000 man-hours. The labour rate is read with
        /// QUnitID.Mass_Tonnes as its unit, and the final rate comes from
        /// ManHoursCostBreakdownCommon through this class's own interface methods.
        /// </summary>
        private double CalculateFabricationUnitRate(string name, DataItem manTimeDataItem, DataItem labourRateDataItem, QUnitID unit)
        {
            QCostValue costValue = _qcvalRoot.ReturnQCostValue(name);
            costValue.ManHoursPerUnit = ((IComponentHasManHoursSubCostSheetsGeneral)this).CalculateManHoursPerUnit(name, manTimeDataItem, unit, 2001);
            costValue.ManHours = costValue.Quantity * costValue.ManHoursPerUnit;
            costValue.UnitRatePerManHour = CostDatabase.GetItem(labourRateDataItem, QUnitID.Mass_Tonnes);
            return ((IComponentHasManHoursSubCostSheetsGeneral)this).CalculateUnitRate(name);
        }

        /// <summary>
        /// The day rate depends on the transport method. HTV costs nothing here. Self-propelled is
        /// two AHTS day rates plus the crew rate, e.g. 2 × 50000 + 10000 = 110000. Wet tow is the
        /// OSV tow rate, and ocean barge tow is two AHTS day rates. Any other method throws
        /// InvalidOperationException, which both transport rows would raise since they share this
        /// callback.
        /// </summary>
        private double CalculateCostUnitRateInstallationTransportFromFabrication(Offshore.CostCalculationArgs args)
        {
            double output;
            SubstructureTransportMethod transportMethod = _transport.Method;

            switch (transportMethod)
            {
                case SubstructureTransportMethod.SemiSubHTV:
                    {
                        output = 0;
                        break;
                    }
                case SubstructureTransportMethod.SelfPropelled:
                    {
                        double unitRateSelfTransport = CostDatabase.GetItem(CostDataItems.UnitRateSemisubAhtsPerDay, args.RequiredUnit);
                        double unitRateAllCrewMembers = CostDatabase.GetItem(CostDataItems.UnitRateAllCrewMembers, args.RequiredUnit);
                        output = (unitRateSelfTransport*2) + unitRateAllCrewMembers;
                        break;
                    }
                case SubstructureTransportMethod.WetTow:
                    {
                        output = CostDatabase.GetItem( CostDataItems.UnitRateOsvRateTow, args.RequiredUnit);
                        break;
                    }
                case SubstructureTransportMethod.OceanBargeTow:
                    {
                        output = CostDatabase.GetItem(CostDataItems.UnitRateSemisubAhtsPerDay, args.RequiredUnit) * 2;
                        break;
                    }
                default:
                    throw new InvalidOperationException("Unknown substructure transport method");
            }
            return output;
        }

        /// <summary>
        /// Vessel day rates are delegated to the offshore installation cost object created in Init;
        /// the AHTS and sea-trial rates below use it too.
        /// </summary>
        private double CalculateCostUnitRateInstallationMsv(Offshore.CostCalculationArgs args)
        {
            return _offshoreInstallationCost.CalculateMsvRate(args.RequiredUnit);
        }

        private double CalculateCostUnitRateInstallationLargeAhts(Offshore.CostCalculationArgs args)
        {
            return _offshoreInstallationCost.CalculateLargeAhtsRate(args.RequiredUnit);
        }

        private double CalculateCostUnitRateHucSeaTrial(Offshore.CostCalculationArgs args)
        {
            return _offshoreInstallationCost.CalculateSemiTankerSeaTrialRate(args.RequiredUnit);
        }

        /// <summary>
        /// The first branch prices design with the ConversionUnitRateEngineeringLabourDesign item
        /// and the second with UnitRateSemiSubmersibleDesignPerDay. Project management below
        /// follows the same two-branch pattern.
        /// </summary>
        double CalculateCostUnitRateDesign(Offshore.CostCalculationArgs args)
        {
            var design = Type.Choose(
                delegate { return CostDataItems.ConversionUnitRateEngineeringLabourDesign; },
                delegate { return CostDataItems.UnitRateSemiSubmersibleDesignPerDay; });
            
            return CostDatabase.GetItem(design, args.RequiredUnit);
        }
        double CalculateCostUnitRateProjectManagement(Offshore.CostCalculationArgs args)
        {
            var projMan = Type.Choose(
                delegate { return CostDataItems.ConversionUnitRateProjectsAndPlanningSupport; },
                delegate { return CostDataItems.UnitRateSemisubProjectManagement; });

            return CostDatabase.GetItem(projMan, args.RequiredUnit);
        }

        /// <summary>
        /// No purchase cost in the first branch. In the second, the cost is read from
        /// tabSEPurchaseCost for the stored generation, so it changes whenever CalculateGeneration
        /// settles on a different generation.
        /// </summary>
        private double CalculateCostOnlyEquipmentVesselPurchase(Offshore.CostCalculationArgs args)
        {
            return Type.Choose(
                delegate { return 0.0; },
                delegate
                    {
                        return CostDatabase.GetItemFromTable<tabSEPurchaseCost>(
                            tabSEPurchaseCost.tableNumber,
                            (int)Generation,
                            tabSEPurchaseCost.dictTypeColumn,
                            0, tabSEPurchaseCost.purchaseCostColumn, args.RequiredUnit);
                    });
        }

        /// <summary>
        /// Mooring upgrade material cost and fabrication cost are flat cost database items, charged
        /// only to conversions.
        /// </summary>
        private double CalculateCostOnlyMaterialMooringUpgrade(Offshore.CostCalculationArgs args)
        {
            double result = 0;
            if (Type == SemisubType.Conversion) 
            {
                result = CostDatabase.GetItem(CostDataItems.MatMooringUpgrade, args.RequiredUnit);
            }
            return result;
        }

        private double CalculateCostOnlyFabricationMooringUpgrade(Offshore.CostCalculationArgs args)
        {
            double result = 0;
            if (Type == SemisubType.Conversion) 
            {
                result = CostDatabase.GetItem(CostDataItems.FabMooringUpgrade, args.RequiredUnit);
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Rebuilds the labels of four rows from the current properties. Vessel purchase shows the
        /// lower-cased generation when one is set, anchors the lower-cased anchor type, and the
        /// chain row its size and unit abbreviation, e.g. "Mooring chain (76 mm)". The
        /// other-mooring row reads rope or wires for the two exact mooring type labels and shows
        /// the wire/PET size converted into the chain size's unit; any other type gives "Mooring
        /// other".
        /// </summary>
        private void UpdateDisplayNames()
        {
            var generationQValue = _qPropTE["ConversionGeneration"];

            var equipvesselPurchaseDisplayName = generationQValue.IsNull
                ? "Vessel purchase"
                : string.Format("Vessel purchase ({0})", generationQValue.ToString().ToLower());
            _costValueHandler.SetDisplayName(CostValue.EquipVesselPurchase, equipvesselPurchaseDisplayName);

            var anchorType = _qPropTE["AnchorType"];
            var anchorsDisplayName = string.Format("Anchors ({0})", anchorType.ToString().ToLower());
            _costValueHandler.SetDisplayName(CostValue.EquipAnchors, anchorsDisplayName);

            var chainSize = _qPropTE["SizeOfChain"];
            var chainDisplayName = string.Format("Mooring chain ({0} {1})", chainSize.ToDouble(chainSize.UnitID), chainSize.QUnit.Abbr);
            _costValueHandler.SetDisplayName(CostValue.MatMooringChain, chainDisplayName);

            var mooringType = _mooringAdapter.MooringType.ToString();
            var materialMooringOtherDisplayNameDesc = "other";
            var wirePetSize = _qPropTE["SizeOfWirePET"];
            if (mooringType == "Chain & rope")
            {
                materialMooringOtherDisplayNameDesc = string.Format("rope ({0} {1})", wirePetSize.ToDouble(chainSize.UnitID), chainSize.QUnit.Abbr);
            }
            else if (mooringType == "Chain & wire")
            {
                materialMooringOtherDisplayNameDesc = string.Format("wires ({0} {1})", wirePetSize.ToDouble(chainSize.UnitID), chainSize.QUnit.Abbr); 
            }
            var materialMooringOtherDisplayName = string.Format("Mooring {0}", materialMooringOtherDisplayNameDesc);
            _costValueHandler.SetDisplayName(CostValue.MatMooringOther, materialMooringOtherDisplayName);
        }

        #region QFieldDevComponent overrides

        /// <summary>
        /// Reports a special case when a superstructure is attached; without one it returns false.
        /// </summary>
        public override bool CheckSpecialCases()
        {
            bool specialCasesCheckFlag = false;
            if (GetSuperStructure() != null)
            {
                specialCasesCheckFlag = true;
            }

            return specialCasesCheckFlag;
        }

        public override ComponentLocationType ComponentLocation 
        {
            get
            {
                return ComponentLocationType.LocationTypeOffshore;
            }
        }

        /// <summary>
        /// Accepts a link only while there are no outgoing neighbours, only for direction value 0,
        /// and only to a component whose runtime type name is exactly "Topside". So at most one
        /// topside is linked, and a subclass with a different type name is refused.
        /// </summary>
        protected override bool ValidateLink(QFieldDevComponent component, LinkDirection direction)
        {
            bool valid = false;
            if ((_outNeighbourComponents.Count == 0) && 
                (direction == 0) && 
                (component.GetType().Name == "Topside"))
            {
                valid = true;
            }
            return valid;
        }

        #endregion

        #region IComponentSubstructure Members

        bool IComponentSubstructure.HasStorage()
        {
            return false;
        }

        /// <summary>
        /// Water depth in metres from the property bag, as last stored by CalculateWaterDepth.
        /// </summary>
        double IComponentSubstructure.WaterDepthM()
        {
            return ((IQTechnicalEngine)this).Properties.Items(PropertyName.WaterDepth).ToDouble(QUnitID.Length_Metres);
        }

        /// <summary>
        /// Defined through IsFloater, which is always true, so this is always false.
        /// </summary>
        bool IComponentSubstructure.IsFixed()
        {
            return !((IComponentSubstructure)this).IsFloater();
        }

        bool IComponentSubstructure.IsFloater()
        {
            return true;
        }

        QFieldDevComponent IComponentSubstructure.Topside()
        {
            return GetSuperStructure();
        }

        #endregion

        #region IComponentHasManHoursSubCostSheetsGeneral Members

        /// <summary>
        /// Only the fabrication sub-sheet is enabled; prefabrication and construction are not.
        /// </summary>
        bool IComponentHasManHoursSubCostSheetsGeneral.Fabrication
        {
            get
            {
                return true;
            }
        }

        bool IComponentHasManHoursSubCostSheetsGeneral.Prefabrication
        {
            get
            {
                return false;
            }
        }

        bool IComponentHasManHoursSubCostSheetsGeneral.Construction
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Both man-hours helpers look up the row by name in the current root, so they see the
        /// sheet ResetQCostValues last built.
        /// </summary>
        double IComponentHasManHoursSubCostSheetsGeneral.CalculateUnitRate(string costValueName)
        {
            return ManHoursCostBreakdownCommon.CalculateUnitRate(this._qcvalRoot.ReturnQCostValue(costValueName));
        }

        double IComponentHasManHoursSubCostSheetsGeneral.CalculateManHoursPerUnit(string costValueName, DataItem TimePerUnit, QUnitID qunid, int manHoursPerUnitType)
        {
            QCostValue costValue = this._qcvalRoot.ReturnQCostValue(costValueName);
            // The integer argument is cast to ManHoursPerUnitType; CalculateFabricationUnitRate
            // always passes the same number.
            var manHoursPerUnit = (ManHoursCostBreakdownCommon.ManHoursPerUnitType)manHoursPerUnitType;
            return ManHoursCostBreakdownCommon.CalculateManHoursPerUnit(base.CostDatabase, costValue, TimePerUnit, qunid, manHoursPerUnit);
        }

        #endregion

        #region IComponentFloater Members

        /// <summary>
        /// Exact, case-sensitive comparison with "New build". That label picks the plain semisub
        /// opex row; any other text picks the drilling-module installed or removed row by the
        /// DrillingFacilities flag. Unlike Type, an empty VesselType falls through to the drilling
        /// rows here.
        /// </summary>
        int IComponentFloater.OpexID()
        {
            if (_qPropTE[PropertyName.VesselType].ToString().Equals(TypeNewBuild))
            {
                return (int)FloaterOpexTable.Semisubmersible;
            }
            if (_qPropTE[PropertyName.DrillingFacilities].ToBoolean())
            {
                return (int)FloaterOpexTable.Semisubmersible_DrillingModule_Installed;
            }
            return (int)FloaterOpexTable.Semisubmersible_DrillingModule_Removed;
        }

        double IComponentFloater.PowerRequirementMW()
        {
            return 0.5;
        }

        double IComponentFloater.DaysFactor()
        {
            return 1.5;
        }

        #endregion

        SemisubGen IComponentSemisub.SemisubGeneration()
        {
            return Generation;
        }
        
        /// <summary>
        /// Case-sensitive. Only the exact text "Conversion" maps to Conversion; anything else,
        /// including the lower-case "conversion" that Type accepts, maps to NewBuild, and unknown
        /// text does not throw here.
        /// </summary>
        SemisubType IComponentSemisub.SemisubType()
        {
            SemisubType semisubType;
            if ((_qPropTE.Items(PropertyName.VesselType)).ToString() == TypeConversion)
            {
                semisubType = SemisubType.Conversion;
            }
            else
            {
                semisubType = SemisubType.NewBuild;
            }
            return (semisubType);
        }

        #region IScheduleComponent Members

        /// <summary>
        /// Project management is added first and starts at day 0. Each later activity is created
        /// while only the earlier ones are in the dictionary, and its link target is looked up
        /// there, so the order of the adds bears on which links resolve.
        /// </summary>
        ScheduleActivitiesDictionary IScheduleComponent.ScheduleActivities()
        {
            var activities = new ScheduleActivitiesDictionary();

            var coordinationActivity = new ScheduleActivity(this, SchedulingActivityCode.ProjManage)
                {
                    StartDay = 0,
                };
            activities.Add(SchedulingActivityCode.ProjManage,
                           coordinationActivity);

            // Design, equipment, materials, fabrication and installation each get a duration, a
            // lag and a link from the schedule tables.
            var designActivity = CreateNewActivity(SchedulingActivityCode.Design, activities);
            activities.Add(SchedulingActivityCode.Design, designActivity);

            var equipmentActivity = CreateNewActivity(SchedulingActivityCode.Equipment, activities);
            activities.Add(SchedulingActivityCode.Equipment, equipmentActivity);

            var materialsActivity = CreateNewActivity(SchedulingActivityCode.Materials, activities);
            activities.Add(SchedulingActivityCode.Materials, materialsActivity);

            var fabricationActivity = CreateNewActivity(SchedulingActivityCode.Fabrication, activities);
            activities.Add(SchedulingActivityCode.Fabrication, fabricationActivity);

            var mobDemobActivity = CreateNewActivity(SchedulingActivityCode.Installation, activities);
            activities.Add(SchedulingActivityCode.Installation, mobDemobActivity);

            return activities;
        }

        /// <summary>
        /// Duration, lag and link target come from three separate lookups; the project management
        /// activity is built directly and never goes through here.
        /// </summary>
        private ScheduleActivity CreateNewActivity(SchedulingActivityCode activityCode, ScheduleActivitiesDictionary activities)
        {
            var duration = SchedulingGetDuration(activityCode);
            var activityLink = CreateNewScheduleActivityLink(activityCode, activities);
            var activity = new ScheduleActivity(this, activityCode)
                               {
                                   Duration = duration,
                                   LinkedToActivity = activityLink
                               };
            return activity;
        }

        private ScheduleActivityLink CreateNewScheduleActivityLink(SchedulingActivityCode activityCode, ScheduleActivitiesDictionary activities)
        {
            var lag = SchedulingGetLag(activityCode);
            var linkedToActivity = GetScheduleActivityToLinkTo(activityCode, activities);
            // An activity on project management starts with it, as the other components' first activities do: the schedule
            // spans project management over the activities, so an end-based link on it would follow their own ends, never a typed start.
            var linkType = linkedToActivity.ThisActivity == SchedulingActivityCode.ProjManage ? ScheduleActivityLinkType.StartToStart : GetScheduleActivityLinkType(activityCode);
            var activityLink = new ScheduleActivityLink(linkedToActivity, linkedToActivity.ThisActivity, linkType, lag);
            return activityLink;
        }

        /// <summary>
        /// Reads whether the activity's row in tblSEScheduleLinks has a linked-to activity: yes
        /// gives end-to-start and no gives end-to-end. It is skipped when the target is project
        /// management.
        /// </summary>
        private ScheduleActivityLinkType GetScheduleActivityLinkType(SchedulingActivityCode activityCode)
        {
            ScheduleActivityLinkType linkType;
            var activityName = SchedulingActivityCodeDatabase.Match(activityCode);
            var hasLinkTo = TechnicalGlobalDatabase.GetItemAsBooleanFromTable<tblSEScheduleLinks>(tblSEScheduleLinks.TableNumber,
                                                                            activityName, 
                                                                            tblSEScheduleLinks.ActivityColumn,
                                                                            tblSEScheduleLinks.HasLinkedToActivityColumn);
            if (hasLinkTo)
            {
                linkType = ScheduleActivityLinkType.EndToStart;
            }
            else
            {
                linkType = ScheduleActivityLinkType.EndToEnd;
            }
            return linkType;
        }

        /// <summary>
        /// Reads the target activity name from tblSEScheduleLinks and fetches that activity from
        /// the ones built so far. Any exception from the table read, the name match or the
        /// dictionary fetch returns project management instead.
        /// </summary>
        private ScheduleActivity GetScheduleActivityToLinkTo(SchedulingActivityCode activityCode, ScheduleActivitiesDictionary activities)
        {
            SchedulingActivityCode linkedToActivityCode;
            
            var activityName = SchedulingActivityCodeDatabase.Match(activityCode);
            try
            {
                linkedToActivityCode = SchedulingActivityCodeDatabase.Match(TechnicalGlobalDatabase.GetItemTextFromTable<tblSEScheduleLinks>(
                    tblSEScheduleLinks.TableNumber,
                    activityName, 
                    tblSEScheduleLinks.ActivityColumn,
                    tblSEScheduleLinks.LinksToColumn));
                return activities.GetItem(linkedToActivityCode);
            }
            catch (Exception)
            {
                return activities.GetItem(SchedulingActivityCode.ProjManage);
            }
        }
        /// <summary>
        /// A value of -1 marks "no key". Activity codes without a case, such as ProjManage, keep it
        /// and get duration 0.
        /// </summary>
        private double SchedulingGetDuration(SchedulingActivityCode activityCode)
        {
            var conversionLookupKey = (tblSEScheduleConv) (-1);
            var newBuildLookupKey = (tblSEScheduleNew) (-1);

            // The table is chosen by an explicit Conversion test here, while SchedulingGetTime
            // chooses its lookup through Type.Choose.
            var forConversion = (Type == SemisubType.Conversion);
            switch (activityCode)
            {
                case SchedulingActivityCode.Design:
                    if (forConversion)
                        conversionLookupKey = tblSEScheduleConv.DesignDuration;
                    else
                        newBuildLookupKey = tblSEScheduleNew.DesignDuration;
                    break;
                case SchedulingActivityCode.Equipment:
                    if (forConversion)
                        conversionLookupKey = tblSEScheduleConv.EquipmentDuration;
                    else
                        newBuildLookupKey = tblSEScheduleNew.EquipmentDuration;
                    break;
                case SchedulingActivityCode.Materials:
                    if (forConversion)
                        conversionLookupKey = tblSEScheduleConv.MaterialsDuration;
                    else
                        newBuildLookupKey = tblSEScheduleNew.MaterialsDuration;
                    break;
                case SchedulingActivityCode.Fabrication:
                    if (forConversion)
                        conversionLookupKey = tblSEScheduleConv.FabricationDuration;
                    else
                        newBuildLookupKey = tblSEScheduleNew.FabricationDuration;
                    break;
                case SchedulingActivityCode.Installation:
                    if (forConversion)
                        conversionLookupKey = tblSEScheduleConv.FirstConversionMobDemobInstall;
                    else
                        newBuildLookupKey = tblSEScheduleNew.MobDemobInstall;
                    break;
            }
            // Only the key for the current type is checked; the other key stays -1 and is ignored.
            if ((forConversion && (int) conversionLookupKey < 0) || (!forConversion && (int) newBuildLookupKey < 0))
                return 0;

            double duration;

            if (forConversion)
                duration = SchedulingGetTime((int) conversionLookupKey);
            else
                duration = SchedulingGetTime((int) newBuildLookupKey);
            return duration;
        }

        /// <summary>
        /// Same key scheme as SchedulingGetDuration but with the lag columns; activities without a
        /// case have lag 0.
        /// </summary>
        private double SchedulingGetLag(SchedulingActivityCode activityCode)
        {
            var conversionLookupKey = (tblSEScheduleConv) (-1);
            var newBuildLookupKey = (tblSEScheduleNew) (-1);

            var forConversion = (Type == SemisubType.Conversion);
            switch (activityCode)
            {
                case SchedulingActivityCode.Design:
                    if (forConversion)
                        conversionLookupKey = tblSEScheduleConv.DesignLag;
                    else
                        newBuildLookupKey = tblSEScheduleNew.DesignLag;
                    break;
                case SchedulingActivityCode.Equipment:
                    if (forConversion)
                        conversionLookupKey = tblSEScheduleConv.EquipmentLag;
                    else
                        newBuildLookupKey = tblSEScheduleNew.EquipmentLag;
                    break;
                case SchedulingActivityCode.Materials:
                    if (forConversion)
                        conversionLookupKey = tblSEScheduleConv.MaterialsLag;
                    else
                        newBuildLookupKey = tblSEScheduleNew.MaterialsLag;
                    break;
                case SchedulingActivityCode.Fabrication:
                    if (forConversion)
                        conversionLookupKey = tblSEScheduleConv.FabricationLag;
                    else
                        newBuildLookupKey = tblSEScheduleNew.FabricationLag;
                    break;
                case SchedulingActivityCode.Installation:
                    if (forConversion)
                        conversionLookupKey = tblSEScheduleConv.FirstConversionMobDemobInstallLag;
                    else
                        newBuildLookupKey = tblSEScheduleNew.MobDemobInstallLag;
                    break;
            }
            if ((forConversion && (int) conversionLookupKey < 0) || (!forConversion && (int) newBuildLookupKey < 0))
                return 0;

            double lag;

            if (forConversion)
                lag = SchedulingGetTime((int) conversionLookupKey);
            else
                lag = SchedulingGetTime((int) newBuildLookupKey);
            return lag;
        }
        /// <summary>
        /// Schedule table times are stored in minutes and reported in days.
        /// </summary>
        const CoreUnitCategoryID ScheduleUnitCategory = CoreUnitCategoryID.Time;
        const QUnitID ScheduleOutputUnit = QUnitID.Time_Days;
        const QUnitID ScheduleInputUnit = QUnitID.Time_Minutes;

        /// <summary>
        /// Table values are in minutes and the result is in days, so 14400 minutes become 10 days.
        /// The first branch finds its row by the structure material weight in tonnes, the second by
        /// the stored generation, and dataItem picks the column.
        /// </summary>
        private double SchedulingGetTime(int dataItem)
        {
            double time = Type.Choose(delegate
                                   {
                                       double enteredWeight =
                                           _costValueHandler.GetQuantityFromCostSheet(CostValue.MatStructure, QUnitID.Mass_Tonnes);

                                       return TechnicalGlobalDatabase.GetItemFromTable<int>(123400, enteredWeight, 123400, QUnitID.Mass_Tonnes, dataItem, ScheduleInputUnit);

                                   },
                                   delegate
                                       {
                                           int generation = (int) Generation;
                                           return TechnicalGlobalDatabase.GetItemFromTable<int>(123600, generation, 123600, QUnitID.Dimensionless_Dimensionless, dataItem, ScheduleInputUnit);
                                       });
            return CoreUnitDatabase.Convert(ScheduleUnitCategory, ScheduleInputUnit,
                                    ScheduleOutputUnit, time);
        }

        ComponentType IScheduleComponent.ComponentType()
        {
            return ComponentType;
        }

        string IScheduleComponent.ComponentName()
        {
            return Alias;
        }

        PhaseTypes IScheduleComponent.SchedulePhaseType()
        {
            return PhaseTypes.Main;
        }

        /// <summary>
        /// Maps each activity to a cost row name and extracts that row's cost. Installation also
        /// adds the HUC group, so sea trials count under installation. Any other activity costs 0.
        /// </summary>
        double IScheduleComponent.ActivityBareCost(SchedulingActivityCode activityCode)
        {
            double activityCost = 0;
            string calcItem;
            string calcItemSub = "";

            switch (activityCode)
            {
                case SchedulingActivityCode.Equipment:
                    calcItem = "Equipment";
                    break;
                case SchedulingActivityCode.Materials:
                    calcItem = "Materials";
                    break;
                case SchedulingActivityCode.Fabrication:
                    calcItem = "Fabrication";
                    break;
                case SchedulingActivityCode.Installation:
                    calcItem = "Installation";
                    calcItemSub = "HUC";
                    break;
                case SchedulingActivityCode.Design:
                    calcItem = "Design";
                    break;
                case SchedulingActivityCode.ProjManage:
                    calcItem = "ProjMan";
                    break;
                default:
                    calcItem = "";
                    break;
            }
            if (calcItem != "")
            {
                // ExtractCost looks up the name in the root tree. "Design" and "ProjMan" are rows
                // inside the DesignProjMan group, while the other names are whole groups.
                activityCost = ((IQCostEngine)this).RootCostValue.ExtractCost(calcItem);
                if (calcItemSub != "")
                {
                    var hucCost = ((IQCostEngine)this).RootCostValue.ExtractCost(calcItemSub);
                    activityCost = activityCost + hucCost;
                }
            }
            return activityCost;
        }

        /// <summary>
        /// Insurance and certification plus contingency, the costs ActivityBareCost does not assign
        /// to any activity.
        /// </summary>
        double IScheduleComponent.UnassociatedCosts()
        {
            var insCert = ((IQCostEngine)this).RootCostValue.ExtractCost("InsCert");
            var contingency = ((IQCostEngine)this).RootCostValue.ExtractCost("Contingency");
            return (insCert + contingency);
        }

        /// <summary>
        /// The whole sheet's total, cast from the root row's CostValue.
        /// </summary>
        double IScheduleComponent.ComponentCost()
        {
            return (double)((IQCostEngine)this).RootCostValue.CostValue;
        }

        string IScheduleComponent.ID()
        {
            return ID;
        }

        #endregion

        #region ILicensedComponent Members

        /// <summary>
        /// A new one-element array is built on each read.
        /// </summary>
        public LicenceType[] LicencesRequired
        {
            get { return new[] { LicenceType.DaySatellite }; }
        }

        #endregion

        /// <summary>
        /// Dispatches on the changed value's name to the step that owns it, and that step also
        /// recalculates everything downstream. Mooring is then recalculated for every name except
        /// the seven mooring properties, whose case has already done so. Names with no case, such
        /// as SizeOfWirePET or MooringTermination, get only the mooring step. Example: a WaterDepth
        /// change returns depth, generation, topsides weight, extreme sea design and their
        /// dependents, then the mooring values.
        /// </summary>
        QValueList IRecalculable.Recalculate(QValue ValueToRecalculate)
        {
            var recalculatedProperties = new QValueList();

            bool recalculateMooring = true;
            
            switch (ValueToRecalculate.Name)
            {
                case PropertyName.VesselType:
                    recalculatedProperties.Append(CalculateType());
                    break;              
                case PropertyName.TopsidesWeight:
                    recalculatedProperties.Append(CalculateTopsidesWeight());
                    break;
                case PropertyName.WaterDepth:
                    recalculatedProperties.Append(CalculateWaterDepth());
                    break;
                case PropertyName.ExtremeSeaDesign:
                    recalculatedProperties.Append(CalculateExtremeSeaDesign());
                    break;
                case PropertyName.ConversionGeneration:
                    recalculatedProperties.Append(CalculateGeneration());
                    break;
                case PropertyName.NumberOfRisers:
                    recalculatedProperties.Append(CalculateNumberOfRisers());
                    break;
                case PropertyName.GeneralUpgrade:
                    recalculatedProperties.Append(CalculateGeneralUpgrade());
                    break;
                case PropertyName.MarineUpgrade:
                    recalculatedProperties.Append(CalculateMarineUpgrade());
                    break;
                case PropertyName.DrillingFacilities:
                    recalculatedProperties.Append(CalculateDrillingFacilities());
                    break;
                case PropertyName.DrillingWorkoverUpgrade:
                    recalculatedProperties.Append(CalculateDrillingUpgrade());
                    break;
                case PropertyName.SupportedLoad:
                    recalculatedProperties.Append(CalculateSupportedLoad());
                    break;
                case PropertyName.AdditionalLoad:
                    recalculatedProperties.Append(CalculateAdditionalLoad());
                    break;
                case PropertyName.Buoyancy:
                    recalculatedProperties.Append(CalculateBuoyancyWeight());
                    break;
                case PropertyName.SeaTrials:
                    recalculatedProperties.Append(CalculateSeaTrials());
                    break;
                case PropertyName.MarineTransportMethod:
                case PropertyName.MarineTransportDistance:
                    // Assigns rather than appends; the list is still empty at this point, so the
                    // result is the same.
                    recalculatedProperties = CalculateMarineTransport();
                    break;
                case PropertyName.EnvCond:
                    recalculatedProperties.Append(CalculateEnvironmentalConditionType());
                    break;
                case PropertyName.WaveHeight:
                case PropertyName.WindSpeed:
                case PropertyName.TidalCurrent:
                    recalculatedProperties.Append(CalculateEnvironmentalConditions());
                    break;
                case PropertyName.SoilCond:
                    recalculatedProperties.Append(CalculateSoilCondition());
                    break;
                case PropertyName.AnchorType:
                case PropertyName.WireLength:
                case PropertyName.RopeLength:
                case PropertyName.MooringType:
                case PropertyName.SizeOfChain:
                case PropertyName.NoMoorLines:
                case PropertyName.ChainLength:
                    {
                        recalculatedProperties.Append(CalculateMooring());
                        recalculateMooring = false; //!< Don't want to recalculate below.
                        break;
                    }
            }
            if (recalculateMooring)
                recalculatedProperties.Append(CalculateMooring());  //!< Cost doesn't have to be dependent on mooring to affect mooring, e.g. isMoored. 

            return recalculatedProperties;
        }

        /// <summary>
        /// Answers the legacy VesselGeneration request with a migrator bound to the live
        /// ConversionGeneration property. It returns the migrator's OldValue for the old data to be
        /// read into, and every other name gets null.
        /// </summary>
        QValue IVersionCompatibilityMissingQValue.ProvideMissingQValue(string QValueName)
        {
            if (QValueName == LegacyPropertyName.VesselGeneration)
            {
                var migrator = new GenerationMigrator(_qPropTE[PropertyName.ConversionGeneration]);
                AddMigrator(migrator);
                return migrator.OldValue;
            }
            return null;
        }

        /// <summary>
        /// A new metrics provider is created on each call.
        /// </summary>
        public IComponentMetricsSection GetMetricsSectionProvider()
        {
            return new SemisubMetrics();
        }

        internal MetricsSection GetMetrics(ComponentMetricsSectionArgs args)
        {
            // Produces one section titled with the component's alias, holding only the cost per
            // topsides weight metric.
            var section = new MetricsSection(Alias);
            var metric = GetCostPercostPerTopsidesOperatingWeightMetric(args);
            section.AddMetricsItem(metric);
            return section;
        }

        /// <summary>
        /// Total cost divided by topsides operating weight in the default unit of that property's
        /// category, e.g. 500000000 / 10000 te = 50000 per tonne. A zero or negative weight gives 0
        /// instead of a division.
        /// </summary>
        MetricsItem GetCostPercostPerTopsidesOperatingWeightMetric(ComponentMetricsSectionArgs args)
        {
            var totalCost = ((IScheduleComponent) this).ComponentCost();
            var topsideOperatingWeightUnit = DefaultTopsidesOperatingWeightUnit;
            var topsideOpWt = GetTopsidesOperatingWeight(topsideOperatingWeightUnit.ID);

            double costPerTopsideOpWt = 0;
            if (topsideOpWt > 0)
            {
                costPerTopsideOpWt = totalCost / topsideOpWt;
            }
            var metricsItem = new MetricsItem("CostPerTopsidesWeight",
                                              "Cost/" + topsideOperatingWeightUnit.Name,
                                              costPerTopsideOpWt,
                                              string.Format("{0}/{1}", args.CurrencySymbol, topsideOperatingWeightUnit.Abbr),
                                              "Total cost / topsides operating weight");

            return metricsItem;
        }

        internal double GetTopsidesOperatingWeight(QUnitID requiredUnit)
        {
            return _qPropTE[PropertyName.TopsidesWeight].ToDouble(requiredUnit);
        }

        /// <summary>
        /// The category's default unit is used, not the unit the property is shown in, so the
        /// metric does not follow the property's display unit.
        /// </summary>
        internal QUnit DefaultTopsidesOperatingWeightUnit
        {
            get
            {
                return _qPropTE[PropertyName.TopsidesWeight].QUnitCategory.DefaultQUnit;
            }
        }

        /// <summary>
        /// These explicit interface implementations expose the base class summaries unchanged.
        /// </summary>
        IDictionary<SummaryCostType, CostSummaryInfo> IQCostEngine.CapexCostSummary
        {
            get { return base.CapexCostSummary; }
        }

        IDictionary<SummaryCostType, CostSummaryInfo> IQDecommDefaultCostEngine.DecomCostSummary
        {
            get { return base.DecomCostSummary; }
        }

        #region IQDecommDefaultCostEngine Members

        /// <summary>
        /// Reads and writes the engine's DecommCosts; _defaultDecommEngine exists only after the
        /// first IQDecommDefaultCostEngine.Calculate.
        /// </summary>
        QCostValue IQDecommDefaultCostEngine.RootCostValue
        {
            get
            {
                return _defaultDecommEngine.DecommCosts;
            }
            set
            {
                _defaultDecommEngine.DecommCosts = value;
            }
        }

        QuestorShared.Decommission _defaultDecommEngine;
        /// <summary>
        /// Creates the default adapter and the Decommission engine only on first use. The adapter
        /// is assigned again before every run, so a DecommAdapter set later still takes effect.
        /// </summary>
        void IQDecommDefaultCostEngine.Calculate()
        {
            if (DecommAdapter == null)
            {
                DecommAdapter = new DecommissionDefaultAdapter();
            }

            if (_defaultDecommEngine == null)
            {
                _defaultDecommEngine = new Decommission(Name, true, true, false, true, true, false, true);
            }

            _defaultDecommEngine.Adapter = DecommAdapter;

            _defaultDecommEngine.CostEngineCalculate();
        }

        #endregion

    }
}
