/*
 * Feeds a spar buoy's mooring inputs to the mooring calculation through IMooringAdapter. Most
 * members read a named entry from the buoy's technical-engine property bag at call time, so they
 * reflect the current property values. The two weight properties are plain storage set by callers.
 * SizeType is derived from topsides weight in tonnes, and VesselType is fixed to Spar.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Offshore;
using static RalnoTo.Questor.Offshore.MooringCalc;

namespace RalnoTo.Questor.Domain.Component
{
	internal class SparBuoyMooringAdapter : IMooringAdapter, ICompAdapter
	{
		/// <summary>
		/// Captured once in the constructor; the adapter keeps no other reference to the buoy.
		/// </summary>
		private readonly QProperties _Properties;

		internal SparBuoyMooringAdapter(SparBuoy sparbuoy)
		{
            IQTechnicalEngine mooringTE = sparbuoy;
            _Properties = mooringTE.Properties;
		}

		/// <summary>
		/// These weights start at 0 and change only when a caller assigns them; nothing here
		/// derives them from the property bag.
		/// </summary>
		public double MooringWeight_tonnes { get; set; }
		public double LineWeight_tonnes { get; set; }
		/// <summary>
		/// Reads the lock flag of the same "SizeOfChain" entry that SizeOfChain returns as a value.
		/// </summary>
		public bool IsSizeOfChainLocked { get { return _Properties["SizeOfChain"].IsLocked; } }
		public bool IsNoMoorLinesLocked { get { return _Properties["NoMoorLines"].IsLocked; } }
		public QValue WaveHeight { get { return _Properties["WaveHeight"]; } }
		public QValue SoilCondition { get { return _Properties["SoilCond"]; } }
		public QValue EnvironConditions { get { return _Properties["EnvCond"]; } }
		public QValue AnchorQuantity { get { return _Properties["AnchorQuantity"]; } }
		public QValue WindSpeed { get { return _Properties["WindSpeed"]; } }
		public QValue MooringLine_ChainLength { get { return _Properties["ChainLength"]; } }
		/// <summary>
		/// A spar buoy is always passed to the mooring calculation as a spar vessel type.
		/// </summary>
		public MooringVesselTypes VesselType { get { return MooringVesselTypes.Spar; } }
		public QValue SizeOfChain { get { return _Properties["SizeOfChain"]; } }
		public QValue NumberOfLines { get { return _Properties["NoMoorLines"]; } }
		public QValue SizeOfWirePET { get { return _Properties["SizeOfWirePET"]; } }
		public MooringSizeType SizeType
		{
			get
			{
				MooringSizeType sizeType;

				// Valid types are:
				// Low = 1
				// Medium = 2
				// High = 3
				// Extreme = 4

				double topSideWeight = _Properties["TopsidesWeight"].ToDouble(QUnitID.Mass_Tonnes);

				// The bands include the lower bound and exclude the upper one. For example, 9999.9
				// t gives TypeOne, exactly 10000 t gives TypeTwo, 15000 t gives TypeThree, and
				// 20000 t or more gives TypeFour.
				if (topSideWeight < 10000.0)
				{
					sizeType = MooringSizeType.TypeOne;
				}
				else if (topSideWeight < 15000.0)
				{
					sizeType = MooringSizeType.TypeTwo;
				}
				else if (topSideWeight < 20000.0)
				{
					sizeType = MooringSizeType.TypeThree;
				}
				else
				{
					sizeType = MooringSizeType.TypeFour;
				}

				return sizeType;
			}
		}
		public QValue MooringType { get { return _Properties["MooringType"]; } }
		public QValue AnchorType { get { return _Properties["AnchorType"]; } }
		public QValue TidalCurrent { get { return _Properties["TidalCurrent"]; } }
		public QValue WaterDepth { get { return _Properties["WaterDepth"]; } }
		public QValue MooringLine_WireLength { get { return _Properties["WireLength"]; } }
		public QValue MooringLine_RopeLength { get { return _Properties["RopeLength"]; } }
		public QValue MooringTermination { get { return _Properties["NumberMooringTerminations"]; } }
		public bool HasDrillingFacilities {
			get
			{
				// The drilling flag is converted to bool from the property on every read, so a
				// change to the property is seen immediately.
				return _Properties["DrillingFacilities"].ToBoolean();
			}
		}
	}

}
