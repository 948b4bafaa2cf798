namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The kinds of sub-component a pipeline section holds (stored as SubComponentSubType).
    /// </summary>
    public enum PipelineOnshoreSectionTerrainType
    {
        Terrarian = 1,
    }
}
