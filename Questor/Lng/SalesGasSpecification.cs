namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// The quantity the sales gas of an LNG plant is specified by.
    /// </summary>
    public enum SalesGasSpecification
    {
        HigherHeatingValue,
        WobbeNumber
    }
}
