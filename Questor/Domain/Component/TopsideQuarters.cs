/*
 * Computes the quarters part of a topside design: crew counts by shift, beds, cabin size,
 * emergency shelter, helideck, blast wall, weights and a cost unit rate, all held as named values
 * in the _qPropTE property set. The adapter supplies the substructure, the selected process
 * functions, equipment counts and control system, and the code sorts each instance into fixed
 * quarters, floating quarters or emergency shelter before most calculations branch on that. A full
 * pass starts at IQTechnicalEngine.Calculate and seeds the defaults in a set order. After a single
 * value changes, Recalculate runs the method that owns it; that method writes the value, calls the
 * methods for the values that depend on it, and returns every value touched in a QValueList.
 * Several chains lead into the same dependents, such as the crew totals and the total weight, so
 * one pass can compute them more than once.
 */
using System;
using System.Collections.Specialized;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Represents a Quarters component in the technical engine.
    /// </summary>
    public class TopsideQuarters : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable, IEquipmentItem
    {
        #region Members
        /// <summary>
        /// Property definitions for the type, built once by the static constructor and passed to
        /// RefreshUnitCategoriesForProperties for each new instance.
        /// </summary>
        private static QProperties _PropertyListForType;
        /// <summary>
        /// Source of the substructure type and subtype, the selected functions, train and pump
        /// counts and the control system that every calculation reads. Only the internal
        /// constructor assigns it, so the derived properties and calculations need an instance
        /// built that way.
        /// </summary>
        private ITopsideQuartersAdapter _Adapter;
        /// <summary>
        /// Text written to HelideckDescription. The Small, Medium and Large strings also label the
        /// entries that UIHelideckSizes returns, so changing one changes both the stored
        /// description and the picker text.
        /// </summary>
        private const string HELIDECK_YES = "Yes", HELIDECK_NO = "No", HELIDECK_SMALL = "Small", HELIDECK_MEDIUM = "Medium", HELIDECK_LARGE = "Large", HELIDECK_EXISTING = "Existing";
        #endregion

        #region Enumerations
        /// <summary>
        /// The stored CabinSize value is this enum number, not the head count: FourMan is 3, and
        /// GetMenPerCabin turns it into 4 men. GetCabinSize maps the other way, from a head count
        /// read from the technical database.
        /// </summary>
        public enum CabinSize
        {
            OneMan = 1,
            TwoMan = 2,
            FourMan = 3
        };

        /// <summary>
        /// Stored as an int in EmergencyShelterSize. UserDefined is 4, the literal that
        /// CalculateEmergencyShelterNumberOfMen compares against. None still gets 50 m2 in
        /// GetEmergencyShelterSpace_m2 but 0 beds and 0 tonnes.
        /// </summary>
        public enum EmergencyShelterSize
        {
            None = 0,
            FourMan = 1,
            EightMan = 2,
            TwelveMan = 3,
            UserDefined = 4
        };

        /// <summary>
        /// Stored as an int in HelideckSize1. Floaters use Small or Medium and fixed structures
        /// Medium or Large; UIHelideckSizes, CalculateHelideckSize and CalculateHelideckWeight keep
        /// to these same pairs, and CalculateHelideckWeight throws on a size outside the pair.
        /// </summary>
        public enum Helideck
        {
            Small = 0,
            Medium = 1,
            Large = 2
        }
        #endregion

        #region Property names
        /// <summary>
        /// Names of the values in the property set; the static constructor passes this type along
        /// with the resource name. The calculation code indexes _qPropTE and switches in
        /// Recalculate with string literals equal to these constants, so a rename has to be made in
        /// the constant and in every matching literal.
        /// </summary>
        public static class PropertyName
        {
            public const string AccommodationUpgrade = "AccommodationUpgrade";
            public const string AccommodationUpgradeWeight = "AccommodationUpgradeWeight";
            public const string HelideckSize1 = "HelideckSize1";
            public const string NumExistingBeds = "NumExistingBeds";
            public const string NumAdditionalBeds = "NumAdditionalBeds";
            public const string WeightAdditionalBeds = "WeightAdditionalBeds";
            public const string BlastWall = "BlastWall";
            public const string BlastWallWeight = "BlastWallWeight";
            public const string EmergencyShelterSize = "EmergencyShelterSize";
            public const string EmergencyShelterNumMen = "EmergencyShelterNumMen";
            public const string EmergencyShelterWeightPerMan = "EmergencyShelterWeightPerMan";
            public const string EmergencyShelterWeight = "EmergencyShelterWeight";
            public const string Helideck = "Helideck";
            public const string BaseCrewDay = "BaseCrewDay";
            public const string BaseCrewNight = "BaseCrewNight";
            public const string OperatingCrewDay = "OperatingCrewDay";
            public const string OperatingCrewNight = "OperatingCrewNight";
            public const string MaintenanceCrewDay = "MaintenanceCrewDay";
            public const string MaintenanceCrewNight = "MaintenanceCrewNight";
            public const string DrillingCrewDay = "DrillingCrewDay";
            public const string DrillingCrewNight = "DrillingCrewNight";
            public const string MarineCrewDay = "MarineCrewDay";
            public const string MarineCrewNight = "MarineCrewNight";
            public const string CateringCleaningCrewDay = "CateringCleaningCrewDay";
            public const string CateringCleaningCrewNight = "CateringCleaningCrewNight";
            public const string TotalCrewDay = "TotalCrewDay";
            public const string TotalCrewNight = "TotalCrewNight";
            public const string TotalCrew = "TotalCrew";
            public const string SpareBeds = "SpareBeds";
            public const string ExistingFacilities = "ExistingFacilities";
            public const string NumRequiredBeds = "NumRequiredBeds";
            public const string CabinSize = "CabinSize";
            public const string TotalWeight = "TotalWeight";
            public const string HelideckWeight = "HelideckWeight";
            public const string HelideckReportWeight = "HelideckReportWeight";
            public const string HelideckDescription = "HelideckDescription";
            public const string UnitRate = "UnitRate";
        }
        #endregion

        #region Initialization
        /// <summary>
        /// Runs once before the first use of the type, so all instances share one property list.
        /// </summary>
        static TopsideQuarters() {
            _PropertyListForType = GetPropertiesFromResource(
                @"RalnoTo.Questor.Domain.Component.SubComponents.Quarters.QProperties.xml",
                typeof(PropertyName));
        }

        /// <summary>
        /// Both constructors reach this through Init, passing the shared static list.
        /// </summary>
        void InitPropertiesInstance() {
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        /// <summary>
        /// Leaves _Adapter unassigned; the derived properties and all Calculate methods read
        /// _Adapter.
        /// </summary>
        public TopsideQuarters(string displayName)
            : base(displayName) {
            Init();
        }

        /// <summary>
        /// Keeps its own typed reference to the adapter for the quarters members, besides passing
        /// it to the base class.
        /// </summary>
        internal TopsideQuarters(string displayName, ITopsideQuartersAdapter adapter)
            : base(displayName, adapter) {
            _Adapter = adapter;
            Init();
        }

        void Init() {
            InitPropertiesInstance();
        }

        /// <summary>
        /// Options for the cabin-size picker, keyed by the CabinSize enum; the labels give head
        /// counts, so FourMan, stored as 3, shows as a four-man cabin.
        /// </summary>
        public ListDictionary UICabinLists() {
            return new ListDictionary {
                { CabinSize.OneMan, "1 man cabin" },
                { CabinSize.TwoMan, "2 man cabin" },
                { CabinSize.FourMan, "4 man cabin" }
            };
        }

        /// <summary>
        /// Only the two sizes valid for the structure are offered, the same pairs
        /// CalculateHelideckWeight accepts: a barge gets Small and Medium, a jacket gets Medium and
        /// Large.
        /// </summary>
        public ListDictionary UIHelideckSizes() {
            var options = new ListDictionary();

            if (IsFloater) {
                options.Add(Helideck.Small, HELIDECK_SMALL);
                options.Add(Helideck.Medium, HELIDECK_MEDIUM);
            }
            else {
                options.Add(Helideck.Medium, HELIDECK_MEDIUM);
                options.Add(Helideck.Large, HELIDECK_LARGE);
            }

            return options;
        }
        #endregion

        #region Properties
        #region Derived properties
        /// <summary>
        /// Barge, tanker, semi-sub and cylindrical hull count as floating; every other substructure
        /// type, such as a jacket, counts as fixed.
        /// </summary>
        private bool IsFloater {
            get {
                Topside.TopsideSubstructureType substructureType = _Adapter.Substructure;

                // Floating type is marked as 'true', everything else is 'false'
                if ( (substructureType == Topside.TopsideSubstructureType.Barge)   ||
                     (substructureType == Topside.TopsideSubstructureType.Tanker)  ||
                     (substructureType == Topside.TopsideSubstructureType.SemiSub) ||
                     (substructureType == Topside.TopsideSubstructureType.CylindricalHull) ) {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// The three categories split on two flags: FunctionQuarters on a fixed substructure is
        /// fixed quarters, FunctionQuarters on a floater is floating quarters, and no
        /// FunctionQuarters is an emergency shelter whatever the substructure. For any pair of flag
        /// values exactly one of the three holds.
        /// </summary>
        private bool IsFixedQuarters {
            get {
                if (_Adapter.FunctionQuarters && !IsFloater) {
                    return true;
                }

                return false;
            }
        }

        public bool IsFloatingQuarters {
            get {
                if (_Adapter.FunctionQuarters && IsFloater) {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Decided on FunctionQuarters alone, so a floater without the quarters function is a
        /// shelter as well.
        /// </summary>
        public bool IsEmergencyShelter {
            get {
                if (!_Adapter.FunctionQuarters) {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Zero for quarters; for a shelter the area follows its size, e.g. EightMan gives 200 m2.
        /// </summary>
        public double EmergencyShelterSpace_m2 {
            get {
                if (IsEmergencyShelter) {
                    return GetEmergencyShelterSpace_m2();
                }
                return 0;
            }
        }

        //Used in UtilitiesPower.cs
        public int NumberOfBedsRequiringPower {
            // Floating quarters carry a NumAdditionalBeds value and need power only for the beds
            // they add; fixed quarters and shelters have it reset to null, so the required beds
            // are used instead. Example: floating quarters needing 80 beds with 60 existing report
            // 20, while a fixed platform needing 80 reports 80.
            get {
                int Result;

                if (_qPropTE["NumAdditionalBeds"].IsNull) {
                    Result = _qPropTE["NumRequiredBeds"].ToInt();
                }
                else {
                    Result = _qPropTE["NumAdditionalBeds"].ToInt();
                }

                return Result;
            }
        }

        //Used in UtilitiesPower_2010.cs 
        public double Power_MW {
             // Example: 40 beds × 0.0075 gives 0.3 MW. GetEquipmentItem puts this figure in the
             // power column.
             get {
                 return (NumberOfBedsRequiringPower * 0.0075);
             }
         }

        /// <summary>
        /// Head count per cabin for the stored CabinSize; shelters have CabinSize null and return 0
        /// before the enum is read.
        /// </summary>
        private int Cabin_Size {
            get {
                if (IsEmergencyShelter) {
                    return 0;
                }
                return GetMenPerCabin((CabinSize)_qPropTE["CabinSize"].ToInt());
            }
        }

        /// <summary>
        /// Area per cabin for the stored size, 7.5, 12 or 15 m2; shelters return 0 without reading
        /// CabinSize.
        /// </summary>
        private double SpacePerManCabin_m2 {
            get {
                if (IsEmergencyShelter) {
                    return 0;
                }
                else {
                    CabinSize cabinSize = (CabinSize)_qPropTE["CabinSize"].ToInt();
                    return GetSpacePerManCabinArea_m2(cabinSize);
                }
            }
        }

        //Used by SolarPanel component.
        public double AreaForSolarPanels_m2 {
            get {
                // Status: Verified
                if (!IsEmergencyShelter) {
                    // The beds over the men per cabin give the cabins. Example: 40 beds in FourMan
                    // cabins gives 40 / 4 * 15 = 150 m2, and adding 20% for walkways gives 180 m2.
                    double areaForCabins_m2 = NumberOfBedsRequiringPower / (double)Cabin_Size * SpacePerManCabin_m2;
                    double areaForWalkways_m2 = areaForCabins_m2 * 0.20; // 20% of the cabin space
                    double totalArea_m2 = areaForCabins_m2 + areaForWalkways_m2;

                    return totalArea_m2;
                } 
                else {
                    // Shelters have no CabinSize, so the area comes from the shelter size table
                    // rather than from beds and cabins.
                    return EmergencyShelterSpace_m2;
                }
            }
        }

        //Used in UtilitiesPower_2004.cs 
        public bool HasHelideck {
            // Quarters of either kind count as having a helideck; a shelter has one only when its
            // Helideck flag is set.
            get {
                return !IsEmergencyShelter || _qPropTE["Helideck"].ToBoolean();
            }
        }

        // Used in UtilitiesPower_2004.cs
        public double HelideckWeight_te {
            // Reads HelideckReportWeight, which CalculateHelideckWeight assigns from
            // HelideckWeight, in tonnes.
            get { return _qPropTE["HelideckReportWeight"].ToDouble(QUnitID.Mass_Tonnes); }
        }
        #endregion

        #region Load Defaults 
        /// <summary>
        /// Entry point of a full calculation, called from IQTechnicalEngine.Calculate.
        /// </summary>
        private void LoadDefaults() {
            CalculateDefaults();
        }

        /// <summary>
        /// The groups run in this order because later ones read values the earlier cascades set.
        /// CalculateBlastWall reads NumRequiredBeds, which is only filled once the manning chain
        /// (total crew, spare beds, required beds) or the shelter chain has run, so it comes last.
        /// The floating group follows the crew totals because CalculateHelideckSize reads TotalCrew
        /// and the additional beds read NumRequiredBeds.
        /// </summary>
        private void CalculateDefaults() {
            CalculateShared();
            CalculateManning();
            CalculateEmergency();
            CalculateFloating();
            CalculateBlastWall();
        }

        /// <summary>
        /// Cabin size goes first because the bed-weight and total-weight steps in later cascades
        /// read it.
        /// </summary>
        private void CalculateShared() {
            CalculateCabinSize();
        }

        /// <summary>
        /// Starts with BaseCrewNight although it reads BaseCrewDay; CalculateOperatingCrewDay later
        /// cascades into CalculateBaseCrewDay, which recomputes BaseCrewNight from the new day
        /// figure. Each of these cascades reaches CalculateTotalCrew, which goes on to spare beds
        /// and required beds, so the bed counts track the last crew value written.
        /// </summary>
        private void CalculateManning() {
            CalculateBaseCrewNight();
            CalculateOperatingCrewDay();
            CalculateMaintenanceCrewDay();
            CalculateDrillingCrewDay();
            CalculateMarineCrewDay();
            CalculateCateringAndCleaningCrewNight();
        }

        /// <summary>
        /// Sets the shelter size, then through its cascade the head count, the weight per man, the
        /// shelter weight and, for shelters, the required beds.
        /// </summary>
        private void CalculateEmergency() {
            CalculateEmergencyShelterSize();
        }

        /// <summary>
        /// Sets ExistingFacilities, whose cascade fills the existing and additional beds, the
        /// accommodation upgrade, the helideck flag, the size, the weight and the description.
        /// </summary>
        private void CalculateFloating() {
            CalculateExistingFacilities();
        }
        #endregion

        #region Quarters Properties
        /// <summary>
        /// A blast wall is set only when the adapter reports a high-pressure environment and the
        /// quarters function; shelters and low-pressure cases get false.
        /// </summary>
        private QValueList CalculateBlastWall() {
            bool blastWall = false;
            if (_Adapter.IsHighPressureEnvironment && _Adapter.FunctionQuarters) {
                blastWall = true;
            }
            _qPropTE["BlastWall"].Parse(blastWall);
            CalculateBlastWallWeight();

            return new QValueList(_qPropTE["BlastWall"]);
        }

        private void CalculateBlastWallWeight() {
            // Status: Verified
            double blastWeight = 0;
            if (_qPropTE["BlastWall"].ToBoolean()) {
                double beds = _qPropTE["NumRequiredBeds"].ToInt();
                // Beds are clamped to 10..200 first, so any count below 10 weighs as 10 and above
                // 200 as 200. Example: 50 beds gives sqrt(12 × 50 / 2.3) × 2 ≈ 32.3, and 20 × 32.3
                // × 0.022 × 7.85 ≈ 111.6 tonnes.
                double numCells = Math.Sqrt(12 * Math.Min(Math.Max(beds, 10), 200) / 2.3) * 2;
                blastWeight = 20 * numCells * 0.022 * 7.85;
            }
            // Zero tonnes when there is no blast wall, rather than null, so the weight always
            // holds a number.
            _qPropTE["BlastWallWeight"].Parse(blastWeight, QUnitID.Mass_Tonnes);
        }

        /// <summary>
        /// Applies to floating quarters only; fixed quarters and shelters get both values reset to
        /// null. The upgrade weight is the combined weight of two-man cabins for the existing bed
        /// count, whatever CabinSize is set for new beds, and is null whenever the flag reads
        /// false. Both values then feed the total weight and the unit rate.
        /// </summary>
        private QValueList CalculateAccommodationUpgrade() {
            QValue accommodationUpgradeQValue = _qPropTE["AccommodationUpgrade"];
            QValue accommodationUpgradeWeightQValue = _qPropTE["AccommodationUpgradeWeight"];

            // Only floating quarters have accommodation upgrade properties
            if (IsFloatingQuarters) {
                // Accommodation Upgrade defaults to false, regardless of upgrade value.
                accommodationUpgradeQValue.Parse(false);

                // If the Accommodation Upgrade is true, calculate the weight of the upgrade.
                // Otherwise, or if components have been unlocked and set to false by the user, set weight to null.
                if (accommodationUpgradeQValue.ToBoolean()) {
                    // Example: 60 existing beds in two-man cabins is 30 cabins, so the weight is
                    // the table value for 60 men; 61 beds would round up to 31 cabins and 62 men.
                    double accommodationUpgradeWeight = GetCombinedWeightOfAllCabinsTe(_qPropTE["NumExistingBeds"].ToInt(), CabinSize.TwoMan);
                    accommodationUpgradeWeightQValue.Parse(accommodationUpgradeWeight, QUnitID.Mass_Tonnes);
                }
                else {
                    accommodationUpgradeWeightQValue.ResetToNull();
                }
            }
            else {
                // Non-floaters do not have this option available
                accommodationUpgradeQValue.ResetToNull();
                accommodationUpgradeWeightQValue.ResetToNull();
            }

            QValueList qValueList = new QValueList(accommodationUpgradeQValue, accommodationUpgradeWeightQValue);
            qValueList.Append(CalculateTotalWeight());
            qValueList.Append(CalculateUnitRate());
            return qValueList;
        }

        /// <summary>
        /// Chooses a size from the crew against a threshold from the technical database while the
        /// Helideck flag is false; with the flag true the size is reset to null. Floaters choose
        /// between Small and Medium, fixed structures between Medium and Large.
        /// </summary>
        private QValueList CalculateHelideckSize() {
            bool helicopterDeck = _qPropTE["Helideck"].ToBoolean();
            QValue helideckSizeQValue = _qPropTE["HelideckSize1"];

            if (!helicopterDeck) {
                Helideck helideckSize;

                // TotalCrew is the day total plus the night total from CalculateTotalCrew.
                // Example: if the threshold were 30, a total of 40 gives Medium on a floater and
                // Large on a fixed structure, while exactly 30 is not above it and gives Small or
                // Medium.
                int totalCrew = _qPropTE["TotalCrew"].ToInt();
                int helideckThreshold = (int)TechnicalDatabase.GetItem(DataItem._TXQuarter_HelideckThreshold, QUnitID.Dimensionless_Dimensionless);

                // User is trying to lock the quarters to be smaller than required for the given substructure
                // The software overrides the lock state to allow an unsafe option.
                if (HelideckSizeForceUnlock((Helideck)helideckSizeQValue.ToInt())) {
                    // Only a locked size outside the structure's valid pair is unlocked, before
                    // the new size is parsed; a locked size inside the pair keeps its lock.
                    helideckSizeQValue.IsLocked = false;
                }

                if (IsFloater) { // Floater Quarters facilities
                    helideckSize = totalCrew > helideckThreshold ? Helideck.Medium : Helideck.Small;
                }
                else { // Non-Floater Quarters facilities
                    helideckSize = totalCrew > helideckThreshold ? Helideck.Large : Helideck.Medium;
                }
                helideckSizeQValue.Parse((int)helideckSize);
            }
            else {
                helideckSizeQValue.ResetToNull();
            }

            QValueList qValueList = new QValueList(helideckSizeQValue);
            qValueList.Append(CalculateHelideckWeight());
            qValueList.Append(CalculateHelideckDescription());
            return qValueList;
        }

        // Generally speaking, we only allow valid helideck configurations to be set. With this 
        // exception: if a quarters is configured for a large crew and the user attempts to
        // lock in a smaller helideck, we do allow this, but consider that to be an unsafe choice.
        private bool HelideckSizeForceUnlock(Helideck helideckSize) {
            // True for Large on a floater or Small on a fixed structure, the one size in each case
            // that UIHelideckSizes does not offer and CalculateHelideckWeight throws on.
            return (IsFloater && helideckSize == Helideck.Large) || (!IsFloater && helideckSize == Helideck.Small);
        }

        /// <summary>
        /// Only floating quarters that integrate existing facilities have existing beds; everything
        /// else gets null. Barges, cylindrical hulls and the new-build hull subtypes start at zero,
        /// other tankers take one database figure, and the remaining semi-subs take a figure chosen
        /// by generation.
        /// </summary>
        private QValueList CalculateNumberOfExistingBeds() {
            QValue numExistingBedsQValue = _qPropTE["NumExistingBeds"];
            bool existingFacilities = _qPropTE["ExistingFacilities"].ToBoolean();

            if (IsFloatingQuarters && existingFacilities) {
                int existingAccommodationBeds;

                // && binds tighter than ||, so the tanker and semi-sub clauses zero the count only
                // for their new-build subtypes; other tankers fall through to the tanker figure
                // below.
                if ((_Adapter.Substructure == Topside.TopsideSubstructureType.Barge) ||
                    (_Adapter.Substructure == Topside.TopsideSubstructureType.CylindricalHull) ||
                    (_Adapter.Substructure == Topside.TopsideSubstructureType.Tanker && _Adapter.SubstructureSubType == Topside.TopsideSubstructureSubType.TankerNewBuildCustom) ||
                    (_Adapter.Substructure == Topside.TopsideSubstructureType.SemiSub && _Adapter.SubstructureSubType == Topside.TopsideSubstructureSubType.SemiSubNewbuild)) {
                    existingAccommodationBeds = 0;
                }
                // Find out where existing accommodation is
                else if (_Adapter.Substructure == Topside.TopsideSubstructureType.Tanker) {
                    existingAccommodationBeds = (int)TechnicalDatabase.GetItem(DataItem._TXQuarter_AccommInTanker, QUnitID.Dimensionless_Dimensionless);
                }
                else {
                    // Because IsFloatingQuarters limits the substructure to the four floating
                    // types, this branch handles the semi-subs that are not new-builds. FourthGen
                    // and any generation not listed keep the generic semi-sub figure.
                    DataItem dataItem = DataItem._TXQuarter_AccommInGenericSS;

                    switch (_Adapter.SemisubGeneration) {
                        case SemisubGen.SecondGen:
                            dataItem = DataItem._TXQuarter_AccommInSS2ndGen;
                            break;
                        case SemisubGen.ThirdGen:
                            dataItem = DataItem._TXQuarter_AccommInSS3rdGen;
                            break;
                        case SemisubGen.FourthGen:
                            dataItem = DataItem._TXQuarter_AccommInGenericSS;
                            break;
                    }
                    existingAccommodationBeds = (int)TechnicalDatabase.GetItem(dataItem, QUnitID.Dimensionless_Dimensionless);
                }
                numExistingBedsQValue.Parse(existingAccommodationBeds);
            }
            else {
                numExistingBedsQValue.ResetToNull();
            }

            // Existing beds change both the additional beds and the upgrade weight, so both are
            // recomputed.
            QValueList qValueList = new QValueList(numExistingBedsQValue);
            qValueList.Append(CalculateNumberOfAdditionalBeds());
            qValueList.Append(CalculateAccommodationUpgrade());
            return qValueList;
        }

        /// <summary>
        /// Additional beds are required beds less existing beds, floored at zero. Example: 80
        /// required and 60 existing gives 20, 50 required and 60 existing gives 0. Non-floating
        /// quarters get null, which NumberOfBedsRequiringPower reads as the signal to fall back to
        /// NumRequiredBeds.
        /// </summary>
        private QValueList CalculateNumberOfAdditionalBeds() {
            QValue numAdditionalBedsQValue = _qPropTE["NumAdditionalBeds"];

            if (IsFloatingQuarters) {
                int existingBeds = _qPropTE["NumExistingBeds"].ToInt();
                int requiredBeds = _qPropTE["NumRequiredBeds"].ToInt();
                int additionalBeds = 0;

                if (requiredBeds - existingBeds > 0) {
                    additionalBeds = requiredBeds - existingBeds;
                }
                numAdditionalBedsQValue.Parse(additionalBeds);
            }
            else {
                numAdditionalBedsQValue.ResetToNull();
            }
            
            QValueList qValueList = new QValueList(numAdditionalBedsQValue);
            qValueList.Append(CalculateWeightOfAdditionalBeds());
            return qValueList;
        }

        /// <summary>
        /// The weight uses the cabin size set for the quarters; e.g. 10 beds in four-man cabins
        /// rounds up to 3 cabins, weighed as 12 men. Zero additional beds gives null rather than 0
        /// tonnes, so CalculateTotalWeight and CalculateUnitRate test NumAdditionalBeds &gt; 0
        /// before reading it.
        /// </summary>
        private QValueList CalculateWeightOfAdditionalBeds() {
            QValue weightAdditionalBedsQValue = _qPropTE["WeightAdditionalBeds"];

            if (IsFloatingQuarters) {
                int additionalBeds = _qPropTE["NumAdditionalBeds"].ToInt();
                if (additionalBeds > 0) {
                    CabinSize cabinSize = (CabinSize)_qPropTE["CabinSize"].ToInt();
                    double weightOfAdditionalBeds = GetCombinedWeightOfAllCabinsTe(additionalBeds, cabinSize);
                    weightAdditionalBedsQValue.Parse(weightOfAdditionalBeds, QUnitID.Mass_Tonnes);
                }
                else {
                    weightAdditionalBedsQValue.ResetToNull();
                }
            }
            else {
                weightAdditionalBedsQValue.ResetToNull();
            }

            QValueList qValueList = new QValueList(weightAdditionalBedsQValue);
            // Ends in the total weight and unit rate, so any change to cabin size or bed counts
            // reaches the weight totals through here.
            qValueList.Append(CalculateTotalWeight());
            qValueList.Append(CalculateUnitRate());
            return qValueList;
        }

        private QValueList CalculateEmergencyShelterSize() {
            QValue emergencyShelterSizeQValue = _qPropTE["EmergencyShelterSize"];

            if (IsEmergencyShelter) {
                // && binds tighter than ||: a lightweight jacket, or any structure integrating
                // existing systems, defaults to no shelter, and every other shelter defaults to
                // four-man.
                if (_Adapter.Substructure == Topside.TopsideSubstructureType.Jacket &&
                    _Adapter.SubstructureSubType == Topside.TopsideSubstructureSubType.JacketLightweight ||
                    _Adapter.IntegrateExistingSystems) {
                    emergencyShelterSizeQValue.Parse((int)EmergencyShelterSize.None);
                }
                else {
                    emergencyShelterSizeQValue.Parse((int)EmergencyShelterSize.FourMan);
                }
            }
            else {
                // Quarters have no shelter, so the size is null and the cascade below nulls the
                // head count, weight per man and weight too.
                emergencyShelterSizeQValue.ResetToNull();
            }

            QValueList qValueList = new QValueList(emergencyShelterSizeQValue);
            qValueList.Append(CalculateEmergencyShelterNumberOfMen());
            qValueList.Append(CalculateEmergencyShelterWeightPerMan());
            return qValueList;
        }

        private QValueList CalculateEmergencyShelterNumberOfMen() {
            QValue emergencyShelterNumMenQValue = _qPropTE["EmergencyShelterNumMen"];

            if (IsEmergencyShelter) {
                // 4 is EmergencyShelterSize.UserDefined. Only then is a head count kept, starting
                // at 0; the standard sizes carry their head count in CalculateNumberOfRequiredBeds
                // and get null here.
                if (_qPropTE["EmergencyShelterSize"].ToInt() == 4) {
                    emergencyShelterNumMenQValue.Parse(0);
                }
                else {
                    emergencyShelterNumMenQValue.ResetToNull();
                }
            }
            else {
                emergencyShelterNumMenQValue.ResetToNull();
            }

            QValueList qValueList = new QValueList(emergencyShelterNumMenQValue);
            qValueList.Append(CalculateEmergencyShelterWeight());
            // Required beds for a UserDefined shelter come from this head count, so they are
            // refreshed here.
            qValueList.Append(CalculateNumberOfRequiredBeds());
            return qValueList;
        }

        private QValueList CalculateEmergencyShelterWeightPerMan() {
            QValue emergencyShelterWeightPerManQValue = _qPropTE["EmergencyShelterWeightPerMan"];

            if (IsEmergencyShelter) {
                // Same rule as the head count: 0 t per man for UserDefined, null for the standard
                // sizes and for quarters.
                if (_qPropTE["EmergencyShelterSize"].ToInt() == (int)EmergencyShelterSize.UserDefined) {
                    emergencyShelterWeightPerManQValue.Parse(0.0, QUnitID.Mass_Tonnes);
                }
                else {
                    emergencyShelterWeightPerManQValue.ResetToNull();
                }
            }
            else {
                emergencyShelterWeightPerManQValue.ResetToNull();
            }
            QValueList qValueList = new QValueList(emergencyShelterWeightPerManQValue);
            qValueList.Append(CalculateEmergencyShelterWeight());
            return qValueList;
        }

        private QValueList CalculateEmergencyShelterWeight() {
            QValue emergencyShelterWeightQValue = _qPropTE["EmergencyShelterWeight"];

            if (IsEmergencyShelter) {
                double emergencyShelterWeight_te = 0.0;

                EmergencyShelterSize emergencyShelterSize = (EmergencyShelterSize)_qPropTE["EmergencyShelterSize"].ToInt();

                // Standard sizes read fixed weights from the technical database; UserDefined
                // multiplies head count by weight per man, e.g. 6 men × 0.5 t gives 3 t. Any other
                // stored number throws.
                switch (emergencyShelterSize) {
                    case EmergencyShelterSize.None:
                        emergencyShelterWeight_te = 0.0;
                        break;
                    case EmergencyShelterSize.FourMan:
                        emergencyShelterWeight_te = TechnicalDatabase.GetItem(DataItem._TXQuarter_ShelterWeight_4man, QUnitID.Mass_Tonnes);
                        break;
                    case EmergencyShelterSize.EightMan:
                        emergencyShelterWeight_te = TechnicalDatabase.GetItem(DataItem._TXQuarter_ShelterWeight_8man, QUnitID.Mass_Tonnes);
                        break;
                    case EmergencyShelterSize.TwelveMan:
                        emergencyShelterWeight_te = TechnicalDatabase.GetItem(DataItem._TXQuarter_ShelterWeight_12man, QUnitID.Mass_Tonnes);
                        break;
                    case EmergencyShelterSize.UserDefined:
                        emergencyShelterWeight_te = _qPropTE["EmergencyShelterNumMen"].ToInt() * _qPropTE["EmergencyShelterWeightPerMan"].ToDouble(QUnitID.Mass_Tonnes);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("EmergencyShelterSize", emergencyShelterSize, "Unexpected emergency shelter size");
                }
                emergencyShelterWeightQValue.Parse(emergencyShelterWeight_te, QUnitID.Mass_Tonnes);
            }
            else {
                // Quarters have no shelter weight; CalculateTotalWeight does not read this value
                // for them.
                emergencyShelterWeightQValue.ResetToNull();
            }

            QValueList qValueList = new QValueList(emergencyShelterWeightQValue);
            qValueList.Append(CalculateTotalWeight());
            return qValueList;
        }

        private QValueList CalculateHelideckPresent() {
            QValue hasHelideckQValue = _qPropTE["Helideck"];
            Topside.TopsideSubstructureType topsideSubStructureType = _Adapter.Substructure;
            Topside.TopsideSubstructureSubType topSubStructureSubType = _Adapter.SubstructureSubType;
            bool integrateExistQuartersFacilities = _qPropTE["ExistingFacilities"].ToBoolean();

            // Quarters is only editable if we're integrating existing systems and using an ES
            if (integrateExistQuartersFacilities && !IsEmergencyShelter) {
                // Old logic takes into account only one possible semi-sub type.
                bool hasExistingHelideck = false;
                // With existing facilities integrated, only converted or ship-shape new-build
                // tankers and converted semi-subs get an existing helideck; barges, cylindrical
                // hulls and the other new-build subtypes get false.
                if ((topsideSubStructureType == Topside.TopsideSubstructureType.Tanker)
                    && (topSubStructureSubType == Topside.TopsideSubstructureSubType.TankerConversion
                        || topSubStructureSubType == Topside.TopsideSubstructureSubType.TankerNewbuildShipShape)) {
                    hasExistingHelideck = true;
                }
                else if ((topsideSubStructureType == Topside.TopsideSubstructureType.SemiSub)
                         && (topSubStructureSubType == Topside.TopsideSubstructureSubType.SemiSubConversion)) {
                    hasExistingHelideck = true;
                }
                hasHelideckQValue.Parse(hasExistingHelideck);
            }
            // ES is only editable if we're not integrating existing facilities.
            else if (IsEmergencyShelter) {
                // A shelter gets a helideck by default exactly when existing facilities are not
                // integrated.
                hasHelideckQValue.Parse(!integrateExistQuartersFacilities);
            }
            // We'll reset this to null for fixed quarters and floater quarters integrating existing facilities.
            else {
                hasHelideckQValue.ResetToNull();
            }

            QValueList qValueList = new QValueList(hasHelideckQValue);
            // The flag decides whether a size is chosen, so the size, weight and description
            // follow from here.
            qValueList.Append(CalculateHelideckSize());
            return qValueList;
        }

        private QValueList CalculateBaseCrewDay() {
            QValue baseCrewDayQValue = _qPropTE["BaseCrewDay"];

            // Logic handles solo quarters and preceding form options
            if (_Adapter.FunctionQuarters) {
                int baseCrewDay = 0;
                // Quarters Only
                if (_Adapter.FunctionQuarters) {
                    if (_Adapter.QuartersOnly) {
                        // Quarters-only platforms use a fixed base crew of 5 instead of the
                        // percentage rule.
                        baseCrewDay = 5;
                    }
                    // Otherwise, preceding form so follow-on quarters
                    else {
                        // Calculate base crew day
                        int operatingCrewDay = _qPropTE["OperatingCrewDay"].ToInt();
                        int maintenanceCrewDay = _qPropTE["MaintenanceCrewDay"].ToInt();
                        // Otherwise 12% of operating plus maintenance day crew, rounded, with a
                        // floor of 3. Example: 12 + 20 = 32 gives 3.84, rounded to 4; 10 gives
                        // 1.2, rounded to 1 and then raised to 3.
                        baseCrewDay = Convert.ToInt32(Math.Max(Maths.Round((Convert.ToDouble(operatingCrewDay + maintenanceCrewDay)) * 0.12, 0), 3.0));
                    }
                }
                baseCrewDayQValue.Parse(baseCrewDay);
            }
            else {
                baseCrewDayQValue.ResetToNull();
            }
            
            QValueList qValueList = new QValueList(baseCrewDayQValue);
            // Base crew feeds the night base crew and the catering crew, which is sized from the
            // other day crews.
            qValueList.Append(CalculateBaseCrewNight());
            qValueList.Append(CalculateCateringAndCleaningCrewDay());
            return qValueList;
        }

        private QValueList CalculateBaseCrewNight() {
            QValue baseCrewNightQValue = _qPropTE["BaseCrewNight"];

            // Police the setting in questor UI where you can have a setting 
            // a floating atmospheric tank where a quarters is selected.
            if (_Adapter.FunctionQuarters) {
                int baseCrewNight = 0;
                int baseCrewDay = _qPropTE["BaseCrewDay"].ToInt();

                // Quarters Only
                if (_Adapter.FunctionQuarters) {
                    if (_Adapter.QuartersOnly) {
                        // At most one base crew member works nights: min(day, 1), so a day crew of
                        // 0 gives 0 and any larger crew gives 1. Both branches apply the same
                        // rule.
                        baseCrewNight = Math.Min(baseCrewDay, 1);
                    }
                    // Otherwise, preceding form so follow-on quarters
                    else {
                        baseCrewNight = Math.Min(baseCrewDay, 1);
                    }
                }
                baseCrewNightQValue.Parse(baseCrewNight);
            }
            else {
                baseCrewNightQValue.ResetToNull();
            }

            QValueList qValueList = new QValueList(baseCrewNightQValue);
            qValueList.Append(CalculateCateringAndCleaningCrewNight());
            qValueList.Append(CalculateTotalCrew());
            return qValueList;
        }

        private QValueList CalculateOperatingCrewDay() {
            QValue operatingCrewDayQValue = _qPropTE["OperatingCrewDay"];
            if (_Adapter.FunctionQuarters) {
                int operatingCrewDay = 0;

                // Quarters only
                if (_Adapter.FunctionQuarters) {
                    if (_Adapter.QuartersOnly) {
                        // Quarters-only platforms use a fixed operating crew of 20, skipping the
                        // per-function count and the control-system factor.
                        operatingCrewDay = 20;
                    }
                    // Otherwise, preceding form so follow-on quarters
                    else {
                        // KEY POINT OF REFACTOR! 
                        // This logic was duplicated between OperatingCrewDay and MaintenanceCrewDay
                        // in GTMK4.0.190. Code now counts components separately then does the math.
                        // Formula: 1 man per unit per shift
                        if (_Adapter.FunctionWellhead) {
                            operatingCrewDay ++;
                        }
                        // Formula: 1 man per process train per shift
                        if (_Adapter.Separation) {
                            operatingCrewDay ++;
                        }
                        // Formula: 1 man per process train per shift
                        if (_Adapter.Dehydration) {
                            operatingCrewDay ++;
                        }
                        // Formula: 1 man per process train per shift
                        if (_Adapter.OilExportPumpWt_te > 0.0) {
                            operatingCrewDay ++;
                        }
                        // Formula: 1 man per process train per shift
                        if (_Adapter.GasSweeteningConventional || _Adapter.GasSweeteningMembrane) {
                            operatingCrewDay ++;
                        }
                        // Formula: 1 man per process train per shift
                        if (_Adapter.GasDehydration) {
                            operatingCrewDay ++;
                        }
                        // Formula: 1 man per process train per shift
                        if (_Adapter.GasDewpointing) {
                            operatingCrewDay ++;
                        }
                        // Formula: 1 man per compressor per shift
                        int numGasExportTrains = _Adapter.NumGasExportTrainsActive;
                        if (numGasExportTrains > 0 && _Adapter.GasExportCompPower_MW > 0.0) {
                            operatingCrewDay += numGasExportTrains;
                        }

                        int numGasInjectionTrains = _Adapter.NumGasInjectionTrainsActive;
                        if (numGasInjectionTrains > 0 && _Adapter.GasInjectionCompPower_MW > 0.0) {
                            operatingCrewDay += numGasInjectionTrains;
                        }

                        int numLiftGasTrains = _Adapter.NumLiftGasTrainsActive;
                        if (numLiftGasTrains > 0 && _Adapter.GasLiftCompPower_MW > 0.0) {
                            operatingCrewDay += numLiftGasTrains;
                        }

                        // Formula: 1 man per process train per shift
                        if (_Adapter.IsCo2ProcessingOccurring) {
                            operatingCrewDay ++;
                        }
                        // Formula: 1 man per pump per shift
                        if (_Adapter.NumWaterInjectionPumps > 0) {
                            operatingCrewDay ++;
                        }
                        // Formula: 1 man per shift per deck fac & power
                        int decksAndPower = 1;
                        // If stab&sep: 1 man per shift per deck fac & power
                        if (_Adapter.Separation) {
                            decksAndPower++;
                        }
                        // Or if GP: 1 man per shift per deck fac & power
                        if (numGasExportTrains > 0 || numGasInjectionTrains > 0 || numLiftGasTrains > 0) {
                            decksAndPower++;
                        }
                        // The deck and power term is 1, plus 1 for separation and 1 for any gas
                        // train, so it ranges from 1 to 3. Example: wellhead, separation and
                        // dehydration give 3, the deck term gives 2 and the control room 1, for 6
                        // men.
                        operatingCrewDay += decksAndPower;

                        // Formula: 1 man for the control room operator, always if separation occurring, or else if gas processing
                        int controlRoomOperator = 0;
                        if (_Adapter.Separation) {
                            controlRoomOperator = 1;
                        }
                        else if (numGasExportTrains > 0 || numGasInjectionTrains > 0 || numLiftGasTrains > 0) {
                            controlRoomOperator = 1;
                        }
                        // One control-room operator when separation or any gas train is present;
                        // both conditions together still give one.
                        operatingCrewDay += controlRoomOperator;
                        
                        // Control System - apply saving factors to the result
                        if (_Adapter.ControlSystem == TopsideControlAndCommunications.MonitoringAndControl.DistributedControl) {
                            // The control-system factor applies to the whole count and rounds
                            // down. Example: 6 men gives 5 with distributed control (5.4) and 7
                            // with basic local control (7.8); any other control system keeps 6.
                            operatingCrewDay = Maths.RoundDown(operatingCrewDay * 0.9);
                        }
                        else if (_Adapter.ControlSystem == TopsideControlAndCommunications.MonitoringAndControl.BasicLocalControl) {
                            operatingCrewDay = Maths.RoundDown(operatingCrewDay * 1.3);
                        }
                    }
                }
                operatingCrewDayQValue.Parse(operatingCrewDay);
            }
            else {
                operatingCrewDayQValue.ResetToNull();
            }
            
            // Operating day crew drives the night crew, the base crew through the 12% rule, the
            // marine crew bands and the catering crew.
            QValueList qValueList = new QValueList(operatingCrewDayQValue);
            qValueList.Append(CalculateOperatingCrewNight());
            qValueList.Append(CalculateBaseCrewDay());
            qValueList.Append(CalculateMarineCrewDay());
            qValueList.Append(CalculateCateringAndCleaningCrewDay());
            return qValueList;
        }

        private QValueList CalculateOperatingCrewNight() {
            QValue operatingCrewNightQValue = _qPropTE["OperatingCrewNight"];

            if (_Adapter.FunctionQuarters) {
                // Night operating crew equals the day crew, one for one.
                int operatingCrewNight = _qPropTE["OperatingCrewDay"].ToInt();
                operatingCrewNightQValue.Parse(operatingCrewNight);
            }
            else {
                operatingCrewNightQValue.ResetToNull();
            }

            QValueList qValueList = new QValueList(operatingCrewNightQValue);
            qValueList.Append(CalculateTotalCrew());
            return qValueList;
        }

        private QValueList CalculateMaintenanceCrewDay() {
            QValue maintenanceCrewDayQValue = _qPropTE["MaintenanceCrewDay"];
            if (_Adapter.FunctionQuarters) {
                int maintenanceCrewDay = 0;

                // Quarters Only
                if (_Adapter.FunctionQuarters) {
                    if (_Adapter.QuartersOnly) {
                        // Quarters-only platforms use a fixed maintenance crew of 20.
                        maintenanceCrewDay = 20;
                    }
                    // Otherwise, preceding form so follow-on quarters
                    else {
                        // Formula: 1 man per unit per shift
                        if (_Adapter.FunctionWellhead) {
                            // Unlike the operating crew, wellheads and several process services
                            // add one man per well bay or active train rather than one per
                            // function; e.g. 4 well bays add 4.
                            maintenanceCrewDay += _Adapter.NumWellBays;
                        }
                        if (_Adapter.Separation) {
                            maintenanceCrewDay += _Adapter.NumSeparationTrainsActive;
                        }
                        if (_Adapter.OilExportPumpWt_te > 0.0) {
                            maintenanceCrewDay ++;
                        }
                        if (_Adapter.GasCooling) {
                            maintenanceCrewDay ++;
                        }
                        if (_Adapter.GasSweeteningConventional) {
                            maintenanceCrewDay += _Adapter.NumGasSweeteningTrainsActive;
                        }
                        if (_Adapter.GasDehydration) {
                            maintenanceCrewDay += _Adapter.NumGasDehydrationTrainsActive;
                        }
                        if (_Adapter.GasDewpointing) {
                            maintenanceCrewDay ++;
                        }
                        int numGasExportTrains = _Adapter.NumGasExportTrainsActive;
                        if (numGasExportTrains > 0 && _Adapter.GasExportCompPower_MW > 0.0) {
                            // Each compressor service with power adds one man plus one per train,
                            // e.g. 2 export trains give 3.
                            maintenanceCrewDay += 1 + numGasExportTrains;
                        }

                        int numGasInjectionTrains = _Adapter.NumGasInjectionTrainsActive;
                        if (numGasInjectionTrains > 0 && _Adapter.GasInjectionCompPower_MW > 0.0) {
                            maintenanceCrewDay += 1 + numGasInjectionTrains;
                        }

                        int numLiftGasTrains = _Adapter.NumLiftGasTrainsActive;
                        if (numLiftGasTrains > 0 && _Adapter.GasLiftCompPower_MW > 0.0) {
                            maintenanceCrewDay += 1 + numLiftGasTrains;
                        }
                        if (_Adapter.IsCo2ProcessingOccurring) {
                            maintenanceCrewDay ++;
                        }
                        if (_Adapter.NumWaterInjectionPumps > 0) {
                            maintenanceCrewDay ++;
                        }
                        if (_Adapter.WI_Deaerator > 0) {
                            maintenanceCrewDay ++;
                        }
                        if (_Adapter.WI_FineFilters > 0) {
                            maintenanceCrewDay ++;
                        }
                        // Formula: 1 man per shift per deck fac & power
                        int decksAndPower = 1;
                        // If stab&sep: 1 man per shift per deck fac & power
                        if (_Adapter.Separation) {
                            decksAndPower++;
                        }
                        // Or if GP: 1 man per shift per deck fac & power
                        if (numGasExportTrains > 0 || numGasInjectionTrains > 0 || numLiftGasTrains > 0) {
                            decksAndPower++;
                        }
                        maintenanceCrewDay += decksAndPower;

                        // Formula: 1 man for the control room operator, always if separation occurring, or else if gas processing
                        int controlRoomOperator = 0;
                        if (_Adapter.Separation) {
                            controlRoomOperator = 1;
                        }
                        else if (numGasExportTrains > 0 || numGasInjectionTrains > 0 || numLiftGasTrains > 0) {
                            controlRoomOperator = 1;
                        }
                        maintenanceCrewDay += controlRoomOperator;
                    }
                }

                // Add onceThroughSteamGenerator if there was power
                if (_Adapter.Power?.OnceThruSteamGen?.IsSelected ?? false) {
                    // This sits outside the quarters-only test, so a selected once-through steam
                    // generator adds one man even to the fixed 20. A missing Power component or
                    // generator counts as not selected.
                    maintenanceCrewDay++;
                }
                maintenanceCrewDayQValue.Parse(maintenanceCrewDay);
            }
            else {
                maintenanceCrewDayQValue.ResetToNull();
            }

            QValueList qValueList = new QValueList(maintenanceCrewDayQValue);
            qValueList.Append(CalculateMaintenanceCrewNight());
            qValueList.Append(CalculateBaseCrewDay());
            qValueList.Append(CalculateMarineCrewDay());
            return qValueList;
        }

        private QValueList CalculateMaintenanceCrewNight() {
            QValue maintenanceCrewNightQValue = _qPropTE["MaintenanceCrewNight"];

            if (_Adapter.FunctionQuarters) {
                // Half the day crew, rounded up: 7 gives 4, 8 gives 4.
                int maintenanceCrewNight = Maths.RoundUp(_qPropTE["MaintenanceCrewDay"].ToInt() / 2.0);
                maintenanceCrewNightQValue.Parse(maintenanceCrewNight);
            }
            else {
                maintenanceCrewNightQValue.ResetToNull();
            }

            QValueList qValueList = new QValueList(maintenanceCrewNightQValue);
            qValueList.Append(CalculateTotalCrew());
            return qValueList;
        }

        /// <summary>
        /// The drilling crew is nonzero only with the drilling function selected; the count comes
        /// from the rig type and the number of rigs in CalculateDrillingCrewNumberOfMen.
        /// </summary>
        private QValueList CalculateDrillingCrewDay() {
            QValue drillingCrewDayQValue = _qPropTE["DrillingCrewDay"];

            // Police the setting in questor UI where you can have a setting 
            // a floating atmospheric tank where a quarters is selected.
            if (_Adapter.FunctionQuarters) {
                int drillingCrewDay = 0;

                if (_Adapter.FunctionDrilling) {
                    drillingCrewDay = CalculateDrillingCrewNumberOfMen();
                }
                drillingCrewDayQValue.Parse(drillingCrewDay);
            }
            else {
                drillingCrewDayQValue.ResetToNull();
            }

            QValueList qValueList = new QValueList(drillingCrewDayQValue);
            qValueList.Append(CalculateCateringAndCleaningCrewDay());
            // Drilling crew feeds catering, which is sized from all day crews, and the night
            // drilling crew, which copies it.
            qValueList.Append(CalculateDrillingCrewNight());
            return qValueList;
        }

        private QValueList CalculateDrillingCrewNight() {
            QValue drillingCrewNightQValue = _qPropTE["DrillingCrewNight"];
            if (_Adapter.FunctionQuarters) {
                int drillingCrewNight = 0;
                if (_Adapter.FunctionDrilling) {
                    // Night drilling crew equals the day crew; without drilling both are 0 rather
                    // than null.
                    drillingCrewNight = _qPropTE["DrillingCrewDay"].ToInt();
                }
                drillingCrewNightQValue.Parse(drillingCrewNight);
            }
            else {
                drillingCrewNightQValue.ResetToNull();
            }

            QValueList qValueList = new QValueList(drillingCrewNightQValue);
            qValueList.Append(CalculateTotalCrew());
            return qValueList;
        }

        private int CalculateDrillingCrewNumberOfMen() {
            int drillingCrewDay = 0;
            if (_Adapter.FunctionDrilling) {
                DrillingFacilitiesRigType drillingFacilitiesRigType = _Adapter.RigType;
                switch (drillingFacilitiesRigType) {
                    // This rig type leaves the crew at 0, so quarters add no drilling crew for it.
                    case DrillingFacilitiesRigType.FixedPlatformTsv: // rig type 1
                        break;
                    case DrillingFacilitiesRigType.FixedPlatformFull: // rig type 2
                        // Full rigs need 15 men for one rig and 23 for two; any other rig count
                        // throws.
                        switch (_Adapter.NumberOfRigs) {
                            case (1):
                                drillingCrewDay = 15;
                                break;
                            case (2):
                                drillingCrewDay = 23;
                                break;
                            default:
                                throw new ArgumentOutOfRangeException("NumberOfRigs", _Adapter.NumberOfRigs, "Unexpected number of rigs for Topsides.Quarters.CalculateDrillingCrewNumberOfMen calculation.");
                        }
                        break;
                    case (DrillingFacilitiesRigType.FixedPlatformWorkover):
                        // Workover rigs need 12 men for one rig and 19 for two; any other rig
                        // count throws.
                        switch (_Adapter.NumberOfRigs) {
                            case (1):
                                drillingCrewDay = 12;
                                break;
                            case (2):
                                drillingCrewDay = 19;
                                break;
                            default:
                                throw new ArgumentOutOfRangeException("NumberOfRigs", _Adapter.NumberOfRigs, "Unexpected number of rigs for Topsides.Quarters.CalculateDrillingCrewNumberOfMen calculation.");
                        }
                        break;
                    default:
                        // Any rig type not listed throws, so a new rig type needs a case here
                        // before drilling can be selected with it.
                        throw new ArgumentException("Unknown rig type: " + _Adapter.RigType.ToString());
                }
            }
            return drillingCrewDay;
        }

        /// <summary>
        /// Gets a value indicating whether any drilling crew is required, as passed via the drilling form.
        /// </summary>
        internal bool IsDrillingCrewRequired {
            // Runs the same lookup as the calculation, so it throws on an unexpected rig type or
            // rig count in the same way; FixedPlatformTsv and no drilling both give false.
            get {
                return CalculateDrillingCrewNumberOfMen() > 0;
            }
        }

        private QValueList CalculateMarineCrewDay() {
            QValue marineCrewDayQValue = _qPropTE["MarineCrewDay"];

            if (_Adapter.FunctionQuarters) {
                int marineCrewDay = 0;

                if (IsFloater) {
                    int operatingCrewDay = _qPropTE["OperatingCrewDay"].ToInt();
                    int maintenanceCrewDay = _qPropTE["MaintenanceCrewDay"].ToInt();

                    // Floaters only, banded on operating plus maintenance day crew: 10 or fewer
                    // gives 6, 11 to 29 gives 9, 30 or more gives 12. Example: 8 + 14 = 22 gives
                    // 9.
                    if ((operatingCrewDay + maintenanceCrewDay) < 11) {
                        marineCrewDay = 6;
                    }
                    else if ((operatingCrewDay + maintenanceCrewDay) < 30) {
                        marineCrewDay = 9;
                    }
                    else {
                        marineCrewDay = 12;
                    }
                }
                else {
                    // Fixed structures get 0 marine crew, not null, while the quarters function is
                    // on.
                    marineCrewDay = 0;
                }
                marineCrewDayQValue.Parse(marineCrewDay);
            }
            else {
                marineCrewDayQValue.ResetToNull();
            }

            QValueList qValueList = new QValueList(marineCrewDayQValue);
            qValueList.Append(CalculateCateringAndCleaningCrewDay());
            qValueList.Append(CalculateMarineCrewNight());
            return qValueList;
        }

        private QValueList CalculateMarineCrewNight() {
            QValue marineCrewNightQValue = _qPropTE["MarineCrewNight"];

            if (_Adapter.FunctionQuarters) {
                int marineCrewNight = 0;
                if (IsFloater) {
                    // At most two marine crew at night: 9 by day gives 2, while fixed structures
                    // get 0.
                    marineCrewNight = Math.Min(_qPropTE["MarineCrewDay"].ToInt(), 2);
                }
                else {
                    marineCrewNight = 0;
                }
                marineCrewNightQValue.Parse(marineCrewNight);
            }
            else {
                marineCrewNightQValue.ResetToNull();
            }

            QValueList qValueList = new QValueList(marineCrewNightQValue);
            qValueList.Append(CalculateTotalCrew());
            return qValueList;
        }

        private QValueList CalculateCateringAndCleaningCrewDay() {
            QValue cateringAndCleaningCrewDayQValue = _qPropTE["CateringCleaningCrewDay"];

            if (_Adapter.FunctionQuarters) {
                int cateringAndCleaningCrewDay = 0;
                // Calculate total crew without CateringAndCleaning component
                int baseCrewDay = _qPropTE["BaseCrewDay"].ToInt();
                int operatingCrewDay = _qPropTE["OperatingCrewDay"].ToInt();
                int maintenanceCrewDay = _qPropTE["MaintenanceCrewDay"].ToInt();
                int drillingCrewDay = _qPropTE["DrillingCrewDay"].ToInt();
                int marineCrewDay = _qPropTE["MarineCrewDay"].ToInt();
                int totalCrew = baseCrewDay +
                                    operatingCrewDay +
                                    maintenanceCrewDay +
                                    drillingCrewDay +
                                    marineCrewDay;

                if (_Adapter.FunctionQuarters) {
                    // Catering is 15% of the other day crews less 2, rounded, with a floor of 2.
                    // Example: a sum of 60 gives 9 − 2 = 7, and a sum of 20 gives 1, raised to 2.
                    // The sum leaves catering out because catering is the value being sized.
                    cateringAndCleaningCrewDay = Maths.RoundDown(Maths.Round(Math.Max(2, (totalCrew * 0.15) - 2), 0));
                }
                cateringAndCleaningCrewDayQValue.Parse(cateringAndCleaningCrewDay);
            }
            else {
                cateringAndCleaningCrewDayQValue.ResetToNull();
            }

            QValueList qValueList = new QValueList(cateringAndCleaningCrewDayQValue);
            qValueList.Append(CalculateCateringAndCleaningCrewNight());
            qValueList.Append(CalculateTotalCrew());
            return qValueList;
        }

        private QValueList CalculateCateringAndCleaningCrewNight() {
            QValue cateringAndCleaningCrewNightQValue = _qPropTE["CateringCleaningCrewNight"];

            if (_Adapter.FunctionQuarters) {
                int cateringAndCleaningCrewNight = 0;
                if (_Adapter.FunctionQuarters) {
                    // min(day, 2): 7 by day gives 2 at night, 1 by day gives 1.
                    cateringAndCleaningCrewNight = Math.Min(_qPropTE["CateringCleaningCrewDay"].ToInt(), 2);
                }

                cateringAndCleaningCrewNightQValue.Parse(cateringAndCleaningCrewNight);
            }
            else {
                cateringAndCleaningCrewNightQValue.ResetToNull();
            }

            QValueList qValueList = new QValueList(cateringAndCleaningCrewNightQValue);
            qValueList.Append(CalculateTotalCrew());
            return qValueList;
        }

        private QValueList CalculateTotalCrew() {
            QValue totalCrewDayQValue = _qPropTE["TotalCrewDay"];
            QValue totalCrewNightQValue = _qPropTE["TotalCrewNight"];
            QValue totalCrewQValue = _qPropTE["TotalCrew"];

            if (_Adapter.FunctionQuarters) {
                int baseCrewDay = _qPropTE["BaseCrewDay"].ToInt();
                int operatingCrewDay = _qPropTE["OperatingCrewDay"].ToInt();
                int maintenanceCrewDay = _qPropTE["MaintenanceCrewDay"].ToInt();
                int drillingCrewDay = _qPropTE["DrillingCrewDay"].ToInt();
                int marineCrewDay = _qPropTE["MarineCrewDay"].ToInt();
                int cateringAndCleaningCrewDay = _qPropTE["CateringCleaningCrewDay"].ToInt();

                int totalCrewDay = baseCrewDay +
                    operatingCrewDay +
                    maintenanceCrewDay +
                    drillingCrewDay +
                    marineCrewDay +
                    cateringAndCleaningCrewDay;
                totalCrewDayQValue.Parse(totalCrewDay);

                int baseCrewNight = _qPropTE["BaseCrewNight"].ToInt();
                int operatingCrewNight = _qPropTE["OperatingCrewNight"].ToInt();
                int maintenanceCrewNight = _qPropTE["MaintenanceCrewNight"].ToInt();
                int drillingCrewNight = _qPropTE["DrillingCrewNight"].ToInt();
                int marineCrewNight = _qPropTE["MarineCrewNight"].ToInt();
                int cateringAndCleaningCrewNight = _qPropTE["CateringCleaningCrewNight"].ToInt();

                int totalCrewNight = baseCrewNight +
                    operatingCrewNight +
                    maintenanceCrewNight +
                    drillingCrewNight +
                    marineCrewNight +
                    cateringAndCleaningCrewNight;

                totalCrewNightQValue.Parse(totalCrewNight);

                // TotalCrew adds the day and night totals, so 40 by day and 10 by night gives 50.
                // This sum, not the larger shift, drives the spare beds, the required beds and the
                // helideck size.
                int totalCrew = totalCrewDay + totalCrewNight;
                totalCrewQValue.Parse(totalCrew);
            }
            else {
                // Shelters have no crew, so all three totals are null and the beds come from the
                // shelter size instead.
                totalCrewDayQValue.ResetToNull();
                totalCrewNightQValue.ResetToNull();
                totalCrewQValue.ResetToNull();
            }

            QValueList qValueList = new QValueList(totalCrewQValue, totalCrewDayQValue, totalCrewNightQValue);
            qValueList.Append(CalculateNumberOfSpareBeds());
            return qValueList;
        }

        private QValueList CalculateNumberOfSpareBeds() {
            QValue spareBedsQValue = _qPropTE["SpareBeds"];

            if (_Adapter.FunctionQuarters) {
                // 10% of total crew, rounded: 47 gives 4.7, so 5 spare beds.
                int spareBeds = Maths.RoundDown(Maths.Round((_qPropTE["TotalCrew"].ToInt() * 0.1), 0));
                spareBedsQValue.Parse(spareBeds);
            }
            else {
                spareBedsQValue.ResetToNull();
            }

            QValueList qValueList = new QValueList(spareBedsQValue);
            qValueList.Append(CalculateNumberOfRequiredBeds());
            return qValueList;
        }
        #endregion

        #region Floating Properties
        private QValueList CalculateExistingFacilities() {
            QValue existingFacilitiesQValue = _qPropTE["ExistingFacilities"];

            if (IsFloater) {
                // Floaters copy the adapter's integrate-existing-systems setting; fixed structures
                // get null.
                existingFacilitiesQValue.Parse(_Adapter.IntegrateExistingSystems);
            }
            else {
                existingFacilitiesQValue.ResetToNull();
            }

            QValueList qValueList = new QValueList(existingFacilitiesQValue);
            qValueList.Append(CalculateNumberOfExistingBeds());
            // Existing facilities decide both the existing bed count and whether an existing
            // helideck is recorded, so both cascades run.
            qValueList.Append(CalculateHelideckPresent());
            return qValueList;
        }

        private QValueList CalculateNumberOfRequiredBeds() {
            QValue numRequiredBedsQValue = _qPropTE["NumRequiredBeds"];
            int numberOfRequiredBeds = 0;

            if (_Adapter.FunctionQuarters) {
                int totalCrew = _qPropTE["TotalCrew"].ToInt();
                int spareBeds = _qPropTE["SpareBeds"].ToInt();

                // Quarters need a bed for each crew member plus the spares: 47 crew + 5 spare = 52
                // beds.
                numberOfRequiredBeds = totalCrew + spareBeds;
            }
            else {
                if (IsEmergencyShelter) {
                    // Retain legacy behaviour by unlocking this value.
                    numRequiredBedsQValue.IsLocked = false;

                    // Shelters need the shelter's head count: 0, 4, 8, 12, or the UserDefined
                    // count from EmergencyShelterNumMen.
                    EmergencyShelterSize emergencyShelterSize = (EmergencyShelterSize)_qPropTE["EmergencyShelterSize"].ToInt();

                    switch (emergencyShelterSize) {
                        case EmergencyShelterSize.None:
                            numberOfRequiredBeds = 0;
                            break;
                        case EmergencyShelterSize.FourMan:
                            numberOfRequiredBeds = 4;
                            break;
                        case EmergencyShelterSize.EightMan:
                            numberOfRequiredBeds = 8;
                            break;
                        case EmergencyShelterSize.TwelveMan:
                            numberOfRequiredBeds = 12;
                            break;
                         case EmergencyShelterSize.UserDefined:
                            numberOfRequiredBeds = _qPropTE["EmergencyShelterNumMen"].ToInt();
                            break;
                        default:
                            throw new ArgumentOutOfRangeException(
                                "EmergencyShelterSize", emergencyShelterSize, "Unexpected emergency shelter size");
                    }
                }
                else {
                    throw new ArgumentException(
                        "Unexpected quarters - Expecting fixed quarters, floating quarters, or emergency shelter");
                }
            }
            // Parsed in both cases, then additional beds are refreshed because they subtract
            // existing beds from this figure.
            numRequiredBedsQValue.Parse(numberOfRequiredBeds);

            QValueList qValueList = new QValueList(numRequiredBedsQValue);
            qValueList.Append(CalculateNumberOfAdditionalBeds());
            return qValueList;
        }

        private QValueList CalculateCabinSize() {
            QValue cabinSizeQValue = _qPropTE["CabinSize"];

            if (IsFixedQuarters) {
                // Cabin occupancy comes from the database as a head count and is mapped to the
                // enum, so 3 men becomes FourMan. Fixed and floating quarters read separate
                // database items.
                int menPerCabin = (int) TechnicalDatabase.GetItem(DataItem._TXQuarter_MenPerCabinFixed, QUnitID.Dimensionless_Dimensionless);
                CabinSize cabinSize = GetCabinSize(menPerCabin);
                cabinSizeQValue.Parse((int)cabinSize);
            }
            else if (IsFloatingQuarters) {
                int menPerCabin = (int) TechnicalDatabase.GetItem(DataItem._TXQuarter_MenPerCabinFloating, QUnitID.Dimensionless_Dimensionless);
                CabinSize cabinSize = GetCabinSize(menPerCabin);
                cabinSizeQValue.Parse((int)cabinSize);
            }
            else if (IsEmergencyShelter) {
                // Shelters have no cabins, so Cabin_Size and SpacePerManCabin_m2 return 0 for them
                // without reading this value.
                cabinSizeQValue.ResetToNull();
            }
            else {
                throw new ArgumentException(
                    "Unexpected quarters - Expecting fixed quarters, floating quarters, or emergency shelter");
            }

            QValueList qValueList = new QValueList(cabinSizeQValue);
            // The cascade reaches CalculateWeightOfAdditionalBeds, which always ends in
            // CalculateTotalWeight, so the fixed quarters' total weight also picks up the new
            // cabin size.
            qValueList.Append(CalculateNumberOfAdditionalBeds());
            return qValueList;
        }
        #endregion

        #region Weight and helideck properties
        private QValueList CalculateTotalWeight() {
            QValue totalWeightQValue = _qPropTE["TotalWeight"];
            double helideckWeight = _qPropTE["HelideckWeight"].ToDouble(QUnitID.Mass_Tonnes);

            if (IsFixedQuarters) {
                int numberOfRequiredBeds = _qPropTE["NumRequiredBeds"].ToInt();
                CabinSize cabinSize = (CabinSize)_qPropTE["CabinSize"].ToInt();

                // Fixed quarters weigh the cabins for every required bed plus the helideck; e.g.
                // 52 beds in two-man cabins is 26 cabins, weighed as 52 men.
                double accommodationWeight = GetCombinedWeightOfAllCabinsTe(numberOfRequiredBeds, cabinSize);

                totalWeightQValue.Parse(helideckWeight + accommodationWeight, QUnitID.Mass_Tonnes);
            }
            else if (IsFloatingQuarters) {
                // Floating quarters add only the new weight: the upgrade weight when the flag is
                // set and the additional-bed weight when beds are added, on top of the helideck.
                double accommodationUpgradeWeight = 0;

                if (_qPropTE["AccommodationUpgrade"].ToBoolean()) {
                    accommodationUpgradeWeight = _qPropTE["AccommodationUpgradeWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }

                double weightAdditionalBeds = 0;

                if (_qPropTE["NumAdditionalBeds"].ToInt() > 0) {
                    weightAdditionalBeds = _qPropTE["WeightAdditionalBeds"].ToDouble(QUnitID.Mass_Tonnes);
                }

                totalWeightQValue.Parse(helideckWeight + accommodationUpgradeWeight + weightAdditionalBeds, QUnitID.Mass_Tonnes);
            }
            else if (IsEmergencyShelter) {
                // Shelters weigh the shelter plus the helideck, whose weight is null when the
                // shelter has none.
                double emergencyShelterWeight = _qPropTE["EmergencyShelterWeight"].ToDouble(QUnitID.Mass_Tonnes);
             
                totalWeightQValue.Parse(helideckWeight + emergencyShelterWeight, QUnitID.Mass_Tonnes);
            }
            else {
                throw new ArgumentException(
                    "Unexpected quarters - Expecting fixed quarters, floating quarters, or emergency shelter");
            }
            return new QValueList(totalWeightQValue);
        }
        
        private QValueList CalculateHelideckWeight() {
            QValue helideckWeightTeQValue = _qPropTE["HelideckWeight"];
            QValue helideckReportWeightQValue = _qPropTE["HelideckReportWeight"];

            double helideckWeight = 0;

            if (IsFixedQuarters) {
                // Fixed structures accept only Medium or Large; Small throws.
                Helideck helideckSize = (Helideck)_qPropTE["HelideckSize1"].ToInt();

                switch (helideckSize) {
                    case (Helideck.Medium):
                        helideckWeight = TechnicalDatabase.GetItem(DataItem._TXQuarter_HelidckWeight_Med, QUnitID.Mass_Tonnes);
                        break;
                    case (Helideck.Large):
                        helideckWeight = TechnicalDatabase.GetItem(DataItem._TXQuarter_HelidckWeight_Lrg, QUnitID.Mass_Tonnes);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("Wrong helideck size for the fixed structures");
                }

                helideckWeightTeQValue.Parse(helideckWeight, QUnitID.Mass_Tonnes);
            }
            else if (IsFloatingQuarters) {
                // Floaters accept only Small or Medium; Large throws.
                Helideck helideckSize = (Helideck)_qPropTE["HelideckSize1"].ToInt();

                switch (helideckSize) {
                    case (Helideck.Small):
                        helideckWeight = TechnicalDatabase.GetItem(DataItem._TXQuarter_HelidckWeight_Small, QUnitID.Mass_Tonnes);
                        break;
                    case (Helideck.Medium):
                        helideckWeight = TechnicalDatabase.GetItem(DataItem._TXQuarter_HelidckWeight_Med_Flt, QUnitID.Mass_Tonnes);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("Wrong helideck size for the floating structures");
                }

                helideckWeightTeQValue.Parse(helideckWeight, QUnitID.Mass_Tonnes);
            }
            else if (IsEmergencyShelter) {
                if (_qPropTE["Helideck"].ToBoolean()) {
                    // Shelters ignore HelideckSize1: a lightweight jacket takes one database
                    // weight and any other structure the general shelter weight, with this GetItem
                    // overload given the value itself.
                    if (_Adapter.Substructure == Topside.TopsideSubstructureType.Jacket &&
                        _Adapter.SubstructureSubType == Topside.TopsideSubstructureSubType.JacketLightweight) {
                        TechnicalDatabase.GetItem(DataItem._TXQuarter_HelidkWeight_Lgt, helideckWeightTeQValue);
                    }
                    else {
                        TechnicalDatabase.GetItem(DataItem._TXQuarter_HelidkWeight_Es, helideckWeightTeQValue);
                    }
                }
                else {
                    helideckWeightTeQValue.ResetToNull();
                }
            }
            else {
                throw new ArgumentException(
                    "Unexpected quarters - Expecting fixed quarters, floating quarters, or emergency shelter");
            }
            // HelideckReportWeight mirrors HelideckWeight for every category, so HelideckWeight_te
            // sees the same figure.
            helideckReportWeightQValue.Assign(helideckWeightTeQValue);

            QValueList qValueList = new QValueList(helideckWeightTeQValue, helideckReportWeightQValue);
            qValueList.Append(CalculateTotalWeight());
            qValueList.Append(CalculateUnitRate());
            return qValueList;
        }

        private QValueList CalculateHelideckDescription() {
            QValue helideckDescriptionQValue = _qPropTE["HelideckDescription"];

            // Shelters report Yes or No from the Helideck flag. For quarters the flag marks an
            // existing helideck and reads Existing; otherwise the chosen size is named.
            if (IsEmergencyShelter) {
                if (_qPropTE["Helideck"].ToBoolean()) {
                    helideckDescriptionQValue.Parse(HELIDECK_YES);
                }
                else {
                    helideckDescriptionQValue.Parse(HELIDECK_NO);
                }
            }
            else if (_qPropTE["Helideck"].ToBoolean()) {
                helideckDescriptionQValue.Parse(HELIDECK_EXISTING);
            }
            else {
                switch ((Helideck)_qPropTE["HelideckSize1"].ToInt()) {
                    case (Helideck.Small):
                        helideckDescriptionQValue.Parse(HELIDECK_SMALL);
                        break;
                    case (Helideck.Medium):
                        helideckDescriptionQValue.Parse(HELIDECK_MEDIUM);
                        break;
                    case (Helideck.Large):
                        helideckDescriptionQValue.Parse(HELIDECK_LARGE);
                        break;
                    default:
                        // Reached when HelideckSize1 holds a number outside the Helideck enum.
                        throw new InvalidOperationException("Unknown helideck size!");
                }
            }

            return new QValueList(helideckDescriptionQValue);
        }

        private QValueList CalculateUnitRate() {
            QValueUnitRate quarterUnitRateQvalueUnitRate = new QValueUnitRate(_qPropTE, "UnitRate");
            double helideckWeight = _qPropTE["HelideckWeight"].ToDouble(QUnitID.Mass_Tonnes);
            //helideckWeight is used in all instances
            double costRateHelideck = CostDatabase.GetItem(DataItem._Cost_Supply_Fabrication_Steel_Material_Weight, QUnitID.Mass_Tonnes);

            // For the current value of the unit rate let it equal the value of the cost of the helideck
            // If any other weight adder is introduced by other values in the quarters (accommodation, emerg shelter etc)
            // the unit rate will change.
            if (IsFixedQuarters) {
                // Fixed quarters use the steel fabrication rate per tonne as it stands.
                quarterUnitRateQvalueUnitRate.Parse(costRateHelideck, QUnitID.Mass_Tonnes);
            }
            else if (IsFloatingQuarters) {
                // Floating quarters with added beds get a rate weighted by weight: helideck and
                // new-bed tonnes at the fabrication rate, upgrade tonnes at that rate times the
                // shell steel factor, all divided by the sum of the three weights. Example: 10 t
                // helideck, 30 t beds, 20 t upgrade and factor 1.5 give (20 × 1.5 R + 40 R) / 60 ≈
                // 1.17 R. With no added beds the plain fabrication rate stays.
                if (_qPropTE["NumAdditionalBeds"].ToInt() > 0) {
                    double accommUpgradeWeight = 0.0;
                    double costRateSteel = 0.0;
                    double accommUpgradeCost = 0.0;

                    if (_qPropTE["AccommodationUpgrade"].ToBoolean()) {
                        accommUpgradeWeight = _qPropTE["AccommodationUpgradeWeight"].ToDouble(QUnitID.Mass_Tonnes);
                        costRateSteel = CostDatabase.GetItem(DataItem._Cost_Shell_Steel_Cost_Factor, QUnitID.Dimensionless_Dimensionless);
                        accommUpgradeCost = accommUpgradeWeight * CostDatabase.GetItem(DataItem._Cost_Supply_Fabrication_Steel_Material_Weight, QUnitID.Mass_Tonnes)
                                                                 * costRateSteel;
                    }

                    double weightAdditionalBeds = 0;

                    if (_qPropTE["NumAdditionalBeds"].ToInt() > 0) {
                        weightAdditionalBeds = _qPropTE["WeightAdditionalBeds"].ToDouble(QUnitID.Mass_Tonnes);
                    }
                    if (helideckWeight + accommUpgradeWeight + weightAdditionalBeds > 0) {
                        double weightAdditionalBedsCost = (helideckWeight + weightAdditionalBeds)
                            * CostDatabase.GetItem(DataItem._Cost_Supply_Fabrication_Steel_Material_Weight, QUnitID.Mass_Tonnes);

                        costRateHelideck = (accommUpgradeCost + weightAdditionalBedsCost) /
                                           (helideckWeight + accommUpgradeWeight + weightAdditionalBeds);
                    }
                    else {
                        // All three weights zero gives a rate of 0, so there is no division by
                        // zero.
                        costRateHelideck = 0.0;
                    }
                }
                quarterUnitRateQvalueUnitRate.Parse(costRateHelideck, QUnitID.Mass_Tonnes);
            }
            else if (IsEmergencyShelter) {
                // Shelters use the plain fabrication rate, whatever the shelter weight.
                quarterUnitRateQvalueUnitRate.Parse(costRateHelideck, QUnitID.Mass_Tonnes);
            }
            else {
                throw new ArgumentException(
                    "Unexpected quarters - Expecting fixed quarters, floating quarters, or emergency shelter");
            }

            return null; // "UnitRate" is a custom QValue that handles its own propogation of changes
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Turns the enum code into a head count: codes 1, 2 and 3 give 1, 2 and 4 men.
        /// </summary>
        private int GetMenPerCabin(CabinSize cabinSize) {
            int menPerCabin = 0;
            switch (cabinSize) {
                case CabinSize.OneMan:
                    menPerCabin = 1;
                    break;
                case CabinSize.TwoMan:
                    menPerCabin = 2;
                    break;
                case CabinSize.FourMan:
                    menPerCabin = 4;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("CabinSize", cabinSize, "Unexpected cabin size");
            }
            return menPerCabin;
        }

        /// <summary>
        /// Area per cabin in m2 for each size; AreaForSolarPanels multiplies it by the cabin count.
        /// </summary>
        private double GetSpacePerManCabinArea_m2(CabinSize cabinSize) {
            double spacePerMan_m2;
            switch (cabinSize) {
                case CabinSize.OneMan:
                    spacePerMan_m2 = 7.5;
                    break;
                case CabinSize.TwoMan:
                    spacePerMan_m2 = 12.0;
                    break;
                case CabinSize.FourMan:
                    spacePerMan_m2 = 15.0;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("CabinSize", cabinSize, "Unexpected cabin size");
            }
            return spacePerMan_m2;
        }

        /// <summary>
        /// Returns 0 for quarters. A UserDefined shelter gets the same 100 m2 as a four-man one,
        /// whatever its head count.
        /// </summary>
        private double GetEmergencyShelterSpace_m2() {
            double emergencyShelterArea_m2 = 0;

            if (IsEmergencyShelter) {
                 EmergencyShelterSize emergencyShelterSize = (EmergencyShelterSize)_qPropTE["EmergencyShelterSize"].ToInt();
                
                // Standard emergency shelters
                switch (emergencyShelterSize) {
                    case EmergencyShelterSize.None:
                        emergencyShelterArea_m2 = 50;
                        break;
                    case EmergencyShelterSize.FourMan:
                        emergencyShelterArea_m2 = 100; 
                        break;
                    case EmergencyShelterSize.EightMan:
                        emergencyShelterArea_m2 = 200; 
                        break;
                    case EmergencyShelterSize.TwelveMan:
                        emergencyShelterArea_m2 = 300; 
                        break;
                    case EmergencyShelterSize.UserDefined:
                        emergencyShelterArea_m2 = 100; 
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("EmergencyShelterSize", emergencyShelterSize, "Unexpected emergency shelter size");
               }
            }

            return emergencyShelterArea_m2;
        }

        /// <summary>
        /// A count of 1 or less gives OneMan, 2 gives TwoMan, and any larger count, 5 included,
        /// gives FourMan.
        /// </summary>
        private CabinSize GetCabinSize(int MenPerCabin) {
            CabinSize cabinSize = CabinSize.OneMan;
            if (MenPerCabin <= 1) {
                cabinSize = CabinSize.OneMan;
            }
            else if (MenPerCabin == 2) {
                cabinSize = CabinSize.TwoMan;
            }
            else {
                cabinSize = CabinSize.FourMan;
            }
            return cabinSize;
        }

        /// <summary>
        /// Gets the interpolated weight of all cabins.
        /// </summary>
        /// <remarks>
        /// This method works by firstly identifying the total number of cabins required to accommodated the input
        /// request. The number of cabins is determined by dividing the sum of the number of required beds by the
        /// number of men which can be assigned to one cabin. The total number of men that can be accommodated with a
        /// given number of cabins is then calculated. If the calculated total is greater than the maximum number
        /// of beds provided by the device, an estimated value for the weight is calculated using the gradient of 
        /// the data table. Otherwise, the weight is interpolated from the lookup table.
        /// </remarks>
        /// <param name="numberOfRequiredBeds"></param>
        /// <param name="cabinSize"></param>
        /// <returns>The interpolated or estimated weight of all cabins in tonnes.</returns>
        private double GetCombinedWeightOfAllCabinsTe(int numberOfRequiredBeds, CabinSize cabinSize) {
            tblTXQuarterCabinWeights cabinSizeWeightDefinition;
            switch (cabinSize) {
                case CabinSize.OneMan:
                    cabinSizeWeightDefinition = tblTXQuarterCabinWeights._TXQuarter_SingleCabinWeight;
                    break;
                case CabinSize.TwoMan:
                    cabinSizeWeightDefinition = tblTXQuarterCabinWeights._TXQuarter_DoubleCabinWeight;
                    break;
                case CabinSize.FourMan:
                    cabinSizeWeightDefinition = tblTXQuarterCabinWeights._TXQuarter_QuadCabinWeight;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("CabinSize", cabinSize, "Unexpected cabin size");
            }

            int numberOfCabinsRequired = GetNumberOfCabins(numberOfRequiredBeds, cabinSize);

            double cabinWeight;
            int menPerCabin = GetMenPerCabin(cabinSize);
            // Rounding up to whole cabins means the weight is looked up for full cabins: 10 beds
            // in four-man cabins is 3 cabins, so 12 men.
            int totalMenAccommodatedWithGivenCabins = numberOfCabinsRequired * menPerCabin;
            int maxNumberOfBedsInLookupTable =
                (int) TechnicalDatabase.GetMaxFromTable(
                    DataItem._DoNotUse_TXQuarterAccommCount, tblTXQuarterCabinWeights._TXQuarter_CapacityCount, 
                    tblTXQuarterCabinWeights._TXQuarter_CapacityCount, QUnitID.Dimensionless_Dimensionless);
            // Past the table's largest head count the weight scales linearly from the last row:
            // weight at the maximum ÷ maximum × men. Example: if the table ended at 200 men, 240
            // men would weigh 1.2 times the 200-man figure.
            if (totalMenAccommodatedWithGivenCabins > maxNumberOfBedsInLookupTable) {
                // If the number of beds is off the end of the lookup table, calculate a value using the value
                // for the weight at the maximum value of beds multiplied by the number of ffigure.
                cabinWeight =
                    TechnicalDatabase.GetMaxFromTable(
                        DataItem._DoNotUse_TXQuarterAccommCount, tblTXQuarterCabinWeights._TXQuarter_CapacityCount, 
                        cabinSizeWeightDefinition, QUnitID.Mass_Tonnes) /
                    maxNumberOfBedsInLookupTable * totalMenAccommodatedWithGivenCabins;
            }
            else {
                cabinWeight =
                    TechnicalDatabase.GetItemFromTable(DataItem._DoNotUse_TXQuarterAccommCount, totalMenAccommodatedWithGivenCabins
                        , tblTXQuarterCabinWeights._TXQuarter_CapacityCount, QUnitID.Dimensionless_Dimensionless,
                        cabinSizeWeightDefinition, QUnitID.Mass_Tonnes);
            }
            return cabinWeight;
        }

        /// <summary>
        /// Ceiling division: 10 beds at 4 per cabin leaves a remainder of 2, so 2 + 1 = 3 cabins; 8
        /// beds gives exactly 2, and 0 beds gives 0.
        /// </summary>
        private int GetNumberOfCabins(int numberOfRequiredBeds, CabinSize cabinSize) {
            int numberOfCabinsRequired;
            int menPerCabin = GetMenPerCabin(cabinSize);
            if (numberOfRequiredBeds % menPerCabin == 0) {
                numberOfCabinsRequired = numberOfRequiredBeds / menPerCabin;
            }
            else {
                numberOfCabinsRequired = (numberOfRequiredBeds / menPerCabin) + 1;
            }
            return numberOfCabinsRequired;
        }
        #endregion
        #endregion

        #region IQTechnicalEngine members
        void IQTechnicalEngine.Calculate() {
            // Rewrites the defaults through LoadDefaults in the order CalculateDefaults sets.
            LoadDefaults();
        }

        /// <summary>
        /// Exposes the instance's property set; replacing it swaps the values every calculation
        /// reads and writes.
        /// </summary>
        QProperties IQTechnicalEngine.Properties { get { return _qPropTE; } set { _qPropTE = value; } }
        #endregion

        #region IRecalculable members
        /// <summary>
        /// Dispatches on the changed value's name to the method that owns it; that method
        /// recomputes the value and its dependents and returns them. Names that share a method,
        /// such as the three crew totals, the two helideck weights and the upgrade pair, all
        /// recompute the whole group. Unknown names and UnitRate return null.
        /// </summary>
        public QValueList Recalculate(QValue valueToRecalculate) {
            QValueList result = null;
            switch (valueToRecalculate.Name) {
                // Quarters
                case "AccommodationUpgrade":
                case "AccommodationUpgradeWeight":
                    result = CalculateAccommodationUpgrade();
                    break;
                case "HelideckSize1":
                    result = CalculateHelideckSize();
                    break;
                case "NumExistingBeds":
                    result = CalculateNumberOfExistingBeds();
                    break;
                case "NumAdditionalBeds":
                    result = CalculateNumberOfAdditionalBeds();
                    break;
                case "WeightAdditionalBeds":
                    result = CalculateWeightOfAdditionalBeds();
                    break;
                case "EmergencyShelterSize":
                    result = CalculateEmergencyShelterSize();
                    break;
                case "EmergencyShelterNumMen":
                    result = CalculateEmergencyShelterNumberOfMen();
                    break;
                case "EmergencyShelterWeightPerMan":
                    result = CalculateEmergencyShelterWeightPerMan();
                    break;
                case "EmergencyShelterWeight":
                    result = CalculateEmergencyShelterWeight();
                    break;
                case "ExistingFacilities":
                    result = CalculateExistingFacilities();
                    break;
                case "Helideck":
                    result = CalculateHelideckPresent();
                    break;
                case "BlastWall":
                    result = CalculateBlastWall();
                    break;
                case "BaseCrewDay":
                    result = CalculateBaseCrewDay();
                    break;
                case "BaseCrewNight":
                    result = CalculateBaseCrewNight();
                    break;
                case "OperatingCrewDay":
                    result = CalculateOperatingCrewDay();
                    break;
                case "OperatingCrewNight":
                    result = CalculateOperatingCrewNight();
                    break;
                case "MaintenanceCrewDay":
                    result = CalculateMaintenanceCrewDay();
                    break;
                case "MaintenanceCrewNight":
                    result = CalculateMaintenanceCrewNight();
                    break;
                case "DrillingCrewDay":
                    result = CalculateDrillingCrewDay();
                    break;
                case "DrillingCrewNight":
                    result = CalculateDrillingCrewNight();
                    break;
                case "MarineCrewDay":
                    result = CalculateMarineCrewDay();
                    break;
                case "MarineCrewNight":
                    result = CalculateMarineCrewNight();
                    break;
                case "CateringCleaningCrewDay":
                    result = CalculateCateringAndCleaningCrewDay();
                    break;
                case "CateringCleaningCrewNight":
                    result = CalculateCateringAndCleaningCrewNight();
                    break;
                case "TotalCrew":
                case "TotalCrewDay":
                case "TotalCrewNight":
                    result = CalculateTotalCrew();
                    break;
                case "SpareBeds":
                    result = CalculateNumberOfSpareBeds();
                    break;
                case "NumRequiredBeds":
                    result = CalculateNumberOfRequiredBeds();
                    break;
                case "CabinSize":
                    result = CalculateCabinSize();
                    break;
                case "TotalWeight":
                    result = CalculateTotalWeight();
                    break;
                case "HelideckReportWeight":
                case "HelideckWeight":
                    result = CalculateHelideckWeight();
                    break;
                case "HelideckDescription":
                    result = CalculateHelideckDescription();
                    break;
                case "UnitRate":
                    result = CalculateUnitRate();
                    break;
                default:
                    result = null;
                    break;
            }
            return result;
        }
        #endregion

        #region IEquipmentItem members
        public EquipmentItem GetEquipmentItem() {
            EquipmentItem equipmentObject = new EquipmentItem();

            equipmentObject.AddData(EquipmentListColumn.Description, "Quarters");
            // The item count is the required beds, so a shelter lists its head count and quarters
            // list crew plus spares.
            equipmentObject.AddData(EquipmentListColumn.ItemCount, _qPropTE["NumRequiredBeds"]);
            equipmentObject.AddData(EquipmentListColumn.CapacityUnit, "beds");
            // The amounts which should be listed as Structural are the TotalWeight amounts minus
            // the helideck weight. We clone TotalWeight minus helideck amounts in case the number
            // of additional beds is zero, which would not get on the list
            QValue tempTotalWeight = (QValue) _qPropTE["TotalWeight"].Clone();
            tempTotalWeight.IsLocked = false;
            tempTotalWeight -= _qPropTE["HelideckWeight"];
            equipmentObject.AddData(EquipmentListColumn.DryWeight, tempTotalWeight);
            
            // Power comes from Power_MW, at 0.0075 MW per bed needing power.
            equipmentObject.AddData(EquipmentListColumn.Power, QUnitCategoryID.PowerLarge, QUnitID.Mechanical_power_Megawatts, Power_MW);

            return equipmentObject;
        }
        #endregion
    }
}
