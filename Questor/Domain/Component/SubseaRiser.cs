namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The riser of a subsea development, standing on the schematic after the riser base: the
    /// flowlines, umbilical tubes, cables and heating lines that rise from the riser base to the
    /// host, as its adapter gives them.
    /// </summary>
    public partial class SubseaRiser : QFieldDevSubComponent
    {
        internal SubseaRiser(string name, ISubseaRiserAdapter adapter) : base(name, adapter)
        {
            Adapter = adapter;
            ComponentType = ComponentType.COMP_SUBSEA_PROJECTLEVEL;
            SubComponentSubType = (int)SpecificType.SubseaRiser;
            InitCostCalculations();
        }

        internal ISubseaRiserAdapter Adapter { get; }

        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOffshore;

        /// <summary>
        /// Registers the cost calculations; the cost piece (SubseaRiser.Cost.cs) supplies them.
        /// </summary>
        partial void InitCostCalculations();
    }
}
