/*
 * Presents a pipeline offshore installation to vessel calculations through the vessel adapter
 * interface, holding only a reference to the installation. Weather downtime, supply base and
 * spoolbase distances, and the buoyancy module count come straight from the installation. Pipe
 * geometry, material, insulation, coating, lay vessel, crossings, PLETs, buried length and end
 * terminations are read through the installation's own Adapter. Every member is evaluated when it
 * is read, so results follow later edits to the installation.
 */
using RalnoTo.Questor.QuestorShared;
using static RalnoTo.Questor.QuestorShared.InsulationHandler;
using static RalnoTo.Questor.QuestorShared.Soil;
using RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.Domain.Component
{
    internal class PipelineOffshoreInstallationVesselAdapter : IPipelineOffshoreInstallationVesselAdapter
    {


        /// <summary>
        /// Represents the host pipeline
        /// </summary>
        PipelineOffshoreInstallation Installation { get; }



        /// <summary>
        /// Initializes a new instance of the <see cref="PipelineOffshoreInstallationVesselAdapter"/> class.
        /// </summary>
        /// <param name="installation">The installation.</param>
        public PipelineOffshoreInstallationVesselAdapter(PipelineOffshoreInstallation installation)
        {
            // The reference is not checked, so a null installation fails only on the first
            // property read.
            Installation = installation;
        }



        /// <summary>
        /// Both small and large vessel downtime percentages are exposed, so each vessel can pick
        /// the one for its own size class.
        /// </summary>
        double IPipelineOffshoreInstallationVesselAdapter.WeatherDowntimePercentageSmallVessel => Installation.WeatherDowntimePercentageSmallVessel;



        double IPipelineOffshoreInstallationVesselAdapter.WeatherDowntimePercentageLargeVessel => Installation.WeatherDowntimePercentageLargeVessel;



        double IPipelineOffshoreInstallationVesselAdapter.DistanceToSupplyBase_miles => Installation.DistanceToSupplyBase_miles;



        double IPipelineOffshoreInstallationVesselAdapter.DistanceToSpoolbase_miles => Installation.DistanceToSpoolbase_miles;



        /// <summary>
        /// From here on, values come from Installation.Adapter rather than the installation itself,
        /// so the pipe data is whatever that adapter reports.
        /// </summary>
        double IPipelineOffshoreInstallationVesselAdapter.WaterDepth_m => Installation.Adapter.WaterDepth_m;



        double IPipelineOffshoreInstallationVesselAdapter.PipelineLength_km => Installation.Adapter.PipelineLength_km;



        double IPipelineOffshoreInstallationVesselAdapter.NominalDiameter_in => Installation.Adapter.NominalDiameter_in;



        double IPipelineOffshoreInstallationVesselAdapter.OuterDiameter_in => Installation.Adapter.OuterDiameter_in;



        double IPipelineOffshoreInstallationVesselAdapter.WallThickness_in => Installation.Adapter.WallThickness_in;



        double IPipelineOffshoreInstallationVesselAdapter.CladdingThickness_in => Installation.Adapter.CladdingThickness_in;



        Material IPipelineOffshoreInstallationVesselAdapter.Material => Installation.Adapter.Material;



        bool IPipelineOffshoreInstallationVesselAdapter.IsPipeInPipeInsulated => Installation.Adapter.IsPipeInPipeInsulated;



        CarrierPipeAndPackingDimensions IPipelineOffshoreInstallationVesselAdapter.CarrierPipeData => Installation.Adapter.CarrierPipeData;



        InsulationSpecificType IPipelineOffshoreInstallationVesselAdapter.InsulationType => Installation.Adapter.InsulationType;



        Offshore.LinePipeLayVessel IPipelineOffshoreInstallationVesselAdapter.LayVessel => Installation.Adapter.LayVessel;



        bool IPipelineOffshoreInstallationVesselAdapter.IsBuckleArrested => Installation.Adapter.IsBuckleArrested;



        bool IPipelineOffshoreInstallationVesselAdapter.IsCoated => Installation.Adapter.IsCoated;



        bool IPipelineOffshoreInstallationVesselAdapter.IsWeightCoated => Installation.Adapter.IsWeightCoated;



        int IPipelineOffshoreInstallationVesselAdapter.CrossingCount => Installation.Adapter.CrossingCount;



        Offshore.FlowlinePlets IPipelineOffshoreInstallationVesselAdapter.Plets => Installation.Adapter.Plets;



        /// <summary>
        /// Buried length is passed through unchanged in kilometres, like the pipeline length above.
        /// </summary>
        double IPipelineOffshoreInstallationVesselAdapter.BuriedLength_km
        {
            get
            {
                return Installation.Adapter.BuriedLength_km;
            }
        }



        PipelineInstallationTerminationData IPipelineOffshoreInstallationVesselAdapter.ExportEndTermination => Installation.Adapter.ExportEndTermination;



        PipelineInstallationTerminationData IPipelineOffshoreInstallationVesselAdapter.ReceivingEndTermination => Installation.Adapter.ReceivingEndTermination;


        /// <summary>
        /// The interface member refers to SLWR risers, while the value is taken from the
        /// installation's own buoyancy module count.
        /// </summary>
        int IPipelineOffshoreInstallationVesselAdapter.NumberOfBuoyancyModulesFromAllSlwrRisers => Installation.NumberOfSlwrBuoyancyModules;
    }
}
