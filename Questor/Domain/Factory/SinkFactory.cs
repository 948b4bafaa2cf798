/*
 * Creates plain Sink components from a display name, plus the supplied ID in the second overload.
 * No adapter or decommissioning adapter is attached, so the sink needs nothing from the project.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Extensions;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Factory
{
    internal class SinkFactory : ComponentFactory
    {
        internal SinkFactory()
        {
        }

        public override QFieldDevComponent Create(string DisplayName, QFieldDevProject Project, object componentSpecific)
        {
            return new Sink(DisplayName);
        }

        public override QFieldDevComponent Create(string DisplayName, string ID, QFieldDevProject Project, object componentSpecific)
        {
            return new Sink(DisplayName, ID);
        }
    }
}
