/*
 * Supplies pigging inputs to a component: availability and selection flags, display and
 * equipment-list text, flow and receiver flags, design pressure, and line diameters.
 */
using System.Collections.Generic;

namespace RalnoTo.Questor.Domain.Component
{
    public interface IPiggingAdapter : ICompAdapter
    {
        bool IsPiggingAvailable { get; }
        bool IsPiggingSelected { get; }
        string PiggingSelectedDisplayName { get; }
        string PiggingWeightDisplayName { get; }
        string EquipmentListDescription { get; }
        string EquipmentListRemarks { get; }
        bool IsFlowOil { get; }
        bool HasReceiver { get; }
        double DesignPressureBarg { get; }
        IEnumerable<double> LineDiametersInch { get; }
    }
}
