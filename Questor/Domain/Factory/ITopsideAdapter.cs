/*
 * Declares the owner values a topside component reads: whether there is an external power supply,
 * incoming DC and AC cable and wind farm ratings in MW, external power demand, cyclic cabling,
 * mercury concentration, onstream days per year, and a separate fluid temperature adapter. All
 * members are getters only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Factory
{
    /// <summary>
    /// The values the component reads from its owner; implemented by TopsideAdapter.
    /// </summary>
    public interface ITopsideAdapter : ICompAdapter
    {
        bool HasExternalPowerSupply { get; }
        double PowerCableDcIncoming_MW { get; }
        double PowerCableAcIncoming_MW { get; }
        double OffshoreWindFarmPowerCable_MW { get; }
        /// <summary>
        /// These flags are separate members from the MW ratings above, and this interface does not
        /// require them to match a nonzero rating.
        /// </summary>
        bool HasAnyPowerCableDcIncoming { get; }
        bool HasAnyPowerCableAcIncoming { get; }
        double ExternalPowerDemand_MW { get; }
        bool IsPowerCablingCyclic { get; }
        double MercuryConcentration_ug_nm3 { get; }
        double Onstream_day_yr { get; }
        bool HasWindFarmConnected { get; }
        bool HasLandfallSupplyingPower { get; }
        double OffshoreWindFarmPowerSuppliedMW { get; }
        /// <summary>
        /// Fluid temperature values come through their own adapter rather than as single values on
        /// this interface.
        /// </summary>
        IFluidTemperatureAdapter FluidTemperatureInfo { get; }
    }
}
