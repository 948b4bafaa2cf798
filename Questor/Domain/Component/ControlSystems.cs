namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The control system of a subsea development.
    /// </summary>
    public enum ControlSystems
    {
        DirectHydraulic,
        ElectroHydraulic,
        MassFlow
    }
}
