/*
 * Declares the read-only inputs of a gas lift compression component. Two owner types supply them,
 * so the component reads through this interface rather than from either owner.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using System;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by CO2MembraneGasCompressionAdapter, GasCompressionLiftAdapter.
    /// </summary>
    public interface ILiftGasCompressionAdapter : ICompAdapter
    {
        QValue Temperature { get; }
        QValue GasFlow { get; }
        QValue AmbientTemperature { get; }
        bool gas_dewpointing { get; }
        QValue SuctionPressure { get; }
        QValue DischargePressure { get; }
        QValue DeratingFactor { get; }
        QValue GasMW { get; }
        QValue GasLiftDriverRating { get; }
        bool AirCooler { get; }
        double CoolantInletTemperature_C { get; }
        double CompressionPowerFactor { get; }
        /// <summary>
        /// This is the only method member. It takes a QUnitID and returns a bare double, so the
        /// caller chooses the unit at the call instead of converting a QValue.
        /// </summary>
        double GasLiftDischargePressure(QUnitID unit);
        bool PreferElectricDriver { get; }
    }
}
