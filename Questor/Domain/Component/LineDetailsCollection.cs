using System.Collections.ObjectModel;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The line groups (umbilical tubes, riser flowlines) collected from a subsea system's links.
    /// </summary>
    internal class LineDetailsCollection : Collection<LineDetails>
    {
        /// <summary>
        /// Adds a group of lines of one diameter.
        /// </summary>
        internal void Add(double lineDiameter_in, int numberOfLines)
        {
            Add(new LineDetails(lineDiameter_in, numberOfLines));
        }

        /// <summary>
        /// Adds the details of a riser flowline.
        /// </summary>
        internal void Add(double lineDiameter_in, int numberOfLines, double outerDiameter_in,
            FlowlineFluidType fluidType, PipeSize.Material material, double length_m,
            double wallThickness_in, double claddingThickness_in,
            bool isCathodicProtectionSelected, bool isCoated,
            InsulationSpecificType insulationSpecific, TerminationTypeSpecific specificTerminationType,
            bool isRiserBaseGasLift, QProperties qProperties)
        {
            Add(new RiserFlowlineDetails(lineDiameter_in, numberOfLines, outerDiameter_in, fluidType, material, length_m,
                wallThickness_in, claddingThickness_in, isCathodicProtectionSelected, isCoated, insulationSpecific,
                specificTerminationType, isRiserBaseGasLift, qProperties));
        }

        /// <summary>
        /// Adds the details of a riser flowline with the lay vessel that installs it.
        /// </summary>
        internal void Add(double lineDiameter_in, int numberOfLines, double outerDiameter_in,
            FlowlineFluidType fluidType, PipeSize.Material material, double length_m,
            double wallThickness_in, double claddingThickness_in,
            bool isCathodicProtectionSelected, bool isCoated,
            InsulationSpecificType insulationSpecific, TerminationTypeSpecific specificTerminationType,
            bool isRiserBaseGasLift, QProperties qProperties, LinePipeLayVessel layVessel)
        {
            Add(new RiserFlowlineDetailsIncLayVessel(lineDiameter_in, numberOfLines, outerDiameter_in, fluidType, material,
                length_m, wallThickness_in, claddingThickness_in, isCathodicProtectionSelected, isCoated,
                insulationSpecific, specificTerminationType, isRiserBaseGasLift, qProperties, layVessel));
        }
    }
}
