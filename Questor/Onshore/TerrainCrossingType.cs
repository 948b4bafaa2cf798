namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// The kinds of crossing an onshore route meets.
    /// </summary>
    public enum TerrainCrossingType
    {
        Estuary,
        MajorRiver,
        MinorRiver,
        MajorRoad,
        MinorRoad,
        Railway,
        Pipeline
    }
}
