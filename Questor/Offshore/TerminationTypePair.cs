/*
 * Couples a general termination type with a specific one, both assigned once in the constructor.
 */
namespace RalnoTo.Questor.Offshore
{
    internal class TerminationTypePair
    {
        public TerminationTypePair(TerminationTypeGeneral general, TerminationTypeSpecific specific)
        {
            General = general;
            Specific = specific;
        }
        /// <summary>
        /// Private setters stop other classes from changing either value after construction.
        /// </summary>
        public TerminationTypeGeneral General { get; private set; }
        public TerminationTypeSpecific Specific { get; private set; }
    }
}
