namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// The kinds of onshore source.
    /// </summary>
    public enum OnshoreSourceTypes
    {
        Generic,
        WaterInjection,
        OilWell,
        GasWell
    }
}
