/*
 * Creates plain Source components from a display name, with the supplied ID in the second
 * overload. Nothing else is attached.
 */
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Factory
{
    internal class SourceFactory : ComponentFactory
    {
        internal SourceFactory()
        {
        }

        public override QFieldDevComponent Create(string DisplayName, QFieldDevProject Project, object componentSpecific)
        {
            return new Source(DisplayName);
        }

        public override QFieldDevComponent Create(string DisplayName, string ID, QFieldDevProject Project, object componentSpecific)
        {
            return new Source(DisplayName, ID);
        }
    }
}
