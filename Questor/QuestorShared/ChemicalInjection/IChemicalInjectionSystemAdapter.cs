/*
 * Declares the owner inputs of a single chemical injection system component. Its members match
 * IChemicalInjectionGroupAdapter one for one, but the two interfaces share only ICompAdapter, so
 * an object written for one cannot be used as the other.
 */
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.QuestorShared.ChemicalInjection
{
    /// <summary>
    /// The values the component reads from its owner; implemented by ChemicalInjectionSystemAdapter.
    /// </summary>
    public interface IChemicalInjectionSystemAdapter : ICompAdapter
    {
        DBReader TechnicalDatabase { get; }
        DataItem TechnicalDatabaseTable { get; }
        ChemicalInjectionDosageLevel GetDosageLevel(int chemicalSystemId);
        double PumpWeightFactor { get; }
        double ResupplyPeriod_day { get; }
        double BufferPeriod_day { get; }
        bool PlasticTanks { get; }
        double OilFlow_Mbbld { get; }
        double GasFlow_MMscfd { get; }
        double InjectionWaterFlow_Mbbld { get; }
        double ProducedWaterFlow_Mbbld { get; }
        double BallastFlow_Mbbld { get; }
    }
}
