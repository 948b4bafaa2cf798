using RalnoTo.Questor.QuestorShared.PipelinesAndFlowlines.ElectricalHeating;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// A flowline that may be electrically heated: its selection, technology and the counts the
    /// heating equipment is costed from.
    /// </summary>
    public interface IHeatedFlowline
    {
        bool IsHeatingSelected { get; }
        HeatedFlowlineTechnology Technology { get; }
        int DehElectricalCableCount { get; }
        int DehSectionCount { get; }
        int EhtfMidpointCount { get; }
    }
}
