/*
 * Looks up vessel day rates from a regional cost database, each value requested in day units.
 * Every lookup maps a vessel or lay-vessel enum value to a fixed data item id and reads it through
 * the single reader supplied at construction, which is the class's only state. Mass-dependent and
 * largest-vessel rates also name a capacity-weight column and a rate column of a table. Vessel
 * types with no mapping raise the offshore installation exceptions instead of returning a value.
 */
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Core;
namespace RalnoTo.Questor.Offshore {
    internal class DayRate {
        /// <summary>
        /// Source for every rate here; it is set once in the constructor and never replaced.
        /// </summary>
        private readonly DBReader _costRegionalDatabase;

        internal DayRate(DBReader costRegionalDatabase) {
            this._costRegionalDatabase = costRegionalDatabase;
        }

        /// <summary>
        /// Only SSCV and Barge are accepted; any other type throws before the database is touched.
        /// </summary>
        internal double CalculateMassDependent(InstallVesselType vesselType, double massTe) {
            double val;
            if ((vesselType == InstallVesselType.SSCV) || (vesselType == InstallVesselType.Barge)) {
                val = this.CalculateMassDependentDayRate(vesselType, massTe);
            }
            else {
                throw new OffshoreInstallationInvalidVesselException("The type of vessel " + vesselType.ToString() + " is not suitable for this dayrate calculation.");
            }
            return val;
        }

        /// <summary>
        /// Each vessel type selects its table's data item together with the column holding capacity
        /// weight and the column holding the rate. The mass goes in as tonnes and the result comes
        /// back per day.
        /// </summary>
        private double CalculateMassDependentDayRate(InstallVesselType vesselType, double massTe) {
            DataItem dataItem;
            int massColumn;
            int dayRateColumn;
            switch (vesselType) {
                case InstallVesselType.SSCV:
                    dataItem = (DataItem)900090;
                    massColumn = (int)tblInsSSCV.InsHeavyLiftCapacityWeight;
                    dayRateColumn = (int)tblInsSSCV.InsHeavyLiftRate;
                    break;
                case InstallVesselType.Barge:
                    dataItem = (DataItem)900120;
                    massColumn = (int)tblInsBarge.InsBargeCapacityWeight;
                    dayRateColumn = (int)tblInsBarge.InsBargeRate;
                    break;
                default:
                    dataItem = (DataItem)900120;
                    massColumn = (int)tblInsBarge.InsBargeCapacityWeight;
                    dayRateColumn = (int)tblInsBarge.InsBargeRate;
                    break;
            }
            return this._costRegionalDatabase.GetItemFromTable(dataItem, massTe, massColumn, QUnitID.Mass_Tonnes, dayRateColumn, QUnitID.Time_Days);
        }

        /// <summary>
        /// Returns 0.0 rather than throwing when the database has no rate for this lay vessel, so
        /// callers cannot tell a missing rate from a real zero.
        /// </summary>
        private double CalculateLayBargeVesselDayRate(LinePipeLayVessel layVessel) {
            double item;
            if (this.LaybargeVesselDayRateExists(layVessel)) {
                item = this._costRegionalDatabase.GetItem(DayRate.GetLaybargeVesselDayRateDataItem(layVessel), QUnitID.Time_Days);
            }
            else {
                item = 0.0;
            }
            return item;
        }

        /// <summary>
        /// Still goes through the presence check in CalculateLayBargeVesselDayRate, so a missing
        /// rate yields 0.0.
        /// </summary>
        internal double CalculateLayBargeVesselDayRateNoValidityCheck(LinePipeLayVessel layVessel) {
            return this.CalculateLayBargeVesselDayRate(layVessel);
        }

        /// <summary>
        /// Throws, rather than returning false, for a lay vessel outside the five mapped kinds,
        /// because the data item is resolved before presence is checked.
        /// </summary>
        internal bool LaybargeVesselDayRateExists(LinePipeLayVessel layVessel) {
            return this._costRegionalDatabase.IsDataItemPresent(DayRate.GetLaybargeVesselDayRateDataItem(layVessel), QUnitID.Time_Days);
        }

        /// <summary>
        /// Shared by the presence check and the rate lookup, so both always address the same data
        /// item for a given lay vessel.
        /// </summary>
        private static DataItem GetLaybargeVesselDayRateDataItem(LinePipeLayVessel layVessel) {
            switch (layVessel) {
                case LinePipeLayVessel.ReelShipSteel:
                    return (DataItem)910000;
                case LinePipeLayVessel.SLay:
                    return (DataItem)910010;
                case LinePipeLayVessel.SLayDP:
                    return (DataItem)910020;
                case LinePipeLayVessel.JLay:
                    return (DataItem)910030;
                case LinePipeLayVessel.Solitaire:
                    return (DataItem)910040;
            }

            throw new OffshoreInstallationInvalidLayVesselException("Invalid vessel type for CalculateLayBargeVesselDayRate : " + layVessel.ToString());
        }

        /// <summary>
        /// Uses a separate set of data items from the lay-barge rates. This method does no presence
        /// check, so any missing item is left to the reader.
        /// </summary>
        internal double CalculateLayTrenchVesselDayRate(LinePipeLayVessel layVessel) {
            DataItem dataItem;
            switch (layVessel) {
                case LinePipeLayVessel.ReelShipSteel:
                    dataItem = (DataItem)910100;
                    break;
                case LinePipeLayVessel.SLay:
                    dataItem = (DataItem)910110;
                    break;
                case LinePipeLayVessel.SLayDP:
                    dataItem = (DataItem)910120;
                    break;
                case LinePipeLayVessel.JLay:
                    dataItem = (DataItem)910130;
                    break;
                case LinePipeLayVessel.Solitaire:
                    dataItem = (DataItem)910140;
                    break;
                default:
                    throw new OffshoreInstallationInvalidLayVesselException("Invalid vessel type for CalculateLayTrenchVesselDayRate : " + layVessel.ToString());
            }
            return this._costRegionalDatabase.GetItem(dataItem, QUnitID.Time_Days);
        }

        internal double CalculateSemiTankerSeaTrialDayRate() {
            return this._costRegionalDatabase.GetItem((DataItem)910160, QUnitID.Time_Days);
        }

        internal double CalculateSemiTankerTowOutDayRate() {
            return this._costRegionalDatabase.GetItem((DataItem)910150, QUnitID.Time_Days);
        }

        internal double CalculateMsvDayRate() {
            return this._costRegionalDatabase.GetItem((DataItem)910400, QUnitID.Time_Days);
        }

        internal double CalculateLargeAhtsRate() {
            return this._costRegionalDatabase.GetItem((DataItem)910300, QUnitID.Time_Days);
        }

        /// <summary>
        /// Only Barge is supported. The rate comes from the table's maximum lookup over capacity
        /// weight, so no mass argument is needed.
        /// </summary>
        internal double GetDayRateForLargest(InstallVesselType vesselType) {
            double item;
            if (vesselType == InstallVesselType.Barge) {
                item = this._costRegionalDatabase.GetMaxFromTable<tblInsBarge>((DataItem)900120, tblInsBarge.InsBargeCapacityWeight, tblInsBarge.InsBargeRate, QUnitID.Time_Days);
            }
            else {
                throw new OffshoreInstallationInvalidVesselException(string.Format("Unknown vessel type {0} in Costs.GetDayRateForLargest", vesselType));
            }
            return item;
        }
    }
}
