namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// How a product leaves an onshore facility.
    /// </summary>
    public enum ProductTransportType
    {
        Road,
        Rail,
        Marine,
        Pipeline,
        /// <summary>
        /// By pipeline to an offshore loading point.
        /// </summary>
        PipelineSea,
        /// <summary>
        /// Not exported: the method cannot be chosen for this facility.
        /// </summary>
        Blocked
    }
}
