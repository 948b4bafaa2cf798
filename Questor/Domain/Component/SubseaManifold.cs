/*
 * Models a subsea manifold, tie-back or riser base node in a field-development network: it derives
 * the node's technical properties and builds its cost sheet. The full technical pass
 * (IQTechnicalEngine.Calculate) first migrates legacy riser data. It then sets the tie-back type,
 * termination types, water depth, umbilical riser length, riser systems, HIPPS, multiphase
 * pumping, distribution unit and gas lift, in an order where later steps read QValues that earlier
 * ones wrote. A single edited value goes through Recalculate, which reruns only the dependent
 * steps and returns every QValue it touched. The cost pass rebuilds a tree of named line items
 * whose names must match the quantity, unit-rate and cost-only delegates registered in
 * InitCostCalculations. Project-level inputs come from the ISubseaManifoldAdapter, and child items
 * such as the flowline termination collection and the multiphase pump live in the component's
 * sub-project.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    public class SubseaManifold : QFieldDevSubComponent,
                                  IQTechnicalEngine,
                                  IQCostEngine,
                                  IContainerComponent,
                                  IComponentSubseaSubComponent,
                                  IComponentSubseaNode,
                                  ILinkEndNode,
                                  IItemOrManifold,
                                  RalnoTo.Questor.Core.IRecalculable,
                                  RalnoTo.Questor.Core.IVersionCompatibilityMissingQValue,
                                  ISubseaMultiphasePumpHost,
                                  IMultiphasePumpHost
    {
        /// <summary>
        /// Defaults for riser-base gas lift. CalculateGasLiftRatio writes the ratio, in standard
        /// cubic feet per barrel, whenever the service is on. CreatePseudoRiserBaseGasLiftFlowline
        /// writes the temperature, in degrees Celsius, and the pressure into the pseudo flowline it
        /// builds.
        /// </summary>
        private const double DefaultGasLiftRatioCUKPerBbl = 600;
        private const double DefaultGasLiftTemperatureC = 4;
        private const double DefaultGasLiftMaximumPressureBara = 80.1;

        /// <summary>
        /// Set only by ProvideMissingQValue, when a loaded file asks for the old riser-length
        /// property. The next technical Calculate executes it and then sets this field back to
        /// null, so the migration runs once per load.
        /// </summary>
        private RiserLengthMigrator _riserLengthMigrator;
        /// <summary>
        /// Property definitions parsed once for the whole type by the static constructor and shared
        /// by every instance of the class.
        /// </summary>
        private static RalnoTo.Questor.Core.QProperties _PropertyListForType;

        #region Constructors

        /// <summary>
        /// Builds the component from a name alone. Unlike the internal constructor, it does not
        /// assign _Adapter.
        /// </summary>
        public SubseaManifold(string name) : base(name)
        {
            Init();
        }

        /// <summary>
        /// Main construction path. The adapter is stored before Init, so every calculation after
        /// construction can read project-level inputs such as water depth, flows, pressures, soil,
        /// control system and installation mode through _Adapter.
        /// </summary>
        internal SubseaManifold(string name, ISubseaManifoldAdapter Adapter) : base(name, Adapter)
        {
            this._Adapter = Adapter;
            Init();
        }

        /// <summary>
        /// Set-up shared by both constructors. The field initialisers for _hippsHandler and
        /// _costValueHandler run before any constructor body in C#, so both objects already exist
        /// here. Cost delegates are registered before the root cost value is created. The HIPPS
        /// handler receives the line-item names it later adds to the cost sheet.
        /// </summary>
        void Init()
        {
            // These codes identify the component as the project-level subsea manifold item. They
            // are set before the properties and cost calculations are prepared.
            ComponentType = ComponentType.COMP_SUBSEA_PROJECTLEVEL;
            SubComponentSubType = (int)SpecificType.SubseaManifold;

            InitPropertiesInstance();
            
            InitCostCalculations();
            this._qcvalRoot = _costValueHandler.InitialiseRootCostValue();
            // The three names equal CostValue.Hipps, ProductionFlowlineHipps and
            // TestServiceFlowlineHipps, which also key the HIPPS delegates registered in
            // InitCostCalculations.
            _hippsHandler.Init(this, "Hipps", "ProductionFlowlineHipps", "TestServiceFlowlineHipps");
        }

        #endregion

        #region QProperties

        /// <summary>
        /// Runs once, before the first instance or static member is used, so all instances share
        /// the one parsed property list.
        /// </summary>
        static SubseaManifold()
        {
            // Specifies here the xml describing the properties available for this
            // child type.
            // Inheritance is not available, so any properties defined by the
            // base class or interfaces must be redeclared.
            _PropertyListForType = QFieldDevComponent.GetPropertiesFromResource("Subsea.SubComponents.SubseaManifold.QProperties.xml", typeof(PropertyName));
        }

        /// <summary>
        /// Works out HIPPS lines, extra structure weight, HIPPS counts and unit rates. HIPPS
        /// selection, the main-structure weight and the HIPPS cost lines all go through this
        /// handler.
        /// </summary>
        private readonly HippsHandler _hippsHandler = new HippsHandler();

        /// <summary>
        /// Names of the QValues held in _qPropTE. The methods below index _qPropTE with string
        /// literals equal to these constants, so renaming a property means changing both the
        /// constant and every literal.
        /// </summary>
        public static class PropertyName
        {
            public const string NodePositionX = "NodePositionX";
            public const string NodePositionY = "NodePositionY";
            public const string InfoBoxOffsetWidth = "InfoBoxOffsetWidth";
            public const string InfoBoxOffsetHeight = "InfoBoxOffsetHeight";
            public const string IsPositionStored = "IsPositionStored";
            public const string IsUiLabelVisible = "IsUiLabelVisible";
            public const string Type = "Type";
            public const string IsTieBack = "IsTieBack";
            public const string TieBackType = "TieBackType";
            public const string SubseaTerminationTypeGeneral = "SubseaTerminationTypeGeneral";
            public const string SubseaTerminationTypeSpecific = "SubseaTerminationTypeSpecific";
            public const string WaterDepth = "WaterDepth";
            public const string UmbilicalRiserLength = "UmbilicalRiserLength";
            public const string RiserSystems = "RiserSystems";
            public const string Hipps = "Hipps";
            public const string SubseaDistributionUnitSelected = "SubseaDistributionUnitSelected";
            public const string GasLiftService = "GasLiftService";
            public const string GasLiftRatio = "GasLiftRatio";
            public const string GasLiftFlowrate = "GasLiftFlowrate";
            public const string MultiphasePumpingSelected = "MultiphasePumpingSelected";

            /// <summary>
            /// Names that a loaded file may ask for through
            /// IVersionCompatibilityMissingQValue.ProvideMissingQValue. Neither is in the current
            /// property list. Both are consumed by the next technical Calculate.
            /// </summary>
            public static class MissingQValues
            {
                public const string Pre11_3_SubseaRiserType = "RiserType";
                public const string Pre20_3_RiserLength = "RiserLength";
            }
        }

        void InitPropertiesInstance()
        {
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }


        #endregion


        #region QTechnicalEngine

        /// <summary>
        /// Gives the technical engine the QValue collection that every property read and write in
        /// this class goes through. Replacing it swaps out all stored technical values at once.
        /// </summary>
        RalnoTo.Questor.Core.QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        /// <summary>
        /// Full technical pass, and the order matters. The tie-back step writes Type, which the
        /// water-depth, distribution-unit and gas-lift steps test. The termination steps write the
        /// general type, which water depth reads. Water depth then feeds both the umbilical riser
        /// length and the riser-system count.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            // Previously losing "locked" information from existing IE files when adding missing QValues
            // during QProperties conversion, so storing this information before the QValues are 
            // validated and recalculated for the first time. We can't order these operations
            // since recalculation requires these missing QValues to be in place first.
            CheckForAndAssignLegacyRiserType();
            CheckForAndAssignLegacyRiserLength();

            // Commingling manifolds skip this step, so their Type keeps whatever was loaded or
            // set. Every other item gets Type fixed to RiserBase or TieBack here.
            CalculateDefaultTieBackType();
            CalculateSubseaTerminationGeneralType();
            CalculateSubseaTerminationTypeSpecific();
            CalculateAcceptabilityOfSubseaTerminationSpecificType();
            // Must come after the general-type step, because the water-depth rule tests
            // GeneralTerminationType.
            CalculateWaterDepth();
            CalculateUmbilicalRiserLength();
            CalculateNumberOfRiserSystems();
            CalculateIsHippsSelected();
            CalculateMultiphasePumpingSelected();
            CalculateSubseaDistributionUnitSelection();
            CalculateGasLift();
         
            // Each pass attaches a fresh RiserTypeValidator bound to the WaterDepth QValue, then
            // validates the specific termination type against it straight away.
            InitCustomQValueValidators();
            ValidateRiserType();
            CalculateIsUiLabelVisible();

            // Removes an emptied termination collection before the sub-project is recalculated, so
            // CalculateAll only sees children that still hold something.
            TidySubProject();
            SubProject?.CalculateAll();
        }

        /// <summary>
        /// Moves a legacy riser type into SubseaTerminationTypeSpecific. If the file supplied the
        /// old RiserType QValue, that value is mapped, its lock state copied and the old property
        /// removed, so this branch cannot run twice. Otherwise, if the adapter flags a locked
        /// default specific type, that default is written and locked and the flag cleared, which
        /// also makes it a one-off.
        /// </summary>
        void CheckForAndAssignLegacyRiserType()
        {
            if (_qPropTE.ItemExists("RiserType"))
            {
                QValue legacyRiserType = _qPropTE["RiserType"];
                TerminationTypeSpecific specificType = RiserTypes.MapLegacySubseaRiserType(legacyRiserType);
                _qPropTE["SubseaTerminationTypeSpecific"].Parse((int) specificType);
                // The lock travels with the value, so a riser type the user had fixed stays fixed
                // after mapping.
                _qPropTE["SubseaTerminationTypeSpecific"].IsLocked = legacyRiserType.IsLocked;
                _qPropTE.RemoveProperty("RiserType");

                CalculateTerminationGeneralTypeForLegacyRiserType();
            }
            else if (_Adapter.DefaultTerminationSpecificTypeLocked)
            {
                // The smart defaulting or migration in platform or any other integration
                // has already been performed by the time data is loaded in Subsea:
                _qPropTE["SubseaTerminationTypeSpecific"].Parse((int)_Adapter.DefaultTerminationSpecificType);
                _qPropTE["SubseaTerminationTypeSpecific"].IsLocked = true;
                _Adapter.DefaultTerminationSpecificTypeLocked = false;

                CalculateTerminationGeneralTypeForLegacyRiserType();
            }
        }

        /// <summary>
        /// When RiserTypes says the specific type allows only one general type, that general type
        /// is written and locked. Otherwise the general type is left as it was.
        /// </summary>
        void CalculateTerminationGeneralTypeForLegacyRiserType()
        {
            TerminationTypeSpecific specificType = (TerminationTypeSpecific)_qPropTE["SubseaTerminationTypeSpecific"].ToInt();
            // If required, lock the general subsea termination type to the only value it can have
            if (RiserTypes.IsForcedLockingOfTerminationTypeGeneralRequired(_Adapter.DefaultTerminationSpecificType, specificType))
            {
                TerminationTypeGeneral generalType = RiserTypes.CalculateDefaultTerminationTypeGeneral(specificType);
                QValue subseaTerminationTypeGeneral = _qPropTE["SubseaTerminationTypeGeneral"];
                subseaTerminationTypeGeneral.Parse((int)generalType);
                subseaTerminationTypeGeneral.IsLocked = true;
            }
        }

        void CheckForAndAssignLegacyRiserLength()
        {
            // The migrator only exists when a pre 20_3 riser length had to be provided:
            if (_riserLengthMigrator != null)
            {
                _riserLengthMigrator.Execute();
                // Dropping the reference means the migrator executes on the first technical pass
                // after loading only.
                _riserLengthMigrator = null;
            }
        }

        /// <summary>
        /// Always takes the adapter's current default specific type rather than any stored value.
        /// It runs in the full pass and again in TerminationInformationChanged.
        /// </summary>
        void CalculateSubseaTerminationTypeSpecific()
        {
            _qPropTE["SubseaTerminationTypeSpecific"].Parse((int)_Adapter.DefaultTerminationSpecificType);
        }

        /// <summary>
        /// Derives the general termination type from the adapter's default specific type through
        /// RiserTypes, so the general type follows whatever the adapter currently proposes rather
        /// than the stored specific QValue.
        /// </summary>
        void CalculateSubseaTerminationGeneralType()
        {
            TerminationTypeGeneral newType = RiserTypes.CalculateDefaultTerminationTypeGeneral(_Adapter.DefaultTerminationSpecificType);
            _qPropTE["SubseaTerminationTypeGeneral"].Parse((int)newType);
        }

        /// <summary>
        /// Water depth is held for commingling manifolds and for items whose general termination is
        /// Riser or SubseaTieIn, copied from the adapter in metres. Any other item has it reset to
        /// null. For example, a tie-back with a PipelineTieIn general type gets null.
        /// </summary>
        void CalculateWaterDepth()
        {
            QValue property = _qPropTE["WaterDepth"];
            if (Type == SubseaConfigItemType.ComminglingManifold ||
                GeneralTerminationType == TerminationTypeGeneral.Riser ||
                GeneralTerminationType == TerminationTypeGeneral.SubseaTieIn)
            {
                property.Parse(_Adapter.WaterDepthM, QUnitID.Length_Metres);
            }
            else
            {
                property.ResetToNull();
            }
        }

        /// <summary>
        /// Umbilical riser length is worked out as for a flexible (lazy-S, buoyancy modules) riser at the
        /// current water depth, whatever this manifold's own termination type is. It is null when
        /// no umbilical comes in.
        /// </summary>
        void CalculateUmbilicalRiserLength()
        {
            QValue property = _qPropTE["UmbilicalRiserLength"];
            // NumberOfUmbilicalRisers sums NumberOfUmbilicalBundles over the inbound SubseaLinks,
            // so an item with no inbound bundles gets a null length.
            if (NumberOfUmbilicalRisers > 0)
            {
                property.Parse(RiserLength.CalculateRiserLengthM(TerminationTypeSpecific.RiserFlexibleLazyS, WaterDepthM, 0), QUnitID.Length_Metres);
            }
            else
            {
                property.ResetToNull();
            }
        }

        void CalculateDefaultTieBackType()
        {
            if (Type != SubseaConfigItemType.ComminglingManifold)
            {
                // When the configuration is not protected, this writes the adapter's default.
                // UpdateTieBackInformationAndAlias then reads TieBackType, which gives the stored
                // value when the configuration is protected or the QValue is locked, and the
                // adapter default otherwise.
                AssignTieBackType();
                UpdateTieBackInformationAndAlias();
            }
        }

        /// <summary>
        /// A protected configuration keeps its stored tie-back type. Otherwise the adapter's
        /// default overwrites it on every pass.
        /// </summary>
        void AssignTieBackType()
        {
            if (!_Adapter.IsConfigurationProtected)
            {
                _qPropTE["TieBackType"].Parse((int)_Adapter.DefaultTieBackType);
            }
        }

        /// <summary>
        /// Called only from TerminationInformationChanged, not from the full pass. It can only
        /// clear the lock on the general type and never sets one; locking is done in
        /// CalculateTerminationGeneralTypeForLegacyRiserType.
        /// </summary>
        void CalculateAcceptabilityOfSubseaTerminationGeneralType()
        {
            // This used to have a large amount of logic to unlock subsea riser type
            // state if it locked for diver use. That is superseded by the riser
            // classification; the riser type lock controller determines what can be
            // changed by the user directly to individual QValues.

            // Here only these rules are imposed:

            SpecificType tieBackType = (SpecificType) _qPropTE["TieBackType"].ToInt(); 
            TerminationTypeGeneral generalType = (TerminationTypeGeneral)_qPropTE["SubseaTerminationTypeGeneral"].ToInt();

            // Example: a tie-back type of SubseaTieIn with general type Riser makes tieBackToTie
            // true, so the lock is cleared. TieBackToSlot with PipelineTieIn matches none of the
            // three tests and leaves the lock as it was.
            bool tieBackToTopsideFacility = tieBackType != SpecificType.StspTieback &&
                                            tieBackType != SpecificType.TieBackToSlot &&
                                            generalType == TerminationTypeGeneral.PipelineTieIn;
            bool tieBackToTie = (tieBackType == SpecificType.SubseaTieIn || tieBackType == SpecificType.StspTieback) &&
                                generalType == TerminationTypeGeneral.Riser;
            bool tieInToRiserBase = tieBackType != SpecificType.SubseaTieIn &&
                                    tieBackType != SpecificType.TieBackToSlot &&
                                    generalType == TerminationTypeGeneral.SubseaTieIn;
            
            if (tieBackToTopsideFacility || tieBackToTie || tieInToRiserBase)
            {
                _qPropTE["SubseaTerminationTypeGeneral"].IsLocked = false;
            }
        }

        /// <summary>
        /// Hands both termination QValues to
        /// RiserTypes.CalculateAcceptabilityOfTerminationSpecificType. In the full pass it runs
        /// after both types are recalculated. In TerminationInformationChanged it runs before the
        /// specific type is recalculated.
        /// </summary>
        void CalculateAcceptabilityOfSubseaTerminationSpecificType()
        {
            QValue subseaTerminationTypeGeneral = _qPropTE["SubseaTerminationTypeGeneral"];
            QValue subseaTerminationTypeSpecific = _qPropTE["SubseaTerminationTypeSpecific"];

            RiserTypes.CalculateAcceptabilityOfTerminationSpecificType(subseaTerminationTypeGeneral, subseaTerminationTypeSpecific);
        }

        /// <summary>
        /// Counts the riser systems needed at this node. Riser sizes (count × inch diameter) are
        /// summed over flexible lazy-S terminations and, at 300 m or deeper, over the bundles on
        /// inbound links. That total, divided by the database's maximum size per system and passed
        /// through Maths.RoundUp, gives a first count. Electrical-heating risers are then added to
        /// the riser total, and the count grows by one until no system holds more than five risers.
        /// </summary>
        void CalculateNumberOfRiserSystems()
        {
            double totalSize = 0;
            double totalRisers = 0;

            // A riser system has a total maximum of 5 risers:
            if (FlowlineTerminations != null)
            {
                // Only flexible lazy-S (buoyancy modules) riser terminations add to the riser totals;
                // every other termination type is ignored here.
                foreach (SubseaFlowlineTermination ft in FlowlineTerminations.FlowlineTerminationsOrderedList
                                                                             .Where(ft => ft.SpecificTerminationType == TerminationTypeSpecific.RiserFlexibleLazyS))
                {
                    totalRisers += ft.NumberOfRisers;
                    totalSize += (ft.NumberOfRisers * ft.RiserDiameterInch);
                }
            }

            // Umbilical bundles count towards riser systems only at a water depth of at least 300
            // m. WaterDepthM reads the QValue written by CalculateWaterDepth, so that step has to
            // run first.
            if (WaterDepthM >= 300 && NumberOfUmbilicalRisers > 0)
            {
                // Note that there could be more than one (no need to separate into flexible & static though):
                foreach (SubseaLink link in InboundLinks.OfType<SubseaLink>())
                {
                    totalRisers += link.NumberOfUmbilicalBundles;
                    totalSize += (link.UmbilicalBundlesDiameterIn * link.NumberOfUmbilicalBundles);
                }
            }

            double size = TechnicalGlobalDatabase.GetItem(DataItem.RiserSystemMaximumTotalSizeIn);

            int numberOfRiserSystems = Maths.RoundUp(totalSize / size);

            // Heating risers raise the riser count used for the five-per-system limit, but they
            // are added after the size ratio is taken, so they do not change the first count.
            totalRisers += Adapter.DehElectricalHeatingRiserCount;
            totalRisers += Adapter.EhtfElectricalHeatingRiserCount;
            
            // No loop runs when the size ratio gives zero systems, so heating risers alone do not
            // create a riser system. Example: 12 risers over 2 systems is 6 per system, so the
            // count becomes 3, giving 4 per system, and the loop stops.
            if (numberOfRiserSystems > 0)
            {
                double totalRisersPerRiserSystem = totalRisers / numberOfRiserSystems;
                if (totalRisersPerRiserSystem > 5)
                {
                    do
                    {
                        numberOfRiserSystems += 1;
                        totalRisersPerRiserSystem = totalRisers / numberOfRiserSystems;
                    } while (totalRisersPerRiserSystem > 5);
                }
            }

            QValue riserSystems = _qPropTE["RiserSystems"];
            // The value stays set, possibly at 0, while any umbilical comes in. It is null only
            // when there are neither riser systems nor inbound umbilical bundles.
            if (numberOfRiserSystems > 0 || NumberOfUmbilicalRisers > 0)
            {
                riserSystems.Parse(numberOfRiserSystems, QUnitID.Dimensionless_Dimensionless);
            }
            else
            {
                riserSystems.ResetToNull();
            }

            // Stored even when RiserSystems is null. The total includes electrical-heating risers
            // and is exposed through NumberOfRisersUsingRiserSystem.
            NumberOfRisersUsingRiserSystem = totalRisers;
        }

        /// <summary>
        /// Forwards to the explicit IItemOrManifold implementation, so the full pass and
        /// HippsMayHaveChanged apply one and the same HIPPS rule.
        /// </summary>
        void CalculateIsHippsSelected()
        {
            ((IItemOrManifold) this).CalculateIsHippsSelected();
        }

        /// <summary>
        /// Keeps the multiphase pump child in step with the MultiphasePumpingSelected QValue. The
        /// value is written as false and then read back, and that read-back value decides the
        /// branch. When it is true and no pump exists, one is created, added to the sub-project and
        /// calculated. When it is false and a pump exists, the pump is removed. The QValue is
        /// returned for Recalculate.
        /// </summary>
        QValueList CalculateMultiphasePumpingSelected()
        {
            QValue mpsSelected = _qPropTE["MultiphasePumpingSelected"];
            mpsSelected.Parse(false);
            bool mpsSelectionState = mpsSelected.ToBoolean();

            IContainerComponent containerComponent = this;
            SubseaMultiphasePump mpsSubComponent = SubseaMultiphasePump;

            if (mpsSelectionState)
            {
                if (mpsSubComponent == null)
                {
                    // The pump is created through this item's own CreateSubComponent, so it gets a
                    // SubseaManifoldMultiphasePumpAdapter bound to this manifold.
                    QFieldDevSubComponent subComponent = containerComponent.CreateSubComponent((int)SubComponent.MultiphasePump, "Multiphase pump");
                    SubProject.AddComponent(subComponent);
                    subComponent.Calculate();
                }
            }
            else
            {
                if (mpsSubComponent != null)
                {
                    // Once the pump is removed, ResetQCostValues leaves out the multiphase pumping
                    // section on the next cost pass, because that section needs a pump child.
                    SubProject.RemoveComponent(mpsSubComponent);
                }
            }

            return new QValueList(mpsSelected);
        }

        /// <summary>
        /// The distribution-unit choice exists only on commingling manifolds, where it defaults to
        /// false; every other type gets null. ResetQCostValues adds the distribution-unit cost line
        /// only when this QValue reads true.
        /// </summary>
        QValue CalculateSubseaDistributionUnitSelection()
        {
            QValue subseaDistributionUnit = _qPropTE["SubseaDistributionUnitSelected"];
            if (Type == SubseaConfigItemType.ComminglingManifold)
            {
                subseaDistributionUnit.Parse(false);
            }
            else
            {
                subseaDistributionUnit.ResetToNull();
            }

            return subseaDistributionUnit;
        }

        /// <summary>
        /// Gas-lift chain: the service flag, then the ratio, then the flowrate. Each step reads the
        /// QValue written before it, and all three come back together for Recalculate. The service
        /// defaults to false only on a riser base whose adapter reports the main product; elsewhere
        /// it is reset to null.
        /// </summary>
        QValueList CalculateGasLift()
        {
            QValue gasLiftService = _qPropTE["GasLiftService"];
            bool isMainProduct = _Adapter.MainProduct;
            // Type is the value the tie-back step wrote earlier in the same pass.
            bool isRiserBase = Type == SubseaConfigItemType.RiserBase;
            if (isMainProduct && isRiserBase)
            {
                gasLiftService.Parse(false);
            }
            else
            {
                gasLiftService.ResetToNull();
            }

            QValueList valueList = new QValueList(gasLiftService);
            valueList.Append(CalculateGasLiftRatio());
            return valueList;
        }

        /// <summary>
        /// With gas lift on, the ratio is set to DefaultGasLiftRatioCUKPerBbl in scf/bbl; otherwise
        /// it is reset to null. The flowrate is recomputed straight after, because it is derived
        /// from the ratio.
        /// </summary>
        QValueList CalculateGasLiftRatio()
        {
            QValue property = _qPropTE["GasLiftRatio"];
            if (_qPropTE["GasLiftService"].ToBoolean())
            {
                property.Parse(DefaultGasLiftRatioCUKPerBbl, QUnitID.Gas_oil_ratio_Standard_cubic_feet_per_barrel);
            }
            else
            {
                property.ResetToNull();
            }

            QValueList valueList = new QValueList(property);
            valueList.Append(CalculateGasLiftFlowrate());
            return valueList;
        }

        /// <summary>
        /// With gas lift on, the flowrate is the ratio times the adapter's gross liquid flow,
        /// turned into million standard cubic feet per day. Otherwise it is reset to null.
        /// </summary>
        QValueList CalculateGasLiftFlowrate()
        {
            QValue property = _qPropTE["GasLiftFlowrate"];
            if (_qPropTE["GasLiftService"].ToBoolean())
            {
                // Example: 600 scf/bbl × 20,000 bbl/d = 12,000,000 scf/d, and dividing by
                // 1,000,000 gives 12 MMscf/d.
                double flowrate = _qPropTE["GasLiftRatio"].ToDouble(QUnitID.Gas_oil_ratio_Standard_cubic_feet_per_barrel) * _Adapter.GrossLiquidFlowBblPerDay / 1000000.0; // Need mmscf/d
                property.Parse(flowrate, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            }
            else
            {
                property.ResetToNull();
            }

            return new QValueList(property);
        }

        /// <summary>
        /// Defaults the label to visible only when the QValue is null, so a user's choice to show
        /// or hide it survives every later pass.
        /// </summary>
        void CalculateIsUiLabelVisible()
        {
            if (_qPropTE["IsUiLabelVisible"].IsNull)
            {
                _qPropTE["IsUiLabelVisible"].Parse(true);
            }
        }

        #endregion




        #region CostValueEngine



        /// <summary>
        /// Main structure weight comes from the lookup-table row for the total count of inbound
        /// flowline connections, in the caller's mass unit. When HIPPS is selected, the HIPPS
        /// handler's extra structure weight is added.
        /// </summary>
        internal double CalculateCostQuantityMainStructure(CostCalculationArgs args)
        {
            double weightForInboundLines = TechnicalDatabase.GetItemFromTable(DataItem.LookupTableMainStructureWeight,
                                                                              TotalInboundFlowlineConnections,
                                                                              (int)DataItem.LookupTableNumberOfTerminationsColumn,
                                                                              QUnitID.Dimensionless_Dimensionless,
                                                                              (int)DataItem.LookupTableWeightColumn,
                                                                              args.RequiredUnit);
            double additionalWeightForHippsLines = 0;
            if (IsHippsSelected)
            {
                additionalWeightForHippsLines += _hippsHandler.CalculateAdditionalStructureWeight(args.RequiredUnit);
            }

            return weightForInboundLines + additionalWeightForHippsLines;
        }

        /// <summary>
        /// Uses the same table row as the main structure, but reads the trawl-pile frame column.
        /// The weight is only looked up when the adapter says trawler protection is needed;
        /// otherwise 0 is returned.
        /// </summary>
        internal double CalculateCostQuantityMainProtectionStructure(CostCalculationArgs args)
        {
            double weight = 0;

            if (_Adapter.IsTrawlerProtectionRequired)
            {
                weight = TechnicalDatabase.GetItemFromTable(DataItem.LookupTableMainStructureWeight,
                                                            TotalInboundFlowlineConnections,
                                                            (int)DataItem.LookupTableNumberOfTerminationsColumn,
                                                            QUnitID.Dimensionless_Dimensionless,
                                                            (int)DataItem.LookupTableFrameTrawlPilesWeightColumn,
                                                            args.RequiredUnit);
            }

            return weight;
        }

        /// <summary>
        /// The soil condition chooses which piles-weight column of the main structure table is read
        /// for the inbound connection count. Any soil condition other than good, average or poor
        /// throws ArgumentOutOfRangeException rather than falling back to a column.
        /// </summary>
        internal double CalculateCostQuantityMainPiles(CostCalculationArgs args)
        {
            int whichPilesItem;
            switch (_Adapter.SoilCondition)
            {
                case SoilCondition.SoilGood:
                    whichPilesItem = (int)DataItem.LookupTableGoodSoilConditionFrameRootPilesWeightColumn;
                    break;
                case SoilCondition.SoilAverage:
                    whichPilesItem = (int)DataItem.LookupTableAverageSoilConditionFrameRootPilesWeightColumn;
                    break;
                case SoilCondition.SoilPoor:
                    whichPilesItem = (int)DataItem.LookupTablePoorSoilConditionFrameRootPilesWeightColumn;
                    break;
                default:
                    // Trap possibility that another enum item has been defined but here it is not catered for:
                    throw new ArgumentOutOfRangeException(_Adapter.SoilCondition.ToString(),
                        "Unhandled soil condition in SubseaManifold.CalculateCostQuantityMainPiles");
            }
            double weight = TechnicalDatabase.GetItemFromTable(DataItem.LookupTableMainStructureWeight,
                                                               TotalInboundFlowlineConnections,
                                                               (int)DataItem.LookupTableNumberOfTerminationsColumn,
                                                               QUnitID.Dimensionless_Dimensionless,
                                                               whichPilesItem,
                                                               args.RequiredUnit);

            return weight;
        }

        /// <summary>
        /// Production piping and valves weight. Manifolding computes it in tonnes, Maths.RoundUp
        /// rounds it to 0 decimals, and the result is converted to the requested mass unit. Nothing
        /// is computed, and 0 is returned, unless at least one production flowline comes in.
        /// Outbound production lines are added to the connection count, so 3 inbound and 1 outbound
        /// give 4.
        /// </summary>
        internal double CalculateCostQuantityProductionPipingAndValves(CostCalculationArgs args)
        {
            int numberOfInboundConnections = ConnectedFlowlinesCounter.Inbound(this, FlowlineFluidType.Production);
            if (numberOfInboundConnections > 0)
            {
                int numberOfOutboundConnections = ConnectedFlowlinesCounter.Outbound(this, FlowlineFluidType.Production);
                int numberOfConnections = numberOfInboundConnections + numberOfOutboundConnections;

                double designPressure = _Adapter.DesignPressurePsig;
                double gasOilRatio = _Adapter.GasOilRatioScfPerBbl;
                bool isMainProduct = _Adapter.MainProduct;
                double liquidFlowBblPerDay = _Adapter.CalculateLiquidFlowPerWellForAManifoldMbblPerDay(this, FlowlineFluidType.Production);
                double gasFlowMmScfPerDay = _Adapter.CalculateGasFlowPerWellForAManifoldMmScfPerDay(this, FlowlineFluidType.Production);

                double quantity = Maths.RoundUp(
                    Manifolding.CalculateManifoldPipingAndValveWeightTe(Type,
                                                                        FlowlineFluidType.Production,
                                                                        0,
                                                                        numberOfConnections,
                                                                        isMainProduct,
                                                                        liquidFlowBblPerDay,
                                                                        gasFlowMmScfPerDay,
                                                                        gasOilRatio,
                                                                        designPressure),
                    0
                );
                // Rounding is done in tonnes, before conversion, so the converted figure need not
                // be a whole number in the requested unit.
                return CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, args.RequiredUnit, quantity);
            }

            return 0;
        }

        /// <summary>
        /// Test-service variant. It is gated on and counted over test-service flowlines, while the
        /// liquid and gas flow inputs are taken for production.
        /// </summary>
        internal double CalculateCostQuantityTestServicePipingAndValves(CostCalculationArgs args)
        {
            int numberOfInboundConnections = ConnectedFlowlinesCounter.Inbound(this, FlowlineFluidType.TestService);
            if (numberOfInboundConnections > 0)
            {
                double designPressure = _Adapter.DesignPressurePsig;
                double gasOilRatio = _Adapter.GasOilRatioScfPerBbl;
                bool isMainProduct = _Adapter.MainProduct;
                double liquidFlowBblPerDay = _Adapter.CalculateLiquidFlowPerWellForAManifoldMbblPerDay(this, FlowlineFluidType.Production); // Not a mistake, the product main must be used here:
                double gasFlowMmScfPerDay = _Adapter.CalculateGasFlowPerWellForAManifoldMmScfPerDay(this, FlowlineFluidType.Production);   // ("phase" of test service follows that of the main)

                int numberOfOutboundConnections = ConnectedFlowlinesCounter.Outbound(this, FlowlineFluidType.TestService);
                int numberOfConnections = numberOfInboundConnections + numberOfOutboundConnections;

                double quantity = Maths.RoundUp(
                    Manifolding.CalculateManifoldPipingAndValveWeightTe(Type,
                                                                        FlowlineFluidType.TestService,
                                                                        0,
                                                                        numberOfConnections,
                                                                        isMainProduct,
                                                                        liquidFlowBblPerDay,
                                                                        gasFlowMmScfPerDay,
                                                                        gasOilRatio,
                                                                        designPressure),
                    0
                );
                return CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, args.RequiredUnit, quantity);
            }

            return 0;
        }

        /// <summary>
        /// Water-injection variant. Liquid flow is taken for water injection, and 0 is passed for
        /// gas flow.
        /// </summary>
        internal double CalculateCostQuantityWaterInjectionPipingAndValves(CostCalculationArgs args)
        {
            int numberOfInboundConnections = ConnectedFlowlinesCounter.Inbound(this, FlowlineFluidType.WaterInjection);
            if (numberOfInboundConnections > 0)
            {
                double designPressure = _Adapter.DesignPressurePsig;
                double gasOilRatio = _Adapter.GasOilRatioScfPerBbl;
                bool isMainProduct = _Adapter.MainProduct;
                double liquidFlowBblPerDay = _Adapter.CalculateLiquidFlowPerWellForAManifoldMbblPerDay(this, FlowlineFluidType.WaterInjection);

                int numberOfOutboundConnections = ConnectedFlowlinesCounter.Outbound(this, FlowlineFluidType.WaterInjection);
                int numberOfConnections = numberOfInboundConnections + numberOfOutboundConnections;

                double quantity = Maths.RoundUp(
                    Manifolding.CalculateManifoldPipingAndValveWeightTe(Type,
                                                                        FlowlineFluidType.WaterInjection,
                                                                        0,
                                                                        numberOfConnections,
                                                                        isMainProduct,
                                                                        liquidFlowBblPerDay,
                                                                        0,
                                                                        gasOilRatio,
                                                                        designPressure),
                    0
                );
                return CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, args.RequiredUnit, quantity);
            }

            return 0;
        }


        /// <summary>
        /// Gas-injection variant. Gas flow is taken for gas injection, and 0 is passed for liquid
        /// flow.
        /// </summary>
        internal double CalculateCostQuantityGasInjectionPipingAndValves(CostCalculationArgs args)
        {
            int inboundFlowlines = ConnectedFlowlinesCounter.Inbound(this, FlowlineFluidType.GasInjection);
            if (inboundFlowlines > 0)
            {
                double designPressure = _Adapter.DesignPressurePsig;
                double gasOilRatio = _Adapter.GasOilRatioScfPerBbl;
                bool isMainProduct = _Adapter.MainProduct;
                double gasFlowMmScfPerDay = _Adapter.CalculateGasFlowPerWellForAManifoldMmScfPerDay(this, FlowlineFluidType.GasInjection);

                int numberOfOutboundConnections = ConnectedFlowlinesCounter.Outbound(this, FlowlineFluidType.GasInjection);
                int numberOfConnections = inboundFlowlines + numberOfOutboundConnections;

                double quantity = Maths.RoundUp(
                    Manifolding.CalculateManifoldPipingAndValveWeightTe(Type,
                                                                        FlowlineFluidType.GasInjection,
                                                                        0,
                                                                        numberOfConnections,
                                                                        isMainProduct,
                                                                        0,
                                                                        gasFlowMmScfPerDay,
                                                                        gasOilRatio,
                                                                        designPressure),
                    0
                );
                return CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, args.RequiredUnit, quantity);
            }

            return 0;
        }


        /// <summary>
        /// Well gas-lift variant. It is gated on and counted over gas-lift flowlines, with
        /// production liquid flow and 0 gas flow passed to Manifolding.
        /// </summary>
        internal double CalculateCostQuantityWellGasLiftPipingAndValves(CostCalculationArgs args)
        {
            int inboundFlowlines = ConnectedFlowlinesCounter.Inbound(this, FlowlineFluidType.GasLift);
            if (inboundFlowlines > 0)
            {
                double designPressure = _Adapter.DesignPressurePsig;
                double gasOilRatio = _Adapter.GasOilRatioScfPerBbl;
                bool isMainProduct = _Adapter.MainProduct;
                // Note that liquid flowrate required for gas lift "pipes and valves" cost calculation is 
                // actually the same as the production flow:
                double liquidFlowBblPerDay = _Adapter.CalculateLiquidFlowPerWellForAManifoldMbblPerDay(this, FlowlineFluidType.Production);

                int numberOfOutboundConnections = ConnectedFlowlinesCounter.Outbound(this, FlowlineFluidType.GasLift);
                int numberOfConnections = inboundFlowlines + numberOfOutboundConnections;

                double quantity = Maths.RoundUp(
                    Manifolding.CalculateManifoldPipingAndValveWeightTe(Type,
                                                                        FlowlineFluidType.GasLift, 
                                                                        0, 
                                                                        numberOfConnections, 
                                                                        isMainProduct, 
                                                                        liquidFlowBblPerDay, 
                                                                        0,
                                                                        gasOilRatio,
                                                                        designPressure),
                    0);
                return CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, args.RequiredUnit, quantity);
            }

            return 0;
        }

        /// <summary>
        /// Riser-base gas lift has no sizing rule. Whenever the GasLiftService QValue is true, it
        /// is a fixed 6 tonnes converted to the requested mass unit; otherwise it is 0.
        /// </summary>
        internal double CalculateCostQuantityRiserBaseGasLiftPipingAndValves(CostCalculationArgs args)
        {
            if (_qPropTE["GasLiftService"].ToBoolean())
            {
                return CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, args.RequiredUnit, 6);
            }

            return 0;
        }

        /// <summary>
        /// Each Mpp quantity reads the multiphase pump child found in the sub-project and returns 0
        /// when there is none. Weights are taken in tonnes and converted to the requested unit.
        /// </summary>
        double CalculateCostQuantityMppPiles(CostCalculationArgs args)
        {
            double weight = SubseaMultiphasePump?.PilesWeight_te ?? 0;
            return CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, args.RequiredUnit, weight);
        }

        double CalculateCostQuantityMppProtectionStructure(CostCalculationArgs args)
        {
            double weight = SubseaMultiphasePump?.ProtectionStructureWeight_te ?? 0;
            return CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, args.RequiredUnit, weight);
        }

        double CalculateCostQuantityMppPumpStationFrame(CostCalculationArgs args)
        {
            double weight = SubseaMultiphasePump?.FrameWeight_te ?? 0;
            return CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, args.RequiredUnit, weight);
        }

        double CalculateCostQuantityMppPumpStationPipingAndValves(CostCalculationArgs args)
        {
            double weight = SubseaMultiphasePump?.PipingAndValvesWeight_te ?? 0;
            return CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, args.RequiredUnit, weight);
        }

        /// <summary>
        /// Count quantities are dimensionless, so unlike the weight methods above they ignore
        /// args.RequiredUnit.
        /// </summary>
        double CalculateCostQuantityMppPumpsAndMotors(CostCalculationArgs args)
        {
            return SubseaMultiphasePump?.TotalPumpCount ?? 0;
        }

        double CalculateCostQuantityMppSubseaControlModule(CostCalculationArgs args)
        {
            return SubseaMultiphasePump?.SubseaControlModuleCount ??  0;
        }

        double CalculateCostQuantityMppSubseaStepDownTransformer(CostCalculationArgs args)
        {
            return SubseaMultiphasePump?.TransformerCount  ?? 0;
        }

        /// <summary>
        /// Variable speed drives are counted only when the pump reports them installed subsea;
        /// otherwise the quantity is 0.
        /// </summary>
        double CalculateCostQuantityMppSubseaVariableSpeedDrive(CostCalculationArgs args)
        {
            SubseaMultiphasePump subseaMultiphasePump = SubseaMultiphasePump;
            if (subseaMultiphasePump != null && subseaMultiphasePump.AreVariableSpeedDrivesInstalledSubsea)
            {
                return subseaMultiphasePump.VariableSpeedDriveCount;
            }

            return 0;
        }

        /// <summary>
        /// Each of the nineteen connector sizes from 2 to 36 inches has its own delegate, because
        /// InitCostCalculations binds one delegate to each line name. All of them count through
        /// Connectors for this manifold and ignore the unit argument.
        /// </summary>
        double CalculateCostQuantityFlowlineConnectorsTwoInch(CostCalculationArgs args)
        {
            return CalculateNumberOfFlowlineConnectorsOfSize(2);
        }

        double CalculateCostQuantityFlowlineConnectorsThreeInch(CostCalculationArgs args)
        {
            return CalculateNumberOfFlowlineConnectorsOfSize(3);
        }

        double CalculateCostQuantityFlowlineConnectorsFourInch(CostCalculationArgs args)
        {
            return CalculateNumberOfFlowlineConnectorsOfSize(4);
        }

        double CalculateCostQuantityFlowlineConnectorsSixInch(CostCalculationArgs args)
        {
            return CalculateNumberOfFlowlineConnectorsOfSize(6);
        }

        double CalculateCostQuantityFlowlineConnectorsEightInch(CostCalculationArgs args)
        {
            return CalculateNumberOfFlowlineConnectorsOfSize(8);
        }

        double CalculateCostQuantityFlowlineConnectorsTenInch(CostCalculationArgs args)
        {
            return CalculateNumberOfFlowlineConnectorsOfSize(10);
        }

        double CalculateCostQuantityFlowlineConnectorsTwelveInch(CostCalculationArgs args)
        {
            return CalculateNumberOfFlowlineConnectorsOfSize(12);
        }

        double CalculateCostQuantityFlowlineConnectorsFourteenInch(CostCalculationArgs args)
        {
            return CalculateNumberOfFlowlineConnectorsOfSize(14);
        }

        double CalculateCostQuantityFlowlineConnectorsSixteenInch(CostCalculationArgs args)
        {
            return CalculateNumberOfFlowlineConnectorsOfSize(16);
        }

        double CalculateCostQuantityFlowlineConnectorsEighteenInch(CostCalculationArgs args)
        {
            return CalculateNumberOfFlowlineConnectorsOfSize(18);
        }

        double CalculateCostQuantityFlowlineConnectorsTwentyInch(CostCalculationArgs args)
        {
            return CalculateNumberOfFlowlineConnectorsOfSize(20);
        }

        double CalculateCostQuantityFlowlineConnectorsTwentyTwoInch(CostCalculationArgs args)
        {
            return CalculateNumberOfFlowlineConnectorsOfSize(22);
        }

        double CalculateCostQuantityFlowlineConnectorsTwentyFourInch(CostCalculationArgs args)
        {
            return CalculateNumberOfFlowlineConnectorsOfSize(24);
        }

        double CalculateCostQuantityFlowlineConnectorsTwentySixInch(CostCalculationArgs args)
        {
            return CalculateNumberOfFlowlineConnectorsOfSize(26);
        }

        double CalculateCostQuantityFlowlineConnectorsTwentyEightInch(CostCalculationArgs args)
        {
            return CalculateNumberOfFlowlineConnectorsOfSize(28);
        }

        double CalculateCostQuantityFlowlineConnectorsThirtyInch(CostCalculationArgs args)
        {
            return CalculateNumberOfFlowlineConnectorsOfSize(30);
        }

        double CalculateCostQuantityFlowlineConnectorsThirtyTwoInch(CostCalculationArgs args)
        {
            return CalculateNumberOfFlowlineConnectorsOfSize(32);
        }

        double CalculateCostQuantityFlowlineConnectorsThirtyFourInch(CostCalculationArgs args)
        {
            return CalculateNumberOfFlowlineConnectorsOfSize(34);
        }

        double CalculateCostQuantityFlowlineConnectorsThirtySixInch(CostCalculationArgs args)
        {
            return CalculateNumberOfFlowlineConnectorsOfSize(36);
        }

        /// <summary>
        /// The single place where connector counts are taken. Both the cost quantities and the
        /// FlowConn*Count properties, which decide which connector lines appear, call it.
        /// </summary>
        int CalculateNumberOfFlowlineConnectorsOfSize(int connectorDiameter_in)
        {
            return Connectors.CalculateNumberOfFlowlineConnectorsOfSize(this, connectorDiameter_in);
        }

        double CalculateCostQuantityUmbilicalAndFlyingLeadConnectors(CostCalculationArgs args)
        {
            return CalculateNumberOfUmbilicalAndFlyingLeadConnectors();
        }

        /// <summary>
        /// The umbilical and flying-lead connector count depends on the adapter's control system as
        /// well as on the links at this manifold.
        /// </summary>
        int CalculateNumberOfUmbilicalAndFlyingLeadConnectors()
        {
            return Connectors.CalculateNumberOfUmbilicalAndFlyingLeadConnectors(this, _Adapter.ControlSystem);
        }

        /// <summary>
        /// HIPPS quantities are the number of outbound lines of each fluid type that the HIPPS
        /// handler reports.
        /// </summary>
        double CalculateCostQuantityHippsProductionFlowline(CostCalculationArgs args)
        {
            return _hippsHandler.NumberOfOutboundLines(FlowlineFluidType.Production);
        }

        double CalculateCostQuantityHippsTestServiceFlowline(CostCalculationArgs args)
        {
            return _hippsHandler.NumberOfOutboundLines(FlowlineFluidType.TestService);
        }

        /// <summary>
        /// One distribution unit when the selection QValue reads true, otherwise none.
        /// </summary>
        double CalculateCostQuantitySubseaDistributionUnit(CostCalculationArgs args)
        {
            if (IsSubseaDistributionUnitSelected)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Umbilical bundles at this node, used for the subsea-controls cost: inbound bundles plus
        /// outbound bundles. When a riser leaves this node, the outbound figure depends on the
        /// inbound one.
        /// </summary>
        double CalculateTotalNumberOfUmbilicalBundles()
        {
            int numberOfInboundUmbilicalBundles = CalculateNumberOfInboundUmbilicalBundles();
            int numberOfOutboundUmbilicalBundles = CalculateNumberOfOutboundUmbilicalBundles(numberOfInboundUmbilicalBundles);

            return numberOfInboundUmbilicalBundles + numberOfOutboundUmbilicalBundles;
        }

        int CalculateNumberOfInboundUmbilicalBundles()
        {
            int result = InboundLinks.OfType<SubseaLink>()
                               .Sum(inBoundLink => inBoundLink.NumberOfUmbilicalBundles);

            return result;
        }

        /// <summary>
        /// Each non-stub outbound link adds its bundles, while an outbound riser sets the running
        /// result to the inbound count instead of adding to it, so link order matters. Example:
        /// with 3 inbound bundles, a link with 2 followed by a riser gives 3, but a riser followed
        /// by a link with 2 gives 5.
        /// </summary>
        int CalculateNumberOfOutboundUmbilicalBundles(int numberOfInboundUmbilicalBundles)
        {
            int result = 0;
            foreach (QFieldDevComponent outboundComponent in OutboundLinks)
            {
                if (outboundComponent is SubseaLink)
                {
                    SubseaLink outboundLink = (SubseaLink)outboundComponent;
                    if (!outboundLink.IsStub)
                    {
                        result += outboundLink.NumberOfUmbilicalBundles;
                    }
                }
                else if (outboundComponent is SubseaRiser)
                {
                    result = numberOfInboundUmbilicalBundles;
                }
            }

            return result;
        }

        /// <summary>
        /// Sets Type, SpecificType and Alias from the tie-back type. A SubseaRiser tie-back makes
        /// the item a RiserBase and replaces the text "Tie-back " with "Riser base ", so "Tie-back
        /// 2" becomes "Riser base 2". Anything else makes it a TieBack and swaps the text the other
        /// way. An alias holding neither text is written back unchanged.
        /// </summary>
        void UpdateTieBackInformationAndAlias()
        {
            QValue type = _qPropTE["Type"];
            string alias = Alias;
            string newAlias = string.Empty;
            if (TieBackType == SpecificType.SubseaRiser)
            {
                type.Parse((int)SubseaConfigItemType.RiserBase);
                SpecificType = SpecificType.SubseaRiser;
                newAlias = alias.Replace("Tie-back ", "Riser base "); // Swap subsea tie-back for riser base
            }
            else
            {
                type.Parse((int)SubseaConfigItemType.TieBack);
                // IsSubseaTieIn reads the stored general termination type. In the full pass, that
                // value has not yet been recalculated when this line runs.
                SpecificType = IsSubseaTieIn ? SpecificType.SubseaTieIn : SpecificType.TieBackManifoldToManifold;
                newAlias = alias.Replace("Riser base ", "Tie-back "); // Swap riser base for subsea tie-back
            }

            Alias = newAlias;
        }

        #endregion


        #region QCostValueEngine

        /// <summary>
        /// Rebuilds the cost sheet. Locked values are saved first because ResetQCostValues replaces
        /// the whole root cost value tree. They are restored onto the new tree before costing, so
        /// figures the user locked survive the rebuild.
        /// </summary>
        void IQCostEngine.Calculate()
        {
            _costValueHandler.StoreLockedValues();
            ResetQCostValues();
            _costValueHandler.RestoreLockedValues();
            _costValueHandler.CostComponent();
        }

        /// <summary>
        /// Root of the cost line tree. ResetQCostValues assigns a new root on every cost pass, so a
        /// reference taken before a pass still points at the previous tree.
        /// </summary>
        QCostValue IQCostEngine.RootCostValue
        {
            get { return _qcvalRoot; }
            set { _qcvalRoot = value; }
        }

        IDictionary<SummaryCostType, CostSummaryInfo> IQCostEngine.CapexCostSummary
        {
            get { return base.CapexCostSummary; }
        }

        /// <summary>
        /// Manifold-to-manifold tie-backs, as set by UpdateTieBackInformationAndAlias, report no
        /// cost sheet.
        /// </summary>
        public override bool HasCostSheet
        {
            get { return this.SpecificType != SpecificType.TieBackManifoldToManifold; }
        }

        /// <summary>
        /// Builds the cost tree from the current technical state. A line's figures are computed
        /// only if its name equals a name registered in InitCostCalculations, and those names are
        /// also listed in CostValue. Sections and most child lines are added only when they will
        /// hold something. That is why several quantity methods are called here in tonnes just to
        /// test for a non-zero result.
        /// </summary>
        void ResetQCostValues()
        {
            _qcvalRoot = _costValueHandler.InitialiseRootCostValue();

            QCostValue qCostValue;

            // Items whose general termination is SubseaTieIn carry no main structure section.
            if (!IsSubseaTieIn)
            {
                qCostValue = _qcvalRoot.AddLineItem("MainStructureTotal", "Main structure", QCostValue.QCostValueType.GroupTotal, QUnitCategoryID.MassLarge);
                qCostValue.AddLineItem("MainStructure", "Structure", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
                qCostValue.AddLineItem("MainProtectionStructure", "Protection structure", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
                qCostValue.AddLineItem("MainPiles", "Piles", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            }

            // IncludePipingAndValvesCostSheetSection decides whether this group appears at all;
            // each fluid's line inside it is then added only when its own weight is above 0.
            if (IncludePipingAndValvesCostSheetSection())
            {
                string title;

                if (Type == SubseaConfigItemType.ComminglingManifold)
                {
                    title = "Manifolding (piping & valves)";
                }
                else
                {
                    title = "Piping & valves";
                }

                qCostValue = _qcvalRoot.AddLineItem(
                    "ManifoldPipeValves", 
                    title, 
                    QCostValue.QCostValueType.GroupTotal, 
                    QUnitCategoryID.MassLarge);

                if (PipeValvesProductionWeightTe > 0)
                {
                    qCostValue.AddLineItem("ManifoldPipeValvesProduction", "Production", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
                }

                if (PipeValvesWaterInjectionWeightTe > 0)
                {
                    qCostValue.AddLineItem("ManifoldPipeValvesWaterInjection", "Water injection", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
                }

                if (PipeValvesGasInjectionWeightTe > 0)
                {
                    qCostValue.AddLineItem("ManifoldPipeValvesGasInjection", "Gas injection", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
                }

                if (PipeValvesTestWeightTe > 0)
                {
                    qCostValue.AddLineItem("ManifoldPipeValvesTest", "Test", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
                }

                if (PipeValvesWellGasLiftWeightTe > 0)
                {
                    qCostValue.AddLineItem("ManifoldPipeValvesGasLift", "Well gas lift", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
                }

                if (PipeValvesRiserBaseGasLiftWeightTe > 0)
                {
                    qCostValue.AddLineItem("ManifoldPipeValvesRiserBaseGasLift", "Riser base gas lift", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
                }
            }

            // The multiphase pumping section needs both a commingling manifold and a pump child.
            // Without a pump, every Mpp quantity, unit rate and cost would come out as 0.
            if (Type == SubseaConfigItemType.ComminglingManifold && SubseaMultiphasePump != null)
            {
                qCostValue = _qcvalRoot.AddLineItem("MppSection", "Multiphase pumping", QCostValue.QCostValueType.GroupTotal, QUnitCategoryID.MassLarge);
                qCostValue.AddLineItem("MppPiles", "Piles", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
                qCostValue.AddLineItem("MppProtectionStructure", "Protection structure", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
                qCostValue.AddLineItem("MppPumpStationFrame", "Pump station steel frame", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
                qCostValue.AddLineItem("MppPumpStationPipingAndValves", "Pump station steel piping and valves", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
                qCostValue.AddLineItem("MppPumpsAndMotors", "Pumps and motors including spares", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
                qCostValue.AddLineItem("MppSubseaControlModule", "Subsea control module including spare", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
                qCostValue.AddLineItem("MppSubseaStepDownTransformer", "Subsea step-down transformer", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
                qCostValue.AddLineItem("MppSubseaVariableSpeedDrive", "Subsea variable speed drive", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
                // Design and QA is a cost-only line, worked out by CalculateCostOnlyMppDesignAndQa
                // rather than as quantity times unit rate.
                qCostValue.AddLineItem("MppDesignAndQa", "Design and QA", QCostValue.QCostValueType.CostOnly, QUnitCategoryID.Dimensionless);
            }

            // Each connector count is computed twice on this path: once inside
            // IncludeConnectorsCostSheetSection, and once more to decide its own line.
            if (IncludeConnectorsCostSheetSection())
            {
                qCostValue = _qcvalRoot.AddLineItem(
                    "FlowlineConnectors", 
                    "Connectors / hubs", 
                    QCostValue.QCostValueType.GroupTotal, 
                    QUnitCategoryID.Dimensionless);

                // Where possible, avoid adding empty sections on the cost sheet
                if (FlowConnTwoinCount > 0)
                {
                    qCostValue.AddLineItem("FlowConnTwoin", Connectors.CostItemDisplayName(2), QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
                }
                if (FlowConnThreeinCount > 0)
                {
                    qCostValue.AddLineItem("FlowConnThreein", Connectors.CostItemDisplayName(3), QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
                }
                if (FlowConnFourinCount > 0)
                {
                    qCostValue.AddLineItem("FlowConnFourin", Connectors.CostItemDisplayName(4), QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
                }
                if (FlowConnSixinCount > 0)
                {
                    qCostValue.AddLineItem("FlowConnSixin", Connectors.CostItemDisplayName(6), QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
                }
                if (FlowConnEightinCount > 0)
                {
                    qCostValue.AddLineItem("FlowConnEightin", Connectors.CostItemDisplayName(8), QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
                }
                if (FlowConnTeninCount > 0)
                {
                    qCostValue.AddLineItem("FlowConnTenin", Connectors.CostItemDisplayName(10), QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
                }
                if (FlowConnTwelveinCount > 0)
                {
                    qCostValue.AddLineItem("FlowConnTwelvein", Connectors.CostItemDisplayName(12), QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
                }
                if (FlowConnFourteeninCount > 0)
                {
                    qCostValue.AddLineItem("FlowConnFourteenin", Connectors.CostItemDisplayName(14), QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
                }
                if (FlowConnSixteeninCount > 0)
                {
                    qCostValue.AddLineItem("FlowConnSixteenin", Connectors.CostItemDisplayName(16), QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
                }
                if (FlowConnEighteeninCount > 0)
                {
                    qCostValue.AddLineItem("FlowConnEighteenin", Connectors.CostItemDisplayName(18), QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
                }
                if (FlowConnTwentyinCount > 0)
                {
                    qCostValue.AddLineItem("FlowConnTwentyin", Connectors.CostItemDisplayName(20), QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
                }
                if (FlowConnTwentyTwoinCount > 0)
                {
                    qCostValue.AddLineItem("FlowConnTwentyTwoin", Connectors.CostItemDisplayName(22), QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
                }
                if (FlowConnTwentyFourinCount > 0)
                {
                    qCostValue.AddLineItem("FlowConnTwentyFourin", Connectors.CostItemDisplayName(24), QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
                }
                if (FlowConnTwentySixinCount > 0)
                {
                    qCostValue.AddLineItem("FlowConnTwentySixin", Connectors.CostItemDisplayName(26), QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
                }
                if (FlowConnTwentyEightinCount > 0)
                {
                    qCostValue.AddLineItem("FlowConnTwentyEightin", Connectors.CostItemDisplayName(28), QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
                }
                if (FlowConnThirtyinCount > 0)
                {
                    qCostValue.AddLineItem("FlowConnThirtyin", Connectors.CostItemDisplayName(30), QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
                }
                if (FlowConnThirtyTwoinCount > 0)
                {
                    qCostValue.AddLineItem("FlowConnThirtyTwoin", Connectors.CostItemDisplayName(32), QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
                }
                if (FlowConnThirtyFourinCount > 0)
                {
                    qCostValue.AddLineItem("FlowConnThirtyFourin", Connectors.CostItemDisplayName(34), QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
                }
                if (FlowConnThirtySixinCount > 0)
                {
                    qCostValue.AddLineItem("FlowConnThirtySixin", Connectors.CostItemDisplayName(36), QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
                }
                if (FlowConnUmbilicalConnectorsCount > 0)
                {
                    qCostValue.AddLineItem("FlowConnUmbilicalConnectors", "Umbilical connectors", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
                }
            }


            // Do not include control or manifold HIPPS in tie-in manifolds
            if (!IsSubseaTieIn)
            {
                // Every item whose general termination is not SubseaTieIn gets this control group,
                // even when it holds only the cost-only subsea controls line.
                qCostValue = _qcvalRoot.AddLineItem("ControlTesting", "Control", QCostValue.QCostValueType.GroupTotal, QUnitCategoryID.Dimensionless);
                if (IsSubseaDistributionUnitSelected)
                {
                    qCostValue.AddLineItem("SubseaDistributionUnit", "Subsea distribution unit", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
                }
                qCostValue.AddLineItem("SubseaControls", "Subsea controls", QCostValue.QCostValueType.CostOnly, QUnitCategoryID.Dimensionless);

                // The HIPPS handler adds its own section. IsHippsSelected is passed in so the
                // handler can decide what that section holds.
                _hippsHandler.AddHippsCostSection(IsHippsSelected);
            }

            // Called only after every line exists, so the handler is bound to this component once
            // the tree is complete.
            _costValueHandler.SetComponent(this);
        }

        /// <summary>
        /// Returns false for TieBack items whatever their weights. For any other type, it returns
        /// true when at least one fluid's piping and valves weight is above 0.
        /// </summary>
        bool IncludePipingAndValvesCostSheetSection()
        {
            if (Type != SubseaConfigItemType.TieBack)
            {
                if ((PipeValvesProductionWeightTe > 0) ||
                    (PipeValvesWaterInjectionWeightTe > 0) ||
                    (PipeValvesGasInjectionWeightTe > 0) ||
                    (PipeValvesTestWeightTe > 0) ||
                    (PipeValvesWellGasLiftWeightTe > 0) ||
                    (PipeValvesRiserBaseGasLiftWeightTe > 0))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True when any of the nineteen flowline connector sizes, or the umbilical connectors, has
        /// a count above 0.
        /// </summary>
        bool IncludeConnectorsCostSheetSection()
        {
            if ((FlowConnTwoinCount > 0) ||
                (FlowConnThreeinCount > 0) ||
                (FlowConnFourinCount > 0) ||
                (FlowConnSixinCount > 0) ||
                (FlowConnEightinCount > 0) ||
                (FlowConnTeninCount > 0) ||
                (FlowConnTwelveinCount > 0) ||
                (FlowConnFourteeninCount > 0) ||
                (FlowConnSixteeninCount > 0) ||
                (FlowConnEighteeninCount > 0) ||
                (FlowConnTwentyinCount > 0) ||
                (FlowConnTwentyTwoinCount > 0) ||
                (FlowConnTwentyFourinCount > 0) ||
                (FlowConnTwentySixinCount > 0) ||
                (FlowConnTwentyEightinCount > 0) ||
                (FlowConnThirtyinCount > 0) ||
                (FlowConnThirtyTwoinCount > 0) ||
                (FlowConnThirtyFourinCount > 0) ||
                (FlowConnThirtySixinCount > 0) ||
                (FlowConnUmbilicalConnectorsCount > 0))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Weights used only to decide the cost-sheet layout. Each calls the matching cost quantity
        /// method in tonnes, with an empty string as the second argument.
        /// </summary>
        double PipeValvesProductionWeightTe
        {
            get
            {
                return CalculateCostQuantityProductionPipingAndValves(new CostCalculationArgs(QUnitID.Mass_Tonnes, string.Empty));
            }
        }

        double PipeValvesTestWeightTe
        {
            get
            {
                return CalculateCostQuantityTestServicePipingAndValves(new CostCalculationArgs(QUnitID.Mass_Tonnes, string.Empty));
            }
        }

        double PipeValvesWellGasLiftWeightTe
        {
            get
            {
                return CalculateCostQuantityWellGasLiftPipingAndValves(new CostCalculationArgs(QUnitID.Mass_Tonnes, string.Empty));
            }
        }

        double PipeValvesRiserBaseGasLiftWeightTe
        {
            get
            {
                return CalculateCostQuantityRiserBaseGasLiftPipingAndValves(new CostCalculationArgs(QUnitID.Mass_Tonnes, string.Empty));
            }
        }

        double PipeValvesGasInjectionWeightTe
        {
            get
            {
                return CalculateCostQuantityGasInjectionPipingAndValves(new CostCalculationArgs(QUnitID.Mass_Tonnes, string.Empty));
            }
        }

        double PipeValvesWaterInjectionWeightTe
        {
            get
            {
                return CalculateCostQuantityWaterInjectionPipingAndValves(new CostCalculationArgs(QUnitID.Mass_Tonnes, string.Empty));
            }
        }

        /// <summary>
        /// Connector counts by size, read only to decide which connector lines and sections appear.
        /// </summary>
        int FlowConnTwoinCount
        {
            get
            {
                return CalculateNumberOfFlowlineConnectorsOfSize(2);
            }
        }

        int FlowConnThreeinCount
        {
            get
            {
                return CalculateNumberOfFlowlineConnectorsOfSize(3);
            }
        }

        int FlowConnFourinCount
        {
            get
            {
                return CalculateNumberOfFlowlineConnectorsOfSize(4);
            }
        }

        int FlowConnSixinCount
        {
            get
            {
                return CalculateNumberOfFlowlineConnectorsOfSize(6);
            }
        }

        int FlowConnEightinCount
        {
            get
            {
                return CalculateNumberOfFlowlineConnectorsOfSize(8);
            }
        }

        int FlowConnTeninCount
        {
            get
            {
                return CalculateNumberOfFlowlineConnectorsOfSize(10);
            }
        }

        int FlowConnTwelveinCount
        {
            get
            {
                return CalculateNumberOfFlowlineConnectorsOfSize(12);
            }
        }

        int FlowConnFourteeninCount
        {
            get
            {
                return CalculateNumberOfFlowlineConnectorsOfSize(14);
            }
        }

        int FlowConnSixteeninCount
        {
            get
            {
                return CalculateNumberOfFlowlineConnectorsOfSize(16);
            }
        }

        int FlowConnEighteeninCount
        {
            get
            {
                return CalculateNumberOfFlowlineConnectorsOfSize(18);
            }
        }

        int FlowConnTwentyinCount
        {
            get
            {
                return CalculateNumberOfFlowlineConnectorsOfSize(20);
            }
        }

        int FlowConnTwentyTwoinCount
        {
            get
            {
                return CalculateNumberOfFlowlineConnectorsOfSize(22);
            }
        }

        int FlowConnTwentyFourinCount
        {
            get
            {
                return CalculateNumberOfFlowlineConnectorsOfSize(24);
            }
        }

        int FlowConnTwentySixinCount
        {
            get
            {
                return CalculateNumberOfFlowlineConnectorsOfSize(26);
            }
        }

        int FlowConnTwentyEightinCount
        {
            get
            {
                return CalculateNumberOfFlowlineConnectorsOfSize(28);
            }
        }

        int FlowConnThirtyinCount
        {
            get
            {
                return CalculateNumberOfFlowlineConnectorsOfSize(30);
            }
        }

        int FlowConnThirtyTwoinCount
        {
            get
            {
                return CalculateNumberOfFlowlineConnectorsOfSize(32);
            }
        }

        int FlowConnThirtyFourinCount
        {
            get
            {
                return CalculateNumberOfFlowlineConnectorsOfSize(34);
            }
        }

        int FlowConnThirtySixinCount
        {
            get
            {
                return CalculateNumberOfFlowlineConnectorsOfSize(36);
            }
        }

        int FlowConnUmbilicalConnectorsCount
        {
            get
            {
                return CalculateNumberOfUmbilicalAndFlyingLeadConnectors();
            }
        }

        /// <summary>
        /// Counts umbilical bundles on every inbound and outbound SubseaLink, stubs included and
        /// risers ignored, so it can differ from CalculateTotalNumberOfUmbilicalBundles. It is the
        /// row key for the distribution-unit unit-rate lookup.
        /// </summary>
        int NumberOfCommminglingManifoldUmbilicalConnectors
        {
            get
            {
                int numberOfInboundUmbilicalBundles = InboundLinks.OfType<SubseaLink>()
                                                                   .Sum(link => link.NumberOfUmbilicalBundles);

                int numberOfOutboundUmbilicalBundles = OutboundLinks.OfType<SubseaLink>()
                                                                    .Sum(link => link.NumberOfUmbilicalBundles);
                
                return numberOfInboundUmbilicalBundles + numberOfOutboundUmbilicalBundles;
            }
        }

        /// <summary>
        /// Public names of the cost lines. ResetQCostValues and InitCostCalculations spell the same
        /// names as string literals, so all three places have to stay in agreement.
        /// </summary>
        public static class CostValue
        {
            public const string MainStructure = "MainStructure";
            public const string MainProtectionStructure = "MainProtectionStructure";
            public const string MainPiles = "MainPiles";
            public const string PipingAndValves = "ManifoldPipeValves";
            public const string PipeValvesProduction = "ManifoldPipeValvesProduction";
            public const string PipeValvesTest = "ManifoldPipeValvesTest";
            public const string PipeValvesWellGasLift = "ManifoldPipeValvesGasLift";
            public const string PipeValvesRiserBaseGasLift = "ManifoldPipeValvesRiserBaseGasLift";
            public const string PipeValvesGasInjection = "ManifoldPipeValvesGasInjection";
            public const string PipeValvesWaterInjection = "ManifoldPipeValvesWaterInjection";
            public const string MppSection = "MppSection";
            public const string MppPiles = "MppPiles";
            public const string MppProtectionStructure = "MppProtectionStructure";
            public const string MppPumpStationFrame = "MppPumpStationFrame";
            public const string MppPumpStationPipingAndValves = "MppPumpStationPipingAndValves";
            public const string MppPumpsAndMotors = "MppPumpsAndMotors";
            public const string MppSubseaControlModule = "MppSubseaControlModule";
            public const string MppSubseaStepDownTransformer = "MppSubseaStepDownTransformer";
            public const string MppSubseaVariableSpeedDrive = "MppSubseaVariableSpeedDrive";
            public const string MppDesignAndQa = "MppDesignAndQa";
            public const string FlowConnTwoin = "FlowConnTwoin";
            public const string FlowConnThreein = "FlowConnThreein";
            public const string FlowConnFourin = "FlowConnFourin";
            public const string FlowConnSixin = "FlowConnSixin";
            public const string FlowConnEightin = "FlowConnEightin";
            public const string FlowConnTenin = "FlowConnTenin";
            public const string FlowConnTwelvein = "FlowConnTwelvein";
            public const string FlowConnFourteenin = "FlowConnFourteenin";
            public const string FlowConnSixteenin = "FlowConnSixteenin";
            public const string FlowConnEighteenin = "FlowConnEighteenin";
            public const string FlowConnTwentyin = "FlowConnTwentyin";
            public const string FlowConnTwentyTwoin = "FlowConnTwentyTwoin";
            public const string FlowConnTwentyFourin = "FlowConnTwentyFourin";
            public const string FlowConnTwentySixin = "FlowConnTwentySixin";
            public const string FlowConnTwentyEightin = "FlowConnTwentyEightin";
            public const string FlowConnThirtyin = "FlowConnThirtyin";
            public const string FlowConnThirtyTwoin = "FlowConnThirtyTwoin";
            public const string FlowConnThirtyFourin = "FlowConnThirtyFourin";
            public const string FlowConnThirtySixin = "FlowConnThirtySixin";
            public const string FlowConnUmbilicalConnectors = "FlowConnUmbilicalConnectors";
            public const string SubseaDistributionUnit = "SubseaDistributionUnit";
            public const string SubseaControls = "SubseaControls";
            public const string Hipps = "Hipps";
            public const string ProductionFlowlineHipps = "ProductionFlowlineHipps";
            public const string TestServiceFlowlineHipps = "TestServiceFlowlineHipps";
        }

        /// <summary>
        /// Chooses the cost-database items for the main structure rate. Retrievable modules replace
        /// the material, labour and fabrication items and take precedence over diverless
        /// installation. Diverless installation alone swaps only the material item.
        /// </summary>
        double CalculateCostUnitRateMainStructure(CostCalculationArgs args)
        {
            bool diverless = _Adapter.DiverlessInstallation;
            bool retrievableModules = _Adapter.RetrievableModules;

            DataItem materialUnitRateDataItem = DataItem.CostDatabaseManifoldLegsStructureMaterialUnitRate;
            DataItem labourRateDataItem = DataItem.CostDatabaseManifoldLabourRate;
            DataItem fabricationRateDataItem = DataItem.CostDatabaseManifoldLegsFabricationRate;

            if (retrievableModules)
            {
                materialUnitRateDataItem = DataItem.CostDatabaseRetrievableModuleConfigurationBasicStructureMaterialUnitRate;
                labourRateDataItem = DataItem.CostDatabaseRetrievableModuleConfigurationLabourRate;
                fabricationRateDataItem = DataItem.CostDatabaseRetrievableModuleConfigurationBasicStructureFabricationRate;
            }
            else if (diverless)
            {
                materialUnitRateDataItem = DataItem.CostDatabaseDiverlessManifoldLegsStructureMaterialUnitRate;
            }

            double result = CalculateStructureSectionUnitRate(
                materialUnitRateDataItem,
                fabricationRateDataItem,
                labourRateDataItem,
                args.RequiredUnit);

            return result;
        }

        /// <summary>
        /// Same selection rule as the main structure rate, using the protection-structure items.
        /// The multiphase pump protection line reuses this rate.
        /// </summary>
        double CalculateCostUnitRateMainProtectionStructure(CostCalculationArgs args)
        {
            bool diverless = _Adapter.DiverlessInstallation;
            bool retrievableModules = _Adapter.RetrievableModules;

            DataItem materialUnitRateDataItem = DataItem.CostDatabaseManifoldProtectionStructureMaterialUnitRate;
            DataItem labourRateDataItem = DataItem.CostDatabaseManifoldLabourRate;
            DataItem fabricationRateDataItem = DataItem.CostDatabaseManifoldProtectionStructureFabricationRate;

            if (retrievableModules)
            {
                materialUnitRateDataItem = DataItem.CostDatabaseRetrievableModuleConfigurationProtectionStructureMaterialUnitRate;
                labourRateDataItem = DataItem.CostDatabaseRetrievableModuleConfigurationLabourRate;
                fabricationRateDataItem = DataItem.CostDatabaseRetrievableModuleConfigurationProtectionStructureFabricationRate;
            }
            else if (diverless)
            {
                materialUnitRateDataItem = DataItem.CostDatabaseDiverlessManifoldProtectionStructureMaterialUnitRate;
            }

            double result = CalculateStructureSectionUnitRate(
                materialUnitRateDataItem,
                fabricationRateDataItem,
                labourRateDataItem,
                args.RequiredUnit);

            return result;
        }

        /// <summary>
        /// Same selection rule again, using the piles items. The multiphase pump piles line reuses
        /// this rate.
        /// </summary>
        double CalculateCostUnitRateMainPiles(CostCalculationArgs args)
        {
            bool diverless = _Adapter.DiverlessInstallation;
            bool retrievableModules = _Adapter.RetrievableModules;

            DataItem materialUnitRateDataItem = DataItem.CostDatabaseManifoldPilesMaterialUnitRate;
            DataItem labourRateDataItem = DataItem.CostDatabaseManifoldLabourRate;
            DataItem fabricationRateDataItem = DataItem.CostDatabaseManifoldPilesFabricationRate;

            if (retrievableModules)
            {
                materialUnitRateDataItem = DataItem.CostDatabaseRetrievableModuleConfigurationPilesMaterialUnitRate;
                labourRateDataItem = DataItem.CostDatabaseRetrievableModuleConfigurationLabourRate;
                fabricationRateDataItem = DataItem.CostDatabaseRetrievableModuleConfigurationPilesFabricationRate;
            }
            else if (diverless)
            {
                materialUnitRateDataItem = DataItem.CostDatabaseDiverlessManifoldPilesMaterialUnitRate;
            }

            double result = CalculateStructureSectionUnitRate(
                materialUnitRateDataItem,
                fabricationRateDataItem,
                labourRateDataItem,
                args.RequiredUnit);

            return result;
        }

        /// <summary>
        /// Unit rate per required mass unit. The material rate is read directly in that unit. The
        /// fabrication rate, read per tonne, times the labour rate per man-hour gives a cost per
        /// tonne, which is scaled to the required unit before being added. Example: 50 × 100 =
        /// 5,000 per tonne becomes 5 per kilogram.
        /// </summary>
        double CalculateStructureSectionUnitRate(
            DataItem materialUnitRateDataItem, 
            DataItem fabricationRateDataItem,
            DataItem labourRateDataItem, 
            QUnitID requiredUnit)
        {
            double materialRate = CostDatabase.GetItem(materialUnitRateDataItem, requiredUnit);
            double labourRate = CostDatabase.GetItem(labourRateDataItem, QUnitID.Man_time_Man_hours);
            double fabricationRateMetric = CostDatabase.GetItem(fabricationRateDataItem, QUnitID.Mass_Tonnes) ;
            double hoursPerHundred = fabricationRateMetric * labourRate;
            double preferenceValue = CoreUnitDatabase.Convert(CoreUnitCategoryID.Mass, requiredUnit, QUnitID.Mass_Tonnes, hoursPerHundred);
            return materialRate + preferenceValue;
        }

        double CalculateCostUnitRateProductionPipingAndValves(CostCalculationArgs args)
        {
            double materialCostFactor = _Adapter.ProductionPipingAndValveCostFactor;

            return CalculateCostUnitRatePipingAndValves(materialCostFactor, args.RequiredUnit);
        }

        double CalculateCostUnitRateTestServicePipingAndValves(CostCalculationArgs args)
        {
            double materialCostFactor = _Adapter.TestServicePipingAndValveCostFactor;

            return CalculateCostUnitRatePipingAndValves(materialCostFactor, args.RequiredUnit);
        }

        double CalculateCostUnitRateWaterInjectionPipingAndValves(CostCalculationArgs args)
        {
            double materialCostFactor = _Adapter.WaterInjectionPipingAndValveCostFactor;

            return CalculateCostUnitRatePipingAndValves(materialCostFactor, args.RequiredUnit);
        }

        double CalculateCostUnitRateGasInjectionPipingAndValves(CostCalculationArgs args)
        {
            double materialCostFactor = _Adapter.GasInjectionPipingAndValveCostFactor;

            return CalculateCostUnitRatePipingAndValves(materialCostFactor, args.RequiredUnit);
        }

        double CalculateCostUnitRateGasLiftPipingAndValves(CostCalculationArgs args)
        {
            double materialCostFactor = _Adapter.GasLiftPipingAndValveCostFactor;

            return CalculateCostUnitRatePipingAndValves(materialCostFactor, args.RequiredUnit);
        }

        /// <summary>
        /// Shared piping and valves rate. It uses the same retrievable-over-diverless selection as
        /// the structure rates and passes the fluid's material cost factor from the adapter
        /// straight through.
        /// </summary>
        double CalculateCostUnitRatePipingAndValves(double materialCostFactor, QUnitID requiredUnit)
        {
            bool diverless = _Adapter.DiverlessInstallation;
            bool retrievableModules = _Adapter.RetrievableModules;

            DataItem materialUnitRateDataItem = DataItem.CostDatabaseManifoldPipingAndValveMaterialUnitRate;
            DataItem labourRateDataItem = DataItem.CostDatabaseManifoldLabourRate;
            DataItem fabricationRateDataItem = DataItem.CostDatabaseManifoldPipingAndValveFabricationRate;

            if (retrievableModules)
            {
                materialUnitRateDataItem = DataItem.CostDatabaseRetrievableModuleConfigurationPipingAndValveMaterialUnitRate;
                labourRateDataItem = DataItem.CostDatabaseRetrievableModuleConfigurationLabourRate;
                fabricationRateDataItem = DataItem.CostDatabaseRetrievableModuleConfigurationPipingAndValveFabricationRate;
            }
            else if (diverless)
            {
                materialUnitRateDataItem = DataItem.CostDatabaseDiverlessManifoldPipingAndValveMaterialUnitRate;
            }

            double result = CalculatePipingAndValveSectionUnitRate(
                materialUnitRateDataItem,
                materialCostFactor,
                fabricationRateDataItem,
                labourRateDataItem,
                requiredUnit);

            return result;
        }

        /// <summary>
        /// The material rate is scaled by the fluid's cost factor. The fabrication-times-labour
        /// cost per tonne is divided by the number of required units in one tonne. Example: for
        /// kilograms the factor is 1,000, so 5,000 per tonne becomes 5 per kilogram.
        /// </summary>
        double CalculatePipingAndValveSectionUnitRate(
            DataItem materialUnitRateDataItem, 
            double materialCostFactor,
            DataItem fabricationRateDataItem, 
            DataItem labourRateDataItem,
            QUnitID requiredUnit)
        {
            double materialRate = CostDatabase.GetItem(materialUnitRateDataItem, requiredUnit);

            materialRate *= materialCostFactor;

            double labourRate = CostDatabase.GetItem(labourRateDataItem, QUnitID.Man_time_Man_hours);
            double fabricationRateMetric = CostDatabase.GetItem(fabricationRateDataItem, QUnitID.Mass_Tonnes);
            double normalisationFactor = CoreUnitDatabase.Convert(CoreUnitCategoryID.Mass, QUnitID.Mass_Tonnes, requiredUnit, 1.0);
            double hoursPerTonne = fabricationRateMetric * labourRate / normalisationFactor;
            return materialRate + hoursPerTonne;
        }

        /// <summary>
        /// The multiphase pump's piles and protection use the same rates as the manifold's own
        /// piles and protection structure.
        /// </summary>
        double CalculateCostUnitRateMppPiles(CostCalculationArgs args)
        {
            return CalculateCostUnitRateMainPiles(args);
        }

        double CalculateCostUnitRateMppProtectionStructure(CostCalculationArgs args)
        {
            return CalculateCostUnitRateMainProtectionStructure(args);
        }

        /// <summary>
        /// The remaining Mpp rates come from the pump child in the requested unit, and are 0 when
        /// there is no pump.
        /// </summary>
        double CalculateCostUnitRateMppPumpStationFrame(CostCalculationArgs args)
        {
            return SubseaMultiphasePump?.FrameUnitRate_perstation(args.RequiredUnit) ?? 0;
        }

        double CalculateCostUnitRateMppPumpStationPipingAndValves(CostCalculationArgs args)
        {
            return SubseaMultiphasePump?.PipingAndValvesUnitRate_perstation(args.RequiredUnit) ?? 0;
        }

        double CalculateCostUnitRateMppPumpsAndMotors(CostCalculationArgs args)
        {
            return SubseaMultiphasePump?.PumpAndMotorUnitRate_perpump(args.RequiredUnit) ?? 0;
        }

        double CalculateCostUnitRateMppSubseaControlModule(CostCalculationArgs args)
        {
            return SubseaMultiphasePump?.SubseaControlModuleUnitRate_permodule(args.RequiredUnit) ?? 0;
        }

        double CalculateCostUnitRateMppSubseaStepDownTransformer(CostCalculationArgs args)
        {
            return SubseaMultiphasePump?.StepDownTransformerUnitRate_pertransformer(args.RequiredUnit) ?? 0;
        }

        double CalculateCostUnitRateMppSubseaVariableSpeedDrive(CostCalculationArgs args)
        {
            return SubseaMultiphasePump?.VariableSpeedDriveUnitRate_perdrive(args.RequiredUnit) ?? 0;
        }


        /// <summary>
        /// Per-size connector rates. The unit argument is unused because connector lines are
        /// dimensionless.
        /// </summary>
        double CalculateCostUnitRateFlowlineConnectorsTwoInch(CostCalculationArgs args)
        {
            return CalculateFlowlineConnectorUnitRate(2);
        }

        double CalculateCostUnitRateFlowlineConnectorsThreeInch(CostCalculationArgs args)
        {
            return CalculateFlowlineConnectorUnitRate(3);
        }

        double CalculateCostUnitRateFlowlineConnectorsFourInch(CostCalculationArgs args)
        {
            return CalculateFlowlineConnectorUnitRate(4);
        }

        double CalculateCostUnitRateFlowlineConnectorsSixInch(CostCalculationArgs args)
        {
            return CalculateFlowlineConnectorUnitRate(6);
        }

        double CalculateCostUnitRateFlowlineConnectorsEightInch(CostCalculationArgs args)
        {
            return CalculateFlowlineConnectorUnitRate(8);
        }

        double CalculateCostUnitRateFlowlineConnectorsTenInch(CostCalculationArgs args)
        {
            return CalculateFlowlineConnectorUnitRate(10);
        }

        double CalculateCostUnitRateFlowlineConnectorsTwelveInch(CostCalculationArgs args)
        {
            return CalculateFlowlineConnectorUnitRate(12);
        }

        double CalculateCostUnitRateFlowlineConnectorsFourteenInch(CostCalculationArgs args)
        {
            return CalculateFlowlineConnectorUnitRate(14);
        }

        double CalculateCostUnitRateFlowlineConnectorsSixteenInch(CostCalculationArgs args)
        {
            return CalculateFlowlineConnectorUnitRate(16);
        }

        double CalculateCostUnitRateFlowlineConnectorsEighteenInch(CostCalculationArgs args)
        {
            return CalculateFlowlineConnectorUnitRate(18);
        }

        double CalculateCostUnitRateFlowlineConnectorsTwentyInch(CostCalculationArgs args)
        {
            return CalculateFlowlineConnectorUnitRate(20);
        }

        double CalculateCostUnitRateFlowlineConnectorsTwentyTwoInch(CostCalculationArgs args)
        {
            return CalculateFlowlineConnectorUnitRate(22);
        }

        double CalculateCostUnitRateFlowlineConnectorsTwentyFourInch(CostCalculationArgs args)
        {
            return CalculateFlowlineConnectorUnitRate(24);
        }

        double CalculateCostUnitRateFlowlineConnectorsTwentySixInch(CostCalculationArgs args)
        {
            return CalculateFlowlineConnectorUnitRate(26);
        }

        double CalculateCostUnitRateFlowlineConnectorsTwentyEightInch(CostCalculationArgs args)
        {
            return CalculateFlowlineConnectorUnitRate(28);
        }

        double CalculateCostUnitRateFlowlineConnectorsThirtyInch(CostCalculationArgs args)
        {
            return CalculateFlowlineConnectorUnitRate(30);
        }

        double CalculateCostUnitRateFlowlineConnectorsThirtyTwoInch(CostCalculationArgs args)
        {
            return CalculateFlowlineConnectorUnitRate(32);
        }

        double CalculateCostUnitRateFlowlineConnectorsThirtyFourInch(CostCalculationArgs args)
        {
            return CalculateFlowlineConnectorUnitRate(34);
        }

        double CalculateCostUnitRateFlowlineConnectorsThirtySixInch(CostCalculationArgs args)
        {
            return CalculateFlowlineConnectorUnitRate(36);
        }

        /// <summary>
        /// Connector rate from design pressure and diameter. It comes from the diverless or the
        /// diver price set, according to the adapter's installation mode.
        /// </summary>
        double CalculateFlowlineConnectorUnitRate(double connectorDiameter_in)
        {
            double designPressure = _Adapter.DesignPressurePsig;
            if (_Adapter.DiverlessInstallation)
            {
                return ConnectorCosts.Diverless(CostDatabase, designPressure, connectorDiameter_in);
            }

            return ConnectorCosts.Diver(CostDatabase, designPressure, connectorDiameter_in);
        }

        /// <summary>
        /// Umbilical and flying-lead connector rate: the price for the control system, plus the
        /// cost database's diverless connector mark-up when installation is diverless.
        /// </summary>
        double CalculateCostUnitRateUmbilicalAndFlyingLeadConnectors(CostCalculationArgs args)
        {
            double umbilicaFlyingLeadConnectorCost = GetUmbilicaFlyingLeadConnectorCostByControlSystem();
            if (_Adapter.DiverlessInstallation)
            {
                double diableDiversProhibitionUnitRate = CostDatabase.GetItem(DataItem.CostDatabaseManifoldConnectorsMarkupDiverless);
                
                return umbilicaFlyingLeadConnectorCost + diableDiversProhibitionUnitRate;
            }
            else
            {
                return umbilicaFlyingLeadConnectorCost;
            }
        }

        /// <summary>
        /// MassFlow control systems use their own downline price; every other control system uses
        /// the hydraulic price.
        /// </summary>
        double GetUmbilicaFlyingLeadConnectorCostByControlSystem()
        {
            double result;

            if (_Adapter.ControlSystem == ControlSystems.MassFlow)
            {
                result = CostDatabase.GetItem(DataItem.CostDatabaseManifoldConnectorsUmbilicalBundleMultiCableDownlineMass);
            }
            else
            {
                result = CostDatabase.GetItem(DataItem.CostDatabaseManifoldConnectorsUmbilicalBundleMultiCableDownlineHydraulic);
            }

            return result;
        }

        /// <summary>
        /// The handler works out HIPPS unit rates per fluid type from the adapter's wellhead
        /// shut-in pressure in bara.
        /// </summary>
        double CalculateCostUnitRateHippsProductionFlowline(CostCalculationArgs args)
        {
            return _hippsHandler.CalculateUnitrate(FlowlineFluidType.Production, _Adapter.WellheadShutInPressureBara, args.RequiredUnit);
        }

        double CalculateCostUnitRateHippsTestServiceFlowline(CostCalculationArgs args)
        {
            return _hippsHandler.CalculateUnitrate(FlowlineFluidType.TestService, _Adapter.WellheadShutInPressureBara, args.RequiredUnit);
        }

        /// <summary>
        /// Looks up the distribution-unit price in a cost table keyed by
        /// NumberOfCommminglingManifoldUmbilicalConnectors.
        /// </summary>
        double CalculateCostUnitRateSubseaDistributionUnit(CostCalculationArgs args)
        {
            return CostDatabase.GetItemFromTable(DataItem.CostDatabaseLookupTableSubseaDistributionUnitConnectorScale, NumberOfCommminglingManifoldUmbilicalConnectors,
                                                 (int)DataItem.CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleConnectorCount, (int)DataItem.CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleImport);
        }

        /// <summary>
        /// Subsea controls cost is a base cost plus a cost per umbilical bundle, and 0 when no
        /// bundles connect. Example: a base of 100 and 4 bundles at 20 each gives 180.
        /// </summary>
        double CalculateCostOnlySubseaControls(CostCalculationArgs args)
        {
            double totalNumberOfUmbilicalBundles = CalculateTotalNumberOfUmbilicalBundles();
            double quantity = 0;
            if (totalNumberOfUmbilicalBundles > 0)
            {
                double baseCost = GetSubseaControlBaseCost();
                double costPerUmbilicalBundle = GetSubseaControlCostPerUmbilicalBundle();

                quantity = baseCost + totalNumberOfUmbilicalBundles * costPerUmbilicalBundle;
            }

            return quantity;
        }

        /// <summary>
        /// Design and QA is 0.3 times the cost of the non-spare pumps, plus one subsea control
        /// module's rate when at least one module exists. Example: 2 pumps at 10 and a module at 4
        /// give (20 + 4) × 0.3 = 7.2. It is 0 without a pump.
        /// </summary>
        double CalculateCostOnlyMppDesignAndQa(CostCalculationArgs args)
        {
            if (SubseaMultiphasePump == null)
            {
                return 0;
            }

            int numberOfDesignShelfPumps = SubseaMultiphasePump.NonSparePumpCount;
            double pumpAndMotorUnitRate_perpump = SubseaMultiphasePump.PumpAndMotorUnitRate_perpump(args.RequiredUnit);
            double result = numberOfDesignShelfPumps * pumpAndMotorUnitRate_perpump;

            double vsdQuantity = SubseaMultiphasePump.SubseaControlModuleCount > 0 ? SubseaMultiphasePump.SubseaControlModuleUnitRate_permodule(args.RequiredUnit) : 0;
            return (result + vsdQuantity) * 0.3;
        }

        /// <summary>
        /// Electro-hydraulic systems use their own base and per-bundle costs; any other control
        /// system takes the hydraulic figures.
        /// </summary>
        double GetSubseaControlBaseCost()
        {
            if (_Adapter.ControlSystem == ControlSystems.ElectroHydraulic)
            {
                return CostDatabase.GetItem(DataItem.ManifoldLumpSumOfBothCostItemsTotalCostElectroHydraulicCommsBase);
            }
            else
            {
                return CostDatabase.GetItem(DataItem.ManifoldLumpSumOfBothCostItemsTotalCostHydraulicCommsBase);
            }
        }

        double GetSubseaControlCostPerUmbilicalBundle()
        {
            if (_Adapter.ControlSystem == ControlSystems.ElectroHydraulic)
            {
                return CostDatabase.GetItem(DataItem.ManifoldLumpSumOfBothCostItemsTotalCostElectroHydraulicCommsPerUmbilicalBundle);
            }
            else
            {
                return CostDatabase.GetItem(DataItem.ManifoldLumpSumOfBothCostItemsTotalCostHydraulicCommsPerUmbilicalBundle);
            }
        }

        /// <summary>
        /// Binds each cost line name to the delegates that work it out. Unit-rate lines get a
        /// quantity delegate and a unit-rate delegate; cost-only lines get a single cost delegate.
        /// The set is cleared first, so a repeat call starts from empty.
        /// </summary>
        void InitCostCalculations()
        {
            _costValueHandler.ClearCostCalculations();

            _costValueHandler.AddCostQuantityCalculations("MainStructure", CalculateCostQuantityMainStructure);
            _costValueHandler.AddCostQuantityCalculations("MainProtectionStructure", CalculateCostQuantityMainProtectionStructure);
            _costValueHandler.AddCostQuantityCalculations("MainPiles", CalculateCostQuantityMainPiles);
            _costValueHandler.AddCostQuantityCalculations("ManifoldPipeValvesProduction", CalculateCostQuantityProductionPipingAndValves);
            _costValueHandler.AddCostQuantityCalculations("ManifoldPipeValvesTest", CalculateCostQuantityTestServicePipingAndValves);
            _costValueHandler.AddCostQuantityCalculations("ManifoldPipeValvesWaterInjection", CalculateCostQuantityWaterInjectionPipingAndValves);
            _costValueHandler.AddCostQuantityCalculations("ManifoldPipeValvesGasInjection", CalculateCostQuantityGasInjectionPipingAndValves);
            _costValueHandler.AddCostQuantityCalculations("ManifoldPipeValvesGasLift", CalculateCostQuantityWellGasLiftPipingAndValves);
            _costValueHandler.AddCostQuantityCalculations("ManifoldPipeValvesRiserBaseGasLift", CalculateCostQuantityRiserBaseGasLiftPipingAndValves);
            _costValueHandler.AddCostQuantityCalculations("MppPiles", CalculateCostQuantityMppPiles);
            _costValueHandler.AddCostQuantityCalculations("MppProtectionStructure", CalculateCostQuantityMppProtectionStructure);
            _costValueHandler.AddCostQuantityCalculations("MppPumpStationFrame", CalculateCostQuantityMppPumpStationFrame);
            _costValueHandler.AddCostQuantityCalculations("MppPumpStationPipingAndValves", CalculateCostQuantityMppPumpStationPipingAndValves);
            _costValueHandler.AddCostQuantityCalculations("MppPumpsAndMotors", CalculateCostQuantityMppPumpsAndMotors);
            _costValueHandler.AddCostQuantityCalculations("MppSubseaControlModule", CalculateCostQuantityMppSubseaControlModule);
            _costValueHandler.AddCostQuantityCalculations("MppSubseaStepDownTransformer", CalculateCostQuantityMppSubseaStepDownTransformer);
            _costValueHandler.AddCostQuantityCalculations("MppSubseaVariableSpeedDrive", CalculateCostQuantityMppSubseaVariableSpeedDrive);
            _costValueHandler.AddCostQuantityCalculations("FlowConnTwoin", CalculateCostQuantityFlowlineConnectorsTwoInch);
            _costValueHandler.AddCostQuantityCalculations("FlowConnThreein", CalculateCostQuantityFlowlineConnectorsThreeInch);
            _costValueHandler.AddCostQuantityCalculations("FlowConnFourin", CalculateCostQuantityFlowlineConnectorsFourInch);
            _costValueHandler.AddCostQuantityCalculations("FlowConnSixin", CalculateCostQuantityFlowlineConnectorsSixInch);
            _costValueHandler.AddCostQuantityCalculations("FlowConnEightin", CalculateCostQuantityFlowlineConnectorsEightInch);
            _costValueHandler.AddCostQuantityCalculations("FlowConnTenin", CalculateCostQuantityFlowlineConnectorsTenInch);
            _costValueHandler.AddCostQuantityCalculations("FlowConnTwelvein", CalculateCostQuantityFlowlineConnectorsTwelveInch);
            _costValueHandler.AddCostQuantityCalculations("FlowConnFourteenin", CalculateCostQuantityFlowlineConnectorsFourteenInch);
            _costValueHandler.AddCostQuantityCalculations("FlowConnSixteenin", CalculateCostQuantityFlowlineConnectorsSixteenInch);
            _costValueHandler.AddCostQuantityCalculations("FlowConnEighteenin", CalculateCostQuantityFlowlineConnectorsEighteenInch);
            _costValueHandler.AddCostQuantityCalculations("FlowConnTwentyin", CalculateCostQuantityFlowlineConnectorsTwentyInch);
            _costValueHandler.AddCostQuantityCalculations("FlowConnTwentyTwoin", CalculateCostQuantityFlowlineConnectorsTwentyTwoInch);
            _costValueHandler.AddCostQuantityCalculations("FlowConnTwentyFourin", CalculateCostQuantityFlowlineConnectorsTwentyFourInch);
            _costValueHandler.AddCostQuantityCalculations("FlowConnTwentySixin", CalculateCostQuantityFlowlineConnectorsTwentySixInch);
            _costValueHandler.AddCostQuantityCalculations("FlowConnTwentyEightin", CalculateCostQuantityFlowlineConnectorsTwentyEightInch);
            _costValueHandler.AddCostQuantityCalculations("FlowConnThirtyin", CalculateCostQuantityFlowlineConnectorsThirtyInch);
            _costValueHandler.AddCostQuantityCalculations("FlowConnThirtyTwoin", CalculateCostQuantityFlowlineConnectorsThirtyTwoInch);
            _costValueHandler.AddCostQuantityCalculations("FlowConnThirtyFourin", CalculateCostQuantityFlowlineConnectorsThirtyFourInch);
            _costValueHandler.AddCostQuantityCalculations("FlowConnThirtySixin", CalculateCostQuantityFlowlineConnectorsThirtySixInch);
            _costValueHandler.AddCostQuantityCalculations("FlowConnUmbilicalConnectors", CalculateCostQuantityUmbilicalAndFlyingLeadConnectors);
            _costValueHandler.AddCostQuantityCalculations("ProductionFlowlineHipps", CalculateCostQuantityHippsProductionFlowline);
            _costValueHandler.AddCostQuantityCalculations("TestServiceFlowlineHipps", CalculateCostQuantityHippsTestServiceFlowline);
            _costValueHandler.AddCostQuantityCalculations("SubseaDistributionUnit", CalculateCostQuantitySubseaDistributionUnit);

            _costValueHandler.AddCostUnitRateCalculations("MainStructure", CalculateCostUnitRateMainStructure);
            _costValueHandler.AddCostUnitRateCalculations("MainProtectionStructure", CalculateCostUnitRateMainProtectionStructure);
            _costValueHandler.AddCostUnitRateCalculations("MainPiles", CalculateCostUnitRateMainPiles);
            _costValueHandler.AddCostUnitRateCalculations("ManifoldPipeValvesProduction", CalculateCostUnitRateProductionPipingAndValves);
            _costValueHandler.AddCostUnitRateCalculations("ManifoldPipeValvesTest", CalculateCostUnitRateTestServicePipingAndValves);
            _costValueHandler.AddCostUnitRateCalculations("ManifoldPipeValvesWaterInjection", CalculateCostUnitRateWaterInjectionPipingAndValves);
            _costValueHandler.AddCostUnitRateCalculations("ManifoldPipeValvesGasInjection", CalculateCostUnitRateGasInjectionPipingAndValves);
            _costValueHandler.AddCostUnitRateCalculations("ManifoldPipeValvesGasLift", CalculateCostUnitRateGasLiftPipingAndValves);
            // The riser-base gas-lift line reuses the well gas-lift unit rate, so only its
            // quantity differs.
            _costValueHandler.AddCostUnitRateCalculations("ManifoldPipeValvesRiserBaseGasLift", CalculateCostUnitRateGasLiftPipingAndValves);
            _costValueHandler.AddCostUnitRateCalculations("MppPiles", CalculateCostUnitRateMppPiles);
            _costValueHandler.AddCostUnitRateCalculations("MppProtectionStructure", CalculateCostUnitRateMppProtectionStructure);
            _costValueHandler.AddCostUnitRateCalculations("MppPumpStationFrame", CalculateCostUnitRateMppPumpStationFrame);
            _costValueHandler.AddCostUnitRateCalculations("MppPumpStationPipingAndValves", CalculateCostUnitRateMppPumpStationPipingAndValves);
            _costValueHandler.AddCostUnitRateCalculations("MppPumpsAndMotors", CalculateCostUnitRateMppPumpsAndMotors);
            _costValueHandler.AddCostUnitRateCalculations("MppSubseaControlModule", CalculateCostUnitRateMppSubseaControlModule);
            _costValueHandler.AddCostUnitRateCalculations("MppSubseaStepDownTransformer", CalculateCostUnitRateMppSubseaStepDownTransformer);
            _costValueHandler.AddCostUnitRateCalculations("MppSubseaVariableSpeedDrive", CalculateCostUnitRateMppSubseaVariableSpeedDrive);
            _costValueHandler.AddCostUnitRateCalculations("FlowConnTwoin", CalculateCostUnitRateFlowlineConnectorsTwoInch);
            _costValueHandler.AddCostUnitRateCalculations("FlowConnThreein", CalculateCostUnitRateFlowlineConnectorsThreeInch);
            _costValueHandler.AddCostUnitRateCalculations("FlowConnFourin", CalculateCostUnitRateFlowlineConnectorsFourInch);
            _costValueHandler.AddCostUnitRateCalculations("FlowConnSixin", CalculateCostUnitRateFlowlineConnectorsSixInch);
            _costValueHandler.AddCostUnitRateCalculations("FlowConnEightin", CalculateCostUnitRateFlowlineConnectorsEightInch);
            _costValueHandler.AddCostUnitRateCalculations("FlowConnTenin", CalculateCostUnitRateFlowlineConnectorsTenInch);
            _costValueHandler.AddCostUnitRateCalculations("FlowConnTwelvein", CalculateCostUnitRateFlowlineConnectorsTwelveInch);
            _costValueHandler.AddCostUnitRateCalculations("FlowConnFourteenin", CalculateCostUnitRateFlowlineConnectorsFourteenInch);
            _costValueHandler.AddCostUnitRateCalculations("FlowConnSixteenin", CalculateCostUnitRateFlowlineConnectorsSixteenInch);
            _costValueHandler.AddCostUnitRateCalculations("FlowConnEighteenin", CalculateCostUnitRateFlowlineConnectorsEighteenInch);
            _costValueHandler.AddCostUnitRateCalculations("FlowConnTwentyin", CalculateCostUnitRateFlowlineConnectorsTwentyInch);
            _costValueHandler.AddCostUnitRateCalculations("FlowConnTwentyTwoin", CalculateCostUnitRateFlowlineConnectorsTwentyTwoInch);
            _costValueHandler.AddCostUnitRateCalculations("FlowConnTwentyFourin", CalculateCostUnitRateFlowlineConnectorsTwentyFourInch);
            _costValueHandler.AddCostUnitRateCalculations("FlowConnTwentySixin", CalculateCostUnitRateFlowlineConnectorsTwentySixInch);
            _costValueHandler.AddCostUnitRateCalculations("FlowConnTwentyEightin", CalculateCostUnitRateFlowlineConnectorsTwentyEightInch);
            _costValueHandler.AddCostUnitRateCalculations("FlowConnThirtyin", CalculateCostUnitRateFlowlineConnectorsThirtyInch);
            _costValueHandler.AddCostUnitRateCalculations("FlowConnThirtyTwoin", CalculateCostUnitRateFlowlineConnectorsThirtyTwoInch);
            _costValueHandler.AddCostUnitRateCalculations("FlowConnThirtyFourin", CalculateCostUnitRateFlowlineConnectorsThirtyFourInch);
            _costValueHandler.AddCostUnitRateCalculations("FlowConnThirtySixin", CalculateCostUnitRateFlowlineConnectorsThirtySixInch);
            _costValueHandler.AddCostUnitRateCalculations("FlowConnUmbilicalConnectors", CalculateCostUnitRateUmbilicalAndFlyingLeadConnectors);
            _costValueHandler.AddCostUnitRateCalculations("ProductionFlowlineHipps", CalculateCostUnitRateHippsProductionFlowline);
            _costValueHandler.AddCostUnitRateCalculations("TestServiceFlowlineHipps", CalculateCostUnitRateHippsTestServiceFlowline);
            _costValueHandler.AddCostUnitRateCalculations("SubseaDistributionUnit", CalculateCostUnitRateSubseaDistributionUnit);

            // These two names are added as CostOnly lines in ResetQCostValues, which is why they
            // have no quantity or unit-rate delegate.
            _costValueHandler.AddCostOnlyCalculations("SubseaControls", CalculateCostOnlySubseaControls);
            _costValueHandler.AddCostOnlyCalculations("MppDesignAndQa", CalculateCostOnlyMppDesignAndQa);
        }

        #endregion

        #region Design Data

        /// <summary>
        /// Always reports an offshore location, whatever the configuration.
        /// </summary>
        public override ComponentLocationType ComponentLocation
        {
            get { return ComponentLocationType.LocationTypeOffshore; }
        }

        #endregion

        #region Link validation

        /// <summary>
        /// Accepts only a SubseaLink inbound, and only a SubseaRiser, SubseaInstallation or
        /// SubseaLink outbound. Anything else throws ArgumentOutOfRangeException, so the method
        /// never returns false. Types are compared by runtime class name, so a subclass with a
        /// different name is refused.
        /// </summary>
        protected override bool ValidateLink(QFieldDevComponent component, LinkDirection direction)
        {
            bool result = false;
            switch (direction)
            {
                case LinkDirection.INPUT:
                    if (component.GetType().Name == "SubseaLink")
                    {
                        result = true;
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException(component.GetType().Name, "Attempting to link unsuitable component inbound to manifold in SubseaManifold ValidateLink()");
                    }
                    break;
                case LinkDirection.OUTPUT:
                    switch (component.GetType().Name)
                    {
                        case "SubseaRiser":
                            result = true;
                            break;
                        case "SubseaInstallation":
                            result = true;
                            break;
                        case "SubseaLink":
                            result = true;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException(component.GetType().Name, "Attempting to link unsuitable component outbound to manifold in SubseaManifold ValidateLink()");
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException(direction.ToString(), "Unknown link direction in SubseaManifold ValidateLink()");
            }

            return result;
        }

        #endregion

        #region IContainerComponent

        /// <summary>
        /// Sub-component type codes passed to CreateSubComponent and stored as each child's
        /// SubComponentSubType.
        /// </summary>
        static class SubComponent
        {
            public const int FlowlineTerminationCollection = 111;
            public const int MultiphasePump = 222;
        }

        /// <summary>
        /// Creates a child with an adapter that wraps this manifold, so the child reads its inputs
        /// from here. The type code is written to SubComponentSubType before returning, and unknown
        /// codes throw.
        /// </summary>
        QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
        {
            QFieldDevSubComponent subComponent;

            switch (subComponentType)
            {
                case SubComponent.FlowlineTerminationCollection:
                    SubseaFlowlineTerminationCollectionAdapter flowlineTerminationCollectionAdapter = new SubseaFlowlineTerminationCollectionAdapter(this);
                    subComponent = new SubseaFlowlineTerminationCollection(name, flowlineTerminationCollectionAdapter);
                    break;
                case SubComponent.MultiphasePump:
                    SubseaManifoldMultiphasePumpAdapter multiphasePumpAdapter = new SubseaManifoldMultiphasePumpAdapter(this);
                    subComponent = new SubseaMultiphasePump(name, multiphasePumpAdapter);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("subComponentType", subComponentType, "Invalid subsea manifold sub component");
            }

            subComponent.SubComponentSubType = subComponentType;
            return subComponent;
        }

        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
            // Do nothing
        }

        void IContainerComponent.CreateConfiguration()
        {
            // Do nothing
        }

        void IContainerComponent.RemoveInvalidSubComponentProxies()
        {
            RemoveInvalidSubComponentProxies(typeof(SpecificType));
        }

        #endregion IContainerComponent

        /// <summary>
        /// Name under which the termination collection child is stored in the sub-project and later
        /// found.
        /// </summary>
        private const string FlowlineTerminationCollection = "FlowlineTerminationCollection";

        /// <summary>
        /// Builds the sub-project name by joining Name, ID and "SubProject".
        /// </summary>
        protected override QFieldDevSubProject CreateSubProjectOnAccess()
        {
            return new QFieldDevSubProject(this.Name + this.ID + "SubProject");
        }

        /// <summary>
        /// Creates the termination collection lazily, and only when the sub-project exists, is
        /// still empty, and the item is not a commingling manifold. The new child is added to the
        /// sub-project before it is returned.
        /// </summary>
        internal SubseaFlowlineTerminationCollection GetFlowlineTerminationCollection()
        {
            if ((SubProject != null && SubProject.SubComponents.Length == 0) && (Type != SubseaConfigItemType.ComminglingManifold))
            {
                QFieldDevSubComponent subComponent = ((IContainerComponent)this).
                                                     CreateSubComponent((int) SubComponent.FlowlineTerminationCollection, 
                                                                        FlowlineTerminationCollection);
                SubProject.AddComponent(subComponent);
                
                return (SubseaFlowlineTerminationCollection)subComponent;
            }

            // This lookup by name is also the path for commingling manifolds and for sub-projects
            // that already hold a child.
            return (SubseaFlowlineTerminationCollection)SubProject.FindComponentByName(FlowlineTerminationCollection);
        }

        /// <summary>
        /// Recalculates the termination collection, creating it first where
        /// GetFlowlineTerminationCollection allows. Recalculate calls this after a change to the
        /// gas-lift service.
        /// </summary>
        internal void CalculateFlowlineTerminations()
        {
            SubseaFlowlineTerminationCollection flowlineTerminations = GetFlowlineTerminationCollection();
            if (flowlineTerminations != null)
            {
                ((IQTechnicalEngine)flowlineTerminations).Calculate();
            }
        }

        void TidySubProject()
        {
            // Ensure there are no empty subprojects:
            // Termination collection subprojects get destroyed with tie-ins, but the project remains, so we purge if empty:
            QFieldDevComponent subComponent = SubProject.FindComponentByName(FlowlineTerminationCollection);
            if (subComponent != null)
            {
                if (subComponent.SubProject.SubComponents.Length == 0)
                {
                    SubProject.RemoveComponent(subComponent);
                }
            }
        }

        /// <summary>
        /// Builds a stand-alone gas-lift flowline for riser-base gas lift; it is not added to any
        /// sub-project here. It is calculated first with its defaults, then given its temperature,
        /// gas flow from GasLiftFlowrate, inlet pressure, design pressure, insulation, material,
        /// coating and buckle-arrestor settings. Returns null when gas lift is off or no link comes
        /// in.
        /// </summary>
        internal SubseaFlowline CreatePseudoRiserBaseGasLiftFlowline()
        {
            if (RiserBaseGasLift && InboundLinks.Count > 0)
            {
                // The flowline is built through the first inbound link's own CreateSubComponent;
                // other inbound links play no part.
                QFieldDevSubComponent gasLiftLineSubComponent = ((IContainerComponent)InboundLinks[0]).CreateSubComponent((int)SubseaLink.SubSubComponentType.Flowline, "GasLiftFlowline");
                QProperties qPropGasLiftLine = ((IQTechnicalEngine)gasLiftLineSubComponent).Properties;
                ((IQTechnicalEngine)gasLiftLineSubComponent).Calculate();

                // Set up a pseudo flowline for the gas-lift service:
                qPropGasLiftLine["PipelineTemperature"].Parse(DefaultGasLiftTemperatureC, QUnitID.Temperature_Degrees_Centigrade);

                // The same flowrate is written into both GasFlow and TotalGasFlow.
                double gasLiftFlowrate = _qPropTE["GasLiftFlowrate"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                qPropGasLiftLine["GasFlow"].Parse(gasLiftFlowrate, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                qPropGasLiftLine["TotalGasFlow"].Parse(gasLiftFlowrate, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                
                qPropGasLiftLine["PressureIn"].Parse(DefaultGasLiftMaximumPressureBara, QUnitID.Design_pressure_Bar_gauge);
                
                ((SubseaFlowline)gasLiftLineSubComponent).CalculateNonHippsMaximumPressureForDesignBara();
                
                // Gas-lift lines are normally insulated: Default to "Thermally insulated"
                qPropGasLiftLine["InsulationGeneralType"].Parse((int)InsulationGeneralType.WetPuFoam);
                qPropGasLiftLine["InsulationSpecificType"].Parse((int)InsulationSpecificType.WetPolyurethaneA);

                // Material: chosen from the termination type and the gas lift material configuration
                bool wellGasLift = Adapter.WellGasLift;
                PipeSize.Material defaultGasLiftMaterial = Adapter.DefaultGasLiftMaterial;

                // A flexible lazy-S riser termination always gives duplex. Otherwise the
                // configured material is used when well gas lift is on and that material is not
                // duplex. Every other case gives CMn.
                if (Adapter.DefaultTerminationSpecificType == TerminationTypeSpecific.RiserFlexibleLazyS)
                {
                    // Platform rule applies for gas lift lines taken from risers
                    qPropGasLiftLine["Material"].Parse((int)PipeSize.Material.Duplex);
                }
                else if (wellGasLift && defaultGasLiftMaterial != PipeSize.Material.Duplex)
                {
                    // Choose gas lift material from config:
                    qPropGasLiftLine["Material"].Parse((int)defaultGasLiftMaterial);
                }
                else
                {
                    qPropGasLiftLine["Material"].Parse((int)PipeSize.Material.CarbonSteelX65);
                }

                bool coated = qPropGasLiftLine["Material"].ToInt() != (int)PipeSize.Material.Duplex;                     // Duplex needs no coating...

                qPropGasLiftLine["CoatingYN"].Parse(coated);
                qPropGasLiftLine["WeightCoatYN"].Parse(false);

                // No buckle arrestors, and the option is locked
                qPropGasLiftLine["BuckleArrestors"].Parse(false);
                qPropGasLiftLine["BuckleArrestors"].IsLocked = true;

                return (SubseaFlowline)gasLiftLineSubComponent;
            }

            return null;
        }

        /// <summary>
        /// Finds the first non-stub outbound link that carries production flowlines and returns its
        /// production flowline, or null when no such link exists.
        /// </summary>
        internal SubseaFlowline GetActualOutboundProductionFlowline
        {
            get
            {
                SubseaLink firstOutboundManifoldLinkWithProduction = OutboundLinks.OfType<SubseaLink>()
                                                                                  .Where(link => link.IsStub == false && link.GetNumberOfFlowlines(FlowlineFluidType.Production) > 0)
                                                                                  .FirstOrDefault();

                return firstOutboundManifoldLinkWithProduction?.GetFlowlineFromFluidType(FlowlineFluidType.Production);
            }
        }

        /// <summary>
        /// Looks the collection up by name without creating it, and gives null when there is no
        /// sub-project.
        /// </summary>
        public SubseaFlowlineTerminationCollection FlowlineTerminations
        {
            get
            {
                return (SubseaFlowlineTerminationCollection)SubProject?.FindComponentByName(FlowlineTerminationCollection);
            }
        }

        /// <summary>
        /// Holds the registered cost delegates and builds the cost tree for Init,
        /// IQCostEngine.Calculate and ResetQCostValues.
        /// </summary>
        private readonly CostValueHandler _costValueHandler = new CostValueHandler();
        private ISubseaManifoldAdapter _Adapter;

        internal ISubseaManifoldAdapter Adapter
        {
            get { return _Adapter; }
        }

        /// <summary>
        /// Reads the GasLiftService QValue. CreatePseudoRiserBaseGasLiftFlowline builds nothing
        /// unless it is true.
        /// </summary>
        internal bool RiserBaseGasLift
        {
            get { return _qPropTE["GasLiftService"].ToBoolean(); }
        }

        internal TerminationTypeSpecific SpecificTerminationType
        {
            get { return (TerminationTypeSpecific)_qPropTE["SubseaTerminationTypeSpecific"].ToInt(); }
        }

        internal TerminationTypeGeneral GeneralTerminationType
        {
            get { return (TerminationTypeGeneral)_qPropTE["SubseaTerminationTypeGeneral"].ToInt(); }
        }

        /// <summary>
        /// Compares against the stored general termination type, not the adapter default, so it
        /// follows that QValue.
        /// </summary>
        bool IsSubseaTieIn
        {
            get { return _qPropTE["SubseaTerminationTypeGeneral"].ToInt() == (int)TerminationTypeGeneral.SubseaTieIn; }
        }

        internal bool IsSubseaDistributionUnitSelected
        {
            get { return _qPropTE["SubseaDistributionUnitSelected"].ToBoolean(); }
        }

        /// <summary>
        /// Recounts inbound umbilical bundles on every read. The umbilical riser length and
        /// riser-system steps test it against zero.
        /// </summary>
        internal int NumberOfUmbilicalRisers
        {
            get { return CalculateNumberOfInboundUmbilicalBundles(); }
        }

        internal int NumberOfRiserSystems
        {
            get { return _qPropTE["RiserSystems"].ToInt(); }
        }
        
        /// <summary>
        /// Written by CalculateNumberOfRiserSystems, including electrical-heating risers, and it
        /// keeps its last value between passes.
        /// </summary>
        internal double NumberOfRisersUsingRiserSystem
        {
            get; 
            private set;
        }
        
        internal double UmbilicalRiserLengthM
        {
            get { return _qPropTE["UmbilicalRiserLength"].ToDouble(QUnitID.Length_Metres); }
        }

        internal double WaterDepthM
        {
            get { return _qPropTE["WaterDepth"].ToDouble(QUnitID.Length_Metres); }
        }

        internal bool IsHippsSelected
        {
            get { return _qPropTE["Hipps"].ToBoolean(); }
        }

        /// <summary>
        /// HIPPS count from the handler, or 0 while HIPPS is not selected.
        /// </summary>
        internal int NumberOfHipps
        {
            get
            {
                int count = 0;
                if (IsHippsSelected)
                {
                    count = _hippsHandler.NumberOfHipps;
                }

                return count;
            }
        }

        /// <summary>
        /// A protected configuration or a locked QValue gives the stored tie-back type. Otherwise
        /// the adapter's current default is returned, even if the QValue holds something else.
        /// </summary>
        public SpecificType TieBackType
        {
            get
            {
                QValue tieBackType = _qPropTE["TieBackType"];
                if (_Adapter.IsConfigurationProtected || tieBackType.IsLocked)
                {
                    // Assume that the tie back type is valid (was validated when protected)
                    return (SpecificType)tieBackType.ToInt();
                }

                return _Adapter.DefaultTieBackType;
            }
        }

        /// <summary>
        /// True unless the first outbound link exists and is a SubseaLink that is not a stub, so
        /// having no outbound links counts as having a stub. Only the first outbound link is
        /// inspected.
        /// </summary>
        public bool HasStub
        {
            get
            {
                bool hasStub = true;
                if ((OutboundLinks.Count > 0) && (OutboundLinks[0] is SubseaLink))
                {
                    hasStub = ((SubseaLink)OutboundLinks[0]).IsStub;
                }

                return hasStub;
            }
        }

        /// <summary>
        /// Inbound flowline connections of all fluids; it is the row key for all three
        /// main-structure table lookups.
        /// </summary>
        private int TotalInboundFlowlineConnections
        {
            get
            {
                return ConnectedFlowlinesCounter.Inbound(this);
            }
        }

        /// <summary>
        /// The stored configuration type. UpdateTieBackInformationAndAlias sets it to RiserBase or
        /// TieBack, while commingling manifolds keep their own value.
        /// </summary>
        public SubseaConfigItemType Type
        {
            get { return (SubseaConfigItemType)_qPropTE["Type"].ToInt(); }
        }

        #region ISubseaSubComponent

        /// <summary>
        /// The info-box and node-position members read and write _qPropTE directly, alongside the
        /// technical properties.
        /// </summary>
        int IComponentSubseaSubComponent.InfoBoxOffsetWidth
        {
            get { return _qPropTE["InfoBoxOffsetWidth"].ToInt(); }
            set
            {
                int width = value;
                _qPropTE["InfoBoxOffsetWidth"].Parse(width);
            }
        }

        int IComponentSubseaSubComponent.InfoBoxOffsetHeight
        {
            get { return _qPropTE["InfoBoxOffsetHeight"].ToInt(); }
            set
            {
                int height = value;
                _qPropTE["InfoBoxOffsetHeight"].Parse(height);
            }
        }

        bool IComponentSubseaSubComponent.InfoBoxVisible
        {
            get { return _qPropTE["IsUiLabelVisible"].ToBoolean(); }
            set
            {
                _qPropTE["IsUiLabelVisible"].Parse(value);
            }
        }

        /// <summary>
        /// Resets the info box to its default offset: 25 by 25 for STSP and slot tie-backs, and -15
        /// by 15 for anything else.
        /// </summary>
        void IComponentSubseaSubComponent.ResetInfoBoxOffset()
        {
            int defaultOffsetWidth = -15;
            int defaultOffsetHeight = 15;

            if (this.SpecificType == SpecificType.StspTieback || this.SpecificType == SpecificType.TieBackToSlot)
            {
                defaultOffsetWidth = 25;
                defaultOffsetHeight = 25;
            }

            _qPropTE["InfoBoxOffsetWidth"].Parse(defaultOffsetWidth);
            _qPropTE["InfoBoxOffsetHeight"].Parse(defaultOffsetHeight);
        }

        #endregion

        #region ISubseaNode

        int IComponentSubseaNode.NodePositionX
        {
            get { return _qPropTE["NodePositionX"].ToInt(); }
            set
            {
                _qPropTE["NodePositionX"].Parse(value);
            }
        }

        int IComponentSubseaNode.NodePositionY
        {
            get { return _qPropTE["NodePositionY"].ToInt(); }
            set
            {
                _qPropTE["NodePositionY"].Parse(value);
            }
        }

        bool IComponentSubseaNode.IsPositionStored
        {
            get { return _qPropTE["IsPositionStored"].ToBoolean(); }
            set
            {
                bool stored = value;
                _qPropTE["IsPositionStored"].Parse(stored);
            }
        }

        #endregion

        #region ILinkEndNode

        /// <summary>
        /// Exposes the same stored depth as WaterDepthM to links through ILinkEndNode.
        /// </summary>
        double ILinkEndNode.WaterDepthM
        {
            get { return _qPropTE["WaterDepth"].ToDouble(QUnitID.Length_Metres); }
        }

        #endregion

        public IMultiphasePump MultiphasePump
        {
            get { return SubseaMultiphasePump; }
        }

        /// <summary>
        /// Looks the pump up by type in the sub-project on every read. It gives null when there is
        /// no sub-project or the lookup finds no SubseaMultiphasePump, and every Mpp cost method
        /// allows for that.
        /// </summary>
        SubseaMultiphasePump SubseaMultiphasePump
        {
            get { return SubProject?.FindComponentByType(typeof(SubseaMultiphasePump)) as SubseaMultiphasePump; }
        }

        SubseaMultiphasePump ISubseaMultiphasePumpHost.SubseaMultiphasePump
        {
            get { return SubseaMultiphasePump; }
        }

        /// <summary>
        /// The host's alias and name come straight from the base component.
        /// </summary>
        string IMultiphasePumpHost.Alias
        {
            get { return base.Alias; }
        }

        string IMultiphasePumpHost.Name
        {
            get { return base.Name; }
        }

        #region IItemOrManifoldValidator Members

        /// <summary>
        /// HIPPS is only given a value when the handler finds manifold HIPPS lines. It is then true
        /// only if the adapter selects HIPPS and the outbound links meet the adapter's minimum
        /// flowline length in km. With no such lines, the value is reset to null.
        /// </summary>
        void IItemOrManifold.CalculateIsHippsSelected()
        {
            if (_hippsHandler.IsThereManifoldHippsLines)
            {
                bool hipps = Adapter.IsHippsSelected && _hippsHandler.IsOutboundLinkLengthHippsMinimum(Adapter.HippsMinimumFlowlineLengthKm);
                _qPropTE["Hipps"].Parse(hipps);
            }
            else
            {
                _qPropTE["Hipps"].ResetToNull();
            }
        }

        #endregion


        #region IRecalculable
        /// <summary>
        /// Reacts to a single edited QValue by rerunning only the steps that depend on it. It
        /// returns the edited value plus every QValue those steps wrote. Names not listed here
        /// return just the edited value.
        /// </summary>
        QValueList RalnoTo.Questor.Core.IRecalculable.Recalculate(QValue ValueToRecalculate)
        {
            QValueList result = new QValueList(ValueToRecalculate);
            switch (ValueToRecalculate.Name)
            {
                case "TieBackType":
                    result.Append(TieBackChanged());
                    break;
                case "SubseaTerminationTypeGeneral":
                case "SubseaTerminationTypeSpecific":
                case "UmbilicalRiserLength":
                case "RiserSystems":
                    result.Append(TerminationInformationChanged());
                    break;
                // On a commingling manifold a depth edit only reruns the depth rule. Other types
                // run the whole termination chain, which also redoes the umbilical riser length
                // and riser systems that read depth.
                case "WaterDepth":
                    if (_qPropTE["Type"].ToInt() == (int)SubseaConfigItemType.ComminglingManifold)
                    {
                        result.Append(WaterDepthMayHaveChanged());
                    }
                    else
                    {
                        result.Append(TerminationInformationChanged());
                    }
                    break;
                case "Hipps":
                    result.Append(HippsMayHaveChanged());
                    break;
                case "MultiphasePumpingSelected":
                    result.Append(CalculateMultiphasePumpingSelected());
                    break;
                case "SubseaDistributionUnitSelected":
                    result.Append(CalculateSubseaDistributionUnitSelection());
                    break;
                // A change to the gas-lift service also recalculates the flowline termination
                // collection, creating it where allowed.
                case "GasLiftService":
                    result.Append(CalculateGasLift());
                    CalculateFlowlineTerminations();    
                    break;
                case "GasLiftRatio":
                    result.Append(CalculateGasLiftRatio());
                    break;
                case "GasLiftFlowrate":
                    result.Append(CalculateGasLiftFlowrate());
                    break;
            }

            return result;
        }

        /// <summary>
        /// Recomputes HIPPS selection and notifies the adapter only when HIPPS ends up true.
        /// </summary>
        private QValueList HippsMayHaveChanged()
        {
            CalculateIsHippsSelected();
            if (_qPropTE["Hipps"].ToBoolean())
            {
                _Adapter.HippsAdded();
            }

            return new QValueList(_qPropTE["Hipps"]);
        }


        /// <summary>
        /// Recomputes depth alone; it is used for commingling manifolds.
        /// </summary>
        private QValueList WaterDepthMayHaveChanged()
        {
            CalculateWaterDepth();

            QValue waterDepth = _qPropTE["WaterDepth"];

            return new QValueList(new[] { waterDepth });
        }

        /// <summary>
        /// After a tie-back change, Type and Alias are redone first, then the termination chain and
        /// the gas-lift chain, because both test Type.
        /// </summary>
        QValueList TieBackChanged()
        {
            CalculateDefaultTieBackType();

            QValue subseaConfigItemType = _qPropTE["Type"];
            QValue tieBackType = _qPropTE["TieBackType"];
            QValue waterDepth = _qPropTE["WaterDepth"];

            QValueList recalculatedValues = new QValueList(new[] { subseaConfigItemType, tieBackType, waterDepth });
            recalculatedValues.Append(TerminationInformationChanged());
            recalculatedValues.Append(CalculateGasLift());

            return recalculatedValues;
        }

        /// <summary>
        /// Termination chain. The riser is recalculated; the general type is unlocked where allowed
        /// and recomputed; the specific type is checked and recomputed. The sub-project and riser
        /// are then recalculated again before depth, umbilical riser length and riser systems,
        /// which read the new types.
        /// </summary>
        QValueList TerminationInformationChanged()
        {
            // Must update the riser before anything else
            Adapter.RecalculateRiser();

            CalculateAcceptabilityOfSubseaTerminationGeneralType();
            CalculateSubseaTerminationGeneralType();
            CalculateAcceptabilityOfSubseaTerminationSpecificType();
            CalculateSubseaTerminationTypeSpecific();

            // File load attempts to read riser type before riser is actually configured, so extra calls:
            SubProject?.CalculateAll();
            Adapter.RecalculateRiser();

            TidySubProject();
            CalculateWaterDepth();
            CalculateUmbilicalRiserLength();
            CalculateNumberOfRiserSystems();

            QValue subseaConfigItemType = _qPropTE["TieBackType"];
            QValue subseaTerminationTypeGeneral = _qPropTE["SubseaTerminationTypeGeneral"];
            QValue subseaTerminationTypeSpecific = _qPropTE["SubseaTerminationTypeSpecific"];
            QValue waterDepth = _qPropTE["WaterDepth"];
            QValue riserSystems = _qPropTE["RiserSystems"];
            QValue umbilicalRiserLength = _qPropTE["UmbilicalRiserLength"];

            // Uses the validator attached in the last full pass, which is bound to the WaterDepth
            // QValue recomputed just above.
            ValidateRiserType();

            QValue[] props = { subseaConfigItemType, subseaTerminationTypeGeneral, subseaTerminationTypeSpecific, waterDepth, riserSystems, umbilicalRiserLength };

            QValueList recalculatedValues = new QValueList();
            recalculatedValues.Append(props);

            return recalculatedValues;
        }

        /// <summary>
        /// Attaches a RiserTypeValidator bound to the WaterDepth QValue to the specific termination
        /// type; ValidateRiserType then runs it.
        /// </summary>
        void InitCustomQValueValidators()
        {
            _qPropTE["SubseaTerminationTypeSpecific"].Validator = new RiserTypeValidator(_qPropTE["WaterDepth"]);
        }

        void ValidateRiserType()
        {
            _qPropTE["SubseaTerminationTypeSpecific"].Validate();
        }

        #endregion

        #region IVersionCompatibilityMissingQValue

        /// <summary>
        /// Supplies QValues that a loaded file names but the current property list lacks. RiserType
        /// is created as an enumeration over the legacy riser types, with blank display texts, for
        /// CheckForAndAssignLegacyRiserType to map and remove. RiserLength is supplied by a new
        /// RiserLengthMigrator, which the next technical pass executes. Any other name returns
        /// null.
        /// </summary>
        QValue IVersionCompatibilityMissingQValue.ProvideMissingQValue(string QValueName)
        {
            if (QValueName == PropertyName.MissingQValues.Pre11_3_SubseaRiserType)
            {
                QValueEnumOption[] validRiserTypes =
                {
                    new QValueEnumOption((int)LegacySubseaRiserType.RiserFlexibleLazyS, ""),
                    new QValueEnumOption((int)LegacySubseaRiserType.RiserJTube, ""),
                    new QValueEnumOption((int)LegacySubseaRiserType.RiserHybridTower, ""),
                    new QValueEnumOption((int)LegacySubseaRiserType.RiserSteelCatenary, ""),
                    new QValueEnumOption((int)LegacySubseaRiserType.RiserSteelLazyWave, ""),
                    new QValueEnumOption((int)LegacySubseaRiserType.RiserTopTension, ""),
                    new QValueEnumOption((int)LegacySubseaRiserType.RiserSteelFixed, ""),
                    new QValueEnumOption((int)LegacySubseaRiserType.RiserSteelRetroFit, ""),
                    new QValueEnumOption((int)LegacySubseaRiserType.RiserBeach, ""),
                    new QValueEnumOption((int)LegacySubseaRiserType.RiserCliff_SeaWall, ""),
                    new QValueEnumOption((int)LegacySubseaRiserType.RiserFjord, ""),
                };
                return _qPropTE.CreateProperty(QValueName, validRiserTypes);
            }
            else if (QValueName == PropertyName.MissingQValues.Pre20_3_RiserLength)
            {
                _riserLengthMigrator = new RiserLengthMigrator(this);
                return _riserLengthMigrator.RiserLengthProperty;
            }
            else
            {
                return null;
            }
        }
        #endregion
    }
}
