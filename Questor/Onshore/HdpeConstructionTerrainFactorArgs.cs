/*
 * Resolves the keys for reading terrain and construction factors of
 * HdpeConstructionTerrainFactorArgs for a construction type and a terrain. The terrain alone
 * selects the table data item, size enum and factor enum from single-level dictionaries. The
 * construction type matters only for ConstructionFactorDataItem, which comes from a two-level
 * dictionary. The values are set once in the constructor and are reachable only inside the
 * assembly.
 */
using System.Collections.Generic;

using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Onshore
{
	internal class HdpeConstructionTerrainFactorArgs
	{
		/// <summary>
		/// Only the last lookup uses the construction type, so changing it alters
		/// ConstructionFactorDataItem alone. For example, Elevated with Swamp gives
		/// TerrainTableDataItem (DataItem)25100880, TerrainSizeEnum 25100913, TerrainFactorEnum
		/// 25100943 and ConstructionFactorDataItem (DataItem)25105035. Any terrain or pair that is
		/// not listed throws KeyNotFoundException.
		/// </summary>
		internal HdpeConstructionTerrainFactorArgs(TerrainConstructionType constructionType, TerrainType terrainType)
		{
			TerrainTableDataItem = TerrainTableDataItems[terrainType];
			TerrainSizeEnum = TerrainSizeEnums[terrainType];
			TerrainFactorEnum = TerrainFactorEnums[terrainType];
			ConstructionFactorDataItem = ConstructionFactorDataItems[constructionType][terrainType];
		}

		internal DataItem TerrainTableDataItem { get; private set; }

		internal int TerrainSizeEnum { get; private set; }

		internal int TerrainFactorEnum { get; private set; }

		internal DataItem ConstructionFactorDataItem { get; private set; }

		#region Keys

		/// <summary>
		/// Seven entries keyed by terrain only; the source of TerrainTableDataItem.
		/// </summary>
		private static readonly Dictionary<TerrainType, DataItem> TerrainTableDataItems = new Dictionary<TerrainType, DataItem>
		{
			{ TerrainType.ArcticTundra, (DataItem)25100889},
			{ TerrainType.Desert, (DataItem)25100877},
			{ TerrainType.Grassland, (DataItem)25100874},
			{ TerrainType.Jungle, (DataItem)25100883},
			{ TerrainType.Mountainous, (DataItem)25100886},
			{ TerrainType.Swamp, (DataItem)25100880},
			{ TerrainType.Urban, (DataItem)25100892},
		};

		/// <summary>
		/// Ints for TerrainSizeEnum, keyed by terrain like the table above.
		/// </summary>
		private static readonly Dictionary<TerrainType, int> TerrainSizeEnums = new Dictionary<TerrainType, int>
		{
			{ TerrainType.ArcticTundra, 25100922},
			{ TerrainType.Desert, 25100910},
			{ TerrainType.Grassland, 25100907},
			{ TerrainType.Jungle, 25100916},
			{ TerrainType.Mountainous, 25100919},
			{ TerrainType.Swamp, 25100913},
			{ TerrainType.Urban, 25100925},
		};

		/// <summary>
		/// Ints for TerrainFactorEnum, also keyed only by terrain.
		/// </summary>
		private static readonly Dictionary<TerrainType, int> TerrainFactorEnums = new Dictionary<TerrainType, int>
		{
			{ TerrainType.ArcticTundra, 25100952},
			{ TerrainType.Desert, 25100940},
			{ TerrainType.Grassland, 25100937},
			{ TerrainType.Jungle, 25100946},
			{ TerrainType.Mountainous, 25100949},
			{ TerrainType.Swamp, 25100943},
			{ TerrainType.Urban, 25100955},
		};

		/// <summary>
		/// The only table keyed by construction type as well as terrain; each of its three inner
		/// dictionaries repeats the seven terrains.
		/// </summary>
		private static readonly Dictionary<TerrainConstructionType, Dictionary<TerrainType, DataItem>>
			ConstructionFactorDataItems = new Dictionary<TerrainConstructionType, Dictionary<TerrainType, DataItem>>
			{
				{
					TerrainConstructionType.Buried,
					new Dictionary<TerrainType, DataItem>
					{
						{ TerrainType.ArcticTundra, (DataItem)25105013 },
						{ TerrainType.Desert, (DataItem)25105005 },
						{ TerrainType.Grassland, (DataItem)25105003 },
						{ TerrainType.Jungle, (DataItem)25105009 },
						{ TerrainType.Mountainous, (DataItem)25105011 },
						{ TerrainType.Swamp, (DataItem)25105007 },
						{ TerrainType.Urban, (DataItem)25105015 }
					}
				},
				{
					TerrainConstructionType.Surface,
					new Dictionary<TerrainType, DataItem>
					{
						{ TerrainType.ArcticTundra, (DataItem)25105027 },
						{ TerrainType.Desert, (DataItem)25105019 },
						{ TerrainType.Grassland, (DataItem)25105017 },
						{ TerrainType.Jungle, (DataItem)25105023 },
						{ TerrainType.Mountainous, (DataItem)25105025 },
						{ TerrainType.Swamp, (DataItem)25105021 },
						{ TerrainType.Urban, (DataItem)25105029 }
					}
				},
				{
					TerrainConstructionType.Elevated,
					new Dictionary<TerrainType, DataItem>
					{
						{ TerrainType.ArcticTundra, (DataItem)25105041 },
						{ TerrainType.Desert, (DataItem)25105033 },
						{ TerrainType.Grassland, (DataItem)25105031 },
						{ TerrainType.Jungle, (DataItem)25105037 },
						{ TerrainType.Mountainous, (DataItem)25105039 },
						{ TerrainType.Swamp, (DataItem)25105035 },
						{ TerrainType.Urban, (DataItem)25105043 }
					}
				},
			};

		#endregion Keys
	}
}
