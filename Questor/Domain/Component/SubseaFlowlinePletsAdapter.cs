using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The two end PLETs of a subsea flowline: PLET 1 at the well end, PLET 2 at the tie-back end.
    /// </summary>
    internal class SubseaFlowlinePletsAdapter : IFlowlinePletsAdapter
    {
        private readonly SubseaFlowline _flowline;

        internal SubseaFlowlinePletsAdapter(SubseaFlowline flowline)
        {
            _flowline = flowline;
            Plet1 = new SubseaFlowlinePletAdapter(flowline, true);
            Plet2 = new SubseaFlowlinePletAdapter(flowline, false);
        }

        public string HostName => _flowline.Adapter.HostLinkName;

        public IPletAdapter Plet1 { get; }

        public IPletAdapter Plet2 { get; }

        /// <summary>
        /// No sheet of their own: the link's cost sheet holds its line pipe and umbilical tubes only.
        /// </summary>
        public bool HasCostSheet => false;

        public double DistanceToOperationsBase_miles => _flowline.Adapter.DistanceToOperationsBaseMiles;
    }
}
