/*
 * Extends riser flowline costing details with the lay vessel that installs the line. Every
 * flowline input passes unchanged to the base constructor; only the vessel is stored here.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// A riser flowline's costing inputs together with the lay vessel that installs it.
    /// </summary>
    internal class RiserFlowlineDetailsIncLayVessel : RiserFlowlineDetails
    {
        internal RiserFlowlineDetailsIncLayVessel(double lineDiameter_in, int numberOfLines, double outerDiameter_in,
            FlowlineFluidType fluidType, PipeSize.Material material, double length_m,
            double wallThickness_in, double claddingThickness_in,
            bool isCathodicProtectionSelected, bool isCoated,
            InsulationSpecificType insulationSpecific, TerminationTypeSpecific specificTerminationType,
            bool isRiserBaseGasLift, QProperties qProperties, LinePipeLayVessel layVessel)
            : base(lineDiameter_in, numberOfLines, outerDiameter_in, fluidType, material, length_m, wallThickness_in,
                claddingThickness_in, isCathodicProtectionSelected, isCoated, insulationSpecific, specificTerminationType,
                isRiserBaseGasLift, qProperties)
        {
            LayVessel = layVessel;
        }

        /// <summary>
        /// Set once by the constructor and read-only afterwards. No null check is made, so whatever
        /// vessel is passed is kept as given.
        /// </summary>
        internal LinePipeLayVessel LayVessel { get; }
    }
}
