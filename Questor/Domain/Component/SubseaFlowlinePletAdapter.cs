using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared.PipelinesAndFlowlines.ElectricalHeating;
using static RalnoTo.Questor.QuestorShared.Soil;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// One end PLET of a subsea flowline (the well end or the tie-back end): the link decides
    /// whether it is fitted, the flowline gives its size, count and pressure.
    /// </summary>
    internal class SubseaFlowlinePletAdapter : IPletAdapter
    {
        private readonly SubseaFlowline _flowline;
        private readonly bool _isWellEnd;

        internal SubseaFlowlinePletAdapter(SubseaFlowline flowline, bool isWellEnd)
        {
            _flowline = flowline;
            _isWellEnd = isWellEnd;
        }

        private ISubseaFlowlineAdapter Adapter => _flowline.Adapter;

        public bool Available => true;

        public bool Enabled => Adapter.IsPletsEnabled(_flowline.FlowlineFluidType, _isWellEnd);

        public string Name => _isWellEnd ? "Well end PLET" : "Tie-back end PLET";

        /// <summary>
        /// Each line of the service has its own PLET.
        /// </summary>
        public int Count => _flowline.NumberOfFlowlines;

        public bool Diverless => Adapter.IsDiverlessConnection;

        public double WaterDepth_m => _isWellEnd ? Adapter.WellEndWaterDepthM : Adapter.TiebackEndWaterDepthM;

        public bool IsHighLevelTrawlerProtectionAvailable => true;

        public bool IsHighLevelTrawlerProtectionSelected => Adapter.IsTrawlerProtectionSelected;

        public Condition SoilCondition => Adapter.ConditionOfSoil;

        public double PipelineDiameter_in => _flowline.Diameter_in;

        public Material PipelineMaterial => _flowline.FlowlineMaterial;

        public bool UseSpecificDesignPressure => true;

        public double DesignPressure_psig => Adapter.DesignPressurePsig;

        public double MaximumPipelinePressure_bara => _flowline.InletPressure_bara;

        public Plet.JumperType PreferredJumperType => _flowline.FlowlineMaterial == Material.Flexible ? Plet.JumperType.Flexible : Plet.JumperType.Rigid;

        public bool IncludeEhtfCosts => Adapter.IsElectricalHeatingSelected && Adapter.HostSubseaHeatingTechnology == HeatedFlowlineTechnology.Ehtf;
    }
}
