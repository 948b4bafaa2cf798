namespace RalnoTo.Questor.Offshore
{
    /// <summary>
    /// The kind of termination at the end of a pipeline, flowline or umbilical. Stored as an
    /// integer in the line properties (…TerminationTypeGeneral).
    /// </summary>
    public enum TerminationTypeGeneral
    {
        Riser = 0,
        PipelineTieIn = 1,
        ShoreApproach = 2,
        SubseaTieIn = 3,
        UmbilicalEnd = 4,

        // Offshore pipeline ends
        Sink,
        ByPass,
        TurretTermination,
        ToBuoyedSystem,
        ToBuoyedSystemBundle,

        // An end at a PLET, as the pipeline input sheet names it; the PLETs are sub-components
        // here, so no end is given this type.
        Plet = 10
    }
}
