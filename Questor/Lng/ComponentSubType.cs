namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// The sub-component types an LNG pumping package creates; the value is kept as the
    /// sub-component's SubComponentSubType.
    /// </summary>
    public enum ComponentSubType
    {
        LngProductExport
    }
}
