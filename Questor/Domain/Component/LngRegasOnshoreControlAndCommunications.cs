/*
 * Sizes the control and communications sub-component of the onshore regasification train each time
 * its technical engine is calculated. LoadDefaults supplies a default adapter if none was given,
 * then runs the main calculation. That calculation uses regional technical data flags to choose
 * the control and communication types and writes both into the properties. It then derives the
 * control weight from a table keyed on the adapter's inlet LNG capacity and reads the
 * communication weight from a regional data item. Last, it looks up power demand from a global
 * table keyed on the adapter's gas export flowrate. The property definitions come from an embedded
 * XML resource that is loaded once for the type.
 */
using System;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.QuestorShared;
using QN = RalnoTo.Questor.Domain.Component.LngRegasOnshoreControlAndCommunications.PropertyName;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// This component represents the LNG regasification onshore component Control And Communications sub-component.
    /// </summary>
    /// <remarks>
    /// <para>The component indirectly participates in the QT design data mining process (through weight calculations).</para>
    /// </remarks>
    public class LngRegasOnshoreControlAndCommunications : QFieldDevSubComponent, IQTechnicalEngine
    {
        #region private & internal fields
        /// <summary>
        /// Loaded once by the static constructor and shared by every instance. Each instance
        /// refreshes its unit categories from it.
        /// </summary>
        private static QProperties _PropertyListForType;
        /// <summary>
        /// Null after the public constructor until the first calculation, when LoadDefaults fills
        /// it. TechRegional dereferences it, so no regional lookup may run before LoadDefaults.
        /// </summary>
        private ILngRegasOnshoreControlAndCommunicationsAdapter _Adapter;
        #endregion

        #region constructors

        /// <summary>
        /// Runs once, before first use of the type, so the resource is parsed once rather than for
        /// each instance.
        /// </summary>
        static LngRegasOnshoreControlAndCommunications()
        {
            _PropertyListForType = QFieldDevComponent.GetPropertiesFromResource(
                "RalnoTo.Questor.Domain.Component.SubComponents.ControlAndCommunications.QProperties.xml", typeof(PropertyName));
        }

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
        public LngRegasOnshoreControlAndCommunications(string displayName) : base(displayName)
        {
            Init();
        }

        /// <summary>
        /// Lets the caller supply the adapter. It is also handed to the base class as ICompAdapter;
        /// the `as` cast gives null if the adapter does not implement that interface.
        /// </summary>
        internal LngRegasOnshoreControlAndCommunications(string displayName, ILngRegasOnshoreControlAndCommunicationsAdapter adapter)
            : base(displayName, adapter as ICompAdapter)
        {
            _Adapter = adapter;
            Init();
        }

        private void Init()
        {
            InitPropertiesInstance();
        }

        #endregion

        #region public methods

        /// <summary>
        /// Must run before any regional lookup because it guarantees _Adapter is non-null. The
        /// properties are passed as live QValue objects so each Parse inside the calculation writes
        /// straight into this component's property set.
        /// </summary>
        private void LoadDefaults()
        {
            if (_Adapter == null)
            {
                _Adapter = new DefaultLngRegasOnshoreControlAndCommunicationsAdapter();
            }
            CalculateControlAndCommunications(
                this._qPropTE[QN.ControlSystem],
                this._qPropTE[QN.Communications],
                this._qPropTE[QN.PowerDemand]
                                              );
        }

        #endregion

        #region public properties
        /// <summary>
        /// Casts the stored integer to the enum without checking it. A value outside the enum
        /// reaches the default branch of the switches below.
        /// </summary>
        public ControlType ControlMethod
        {
            get
            {
                return (ControlType)_qPropTE[QN.ControlSystem].ToInt();
            }
        }
        public CommunicationType CommunicationMethod
        {
            get
            {
                return (CommunicationType)_qPropTE[QN.Communications].ToInt();
            }
        }
        public double ControlWeightTe
        {
            get
            {
                return this._qPropTE[QN.ControlWeight].ToDouble(QUnitID.Mass_Tonnes);
            }
        }
        public double CommunicationsWeightTe
        {
            get
            {
                return this._qPropTE[QN.CommunicationsWeight].ToDouble(QUnitID.Mass_Tonnes);
            }
        }
        #endregion

        #region private methods
        private DBReader CostRegional
        {
            get
            {
                return DataReader.Cost(_Adapter.SpecificComponentType);
            }
        }
        /// <summary>
        /// The regional technical reader depends on the adapter's SpecificComponentType, so
        /// different adapters can draw on different regional data.
        /// </summary>
        private DBReader TechRegional
        {
            get
            {
                return DataReader.Technical(_Adapter.SpecificComponentType);
            }
        }
        /// <summary>
        /// The order matters. The weight methods switch on this.ControlMethod and
        /// this.CommunicationMethod, which read the same properties being parsed here. Both types
        /// must therefore be stored before the weights are calculated.
        /// </summary>
        private void CalculateControlAndCommunications(QValue ControlMethod, QValue CommunicationMethod, QValue PowerDemand)
        {
            // A true flag selects CCS and anything else selects DCS. After this step the control
            // type is always one of those two.
            if (this.TechRegional.GetItemAsBool(DataItem.QT_LNG_CtrlSys_CCS))
            {
                ControlMethod.Parse((int)ControlType.Ccs);
            }
            else
            {
                ControlMethod.Parse((int)ControlType.Dcs);
            }

            // Satellite takes precedence over cable, and radio is the fallback. For example, if
            // both flags are true the result is Satellite; if both are false it is Radio.
            if (this.TechRegional.GetItemAsBool(DataItem.QT_LNG_CtrlSys_ComType_Satellite))
            {
                CommunicationMethod.Parse((int)CommunicationType.Satellite);
            }
            else if (this.TechRegional.GetItemAsBool(DataItem.QT_LNG_CtrlSys_ComType_Cable))
            {
                CommunicationMethod.Parse((int)CommunicationType.Cable);
            }
            else
            {
                CommunicationMethod.Parse((int)CommunicationType.Radio);
            }

            CalculateControlWeight(
                (ControlType)ControlMethod.ToInt(),
                _qPropTE[QN.ControlWeight]
                                    );
            CalculateCommunicationWeight(
                (CommunicationType)CommunicationMethod.ToInt(),
                _qPropTE[QN.CommunicationsWeight]
                                        );
            // Power demand is looked up in the global technical database, not the regional one
            // used for the weights.
            var reader = JetDBReader.TechnicalGlobal;
            double regasExportFlowrate_mmscfd = 0;
            regasExportFlowrate_mmscfd = _Adapter.GasExportFlowrateMMScfd;

            // The control type selects the dependent column of the power-demand table. The export
            // flowrate in MMscfd is the independent variable, and the PowerDemand and
            // PowerDemandCount properties are passed in to receive the result in kilowatts.
            switch ((ControlType)ControlMethod.ToInt())
            {
                case ControlType.Ccs:
                    WeightLookupCalculations.SkidWeightCalculation(reader, DataItem.RegDemandInterpTableIndependentVar, regasExportFlowrate_mmscfd,
                        TabPRControlCommPowerDemand.PRTableIndependentVariableUnit, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, TabPRControlCommPowerDemand.RegDemandInterpTableDependentVarCCS, QUnitID.Mechanical_power_Kilowatts, PowerDemand, _qPropTE[QN.PowerDemandCount]);
                    break;
                case ControlType.Dcs:
                    WeightLookupCalculations.SkidWeightCalculation(reader, DataItem.RegDemandInterpTableIndependentVar, regasExportFlowrate_mmscfd,
                        TabPRControlCommPowerDemand.PRTableIndependentVariableUnit, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, TabPRControlCommPowerDemand.RegDemandInterpTableDependentVarDCS, QUnitID.Mechanical_power_Kilowatts, PowerDemand, _qPropTE[QN.PowerDemandCount]);
                    break;
                case ControlType.Telemetry:
                    WeightLookupCalculations.SkidWeightCalculation(reader, DataItem.RegDemandInterpTableIndependentVar, regasExportFlowrate_mmscfd,
                        TabPRControlCommPowerDemand.PRTableIndependentVariableUnit, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, TabPRControlCommPowerDemand.RegDemandInterpTableDependentVarTelemetry, QUnitID.Mechanical_power_Kilowatts, PowerDemand, _qPropTE[QN.PowerDemandCount]);
                    break;
                default:
                    // Reached only for a control type outside the three handled cases. PowerDemand
                    // is then left untouched.
                    throw new ApplicationException("Unknown control type for determining power requirements.");
            }

        }

        /// <summary>
        /// The switch uses the ControlMethod property, not the parameter of the same name. Inside
        /// CalculateControlAndCommunications both hold the same value. Capacity is the adapter's
        /// inlet LNG rate in thousand barrels per day, and each branch selects its own regional
        /// mass table.
        /// </summary>
        private void CalculateControlWeight(ControlType ControlMethod, QValue ControlWeight)
        {
            double weight;
            var capacity = this._Adapter.InletCapacityLngMbblPerDay;
            switch (this.ControlMethod)
            {
                case ControlType.Telemetry:
                    weight = WeightLookupCalculations.SkidWeightCalculation(
                        this.TechRegional, DataItem.tblRtfOnMassBLC,
                        capacity,
                        tblRtfOnMassBLC.IndependentVariableName, QUnitID.LNG_flowrate_thousand_barrel_per_day,
                        tblRtfOnMassBLC.DependentVariableUnit,
                        QUnitID.Mass_Tonnes, _qPropTE[QN.ControlWeightCount]);
                    break;
                case ControlType.Dcs:
                    weight = WeightLookupCalculations.SkidWeightCalculation(
                        this.TechRegional, DataItem.tblRtfOnMassDCS,
                        capacity,
                        tblRtfOnMassDCS.IndependentVariableName, QUnitID.LNG_flowrate_thousand_barrel_per_day,
                        tblRtfOnMassDCS.DependentVariableUnit,
                        QUnitID.Mass_Tonnes, _qPropTE[QN.ControlWeightCount]);
                    break;
                case ControlType.Ccs:
                    weight = WeightLookupCalculations.SkidWeightCalculation(
                        this.TechRegional, DataItem.tblRtfOnMassCCS,
                        capacity,
                        tblRtfOnMassCCS.IndependentVariableName, QUnitID.LNG_flowrate_thousand_barrel_per_day,
                        tblRtfOnMassCCS.DependentVariableUnit,
                        QUnitID.Mass_Tonnes, _qPropTE[QN.ControlWeightCount]);
                    break;
                default:
                    // An unhandled control type throws before any weight is written, so
                    // ControlWeight keeps its previous value.
                    throw new ArgumentOutOfRangeException("ControlMethod",
                                                          ControlMethod,
                                                          "Unknown communication type passed to " +
                                                          "CalculateControlWeight in LNG regasification onshore.");
            }

            // The looked-up weight is stored in tonnes, which is the unit the ControlWeightTe
            // property reads back.
            ControlWeight.Parse(weight, QUnitID.Mass_Tonnes);
        }

        /// <summary>
        /// No calculation is done here. The weight is a fixed regional data item chosen by
        /// communication type, and any unlisted type falls back to the radio system weight.
        /// </summary>
        private void CalculateCommunicationWeight(CommunicationType CommunicationMethod, QValue CommunicationsWeight)
        {
            DataItem UserDefinedWeightDataItem = this.CommunicationMethod switch
            {
                CommunicationType.Radio => DataItem.RadioSystemWt,
                CommunicationType.Cable => DataItem.CableSystemWt,
                CommunicationType.Satellite => DataItem.SatelliteSystemWt,
                _ => DataItem.RadioSystemWt
            };
            // GetItem is given the CommunicationsWeight property to fill from the selected data
            // item.
            this.TechRegional.GetItem(UserDefinedWeightDataItem, CommunicationsWeight);
        }

        #endregion

        #region Implementation of IQTechnicalEngine

        /// <summary>
        /// Performs the equipment sizing calculations for the component.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            // Each call repeats the whole sequence: adapter default, type selection, weights, then
            // power demand.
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

        #region PropertyName
        /// <summary>
        /// Contains string identifiers for the properties used in the <see cref="LngRegasOnshoreControlAndCommunications"/>. Can be used when adding listeners
        /// or directly accessing the properties.
        /// </summary>
        public static class PropertyName
        {
            /// <summary>
            /// Control System
            /// </summary>
            public const string ControlSystem = "ControlSystem";
            /// <summary>
            /// System Type
            /// </summary>
            public const string Communications = "Communications";
            /// <summary>
            /// Weight
            /// </summary>
            public const string ControlWeight = "ControlWeight";
            /// <summary>
            /// Compile-time concatenation, so the value is "ControlWeightCount". It names the
            /// companion property passed alongside the control weight lookup.
            /// </summary>
            public const string ControlWeightCount = ControlWeight + "Count";
            /// <summary>
            /// Weight
            /// </summary>
            public const string CommunicationsWeight = "CommunicationsWeight";
            /// <summary>
            /// Power Demand
            /// </summary>
            public const string PowerDemand = "PowerDemand";
            /// <summary>
            /// Resolves to "PowerDemandCount", the companion property passed alongside the power
            /// demand lookup.
            /// </summary>
            public const string PowerDemandCount = PowerDemand + "Count";
        }
        #endregion
    }
}
