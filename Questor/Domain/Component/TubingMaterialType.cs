using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Production tubing material: carbon steel, or nickel alloy 825 for HPHT wells.
    /// </summary>
    public enum TubingMaterialType
    {
        [EnumOptionText("Carbon steel")]
        CarbonSteel = 0,
        [EnumOptionText("Alloy 825")]
        Alloy825 = 1
    }
}
