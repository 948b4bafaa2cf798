namespace RalnoTo.Questor.Domain.Component.PipeSize {
    /// <summary>
    /// Whether the external pressure (propagation) criterion is applied when a line's wall thickness is sized.
    /// </summary>
    public enum IncludeWallThicknessCalculatedForExternalPressure {
        No,
        Yes
    }
}
