using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Helper class to migrate locked riser length values.
    /// The class reads the locked value "RiserLength" and uses this value to populate the properties 
    /// "UmbilicalRiserLength" of host component <see cref="SubseaManifold"/> and the property "Length"
    /// for all children of type <see cref="SubseaFlowlineTermination"/>.
    /// The purpose of this migration is to avoid that the user gets conflicting values in the same model.
    /// Secondly, values that have been populated by migration need to be locked to indicate that 
    /// they are not supposed to be modified by the user.
    /// </summary>
    internal class RiserLengthMigrator : IComponentMigrator
    {
        /// <summary>
        /// The riser length value lives in its own property set, separate from the manifold's
        /// properties.
        /// </summary>
        public RiserLengthMigrator(SubseaManifold tieBack)
        {
            TieBack = tieBack;

            var properties = new QProperties();
            RiserLengthProperty = properties.CreateProperty("RiserLength", QValueType.Real, QUnitCategoryID.LengthMedium);
        }

        /// <summary>
        /// Gets the riser length value.
        /// </summary>
        public QValue RiserLengthProperty { get; }

        private SubseaManifold TieBack { get; }

        public void Execute()
        {
            // Only a locked riser length is migrated. Otherwise nothing is changed.
            if (!RiserLengthProperty.IsLocked)
                return;

            // When the manifold has no termination collection, the terminations are skipped, but
            // the umbilical riser length is still set.
            var flowlineTerminationCollection = TieBack.FlowlineTerminations;
            if (flowlineTerminationCollection != null)
            {
                // Each termination gets the value and a lock, so the user cannot edit it into
                // conflict with the manifold.
                foreach (var t in flowlineTerminationCollection.FlowlineTerminationsOrderedList)
                {
                    var ftProperties = ((IQTechnicalEngine)t).Properties;
                    var ftRiserLengthProperty = ftProperties["Length"];
                    ftRiserLengthProperty.Assign(RiserLengthProperty);
                    ftRiserLengthProperty.IsLocked = true;
                }
            }

            var mProperties = ((IQTechnicalEngine)TieBack).Properties;
            var mUmbilicalRiserLengthProperty = mProperties["UmbilicalRiserLength"];
            mUmbilicalRiserLengthProperty.Assign(RiserLengthProperty);
            // Locked to mark the value as migrated and not meant for user edits.
            mUmbilicalRiserLengthProperty.IsLocked = true;
        }
    }
}
