/*
 * Models a tension leg platform and turns three steel weights into a cost sheet of materials and
 * fabrication. Init builds the properties and sets the full TLP type. It then registers a tonnage
 * lambda and a unit-rate lambda for each line item name, plus the contingency percentage.
 * IQTechnicalEngine.Calculate fills defaults and adapter inputs into the same property set that
 * those lambdas read when IQCostEngine.Calculate costs the sheet. The TLP type alone switches
 * tendon count, hull scale and pile weight between full and mini.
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
    /// Tension leg platform (full or mini TLP). The hull steel follows from the topsides it
    /// carries; the tendons from their count and the water depth; the foundation piles from the
    /// tendon count.
    /// </summary>
    public class TLP : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IRecalculable, IComponentSubstructure
    {
        /// <summary>The TLP type used when none is chosen.</summary>
        public const SpecificType Dry48K = SpecificType.TLP;

        /// <summary>
        /// Property names, each with the attribute that InitCapexPropertiesFromAttributes reads to
        /// create the property with its label, value type and unit category.
        /// </summary>
        public static class PropertyName
        {
            [QValueDefinition(nameof(TLPType), "TLP type", QValueType.Integer)]
            public const string TLPType = "TLPType";
            [QValueDefinition(nameof(WaterDepth), "Water depth", QValueType.Real, QUnitCategoryID.LengthMarine)]
            public const string WaterDepth = "WaterDepth";
            [QValueDefinition(nameof(TopsidesWeight), "Topsides operating weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            public const string TopsidesWeight = "TopsidesWeight";
            [QValueDefinition(nameof(NumberOfPreinstalledRisers), "Pre-installed risers", QValueType.Integer)]
            public const string NumberOfPreinstalledRisers = "NumberOfPreinstalledRisers";
            [QValueDefinition(nameof(NumberOfWells), "Number of wells", QValueType.Integer)]
            public const string NumberOfWells = "NumberOfWells";
            [QValueDefinition(nameof(EnvCond), "Environmental conditions", QValueType.Text)]
            public const string EnvCond = "EnvCond";
            [QValueDefinition(nameof(SoilCond), "Soil conditions", QValueType.Text)]
            public const string SoilCond = "SoilCond";
            [QValueDefinition(nameof(WaveHeight), "Wave height", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string WaveHeight = "WaveHeight";
            [QValueDefinition(nameof(WindSpeed), "Wind speed", QValueType.Real, QUnitCategoryID.WindSpeed)]
            public const string WindSpeed = "WindSpeed";
            [QValueDefinition(nameof(TidalCurrent), "Tidal current", QValueType.Real, QUnitCategoryID.SpeedFluid)]
            public const string TidalCurrent = "TidalCurrent";
            [QValueDefinition(nameof(MoorTide), "Tidal range at mooring", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string MoorTide = "MoorTide";
            [QValueDefinition(nameof(MarineTransportMethod), "Marine transport method", typeof(SubstructureTransportMethod))]
            public const string MarineTransportMethod = "MarineTransportMethod";
            [QValueDefinition(nameof(MarineTransportDistance), "Marine transport distance", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string MarineTransportDistance = "MarineTransportDistance";
        }

        /// <summary>
        /// Line item names; the same strings key both the items that CreateCostValues adds and the
        /// lambdas that Init registers, so both sides must change together.
        /// </summary>
        private static class CostValue
        {
            internal const string Materials = "Materials";
            internal const string MatHull = "MatHull";
            internal const string MatTendons = "MatTendons";
            internal const string MatPiles = "MatPiles";
            internal const string Fabrication = "Fabrication";
            internal const string FabHull = "FabHull";
        }

        /// <summary>Tendon steel per metre, in tonnes.</summary>
        private const double TendonTePerMetre = 0.35;
        /// <summary>Foundation pile steel per tendon, in tonnes.</summary>
        private const double PileTePerTendon = 150.0;

        private readonly CostValueHandler _costValueHandler = new CostValueHandler();

        public TLP(string DisplayName)
            : base(DisplayName)
        {
            Init();
        }

        public TLP(string DisplayName, string ID)
            : base(DisplayName, ID)
        {
            Init();
        }

        private void Init()
        {
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            // Sets the type after the properties exist; any value other than MiniTLP is later
            // treated as a full TLP.
            _qPropTE[PropertyName.TLPType].Parse((int)Dry48K);

            // Passes CreateCostValues as the builder of the line items that the calculations below
            // refer to by name.
            _costValueHandler.ResetQCostValues(this, CreateCostValues);
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatHull, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, HullSteelTe()));
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatTendons, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, TendonSteelTe()));
            // Piles are 150 te per tendon: 12 × 150 = 1800 te for a full TLP and 8 × 150 = 1200 te
            // for a mini.
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatPiles, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, Tendons * PileTePerTendon));
            // Fabrication covers the hull steel only, with the same tonnage as MatHull; tendons
            // and piles have a material line but no fabrication line.
            _costValueHandler.AddCostQuantityCalculations(CostValue.FabHull, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, HullSteelTe()));
            foreach (var name in new[] { CostValue.MatHull, CostValue.MatTendons, CostValue.MatPiles })
            {
                // All three materials take the same structural material rate, looked up in the
                // unit the line asks for.
                _costValueHandler.AddCostUnitRateCalculations(name, a => CostDatabase.GetItem(CostDataItems.MaterialUnitRateStructure, a.RequiredUnit));
            }
            _costValueHandler.AddCostUnitRateCalculations(CostValue.FabHull, a => CostDatabase.StructureFabricationRate(a.RequiredUnit));
            // The contingency percentage comes from ProjectContingency evaluated against the cost
            // database's contingency item.
            _costValueHandler.AddCostPercentageCalculations(StructureCostSheet.Contingency, a => ProjectContingency().Calculate(CostDatabase, CostDataItems.Contingency));
        }

        private void CreateCostValues()
        {
            QCostValue subTotal = _qcvalRoot.AddSubTotalAndContingency();
            subTotal.AddGroup(CostValue.Materials, "Materials",
                (CostValue.MatHull, "Hull structure", QUnitCategoryID.MassLarge),
                (CostValue.MatTendons, "Tendons", QUnitCategoryID.MassLarge),
                (CostValue.MatPiles, "Foundation piles", QUnitCategoryID.MassLarge));
            subTotal.AddGroup(CostValue.Fabrication, "Fabrication",
                (CostValue.FabHull, "Hull structure", QUnitCategoryID.MassLarge));
        }

        public ITlpAdapter Adapter { get; set; }

        public ICompDecommValuesAdapter DecommAdapter { get; set; }

        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOffshore;

        /// <summary>
        /// Compares the stored type as an integer, so any value other than MiniTLP, including the
        /// default Dry48K, counts as a full TLP.
        /// </summary>
        private bool IsMini => _qPropTE[PropertyName.TLPType].ToInt() == (int)SpecificType.MiniTLP;

        /// <summary>A full TLP stands on 12 tendons, a mini TLP on 8.</summary>
        private int Tendons => IsMini ? 8 : 12;

        /// <summary>Hull steel: 3000 te plus 0.8 te per tonne of topsides; a mini TLP takes 60 % of it.</summary>
        private double HullSteelTe() =>
            (IsMini ? 0.6 : 1.0) * (3000.0 + 0.8 * _qPropTE[PropertyName.TopsidesWeight].ToDouble(QUnitID.Mass_Tonnes));

        /// <summary>
        /// Tendon steel is tendon count × water depth in metres × 0.35 te/m: 12 × 1000 m × 0.35 =
        /// 4200 te for a full TLP in 1000 m of water, and 2800 te for a mini.
        /// </summary>
        private double TendonSteelTe() => Tendons * _qPropTE[PropertyName.WaterDepth].ToDouble(QUnitID.Length_Metres) * TendonTePerMetre;

        /// <summary>
        /// Scrap steel counts the hull and the tendons; the piles are left out.
        /// </summary>
        public double ScrapSteelWeightTe() => HullSteelTe() + TendonSteelTe();

        /// <summary>
        /// Keys are the SpecificType values as integers, the form in which TLPType is stored.
        /// </summary>
        public static ListDictionary UITypes() => new ListDictionary
        {
            { (int)SpecificType.TLP, "TLP" },
            { (int)SpecificType.MiniTLP, "Mini TLP" },
        };

        /// <summary>
        /// Reverse lookup of UITypes: the text must match a label exactly, case included, or
        /// ArgumentOutOfRangeException is thrown; for example "Mini TLP" gives
        /// SpecificType.MiniTLP.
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
            throw new ArgumentOutOfRangeException(nameof(typeEn), typeEn, "Unknown TLP type.");
        }

        #region IComponentSubstructure Members

        /// <summary>
        /// A TLP reports itself as a floater with no storage, with its water depth in metres taken
        /// from the same property the tendon steel uses.
        /// </summary>
        bool IComponentSubstructure.HasStorage() => false;
        double IComponentSubstructure.WaterDepthM() => _qPropTE[PropertyName.WaterDepth].ToDouble(QUnitID.Length_Metres);
        bool IComponentSubstructure.IsFixed() => false;
        bool IComponentSubstructure.IsFloater() => true;
        QFieldDevComponent IComponentSubstructure.Topside() => GetSuperStructure();

        #endregion

        #region IQTechnicalEngine Members

        void IQTechnicalEngine.Calculate()
        {
            // Environment, well count, transport method and transport distance get defaults; wet
            // tow is the default transport.
            _qPropTE.Default(PropertyName.EnvCond, q => q.Parse(Offshore.Environment.ConditionsTypeStringEn(Offshore.Environment.Conditions.Moderate)));
            _qPropTE.Default(PropertyName.NumberOfWells, q => q.Parse(0));
            _qPropTE.Default(PropertyName.MarineTransportMethod, q => q.Parse((int)SubstructureTransportMethod.WetTow));
            _qPropTE.Default(PropertyName.MarineTransportDistance, q => q.Parse(0.0, QUnitID.Length_Kilometres));
            // Without an adapter, water depth, topsides weight and riser count keep whatever
            // values they already hold, and the hull and tendon tonnages use those.
            if (Adapter != null)
            {
                // These three are taken from the adapter on every run through Set, while the
                // inputs above only go through Default.
                _qPropTE.Set(PropertyName.WaterDepth, q => q.Parse(Adapter.WaterDepth_m, QUnitID.Length_Metres));
                _qPropTE.Set(PropertyName.TopsidesWeight, q => q.Parse(Adapter.LinkedTopsidesOperatingWeightTe, QUnitID.Mass_Tonnes));
                _qPropTE.Set(PropertyName.NumberOfPreinstalledRisers, q => q.Parse(Adapter.NumberOfRisers));
            }
        }

        QProperties IQTechnicalEngine.Properties
        {
            get => _qPropTE;
            set => _qPropTE = value;
        }

        #endregion

        #region IRecalculable Members

        /// <summary>Every input feeds the cost sheet only, so nothing else changes with it.</summary>
        public QValueList Recalculate(QValue ValueToRecalculate) => new QValueList(ValueToRecalculate);

        #endregion

        #region IQCostEngine Members

        /// <summary>
        /// Costing uses the lambdas registered in Init, which read the properties at that moment,
        /// so the technical calculation has to run first for adapter inputs to count.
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
