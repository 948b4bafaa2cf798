/*
 * Driver types, numbered from 1; PowerDriverTypePreference reuses 1 and 2.
 */
namespace RalnoTo.Questor.QuestorShared
{
    public enum PowerDriverType
    {
        Turbine = 1,
        DieselOrGas = 2,
        Microturbine = 3
    }
}
