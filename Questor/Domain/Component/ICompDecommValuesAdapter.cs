/*
 * A read-only source of the figures a component's decommissioning cost is built from. It exposes a
 * detailed-decommissioning switch and ten capex amounts, one per cost category. Each has a
 * percentage member of the same category name, such as CapexEquipment and PercentageEquipment. It
 * also exposes scrap settings: a scrapped flag, a scrap weight and a rate.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    public interface ICompDecommValuesAdapter
    {
        bool ComponentTypeDetailedDecommissioning { get; }

        double CapexEquipment { get; }
        double CapexMaterials { get; }
        double CapexPrefabrication{ get; }
        double CapexFabrication { get; }
        double CapexConstruction { get; }
        double CapexInstallation { get; }
        double CapexHookupAndCom { get; }
        double CapexInsuranceAndCertification { get; }
        double CapexDesignAndPm { get; }
        double CapexContingency { get; }

        double PercentageEquipment { get; }
        double PercentageMaterials { get; }
        double PercentagePrefabrication { get; }
        double PercentageFabrication { get; }
        double PercentageConstruction { get; }
        double PercentageInstallation { get; }
        double PercentageHookupAndCom { get; }
        double PercentageInsuranceAndCertification { get; }
        double PercentageDesignAndPm { get; }
        double PercentageContingency { get; }

        bool IsMaterialScrapped { get; }
        double ScrapMaterialWeight_te { get; }
        double ScrapMaterialRate_per_te { get; }
    }
}
