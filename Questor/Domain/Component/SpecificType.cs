namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Subtype codes grouped by family. Values are stored, so the numbering gaps must be kept.
    /// </summary>
    public enum SpecificType
    {
        // General Specific Types
        NotApplicable = -1,

        // Jacket Types
        ThreeLeggedJacket = 0,
        FourLeggedJacket = 1,
        SixLeggedJacket = 2,
        EightLeggedJacket = 3,
        LightWeightJacket = 4,

        // Compliant Tower Types
        BracedMonotower = 5,
        GuyedCaisson = 6,
        CaissonSpar = 7,
        TrussSpar = 8,
        CellSpar = 9,

        // Tension Leg Platform Types
        MiniTLP = 10,
        TLP = 11,

        // Floating Barge, Hull and Mooring Types
        Barge = 12,
        SemiSub = 13,
        TankerInt = 14,
        TankerExt = 15,
        GBSMono = 16,
        GBSConv = 17,
        SALM = 18,
        CALM = 19,
        FLP = 20,
        SALMWithTanker = 21,
        CALMWithTanker = 22,

        // Subsea Types
        TiebackToSink = 23,
        TiebackToLandfall = 24,

        /// <summary>
        /// Subsea element codes start at 30, after a gap following 24.
        /// </summary>
        SubseaItem = 30,
        SubseaLink = 31,
        SubseaManifold = 32,
        SubseaRiser = 33,
        SubseaTieback = 34,
        SubseaFlowline = 35,

        // Terminal
        TerminalInland = 36,
        TerminalCoastal = 37,

        //Subsea Installation
        SubseaInstallation = 38,

        //Cylindrical Hull
        CylindricalHull = 39,

        /// <summary>
        /// The LNG codes pair onshore and offshore at offsets of four: 44 with 48, and 64 with 68.
        /// </summary>
        LngRegasOnshore = 44,
        LngRegasOffshore = 48,
        LngLiqOnshore = 64,
        LngLiqOffshore = 68,

        // Bridge Link
        BridgeLink = 70,

        // Subsea Equipment
        SubseaEquipment = 80,

        //Existing Subsea
        ExistingSubsea = 90,

        //Subsea Simple Node
        SubseaSimpleNode = 101,

        //Subsea Flowline Termination
        SubseaFlowlineTermination = 121,

        // Tie-back types of a subsea manifold: tie-in to existing subsea, STSP tie-back, tie-back to a slot,
        // tie-back to another manifold
        SubseaTieIn,
        StspTieback,
        TieBackToSlot,
        TieBackManifoldToManifold,

        // Onshore LNG liquefaction with a barrier at the main tank (Situation qualifier)
        LngLiquefactionOnshoreWithMercuryRemoval,

        // Subsea: a tie-back to a host that is no fixed platform and has no flexible lines
        Generic,

        // Subsea: cost sheet categories the subsea component gives its items, manifolds, links and riser
        SubseaTrees_CapitalCosts,
        SubseaTemplatesAndManifolds_CapitalCosts,
        SubseaProtectionAndStructures_CapitalCosts,
        Flowline_CapitalCosts,
        Riser_CapitalCosts,

        // Subsea: tie-back host and subsea structure types that pick the default riser termination
        Standard,
        BiconicalMudMat,
        TemplateWithoutIntegratedWellhead,
        TemplateWithIntegratedWellhead,
        FloatingTubingHead,
        FloatingProductionWellhead,
        R650,
        R850,
        SubseaWell,
        ReinjectionWell,
        TensionLeg
    }
}
