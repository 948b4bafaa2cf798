namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Design and project management handler of the subsea component. Subsea only holds one
    /// (its _designAndProjectManagementHandler field); no member of it is called yet.
    /// </summary>
    internal class DesignAndProjectManagementHandler
    {
    }
}
