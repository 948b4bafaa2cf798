namespace RalnoTo.Questor.Domain.Component.PipeSize {
    /// <summary>
    /// Which end of a line holds its pressure fixed; the pressure at the other end is solved for.
    /// The values are the options stored in the line's PipelinePressureLocked property.
    /// </summary>
    public enum PipelinePressureLocked {
        Inlet = 1,
        Outlet = 2,

        InletPressureLocked = Inlet,
        OutletPressureLocked = Outlet
    }
}
