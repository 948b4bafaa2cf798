/*
 * Sizes an offshore topside flare structure from platform facts given by an adapter, deriving the
 * flare gas flow, flare type, tower type and weight and storing each in the instance's property
 * set. The calculations form a chain: each step writes its own property, calls the next step and
 * appends that step's changed values, so gas flow leads to type, type to tower type, and tower
 * type to weight. A full run starts at Calculate, which first supplies a default adapter if none
 * was given. Recalculate enters the chain at the step matching an edited property, so only that
 * step and those after it run. Weights come from flare weight tables looked up by gas flow, and
 * each is raised to at least the table value for zero flow.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    public class TopsideFlareStructure : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable, IEquipmentItem
    {
        /// <summary>
        /// Units of the flare gas flow and of the flare weight tables.
        /// </summary>
        private static class AllUnits
        {
            public const QUnitID MMscfd = QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day;
            public const QUnitID TonneForce = QUnitID.Mass_Tonnes;
        }

        #region Static members
        private static QProperties _PropertyListForType;
        #endregion

        #region Constructors
        static TopsideFlareStructure()
        {
            // Loads the property definitions once per type from an embedded resource, keyed by the
            // names in PropertyName. All instances share them.
            _PropertyListForType = GetPropertiesFromResource("RalnoTo.Questor.Domain.Component.SubComponents.FlareStructure.QProperties.xml", typeof(PropertyName));
        }

        private void InitPropertiesInstance()
        {
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        /// <summary>
        /// This constructor leaves _Adapter null, so LoadDefaults substitutes the default adapter
        /// before any calculation reads it.
        /// </summary>
        public TopsideFlareStructure(string displayName)
            : base(displayName)
        {
            Init();
        }
        internal TopsideFlareStructure(string displayName, ITopsideFlareStructureAdapter adapter)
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

        #region Properties

        /// <summary>
        /// These four flags test exact facility combinations. Each needs _Adapter to be set, and
        /// any other combination, such as all five true, matches none of them.
        /// </summary>
        private bool DrillingOnly
        {
            get { return !_Adapter.Wellhead && !_Adapter.Production && !_Adapter.Quarters && !_Adapter.Compression && _Adapter.Drilling; }
        }

        private bool WellheadOnly
        {
            get { return _Adapter.Wellhead && !_Adapter.Production && !_Adapter.Quarters && !_Adapter.Compression && !_Adapter.Drilling; }
        }

        private bool DrillingAndWellheadOnly
        {
            get { return _Adapter.Wellhead && !_Adapter.Production && !_Adapter.Quarters && !_Adapter.Compression && _Adapter.Drilling; }
        }

        private bool QuartersOnly
        {
            get { return !_Adapter.Wellhead && !_Adapter.Production && _Adapter.Quarters && !_Adapter.Compression && !_Adapter.Drilling; }
        }

        public bool HasFlareStructure
        {
            // The property stores the enum as an int, so None (0) means no structure is fitted.
            get { return _qPropTE[PropertyName.FlareType].ToInt() != (int)FlareType.None; }
        }

        public enum FlareType
        {
            None,
            BoomBurner,
            Vent,
            Boom,
            Tower
        }

        /// <summary>
        /// Platform starts at 1, so Tripod is 2. The stored int is cast back to this enum when
        /// weights are calculated.
        /// </summary>
        public enum FlareTowerType
        {
            Platform = 1,
            Tripod
        }

        private ITopsideFlareStructureAdapter _Adapter;
        #endregion

        #region UI Helpers & Data
        public ListDictionary UIFlareTypes()
        {
            return new ListDictionary
                       {
                           {FlareType.None, FlareTypeStringEn(FlareType.None)},
                           {FlareType.BoomBurner, FlareTypeStringEn(FlareType.BoomBurner)},
                           {FlareType.Vent, FlareTypeStringEn(FlareType.Vent)},
                           {FlareType.Boom, FlareTypeStringEn(FlareType.Boom)},
                           {FlareType.Tower, FlareTypeStringEn(FlareType.Tower)}
                       };
        }

        public ListDictionary UIFlareTowerTypes()
        {
            // The options come from the property definition loaded from the resource, not from
            // this enum.
            return _qPropTE[PropertyName.FlareTowerType].EnumOptions.ToListDictionary();
        }

        private const string TYPEFLARENONE = "None";
        private const string TYPEFLAREBOOMBURNER = "Boom burner";
        private const string TYPEFLAREVENT = "Vent";
        private const string TYPEFLAREBOOM = "Boom";
        private const string TYPEFLARETOWER = "Tower";

        public string FlareTypeStringEn(FlareType flareType)
        {
            switch (flareType)
            {
                case FlareType.None:
                    return TYPEFLARENONE;
                case FlareType.BoomBurner:
                    return TYPEFLAREBOOMBURNER;
                case FlareType.Vent:
                    return TYPEFLAREVENT;
                case FlareType.Boom:
                    return TYPEFLAREBOOM;
                case FlareType.Tower:
                    return TYPEFLARETOWER;
                default:
                    // Reached only by values outside the enum, for example (FlareType)7 cast from
                    // an int.
                    throw new ArgumentOutOfRangeException("flareType", flareType, "Unknown Flare structure type passed to TopsideFlareStructure.FlareTypeStringEn function.");
            }
        }
        #endregion

        #region Calculation/Validation
        /// <summary>
        /// Entry point of a full calculation. A caller-supplied adapter is kept; only a null one is
        /// replaced.
        /// </summary>
        private void LoadDefaults()
        {
            // Use default adapter when none provided
            if (_Adapter == null)
            {
                _Adapter = new DefaultTopsideFlareStructureAdapter();
            }

            // Runs the whole chain from gas flow down to weight. The list of changed values it
            // builds is not used here.
            CalculateDefaults();
        }

        private void CalculateDefaults()
        {
            CalculateGasFlowRate();
        }

        /// <summary>
        /// Sets the flare gas flow from the adapter's capacity, preferring the utilities capacity
        /// when the adapter reports one. With the default adapter this gives 200 MMscfd.
        /// </summary>
        private QValueList CalculateGasFlowRate()
        {
            var qvFlowRate = _qPropTE[PropertyName.FlareGasFlow];

            double flowRate;
            if (_Adapter.HasUtilitiesFlareCapacity)
            {
                flowRate = _Adapter.UtilitiesFlareCapacity_MMscfd;
            }
            else
            {
                flowRate = _Adapter.TopsidesFlareCapacity_MMscfd;
            }

            qvFlowRate.Parse(flowRate, AllUnits.MMscfd);

            var modifiedValues = new QValueList(qvFlowRate);
            // Flare type depends on this flow, so it is recalculated right after the flow is
            // stored.
            modifiedValues.Append(CalculateFlareType());
            return modifiedValues;
        }

        private QValueList CalculateFlareType()
        {
            var qvFlareType = _qPropTE[PropertyName.FlareType];

            FlareType flareType;

            // The single-facility cases are checked before the flow and depth rule, so they take
            // precedence whatever the gas flow.
            if (QuartersOnly)
            {
                // Quarters complex only
                flareType = FlareType.None;
            }
            else if (DrillingOnly || DrillingAndWellheadOnly)
            {
                flareType = FlareType.BoomBurner;
            }
            else if (WellheadOnly)
            {
                if (_Adapter.TestSeparation)
                {
                    flareType = FlareType.BoomBurner;
                }
                else
                {
                    flareType = FlareType.Vent;
                }
            }
            else
            {
                // The flow is read back from the property, so an edited flow is used when this
                // step is entered through Recalculate.
                var flareGasFlowRate = _qPropTE[PropertyName.FlareGasFlow].ToDouble(AllUnits.MMscfd);
                var waterDepth = _Adapter.WaterDepth_m;

                // With the default adapter, a depth of 132 m and a flow of 200 MMscfd fall in the
                // 50 to 150 m band at or below 200, which gives Boom.
                flareType = GetDefaultFlareType(waterDepth, flareGasFlowRate);
            }

            // Stored as its int value with no unit, matching how HasFlareStructure and the weight
            // step read it back.
            qvFlareType.Parse((int)flareType, default(QUnitID));

            var modifiedValues = new QValueList(qvFlareType);
            modifiedValues.Append(CalculateFlareTowerType());
            return modifiedValues;
        }

        private QValueList CalculateFlareTowerType()
        {
            var qvFlareTowerType = _qPropTE[PropertyName.FlareTowerType];

            // A tower type applies only to a Tower flare. For any other type it is cleared, so the
            // weight step and the equipment remarks do not see a stale value.
            if (_qPropTE[PropertyName.FlareType].ToInt() == (int)FlareType.Tower)
            {
                FlareTowerType towerType;
                // Below 150 m the tower is a tripod, which the weight step pairs with a bridge. At
                // 150 m or deeper it is a platform tower.
                if (_Adapter.WaterDepth_m < 150)
                {
                    towerType = FlareTowerType.Tripod;
                }
                else
                {
                    towerType = FlareTowerType.Platform;
                }
                qvFlareTowerType.Parse((int)towerType);
            }
            else
            {
                qvFlareTowerType.ResetToNull();
            }

            var modifiedValues = new QValueList(qvFlareTowerType);
            modifiedValues.Append(CalculateFlareWeight());
            return modifiedValues;
        }

        /// <summary>
        /// End of the chain: it computes the weight and whether a bridge link is needed from the
        /// stored flow, type and tower type, and returns only those two values.
        /// </summary>
        private QValueList CalculateFlareWeight()
        {
            var qvWeight = _qPropTE[PropertyName.Weight];
            var qvBridgeLink = _qPropTE[PropertyName.BridgeLink];
            var flowRate = _qPropTE[PropertyName.FlareGasFlow].ToDouble(AllUnits.MMscfd);
            var flareType = (FlareType)_qPropTE[PropertyName.FlareType].ToInt();
            double flareWeight = 0;
            bool isBridgeLinked = false;

            switch (flareType)
            {
                case FlareType.None:
                    flareWeight = 0;
                    break;
                case FlareType.Vent:
                    // Vent weight uses the skid weight calculation against the vent column. The
                    // TotalWeightCount property is passed in as well.
                    flareWeight = WeightLookupCalculations.SkidWeightCalculation(TechnicalGlobalDatabase, DataItem.FlareWeights, flowRate, TabTXFlareWeightsMeta.MIN_FLOW, AllUnits.MMscfd, TabTXFlareWeightsMeta.VENT, AllUnits.TonneForce, _qPropTE[PropertyName.TotalWeightCount]);
                    // The warning goes only to the trace output; the weight is still used
                    // unchanged.
                    if (flowRate > 120)
                    {
                        Trace.WriteLine("Vent tower height for gas flows above 120 MMScfd makes installation difficult due to maximum lift height of crane barge.");
                    }
                    break;
                case FlareType.Boom:
                    flareWeight = CalculateBoomWeight_te(flowRate);
                    break;
                case FlareType.Tower:
                    var flareTowerType = (FlareTowerType)_qPropTE[PropertyName.FlareTowerType].ToInt();
                    if (flareTowerType == FlareTowerType.Platform)
                    {
                        flareWeight = CalculateTowerWeight_te(flareTowerType, flowRate);
                    }
                    else
                    {
                        // A tripod tower carries a bridge, so its weight is the tower table weight
                        // plus the bridge weight, and the bridge link flag is set.
                        isBridgeLinked = true;
                        var towerWeight = CalculateTowerWeight_te(flareTowerType, flowRate);
                        var bridgeWeight = CalculateBridgeWeight_te(flowRate);
                        flareWeight = towerWeight + bridgeWeight;
                    }
                    break;
                case FlareType.BoomBurner:
                    // A boom burner is always sized from the boom column at a fixed 20 MMscfd,
                    // whatever the actual flare gas flow.
                    flareWeight = CalculateBoomWeight_te(20);
                    break;
            }

            // Raises the weight to at least the table value at zero flow for the current type. For
            // None the floor is 0, so None stays 0.
            flareWeight = Math.Max(flareWeight, LookupMinimumWeight_te());

            qvWeight.Parse(flareWeight, AllUnits.TonneForce);
            // Written on every run, so the flag returns to false when the type or tower type
            // changes away from a tripod tower.
            qvBridgeLink.Parse(isBridgeLinked);

            return new QValueList(qvWeight, qvBridgeLink);
        }

        /// <summary>
        /// Chooses between Boom and Tower by water depth band and flow. Below 50 m, Tower is chosen
        /// above 20 MMscfd; from 50 m to below 150 m, Tower is chosen above 200 MMscfd; at 150 m or
        /// deeper, Boom is always chosen. For example, 40 m and 25 MMscfd gives Tower.
        /// </summary>
        private FlareType GetDefaultFlareType(double waterDepth_m, double gasFlowRate_MMscfd)
        {
            var defaultFlareType = FlareType.Boom;

            if (waterDepth_m < 50)
            {
                if (gasFlowRate_MMscfd <= 20)
                {
                    defaultFlareType = FlareType.Boom;
                }
                else
                {
                    defaultFlareType = FlareType.Tower;
                }
            }
            else if (waterDepth_m < 150)
            {
                if (gasFlowRate_MMscfd <= 200)
                {
                    defaultFlareType = FlareType.Boom;
                }
                else
                {
                    defaultFlareType = FlareType.Tower;
                }
            }
            else
            {
                defaultFlareType = FlareType.Boom;
            }

            return defaultFlareType;
        }

        private double CalculateBoomWeight_te(double gasFlowRate_MMscfd)
        {
            return TechnicalGlobalDatabase.GetItemFromTable(DataItem.FlareWeights, gasFlowRate_MMscfd, TabTXFlareWeightsMeta.MIN_FLOW, AllUnits.MMscfd, TabTXFlareWeightsMeta.BOOM, AllUnits.TonneForce);
        }

        private double CalculateTowerWeight_te(FlareTowerType towerType, double gasFlowRate_MMscfd)
        {
            // The warning applies only to platform towers; tripod towers at the same flow are not
            // flagged.
            if (gasFlowRate_MMscfd >= 200 && towerType == FlareTowerType.Platform)
            {
                Trace.WriteLine("Tower height for gas flows above 200 MMScfd makes installation difficult due to maximum lift height of crane barge.");
            }

            return TechnicalGlobalDatabase.GetItemFromTable(DataItem.FlareWeights, gasFlowRate_MMscfd, TabTXFlareWeightsMeta.MIN_FLOW, AllUnits.MMscfd, TabTXFlareWeightsMeta.TOWER, AllUnits.TonneForce);
        }

        private double CalculateBridgeWeight_te(double gasFlowRate_MMscfd)
        {
            // The bridge length grows with flow and is clamped to 40 to 150, and the weight is
            // (length / 50 + 0.2) × length. For example, 100 MMscfd gives a length of 70 and a
            // weight of 112; 10 MMscfd gives 34, raised to 40, and a weight of 40; 400 MMscfd
            // gives 190, capped at 150, and a weight of 480.
            double bridgeLength = 0.4 * gasFlowRate_MMscfd + 30;
            bridgeLength = Math.Max(40, bridgeLength);
            bridgeLength = Math.Min(150, bridgeLength);
            return ((bridgeLength / 50) + 0.2) * bridgeLength;
        }

        /// <summary>
        /// Looks up the weight at zero flow in the same table column that the weight step uses for
        /// the current type. Boom and BoomBurner share the boom column, and None falls to 0.
        /// </summary>
        private double LookupMinimumWeight_te()
        {
            var flareType = (FlareType)_qPropTE[PropertyName.FlareType].ToInt();
            var minFlow = 0d;

            double minWeight;
            switch (flareType)
            {
                case FlareType.Vent:
                    int arrNo;
                    // This overload returns an array number through out, which is discarded here.
                    minWeight = WeightLookupCalculations.SkidWeightCalculation(TechnicalGlobalDatabase, DataItem.FlareWeights, minFlow, TabTXFlareWeightsMeta.MIN_FLOW, AllUnits.MMscfd, TabTXFlareWeightsMeta.VENT, AllUnits.TonneForce, out arrNo);
                    break;
                case FlareType.Tower:
                    minWeight = TechnicalGlobalDatabase.GetItemFromTable(DataItem.FlareWeights, minFlow, TabTXFlareWeightsMeta.MIN_FLOW, AllUnits.MMscfd, TabTXFlareWeightsMeta.TOWER, AllUnits.TonneForce);
                    break;
                case FlareType.BoomBurner:
                case FlareType.Boom:
                    minWeight = TechnicalGlobalDatabase.GetItemFromTable(DataItem.FlareWeights, minFlow, TabTXFlareWeightsMeta.MIN_FLOW, AllUnits.MMscfd, TabTXFlareWeightsMeta.BOOM, AllUnits.TonneForce);
                    break;
                default:
                    minWeight = 0;
                    break;
            }

            return minWeight;
        }
        #endregion

            #region IQTechnicalEngine members

        /// <summary>
        /// A full calculation always resets flow, type, tower type and weight from the adapter,
        /// replacing any edited values.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            LoadDefaults();
        }

        QProperties IQTechnicalEngine.Properties
        {
            get
            {
                return _qPropTE;
            }
            // All calculations read and write this set, so replacing it changes the values that
            // the next calculation uses and overwrites.
            set
            {
                _qPropTE = value;
            }
        }
        #endregion

        #region IRecalculable Members

        /// <summary>
        /// Names the edited value and runs the chain from the matching step onward. An edited flow
        /// recalculates from the flow step, so the adapter's capacity overwrites the edited flow.
        /// Editing the type or tower type recomputes that property from the adapter, and editing
        /// weight inputs only recomputes weight. Unknown names return null.
        /// </summary>
        public QValueList Recalculate(QValue valueToRecalculate)
        {
            QValueList values = null;

            switch (valueToRecalculate.Name)
            {
                case PropertyName.FlareGasFlow:
                    values = CalculateGasFlowRate();
                    break;
                case PropertyName.FlareType:
                    values = CalculateFlareType();
                    break;
                case PropertyName.FlareTowerType:
                    values = CalculateFlareTowerType();
                    break;
                case PropertyName.BridgeLink:
                case PropertyName.Weight:
                case PropertyName.TotalWeightCount:
                    values = CalculateFlareWeight();
                    break;
                default:
                    values = null;
                    break;
            }
            
            return values;
        }

        #endregion

        #region IEquipmentItem Members

        /// <summary>
        /// Returns null when no flare structure is fitted. Otherwise it lists the description, flow
        /// capacity, dry weight and remarks.
        /// </summary>
        public EquipmentItem GetEquipmentItem()
        {
            EquipmentItem eqItem = null;

            var flareType = (FlareType)_qPropTE[PropertyName.FlareType].ToInt();

            if (flareType != FlareType.None)
            {
                eqItem = new EquipmentItem();
                eqItem.AddData(EquipmentListColumn.Description, "Flare structure");
                eqItem.AddCapacityData(_qPropTE[PropertyName.FlareGasFlow]);
                eqItem.AddData(EquipmentListColumn.DryWeight, _qPropTE[PropertyName.Weight]);

                // The remarks hold the flare type text, with "; " and the tower type appended only
                // for a Tower flare, since the tower type is cleared for other types.
                var compoundValue = _qPropTE[PropertyName.FlareType].ToString();
                if (flareType == FlareType.Tower)
                {
                    compoundValue += "; " + _qPropTE[PropertyName.FlareTowerType].ToString();
                }

                eqItem.AddData(EquipmentListColumn.Remarks, compoundValue);
            }

            return eqItem;
        }

        #endregion

        #region MemberEnums
        /// <summary>
        /// These names key the property set and must match the entries in the resource loaded by
        /// the static constructor.
        /// </summary>
        public static class PropertyName
        {
            public const string FlareType = "FlareType";
            public const string FlareTowerType = "FlareTowerType";
            public const string FlareGasFlow = "FlareGasFlow";
            public const string BridgeLink = "BridgeLink";
            public const string Weight = "Weight";
            public const string TotalWeightCount = "TotalWeightCount";
        }
        #endregion
    }
}
