/*
 * Chooses control and communications methods for an onshore terminal from flags in
 * TechnicalOnshoreDatabase and derives their equipment weights in tonnes into _qPropTE.
 * Construction writes fixed integer codes into both method properties. Calculate and Recalculate
 * both go through LoadDefaults, which creates a default adapter if none was given and then sets
 * both methods and both weights. The control weight comes from a skid weight lookup on the
 * adapter's total inlet rate, with the mass table chosen by control type; the communications
 * weight is one database item per communication type.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// This class provides calculation and storage functions for the onshore control and communcations properties.
    /// </summary>
    public class TerminalControlAndCommunications : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
    {
        #region Fields

        /// <summary>
        /// Property definitions loaded once per type from the embedded resource and shared by every
        /// instance.
        /// </summary>
        private static QProperties _PropertyListForType;
        /// <summary>
        /// Not readonly, because LoadDefaults supplies a default adapter when none was passed in.
        /// </summary>
        private ITerminalControlAndCommunicationsAdapter _Adapter;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Type&apos;s constructor.
        /// </summary>
        static TerminalControlAndCommunications()
        {
            // Runs once before the type is first used, pairing the resource with the PropertyName
            // constants.
            _PropertyListForType = GetPropertiesFromResource("RalnoTo.Questor.Domain.Component.SubComponents.ControlAndCommunications.QProperties.xml", typeof(PropertyName));
        }

        /// <summary>
        /// Initializes the _qPropTE instance of QProperties for the Type
        /// </summary>
        private void InitPropertiesInstance()
        {
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RalnoTo.Questor.Domain.Component.TerminalControlAndCommunications"/> class.
        /// </summary>
        public TerminalControlAndCommunications(string DisplayName)
            : base(DisplayName)
        {
            // No adapter is stored here; LoadDefaults creates one when a calculation runs.
            Init();
        }

        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="RalnoTo.Questor.Domain.Component.TerminalControlAndCommunications"
        /// /> class with an adapter.
        /// </summary>
        /// <param name="DisplayName">DisplayName for the type</param>         
        internal TerminalControlAndCommunications(string DisplayName, ITerminalControlAndCommunicationsAdapter Adapter)
            : base(DisplayName, Adapter)
        {
            // Kept under its specific interface so that the inlet rate can be read for the weight
            // lookups.
            _Adapter = Adapter;

            Init();
        }

        /// <summary>
        /// Initialization method.
        /// </summary>
        private void Init()
        {
            InitPropertiesInstance();

            // Must follow the property refresh, because it writes into the properties that the
            // refresh prepares.
            ResetProperties();
        }

        /// <summary>
        /// Entry point for both calculation paths. It fills in the adapter if it is missing, then
        /// recomputes both methods and, through them, both weights.
        /// </summary>
        private void LoadDefaults()
        {
            if (_Adapter == null)
            {
                _Adapter = new DefaultTerminalControlAndCommunicationsAdapter();
            }

            // The two method properties are passed in and written; the weight properties are
            // reached by name inside.
            CalculateControlAndCommunications(_qPropTE[PropertyName.ControlSystem],
                                              _qPropTE[PropertyName.Communications]);
        }

        private void ResetProperties()
        {
            // Fixed integer codes give both method properties a value before any calculation;
            // LoadDefaults overwrites them.
            _qPropTE[PropertyName.ControlSystem].Parse(2);
            _qPropTE[PropertyName.Communications].Parse(3);
        }

        #endregion Constructors

        #region Public Properties

        public Onshore.ControlType ControlMethod
        {
            // The stored integer is cast straight to the enum, so any integer held there becomes
            // an enum value without checking.
            get { return (Onshore.ControlType)_qPropTE[PropertyName.ControlSystem].ToInt(); }
        }

        public Onshore.CommunicationType CommunicationMethod
        {
            get { return (Onshore.CommunicationType)_qPropTE[PropertyName.Communications].ToInt(); }
        }

        public double ControlWeight_te
        {
            // Reported in tonnes whatever unit the property holds.
            get { return _qPropTE[PropertyName.ControlWeight].ToDouble(QUnitID.Mass_Tonnes); }
        }

        public double CommunicationsWeight_te
        {
            get { return _qPropTE[PropertyName.CommunicationsWeight].ToDouble(QUnitID.Mass_Tonnes); }
        }

        #endregion Public Properties

        #region Private Methods

        /// <summary>
        /// Calculates the control and communications properties.
        /// </summary>
        private void CalculateControlAndCommunications(QValue ControlMethod, QValue CommunicationMethod)
        {
            // Set control method.
            if (TechnicalOnshoreDatabase.GetItemAsBool(DataItem.DCS_Remote_Item))
            {
                // The control method is always either Basic or Conventional, depending on a single
                // database flag.
                ControlMethod.Parse((int)Onshore.ControlType.Basic);
            }
            else
            {
                ControlMethod.Parse((int)Onshore.ControlType.Conventional);
            }

            // Set communications method.
            if (TechnicalOnshoreDatabase.GetItemAsBool(DataItem.Management_OnSite_Item))
            {
                // On-site is checked first, so it wins when both the on-site and remote flags are
                // set; with neither set, the method is Unmanned.
                CommunicationMethod.Parse((int)Onshore.CommunicationType.OnSite);
            }
            else if (TechnicalOnshoreDatabase.GetItemAsBool(DataItem.Management_Remote_Item))
            {
                CommunicationMethod.Parse((int)Onshore.CommunicationType.Remote);
            }
            else
            {
                CommunicationMethod.Parse((int)Onshore.CommunicationType.Unmanned);
            }

            // Calculate weights.
            CalculateControlWeight((Onshore.ControlType)ControlMethod.ToInt(), _qPropTE[PropertyName.ControlWeight]);
            // Both weights are derived from the method codes just written, read back through
            // ToInt.
            CalculateCommunicationWeight((Onshore.CommunicationType)CommunicationMethod.ToInt(), _qPropTE[PropertyName.CommunicationsWeight]);
        }

        /// <summary>
        /// Calculate for the weight of the control.
        /// </summary>
        private void CalculateControlWeight(Onshore.ControlType controlMethod, QValue ControlWeight)
        {
            double FinalControlWeight = 0;

            switch (controlMethod)
            {
                case Onshore.ControlType.Distributed:

                    // The lookup is keyed on the adapter's total inlet rate against the table's
                    // m³/h intervals. It also receives the database item and the
                    // ControlWeightCount property.
                    FinalControlWeight =
                        WeightLookupCalculations.SkidWeightCalculation<tblTFMassDCS>(TechnicalOnshoreDatabase,
                                                                                     DataItem.DCS_Size_te_Item,
                                                                                     _Adapter.TotalInletRate_Mbbld,
                                                                                     tblTFMassDCS.Interval_m3h,
                                                                                     QUnitID.Liquid_volume_flow_Cubic_metres_per_hour,
                                                                                     tblTFMassDCS.SkidWeight_te,
                                                                                     QUnitID.Mass_Tonnes,
                                                                                     _qPropTE[PropertyName.ControlWeightCount]);
                    break;

                case Onshore.ControlType.Basic:

                    FinalControlWeight =
                        WeightLookupCalculations.SkidWeightCalculation<tblTFMassBLC>(TechnicalOnshoreDatabase,
                                                                                     DataItem.RemoteControl_Size_te_Item,
                                                                                     _Adapter.TotalInletRate_Mbbld,
                                                                                     tblTFMassBLC.Interval_m3h,
                                                                                     QUnitID.Liquid_volume_flow_Cubic_metres_per_hour,
                                                                                     tblTFMassBLC.SkidWeight_te,
                                                                                     QUnitID.Mass_Tonnes,
                                                                                     _qPropTE[PropertyName.ControlWeightCount]);
                    break;

                // Any other control type, Conventional included, uses the control-centre mass
                // table.
                default:

                    FinalControlWeight =
                        WeightLookupCalculations.SkidWeightCalculation<tblTFMassCCS>(TechnicalOnshoreDatabase,
                                                                                     DataItem.ControlCentre_Size_te_Item,
                                                                                     _Adapter.TotalInletRate_Mbbld,
                                                                                     tblTFMassCCS.Interval_m3h,
                                                                                     QUnitID.Liquid_volume_flow_Cubic_metres_per_hour,
                                                                                     tblTFMassCCS.SkidWeight_te,
                                                                                     QUnitID.Mass_Tonnes,
                                                                                     _qPropTE[PropertyName.ControlWeightCount]);
                    break;
            }

            // The lookup result is stored as tonnes.
            ControlWeight.Parse(FinalControlWeight, QUnitID.Mass_Tonnes);
        }

        /// <summary>
        /// Calculate for the weight of the Communications equipment.
        /// </summary>
        private void CalculateCommunicationWeight(Onshore.CommunicationType communicationMethod, QValue CommunicationsWeight)
        {
            DataItem itemToUse;

            switch (communicationMethod)
            {
                case Onshore.CommunicationType.OnSite:

                    itemToUse = DataItem.Communications_OnSite_te_Item;
                    break;

                case Onshore.CommunicationType.Remote:

                    itemToUse = DataItem.Communications_Remote_te_Item;
                    break;

                // Unmanned and any unrecognised type share the unmanned weight item.
                case Onshore.CommunicationType.Unmanned:
                default:

                    itemToUse = DataItem.Communications_Unmanned_te_Item;
                    break;
            }

            // This GetItem overload writes the item directly into the weight property instead of
            // returning a number.
            TechnicalOnshoreDatabase.GetItem(itemToUse, CommunicationsWeight);
        }

        #endregion Private Methods

        #region IQTechnicalEngine Members

        /// <summary>
        /// Calculates the properties based on the data provided
        /// </summary>        
        void IQTechnicalEngine.Calculate()
        {
            // The full calculation is the same LoadDefaults run that Recalculate uses.
            LoadDefaults();
        }

        /// <summary>
        /// Gets or sets the _qPropTE instance of the properties that were calculated
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        #endregion IQTechnicalEngine Members

        #region IRecalculable Members

        /// <summary>
        /// The argument is ignored; every call reruns the full method and weight calculation.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            LoadDefaults();

            // Only the two method properties are returned, although both weights are recomputed as
            // well.
            return new QValueList(new QValue[] { _qPropTE[PropertyName.ControlSystem], _qPropTE[PropertyName.Communications] });
        }

        #endregion IRecalculable Members

        #region PropertyName

        /// <summary>
        /// The set of all property names provided by the class
        /// </summary>
        public static class PropertyName
        {
            #region Control and Communications

            /// <summary>
            /// Keys into _qPropTE; ControlWeightCount is the property handed to the skid weight
            /// lookup.
            /// </summary>
            public const string ControlSystem = "ControlSystem";
            public const string Communications = "Communications";

            public const string ControlWeight = "ControlWeight";
            public const string ControlWeightCount = "ControlWeightCount";

            public const string CommunicationsWeight = "CommunicationsWeight";

            #endregion Control and Communications
        }

        #endregion PropertyName
    }
}
