namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Which end of an onshore pipeline a slug catcher sits at.
    /// </summary>
    public enum SlugCatcherType
    {
        Inlet = 0,
        Outlet = 1
    }
}
