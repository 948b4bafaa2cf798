namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// How an onshore facility is prefabricated: in modules, or as piping spools and steelwork
    /// (the default, stored as 2 in Prefab_Type).
    /// </summary>
    public enum PrefabricationType
    {
        Module = 1,
        Other = 2
    }
}
