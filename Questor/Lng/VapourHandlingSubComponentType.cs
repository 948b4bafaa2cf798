namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// The sub-components of <see cref="LngVapourHandling"/>, in the order they are chained; the
    /// value is kept as the sub-component's SubComponentSubType.
    /// </summary>
    public enum VapourHandlingSubComponentType
    {
        VapourHandlingGasCompression,
        VapourHandlingVapourReturnBlowers
    }
}
