/*
 * Works out the control and communications fit-out for an onshore liquefaction plant: which
 * systems apply, what they weigh and how much power they draw. The systems are chosen from
 * regional technical flags rather than read from stored inputs. They are written back into the
 * ControlSystem and Communications properties before the weight steps read them. Weights come from
 * regional tables keyed by LNG capacity and power demand from a global table keyed by gas
 * throughput, both capacities taken from the adapter. Other onshore adapters read the results
 * through ControlWeightTe, CommunicationsWeightTe and the PowerDemand property.
 */
using System;
using Dbr = RalnoTo.Questor.DataAccess;
using QShr = RalnoTo.Questor.QuestorShared;
using Core = RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    using QProperties = Core.QProperties;
    using QValue = Core.QValue;
    using QValueList = Core.QValueList;
    using QUnitID = Core.QUnitID;
    using DataItem = Dbr.DataItem;
    using Onshore = RalnoTo.Questor.Onshore;

    public class LngLiquefactionOnshoreControlAndCommunications : QFieldDevSubComponent, IQTechnicalEngine
    {
        #region Static Constructor and Methods

        /// <summary>
        /// Loads the shared property definitions once for the type from the embedded control and
        /// communications resource, passing PropertyName alongside.
        /// </summary>
        static LngLiquefactionOnshoreControlAndCommunications()
        {
            _PropertyListForType = QFieldDevComponent.GetPropertiesFromResource(
                            "RalnoTo.Questor.Domain.Component.SubComponents.ControlAndCommunications.QProperties.xml",
                                        typeof(PropertyName));
        }

        #endregion

        #region Property Names

        /// <summary>
        /// Keys into _qPropTE; ControlSystem and Communications hold enum values stored as
        /// integers.
        /// </summary>
        public static class PropertyName
        {
            public const string ControlSystem = "ControlSystem";
            public const string Communications = "Communications";
            public const string ControlWeight = "ControlWeight";
            public const string ControlWeightCount = "ControlWeightCount";
            public const string CommunicationsWeight = "CommunicationsWeight";
            public const string PowerDemand = "PowerDemand";
            public const string PowerDemandCount = "PowerDemandCount";
        }

        #endregion

        #region Constructors & Initialization

        private void InitPropertiesInstance()
        {
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        public LngLiquefactionOnshoreControlAndCommunications(string displayName)
            : base(displayName)
        {
            Init();
        }

        /// <summary>
        /// The adapter is also handed to the base through an as cast, which gives null if it is not
        /// an ICompAdapter; a null adapter is swapped for the default at calculation time.
        /// </summary>
        internal LngLiquefactionOnshoreControlAndCommunications(string displayName, ILngLiquefactionOnshoreControlAndCommunicationsAdapter adapter)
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

        #region Calculations

        /// <summary>
        /// Must run before TechRegional or either capacity is read, since both go through _Adapter.
        /// </summary>
        private void EnsureAdapterReady()
        {
            if (_Adapter == null)
                _Adapter = new DefaultLngLiquefactionOnshoreControlAndCommunicationsAdapter();
        }

        /// <summary>
        /// Converts the control type field to enumeration value,
        /// thus simpliyfying coding
        /// Note, no validation is done as this should already be set by the UI
        /// </summary>
        public Onshore.ControlType ControlMethod
        {
            // An integer with no matching ControlType still casts without error; it only fails
            // later at the switch defaults in the calculation methods.
            get { return (Onshore.ControlType)(_qPropTE[PropertyName.ControlSystem].ToInt()); }
        }

        /// <summary>
        /// Converts the Communication type field to enumeration value,
        /// thus simpliyfying coding
        /// Note, no validation is done as this should already be set by the UI
        /// </summary>
        public Onshore.CommunicationType CommunicationMethod
        {
            get { return (Onshore.CommunicationType)(_qPropTE[PropertyName.Communications].ToInt()); }
        }

        /// <summary>
        /// Tonnes as last stored by a calculation; the utilities adapter adds this and
        /// CommunicationsWeightTe into its equipment total.
        /// </summary>
        public double ControlWeightTe
        {
            get { return _qPropTE[PropertyName.ControlWeight].ToDouble(QUnitID.Mass_Tonnes); }
        }

        public double CommunicationsWeightTe
        {
            get { return _qPropTE[PropertyName.CommunicationsWeight].ToDouble(QUnitID.Mass_Tonnes); }
        }

        //        
        // Note: These 'regional' data readers are used throughout this file to get market-specific calculation options and constants.
        //

        private Dbr.DBReader CostRegional      { get { return Lng.DataReader.Cost(_Adapter.SpecificComponentType); } }
        /// <summary>
        /// Resolved on each access from the adapter's component type, which is LngLiqOnshore with
        /// the default adapter.
        /// </summary>
        private Dbr.DBReader TechRegional      { get { return Lng.DataReader.Technical(_Adapter.SpecificComponentType); } }

        /// <summary>
        /// Calculates the Equipment Physical Properties (weight + dimensions), Total Weight
        /// and related properties
        /// </summary>
        private void CalculateComponentTechnical()
        {
            // Passes the property values themselves so the workflow can write into them.
            EnsureAdapterReady();

            // The workflow overwrites ControlSystem and Communications from regional flags.
            // Control is Basic when the first flag is set and CCS otherwise, so this path never
            // picks DCS. Communications are Satellite if its flag is set, else LAN if that flag is
            // set, else None.
            CalculateControlAndCommunications(
                _qPropTE[PropertyName.ControlSystem],
                _qPropTE[PropertyName.Communications],
                _qPropTE[PropertyName.PowerDemand]);
        }

        /// <summary>
        /// Workflow method to calculate the weight & power consumption of the control and communications systems.
        /// </summary>
        /// <param name="ControlMethod">Control method object (enum val)</param>
        /// <param name="CommunicationMethod">Communication method object (enum val)</param>
        /// <param name="PowerDemand">Power demand object.</param>
        private void CalculateControlAndCommunications(QValue ControlMethod, QValue CommunicationMethod, QValue PowerDemand)
        {
            // Set the control method
            if (TechRegional.GetItemAsBool((DataItem)20101301))
                ControlMethod.Parse((int)Onshore.ControlType.Basic);
            else
                ControlMethod.Parse((int)Onshore.ControlType.CCS);

            // Set the communications method
            if (TechRegional.GetItemAsBool((DataItem)20101501))
                CommunicationMethod.Parse((int)Onshore.CommunicationType.Satellite);
            else if (TechRegional.GetItemAsBool((DataItem)20101601))
                CommunicationMethod.Parse((int)Onshore.CommunicationType.LAN);
            else
                CommunicationMethod.Parse((int)Onshore.CommunicationType.None);

            // Calculate the unit weights from the selected control and communication systems
            CalculateControlWeight((Onshore.ControlType)ControlMethod.ToInt(), _qPropTE[PropertyName.ControlWeight]);
            // Both weights come after the method values are stored; CalculateCommunicationWeight
            // switches on the stored Communications property, which at this point holds the same
            // value as its argument.
            CalculateCommunicationWeight((Onshore.CommunicationType)CommunicationMethod.ToInt(), _qPropTE[PropertyName.CommunicationsWeight]);
           
            // Power demand uses the global technical data, not the regional reader used for the
            // weights.
            var dbReader = Dbr.JetDBReader.TechnicalGlobal;

            // Power is keyed by gas throughput in MMscfd, weights by LNG capacity in thousand
            // barrels per day; with the default adapter these are 1 and 0.1.
            double capacity_MMscfd = _Adapter.CapacityGasFlowrateMMScfd;

            Core.QUnitID capacityUnit = Core.QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day;
            // PR_GasProduction is the column the throughput is looked up against; the result
            // column depends on the control type below.
            Dbr.TabPRControlCommPowerDemand table = Dbr.TabPRControlCommPowerDemand.PR_GasProduction;
            Dbr.TabPRControlCommPowerDemand powerColumn;

            // Basic reads the local power column, CCS the conventional one and DCS the distributed
            // one; any other integer throws ApplicationException.
            switch ((Onshore.ControlType)ControlMethod.ToInt())
            {
                case Onshore.ControlType.Basic:
                    powerColumn = Dbr.TabPRControlCommPowerDemand.PR_BasicLocalPower;
                    break;
                case Onshore.ControlType.CCS:
                    powerColumn = Dbr.TabPRControlCommPowerDemand.PR_ConventionalPower;
                    break;
                case Onshore.ControlType.DCS:
                    powerColumn = Dbr.TabPRControlCommPowerDemand.PR_DistributedPower;
                    break;
                default:
                    throw new ApplicationException("Unknown control type for determining power requirements.");
            }
            // Passes the global reader, a data item, the throughput with its column and unit, then
            // the chosen power column in kilowatts, plus PowerDemand and PowerDemandCount; unlike
            // CalculateControlWeight, the return value is not kept.
            QShr.WeightLookupCalculations.SkidWeightCalculation<Dbr.TabPRControlCommPowerDemand>(dbReader, (Dbr.DataItem)622420/*LiqOnControlPwr.Value*/, 
                capacity_MMscfd, table, capacityUnit, /* Gas Throughput*/
                powerColumn, Core.QUnitID.Mechanical_power_Kilowatts, PowerDemand, _qPropTE[PropertyName.PowerDemandCount]);
        }

        /// <summary>
        /// Sets the control weight
        /// </summary>
        private void CalculateControlWeight(Onshore.ControlType ControlMethod, QValue ControlWeight)
        {
            // Sets the weight for the control unit.
            double weight_te;
            // The LNG capacity used for each control system's mass table lookup; 0.1 with the
            // default adapter.
            double capacity_mbblperday = _Adapter.CapacityLngMbblPerDay;


            // Control and communication is applicable to plant capacity in LNG onshore
            switch (ControlMethod)
            {
                // Each control type uses its own mass table type, data item, capacity column and
                // mass column; all three share ControlWeightCount.
                case Onshore.ControlType.Basic:
                    weight_te = QShr.WeightLookupCalculations.SkidWeightCalculation<Dbr.tblLiqOnMassBlc>(TechRegional, (Dbr.DataItem)33330301/*LiqOnControl.Value*/, 
                        capacity_mbblperday, Dbr.tblLiqOnMassBlc.LiqOnConBlcLngFlow /* Plant Capacity*/, Core.QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, Dbr.tblLiqOnMassBlc.LiqOnConBlcMass, QUnitID.Mass_Tonnes, _qPropTE[PropertyName.ControlWeightCount]);
                    break;
                case Onshore.ControlType.DCS:
                    weight_te = QShr.WeightLookupCalculations.SkidWeightCalculation<Dbr.tblLiqOnMassDcs>(TechRegional, (Dbr.DataItem)33330101/*LiqOnControl.Value*/,
                        capacity_mbblperday, Dbr.tblLiqOnMassDcs.LiqOnConDcsLngFlow /* Plant Capacity*/, Core.QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, Dbr.tblLiqOnMassDcs.LiqOnConDcsMass, QUnitID.Mass_Tonnes, _qPropTE[PropertyName.ControlWeightCount]);
                    break;
                case Onshore.ControlType.CCS:
                    weight_te = QShr.WeightLookupCalculations.SkidWeightCalculation<Dbr.tblLiqOnMassCcs>(TechRegional, (Dbr.DataItem)33330201/*LiqOnControl.Value*/,
                        capacity_mbblperday, Dbr.tblLiqOnMassCcs.LiqOnConCcsLngFlow /* Plant Capacity*/, Core.QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, Dbr.tblLiqOnMassCcs.LiqOnConCcsMass, QUnitID.Mass_Tonnes, _qPropTE[PropertyName.ControlWeightCount]);
                    break;
                // An unknown value throws before anything is written, so ControlWeight keeps its
                // previous value.
                default:
                    throw new ArgumentOutOfRangeException("ControlMethod", ControlMethod,
                        "Unknown control type passed to CalculateControlWeight in LNG liquefaction onshore.");
            }
            // Stores the looked-up weight in tonnes for ControlWeightTe and the utilities total to
            // read.
            ControlWeight.Parse(weight_te, QUnitID.Mass_Tonnes);
        }

        /// <summary>
        /// Sets the Communication weight
        /// </summary>
        private void CalculateCommunicationWeight(Onshore.CommunicationType CommunicationMethod, QValue CommunicationsWeight)
        {
            // Each communication type has its own regional data item holding its weight; None
            // still has an item of its own rather than a fixed zero.
            Dbr.DataItem tableItem;
            switch (this.CommunicationMethod)
            {
                case Onshore.CommunicationType.Satellite:
                    tableItem = (Dbr.DataItem)33330401 /*LiqOnSatellite.Value*/;
                    break;
                case Onshore.CommunicationType.LAN:
                    tableItem = (Dbr.DataItem)33330501 /*LiqOnLan.Value*/;
                    break;
                case Onshore.CommunicationType.None:
                    tableItem = (Dbr.DataItem)33330601 /*LiqNoAcsComm.Value*/;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("CommunicationMethod", CommunicationMethod,
                        "Unknown communication type passed to CalculateCommunicationWeight in LNG liquefaction onshore.");
            }
         
            // Reads the chosen item straight into CommunicationsWeight, so, unlike the control
            // weight, this weight does not depend on capacity.
            TechRegional.GetItem(tableItem, CommunicationsWeight);

        }
        #endregion

        #region Declarations
        /// <summary>
        /// Null until the internal constructor sets it or EnsureAdapterReady installs the default.
        /// </summary>
        private ILngLiquefactionOnshoreControlAndCommunicationsAdapter _Adapter = null;
        private static QProperties _PropertyListForType; // set in the static constructor
        #endregion

        #region IQTechnicalEngine

        void IQTechnicalEngine.Calculate()
        {
            CalculateComponentTechnical();
        }

        /// <summary>
        /// Replacing the set redirects every read and write in the calculations to the new one.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        #endregion
    }
}
