/*
 * Creates Landfall components by passing the display name, an optional ID and the project's field
 * development profile to the Landfall constructor; componentSpecific is ignored and no adapters
 * are attached.
 */
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Factory
{
    /// <summary>
    /// Represents a factory for Landfall components
    /// </summary>
    class LandfallFactory : ComponentFactory
    {
        internal LandfallFactory()
        {
        }

        #region IComponentFactory Members
        public override QFieldDevComponent Create(string DisplayName, QFieldDevProject Project, object componentSpecific)
        {
            // Project must be non-null, because its FieldDevProfile is read here.
            return new Landfall(DisplayName, Project.FieldDevProfile);
        }

        public override QFieldDevComponent Create(string DisplayName, string ID, QFieldDevProject Project, object componentSpecific)
        {
            // Same as the other overload, except that the caller's ID is forwarded to the
            // constructor.
            return new Landfall(DisplayName, ID, Project.FieldDevProfile);
        }
        #endregion
    }
}
