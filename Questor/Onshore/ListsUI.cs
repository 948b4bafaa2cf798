using System.Collections.Specialized;

using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// Supplies terrain and construction type lists for display in the user interface.
    /// </summary>
    public static class ListsUI
    {
        /// <summary>
        /// Gets a dictionary of terrain types and their descriptions.
        /// </summary>
        public static ListDictionary UITerrainsEn()
        {
            // Reads the terrain list from the project defaults database on every call, with no
            // caching.
            DBReader projectDefaults = JetDBReader.ProjectDefaults;
            return projectDefaults.GetOnshoreTerrainTypes();
        }

        /// <summary>
        /// Gets a given terrain's corresponding description.
        /// </summary>
        public static string TerrainTypeStringEn(TerrainType type)
        {
            // Indexes by the enum's integer value, so the terrain list keys must be stored as
            // those integers; a missing key returns null and ToString then throws.
            return UITerrainsEn()[(int) type].ToString();
        }

        /// <summary>
        /// Gets a dictionary of construction types and their descriptions.
        /// </summary>
        public static ListDictionary UIConstructionTypes()
        {
            // Keys are the enum values themselves, not their integer values, unlike the terrain
            // list.
            return new ListDictionary
            {
                {TerrainConstructionType.Buried, "Buried"},
                {TerrainConstructionType.Elevated, "Elevated"},
                {TerrainConstructionType.Surface, "Surface"}
            };
        }
    }
}
