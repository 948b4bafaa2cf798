/*
 * Declares the string keys for installation-vessel durations and two integer enums that index
 * installation activities. Each key is a constant whose QValueDefinition attribute gives its id, a
 * label, a real value type and a unit in days. Every key but Total also carries the
 * vessel-duration validator attribute. Keys, attribute metadata and enum positions are written
 * separately, so a new activity has to be added to each of them that should cover it.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Each constant's value repeats the first argument of its QValueDefinition; the two are
    /// separate literals, so a rename must change both or the field and its definition id will
    /// disagree.
    /// </summary>
    public static class SubseaInstallationVesselPropertyName
    {
        ///Subsea Installations

        [QValueDefinition("Template", "Template installation duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        [QValueValidatorVesselDurationAttribute]
        public const string Template = "Template";

        [QValueDefinition("Satellite", "Satellite installation duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        [QValueValidatorVesselDurationAttribute]
        public const string Satellite = "Satellite";

        [QValueDefinition("Cluster", "Cluster installation duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        [QValueValidatorVesselDurationAttribute]
        public const string Cluster = "Cluster";

        [QValueDefinition("Manifold", "Manifold installation duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        [QValueValidatorVesselDurationAttribute]
        public const string Manifold = "Manifold";

        [QValueDefinition("Equipment", "Equipment installation duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        [QValueValidatorVesselDurationAttribute]
        public const string Equipment = "Equipment";

        [QValueDefinition("Riser", "Risers installation duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        [QValueValidatorVesselDurationAttribute]
        public const string Riser = "Riser";

        [QValueDefinition("Flowline", "Flowline links installation duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        [QValueValidatorVesselDurationAttribute]
        public const string Flowline = "Flowline";

        [QValueDefinition("PLET", "PLET installation duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        [QValueValidatorVesselDurationAttribute]
        public const string PLET = "PLET";

        /// <summary>
        /// The key spells out And while the label text uses an ampersand, so one cannot be derived
        /// from the other by formatting.
        /// </summary>
        [QValueDefinition("TestingAndCommissioning", "Testing & commissioning duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        [QValueValidatorVesselDurationAttribute]
        public const string TestingAndCommissioning = "TestingAndCommissioning";

        [QValueDefinition("Umbilical", "Umbilical links installation duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        [QValueValidatorVesselDurationAttribute]
        public const string Umbilical = "Umbilical";

        [QValueDefinition("Trenching", "Trenching installation duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        [QValueValidatorVesselDurationAttribute]
        public const string Trenching = "Trenching";

        [QValueDefinition("Surveying", "Surveying installation duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        [QValueValidatorVesselDurationAttribute]
        public const string Surveying = "Surveying";

        [QValueDefinition("Dredging", "Dredging duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        [QValueValidatorVesselDurationAttribute]
        public const string Dredging = "Dredging";

        [QValueDefinition("RockInstallation", "Rock installation duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        [QValueValidatorVesselDurationAttribute]
        public const string RockInstallation = "RockInstallation";

        [QValueDefinition("ShoreApproach", "Shore approach duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        [QValueValidatorVesselDurationAttribute]
        public const string ShoreApproach = "ShoreApproach";

        [QValueDefinition("TransitLoadout", "Transit loadout duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        [QValueValidatorVesselDurationAttribute]
        public const string TransitLoadout = "TransitLoadout";

        [QValueDefinition("WeatherDowntime", "Weather downtime duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        [QValueValidatorVesselDurationAttribute]
        public const string WeatherDowntime = "WeatherDowntime";

        [QValueDefinition("MobDemob", "Mobilization / demobilization duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        [QValueValidatorVesselDurationAttribute]
        public const string MobDemob = "MobDemob";

        /// <summary>
        /// Total Installation Duration
        /// </summary>
        [QValueDefinition("Total", "Installation duration", QValueType.Real, QUnitCategoryID.DurationDays)]
        public const string Total = "Total";
    }

    /// <summary>
    /// Positions differ from InstallationArrayIndex after the first five members, for example Plet
    /// is 8 here and 6 there, so a value of one enum cannot stand in as an index of the other.
    /// </summary>
    internal enum ItemInstallations
    {
        WellTemplate,
        WellSatellite,
        WellCluster,
        Manifold,
        Risers,
        FlowlineConns,
        UmbilicalConns,
        FlowlineLay,
        Plet,
        UmbilicalLay,
        Trenching,
        /// <summary>
        /// Trenching is implicitly 10 and this pins Surveying to 12, so no member has value 11 and
        /// MobDemob follows as 13; an array indexed by this enum needs 14 slots.
        /// </summary>
        Surveying = 12,
        MobDemob
    }

    /// <summary>
    /// Values are implicit from Template = 0 to Total = 15, so Total equals the number of entries
    /// before it, and an array holding every index, Total included, needs 16 elements. The names
    /// are not the same set as the vessel property keys, with RockDumping here against
    /// RockInstallation and ShoreApproach there, so the two cannot be paired by name alone.
    /// </summary>
    internal enum InstallationArrayIndex
    {
        Template,               
        Satellite,              
        Cluster,                
        Manifold,               
        Riser,                  
        FlowlineLinks,          
        Plet,                   
        UmbilicalLinks,         
        Trenching,              
        Surveying,              
        Dredging,               
        RockDumping,            
        TransitLoadout,         
        WeatherDowntime,        
        MobDemob,
        Total
    }

}
