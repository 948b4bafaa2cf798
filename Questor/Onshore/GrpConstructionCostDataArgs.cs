/*
 * Resolves three keys for reading construction cost data from a construction type and a terrain
 * type: a table data item, a size enum and a spread enum. The constructor indexes three static
 * two-level dictionaries with the same pair and stores the results in properties that only it can
 * set. One instance therefore always carries keys from the same cell of each table. Each table
 * covers Buried, Surface and Elevated, crossed with seven terrains.
 */
using System.Collections.Generic;

using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Onshore
{
	public class GrpConstructionCostDataArgs
	{
		/// <summary>
		/// If a pair is missing from any table, the Dictionary indexer throws KeyNotFoundException,
		/// so construction fails rather than leaving a property at its default. For example, Buried
		/// with Desert gives TableDataItem (DataItem)9505401, SizeEnum 9505431 and SpreadEnum
		/// 9505461.
		/// </summary>
		public GrpConstructionCostDataArgs(TerrainConstructionType constructionType, TerrainType terrainType)
		{
			TableDataItem = TableDataItems[constructionType][terrainType];
			SizeEnum = SizeEnums[constructionType][terrainType];
			SpreadEnum = SpreadEnums[constructionType][terrainType];
		}

		/// <summary>
		/// Set only by the constructor. The value is an integer from TableDataItems, cast to
		/// DataItem.
		/// </summary>
		public DataItem TableDataItem { get; private set; }

		/// <summary>
		/// Kept as a plain int, unlike TableDataItem, and taken from SizeEnums for the same pair.
		/// </summary>
		public int SizeEnum { get; private set; }

		/// <summary>
		/// Taken from SpreadEnums for the same pair, also as a plain int.
		/// </summary>
		public int SpreadEnum { get; private set; }

		#region Keys

		/// <summary>
		/// The outer key is the construction type and the inner key is the terrain, and both levels
		/// must hold an entry for a lookup to succeed. A terrain or construction type added here
		/// must also be added to the two tables below, or the constructor will throw for it.
		/// </summary>
		private static readonly Dictionary<TerrainConstructionType, Dictionary<TerrainType, DataItem>>
			TableDataItems = new Dictionary<TerrainConstructionType, Dictionary<TerrainType, DataItem>>
			{
				{
					TerrainConstructionType.Buried,
					new Dictionary<TerrainType, DataItem>
					{
						{ TerrainType.ArcticTundra, (DataItem)9505801 },
						{ TerrainType.Desert, (DataItem)9505401 },
						{ TerrainType.Grassland, (DataItem)9505301 },
						{ TerrainType.Jungle, (DataItem)9505601 },
						{ TerrainType.Mountainous, (DataItem)9505701 },
						{ TerrainType.Swamp, (DataItem)9505501 },
						{ TerrainType.Urban, (DataItem)9505901 }
					}
				},
				{
					TerrainConstructionType.Surface,
					new Dictionary<TerrainType, DataItem>
					{
						{ TerrainType.ArcticTundra, (DataItem)9506501 },
						{ TerrainType.Desert, (DataItem)9506101 },
						{ TerrainType.Grassland, (DataItem)9506001 },
						{ TerrainType.Jungle, (DataItem)9506301 },
						{ TerrainType.Mountainous, (DataItem)9506401 },
						{ TerrainType.Swamp, (DataItem)9506201 },
						{ TerrainType.Urban, (DataItem)9506601 }
					}
				},
				{
					TerrainConstructionType.Elevated,
					new Dictionary<TerrainType, DataItem>
					{
						{ TerrainType.ArcticTundra, (DataItem)9507201 },
						{ TerrainType.Desert, (DataItem)9506801 },
						{ TerrainType.Grassland, (DataItem)9506701 },
						{ TerrainType.Jungle, (DataItem)9507001 },
						{ TerrainType.Mountainous, (DataItem)9507101 },
						{ TerrainType.Swamp, (DataItem)9506901 },
						{ TerrainType.Urban, (DataItem)9507301 }
					}
				},
			};


		/// <summary>
		/// Same shape and keys as TableDataItems, but holding ints; the constructor reads it for
		/// SizeEnum.
		/// </summary>
		private static readonly Dictionary<TerrainConstructionType, Dictionary<TerrainType, int>>
			SizeEnums = new Dictionary<TerrainConstructionType, Dictionary<TerrainType, int>>
			{
				{
					TerrainConstructionType.Buried,
					new Dictionary<TerrainType, int>
					{
						{ TerrainType.ArcticTundra, 9505831 },
						{ TerrainType.Desert, 9505431 },
						{ TerrainType.Grassland, 9505331 },
						{ TerrainType.Jungle, 9505631 },
						{ TerrainType.Mountainous, 9505731 },
						{ TerrainType.Swamp, 9505531 },
						{ TerrainType.Urban, 9505931 }
					}
				},
				{
					TerrainConstructionType.Surface,
					new Dictionary<TerrainType, int>
					{
						{ TerrainType.ArcticTundra, 9506531 },
						{ TerrainType.Desert, 9506131 },
						{ TerrainType.Grassland, 9506031 },
						{ TerrainType.Jungle, 9506331 },
						{ TerrainType.Mountainous, 9506431 },
						{ TerrainType.Swamp, 9506231 },
						{ TerrainType.Urban, 9506631 }
					}
				},
				{
					TerrainConstructionType.Elevated,
					new Dictionary<TerrainType, int>
					{
						{ TerrainType.ArcticTundra, 9507231 },
						{ TerrainType.Desert, 9506831 },
						{ TerrainType.Grassland, 9506731 },
						{ TerrainType.Jungle, 9507031 },
						{ TerrainType.Mountainous, 9507131 },
						{ TerrainType.Swamp, 9506931 },
						{ TerrainType.Urban, 9507331 }
					}
				},
			};

		/// <summary>
		/// Same shape again, read for SpreadEnum; its keys must stay in step with the other two
		/// tables.
		/// </summary>
		private static readonly Dictionary<TerrainConstructionType, Dictionary<TerrainType, int>>
			SpreadEnums = new Dictionary<TerrainConstructionType, Dictionary<TerrainType, int>>
			{
				{
					TerrainConstructionType.Buried,
					new Dictionary<TerrainType, int>
					{
						{ TerrainType.ArcticTundra, 9505861 },
						{ TerrainType.Desert, 9505461 },
						{ TerrainType.Grassland, 9505361 },
						{ TerrainType.Jungle, 9505661 },
						{ TerrainType.Mountainous, 9505761 },
						{ TerrainType.Swamp, 9505561 },
						{ TerrainType.Urban, 9505961 }
					}
				},
				{
					TerrainConstructionType.Surface,
					new Dictionary<TerrainType, int>
					{
						{ TerrainType.ArcticTundra, 9506561 },
						{ TerrainType.Desert, 9506161 },
						{ TerrainType.Grassland, 9506061 },
						{ TerrainType.Jungle, 9506361 },
						{ TerrainType.Mountainous, 9506461 },
						{ TerrainType.Swamp, 9506261 },
						{ TerrainType.Urban, 9506661 }
					}
				},
				{
					TerrainConstructionType.Elevated,
					new Dictionary<TerrainType, int>
					{
						{ TerrainType.ArcticTundra, 9507261 },
						{ TerrainType.Desert, 9506861 },
						{ TerrainType.Grassland, 9506761 },
						{ TerrainType.Jungle, 9507061 },
						{ TerrainType.Mountainous, 9507161 },
						{ TerrainType.Swamp, 9506961 },
						{ TerrainType.Urban, 9507361 }
					}
				},
			};

		#endregion Keys
	}
}
