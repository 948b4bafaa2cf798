namespace RalnoTo.Questor.Domain.Component.EquipmentList
{
    /// <summary>
    /// Where a sub-system's column total comes from.
    /// </summary>
    public enum SubSystemTotalSource
    {
        /// <summary>
        /// Summed from the sub-system's items.
        /// </summary>
        Calculated,
        /// <summary>
        /// Set by the component that builds the sub-system.
        /// </summary>
        Specified,
        /// <summary>
        /// Taken from the component's cost sheet.
        /// </summary>
        CostSheet
    }
}
