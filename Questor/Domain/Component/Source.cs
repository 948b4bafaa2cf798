namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Offshore source: the start point of offshore pipelines. It has no inputs or costs of its
    /// own and needs no adapter.
    /// </summary>
    public class Source : QFieldDevComponent
    {
        public Source(string DisplayName)
            : base(DisplayName)
        {
        }

        public Source(string DisplayName, string ID)
            : base(DisplayName, ID)
        {
        }

        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOffshore;
    }
}
