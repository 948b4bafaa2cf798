namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// A subsea node whose position on the subsea schematic can be stored.
    /// </summary>
    public interface IComponentSubseaNode
    {
        int NodePositionX { get; set; }
        int NodePositionY { get; set; }
        bool IsPositionStored { get; set; }
    }
}
