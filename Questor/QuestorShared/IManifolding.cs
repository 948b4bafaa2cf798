/*
 * Exposes manifolding results: which services exist and their operating pressures, well and riser
 * counts by subtype, injection and lift pressures, weights, total area and HIPPS protection.
 */
using RalnoTo.Questor.Core;
using static RalnoTo.Questor.QuestorShared.Manifolding;

namespace RalnoTo.Questor.QuestorShared
{
    public interface IManifolding
    {
        bool HasProduction { get; }
        double ProductionOperatingPressure_bara { get; }
        bool HasTest { get; }
        bool HasTestMultiphaseMetering { get; }
        bool HasWaterInjection { get; }
        double WaterInjectionOperatingPressure_bara { get; }
        bool HasGasInjection { get; }
        double GasInjectionOperatingPressure_bara { get; }
        bool HasGasLift { get; }

        int WellNumber(ManifoldingSubType manifoldType, WellLocation wellLocation);
        int RiserNumber(ManifoldingSubType manifoldType);
        /// <summary>
        /// These two results are QValues and carry their own unit, unlike the plain doubles whose
        /// names end in a unit.
        /// </summary>
        QValue GasInjectionPressure { get; }
        QValue GasLiftPressure { get; }
        double ManifoldsWeightTe { get; }
        double AccessoriesWeightTe { get; }
        double ProductionPlusTestWeight_te { get; }
        double HippsWeight_te { get; }
        double TotalArea_m2 { get; }

        bool IsManifoldHippsProtected { get; }
        double ProductionManifoldDesignPressure_barg { get; }
    }
}
