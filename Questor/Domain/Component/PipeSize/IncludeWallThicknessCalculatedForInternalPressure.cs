namespace RalnoTo.Questor.Domain.Component.PipeSize {
    /// <summary>
    /// Whether the internal pressure (hoop stress) criterion is applied when a line's wall thickness is sized.
    /// </summary>
    public enum IncludeWallThicknessCalculatedForInternalPressure {
        No,
        Yes
    }
}
