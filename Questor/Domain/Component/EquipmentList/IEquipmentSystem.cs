namespace RalnoTo.Questor.Domain.Component.EquipmentList
{
    public interface IEquipmentSystem
    {
        /// <summary>
        /// Returns the system's equipment, or null when it has none.
        /// </summary>
        EquipmentSystem GetEquipment();
    }
}
