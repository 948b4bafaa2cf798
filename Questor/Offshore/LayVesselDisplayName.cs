/*
 * Label strings for LinePipeLayVessel members; they are const so they can be used as
 * EnumOptionTextAttribute arguments.
 */
namespace RalnoTo.Questor.Offshore
{
    public static class LayVesselDisplayName
    {
        public const string NONE = "None";
        public const string REELLAY = "Reel-lay";
        public const string SLAY = "S-lay without DP";
        public const string SLAYDP = "S-lay with DP";
        public const string JLAY = "J-lay";
        public const string GLOBALHIGHSPEC = "Global high-spec";
    }
}
