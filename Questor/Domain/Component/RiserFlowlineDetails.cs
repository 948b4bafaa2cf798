/*
 * Holds the values that describe a group of riser or flowline lines. Diameter and line count go to
 * the LineDetails base. The rest are outer diameter, fluid, material, length, wall and cladding
 * thickness, protection, coating, insulation, termination, a gas-lift flag and a property set. The
 * constructor sets every value except MainCostValueName.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    internal class RiserFlowlineDetails : LineDetails
    {
        /// <summary>
        /// A settable field rather than a get-only property, holding the property set handed to the
        /// constructor.
        /// </summary>
        internal QProperties QProperties;
        internal RiserFlowlineDetails(double lineDiameter_in, int numberOfLines, double outerDiameter_in,
            FlowlineFluidType fluidType, PipeSize.Material material, double length_m,
            double wallThickness_in, double claddingThickness_in,
            bool isCathodicProtectionSelected, bool isCoated,
            InsulationSpecificType insulationSpecific, TerminationTypeSpecific specificTerminationType,
            bool isRiserBaseGasLift, QProperties qProperties)
            : base(lineDiameter_in, numberOfLines)
        {
            OuterDiameterIn = outerDiameter_in;
            FluidType = fluidType;
            FlowlineMaterial = material;
            LengthM = length_m;
            WallThicknessIn = wallThickness_in;
            CladdingThicknessIn = claddingThickness_in;
            IsCathodicProtectionSelected = isCathodicProtectionSelected;
            IsCoated = isCoated;
            InsulationSpecific = insulationSpecific;
            SpecificTerminationType = specificTerminationType;
            IsRiserBaseGasLift = isRiserBaseGasLift;
            QProperties = qProperties;
        }

        internal double OuterDiameterIn { get; }

        internal FlowlineFluidType FluidType { get; }

        /// <summary>
        /// Unlike most values here, length has a setter, so callers can change it after
        /// construction.
        /// </summary>
        internal double LengthM { get; set; }

        internal PipeSize.Material FlowlineMaterial { get; }

        internal double WallThicknessIn { get; }

        internal double CladdingThicknessIn { get; }

        internal bool IsCathodicProtectionSelected { get; }

        internal bool IsCoated { get; }

        internal InsulationSpecificType InsulationSpecific { get; }

        internal TerminationTypeSpecific SpecificTerminationType { get; }

        internal bool IsRiserBaseGasLift { get; }

        /// <summary>
        /// The constructor does not set this, so it stays null until a caller assigns it.
        /// </summary>
        internal string MainCostValueName { get; set; }
    }
}
