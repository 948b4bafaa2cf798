/*
 * Calculates power demand for the onshore regasification train and drives a nested power
 * generation and distribution sub-component. Construction loads the property definitions and
 * builds a sub-project holding one PowerShared, whose adapter reads this component's properties
 * back. A calculation does several things in order. It makes sure an adapter exists, adopts any
 * PowerShared created while loading old data, and calculates the sub-project. It then sets the
 * generation type and copies fifteen per-user kW values from the adapter. It sums those into base
 * load and total demand and derives emergency power. Each step also asks PowerShared to
 * recalculate from one of its properties and returns the values that changed. Recalculate sends an
 * edited property to the matching step. ProvideMissingQValue redirects old property names to a
 * PowerShared that CreateConfiguration adopts later.
 */
using System;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.QuestorShared;
using QN = RalnoTo.Questor.Domain.Component.LngRegasOnshorePower.PropertyName;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// This component represents the LNG regasification onshore component Power sub-component and it is contained in the full regasification train GLNG calculation.
    /// </summary>
    /// <remarks>
    /// <para>The component indirectly participates in the QT design data mining process (through cacluations made within the LNG Power sub-component).</para>
    /// </remarks>
    public class LngRegasOnshorePower : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable, IContainerComponent, IVersionCompatibilityMissingQValue
    {
        #region Constructors

        #region private & internal fields
        /// <summary>
        /// Property template loaded once from the embedded Power resource and shared by all
        /// instances.
        /// </summary>
        static QProperties _PropertyListForType;
        /// <summary>
        /// Null after the public constructor until LoadDefaults installs the default adapter on the
        /// first calculation.
        /// </summary>
        private ILngRegasOnshorePowerAdapter _Adapter;
        /// <summary>
        /// Holds a PowerShared created by ProvideMissingQValue while old property names are
        /// resolved. While it is non-null, the next CreateConfiguration adopts it instead of
        /// building a new one and then clears the field.
        /// </summary>
        private PowerShared _VersionCompatibilityPowerShared;
        #endregion

        static LngRegasOnshorePower()
        {
            _PropertyListForType = QFieldDevComponent.GetPropertiesFromResource(
                "RalnoTo.Questor.Domain.Component.SubComponents.Power.QProperties.xml",
                typeof(PropertyName));
        }


        /// <summary>
        /// Refreshes this instance's unit categories from the shared template before the
        /// sub-project is built.
        /// </summary>
        private void InitPropertiesInstance()
        {
            // set unit category from list file
            // call init to setup calculation function pointers
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        /// <summary>
        /// Create the component, add it to the technical work model, set its default parameters
        /// and set commonly used constant strings to the component number category. The shared
        /// data context is set for the technical work model as well.
        /// </summary>
        /// <param name="displayName">User modifiel identification of the component.
        /// Null not allowed. Empty string allowed. </param>
        public LngRegasOnshorePower(string displayName)
            : base(displayName)
        {
            Init();
        }

        /// <summary>
        /// Lets the caller supply the adapter. It is also handed to the base as ICompAdapter, which
        /// gives null if the adapter does not implement that interface.
        /// </summary>
        internal LngRegasOnshorePower(string displayName, ILngRegasOnshorePowerAdapter adapter)
            : base(displayName, adapter as ICompAdapter)
        {
            _Adapter = adapter;
            Init();
        }

        /// <summary>
        /// Properties are set up before the configuration, and the configuration is built even
        /// though _Adapter may still be null. This works because the PowerShared adapter only reads
        /// the owner's adapter when asked for a value.
        /// </summary>
        private void Init()
        {
            InitPropertiesInstance();
            CreateConfiguration();
        }
        #endregion

        #region public methods
        /// <summary>
        /// LngRegasOnshorePowerSharedAdapter reads elevation and ambient temperature through this
        /// property. An adapter must therefore be supplied, or a calculation must have run, before
        /// PowerShared asks for them.
        /// </summary>
        public ILngRegasOnshorePowerAdapter Adapter
        {
            get
            {
                return _Adapter;
            }
        }

        /// <summary>
        /// Builds the configuration on demand if no sub-project exists yet. It then finds the first
        /// component of type PowerShared; the `as` cast gives null if none of that type is present.
        /// </summary>
        public PowerShared PowerGenerationAndDistribution
        {
            get
            {
                // subproject might not be created if we load old versions
                if (subProject == null)
                {
                    CreateConfiguration();
                }
                return subProject.FindComponentByType(typeof(PowerShared)) as PowerShared;
            }
        }
        /// <summary>
        /// Installs the default adapter only when none was supplied, so an injected adapter is
        /// never replaced.
        /// </summary>
        private void LoadDefaults()
        {
            if (_Adapter == null)
            {
                _Adapter = new DefaultLngRegasOnshorePowerAdapter();
            }
            CalculatePower();
        }

        /// <summary>
        /// A pending PowerShared from loaded data is adopted by rebuilding the configuration before
        /// anything is calculated. The generation type is set before the requirements so that the
        /// later PowerShared recalculations see the current type.
        /// </summary>
        private void CalculatePower()
        {
            if (_VersionCompatibilityPowerShared != null)
            {
                CreateConfiguration();
            }
            SubProject.CalculateAll();
            CalculatePowerGenerationType();
            CalculatePowerRequirements();
        }

        /// <summary>
        /// The list captures the QValue objects before their values are set, so it reports the
        /// updated values. The returned list joins these sixteen properties with everything changed
        /// by the base load, emergency power and final PowerShared recalculations.
        /// </summary>
        private QValueList CalculatePowerRequirements()
        {
            // populate base component requirements
            // update calculated fields: base load, emergency power, total power
            var baseRequirements = new QValueList(new QValue[]{
                _qPropTE[QN.RequirementAirSeparator],
                _qPropTE[QN.RequirementDemethaniser],
                _qPropTE[QN.RequirementDeethaniser],
                _qPropTE[QN.RequirementStabiliser],
                _qPropTE[QN.RequirementLngVapourHandlers],
                _qPropTE[QN.RequirementSeawaterLiftPumps],
                _qPropTE[QN.RequirementVapourReturnBlowers],
                _qPropTE[QN.RequirementInTankLngPumps],
                _qPropTE[QN.RequirementProcessingFeedLngPumps],
                _qPropTE[QN.RequirementSendOutLngPumps],
                _qPropTE[QN.RequirementNglPumps],
                _qPropTE[QN.RequirementLpgPumps],
                _qPropTE[QN.RequirementGasolinePumps],
                _qPropTE[QN.RequirementControlAndComms],
                _qPropTE[QN.RequirementUtilities],
                _qPropTE[QN.RequirementTotalDemand]
            });

            // Each call overwrites the requirement with the adapter's kW value, so any previously
            // stored requirement is replaced on every pass.
            SetPowerFromAdapter(QN.RequirementAirSeparator, _Adapter.LngProcessingAirSeparatorsKw);
            SetPowerFromAdapter(QN.RequirementDemethaniser, _Adapter.LngProcessingDemethaniserKw);
            SetPowerFromAdapter(QN.RequirementDeethaniser, _Adapter.LngProcessingDeethaniserKw);
            SetPowerFromAdapter(QN.RequirementStabiliser, _Adapter.LngProcessingStabiliserKw);
            SetPowerFromAdapter(QN.RequirementLngVapourHandlers, _Adapter.VapourHandlersKw);
            SetPowerFromAdapter(QN.RequirementSeawaterLiftPumps, _Adapter.SeawaterLiftPumpsKw);
            SetPowerFromAdapter(QN.RequirementVapourReturnBlowers, _Adapter.VapourReturnBlowersKw);
            SetPowerFromAdapter(QN.RequirementInTankLngPumps, _Adapter.LngPumpInTankKw);
            SetPowerFromAdapter(QN.RequirementProcessingFeedLngPumps, _Adapter.LngPumpLngProcessingFeedKw);
            SetPowerFromAdapter(QN.RequirementSendOutLngPumps, _Adapter.LngPumpSendOutLngKw);
            SetPowerFromAdapter(QN.RequirementNglPumps, _Adapter.LiquidExportNglPumpsKw);
            SetPowerFromAdapter(QN.RequirementLpgPumps, _Adapter.LiquidExportLpgPumpsKw);
            SetPowerFromAdapter(QN.RequirementGasolinePumps, _Adapter.LiquidExportGasolinePumpsKw);
            SetPowerFromAdapter(QN.RequirementControlAndComms, _Adapter.ControlAndCommsKw);
            SetPowerFromAdapter(QN.RequirementUtilities, _Adapter.UtilitiesKw);

            // Collects every value changed during the pass so the caller receives one combined
            // list.
            var powerChangedList = new QValueList(baseRequirements);
            powerChangedList.Append(CalculateBaseLoadAndTotalDemand());
            powerChangedList.Append(CalculateEmergencyPower());
            PowerShared powerSharedSubComponent = this.PowerGenerationAndDistribution;
            var powerSharedProperties = (powerSharedSubComponent as IQTechnicalEngine).Properties;
            // PowerShared is recalculated last from its derated total capacity, after design power
            // and emergency weight were recalculated inside the two preceding calls.
            powerChangedList.Append(powerSharedSubComponent.Recalculate(powerSharedProperties[PowerShared.PropertyName.CapacityTotalPowerDerated]));
            return powerChangedList;
        }

        /// <summary>
        /// Looks the property up by name through the IQTechnicalEngine view, which returns the same
        /// _qPropTE set, and stores the value in kilowatts.
        /// </summary>
        private void SetPowerFromAdapter(string QPropertyID, double AdapterValueKw)
        {
            (this as IQTechnicalEngine).Properties.Items(QPropertyID).Parse(AdapterValueKw, QUnitID.Mechanical_power_Kilowatts);
        }

        /// <summary>
        /// Calculates the total regasification onshore utilities subsea base load and updates the base power and total demand properties accordingly as well as the values in the power shared subcomponent.
        /// </summary>
        public QValueList CalculateBaseLoadAndTotalDemand()
        {
            // power type is not strictly related to the below calculation
            // calculate base power requirement

            // Get the list of users
            QValue[] powerUsers = new[]
            {
                _qPropTE[QN.RequirementAirSeparator],
                _qPropTE[QN.RequirementDemethaniser],
                _qPropTE[QN.RequirementDeethaniser],
                _qPropTE[QN.RequirementStabiliser],
                _qPropTE[QN.RequirementLngVapourHandlers],
                _qPropTE[QN.RequirementSeawaterLiftPumps],
                _qPropTE[QN.RequirementVapourReturnBlowers],
                _qPropTE[QN.RequirementInTankLngPumps],
                _qPropTE[QN.RequirementProcessingFeedLngPumps],
                _qPropTE[QN.RequirementSendOutLngPumps],
                _qPropTE[QN.RequirementNglPumps],
                _qPropTE[QN.RequirementLpgPumps],
                _qPropTE[QN.RequirementGasolinePumps],
                _qPropTE[QN.RequirementControlAndComms],
                _qPropTE[QN.RequirementUtilities]
            };

            // Sum the kW requirements
            double totalDemand = 0;
            // Each user is read in kilowatts whatever unit it is stored in. For example, the
            // default adapter's fifteen values sum to 1528 kW.
            for (int i = 0; i < powerUsers.Length; i++)
            {
                double demandKw = powerUsers[i].ToDouble(QUnitID.Mechanical_power_Kilowatts);
                totalDemand += demandKw;
            }

            // Totaldemand can't be less than 0
            totalDemand = Math.Max(totalDemand, 0);

            // calculate base load
            double newBaseLoad = Math.Min(500, totalDemand * 0.1);
            // Base load is 10% of the summed demand, capped at 500 kW, and a negative sum is
            // raised to 0 first. For example, 1528 kW gives 152.8 kW and a total of 1680.8 kW,
            // while 6000 kW gives a capped 500 kW and a total of 6500 kW.
            QValue baseLoadQValue = _qPropTE[QN.BaseLoad];
            baseLoadQValue.Parse(newBaseLoad, QUnitID.Mechanical_power_Kilowatts);
            // Reads the base load back so the total uses the value as the property holds it, not
            // the raw computed double.
            newBaseLoad = baseLoadQValue.ToDouble(QUnitID.Mechanical_power_Kilowatts);
            totalDemand += newBaseLoad;

            // calculate total demand
            QValue totalDemandQValue = _qPropTE[QN.RequirementTotalDemand];
            totalDemandQValue.Parse(totalDemand, QUnitID.Mechanical_power_Kilowatts);

            var powerChangedList = new QValueList(new QValue[] { baseLoadQValue, totalDemandQValue });
            PowerShared powerSharedSubComponent = this.PowerGenerationAndDistribution;
            var powerSharedProperties = (powerSharedSubComponent as IQTechnicalEngine).Properties;
            // PowerShared is recalculated from its design power, which depends on the total demand
            // just stored.
            powerChangedList.Append(powerSharedSubComponent.Recalculate(powerSharedProperties[PowerShared.PropertyName.CapacityDesignPower]));
            return powerChangedList;
        }

        /// <summary>
        /// Maps the adapter's flag to the stored enum: true gives GenerationAndDistribution (the
        /// default adapter's choice) and false gives DistributionOnly. PowerShared is then
        /// recalculated from its derating ambient temperature property.
        /// </summary>
        private QValueList CalculatePowerGenerationType()
        {
            var powerType = _qPropTE[QN.PowerGenerationType];
            if (_Adapter.PowerGenerationType)
            {
                powerType.Parse((int)PowerGenerationType.GenerationAndDistribution);
            }
            else
            {
                powerType.Parse((int)PowerGenerationType.DistributionOnly);
            }

            var updatedQValueList = new QValueList(powerType);
            PowerShared powerSharedSubComponent = this.PowerGenerationAndDistribution;
            var powerSharedProperties = (powerSharedSubComponent as IQTechnicalEngine).Properties;
            updatedQValueList.Append(powerSharedSubComponent.Recalculate(powerSharedProperties[PowerShared.PropertyName.DeratingAmbientTemperature]));
            return updatedQValueList;
        }

        /// <summary>
        /// Emergency power is the cooldown multiplier times the utilities demand, plus the control
        /// and communications demand. For example, a multiplier of 2 with the defaults gives 2 ×
        /// 111 + 109 = 331 kW. PowerShared then recalculates its emergency weight.
        /// </summary>
        private QValueList CalculateEmergencyPower()
        {
            var emergencyPower = _qPropTE[QN.EmergencyPower];
            // The explicit cast throws InvalidCastException if the database item is not a boxed
            // double.
            double cooldown = (double)base.TechnicalGlobalDatabase.GetItem(DataAccess.DataItem.EmergencyGenSizingCooldownMultiplier);
            double emergencyKw = cooldown * _qPropTE[QN.RequirementUtilities].ToDouble(QUnitID.Mechanical_power_Kilowatts);
            emergencyKw += _qPropTE[QN.RequirementControlAndComms].ToDouble(QUnitID.Mechanical_power_Kilowatts);
            emergencyPower.Parse(emergencyKw, QUnitID.Mechanical_power_Kilowatts);

            var updatedQValueList = new QValueList(emergencyPower);
            PowerShared powerSharedSubComponent = this.PowerGenerationAndDistribution;
            var powerSharedProperties = (powerSharedSubComponent as IQTechnicalEngine).Properties;
            updatedQValueList.Append(powerSharedSubComponent.Recalculate(powerSharedProperties[PowerShared.PropertyName.WeightEmergency]));
            return updatedQValueList;
        }
        #endregion

        #region Implementation of IQTechnicalEngine

        /// <summary>
        /// Performs the equipment sizing calculations for the component.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            // Every call reruns the full sequence, including the sub-project calculation and all
            // PowerShared recalculations.
            LoadDefaults();
        }

        /// <summary>
        /// Collection of the properties used or calculated by this component.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            set
            {
                _qPropTE = value;
            }
            get
            {
                return _qPropTE;
            }
        }

        #endregion

        /// <summary>
        /// Sends an edited property to the step that derives from it. Any of the fifteen
        /// requirements reruns CalculatePowerRequirements, which rewrites all of them from the
        /// adapter before summing. Names not listed, including RequirementTotalDemand, return null
        /// rather than an empty list.
        /// </summary>
        public QValueList Recalculate(QValue valueToRecalculate)
        {
            QValueList valuesChanged = null;

            switch (valueToRecalculate.Name)
            {
                case PropertyName.RequirementAirSeparator:
                case PropertyName.RequirementDemethaniser:
                case PropertyName.RequirementDeethaniser:
                case PropertyName.RequirementStabiliser:
                case PropertyName.RequirementVapourReturnBlowers:
                case PropertyName.RequirementLngVapourHandlers:
                case PropertyName.RequirementSeawaterLiftPumps:
                case PropertyName.RequirementInTankLngPumps:
                case PropertyName.RequirementProcessingFeedLngPumps:
                case PropertyName.RequirementSendOutLngPumps:
                case PropertyName.RequirementControlAndComms:
                case PropertyName.RequirementNglPumps:
                case PropertyName.RequirementLpgPumps:
                case PropertyName.RequirementGasolinePumps:
                case PropertyName.RequirementUtilities:
                    valuesChanged = CalculatePowerRequirements();
                    break;
                case PropertyName.BaseLoad:
                    valuesChanged = CalculateBaseLoadAndTotalDemand();
                    break;
                case PropertyName.PowerGenerationType:
                    valuesChanged = CalculatePowerGenerationType();
                    break;
                case PropertyName.EmergencyPower:
                    valuesChanged = CalculateEmergencyPower();
                    break;
            }
            return valuesChanged;
        }

        public void SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Always replaces the sub-project, so a PowerShared from an earlier configuration is
        /// dropped. A pending PowerShared from loaded data is used once and its field cleared;
        /// otherwise a fresh one is created.
        /// </summary>
        public void CreateConfiguration()
        {
            subProject = new QFieldDevSubProject("SubProject");
            SubProject.Clear();
            QFieldDevSubComponent generationDistribution;

            if (_VersionCompatibilityPowerShared != null)
            {
                generationDistribution = _VersionCompatibilityPowerShared;
                _VersionCompatibilityPowerShared = null;
            }
            else
            {
                generationDistribution = CreateSubComponent((int)SubComponent.GenerationAndDistribution, "Power generation and distribution");
            }
            SubProject.AddComponent(generationDistribution);
        }

        /// <summary>
        /// Recognises only GenerationAndDistribution; any other value returns null without setting
        /// a subtype. The new adapter holds this component, so PowerShared reads this component's
        /// current properties.
        /// </summary>
        public QFieldDevSubComponent CreateSubComponent(int subComponentType, string name)
        {
            QFieldDevSubComponent subComponent = null;
            switch (subComponentType)
            {
                case (int)SubComponent.GenerationAndDistribution:
                    var subComponentAdapter = new LngRegasOnshorePowerSharedAdapter(this);
                    subComponent = new PowerShared(name, subComponentAdapter);
                    break;
                default:
                    break;
            }

            // Set the subcomponent subtype if we have created a subcomponent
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

        public enum SubComponent
        {
            /// <summary>
            /// This integer is also stored as the created sub-component's SubComponentSubType.
            /// </summary>
            GenerationAndDistribution = 1000
        }

        public static class PropertyName
        {
            #region requirement properties
            /// <summary>
            /// Power Generation Type
            /// </summary>
            public const string PowerGenerationType = "PowerGenerationType";
            /// <summary>
            /// LNG Air Separator Power Requirement
            /// </summary>
            public const string RequirementAirSeparator = "RequirementAirSeparator";
            /// <summary>
            /// Demethaniser Column Power Requirement
            /// </summary>
            public const string RequirementDemethaniser = "RequirementDemethaniser";
            /// <summary>
            /// Deethaniser Column Power Requirement
            /// </summary>
            public const string RequirementDeethaniser = "RequirementDeethaniser";
            /// <summary>
            /// Stabiliser Column Power Requirement
            /// </summary>
            public const string RequirementStabiliser = "RequirementStabiliser";
            /// <summary>
            /// In Tank LNG Pump Power Requirement
            /// </summary>
            public const string RequirementInTankLngPumps = "RequirementInTankLngPumps";
            /// <summary>
            /// Processing Feed LNG Pump Power Requirement
            /// </summary>
            public const string RequirementProcessingFeedLngPumps = "RequirementProcessingFeedLngPumps";
            /// <summary>
            /// Send-Out Pump Power Requirement
            /// </summary>
            public const string RequirementSendOutLngPumps = "RequirementSendOutLngPumps";
            /// <summary>
            /// NGL Export Pump Power Requirement
            /// </summary>
            public const string RequirementNglPumps = "RequirementNglPumps";            
            /// <summary>
            /// LPG Export Pump Power Requirement
            /// </summary>
            public const string RequirementLpgPumps = "RequirementLpgPumps";
            /// <summary>
            /// Gasoline Export Pump Power Requirement
            /// </summary>
            public const string RequirementGasolinePumps = "RequirementGasolinePumps";
            /// <summary>
            /// LNG Vapour Handlers Power Requirement
            /// </summary>
            public const string RequirementLngVapourHandlers = "RequirementLngVapourHandlers";
            /// <summary>
            /// Vapour Return Blower Power Requirement
            /// </summary>
            public const string RequirementVapourReturnBlowers = "RequirementVapourReturnBlowers";
            /// <summary>
            /// Sea Water Lift Pumps Power Requirement
            /// </summary>
            public const string RequirementSeawaterLiftPumps = "RequirementSeawaterLiftPumps";
            /// <summary>
            /// Control & Communications Power Requirement
            /// </summary>
            public const string RequirementControlAndComms = "RequirementControlAndComms";
            /// <summary>
            /// Utilities Power Requirement
            /// </summary>
            public const string RequirementUtilities = "RequirementUtilities";
            #endregion

            #region Calculated fields
            /// <summary>
            /// Service/Utility Load
            /// </summary>
            public const string BaseLoad = "BaseLoad";
            /// <summary>
            /// Total Power Required
            /// </summary>
            public const string RequirementTotalDemand = "RequirementTotalDemand";
            /// <summary>
            /// Emergency Power Supply
            /// </summary>
            public const string EmergencyPower = "EmergencyPower";
            #endregion
        }

        /// <summary>
        /// Old property names that now belong to PowerShared, each paired in its comment with the
        /// current name it maps to.
        /// </summary>
        private class VersionCompatibilityPropertyName
        {
            /// <summary>
            /// <see cref="PowerShared.PropertyName.DeratingFactor"/>
            /// </summary>
            public const string DeratingFactor = "DeratingFactor";
            /// <summary>
            /// <see cref="PowerShared.PropertyName.CapacityTotalPowerDerated"/>
            /// </summary>
            public const string TotalDemand = "TotalDemand";
            /// <summary>
            /// <see cref="PowerShared.PropertyName.CapacityDesignPower"/>
            /// </summary>
            public const string DesignPower = "DesignPower";
            /// <summary>
            /// <see cref="PowerShared.PropertyName.CapacityTraining"/>
            /// </summary>
            public const string NumberOfSets = "NumberOfSets";
            /// <summary>
            /// <see cref="PowerShared.PropertyName.CapacitySparing"/>
            /// </summary>
            public const string DesignDuty = "DesignDuty";
            /// <summary>
            /// <see cref="PowerShared.PropertyName.DriverType"/>
            /// </summary>
            public const string DriverType = "DriverType";
            /// <summary>
            /// <see cref="PowerShared.PropertyName.DriverTurbineType"/>
            /// </summary>
            public const string DriverTurbineType = "DriverTurbineType";
            /// <summary>
            /// <see cref="PowerShared.PropertyName.WeightGeneratorSet"/>
            /// </summary>
            public const string GeneratorSetWeight = "GeneratorSetWeight";
            /// <summary>
            /// <see cref="PowerShared.PropertyName.WeightDistribution"/>
            /// </summary>
            public const string DistributionWeight = "DistributionWeight";
            /// <summary>
            /// <see cref="PowerShared.PropertyName.WeightEmergency"/>
            /// </summary>
            public const string EmergencyPowerWeight = "EmergencyPowerWeight";
            /// <summary>
            /// <see cref="PowerShared.PropertyName.PowerGenerationArea"/>
            /// </summary>
            public const string PowerGenerationArea = "PowerGenerationArea";
            /// <summary>
            /// <see cref="PowerShared.PropertyName.PowerDistributionArea"/>
            /// </summary>
            public const string PowerDistributionArea = "PowerDistributionArea";
        }

        /// <summary>
        /// Called with property names that this component no longer has. Each known old name maps
        /// to a PowerShared property. One PowerShared is created lazily and kept in the
        /// compatibility field, so every old value lands on the same instance, which the next
        /// CreateConfiguration adopts. Unknown names return null.
        /// </summary>
        public QValue ProvideMissingQValue(string QValueName)
        {
            QValue missingQValue = null;
            // in case you need to create a PowerShared sub component here to find the name in you need to store it as a member that will be removed when you create the new configuration
            string properPropertyName = null;
            switch (QValueName)
            {
                case VersionCompatibilityPropertyName.GeneratorSetWeight:
                    properPropertyName = PowerShared.PropertyName.WeightGeneratorSet;
                    break;
                case VersionCompatibilityPropertyName.DistributionWeight:
                    properPropertyName = PowerShared.PropertyName.WeightDistribution;
                    break;
                case VersionCompatibilityPropertyName.EmergencyPowerWeight:
                    properPropertyName = PowerShared.PropertyName.WeightEmergency;
                    break;
                case VersionCompatibilityPropertyName.DeratingFactor:
                    properPropertyName = PowerShared.PropertyName.DeratingFactor;
                    break;
                case VersionCompatibilityPropertyName.TotalDemand:
                    properPropertyName = PowerShared.PropertyName.CapacityTotalPowerDerated;
                    break;
                case VersionCompatibilityPropertyName.DesignPower:
                    properPropertyName = PowerShared.PropertyName.CapacityDesignPower;
                    break;
                case VersionCompatibilityPropertyName.NumberOfSets:
                    properPropertyName = PowerShared.PropertyName.CapacityTraining;
                    break;
                case VersionCompatibilityPropertyName.DesignDuty:
                    properPropertyName = PowerShared.PropertyName.CapacitySparing;
                    break;
                case VersionCompatibilityPropertyName.DriverType:
                    properPropertyName = PowerShared.PropertyName.DriverType;
                    break;
                case VersionCompatibilityPropertyName.DriverTurbineType:
                    properPropertyName = PowerShared.PropertyName.DriverTurbineType;
                    break;
                case VersionCompatibilityPropertyName.PowerDistributionArea:
                    properPropertyName = PowerShared.PropertyName.PowerDistributionArea;
                    break;
                case VersionCompatibilityPropertyName.PowerGenerationArea:
                    properPropertyName = PowerShared.PropertyName.PowerGenerationArea;
                    break;
            }
            if (properPropertyName != null)
            {
                // Created only on the first mapped name; later names reuse the same instance so
                // none of the loaded values are split across objects.
                if (_VersionCompatibilityPowerShared == null)
                {
                    QFieldDevSubComponent subComponent = CreateSubComponent((int)SubComponent.GenerationAndDistribution, "Power generation and distribution");
                    _VersionCompatibilityPowerShared = (subComponent as PowerShared);
                }
                missingQValue = (_VersionCompatibilityPowerShared as IQTechnicalEngine).Properties[properPropertyName];
            }
            return missingQValue;
        }
    }
}
