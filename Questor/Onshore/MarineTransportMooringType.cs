namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// Where tankers load a product exported by sea.
    /// </summary>
    public enum MarineTransportMooringType
    {
        Jetty,
        OffshoreSPM,
        SPM = OffshoreSPM,
        SinglePoint = OffshoreSPM,
        Offshore = OffshoreSPM
    }
}
