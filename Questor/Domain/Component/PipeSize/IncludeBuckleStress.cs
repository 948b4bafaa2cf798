namespace RalnoTo.Questor.Domain.Component.PipeSize {
    /// <summary>
    /// Whether the collapse (buckle) criterion is applied when a line's wall thickness is sized.
    /// </summary>
    public enum IncludeBuckleStress {
        No,
        Yes,
        /// <summary>
        /// Left out of the internal strength check (Izoflex insulated carriers).
        /// </summary>
        NoForInternalStrength
    }
}
