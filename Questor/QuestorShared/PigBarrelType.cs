/*
 * Tells a pig barrel that launches from one that receives.
 */
namespace RalnoTo.Questor.QuestorShared
{
    internal enum PigBarrelType
    {
        Launcher = 0,
        Receiver = 1
    }
}
