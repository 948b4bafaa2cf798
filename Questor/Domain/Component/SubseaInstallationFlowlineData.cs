/*
 * Copies one subsea flowline's count, length, water depth, pipe dimensions, material, coating,
 * insulation, electrical heating, lay vessel and burial settings into plain fields. Later code can
 * then read these values without going back to the flowline's property set or adapter.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Offshore;
using static RalnoTo.Questor.QuestorShared.InsulationHandler;
using RalnoTo.Questor.QuestorShared.PipelinesAndFlowlines.ElectricalHeating;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Snapshot of one flowline's installation inputs, read once in the constructor.
    /// </summary>
    internal struct SubseaInstallationFlowlineData
    {
        /// <summary>
        /// Taken from the flowline's NumberOfFlowlines, while the other fields describe one
        /// flowline of that count.
        /// </summary>
        public int Count;
        public double Length_km;
        public double WaterDepth_m;
        /// <summary>
        /// The four dimension fields are all in inches, whichever branch below fills them.
        /// </summary>
        public double NominalDiameter_in;
        public double OuterDiameter_in;
        public double WallThickness_in;
        public double CladdingThickness_in;
        public bool IsBuckleArrested;
        public Material Material;
        public bool IsCoated;
        public bool IsWeightCoated;
        public InsulationSpecificType InsulationSpecificType;
        public bool IsElectricallyHeated;
        public HeatedFlowlineTechnology ElectricalHeatingTechnology;
        public LinePipeLayVessel FlowlineLayVessel;
        public bool IsBuried;

        /// <summary>
        /// Each of the sixteen fields is assigned here, the four dimensions once on each branch, so
        /// any new field needs an assignment in this constructor too.
        /// </summary>
        public SubseaInstallationFlowlineData(SubseaFlowline flowline)
        {
            var properties = ((IQTechnicalEngine)flowline).Properties;
            Count = flowline.NumberOfFlowlines;
            Length_km = flowline.Length_km;
            // Lay vessel and burial come from the flowline's adapter, not from its property set.
            FlowlineLayVessel = flowline.Adapter.FlowlineLayVessel;
            IsBuried = flowline.Adapter.IsBuried;

            // Read explicitly in metres, whatever unit the property holds.
            WaterDepth_m = properties["WaterDepth"].ToDouble(QUnitID.Length_Metres);

            // With pipe-in-pipe insulation, the carrier pipe dimensions are used instead of the
            // flowline's own diameter, wall and cladding values.
            if (flowline.IsPipeInPipeInsulationSelected)
            {
                // The dimensions object is read once and its four values copied.
                var pack = flowline.CarrierPipeAndPackingDimensions;
                NominalDiameter_in = pack.NominalDiameterIn;
                OuterDiameter_in = pack.OuterDiameterIn;
                WallThickness_in = pack.WallThicknessIn;
                CladdingThickness_in = pack.CladThicknessIn;
            }
            else
            {
                NominalDiameter_in = flowline.Diameter_in;
                OuterDiameter_in = flowline.OuterDiameterIn;
                WallThickness_in = flowline.WallThickness_in;
                CladdingThickness_in = flowline.CladdingThickness_in;
            }

            IsBuckleArrested = flowline.IsBuckledArrested;
            Material = flowline.FlowlineMaterial;
            IsCoated = flowline.IsCoated;
            IsWeightCoated = flowline.IsWeightCoated;

            InsulationSpecificType = flowline.InsulationSpecificType;
            // Heating values are read through IHeatedFlowline. The technology is stored even when
            // heating is not selected.
            IHeatedFlowline heatedFlowline = flowline;
            IsElectricallyHeated = heatedFlowline.IsHeatingSelected;
            ElectricalHeatingTechnology = heatedFlowline.Technology;
        }
    }
}
