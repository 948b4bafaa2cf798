using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component.ProjectCosts
{
    /// <summary>
    /// Key columns of the tables in <see cref="DataTable"/>. Written from the callers: the id takes
    /// the next free number above the DataItem range (see TableIds.cs).
    /// </summary>
    public static class DataGroup
    {
        /// <summary>
        /// The column of ProjectCostItemDefinitions holding the distribution name (DPD, UNI, TRI, CBD).
        /// </summary>
        public const DataItem ProjectCostDefinitionGroup = (DataItem)101238;
    }
}
