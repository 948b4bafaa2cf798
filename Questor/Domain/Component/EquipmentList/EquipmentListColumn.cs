/*
 * Numbers equipment list columns 0 to 17 without gaps, so each value can serve as a zero-based
 * index; the 18 columns run from headings to remarks.
 */
namespace RalnoTo.Questor.Domain.Component.EquipmentList
{
    public enum EquipmentListColumn
    {
        HeadingSystem = 0,
        HeadingSubsystem = 1,
        Description = 2,
        ItemCount = 3,
        CapacityPerItem_pct = 4,
        Capacity = 5,
        CapacityUnit = 6,
        Duty = 7,
        Power = 8,
        PressureOperating = 9,
        PressureDesign = 10,
        TemperatureOperating = 11,
        TemperatureDesign = 12,
        Length = 13,
        Width = 14,
        Height = 15,
        DryWeight = 16,
        Remarks = 17
    }
}
