namespace RalnoTo.Questor.Domain.Component
{
    public interface IComponentFloater
    {
        /// <summary>
        /// Power in MW.
        /// </summary>
        double PowerRequirementMW();
        int OpexID();
        /// <summary>
        /// Represents DaysOnLocation / 365
        /// Used to decide whether to account for the component's powergen needs once in a lifetime
        /// </summary>
        double DaysFactor();
    }
}
