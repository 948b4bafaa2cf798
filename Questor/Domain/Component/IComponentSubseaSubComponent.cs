namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// A sub-component of a subsea development shown on the subsea schematic, with the offset of its info box.
    /// </summary>
    public interface IComponentSubseaSubComponent
    {
        int InfoBoxOffsetWidth { get; set; }
        int InfoBoxOffsetHeight { get; set; }
        bool InfoBoxVisible { get; set; }
        void ResetInfoBoxOffset();
    }
}
