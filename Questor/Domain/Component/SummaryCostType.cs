/*
 * Summary cost categories numbered 0 to 13, with Total at 0; DesignAndProjectManagement at 11
 * stands beside separate Design and ProjectManagement members.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public enum SummaryCostType
    {
        Total = 0,
        Equipment = 1,
        Materials = 2,
        Fabrication = 3,
        Prefabrication = 4,
        InstallationConstruction = 5,
        HookupAndCommissioning = 6,
        Design = 7,
        ProjectManagement = 8,
        InsuranceAndCertification = 9,
        Contingency = 10,
        DesignAndProjectManagement = 11,
        DecommissioningRemoval = 12,
        Scrap = 13
    }
}
