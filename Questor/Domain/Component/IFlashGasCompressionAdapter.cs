/*
 * Declares the values a flash gas compression component reads from its owner. These are outlet
 * pressure, flow and temperature for three stages, with molecular weight only for stages 2 and 3,
 * plus site conditions, driver rating and cooling choices. Every member is read-only.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by GasCompressionFlashAdapter.
    /// </summary>
    public interface IFlashGasCompressionAdapter : ICompAdapter
    {
        QValue OPStg1Pressure { get; }
        QValue Stg1Q { get; }
        QValue Stg1Temp { get; }
        QValue Stg2Mwt { get; }
        QValue OPStg2Pressure { get; }
        QValue Stg2Q { get; }
        QValue Stg2Temp { get; }
        QValue Stg3Mwt { get; }
        QValue OPStg3Pressure { get; }
        QValue Stg3Q { get; }
        QValue Stg3Temp { get; }
        /// <summary>
        /// The stage count is a plain int, unlike the per-stage QValues.
        /// </summary>
        int No_stg_sep { get; }
        QValue AmbiantTemperature { get; }
        QValue Elevation { get; }
        QValue DeratingFactor { get; }
        QValue DeratingTemp { get; }
        QValue FlashGasDriverRating { get; }
        QValue GasMW { get; }
        bool AirCooler { get; }
        double CoolantInletTemperature_C { get; }
        bool PreferElectricDriver { get; }
    }
}
