/*
 * Kinds of value an equipment list cell holds, with Empty as the zero default.
 */
namespace RalnoTo.Questor.Domain.Component.EquipmentList
{
    public enum EquipmentItemValueType
    {
        Empty = 0,
        Text = 1,
        Number = 2,
        NumberWithUnit = 3,
    }
}
