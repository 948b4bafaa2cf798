using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.QuestorShared;

using OnshoreAccess = RalnoTo.Questor.Lng.DataReader;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The LNG liquefaction onshore field development model object.
    /// </summary>
    public class LngLiquefactionOnshore
        : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IPrefabricatedComponent,
          IOnshoreComponent, IContainerComponent, IRecalculable, ILicensedComponent,
          IScheduleComponent, IComponentLngLiquefactionOnshore, IComponentPowerGenAndDist,
          ISubComponentCostSheetHost
    {
        /// <summary>
        /// An enum defining the subcomponent types of a liquefaction onshore component.
        /// Used for retrieving child components by type.
        /// </summary>
        public enum LngLiquefactionOnshoreSubcomponent
        {
            /// <summary>
            /// Enum.GetValues returns these members sorted by value, so the numbers fix the order
            /// in which CreateConfiguration chains the subcomponents and CalculateTailSubcomponents
            /// walks them: marine infrastructure, storage, control and communications, utilities,
            /// power, civils.
            /// </summary>
            MarineInfrastructure = 27000,
            /// <summary>
            /// CreateASubComponent casts the integer type back to this enum and stores it on the
            /// new subcomponent as SubComponentSubType, so these integer values also identify
            /// subcomponents outside the enum.
            /// </summary>
            LngStorage = 32000,
            ControlAndCommunications = 78000,
            /// <summary>
            /// CalculateLngLiquefactionOnshore starts its tail recalculation at this member, so
            /// Utilities and every member with a larger value are recalculated after the whole
            /// sub-project pass.
            /// </summary>
            Utilities = 81000,
            Power = 87000,
            /// <summary>
            /// Civils has the largest value, so it is the last link in the configuration chain and
            /// the last subcomponent recalculated in the tail pass.
            /// </summary>
            Civils = 96000
        }

        /// <summary>
        /// Names of the properties that belong to this component.
        /// </summary>
        public static class PropertyName
        {
            #region Qualifiers

            /// <summary>
            /// Onshore liquefaction situation type.
            /// </summary>
            public const string Situation = "Situation";

            /// <summary>
            /// The main product of the LNG facility (DryGas, NGL or LPG).
            /// </summary>
            public const string MainProduct = "MainProduct";

            /// <summary>
            /// Terrain type.
            /// </summary>
            public const string Terrain = "Terrain";

            /// <summary>
            /// Terrain elevation.
            /// </summary>
            public const string Elevation = "Elevation";

            /// <summary>
            /// Is a marine export function required?
            /// </summary>
            public const string FunctionMarine = "FunctionMarine";

            /// <summary>
            /// Is an onshore LNG processing facility required?
            /// </summary>
            public const string FunctionProcessing = "FunctionProcessing";

            #endregion

            #region Note

            /// <summary>
            /// Inlet Capacity (Gas (BSCF/y)) for processing system.
            /// </summary>
            public const string InletCapacityGas = "InletCapacityGas";

            /// <summary>
            /// Inlet Capacity (LNG equivalent (MTPA)) for liquefaction train.
            /// </summary>
            public const string InletLngEquivalent = "InletLngEquivalent";

            /// <summary>
            /// Maximum monthly average ambient temperature.
            /// </summary>
            public const string TemperatureAir = "TemperatureAir";
            
            /// <summary>
            /// Cooling Water Inlet Temperature.
            /// </summary>
            public const string TemperatureWater = "TemperatureWater";

            #endregion

            #region Prefabrication

            /// <summary>
            /// The type of component (modular or stick).
            /// </summary>
            public const string Prefab_Type = "Prefab_Type";

            /// <summary>
            /// Prefab_ModulePct (%)
            /// </summary>
            public const string Prefab_ModulePct = "Prefab_ModulePct";
            
            /// <summary>
            /// Prefab_OtherPipingSpoolsPresent
            /// </summary>
            public const string Prefab_OtherPipingSpoolsPresent = "Prefab_OtherPipingSpoolsPresent";

            /// <summary>
            /// Prefab_OtherSteelworkPresent
            /// </summary>
            public const string Prefab_OtherSteelworkPresent = "Prefab_OtherSteelworkPresent";

            /// <summary>
            /// Prefab_OtherPipingSpoolsPct (%)
            /// </summary>
            public const string Prefab_OtherPipingSpoolsPct = "Prefab_OtherPipingSpoolsPct";

            /// <summary>
            /// Prefab_OtherSteelworkPct (%)
            /// </summary>
            public const string Prefab_OtherSteelworkPct = "Prefab_OtherSteelworkPct";

            #endregion

            #region Winterisation

            /// <summary>
            /// Winterisation of foundations.
            /// </summary>
            public const string Winterisation_Foundations = "Winterisation_Foundations";

            /// <summary>
            /// Winterisation of facilities.
            /// </summary>
            public const string Winterisation_Facilities = "Winterisation_Facilities";

            #endregion
        }

        // Class members.

        // The static properties list for this class type.
        private static QProperties _PropertyListForType;

        // The external data adapter used to set this object's technical properties
        // to meet it's design basis.
        private ILngLiquefactionOnshoreAdapter _Adapter;

        // A reference to the onshore bulks implementation logic.
        private LngLiquefactionOnshoreBulks _Bulks;

        // Design and project management manhours calculator.
        private DesignProjMan _DesignProjMan = new DesignProjMan();

        /// <summary>
        /// Static constructor to initialise the properties list the first time onlt.
        /// </summary>
        static LngLiquefactionOnshore()
        {
            // Runs once per type; the embedded XML resource holds the property definitions and
            // typeof(PropertyName) is passed so the string constants above name the entries this
            // component uses. Every instance then works from this one static list in
            // InitPropertiesInstance.
            _PropertyListForType = GetPropertiesFromResource(
                "RalnoTo.Questor.Domain.Component.QProperties.xml",
                typeof(LngLiquefactionOnshore.PropertyName));
        }// static LngLiquefactionOnshore() {...}

        /// <summary>
        /// Initialise the component's properties.
        /// </summary>
        private void InitPropertiesInstance()
        {
            // Called from the common constructor before the technical pass, which parses adapter
            // values into the component's qualifiers and so needs the property list ready; null is
            // passed as the second argument.
            RefreshUnitCategoriesForProperties(
                _PropertyListForType, null);
        }// private void InitPropertiesInstance() {...}

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="DisplayName"></param>
        public LngLiquefactionOnshore(string displayName)
            : base(displayName)
        {
            // Both public constructors funnel into the same common routine, so a component built
            // from a display name alone gets the same bulks calculator, sub-project, technical
            // values and cost tree as one built with a GUID.
            LngLiquefactionOnshoreCommonContructor(displayName);
        }// public LngLiquefactionOnshore(string displayName) {...}

        /// <summary>
        /// Class constructor (parameterised).
        /// </summary>
        /// <param name="displayName">Name of the component.</param>
        /// <param name="guid">The component identifier.</param>
        public LngLiquefactionOnshore (string displayName, string guid)
            : base (displayName, guid)
        {
            // The GUID only reaches the base constructor; everything after that matches the
            // display-name constructor, including the technical pass run during construction.
            LngLiquefactionOnshoreCommonContructor(displayName);
        }// public LngLiquefactionOnshore (string displayName, string guid) {...}

        /// <summary>
        /// Code that should be common to all constructors.
        /// </summary>
        /// <param name="DisplayName">Passed here from constructor parameters.</param>
        private void LngLiquefactionOnshoreCommonContructor(string DisplayName)
        {
            //
            // Create the component's properties instance.
            //
            _Bulks = new LngLiquefactionOnshoreBulks(TechnicalOnshoreDatabase);

            // The order of these steps matters: the property list must be initialised before
            // CalculateComponentTechnical parses values into it, the sub-project must exist before
            // that pass adds subcomponents and calculates it, and the cost tree is only built
            // afterwards. The bulks calculator is created first because GetQuantity relies on it
            // for every material weight.
            InitPropertiesInstance();

            //
            // Create sub project and attach component calculation/recalculation event handler.
            //
            subProject = new QFieldDevSubProject (
                DisplayName + ID + "SubProject");

            //
            // Calculate total project and subcomponent technical values.
            //
            CalculateComponentTechnical();

            //
            // Calculate cost values.
            //
            ResetQCostValues();

            //
            // To receive element calculation and recalculation events from the plant component.
            // By this we can drive the containing component's calculation thru the
            // contained components.
            subProject.SubProjectCalculated +=
                new SubProjectCalculatedEvent(((IContainerComponent)this).SubProjectCalculatedHandler);
        }// private void LngLiquefactionOnshoreCommonContructor(string DisplayName) {...}

        #region Calculations

        /// <summary>
        /// Internal method to implement default adapter if none is set.
        /// </summary>
        /// <remarks>
        /// Cannot initialise _Adapter at construction time as this must be done
        /// after the object is constructed to prevent a failure to update the
        /// size of the component.
        /// </remarks>
        private void EnsureAdapterReady()
        {
            // Called at the start of every technical pass and of Recalculate. Because the
            // constructor's own pass already installs the default, an adapter supplied through the
            // Adapter property replaces that default and takes effect only on the next
            // calculation.
            if (_Adapter == null)
            {
                // The default is created whenever the field is null, including after the setter
                // has been given null, so the next pass again runs against a fresh default design
                // basis.
                _Adapter = new DefaultLngLiquefactionOnshoreAdapter();
            }
        }

        /// <summary>
        /// Get/Set a liquefaction onshore situation adapter for definining the design
        /// basis of this component.
        /// </summary>
        public ILngLiquefactionOnshoreAdapter Adapter
        {
            get
            {
                return _Adapter;
            }
            set
            {
                // No validation or recalculation happens here; a null value is accepted and is
                // swapped for a default by EnsureAdapterReady on the next pass.
                _Adapter = value;
            }
        }// public ILngLiquefactionOnshoreAdapter Adapter {...}

        /// <summary>
        /// Reset qcostValues to their initial settings.
        /// </summary>
        private void ResetQCostValues()
        {
            // Rebuilds the whole cost tree from nothing: a new root replaces the previous one, so
            // any costs or edits held on the old tree are discarded. Rows are added in the order
            // the cost pass later visits them, and that order is relied upon because later rows
            // read quantities and costs set by earlier rows.
            _qcvalRoot = new QCostValue();

            QCostValue qcvalEQSubTotal = new QCostValue();
            QCostValue qcvalMatSubTotal = new QCostValue();
            QCostValue qcvalPrefabSubTotal = new QCostValue();

            // temp is reused as the handle for each newly added row, so each row's indent,
            // rounding and registration must be set before the next AddLineItem call reassigns it.
            QCostValue temp = new QCostValue();

            // The root is itself a GroupTotal; IScheduleComponent.ComponentCost returns this
            // root's CostValue, and the invisible sub-total rows and percentage rows are looked up
            // among its direct children first.
            _qcvalRoot.Init("TotalCost", "TOTAL COST", QCostValue.QCostValueType.GroupTotal);

            //clear DICTIONARY
            CostValueIndexedListClear();


            /////////////////////////////////////////////////////////////
            // EQUIPMENT
            /////////////////////////////////////////////////////////////

                QCostValue qcvalEquipment = _qcvalRoot.AddLineItem("Equipment", "Equipment",
                    QCostValue.QCostValueType.GroupTotal);

                    // The equipment group and the prefabrication group are the two groups flagged
                    // to break the page; the other groups follow on without one.
                    qcvalEquipment.PageBreak = true;

                // EQUIPMENT SUB-TOTAL
                QCostValue qcvalEqSub = qcvalEquipment.AddLineItem("EquipmentSubTotal", "Sub-total", QCostValue.QCostValueType.GroupTotal);


                        // PLANT INLET
                        temp = qcvalEqSub.AddLineItem("EqpPlantInletHeading", "Plant inlet", QCostValue.QCostValueType.GroupTitle, QUnitCategoryID.Dimensionless);

#region PLANT INLET



                        // Each priced row is registered with CostValueIndexedListAdd straight
                        // after creation. Every row that other rows read back through
                        // GetCostValueQuantity (equipment, materials and prefabrication rows) is
                        // registered, whereas the construction and design rows further down are
                        // not, and nothing reads them that way.
                        temp = qcvalEqSub.AddLineItem("EqpPlantInletManifolding",
                            "Manifolding",
                             QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        // Indent 1 places the row under the plant inlet heading; the heading
                        // itself is a GroupTitle that is never registered because it carries no
                        // quantity or rate.
                        temp.IndentLevel = 1;
                        CostValueIndexedListAdd(temp);

                        // GetQuantity returns 0 for this name and so does GetUnitRate, so the row
                        // is created and registered but costs 0 whatever unit it is shown in.
                        temp = qcvalEqSub.AddLineItem("EqpPlantInletSeparator",
                            "Separators",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 1;
                        CostValueIndexedListAdd(temp);

#endregion


                        // GAS PROCESSING
                        temp = qcvalEqSub.AddLineItem("EqpGPHeading", GasProcessingLineItem.Description(GasProcessingLineItem.Id.Heading), QCostValue.QCostValueType.GroupTitle, QUnitCategoryID.Dimensionless);

#region GAS PROCESSING


                        // Captions for gas processing rows come from
                        // GasProcessingLineItem.Description instead of inline strings; the row
                        // names, which every switch in this class keys on, remain local strings.
                        temp = qcvalEqSub.AddLineItem("EqpGPGasCoolSubHeading", GasProcessingLineItem.Description(GasProcessingLineItem.Id.GasCoolingHeading), QCostValue.QCostValueType.GroupTitle, QUnitCategoryID.Dimensionless);
                        // Gas processing uses two outline levels: sub-headings at indent 1 and
                        // their priced rows at indent 2.
                        temp.IndentLevel = 1;

                        temp = qcvalEqSub.AddLineItem("EqpGPGasCoolAir",
                            GasProcessingLineItem.Description(GasProcessingLineItem.Id.GasCoolingAir),
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 2;
                        CostValueIndexedListAdd(temp);

                        temp = qcvalEqSub.AddLineItem("EqpGPGasCoolWater",
                            GasProcessingLineItem.Description(GasProcessingLineItem.Id.GasCoolingWater),
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 2;
                        CostValueIndexedListAdd(temp);

                        temp = qcvalEqSub.AddLineItem("EqpGPAgrSubHeading", GasProcessingLineItem.Description(GasProcessingLineItem.Id.AcidGasRemovalHeading), QCostValue.QCostValueType.GroupTitle, QUnitCategoryID.Dimensionless);
                        temp.IndentLevel = 1;

                        // Like every gas processing row, this name has a case in GetQuantity
                        // returning 0, so the row's cost is 0 regardless of the rate read for it.
                        temp = qcvalEqSub.AddLineItem("EqpGPAgrAmine",
                            GasProcessingLineItem.Description(GasProcessingLineItem.Id.AcidGasRemovalAmine),
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 2;
                        CostValueIndexedListAdd(temp);

                        temp = qcvalEqSub.AddLineItem("EqpGPAgrZnOVessel",
                            GasProcessingLineItem.Description(GasProcessingLineItem.Id.AcidGasRemovalZincOxideVessel),
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 2;
                        CostValueIndexedListAdd(temp);

                        temp = qcvalEqSub.AddLineItem("EqpGPAgrZnOBed",
                            GasProcessingLineItem.Description(GasProcessingLineItem.Id.AcidGasRemovalZincOxideBed),
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 2;
                        CostValueIndexedListAdd(temp);

                        temp = qcvalEqSub.AddLineItem("EqpGPAgrSulphurRemoval",
                            GasProcessingLineItem.Description(GasProcessingLineItem.Id.SulphurRecovery),
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 2;
                        CostValueIndexedListAdd(temp);

                        temp = qcvalEqSub.AddLineItem("EqpGPAgrSulphurTailUnit",
                            GasProcessingLineItem.Description(GasProcessingLineItem.Id.SulphurRecoveryTailGasCleanUp),
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 2;
                        CostValueIndexedListAdd(temp);

                        temp = qcvalEqSub.AddLineItem("EqpGPAgrIncineration",
                            GasProcessingLineItem.Description(GasProcessingLineItem.Id.SulphurRecoveryIncineration),
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 2;
                        CostValueIndexedListAdd(temp);

                        temp = qcvalEqSub.AddLineItem("EqpGPDehySubHeading", GasProcessingLineItem.Description(GasProcessingLineItem.Id.DehydrationHeading), QCostValue.QCostValueType.GroupTitle, QUnitCategoryID.Dimensionless);
                        temp.IndentLevel = 1;

                        temp = qcvalEqSub.AddLineItem("EqpGPDehyGlycol",
                            GasProcessingLineItem.Description(GasProcessingLineItem.Id.DehydrationGlycol),
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 2;
                        CostValueIndexedListAdd(temp);

                        temp = qcvalEqSub.AddLineItem("EqpGPDehyMolSieveVessel",
                            GasProcessingLineItem.Description(GasProcessingLineItem.Id.DehydrationMolSieveVessel),
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 2;
                        CostValueIndexedListAdd(temp);

                        temp = qcvalEqSub.AddLineItem("EqpGPDehyMolSieveBed",
                            GasProcessingLineItem.Description(GasProcessingLineItem.Id.DehydrationMolSieveBed),
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 2;
                        CostValueIndexedListAdd(temp);
#endregion


                        // LIQUEFACTION
                        temp = qcvalEqSub.AddLineItem("EqpLiquefactionHeading", "Liquefaction", QCostValue.QCostValueType.GroupTitle, QUnitCategoryID.Dimensionless);

#region LIQUEFACTION


                        // Liquefaction rows sit at indent 1 directly under their heading, with no
                        // sub-headings between.
                        temp = qcvalEqSub.AddLineItem("EqpLiquefactionMainHX",
                            "Main cryogenic heat exchanger",
                             QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 1;
                        CostValueIndexedListAdd(temp);

                        temp = qcvalEqSub.AddLineItem("EqpLiquefactionCompressor",
                            "Compressors and GT drivers",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 1;
                        CostValueIndexedListAdd(temp);

                        temp = qcvalEqSub.AddLineItem("EqpLiquefactionCondenser",
                            "Fin fan condensers",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 1;
                        CostValueIndexedListAdd(temp);

                        temp = qcvalEqSub.AddLineItem("EqpLiquefactionLowTempSeparator",
                            "Low temperature separator",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 1;
                        CostValueIndexedListAdd(temp);

                        temp = qcvalEqSub.AddLineItem("EqpLiquefactionEndFlashSystem",
                            "End flash system",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 1;
                        CostValueIndexedListAdd(temp);
#endregion


                        // LIQUID PROCESSING
                        temp = qcvalEqSub.AddLineItem("EqpLiquidProcessingHeading", "Liquid processing", QCostValue.QCostValueType.GroupTitle, QUnitCategoryID.Dimensionless);


#region LIQUID PROCESSING

                        temp = qcvalEqSub.AddLineItem("EqpLiquidProcessingDemethaniser",
                            "Demethaniser",
                             QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 1;
                        CostValueIndexedListAdd(temp);

                        temp = qcvalEqSub.AddLineItem("EqpLiquidProcessingStabiliser",
                            "Stabiliser",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 1;
                        CostValueIndexedListAdd(temp);
#endregion


                        // LIQUIDS STORAGE
                        temp = qcvalEqSub.AddLineItem("EqpLiquidsStorageHeading", "Liquids storage", QCostValue.QCostValueType.GroupTitle, QUnitCategoryID.MassLarge);


#region LIQUIDS STORAGE

                        // Pressurised storage is measured as a large mass and gasoline storage as
                        // a liquid volume; the unit category chosen here decides which unit
                        // GetQuantity and GetUnitRate receive as qunid for the row.
                        temp = qcvalEqSub.AddLineItem("EqpLiquidsStoragePressurised",
                            "Pressurised",
                             QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 1;
                        CostValueIndexedListAdd(temp);

                        temp = qcvalEqSub.AddLineItem("EqpLiquidsStorageGasoline",
                            "Gasoline",
                             QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.LiquidVolume);
                        temp.IndentLevel = 1;
                        CostValueIndexedListAdd(temp);
#endregion


                        // LIQUIDS EXPORT
                        temp = qcvalEqSub.AddLineItem("EqpLiquidsExport", "Liquids export", QCostValue.QCostValueType.GroupTitle, QUnitCategoryID.MassLarge);
                        
#region LIQUIDS EXPORT
                        // RoundToDP = 1 asks for one decimal place; the three liquids export rows
                        // are the only equipment rows given this setting.
                        temp = qcvalEqSub.AddLineItem("EqpLiquidsExportNgl",
                            "NGL",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 1;
                        temp.RoundToDP = 1;
                        CostValueIndexedListAdd(temp);

                        temp = qcvalEqSub.AddLineItem("EqpLiquidsExportLpg",
                            "LPG",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 1;
                        temp.RoundToDP = 1;
                        CostValueIndexedListAdd(temp);

                        temp = qcvalEqSub.AddLineItem("EqpLiquidsExportGasoline",
                            "Gasoline",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 1;
                        temp.RoundToDP = 1;
                        CostValueIndexedListAdd(temp);
#endregion


                        // MARINE INFRASTRUCTURE
                        temp = qcvalEqSub.AddLineItem("EqpMarineInfraHeading", "Marine infrastructure", QCostValue.QCostValueType.GroupTitle, QUnitCategoryID.MassLarge);

#region MARINE INFRASTRUCTURE

                        // Arms are counted, so the unit category is Dimensionless: the quantity is
                        // the marine infrastructure's number of loading arms per berth and the
                        // unit rate is a price per arm read from the marine arms table by arm
                        // diameter.
                        temp = qcvalEqSub.AddLineItem("EqpMarineLoadingArm",
                            "Loading arm",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.Dimensionless);
                        temp.IndentLevel = 1;
                        CostValueIndexedListAdd(temp);

                        // Priced the same way as the loading arm, by count and arm diameter, but
                        // the unit rate is read from a different column of the marine arms table.
                        temp = qcvalEqSub.AddLineItem("EqpMarineVapourReturnArm",
                            "Vapour return arm",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.Dimensionless);
                        temp.IndentLevel = 1;
                        CostValueIndexedListAdd(temp);

                        // Metering is priced by weight: the quantity is the marine
                        // infrastructure's metering weight converted from tonnes, and this row's
                        // quantity is also summed into the equipment weights used for steelwork
                        // and equipment erection.
                        temp = qcvalEqSub.AddLineItem("EqpLngMeter",
                            "LNG metering",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 1;
                        CostValueIndexedListAdd(temp);
#endregion


                        // LNG STORAGE
                        temp = qcvalEqSub.AddLineItem("EqpLngStorage", "LNG storage", QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.LiquidVolume);
                        // A single row with no heading. Its quantity is the total tank volume
                        // rounded by RoundQuantityForCostSheet and its unit rate comes from a
                        // table keyed by volume per tank; both are 0 when there is no storage
                        // subcomponent.
                        CostValueIndexedListAdd(temp);


                        // LNG EXPORT PUMPS
                        temp = qcvalEqSub.AddLineItem("EqpLngExportPumps", "LNG export pumps", QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.LiquidVolume);
                        // GetQuantity and GetUnitRate both return 0 for this name, so the row is
                        // shown with no cost.
                        CostValueIndexedListAdd(temp);


                        // VAPOUR HANDLING
                        temp = qcvalEqSub.AddLineItem("EqpVapourHandlingGCHeading", "Vapour handling", QCostValue.QCostValueType.GroupTitle, QUnitCategoryID.MassLarge);


#region VAPOUR HANDLING

                        // Captions come from CompressorLineItem; all four vapour handling rows
                        // return 0 from both GetQuantity and GetUnitRate.
                        temp = qcvalEqSub.AddLineItem("EqpVapourHandlingGCTurbines",
                            CompressorLineItem.Description(CompressorLineItem.Id.Turbine),
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 1;
                        CostValueIndexedListAdd(temp);

                        temp = qcvalEqSub.AddLineItem("EqpVapourHandlingGCElectric",
                            CompressorLineItem.Description(CompressorLineItem.Id.Electric),
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 1;
                        CostValueIndexedListAdd(temp);

                        temp = qcvalEqSub.AddLineItem("EqpVapourHandlingGCScrubbers",
                            CompressorLineItem.Description(CompressorLineItem.Id.Scrubber),
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 1;
                        CostValueIndexedListAdd(temp);

                        temp = qcvalEqSub.AddLineItem("EqpVapourHandlingBlowers",
                            "Vapour return blowers",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 1;
                        CostValueIndexedListAdd(temp);
#endregion


                        // PROCESS UTILITIES
                        temp = qcvalEqSub.AddLineItem("Process utilities", "Process utilities",
                            QCostValue.QCostValueType.QuantityAndCostOnlySubComponent,
                            QUnitCategoryID.MassLarge);
                        // A QuantityAndCostOnlySubComponent row: CostLineItem looks up a
                        // subcomponent by this row's name and, when one is found, takes its cost
                        // from that subcomponent's cost engine and, for the utilities type, its
                        // quantity from the cost weights; when none is found both stay 0. Its
                        // quantity is also read into PfbEquip and the equipment weight totals.
                        CostValueIndexedListAdd(temp);


                        // CONTROL AND COMMUNICATIONS
                        temp = qcvalEqSub.AddLineItem("EqpConComm", "Control and communications", QCostValue.QCostValueType.CostOnly);
                        // Cost-only row with no quantity or rate: GetCostOnly adds a
                        // control-system price chosen by the control method to a communications
                        // price chosen by the communication method.
                        CostValueIndexedListAdd(temp);


                        // POWER
                        temp = qcvalEqSub.AddLineItem("EqpPowerHeading", "Power", QCostValue.QCostValueType.GroupTitle, QUnitCategoryID.MassLarge);


#region POWER

                        // The three power rows take their weights from the power subcomponent's
                        // generation and distribution engine, and each falls back to 0 when no
                        // power subcomponent exists.
                        temp = qcvalEqSub.AddLineItem("EqpPowerGeneration",
                            "Power generation",
                             QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 1;
                        CostValueIndexedListAdd(temp);

                        // Distribution weight is reused outside this row: together with process
                        // utilities it forms the prefabricated equipment weight, and it also
                        // counts in the equipment erection weight.
                        temp = qcvalEqSub.AddLineItem("EqpPowerDistribution",
                            "Power distribution",
                             QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 1;
                        CostValueIndexedListAdd(temp);

                        // The emergency rate is derived rather than read: the regional emergency
                        // cost per kilowatt times the power subcomponent's emergency requirement,
                        // divided by the emergency equipment weight.
                        temp = qcvalEqSub.AddLineItem("EqpPowerEmergency",
                            "Emergency power",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        temp.IndentLevel = 1;
                        CostValueIndexedListAdd(temp);
#endregion

                // Freight is a percentage of EquipmentSubTotal. CostLineItem looks for that name
                // among the root's children first and then in this row's parent, the Equipment
                // group, where it is found; it is added after the sub-total so the sub-total has
                // been costed when freight is computed.
                qcvalEquipment.AddLineItem("EqpFreight",
                    "Freight",
                    QCostValue.QCostValueType.Percent,
                    QUnitCategoryID.Dimensionless).PercentageOf = "EquipmentSubTotal";



            /////////////////////////////////////////////////////////////
            // MATERIALS
            /////////////////////////////////////////////////////////////


                QCostValue qcvalMaterials = _qcvalRoot.AddLineItem("Materials", "Materials", QCostValue.QCostValueType.GroupTotal);
                    // Materials sub total.
                    QCostValue qcvalMatSub = qcvalMaterials.AddLineItem("MatCostCentreSubTotal", "Sub-total", QCostValue.QCostValueType.GroupTotal);

                        // STEELWORK
                        temp = qcvalMatSub.AddLineItem("MatSteelwork",
                            "Steelwork",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        // The steelwork quantity combines bulks steelwork with a quarter of an
                        // equipment weight and, when facilities are winterised, a regional
                        // steelwork factor; PfbSteel and ConstrSteel both read this row's quantity
                        // back.
                        CostValueIndexedListAdd(temp);

                        // BERTH
                        temp =qcvalMatSub.AddLineItem("MatBerth",
                            "Berth",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.LengthMedium);
                        // Berth, jetty, slipway and breakwater quantities are lengths taken from
                        // the marine infrastructure subcomponent and are 0 when it is absent; the
                        // matching construction rows reuse these quantities.
                        CostValueIndexedListAdd(temp);

                        // JETTY
                        temp = qcvalMatSub.AddLineItem("MatJetty",
                            "Jetty",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.LengthMedium);
                        CostValueIndexedListAdd(temp);

                    
                        // SLIPWAY
                        temp =qcvalMatSub.AddLineItem("MatSlipway",
                            "Marine slip",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.LengthMedium);
                        CostValueIndexedListAdd(temp);


                        // BREAKWATER
                        temp = qcvalMatSub.AddLineItem("MatBreakwater",
                            "Breakwater",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.LengthMedium);
                        CostValueIndexedListAdd(temp);


                        // LNG FLOWLINES
                        temp = qcvalMatSub.AddLineItem("MatLngFlowlines",
                            "LNG flowlines",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.LengthMedium);
                        // The quantity is the total flowline length across all berths, or a fixed
                        // 50 m without marine infrastructure; in that case the unit rate is 0,
                        // because its length-based divisor is guarded, so the row still costs 0.
                        CostValueIndexedListAdd(temp);


                        // CRYOGENIC PIPING
                        temp = qcvalMatSub.AddLineItem("MatPipingCryo",
                            "Piping (cryogenic)",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        // Material weights are registered because prefabrication rows take a
                        // percentage of them and the weight-based construction rows use the
                        // remainder left after prefabrication.
                        CostValueIndexedListAdd(temp);


                        // PIPING
                        temp = qcvalMatSub.AddLineItem("MatPiping",
                            "Piping",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        CostValueIndexedListAdd(temp);


                        // ELECTRICAL
                        temp = qcvalMatSub.AddLineItem("MatElectrical",
                            "Electrical",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        CostValueIndexedListAdd(temp);


                        // INSTRUMENT
                        temp = qcvalMatSub.AddLineItem("MatInstrument",
                            "Instruments",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        CostValueIndexedListAdd(temp);


                        // OTHERS
                        temp = qcvalMatSub.AddLineItem("MatOthers",
                            "Others",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        CostValueIndexedListAdd(temp);


                        // CIVILS
                        temp = qcvalMatSub.AddLineItem("MatCivils",
                            "Civils materials",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.AreaMedium);
                        // The only area-based material row: its quantity is the civils
                        // subcomponent's total plot area and its unit rate a blended cost per unit
                        // area over foundations, access, buildings and paved ground.
                        CostValueIndexedListAdd(temp);


                    // PercentageOf names MatCostCentreSubTotal, which is not a root child, so
                    // CostLineItem finds it in this row's parent, the Materials group.
                    qcvalMaterials.AddLineItem("MatFreight",
                        "Freight",
                        QCostValue.QCostValueType.Percent).PercentageOf = "MatCostCentreSubTotal";


            /////////////////////////////////////////////////////////////
            // PREFABRICATION
            /////////////////////////////////////////////////////////////
 
                    QCostValue qcvalPrefab = _qcvalRoot.AddLineItem("Prefabrication", "Prefabrication", QCostValue.QCostValueType.GroupTotal);
                    qcvalPrefab.PageBreak = true;



                        // Prefabrication rows derive their weights from the equipment and material
                        // rows above, so those groups must be costed first; every unit rate here
                        // comes from CalculatePrefabUnitRate as manhours per tonne times a labour
                        // rate per manhour.
                        QCostValue qcvalPrefabSub = qcvalPrefab.AddLineItem("PrefabricationSubTotal",
                            "Sub-total", QCostValue.QCostValueType.GroupTotal);


                        // PREFABRICATED EQUIPMENT
                        temp = qcvalPrefabSub.AddLineItem("PfbEquip", "Equipment",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        // Prefabricated equipment weight is the module percentage of the process
                        // utilities and power distribution weights; PfbSteel,
                        // ConstrEquipInstallation and Prefab_Manhours all read this row's
                        // quantity.
                        CostValueIndexedListAdd(temp);


                        // PREFABRICATED STEELWORK
                        temp = qcvalPrefabSub.AddLineItem("PfbSteel", "Steelwork",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        // The quantity depends on Prefab_Type: a quarter of PfbEquip, with a
                        // winterisation factor, for modules, or a percentage of MatSteelwork for
                        // stick prefabrication.
                        CostValueIndexedListAdd(temp);


                        // PREFABRICATED CRYOGENIC PIPING
                        temp = qcvalPrefabSub.AddLineItem("PfbPipeCryo", "Piping (cryogenic)",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        CostValueIndexedListAdd(temp);


                        // PREFABRICATED PIPING
                        temp = qcvalPrefabSub.AddLineItem("PfbPipe", "Piping",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        CostValueIndexedListAdd(temp);


                        // PREFABRICATED ELECTRICAL
                        temp = qcvalPrefabSub.AddLineItem("PfbElec", "Electrical",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        CostValueIndexedListAdd(temp);


                        // PREFABRICATED INSTRUMENT
                        temp = qcvalPrefabSub.AddLineItem("PfbInstrument", "Instruments",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        CostValueIndexedListAdd(temp);


                        // PREFABRICATED OTHERS
                        temp = qcvalPrefabSub.AddLineItem("PfbOthers", "Others",
                            QCostValue.QCostValueType.UnitRateQuantity,
                            QUnitCategoryID.MassLarge);
                        CostValueIndexedListAdd(temp);

                    // Load out and transport is a percentage of PrefabricationSubTotal, found in
                    // this row's parent group after the sub-total has been costed.
                    qcvalPrefab.AddLineItem("PfbLoadOut",
                              "Load out & transport",
                              QCostValue.QCostValueType.Percent).PercentageOf = "PrefabricationSubTotal";


            /////////////////////////////////////////////////////////////
            // CONSTRUCTION
            /////////////////////////////////////////////////////////////


                QCostValue qcvalConstruction = _qcvalRoot.AddLineItem("Construction", "Construction", QCostValue.QCostValueType.GroupTotal);

                    // SITE PREPARATION
                    qcvalConstruction.AddLineItem("ConstrSite",
                        "Site preparation",
                        QCostValue.QCostValueType.UnitRateQuantity,
                        QUnitCategoryID.AreaMedium);

                    // CIVIL CONSTRUCTION
                    qcvalConstruction.AddLineItem("ConstrCivil",
                        "Civil construction",
                        QCostValue.QCostValueType.UnitRateQuantity,
                        QUnitCategoryID.AreaMedium);

                    // BERTH CONSTRUCTION
                    qcvalConstruction.AddLineItem("ConstrBerth",
                        "Berth construction",
                        QCostValue.QCostValueType.UnitRateQuantity,
                        QUnitCategoryID.LengthMedium);

                    // JETTY CONSTRUCTION
                    qcvalConstruction.AddLineItem("ConstrJetty",
                        "Jetty construction",
                        QCostValue.QCostValueType.UnitRateQuantity,
                        QUnitCategoryID.LengthMedium);

                    // SLIPWAY CONSTRUCTION
                    qcvalConstruction.AddLineItem("ConstrSlipway",
                        "Marine slip construction",
                        QCostValue.QCostValueType.UnitRateQuantity,
                        QUnitCategoryID.LengthMedium);

                    // BREAKWATER CONSTRUCTION
                    qcvalConstruction.AddLineItem("ConstrBreakwater",
                        "Breakwater construction",
                        QCostValue.QCostValueType.UnitRateQuantity,
                        QUnitCategoryID.LengthMedium);

                    // DREDGING
                    qcvalConstruction.AddLineItem("ConstrDredging",
                        "Dredging",
                        QCostValue.QCostValueType.UnitRateQuantity,
                        QUnitCategoryID.SolidVolume);

                    // LNG FLOWLINES 
                    qcvalConstruction.AddLineItem("ConstrLngFlowlines",
                        "LNG flowlines",
                        QCostValue.QCostValueType.UnitRateQuantity,
                        QUnitCategoryID.LengthLong);

                    // SKID/SPOOL ERECTION
                    qcvalConstruction.AddLineItem("ConstrSkid",
                        "Skid/spool erection",
                        QCostValue.QCostValueType.UnitRateQuantity,
                        QUnitCategoryID.MassLarge);

                    // EQUIPMENT INSTALLATION
                    qcvalConstruction.AddLineItem("ConstrEquipInstallation",
                        "Equipment erection",
                        QCostValue.QCostValueType.UnitRateQuantity,
                        QUnitCategoryID.MassLarge);


                    // TANK CONSTRUCTION
                    qcvalConstruction.AddLineItem("ConstrTankExcavation",
                        "Tank excavation",
                        QCostValue.QCostValueType.UnitRateQuantity,
                        QUnitCategoryID.LiquidVolume);

                    // Construction rows are not registered with CostValueIndexedListAdd: their
                    // quantities come straight from GetQuantity, and
                    // GetLineItemConstructionManhours later walks the Construction group,
                    // converting each row's quantity back to base units to total the construction
                    // manhours used for scheduling.
                    qcvalConstruction.AddLineItem("ConstrTankInstallation",
                        "Tank erection",
                        QCostValue.QCostValueType.UnitRateQuantity,
                        QUnitCategoryID.LiquidVolume);


                    // STEELWORK CONSTRUCTION
                    qcvalConstruction.AddLineItem("ConstrSteel",
                        "Steelwork",
                        QCostValue.QCostValueType.UnitRateQuantity,
                        QUnitCategoryID.MassLarge);

                    // CRYOGENIC PIPING CONSTRUCTION
                    qcvalConstruction.AddLineItem("ConstrPipeCryo",
                        "Piping (cryogenic)",
                        QCostValue.QCostValueType.UnitRateQuantity,
                        QUnitCategoryID.MassLarge);


                    // PIPING CONSTRUCTION 
                    qcvalConstruction.AddLineItem("ConstrPipe",
                        "Piping",
                        QCostValue.QCostValueType.UnitRateQuantity,
                        QUnitCategoryID.MassLarge);


                    // ELECTRICAL CONSTRUCTION
                    qcvalConstruction.AddLineItem("ConstrElec",
                        "Electrical",
                        QCostValue.QCostValueType.UnitRateQuantity,
                        QUnitCategoryID.MassLarge);


                    // INSTRUMENT
                    qcvalConstruction.AddLineItem("ConstrInstrument",
                        "Instruments",
                        QCostValue.QCostValueType.UnitRateQuantity,
                        QUnitCategoryID.MassLarge);


                    // OTHERS CONSTRUCTION
                    qcvalConstruction.AddLineItem("ConstrOthers",
                        "Others",
                        QCostValue.QCostValueType.UnitRateQuantity,
                        QUnitCategoryID.MassLarge);



            /////////////////////////////////////////////////////////////
            // DESIGN & PMT
            /////////////////////////////////////////////////////////////


                QCostValue qcvalDesignProjMan = _qcvalRoot.AddLineItem("DesignProjMan", "Design & Project management", QCostValue.QCostValueType.GroupTotal);
                    // Quantities here are manhours rounded up to whole hundreds. The unit rate is
                    // a cost per manhour, read in QUnitID.Man_time_Man_hours whatever the row's
                    // unit.
                    qcvalDesignProjMan.AddLineItem("Design",
                        "Design", QCostValue.QCostValueType.UnitRateQuantity,
                        QUnitCategoryID.ManHours);

                    // Both design rows call _DesignProjMan.Calculate, which does its work only
                    // once until IQCostEngine.Calculate resets it, so design and project
                    // management share one calculation per cost pass.
                    qcvalDesignProjMan.AddLineItem("ProjMan",
                        "Project management", QCostValue.QCostValueType.UnitRateQuantity,
                        QUnitCategoryID.ManHours);


                // Invisible running total: the cost pass sets it through SubOrdinateCostsUpTo with
                // this row's own name, and both insurance and certification are computed as
                // percentages of it from the root level.
                temp = _qcvalRoot.AddLineItem("SubTotalMinusICAndContingency", "", QCostValue.QCostValueType.CostOnlyInvisible);


            /////////////////////////////////////////////////////////////
            // INSURANCE & CERTIFICATION
            /////////////////////////////////////////////////////////////

                QCostValue qcvalInsCert = _qcvalRoot.AddLineItem("InsCert", "Insurance & Certification", QCostValue.QCostValueType.GroupTotal);
                    // Both insurance and certification find their base among the root's children,
                    // where the invisible sub-total lives; for example 2% of 50,000,000 gives
                    // 1,000,000 before the thousands rounding applied in CostLineItem.
                    qcvalInsCert.AddLineItem("ICCertification",
                        "Certification",
                        QCostValue.QCostValueType.Percent).PercentageOf = "SubTotalMinusICAndContingency";

                    qcvalInsCert.AddLineItem("ICInsurance",
                        "Insurance",
                        QCostValue.QCostValueType.Percent).PercentageOf = "SubTotalMinusICAndContingency";


                // Second invisible total, added after the insurance and certification group so
                // that the contingency percentage is taken of a figure placed after those two
                // percentages.
                temp = _qcvalRoot.AddLineItem("SubTotalMinusContingency", "", QCostValue.QCostValueType.CostOnlyInvisible);

            /////////////////////////////////////////////////////////////
            // CONTINGENCY
            /////////////////////////////////////////////////////////////


                QCostValue qcvalContingTot = _qcvalRoot.AddLineItem("ContingTot", "Contingency", QCostValue.QCostValueType.GroupTotal);
                    // The contingency percentage is not a plain table read: GetPercentage obtains
                    // it from ProjectContingency().Calculate against the regional cost database.
                    qcvalContingTot.AddLineItem("Contingency",
                        "Contingency",
                        QCostValue.QCostValueType.Percent).PercentageOf = "SubTotalMinusContingency";


        }// private void ResetQCostValues() {...}

        /// <summary>
        /// Calculate the component's technical values.
        /// </summary>
        private void CalculateComponentTechnical()
        {
            // The adapter must exist before the technical pass reads the main product, terrain and
            // temperatures from it.
            EnsureAdapterReady();

            // Calculate the liquefaction object's technical properties.
            CalculateLngLiquefactionOnshore();
        }// private void CalculateComponentTechnical() {...}

        /// <summary>
        /// Calculate this component's attributes.
        /// </summary>
        private void CalculateLngLiquefactionOnshore()
        {
            //
            // The largest liquid product defines which refrigerant will be used and therefore the equipment.
            _qPropTE.Items("MainProduct").Parse(_Adapter.MainProduct);

            // Elevation is set to 0 m on every pass; the returned change set is not used here.
            CalculateElevation();

            // CalculateTerrain parses the adapter's terrain and recomputes prefabrication and
            // winterisation; the returned change set is replaced two lines later, so only its
            // effect on the qualifiers matters here.
            QValueList PC_Set = CalculateTerrain(_qPropTE.Items("Terrain"));

            // Air and cooling water temperatures are overwritten from the adapter each pass.
            CalculateTemperatures(_qPropTE.Items("TemperatureAir"), _qPropTE.Items("TemperatureWater"));

            // CalculateFunctions fills FunctionMarine and FunctionProcessing only while they are
            // still null, defaulting both to true, so a choice made earlier survives later passes;
            // FunctionMarine then decides in CreateConfiguration whether marine infrastructure
            // exists.
            PC_Set = CalculateFunctions(_qPropTE.Items("FunctionMarine"), _qPropTE.Items("FunctionProcessing"));

            // Create the subcomponents at this time.
            ((IContainerComponent)this).CreateConfiguration();

            // Calculate total project now.
            ((QProject)SubProject).CalculateAll ();

            // Recalculate the subcomponents from the utilities onwards.
            for (int i = 1; i <= 4; i++)
            {
                // Starts the tail recalculation at Utilities, so Utilities, Power and Civils are
                // marked NOT_CALCULATED and calculated again after the whole sub-project pass; the
                // loop repeats that sequence four times.
                CalculateTailSubcomponents(LngLiquefactionOnshoreSubcomponent.Utilities);
            }
        }

        /// <summary>
        /// Calculate elevation and add it to the PC_Set
        /// </summary>
        /// <returns>QValueList.</returns>
        private QValueList CalculateElevation()
        {
            // Any stored elevation is replaced with 0 m, so a Recalculate on Elevation also puts
            // it back to 0; the returned list holds just this value as the change set.
            QValue Elevation = _qPropTE["Elevation"];

            Elevation.Parse(0.0, QUnitID.Length_Metres);

            return new QValueList(Elevation);
        }

        /// <summary>
        /// The method recalculates the onshore LNG liquefaction sublevel info, its subcomponents and also the etire field development
        /// </summary>
        /// <param name="StartSubcomponent">First (the lowest) caomponent to recalculate</param>
        private void CalculateTailSubcomponents(LngLiquefactionOnshoreSubcomponent StartSubcomponent)
        {
            // Enum.GetValues returns the members sorted by value, giving the subcomponent order;
            // GetType on any member yields the enum type itself.
            LngLiquefactionOnshoreSubcomponent[] SubcomponentList = (LngLiquefactionOnshoreSubcomponent[])Enum.GetValues(LngLiquefactionOnshoreSubcomponent.Civils.GetType());
            // The flag turns on at StartSubcomponent and stays on, so that member and every later
            // one are recalculated; a start value that is not a member recalculates nothing.
            bool FirstMet = false;

            for (int i = 0; i < SubcomponentList.Length; i++)
            {
                LngLiquefactionOnshoreSubcomponent ComponentType = SubcomponentList[i];
                if (ComponentType == StartSubcomponent)
                {
                    FirstMet = true;
                }
                if (FirstMet)
                {
                    // Subcomponents absent from the sub-project, such as marine infrastructure
                    // when FunctionMarine is off, are skipped.
                    QFieldDevSubComponent qfieldComponent = GetSubcomponentFromType(ComponentType);
                    if (qfieldComponent != null)
                    {
                        // The subcomponent is marked NOT_CALCULATED before Calculate is called on
                        // it, so it is treated as stale for this call.
                        qfieldComponent.CalcState = CalculationState.NOT_CALCULATED;
                        qfieldComponent.Calculate();
                    }
                }
            }
        }

        /// <summary>
        /// Calculate the effect of a changed terrain.
        /// Set the properties of the extra L/M cost suffux depending on the level of prefabrication and amount of winterisation in the design.  
        /// </summary>
        /// <param name="Terrain">New terrain.</param>
        /// <returns>PC_Set for further recalc</returns>
        private QValueList CalculateTerrain(QValue Terrain)
        {
            // The adapter's terrain enum is stored as its integer value; the Terrain property and
            // the winterisation step below cast it back.
            Terrain.Parse((int)_Adapter.Terrain);

            // The change set starts with Terrain and then collects every qualifier that
            // prefabrication and winterisation rewrite, so the caller can refresh each of them.
            QValueList PC_Set = new QValueList(Terrain);
            PC_Set.Append(CalculatePrefabrication());
            // Winterisation reads the terrain just parsed: ArcticTundra switches both
            // winterisation flags on and any other terrain switches them off.
            PC_Set.Append(CalculateWinterisation((TerrainType)Terrain.ToInt(),
                                                 _qPropTE["Winterisation_Foundations"],
                                                 _qPropTE["Winterisation_Facilities"]
                                                 ));

            return PC_Set;
        }

        /// <summary>
        /// Calculate prefabrication technical values.
        /// Delegate to <see cref="Prefabrication"/> class to appy core logic.
        /// </summary>
        /// <returns></returns>
        private QValueList CalculatePrefabrication()
        {
            // Prefabrication.Calculate receives this component and its result is wrapped as the
            // change set for prefabrication qualifiers.
            return new QValueList (
                Prefabrication.Calculate(this));
        }// private QValueList CalculatePrefabrication(...) {...}

        /// <summary>
        /// Calculate the effect of the winterisation function.
        /// </summary>
        /// <param name="Terrain">Which type of terrain we're showing.</param>
        /// <param name="Foundations">Winterisation_Foundations to set.</param>
        /// <param name="Facilities">Winterisation_Facilities to set.</param>
        /// <returns>PC_Set for further recalc</returns>
        private QValueList CalculateWinterisation(TerrainType Terrain, QValue Foundations, QValue Facilities)
        {
            // ----------------------------------------
            bool bArcticTerrain = (Terrain == TerrainType.ArcticTundra);
            // ----------------------------------------

            Foundations.Parse(bArcticTerrain);
            // Both flags follow the terrain only; Recalculate on either flag calls this method
            // with the current terrain, so a manual winterisation setting is put back to what the
            // terrain implies.
            Facilities.Parse(bArcticTerrain);

            // Both qualifiers are returned together because a change to either one rewrites both.
            return new QValueList(new QValue[] { Foundations, Facilities });
        }

        /// <summary>
        /// Calculates the effect of toggling the marine infrastructure and processing functions
        /// </summary>
        /// <returns>PC_Set for further recalc</returns>
        private QValueList CalculateFunctions(QValue Marine, QValue Processing)
        {
            // A null qualifier means the function was never set; only then is it defaulted to
            // true, so a false chosen earlier is kept.
            if (Marine.IsNull)
            {
                Marine.Parse(true);
            }
            if (Processing.IsNull)
            {
                Processing.Parse(true);
            }
            
            QValueList PC_Set = new QValueList(new QValue[] { Marine, Processing });
            
            PC_Set.Append (CalculateSubcomponents());

            return PC_Set;
        }

        /// <summary>
        /// Calculates the effect temperatures on the plant.
        /// </summary>
        /// <returns>PC_Set for further recalc</returns>
        private QValueList CalculateTemperatures(QValue TemperatureAir, QValue TemperatureWater)
        {
            // Both temperatures are taken from the adapter in degrees Celsius on every pass,
            // overwriting whatever value the qualifiers held.
            TemperatureAir.Parse(_Adapter.MaxMonthlyAmbientTemperature_DegC, QUnitID.Temperature_Degrees_Centigrade);
            TemperatureWater.Parse(_Adapter.CoolingWaterTemperature_DegC, QUnitID.Temperature_Degrees_Centigrade);

            return new QValueList(new QValue[] { TemperatureAir, TemperatureWater });
        }

        /// <summary>
        /// Enable which subcomponents will be built, by adding or removing them from the <see cref="QProject"/> object.
        /// </summary>
        /// <returns>PC_Set for further recalc</returns>
        private QValueList CalculateSubcomponents()
        {
            return null;
        }

        /// <summary>
        /// Calculate quantity for marine infrastructure line items.
        /// </summary>
        /// <param name="name">Name of quantity to calculate.</param>
        /// <param name="qunid">QUnitID of quantity.</param>
        /// <returns></returns>
        private double CalculateMarineInfrastructureQuantity(string name, QUnitID qunid)
        {
            // Bail out here if we do not have marine infrastructure.
            if (MarineInfrastructure == null)
            {
                // Without marine infrastructure every marine quantity is 0; the berth, jetty,
                // slipway and breakwater construction rows read these material rows, and dredging
                // calls here directly, so they are 0 as well.
                return 0;
            }

            // A name with no case falls through the switch and returns 0.
            double retVal = 0;
            switch (name)
            {
                case "LoadingArmsPerBerth":
                    // Arm counts are returned as they are without unit conversion, matching the
                    // dimensionless rows that use them.
                    retVal = MarineInfrastructure.NumberOfLoadingArms;
                    break;

                case "VapourReturnArmsPerBerth":
                    retVal = MarineInfrastructure.NumberOfVapourReturnArms;
                    break;

                case "MeteringWeight":
                    double metWeightTe = MarineInfrastructure.LngMeteringWeightTe;

                    // The subcomponent reports tonnes; converting within the large-mass category
                    // returns the figure in whatever mass unit the row uses.
                    retVal = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge).Convert(QUnitID.Mass_Tonnes, qunid, metWeightTe);
                    break;

                case "TotalBerthLength":
                    double totalBerthLength_m = MarineInfrastructure.TotalBerthLength_m;

                    // Lengths from the subcomponent are in metres and are converted into the
                    // medium-length unit of the calling row; the jetty, slipway and breakwater
                    // cases below do the same.
                    retVal = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.LengthMedium).Convert(QUnitID.Length_Metres, qunid, totalBerthLength_m);
                    break;

                case "TotalJettyLength":
                    // Use: MarineInfrastructure.NumberOfBerths * MarineInfrastructure.JettyLengthPerBerth
                    double totalJettyLength_m = MarineInfrastructure.TotalJettyLength_m;

                    retVal = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.LengthMedium).Convert(QUnitID.Length_Metres, qunid, totalJettyLength_m);
                    break;

                case "TotalSlipwayPerimeter":
                    double totalSlipwayPerimeter_m = MarineInfrastructure.TotalSlipwayPerimeter_m;

                    retVal = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.LengthMedium).Convert(QUnitID.Length_Metres, qunid, totalSlipwayPerimeter_m);
                    break;

                case "BreakwaterLength":
                    double breakwaterLength_m = MarineInfrastructure.BreakwaterLength_m;

                    retVal = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.LengthMedium).Convert(QUnitID.Length_Metres, qunid, breakwaterLength_m);
                    break;

                case "DredgingVolume":
                    double dredgingVolume_m3 = MarineInfrastructure.DredgingVolumeCubicM;

                    // Dredging volume comes in cubic metres and is converted within the
                    // solid-volume category into the construction row's unit.
                    retVal = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.SolidVolume).Convert(QUnitID.Volume_Cubic_metre, qunid, dredgingVolume_m3);
                    break;
            }

            return retVal;
        }


        /// <summary>
        /// Prefabricated equipment weight: the module percentage of the process utilities and power distribution weights.
        /// </summary>
        private double PrefabricationSteelQuantity_te
        {
            get
            {
                // Reads the process utilities and power distribution rows, so those equipment rows
                // must already be costed before PfbEquip asks for this value.
                double processUtilities_te =
                    GetCostValueQuantity("Process utilities", QUnitID.Mass_Tonnes);

                double powerDist_te =
                    GetCostValueQuantity("EqpPowerDistribution", QUnitID.Mass_Tonnes);

                double itemWeight_te = processUtilities_te + powerDist_te;

                double prefabricationPct =
                    ((IPrefabricatedComponent)this).ModulePct.ToDouble(QUnitID.Dimensionless_Dimensionless);

                // ModulePct is a percentage, so for example 400 te of process utilities plus 100
                // te of distribution at 60% gives 500 × 60 / 100 = 300 te of prefabricated
                // equipment.
                return itemWeight_te * prefabricationPct / 100;
            }
        }

        /// <summary>
        /// Calculate the equipment weight for use in the construction estimate.
        /// </summary>
        private double TotalEquipmentWeightForPrefabrication_te
        {
            get
            {
                // Sums metering, process utilities and power distribution weights in tonnes;
                // ConstrEquipInstallation subtracts PfbEquip from this total to leave the weight
                // erected on site.
                double weight_te = 0;

                // Weight of meterer. 
                weight_te += GetCostValueQuantity("EqpLngMeter", QUnitID.Mass_Tonnes);

                // Weight of "process utilities".
                weight_te += GetCostValueQuantity("Process utilities", QUnitID.Mass_Tonnes);

                // Weight of power electrical equipment.
                weight_te += GetCostValueQuantity("EqpPowerDistribution", QUnitID.Mass_Tonnes);

                return weight_te;
            }
        }

        /// <summary>
        /// Calculate weight of Prefabrication cost items, used to calculate the skid / spool erection.
        /// </summary>
        /// <returns></returns>
        private double GetTotalPrefabricationWeightTe()
        {
            // All seven prefabrication rows are read in tonnes and summed; the total becomes the
            // ConstrSkid quantity, so the prefabrication group must be costed before the
            // construction group.
            double PfbEquip = GetCostValueQuantity("PfbEquip", QUnitID.Mass_Tonnes);
            double PfbSteel = GetCostValueQuantity("PfbSteel", QUnitID.Mass_Tonnes);
            double PfbCryo = GetCostValueQuantity("PfbPipeCryo", QUnitID.Mass_Tonnes);
            double PfbPipe = GetCostValueQuantity("PfbPipe", QUnitID.Mass_Tonnes);
            double PfbElec = GetCostValueQuantity("PfbElec", QUnitID.Mass_Tonnes);
            double PfbInst = GetCostValueQuantity("PfbInstrument", QUnitID.Mass_Tonnes);
            double PfbOther = GetCostValueQuantity("PfbOthers", QUnitID.Mass_Tonnes);

            return PfbEquip +
                   PfbSteel +
                   PfbCryo +
                   PfbPipe +
                   PfbElec +
                   PfbInst +
                   PfbOther;
        }


        /// <summary>
        /// Calculate onsite construction weight for the given line item.
        /// </summary>
        /// <param name="ConstructionLineItem">Name of Construction line item.</param>
        /// <returns>Weight of equipment for use in construction estimate.</returns>
        private double CalculateConstructionWeight(string ConstructionLineItem, QUnitID returnUnit)
        {
            // Each weight-based construction row is paired with its material row and its
            // prefabrication row; the on-site weight is the material weight less the prefabricated
            // part.
            string materialLineItem;
            string prefabMaterialLineItem;

            // Where c/s line items are identical, skip the switch case.
            switch (ConstructionLineItem)
            {
                case "ConstrSteel":
                    materialLineItem = "MatSteelwork";
                    prefabMaterialLineItem = "PfbSteel";
                    break;

                case "ConstrPipeCryo":
                    materialLineItem = "MatPipingCryo";
                    prefabMaterialLineItem = "PfbPipeCryo";
                    break;

                case "ConstrPipe":
                    materialLineItem = "MatPiping";
                    prefabMaterialLineItem = "PfbPipe";
                    break;

                case "ConstrElec":
                    materialLineItem = "MatElectrical";
                    prefabMaterialLineItem = "PfbElec";
                    break;

                case "ConstrInstrument":
                    materialLineItem = "MatInstrument";
                    prefabMaterialLineItem = "PfbInstrument";
                    break;

                case "ConstrOthers":
                    materialLineItem = "MatOthers";
                    prefabMaterialLineItem = "PfbOthers";
                    break;

                default:
                    // Only the six weight-based construction rows are accepted; any other name
                    // throws.
                    throw new ArgumentOutOfRangeException("ConstructionLineItem", ConstructionLineItem, "Unknown ConstructionLineItem in CalculateConstructionWeight");
            }

            // Calculate the construction weights, making sure they're not negative.
            double materialsCS_te = GetCostValueQuantity(materialLineItem, returnUnit);

            double materialsPfb_te = GetCostValueQuantity(prefabMaterialLineItem, returnUnit);

            // For example 800 te of material with 200 te prefabricated leaves 600 te to build on
            // site; a prefabricated share larger than the material gives 0 rather than a negative
            // weight. Both quantities are read in the caller's unit.
            double constructionWeight_te = Math.Max(materialsCS_te - materialsPfb_te, 0);

            return constructionWeight_te;
        }


        /// <summary>
        /// Cost specified cost item.
        /// </summary>
        /// <param name="qcvalChild">Cost and value to be costed.</param>
        /// <param name="qcvalParent">The parent cost value of the child.  Some of the costed items are percentages or
        /// else require identification of that parent.</param>
        private void CostLineItem(QCostValue qcvalChild, QCostValue qcvalParent)
        {
            // Row names double as keys into GetQuantity, GetUnitRate, GetPercentage and
            // GetCostOnly, so renaming a row in ResetQCostValues needs the same change in those
            // switches.
            string costStr = qcvalChild.Name;
            switch (qcvalChild.Type)
            {
                case QCostValue.QCostValueType.GroupTotal:
                    // A group recurses into each child with itself as the parent, which lets
                    // percentage rows find sibling sub-totals; the group's own CostValue is not
                    // assigned in this method.
                    foreach (QCostValue qcval in qcvalChild.LineItems.Values)
                    {
                        CostLineItem(qcval, qcvalChild);
                    }
                    break;

                case QCostValue.QCostValueType.UnitRateQuantity:
                    // Get the cost background information from spreadsheet and calculate cost
                    qcvalChild.Quantity = GetQuantity(costStr, qcvalChild.QuantityUnit.ID);
                    qcvalChild.UnitRate = GetUnitRate(costStr, qcvalChild.QuantityUnit.ID);
                    qcvalChild.CostValue = qcvalChild.Quantity * qcvalChild.UnitRate;
                    break;

                case QCostValue.QCostValueType.Percent:
                    // Get the percentage of the cost specified in qcvacalChild.PercentageOf
                    qcvalChild.Percentage = GetPercentage(costStr);

                    QCostValue percQcval = null;

                    // Look for the cost value specified in PercentageOf
                    percQcval = (QCostValue)_qcvalRoot.LineItems[qcvalChild.PercentageOf.ToString()];
                    // The root's children are searched first, which covers the invisible
                    // sub-totals used by insurance, certification and contingency; when the root
                    // has no such row, the parent group is searched, which is where
                    // EquipmentSubTotal, MatCostCentreSubTotal and PrefabricationSubTotal live.
                    if (percQcval == null)
                    {
                        percQcval = (QCostValue)qcvalParent.LineItems[qcvalChild.PercentageOf.ToString()];
                    }
                    //  Find corresponding cost value and calculate cost of this cost value
                    if (percQcval != null)
                    {
                        // The stored percentage is divided by 100 and applied to the target's
                        // cost, then rounded with Maths.Round at -3 digits; for example 5% of
                        // 2,345,000 is 117,250 before that rounding.
                        qcvalChild.CostValue = Maths.Round(qcvalChild.Percentage / 100 * (double)percQcval.CostValue, -3);
                    }
                    else
                    {
                        // A PercentageOf naming a row found at neither level throws, and the
                        // message names the missing row.
                        throw new ArgumentOutOfRangeException("qcvalChild", qcvalChild, "Cost Value " + qcvalChild.PercentageOf + " does not exist");
                    }
                    break;

                case QCostValue.QCostValueType.CostOnly:
                    // Cost-only rows have no quantity or rate; the whole cost comes from
                    // GetCostOnly by name.
                    qcvalChild.CostValue = GetCostOnly(costStr);
                    break;

                case QCostValue.QCostValueType.CostOnlyInvisible:
                    // Invisible sub-totals take the parent's subordinate costs up to this row's
                    // own name; for both such rows the parent is the root.
                    qcvalChild.CostValue = qcvalParent.SubOrdinateCostsUpTo(qcvalChild.Name);
                    break;

                case QCostValue.QCostValueType.QuantityAndCostOnlySubComponent:
                    // Both values are zeroed first so that, when no subcomponent of this name
                    // exists, the row shows 0 rather than a value left from an earlier pass.
                    qcvalChild.Quantity = 0;
                    qcvalChild.CostValue = 0.0;

                    // SPECIAL PROCESSING
                    // IF this is one of the LNG subcomponents, calculate its cost with this engine and not directly
                    // from the cost database.
                    QFieldDevSubComponent subComponent = (QFieldDevSubComponent)GetSubComponentByName(qcvalChild.Name);
                    if (subComponent != null)
                    {
                        // Only the utilities subcomponent supplies a quantity, its cost weights
                        // converted from tonnes into the row's unit; any other subcomponent found
                        // here contributes its cost only.
                        if (subComponent is LngLiquefactionOnshoreUtilities)
                        {
                            // Calculate the quantity based on calculated cost weights.
                            double subComponentCostWeights_te =
                                (subComponent as LngLiquefactionOnshoreUtilities).GetCostWeights_te();

                            double weightQuantity =
                                CoreUnitDatabase.Convert(
                                    QUnitCategoryID.MassLarge,
                                    QUnitID.Mass_Tonnes,
                                    qcvalChild.QuantityUnit.ID,
                                    subComponentCostWeights_te);

                            qcvalChild.Quantity = weightQuantity;
                        }

                        // The row's cost is whatever the subcomponent's own cost engine last
                        // placed on its root, so this figure is only as current as that
                        // subcomponent's last cost pass.
                        qcvalChild.CostValue = (subComponent as IQCostEngine).RootCostValue.CostValue;
                    }
                    break;
            }
        }

        /// <summary>
        /// Get a QFieldDevComponent by its name.
        /// </summary>
        /// <param name="name">Name to search for.</param>
        /// <returns></returns>
        private QFieldDevComponent GetSubComponentByName(string name)
        {
            // Searches the sub-project by display name, so it matches subcomponent names, not cost
            // row captions.
            return SubProject.FindComponentByName(name);
        }

        /// <summary>
        /// Calculate the "quantities" shown on the cost sheet, i.a. the cost drivers.
        /// </summary>
        ///<param name="name">Name of cost item to get quantity for.</param>
        /// <param name="qunid">Unit ID</param>
        /// <returns>Cost driver.</returns>
        private double GetQuantity(string name, QUnitID qunid)
        {
            QValue quantity = null;
            QUnitCategory cat;
            double retVal = 0;
            double qtyCostItem_te;
            double qtyCost_te;

            // Every row name is resolved here; names with no case, such as group totals and
            // headings, leave the result at 0.
            switch (name)
            {
                #region Equipment

                // The plant inlet, gas processing, liquefaction, liquid processing, liquids
                // storage and liquids export rows all return 0 here, so those rows carry no cost
                // whatever their unit rates.
                case "EqpPlantInletManifolding":
                    retVal = 0;
                    break;

                case "EqpPlantInletSeparator":
                    retVal = 0;
                    break;

                case "EqpGPGasCoolAir":
                    retVal = 0;
                    break;

                case "EqpGPGasCoolWater":
                    retVal = 0;
                    break;

                case "EqpGPAgrAmine":
                    retVal = 0;
                    break;

                case "EqpGPAgrZnOVessel":
                    retVal = 0;
                    break;

                case "EqpGPAgrZnOBed":
                    retVal = 0;
                    break;

                case "EqpGPAgrSulphurRemoval":
                    retVal = 0;
                    break;

                case "EqpGPAgrSulphurTailUnit":
                    retVal = 0;
                    break;

                case "EqpGPAgrIncineration":
                    retVal = 0;
                    break;

                case "EqpGPDehyGlycol":
                    retVal = 0;
                    break;

                case "EqpGPDehyMolSieveVessel":
                    retVal = 0;
                    break;

                case "EqpGPDehyMolSieveBed":
                    retVal = 0;
                    break;

                case "EqpGPMercuryRemovalVessel":
                    retVal = 0;
                    break;

                case "EqpGPMercuryRemovalBed":
                    retVal = 0;
                    break;

                case "EqpLiquefactionMainHX":
                    retVal = 0;
                    break;

                case "EqpLiquefactionCompressor":
                    retVal = 0;
                    break;

                case "EqpLiquefactionCondenser":
                    retVal = 0;
                    break;

                case "EqpLiquefactionLowTempSeparator":
                    retVal = 0;
                    break;

                case "EqpLiquefactionEndFlashSystem":
                    retVal = 0;
                    break;

                case "EqpLiquidProcessingDemethaniser":
                    retVal = 0;
                    break;

                case "EqpLiquidProcessingStabiliser":
                    retVal = 0;
                    break;

                case "EqpLiquidsStoragePressurised":
                    retVal = 0;
                    break;

                case "EqpLiquidsStorageGasoline":
                    retVal = 0;
                    break;

                case "EqpLiquidsExportNgl":
                    retVal = 0;
                    break;

                case "EqpLiquidsExportLpg":
                    retVal = 0;
                    break;

                case "EqpLiquidsExportGasoline":
                    retVal = 0;
                    break;

                case "EqpMarineLoadingArm":
                    // Loading arms per berth, as a count from the marine infrastructure, or 0
                    // without it.
                    retVal = CalculateMarineInfrastructureQuantity("LoadingArmsPerBerth", qunid);
                    break;

                case "EqpMarineVapourReturnArm":
                    retVal = CalculateMarineInfrastructureQuantity("VapourReturnArmsPerBerth", qunid);
                    break;

                case "EqpLngMeter":
                    retVal = CalculateMarineInfrastructureQuantity("MeteringWeight", qunid);
                    break;

                case "EqpLngStorage":
                    // Tank volumes.
                    if (LngStorage == null)
                    {
                        // Without a storage subcomponent the break leaves the quantity at 0, and
                        // the unit rate case does the same.
                        break;
                    }
                    // Tank volume is asked for directly in the row unit and then rounded to fewer
                    // significant places for larger totals.
                    retVal = RoundQuantityForCostSheet(LngStorage.TotalTankVolume(qunid));
                    break;

                case "EqpLngExportPumps":
                    retVal = 0;
                    break;

                case "EqpVapourHandlingGCTurbines":
                    retVal = 0;
                    break;

                case "EqpVapourHandlingGCElectric":
                    retVal = 0;
                    break;

                case "EqpVapourHandlingGCScrubbers":
                    retVal = 0;
                    break;

                case "EqpVapourHandlingBlowers":
                    retVal = 0;
                    break;

                case "EqpPowerGeneration":
                    // Weight for power generation equipment.
                    if (Power == null)
                    {
                        // Each power case returns 0 when no power subcomponent exists, so the
                        // three power rows simply cost nothing.
                        retVal = 0;
                        break;
                    }

                    retVal = ((IQTechnicalEngine)Power.PowerGenerationAndDistribution).Properties["WeightGeneratorSet"].ToDouble(qunid);
                    break;

                case "EqpPowerDistribution":
                    // Weight for power distribution equipment.
                    if (Power == null)
                    {
                        retVal = 0;
                        break;
                    }

                    retVal = ((IQTechnicalEngine)Power.PowerGenerationAndDistribution).Properties["WeightDistribution"].ToDouble(qunid);
                    break;
                case "EqpPowerEmergency":
                    // Weight for emergency power equipment.
                    if (Power == null)
                    {
                        retVal = 0;
                        break;
                    }

                    retVal = ((IQTechnicalEngine)Power.PowerGenerationAndDistribution).Properties["WeightEmergency"].ToDouble(qunid);
                    break;

                #endregion

                #region Materials

                case "MatSteelwork":
                    double bulksSteelwork_te = 0;
                    // if "winterisation facilities" is on, add 25% of equipment weight (which has already, in this case, had its rate modified)
                    // onto the steelwork
                    bool bWinterisFacilities_On = _qPropTE["Winterisation_Facilities"].ToBoolean();
                    // The steelwork factor stays 1 unless facilities are winterised.
                    double factSteelWorkAdjFactor = 1.0;
                    // Base steelwork weight in tonnes from the onshore bulks calculator for this
                    // component.
                    bulksSteelwork_te = _Bulks.CalculateBulks(this, BulkType.Steelwork);

                    double equipAddtlSteelWork_te;
                    if (bWinterisFacilities_On)
                    {
                        // Winterised facilities: the regional steelwork factor later scales the
                        // whole steel total, and the extra steel is a quarter of the full
                        // equipment weight from GetTotalEquipmentWeight rather than of the
                        // prefabricated equipment.
                        factSteelWorkAdjFactor = TechRegional.GetItem(DataItem.WinterisationFactorSteelwork, QUnitID.Dimensionless_Dimensionless);
                        equipAddtlSteelWork_te = GetTotalEquipmentWeight(QUnitID.Mass_Tonnes) * 0.25;
                    }
                    else
                    {
                        // Human-readability.
                        QCostValue loc_qcvalPfb = (QCostValue)_qcvalRoot.LineItems["Prefabrication"];
                        // Not winterised: the PfbEquip row is costed here first so its quantity is
                        // current before being read, even though the prefabrication group is
                        // visited later in the cost pass.
                        QCostValue loc_qcvalPfbSub = (QCostValue)loc_qcvalPfb.LineItems["PrefabricationSubTotal"];
                        QCostValue loc_qcvalPfbEquip = (QCostValue)loc_qcvalPfbSub.LineItems["PfbEquip"];

                        CostLineItem(loc_qcvalPfbEquip, loc_qcvalPfbSub);
                        equipAddtlSteelWork_te = GetCostValueQuantity("PfbEquip", QUnitID.Mass_Tonnes) * 0.25;
                    }

                    // For example 1,000 te of bulks plus 200 te of extra steel, with a factor of
                    // 1.1, gives (1,000 + 200) × 1.1 = 1,320 te; without winterisation the factor
                    // is 1 and the total is 1,200 te.
                    bulksSteelwork_te += equipAddtlSteelWork_te;
                    bulksSteelwork_te *= factSteelWorkAdjFactor;

                    cat = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge);
                    retVal = cat.Convert(QUnitID.Mass_Tonnes, qunid, bulksSteelwork_te);
                    break;

                case "MatBerth":
                    // Berth length.
                    retVal = CalculateMarineInfrastructureQuantity("TotalBerthLength", qunid);
                    break;

                case "MatJetty":
                    // Jetty length.
                    retVal = CalculateMarineInfrastructureQuantity("TotalJettyLength", qunid);
                    break;

                case "MatSlipway":
                    // Slipway perimeter.
                    retVal = CalculateMarineInfrastructureQuantity("TotalSlipwayPerimeter", qunid);
                    break;

                case "MatBreakwater":
                    // breakwater length.
                    retVal = CalculateMarineInfrastructureQuantity("BreakwaterLength", qunid);
                    break;

                case "MatLngFlowlines":
                    {
                        // Cost-sheet quantity: flowline length * flowlines per berth * number of berths.
                        int numflowPerBerth_nu = 0;
                        int numberOfBerths_nu = 0;
                        double total_m = 0.0;
                        // For example a 300 m flowline with 2 flowlines per berth and 2 berths
                        // gives 300 × 2 × 2 = 1,200 m of flowline.
                        if (MarineInfrastructure != null)
                        {
                            numflowPerBerth_nu = MarineInfrastructure.NumberOfFlowlinesPerBerth.ToInt();
                            numberOfBerths_nu = MarineInfrastructure.NumberOfBerths.ToInt();
                            total_m = MarineInfrastructure.FlowlineLength.ToDouble(QUnitID.Length_Metres) * numflowPerBerth_nu * numberOfBerths_nu;
                        }
                        else
                        {
                            // Use a default length.
                            total_m = 50;
                        }

                        // The result is converted from metres into the row's medium-length unit;
                        // the 50 m fallback above applies only when there is no marine
                        // infrastructure.
                        cat = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.LengthMedium);
                        retVal = cat.Convert(QUnitID.Length_Metres, qunid, total_m);
                    }
                    break;

                case "MatPipingCryo":
                    // Cryo piping.
                    {
                        double bulksCryoPiping = 0;
                        // Adjust by winterisation of facilities.

                        double wintAdj = 1.0;
                        // Cryogenic and ordinary piping share the piping winterisation factor,
                        // applied to the bulks weight in tonnes before unit conversion.
                        if (_qPropTE["Winterisation_Facilities"].ToBoolean())
                        {
                            wintAdj = TechRegional.GetItem(DataItem.WinterisationFactorPiping, QUnitID.Dimensionless_Dimensionless);
                        }

                        bulksCryoPiping = _Bulks.CalculateBulks(this, BulkType.PipingCryo) * wintAdj;

                        cat = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge);
                        retVal = cat.Convert(QUnitID.Mass_Tonnes, qunid, bulksCryoPiping);
                    }
                    break;

                case "MatPiping":
                    // Piping.
                    {
                        double bulksPiping = 0;
                        // Adjust by winterisation of facilities.

                        double wintAdj = 1.0;
                        if (_qPropTE["Winterisation_Facilities"].ToBoolean())
                        {
                            wintAdj = TechRegional.GetItem(DataItem.WinterisationFactorPiping, QUnitID.Dimensionless_Dimensionless);
                        }

                        bulksPiping = _Bulks.CalculateBulks(this, BulkType.Piping) * wintAdj;

                        cat = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge);
                        retVal = cat.Convert(QUnitID.Mass_Tonnes, qunid, bulksPiping);
                    }
                    break;

                case "MatElectrical":
                    // Electrical.
                    {
                        double bulksElectrical = 0;
                        // Adjust by winterisation of facilities.

                        double wintAdj = 1.0;
                        if (_qPropTE["Winterisation_Facilities"].ToBoolean())
                        {
                            // Electrical, instruments and others each use their own winterisation
                            // factor, read from the regional technical database as a dimensionless
                            // multiplier.
                            wintAdj = TechRegional.GetItem(DataItem.WinterisationFactorElectrical, QUnitID.Dimensionless_Dimensionless);
                        }

                        bulksElectrical = _Bulks.CalculateBulks(this, BulkType.Electrical) * wintAdj;

                        cat = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge);
                        retVal = cat.Convert(QUnitID.Mass_Tonnes, qunid, bulksElectrical);
                    }
                    break;

                case "MatInstrument":
                    // Instrument.
                    {
                        double bulksInstruments = 0;
                        // Adjust by winterisation of facilities.

                        double wintAdj = 1.0;
                        if (_qPropTE["Winterisation_Facilities"].ToBoolean())
                        {
                            wintAdj = TechRegional.GetItem(DataItem.WinterisationFactorInstruments, QUnitID.Dimensionless_Dimensionless);
                        }

                        bulksInstruments = _Bulks.CalculateBulks(this, BulkType.Instruments) * wintAdj;

                        cat = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge);
                        retVal = cat.Convert(QUnitID.Mass_Tonnes, qunid, bulksInstruments);
                    }
                    break;

                case "MatOthers":
                    // Other costs.
                    {
                        double bulksOthers = 0;
                        // Adjust by winterisation of facilities.

                        double wintAdj = 1.0;
                        if (_qPropTE["Winterisation_Facilities"].ToBoolean())
                        {
                            wintAdj = TechRegional.GetItem(DataItem.WinterisationFactorOthers, QUnitID.Dimensionless_Dimensionless);
                        }
                        bulksOthers = _Bulks.CalculateBulks(this, BulkType.Others) * wintAdj;

                        cat = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge);
                        retVal = cat.Convert(QUnitID.Mass_Tonnes, qunid, bulksOthers);
                    }
                    break;

                case "MatCivils":
                    // Plot area including roads and networks.
                    retVal = ((IQTechnicalEngine)Civils).Properties["TotalPlotArea"].ToDouble(qunid);
                    break;

                case "PfbEquip":
                    // Equipment weight.
                    {
                        cat = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge);
                        // Converts the prefabricated equipment weight from
                        // PrefabricationSteelQuantity_te into the row's mass unit.
                        retVal = cat.Convert(QUnitID.Mass_Tonnes, qunid, PrefabricationSteelQuantity_te);
                    }
                    break;

                case "PfbSteel":
                    // Steel weight.
                    {
                        cat = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge);

                        // Module prefabrication: steel is a quarter of PfbEquip times the
                        // steelwork winterisation factor, for example 300 te × 0.25 × 1.1 = 82.5
                        // te when facilities are winterised.
                        if (_qPropTE["Prefab_Type"].ToInt() == (int)PrefabricationType.Module)
                        {
                            // Modular steel = 25% of the prefabricated equipment weight.
                            double winterisationCorrectionAdjustment = 1.0;
                            if (_qPropTE["Winterisation_Facilities"].ToBoolean() == true)
                            {
                                winterisationCorrectionAdjustment = TechRegional.GetItem(DataItem.WinterisationFactorSteelwork, QUnitID.Dimensionless_Dimensionless);
                            }
                            // PfbEquip is the row immediately before this one in the
                            // prefabrication group, so its quantity is already set when this row
                            // is costed.
                            double materialWeights_te = GetCostValueQuantity("PfbEquip", QUnitID.Mass_Tonnes);
                            retVal = cat.Convert(QUnitID.Mass_Tonnes, qunid, materialWeights_te * 0.25 * winterisationCorrectionAdjustment);
                        }
                        else
                        {
                            // It's a stick prefab, which means that the steel weight is a percentage of the total materials steelwork weight.
                            double materialWeights_te = GetCostValueQuantity("MatSteelwork", QUnitID.Mass_Tonnes); // Costing is already corrected for this.
                            // Stick prefabrication takes a percentage of MatSteelwork, which
                            // already includes the winterisation factor, so no factor is applied
                            // again; for example 1,320 te at 20% gives 264 te.
                            double percentage = ((IPrefabricatedComponent)this).SteelworkPct.ToDouble(QUnitID.Dimensionless_Dimensionless);
                            retVal = cat.Convert(QUnitID.Mass_Tonnes, qunid, materialWeights_te * percentage / 100);
                        }
                    }
                    break;

                case "PfbPipeCryo":
                    // Cryo piping weight.
                    {
                        double materialWeights_te = GetCostValueQuantity("MatPipingCryo", QUnitID.Mass_Tonnes);

                        double percentage;
                        // Modules take the module percentage of cryogenic piping; stick
                        // prefabrication uses the piping spools percentage instead. The ordinary
                        // piping row below follows the same rule.
                        if (_qPropTE["Prefab_Type"].ToInt() == (int)PrefabricationType.Module)
                        {
                            percentage = ((IPrefabricatedComponent)this).ModulePct.ToDouble(QUnitID.Dimensionless_Dimensionless);
                        }
                        else
                        {
                            percentage = ((IPrefabricatedComponent)this).PipingSpoolsPct.ToDouble(QUnitID.Dimensionless_Dimensionless);
                        }

                        cat = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge);

                        retVal = cat.Convert(QUnitID.Mass_Tonnes, qunid, materialWeights_te * percentage / 100);
                    }
                    break;

                case "PfbPipe":
                    // Piping weight.
                    {
                        double materialWeights_te = GetCostValueQuantity("MatPiping", QUnitID.Mass_Tonnes);

                        double percentage;
                        if (_qPropTE["Prefab_Type"].ToInt() == (int)PrefabricationType.Module)
                        {
                            percentage = ((IPrefabricatedComponent)this).ModulePct.ToDouble(QUnitID.Dimensionless_Dimensionless);
                        }
                        else
                        {
                            percentage = ((IPrefabricatedComponent)this).PipingSpoolsPct.ToDouble(QUnitID.Dimensionless_Dimensionless);
                        }

                        cat = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge);

                        retVal = cat.Convert(QUnitID.Mass_Tonnes, qunid, materialWeights_te * percentage / 100);
                    }
                    break;

                case "PfbElec":
                    // Electrical weight.
                    {
                        double materialWeights_te = GetCostValueQuantity("MatElectrical", QUnitID.Mass_Tonnes);

                        // Electrical, instrument and other prefabrication weights always use the
                        // module percentage, whatever the prefabrication type.
                        double percentage = ((IPrefabricatedComponent)this).ModulePct.ToDouble(QUnitID.Dimensionless_Dimensionless);

                        cat = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge);

                        retVal = cat.Convert(QUnitID.Mass_Tonnes, qunid, materialWeights_te * percentage / 100);
                    }
                    break;

                case "PfbInstrument":
                    // Instrument weight.
                    {
                        double materialWeights_te = GetCostValueQuantity("MatInstrument", QUnitID.Mass_Tonnes);

                        double percentage = ((IPrefabricatedComponent)this).ModulePct.ToDouble(QUnitID.Dimensionless_Dimensionless);

                        cat = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge);

                        retVal = cat.Convert(QUnitID.Mass_Tonnes, qunid, materialWeights_te * percentage / 100);
                    }
                    break;

                case "PfbOthers":
                    {
                        double materialWeights_te = GetCostValueQuantity("MatOthers", QUnitID.Mass_Tonnes);

                        double percentage = ((IPrefabricatedComponent)this).ModulePct.ToDouble(QUnitID.Dimensionless_Dimensionless);

                        cat = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge);

                        retVal = cat.Convert(QUnitID.Mass_Tonnes, qunid, materialWeights_te * percentage / 100);
                    }
                    break;

                case "ConstrSite":
                    // Prepped site area = total plot area.
                    retVal = GetCostValueQuantity("MatCivils", qunid);
                    break;

                case "ConstrCivil":
                    // Prepped plot area.
                    retVal = GetCostValueQuantity("MatCivils", qunid);
                    break;

                case "ConstrBerth":
                    // Berth length.
                    retVal = GetCostValueQuantity("MatBerth", qunid);
                    break;

                case "ConstrJetty":
                    // Jetty length.
                    retVal = GetCostValueQuantity("MatJetty", qunid);
                    break;

                case "ConstrSlipway":
                    // Slipway length
                    retVal = GetCostValueQuantity("MatSlipway", qunid);
                    break;

                case "ConstrBreakwater":
                    // Breakwater length.
                    retVal = GetCostValueQuantity("MatBreakwater", qunid);
                    break;

                case "ConstrDredging":
                    // Volume of dredge spoil.
                    retVal = CalculateMarineInfrastructureQuantity("DredgingVolume", qunid);
                    break;

                case "ConstrLngFlowlines":
                    // Length of flowlines.
                    retVal = GetCostValueQuantity("MatLngFlowlines", QUnitID.Length_Metres);
                    retVal = 0;
                    break;

                case "ConstrSkid":
                    // Weight of all prefabrication materials, equipment, steelwork, piping, electrical, instruments, etc.
                    qtyCostItem_te = GetTotalPrefabricationWeightTe();
                    cat = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge);
                    retVal = cat.Convert(QUnitID.Mass_Tonnes, qunid, qtyCostItem_te);
                    break;

                case "ConstrEquipInstallation":
                    // Weight of all equipment (unprocessed items).
                    // minus the steelwork.
                    qtyCost_te = TotalEquipmentWeightForPrefabrication_te;
                    qtyCostItem_te = GetCostValueQuantity("PfbEquip", QUnitID.Mass_Tonnes);
                    cat = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge);
                    // For example 520 te of equipment with 300 te prefabricated leaves 220 te
                    // erected on site; a negative difference is clamped to 0 on the next line.
                    double qtyUnit = cat.Convert(QUnitID.Mass_Tonnes, qunid, qtyCost_te - qtyCostItem_te);
                    retVal = Math.Max(0, qtyUnit);
                    break;

                case "ConstrTankExcavation":
                    if (LngStorage == null)
                    {
                        break;
                    }
                    // Excavation volume comes from the storage subcomponent and is rounded like
                    // tank volume; 0 without storage.
                    retVal = RoundQuantityForCostSheet(LngStorage.TotalExcavationVolume(qunid));
                    break;

                case "ConstrTankInstallation":
                    // Total tank volume.
                    if (LngStorage == null)
                    {
                        break;
                    }
                    retVal = RoundQuantityForCostSheet(LngStorage.TotalTankVolume(qunid));
                    break;

                // Weight of imported materials / steelwork in Construction Estimate.
                // Note MatBerth doesn't exist in the construction estimate.
                case "ConstrPipeCryo":
                case "ConstrSteel":
                case "ConstrOthers":
                case "ConstrPipe":
                case "ConstrElec":
                case "ConstrInstrument":
                    // The six weight-based rows share one rule: material weight less prefabricated
                    // weight, never below zero.
                    retVal = CalculateConstructionWeight(name, qunid);
                    break;

                // _DesignProjMan.Calculate only does its work once per cost pass, so the Design
                // and ProjMan rows both read results of the same calculation.
                case "Design":
                    // Manhours for each LNG subcomponent is already calculated.
                    _DesignProjMan.Calculate(this);

                    retVal = Maths.RoundUp(_DesignProjMan.Design_mhr, -2);
                    break;

                case "ProjMan":
                    // Manhours for each LNG subcomponent is already calculated.
                    _DesignProjMan.Calculate(this);

                    retVal = Maths.RoundUp(_DesignProjMan.ProjectManagement_mhr, -2);
                    break;

                #endregion
            }// switch (name)...

            if (quantity != null)
            {
                retVal = quantity.ToDouble(qunid);
            }

            return retVal;
        }

        /// <summary>
        /// Round tank quantities to appropriate significant
        /// </summary>
        /// <returns></returns>
        private double RoundQuantityForCostSheet(double quantity)
        {
            // The number of digits depends on magnitude: for example 160,000 m3 is above 100,000
            // but not above 1,000,000, so it is rounded with -2 digits; 10,000 or less is rounded
            // with 0 digits.
            int digits = 0;
            if (quantity > 1000000)
            {
                digits = -3;
            }
            else if (quantity > 100000)
            {
                digits = -2;
            }
            else if (quantity > 10000)
            {
                digits = -1;
            }

            return Maths.Round(quantity, digits);
        }// private double RoundQuantityForCostSheet(quantity) {...}

        /// <summary>
        /// Calculate the unit rates for the cost sheet.
        /// </summary>
        ///<param name="name">Name of cost item to get quantity for.</param>
        /// <param name="qunid">Unit ID</param>
        /// <returns>Unit rate.</returns>
        private double GetUnitRate(string name, QUnitID qunid)
        {
            // Rates are per unit of qunid, the row's quantity unit; names with no case, including
            // the invisible sub-totals and group rows, return 0.
            double retVal = 0;

            switch (name)
            {
                #region Equipment
                // Where unit rate is $0 then qunit is not significant in these calculations.
                // This switch case will set the default value to be returned after manual calculations
                // on a case-by-case basis.
                case "EqpPlantInletManifolding":
                    retVal = 0;                // NB: no cost as at Jun 07
                    break;

                case "EqpPlantInletSeparator":
                    retVal = 0;                // NB: no cost as at Jun 07
                    break;

                case "EqpGPGasCoolAir":
                    retVal = 0;                // NB: no cost as at Jun 07
                    break;

                case "EqpGPGasCoolWater":
                    retVal = 0;                // NB: no cost as at Jun 07
                    break;

                case "EqpGPAgrAmine":
                    retVal = 0;
                    break;

                case "EqpGPAgrZnOVessel":
                    retVal = 0;
                    break;

                case "EqpGPAgrZnOBed":
                    retVal = 0;
                    break;

                case "EqpGPAgrSulphurRemoval":
                    retVal = 0;
                    break;

                case "EqpGPAgrSulphurTailUnit":
                    retVal = 0;                // NB: no cost as at Jun 07
                    break;

                case "EqpGPAgrIncineration":
                    retVal = 0;
                    break;

                case "EqpGPDehyGlycol":
                    retVal = 0;
                    break;

                case "EqpGPDehyMolSieveVessel":
                    retVal = 0;
                    break;

                case "EqpGPDehyMolSieveBed":
                    retVal = 0;
                    break;

                case "EqpGPMercuryRemovalVessel":
                    retVal = CostRegional.GetItem(DataItem.CostMercuryRemovalVesselWt, qunid);
                    break;

                case "EqpGPMercuryRemovalBed":
                    retVal = CostRegional.GetItem(DataItem.CostMercuryRemovalBedWt, qunid);
                    break;

                case "EqpLiquefactionMainHX":
                    retVal = 0;
                    break;

                case "EqpLiquefactionCompressor":
                    retVal = 0;
                    break;

                case "EqpLiquefactionCondenser":
                    retVal = 0;
                    break;

                case "EqpLiquefactionLowTempSeparator":
                    retVal = 0;
                    break;

                case "EqpLiquefactionEndFlashSystem":
                    retVal = 0;
                    break;

                case "EqpLiquidProcessingDemethaniser":
                    retVal = 0;
                    break;

                case "EqpLiquidProcessingStabiliser":
                    retVal = 0;
                    break;

                case "EqpLiquidsStoragePressurised":
                    retVal = 0;
                    break;

                case "EqpLiquidsStorageGasoline":
                    retVal = 0;
                    break;

                case "EqpLiquidsExportNgl":
                    retVal = 0;
                    break;

                case "EqpLiquidsExportLpg":
                    retVal = 0;
                    break;

                case "EqpLiquidsExportGasoline":
                    retVal = 0;
                    break;

                case "EqpMarineLoadingArm":
                    // Loading and vapour return arms are priced per arm from the marine arms table
                    // by arm diameter.
                    retVal = CalculateLoadingArmUnitRate();
                    break;

                case "EqpMarineVapourReturnArm":
                    retVal = CalculateVapourReturnArmUnitRate();
                    break;

                case "EqpLngMeter":
                    // The metering rate is read straight from the regional cost database in the
                    // row's mass unit.
                    retVal = CalculateLngMeteringUnitRate(qunid);
                    break;

                case "EqpLngStorage":
                    // Tank costs before any related adjustment cost.
                    if (LngStorage == null)
                    {
                        break;
                    }
                    // The storage rate is only computed when a storage subcomponent exists;
                    // otherwise the break leaves 0.
                    retVal = CalculateLngStorageUnitRate(qunid);
                    break;

                case "EqpLngExportPumps":
                    retVal = 0;   // not included up-to-date.
                    break;

                case "EqpVapourHandlingGCTurbines":
                    retVal = 0;   // not included up-to-date.
                    break;

                case "EqpVapourHandlingGCElectric":
                    retVal = 0;   // not included up-to-date.
                    break;

                case "EqpVapourHandlingGCScrubbers":
                    retVal = 0;   // not included up-to-date.
                    break;

                case "EqpVapourHandlingBlowers":
                    retVal = 0;   // not included up-to-date.
                    break;

                case "EqpPowerGeneration":
                    // Weight of power generation equipment.
                    if (Power == null)
                    {
                        retVal = 0;
                        break;
                    }
                    // The generation unit rate comes from the power subcomponent's generation and
                    // distribution engine in the row unit.
                    retVal = Power.PowerGenerationAndDistribution.UnitRate(qunid);
                    break;

                case "EqpPowerEmergency":
                    // Emergency power has no direct rate per weight, so one is derived from a cost
                    // per kilowatt.
                    LngLiquefactionOnshorePower powerSub = Power;
                    if (powerSub == null)
                    {
                        retVal = 0;
                        break;
                    }

                    QProperties powerProps = ((IQTechnicalEngine)powerSub).Properties;
                    QProperties pgdProps = ((IQTechnicalEngine)powerSub.PowerGenerationAndDistribution).Properties;
                    double rateEmergency_UsrWtPerKw = CostRegional.GetItem(DataItem.PowerCostEmergency, QUnitID.Mechanical_power_Kilowatts);
                    double reqEmergency_kw = powerProps["RequirementEmergency"].ToDouble(QUnitID.Mechanical_power_Kilowatts);
                    double costEmergency_usrWt = rateEmergency_UsrWtPerKw * reqEmergency_kw;
                    double weightEmergency_usrWt = pgdProps["WeightEmergency"].ToDouble(qunid);

                    // A zero or negative emergency weight leaves the rate at 0 and avoids dividing
                    // by it.
                    if (weightEmergency_usrWt <= 0)
                    {
                        break;
                    }

                    // For example 150 per kW × 2,000 kW = 300,000, spread over 50 te of emergency
                    // equipment, gives 6,000 per tonne.
                    retVal = costEmergency_usrWt / weightEmergency_usrWt;
                    break;

                case "EqpPowerDistribution":
                    // Distribution is priced per unit weight straight from the regional cost
                    // database.
                    retVal = CostRegional.GetItem(DataItem.PowerCostDistribution, qunid);
                    break;

                #endregion


                #region Materials

                case "MatSteelwork":
                    // Material rates here are plain reads from the regional cost database in the
                    // row's unit.
                    retVal = CostRegional.GetItem(DataItem.MaterialsCostSteelwork, qunid);
                    break;


                case "MatBerth":
                    retVal = CostRegional.GetItem(DataItem.MaterialsCostBerth, qunid);
                    break;

                case "MatJetty":
                    retVal = CostRegional.GetItem(DataItem.MaterialsCostJetty, qunid);
                    break;

                case "MatSlipway":
                    retVal = CostRegional.GetItem(DataItem.MaterialsCostSlipway, qunid);
                    break;

                case "MatBreakwater":
                    retVal = CostRegional.GetItem(DataItem.MaterialsCostBreakwater, qunid);
                    break;

                case "MatLngFlowlines":
                    // The flowline material rate is derived from pipe weight and length costs
                    // rather than read directly.
                    retVal = GetLngFlowlineMaterialUnitRate(qunid);
                    break;

                case "MatPipingCryo":
                    retVal = CostRegional.GetItem(DataItem.MaterialsCostPipingCryogenic, qunid);
                    break;

                case "MatPiping":
                    retVal = CostRegional.GetItem(DataItem.MaterialsCostPiping, qunid);
                    break;

                case "MatElectrical":
                    retVal = CostRegional.GetItem(DataItem.MaterialsCostElectrical, qunid);
                    break;

                case "MatInstrument":
                    retVal = CostRegional.GetItem(DataItem.MaterialsCostInstruments, qunid);
                    break;

                case "MatOthers":
                    retVal = CostRegional.GetItem(DataItem.MaterialsCostOthers, qunid);
                    break;

                case "MatCivils":
                    {
                        // The rate stays 0 when the plot area is not positive, which also avoids
                        // dividing by it below.
                        retVal = 0;

                        LngLiquefactionOnshoreCivils CivilsSub = Civils;
                        // Civils is read without a null check because IsComponentRequired always
                        // requires it.
                        double totalPlotArea_x = ((IQTechnicalEngine)CivilsSub).Properties["TotalPlotArea"].ToDouble(qunid);
                        if (totalPlotArea_x > 0)
                        {
                            double costPerAreaRoads = CostRegional.GetItem(DataItem.MaterialsCostCivilsRoads, qunid);
                            double totalFoundationsArea = ((IQTechnicalEngine)CivilsSub).Properties["TotalFoundationsArea"].ToDouble(qunid);
                            double buildingsArea = ((IQTechnicalEngine)CivilsSub).Properties["BuildingsArea"].ToDouble(qunid);
                            double vehAccessArea = ((IQTechnicalEngine)CivilsSub).Properties["VehicularAccessArea"].ToDouble(qunid);
                            // The plot is split into foundations, vehicle access, buildings and a
                            // paved remainder; the cement area is the plot less the paved part,
                            // which equals the sum of the three named areas.
                            double totalPavedArea = totalPlotArea_x - (totalFoundationsArea + vehAccessArea + buildingsArea);
                            double totalCementArea = totalPlotArea_x - totalPavedArea;
                            double costPerAreaSubstructure = CostRegional.GetItem(DataItem.MaterialsCostCivilsFoundations, qunid);
                            double costPerAreaVehicleAccess = CostRegional.GetItem(DataItem.MaterialsCostCivilsVehicleAccess, qunid);
                            double costPerAreaBuildings = CostRegional.GetItem(DataItem.MaterialsCostCivilsBuildings, qunid);

                            double totalCivils = totalFoundationsArea * costPerAreaSubstructure +
                                        vehAccessArea * costPerAreaVehicleAccess +
                                        buildingsArea * costPerAreaBuildings;

                            // Add on winter construction adjustment where applicable.
                            double foundationConstructionWinterAdjustment = 1;
                            if (_qPropTE["Winterisation_Foundations"].ToBoolean())
                            {
                                foundationConstructionWinterAdjustment = TechRegional.GetItem(DataItem.WinterisationFactorCivilFoundationMaterials, QUnitID.Dimensionless_Dimensionless);
                            }

                            // A weighted average per unit area: each named area at its own rate,
                            // plus the paved area at the road rate times the foundation
                            // winterisation factor, plus the cement area at the road rate, divided
                            // by the plot area. For example plot 10,000, foundations 2,000, access
                            // 1,000, buildings 500 gives paved 6,500 and cement 3,500.
                            retVal = (totalCivils
                                                + (totalPavedArea * costPerAreaRoads * foundationConstructionWinterAdjustment)
                                                + (totalCementArea * costPerAreaRoads)
                                        ) / totalPlotArea_x;
                        }
                    }
                    break;

                case "PfbInstrument":
                case "PfbPipeCryo":
                case "PfbEquip":
                case "PfbSteel":
                case "PfbOthers":
                case "PfbPipe":
                case "PfbElec":
                    // Every prefabrication row is priced by the same helper, which picks its data
                    // items by row name.
                    retVal = CalculatePrefabUnitRate(name, qunid);
                    break;

                #endregion


                #region Construction

                case "ConstrSite":
                    // Site preparation uses its own manhour factor for terrain instead of the
                    // construction manhour factor used by other area rates.
                    retVal = CalculateSitePreparationUnitRateArea(DataItem.ConstructionManhourUnitsSitePrep, DataItem.ConstructionLabourUnitRateSitePrep, qunid);
                    break;

                case "ConstrCivil":
                    // Get unit rate for civil construction.  This unit price does not account for paved area.
                    retVal = CalculateCivilsUnitRate(qunid);
                    break;

                case "ConstrBerth":
                    {
                        // 1.  Get time factor [Hr/m].
                        double timeOfConstruction_HrPerM = CostRegional.GetItem(DataItem.ConstructionManhoursBerth, QUnitID.Man_time_per_length_Man_hours_per_metre);

                        // 2.  Multiply by labour rate per day.
                        double labourUnitCostOfConstruction_UsrWtPerDay = CostRegional.GetItem(DataItem.ConstructionLabourUnitRateBerth, QUnitID.Time_Days);

                        // 3.  Divide by 24.
                        double totalCostOfConstruction_CostPerM = timeOfConstruction_HrPerM * labourUnitCostOfConstruction_UsrWtPerDay / 24;

                        // Berth rate per metre is manhours per metre times the daily labour rate
                        // over 24, for example 10 × 1,200 / 24 = 500 per metre, then converted and
                        // rounded to three significant figures. Unlike slipway and breakwater,
                        // berth and jetty rates take no terrain factors.
                        retVal = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.LengthMedium).ConvertUnitRate(QUnitID.Length_Metres, qunid, totalCostOfConstruction_CostPerM);
                        retVal = Maths.RoundSigFig(retVal, 3);
                    }
                    break;

                case "ConstrJetty":
                    {
                        // 1.  Get time factor [Hr/m].
                        double timeOfConstruction_HrPerM = CostRegional.GetItem(DataItem.ConstructionManhoursJetty, QUnitID.Man_time_per_length_Man_hours_per_metre);

                        // 2.  Multiply by labour rate per day.
                        double labourUnitCostOfConstruction_UsrWtPerDay = CostRegional.GetItem(DataItem.ConstructionLabourUnitRateJetty, QUnitID.Time_Days);

                        // 3.  Divide by 24.
                        double totalCostOfConstruction_CostPerM = timeOfConstruction_HrPerM * labourUnitCostOfConstruction_UsrWtPerDay / 24;

                        retVal = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.LengthMedium).ConvertUnitRate(QUnitID.Length_Metres, qunid, totalCostOfConstruction_CostPerM);
                        retVal = Maths.RoundSigFig(retVal, 3);
                    }
                    break;

                case "ConstrSlipway":
                    // Slipway and breakwater use the shared length-rate helper, which applies
                    // terrain labour and manhour factors.
                    retVal = CalculateConstructionUnitRateLength(DataItem.ConstructionManhoursSlipway, DataItem.ConstructionLabourUnitRateSlipway, qunid);
                    break;

                case "ConstrBreakwater":
                    retVal = CalculateConstructionUnitRateLength(DataItem.ConstructionManhoursBreakwater, DataItem.ConstructionLabourUnitRateBreakwater, qunid);
                    break;

                case "ConstrDredging":
                    // Dredging item.
                    retVal = CalculateDredgingUnitRate(qunid);
                    break;

                // 
                // LNG Flowlines
                // 
                case "ConstrLngFlowlines":
                    // The flowline construction rate is read from a terrain-specific table by
                    // flowline diameter.
                    retVal = CalculateConstructionLngFlowlinesUnitRate(qunid);
                    break;

                case "ConstrSkid":
                    // Skid and equipment erection are priced per unit weight, with terrain factors
                    // applied by the weight-rate helper.
                    retVal = CalculateConstructionUnitRateWeight(DataItem.ConstructionManhoursSkid, DataItem.ConstructionLabourUnitRateSkid, qunid);
                    break;

                case "ConstrEquipInstallation":
                    retVal = CalculateConstructionUnitRateWeight(DataItem.ConstructionManhoursEquipInstallation, DataItem.ConstructionLabourUnitRateEquipInstallation, qunid);
                    break;

                case "ConstrTankExcavation":
                    // Tank excavation and erection rates are per unit of liquid volume, with
                    // terrain factors applied.
                    retVal = CalculateConstructionUnitRateVolume(DataItem.ConstructionManhourUnitsTankExcavation, DataItem.ConstructionLabourUnitRateTankExcavation, qunid);
                    break;

                case "ConstrTankInstallation":
                    retVal = CalculateConstructionUnitRateVolume(DataItem.ConstructionManhourUnitsTankInstallation, DataItem.ConstructionLabourUnitRateTankInstallation, qunid);
                    break;

                //
                // Steelwork, piping, eletrical, instrument, other-uncategorised construction line items.
                //
                case "ConstrSteel":
                    // The six weight-based construction rows each pair a manhours item with a
                    // labour rate item.
                    retVal = CalculateConstructionUnitRateWeight(DataItem.ConstructionManhoursSteelwork, DataItem.ConstructionLabourUnitRateSteelwork, qunid);
                    break;

                case "ConstrPipeCryo":
                    retVal = CalculateConstructionUnitRateWeight(DataItem.ConstructionManhoursPipingCryogenic, DataItem.ConstructionLabourUnitRatePipingCryogenic, qunid);
                    break;

                case "ConstrPipe":
                    retVal = CalculateConstructionUnitRateWeight(DataItem.ConstructionManhoursPiping, DataItem.ConstructionLabourUnitRatePiping, qunid);
                    break;

                case "ConstrElec":
                    retVal = CalculateConstructionUnitRateWeight(DataItem.ConstructionManhoursElectrical, DataItem.ConstructionLabourUnitRateElectrical, qunid);
                    break;

                case "ConstrInstrument":
                    retVal = CalculateConstructionUnitRateWeight(DataItem.ConstructionManhoursInstruments, DataItem.ConstructionLabourUnitRateInstruments, qunid);
                    break;

                case "ConstrOthers":
                    retVal = CalculateConstructionUnitRateWeight(DataItem.ConstructionManhoursOthers, DataItem.ConstructionLabourUnitRateOthers, qunid);
                    break;


                // NB:  SubTotalMinusICAndContingency, SubTotalMinusContingency have no unit rate.
                // as a result this switch may be bypassed entirely.

                #endregion


                #region Design & project management

                case "Design":
                    retVal = CostRegional.GetItem(DataItem.DesignUnitRate, QUnitID.Man_time_Man_hours);
                    break;

                case "ProjMan":
                    retVal = CostRegional.GetItem(DataItem.ProjectManagementUnitRate, QUnitID.Man_time_Man_hours);
                    break;

                #endregion
            }// switch (name)...
            return retVal;
        }

        /// <summary>
        /// Calculate the cost information for stuff that doesn't have drivers.
        /// </summary>
        ///<param name="name">Name of cost item to calculate.</param>
        /// <returns>Cost of uncalculatable item.</returns>
        private double GetCostOnly(string name)
        {
            // Only EqpConComm is handled; any other name costs 0.
            double retVal = 0;
            switch (name)
            {
                case "EqpConComm":
                    // Determine control and communication fees based on inputs.
                    {
                        // Control and communications is always required, so no null check is made
                        // before reading its methods.
                        LngLiquefactionOnshoreControlAndCommunications CACSub = ControlAndCommunications;

                        // These defaults apply when the control method matches none of the three
                        // cases: the same item and medium rows that Conventional uses.
                        DataItem dataItemControll = DataItem.PlantCostAutoHighIntegration;
                        int rowMin = (int)tblRtfOnLoadControlTypeMin.Medium;
                        int rowMax = (int)tblRtfOnLoadControlTypeMax.Medium;

                        switch (CACSub.ControlMethod)
                        {
                            case ControlType.Distributed:
                                dataItemControll = DataItem.PlantCostProcessControlHigh;
                                rowMin = (int)tblRtfOnLoadControlTypeMin.Low;
                                rowMax = (int)tblRtfOnLoadControlTypeMax.Low;
                                break;

                            case ControlType.Conventional:
                                dataItemControll = DataItem.PlantCostAutoHighIntegration;
                                rowMin = (int)tblRtfOnLoadControlTypeMin.Medium;
                                rowMax = (int)tblRtfOnLoadControlTypeMax.Medium;
                                break;

                            case ControlType.Basic:
                                dataItemControll = DataItem.PlantCostManual;
                                rowMin = (int)tblRtfOnLoadControlTypeMin.Low;
                                rowMax = (int)tblRtfOnLoadControlTypeMax.Low;
                                break;
                        }

                        double costControlsAvailability = 0;
                        // The table input is fixed at 0 and read between the chosen minimum and
                        // maximum rows, so only the control type changes the result.
                        double costControl = CostRegional.GetItemFromTable<int>(dataItemControll, costControlsAvailability, rowMin, QUnitID.Dimensionless_Dimensionless, rowMax, QUnitID.Dimensionless_Dimensionless);

                        // ------ 

                        DataItem dataItemCommunications = DataItem.PlantCostCommsDataLink;
                        switch (CACSub.CommunicationMethod)
                        {
                            case CommunicationType.DataLink:
                                dataItemCommunications = DataItem.PlantCostCommsDataLink;
                                break;

                            case CommunicationType.LandLine:
                                dataItemCommunications = DataItem.PlantCostCommsLand;
                                break;

                            case CommunicationType.Satellite:
                                dataItemCommunications = DataItem.PlantCostCommsSatellite;
                                break;

                            default:
                                // An unknown communication method throws rather than falling back
                                // to a default.
                                throw new ArgumentOutOfRangeException("CommunicationMethod", CACSub.CommunicationMethod, "Unknown communication method in LngLiquefactionOnshore.GetCostOnly.");
                        }

                        double costCommunications = CostRegional.GetItem(dataItemCommunications, QUnitID.Dimensionless_Dimensionless);

                        // For example a control price of 800,000 and a communications price of
                        // 150,000 give 950,000.
                        retVal = costControl + costCommunications;
                        break;
                    }
            }// switch (name)...
            return retVal;
        }

        /// <summary>
        /// Calculate the percentage-based cost values.
        /// </summary>
        private double GetPercentage(string name)
        {
            // Values are percentages such as 5 for 5%; CostLineItem divides by 100 when applying
            // them. Names with no case return 0.
            double retVal = 0;
            switch (name)
            {
                #region Equipment
                case "EqpFreight":
                    // Freight on equipment depends on whether the equipment is procured in the project's region.
                    {
                        DataItem dataItem = DataItem.FreightEquipmentImported;

                        // Equipment procured in the adapter's region takes local freight;
                        // otherwise the imported freight item applies.
                        if (this.IsCostCentreProcuredInRegion(this._Adapter.Region, CostCentresOnshore.CostCentreOnshoreEquipment))
                        {
                            dataItem = DataItem.FreightEquipmentLocal;
                        }

                        retVal = CostRegional.GetItem(dataItem);
                    }
                    break;
                #endregion


                #region Materials
                case "MatFreight":
                    // Freight on Basic Materials depends on the location of Fabrication yard (fabYardLoc) and
                    // the location of the project (regionalLoc)
                    {
                        DataItem dataItem = DataItem.FreightFabYardUk;

                        // When materials are procured in the adapter's region the NonUk
                        // fabrication yard item is read; otherwise the Uk item.
                        if (this.IsCostCentreProcuredInRegion(this._Adapter.Region, CostCentresOnshore.CostCentreOnshoreMaterials))
                        {
                            dataItem = DataItem.FreightFabYardNonUk;
                        }

                        retVal = CostRegional.GetItem(dataItem);
                    }
                    break;
                #endregion


                #region Prefabrication

                case "PfbLoadOut":
                    retVal = CostRegional.GetItem(DataItem.PrefabricationLoadOut);
                    break;

                #endregion


                #region Insurance & Certification

                case "ICInsurance":
                    retVal = CostRegional.GetItem(DataItem.InsuranceCost);
                    break;

                case "ICCertification":
                    retVal = CostRegional.GetItem(DataItem.CertificationCost);
                    break;

                #endregion


                #region Contingency

                case "Contingency":
                    // Contingency comes from the project's contingency object, evaluated against
                    // the regional cost database.
                    retVal = ProjectContingency().Calculate(CostRegional, DataItem.Contingency);
                    break;

                #endregion
            }// switch (name)...
            return retVal;
        }

        /// <summary>
        /// Gets the total equipment weight for liquefaction. (No adjust for prefab etc.)
        /// </summary>
        /// <param name="qunid">The unit.</param>
        /// <returns></returns>
        private double GetTotalEquipmentWeight(QUnitID qunid)
        {
            // Full equipment weight without prefabrication adjustment: marine arms, metering,
            // process utilities, control and communications, and the three power rows. Used only
            // for the winterised steelwork allowance.
            double retVal = 0;

            // Equipment from the marine infrastructure.
            if (MarineInfrastructure != null)
            {
                // Arm weights come from the subcomponent in tonnes, since the arm rows themselves
                // hold counts rather than weights.
                double armTotalWt_Te = MarineInfrastructure.LoadingArmsWeightTe + MarineInfrastructure.VapourReturnArmsWeightTe;

                double armTotalWt_userWt = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge).Convert(QUnitID.Mass_Tonnes, qunid, armTotalWt_Te);

                retVal += armTotalWt_userWt;
            }

            // Gather weights from cost sheet.
            retVal += GetQuantityFromCostSheet("EqpLngMeter", qunid);
            retVal += GetQuantityFromCostSheet("Process utilities", qunid);

            LngLiquefactionOnshoreControlAndCommunications ccSub = ControlAndCommunications;
            // Control and communications weights come straight from the subcomponent in tonnes,
            // because its cost row is cost-only and has no quantity; no null check is made as the
            // subcomponent is always required.
            double controlWeight_te = ccSub.ControlWeightTe + ccSub.CommunicationsWeightTe;   // All in tonnes.
            QUnitCategory qunCat = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge);
            retVal += qunCat.Convert(QUnitID.Mass_Tonnes, qunid, controlWeight_te);

            retVal += GetQuantityFromCostSheet("EqpPowerGeneration", qunid);
            retVal += GetQuantityFromCostSheet("EqpPowerDistribution", qunid);
            retVal += GetQuantityFromCostSheet("EqpPowerEmergency", qunid);

            return retVal;
        }

        /// <summary>
        /// Get the total material weight for liquefaction except LNG flowline costs.
        /// </summary>
        /// <param name="qunid">The return unit.</param>
        /// <returns>Weights.</returns>
        private double GetTotalMaterialWeight(QUnitID qunid)
        {
            double retVal = 0;
            retVal += GetQuantityFromCostSheet("MatSteelwork", qunid);
            retVal += GetQuantityFromCostSheet("MatPipingCryo", qunid);
            retVal += GetQuantityFromCostSheet("MatPiping", qunid);
            retVal += GetQuantityFromCostSheet("MatElectrical", qunid);
            retVal += GetQuantityFromCostSheet("MatInstrument", qunid);
            retVal += GetQuantityFromCostSheet("MatOthers", qunid);

            return retVal;
        }

        /// <summary>
        /// Get the quanity of the specified line item from the cost sheet.
        /// </summary>
        /// <param name="costSheetLineItem">Name of line item.</param>
        /// <param name="qunid">Quan unit ID.</param>
        /// <returns></returns>
        private double GetQuantityFromCostSheet(string costSheetLineItem, QUnitID qunid)
        {
            // A thin wrapper over GetCostValueQuantity: reads the quantity already stored on the
            // named row, in qunid.
            return GetCostValueQuantity(costSheetLineItem, qunid);
        }


        #region Liquefaction cost functions based on Cost Regional DB


        /// <summary>
        /// Calculates the LNG Tank costs.
        /// </summary>
        /// <param name="qunid">The unit id.</param>
        /// <returns></returns>
        private double CalculateLngStorageUnitRate(QUnitID qunid)
        {
            if (LngStorage != null)
            {
                // Zero storage capacity returns 0 before the per-tank division below.
                if (LngStorage.TotalLngStorageCapacity(QUnitID.Liquid_volume_Cubic_metre) == 0)
                {
                    return 0;
                }

                LngStorage.LngContainmentTankType tankType = LngStorage.ContainmentType();
                int numberOfTanks = LngStorage.NumberOfTanks();
                // For example 320,000 m3 in 2 tanks gives 160,000 m3 per tank, which is the value
                // looked up in the cost table.
                double volPerTank = LngStorage.TotalTankVolume(QUnitID.Liquid_volume_Cubic_metre) / numberOfTanks;

                // These defaults cover a containment type that matches none of the cases.
                DataItem costLngTankUnitRate_10001201_Unitless = DataItem.CostLngTank9Ni;
                int minTotalVolume_10001201_Unitless = 10001201;
                int maxTotalVolume_10001201_Unitless = 10001231;
                // Each containment type has its own cost item and its own minimum and maximum rows
                // in the storage table.
                switch (tankType)
                {
                    case LngStorage.LngContainmentTankType.Ni9Wall:
                        costLngTankUnitRate_10001201_Unitless = DataItem.CostLngTank9Ni;
                        minTotalVolume_10001201_Unitless = (int)tblRtfOnLoadLngStorageMinMax.CostLngTank9Ni01_MinTotalVolumeCubicMeters;
                        maxTotalVolume_10001201_Unitless = (int)tblRtfOnLoadLngStorageMinMax.CostLngTank9Ni31_MaxTotalVolumeCubicMeters;
                        break;

                    case LngStorage.LngContainmentTankType.Ni36Wall:
                        costLngTankUnitRate_10001201_Unitless = DataItem.CostLngTank36Ni;
                        minTotalVolume_10001201_Unitless = (int)tblRtfOnLoadLngStorageMinMax.CostLngTank36Ni01_MinTotalVolumeCubicMeters;
                        maxTotalVolume_10001201_Unitless = (int)tblRtfOnLoadLngStorageMinMax.CostLngTank36Ni31_MaxTotalVolumeCubicMeters;
                        break;

                    case LngStorage.LngContainmentTankType.MembranePrestressed:
                        costLngTankUnitRate_10001201_Unitless = DataItem.CostLngTank3GMembranePrestressed;
                        minTotalVolume_10001201_Unitless = (int)tblRtfOnLoadLngStorageMinMax.CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters;
                        maxTotalVolume_10001201_Unitless = (int)tblRtfOnLoadLngStorageMinMax.CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters;
                        break;

                    case LngStorage.LngContainmentTankType.MembraneSelfSupporting:
                        costLngTankUnitRate_10001201_Unitless = DataItem.CostLngTank3GMembraneSelfSupporting;
                        minTotalVolume_10001201_Unitless = (int)tblRtfOnLoadLngStorageMinMax.CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters;
                        maxTotalVolume_10001201_Unitless = (int)tblRtfOnLoadLngStorageMinMax.CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters;
                        break;
                }

                // The rate is looked up by per-tank volume in cubic metres and returned per unit
                // of qunid.
                return CostRegional.GetItemFromTable<int>(
                    costLngTankUnitRate_10001201_Unitless,
                    volPerTank,
                    minTotalVolume_10001201_Unitless,
                    QUnitID.Liquid_volume_Cubic_metre,
                    maxTotalVolume_10001201_Unitless,
                    qunid);
            }

            return 0;
        }


        /// <summary>
        /// Calculates the loading arms unit cost.
        /// </summary>
        /// <returns>Item unit cost</returns>
        private double CalculateLoadingArmUnitRate()
        {
            // Loading arms read the LoadingArm01_Low column of the marine arms table.
            return CalculateMarineArmUnitRate(tblRtfOnLoadVapourArms.LoadingArm01_Low);
        }

        /// <summary>
        /// Calculates the vapour return arms unit cost.
        /// </summary>
        /// <returns>Item unit cost.</returns>
        private double CalculateVapourReturnArmUnitRate()
        {
            // Vapour return arms read the LoadingArm31_High column of the same table.
            return CalculateMarineArmUnitRate(tblRtfOnLoadVapourArms.LoadingArm31_High);
        }

        /// <summary>
        /// Calculate marine arm (loading/vapour) item cost.
        /// </summary>
        /// <param name="CostDataColumn">Where to find the data for a particular line.</param>
        /// <returns>Item unit cost.</returns>
        private double CalculateMarineArmUnitRate(tblRtfOnLoadVapourArms CostDataColumn)
        {
            // Without marine infrastructure the table is read at an arm size of 0 inches.
            double armSize_in = 0;

            if (MarineInfrastructure != null)
            {
                armSize_in = MarineInfrastructure.ArmDiameter_in;
            }

            // Looked up by arm diameter in inches; the result is a dimensionless price per arm.
            return CostRegional.GetItemFromTable<int>(
                DataItem.CostMarineUnitRates,
                armSize_in,
                (int)tblRtfOnLoadVapourArms.SizeInches01_Min,
                QUnitID.Length_Inches,
                (int)CostDataColumn,
                QUnitID.Dimensionless_Dimensionless);

        }

        /// <summary>
        /// Calculates the LNG Metering unit rate.
        /// </summary>
        /// <param name="qunid">The unit id.</param>
        /// <returns></returns>
        private double CalculateLngMeteringUnitRate(QUnitID qunid)
        {
            // A plain regional read in the row's mass unit.
            return CostRegional.GetItem(DataItem.CostLngMetering, qunid);
        }


        /// <summary>
        /// Calculate the unit rate of the LNG flowline.  This unit rate accounts for shipment of
        /// pipelines from overseas fabricators plus foundations/trench plus the weight of the
        /// pipelines themselves.
        /// </summary>
        /// <param name="qunid">Unit length.</param>
        /// <returns>Unit rate flowline.</returns>
        private double GetLngFlowlineMaterialUnitRate(QUnitID qunid)
        {
            // Calculate flowline weight.
            int numflow_nu;
            double len_km;
            double dia_in;
            double OD_mm;
            double wall_mm;
            double weight_te;

            if (MarineInfrastructure != null)
            {
                int numflowPerBerth_nu = MarineInfrastructure.NumberOfFlowlinesPerBerth.ToInt();

                int numberOfBerths_nu = MarineInfrastructure.NumberOfBerths.ToInt();

                // The total flowline count is flowlines per berth times berths, for example 2 × 2
                // = 4.
                numflow_nu = numflowPerBerth_nu * numberOfBerths_nu;

                // Length in kilometres across all flowlines: for example 300 m × 4 / 1000 = 1.2
                // km.
                len_km = MarineInfrastructure.FlowlineLength.ToDouble(QUnitID.Length_Metres) * numflow_nu / 1000;

                dia_in = MarineInfrastructure.FlowlineDiameterInch;

                OD_mm = MarineInfrastructure.FlowlineOuterDiameter.ToDouble(QUnitID.Length_Inches);

                wall_mm = MarineInfrastructure.FlowlineWallThickness.ToDouble(QUnitID.Length_Inches);

                Material material = (Material)MarineInfrastructure.FlowlineMaterial.ToInt();

                double claddingThicknessIn = MaterialProperties.GetCladdingThicknessIn(material);

                // The weight in tonnes comes from outer diameter, wall thickness, material
                // cladding thickness, total length and material.
                weight_te = Weight.Calculate(OD_mm, wall_mm, claddingThicknessIn, len_km, false, material);
            }
            else
            {
                // Without marine infrastructure every input is zero, so the length guard below
                // returns a rate of 0.
                numflow_nu = 0;

                len_km = 0;

                dia_in = 0;

                OD_mm = 0;

                wall_mm = 0;

                weight_te = 0;
            }

            // The weight-based rate is read by diameter between the table's minimum and maximum
            // diameter rows.
            double rate_PipelineBulkCost_CostPerUserWeightPerInch = CostRegional.GetItemFromTable<int>(
                DataItem.CostFlowlinesMaterialCost,
                dia_in,
                (int)tblRtfOnLoadFlowLineMinMax.Material01_MinInchesDiameter,
                QUnitID.Length_Inches,
                (int)tblRtfOnLoadFlowLineMinMax.Material31_MaxInchDiameter,
                QUnitID.Mass_Tonnes);

            double sectionCostMaterial_usrWt = weight_te * rate_PipelineBulkCost_CostPerUserWeightPerInch;

            // The length-based rate is read by diameter from the table's length cost column, per
            // kilometre.
            double rate_PipelineLengthCost_CostPerKm = CostRegional.GetItemFromTable<int>(
                DataItem.CostFlowlinesMaterialCost,
                dia_in,
                (int)tblRtfOnLoadFlowLineMinMax.Material01_MinInchesDiameter,
                QUnitID.Length_Inches,
                (int)tblRtfOnLoadFlowLineMinMax.LengthCostRate16_CostPerMeter,
                QUnitID.Length_Kilometres);

            double sectionCostLength_cost = len_km * rate_PipelineLengthCost_CostPerKm;

            double material_Cost = sectionCostMaterial_usrWt + sectionCostLength_cost;

            // Guard against div/0.
            double materialUnitRate_CostPerKm = 0;
            // Both cost parts are spread over the total length: for example 150 te at 3,000 per
            // tonne is 450,000, plus 1.2 km at 200,000 per km is 240,000, giving 690,000 / 1.2 =
            // 575,000 per km.
            if (len_km > 0)
            {
                materialUnitRate_CostPerKm = material_Cost / len_km;
            }

            // Per-kilometre rate to per-metre, for example 575,000 per km gives 575 per metre.
            double costFlowline_CostPerM = materialUnitRate_CostPerKm / 1000;

            // Converted from a rate per metre to a rate per unit of the row's medium-length unit.
            return CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.LengthMedium).ConvertUnitRate(QUnitID.Length_Metres, qunid, costFlowline_CostPerM);
        }

        /// <summary>
        /// Calculate onsite/offsite preparation costs.
        /// </summary>
        /// <param name="TimePerArea">Area corresponding to workload.</param>
        /// <param name="CostPerArea">Area corresponding to cost per area.</param>
        /// <param name="qunid">Output area as.</param>
        /// <returns></returns>
        private double CalculateSitePreparationUnitRateArea(DataItem TimePerArea, DataItem CostPerArea, QUnitID qunid)
        {
            // Rate per square metre is manhours per square metre times the labour rate, with the
            // labour rate scaled by the terrain labour factor and the site preparation manhour
            // factor; for example 0.5 × 40 × 1.2 × 1.1 = 26.4 per square metre.
            double onshore_HrPerM2 = CostRegional.GetItem(TimePerArea, QUnitID.Man_time_per_area_Man_time_per_square_metre);

            double onshore_UserWtPerM2 = CostRegional.GetItem(CostPerArea, QUnitID.Area_Square_metre);

            // Terrain is read from the stored qualifier, as set from the adapter in the last
            // technical pass.
            TerrainType terrain = Terrain;

            // Adjust for Terrain.
            onshore_UserWtPerM2 *= GetConstructionLabourFactor(terrain);

            // Adjust for site preparation manhours.
            onshore_UserWtPerM2 *= GetSitePreparationManhourFactor(terrain);

            double totalCostOfConstruction_UserWtPerM2 = onshore_HrPerM2 * onshore_UserWtPerM2;

            return CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.AreaMedium).ConvertUnitRate(QUnitID.Area_Square_metre, qunid, totalCostOfConstruction_UserWtPerM2);
        }

        /// <summary>
        /// Calculate civils cost.
        /// </summary>
        /// <param name="qunid">Area output as.</param>
        /// <returns></returns>
        private double CalculateCivilsUnitRate(QUnitID qunid)
        {
            double retVal = 0;

            // Civils is read without a null check because it is always required.
            LngLiquefactionOnshoreCivils CivilsSub = Civils;
            QProperties sepProperties = ((IQTechnicalEngine)CivilsSub).Properties;

            double totalPlotArea_m2 = sepProperties["TotalPlotArea"].ToDouble(qunid);
            if (totalPlotArea_m2 > 0)
            {
                // The road rate applies to both the paved and the cement parts of the plot below.
                double costPerAreaRoads = CalculateConstructionUnitRateArea(DataItem.ConstructionManhourUnitsCivilsRoads, DataItem.CostCivilUnitRoads, qunid);

                double foundationsArea_m2 = sepProperties["TotalFoundationsArea"].ToDouble(qunid);

                double vehAccessArea_m2 = sepProperties["VehicularAccessArea"].ToDouble(qunid);

                double buildingsArea_m2 = sepProperties["BuildingsArea"].ToDouble(qunid);

                double totalPavedArea_m2 = totalPlotArea_m2 - (foundationsArea_m2 + vehAccessArea_m2 + buildingsArea_m2);

                double totalCementSubareaArea_m2 = totalPlotArea_m2 - totalPavedArea_m2;

                double costPerAreaSubstructure = CalculateConstructionUnitRateArea(DataItem.ConstructionManhourUnitsCivilsFoundations, DataItem.CostCivilUnitFoundations, qunid);

                double costPerAreaVehicleAccess = CalculateConstructionUnitRateArea(DataItem.ConstructionManhourUnitsCivilsVehicleAccess, DataItem.CostCivilUnitVehicleAccess, qunid);

                double costPerAreaBuildings = CalculateConstructionUnitRateArea(DataItem.ConstructionManhourUnitsCivilsBuildings, DataItem.CostCivilUnitBuildings, qunid);

                double totalCivils =  // None the paved area from the total any more .
                                foundationsArea_m2 * costPerAreaSubstructure +
                                vehAccessArea_m2 * costPerAreaVehicleAccess +
                                buildingsArea_m2 * costPerAreaBuildings;

                // Add on winter construction adjustment where applicable.
                double foundationConstructionWinterAdjustment = 1;

                if (_qPropTE["Winterisation_Foundations"].ToBoolean())
                {
                    // Construction uses its own foundation winterisation factor, distinct from the
                    // one used for the civils material rate.
                    foundationConstructionWinterAdjustment = TechRegional.GetItem(DataItem.WinterisationFactorCivilFoundation, QUnitID.Dimensionless_Dimensionless);
                }

                // The weighted average 
                retVal = (totalCivils
                                              + totalPavedArea_m2 * costPerAreaRoads * foundationConstructionWinterAdjustment // Add the paved area with the foundation adj to the cost.
                                              + totalCementSubareaArea_m2 * costPerAreaRoads // And the non-foundation area. Continue on to the divisor.
                                      ) / totalPlotArea_m2;
            }

            return retVal;
        }

        /// <summary>
        /// Calculate construction unit rate in area units.
        /// NOT to be used for: site preparation.
        /// </summary>
        /// <param name="TimePerArea"></param>
        /// <param name="CostPerArea"></param>
        /// <param name="qunid"></param>
        /// <returns>Unit rate.</returns>
        private double CalculateConstructionUnitRateArea(DataItem TimePerArea, DataItem CostPerArea, QUnitID qunid)
        {
            // Manhours per square metre times a labour rate scaled by the terrain labour and
            // construction manhour factors; for example 0.2 × 50 × 1.1 × 1.2 = 13.2 per square
            // metre.
            double manhours_HrPerM2 = CostRegional.GetItem(TimePerArea, QUnitID.Man_time_per_area_Man_time_per_square_metre);

            double labourRate_costPerM2 = CostRegional.GetItem(CostPerArea, QUnitID.Area_Square_metre);

            TerrainType terrain = Terrain;

            // Terrain
            labourRate_costPerM2 *= GetConstructionLabourFactor(terrain);

            // Level of prefab.
            labourRate_costPerM2 *= GetConstructionManhourFactor(terrain);

            double totalCostOfConstruction_CostPerM2 = manhours_HrPerM2 * labourRate_costPerM2;

            return CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.AreaMedium).ConvertUnitRate(QUnitID.Area_Square_metre, qunid, totalCostOfConstruction_CostPerM2);
        }

        /// <summary>
        /// Calculate construction unit rate with volume as workload unit.
        /// </summary>
        /// <param name="TimePerVolume"></param>
        /// <param name="CostPerVolume"></param>
        /// <param name="qunid"></param>
        /// <returns>Unit rate.</returns>
        private double CalculateConstructionUnitRateVolume(DataItem TimePerVolume, DataItem CostPerVolume, QUnitID qunid)
        {
            // Same structure as the area rate, per cubic metre, converted into the liquid-volume
            // unit of the tank rows.
            double time_hrPerM3 = CostRegional.GetItem(TimePerVolume, QUnitID.Man_time_per_volume_Man_time_per_cubic_metre);

            double labourRate_costPerM3 = CostRegional.GetItem(CostPerVolume, QUnitID.Volume_Cubic_metre);
            TerrainType terrain = Terrain;

            //terrain
            labourRate_costPerM3 *= GetConstructionLabourFactor(terrain);

            //level of prefab
            labourRate_costPerM3 *= GetConstructionManhourFactor(terrain);

            double totalCostOfLabour_CostPerM3 = time_hrPerM3 * labourRate_costPerM3;

            return CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.LiquidVolume).ConvertUnitRate(QUnitID.Liquid_volume_Cubic_metre, qunid, totalCostOfLabour_CostPerM3);
        }

        /// <summary>
        /// Calculate construction unit rate with weight as workload unit.
        /// </summary>
        /// <param name="TimePerWeight"></param>
        /// <param name="CostPerWeight"></param>
        /// <param name="qunid"></param>
        /// <returns>Unit rate.</returns>
        private double CalculateConstructionUnitRateWeight(DataItem TimePerWeight, DataItem CostPerWeight, QUnitID qunid)
        {
            // Manhours per tonne times a labour rate scaled by both terrain factors; for example
            // 20 × 50 × 1.1 × 1.2 = 1,320 per tonne.
            double time_hrPerTe = CostRegional.GetItem(TimePerWeight, QUnitID.Man_time_per_mass_Man_hours_per_tonne);

            double labourRate_costPerTe = CostRegional.GetItem(CostPerWeight, QUnitID.Mass_Tonnes);
            TerrainType terrain = Terrain;

            //terrain
            labourRate_costPerTe *= GetConstructionLabourFactor(terrain);

            //level of prefab
            labourRate_costPerTe *= GetConstructionManhourFactor(terrain);

            double totalCostOfConstruction_CostPerTe = time_hrPerTe * labourRate_costPerTe;

            return CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge).ConvertUnitRate(QUnitID.Mass_Tonnes, qunid, totalCostOfConstruction_CostPerTe);
        }

        /// <summary>
        /// Calculate construction unit rate with length as workload unit.
        /// </summary>
        /// <param name="TimePerLength"></param>
        /// <param name="CostPerLength"></param>
        /// <param name="qunid"></param>
        /// <returns>Unit rate.</returns>
        private double CalculateConstructionUnitRateLength(DataItem TimePerLength, DataItem CostPerLength, QUnitID qunid)
        {
            // Same structure per metre; used for slipway and breakwater.
            double laborTime_hrPerM = CostRegional.GetItem(TimePerLength, QUnitID.Man_time_per_length_Man_hours_per_metre);

            double labourRate_costPerM = CostRegional.GetItem(CostPerLength, QUnitID.Length_Metres);
            TerrainType terrain = Terrain;

            // terrain.
            labourRate_costPerM *= GetConstructionLabourFactor(terrain);

            // level of prefab.
            labourRate_costPerM *= GetConstructionManhourFactor(terrain);

            double totalCostOfConstruction_CostPerM = laborTime_hrPerM * labourRate_costPerM;

            return CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.LengthMedium).ConvertUnitRate(QUnitID.Length_Metres, qunid, totalCostOfConstruction_CostPerM);
        }

        /// <summary>
        /// The program's ordinary onshore ground classes take the plant's onshore factors.
        /// </summary>
        private static TerrainType SiteTerrain(TerrainType terrain)
        {
            // Desert, grassland, jungle and urban are folded into Onshore so the factor lookups
            // and the flowline rate have a case for them; every other terrain passes through
            // unchanged.
            return terrain == TerrainType.Desert || terrain == TerrainType.Grassland
                || terrain == TerrainType.Jungle || terrain == TerrainType.Urban
                ? TerrainType.Onshore : terrain;
        }

        /// <summary>
        /// Apply terrain adjustment to construction costs.
        /// </summary>
        /// <param name="terrain">Terrain.</param>
        /// <returns>Labour factor for the terrain.</returns>
        private double GetConstructionLabourFactor(TerrainType terrain)
        {
            // Terrains with no case after SiteTerrain keep the Transition item as the default.
            DataItem dataItem = DataItem.ConstructionFactorTransition;
            switch (SiteTerrain(terrain))
            {
                case TerrainType.Swamp:
                    // Swamp reads the Mangrove items and Mountainous reads the Rugged items in all
                    // three factor lookups.
                    dataItem = DataItem.ConstructionFactorMangrove;
                    break;

                case TerrainType.Marine:
                    dataItem = DataItem.ConstructionFactorMarine;
                    break;

                case TerrainType.Transition:
                    dataItem = DataItem.ConstructionFactorTransition;
                    break;

                case TerrainType.InPolarIce:
                    dataItem = DataItem.ConstructionFactorInPolarIce;
                    break;

                case TerrainType.Mountainous:
                    dataItem = DataItem.ConstructionFactorRugged;
                    break;

                case TerrainType.Onshore:
                    dataItem = DataItem.ConstructionFactorOnshore;
                    break;

                case TerrainType.ArcticTundra:
                    dataItem = DataItem.ConstructionFactorArctic;
                    break;
            }

            // Read without a unit and used as a plain multiplier on the labour rate.
            return CostRegional.GetItem(dataItem);
        }

        /// <summary>
        /// Apply terrain adjustment to site prep manhours.
        /// </summary>
        /// <param name="terrain">Terrain.</param>
        /// <returns>Site preparation manhour factor for the terrain.</returns>
        private double GetSitePreparationManhourFactor(TerrainType terrain)
        {
            // Terrains with no case keep the Transition manhour item as the default.
            DataItem dataItem = DataItem.ConstructionManhourUnitsFactorTransition;
            switch (SiteTerrain(terrain))
            {
                case TerrainType.Swamp:
                    dataItem = DataItem.ConstructionManhourUnitsFactorMangrove;
                    break;

                case TerrainType.Marine:
                    dataItem = DataItem.ConstructionManhourUnitsFactorMarine;
                    break;

                case TerrainType.Transition:
                    dataItem = DataItem.ConstructionManhourUnitsFactorTransition;
                    break;

                case TerrainType.InPolarIce:
                    dataItem = DataItem.ConstructionManhourUnitsFactorInPolarIce;
                    break;

                case TerrainType.Mountainous:
                    dataItem = DataItem.ConstructionManhourUnitsFactorRugged;
                    break;

                case TerrainType.Onshore:
                    dataItem = DataItem.ConstructionManhourUnitsFactorOnshore;
                    break;

                case TerrainType.ArcticTundra:
                    dataItem = DataItem.ConstructionManhourUnitsFactorArctic;
                    break;
            }
            return CostRegional.GetItem(dataItem);
        }

        /// <summary>
        /// Get construction manhour factors based on chosen terrain.
        /// </summary>
        /// <param name="terrain">Terrain.</param>
        /// <returns>Construction manhour factor for the terrain.</returns>
        private double GetConstructionManhourFactor(TerrainType terrain)
        {
            // Terrains with no case keep the Transition time factor as the default.
            DataItem dataItem = DataItem.TimeFactorTransition;
            switch (SiteTerrain(terrain))
            {
                case TerrainType.Swamp:
                    dataItem = DataItem.TimeFactorMangrove;
                    break;

                case TerrainType.Marine:
                    dataItem = DataItem.TimeFactorMarine;
                    break;

                case TerrainType.Transition:
                    dataItem = DataItem.TimeFactorTransition;
                    break;

                case TerrainType.InPolarIce:
                    dataItem = DataItem.TimeFactorInPolarIce;
                    break;

                case TerrainType.Mountainous:
                    dataItem = DataItem.TimeFactorRugged;
                    break;

                case TerrainType.Onshore:
                    dataItem = DataItem.TimeFactorOnshore;
                    break;

                case TerrainType.ArcticTundra:
                    dataItem = DataItem.TimeFactorArctic;
                    break;
            }
            return CostRegional.GetItem(dataItem);
        }

        /// <summary>
        /// Calculates the dredging unit rate.
        /// </summary>
        /// <param name="qunid">The unit id.</param>
        /// <returns></returns>
        private double CalculateDredgingUnitRate(QUnitID qunid)
        {
            double retVal = 0;
            if (MarineInfrastructure != null)
            {
                // Remote disposal takes the remote dredging rate, otherwise the local rate; 0
                // without marine infrastructure.
                if (MarineInfrastructure.RemoteDisposal)
                {
                    retVal = CostRegional.GetItem(DataItem.ConstructionMarineDredgeRemote, qunid);
                }
                else
                {
                    retVal = CostRegional.GetItem(DataItem.ConstructionMarineDredgeLocal, qunid);
                }
            }

            return retVal;
        }


        /// <summary>
        /// Reads a flowline construction rate from a terrain-specific data item and row pair, keyed
        /// by flowline diameter in inches, and returns the table value in days as the rate.
        /// </summary>
        private double CalculateConstructionLngFlowlinesUnitRate(QUnitID qunid)
        {
            double OD_in = 0;
            MarineInfrastructure mrinfr = MarineInfrastructure;
            if (mrinfr != null)
            {
                // The diameter stays 0 inches without marine infrastructure.
                OD_in = mrinfr.FlowlineDiameterInch;
            }

            DataItem dataItem;
            int rowMin;
            int rowMax;

            // The terrain after SiteTerrain picks both the data item and the row pair; Marine and
            // Swamp share the same rows.
            switch (SiteTerrain(((IOnshoreComponent)this).Terrain))
            {
                case TerrainType.ArcticTundra:
                    dataItem = DataItem.ConstructionManhourUnitsLngFlowlineArctic;
                    rowMin = (int)tblRtfOnLoadFlowlineOnOffBerth.Time01_MinODInches;
                    rowMax = (int)tblRtfOnLoadFlowlineOnOffBerth.Time19_MaxODInches;
                    break;

                case TerrainType.Mountainous:
                    dataItem = DataItem.ConstructionManhourUnitsLngFlowlineRugged;
                    rowMin = (int)tblRtfOnLoadFlowlineOnOffBerth.Time02_MinODInches;
                    rowMax = (int)tblRtfOnLoadFlowlineOnOffBerth.Time20_MaxODInches;
                    break;

                case TerrainType.InPolarIce:
                    dataItem = DataItem.ConstructionManhourUnitsLngFlowlineInPolarIce;
                    rowMin = (int)tblRtfOnLoadFlowlineOnOffBerth.Time03_MinODInches;
                    rowMax = (int)tblRtfOnLoadFlowlineOnOffBerth.Time21_MaxODInches;
                    break;

                case TerrainType.Marine:
                    dataItem =
                    DataItem.ConstructionManhourUnitsLngFlowlineMarine;
                    rowMin = (int)tblRtfOnLoadFlowlineOnOffBerth.Time04_MinODInches;
                    rowMax = (int)tblRtfOnLoadFlowlineOnOffBerth.Time22_MaxODInches;
                    break;

                case TerrainType.Swamp:
                    dataItem = DataItem.ConstructionManhourUnitsLngFlowlineMangrove;
                    rowMin = (int)tblRtfOnLoadFlowlineOnOffBerth.Time04_MinODInches;
                    rowMax = (int)tblRtfOnLoadFlowlineOnOffBerth.Time22_MaxODInches;
                    break;

                case TerrainType.Onshore:
                    dataItem = DataItem.ConstructionManhourUnitsLngFlowlineOnshore;
                    rowMin = (int)tblRtfOnLoadFlowlineOnOffBerth.Time06_MinODInches;
                    rowMax = (int)tblRtfOnLoadFlowlineOnOffBerth.Time24_MaxODInches;
                    break;

                case TerrainType.Transition:
                    dataItem = DataItem.ConstructionManhourUnitsLngFlowlineTransition;
                    rowMin = (int)tblRtfOnLoadFlowlineOnOffBerth.Time07_MinODInches;
                    rowMax = (int)tblRtfOnLoadFlowlineOnOffBerth.Time25_MaxODInches;
                    break;

                default:
                    // Any other terrain throws, including terrains SiteTerrain passes through
                    // unchanged but that have no case here.
                    throw new ArgumentOutOfRangeException("Terrain", ((IOnshoreComponent)this).Terrain, "Unknown terrain type calculating LNG flowline construction unit rate.");
            }

            return CostRegional.GetItemFromTable<int>(dataItem,
                OD_in,
                rowMin,
                QUnitID.Length_Inches,
                rowMax,
                QUnitID.Time_Days);
        }

        /// <summary>
        /// Calculate prefabrication unit rates, accounting for change in times and cost
        /// for shore- vs. marine- controlled prefabs.
        /// </summary>
        /// <param name="CostValue">Line item name of unit rate waiting to be calculated.</param>
        /// <param name="qunid">QUnitID to convert to.</param>
        /// <returns>Unit rate for costing sheet.</returns>
        private double CalculatePrefabUnitRate(string CostValue, QUnitID qunid)
        {
            // The rate per tonne is manhours per tonne times the labour rate per manhour, for
            // example 40 × 60 = 2,400 per tonne, then converted to the row unit.
            double time_hrPerTe = CalculatePrefabManHourPerTonne(CostValue);

            double labourRate_costPerMh = CalculatePrefabLabourRatePerManHour(CostValue);

            return CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge).ConvertUnitRate(QUnitID.Mass_Tonnes, qunid, time_hrPerTe * labourRate_costPerMh);
        }

        /// <summary>
        /// Get manhours per tonne of product being worked on.
        /// </summary>
        /// <param name="CostValue">Cost item.</param>
        /// <returns>Manhours per tonne.</returns>
        private double CalculatePrefabManHourPerTonne(string CostValue)
        {
            // Each prefabrication row has its own manhours item; an unknown name throws.
            DataItem dataItem;
            switch (CostValue)
            {
                case "PfbEquip":
                    dataItem = DataItem.PrefabricationManHourPerTonneEquipment;
                    break;

                case "PfbSteel":
                    dataItem = DataItem.PrefabricationManHourPerTonneSteel;
                    break;

                case "PfbPipeCryo":
                    dataItem = DataItem.PrefabricationManhourPerUserTonnePipingCryogenic;
                    break;

                case "PfbPipe":
                    dataItem = DataItem.PrefabricationManHourPerTonnePiping;
                    break;

                case "PfbElec":
                    dataItem = DataItem.PrefabricationManHourPerTonneElectrical;
                    break;

                case "PfbInstrument":
                    dataItem = DataItem.PrefabricationManHourPerTonneInstruments;
                    break;

                case "PfbOthers":
                    dataItem = DataItem.PrefabricationManHourPerTonneOthers;
                    break;

                default:
                    throw new ArgumentOutOfRangeException("CostValue", CostValue, "Unknown item in CalculatePrefabTimePerTonne.");
            }

            return CostRegional.GetItem(dataItem, QUnitID.Man_time_per_mass_Man_hours_per_tonne);
        }

        /// <summary>
        /// Get labour rates per hour for different types of prefabrications.
        /// </summary>
        /// <param name="CostValue">Cost value name.</param>
        /// <returns>Labour rate in $/hr</returns>
        private double CalculatePrefabLabourRatePerManHour(string CostValue)
        {
            // Each prefabrication row has its own labour rate item; an unknown name throws.
            DataItem dataItem;
            switch (CostValue)
            {
                case "PfbEquip":
                    dataItem = DataItem.PrefabricationLabourRatePerManHourEquipment;
                    break;

                case "PfbSteel":
                    dataItem = DataItem.PrefabricationLabourRatePerManHourSteel;
                    break;

                case "PfbPipeCryo":
                    dataItem = DataItem.PrefabricationLabourRatePerManHourPipingCryogenic;
                    break;

                case "PfbPipe":
                    dataItem = DataItem.PrefabricationLabourRatePerManHourPiping;
                    break;

                case "PfbElec":
                    dataItem = DataItem.PrefabricationLabourRatePerManHourElectrical;
                    break;

                case "PfbInstrument":
                    dataItem = DataItem.PrefabricationLabourRatePerManHourInstruments;
                    break;

                case "PfbOthers":
                    dataItem = DataItem.PrefabricationLabourRatePerManHourOthers;
                    break;

                default:
                    throw new ArgumentOutOfRangeException("CostValue", CostValue, "Unknown item in CalculatePrefabLabourRatePerManHour.");
            }

            return CostRegional.GetItem(dataItem, QUnitID.Man_time_Man_hours);
        }

        #endregion
        #endregion

        /// <summary>
        /// Get or set the LNG onshore liquefaction situation type.
        /// </summary>
        public override SpecificType SpecificType
        {
            get
            {
                // Reading the type rewrites base.SpecificType from the Situation qualifier every
                // time, so the qualifier decides the type, and CostRegional and TechRegional
                // select their databases from it.
                if (_qPropTE["Situation"].ToInt() == (int)LngLiquefactionOnshore_BarrierAtMainTank.BarrierAtMainTank)
                {
                    base.SpecificType = SpecificType.LngLiquefactionOnshoreWithMercuryRemoval;
                }
                else
                {
                    base.SpecificType = SpecificType.LngLiqOnshore;
                }
                return base.SpecificType;
            }
            set
            {
                // Setting the type stores the matching Situation value first, so the getter
                // returns the same type afterwards.
                QValue SituationQualifier = _qPropTE["Situation"];
                switch (value)
                {
                    case SpecificType.LngLiqOnshore:
                        SituationQualifier.Parse((int)LngLiquefactionOnshore_BarrierAtMainTank.NoBarrierAtMainTank);
                        break;

                    case SpecificType.LngLiquefactionOnshoreWithMercuryRemoval:
                        SituationQualifier.Parse((int)LngLiquefactionOnshore_BarrierAtMainTank.BarrierAtMainTank);
                        break;

                    default:
                        // Only the two liquefaction types are accepted; any other throws without
                        // changing the qualifier.
                        throw new ArgumentException("Cannot change LNG liquefaction to specific type " + value.ToString());
                }

                base.SpecificType = value;
            }
        }

        /// <summary>
        /// Gets whether the liquefaction plant supports an onsite LNG-processing facilities
        /// </summary>
        public bool FunctionProcessing
        {
            get
            {
                return _qPropTE["FunctionProcessing"].ToBoolean();
            }
            set
            {
                // Only the qualifier changes; nothing is recalculated here.
                _qPropTE["FunctionProcessing"].Parse(value);
            }
        }

        /// <summary>
        /// Gets whether the liquefaction plant supports a marine infrastructure function.
        /// </summary>
        public bool FunctionMarineInfrastructure
        {
            get
            {
                return _qPropTE["FunctionMarine"].ToBoolean();
            }
            set
            {
                // The marine infrastructure subcomponent is added or removed according to this
                // flag only when the next technical pass runs CreateConfiguration.
                _qPropTE["FunctionMarine"].Parse(value);
            }
        }

        /// <summary>
        /// Gets the type of berth being used for the project.
        /// </summary>
        public int MarineInfrastructureBerthType
        {
            get
            {
                QFieldDevSubComponent Comp = MarineInfrastructure;
                if (Comp != null)
                {
                    // The berth type is read as an integer from the marine infrastructure's
                    // properties.
                    return ((Comp as IQTechnicalEngine).Properties["BerthType"]).ToInt();
                }
                else
                {
                    // Without marine infrastructure the plain berth type is reported.
                    return (int)tblOnLoadBerthType.Berth;   // Default: we do have one there.
                }

            }
        }


        /// <summary>
        /// Get the marine infrastructure subcomponent (if there is any in the field, other than 'the full monty'
        /// in which case there's exactly one).
        /// </summary>
        public MarineInfrastructure MarineInfrastructure
        {
            get
            {
                // Null when FunctionMarine was off at the last configuration, which is why marine
                // quantities and rates check for it.
                return GetSubcomponentFromType(LngLiquefactionOnshoreSubcomponent.MarineInfrastructure) as MarineInfrastructure;
            }
        }

        /// <summary>
        /// Get the LNG Storage subcomponent from within.
        /// </summary>
        public LngStorage LngStorage
        {
            get
            {
                // Null when no storage subcomponent exists; storage quantities and rates check for
                // that.
                return GetSubcomponentFromType(LngLiquefactionOnshoreSubcomponent.LngStorage) as LngStorage;
            }
        }

        /// <summary>
        /// Get the control and communications subcomponent from within.
        /// </summary>
        public LngLiquefactionOnshoreControlAndCommunications ControlAndCommunications
        {
            get
            {
                return GetSubcomponentFromType(LngLiquefactionOnshoreSubcomponent.ControlAndCommunications) as LngLiquefactionOnshoreControlAndCommunications;
            }
        }

        /// <summary>
        /// Get the utilities subcomponent from within.
        /// </summary>
        public LngLiquefactionOnshoreUtilities Utilities
        {
            get
            {
                return GetSubcomponentFromType(LngLiquefactionOnshoreSubcomponent.Utilities) as LngLiquefactionOnshoreUtilities;
            }
        }

        /// <summary>
        /// Get the power subcomponent from within.
        /// </summary>
        public LngLiquefactionOnshorePower Power
        {
            get
            {
                // Null when no power subcomponent exists; each power quantity and rate checks for
                // that.
                return GetSubcomponentFromType(LngLiquefactionOnshoreSubcomponent.Power) as LngLiquefactionOnshorePower;
            }
        }

        /// <summary>
        /// Get the civil subcomponent.
        /// </summary>
        public LngLiquefactionOnshoreCivils Civils
        {
            get
            {
                // Always present after a technical pass since civils is always required.
                return GetSubcomponentFromType(LngLiquefactionOnshoreSubcomponent.Civils) as LngLiquefactionOnshoreCivils;
            }
        }

        /// <summary>
        /// Get the Cost regional database.
        /// </summary>
        private DBReader CostRegional
        {
            get
            {
                // Resolved on every access from SpecificType, so changing the Situation qualifier
                // switches the regional cost database.
                return OnshoreAccess.Cost(this.SpecificType);
            }
        }

        /// <summary>
        /// Tech data base
        /// </summary>
        internal DBReader TechRegional
        {
            get
            {
                // Resolved on every access from SpecificType, like the cost database.
                return OnshoreAccess.Technical(this.SpecificType);
            }
        }

        /// <summary>
        /// Indicates the location of the <see cref="QFieldDevComponent"/> with respect to shore.
        /// </summary>
        public override ComponentLocationType ComponentLocation
        {
            get
            {
                return ComponentLocationType.LocationTypeOnshore;
            }
        }

        /// <summary>
        /// Determines whether the specified component is valid as a link.
        /// </summary>
        protected override bool ValidateLink(QFieldDevComponent component, LinkDirection direction)
        {
            // Inputs are accepted from the effluent treaters and the three export components;
            // outputs go to thin water treatment, sea water effluent treatment and LNG export.
            // Every other component type is rejected.
            bool retVal = false;

            if (direction == LinkDirection.INPUT)
            {
                switch (component.ComponentType)
                {
                    // Map the valid list of components that can have a link to the next
                    // component.
                    case ComponentType.AcidRainwaterEffluentTreater:
                    case ComponentType.SeaWaterEffluentTreater:
                    case ComponentType.LngLngExport:
                    case ComponentType.LngNglExport:
                    case ComponentType.LngLpgExport:
                        retVal = true;
                        break;
                }
            }
            else
            {
                switch (component.ComponentType)
                {
                    // Map the valid list of components that can have a link to the next
                    // component.
                    case ComponentType.ThinWaterTreatment:
                    case ComponentType.SeaWaterEffluentTreater:
                    case ComponentType.LngLngExport:
                        retVal = true;
                        break;
                }
            }

            return retVal;
        }

        #region IQTechnicalEngine Members

        /// <summary>
        /// Recalculate the component when a value has changed.
        /// </summary>
        void  IQTechnicalEngine.Calculate()
        {
            // A full technical pass: parses the adapter values, rebuilds the configuration and
            // recalculates the sub-project; the cost tree is neither rebuilt nor recosted.
            CalculateComponentTechnical ();
        }

        /// <summary>
        /// Get/Set the properties list of this engine object.
        /// </summary>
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
        }// QProperties IQTechnicalEngine.Properties {...}

        #endregion // IQTechnicalEngine


        #region IQCostEngine Members

        /// <summary>
        /// Calculate the component's cost.
        /// </summary>
        void IQCostEngine.Calculate()
        {
            // The reset lets the Design and ProjMan rows compute manhours afresh once in this
            // pass.
            _DesignProjMan.Reset();

            // Each top-level row is costed with the root as parent, in the order the root's
            // LineItems.Values yields them; later groups read quantities set by earlier ones.
            for (IEnumerator cvalities = _qcvalRoot.LineItems.Values.GetEnumerator(); cvalities.MoveNext(); /* Empty body*/)
            {
                QCostValue cval = (QCostValue)(cvalities.Current);
                CostLineItem(cval, _qcvalRoot);
            }
        }

        /// <summary>
        /// Get/Set the net cost value object.
        /// </summary>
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

        #endregion   // IQCostEngine


        #region IRecalculable Members

        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            // Returns a change set naming the qualifiers this change rewrote; it neither rebuilds
            // the configuration nor recosts the tree.
            EnsureAdapterReady ();

            QValueList PC_Set = null;

            switch (ValueToRecalculate.Name)
            {
                case "Elevation":
                    // Any entered elevation is put back to 0 m.
                    PC_Set = CalculateElevation();
                    break;

                case "Prefab_Type":
                case "Prefab_ModulePct":
                case "Prefab_OtherPipingSpoolsPct":
                case "Prefab_OtherSteelworkPresent":
                case "Prefab_OtherPipingSpoolsPresent":
                case "Prefab_OtherSteelworkPct":
                    // Every prefabrication qualifier triggers the same full prefabrication
                    // recalculation.
                    PC_Set = CalculatePrefabrication();
                    break;

                case "Terrain":
                    // A terrain change also redoes prefabrication and winterisation, so the change
                    // set includes those qualifiers.
                    PC_Set = CalculateTerrain(_qPropTE.Items("Terrain"));
                    break;

                case "TemperatureWater":
                case "TemperatureAir":
                    // Both temperatures are re-read from the adapter, whichever one changed.
                    PC_Set = CalculateTemperatures(_qPropTE.Items("TemperatureAir"), _qPropTE.Items("TemperatureWater"));
                    break;

                case "FunctionMarine":
                case "FunctionProcessing":
                    // Only null functions are defaulted; a set value is kept.
                    PC_Set = CalculateFunctions(_qPropTE.Items("FunctionMarine"), _qPropTE.Items("FunctionProcessing"));
                    break;

                case "Winterisation_Facilities":
                case "Winterisation_Foundations":
                    // Both flags are reset from the current terrain, whichever one changed.
                    PC_Set = CalculateWinterisation((TerrainType)_qPropTE["Terrain"].ToInt(), _qPropTE["Winterisation_Foundations"], _qPropTE["Winterisation_Facilities"]);
                    break;

                default:
                    // A name with no case throws rather than returning an empty change set.
                    throw new ArgumentOutOfRangeException("ValueToRecalculate", ValueToRecalculate.Name, "Unknown value for recalculation.");
            }

            return PC_Set;
        }

        /// <summary>
        /// Handles the subproject components calculated event transmitted from the subproject.
        /// </summary>
        /// <param name="subComponents">The sub-components.</param>
        public void SubProjectCalculatedHandler (QFieldDevComponent[] subComponents)
        {
        }

        #endregion  // IRecalculable

        #region IContainerComponent Members

        /// <summary>
        /// Create a subcomponent of a Plant object.
        /// </summary>
        /// <param name="subComponentType">Type of subcomponent to create.  This must be a
        /// <see cref="LngLiquefactionOnshoreSubcomponent"/> enumerationi member.</param>
        /// <returns>A QFieldDevSubComponent object.</returns>
        public QFieldDevSubComponent CreateSubComponent(int subComponentType, string name)
        {
            // Integers that are not enum members return null instead of throwing; valid values go
            // to the named factory.
            if (!Enum.IsDefined(typeof(LngLiquefactionOnshoreSubcomponent), subComponentType))
            {
                return null;
            }

            return CreateASubComponent(subComponentType, name);
        }// public QFieldDevSubComponent CreateSubComponent(int subComponentType, string name) {...}

        public void RemoveInvalidSubComponentProxies()
        {
            // Empty body, no proxies used here.  For plants where users may view
            // a minimised version of the config, this method will find the sub-components
            // that were hidden away and delete the proxy objects that are no longer
            // required where the component's configuration is shown in detail.
        }

        /// <summary>
        /// Create the LNG liquefaction subcomponent configuration with required default properties.
        /// </summary>
        public void CreateConfiguration()
        {
            // Subcomponent types are walked in ascending enum order, which becomes the chain
            // order.
            Array componentTypes = Enum.GetValues(typeof(LngLiquefactionOnshoreSubcomponent));
            QFieldDevSubComponent previousComponent = null;

            // All links are broken first and rebuilt below, so when marine infrastructure is
            // removed storage simply becomes the head of the chain.
            subProject.BreakLinks();

            // Loop through the enumerator which contains the possible component
            // types.
            for (int i = 0; i < componentTypes.Length; i++)
            {
                // Cast integer enum value back to the enum type.
                LngLiquefactionOnshoreSubcomponent thisComponentType =
                    (LngLiquefactionOnshoreSubcomponent)componentTypes.GetValue(i);

                // Whether a type belongs in the configuration follows IsComponentRequired, so only
                // marine infrastructure can come and go.
                if (IsComponentRequired(thisComponentType))
                {
                    // Get the existing component from the list, or create it if it
                    // does not exist.
                    QFieldDevSubComponent currentComponent;
                    if (!SubComponentExists(thisComponentType))
                    {
                        // New subcomponents get the default display name for their type.
                        currentComponent = CreateASubComponent((int)thisComponentType);
                        if (currentComponent != null)
                        {
                            (subProject as QProject).AddComponent(currentComponent);
                        }
                    }
                    else
                    {
                        // An existing subcomponent is kept with its current state rather than
                        // recreated.
                        currentComponent = GetSubcomponentFromType(thisComponentType);
                    }

                    // Each required component is linked from the previous required one, giving a
                    // single chain in enum order.
                    if (previousComponent != null)
                    {
                        (subProject as QProject).CreateLink(previousComponent, currentComponent);
                    }

                    // Only required components become the previous link, so a removed type leaves
                    // no gap in the chain.
                    previousComponent = currentComponent;
                }
                else
                {
                    // A component no longer required is removed from the sub-project.
                    if (SubComponentExists(thisComponentType))
                    {
                        (subProject as QProject).RemoveComponent(
                            GetSubcomponentFromType(thisComponentType));
                    }
                }
            }
        }// public void CreateConfiguration() {...}

        /// <summary>
        /// Factory method to create subcomponent objects of type (int).
        /// </summary>
        /// <param name="subComponentType">Component type to produce.</param>
        /// <param name="name">Name of the subcomponent.</param>
        private QFieldDevSubComponent CreateASubComponent(int subComponentType, string name)
        {
            // Each subcomponent is given an adapter built on this component, so it reads its
            // design basis from the liquefaction plant.
            QFieldDevSubComponent subComponent = null;

            switch ((LngLiquefactionOnshoreSubcomponent)subComponentType)
            {
                case LngLiquefactionOnshoreSubcomponent.MarineInfrastructure:
                    LngLiquefactionOnshoreMarineInfrastructureAdapter LngLiquefactionOnshoreMarineInfrastructureAdapter =
                        new LngLiquefactionOnshoreMarineInfrastructureAdapter(this);
                    subComponent =
                        new MarineInfrastructure(name, LngLiquefactionOnshoreMarineInfrastructureAdapter);
                    break;

                case LngLiquefactionOnshoreSubcomponent.LngStorage:
                    LngLiquefactionOnshoreLngStorageAdapter LngLiquefactionOnshoreLngStorageAdapter =
                        new LngLiquefactionOnshoreLngStorageAdapter(this);
                    subComponent =
                        new LngStorage(name, LngLiquefactionOnshoreLngStorageAdapter);
                    break;

                case LngLiquefactionOnshoreSubcomponent.ControlAndCommunications:
                    ILngLiquefactionOnshoreControlAndCommunicationsAdapter controlAndCommunicationsAdapter =
                        new LngLiquefactionOnshoreControlAndCommunicationsAdapter(this);
                    subComponent =
                        new LngLiquefactionOnshoreControlAndCommunications(name, controlAndCommunicationsAdapter);
                    break;

                case LngLiquefactionOnshoreSubcomponent.Utilities:
                    ILngLiquefactionOnshoreUtilitiesAdapter utilitiesAdapter =
                        new LngLiquefactionOnshoreUtilitiesAdapter(this);
                    subComponent =
                        new LngLiquefactionOnshoreUtilities(name, utilitiesAdapter);
                    break;

                case LngLiquefactionOnshoreSubcomponent.Power:
                    ILngLiquefactionOnshorePowerAdapter powerAdapter =
                        new LngLiquefactionOnshorePowerAdapter(this);
                    subComponent =
                        new LngLiquefactionOnshorePower(name, powerAdapter);
                    break;

                case LngLiquefactionOnshoreSubcomponent.Civils:

                    ILngLiquefactionOnshoreCivilsAdapter civilsAdapter =
                        new LngLiquefactionOnshoreCivilsAdapter(this);
                    subComponent =
                        new LngLiquefactionOnshoreCivils(name, civilsAdapter);
                    break;

                default:
                    // An integer outside the enum throws here; the public CreateSubComponent
                    // filters those out first.
                    throw new ArgumentOutOfRangeException("subComponentType", subComponentType, "Invalid LNG liquefaction onshore subcomponent");
            }

            if (subComponent != null)
            {
                // The enum value is stored on the subcomponent as its sub-type.
                subComponent.SubComponentSubType = subComponentType;
            }

            return subComponent;
        }// private QFieldDevSubComponent CreateASubComponent(int subComponentType, string name) {...}

        /// <summary>
        /// Factory method to create subcomponent objects of type (int).
        /// </summary>
        /// <param name="subComponentType">Component type to produce.</param>
        private QFieldDevSubComponent CreateASubComponent(int subComponentType)
        {
            // Supplies the default display name for each type and passes it to the named factory.
            string componentName = "";

            switch ((LngLiquefactionOnshoreSubcomponent)subComponentType)
            {
                case LngLiquefactionOnshoreSubcomponent.MarineInfrastructure:
                    componentName = "Marine infrastructure";
                    break;

                case LngLiquefactionOnshoreSubcomponent.LngStorage:
                    componentName = "LNG storage";
                    break;

                case LngLiquefactionOnshoreSubcomponent.ControlAndCommunications:
                    componentName = "Control and communications";
                    break;

                case LngLiquefactionOnshoreSubcomponent.Utilities:
                    componentName = "Utilities";
                    break;

                case LngLiquefactionOnshoreSubcomponent.Power:
                    componentName = "Power";
                    break;

                case LngLiquefactionOnshoreSubcomponent.Civils:
                    componentName = "Civils";
                    break;

                default:
                    // An unknown type throws before any subcomponent is created.
                    throw new ArgumentOutOfRangeException("subComponentType", subComponentType, "Invalid LNG liquefaction onshore subcomponent type");
            }

            return CreateASubComponent(subComponentType, componentName);
        }// private QFieldDevSubComponent CreateASubComponent(int subComponentType) {...}

        /// <summary>
        /// Determines whether the specified sub component type is required based on qualifier settings.
        /// </summary>
        /// <param name="subComponentType">Type of the sub component.</param>
        internal bool IsComponentRequired (LngLiquefactionOnshoreSubcomponent subComponentType )
        {
            // Only marine infrastructure is optional, following FunctionMarine; every other type
            // is always required, which is why Civils and ControlAndCommunications are read
            // elsewhere without null checks.
            bool retVal = false;

            switch (subComponentType)
            {
                case LngLiquefactionOnshoreSubcomponent.MarineInfrastructure:
                    retVal = _qPropTE.Items("FunctionMarine").ToBoolean();
                    break;

                case LngLiquefactionOnshoreSubcomponent.LngStorage:
                    retVal = true;
                    break;

                case LngLiquefactionOnshoreSubcomponent.ControlAndCommunications:
                case LngLiquefactionOnshoreSubcomponent.Utilities:
                case LngLiquefactionOnshoreSubcomponent.Power:
                case LngLiquefactionOnshoreSubcomponent.Civils:
                    retVal = true;
                    break;

                default:
                    // An unknown type throws rather than being treated as not required.
                    throw new ArgumentOutOfRangeException("subComponentType", subComponentType, "Invalid LNG liquefaction onshore subcomponent type");
            }

            return retVal;
        }

        /// <summary>
        /// Return's the component of the type specified.
        /// </summary>
        public QFieldDevSubComponent GetSubcomponentFromType(
            LngLiquefactionOnshoreSubcomponent subcomponentType)
        {
            // Finds the subcomponent by CLR type in the sub-project and returns null when it is
            // absent or the enum value has no case.
            QFieldDevSubComponent retVal = null;

            switch (subcomponentType)
            {
                case LngLiquefactionOnshoreSubcomponent.MarineInfrastructure:
                    retVal = subProject.FindComponentByType(typeof(MarineInfrastructure));
                    break;

                case LngLiquefactionOnshoreSubcomponent.LngStorage:
                    retVal = subProject.FindComponentByType(typeof(LngStorage));
                    break;

                case LngLiquefactionOnshoreSubcomponent.ControlAndCommunications:
                    retVal = subProject.FindComponentByType(typeof(LngLiquefactionOnshoreControlAndCommunications));
                    break;

                case LngLiquefactionOnshoreSubcomponent.Utilities:
                    retVal = subProject.FindComponentByType(typeof(LngLiquefactionOnshoreUtilities));
                    break;

                case LngLiquefactionOnshoreSubcomponent.Power:
                    retVal = subProject.FindComponentByType(typeof(LngLiquefactionOnshorePower));
                    break;

                case LngLiquefactionOnshoreSubcomponent.Civils:
                    retVal = subProject.FindComponentByType(typeof(LngLiquefactionOnshoreCivils));
                    break;
            }

            return retVal;
        }// public QFieldDevSubComponent GetSubcomponentFromType(LngLiquefactionOnshoreSubcomponent subcomponentType) {...}

        /// <summary>
        /// Determine whether a subcomponent is actually present in the configuration.
        /// Use this method to check before retreiving a subcomponent with <see cref="GetSubcomponentFromType"/>
        /// because that method returns null if the subcomponent doesn't exist.
        /// </summary>
        /// <param name="subComponentType">Determine the presence of this component.</param>
        /// <returns>True if it exists.</returns>
        private bool SubComponentExists(LngLiquefactionOnshoreSubcomponent subComponentType)
        {
            // Unlike GetSubcomponentFromType, an unknown value throws instead of returning false.
            bool retVal = false;

            switch (subComponentType)
            {
                case LngLiquefactionOnshoreSubcomponent.MarineInfrastructure:
                    retVal = subProject.FindComponentByType(typeof(MarineInfrastructure)) != null;
                    break;

                case LngLiquefactionOnshoreSubcomponent.LngStorage:
                    retVal = subProject.FindComponentByType(typeof(LngStorage)) != null;
                    break;

                case LngLiquefactionOnshoreSubcomponent.ControlAndCommunications:
                    retVal = subProject.FindComponentByType(typeof(LngLiquefactionOnshoreControlAndCommunications)) != null;
                    break;

                case LngLiquefactionOnshoreSubcomponent.Utilities:
                    retVal = subProject.FindComponentByType(typeof(LngLiquefactionOnshoreCivils)) != null;
                    break;

                case LngLiquefactionOnshoreSubcomponent.Power:
                    retVal = subProject.FindComponentByType(typeof(LngLiquefactionOnshorePower)) != null;
                    break;

                case LngLiquefactionOnshoreSubcomponent.Civils:
                    retVal = subProject.FindComponentByType(typeof(LngLiquefactionOnshoreCivils)) != null;
                    break;

                default:
                    throw new ArgumentOutOfRangeException("subComponentType", subComponentType, "Unknown subcomponent type requested in SubComponentExists.");
            }

            return retVal;
        }

        #endregion  // IContainerComponent


        #region IPrefabricatedComponent Members

        QValue IPrefabricatedComponent.PipingSpoolsPct
        {
            get
            {
                // These explicit interface members expose the raw prefabrication qualifiers;
                // GetQuantity reads them through IPrefabricatedComponent casts.
                return _qPropTE[PropertyName.Prefab_OtherPipingSpoolsPct];
            }
        }


        QValue IPrefabricatedComponent.SteelworkPresent
        {
            get
            {
                return _qPropTE[PropertyName.Prefab_OtherSteelworkPresent];
            }
        }


        QValue IPrefabricatedComponent.PipingSpoolsPresent
        {
            get
            {
                return _qPropTE[PropertyName.Prefab_OtherPipingSpoolsPresent];
            }
        }


        QValue IPrefabricatedComponent.PrefabType
        {
            get
            {
                return _qPropTE[PropertyName.Prefab_Type];
            }
        }


        QValue IPrefabricatedComponent.SteelworkPct
        {
            get
            {
                return _qPropTE[PropertyName.Prefab_OtherSteelworkPct];
            }
        }


        QValue IPrefabricatedComponent.ModulePct
        {
            get
            {
                // ModulePct feeds PfbEquip, PfbElec, PfbInstrument and PfbOthers always, and both
                // piping rows for module prefabrication.
                return _qPropTE[PropertyName.Prefab_ModulePct];
            }
        }


        #endregion  // IPrefabricatedComponent


        #region IOnshore Members

        /// <summary>
        /// Gets the terrain type.
        /// </summary>
        public TerrainType Terrain
        {
            get
            {
                // The stored integer is cast back to the terrain enum; it holds the value parsed
                // from the adapter in CalculateTerrain.
                return (TerrainType)_qPropTE["Terrain"].ToInt();
            }
        }

        public double Elevation_m
        {
            get
            {
                // Elevation in metres; the technical pass sets it to 0.
                return _qPropTE.Items("Elevation").ToDouble(QUnitID.Length_Metres);
            }
        }

        /// <summary>
        /// Get the total construction manhours for the component.
        /// </summary>
        double IOnshoreComponent.Construction_Manhours
        {
            get
            {
                // Sums manhours over the leaf rows of the Construction group, so those rows must
                // have been costed for their quantities to be current.
                QCostValue loc_qcvalEqpCost = _qcvalRoot.ReturnQCostValue("Construction");
                return GetConstructionManhours(loc_qcvalEqpCost);
            }
        }

        /// <summary>
        /// Recursive function along a tree of line items that will accumulate the number
        /// of manhours for the construction elemetnt.
        /// </summary>
        private double GetConstructionManhours(QCostValue constructionLineItem)
        {
            double retVal = 0;

            foreach (QCostValue lineItem in constructionLineItem.LineItems.Values)
            {
                // Rows with no children are leaves; any nested group is walked recursively.
                if (lineItem.LineItems.Count == 0)
                {
                    double lineItemHours = GetLineItemConstructionManhours(lineItem);
                    retVal += lineItemHours;
                }
                else
                {
                    retVal += GetConstructionManhours(lineItem);
                }
            }


            return retVal;
        }

        /// <summary>
        /// Calculate manhours for the given construction line item.
        /// </summary>
        private double GetLineItemConstructionManhours(QCostValue ConstructionLineItem)
        {
            // costTerm accumulates manhours, not money: a manhours rate per base unit times the
            // row quantity converted back to that base unit.
            double unitRate = 0;
            double hrTerm = 0;
            double costTerm = 0;

            double onshoreHr_HrPerM3 = 0;
            double pipelineInstallHr_HrPerUsrWt = 0;
            double pipeInstallHr_HrPerushrWt = 0;
            double massInstallHr_HrPerUsrWt = 0;

            switch (ConstructionLineItem.Name)
            {
                // times quantities.
                /* -> Site.Quantity = site area. */
                case "ConstrSite":
                    // For example 10,000 square metres at 0.05 manhours per square metre gives 500
                    // manhours.
                    unitRate = CostRegional.GetItem(DataItem.ConstructionManhourUnitsSitePrep, QUnitID.Man_time_per_area_Man_time_per_square_metre);

                    hrTerm = Core.CoreUnitDatabase.Convert(QUnitCategoryID.AreaMedium,
                                                      ConstructionLineItem.QuantityUnit.ID,
                                                      QUnitID.Area_Square_metre,
                                                      ConstructionLineItem.Quantity);

                    costTerm += unitRate * hrTerm;

                    break;

                case "ConstrCivil":
                    // Get rates.
                    double installHrsPerAreaCivilsRoads = CostRegional.GetItem(DataItem.ConstructionManhourUnitsCivilsRoads, QUnitID.Man_time_per_area_Man_time_per_square_metre);
                    double installHrsPerAreaCivilsFoundations = CostRegional.GetItem(DataItem.ConstructionManhourUnitsCivilsFoundations, QUnitID.Man_time_per_area_Man_time_per_square_metre);
                    double installHrsPerAreaCivilsBuildings = CostRegional.GetItem(DataItem.ConstructionManhourUnitsCivilsBuildings, QUnitID.Man_time_per_area_Man_time_per_square_metre);
                    double installHrsPerAreaCivilsVehicleAccess = CostRegional.GetItem(DataItem.ConstructionManhourUnitsCivilsVehicleAccess, QUnitID.Man_time_per_area_Man_time_per_square_metre);

                    // Get sublevel spec
                    LngLiquefactionOnshoreCivils CivilsSub = Civils;
                    // Roads are charged across the whole plot area, not only the paved part, and
                    // each named area adds its own manhour rate; Civils is read without a null
                    // check as it is always required.
                    double totalPlotArea_x = ((IQTechnicalEngine)CivilsSub).Properties["TotalPlotArea"].ToDouble(QUnitID.Area_Square_metre);
                    double totalFoundations_m2 = ((IQTechnicalEngine)CivilsSub).Properties["TotalFoundationsArea"].ToDouble(QUnitID.Area_Square_metre);
                    double buildingArea_m2 = ((IQTechnicalEngine)CivilsSub).Properties["BuildingsArea"].ToDouble(QUnitID.Area_Square_metre);
                    double vehicAccessArea_m2 = ((IQTechnicalEngine)CivilsSub).Properties["VehicularAccessArea"].ToDouble(QUnitID.Area_Square_metre);

                    // Charge across each block.
                    costTerm = totalPlotArea_x * installHrsPerAreaCivilsRoads
                                + totalFoundations_m2 * installHrsPerAreaCivilsFoundations
                                + buildingArea_m2 * installHrsPerAreaCivilsBuildings
                                + vehicAccessArea_m2 * installHrsPerAreaCivilsVehicleAccess;
                    break;

                case "ConstrTankInstallation":
                    // Tank erection manhours are per cubic metre of tank volume.
                    onshoreHr_HrPerM3 = CostRegional.GetItem(DataItem.ConstructionManhourUnitsTankInstallation, QUnitID.Man_time_per_volume_Man_time_per_cubic_metre);

                    hrTerm = Core.CoreUnitDatabase.Convert(QUnitCategoryID.LiquidVolume,
                                                       ConstructionLineItem.QuantityUnit.ID,
                                                      QUnitID.Liquid_volume_Cubic_metre,
                                                      ConstructionLineItem.Quantity);

                    costTerm += onshoreHr_HrPerM3 * hrTerm;
                    break;

                case "ConstrEquipInstallation":
                    // Equipment erection manhours are per tonne of the on-site equipment weight.
                    pipelineInstallHr_HrPerUsrWt = CostRegional.GetItem(DataItem.ConstructionManhoursEquipInstallation, QUnitID.Man_time_per_mass_Man_hours_per_tonne);

                    double equipWeight_te = Core.CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge,
                                                      ConstructionLineItem.QuantityUnit.ID,
                                                      QUnitID.Mass_Tonnes,
                                                      ConstructionLineItem.Quantity);

                    costTerm += pipelineInstallHr_HrPerUsrWt * equipWeight_te;
                    break;

                case "ConstrSkid":
                    massInstallHr_HrPerUsrWt = CostRegional.GetItem(DataItem.ConstructionManhoursSkid, QUnitID.Man_time_per_mass_Man_hours_per_tonne);

                    double massWeight_te = Core.CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge,
                                                      ConstructionLineItem.QuantityUnit.ID,
                                                      QUnitID.Mass_Tonnes,
                                                      ConstructionLineItem.Quantity);

                    costTerm += massInstallHr_HrPerUsrWt * massWeight_te;
                    break;

                // weights:
                case "ConstrSteel":
                    massInstallHr_HrPerUsrWt = CostRegional.GetItem(DataItem.ConstructionManhoursSteelwork, QUnitID.Man_time_per_mass_Man_hours_per_tonne);

                    double steelWeight_te = Core.CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge,
                                                      ConstructionLineItem.QuantityUnit.ID,
                                                      QUnitID.Mass_Tonnes,
                                                      ConstructionLineItem.Quantity);

                    costTerm += massInstallHr_HrPerUsrWt * steelWeight_te;
                    break;

                case "ConstrPipeCryo":
                    // Cryogenic piping uses the ordinary piping manhours item, per tonne.
                    pipeInstallHr_HrPerushrWt = CostRegional.GetItem(DataItem.ConstructionManhoursPiping, QUnitID.Man_time_per_mass_Man_hours_per_tonne);

                    double cryoPipeWeight_te = Core.CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge,
                                                      ConstructionLineItem.QuantityUnit.ID,
                                                      QUnitID.Mass_Tonnes,
                                                      ConstructionLineItem.Quantity);

                    costTerm += pipeInstallHr_HrPerushrWt * cryoPipeWeight_te;
                    break;

                case "ConstrPipe":

                    pipelineInstallHr_HrPerUsrWt = CostRegional.GetItem(DataItem.ConstructionManhoursPiping, QUnitID.Man_time_per_mass_Man_hours_per_tonne);

                    double pipeWeight_te = Core.CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge,
                                                      ConstructionLineItem.QuantityUnit.ID,
                                                      QUnitID.Mass_Tonnes,
                                                      ConstructionLineItem.Quantity);

                    costTerm += pipelineInstallHr_HrPerUsrWt * pipeWeight_te;
                    break;

                case "ConstrElec":
                    massInstallHr_HrPerUsrWt = CostRegional.GetItem(DataItem.ConstructionManhoursElectrical, QUnitID.Man_time_per_mass_Man_hours_per_tonne);

                    double electricalWeight_te = Core.CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge,
                                                      ConstructionLineItem.QuantityUnit.ID,
                                                      QUnitID.Mass_Tonnes,
                                                      ConstructionLineItem.Quantity);

                    costTerm += massInstallHr_HrPerUsrWt * electricalWeight_te;
                    break;

                case "ConstrInstrument":
                    massInstallHr_HrPerUsrWt = CostRegional.GetItem(DataItem.ConstructionManhoursInstruments, QUnitID.Man_time_per_mass_Man_hours_per_tonne);

                    double instrumentWeight_te = Core.CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge,
                                                      ConstructionLineItem.QuantityUnit.ID,
                                                      QUnitID.Mass_Tonnes,
                                                      ConstructionLineItem.Quantity);

                    costTerm += massInstallHr_HrPerUsrWt * instrumentWeight_te;
                    break;

                case "ConstrOthers":
                    massInstallHr_HrPerUsrWt = CostRegional.GetItem(DataItem.ConstructionManhoursOthers, QUnitID.Man_time_per_mass_Man_hours_per_tonne);

                    double othersWeight_te = Core.CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge,
                                                      ConstructionLineItem.QuantityUnit.ID,
                                                      QUnitID.Mass_Tonnes,
                                                      ConstructionLineItem.Quantity);

                    costTerm += massInstallHr_HrPerUsrWt * othersWeight_te;
                    break;

                // lengths:
                case "ConstrBerth":
                    // Berth and jetty manhours are per metre of length, converted from the row
                    // unit.
                    onshoreHr_HrPerM3 = CostRegional.GetItem(DataItem.ConstructionManhoursBerth, QUnitID.Man_time_per_length_Man_hours_per_metre);

                    double marineLenthBerth_m = Core.CoreUnitDatabase.Convert(QUnitCategoryID.LengthMedium, ConstructionLineItem.QuantityUnit.ID, QUnitID.Length_Metres, ConstructionLineItem.Quantity);

                    costTerm += onshoreHr_HrPerM3 * marineLenthBerth_m;
                    break;

                case "ConstrJetty":
                    onshoreHr_HrPerM3 = CostRegional.GetItem(DataItem.ConstructionManhoursJetty, QUnitID.Man_time_per_length_Man_hours_per_metre);

                    double marineLenthJetty_m = Core.CoreUnitDatabase.Convert(QUnitCategoryID.LengthMedium, ConstructionLineItem.QuantityUnit.ID, QUnitID.Length_Metres, ConstructionLineItem.Quantity);

                    costTerm += onshoreHr_HrPerM3 * marineLenthJetty_m;
                    break;

                // volumes: Not included.

                // unit hr rate * cost per hour.
                // all the other items not covered are used with length options as they don't really use workhours.
                case "ConstrSlipway":
                    // Slipway contributes 0 manhours.
                    break;

                // 
                case "ConstrLngFlowlines":
                    // Initial value of work not included.
                    // LNG flowlines are not calculated with manhours directly as they don't just cost the raw
                    // interface.
                    break;

                // unit hr rate * cost per hour.
                // all the other items not covered are used with length options as they don't really use workhours.
                case "ConstrTankExcavation":
                    // Tank excavation contributes 0 manhours.
                    break;
            }

            // Rows with no case here, such as breakwater and dredging, contribute 0 manhours.
            return costTerm;
        }


        /// <summary>
        /// Get the total prefabrication manhours for the facility.
        /// </summary>
        public double Prefab_Manhours
        {
            get
            {
                // Sums manhours over the prefabrication sub-total's rows: regional manhours per
                // tonne times each row's quantity converted to tonnes.
                double installMhrPerCS = 0;
                double Cs_t = 0;
                double retVal = 0;

                // Walks the PrefabricationSubTotal children directly, so it depends on
                // ResetQCostValues having built that group and on those rows having been costed.
                IEnumerator prefabLineitems = ((QCostValue)((QCostValue)_qcvalRoot.LineItems["Prefabrication"]).LineItems["PrefabricationSubTotal"]).LineItems.Values.GetEnumerator();
                while (prefabLineitems.MoveNext())
                {
                    QCostValue prefabLine = (QCostValue)prefabLineitems.Current;

                    switch (prefabLine.Name)
                    {
                        case "PfbEquip":
                            installMhrPerCS = CostRegional.GetItem(DataItem.PrefabricationManHourPerTonneEquipment, QUnitID.Man_time_per_mass_Man_hours_per_tonne);

                            Cs_t = Core.CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge,
                                                prefabLine.QuantityUnit.ID,
                                                QUnitID.Mass_Tonnes,
                                                prefabLine.Quantity);
                            break;

                        case "PfbSteel":
                            installMhrPerCS = CostRegional.GetItem(DataItem.PrefabricationManHourPerTonneSteel, QUnitID.Man_time_per_mass_Man_hours_per_tonne);
                            Cs_t = Core.CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge,
                                                prefabLine.QuantityUnit.ID,
                                                QUnitID.Mass_Tonnes,
                                                prefabLine.Quantity);
                            break;

                        case "PfbPipe":
                            installMhrPerCS = CostRegional.GetItem(DataItem.PrefabricationManHourPerTonnePiping, QUnitID.Man_time_per_mass_Man_hours_per_tonne);
                            Cs_t = Core.CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge,
                                                prefabLine.QuantityUnit.ID,
                                                QUnitID.Mass_Tonnes,
                                                prefabLine.Quantity);
                            break;

                        case "PfbPipeCryo":
                            installMhrPerCS = CostRegional.GetItem(DataItem.PrefabricationManHourPerTonnePiping, QUnitID.Man_time_per_mass_Man_hours_per_tonne);
                            Cs_t = Core.CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge,
                                                prefabLine.QuantityUnit.ID,
                                                QUnitID.Mass_Tonnes,
                                                prefabLine.Quantity);
                            break;

                        case "PfbElec":
                            installMhrPerCS = CostRegional.GetItem(DataItem.PrefabricationManHourPerTonneElectrical, QUnitID.Man_time_per_mass_Man_hours_per_tonne);
                            Cs_t = Core.CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge,
                                                prefabLine.QuantityUnit.ID,
                                                QUnitID.Mass_Tonnes,
                                                prefabLine.Quantity);
                            break;

                        case "PfbInstrument":
                            installMhrPerCS = CostRegional.GetItem(DataItem.PrefabricationManHourPerTonneInstruments, QUnitID.Man_time_per_mass_Man_hours_per_tonne);
                            Cs_t = Core.CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge,
                                                prefabLine.QuantityUnit.ID,
                                                QUnitID.Mass_Tonnes,
                                                prefabLine.Quantity);
                            break;

                        case "PfbOthers":
                            installMhrPerCS = CostRegional.GetItem(DataItem.PrefabricationManHourPerTonneOthers, QUnitID.Man_time_per_mass_Man_hours_per_tonne);
                            Cs_t = Core.CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge,
                                                prefabLine.QuantityUnit.ID,
                                                QUnitID.Mass_Tonnes,
                                                prefabLine.Quantity);
                            break;

                        default:
                            // Rows with no case contribute nothing.
                            installMhrPerCS = 0;
                            Cs_t = 0;
                            break;
                    }

                    // For example 300 te at 40 manhours per tonne adds 12,000 manhours.
                    retVal += installMhrPerCS * Cs_t;
                }

                return retVal;
            }
        }

        #endregion


        #region IComponentLngLiquefactionOnshore Members

        /// <summary>
        /// Get the gas capacity.
        /// </summary>
        double IComponentLngLiquefactionOnshore.GasCapacityBScfPerYear
        {
            get
            {
                // The inlet gas capacity qualifier, read in billions of standard cubic feet per
                // year.
                return ((IQTechnicalEngine)this).Properties["InletCapacityGas"].ToDouble(QUnitID.Gas_standard_flow_Billion_standard_cubic_feet_per_year);
            }
        }

        #endregion  // IComponentLngLiquefactionOnshore


        #region ILicensedComponent Members

        /// <summary>
        /// Gets the licences that this object requires in order to do a calculation.
        /// </summary>
        /// <value>The licences required.</value>
        public LicenceType[] LicencesRequired
        {
            get
            {
                // A new array is returned on each call, holding only the onshore licence.
                return new LicenceType[] { LicenceType.QuestorOnshoreLicence };
            }
        }

        #endregion

        #region IScheduleComponent Members

        /// <summary>
        /// Get the list of activities for this project.
        /// </summary>
        /// <returns></returns>
        ScheduleActivitiesDictionary IScheduleComponent.ScheduleActivities()
        {
            // Project management is added first at day 0 because later activities fall back to it
            // as their predecessor when the predecessor lookup fails.
            ScheduleActivitiesDictionary activities = new ScheduleActivitiesDictionary();

            // Add project management at day 0.
            ScheduleActivity sPM = new ScheduleActivity(this, SchedulingActivityCode.ProjManage);
            sPM.StartDay = 0;
            activities.Add(SchedulingActivityCode.ProjManage, sPM);

            // Order matters: each activity is linked to one already in the dictionary, so
            // predecessors are added before the activities that follow them.
            ScheduleActivity sDesign = CreateNewActivity(SchedulingActivityCode.Design, activities);
            activities.Add(SchedulingActivityCode.Design, sDesign);

            ScheduleActivity sEPackAssembly = CreateNewActivity(SchedulingActivityCode.EPackAssembly, activities);
            activities.Add(SchedulingActivityCode.EPackAssembly, sEPackAssembly);

            ScheduleActivity sPrefabrication = CreateNewActivity(SchedulingActivityCode.Prefabrication, activities);
            activities.Add(SchedulingActivityCode.Prefabrication, sPrefabrication);

            ScheduleActivity sConstruction = CreateNewActivity(SchedulingActivityCode.Construction, activities);
            activities.Add(SchedulingActivityCode.Construction, sConstruction);

            return activities;
        }

        /// <summary>
        /// Create a new activity.
        /// </summary>
        /// <param name="activityCode">Activity code.</param>
        /// <param name="activities">Lookup dictionary of all the activities.</param>
        /// <returns>A schedulable activity.</returns>
        private ScheduleActivity CreateNewActivity(SchedulingActivityCode activityCode, ScheduleActivitiesDictionary activities)
        {
            // Duration and predecessor link are set together through an object initialiser.
            return new ScheduleActivity(this, activityCode)
            {
                Duration = SchedulingGetDuration(activityCode),
                LinkedToActivity = CreateNewScheduleActivityLink(activityCode, activities)
            };
        }

        /// <summary>
        /// Creates a new link.
        /// </summary>
        /// <param name="activityCode">What chit to link.</param>
        /// <param name="activities">Dictionary lookup of all chits.</param>
        /// <returns></returns>
        private ScheduleActivityLink CreateNewScheduleActivityLink(SchedulingActivityCode activityCode, ScheduleActivitiesDictionary activities)
        {
            double activityLag = SchedulingGetLag(activityCode);
            ScheduleActivityLinkType linkType = GetScheduleActivityLinkType(activityCode);
            ScheduleActivity activityToLinkTo = GetScheduleActivityToLinkTo(activityCode, activities);

            // The link joins this activity to its predecessor with the chosen link type and lag.
            return new ScheduleActivityLink(activityToLinkTo, activityToLinkTo.ThisActivity, linkType, activityLag);
        }

        /// <summary>
        /// Gets the schedule activity link type.
        /// </summary>
        /// <param name="activityCode">If the component completion activity code.</param>
        /// <returns>What type of relationship is there?</returns>
        private ScheduleActivityLinkType GetScheduleActivityLinkType(SchedulingActivityCode activityCode)
        {
            ScheduleActivityLinkType result = ScheduleActivityLinkType.EndToEnd;

            string matchedItem = SchedulingActivityCodeDatabase.Match(activityCode);

            // Reads from the scheduling flowsheet table whether this activity runs in parallel.
            bool isParallelTask = TechnicalGlobalDatabase.GetItemAsBooleanFromTable<int>(
                DataItem.SchedulingFlowsheetTable,
                matchedItem,
                (int)tblRtfOnLoadCommonScheduling.Operation01_OperationBeginning,
                (int)tblRtfOnLoadCommonScheduling.Prefabrication09_IsParallelTask);

            // Parallel tasks link end to end, others end to start.
            if (isParallelTask)
            {
                result = ScheduleActivityLinkType.EndToEnd;
            }
            else
            {
                result = ScheduleActivityLinkType.EndToStart;
            }

            return result;
        }

        /// <summary>
        /// Gets the schedule activity to link to.
        /// </summary>
        /// <param name="activityCode">If the component completion activity code.</param>
        /// <param name="activities"></param>
        /// <returns>The item to attach this activity to.</returns>
        private ScheduleActivity GetScheduleActivityToLinkTo(SchedulingActivityCode activityCode, ScheduleActivitiesDictionary activities)
        {
            string matchedItem = SchedulingActivityCodeDatabase.Match(activityCode);

            SchedulingActivityCode previousTaskCode;

            try
            {
                // The predecessor's name is read from the scheduling flowsheet table and matched
                // back to an activity code.
                string previousTaskName = TechnicalGlobalDatabase.GetItemTextFromTable<int>(
                    DataItem.SchedulingFlowsheetTable,
                    matchedItem,
                    (int)tblRtfOnLoadCommonScheduling.Operation01_OperationBeginning,
                    (int)tblRtfOnLoadCommonScheduling.Prefabrication05_PreviousOperation);

                previousTaskCode = SchedulingActivityCodeDatabase.Match(previousTaskName);

                return activities.GetItem(previousTaskCode);
            }
            catch (Exception)
            {
                // Any failure in the lookup chain links the activity to project management.
                return activities.GetItem(SchedulingActivityCode.ProjManage);
            }
        }

        /// <summary>
        /// Get the duration for a particular schedule activity.
        /// 
        /// Return an invalid enum value if there's no time link to the code and we
        /// just want lag.
        /// </summary>
        /// <param name="activityCode">Activity code.</param>
        /// <returns>Duration of the activity.</returns>
        private double SchedulingGetDuration(SchedulingActivityCode activityCode)
        {
            // The negative value marks that no single schedule column is read; activities computed
            // here keep it and return their computed value through the early return below.
            tblRtfOnSchedule itemToGrab = (tblRtfOnSchedule)(-1);

            double retVal = 0.0;
            switch (activityCode)
            {
                // Project management has no duration, so it returns 0.
                case SchedulingActivityCode.ProjManage:
                    break;

                case SchedulingActivityCode.Design:
                    itemToGrab = tblRtfOnSchedule.Design01_Duration;
                    break;

                case SchedulingActivityCode.Prefabrication:
                    // Prefabrication time: e-pack lag plus construction lag and duration, less nine months,
                    // less the prefabrication and e-pack lags.
                    double durationConstruction = SchedulingGetDuration(SchedulingActivityCode.Construction);
                    double lagEPack = SchedulingGetLag(SchedulingActivityCode.EPackAssembly);
                    double lagConstruction = SchedulingGetLag(SchedulingActivityCode.Construction);
                    double totalTime = lagEPack + lagConstruction + durationConstruction;

                    double timeLastConnection = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, 1);
                    // Total time less nine months in days; for example lags of 30 and 60 days and
                    // construction of 500 days give 590, and if a month converts to 30 days this
                    // leaves 320.
                    double timeForPrefabrication = (totalTime - (9 * timeLastConnection));

                    double lagPrefab = SchedulingGetLag(SchedulingActivityCode.Prefabrication);

                    // The prefabrication lag reads the same column and activity as the
                    // construction lag, so continuing the example 320 − (60 + 30) = 230 days.
                    retVal = (timeForPrefabrication - (lagPrefab + lagEPack));
                    break;

                case SchedulingActivityCode.EPackAssembly:
                    itemToGrab = tblRtfOnSchedule.EpackTimeAssembly01_Duration;
                    break;

                case SchedulingActivityCode.Construction:
                    double standardConstructionTime = SchedulingGetTime(tblRtfOnSchedule.ConstructionStandardTime01_Time, activityCode);
                    double tankConstructionDays = GetTankConstructionDurationDays();

                    // Construction is the standard construction time plus the tank construction
                    // time in days.
                    retVal = standardConstructionTime + tankConstructionDays;
                    break;
            }

            // Computed durations return here; the others read their schedule column next.
            if ((int)itemToGrab < 0)
            {
                return retVal;
            }

            retVal = SchedulingGetTime(itemToGrab, activityCode);

            return retVal;
        }

        /// <summary>
        /// get the lag for a particular schedule activity.
        /// </summary>
        /// <param name="activityCode">Activity code.</param>
        /// <returns>Lag for the activity</returns>
        private double SchedulingGetLag(SchedulingActivityCode activityCode)
        {
            // The negative value marks activities with no lag; they return 0.
            tblRtfOnSchedule itemToGrab = (tblRtfOnSchedule)(-1);
            SchedulingActivityCode lagActivityCode = activityCode;
            switch (activityCode)
            {
                case SchedulingActivityCode.ProjManage:
                    break;

                case SchedulingActivityCode.Design:
                    itemToGrab = tblRtfOnSchedule.Design02_Lag;
                    break;

                case SchedulingActivityCode.Prefabrication:
                    itemToGrab = tblRtfOnSchedule.Prefab_TimeOfConnection_LNGStrategy;
                    lagActivityCode = SchedulingActivityCode.Construction; // Prefabrication has the lag associated with completion of construction.

                    break;

                case SchedulingActivityCode.EPackAssembly:
                    itemToGrab = tblRtfOnSchedule.EpackTimeAssembly10_Lag;
                    break;

                case SchedulingActivityCode.Construction:
                    // Construction and prefabrication read the same column with the Construction
                    // activity, so their lags are equal.
                    itemToGrab = tblRtfOnSchedule.Prefab_TimeOfConnection_LNGStrategy;
                    break;
            }

            if ((int)itemToGrab < 0)
            {
                return 0;
            }

            return SchedulingGetTime(itemToGrab, lagActivityCode);
        }

        /// <summary>
        /// Look up a scheduling time in days from the construction or prefabrication manhours.
        /// </summary>
        /// <param name="dataItem">Schedule table column to read.</param>
        /// <param name="activityCode">Activity code.</param>
        /// <returns>Time in days.</returns>
        private double SchedulingGetTime(tblRtfOnSchedule dataItem, SchedulingActivityCode activityCode)
        {
            double quantity_manhr;

            // Prefabrication has different numbers for the manhours.
            switch (activityCode)
            {
                case SchedulingActivityCode.Prefabrication:
                    // Prefabrication durations are looked up by prefabrication manhours; every
                    // other activity uses construction manhours.
                    quantity_manhr = ((IOnshoreComponent)this).Prefab_Manhours;
                    break;

                default:
                    quantity_manhr = ((IOnshoreComponent)this).Construction_Manhours;
                    break;
            }

            // Looks up months in the scheduling time table by manhours, then converts months to
            // days; both manhour sources require a costed tree.
            double timeParam = TechnicalGlobalDatabase.GetItemFromTable<int>(
                DataItem.SchedulingTimeTable,
                quantity_manhr,
                (int)tblRtfOnLoadCommonScheduling.Operation01_OperationBeginning,
                QUnitID.Man_time_Man_hours,
                (int)dataItem,
                QUnitID.Time_Months);

            return CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, timeParam);
        }

        /// <summary>
        /// Extra method used to calculate the construction time of a tank installation.
        /// </summary>
        /// <returns></returns>
        private double GetTankConstructionDurationDays()
        {
            // Without storage there is no tank construction time.
            if (LngStorage == null)
            {
                return 0;
            }

            // Storage capacity in cubic metres is the lookup input.
            double quantity_m3 = ((IQTechnicalEngine)LngStorage).Properties["StorageCapacity"].ToDouble(QUnitID.Liquid_volume_Cubic_metre);

            LngStorage.LngContainmentTankType tankType = LngStorage.ContainmentType();
            DataItem dataItem;
            int referenceRow;
            int constructionTimeRow;

            // Each containment type has its own data item, reference volume row and construction
            // time row.
            switch (tankType)
            {
                case LngStorage.LngContainmentTankType.Ni9Wall:
                    dataItem = DataItem.ConstructionDaysTank9Ni;
                    referenceRow = (int)tblRtfOnLoadTimeDerivedConstructionTankDaysTimePerSize.TimePerLngStorage09_RefLngStorage9NiVolume;
                    constructionTimeRow = (int)tblRtfOnLoadTimeDerivedConstructionTankDaysTimePerSize.TimePerLngStorage15_ConstructionTime9Ni;
                    break;

                case LngStorage.LngContainmentTankType.Ni36Wall:
                    dataItem = DataItem.ConstructionDaysTank36Ni;
                    referenceRow = (int)tblRtfOnLoadTimeDerivedConstructionTankDaysTimePerSize.TimePerLngStorage10_RefLngStorage36NiVolume;
                    constructionTimeRow = (int)tblRtfOnLoadTimeDerivedConstructionTankDaysTimePerSize.TimePerLngStorage16_ConstructionTime36Ni;
                    break;

                case LngStorage.LngContainmentTankType.MembranePrestressed:
                    dataItem = DataItem.ConstructionDaysTank3GMembranePrestressed;
                    referenceRow = (int)tblRtfOnLoadTimeDerivedConstructionTankDaysTimePerSize.TimePerLngStorage11_RefLngStorage3GMembranePrestressedVolume;
                    constructionTimeRow = (int)tblRtfOnLoadTimeDerivedConstructionTankDaysTimePerSize.TimePerLngStorage17_ConstructionTime3GMembranePrestressed;
                    break;

                case LngStorage.LngContainmentTankType.MembraneSelfSupporting:
                    dataItem = DataItem.ConstructionDaysTank3GMembraneSelfSupporting;
                    referenceRow = (int)tblRtfOnLoadTimeDerivedConstructionTankDaysTimePerSize.TimePerLngStorage12_RefLngStorage3GMembraneSelfSupportingVolume;
                    constructionTimeRow = (int)tblRtfOnLoadTimeDerivedConstructionTankDaysTimePerSize.TimePerLngStorage18_ConstructionTime3GMembraneSelfSupporting;
                    break;

                default:
                    // An unknown containment type throws.
                    throw new ArgumentOutOfRangeException("ContainmentType", tankType, "GetTankConstructionDurationDays passed unknown parameter");
            }

            double timeParam_months = TechnicalGlobalDatabase.GetItemFromTable<int>(
                dataItem,
                quantity_m3,
                referenceRow,
                QUnitID.Liquid_volume_Cubic_metre,
                constructionTimeRow,
                QUnitID.Time_Months);

            // The table's months are converted to days.
            return CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, timeParam_months);
        }

        /// <summary>
        /// Get the current component type.
        /// </summary>
        /// <returns></returns>
        ComponentType IScheduleComponent.ComponentType()
        {
            return this.ComponentType;
        }

        /// <summary>
        /// Get the component name.
        /// </summary>
        /// <returns></returns>
        string IScheduleComponent.ComponentName()
        {
            // The schedule uses the component's alias as its name.
            return this.Alias;
        }

        /// <summary>
        /// Get the phase for this type of component.
        /// </summary>
        /// <returns></returns>
        PhaseTypes IScheduleComponent.SchedulePhaseType()
        {
            // This component always schedules in the main phase.
            return PhaseTypes.Main;
        }

        /// <summary>
        /// Get the bare cost for the given activity. 
        /// </summary>
        /// <param name="activityCode">Activity code to cost.</param>
        /// <returns>Bare cost</returns>
        double IScheduleComponent.ActivityBareCost(SchedulingActivityCode activityCode)
        {
            double retVal = 0;
            string costSubTotype = "";

            switch (activityCode)
            {
                case SchedulingActivityCode.Construction:
                    costSubTotype = "Construction";
                    break;

                case SchedulingActivityCode.EPackAssembly:
                    // Cost of equipment plus materials.
                    double equip = ((IQCostEngine)this).RootCostValue.ExtractCost("Equipment");
                    double materials = ((IQCostEngine)this).RootCostValue.ExtractCost("Materials");
                    retVal = equip + materials;
                    break;

                case SchedulingActivityCode.Prefabrication:
                    costSubTotype = "Prefabrication";
                    break;

                case SchedulingActivityCode.Design:
                    costSubTotype = "Design";
                    break;

                case SchedulingActivityCode.ProjManage:
                    costSubTotype = "ProjMan";
                    break;

                default:
                    // All other activities can't be costed as contractor works.
                    costSubTotype = "";
                    break;
            }

            // Only activities mapped to a cost group above read a cost.
            if (costSubTotype != "")
            {
                retVal = ((IQCostEngine)this).RootCostValue.ExtractCost(costSubTotype);
            }

            return retVal;
        }

        /// <summary>
        /// Get the costs that are not tied to a particular activity.
        /// </summary>
        /// <returns></returns>
        double IScheduleComponent.UnassociatedCosts()
        {
            // Insurance and certification plus contingency are the groups left out of every
            // ActivityBareCost mapping.
            double insCert = ((IQCostEngine)this).RootCostValue.ExtractCost("InsCert");
            double contingency = ((IQCostEngine)this).RootCostValue.ExtractCost("ContingTot");

            return insCert + contingency;

        }

        /// <summary>
        /// Get the component cost.
        /// </summary>
        /// <returns></returns>
        double IScheduleComponent.ComponentCost()
        {
            // The root's current cost as last set by the cost pass.
            return (double)((IQCostEngine)this).RootCostValue.CostValue;
        }

        /// <summary>
        /// Get the ID string.
        /// </summary>
        /// <returns></returns>
        string IScheduleComponent.ID()
        {
            return ID;
        }

        #endregion

        #region IComponentPowerGenAndDist Members

        /// <summary>
        /// Get the power generation technique.
        /// </summary>
        /// <returns></returns>
        PowerGenerationType IComponentPowerGenAndDist.PowerGenerationAndDistribution()
        {
            // Without a power subcomponent the plant generates nothing on site.
            if (Power == null)
            {
                // Without a power subcomponent nothing is generated on site: distribution only.
                return PowerGenerationType.DistributionOnly;
            }

            // The generation type is read as an integer from the power subcomponent's properties.
            return (PowerGenerationType)((IQTechnicalEngine)Power).Properties[LngLiquefactionOnshorePower.PropertyName.PowerGenerationType].ToInt();
        }

        #endregion

        #region ISubComponentCostSheetHost Members

        /// <summary>
        /// Retrieves a sub component corresponding to the supplied line item name on the cost sheet
        /// </summary>
        /// <param name="lineItemName">Name of the line item on the cost sheet</param>
        /// <param name="missingMessage">Message if sub component is missing</param>
        /// <returns>Sub component which corresponds to the line item on the cost sheet.</returns>
        QFieldDevSubComponent ISubComponentCostSheetHost.GetSubComponent(
            string lineItemName, out string missingMessage)
        {
            // The message is always empty; a null result signals that no subcomponent of that name
            // exists.
            missingMessage = "";
            // Searches the sub-project by display name, so the line item name must match a
            // subcomponent's name.
            return SubProject.FindSubComponentByName(lineItemName);
        }

        #endregion

        #region IQCostEngine Members


        IDictionary<SummaryCostType, CostSummaryInfo> IQCostEngine.CapexCostSummary
        {
            // Passes the base component's cost summary through unchanged.
            get { return base.CapexCostSummary; }
        }

        #endregion


        #region DesignProjMan class

        /// <summary>
        /// Internal class for calcualting 'unassociated costs' just once per instance.
        /// Enables us to perform the costing per LNG liquefaction subcomponent, for the purposes of
        /// scheduling, while still being able to also do it as a rollup.
        /// </summary>
        private class DesignProjMan
        {
            /// <summary>
            /// The flag guards Calculate so the Design and ProjMan rows share one computation per
            /// cost pass; Reset clears it.
            /// </summary>
            private bool _AlreadyCalculated;
            private double _Design_mhr;
            private double _ProjectManagement_mhr;

            public DesignProjMan ()
            {
            }

            /// <summary>
            /// Calculate Design and Project Management cost for this LNG liquefaction engine.
            /// </summary>
            public void Calculate (LngLiquefactionOnshore liquefaction)
            {
                // The first call after a reset sets both manhour totals and the flag; later calls
                // in the same pass leave them unchanged.
                if (!_AlreadyCalculated)
                {
                    _Design_mhr = 0;
                    _ProjectManagement_mhr = 0;

                    _AlreadyCalculated = true;
                }
            }// public void Calculate (liquefaction) {...}

            /// <summary>
            /// Reset the calculation state.  Used between calculations when the component's algorithm uses
            /// aggregate cost engines and we do the calculation twice.
            /// </summary>
            public void Reset()
            {
                // Called at the start of each IQCostEngine.Calculate so the next Calculate call
                // computes again.
                _Design_mhr = 0;
                _ProjectManagement_mhr = 0;

                _AlreadyCalculated = false;
            }// public void Reset() {...}

            /// <summary>
            /// Get the design manhours.
            /// </summary>
            public double Design_mhr
            {
                get
                {
                    return _Design_mhr;
                }
            }// public double Design_mhr {...}

            /// <summary>
            /// Get the project management manhours.
            /// </summary>
            public double ProjectManagement_mhr
            {
                get
                {
                    return _ProjectManagement_mhr;
                }
            }// public double ProjectManagement_mhr {...}
        }// private class DesignProjMan {...}


        #endregion
    }// public class LngLiquefactionOnshore {...}
}// namespace RalnoTo.Questor.Domain.Component {...}
