/*
 * Gathers offshore pipelay helpers: an English name for each lay vessel type, a message type that
 * carries an installation warning, and four small wrappers around database readers. Cost, Time,
 * Tech and DiverConnections each take their readers at construction and keep them in fields. Cost,
 * Time and Tech then build a new DayRate, Duration or Technical inside every call and hand back
 * its result, so the readers are the only state that calls share. A warning reaches the caller
 * only through the out parameter of Time.Calculate, which Duration fills in.
 */
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.QuestorShared;
using System;
using PipeSize = RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.Offshore {

    /// <summary>
    /// Holds no fields of its own, only the static name lookup and the nested types.
    /// </summary>
    public class OffshoreInstallation {

        /// <summary>
        /// English display names; None is accepted here although the day-rate and duration lookups
        /// reject it.
        /// </summary>
        public static string LayVesselTypeStringEn(LinePipeLayVessel linePipeLayVessel) {
            string result;
            switch (linePipeLayVessel) {
                case LinePipeLayVessel.ReelShipSteel:
                    result = "Reel-lay";
                    break;
                case LinePipeLayVessel.SLay:
                    result = "S-lay without DP";
                    break;
                case LinePipeLayVessel.SLayDP:
                    result = "S-lay with DP";
                    break;
                case LinePipeLayVessel.JLay:
                    result = "J-lay";
                    break;
                case LinePipeLayVessel.Solitaire:
                    result = "Global high-spec";
                    break;
                case LinePipeLayVessel.None:
                    result = "None";
                    break;
                default:
                    // Reached by any value outside the six named members, such as an integer cast
                    // to the enum; the exception carries the parameter name and the rejected
                    // value.
                    throw new ArgumentOutOfRangeException("linePipeLayVessel", linePipeLayVessel, "Unknown linepipe lay vessel");
            }
            return result;
        }

        /// <summary>
        /// Carries a warning type and text; the default constructor gives no warning with an empty
        /// message.
        /// </summary>
        public class OffshoreInstallMessage {
            /// <summary>
            /// Both fields are readonly and set only in a constructor, so a message never changes
            /// once built.
            /// </summary>
            private readonly OffshoreInstallWarningType _warningType;
            private readonly string _message;

            public enum OffshoreInstallWarningType {
                OffshoreInstallNoWarning,
                OffshoreInstallWaterDepthExceededWarning
            }

            /// <summary>
            /// Internal constructors mean code outside this assembly can read a message but not
            /// create one.
            /// </summary>
            internal OffshoreInstallMessage() {
                this._warningType = OffshoreInstallWarningType.OffshoreInstallNoWarning;
                this._message = "";
            }

            /// <summary>
            /// The text is stored as given, with no check for null or empty.
            /// </summary>
            internal OffshoreInstallMessage(OffshoreInstallWarningType warningType, string message) {
                this._warningType = warningType;
                this._message = message;
            }

            public OffshoreInstallWarningType WarningType {
                get {
                    return this._warningType;
                }
            }

            public string Message {
                get {
                    return this._message;
                }
            }
        }

        /// <summary>
        /// Each call builds a new DayRate on the same regional cost database, so no state is kept
        /// between calls.
        /// </summary>
        public class Cost {
            private readonly DBReader _costRegionalDatabase;

            public Cost(DBReader costRegionalDatabase) {
                this._costRegionalDatabase = costRegionalDatabase;
            }

            /// <summary>
            /// Forwards to the DayRate method named NoValidityCheck instead of a checked lookup,
            /// passing the vessel unchanged.
            /// </summary>
            public double LayVesselEvenWhenInvalid(LinePipeLayVessel vessel) {
                DayRate dayRate = new DayRate(this._costRegionalDatabase);
                return dayRate.CalculateLayBargeVesselDayRateNoValidityCheck(vessel);
            }

            /// <summary>
            /// Trench-vessel rates go through a separate DayRate method from lay-barge rates, even
            /// for the same vessel value.
            /// </summary>
            public double TrenchVessel(LinePipeLayVessel vessel) {
                DayRate dayRate = new DayRate(this._costRegionalDatabase);
                return dayRate.CalculateLayTrenchVesselDayRate(vessel);
            }

            /// <summary>
            /// The mass goes to DayRate unchanged; any dependence on mass is worked out there.
            /// </summary>
            public double CalculateMassDependent(InstallVesselType vesselType, double massTe) {
                DayRate dayRate = new DayRate(this._costRegionalDatabase);
                return dayRate.CalculateMassDependent(vesselType, massTe);
            }

            public double GetDayRateForLargest(InstallVesselType vesselType) {
                DayRate dayRate = new DayRate(this._costRegionalDatabase);
                return dayRate.GetDayRateForLargest(vesselType);
            }

            /// <summary>
            /// The private parameterless overloads return the raw DayRate value; each public
            /// overload with a QUnitID wraps one of them and converts the result.
            /// </summary>
            private double CalculateSemiTankerSeaTrialRate() {
                DayRate dayRate = new DayRate(this._costRegionalDatabase);
                return dayRate.CalculateSemiTankerSeaTrialDayRate();
            }

            /// <summary>
            /// Converts the day rate from the stored unit 6030 into the requested unit.
            /// </summary>
            public double CalculateSemiTankerSeaTrialRate(QUnitID qunid) {
                double val = this.CalculateSemiTankerSeaTrialRate();
                // Passes Time_Days as the source unit in the Time category, so the raw figure is
                // handled as a per-day rate and re-expressed against qunid.
                return CoreUnitDatabase.ConvertUnitRate(CoreUnitCategoryID.Time, QUnitID.Time_Days, qunid, val);
            }

            private double CalculateSemiTankerTowOutRate() {
                DayRate dayRate = new DayRate(this._costRegionalDatabase);
                return dayRate.CalculateSemiTankerTowOutDayRate();
            }

            private double CalculateMsvRate() {
                DayRate dayRate = new DayRate(this._costRegionalDatabase);
                return dayRate.CalculateMsvDayRate();
            }

            private double CalculateLargeAhtsRate() {
                DayRate dayRate = new DayRate(this._costRegionalDatabase);
                return dayRate.CalculateLargeAhtsRate();
            }

            /// <summary>
            /// Same two steps as the sea-trial rate: fetch the raw per-day figure, then convert it
            /// to qunid.
            /// </summary>
            public double CalculateSemiTankerTowOutRate(QUnitID qunid) {
                double val = this.CalculateSemiTankerTowOutRate();
                return CoreUnitDatabase.ConvertUnitRate(CoreUnitCategoryID.Time, QUnitID.Time_Days, qunid, val);
            }

            public double CalculateMsvRate(QUnitID qunid) {
                double val = this.CalculateMsvRate();
                return CoreUnitDatabase.ConvertUnitRate(CoreUnitCategoryID.Time, QUnitID.Time_Days, qunid, val);
            }

            public double CalculateLargeAhtsRate(QUnitID qunid) {
                double val = this.CalculateLargeAhtsRate();
                return CoreUnitDatabase.ConvertUnitRate(CoreUnitCategoryID.Time, QUnitID.Time_Days, qunid, val);
            }
        }

        /// <summary>
        /// Every call creates a new Duration with the same two databases.
        /// </summary>
        public class Time {
            /// <summary>
            /// Both readers are readonly and are handed to Duration in the order regional, then
            /// global, matching this constructor's parameter order.
            /// </summary>
            private readonly DBReader _technicalRegionalDatabase;
            private readonly DBReader _technicalGlobalDatabase;

            public Time(DBReader technicalRegionalDatabase, DBReader technicalGlobalDatabase) {
                this._technicalRegionalDatabase = technicalRegionalDatabase;
                this._technicalGlobalDatabase = technicalGlobalDatabase;
            }

            /// <summary>
            /// Every argument is forwarded in order; warning is whatever Duration assigns to it,
            /// and this wrapper neither reads nor alters it.
            /// </summary>
            public double Calculate(LinePipeLayVessel layVessel, double nominalDiameterInch, double outerDiameterInch, double wallThicknessInch, double claddingThicknessInch, double pipelengthKm, double waterDepthM, PipeSize.Material material, bool buckleArrestors, bool fbeCoat, bool weightCoat, InsulationSpecificType insulationSpecificType, out OffshoreInstallation.OffshoreInstallMessage warning) {
                Duration duration = new Duration(this._technicalRegionalDatabase, this._technicalGlobalDatabase);
                return duration.Calculate(layVessel, nominalDiameterInch, outerDiameterInch, wallThicknessInch, claddingThicknessInch, pipelengthKm, waterDepthM, material, buckleArrestors, fbeCoat, weightCoat, insulationSpecificType, out warning);
            }
        }

        /// <summary>
        /// Passes the cost database to Technical as its first argument, in the slot its regional
        /// reader takes.
        /// </summary>
        public class Tech {
            private DBReader _costRegionalDatabase;
            private DBReader _technicalGlobalDatabase;

            public Tech(DBReader costRegionalDatabase, DBReader technicalGlobalDatabase) {
                this._costRegionalDatabase = costRegionalDatabase;
                this._technicalGlobalDatabase = technicalGlobalDatabase;
            }

            /// <summary>
            /// All five arguments pass straight to Technical.DefaultLayVessel, which makes the
            /// choice.
            /// </summary>
            public LinePipeLayVessel DefaultLayVessel(double diameterInches, double waterDepthM, double lengthKm, bool weightCoat, bool isTherePipeInPipeInsulation) {
                Technical technical = new Technical(this._costRegionalDatabase, this._technicalGlobalDatabase);
                return technical.DefaultLayVessel(diameterInches, waterDepthM, lengthKm, weightCoat, isTherePipeInPipeInsulation);
            }

            /// <summary>
            /// A ListDictionary holds untyped keys and values, so callers must cast the entries
            /// they read; the collection comes straight from Technical.
            /// </summary>
            public System.Collections.Specialized.ListDictionary UIValidLayVessels() {
                Technical technical = new Technical(this._costRegionalDatabase, this._technicalGlobalDatabase);
                return technical.UIValidLayVessels();
            }
        }

        public class DiverConnections {
            /// <summary>
            /// Readonly and assigned only by the public constructor; the private one would leave it
            /// null, but it cannot be called from outside the class.
            /// </summary>
            private readonly DBReader _regionalTechnical;

            /// <summary>
            /// Private so that the only way to build this class is with a DBReader.
            /// </summary>
            private DiverConnections() {
                //Prohibit creation of object without DBReader parameter
            }

            /// <summary>
            /// The reader is not checked here; a null one causes a NullReferenceException on the
            /// first depth check.
            /// </summary>
            public DiverConnections(DBReader regionalTechnical) {
                this._regionalTechnical = regionalTechnical;
            }

            /// <summary>
            /// A depth equal to the stored limit still counts as diver-accessible; only deeper
            /// water needs a diverless connection.
            /// </summary>
            public bool IsDiverlessConnectionNecessaryDueToWaterDepth(double waterDepthM) {
                // Read in the unit 1000, so waterDepthM is compared in that same unit.
                double maximumWaterDepthWhenDiverRequired = this._regionalTechnical.GetItem((DataItem)15501, QUnitID.Length_Metres);
                bool needDiverless;
                // With a stored limit of, say, 30, a depth of 30 returns false and 30.5 returns
                // true; a NaN depth fails the comparison and also returns false.
                if (waterDepthM > maximumWaterDepthWhenDiverRequired) {
                    needDiverless = true;
                }
                else {
                    needDiverless = false;
                }
                return needDiverless;
            }
        }
    }
}
