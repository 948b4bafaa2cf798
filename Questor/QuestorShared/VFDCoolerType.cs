/*
 * Cooling choice for a VFD, numbered 101 for air-cooled and 201 for water-cooled.
 */
namespace RalnoTo.Questor.QuestorShared
{
    public enum VFDCoolerType
    {
        AirCooled = 101,
        WaterCooled = 201
    }
}
