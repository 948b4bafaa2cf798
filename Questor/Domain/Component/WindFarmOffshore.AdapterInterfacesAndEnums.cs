/*
 * Declares the contracts and enumerations shared by the offshore wind farm component and its
 * installation calculations. The adapter interfaces expose read-only site, turbine, cable and
 * mooring inputs, and consumers read those values through the interface. The two installation
 * interfaces declare the same members, except that the vessel one adds a weather downtime
 * percentage. Enumerations carry display text through EnumOptionText. The static class of string
 * constants names each vessel duration value and tags it with QValueDefinition metadata, as a real
 * number in days.
 */
using System;
using System.Collections.Generic;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical.Calculations;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Offshore;
using static RalnoTo.Questor.Offshore.MooringCalc;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The two power demand members take the wind farm as an argument, so an implementation
    /// computes them from that instance on each call instead of holding them as stored values.
    /// </summary>
    public interface IWindFarmOffshoreAdapter : ICompAdapter
    {
        double WaterDepth_m { get; }
        double TopsidesPowerDemand_MW(WindFarmOffshore wind);
        double NonTopsidesPowerDemand_MW(WindFarmOffshore wind);
        double DistanceToOperationsBase_km { get; }
    }

    /// <summary>
    /// Has the same members as the vessel adapter below, without WeatherDowntime_pct.
    /// </summary>
    interface IWindFarmOffshoreInstallationAdapter : ICompAdapter
    {
        double DistanceToOperationsBase_km { get; }
        double TurbineSize_MW { get; }
        int TurbineCount { get; }
        WindFarmSubstructureType SubstructureType { get; }
        bool IsBurial { get; }
        bool IsRockInstallation { get; }
        /// <summary>
        /// The vessel classes enumerate this sequence several times within one property read
        /// (CableLay counts it and then sums it twice), so an implementation must return the same
        /// items on every pass.
        /// </summary>
        IEnumerable<ArrayCable> ArrayCableList { get; }
        double WaterDepth_m { get; }
        // Mooring properties
        int MooringTotalLineCount { get; }
        double MooringTotalLineLength_m { get; }
        AnchorType MooringAnchorType { get; }
    }

    /// <summary>
    /// WeatherDowntime_pct is the only member beyond the installation adapter; the vessel duration
    /// classes read all the rest.
    /// </summary>
    interface IWindFarmOffshoreInstallationVesselAdapter : ICompAdapter
    {
        double WeatherDowntime_pct { get; }
        double DistanceToOperationsBase_km { get; }
        double TurbineSize_MW { get; }
        int TurbineCount { get; }
        WindFarmSubstructureType SubstructureType { get; }
        bool IsBurial { get; }
        bool IsRockInstallation { get; }
        IEnumerable<ArrayCable> ArrayCableList { get; }
        double WaterDepth_m { get; }
        // Mooring properties
        int MooringTotalLineCount { get; }
        double MooringTotalLineLength_m { get; }
        AnchorType MooringAnchorType { get; }
    }

    /// <summary>
    /// Uses unit suffixes without an underscore; distance and cable length are in kilometres and
    /// turbine size is in megawatts.
    /// </summary>
    public interface IWindFarmOffshoreOpex
    {
        int NumberOfTurbines { get; }
        double DistanceToOperationsBaseKm { get; }
        WindFarmSubstructureType SubstructureType { get; }
        double ArrayCableLengthKm { get; }
        double TurbineSizeMW { get;  }
    }

    /// <summary>
    /// Members have implicit values, so SteelSemiSub is 0 and SteelSpar is 1. The mooring adapter
    /// casts a stored integer to this type, so reordering the members changes what stored values
    /// mean.
    /// </summary>
    public enum WindFarmSubstructureType
    {
        [EnumOptionText("Steel semi-sub")]
        SteelSemiSub,
        [EnumOptionText("Steel spar")]
        SteelSpar
    }

    public enum WindFarmSubstructureMarineTransportMethod
    {
        /// <summary>
        /// Numbering starts at 1, so 0 is not a member and Towing is 2.
        /// </summary>
        [EnumOptionText("Dry transport")]
        DryTransport = 1,
        [EnumOptionText("Towing")]
        Towing
    }

    // PC12-11-11 Offshore Wind Park Installation Requirements
    public enum WindFarmLayout
    {
        /// <summary>
        /// Implicit values: Line is 0 and Grid is 1.
        /// </summary>
        [EnumOptionText("Line")]
        Line,
        [EnumOptionText("Grid")]
        Grid
    }

    /// <summary>
    /// Every member has an explicit number spaced by ten, so reordering the members leaves the
    /// stored values unchanged.
    /// </summary>
    public enum WindFarmOffshoreInstallationSubComponent
    {
        Barge = 11,
        LargeAHTS = 21,
        MediumAHTS = 31,
        LightCSV = 41,
        HLV = 51,
        CableLayVessel = 61,
        Trench = 71,
        RockInstall = 81,
        Survey = 91
    }

    /// <summary>
    /// Each constant is nameof itself, so its key string equals its identifier, and renaming a
    /// constant changes the key it stores and looks up.
    /// </summary>
    public static class WindFarmOffshoreInstallationVesselPropertyName
    {
        [QValueDefinition(Surveying, "Surveying duration", QValueType.Real, QUnitCategoryID.DurationDays), QValueValidatorVesselDuration]
        public const string Surveying = nameof(Surveying);
        [QValueDefinition(AnchorInstallation, "Anchor installation duration", QValueType.Real, QUnitCategoryID.DurationDays), QValueValidatorVesselDuration]
        public const string AnchorInstallation = nameof(AnchorInstallation);
        [QValueDefinition(HullPreparation, "Hull preparation duration", QValueType.Real, QUnitCategoryID.DurationDays), QValueValidatorVesselDuration]
        public const string HullPreparation = nameof(HullPreparation);
        [QValueDefinition(TurbineMating, "Turbine mating duration", QValueType.Real, QUnitCategoryID.DurationDays), QValueValidatorVesselDuration]
        public const string TurbineMating = nameof(TurbineMating);
        [QValueDefinition(TransportToSite, "Transport to site duration", QValueType.Real, QUnitCategoryID.DurationDays), QValueValidatorVesselDuration]
        public const string TransportToSite = nameof(TransportToSite);
        [QValueDefinition(MooringAttachment, "Mooring attachment duration", QValueType.Real, QUnitCategoryID.DurationDays), QValueValidatorVesselDuration]
        public const string MooringAttachment = nameof(MooringAttachment);
        [QValueDefinition(ArrayCableLaying, "Array cable laying duration", QValueType.Real, QUnitCategoryID.DurationDays), QValueValidatorVesselDuration]
        public const string ArrayCableLaying = nameof(ArrayCableLaying);
        [QValueDefinition(Trenching, "Trenching duration", QValueType.Real, QUnitCategoryID.DurationDays), QValueValidatorVesselDuration]
        public const string Trenching = nameof(Trenching);
        [QValueDefinition(RockInstallation, "Rock installation duration", QValueType.Real, QUnitCategoryID.DurationDays), QValueValidatorVesselDuration]
        public const string RockInstallation = nameof(RockInstallation);
        [QValueDefinition(TransitLoadout, "Transit loadout duration", QValueType.Real, QUnitCategoryID.DurationDays), QValueValidatorVesselDuration]
        public const string TransitLoadout = nameof(TransitLoadout);
        /// <summary>
        /// This key holds a duration in days, whereas the adapter supplies weather downtime as a
        /// percentage.
        /// </summary>
        [QValueDefinition(WeatherDowntime, "Weather downtime duration", QValueType.Real, QUnitCategoryID.DurationDays), QValueValidatorVesselDuration]
        public const string WeatherDowntime = nameof(WeatherDowntime);
        [QValueDefinition(MobDemob, "Mobilization / demobilization duration", QValueType.Real, QUnitCategoryID.DurationDays), QValueValidatorVesselDuration]
        public const string MobDemob = nameof(MobDemob);
        /// <summary>
        /// Total is the only entry without QValueValidatorVesselDuration.
        /// </summary>
        [QValueDefinition(Total, "Total installation duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        public const string Total = nameof(Total);
    }
}
