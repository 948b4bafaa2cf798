namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Floater rows of the OPEX table, as IComponentFloater.OpexID returns them.
    /// </summary>
    public enum FloaterOpexTable
    {
        Semisubmersible = 1,
        Semisubmersible_DrillingModule_Installed = 2,
        Semisubmersible_DrillingModule_Removed = 3
    }
}
