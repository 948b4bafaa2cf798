namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// The control system of an onshore facility: basic logic control, a conventional (central)
    /// control system, a distributed control system, or telemetry from a remote control room.
    /// Stored as an integer in the facility's control properties.
    /// </summary>
    public enum ControlType
    {
        Basic,
        Conventional,
        Distributed,
        Telemetry,

        // Other names of the same control systems.
        BasicControl = Basic,
        ControlBLC = Basic,
        ConventionalControl = Conventional,
        Ccs = Conventional,
        CCS = Conventional,
        ControlCCS = Conventional,
        DistributedControl = Distributed,
        Dcs = Distributed,
        DCS = Distributed,
        ControlDCS = Distributed
    }
}
