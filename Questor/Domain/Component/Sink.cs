namespace RalnoTo.Questor.Domain.Component {
    /// <summary>
    /// Offshore sink: the end point that takes the flow of offshore pipelines and subsea
    /// tie-backs. It has no inputs or costs of its own and needs no adapter.
    /// </summary>
    public class Sink : QFieldDevComponent {
        public Sink(string DisplayName)
            : base(DisplayName) {
        }

        public Sink(string DisplayName, string ID)
            : base(DisplayName, ID) {
        }

        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOffshore;
    }
}
