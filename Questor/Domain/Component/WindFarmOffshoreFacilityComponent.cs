/*
 * Connects a WindFarmOffshore component to the mooring calculations through IMooringAdapter. The
 * constructor fetches the component's property collection once. Most members then look up a named
 * key in that collection on each access, so they always see its current values. The vessel type
 * and the size type both derive from the stored integer substructure type. The size type also uses
 * the turbine rating, which it looks up in a per-substructure threshold table through
 * Lookup.NextLargest. The Choose extension maps each substructure type to one of two supplied
 * values and throws for any other value.
 */
using System;
using System.Diagnostics;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Core.Technical.Calculations;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Offshore;
using static RalnoTo.Questor.Offshore.MooringCalc;

namespace RalnoTo.Questor.Domain.Component
{
    internal class WindFarmOffshoreMooringAdapter : IMooringAdapter, ICompAdapter
    {
        private readonly WindFarmOffshore _windFarm;
        private readonly QProperties _windFarmProperties;

        public WindFarmOffshoreMooringAdapter(WindFarmOffshore windFarm)
        {
            _windFarm = windFarm;
            // The explicit cast throws if the component does not implement IQTechnicalEngine.
            // Keeping the collection, rather than copying values, means each getter reads the key
            // as it stands when called.
            _windFarmProperties = ((IQTechnicalEngine)windFarm).Properties;
        }

        public QValue WaveHeight => _windFarmProperties["MooringEnvWaveHeight"];
        public QValue WindSpeed => _windFarmProperties["MooringEnvWindSpeed"];
        public QValue TidalCurrent => _windFarmProperties["MooringEnvTidalCurrent"];
        public QValue MooringType => _windFarmProperties["MooringType"];
        public QValue WaterDepth => _windFarmProperties["WaterDepth"];
        public QValue AnchorType => _windFarmProperties["MooringAnchorType"];
        public QValue SoilCondition => _windFarmProperties["MooringSoil"];
        public QValue EnvironConditions => _windFarmProperties["MooringEnvConditions"];

        /// <summary>
        /// The stored integer maps 0 to the semi-sub vessel type and 1 to the spar vessel type; any
        /// other value makes Choose throw ArgumentOutOfRangeException.
        /// </summary>
        public MooringVesselTypes VesselType => ((WindFarmSubstructureType)_windFarmProperties["SubstructureType"].ToInt()).Choose(
            MooringVesselTypes.WindFarmOffshoreSteelSemiSub,
            MooringVesselTypes.WindFarmOffshoreSteelSpar
            );

        /// <summary>
        /// Reads the substructure type from the property collection but the turbine size from the
        /// component's TurbineSizeMW.
        /// </summary>
        public MooringSizeType SizeType
        {
            get
            {
                var substructureType = (WindFarmSubstructureType)_windFarmProperties["SubstructureType"].ToInt();
                var turbineSize_MW = _windFarm.TurbineSizeMW;
                return MooringSize.GetSizeType(substructureType, turbineSize_MW);
            }
        }

        /// <summary>
        /// Both flags pass through the IsLocked state of the chain size and line count values held
        /// in the collection.
        /// </summary>
        public bool IsSizeOfChainLocked => SizeOfChain.IsLocked;
        public bool IsNoMoorLinesLocked => NumberOfLines.IsLocked;

        /// <summary>
        /// These two weights are plain auto-properties, not keys in the collection, so a value set
        /// on them stays on this adapter instance only.
        /// </summary>
        public double MooringWeight_tonnes  { get; set; }
        public double LineWeight_tonnes { get; set; }
        public QValue MooringLine_ChainLength => _windFarmProperties["MooringChainLength"];
        public QValue MooringLine_WireLength => _windFarmProperties["MooringWireLength"];
        public QValue MooringLine_RopeLength => _windFarmProperties["MooringRopeLength"];
        public QValue AnchorQuantity => _windFarmProperties["MooringAnchorQuantity"];
        public QValue SizeOfChain => _windFarmProperties["MooringChainSize"];
        public QValue SizeOfWirePET => _windFarmProperties["MooringRopeOrWireSize"];
        public QValue NumberOfLines => _windFarmProperties["MooringLineCount"];
        public QValue MooringTermination => _windFarmProperties["MooringTerminationCount"];
        /// <summary>
        /// Always false for a wind farm.
        /// </summary>
        public bool HasDrillingFacilities => false;

        private static class MooringSize
        {
            /// <summary>
            /// Thresholds are in megawatts and ascending; the semi-sub table has six entries and
            /// the spar table three, both set against the six-entry result array below.
            /// </summary>
            private static readonly double[] _steelSemiSubTurbineSize_MW = { 3, 5.75, 6.15, 10, 12, 15 };
            private static readonly double[] _steelSparTurbineSize_MW = { 3, 5.75, 6.33 };

            private static readonly MooringSizeType[] _mooringSizeTypeResult =
            {
                MooringSizeType.TypeOne,
                MooringSizeType.TypeTwo,
                MooringSizeType.TypeThree,
                MooringSizeType.TypeThree,
                MooringSizeType.TypeThree,
                MooringSizeType.TypeThree
            };

            /// <summary>
            /// Picks the threshold table for the substructure type and hands it, the shared results
            /// and the turbine size to Lookup.NextLargest; results line up with thresholds index by
            /// index.
            /// </summary>
            public static MooringSizeType GetSizeType(WindFarmSubstructureType substructureType, double turbineSize_MW)
            {
                return Lookup.NextLargest(
                        substructureType.Choose(
                            steelSemiSub: _steelSemiSubTurbineSize_MW,
                            steelSpar: _steelSparTurbineSize_MW),
                        _mooringSizeTypeResult,
                        turbineSize_MW);
            }
        }
    }

    internal static class WindFarmSubstructureTypeExtension
    {
        /// <summary>
        /// DebuggerStepThrough makes the debugger step over this method. A value outside the two
        /// members, such as one cast from an unknown stored integer, throws
        /// ArgumentOutOfRangeException that carries the value.
        /// </summary>
        [DebuggerStepThrough]
        public static T Choose<T>(
            this WindFarmSubstructureType substructureType,
            T steelSemiSub,
            T steelSpar
        )
        {
            switch (substructureType)
            {
                case WindFarmSubstructureType.SteelSemiSub: return steelSemiSub;
                case WindFarmSubstructureType.SteelSpar: return steelSpar;
                default: throw new ArgumentOutOfRangeException(nameof(substructureType), substructureType, "Invalid substructure type");
            }
        }
    }
}
