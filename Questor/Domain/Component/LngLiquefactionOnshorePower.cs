/*
 * Models the onshore LNG liquefaction power element as a container component with one nested
 * PowerShared sub-component. On construction it loads the property set and builds a private
 * sub-project holding a PowerShared, wired back to this object through
 * LngLiquefactionPowerSharedAdapter. Calculate first runs the sub-project calculation, then writes
 * the generation type and the power requirements into this component's properties. After each
 * write it asks the nested PowerShared to recalculate a dependent property. Recalculate does the
 * same for a single named property. Values flow from the adapter into the _qPropTE properties, and
 * the shared adapter reads them back out for PowerShared.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.QuestorShared;
using System;

namespace RalnoTo.Questor.Domain.Component
{
    public class LngLiquefactionOnshorePower : QFieldDevSubComponent, IQTechnicalEngine, IContainerComponent, IRecalculable
    {
        #region ENUMS

        /// <summary>
        /// The value is passed to CreateSubComponent as the sub-component type and stored as its
        /// SubComponentSubType.
        /// </summary>
        public enum SubComponent
        {
            GenerationAndDistribution = 1000
        }

        /// <summary>
        /// These names index _qPropTE and are the only names Recalculate accepts, apart from
        /// RequirementTotalDemand, which it rejects.
        /// </summary>
        public static class PropertyName
        {
            public const string PowerGenerationType = "PowerGenerationType";
            public const string RequirementControlAndComms = "RequirementControlAndComms";
            public const string RequirementUtilities = "RequirementUtilities";
            public const string RequirementBaseLoad = "RequirementBaseLoad";
            public const string RequirementTotalDemand = "RequirementTotalDemand";
            public const string RequirementEmergency = "RequirementEmergency";
        }

        #endregion ENUMS

        #region FIELDS

        /// <summary>
        /// Loaded once per type in the static constructor and shared by every instance. Each
        /// instance refreshes unit categories against it in InitPropertiesInstance.
        /// </summary>
        private static QProperties _PropertyListForType;
        /// <summary>
        /// Stays null after the public constructor until EnsureAdapterReady runs at the start of
        /// Calculate or Recalculate.
        /// </summary>
        private ILngLiquefactionOnshorePowerAdapter _Adapter;

        #endregion FIELDS

        #region CONSTRUCTORS

        static LngLiquefactionOnshorePower()
        {
            // The property definitions come from an embedded XML resource, matched against the
            // constants in PropertyName.
            _PropertyListForType = GetPropertiesFromResource(@"RalnoTo.Questor.Domain.Component.SubComponents.Power.QProperties.xml", typeof(PropertyName));
        }

        public LngLiquefactionOnshorePower(string displayName)
            : base(displayName)
        {
            this.Init();
        }

        /// <summary>
        /// The same adapter is handed to the base class cast to ICompAdapter; the as-cast gives the
        /// base null if the adapter does not implement that interface.
        /// </summary>
        internal LngLiquefactionOnshorePower(string displayName, ILngLiquefactionOnshorePowerAdapter adapter)
            : base(displayName, adapter as ICompAdapter)
        {
            this._Adapter = adapter;
            this.Init();
        }

        #endregion CONSTRUCTORS

        #region METHODS

        private void Init()
        {
            // Properties are set up before CreateConfiguration, so the nested PowerShared is built
            // against an object whose property set already exists.
            this.InitPropertiesInstance();
            CreateConfiguration();
        }

        private void InitPropertiesInstance()
        {
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        #endregion METHODS

        #region PROPERTIES

        internal ILngLiquefactionOnshorePowerAdapter Adapter
        {
            get { return _Adapter; }
        }

        public PowerShared PowerGenerationAndDistribution
        {
            // Searches the nested sub-project for a PowerShared and returns null if none is found.
            // The calculation methods cast this result directly, so they depend on
            // CreateConfiguration having added the PowerShared.
            get { return this.subProject.FindComponentByType(typeof(PowerShared)) as PowerShared; }
        }

        /// <summary>
        /// Gets the property packa for the subcomponent or null if the subcomponent does not
        /// exist.
        /// </summary>
        public QProperties PowerProperties
        {
            get
            {
                QProperties PowerProps = null;
                PowerShared powerComponent = this.PowerGenerationAndDistribution;

                if (powerComponent != null)
                {
                    PowerProps = (powerComponent as IQTechnicalEngine).Properties;
                }

                return PowerProps;
            }
        }

        #endregion PROPERTIES

        #region REGIONAL
        private DBReader CostRegional
        {
            get
            {
                // Reads _Adapter directly, without calling EnsureAdapterReady first.
                return DataReader.Cost(_Adapter.SpecificComponentType);
            }
        }
        #endregion

        #region CALCULATION related methods

        private void EnsureAdapterReady()
        {
            if (this._Adapter == null)
            {
                this._Adapter = new DefaultLngLiquefactionOnshorePowerAdapter();
            }
        }

        private void CalculateComponentTechnical()
        {
            // Guarantees an adapter before any calculation step reads from it.
            EnsureAdapterReady();

            ((QProject)SubProject).CalculateAll();

            // The generation type is written first. Then the requirement values are written in
            // CalculatePowerRequirement, each followed by a PowerShared recalculation that sees
            // the values just stored.
            this.CalculatePowerGenerationType();

            this.CalculatePowerRequirement();
        }

        private QValueList CalculatePowerGenerationType()
        {
            QValue pPowerGenerationType = this._qPropTE[PropertyName.PowerGenerationType];

            // The adapter's enum value is stored as an int;
            // LngLiquefactionPowerSharedAdapter.PowerType casts it back to PowerGenerationType.
            pPowerGenerationType.Parse((int)_Adapter.GenerationAndDistribution);

            QValueList recalculationResult = new QValueList(pPowerGenerationType);

            var powerComponent = PowerGenerationAndDistribution;
            var powerComponentProperties = ((IQTechnicalEngine)powerComponent).Properties;
            // PowerShared is recalculated on its DeratingAmbientTemperature so that it uses the
            // newly stored generation type. Its results are appended to this property's own
            // result.
            recalculationResult.Append(powerComponent.Recalculate(powerComponentProperties["DeratingAmbientTemperature"]));

            return recalculationResult;
        }

        public QValueList CalculatePowerRequirement()
        {
            // Control and communications and utilities are written before base load and emergency,
            // because both of those read the two stored values back from _qPropTE.
            QValueList recalculationResult = CalculateControlAndCommunicationsPower();

            recalculationResult.Append(CalculateUtilitiesPower());

            recalculationResult.Append(CalculateBaseLoadAndTotalDemand());

            recalculationResult.Append(CalculateEmergencyPower());

            var powerComponent = PowerGenerationAndDistribution;
            var powerComponentProperties = ((IQTechnicalEngine)powerComponent).Properties;

            // Runs last, after total demand and emergency are stored, so the values the shared
            // adapter exposes are current when PowerShared recalculates its derated total
            // capacity.
            recalculationResult.Append(powerComponent.Recalculate(powerComponentProperties["CapacityTotalPowerDerated"]));

            return recalculationResult;
        }

        private QValueList CalculateUtilitiesPower()
        {
            QValue pUtilities = this._qPropTE[PropertyName.RequirementUtilities];

            pUtilities.Parse(this._Adapter.RequirementUtilities_kW, QUnitID.Mechanical_power_Kilowatts);

            return new QValueList(pUtilities);
        }

        private QValueList CalculateControlAndCommunicationsPower()
        {
            QValue pControlAndComms = this._qPropTE[PropertyName.RequirementControlAndComms];

            pControlAndComms.Parse(_Adapter.RequirementControlAndComms_kW, QUnitID.Mechanical_power_Kilowatts);

            return new QValueList(pControlAndComms);
        }

        /// <summary>
        /// Base load is 10% of the combined utilities and control and communications power, capped
        /// at 500 kW. Total demand is that combined power plus the base load, in MW. For example,
        /// 3000 kW plus 500 kW gives 3.5 MW, or 3500 kW, so the base load is 350 kW and the total
        /// demand is 3.85 MW. With 8000 kW combined, 10% would be 800 kW, which the cap cuts to 500
        /// kW.
        /// </summary>
        public QValueList CalculateBaseLoadAndTotalDemand()
        {
            QValue pBaseLoad = this._qPropTE[PropertyName.RequirementBaseLoad];
            QValue pTotalDemand = this._qPropTE[PropertyName.RequirementTotalDemand];

            double utilitiesPower_kW = _qPropTE[PropertyName.RequirementUtilities].ToDouble(QUnitID.Mechanical_power_Kilowatts);
            double controlAndCommsPower_kW = _qPropTE[PropertyName.RequirementControlAndComms].ToDouble(QUnitID.Mechanical_power_Kilowatts);
            double utilitiesRequirement_MW = (utilitiesPower_kW + controlAndCommsPower_kW) / 1000d;
            // Converts the MW sum back to kW for the base load calculation.
            double totalFacilityPower_kW = CoreUnitDatabase.Convert(CoreUnitCategoryID.MechanicalPower, QUnitID.Mechanical_power_Megawatts, QUnitID.Mechanical_power_Kilowatts, utilitiesRequirement_MW);

            //10% of Power Required for a Small LNG Plant(as per case study in presentation)
            double baseLoad_kW = Math.Min(500, totalFacilityPower_kW * 0.10);
            pBaseLoad.Parse(baseLoad_kW, QUnitID.Mechanical_power_Kilowatts);

            // Read back in kilowatts and divided by 1000 below to add it in megawatts.
            double baseLoad_MW = pBaseLoad.ToDouble(QUnitID.Mechanical_power_Kilowatts);
            double totalDemand_MW = utilitiesRequirement_MW + (baseLoad_MW / 1000);

            pTotalDemand.Parse(totalDemand_MW, QUnitID.Mechanical_power_Megawatts);

            QValueList recalculationResult = new QValueList(pBaseLoad);

            recalculationResult.Append(pTotalDemand);

            return recalculationResult;
        }

        private QValueList CalculateEmergencyPower()
        {
            QValue pEmergency = this._qPropTE[PropertyName.RequirementEmergency];

            // Emergency power is the robustness factor times the utilities power, plus the full
            // control and communications power, in kW. For example, a factor of 1.5 with 2000 kW
            // of utilities and 300 kW of control and communications gives 3300 kW.
            double emergency = this.TechnicalGlobalDatabase.GetItem(DataItem.Liquefaction_robustnessfactor) *
                this._qPropTE[PropertyName.RequirementUtilities].ToDouble(QUnitID.Mechanical_power_Kilowatts);

            emergency += _qPropTE[PropertyName.RequirementControlAndComms].ToDouble(QUnitID.Mechanical_power_Kilowatts);

            pEmergency.Parse(emergency, QUnitID.Mechanical_power_Kilowatts);

            QValueList recalculationResult = new QValueList(pEmergency);

            var powerComponent = PowerGenerationAndDistribution;
            var powerComponentProperties = ((IQTechnicalEngine)powerComponent).Properties;
            // PowerShared recalculates its emergency weight after the emergency demand is stored,
            // since the shared adapter reads EmergencyPowerDemand_kW from that property.
            recalculationResult.Append(powerComponent.Recalculate(powerComponentProperties["WeightEmergency"]));

            return recalculationResult;
        }
        #endregion CALCULATION related methods

        #region INTERFACES

        #region IQTechnicalEngine

        void IQTechnicalEngine.Calculate()
        {
            CalculateComponentTechnical();
        }
        /// <summary>
        /// The shared adapter reads this component's values through this explicit interface
        /// property.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        #endregion IQTechnicalEngine

        #region INestedComponentInterface


        public void SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion INestedComponentInterface

        #region IContainerComponent

        /// <summary>
        /// This method dynamically creates all sub-sub-components and places them in the right nested manner into the 
        /// FIELDDevComponent.
        /// It should be used once and only once in the creation of the object; if the structure is no longer valid then this
        /// information needs to be used to rebuild all necessary connections
        /// </summary>
        public void CreateConfiguration()
        {
            // Each call makes a new sub-project, so any earlier one and its components are no
            // longer reachable from this object.
            this.subProject = new QFieldDevSubProject("LNG liquefaction power subproject");

            this.subProject.Clear();
            // The PowerShared created here is the component that PowerGenerationAndDistribution
            // later finds.
            QFieldDevSubComponent powerGen = CreateSubComponent((int)SubComponent.GenerationAndDistribution, "Power generation and distribution");

            this.subProject.AddComponent(powerGen);
        }

        /// <summary>
        /// Only SubComponent.GenerationAndDistribution yields a component: a PowerShared whose
        /// adapter points back to this object. Any other type returns null, and no subtype is set.
        /// </summary>
        public QFieldDevSubComponent CreateSubComponent(int subComponentType, string name)
        {
            QFieldDevSubComponent subComponent = null;

            if (subComponentType == (int)SubComponent.GenerationAndDistribution)
            {
                LngLiquefactionPowerSharedAdapter powerSharedAdapter = new LngLiquefactionPowerSharedAdapter(this);
                subComponent = new PowerShared(name, powerSharedAdapter);
            }

            if (subComponent != null)
            {
                subComponent.SubComponentSubType = subComponentType;
            }

            return subComponent;
        }
        public void RemoveInvalidSubComponentProxies()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion IContainerComponent

        #region IRecalculable
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            // Needed because Recalculate can be called without a prior Calculate.
            EnsureAdapterReady();

            QValueList recalculationResult = null;

            // The three requirement inputs all rerun the full requirement chain, since base load,
            // total demand and emergency depend on them. Emergency alone recomputes only itself.
            // Any other name, including RequirementTotalDemand, throws
            // ArgumentOutOfRangeException.
            switch (ValueToRecalculate.Name)
            {
                case PropertyName.PowerGenerationType:
                    recalculationResult = CalculatePowerGenerationType();
                    break;

                case PropertyName.RequirementControlAndComms:
                case PropertyName.RequirementUtilities:
                case PropertyName.RequirementBaseLoad:
                    recalculationResult = CalculatePowerRequirement();
                    break;

                case PropertyName.RequirementEmergency:
                    recalculationResult = CalculateEmergencyPower();
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(ValueToRecalculate), ValueToRecalculate.Name, "Unknown value for recalculation.");
            }

            return recalculationResult;
        }
        #endregion IRecalculable

        #endregion INTERFACES
    }
}
