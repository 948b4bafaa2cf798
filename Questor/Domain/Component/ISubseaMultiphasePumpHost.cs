namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// A subsea component that may hold a multiphase pump in its sub-project; null when it has none.
    /// </summary>
    internal interface ISubseaMultiphasePumpHost
    {
        SubseaMultiphasePump SubseaMultiphasePump { get; }
    }
}
