/*
 * One separation stage: its gas outlet stream, its train count and the capacity per train.
 */
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    public interface IOilProcessingStageOfSeparation
    {
        QStream GasOut { get; }
        int NumberOfTrains { get; }
        double CapacityPerTrain { get; }
    }
}
