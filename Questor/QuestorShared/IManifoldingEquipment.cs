/*
 * Adds a selection flag, weight in tonnes and plan area in square metres to an equipment-list
 * item.
 */
using RalnoTo.Questor.Domain.Component.EquipmentList;

namespace RalnoTo.Questor.QuestorShared
{
    public interface IManifoldingEquipment : IEquipmentItem
    {
        bool Selected { get;}
        double WeightTe { get; }
        double AreaM2 { get; }
    }
}
