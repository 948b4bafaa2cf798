namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Default kind of the spare slots of a subsea development, stored in its SpareSlotsType
    /// property beside the <see cref="SpareSlotsType"/> values: plugged and abandoned slots serve
    /// none of the well types. The number follows on from those of SpareSlotsType.
    /// </summary>
    internal enum SubseaSpareSlotType
    {
        PluggedAndAbandoned = 4456
    }
}
