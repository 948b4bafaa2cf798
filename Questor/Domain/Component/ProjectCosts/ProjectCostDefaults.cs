using System.Collections.Generic;

namespace RalnoTo.Questor.Domain.Component.ProjectCosts
{
    /// <summary>
    /// The stored defaults of the project costs, read from and written to XML: the named cost
    /// items a user can pick from, and the items a new project starts with.
    /// </summary>
    public class ProjectCostDefaults
    {
        /// <summary>
        /// Named pre-sanction cost items that can be picked.
        /// </summary>
        public List<ProjectCostItemDefault> PreSanctionCostsDefaults { get; set; } = new List<ProjectCostItemDefault>();

        /// <summary>
        /// Named post-sanction cost items that can be picked.
        /// </summary>
        public List<ProjectCostItemDefault> PostSanctionCostsDefaults { get; set; } = new List<ProjectCostItemDefault>();

        /// <summary>
        /// The pre-sanction cost items a new project starts with.
        /// </summary>
        public List<ProjectCostItemDefault> DefaultPreSanctionCosts { get; set; } = new List<ProjectCostItemDefault>();

        /// <summary>
        /// The post-sanction cost items a new project starts with.
        /// </summary>
        public List<ProjectCostItemDefault> DefaultPostSanctionCosts { get; set; } = new List<ProjectCostItemDefault>();

        /// <summary>
        /// Whether a new project's costs include the total component capex.
        /// </summary>
        public bool EnabledTotalCosts { get; set; }

        /// <summary>
        /// Whether a new project's costs include the total decommissioning capex.
        /// </summary>
        public bool EnabledDecommCosts { get; set; }
    }
}
