/*
 * Exposes an offshore loading's named properties to mooring calculations. Each property is read
 * from the loading's property collection at the moment it is asked for, so edits to the loading
 * show up without rebuilding the adapter. Only the two weights are held here. The vessel type is
 * derived from the loading type, and the size type and drilling flag are constants.
 */
using RalnoTo.Questor.Core;
using static RalnoTo.Questor.Offshore.MooringCalc;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Adapter for Mooring inside Offshore Loading
    /// </summary>
    internal class OffLoadMooringAdapter : RalnoTo.Questor.Offshore.IMooringAdapter, ICompAdapter
    {
        /// <summary>
        /// Every property getter goes through this reference, so a null passed to the constructor
        /// makes the first property read throw.
        /// </summary>
        OffshoreLoading         _offshoreloading;
        /// <summary>
        /// Both weight fields live only in this adapter. They start at 0 and change only through
        /// their setters, never through the loading's properties.
        /// </summary>
        double                  _mooringWeight;
        double                  _lineWeight;

        internal OffLoadMooringAdapter(OffshoreLoading offshoreloading)
        {
            _offshoreloading = offshoreloading;
        }

        #region IMooringAdapter

        public double MooringWeight_tonnes { get { return _mooringWeight; } set { _mooringWeight = value; } }
        public double LineWeight_tonnes { get { return _lineWeight; } set { _lineWeight = value; } }
        /// <summary>
        /// Reports the lock flag of the same item that SizeOfChain returns, so a caller can tell
        /// whether the chain size may be changed.
        /// </summary>
        public bool IsSizeOfChainLocked { get { return _offshoreloading.Properties.Items("SizeOfChain").IsLocked; } }
        /// <summary>
        /// Refers to the same item that NumberOfLines returns.
        /// </summary>
        public bool IsNoMoorLinesLocked { get { return _offshoreloading.Properties.Items("NoMoorLines").IsLocked; } }
        public QValue WaveHeight { get { return _offshoreloading.Properties.Items("WaveHeight"); } }
        public QValue SoilCondition { get { return _offshoreloading.Properties.Items("SoilCond"); } }
        public QValue EnvironConditions { get { return _offshoreloading.Properties.Items("EnvCond"); } }
        public QValue AnchorQuantity { get { return _offshoreloading.Properties.Items("AnchorQuantity"); } }
        public QValue WindSpeed { get { return _offshoreloading.Properties.Items("WindSpeed"); } }
        public QValue MooringLine_ChainLength { get { return _offshoreloading.Properties.Items("ChainLength"); } }

        public MooringVesselTypes VesselType
        {
            get
            {
                // Stays unset (0) unless the loading type matches one of the cases below.
                MooringVesselTypes  mvt = default(MooringVesselTypes);

                // Both tanker variants map to the same mooring vessel as their base type. Any
                // loading type not listed here falls through as unset (0).
                switch (OffshoreLoading.LoadingTypeID(_offshoreloading.Properties.Items("LoadingType").ToString()))
                {
                case OffshoreLoading.LoadingType.FLP:
                    mvt = MooringVesselTypes.FLP;
                    break;
                case OffshoreLoading.LoadingType.SALM:
                case OffshoreLoading.LoadingType.SALMWithTanker:
                    mvt = MooringVesselTypes.SALM;
                    break;
                case OffshoreLoading.LoadingType.CALM:
                case OffshoreLoading.LoadingType.CALMWithTanker:
                    mvt = MooringVesselTypes.CALM;
                    break;
                }
                
                // For example, a loading of type SALMWithTanker returns SALM.
                return mvt;
            }
        }

        /// <summary>
        /// Constant regardless of the loading's properties.
        /// </summary>
        public MooringSizeType SizeType { get { return MooringSizeType.TypeOne; } }
        public QValue SizeOfChain { get { return _offshoreloading.Properties.Items("SizeOfChain"); } }
        public QValue NumberOfLines { get { return _offshoreloading.Properties.Items("NoMoorLines"); } }
        public QValue SizeOfWirePET { get { return _offshoreloading.Properties.Items("SizeOfWirePET"); } }
        public QValue MooringType { get { return _offshoreloading.Properties.Items("MooringType"); } }
        public QValue AnchorType { get { return _offshoreloading.Properties.Items("AnchorType"); } }
        public QValue TidalCurrent { get { return _offshoreloading.Properties.Items("TidalCurrent"); } }
        /// <summary>
        /// Read from the loading's own property, unlike the fixed depth of 132 in the default
        /// loading adapter.
        /// </summary>
        public QValue WaterDepth { get { return _offshoreloading.Properties.Items("WaterDepth"); } }
        public QValue MooringLine_WireLength { get { return _offshoreloading.Properties.Items("WireLength"); } }
        public QValue MooringLine_RopeLength { get { return _offshoreloading.Properties.Items("RopeLength"); } }
        /// <summary>
        /// The key differs from the member name: this reads the value stored under
        /// NumberMooringTerminations.
        /// </summary>
        public QValue MooringTermination { get { return _offshoreloading.Properties.Items("NumberMooringTerminations"); } }
        /// <summary>
        /// Always false for this adapter.
        /// </summary>
        public bool HasDrillingFacilities { get { return false; } }

        #endregion
    }
}
