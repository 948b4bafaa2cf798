using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The petroleum rating category of a floating rig, stored as the Drilling
    /// "FloaterPetroCategory" code. The emissions report reads the rig's daily fuel use by it; a
    /// later value ranks above an earlier one, and None is no category.
    /// </summary>
    public enum DrillingFloaterPetroCategory
    {
        [EnumOptionText("None")]
        None = 0,
        [EnumOptionText("Category 5000")]
        PetroCategory5000,
        [EnumOptionText("Category 10000")]
        PetroCategory10000,
        [EnumOptionText("Category 20000")]
        PetroCategory20000,
        [EnumOptionText("Category 30000")]
        PetroCategory30000,
        [EnumOptionText("Category > 30000")]
        PetroCategoryCrgt30000,
        [EnumOptionText("Category > 30000 (deepwater)")]
        PetroCategoryCrgt30000deepwater,
        [EnumOptionText("Category > 30000 (deepwater, new generation)")]
        PetroCategoryCrgt30000deepwaterNG
    }
}
