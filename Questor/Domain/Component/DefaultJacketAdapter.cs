/*
 * Supplies fixed jacket inputs with no linked topsides and zero conductors, risers and power
 * cables, so dependent calculations see empty counts.
 */
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Component
{
    public class DefaultJacketAdapter : IJacketAdapter, ICompAdapter
    {
        /// <summary>
        /// Explicit interface members are reachable only through an IJacketAdapter reference.
        /// </summary>
        double IJacketAdapter.FieldWaterDepth_m { get { return 50; } }
        bool IJacketAdapter.HasLinkedTopsides { get { return false; } }
        double IJacketAdapter.LinkedTopsidesOperatingWeightTe { get { return 0; } }
        double IJacketAdapter.TopsidesInstallationUnitRatePerDay { get { return 0; } }
        int IJacketAdapter.NumberOfConductors { get { return 0; } }
        int IJacketAdapter.NumberOfRisers { get { return 0; } }
        int IJacketAdapter.NumberOfPowerCables { get { return 0; } }
        /// <summary>
        /// Public, so it is also visible on the class itself.
        /// </summary>
        public double DistanceToDisposal_km { get { return 120; } }
    }
}
