/*
 * Exposes the component behind an equipment list and builds its ComponentEquipmentList.
 */
namespace RalnoTo.Questor.Domain.Component.EquipmentList
{
    public interface IEquipmentList
    {
        QFieldDevComponent EquipmentListComponent { get; }
        ComponentEquipmentList GetEquipmentList();
    }
}
