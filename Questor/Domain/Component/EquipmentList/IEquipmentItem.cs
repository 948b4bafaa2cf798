/*
 * Lets an object produce an EquipmentItem on request.
 */
namespace RalnoTo.Questor.Domain.Component.EquipmentList
{
    public interface IEquipmentItem
    {
        EquipmentItem GetEquipmentItem(); 
    }
}
