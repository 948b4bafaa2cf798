/*
 * Declares what a gas stabiliser reads from its owner: the inlet stream, which liquid products are
 * exported, and the cooling and deethaniser settings, given as plain temperatures and flows.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by GasProcessingGasStabiliserAdapter.
    /// </summary>
    public interface IGasStabiliserAdapter : ICompAdapter
    {
        /// <summary>
        /// This property is set-only, so the owner receives the stabiliser here but cannot read it
        /// back through the interface.
        /// </summary>
        GasStabiliser ChildComponent { set; }
        QStream InputStream { get; }
        bool IsOilCase { get; }
        bool GasolineExported { get; }
        bool NGLExported { get; }
        bool LPGExported { get; }
        bool DeethaniserSet { get; }
        bool CoolingSelected { get; }
        double CoolingTemperature_degrees_centigrade { get; }
        double CondensateTemperature_degrees_centigrade { get; }
        double CondensateFlow_bbl_per_day { get; }
        double DeethaniserTemperature_degrees_centigrade { get; }
        double DeethaniserFlow_bbl_per_day { get; }
    }
}
