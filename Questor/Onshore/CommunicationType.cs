namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// The communications of an onshore facility, stored as an integer in the facility's control
    /// and communications properties. Satellite, microwave and cable are the choices the input
    /// forms offer; the others are the systems some facilities pick from their regional data.
    /// </summary>
    public enum CommunicationType
    {
        Satellite,
        Microwave,
        Cable,
        Radio,
        LAN,
        DataLink,
        LandLine,
        Teletrol,
        Burried,
        OnSite,
        Remote,
        Unmanned,
        None,

        // Other names of the same systems.
        SatelliteCommunication = Satellite,
        MicrowaveCommunication = Microwave,
        CableCommunication = Cable,
        CableFibre = Cable
    }
}
