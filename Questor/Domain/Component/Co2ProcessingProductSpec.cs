namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The state the CO2 product leaves processing in.
    /// </summary>
    public enum Co2ProcessingProductSpec
    {
        Dense,
        Supercritical,
        Vapor
    }
}
