/*
 * Defines dosage levels and the fluid streams that chemical injection serves.
 */
namespace RalnoTo.Questor.QuestorShared.ChemicalInjection
{
    public enum ChemicalInjectionDosageLevel
    {
        None = 0,
        Low = 1,
        /// <summary>
        /// Implicitly 2, following Low, so High is 3.
        /// </summary>
        Medium,
        High
    }

    public enum ChemicalInjectionStream
    {
        Oil = 101,
        InjectionWater = 201,
        Gas = 301,
        ProducedWater = 401,
        Ballast = 501,
    }
}
