/*
 * Passes a pipeline's data to its offshore installation in fixed units. The adapter holds only the
 * pipeline and reads everything live, so values change as soon as the pipeline's properties change
 * and nothing is cached. Each length, depth or thickness is converted from the pipeline's QValue
 * properties to the unit in the member name. Enum-typed members are cast from stored ints, and a
 * few members read the pipeline object directly. Termination data for each end is assembled on
 * every read from properties whose keys share a prefix.
 */
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Offshore;
using static RalnoTo.Questor.QuestorShared.InsulationHandler;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The host pipeline's data that the offshore installation reads, and passes on to its vessels
    /// through PipelineOffshoreInstallationVesselAdapter. Units are carried in member names.
    /// </summary>
    internal interface IPipelineOffshoreInstallationAdapter
    {
        double DistanceToOperationsBase_miles { get; }
        double DistanceToSpoolbase_miles { get; }
        double WaterDepth_m { get; }
        double PipelineLength_km { get; }
        double NominalDiameter_in { get; }
        double OuterDiameter_in { get; }
        double WallThickness_in { get; }
        double CladdingThickness_in { get; }
        PipeSize.Material Material { get; }
        bool IsPipeInPipeInsulated { get; }
        CarrierPipeAndPackingDimensions CarrierPipeData { get; }
        InsulationSpecificType InsulationType { get; }
        LinePipeLayVessel LayVessel { get; }
        bool IsBuckleArrested { get; }
        bool IsCoated { get; }
        bool IsWeightCoated { get; }
        int CrossingCount { get; }
        FlowlinePlets Plets { get; }
        double BuriedLength_km { get; }
        PipelineInstallationTerminationData ExportEndTermination { get; }
        PipelineInstallationTerminationData ReceivingEndTermination { get; }
    }

    /// <summary>
    /// Gives the pipeline's offshore installation the pipeline's current values; every member reads
    /// the pipeline's properties at the time of the call.
    /// </summary>
    internal class PipelineOffshoreInstallationAdapter : IPipelineOffshoreInstallationAdapter
    {
        /// <summary>
        /// The adapter's only state. It is never reassigned, so each adapter is bound to one
        /// pipeline for its lifetime.
        /// </summary>
        private readonly Pipeline _pipeline;

        public PipelineOffshoreInstallationAdapter(Pipeline pipeline)
        {
            _pipeline = pipeline;
        }

        /// <summary>
        /// The cast reaches the property set through the IQTechnicalEngine interface. It runs on
        /// every read, so each member sees the current properties.
        /// </summary>
        private QProperties Properties => ((IQTechnicalEngine)_pipeline).Properties;

        public double DistanceToOperationsBase_miles => _pipeline.DistanceToOperationsBaseMiles;

        /// <summary>The pipe is loaded out at the operations base, so the spoolbase is that far.</summary>
        public double DistanceToSpoolbase_miles => _pipeline.DistanceToOperationsBaseMiles;

        public double WaterDepth_m => Properties[Pipeline.PropertyName.WaterDepth].ToDouble(QUnitID.Length_Metres);

        public double PipelineLength_km => Properties[Pipeline.PropertyName.Length].ToDouble(QUnitID.Length_Kilometres);

        /// <summary>
        /// The nominal diameter comes from DiameterHandler applied to the Diameter property, not
        /// from a unit conversion, unlike the outer diameter below.
        /// </summary>
        public double NominalDiameter_in => DiameterHandler.GetNominalSteelDiameterInches(Properties[Pipeline.PropertyName.Diameter]);

        public double OuterDiameter_in => Properties[Pipeline.PropertyName.StandardOD].ToDouble(QUnitID.Length_Inches);

        public double WallThickness_in => Properties[Pipeline.PropertyName.WallThickness].ToDouble(QUnitID.Length_Inches);

        public double CladdingThickness_in => Properties[Pipeline.PropertyName.CladdingThickness].ToDouble(QUnitID.Length_Inches);

        /// <summary>
        /// The material is stored as an int and cast to the enum. A C# cast does not check the
        /// value, so an int with no matching enum member still passes through.
        /// </summary>
        public PipeSize.Material Material => (PipeSize.Material)Properties[Pipeline.PropertyName.Material].ToInt();

        public bool IsPipeInPipeInsulated => _pipeline.IsPipeInPipeInsulationSelected;

        public CarrierPipeAndPackingDimensions CarrierPipeData => _pipeline.CarrierPipeAndPackingDimensions;

        /// <summary>
        /// The insulation type is stored as an int and cast to the enum without a range check, the
        /// same as Material and LayVessel.
        /// </summary>
        public InsulationSpecificType InsulationType => (InsulationSpecificType)Properties[Pipeline.PropertyName.InsulationSpecificType].ToInt();

        public LinePipeLayVessel LayVessel => (LinePipeLayVessel)Properties[Pipeline.PropertyName.LayVessel].ToInt();

        public bool IsBuckleArrested => Properties[Pipeline.PropertyName.BuckleArrestors].ToBoolean();

        public bool IsCoated => Properties[Pipeline.PropertyName.CoatingYN].ToBoolean();

        /// <summary>
        /// Weight coating comes from the pipeline object, while plain coating comes from the
        /// CoatingYN property, so the two flags come from different places.
        /// </summary>
        public bool IsWeightCoated => _pipeline.IsWeightCoatSelected;

        public int CrossingCount => Properties[Pipeline.PropertyName.NumberOfPipelineCrossings].ToInt();

        public FlowlinePlets Plets => _pipeline.Plets;

        public double BuriedLength_km => Properties[Pipeline.PropertyName.BuriedLength].ToDouble(QUnitID.Length_Kilometres);

        /// <summary>
        /// Each read builds a new object, so two reads give separate instances with equal values.
        /// </summary>
        public PipelineInstallationTerminationData ExportEndTermination =>
            TerminationData("ExportEndTermination", "ExportEndRiserESDValve", "ExportEndSlwrNumberOfBuoyancyModules");

        public PipelineInstallationTerminationData ReceivingEndTermination =>
            TerminationData("ReceivingEndTermination", "ReceivingEndRiserESDValve", "ReceivingEndSlwrNumberOfBuoyancyModules");

        /// <summary>
        /// The property keys are built by appending suffixes to the termination prefix. With
        /// "ExportEndTermination" the keys are "ExportEndTerminationTypeGeneral",
        /// "ExportEndTerminationTypeSpecific" and "ExportEndTerminationDiverlessConnections". The
        /// ESD valve and buoyancy module keys do not share that prefix, so callers pass them in
        /// whole. The field names TerminatonType and TerminatonSubType are spelled as in
        /// PipelineInstallationTerminationData.
        /// </summary>
        private PipelineInstallationTerminationData TerminationData(string termination, string esdValve, string buoyancyModules)
        {
            return new PipelineInstallationTerminationData
            {
                TerminatonType = (TerminationTypeGeneral)Properties[termination + "TypeGeneral"].ToInt(),
                TerminatonSubType = (TerminationTypeSpecific)Properties[termination + "TypeSpecific"].ToInt(),
                HasDiverlessConnections = Properties[termination + "DiverlessConnections"].ToBoolean(),
                HasSubseaEmergencyShutdownValve = Properties[esdValve].ToBoolean(),
                NumberOfSlwrDistributedBuoyancyModules = Properties[buoyancyModules].ToInt()
            };
        }
    }
}
