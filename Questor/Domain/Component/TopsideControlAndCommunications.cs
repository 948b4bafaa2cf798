/*
 * Estimates an offshore platform's topside control and communications package. It picks default
 * options for eight systems from the platform's configuration, then prices the choices into a
 * total dry weight in tonnes and a total cost. The adapter supplies the configuration flags and
 * the substructure type, and GetPlatformCategory folds them into one of five categories, giving
 * control systems their own answer on tanker or semi-sub hulls. Each option calculator writes its
 * property into the shared _qPropTE set and then recomputes both totals, which read every stored
 * option back. Calculate runs all eight calculators in sequence, Recalculate runs one chosen by
 * property name, and GetEquipment turns the stored options into an equipment list.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using static RalnoTo.Questor.Core.Maths;

namespace RalnoTo.Questor.Domain.Component
{
    public class TopsideControlAndCommunications :
        QFieldDevSubComponent,
        IQTechnicalEngine, IRecalculable, IEquipmentSystem
    {
        #region const, enums

        /// <summary>
        /// Base key for technical database items: GetDefaultControlType reads offset 1, and every
        /// weight lookup in CalculateTotalWeight uses the table at offset 11.
        /// </summary>
        private const DataItem TechnicalItemBase = (DataItem)440000;
        /// <summary>
        /// Base key for cost items, which form a grid. Each platform category owns a block of
        /// eleven items spaced 100 apart: three control levels, two telemetry options, then voice
        /// radio, entertainment, PABX, cable, microwave and satellite. The blocks start at 1, 1101,
        /// 2201, 3301 and 4401, in PlatformCategory order. For example, a drilling platform with
        /// distributed control reads 12000 + 2201 + 200 = 14401.
        /// </summary>
        private const DataItem CostItemBase = (DataItem)12000;

        /// <summary>
        /// These strings index _qPropTE everywhere and also select the branch in Recalculate, so
        /// renaming one means changing every use; this type is also passed to
        /// GetPropertiesFromResource by the static constructor.
        /// </summary>
        public static class PropertyName
        {
            public const string MonitoringAndControl = "MonitoringAndControl";
            public const string TelemetrySystem = "TelemetrySystem";
            public const string VoiceRadio = "VoiceRadio";
            public const string Entertainment = "Entertainment";
            public const string PABXTelephone = "PABXTelephone";
            public const string Cable = "Cable";
            public const string MicrowaveRadio = "MicrowaveRadio";
            public const string Satellite = "Satellite";
            public const string TotalWeight = "TotalWeight";
            public const string TotalCost = "TotalCost";
        }

        /// <summary>
        /// Stored through Parse as its integer and read back with ToInt and a cast, so the numbers
        /// themselves are what persists; the database default from GetDefaultControlType is stored
        /// directly in the same numbering. None adds no weight or cost, because no branch in the
        /// totals handles it.
        /// </summary>
        public enum MonitoringAndControl
        {
            None = 0, // need to have 0th value in enum
            BasicLocalControl = 1,
            ConventionalControl,
            DistributedControl,
        }

        /// <summary>
        /// Stored and read as an integer like MonitoringAndControl; None matches no branch in the
        /// weight or cost switches and so contributes zero.
        /// </summary>
        public enum TelemetrySystem
        {
            None = 0, // need to have 0th value in enum
            RemoteMonitoring = 1,
            RemoteMonitoringAndControl,
        }

        /// <summary>
        /// Its integer value is passed as the row key of the weight table, and the cost grid's
        /// blocks follow the same order, so the numbering from 1 to 5 must not be reordered.
        /// </summary>
        private enum PlatformCategory
        {
            MannedWithProductionOrCompression = 1,
            UnmannedWithProductionOrCompression,
            DrillingWelleadNoProduction,
            UnmannedWellhead,
            QuartersWithWellheadOrDrilling
        };

        #endregion

        #region Member Variables

        /// <summary>
        /// Type-level property list, loaded once by the static constructor and shared by every
        /// instance.
        /// </summary>
        private static QProperties _PropertyListForType = null;

        /// <summary>
        /// This field stays null when the public constructor is used. LoadDefaults and Recalculate
        /// substitute a default adapter before any property below reads it.
        /// </summary>
        private ITopsideControlAndCommunicationsAdapter _Adapter;

        #endregion

        #region Constructors

        static TopsideControlAndCommunications()
        {
            // Runs once before the type is first used, so every instance works from this single
            // loaded list.
            _PropertyListForType = GetPropertiesFromResource("RalnoTo.Questor.Domain.Component.SubComponents.ControlAndCommunications.QProperties.xml", typeof(PropertyName));
        }

        private void InitPropertiesInstance()
        {
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        /// <summary>
        /// Leaves _Adapter null, so the platform configuration comes from the default adapter
        /// installed on the first Calculate or Recalculate.
        /// </summary>
        public TopsideControlAndCommunications(string displayName)
            : base(displayName)
        {
            Init();
        }

        /// <summary>
        /// The adapter goes to the base class and is also kept here, because every category rule
        /// and the quarters-only check read it.
        /// </summary>
        internal TopsideControlAndCommunications(string displayName, ITopsideControlAndCommunicationsAdapter adapter)
            : base(displayName, adapter)
        {
            _Adapter = adapter;
            Init();
        }

        private void Init()
        {
            InitPropertiesInstance();
        }

        #endregion

        #region private methods

        /// <summary>
        /// True only for quarters with none of wellhead, production, compression or drilling. Only
        /// the monitoring and telemetry calculators consult it, after their category switch, so it
        /// overrides their category default and switches both off; the other six systems still
        /// follow the category.
        /// </summary>
        private bool QuartersOnly
        {
            get
            {
                return (
                    !_Adapter.Wellhead &&
                    !_Adapter.Production &&
                    _Adapter.Quarters &&
                    !_Adapter.Compression &&
                    !_Adapter.Drilling);
            }
        }

        /// <summary>
        /// Tanker and SemiSub take the special path in GetPlatformCategory; every other
        /// substructure, including all jacket types, goes through the flag rules.
        /// </summary>
        private bool IsOnFPSOSemi
        {
            get
            {
                switch (_Adapter.SubstructureType)
                {
                    case Topside.TopsideSubstructureType.Tanker:
                    case Topside.TopsideSubstructureType.SemiSub:
                        return true;
                    default:
                        return false;
                }
            }
        }

        #region defaults

        private void LoadDefaults()
        {
            if (_Adapter == null)
                _Adapter = new DefaultTopsideControlAndCommunicationsAdapter();

            CalculateDefaults();
        }

        /// <summary>
        /// Resets all eight options to their category defaults; the returned lists are discarded.
        /// Every step also rebuilds TotalWeight and TotalCost from the options stored at that
        /// moment, so intermediate totals mix new and old values. The totals left after the last
        /// call reflect the complete new set, because each call recomputes them from all stored
        /// options.
        /// </summary>
        private void CalculateDefaults()
        {
            CalculateMonitoringAndControl();
            CalculateTelemetrySystem();
            CalculateVoiceRadio();
            CalculateEntertainment();
            CalculatePABXTelephone();
            CalculateCable();
            CalculateMicrowaveRadio();
            CalculateSatellite();
        }

        /// <summary>
        /// Chooses the control level from the control-side category. Production, compression and
        /// drilling categories take the database default; unmanned wellhead and quarters categories
        /// get basic local control. Example: a lightweight jacket with production maps to
        /// UnmannedWellhead and gets BasicLocalControl.
        /// </summary>
        private QValueList CalculateMonitoringAndControl()
        {
            QValue mac = _qPropTE[PropertyName.MonitoringAndControl];

            switch (GetPlatformCategory(true))
            {
                case PlatformCategory.MannedWithProductionOrCompression:
                case PlatformCategory.UnmannedWithProductionOrCompression:
                case PlatformCategory.DrillingWelleadNoProduction:
                    mac.Parse(GetDefaultControlType());
                    break;
                case PlatformCategory.UnmannedWellhead:
                case PlatformCategory.QuartersWithWellheadOrDrilling:
                    mac.Parse((int)MonitoringAndControl.BasicLocalControl);
                    break;
                default:
                    mac.Parse(GetDefaultControlType());
                    break;
            }

            // Applied after the switch so it wins: a quarters-only jacket falls into
            // QuartersWithWellheadOrDrilling, first gets basic local control, then ends with None.
            if (QuartersOnly)
                mac.Parse((int)MonitoringAndControl.None);

            // Returns the changed option followed by both recomputed totals, so a caller
            // refreshing one option also receives the values that depend on it.
            QValueList valueList = new QValueList(mac);

            valueList.Append(CalculateTotalWeight());
            valueList.Append(CalculateTotalCost());

            return valueList;
        }

        /// <summary>
        /// Uses the control-side category: drilling and unmanned wellhead categories get remote
        /// monitoring and control, the others remote monitoring only; the quarters-only override
        /// below then turns it off.
        /// </summary>
        private QValueList CalculateTelemetrySystem()
        {
            QValue telemetry = _qPropTE[PropertyName.TelemetrySystem];

            switch (GetPlatformCategory(true))
            {
                case PlatformCategory.MannedWithProductionOrCompression:
                case PlatformCategory.UnmannedWithProductionOrCompression:
                case PlatformCategory.QuartersWithWellheadOrDrilling:
                    telemetry.Parse((int)TelemetrySystem.RemoteMonitoring);
                    break;
                case PlatformCategory.UnmannedWellhead:
                case PlatformCategory.DrillingWelleadNoProduction:
                    telemetry.Parse((int)TelemetrySystem.RemoteMonitoringAndControl);
                    break;
                default:
                    telemetry.Parse((int)TelemetrySystem.RemoteMonitoring);
                    break;
            }

            if (QuartersOnly)
                telemetry.Parse((int)TelemetrySystem.None);

            QValueList valueList = new QValueList(telemetry);

            valueList.Append(CalculateTotalWeight());
            valueList.Append(CalculateTotalCost());

            return valueList;
        }

        private QValueList CalculateVoiceRadio()
        {
            QValue radio = _qPropTE[PropertyName.VoiceRadio];

            // Set on for every category, so recalculating this property always stores true, even
            // if the stored value was false.
            radio.Parse(true);

            QValueList valueList = new QValueList(radio);

            valueList.Append(CalculateTotalWeight());
            valueList.Append(CalculateTotalCost());

            return valueList;
        }

        private QValueList CalculateEntertainment()
        {
            QValue entertain = _qPropTE[PropertyName.Entertainment];

            // This and the remaining option rules use the non-control category, which on a tanker
            // or semi-sub depends on IntegrateExistingSystems. Only the manned production and
            // quarters categories get entertainment.
            switch (GetPlatformCategory(false))
            {
                case PlatformCategory.MannedWithProductionOrCompression:
                case PlatformCategory.QuartersWithWellheadOrDrilling:
                    entertain.Parse(true);
                    break;
                case PlatformCategory.UnmannedWellhead:
                case PlatformCategory.DrillingWelleadNoProduction:
                case PlatformCategory.UnmannedWithProductionOrCompression:
                    entertain.Parse(false);
                    break;
                default:
                    entertain.Parse(false);
                    break;
            }

            QValueList valueList = new QValueList(entertain);

            valueList.Append(CalculateTotalWeight());
            valueList.Append(CalculateTotalCost());

            return valueList;
        }

        private QValueList CalculatePABXTelephone()
        {
            QValue pabx = _qPropTE[PropertyName.PABXTelephone];

            // Only the UnmannedWellhead category goes without PABX. That includes tanker or
            // semi-sub hulls with IntegrateExistingSystems set, whose non-control category is
            // UnmannedWellhead.
            switch (GetPlatformCategory(false))
            {
                case PlatformCategory.MannedWithProductionOrCompression:
                case PlatformCategory.DrillingWelleadNoProduction:
                case PlatformCategory.UnmannedWithProductionOrCompression:
                case PlatformCategory.QuartersWithWellheadOrDrilling:
                    pabx.Parse(true);
                    break;
                case PlatformCategory.UnmannedWellhead:
                    pabx.Parse(false);
                    break;
                default:
                    pabx.Parse(true);
                    break;
            }

            QValueList valueList = new QValueList(pabx);

            valueList.Append(CalculateTotalWeight());
            valueList.Append(CalculateTotalCost());

            return valueList;
        }

        private QValueList CalculateCable()
        {
            QValue cable = _qPropTE[PropertyName.Cable];

            // Cable is selected only for the DrillingWelleadNoProduction category.
            switch (GetPlatformCategory(false))
            {
                case PlatformCategory.DrillingWelleadNoProduction:
                    cable.Parse(true);
                    break;
                case PlatformCategory.MannedWithProductionOrCompression:
                case PlatformCategory.UnmannedWithProductionOrCompression:
                case PlatformCategory.UnmannedWellhead:
                case PlatformCategory.QuartersWithWellheadOrDrilling:
                    cable.Parse(false);
                    break;
                default:
                    cable.Parse(false);
                    break;
            }

            QValueList valueList = new QValueList(cable);

            valueList.Append(CalculateTotalWeight());
            valueList.Append(CalculateTotalCost());

            return valueList;
        }

        private QValueList CalculateMicrowaveRadio()
        {
            QValue micro = _qPropTE[PropertyName.MicrowaveRadio];

            // Microwave radio is selected only for UnmannedWellhead. This also covers integrated
            // tanker or semi-sub systems and platforms that reach the final fallback in
            // GetPlatformCategory.
            switch (GetPlatformCategory(false))
            {
                case PlatformCategory.UnmannedWellhead:
                    micro.Parse(true);
                    break;
                case PlatformCategory.MannedWithProductionOrCompression:
                case PlatformCategory.UnmannedWithProductionOrCompression:
                case PlatformCategory.DrillingWelleadNoProduction:
                case PlatformCategory.QuartersWithWellheadOrDrilling:
                    micro.Parse(false);
                    break;
                default:
                    micro.Parse(false);
                    break;
            }

            QValueList valueList = new QValueList(micro);

            valueList.Append(CalculateTotalWeight());
            valueList.Append(CalculateTotalCost());

            return valueList;
        }

        private QValueList CalculateSatellite()
        {
            QValue sat = _qPropTE[PropertyName.Satellite];

            // Satellite is off only for the drilling and unmanned wellhead categories.
            switch (GetPlatformCategory(false))
            {
                case PlatformCategory.MannedWithProductionOrCompression:
                case PlatformCategory.UnmannedWithProductionOrCompression:
                case PlatformCategory.QuartersWithWellheadOrDrilling:
                    sat.Parse(true);
                    break;
                case PlatformCategory.DrillingWelleadNoProduction:
                case PlatformCategory.UnmannedWellhead:
                    sat.Parse(false);
                    break;
                default:
                    sat.Parse(true);
                    break;
            }

            QValueList valueList = new QValueList(sat);

            valueList.Append(CalculateTotalWeight());
            valueList.Append(CalculateTotalCost());

            return valueList;
        }

        /// <summary>
        /// Sums the dry weight of every selected option from one technical table, then rounds the
        /// result. Control and telemetry use the control-side category and the other six options
        /// use the non-control category, so on an integrated tanker or semi-sub the two groups read
        /// different rows. Options that are None or false add nothing, so a platform with
        /// everything off totals zero.
        /// </summary>
        private QValueList CalculateTotalWeight()
        {
            QValue tw = _qPropTE[PropertyName.TotalWeight];

            double total = 0;

            PlatformCategory cat_ctl = GetPlatformCategory(true);
            PlatformCategory cat_other = GetPlatformCategory(false);

            // Reads the stored option back rather than receiving it as an argument, which is why
            // each option calculator writes its property before calling this method.
            MonitoringAndControl mac = (MonitoringAndControl)_qPropTE[PropertyName.MonitoringAndControl].ToInt();

            switch (mac)
            {
                case MonitoringAndControl.BasicLocalControl:
                    {
                        // Every lookup passes table item TechnicalItemBase + 11, the category
                        // number with key column t10000, and a column that varies by option:
                        // t10001 to t10003 for the three control levels, t10004 and t10005 for
                        // telemetry, and t10006 to t10011 for the six switchable systems.
                        total += TechnicalDatabase.GetItemFromTable<TabCommsControlWeight>(
                                TechnicalItemBase + 11,
                                (int)cat_ctl,
                                TabCommsControlWeight.t10000,
                                TabCommsControlWeight.t10001,
                                QUnitID.Mass_Tonnes);
                    }
                    break;
                case MonitoringAndControl.ConventionalControl:
                    {
                        total += TechnicalDatabase.GetItemFromTable<TabCommsControlWeight>(
                                TechnicalItemBase + 11,
                                (int)cat_ctl,
                                TabCommsControlWeight.t10000,
                                TabCommsControlWeight.t10002,
                                QUnitID.Mass_Tonnes);
                    }
                    break;
                case MonitoringAndControl.DistributedControl:
                    {
                        total += TechnicalDatabase.GetItemFromTable<TabCommsControlWeight>(
                                TechnicalItemBase + 11,
                                (int)cat_ctl,
                                TabCommsControlWeight.t10000,
                                TabCommsControlWeight.t10003,
                                QUnitID.Mass_Tonnes);
                    }
                    break;
            }

            TelemetrySystem ts = (TelemetrySystem)_qPropTE[PropertyName.TelemetrySystem].ToInt();

            switch (ts)
            {
                case TelemetrySystem.RemoteMonitoring:
                    {
                        total += TechnicalDatabase.GetItemFromTable<TabCommsControlWeight>(
                                TechnicalItemBase + 11,
                                (int)cat_ctl,
                                TabCommsControlWeight.t10000,
                                TabCommsControlWeight.t10004,
                                QUnitID.Mass_Tonnes);
                    }
                    break;
                case TelemetrySystem.RemoteMonitoringAndControl:
                    {
                        total += TechnicalDatabase.GetItemFromTable<TabCommsControlWeight>(
                                TechnicalItemBase + 11,
                                (int)cat_ctl,
                                TabCommsControlWeight.t10000,
                                TabCommsControlWeight.t10005,
                                QUnitID.Mass_Tonnes);
                    }
                    break;
            }

            if (_qPropTE[PropertyName.VoiceRadio].ToBoolean())
            {
                total += TechnicalDatabase.GetItemFromTable<TabCommsControlWeight>(
                                TechnicalItemBase + 11,
                                (int)cat_other,
                                TabCommsControlWeight.t10000,
                                TabCommsControlWeight.t10006,
                                QUnitID.Mass_Tonnes);
            }

            if (_qPropTE[PropertyName.Entertainment].ToBoolean())
            {
                total += TechnicalDatabase.GetItemFromTable<TabCommsControlWeight>(
                                TechnicalItemBase + 11,
                                (int)cat_other,
                                TabCommsControlWeight.t10000,
                                TabCommsControlWeight.t10007,
                                QUnitID.Mass_Tonnes);
            }

            if (_qPropTE[PropertyName.PABXTelephone].ToBoolean())
            {
                total += TechnicalDatabase.GetItemFromTable<TabCommsControlWeight>(
                                TechnicalItemBase + 11,
                                (int)cat_other,
                                TabCommsControlWeight.t10000,
                                TabCommsControlWeight.t10008,
                                QUnitID.Mass_Tonnes);
            }

            if (_qPropTE[PropertyName.Cable].ToBoolean())
            {
                total += TechnicalDatabase.GetItemFromTable<TabCommsControlWeight>(
                                TechnicalItemBase + 11,
                                (int)cat_other,
                                TabCommsControlWeight.t10000,
                                TabCommsControlWeight.t10009,
                                QUnitID.Mass_Tonnes);
            }

            if (_qPropTE[PropertyName.MicrowaveRadio].ToBoolean())
            {
                total += TechnicalDatabase.GetItemFromTable<TabCommsControlWeight>(
                                TechnicalItemBase + 11,
                                (int)cat_other,
                                TabCommsControlWeight.t10000,
                                TabCommsControlWeight.t10010,
                                QUnitID.Mass_Tonnes);
            }

            if (_qPropTE[PropertyName.Satellite].ToBoolean())
            {
                total += TechnicalDatabase.GetItemFromTable<TabCommsControlWeight>(
                                TechnicalItemBase + 11,
                                (int)cat_other,
                                TabCommsControlWeight.t10000,
                                TabCommsControlWeight.t10011,
                                QUnitID.Mass_Tonnes);
            }

            // Only the weight goes through Maths.RoundUp; TotalCost keeps its unrounded sum.
            total = RoundUp(total);

            // Stored with an explicit tonnes unit, matching the unit requested from every lookup
            // above.
            tw.Parse(total, QUnitID.Mass_Tonnes);

            return new QValueList(tw);
        }

        /// <summary>
        /// Adds one cost per system. Each helper reads the stored option itself and returns 0 when
        /// that option is off or None. Control and telemetry are priced by the control-side
        /// category and the rest by the non-control category. The sum is parsed without a unit,
        /// unlike TotalWeight.
        /// </summary>
        private QValueList CalculateTotalCost()
        {
            QValue tc = _qPropTE[PropertyName.TotalCost];

            double total = 0;

            PlatformCategory cat_ctl = GetPlatformCategory(true);
            PlatformCategory cat_other = GetPlatformCategory(false);

            total += GetMonitoringAndControlCost(cat_ctl);
            total += GetTelemetryCost(cat_ctl);
            total += GetVoiceRadioCost(cat_other);
            total += GetEntertainmentCost(cat_other);
            total += GetPabxTelephoneCost(cat_other);
            total += GetCableCost(cat_other);
            total += GetMicrowaveRadioCost(cat_other);
            total += GetSatelliteCost(cat_other);

            tc.Parse(total);

            return new QValueList(tc);
        }

        /// <summary>
        /// On tanker and semi-sub hulls, controls always default and price as a manned production
        /// platform. Other systems do the same unless IntegrateExistingSystems is set, in which
        /// case they count as an unmanned wellhead. Example: an integrated tanker keeps the manned
        /// control defaults but gets microwave radio, and no entertainment, PABX, cable or
        /// satellite.
        /// </summary>
        private PlatformCategory GetPlatformCategoryForFPSOSemi(bool forControls)
        {
            PlatformCategory forSystem;
            if (forControls)
            {
                forSystem = PlatformCategory.MannedWithProductionOrCompression;
            }
            else
            {
                if (_Adapter.IntegrateExistingSystems)
                {
                    forSystem = PlatformCategory.UnmannedWellhead;
                }
                else
                {
                    forSystem = PlatformCategory.MannedWithProductionOrCompression;
                }
            }
            return forSystem;
        }

        /// <summary>
        /// Rules are tested in order and the first match wins: tanker or semi-sub hull; then
        /// production or compression, where a lightweight jacket gives UnmannedWellhead, quarters
        /// give manned and otherwise unmanned production; then quarters; then lightweight jacket;
        /// then drilling; anything left is UnmannedWellhead. So a lightweight jacket with
        /// production and quarters is UnmannedWellhead, and drilling with quarters is
        /// QuartersWithWellheadOrDrilling.
        /// </summary>
        private PlatformCategory GetPlatformCategory(bool forControls)
        {
            PlatformCategory forSystem;
            if (IsOnFPSOSemi)
            {
                forSystem = GetPlatformCategoryForFPSOSemi(forControls);
            }
            else if (_Adapter.Compression || _Adapter.Production)
            {
                if (_Adapter.SubstructureType == Topside.TopsideSubstructureType.Jacket && 
                    _Adapter.SubstructureSubType == Topside.TopsideSubstructureSubType.JacketLightweight)
                {
                    forSystem = PlatformCategory.UnmannedWellhead;
                }
                else if (_Adapter.Quarters)
                {
                    forSystem = PlatformCategory.MannedWithProductionOrCompression;
                }
                else
                {
                    forSystem = PlatformCategory.UnmannedWithProductionOrCompression;
                }
            }
            else if (_Adapter.Quarters)
            {
                forSystem = PlatformCategory.QuartersWithWellheadOrDrilling;
            }
            else if (_Adapter.SubstructureType == Topside.TopsideSubstructureType.Jacket
                && _Adapter.SubstructureSubType == Topside.TopsideSubstructureSubType.JacketLightweight)
            {
                forSystem = PlatformCategory.UnmannedWellhead;
            }
            else if (_Adapter.Drilling)
            {
                forSystem = PlatformCategory.DrillingWelleadNoProduction;
            }
            else
            {
                forSystem = PlatformCategory.UnmannedWellhead;
            }
            return forSystem;
        }

        /// <summary>
        /// The converted number is stored directly as a MonitoringAndControl value. Anything other
        /// than 1 to 3 matches no branch in the totals, so it adds no weight or cost.
        /// </summary>
        private int GetDefaultControlType()
        {
            return Convert.ToInt32(TechnicalDatabase.GetItem(TechnicalItemBase + 1));
        }

        /// <summary>
        /// The category picks the block of the cost grid and the control level picks the item
        /// within it, at offsets 1, 101 and 201. None leaves the cost at 0, and a category outside
        /// the five throws.
        /// </summary>
        private double GetMonitoringAndControlCost(PlatformCategory category)
        {
            MonitoringAndControl mac = (MonitoringAndControl)_qPropTE[PropertyName.MonitoringAndControl].ToInt();

            double cost = 0d;

            switch (category)
            {
                case PlatformCategory.MannedWithProductionOrCompression:
                    switch (mac)
                    {
                        case MonitoringAndControl.BasicLocalControl:
                            cost = CostDatabase.GetItem(CostItemBase + 1);
                            break;
                        case MonitoringAndControl.ConventionalControl:
                            cost = CostDatabase.GetItem(CostItemBase + 101);
                            break;
                        case MonitoringAndControl.DistributedControl:
                            cost = CostDatabase.GetItem(CostItemBase + 201);
                            break;
                    }
                    break;
                case PlatformCategory.UnmannedWithProductionOrCompression:
                    switch (mac)
                    {
                        case MonitoringAndControl.BasicLocalControl:
                            cost = CostDatabase.GetItem(CostItemBase + 1101);
                            break;
                        case MonitoringAndControl.ConventionalControl:
                            cost = CostDatabase.GetItem(CostItemBase + 1201);
                            break;
                        case MonitoringAndControl.DistributedControl:
                            cost = CostDatabase.GetItem(CostItemBase + 1301);
                            break;
                    }
                    break;
                case PlatformCategory.DrillingWelleadNoProduction:
                    switch (mac)
                    {
                        case MonitoringAndControl.BasicLocalControl:
                            cost = CostDatabase.GetItem(CostItemBase + 2201);
                            break;
                        case MonitoringAndControl.ConventionalControl:
                            cost = CostDatabase.GetItem(CostItemBase + 2301);
                            break;
                        case MonitoringAndControl.DistributedControl:
                            cost = CostDatabase.GetItem(CostItemBase + 2401);
                            break;
                    }
                    break;
                case PlatformCategory.UnmannedWellhead:
                    switch (mac)
                    {
                        case MonitoringAndControl.BasicLocalControl:
                            cost = CostDatabase.GetItem(CostItemBase + 3301);
                            break;
                        case MonitoringAndControl.ConventionalControl:
                            cost = CostDatabase.GetItem(CostItemBase + 3401);
                            break;
                        case MonitoringAndControl.DistributedControl:
                            cost = CostDatabase.GetItem(CostItemBase + 3501);
                            break;
                    }
                    break;
                case PlatformCategory.QuartersWithWellheadOrDrilling:
                    switch (mac)
                    {
                        case MonitoringAndControl.BasicLocalControl:
                            cost = CostDatabase.GetItem(CostItemBase + 4401);
                            break;
                        case MonitoringAndControl.ConventionalControl:
                            cost = CostDatabase.GetItem(CostItemBase + 4501);
                            break;
                        case MonitoringAndControl.DistributedControl:
                            cost = CostDatabase.GetItem(CostItemBase + 4601);
                            break;
                    }
                    break;
                default:
                    throw new InvalidOperationException("Unknown platform category type!");
            }

            return cost;
        }

        /// <summary>
        /// Same grid as the control cost, at offsets 301 and 401 within each category block; None
        /// costs nothing.
        /// </summary>
        private double GetTelemetryCost(PlatformCategory category)
        {
            double cost = 0d;

            TelemetrySystem ts = (TelemetrySystem)_qPropTE[PropertyName.TelemetrySystem].ToInt();

            switch (category)
            {
                case PlatformCategory.MannedWithProductionOrCompression:

                    switch (ts)
                    {
                        case TelemetrySystem.RemoteMonitoring:
                            cost = CostDatabase.GetItem(CostItemBase + 301);
                            break;
                        case TelemetrySystem.RemoteMonitoringAndControl:
                            cost = CostDatabase.GetItem(CostItemBase + 401);
                            break;
                    }
                    break;
                case PlatformCategory.UnmannedWithProductionOrCompression:
                    switch (ts)
                    {
                        case TelemetrySystem.RemoteMonitoring:
                            cost = CostDatabase.GetItem(CostItemBase + 1401);
                            break;
                        case TelemetrySystem.RemoteMonitoringAndControl:
                            cost = CostDatabase.GetItem(CostItemBase + 1501);
                            break;
                    }
                    break;
                case PlatformCategory.DrillingWelleadNoProduction:
                    switch (ts)
                    {
                        case TelemetrySystem.RemoteMonitoring:
                            cost = CostDatabase.GetItem(CostItemBase + 2501);
                            break;
                        case TelemetrySystem.RemoteMonitoringAndControl:
                            cost = CostDatabase.GetItem(CostItemBase + 2601);
                            break;
                    }
                    break;
                case PlatformCategory.UnmannedWellhead:
                    switch (ts)
                    {
                        case TelemetrySystem.RemoteMonitoring:
                            cost = CostDatabase.GetItem(CostItemBase + 3601);
                            break;
                        case TelemetrySystem.RemoteMonitoringAndControl:
                            cost = CostDatabase.GetItem(CostItemBase + 3701);
                            break;
                    }
                    break;
                case PlatformCategory.QuartersWithWellheadOrDrilling:
                    switch (ts)
                    {
                        case TelemetrySystem.RemoteMonitoring:
                            cost = CostDatabase.GetItem(CostItemBase + 4701);
                            break;
                        case TelemetrySystem.RemoteMonitoringAndControl:
                            cost = CostDatabase.GetItem(CostItemBase + 4801);
                            break;
                    }
                    break;
                default:
                    throw new InvalidOperationException("Unknown platform category type!");
            }
            return cost;
        }

        private double GetVoiceRadioCost(PlatformCategory category)
        {
            double cost = 0d;

            // The option is checked first, so a disabled system costs 0 without consulting the
            // category. Otherwise the category selects item 501, 1601, 2701, 3801 or 4901 above
            // CostItemBase.
            if (_qPropTE[PropertyName.VoiceRadio].ToBoolean())
            {
                switch (category)
                {
                    case PlatformCategory.MannedWithProductionOrCompression:
                        cost = CostDatabase.GetItem(CostItemBase + 501);
                        break;
                    case PlatformCategory.UnmannedWithProductionOrCompression:
                        cost = CostDatabase.GetItem(CostItemBase + 1601);
                        break;
                    case PlatformCategory.DrillingWelleadNoProduction:
                        cost = CostDatabase.GetItem(CostItemBase + 2701);
                        break;
                    case PlatformCategory.UnmannedWellhead:
                        cost = CostDatabase.GetItem(CostItemBase + 3801);
                        break;
                    case PlatformCategory.QuartersWithWellheadOrDrilling:
                        cost = CostDatabase.GetItem(CostItemBase + 4901);
                        break;
                    default:
                        throw new InvalidOperationException("Unknown platform category type!");
                }
            }

            return cost;
        }

        private double GetEntertainmentCost(PlatformCategory category)
        {
            double cost = 0d;

            // Entertainment sits at offset 601 within each block, so the items are 601, 1701,
            // 2801, 3901 or 5001; it costs 0 when off.
            if (_qPropTE[PropertyName.Entertainment].ToBoolean())
            {
                switch (category)
                {
                    case PlatformCategory.MannedWithProductionOrCompression:
                        cost = CostDatabase.GetItem(CostItemBase + 601);
                        break;
                    case PlatformCategory.UnmannedWithProductionOrCompression:
                        cost = CostDatabase.GetItem(CostItemBase + 1701);
                        break;
                    case PlatformCategory.DrillingWelleadNoProduction:
                        cost = CostDatabase.GetItem(CostItemBase + 2801);
                        break;
                    case PlatformCategory.UnmannedWellhead:
                        cost = CostDatabase.GetItem(CostItemBase + 3901);
                        break;
                    case PlatformCategory.QuartersWithWellheadOrDrilling:
                        cost = CostDatabase.GetItem(CostItemBase + 5001);
                        break;
                    default:
                        throw new InvalidOperationException("Unknown platform category type!");
                }
            }

            return cost;
        }

        private double GetPabxTelephoneCost(PlatformCategory category)
        {
            double cost = 0d;

            // PABX sits at offset 701 within each block, so the items are 701, 1801, 2901, 4001 or
            // 5101; it costs 0 when off.
            if (_qPropTE[PropertyName.PABXTelephone].ToBoolean())
            {
                switch (category)
                {
                    case PlatformCategory.MannedWithProductionOrCompression:
                        cost = CostDatabase.GetItem(CostItemBase + 701);
                        break;
                    case PlatformCategory.UnmannedWithProductionOrCompression:
                        cost = CostDatabase.GetItem(CostItemBase + 1801);
                        break;
                    case PlatformCategory.DrillingWelleadNoProduction:
                        cost = CostDatabase.GetItem(CostItemBase + 2901);
                        break;
                    case PlatformCategory.UnmannedWellhead:
                        cost = CostDatabase.GetItem(CostItemBase + 4001);
                        break;
                    case PlatformCategory.QuartersWithWellheadOrDrilling:
                        cost = CostDatabase.GetItem(CostItemBase + 5101);
                        break;
                    default:
                        throw new InvalidOperationException("Unknown platform category type!");
                }
            }

            return cost;
        }

        private double GetCableCost(PlatformCategory category)
        {
            double cost = 0d;

            // Cable sits at offset 801 within each block, so the items are 801, 1901, 3001, 4101
            // or 5201; it costs 0 when off.
            if (_qPropTE[PropertyName.Cable].ToBoolean())
            {
                switch (category)
                {
                    case PlatformCategory.MannedWithProductionOrCompression:
                        cost = CostDatabase.GetItem(CostItemBase + 801);
                        break;
                    case PlatformCategory.UnmannedWithProductionOrCompression:
                        cost = CostDatabase.GetItem(CostItemBase + 1901);
                        break;
                    case PlatformCategory.DrillingWelleadNoProduction:
                        cost = CostDatabase.GetItem(CostItemBase + 3001);
                        break;
                    case PlatformCategory.UnmannedWellhead:
                        cost = CostDatabase.GetItem(CostItemBase + 4101);
                        break;
                    case PlatformCategory.QuartersWithWellheadOrDrilling:
                        cost = CostDatabase.GetItem(CostItemBase + 5201);
                        break;
                    default:
                        throw new InvalidOperationException("Unknown platform category type!");
                }
            }

            return cost;
        }

        private double GetMicrowaveRadioCost(PlatformCategory category)
        {
            double cost = 0d;

            // Microwave radio sits at offset 901 within each block, so the items are 901, 2001,
            // 3101, 4201 or 5301; it costs 0 when off.
            if (_qPropTE[PropertyName.MicrowaveRadio].ToBoolean())
            {
                switch (category)
                {
                    case PlatformCategory.MannedWithProductionOrCompression:
                        cost = CostDatabase.GetItem(CostItemBase + 901);
                        break;
                    case PlatformCategory.UnmannedWithProductionOrCompression:
                        cost = CostDatabase.GetItem(CostItemBase + 2001);
                        break;
                    case PlatformCategory.DrillingWelleadNoProduction:
                        cost = CostDatabase.GetItem(CostItemBase + 3101);
                        break;
                    case PlatformCategory.UnmannedWellhead:
                        cost = CostDatabase.GetItem(CostItemBase + 4201);
                        break;
                    case PlatformCategory.QuartersWithWellheadOrDrilling:
                        cost = CostDatabase.GetItem(CostItemBase + 5301);
                        break;
                    default:
                        throw new InvalidOperationException("Unknown platform category type!");
                }
            }

            return cost;
        }

        private double GetSatelliteCost(PlatformCategory category)
        {
            double cost = 0d;

            // Satellite sits at offset 1001 within each block, so the items are 1001, 2101, 3201,
            // 4301 or 5401; it costs 0 when off.
            if (_qPropTE[PropertyName.Satellite].ToBoolean())
            {
                switch (category)
                {
                    case PlatformCategory.MannedWithProductionOrCompression:
                        cost = CostDatabase.GetItem(CostItemBase + 1001);
                        break;
                    case PlatformCategory.UnmannedWithProductionOrCompression:
                        cost = CostDatabase.GetItem(CostItemBase + 2101);
                        break;
                    case PlatformCategory.DrillingWelleadNoProduction:
                        cost = CostDatabase.GetItem(CostItemBase + 3201);
                        break;
                    case PlatformCategory.UnmannedWellhead:
                        cost = CostDatabase.GetItem(CostItemBase + 4301);
                        break;
                    case PlatformCategory.QuartersWithWellheadOrDrilling:
                        cost = CostDatabase.GetItem(CostItemBase + 5401);
                        break;
                    default:
                        throw new InvalidOperationException("Unknown platform category type!");
                }
            }

            return cost;
        }

        #endregion

        #endregion

        #region IQTechnicalEngine Members
        /// <summary>
        /// Runs the full default pass, which overwrites every option with its category default, so
        /// options stored before a Calculate do not survive it.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            LoadDefaults();
        }

        /// <summary>
        /// Exposes the same _qPropTE that every calculation reads and writes; assigning a new set
        /// redirects all later calculations and the equipment list to it.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return this._qPropTE; }
            set { this._qPropTE = value; }
        }

        #endregion

        #region IRecalculable Members

        /// <summary>
        /// Only the Name of valueToRecalculate is used. The matching calculator recomputes that
        /// option from the category rules, replacing the stored value, and returns it with both
        /// totals. Asking for TotalWeight or TotalCost returns just that total, and an unknown name
        /// returns null.
        /// </summary>
        public QValueList Recalculate(QValue valueToRecalculate)
        {
            QValueList valueList = null;

            if (_Adapter == null)
                _Adapter = new DefaultTopsideControlAndCommunicationsAdapter();

            switch (valueToRecalculate.Name)
            {
                case PropertyName.MonitoringAndControl:
                    valueList = CalculateMonitoringAndControl();
                    break;
                case PropertyName.TelemetrySystem:
                    valueList = CalculateTelemetrySystem();
                    break;
                case PropertyName.VoiceRadio:
                    valueList = CalculateVoiceRadio();
                    break;
                case PropertyName.Entertainment:
                    valueList = CalculateEntertainment();
                    break;
                case PropertyName.PABXTelephone:
                    valueList = CalculatePABXTelephone();
                    break;
                case PropertyName.Cable:
                    valueList = CalculateCable();
                    break;
                case PropertyName.MicrowaveRadio:
                    valueList = CalculateMicrowaveRadio();
                    break;
                case PropertyName.Satellite:
                    valueList = CalculateSatellite();
                    break;
                case PropertyName.TotalWeight:
                    valueList = CalculateTotalWeight();
                    break;
                case PropertyName.TotalCost:
                    valueList = CalculateTotalCost();
                    break;
                default:
                    valueList = null;
                    break;
            }

            return valueList;
        }

        #endregion

        #region IEquipmentSystem Members

        /// <summary>
        /// Builds the list from the currently stored values without recalculating; the result is
        /// null when no system is selected.
        /// </summary>
        public EquipmentSystem GetEquipment()
        {
            return EquipmentList.GenerateSystem(this);
        }

        #region EquipmentList

        private static class EquipmentList
        {
            public static EquipmentSystem GenerateSystem(TopsideControlAndCommunications controlAndComms)
            {
                EquipmentSubSystem subSystem = new EquipmentSubSystem("Control and communications");

                // Reads the options only through the IQTechnicalEngine property set, so the list
                // reflects whatever the last calculation or a caller assigned there.
                QProperties properties = (controlAndComms as IQTechnicalEngine).Properties;

                QValue monitoringAndControl = properties[PropertyName.MonitoringAndControl];
                // Control and telemetry rows take the property's own string form as their
                // description, while the six switchable systems use fixed text.
                if (monitoringAndControl.ToInt() != (int)TopsideControlAndCommunications.MonitoringAndControl.None)
                {
                    EquipmentItem item = subSystem.CreateEquipmentItem();

                    item.AddData(EquipmentListColumn.Description, monitoringAndControl.ToString());
                }

                QValue telemetry = properties[PropertyName.TelemetrySystem];
                if (telemetry.ToInt() != (int)TelemetrySystem.None)
                {
                    EquipmentItem item = subSystem.CreateEquipmentItem();

                    item.AddData(EquipmentListColumn.Description, telemetry.ToString());
                }

                if (properties[PropertyName.VoiceRadio].ToBoolean())
                {
                    EquipmentItem item = subSystem.CreateEquipmentItem();

                    item.AddData(EquipmentListColumn.Description, "Operational voice radio");
                }

                if (properties[PropertyName.Entertainment].ToBoolean())
                {
                    EquipmentItem item = subSystem.CreateEquipmentItem();

                    item.AddData(EquipmentListColumn.Description, "Entertainment and TV");
                }

                if (properties[PropertyName.PABXTelephone].ToBoolean())
                {
                    EquipmentItem item = subSystem.CreateEquipmentItem();

                    item.AddData(EquipmentListColumn.Description, "PABX telephones etc.");
                }

                if (properties[PropertyName.Cable].ToBoolean())
                {
                    EquipmentItem item = subSystem.CreateEquipmentItem();

                    item.AddData(EquipmentListColumn.Description, "Cable");
                }

                if (properties[PropertyName.MicrowaveRadio].ToBoolean())
                {
                    EquipmentItem item = subSystem.CreateEquipmentItem();

                    item.AddData(EquipmentListColumn.Description, "Microwave radio");
                }

                if (properties[PropertyName.Satellite].ToBoolean())
                {
                    EquipmentItem item = subSystem.CreateEquipmentItem();

                    item.AddData(EquipmentListColumn.Description, "Satellite");
                }

                // The total weight is set on the subsystem even when the subsystem is discarded
                // below.
                subSystem.SetTotal(EquipmentListColumn.DryWeight, properties[PropertyName.TotalWeight]);

                EquipmentSystem equipment = null;
                // When every option is None or false no items exist, and null is returned instead
                // of an empty system.
                if (subSystem.EquipmentItems.Length > 0)
                {
                    equipment = new EquipmentSystem("Control and communications");
                    equipment.AddEquipmentSubSystem(subSystem);
                }

                return equipment;
            }
        }

        #endregion
        #endregion
    }
}
