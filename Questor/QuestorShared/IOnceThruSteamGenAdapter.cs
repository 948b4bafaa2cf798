/*
 * Supplies once-through steam generator inputs: validity and default-method flags, design power,
 * generator count, and per-generator duty as percent and MW.
 */
namespace RalnoTo.Questor.QuestorShared
{
    public interface IOnceThruSteamGenAdapter : Domain.Component.ICompAdapter
    {
        bool IsOtsgValid { get; }
        bool IsDefaultRecoveryMethodOtsg { get; }
        double DesignPower_MW { get; }
        int NumberOfGenerators { get; }
        double DesignDutyPerGenerator_Percent { get; }
        double EffectiveDesignDutyPerGenerator_MW { get; }
    }
}
