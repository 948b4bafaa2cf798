/*
 * Lets an object produce an EquipmentSubSystem through one getter method.
 */
namespace RalnoTo.Questor.Domain.Component.EquipmentList
{
    public interface IEquipmentSubSystem
    {
        EquipmentSubSystem GetEquipment();        
    }
}
