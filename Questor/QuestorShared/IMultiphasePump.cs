/*
 * Exposes multiphase pump station results: suction pressure, pump and train counts, power per pump
 * and in total, and station weight.
 */
namespace RalnoTo.Questor.QuestorShared
{
    public interface IMultiphasePump
    {
        double SuctionPressure_bara { get; }
        int NonSparePumpCount { get; }
        double PowerPerPump_MW { get; }
        int PumpsPerTrainCount { get; }
        double PumpStationWeight_te { get; }
        int TotalPumpCount { get; }
        double TotalPumpPower_MW { get; }
        int TrainCount { get; }
    }
}
