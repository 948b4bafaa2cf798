/*
 * Adapter contract for a component holding custom equipment: three cost items named for the
 * equipment section and its neighbours, the host component, a treat-as list value and four
 * inclusion switches.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component.CustomEquipment
{
    public interface ICustomEquipmentContainerAdapter : ICompAdapter
    {
        QCostValue EquipmentSectionCostItem { get; }
        QCostValue LastCostItemBeforeCustomEquipment { get; }
        QCostValue FirstCostItemAfterCustomEquipment { get; }

        QFieldDevComponent HostComponent { get; }
        QValue GetTreatAsList();
        bool IncludeHeatingMedium { get; }
        bool IncludeCoolingMedium { get; }
        bool IncludePowerRequirement { get; }
        bool IncludeFoundationsArea { get; }
    }
}
