/*
 * Declares the inputs that a gas injection compression component reads from its owner, as an
 * ICompAdapter whose members are all read-only. Most values come as QValue, so each reader
 * converts to the unit it needs. The flags and the coolant inlet temperature come as plain values.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by GasCompressionInjectionAdapter.
    /// </summary>
    public interface IInjectionGasCompressionAdapter : ICompAdapter
    {
        QValue OPStg1Pressure { get; }
        QValue Stg1Temp { get; }
        QValue Gas_export_method { get; }
        QValue Gas_Inj_capacity { get; }
        QValue AmbiantTemperature { get; }
        QValue Elevation { get; }
        QValue WellHead { get; }
        bool gas_dewpointing { get; }
        QValue GPOutletPressure { get; }
        QValue ExportGasSuctionPressure { get; }
        QValue ResevoirPressure { get; }
        QValue PreviousPressureOut { get; }
        QValue ManifoldingOPPressureGasInjection { get; }
        QValue GasInjectionPressure { get; }
        QValue DeratingFactor { get; }
        QValue DeratingTemp { get; }
        QValue GasMW { get; }
        QValue GasInjectionDriverRating { get; }
        bool AirCooler { get; }
        /// <summary>
        /// This is a plain double, unlike the QValue members, so no unit conversion is possible and
        /// the name suffix is its only unit.
        /// </summary>
        double CoolantInletTemperature_C { get; }
        bool PreferElectricDriver { get; }
    }
}
