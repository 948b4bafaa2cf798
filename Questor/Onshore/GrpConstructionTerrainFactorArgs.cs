/*
 * Resolves the keys for reading terrain and construction factors for a given construction type and
 * terrain. Three of the four values depend only on the terrain and come from single-level
 * dictionaries. Only ConstructionFactorDataItem also depends on the construction type, through a
 * two-level dictionary. All four are fixed when the instance is built and are visible only inside
 * the assembly.
 */
using System.Collections.Generic;

using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Onshore
{
	internal class GrpConstructionTerrainFactorArgs
	{
		/// <summary>
		/// The construction type plays no part in the first three lookups. Surface and Elevated
		/// with the same terrain therefore get identical terrain keys and differ only in
		/// ConstructionFactorDataItem. For example, Buried with Desert gives TerrainTableDataItem
		/// (DataItem)25100821 and ConstructionFactorDataItem (DataItem)25105053. Any terrain or
		/// pair that is not listed throws KeyNotFoundException.
		/// </summary>
		internal GrpConstructionTerrainFactorArgs(TerrainConstructionType constructionType, TerrainType terrainType)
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
		/// Keyed by terrain alone, with seven entries; feeds TerrainTableDataItem.
		/// </summary>
		private static readonly Dictionary<TerrainType, DataItem> TerrainTableDataItems = new Dictionary<TerrainType, DataItem>
		{
			{ TerrainType.ArcticTundra, (DataItem)25100861},
			{ TerrainType.Desert, (DataItem)25100821},
			{ TerrainType.Grassland, (DataItem)25100811},
			{ TerrainType.Jungle, (DataItem)25100841},
			{ TerrainType.Mountainous, (DataItem)25100851},
			{ TerrainType.Swamp, (DataItem)25100831},
			{ TerrainType.Urban, (DataItem)25100871},
		};

		/// <summary>
		/// Ints for TerrainSizeEnum, keyed by terrain like the table above.
		/// </summary>
		private static readonly Dictionary<TerrainType, int> TerrainSizeEnums = new Dictionary<TerrainType, int>
		{
			{ TerrainType.ArcticTundra, 25100894},
			{ TerrainType.Desert, 25100854},
			{ TerrainType.Grassland, 25100844},
			{ TerrainType.Jungle, 25100874},
			{ TerrainType.Mountainous, 25100884},
			{ TerrainType.Swamp, 25100864},
			{ TerrainType.Urban, 25100904},
		};

		/// <summary>
		/// Ints for TerrainFactorEnum, again keyed only by terrain.
		/// </summary>
		private static readonly Dictionary<TerrainType, int> TerrainFactorEnums = new Dictionary<TerrainType, int>
		{
			{ TerrainType.ArcticTundra, 25100924},
			{ TerrainType.Desert, 25100884},
			{ TerrainType.Grassland, 25100874},
			{ TerrainType.Jungle, 25100904},
			{ TerrainType.Mountainous, 25100914},
			{ TerrainType.Swamp, 25100894},
			{ TerrainType.Urban, 25100934},
		};

		/// <summary>
		/// The only table also keyed by construction type; each of its three inner dictionaries
		/// lists the same seven terrains as the terrain-only tables.
		/// </summary>
		private static readonly Dictionary<TerrainConstructionType, Dictionary<TerrainType, DataItem>> ConstructionFactorDataItems =
			new Dictionary<TerrainConstructionType, Dictionary<TerrainType, DataItem>>
			{
				{
					TerrainConstructionType.Buried,
					new Dictionary<TerrainType, DataItem>
					{
						{ TerrainType.ArcticTundra, (DataItem)25105061 },
						{ TerrainType.Desert, (DataItem)25105053 },
						{ TerrainType.Grassland, (DataItem)25105051 },
						{ TerrainType.Jungle, (DataItem)25105057 },
						{ TerrainType.Mountainous, (DataItem)25105059 },
						{ TerrainType.Swamp, (DataItem)25105055 },
						{ TerrainType.Urban, (DataItem)25105063 }
					}
				},
				{
					TerrainConstructionType.Surface,
					new Dictionary<TerrainType, DataItem>
					{
						{ TerrainType.ArcticTundra, (DataItem)25105075 },
						{ TerrainType.Desert, (DataItem)25105067 },
						{ TerrainType.Grassland, (DataItem)25105065 },
						{ TerrainType.Jungle, (DataItem)25105071 },
						{ TerrainType.Mountainous, (DataItem)25105073 },
						{ TerrainType.Swamp, (DataItem)25105069 },
						{ TerrainType.Urban, (DataItem)25105077 }
					}
				},
				{
					TerrainConstructionType.Elevated,
					new Dictionary<TerrainType, DataItem>
					{
						{ TerrainType.ArcticTundra, (DataItem)25105089 },
						{ TerrainType.Desert, (DataItem)25105081 },
						{ TerrainType.Grassland, (DataItem)25105079 },
						{ TerrainType.Jungle, (DataItem)25105085 },
						{ TerrainType.Mountainous, (DataItem)25105087 },
						{ TerrainType.Swamp, (DataItem)25105083 },
						{ TerrainType.Urban, (DataItem)25105091 }
					}
				},
			};

		#endregion Keys
	}
}
