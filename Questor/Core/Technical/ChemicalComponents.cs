namespace RalnoTo.Questor.Core.Technical
{
    /// <summary>
    /// The named components a QStream carries, lightest first. The oil pseudo-component and free
    /// water are held by the stream apart from these.
    /// </summary>
    public enum ChemicalComponents
    {
        Nitrogen,
        CO2,
        H2S,
        methane,
        ethane,
        propane,
        isobutane,
        nbutane,
        isopentane,
        npentane,
        hexane
    }
}
