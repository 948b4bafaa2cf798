using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The rig a drilling campaign uses, stored as the Drilling "RigSpecific2" code. The first ten
    /// values are the codes Drilling sets and reads; the names after them are the other program
    /// versions' names, pointed at the code that means the same, or appended where none does.
    /// </summary>
    public enum DrillingRigSpecificType
    {
        [EnumOptionText("Fixed platform (full)")]
        FixedPlatformFull = 0,
        [EnumOptionText("Fixed platform (jack-up)")]
        FixedPlatformJU = 1,
        [EnumOptionText("Fixed platform (TSV)")]
        FixedPlatformTSV = 2,
        [EnumOptionText("Subsea wells (floater)")]
        SubseaWellsFloat = 3,
        [EnumOptionText("Subsea wells (jack-up)")]
        SubseaWellsJU = 4,
        [EnumOptionText("TLP / spar platform")]
        TLPSparPlatform = 5,
        [EnumOptionText("Exploration (floater)")]
        ExplorationFloater = 6,
        [EnumOptionText("Exploration (jack-up)")]
        ExplorationJU = 7,
        [EnumOptionText("Appraisal (floater)")]
        AppraisalFloater = 8,
        [EnumOptionText("Appraisal (jack-up)")]
        AppraisalJU = 9,

        // Other names of the same rigs.
        Floater = SubseaWellsFloat,
        Semisub = SubseaWellsFloat,
        SemiSubmersible = SubseaWellsFloat,
        Jackup = SubseaWellsJU,

        // Rigs of other versions with no code here (their fixed platform's curves are a jack-up's,
        // their tension leg platform's a floater's; this program's platforms drill on the platform).
        Deepwater = AppraisalJU + 1,
        UltraDeepwater,
        MonoCono,
        AdaptedJackup,
        Land,
        Subsea,
        WellHeadPlatform,
        ConcreteGravityBased,
        MobileOffshorePlatform,
        DrillShip,
        FixedPlatform,
        TensionLegPlatform
    }

    /// <summary>
    /// The rig class a well is drilled and completed from.
    /// </summary>
    public enum DrillingRigType
    {
        [EnumOptionText("Platform")]
        Platform = 0,
        [EnumOptionText("Jack-up")]
        JackUp = 1,
        [EnumOptionText("Floater")]
        SemiSub = 2
    }
}
