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
            [QValueDefinition(nameof(MooringType), "Mooring line type", QValueType.Text)]
            public const string MooringType = nameof(MooringType);
            [QValueDefinition(nameof(MooringAnchorType), "Anchor type", QValueType.Text)]
            public const string MooringAnchorType = nameof(MooringAnchorType);
            [QValueDefinition(nameof(MooringSoil), "Soil conditions", QValueType.Text)]
            public const string MooringSoil = nameof(MooringSoil);
            [QValueDefinition(nameof(MooringEnvConditions), "Environmental conditions", QValueType.Text)]
            public const string MooringEnvConditions = nameof(MooringEnvConditions);
            [QValueDefinition(nameof(MooringEnvWaveHeight), "Wave height", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string MooringEnvWaveHeight = nameof(MooringEnvWaveHeight);
            [QValueDefinition(nameof(MooringEnvWindSpeed), "Wind speed", QValueType.Real, QUnitCategoryID.WindSpeed)]
            public const string MooringEnvWindSpeed = nameof(MooringEnvWindSpeed);
            [QValueDefinition(nameof(MooringEnvTidalCurrent), "Tidal current", QValueType.Real, QUnitCategoryID.SpeedFluid)]
            public const string MooringEnvTidalCurrent = nameof(MooringEnvTidalCurrent);
            [QValueDefinition(nameof(MooringChainLength), "Chain length", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string MooringChainLength = nameof(MooringChainLength);
            [QValueDefinition(nameof(MooringWireLength), "Wire length", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string MooringWireLength = nameof(MooringWireLength);
            [QValueDefinition(nameof(MooringRopeLength), "Rope length", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string MooringRopeLength = nameof(MooringRopeLength);
            [QValueDefinition(nameof(MooringChainSize), "Chain size", QValueType.Real, QUnitCategoryID.LengthShort)]
            public const string MooringChainSize = nameof(MooringChainSize);
            [QValueDefinition(nameof(MooringRopeOrWireSize), "Rope or wire size", QValueType.Real, QUnitCategoryID.LengthShort)]
            public const string MooringRopeOrWireSize = nameof(MooringRopeOrWireSize);
            [QValueDefinition(nameof(MooringLineCount), "Number of mooring lines", QValueType.Integer)]
            public const string MooringLineCount = nameof(MooringLineCount);
            [QValueDefinition(nameof(MooringAnchorQuantity), "Anchor weight", QValueType.Real, QUnitCategoryID.MassSmall)]
            public const string MooringAnchorQuantity = nameof(MooringAnchorQuantity);
            [QValueDefinition(nameof(MooringTerminationCount), "Mooring terminations", QValueType.Real)]
            public const string MooringTerminationCount = nameof(MooringTerminationCount);
        }

        private static class CostValue
        {
            internal const string Materials = "Materials";
            internal const string MatHull = "MatHull";
            internal const string MatMooring = "MatMooring";
            internal const string Fabrication = "Fabrication";
            internal const string FabHull = "FabHull";
            internal const string SubTotal = "SubTotalMinusConting";
            internal const string Contingency = "Contingency";
        }

        private readonly CostValueHandler _costValueHandler = new CostValueHandler();
        private HullMooringAdapter _mooringAdapter;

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

        private void Init()
        {
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            _mooringAdapter = new HullMooringAdapter(_qPropTE);

            _costValueHandler.ResetQCostValues(this, CreateCostValues);
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatHull, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, ScrapMaterialWeight_te));
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatMooring, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, _mooringAdapter.MooringWeight_tonnes));
            _costValueHandler.AddCostQuantityCalculations(CostValue.FabHull, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, ScrapMaterialWeight_te));
            _costValueHandler.AddCostUnitRateCalculations(CostValue.MatHull, a => CostDatabase.GetItem(CostDataItems.MaterialUnitRateStructure, a.RequiredUnit));
            _costValueHandler.AddCostUnitRateCalculations(CostValue.MatMooring, a => CostDatabase.GetItem(CostDataItems.MaterialUnitRateStructure, a.RequiredUnit));
            _costValueHandler.AddCostUnitRateCalculations(CostValue.FabHull, a =>
                CostDatabase.GetItem(CostDataItems.ManTimeStructure, a.RequiredUnit) * CostDatabase.GetItem(CostDataItems.LabourRateFabricationAll, QUnitID.Mass_Tonnes));
            _costValueHandler.AddCostPercentageCalculations(CostValue.Contingency, a => ProjectContingency().Calculate(CostDatabase, CostDataItems.Contingency));
        }

        private void CreateCostValues()
        {
            QCostValue subTotal = _qcvalRoot.AddLineItem(CostValue.SubTotal, "Sub total", QCostValue.QCostValueType.GroupTotal);
            QCostValue materials = subTotal.AddLineItem(CostValue.Materials, "Materials", QCostValue.QCostValueType.GroupTotal);
            materials.AddLineItem(CostValue.MatHull, "Hull structure", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            materials.AddLineItem(CostValue.MatMooring, "Mooring", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            QCostValue fabrication = subTotal.AddLineItem(CostValue.Fabrication, "Fabrication", QCostValue.QCostValueType.GroupTotal);
            fabrication.AddLineItem(CostValue.FabHull, "Hull structure", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            QCostValue contingency = _qcvalRoot.AddLineItem(CostValue.Contingency, "Contingency", QCostValue.QCostValueType.Percent);
            contingency.PercentageOf = CostValue.SubTotal;
        }

        public ICylindricalHullAdapter Adapter { get; set; }

        public ICompDecommValuesAdapter DecommAdapter { get; set; }

        public IMooringAdapter MooringAdapter => _mooringAdapter;

        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOffshore;

        public double ScrapMaterialWeight_te => _qPropTE[PropertyName.HullWeight].IsNull ? 0.0 : _qPropTE[PropertyName.HullWeight].ToDouble(QUnitID.Mass_Tonnes);

        public double ScrapMaterialUnitRate_te => CostDatabase.GetItem(DataItem.ConstructionRateSteelScrap1, QUnitID.Mass_Tonnes);

        #region IComponentSubstructure Members

        public bool HasStorage() => _qPropTE[PropertyName.StorageCapacity].ToDouble(QUnitID.Liquid_volume_Oil_barrels) > 0.0;
        public double WaterDepthM() => _qPropTE[PropertyName.WaterDepth].ToDouble(QUnitID.Length_Metres);
        public bool IsFixed() => false;
        public bool IsFloater() => true;
        public QFieldDevComponent Topside() => GetSuperStructure();

        #endregion

        #region IQTechnicalEngine Members

        void IQTechnicalEngine.Calculate()
        {
            Default(PropertyName.StorageDuration, q => q.Parse(7.0, QUnitID.Time_Days));
            Default(PropertyName.InstallationSiteDistance, q => q.Parse(0.0, QUnitID.Length_Kilometres));
            Default(PropertyName.MarineTransportMethod, q => q.Parse((int)SubstructureTransportMethod.WetTow));
            Default(PropertyName.MarineTransportDistance, q => q.Parse(0.0, QUnitID.Length_Kilometres));
            Default(PropertyName.MooringEnvConditions, q => q.Parse(Offshore.Environment.ConditionsTypeStringEn(Offshore.Environment.Conditions.Moderate)));
            if (Adapter != null)
            {
                Set(PropertyName.WaterDepth, q => q.Parse(Adapter.WaterDepth_m, QUnitID.Length_Metres));
                Set(PropertyName.ProductionRate, q => q.Parse(Adapter.ProductionRate_Mbbld, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day));
                Set(PropertyName.OffloadingHoseRate, q => q.Parse(Adapter.OffloadingHoseRate_Mbbld, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day));
                Set(PropertyName.TopsidesOperatingWeight, q => q.Parse(Adapter.TopsidesOperatingWeight_te, QUnitID.Mass_Tonnes));
            }
            CalculateStorage();
            CalculateMooring();
        }

        QProperties IQTechnicalEngine.Properties
        {
            get => _qPropTE;
            set => _qPropTE = value;
        }

        private void Default(string name, Action<QValue> parse)
        {
            if (_qPropTE[name].IsNull)
            {
                parse(_qPropTE[name]);
            }
        }

        private QValueList Set(string name, Action<QValue> parse)
        {
            if (!_qPropTE[name].IsLocked)
            {
                parse(_qPropTE[name]);
            }
            return new QValueList(_qPropTE[name]);
        }

        /// <summary>The storage holds the production for the storage duration; the hull weight follows.</summary>
        private QValueList CalculateStorage()
        {
            double capacity_bbl = _qPropTE[PropertyName.ProductionRate].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day)
                                  * _qPropTE[PropertyName.StorageDuration].ToDouble(QUnitID.Time_Days);
            var list = Set(PropertyName.StorageCapacity, q => q.Parse(capacity_bbl, QUnitID.Liquid_volume_Oil_barrels));
            list.Append(CalculateHullWeight());
            return list;
        }

        /// <summary>Hull steel: 8000 te, plus 0.012 te per barrel stored and 0.5 te per tonne of topsides.</summary>
        private QValueList CalculateHullWeight()
        {
            double hull_te = 8000.0
                             + 0.012 * _qPropTE[PropertyName.StorageCapacity].ToDouble(QUnitID.Liquid_volume_Oil_barrels)
                             + 0.5 * (_qPropTE[PropertyName.TopsidesOperatingWeight].IsNull ? 0.0 : _qPropTE[PropertyName.TopsidesOperatingWeight].ToDouble(QUnitID.Mass_Tonnes));
            return Set(PropertyName.HullWeight, q => q.Parse(hull_te, QUnitID.Mass_Tonnes));
        }

        private QValueList CalculateMooring()
        {
            ((IQTechnicalEngine)new MooringCalc(Name, _mooringAdapter)).Calculate();
            return new QValueList(new[] { _mooringAdapter.NumberOfLines, _mooringAdapter.SizeOfChain, _mooringAdapter.MooringLine_ChainLength, _mooringAdapter.AnchorType });
        }

        #endregion

        #region IRecalculable Members

        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            switch (ValueToRecalculate.Name)
            {
                case PropertyName.ProductionRate:
                case PropertyName.StorageDuration:
                    return CalculateStorage();
                case PropertyName.StorageCapacity:
                    return CalculateHullWeight();
                case PropertyName.TopsidesOperatingWeight:
                    var list = CalculateHullWeight();
                    list.Append(CalculateMooring());
                    return list;
                case PropertyName.WaterDepth:
                case PropertyName.MooringType:
                case PropertyName.MooringSoil:
                case PropertyName.MooringEnvConditions:
                case PropertyName.MooringEnvWaveHeight:
                case PropertyName.MooringEnvWindSpeed:
                case PropertyName.MooringEnvTidalCurrent:
                    return CalculateMooring();
            }
            return null;
        }

        #endregion

        #region IQCostEngine Members

        void IQCostEngine.Calculate() => _costValueHandler.CostComponent();

        QCostValue IQCostEngine.RootCostValue
        {
            get => _qcvalRoot;
            set => _qcvalRoot = value;
        }

        #endregion

        /// <summary>Hands the hull's mooring properties to the mooring calculation.</summary>
        private class HullMooringAdapter : IMooringAdapter
        {
            private readonly QProperties _p;

            public HullMooringAdapter(QProperties properties)
            {
                _p = properties;
            }

            public MooringCalc.MooringVesselTypes VesselType => MooringCalc.MooringVesselTypes.CylindricalHull;
            public bool HasDrillingFacilities => false;
            public double MooringWeight_tonnes { get; set; }
            public double LineWeight_tonnes { get; set; }
            public bool IsSizeOfChainLocked => SizeOfChain.IsLocked;
            public bool IsNoMoorLinesLocked => NumberOfLines.IsLocked;
            public QValue WaveHeight => _p[PropertyName.MooringEnvWaveHeight];
            public QValue WindSpeed => _p[PropertyName.MooringEnvWindSpeed];
            public QValue TidalCurrent => _p[PropertyName.MooringEnvTidalCurrent];
            public QValue MooringType => _p[PropertyName.MooringType];
            public QValue WaterDepth => _p[PropertyName.WaterDepth];
            public QValue AnchorType => _p[PropertyName.MooringAnchorType];
            public QValue SoilCondition => _p[PropertyName.MooringSoil];
            public QValue EnvironConditions => _p[PropertyName.MooringEnvConditions];
            public QValue MooringLine_ChainLength => _p[PropertyName.MooringChainLength];
            public QValue MooringLine_WireLength => _p[PropertyName.MooringWireLength];
            public QValue MooringLine_RopeLength => _p[PropertyName.MooringRopeLength];
            public QValue AnchorQuantity => _p[PropertyName.MooringAnchorQuantity];
            public QValue SizeOfChain => _p[PropertyName.MooringChainSize];
            public QValue SizeOfWirePET => _p[PropertyName.MooringRopeOrWireSize];
            public QValue NumberOfLines => _p[PropertyName.MooringLineCount];
            public QValue MooringTermination => _p[PropertyName.MooringTerminationCount];

            /// <summary>Size class from the topsides weight, as for the other floaters (10000, 15000 and 20000 te bounds).</summary>
            public MooringCalc.MooringSizeType SizeType
            {
                get
                {
                    double weight = _p[PropertyName.TopsidesOperatingWeight].IsNull ? 0.0 : _p[PropertyName.TopsidesOperatingWeight].ToDouble(QUnitID.Mass_Tonnes);
                    if (weight < 10000.0) return MooringCalc.MooringSizeType.TypeOne;
                    if (weight < 15000.0) return MooringCalc.MooringSizeType.TypeTwo;
                    if (weight < 20000.0) return MooringCalc.MooringSizeType.TypeThree;
                    return MooringCalc.MooringSizeType.TypeFour;
                }
            }
        }
    }
}
