/*
 * Read-only inputs for sizing station civils: the product export pumping object, nominal diameter
 * in inches, flags for the reducer, metering, pig launcher, pig receiver and sectioning functions,
 * and the power generation type. The areas in m² and the power type are nullable, so each may be
 * absent. The utility weights are plain values in tonnes.
 */
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    public interface IPipelineOnshoreStationCivilsAdapter : ICompAdapter
    {
        IProductExport Pumping { get; }

        double? CompressionArea_m2 { get; }

        double NominalDiameter_in { get; }

        bool HasFunctionReducer { get; }

        bool HasFunctionMetering { get; }

        bool HasFunctionPigLauncher { get; }

        bool HasFunctionPigReceiver { get; }

        bool HasFunctionSectioning { get; }

        PowerGenerationType? PowerType { get; }

        double? PowerGenerationArea_m2 { get; }

        double? PowerDistributionArea_m2 { get; }

        double? PowerUpsSystemArea_m2 { get; }

        double UtilityFuelGasWeight_te { get; }

        double UtilityReliefFlareWeight_te { get; }

        double UtilityClosedDrainsWeight_te { get; }

        double UtilityOpenDrainsWeight_te { get; }

        double UtilityInstrumentAndPlantAirWeight_te { get; }

        double UtilityDieselStorageWeight_te { get; }

        bool IncreasedFoundations { get; }
    }
}
