/*
 * Read-only bundle of fluid, flowline, upstream injection-well, outlet and reservoir inputs,
 * grouped for pressure-out validation.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface IValidatePressureOut
    {
        FlowlineFluidType FluidType { get; }
        int NumberOfFlowlines { get; }
        bool HasWaterInjectionWellDirectlyUpstream { get; }
        bool HasGasInjectionWellDirectlyUpstream { get; }
        double OutletTemperatureDegC { get; }
        double ReservoirPressureBara { get; }
        double ReservoirTemperatureDegC { get; }
        double ReservoirDepthM { get; }
        /// <summary>
        /// Unlike the other numeric members, this one has no unit suffix in its name.
        /// </summary>
        double GasMolecularWeight { get;}
    }
}
