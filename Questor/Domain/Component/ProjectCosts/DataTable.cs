using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component.ProjectCosts
{
    /// <summary>
    /// Technical tables that the project cost items read by name. Written from the callers: the id
    /// takes the next free number above the DataItem range (see TableIds.cs), so the data files
    /// store the table under the same number.
    /// </summary>
    public static class DataTable
    {
        /// <summary>
        /// Cost and time shares of the three periods of each named schedule distribution.
        /// </summary>
        public const DataItem ProjectCostItemDefinitions = (DataItem)101237;
    }
}
