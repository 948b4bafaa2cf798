/*
 * Supplies waste heat recovery inputs: validity and default-method flags, generator count, and
 * per-generator duty as percent and MW.
 */
namespace RalnoTo.Questor.QuestorShared
{
    public interface IWasteHeatRecoveryAdapter : Domain.Component.ICompAdapter
    {
        bool IsWhrValid { get; }
        bool IsDefaultRecoveryMethodWhr { get; }
        int NumberOfGenerators { get; }
        double DesignDutyPerGenerator_Percent { get; }
        double EffectiveDesignDutyPerGenerator_MW { get; }
    }
}
