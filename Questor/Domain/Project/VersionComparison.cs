namespace RalnoTo.Questor.Domain.Project
{
    /// <summary>
    /// How a project's version stands against another version.
    /// </summary>
    public enum VersionComparison
    {
        ProjectVersionOlder,
        ProjectVersionEqual,
        ProjectVersionNewer,

        OlderVersion = ProjectVersionOlder,
        GreaterThan = ProjectVersionNewer,
        Higher = ProjectVersionNewer
    }
}
