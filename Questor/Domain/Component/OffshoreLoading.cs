/*
 * Models an offshore loading point as a field component with technical, cost and recalculation
 * engines sharing one property set. The technical calculation takes water depth, export rate, days
 * of storage and pipeline data from an adapter, or from a default one when none is set. It decides
 * from the loading type whether storage is needed, sizes that storage and then runs the mooring
 * calculation through a mooring adapter working on the same properties. Recalculate reruns only
 * the part a changed value feeds. The cost engine prices buoy steel, mooring weight and mooring
 * installation days through quantity and rate callbacks registered at construction.
 */
using System;
using System.Collections.Specialized;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Offshore loading point (CALM or SALM buoy, or floating loading platform), with or without a
    /// storage tanker. The buoy steel follows from its type and the water depth, the storage from
    /// the export rate and the days of storage; the mooring from the mooring calculation.
    /// </summary>
    public class OffshoreLoading : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IRecalculable
    {
        /// <summary>
        /// Values start at 1. The loading type property holds the English text of one of these, not
        /// its number, so LoadingTypeStringEn and LoadingTypeID must stay exact inverses.
        /// </summary>
        public enum LoadingType { CALM = 1, SALM, FLP, CALMWithTanker, SALMWithTanker }

        /// <summary>The loading type used when none is chosen.</summary>
        public const SpecificType CalmBuoy = SpecificType.CALM;

        /// <summary>
        /// Each constant names a technical property, and its attribute gives the label, value type
        /// and unit category that InitCapexPropertiesFromAttributes uses to create it.
        /// </summary>
        public static class PropertyName
        {
            [QValueDefinition(nameof(LoadingType), "Loading type", QValueType.Text)]
            public const string LoadingType = "LoadingType";
            [QValueDefinition(nameof(WaterDepth), "Water depth", QValueType.Real, QUnitCategoryID.LengthMarine)]
            public const string WaterDepth = "WaterDepth";
            [QValueDefinition(nameof(ExportRate), "Export rate", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow)]
            public const string ExportRate = "ExportRate";
            [QValueDefinition(nameof(ShuttleTanker), "Shuttle tanker", QValueType.Integer)]
            public const string ShuttleTanker = "ShuttleTanker";
            [QValueDefinition(nameof(StorageRequired), "Storage required", QValueType.Boolean)]
            public const string StorageRequired = "StorageRequired";
            [QValueDefinition(nameof(DaysStorage), "Days of storage", QValueType.Real, QUnitCategoryID.DurationDays)]
            public const string DaysStorage = "DaysStorage";
            [QValueDefinition(nameof(StorageCapacity), "Storage capacity", QValueType.Real, QUnitCategoryID.OilVolume)]
            public const string StorageCapacity = "StorageCapacity";
            [QValueDefinition(nameof(FlexiblePipeline), "Flexible pipeline", QValueType.Boolean)]
            public const string FlexiblePipeline = "FlexiblePipeline";
            [QValueDefinition(nameof(FlexibleDiameter), "Flexible pipeline diameter", QValueType.Real, QUnitCategoryID.PipelineDiameter)]
            public const string FlexibleDiameter = "FlexibleDiameter";
            [QValueDefinition(nameof(DistanceToProductionFacility), "Distance to production facility", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string DistanceToProductionFacility = "DistanceToProductionFacility";
            [QValueDefinition(nameof(NumberMooringTerminations), "Number of mooring terminations", QValueType.Real)]
            public const string NumberMooringTerminations = "NumberMooringTerminations";
            [QValueDefinition(nameof(MarineTransportMethod), "Marine transport method", typeof(SubstructureTransportMethod))]
            public const string MarineTransportMethod = "MarineTransportMethod";
            [QValueDefinition(nameof(MarineTransportDistance), "Marine transport distance", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string MarineTransportDistance = "MarineTransportDistance";
        }

        /// <summary>
        /// These are the keys of the cost lines. CreateCostValues builds lines under these names
        /// and Init attaches callbacks to the same names, so both must use these constants.
        /// </summary>
        private static class CostValue
        {
            internal const string Materials = "Materials";
            internal const string MatBuoy = "MatBuoy";
            internal const string MatMooring = "MatMooring";
            internal const string Fabrication = "Fabrication";
            internal const string FabBuoy = "FabBuoy";
            internal const string Installation = "Installation";
            internal const string InstMooring = "InstMooring";
        }

        /// <summary>Shuttle tanker classes and their cargo in barrels.</summary>
        private static readonly (string Name, double Cargo_bbl)[] ShuttleTankers =
        {
            ("Panamax", 350000), ("Aframax", 650000), ("Suezmax", 1000000), ("VLCC", 2000000)
        };

        /// <summary>Flexible pipeline sizes offered, in inches.</summary>
        private static readonly double[] FlexibleDiameters_in = { 6, 8, 10, 12, 14, 16, 20 };

        /// <summary>
        /// Holds the cost line tree and the callbacks for each line; IQCostEngine.Calculate hands
        /// all costing to it.
        /// </summary>
        private readonly CostValueHandler _costValueHandler = new CostValueHandler();
        /// <summary>
        /// Created in Init with a reference to this component. The mooring calculation, the scrap
        /// weight and the cost callbacks all read mooring values through this one object.
        /// </summary>
        private OffLoadMooringAdapter _mooringAdapter;

        public OffshoreLoading(string DisplayName)
            : base(DisplayName)
        {
            Init();
        }

        public OffshoreLoading(string DisplayName, string ID)
            : base(DisplayName, ID)
        {
            Init();
        }

        /// <summary>
        /// Shared by both constructors, and its order matters. The properties must exist before the
        /// loading type is parsed into them and before the mooring adapter is built over this
        /// component. The cost lines must be created before callbacks are attached to their keys.
        /// </summary>
        private void Init()
        {
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            // Adds the mooring inputs and results to the same property set, so the mooring
            // calculation and Recalculate find them by their MooringPropertyName keys.
            _qPropTE.CreatePropertiesFromAttributes(typeof(MooringPropertyName));
            // The default type is stored as its English text, "CALM". HasTanker and BuoySteelTe
            // parse this text back, and they throw if it matches no type.
            _qPropTE[PropertyName.LoadingType].Parse(LoadingTypeStringEn(LoadingType.CALM));
            _mooringAdapter = new OffLoadMooringAdapter(this);

            // ResetQCostValues is given CreateCostValues so that it can build the line tree.
            _costValueHandler.ResetQCostValues(this, CreateCostValues);
            // Quantity callbacks work in tonnes or days and convert to whatever unit the cost line
            // asks for. Buoy steel feeds both the materials line and the fabrication line.
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatBuoy, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, BuoySteelTe()));
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatMooring, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, _mooringAdapter.MooringWeight_tonnes));
            _costValueHandler.AddCostQuantityCalculations(CostValue.FabBuoy, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, BuoySteelTe()));
            // Installation days come from a new MooringCalc over the shared adapter at each
            // costing.
            _costValueHandler.AddCostQuantityCalculations(CostValue.InstMooring, a => CoreUnitDatabase.Convert(QUnitCategoryID.DurationDays, QUnitID.Time_Days, a.RequiredUnit, new MooringCalc(Name, _mooringAdapter).GetInstallationDuration_days));
            // Rate callbacks fetch each unit rate from the cost database already in the line's
            // required unit. Buoy and mooring materials share one structure material rate, and
            // mooring installation is priced per vessel day.
            _costValueHandler.AddCostUnitRateCalculations(CostValue.MatBuoy, a => CostDatabase.GetItem(CostDataItems.MaterialUnitRateStructure, a.RequiredUnit));
            _costValueHandler.AddCostUnitRateCalculations(CostValue.MatMooring, a => CostDatabase.GetItem(CostDataItems.MaterialUnitRateStructure, a.RequiredUnit));
            _costValueHandler.AddCostUnitRateCalculations(CostValue.FabBuoy, a => CostDatabase.StructureFabricationRate(a.RequiredUnit));
            _costValueHandler.AddCostUnitRateCalculations(CostValue.InstMooring, a => CostDatabase.GetItem(CostDataItems.UnitRateSemisubAhtsPerDay, a.RequiredUnit));
            // Contingency is a percentage from the project contingency settings, not a quantity
            // times a rate.
            _costValueHandler.AddCostPercentageCalculations(StructureCostSheet.Contingency, a => ProjectContingency().Calculate(CostDatabase, CostDataItems.Contingency));
        }

        /// <summary>
        /// Each line gets its unit category here, and that category fixes the RequiredUnit the
        /// callbacks in Init convert to.
        /// </summary>
        private void CreateCostValues()
        {
            QCostValue subTotal = _qcvalRoot.AddSubTotalAndContingency();
            subTotal.AddGroup(CostValue.Materials, "Materials",
                (CostValue.MatBuoy, "Buoy structure", QUnitCategoryID.MassLarge),
                (CostValue.MatMooring, "Mooring", QUnitCategoryID.MassLarge));
            subTotal.AddGroup(CostValue.Fabrication, "Fabrication",
                (CostValue.FabBuoy, "Buoy structure", QUnitCategoryID.MassLarge));
            subTotal.AddGroup(CostValue.Installation, "Installation",
                (CostValue.InstMooring, "Mooring installation vessel", QUnitCategoryID.DurationDays));
        }

        /// <summary>
        /// Source of the site and production data; the technical calculation installs a
        /// DefaultOffshoreLoadingAdapter while this is null.
        /// </summary>
        public IOffshoreLoadingAdapter Adapter { get; set; }

        public ICompDecommValuesAdapter DecommAdapter { get; set; }

        public IMooringAdapter MoorAdapter => _mooringAdapter;

        public QCostValue RootCostValue => _qcvalRoot;

        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOffshore;

        /// <summary>
        /// Buoy steel: a CALM buoy 300 te, a SALM 600 te and a loading platform 1500 te, each plus
        /// 2 te per metre of water depth for the riser or column.
        /// </summary>
        private double BuoySteelTe()
        {
            double baseWeight;
            // The stored type text is parsed back to the enum. Text that matches no type throws
            // ArgumentOutOfRangeException here.
            switch (LoadingTypeID(_qPropTE[PropertyName.LoadingType].ToString()))
            {
                case LoadingType.SALM:
                case LoadingType.SALMWithTanker: baseWeight = 600.0; break;
                case LoadingType.FLP: baseWeight = 1500.0; break;
                // CALM and CALM with tanker both fall here, so a tanker variant weighs the same as
                // its plain buoy.
                default: baseWeight = 300.0; break;
            }
            // Depth is read in metres whatever unit it holds. For example, a SALM in 100 m of
            // water gives 600 + 2 × 100 = 800 te.
            return baseWeight + 2.0 * _qPropTE[PropertyName.WaterDepth].ToDouble(QUnitID.Length_Metres);
        }

        /// <summary>
        /// The scrap weight adds the buoy steel to the mooring weight held by the mooring adapter.
        /// </summary>
        public double ScrapSteelWeightTe() => BuoySteelTe() + _mooringAdapter.MooringWeight_tonnes;

        #region User interface lists

        /// <summary>
        /// These are the exact texts stored in the loading type property; a value outside the five
        /// throws.
        /// </summary>
        public static string LoadingTypeStringEn(LoadingType type)
        {
            switch (type)
            {
                case LoadingType.CALM: return "CALM";
                case LoadingType.SALM: return "SALM";
                case LoadingType.FLP: return "FLP";
                case LoadingType.CALMWithTanker: return "CALM with tanker";
                case LoadingType.SALMWithTanker: return "SALM with tanker";
                default: throw new ArgumentOutOfRangeException(nameof(type), type, "Unknown offshore loading type.");
            }
        }

        /// <summary>
        /// Searches every enum value for an exact, case-sensitive match of the text. For example,
        /// "SALM with tanker" gives SALMWithTanker.
        /// </summary>
        public static LoadingType LoadingTypeID(string typeEn)
        {
            foreach (LoadingType type in Enum.GetValues(typeof(LoadingType)))
            {
                if (LoadingTypeStringEn(type) == typeEn)
                {
                    return type;
                }
            }
            throw new ArgumentOutOfRangeException(nameof(typeEn), typeEn, "Unknown offshore loading type.");
        }

        /// <summary>
        /// Loading types keyed by their specific type; the variants with a storage tanker are
        /// listed only when asked for.
        /// </summary>
        public static ListDictionary UITypes(bool withTankerVariants)
        {
            // Keys are SpecificType numbers, not LoadingType values, while the labels are the
            // texts LoadingTypeStringEn produces.
            var types = new ListDictionary
            {
                { (int)SpecificType.CALM, LoadingTypeStringEn(LoadingType.CALM) },
                { (int)SpecificType.SALM, LoadingTypeStringEn(LoadingType.SALM) },
                { (int)SpecificType.FLP, LoadingTypeStringEn(LoadingType.FLP) },
            };
            if (withTankerVariants)
            {
                types.Add((int)SpecificType.CALMWithTanker, LoadingTypeStringEn(LoadingType.CALMWithTanker));
                types.Add((int)SpecificType.SALMWithTanker, LoadingTypeStringEn(LoadingType.SALMWithTanker));
            }
            return types;
        }

        /// <summary>
        /// Scans the full list, tanker variants included, so all five texts map to a SpecificType;
        /// any other text throws.
        /// </summary>
        public static SpecificType TypeID(string typeEn)
        {
            foreach (System.Collections.DictionaryEntry entry in UITypes(true))
            {
                if ((string)entry.Value == typeEn)
                {
                    return (SpecificType)(int)entry.Key;
                }
            }
            throw new ArgumentOutOfRangeException(nameof(typeEn), typeEn, "Unknown offshore loading type.");
        }

        /// <summary>
        /// Keys are the positions 0 to 3 in ShuttleTankers, Panamax first. Only the names are
        /// listed, not the cargo sizes.
        /// </summary>
        public static ListDictionary UIShuttleTankers()
        {
            var tankers = new ListDictionary();
            for (int i = 0; i < ShuttleTankers.Length; i++)
            {
                tankers.Add(i, ShuttleTankers[i].Name);
            }
            return tankers;
        }

        /// <summary>Flexible pipeline sizes, keyed and labelled in the unit asked for.</summary>
        public static ListDictionary UIFlexiblePipelineDiameters(QUnitID unit)
        {
            // Each size is converted from inches to the requested unit, and the converted number
            // serves as both key and label, formatted to at most three decimals. In millimetres,
            // for example, 6 in becomes key 152.4 with label "152.4".
            var diameters = new ListDictionary();
            foreach (double inches in FlexibleDiameters_in)
            {
                double value = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Inches, unit, inches);
                diameters.Add(value, value.ToString("0.###"));
            }
            return diameters;
        }

        public ListDictionary UIMooringLineTypes() => new MooringCalc(Name, _mooringAdapter).UIMoorLines();

        /// <summary>
        /// Chain sizes are listed in the unit the SizeOfChain property currently holds.
        /// </summary>
        public ListDictionary UIMooringChainSizes() =>
            new MooringCalc(Name, _mooringAdapter).UIChainSizes(_qPropTE[MooringPropertyName.SizeOfChain].QUnit.ID);

        #endregion

        #region IQTechnicalEngine Members

        /// <summary>
        /// Runs in a fixed order: values given through Default first, then the adapter's values
        /// through Set, then StorageRequired from the loading type. CalculateStorage must follow,
        /// because it reads StorageRequired, ExportRate and DaysStorage; the mooring calculation
        /// runs last.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            // A default adapter installed here is kept, so later calculations reuse it.
            if (Adapter == null)
            {
                Adapter = new DefaultOffshoreLoadingAdapter();
            }
            _qPropTE.Default(PropertyName.ShuttleTanker, q => q.Parse(1));
            _qPropTE.Default(PropertyName.NumberMooringTerminations, q => q.Parse(0.0));
            _qPropTE.Default(PropertyName.MarineTransportMethod, q => q.Parse((int)SubstructureTransportMethod.CargoBargeTow));
            _qPropTE.Default(PropertyName.MarineTransportDistance, q => q.Parse(0.0, QUnitID.Length_Kilometres));
            _qPropTE.Default(PropertyName.FlexibleDiameter, q => q.Parse(12.0, QUnitID.Length_Inches));
            _qPropTE.Default(MooringPropertyName.EnvCond, q => q.Parse(Offshore.Environment.ConditionsTypeStringEn(Offshore.Environment.Conditions.Moderate)));
            // These five values are passed from the adapter on every calculation, each in the unit
            // the adapter reports. Export rate, for example, is in thousand barrels a day.
            _qPropTE.Set(PropertyName.WaterDepth, q => q.Parse(Adapter.WaterDepth_m, QUnitID.Length_Metres));
            _qPropTE.Set(PropertyName.ExportRate, q => q.Parse(Adapter.OilProdDesignRate_Mbbl_per_day, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day));
            _qPropTE.Set(PropertyName.DaysStorage, q => q.Parse(Adapter.DaysStorage, QUnitID.Time_Days));
            _qPropTE.Set(PropertyName.FlexiblePipeline, q => q.Parse(Adapter.HasFlexiblePipeline));
            _qPropTE.Set(PropertyName.DistanceToProductionFacility, q => q.Parse(Adapter.DistanceToPlatform_metres, QUnitID.Length_Metres));
            // Storage is required exactly when the loading type is one of the two tanker variants.
            _qPropTE.Set(PropertyName.StorageRequired, q => q.Parse(HasTanker));
            CalculateStorage();
            // Runs after WaterDepth and the mooring defaults are set; Recalculate also reruns it
            // when any of these change.
            CalculateMooring();
        }

        QProperties IQTechnicalEngine.Properties
        {
            get => _qPropTE;
            set => _qPropTE = value;
        }

        /// <summary>
        /// True for CALM with tanker and SALM with tanker. Parsing the stored text throws if it
        /// matches no type.
        /// </summary>
        private bool HasTanker
        {
            get
            {
                var type = LoadingTypeID(_qPropTE[PropertyName.LoadingType].ToString());
                return type == LoadingType.CALMWithTanker || type == LoadingType.SALMWithTanker;
            }
        }

        /// <summary>Storage holds the export rate for the days of storage; nothing when no storage is required.</summary>
        private QValueList CalculateStorage()
        {
            var list = new QValueList();
            // Capacity in barrels is the export rate in barrels a day times the days of storage.
            // For example, 50 thousand bbl/d over 5 days gives 50,000 × 5 = 250,000 bbl; the
            // capacity is 0 whenever StorageRequired is false.
            double capacity_bbl = _qPropTE[PropertyName.StorageRequired].ToBoolean()
                ? _qPropTE[PropertyName.ExportRate].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day) * _qPropTE[PropertyName.DaysStorage].ToDouble(QUnitID.Time_Days)
                : 0.0;
            list.Append(_qPropTE.Set(PropertyName.StorageCapacity, q => q.Parse(capacity_bbl, QUnitID.Liquid_volume_Oil_barrels)));
            return list;
        }

        /// <summary>
        /// Runs a new MooringCalc as a technical engine over the shared adapter, so no result is
        /// copied back here.
        /// </summary>
        private QValueList CalculateMooring()
        {
            ((IQTechnicalEngine)new MooringCalc(Name, _mooringAdapter)).Calculate();
            // Returns the mooring values the calculation sets (number of lines, chain size, chain
            // length and anchor type) so the caller can refresh them.
            return new QValueList(new[] { _mooringAdapter.NumberOfLines, _mooringAdapter.SizeOfChain, _mooringAdapter.MooringLine_ChainLength, _mooringAdapter.AnchorType });
        }

        #endregion

        #region IRecalculable Members

        /// <summary>
        /// Returns the values touched by a change so the caller can refresh them.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            switch (ValueToRecalculate.Name)
            {
                // A new loading type can switch storage on or off. The storage flag, the capacity
                // and the mooring are redone in that order, since the capacity reads the flag.
                case PropertyName.LoadingType:
                    var list = new QValueList();
                    list.Append(_qPropTE.Set(PropertyName.StorageRequired, q => q.Parse(HasTanker)));
                    list.Append(CalculateStorage());
                    list.Append(CalculateMooring());
                    return list;
                case PropertyName.StorageRequired:
                case PropertyName.ExportRate:
                case PropertyName.DaysStorage:
                    return CalculateStorage();
                // Water depth and the mooring inputs rerun only the mooring calculation.
                case PropertyName.WaterDepth:
                case MooringPropertyName.EnvCond:
                case MooringPropertyName.SoilCond:
                case MooringPropertyName.WaveHeight:
                case MooringPropertyName.WindSpeed:
                case MooringPropertyName.TidalCurrent:
                case MooringPropertyName.MooringType:
                    return CalculateMooring();
            }
            // Returns null, not an empty list, for every other value.
            return null;
        }

        #endregion

        #region IQCostEngine Members

        /// <summary>
        /// All costing goes through the handler that holds the quantity, rate and percentage
        /// callbacks registered in Init.
        /// </summary>
        void IQCostEngine.Calculate() => _costValueHandler.CostComponent();

        QCostValue IQCostEngine.RootCostValue
        {
            get => _qcvalRoot;
            set => _qcvalRoot = value;
        }

        #endregion
    }
}
