/*
 * Maps a construction type and a terrain type to three keys for reading
 * HdpeConstructionCostDataArgs cost data: a table data item, a size enum and a spread enum. The
 * constructor indexes three static two-level dictionaries with the same pair and stores the
 * results in properties that only it can set. One instance therefore always carries keys from the
 * same cell of each table. Each table lists Buried, Surface and Elevated, each with seven
 * terrains.
 */
using System.Collections.Generic;

using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Onshore
{
	public class HdpeConstructionCostDataArgs
	{
		/// <summary>
		/// The pair must exist in all three tables; if it is missing, the Dictionary indexer throws
		/// KeyNotFoundException before any property is set. For example, Surface with Jungle gives
		/// TableDataItem (DataItem)9507771, SizeEnum 9507801 and SpreadEnum 9507831.
		/// </summary>
		public HdpeConstructionCostDataArgs(TerrainConstructionType constructionType, TerrainType terrainType)
		{
			TableDataItem = TableDataItems[constructionType][terrainType];
			SizeEnum = SizeEnums[constructionType][terrainType];
			SpreadEnum = SpreadEnums[constructionType][terrainType];
		}

		/// <summary>
		/// Assigned once in the constructor, from an integer in TableDataItems cast to DataItem.
		/// </summary>
		public DataItem TableDataItem { get; private set; }

		/// <summary>
		/// A plain int from SizeEnums, looked up with the same pair as TableDataItem.
		/// </summary>
		public int SizeEnum { get; private set; }

		/// <summary>
		/// A plain int from SpreadEnums, looked up with the same pair again.
		/// </summary>
		public int SpreadEnum { get; private set; }

		#region Keys

		/// <summary>
		/// Outer key is the construction type and inner key is the terrain. A new terrain or
		/// construction type has to be added to this table and to both tables below, or lookups for
		/// it will throw.
		/// </summary>
		private static readonly Dictionary<TerrainConstructionType, Dictionary<TerrainType, DataItem>>
			TableDataItems = new Dictionary<TerrainConstructionType, Dictionary<TerrainType, DataItem>>
			{
				{
					TerrainConstructionType.Buried,
					new Dictionary<TerrainType, DataItem>
					{
						{ TerrainType.ArcticTundra, (DataItem)9507621 },
						{ TerrainType.Desert, (DataItem)9507501 },
						{ TerrainType.Grassland, (DataItem)9507401 },
						{ TerrainType.Jungle, (DataItem)9507561 },
						{ TerrainType.Mountainous, (DataItem)9507591 },
						{ TerrainType.Swamp, (DataItem)9507531 },
						{ TerrainType.Urban, (DataItem)9507651 }
					}
				},
				{
					TerrainConstructionType.Surface,
					new Dictionary<TerrainType, DataItem>
					{
						{ TerrainType.ArcticTundra, (DataItem)9507831 },
						{ TerrainType.Desert, (DataItem)9507711 },
						{ TerrainType.Grassland, (DataItem)9507681 },
						{ TerrainType.Jungle, (DataItem)9507771 },
						{ TerrainType.Mountainous, (DataItem)9507801 },
						{ TerrainType.Swamp, (DataItem)9507741 },
						{ TerrainType.Urban, (DataItem)9507861 }
					}
				},
				{
					TerrainConstructionType.Elevated,
					new Dictionary<TerrainType, DataItem>
					{
						{ TerrainType.ArcticTundra, (DataItem)9508041 },
						{ TerrainType.Desert, (DataItem)9507921 },
						{ TerrainType.Grassland, (DataItem)9507891 },
						{ TerrainType.Jungle, (DataItem)9507981 },
						{ TerrainType.Mountainous, (DataItem)9508011 },
						{ TerrainType.Swamp, (DataItem)9507951 },
						{ TerrainType.Urban, (DataItem)9508071 }
					}
				},
			};

		/// <summary>
		/// Same two-level shape and keys as TableDataItems, holding ints that the constructor reads
		/// for SizeEnum.
		/// </summary>
		private static readonly Dictionary<TerrainConstructionType, Dictionary<TerrainType, int>>	SizeEnums = new Dictionary<TerrainConstructionType, Dictionary<TerrainType, int>>
			{
				{
					TerrainConstructionType.Buried,
					new Dictionary<TerrainType, int>
					{
						{ TerrainType.ArcticTundra, 9507651 },
						{ TerrainType.Desert, 9507531 },
						{ TerrainType.Grassland, 9507431 },
						{ TerrainType.Jungle, 9507591 },
						{ TerrainType.Mountainous, 9507621 },
						{ TerrainType.Swamp, 9507561 },
						{ TerrainType.Urban, 9507681 }
					}
				},
				{
					TerrainConstructionType.Surface,
					new Dictionary<TerrainType, int>
					{
						{ TerrainType.ArcticTundra, 9507861 },
						{ TerrainType.Desert, 9507741 },
						{ TerrainType.Grassland, 9507711 },
						{ TerrainType.Jungle, 9507801 },
						{ TerrainType.Mountainous, 9507831 },
						{ TerrainType.Swamp, 9507771 },
						{ TerrainType.Urban, 9507891 }
					}
				},
				{
					TerrainConstructionType.Elevated,
					new Dictionary<TerrainType, int>
					{
						{ TerrainType.ArcticTundra, 9508071 },
						{ TerrainType.Desert, 9507951 },
						{ TerrainType.Grassland, 9507921 },
						{ TerrainType.Jungle, 9508011 },
						{ TerrainType.Mountainous, 9508041 },
						{ TerrainType.Swamp, 9507981 },
						{ TerrainType.Urban, 9508101 }
					}
				},
			};

		/// <summary>
		/// Same shape once more, read for SpreadEnum; its keys must match the other two tables.
		/// </summary>
		private static readonly Dictionary<TerrainConstructionType, Dictionary<TerrainType, int>>
			SpreadEnums = new Dictionary<TerrainConstructionType, Dictionary<TerrainType, int>>
			{
				{
					TerrainConstructionType.Buried,
					new Dictionary<TerrainType, int>
					{
						{ TerrainType.ArcticTundra, 9507681 },
						{ TerrainType.Desert, 9507561 },
						{ TerrainType.Grassland, 9507461 },
						{ TerrainType.Jungle, 9507621 },
						{ TerrainType.Mountainous, 9507651 },
						{ TerrainType.Swamp, 9507591 },
						{ TerrainType.Urban, 9507711 }
					}
				},
				{
					TerrainConstructionType.Surface,
					new Dictionary<TerrainType, int>
					{
						{ TerrainType.ArcticTundra, 9507891 },
						{ TerrainType.Desert, 9507771 },
						{ TerrainType.Grassland, 9507741 },
						{ TerrainType.Jungle, 9507831 },
						{ TerrainType.Mountainous, 9507861 },
						{ TerrainType.Swamp, 9507801 },
						{ TerrainType.Urban, 9507921 }
					}
				},
				{
					TerrainConstructionType.Elevated,
					new Dictionary<TerrainType, int>
					{
						{ TerrainType.ArcticTundra, 9508101 },
						{ TerrainType.Desert, 9507981 },
						{ TerrainType.Grassland, 9507951 },
						{ TerrainType.Jungle, 9508041 },
						{ TerrainType.Mountainous, 9508071 },
						{ TerrainType.Swamp, 9508011 },
						{ TerrainType.Urban, 9508131 }
					}
				},
			};

		#endregion Keys
	}
}
