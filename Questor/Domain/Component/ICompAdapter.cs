namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Marks a class that feeds a component's technical calculations with the data they need
    /// from the component's surroundings (its container, neighbours or project).
    /// </summary>
    public interface ICompAdapter
    {
    }
}
