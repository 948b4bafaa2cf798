/*
 * Holds one meter's flow and pressures, and names where a meter sits.
 */
namespace RalnoTo.Questor.QuestorShared
{
    /// <summary>
    /// A struct, so each assignment copies all three fields.
    /// </summary>
    public struct MultiPhaseMeterData
    {
        public double Flow_Mbblpd;
        public double OperatingPressure_bara;
        public double DesignPressure_barg;
    }

    public enum MultiPhaseMeterLocation
    {
        Onshore = 0, 
        Topsides = 1,
        Subsea = 2
    }
}
