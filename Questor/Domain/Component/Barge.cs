/*
 * Sizes a moored production barge and prices its hull and mooring. The technical calculation fills
 * default inputs and copies water depth, topsides weight and production rate from the adapter when
 * one is set. It then derives the storage volume, picks the barge size from the size table, and
 * runs the mooring calculation through a mooring adapter that works on the same property set. The
 * cost calculation runs quantity and rate lambdas registered in Init, which read the hull steel of
 * the chosen size and the mooring weight. Recalculate reruns only the steps that depend on the
 * changed property, and storage always comes before size because the size reads the storage
 * volume.
 */
using System;
using System.Collections.Specialized;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Factory;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Moored production barge, with or without oil storage. The barge size is the smallest that
    /// carries the topsides and holds the storage asked for; the hull steel follows from the size,
    /// the mooring from the mooring calculation.
    /// </summary>
    public class Barge : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IRecalculable, IComponentSubstructure
    {
        /// <summary>
        /// The values 1 to 3 match the Sizes table at index value minus one, and the BargeType
        /// property stores this number.
        /// </summary>
        public enum BargeSize { Small = 1, Medium, Large }

        /// <summary>Deck capacity (te), storage (bbl) and hull steel (te) of each size, index = size - 1.</summary>
        private static readonly (double Deck_te, double Storage_bbl, double Hull_te)[] Sizes =
        {
            (2000, 0, 3000), (5000, 300000, 6000), (10000, 600000, 10000)
        };

        /// <summary>
        /// Each constant is the key of a property, and its attribute gives the label, value type
        /// and unit category that InitCapexPropertiesFromAttributes uses to create the property.
        /// </summary>
        public static class PropertyName
        {
            [QValueDefinition(nameof(BargeType), "Barge type", typeof(BargeSize))]
            public const string BargeType = "BargeType";
            [QValueDefinition(nameof(WaterDepth), "Water depth", QValueType.Real, QUnitCategoryID.LengthMarine)]
            public const string WaterDepth = "WaterDepth";
            [QValueDefinition(nameof(TopsidesWeight), "Topsides operating weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            public const string TopsidesWeight = "TopsidesWeight";
            [QValueDefinition(nameof(StorageRequired), "Storage required", QValueType.Boolean)]
            public const string StorageRequired = "StorageRequired";
            [QValueDefinition(nameof(ProductionRate), "Production rate", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow)]
            public const string ProductionRate = "ProductionRate";
            [QValueDefinition(nameof(DaysOfStorage), "Days of storage", QValueType.Real, QUnitCategoryID.DurationDays)]
            public const string DaysOfStorage = "DaysOfStorage";
            [QValueDefinition(nameof(StorageVolume), "Storage volume", QValueType.Real, QUnitCategoryID.OilVolume)]
            public const string StorageVolume = "StorageVolume";
            [QValueDefinition(nameof(MarineTransportMethod), "Marine transport method", typeof(SubstructureTransportMethod))]
            public const string MarineTransportMethod = "MarineTransportMethod";
            [QValueDefinition(nameof(MarineTransportDistance), "Marine transport distance", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string MarineTransportDistance = "MarineTransportDistance";
        }

        /// <summary>
        /// These keys name the cost values built in CreateCostValues and the quantity and rate
        /// calculations registered in Init, so the two sets must use the same strings.
        /// </summary>
        private static class CostValue
        {
            internal const string Materials = "Materials";
            internal const string MatHull = "MatHull";
            internal const string MatMooring = "MatMooring";
            internal const string Fabrication = "Fabrication";
            internal const string FabHull = "FabHull";
        }

        private readonly CostValueHandler _costValueHandler = new CostValueHandler();
        /// <summary>
        /// Created in Init over _qPropTE, so mooring results land in the barge's own properties.
        /// </summary>
        private FloaterMooringAdapter _mooringAdapter;

        public Barge(string DisplayName)
            : base(DisplayName)
        {
            Init();
        }

        public Barge(string DisplayName, string ID)
            : base(DisplayName, ID)
        {
            Init();
        }

        private void Init()
        {
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            // The mooring properties are created on the same property set before the adapter is
            // built, so the adapter and Recalculate can find them by name.
            _qPropTE.CreatePropertiesFromAttributes(typeof(MooringPropertyName));
            _mooringAdapter = new FloaterMooringAdapter(_qPropTE, MooringCalc.MooringVesselTypes.Barge, PropertyName.WaterDepth, PropertyName.TopsidesWeight);

            _costValueHandler.ResetQCostValues(this, CreateCostValues);
            // Each lambda runs when costs are calculated, so it reads the barge size and mooring
            // weight current at that time. The tonnes are converted to whatever unit the cost
            // value asks for.
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatHull, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, HullSteelTe()));
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatMooring, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, _mooringAdapter.MooringWeight_tonnes));
            // The same hull steel tonnage drives both the material and the fabrication line.
            _costValueHandler.AddCostQuantityCalculations(CostValue.FabHull, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, HullSteelTe()));
            _costValueHandler.AddCostUnitRateCalculations(CostValue.MatHull, a => CostDatabase.GetItem(CostDataItems.MaterialUnitRateStructure, a.RequiredUnit));
            _costValueHandler.AddCostUnitRateCalculations(CostValue.MatMooring, a => CostDatabase.GetItem(CostDataItems.MaterialUnitRateStructure, a.RequiredUnit));
            _costValueHandler.AddCostUnitRateCalculations(CostValue.FabHull, a => CostDatabase.StructureFabricationRate(a.RequiredUnit));
            // Contingency is a percentage from the project contingency settings, applied to the
            // subtotal.
            _costValueHandler.AddCostPercentageCalculations(StructureCostSheet.Contingency, a => ProjectContingency().Calculate(CostDatabase, CostDataItems.Contingency));
        }

        private void CreateCostValues()
        {
            // Materials holds hull and mooring, and Fabrication holds only the hull, both under
            // the subtotal that carries the contingency.
            QCostValue subTotal = _qcvalRoot.AddSubTotalAndContingency();
            subTotal.AddGroup(CostValue.Materials, "Materials",
                (CostValue.MatHull, "Hull structure", QUnitCategoryID.MassLarge),
                (CostValue.MatMooring, "Mooring", QUnitCategoryID.MassLarge));
            subTotal.AddGroup(CostValue.Fabrication, "Fabrication",
                (CostValue.FabHull, "Hull structure", QUnitCategoryID.MassLarge));
        }

        public IBargeAdapter Adapter { get; set; }

        public ICompDecommValuesAdapter DecommAdapter { get; set; }

        public IMooringAdapter MoorAdapter => _mooringAdapter;

        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOffshore;

        /// <summary>
        /// BargeType must hold 1 to 3. For example, 2 gives index 1, so 6000 te.
        /// </summary>
        private double HullSteelTe() => Sizes[_qPropTE[PropertyName.BargeType].ToInt() - 1].Hull_te;

        /// <summary>
        /// Hull plus mooring: a medium barge with 1500 te of mooring gives 7500 te.
        /// </summary>
        public double ScrapSteelWeightTe() => HullSteelTe() + _mooringAdapter.MooringWeight_tonnes;

        #region User interface lists

        /// <summary>The sizes on offer; a small barge has no storage, so it is left out when storage is required.</summary>
        public ListDictionary UITypes(bool storageRequired)
        {
            var types = new ListDictionary();
            // Keys are the size numbers and texts read like "Medium (5000 te deck)". When storage
            // is required, Small drops out because its storage is 0 bbl.
            foreach (BargeSize size in Enum.GetValues(typeof(BargeSize)))
            {
                var spec = Sizes[(int)size - 1];
                if (!storageRequired || spec.Storage_bbl > 0)
                {
                    types.Add((int)size, $"{size} ({spec.Deck_te:0} te deck)");
                }
            }
            return types;
        }

        /// <summary>
        /// A new MooringCalc is built over the shared adapter on each call, so the lists follow the
        /// current mooring inputs.
        /// </summary>
        public ListDictionary UIMooringLineTypes() => new MooringCalc(Name, _mooringAdapter).UIMoorLines();

        /// <summary>
        /// Chain sizes are listed in the unit that the SizeOfChain property currently uses.
        /// </summary>
        public ListDictionary UIMooringChainSizes() =>
            new MooringCalc(Name, _mooringAdapter).UIChainSizes(_qPropTE[MooringPropertyName.SizeOfChain].QUnit.ID);

        #endregion

        #region IComponentSubstructure Members

        bool IComponentSubstructure.HasStorage() => _qPropTE[PropertyName.StorageRequired].ToBoolean();
        double IComponentSubstructure.WaterDepthM() => _qPropTE[PropertyName.WaterDepth].ToDouble(QUnitID.Length_Metres);
        bool IComponentSubstructure.IsFixed() => false;
        bool IComponentSubstructure.IsFloater() => true;
        /// <summary>
        /// The topsides is the component above this one in the structure.
        /// </summary>
        QFieldDevComponent IComponentSubstructure.Topside() => GetSuperStructure();

        #endregion

        #region IQTechnicalEngine Members

        void IQTechnicalEngine.Calculate()
        {
            // The defaults are five days of storage, wet tow over 0 km and moderate environment
            // conditions.
            _qPropTE.Default(PropertyName.StorageRequired, q => q.Parse(false));
            _qPropTE.Default(PropertyName.DaysOfStorage, q => q.Parse(5.0, QUnitID.Time_Days));
            _qPropTE.Default(PropertyName.MarineTransportMethod, q => q.Parse((int)SubstructureTransportMethod.WetTow));
            _qPropTE.Default(PropertyName.MarineTransportDistance, q => q.Parse(0.0, QUnitID.Length_Kilometres));
            _qPropTE.Default(MooringPropertyName.EnvCond, q => q.Parse(Offshore.Environment.ConditionsTypeStringEn(Offshore.Environment.Conditions.Moderate)));
            // Without an adapter, water depth, topsides weight and production rate keep whatever
            // values the properties already hold.
            if (Adapter != null)
            {
                _qPropTE.Set(PropertyName.WaterDepth, q => q.Parse(Adapter.WaterDepth_m, QUnitID.Length_Metres));
                _qPropTE.Set(PropertyName.TopsidesWeight, q => q.Parse(Adapter.TopsidesOperatingWeightTe, QUnitID.Mass_Tonnes));
                _qPropTE.Set(PropertyName.ProductionRate, q => q.Parse(Adapter.OilProductionRate_bpd, QUnitID.Liquid_volume_flow_Barrels_per_day));
            }
            // CalculateStorage also sets the barge type, so the size is settled before the mooring
            // is calculated.
            CalculateStorage();
            CalculateMooring();
        }

        QProperties IQTechnicalEngine.Properties
        {
            get => _qPropTE;
            set => _qPropTE = value;
        }

        /// <summary>Storage holds the production for the days of storage, none when no storage is required; the barge size follows.</summary>
        private QValueList CalculateStorage()
        {
            // For example, 20000 bbl/d times 5 days gives 100000 bbl. Without storage the volume
            // is 0, and any size can hold that.
            double volume_bbl = _qPropTE[PropertyName.StorageRequired].ToBoolean()
                ? _qPropTE[PropertyName.ProductionRate].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day) * _qPropTE[PropertyName.DaysOfStorage].ToDouble(QUnitID.Time_Days)
                : 0.0;
            // The returned list gathers every property this step set, so callers can refresh them.
            var list = new QValueList(_qPropTE.Set(PropertyName.StorageVolume, q => q.Parse(volume_bbl, QUnitID.Liquid_volume_Oil_barrels)));
            list.Append(CalculateBargeType());
            return list;
        }

        /// <summary>The smallest size whose deck carries the topsides and whose tanks hold the storage; the largest when none does.</summary>
        private QValueList CalculateBargeType()
        {
            // A missing topsides weight counts as 0, and then storage alone decides the size.
            double topsides = _qPropTE[PropertyName.TopsidesWeight].IsNull ? 0.0 : _qPropTE[PropertyName.TopsidesWeight].ToDouble(QUnitID.Mass_Tonnes);
            double storage = _qPropTE[PropertyName.StorageVolume].ToDouble(QUnitID.Liquid_volume_Oil_barrels);
            // The search starts at the largest size, so when nothing fits the barge stays Large.
            int size = Sizes.Length;
            // The loop walks downward and each fitting size overwrites the last, so the smallest
            // fit wins. With 4000 te topsides and 100000 bbl, Large and Medium fit but Small's
            // 2000 te deck does not, so the result is 2.
            for (int i = Sizes.Length - 1; i >= 0; i--)
            {
                if (Sizes[i].Deck_te >= topsides && Sizes[i].Storage_bbl >= storage)
                {
                    size = i + 1;
                }
            }
            return new QValueList(_qPropTE.Set(PropertyName.BargeType, q => q.Parse(size)));
        }

        private QValueList CalculateMooring()
        {
            ((IQTechnicalEngine)new MooringCalc(Name, _mooringAdapter)).Calculate();
            // Returns the mooring results so callers can refresh line count, chain size, chain
            // length and anchor type.
            return new QValueList(new[] { _mooringAdapter.NumberOfLines, _mooringAdapter.SizeOfChain, _mooringAdapter.MooringLine_ChainLength, _mooringAdapter.AnchorType });
        }

        #endregion

        #region IRecalculable Members

        /// <summary>
        /// Returns the values changed by the property named, or null when no calculation depends on
        /// it.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            switch (ValueToRecalculate.Name)
            {
                case PropertyName.StorageRequired:
                case PropertyName.ProductionRate:
                case PropertyName.DaysOfStorage:
                    return CalculateStorage();
                // An edited size is recalculated from topsides and storage, so it goes back to the
                // smallest size that fits.
                case PropertyName.BargeType:
                case PropertyName.StorageVolume:
                    return CalculateBargeType();
                // Topsides weight affects both deck capacity and mooring, so both steps run.
                case PropertyName.TopsidesWeight:
                    var list = CalculateBargeType();
                    list.Append(CalculateMooring());
                    return list;
                case PropertyName.WaterDepth:
                case MooringPropertyName.EnvCond:
                case MooringPropertyName.SoilCond:
                case MooringPropertyName.WaveHeight:
                case MooringPropertyName.WindSpeed:
                case MooringPropertyName.TidalCurrent:
                case MooringPropertyName.MooringType:
                    return CalculateMooring();
            }
            return null;
        }

        #endregion

        #region IQCostEngine Members

        /// <summary>
        /// Runs the registered lambdas, which read BargeType and mooring weight as the technical
        /// calculation left them.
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
