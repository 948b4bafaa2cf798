/*
 * Supplies fixed defaults for every ITankerAdapter member through explicit interface
 * implementations, so they are reachable only via an ITankerAdapter reference: 50 m water depth,
 * 100 bpd oil, 15 risers, no linked topsides, and zero for all rates, topsides weight and subseas.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public class DefaultTankerAdapter : ITankerAdapter, ICompAdapter
    {
        double ITankerAdapter.WaterDepth_m => 50;
        bool ITankerAdapter.HasLinkedTopsides => false;
        double ITankerAdapter.OilProductionRate_bpd => 100;
        double ITankerAdapter.WaterInjectionRate_bpd => 0;
        double ITankerAdapter.GasInjectionRate_MMscfd => 0;
        double ITankerAdapter.GasLiftRate_MMscfd => 0;
        double ITankerAdapter.OffloadingHoseRate_Mbbld => 0;
        double ITankerAdapter.TopsidesOperatingWeightTe => 0;
        int ITankerAdapter.NumberOfRisers => 15;
        int ITankerAdapter.NumberOfSubseas => 0;
        bool ITankerAdapter.HasTopsidesSeawaterLift => false;
        bool ITankerAdapter.HasSubseaWithTestLine => false;
    }
}
