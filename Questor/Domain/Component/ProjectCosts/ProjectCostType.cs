namespace RalnoTo.Questor.Domain.Component.ProjectCosts
{
    /// <summary>
    /// Whether a project cost falls before or after the sanction of the project.
    /// </summary>
    public enum ProjectCostType
    {
        PreSanctionCost,
        PostSanctionCost,

        PreSanction = PreSanctionCost,
        PostSanction = PostSanctionCost,
        Pre = PreSanctionCost,
        Post = PostSanctionCost,
        PRE_SANCTION = PreSanctionCost,
        POST_SANCTION = PostSanctionCost
    }
}
