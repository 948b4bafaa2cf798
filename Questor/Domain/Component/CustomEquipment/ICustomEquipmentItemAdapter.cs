/*
 * Item-level adapter with the same treat-as list and four inclusion switches as the container
 * adapter, but with no cost items or host.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component.CustomEquipment
{
    internal interface ICustomEquipmentItemAdapter : ICompAdapter
    {
        QValue GetTreatAsList();
        bool IncludeHeatingMedium { get; }
        bool IncludeCoolingMedium { get; }
        bool IncludePowerRequirement { get; }
        bool IncludeFoundationsArea { get; }
    }
}
