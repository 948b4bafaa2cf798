namespace RalnoTo.Questor.QuestorShared.PipelinesAndFlowlines.ElectricalHeating
{
    /// <summary>
    /// How a heated flowline is heated: direct electrical heating of the pipe, or electrical heat tracing.
    /// </summary>
    public enum HeatedFlowlineTechnology
    {
        Deh,
        Ehtf,

        Dehs = Deh,
        DirectHeating = Deh,
        DehElectrical = Deh,
        Eht = Ehtf,
        EHTF = Ehtf,
        HeatTracing = Ehtf,
        EhtfElectrical = Ehtf
    }
}
