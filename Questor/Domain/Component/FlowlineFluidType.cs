namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The services a subsea development's flowlines carry; each service has its own
    /// flowline set.
    /// </summary>
    public enum FlowlineFluidType
    {
        Production,
        TestService,
        WaterInjection,
        GasInjection,
        GasLift,
        ChemicalInjection
    }
}
