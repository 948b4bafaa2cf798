/*
 * Sizes a floating cylindrical hull and prices it. The technical pass seeds defaults and copies
 * water depth, production, hose rate and topsides weight from Adapter when one is set. It then
 * sizes storage, hull steel and mooring in that order, because the hull weight needs the storage
 * capacity. The mooring adapter reads water depth and topsides weight through the property names
 * it was given, and holds the mooring weight the cost sheet prices. Recalculate reruns only the
 * steps that depend on an edited value. The cost pass prices the stored weights, so it sees
 * whatever the last technical pass left.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Factory;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Cylindrical floating production and storage hull. The storage holds the production for the
    /// storage duration; the hull steel follows from the storage and the topsides it carries, the
    /// mooring from the mooring calculation.
    /// </summary>
    public class CylindricalHull : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IRecalculable, IComponentSubstructure
    {
        public static class PropertyName
        {
            [QValueDefinition(nameof(ProductionRate), "Production rate", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow)]
            public const string ProductionRate = nameof(ProductionRate);
            [QValueDefinition(nameof(StorageDuration), "Storage duration", QValueType.Real, QUnitCategoryID.DurationDays)]
            public const string StorageDuration = nameof(StorageDuration);
            [QValueDefinition(nameof(StorageCapacity), "Storage capacity", QValueType.Real, QUnitCategoryID.OilVolume)]
            public const string StorageCapacity = nameof(StorageCapacity);
            [QValueDefinition(nameof(OffloadingHoseRate), "Offloading hose rate", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow)]
            public const string OffloadingHoseRate = nameof(OffloadingHoseRate);
            [QValueDefinition(nameof(TopsidesOperatingWeight), "Topsides operating weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            public const string TopsidesOperatingWeight = nameof(TopsidesOperatingWeight);
            [QValueDefinition(nameof(HullWeight), "Hull weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            public const string HullWeight = nameof(HullWeight);
            [QValueDefinition(nameof(InstallationSiteDistance), "Distance to installation site", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string InstallationSiteDistance = nameof(InstallationSiteDistance);
            [QValueDefinition(nameof(WaterDepth), "Water depth", QValueType.Real, QUnitCategoryID.LengthMarine)]
            public const string WaterDepth = nameof(WaterDepth);
            [QValueDefinition(nameof(MarineTransportMethod), "Marine transport method", typeof(SubstructureTransportMethod))]
            public const string MarineTransportMethod = nameof(MarineTransportMethod);
            [QValueDefinition(nameof(MarineTransportDistance), "Marine transport distance", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string MarineTransportDistance = nameof(MarineTransportDistance);
        }

        /// <summary>
        /// Line names on the cost sheet. Init registers each quantity and rate calculation against
        /// one of them, so a renamed line loses its calculation.
        /// </summary>
        private static class CostValue
        {
            internal const string Materials = "Materials";
            internal const string MatHull = "MatHull";
            internal const string MatMooring = "MatMooring";
            internal const string Fabrication = "Fabrication";
            internal const string FabHull = "FabHull";
        }

        /// <summary>
        /// Holds the cost tree's quantity, unit rate and percentage rules. IQCostEngine.Calculate
        /// runs them through CostComponent.
        /// </summary>
        private readonly CostValueHandler _costValueHandler = new CostValueHandler();
        /// <summary>
        /// Created in Init once the mooring properties exist. MooringAdapter exposes it, and
        /// CalculateMooring hands it to MooringCalc.
        /// </summary>
        private FloaterMooringAdapter _mooringAdapter;

        public CylindricalHull(string DisplayName)
            : base(DisplayName)
        {
            Init();
        }

        public CylindricalHull(string DisplayName, string ID)
            : base(DisplayName, ID)
        {
            Init();
        }

        /// <summary>
        /// Both constructors run this. The properties come first because the mooring adapter is
        /// bound to the water depth and topsides weight properties by name. The cost tree is reset
        /// before any line calculation is registered against its line names.
        /// </summary>
        private void Init()
        {
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            _qPropTE.CreatePropertiesFromAttributes(typeof(MooringPropertyName));
            _mooringAdapter = new FloaterMooringAdapter(_qPropTE, MooringCalc.MooringVesselTypes.CylindricalHull, PropertyName.WaterDepth, PropertyName.TopsidesOperatingWeight);

            _costValueHandler.ResetQCostValues(this, CreateCostValues);
            // Quantities are worked in tonnes and converted to whatever mass unit the cost line
            // asks for. The hull material line and the hull fabrication line both take the hull
            // weight.
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatHull, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, ScrapMaterialWeight_te));
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatMooring, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, _mooringAdapter.MooringWeight_tonnes));
            _costValueHandler.AddCostQuantityCalculations(CostValue.FabHull, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, ScrapMaterialWeight_te));
            _costValueHandler.AddCostUnitRateCalculations(CostValue.MatHull, a => CostDatabase.GetItem(CostDataItems.MaterialUnitRateStructure, a.RequiredUnit));
            _costValueHandler.AddCostUnitRateCalculations(CostValue.MatMooring, a => CostDatabase.GetItem(CostDataItems.MaterialUnitRateStructure, a.RequiredUnit));
            // Both material lines use the structure material rate, while fabrication uses the
            // structure fabrication rate.
            _costValueHandler.AddCostUnitRateCalculations(CostValue.FabHull, a => CostDatabase.StructureFabricationRate(a.RequiredUnit));
            // The contingency percentage is the project's contingency worked against the cost
            // database's contingency item.
            _costValueHandler.AddCostPercentageCalculations(StructureCostSheet.Contingency, a => ProjectContingency().Calculate(CostDatabase, CostDataItems.Contingency));
        }

        private void CreateCostValues()
        {
            // Both groups hang below the subtotal returned here, and every line in them carries a
            // mass quantity.
            QCostValue subTotal = _qcvalRoot.AddSubTotalAndContingency();
            subTotal.AddGroup(CostValue.Materials, "Materials",
                (CostValue.MatHull, "Hull structure", QUnitCategoryID.MassLarge),
                (CostValue.MatMooring, "Mooring", QUnitCategoryID.MassLarge));
            subTotal.AddGroup(CostValue.Fabrication, "Fabrication",
                (CostValue.FabHull, "Hull structure", QUnitCategoryID.MassLarge));
        }

        /// <summary>
        /// Source of the externally driven inputs. When it is null, Calculate leaves water depth,
        /// production, hose rate and topsides weight as they are stored.
        /// </summary>
        public ICylindricalHullAdapter Adapter { get; set; }

        public ICompDecommValuesAdapter DecommAdapter { get; set; }

        public IMooringAdapter MooringAdapter => _mooringAdapter;

        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOffshore;

        /// <summary>
        /// An unset hull weight counts as zero tonnes, so costing before any technical pass gives
        /// zero hull quantities.
        /// </summary>
        public double ScrapMaterialWeight_te => _qPropTE[PropertyName.HullWeight].IsNull ? 0.0 : _qPropTE[PropertyName.HullWeight].ToDouble(QUnitID.Mass_Tonnes);

        public double ScrapMaterialUnitRate_te => CostDatabase.GetItem(DataItem.ConstructionRateSteelScrap1, QUnitID.Mass_Tonnes);

        #region IComponentSubstructure Members

        /// <summary>
        /// Storage exists only when the stored capacity is above zero, so a zero production rate or
        /// zero storage days gives none.
        /// </summary>
        public bool HasStorage() => _qPropTE[PropertyName.StorageCapacity].ToDouble(QUnitID.Liquid_volume_Oil_barrels) > 0.0;
        public double WaterDepthM() => _qPropTE[PropertyName.WaterDepth].ToDouble(QUnitID.Length_Metres);
        public bool IsFixed() => false;
        public bool IsFloater() => true;
        public QFieldDevComponent Topside() => GetSuperStructure();

        #endregion

        #region IQTechnicalEngine Members

        void IQTechnicalEngine.Calculate()
        {
            // Seeds seven days of storage, wet tow, zero transport and installation distances, and
            // a moderate environment for the mooring.
            _qPropTE.Default(PropertyName.StorageDuration, q => q.Parse(7.0, QUnitID.Time_Days));
            _qPropTE.Default(PropertyName.InstallationSiteDistance, q => q.Parse(0.0, QUnitID.Length_Kilometres));
            _qPropTE.Default(PropertyName.MarineTransportMethod, q => q.Parse((int)SubstructureTransportMethod.WetTow));
            _qPropTE.Default(PropertyName.MarineTransportDistance, q => q.Parse(0.0, QUnitID.Length_Kilometres));
            _qPropTE.Default(MooringPropertyName.EnvCond, q => q.Parse(Offshore.Environment.ConditionsTypeStringEn(Offshore.Environment.Conditions.Moderate)));
            if (Adapter != null)
            {
                // Adapter values are written on every pass, in the adapter's units: metres,
                // thousand barrels per day and tonnes.
                _qPropTE.Set(PropertyName.WaterDepth, q => q.Parse(Adapter.WaterDepth_m, QUnitID.Length_Metres));
                _qPropTE.Set(PropertyName.ProductionRate, q => q.Parse(Adapter.ProductionRate_Mbbld, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day));
                _qPropTE.Set(PropertyName.OffloadingHoseRate, q => q.Parse(Adapter.OffloadingHoseRate_Mbbld, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day));
                _qPropTE.Set(PropertyName.TopsidesOperatingWeight, q => q.Parse(Adapter.TopsidesOperatingWeight_te, QUnitID.Mass_Tonnes));
            }
            // Storage runs before mooring. CalculateStorage also refreshes the hull weight, and
            // the mooring is worked only after every input is in place.
            CalculateStorage();
            CalculateMooring();
        }

        QProperties IQTechnicalEngine.Properties
        {
            get => _qPropTE;
            set => _qPropTE = value;
        }

        /// <summary>The storage holds the production for the storage duration; the hull weight follows.</summary>
        private QValueList CalculateStorage()
        {
            // Example: 100,000 bbl/d held for 7 days gives a capacity of 700,000 bbl.
            double capacity_bbl = _qPropTE[PropertyName.ProductionRate].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day)
                                  * _qPropTE[PropertyName.StorageDuration].ToDouble(QUnitID.Time_Days);
            var list = new QValueList(_qPropTE.Set(PropertyName.StorageCapacity, q => q.Parse(capacity_bbl, QUnitID.Liquid_volume_Oil_barrels)));
            // The hull weight is appended so that a Recalculate caller receives both changed
            // values.
            list.Append(CalculateHullWeight());
            return list;
        }

        /// <summary>Hull steel: 8000 te, plus 0.012 te per barrel stored and 0.5 te per tonne of topsides.</summary>
        private QValueList CalculateHullWeight()
        {
            // Example: 700,000 bbl of storage and 20,000 te of topsides give 8000 + 8400 + 10,000
            // = 26,400 te. An unset topsides weight adds nothing.
            double hull_te = 8000.0
                             + 0.012 * _qPropTE[PropertyName.StorageCapacity].ToDouble(QUnitID.Liquid_volume_Oil_barrels)
                             + 0.5 * (_qPropTE[PropertyName.TopsidesOperatingWeight].IsNull ? 0.0 : _qPropTE[PropertyName.TopsidesOperatingWeight].ToDouble(QUnitID.Mass_Tonnes));
            return new QValueList(_qPropTE.Set(PropertyName.HullWeight, q => q.Parse(hull_te, QUnitID.Mass_Tonnes)));
        }

        private QValueList CalculateMooring()
        {
            ((IQTechnicalEngine)new MooringCalc(Name, _mooringAdapter)).Calculate();
            // MooringCalc writes its results through the adapter. The adapter's line count, chain
            // size, chain length and anchor type are returned as the changed values.
            return new QValueList(new[] { _mooringAdapter.NumberOfLines, _mooringAdapter.SizeOfChain, _mooringAdapter.MooringLine_ChainLength, _mooringAdapter.AnchorType });
        }

        #endregion

        #region IRecalculable Members

        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            // Each edit reruns only what depends on it. An edited capacity skips the storage step,
            // so the capacity the user entered is kept.
            switch (ValueToRecalculate.Name)
            {
                case PropertyName.ProductionRate:
                case PropertyName.StorageDuration:
                    return CalculateStorage();
                case PropertyName.StorageCapacity:
                    return CalculateHullWeight();
                // Topsides weight feeds both the hull steel and the mooring, so both are
                // refreshed.
                case PropertyName.TopsidesOperatingWeight:
                    var list = CalculateHullWeight();
                    list.Append(CalculateMooring());
                    return list;
                case PropertyName.WaterDepth:
                case MooringPropertyName.MooringType:
                case MooringPropertyName.SoilCond:
                case MooringPropertyName.EnvCond:
                case MooringPropertyName.WaveHeight:
                case MooringPropertyName.WindSpeed:
                case MooringPropertyName.TidalCurrent:
                    return CalculateMooring();
            }
            // Any other value triggers no recalculation here, and the caller gets null.
            return null;
        }

        #endregion

        #region IQCostEngine Members

        /// <summary>
        /// Runs the registered quantity, rate and percentage rules over the cost tree. It does not
        /// rerun the technical pass.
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
