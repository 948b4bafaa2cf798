/*
 * Sizes and prices a concrete gravity base. The technical pass copies water depth, topsides
 * weight, storage and the deck-mating choice from an adapter into the property set. The cost pass
 * turns those properties into tonnages and days, which the cost handler multiplies by unit rates
 * from the cost database. Concrete is never costed itself: it only drives the steel tonnage, which
 * is priced twice, once as material and once as fabrication. Init runs in each constructor, before
 * any calculation, because it creates the properties and registers every quantity and rate
 * callback.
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
    /// Concrete gravity base structure (multi-shaft caisson or monotower). Its concrete follows
    /// from the topsides it carries, the water depth and the oil stored in its cells; the steel
    /// (reinforcement, outfitting and conductors) from the concrete.
    /// </summary>
    public class GBS : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IRecalculable, IComponentSubstructure
    {
        /// <summary>The GBS type used when none is chosen.</summary>
        public const SpecificType GBSA = SpecificType.GBSConv;

        /// <summary>
        /// The property keys are class-level constants so the attribute arguments in PropertyName
        /// can use them; PropertyName republishes the same strings.
        /// </summary>
        public const string QType = "Type";
        public const string QWaterDepth = "WaterDepth";
        public const string QTopsideOperatingWeight = "TopsideOperatingWeight";
        public const string QStorageCapacity = "StorageCapacity";
        public const string QInshoreDeckMating = "InshoreDeckMating";
        public const string QConductors = "Conductors";

        public static class PropertyName
        {
            [QValueDefinition(QType, "GBS type", QValueType.Integer)]
            public const string Type = QType;
            [QValueDefinition(QWaterDepth, "Water depth", QValueType.Real, QUnitCategoryID.LengthMarine)]
            public const string WaterDepth = QWaterDepth;
            [QValueDefinition(QTopsideOperatingWeight, "Topsides operating weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            public const string TopsideOperatingWeight = QTopsideOperatingWeight;
            [QValueDefinition(QStorageCapacity, "Storage capacity", QValueType.Real, QUnitCategoryID.OilVolume)]
            public const string StorageCapacity = QStorageCapacity;
            [QValueDefinition(QInshoreDeckMating, "Inshore deck mating", QValueType.Boolean)]
            public const string InshoreDeckMating = QInshoreDeckMating;
            [QValueDefinition(QConductors, "Conductors", QValueType.Integer)]
            public const string Conductors = QConductors;
        }

        /// <summary>
        /// Item names in the cost tree. The quantity and rate callbacks registered in Init find
        /// their items by these strings, so a name and the uses of that name must change together.
        /// </summary>
        private static class CostValue
        {
            internal const string Materials = "Materials";
            internal const string MatSteel = "MatSteel";
            internal const string MatConductors = "MatConductors";
            // The construction group is summed as fabrication: the cost summaries take construction
            // as installation, which the tow-out already is.
            internal const string Construction = "Fabrication";
            internal const string ConSteel = "ConSteel";
            internal const string Installation = "Installation";
            internal const string InstTow = "InstTow";
        }

        /// <summary>Reinforcement and outfitting steel per tonne of concrete.</summary>
        private const double SteelPerConcrete = 0.08;
        /// <summary>Conductor steel per metre, in tonnes.</summary>
        private const double ConductorTePerMetre = 0.47;

        /// <summary>
        /// Holds this component's cost callbacks; Init fills it once per instance.
        /// </summary>
        private readonly CostValueHandler _costValueHandler = new CostValueHandler();

        public GBS(string DisplayName)
            : base(DisplayName)
        {
            Init();
        }

        public GBS(string DisplayName, string ID)
            : base(DisplayName, ID)
        {
            Init();
        }

        private void Init()
        {
            // The properties must exist before the type setter on the next line, because that
            // setter writes into _qPropTE.
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            SpecificGBSType = GBSA;

            // CreateCostValues is handed over so the handler can build the tree whose item names
            // the callbacks below refer to.
            _costValueHandler.ResetQCostValues(this, CreateCostValues);
            // Each quantity is worked out in tonnes or days and then converted to whatever unit
            // the cost item asks for.
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatSteel, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, ReinforcementSteelTe()));
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatConductors, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, ConductorSteelTe()));
            // Construction uses the same steel tonnage as MatSteel but prices it at the structure
            // fabrication rate instead of the material rate, so a 26400 te figure appears in both
            // groups.
            _costValueHandler.AddCostQuantityCalculations(CostValue.ConSteel, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, ReinforcementSteelTe()));
            _costValueHandler.AddCostQuantityCalculations(CostValue.InstTow, a => CoreUnitDatabase.Convert(QUnitCategoryID.DurationDays, QUnitID.Time_Days, a.RequiredUnit, TowAndInstallDays()));
            _costValueHandler.AddCostUnitRateCalculations(CostValue.MatSteel, a => CostDatabase.GetItem(CostDataItems.MaterialUnitRateStructure, a.RequiredUnit));
            _costValueHandler.AddCostUnitRateCalculations(CostValue.MatConductors, a => CostDatabase.GetItem(CostDataItems.MaterialUnitRateStructure, a.RequiredUnit));
            _costValueHandler.AddCostUnitRateCalculations(CostValue.ConSteel, a => CostDatabase.StructureFabricationRate(a.RequiredUnit));
            // The tow rate is four times the UnitRateSemisubAhtsPerDay day rate, so 10 days at a
            // rate R costs 40R.
            _costValueHandler.AddCostUnitRateCalculations(CostValue.InstTow, a => 4 * CostDatabase.GetItem(CostDataItems.UnitRateSemisubAhtsPerDay, a.RequiredUnit));
            _costValueHandler.AddCostPercentageCalculations(StructureCostSheet.Contingency, a => ProjectContingency().Calculate(CostDatabase, CostDataItems.Contingency));
        }

        private void CreateCostValues()
        {
            // All three groups hang under the subtotal node returned here; the contingency
            // percentage comes from the callback registered in Init.
            QCostValue subTotal = _qcvalRoot.AddSubTotalAndContingency();
            subTotal.AddGroup(CostValue.Materials, "Materials",
                (CostValue.MatSteel, "Reinforcement and outfitting steel", QUnitCategoryID.MassLarge),
                (CostValue.MatConductors, "Conductors", QUnitCategoryID.MassLarge));
            subTotal.AddGroup(CostValue.Construction, "Construction",
                (CostValue.ConSteel, "Reinforcement and outfitting", QUnitCategoryID.MassLarge));
            subTotal.AddGroup(CostValue.Installation, "Installation",
                (CostValue.InstTow, "Tow-out and ballasting (four tugs)", QUnitCategoryID.DurationDays));
        }

        public IGbsAdapter Adapter { get; set; }

        public ICompDecommValuesAdapter DecommAdapter { get; set; }

        public SpecificType SpecificGBSType
        {
            // The type is stored as an integer property and cast back here, so an integer outside
            // SpecificType still casts without error.
            get => (SpecificType)_qPropTE[PropertyName.Type].ToInt();
            set
            {
                _qPropTE[PropertyName.Type].Parse((int)value);
                // The stored property and the base SpecificType are set together; setting only one
                // would let them disagree.
                SpecificType = value;
            }
        }

        public QCostValue RootCostValue => _qcvalRoot;

        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOffshore;

        /// <summary>
        /// Concrete: 60000 te, plus 3 te per tonne of topsides, 400 te per metre of depth and
        /// 0.15 te per barrel stored; a monotower takes 60 % of a multi-shaft caisson.
        /// </summary>
        private double ConcreteTe()
        {
            // Example: 20000 te of topsides, 150 m of water and 1,000,000 bbl of storage give
            // 60000 + 60000 + 60000 + 150000 = 330000 te.
            double concrete = 60000.0
                              + 3.0 * _qPropTE[PropertyName.TopsideOperatingWeight].ToDouble(QUnitID.Mass_Tonnes)
                              + 400.0 * _qPropTE[PropertyName.WaterDepth].ToDouble(QUnitID.Length_Metres)
                              + 0.15 * _qPropTE[PropertyName.StorageCapacity].ToDouble(QUnitID.Liquid_volume_Oil_barrels);
            // Any type other than GBSMono takes the full figure; as a monotower, the example above
            // becomes 198000 te.
            return (SpecificGBSType == SpecificType.GBSMono ? 0.6 : 1.0) * concrete;
        }

        /// <summary>
        /// At 0.08, the 330000 te caisson needs 26400 te of steel.
        /// </summary>
        private double ReinforcementSteelTe() => SteelPerConcrete * ConcreteTe();

        /// <summary>
        /// Each conductor runs the water depth plus 25 m. Twenty conductors in 150 m of water give
        /// 20 × 175 × 0.47 = 1645 te, and zero conductors give zero.
        /// </summary>
        private double ConductorSteelTe() =>
            _qPropTE[PropertyName.Conductors].ToInt() * (_qPropTE[PropertyName.WaterDepth].ToDouble(QUnitID.Length_Metres) + 25.0) * ConductorTePerMetre;

        /// <summary>Ten days of tow and ballasting, and five more when the deck is mated offshore.</summary>
        private double TowAndInstallDays() => _qPropTE[PropertyName.InshoreDeckMating].ToBoolean() ? 10.0 : 15.0;

        /// <summary>
        /// Adds both steel tonnages, for example 26400 + 1645 = 28045 te; the concrete itself is
        /// not counted.
        /// </summary>
        public double ScrapSteelWeightTe() => ReinforcementSteelTe() + ConductorSteelTe();

        /// <summary>
        /// Maps each type's integer value to its display name; every call builds a new dictionary.
        /// </summary>
        public static ListDictionary UITypes() => new ListDictionary
        {
            { (int)SpecificType.GBSConv, "Caisson" },
            { (int)SpecificType.GBSMono, "Monotower" },
        };

        /// <summary>
        /// Matching is exact and case-sensitive on the display name, so "Monotower" gives GBSMono
        /// and "monotower" throws.
        /// </summary>
        public static SpecificType TypeID(string typeEn)
        {
            foreach (System.Collections.DictionaryEntry entry in UITypes())
            {
                if ((string)entry.Value == typeEn)
                {
                    return (SpecificType)(int)entry.Key;
                }
            }
            throw new ArgumentOutOfRangeException(nameof(typeEn), typeEn, "Unknown GBS type.");
        }

        #region IComponentSubstructure Members

        /// <summary>
        /// Zero or negative storage counts as no storage.
        /// </summary>
        bool IComponentSubstructure.HasStorage() => _qPropTE[PropertyName.StorageCapacity].ToDouble(QUnitID.Liquid_volume_Oil_barrels) > 0.0;
        double IComponentSubstructure.WaterDepthM() => _qPropTE[PropertyName.WaterDepth].ToDouble(QUnitID.Length_Metres);
        bool IComponentSubstructure.IsFixed() => true;
        bool IComponentSubstructure.IsFloater() => false;
        QFieldDevComponent IComponentSubstructure.Topside() => GetSuperStructure();

        #endregion

        #region IQTechnicalEngine Members

        void IQTechnicalEngine.Calculate()
        {
            // When no adapter is set, a DefaultGbsAdapter is created and kept for later calls.
            if (Adapter == null)
            {
                Adapter = new DefaultGbsAdapter();
            }
            _qPropTE.Set(PropertyName.WaterDepth, q => q.Parse(Adapter.WaterDepthMetres, QUnitID.Length_Metres));
            _qPropTE.Set(PropertyName.TopsideOperatingWeight, q => q.Parse(Adapter.TopsidesOperatingWeightTe, QUnitID.Mass_Tonnes));
            // The adapter value is multiplied by 1000 and stored in thousands of barrels. An
            // adapter value of 1 therefore becomes 1000 thousand barrels, which ConcreteTe reads
            // back as 1,000,000 bbl.
            _qPropTE.Set(PropertyName.StorageCapacity, q => q.Parse(Adapter.StorageCapacityMbbl * 1000.0, QUnitID.Liquid_volume_Thousands_of_barrels));
            _qPropTE.Set(PropertyName.InshoreDeckMating, q => q.Parse(Adapter.IsInshoreDeckMating));
            // Conductors are not taken from the adapter. A count that is already set is kept, and
            // only a null count becomes 0, so ConductorSteelTe always has a number to read.
            if (_qPropTE[PropertyName.Conductors].IsNull)
            {
                _qPropTE[PropertyName.Conductors].Parse(0);
            }
        }

        QProperties IQTechnicalEngine.Properties
        {
            get => _qPropTE;
            // Replacing the property set swaps the store that every calculation reads from, and
            // Calculate then writes into the new set.
            set => _qPropTE = value;
        }

        #endregion

        #region IRecalculable Members

        /// <summary>Every input feeds the cost sheet only, so nothing else changes with it.</summary>
        public QValueList Recalculate(QValue ValueToRecalculate) => new QValueList(ValueToRecalculate);

        #endregion

        #region IQCostEngine Members

        /// <summary>
        /// Costing depends on the quantity, rate and contingency callbacks registered in Init.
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
