namespace RalnoTo.Questor.Offshore
{
    /// <summary>
    /// The particular termination within a <see cref="TerminationTypeGeneral"/> (see
    /// RiserTypes for which belongs to which). Stored as an integer in the line properties
    /// (…TerminationTypeSpecific).
    /// </summary>
    public enum TerminationTypeSpecific
    {
        // Risers
        RiserSteelFixed = 0,
        RiserSteelRetrofit = 1,
        RiserSteelCatenary = 2,
        RiserSteelLazyWave = 3,
        RiserJTube = 4,
        RiserFlexibleLazyS = 5,
        RiserTopTension = 6,
        RiserSingleLegHybrid = 7,

        // Pipeline tie-ins
        PipelineTieInHotTap = 8,
        PipelineTieInToYPiece = 9,
        PipelineTieInManifoldPullIn = 10,
        PipelineTieInLayAwayConnection = 11,

        // Subsea tie-ins
        SubseaTieInConnectorHub = 12,

        // Shore approaches
        ShoreApproachShelvingBeach = 13,
        ShoreApproachCliffSeaWall = 14,
        ShoreApproachFjord = 15,

        // Pipe, spool and umbilical ends
        PipeEndMetallicSealHub = 16,
        PipeEndFlexibleSealHub = 17,
        PipeEndMetallicSealLatch = 18,
        PipeEndFlexibleSealLatch = 19,
        FullMetallicEncirclementLatch = 20,
        PipeEndFraming = 21,
        SpoolPipeEndMetallicSealHub = 22,
        SpoolPipeEndFlexibleSealHub = 23,
        UmbilicalEndMetallicSealHub = 24,
        UmbilicalEndFlexibleSealHub = 25,
        UmbilicalEndFullMetallicEncirclement = 26,

        // Offshore pipeline ends (sink, bypass and turret ends, tie-ins to an existing item)
        DummyProtection,
        Turret,
        RiserAndYoke,
        Riser,
        TieInToJumper,
        TieInToSpool,
        TieInToPlet,
        HorzFlange,
        Pigtail,

        // Subsea risers with a subsea isolation valve, and a flowline held by a suction anchor
        SsivGuideFunnel,
        SsivCanPull,
        SsivHingedCollar,
        SuctionAnchorFlowline
    }
}
