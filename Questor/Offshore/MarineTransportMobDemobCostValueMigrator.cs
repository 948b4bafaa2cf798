/*
 * Carries lock settings from an old shared cost value onto a new mob/demob cost value. Execute can
 * only be reached through IComponentMigrator and changes only the new value. Anything that is
 * unlocked on the old value leaves the new value as it was.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Offshore
{
    public class MarineTransportMobDemobCostValueMigrator : IComponentMigrator
    {
        public MarineTransportMobDemobCostValueMigrator(
            Core.QCostValue newMobDemobValue,
            Core.QCostValue oldSharedCostValue)
        {
            NewValue = newMobDemobValue;
            OldValue = oldSharedCostValue;
        }

        public Core.QCostValue OldValue { get; private set; }

        public Core.QCostValue NewValue { get; private set; }

        void IComponentMigrator.Execute()
        {
            if (OldValue.LockQuantity)
            {
                // The old quantity is not copied; the new quantity is reset to 0 and kept locked.
                NewValue.Quantity = 0;
                NewValue.LockQuantity = true;
            }
            if (OldValue.LockUnitRate)
            {
                // A locked old unit rate is copied across and stays locked.
                NewValue.UnitRate = OldValue.UnitRate;
                NewValue.LockUnitRate = true;
            }
        }
    }
}
