using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Offshore
{
    /// <summary>
    /// Hands a floater's own mooring properties (the <see cref="MooringPropertyName"/> set plus its
    /// water depth and topsides weight) to the mooring calculation. Every getter reads the live
    /// property set, so later edits are seen.
    /// </summary>
    public class FloaterMooringAdapter : IMooringAdapter
    {
        private readonly QProperties _properties;
        private readonly string _waterDepthName;
        private readonly string _topsidesWeightName;

        public FloaterMooringAdapter(QProperties properties, MooringCalc.MooringVesselTypes vesselType, string waterDepthName, string topsidesWeightName)
        {
            _properties = properties;
            VesselType = vesselType;
            _waterDepthName = waterDepthName;
            _topsidesWeightName = topsidesWeightName;
        }

        public MooringCalc.MooringVesselTypes VesselType { get; set; }
        public virtual bool HasDrillingFacilities => false;
        public double MooringWeight_tonnes { get; set; }
        public double LineWeight_tonnes { get; set; }
        public bool IsSizeOfChainLocked => SizeOfChain.IsLocked;
        public bool IsNoMoorLinesLocked => NumberOfLines.IsLocked;
        public QValue WaveHeight => _properties[MooringPropertyName.WaveHeight];
        public QValue WindSpeed => _properties[MooringPropertyName.WindSpeed];
        public QValue TidalCurrent => _properties[MooringPropertyName.TidalCurrent];
        public QValue MooringType => _properties[MooringPropertyName.MooringType];
        public QValue WaterDepth => _properties[_waterDepthName];
        public QValue AnchorType => _properties[MooringPropertyName.AnchorType];
        public QValue SoilCondition => _properties[MooringPropertyName.SoilCond];
        public QValue EnvironConditions => _properties[MooringPropertyName.EnvCond];
        public QValue MooringLine_ChainLength => _properties[MooringPropertyName.ChainLength];
        public QValue MooringLine_WireLength => _properties[MooringPropertyName.WireLength];
        public QValue MooringLine_RopeLength => _properties[MooringPropertyName.RopeLength];
        public QValue AnchorQuantity => _properties[MooringPropertyName.AnchorQuantity];
        public QValue SizeOfChain => _properties[MooringPropertyName.SizeOfChain];
        public QValue SizeOfWirePET => _properties[MooringPropertyName.SizeOfWirePET];
        public QValue NumberOfLines => _properties[MooringPropertyName.NoMoorLines];
        public QValue MooringTermination => _properties[MooringPropertyName.MooringTermination];

        /// <summary>
        /// Size class from the topsides weight in tonnes, the bounds the spar buoy uses: below
        /// 10000 te type one, below 15000 te type two, below 20000 te type three, else type four.
        /// </summary>
        public MooringCalc.MooringSizeType SizeType
        {
            get
            {
                double weight = _properties[_topsidesWeightName].ToDouble(QUnitID.Mass_Tonnes);
                if (weight < 10000.0) return MooringCalc.MooringSizeType.TypeOne;
                if (weight < 15000.0) return MooringCalc.MooringSizeType.TypeTwo;
                if (weight < 20000.0) return MooringCalc.MooringSizeType.TypeThree;
                return MooringCalc.MooringSizeType.TypeFour;
            }
        }
    }
}
