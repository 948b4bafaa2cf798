/*
 * Supplies a subsea tieback's schedule data, its UI option lists and the properties for old
 * property names it is asked for. Durations and lags for the Design, Drilling, InstallCommission,
 * Installation and TieIn activities come from a fixed-host or floating-host table, keyed by the
 * number of subsea installations. The choice of table depends on whether the tieback host is a
 * fixed platform. Installation and TieIn durations are instead built from vessel days on the cost
 * sheet and rounded up to whole months. Activity links take their link type and target activity
 * from a global table, and each activity's bare cost sums named entries of the root cost value.
 * ProvideMissingQValue maps an old name to a current property or creates one under that name, sets
 * loading flags and registers migrators, and falls back to annotation names.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Domain.Component.Metrics;
using static RalnoTo.Questor.Domain.Component.Pipeline;
using RalnoTo.Questor.Offshore;
using static RalnoTo.Questor.Offshore.OffshoreInstallation;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Provides input data and methods for a subsea tieback
    /// </summary>
    public partial class Subsea : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IContainerComponent, IComponentGasLift, IComponentSubsea, IComponentMetricsSectionProvider, IScheduleComponent, ILicensedComponent, IVersionCompatibilityMissingQValue, IQDecommDefaultCostEngine, IRecalculable, ISubComponentCostSheetHost
    {
        #region Schedule activity calculation methods
        
        /// <summary>
        /// Combines three lookups for one activity code: the lag in days from SchedulingGetLag, the
        /// end-to-start or start-to-start type from the global table, and the activity that the
        /// table names for this code. If that last lookup fails, the ProjManage activity is used
        /// instead. The linked activity object and its ThisActivity value are both handed to the
        /// link constructor.
        /// </summary>
        ScheduleActivityLink CreateNewScheduleActivityLink(SchedulingActivityCode activityCode, ScheduleActivitiesDictionary activities)
        {
            var lag = SchedulingGetLag(activityCode);
            var linkType = GetScheduleActivityLinkType(activityCode);
            var schActivity = GetScheduleActivityToLinkTo(activityCode, activities);
            return new ScheduleActivityLink(schActivity, schActivity.ThisActivity, linkType, lag);
        }

        /// <summary>
        /// Read from the Template TXData
        /// </summary>       
        ScheduleActivityLinkType GetScheduleActivityLinkType(SchedulingActivityCode activityCode)
        {
            var linkType = ScheduleActivityLinkType.EndToStart;

            // Converts the code into the row key used by the global link table;
            // GetScheduleActivityToLinkTo does the same conversion before its own lookup.
            var matchedActivity = SchedulingActivityCodeDatabase.Match(activityCode);

            // Reads the boolean in the SchFixed column of this activity's row. True gives an
            // EndToStart link and false gives StartToStart.
            if (TechnicalGlobalDatabase.GetItemAsBooleanFromTable(DataItem.tblGDSSSchdActLinkTypeAAF50, matchedActivity, GlobalDataItem.SchFixed, GlobalDataItem.FinistToStartBoolean))
                linkType = ScheduleActivityLinkType.EndToStart;
            else
                linkType = ScheduleActivityLinkType.StartToStart;
            
            return linkType;
        }

        /// <summary>
        /// Read from the Template TXData
        /// </summary>       
        ScheduleActivity GetScheduleActivityToLinkTo(SchedulingActivityCode activityCode, ScheduleActivitiesDictionary activities )
        {
            SchedulingActivityCode schedulingActivityCode;
            var matchedActivity = SchedulingActivityCodeDatabase.Match(activityCode);
            // Any exception here falls through to the ProjManage activity. That covers a failed
            // row lookup, text that does not match a code, and a matched code missing from the
            // activities dictionary.
            try
            {
                // The row's ActTextName cell holds the name of the activity to link to, and Match
                // turns that text back into an activity code.
                schedulingActivityCode = SchedulingActivityCodeDatabase.Match(TechnicalGlobalDatabase.GetItemTextFromTable(DataItem.tblGDSSSchdActLinkTypeAAF50, matchedActivity, GlobalDataItem.SchFixed, GlobalDataItem.ActTextName));
                return activities.GetItem(schedulingActivityCode);
            }
            catch(Exception)
            {
                // The fallback uses the same dictionary, so it still needs a ProjManage entry to
                // be present.
                return activities.GetItem(SchedulingActivityCode.ProjManage);
            }
                        
        }

        /// <summary>
        /// Decides between the fixed and the floating schedule tables in SchedulingGetDuration,
        /// SchedulingGetLag and SchedulingGetTime. Because all three ask this same question, the
        /// row enum picked by a caller always belongs to the table that SchedulingGetTime reads.
        /// </summary>
        private bool SchedulingIsTiedToFixed()
        {
            return IsTieBackAFixedPlatform(TieBackType);
        }
        
        /// <summary>
        /// Returns the duration in days. Design, Drilling and InstallCommission select a row of the
        /// fixed or floating enum, which SchedulingGetTime then reads. Installation and TieIn are
        /// computed from cost-sheet vessel days instead. Any other code selects nothing and returns
        /// 0.
        /// </summary>
        double SchedulingGetDuration(SchedulingActivityCode activityCode)
        {
            var dataItem                         = tblSSScheduleTXFloat.NotExist;
            var tblSSScheduleTXFixed_durationRow = tblSSScheduleTXFixed.NotExist;
            var fixedTieback                     = SchedulingIsTiedToFixed();
            var returnValue = 0.0;
            switch (activityCode)
            {
                case SchedulingActivityCode.Design:
                    if (fixedTieback)
                        tblSSScheduleTXFixed_durationRow = tblSSScheduleTXFixed.tblSSScheduleFixedEngDesClosed;

                    else
                        dataItem = tblSSScheduleTXFloat.tblSSScheduleFloatEngDesClosed;
                    break;

                case SchedulingActivityCode.Drilling:
                    
                    if (fixedTieback)
                        tblSSScheduleTXFixed_durationRow = tblSSScheduleTXFixed.tblSSScheduleFixedDrill;
                    else
                        dataItem = tblSSScheduleTXFloat.tblSSScheduleFloatDrill;
                    break;

                // InstallCommission reads the "Complete" rows.
                case SchedulingActivityCode.InstallCommission: // well completion
                    
                    if (fixedTieback)
                        tblSSScheduleTXFixed_durationRow = tblSSScheduleTXFixed.tblSSScheduleFixedComplete;
                    else
                        dataItem = tblSSScheduleTXFloat.tblSSScheduleFloatComplete;
                    break;

                case SchedulingActivityCode.Installation:
                    
                    returnValue = this.SchedulingInstallTimeDays();
                    break;

                case SchedulingActivityCode.TieIn:
                    
                    returnValue = this.SchedulingTieInTimeDays();
                    break;
            }
            // No table row was chosen and nothing was computed. This happens for unhandled codes,
            // or for Installation or TieIn when the computed total is 0. Returning here avoids a
            // lookup with a NotExist key.
            if (tblSSScheduleTXFixed_durationRow == tblSSScheduleTXFixed.NotExist &&
                dataItem == tblSSScheduleTXFloat.NotExist
                && returnValue == 0)
                return 0;
            // Only the three table-driven cases reach this lookup. The fixed row is used when one
            // was set, otherwise the floating row; both are passed as plain ints because
            // SchedulingGetTime takes the column id untyped.
            if (returnValue == 0)
                returnValue = SchedulingGetTime(tblSSScheduleTXFixed_durationRow != tblSSScheduleTXFixed.NotExist ? (int) tblSSScheduleTXFixed_durationRow : (int) dataItem);

            return returnValue;
        }

        /// <summary>
        /// Adds the installation share of the support vessel days to the days of every named
        /// installation vessel entry. The total is converted to months, rounded up to a whole month
        /// and converted back to days. For example, a total that converts to 1.2 months becomes 2
        /// months, returned as the day length of 2 months.
        /// </summary>
        private double SchedulingInstallTimeDays()
        {
            double installationDuration = SupportVesselInstallation_frac * GetSupportVesselInstallationDuration_days;

            installationDuration += _costValueHandler.GetQuantityFromCostSheet("SSCV", QUnitID.Time_Days);
            installationDuration += _costValueHandler.GetQuantityFromCostSheet("SSDV", QUnitID.Time_Days);
            installationDuration += _costValueHandler.GetQuantityFromCostSheet("ReelLay", QUnitID.Time_Days);
            installationDuration += _costValueHandler.GetQuantityFromCostSheet("SLay", QUnitID.Time_Days);
            installationDuration += _costValueHandler.GetQuantityFromCostSheet("SLayWithDp", QUnitID.Time_Days);
            installationDuration += _costValueHandler.GetQuantityFromCostSheet("JLay", QUnitID.Time_Days);
            installationDuration += _costValueHandler.GetQuantityFromCostSheet("UltraDeep", QUnitID.Time_Days);
            installationDuration += _costValueHandler.GetQuantityFromCostSheet("DredgeVessel", QUnitID.Time_Days);
            installationDuration += _costValueHandler.GetQuantityFromCostSheet("RockDumpVessel", QUnitID.Time_Days);
            installationDuration += _costValueHandler.GetQuantityFromCostSheet("Trench", QUnitID.Time_Days);

            // Despite its name, installationDurationDays holds months from this point until the
            // conversion back to days.
            double installationDurationDays = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Days, QUnitID.Time_Months, installationDuration);
            // Rounds up to zero decimal places, so any part-month counts as a full month.
            installationDurationDays = Maths.RoundUp(installationDurationDays, 0);
            return CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, installationDurationDays);
        }

        /// <summary>
        /// Follows the same day-to-month round-up-and-back pattern as SchedulingInstallTimeDays. It
        /// uses the tie-in fraction of the support vessel days plus the Surveying days.
        /// </summary>
        private double SchedulingTieInTimeDays()
        {
            double tieInDuration = SupportVesselTieIn_frac * GetSupportVesselInstallationDuration_days;

            tieInDuration += _costValueHandler.GetQuantityFromCostSheet("Surveying", QUnitID.Time_Days);

            double tieInDurationMonths = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Days, QUnitID.Time_Months, tieInDuration);
            tieInDurationMonths = Maths.RoundUp(tieInDurationMonths, 0);
            return CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, tieInDurationMonths);
        }

        /// <summary>
        /// Total days of the DSVTieIns and CSV cost entries. Installation and tie-in each take
        /// their own fraction of this total. For example, with 50 days and
        /// SupportVesselInstallation_frac of 0.6, installation gets 30 days.
        /// </summary>
        private double GetSupportVesselInstallationDuration_days => _costValueHandler.GetQuantityFromCostSheet("DSVTieIns", QUnitID.Time_Days)
                                                                    + _costValueHandler.GetQuantityFromCostSheet("CSV", QUnitID.Time_Days);
        
        /// <summary>
        /// Returns the lag in days for an activity. All five scheduled activities have a lag row in
        /// both the fixed and the floating table, including Installation and TieIn, whose durations
        /// are computed rather than read. Other codes return 0.
        /// </summary>
        double SchedulingGetLag(SchedulingActivityCode activityCode)
        {
            var dataItemFloat                = tblSSScheduleTXFloat.NotExist;
            var dataItemFixed                = tblSSScheduleTXFixed.NotExist;
            var fixedTieback                 = SchedulingIsTiedToFixed();
            switch (activityCode)
            {
                case SchedulingActivityCode.Design:
                    if (fixedTieback)
                        dataItemFixed = tblSSScheduleTXFixed.tblSSScheduleFixedLagScheduleEngDesClosed;

                    else
                        dataItemFloat = tblSSScheduleTXFloat.tblSSScheduleFloatLagScheduleEngDesClosed;
                    break;

                case SchedulingActivityCode.Drilling:

                    if (fixedTieback)
                        dataItemFixed = tblSSScheduleTXFixed.tblSSScheduleFixedLagScheduleDrill;
                    else
                        dataItemFloat = tblSSScheduleTXFloat.tblSSScheduleFloatLagScheduleDrill;
                    break;

                case SchedulingActivityCode.InstallCommission: // well completion

                    if (fixedTieback)
                        dataItemFixed = tblSSScheduleTXFixed.tblSSScheduleFixedLagScheduleComplete;
                    else
                        dataItemFloat = tblSSScheduleTXFloat.tblSSScheduleFloatLagScheduleComplete;
                    break;

                case SchedulingActivityCode.Installation:

                    if (fixedTieback)
                        dataItemFixed = tblSSScheduleTXFixed.tblSSScheduleFixedLagScheduleInstall;
                    else
                        dataItemFloat = tblSSScheduleTXFloat.tblSSScheduleFloatLagScheduleInstall;
                    break;

                case SchedulingActivityCode.TieIn:

                    if (fixedTieback)
                        dataItemFixed = tblSSScheduleTXFixed.tblSSScheduleFixedLagScheduleTieIn;
                    else
                        dataItemFloat = tblSSScheduleTXFloat.tblSSScheduleFloatLagScheduleTieIn;
                    break;
            }
            // No row was chosen, so the code is not one of the five scheduled activities.
            if (dataItemFixed == tblSSScheduleTXFixed.NotExist && dataItemFloat == tblSSScheduleTXFloat.NotExist)
                return 0;
            return SchedulingGetTime(dataItemFixed != tblSSScheduleTXFixed.NotExist ? (int)dataItemFixed : (int)dataItemFloat);
        }


       /// <summary>
       /// Reads a month value from the fixed or floating schedule table and returns it in days. The
       /// row is found by the number of subsea installations, matched against the table's NInstall
       /// key column. The column is the dataItem id passed in by SchedulingGetDuration or
       /// SchedulingGetLag.
       /// </summary>
       double  SchedulingGetTime(int dataItem)
        {
            // The installation count is the primary lookup key, so durations and lags change with
            // the number of installations.
            int n_wells = CalculateNumberOfSubseaInstallations();
            DataItem dataTable;
            int secondaryKey;
            if (SchedulingIsTiedToFixed())
            {
                dataTable = DataItem.tblSSScheduleFixedAAF50;
                secondaryKey = (int)tblSSScheduleTXFixed.NInstall_FixedSub;
            }
            else
            {
                dataTable = DataItem.tblSSScheduleFloatAAF50;
                secondaryKey = (int)tblSSScheduleTXFloat.NInstall_FloatSub;
            }

            // The key is read as a dimensionless number and the result as months; the next line
            // converts it to days, as every caller expects.
            double returnValue = TechnicalGlobalDatabase.GetItemFromTable(dataTable, n_wells, secondaryKey, QUnitID.Dimensionless_Dimensionless, dataItem, QUnitID.Time_Months);

            return CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, returnValue);
        }

        ComponentType IScheduleComponent.ComponentType()
        {
            return this.ComponentType;
        }

        string IScheduleComponent.ComponentName()
        {
            return Alias;
        }

        PhaseTypes IScheduleComponent.SchedulePhaseType()
        {
            // A subsea tieback always reports itself in the Main phase.
            return PhaseTypes.Main;
        }

        /// <summary>
        /// Collects the cost entry names that belong to the activity and sums what
        /// RootCostValue.ExtractCost returns for each one. Codes without a case give an empty list
        /// and a cost of 0.
        /// </summary>
        double IScheduleComponent.ActivityBareCost(SchedulingActivityCode activityCode)
        {
            List<string> costentries = new List<string>();
            // Stays 0 except for Installation and TieIn. Those are also the only cases that add
            // CSV or DSVTieIns, the only entries the multiplier scales.
            double multiplier = 0;

            // Taken through the interface so that the explicit IQCostEngine.RootCostValue
            // implementation is reachable.
            IQCostEngine costEngine = this;

            switch (activityCode)
            {
                case SchedulingActivityCode.Drilling:
                    costentries.Add("Equipment");
                    break;

                case SchedulingActivityCode.InstallCommission: // well completion
                    costentries.Add("Materials");
                    break;

                case SchedulingActivityCode.Installation:
                    // Only SupportVesselInstallation_frac of the support vessel costs counts
                    // toward installation; TieIn below uses its own fraction of the same entries.
                    multiplier = SupportVesselInstallation_frac;
                    costentries.Add("CSV");
                    costentries.Add("DSVTieIns");
                    costentries.Add("SSCV");
                    costentries.Add("SSDV");

                    // Adds the cost entry name of every lay vessel in LayVesselCostValues, so
                    // every lay vessel type listed there is included.
                    foreach (KeyValuePair<LinePipeLayVessel,string> layVessel in LayVesselCostValues)
                    {
                        costentries.Add(layVessel.Value);
                    }
                    costentries.Add("DredgeVessel");
                    costentries.Add("RockDumpVessel");
                    costentries.Add("Trench");
                    costentries.Add("SupplyVessel");
                    costentries.Add("Barge");
                    costentries.Add("MediumAhts");
                    costentries.Add("ShoreApproachOnConstrShelvingBeach");
                    costentries.Add("ShoreApproachOnConstrCliffSeaWall");
                    costentries.Add("ShoreApproachOnConstrFjord");
                    
                    break;

                case SchedulingActivityCode.TieIn:
                    multiplier = SupportVesselTieIn_frac;
                    costentries.Add("CSV");
                    costentries.Add("DSVTieIns");
                    costentries.Add("TestCommEquip");
                    costentries.Add("Surveying");
                    break;

                case SchedulingActivityCode.Design:
                    costentries.Add("Design");
                    break;
                case SchedulingActivityCode.ProjManage:
                    costentries.Add("ProjMan");
                    break;
            }

            var returnValue = 0.0;
            foreach (string entry in costentries)
            {
                double entryval = costEngine.RootCostValue.ExtractCost(entry);
                // Worked example: CSV of 100 and DSVTieIns of 50 with a multiplier of 0.6
                // contribute 90, while all other entries are added at full value.
                if (entry == "CSV" || entry == "DSVTieIns")
                {
                    entryval = entryval * multiplier;
                }
                returnValue += entryval;
            }
            return returnValue;
        }

        /// <summary>
        /// Sums the InsCert and Contingency entries. Neither name appears in any activity list in
        /// ActivityBareCost, so these costs are reported here instead.
        /// </summary>
        double IScheduleComponent.UnassociatedCosts()
        {
            IQCostEngine costEngine = this;

            double insurance = costEngine.RootCostValue.ExtractCost("InsCert");
            double contingency = costEngine.RootCostValue.ExtractCost("Contingency");
            return insurance + contingency;
        }

        /// <summary>
        /// The full root cost of the component, rather than a single activity's share.
        /// </summary>
        double IScheduleComponent.ComponentCost()
        {
            IQCostEngine costEngine = this;
            return (double) costEngine.RootCostValue.CostValue;
        }

        string IScheduleComponent.ID()
        {
            return ID;
        }

        #endregion

        #region Licensing

        /// <summary>
        /// Only the Subsea licence is listed, and each get returns a new array.
        /// </summary>
        public LicenceType[] LicencesRequired
        {
            get { return new[] { LicenceType.Subsea }; }
        }

        #endregion

        #region UISelectableParameters

        /// <summary>
        /// Returns a list of in diameters of available item sizes
        /// </summary>
        public static ListDictionary SubseaItemSizes()
        {
            // Keys and values are the same integer sizes, so the UI shows the number and stores
            // the number. Each call builds a new dictionary.
            return new ListDictionary
            {
                {4, 4},
                {6, 6},
                {8, 8},
                {10, 10},
                {12, 12}
            };

        }

        /// <summary>
        /// Maps each soil condition to its English label. The label comes from
        /// SoilConditionStringEn, so a value without a case there would throw while the list is
        /// being built.
        /// </summary>
        public static ListDictionary UISoilConditionTypes()
        {
            return new ListDictionary
            {
                {SoilCondition.SoilGood, SoilConditionStringEn(SoilCondition.SoilGood)},
                {SoilCondition.SoilAverage, SoilConditionStringEn(SoilCondition.SoilAverage)},
                {SoilCondition.SoilPoor, SoilConditionStringEn(SoilCondition.SoilPoor)}
            };
        }
        
        /// <summary>
        /// Throws ArgumentOutOfRangeException for any soil condition other than Good, Average or
        /// Poor.
        /// </summary>
        private static string SoilConditionStringEn(SoilCondition soilCondition)
        {
            string returnValue = string.Empty;

            switch (soilCondition)
            {
                case SoilCondition.SoilAverage:
                    returnValue = "Average";
                    break;

                case SoilCondition.SoilGood:
                    returnValue = "Good";
                    break;

                case SoilCondition.SoilPoor:
                    returnValue = "Poor";
                    break;

                default:
                    throw new ArgumentOutOfRangeException("SoilCondition", soilCondition, "Unknown SoilCondition type passed to Pipeline.SoilConditionStringEn function.");
            }

            return returnValue;
        }

        /// <summary>
        /// Steel and Flexible are the only flowline types offered; both have labels in
        /// GeneralFlowlineTypeStringEn.
        /// </summary>
        public static ListDictionary UIGeneralFlowlineTypeTypes()
        {
            return new ListDictionary
                       {
                           { GeneralFlowlineType.Steel, GeneralFlowlineTypeStringEn(GeneralFlowlineType.Steel) },
                           { GeneralFlowlineType.Flexible, GeneralFlowlineTypeStringEn(GeneralFlowlineType.Flexible) }
                       };
        }

        /// <summary>
        /// Throws for any flowline type without a case, so a new enum value must be added here
        /// before it can be listed.
        /// </summary>
        public static string GeneralFlowlineTypeStringEn(GeneralFlowlineType generalFlowlineType)
        {
            string returnValue = string.Empty;

            switch (generalFlowlineType)
            {
                case GeneralFlowlineType.Steel:
                    returnValue = "Steel";
                    break;
                case GeneralFlowlineType.Flexible:
                    returnValue = "Flexible";
                    break;
                default:
                    throw new ArgumentOutOfRangeException("generalFlowlineType", generalFlowlineType, "Unknown general flowline type type passed to Subsea.GeneralFlowlineTypeStringEn function.");
            }

            return returnValue;
        }

        /// <summary>
        /// Every one of the 23 types listed here has a case in TieBackTypeStringEn, so building the
        /// list does not throw. SpecificType.SubseaTieback is not offered and has no label there.
        /// </summary>
        public static ListDictionary UITiebackTypes()
        {
            return new ListDictionary
                       {
                           { SpecificType.ThreeLeggedJacket, TieBackTypeStringEn(SpecificType.ThreeLeggedJacket) },
                           { SpecificType.FourLeggedJacket, TieBackTypeStringEn(SpecificType.FourLeggedJacket) },
                           { SpecificType.SixLeggedJacket, TieBackTypeStringEn(SpecificType.SixLeggedJacket) },
                           { SpecificType.EightLeggedJacket, TieBackTypeStringEn(SpecificType.EightLeggedJacket) },
                           { SpecificType.Barge, TieBackTypeStringEn(SpecificType.Barge) },
                           { SpecificType.BracedMonotower, TieBackTypeStringEn(SpecificType.BracedMonotower) },
                           { SpecificType.CaissonSpar, TieBackTypeStringEn(SpecificType.CaissonSpar) },
                           { SpecificType.CellSpar, TieBackTypeStringEn(SpecificType.CellSpar) },
                           { SpecificType.CylindricalHull, TieBackTypeStringEn(SpecificType.CylindricalHull) },
                           { SpecificType.ExistingSubsea, TieBackTypeStringEn(SpecificType.ExistingSubsea) },
                           { SpecificType.GBSConv, TieBackTypeStringEn(SpecificType.GBSConv) },
                           { SpecificType.GBSMono, TieBackTypeStringEn(SpecificType.GBSMono) },
                           { SpecificType.GuyedCaisson, TieBackTypeStringEn(SpecificType.GuyedCaisson) },
                           { SpecificType.TiebackToLandfall, TieBackTypeStringEn(SpecificType.TiebackToLandfall) },
                           { SpecificType.LightWeightJacket, TieBackTypeStringEn(SpecificType.LightWeightJacket) },
                           { SpecificType.MiniTLP, TieBackTypeStringEn(SpecificType.MiniTLP) },
                           { SpecificType.SubseaRiser, TieBackTypeStringEn(SpecificType.SubseaRiser)},
                           { SpecificType.SemiSub, TieBackTypeStringEn(SpecificType.SemiSub) },
                           { SpecificType.TiebackToSink, TieBackTypeStringEn(SpecificType.TiebackToSink)},
                           { SpecificType.TankerExt, TieBackTypeStringEn(SpecificType.TankerExt) },
                           { SpecificType.TankerInt, TieBackTypeStringEn(SpecificType.TankerInt) },
                           { SpecificType.TLP, TieBackTypeStringEn(SpecificType.TLP) },
                           { SpecificType.TrussSpar, TieBackTypeStringEn(SpecificType.TrussSpar) }
                       };
        }

        /// <summary>
        /// Maps each host type to its display text; for example, SubseaRiser is shown as "Riser
        /// base". Types without a case throw ArgumentOutOfRangeException.
        /// </summary>
        public static string TieBackTypeStringEn(SpecificType TieBackType)
         {
             switch (TieBackType)
             {
                 case SpecificType.ThreeLeggedJacket:
                     return "3-legged jacket";
                 case SpecificType.FourLeggedJacket:
                     return "4-legged jacket";
                 case SpecificType.SixLeggedJacket:
                     return "6-legged jacket";
                 case SpecificType.EightLeggedJacket:
                     return "8-legged jacket";
                 case SpecificType.LightWeightJacket:
                     return "Light weight jacket";
                 case SpecificType.BracedMonotower:
                     return "Braced monotower";
                 case SpecificType.GuyedCaisson:
                     return "Guyed caisson";
                 case SpecificType.CaissonSpar:
                     return "Caisson spar";
                 case SpecificType.CellSpar:
                     return "Cell spar";
                 case SpecificType.TrussSpar:
                     return "Truss spar";
                 case SpecificType.MiniTLP:
                     return "Mini TLP";
                 case SpecificType.TLP:
                     return "TLP";
                 case SpecificType.Barge:
                     return "Barge";
                 case SpecificType.SemiSub:
                     return "Semi-submersible";
                 case SpecificType.ExistingSubsea:
                     return "Existing subsea";
                 case SpecificType.TankerInt:
                     return "Tanker internal";
                 case SpecificType.TankerExt:
                     return "Tanker external";
                 case SpecificType.CylindricalHull:
                     return "Cylindrical hull";
                 case SpecificType.GBSConv:
                     return "GBS conventional";
                 case SpecificType.GBSMono:
                     return "GBS monotower";
                 case SpecificType.SubseaRiser:
                     return "Riser base";
                 case SpecificType.TiebackToLandfall:
                     return "Landfall";
                 case SpecificType.TiebackToSink:
                     return "Sink";
                 default:
                     throw new ArgumentOutOfRangeException("TieBackTypeStringEn", TieBackType, "Unknown TieBackType passed to Subsea.TieBackStringEn function.");
             }
         }

         /// <summary>
        /// Form options for subsea development type
        /// </summary>
        /// <returns></returns>
         public static ListDictionary UIDevelopmentTypes()
         {
             return new ListDictionary
                        {
                            { SubseaConfigItemType.WellCluster, DevelopmentTypeStringEn(SubseaConfigItemType.WellCluster) },
                            { SubseaConfigItemType.WellSatellite, DevelopmentTypeStringEn(SubseaConfigItemType.WellSatellite) },
                            { SubseaConfigItemType.WellTemplate, DevelopmentTypeStringEn(SubseaConfigItemType.WellTemplate) }
                        };
         }

         /// <summary>
         /// Any value other than the three offered layouts throws.
         /// </summary>
         private static string DevelopmentTypeStringEn(SubseaConfigItemType DevelopmentType)
         {
             switch (DevelopmentType)
             {
                 case SubseaConfigItemType.WellCluster:
                     return "Cluster";
                 case SubseaConfigItemType.WellSatellite:
                     return "Satellite";
                 case SubseaConfigItemType.WellTemplate:
                     return "Template";
                 default:
                     throw new ArgumentOutOfRangeException(DevelopmentType.ToString(), "Unhandled development type passed to DevelopmentTypeStringEn function.");
             }
         }

         
         /// <summary>
         /// Starts from the general valid lay vessel list and removes LinePipeLayVessel.None, so a
         /// subsea tieback must pick a real vessel. Removing a key that is absent leaves a
         /// ListDictionary unchanged.
         /// </summary>
         public ListDictionary UiValidLayVessels()
         {
             ListDictionary validLayVessels = OffshoreInstallationTechnical.UIValidLayVessels();
             validLayVessels.Remove(LinePipeLayVessel.None);
             return validLayVessels;
         }

        /// <summary>
        /// Only production, water injection and gas injection can be chosen for spare slots.
        /// </summary>
        public static ListDictionary UISpareSlotTypes()
        {
            return new ListDictionary
                       {
                           {SpareSlotsType.Production, "Production"},
                           {SpareSlotsType.WaterInjection, "Water injection"},
                           {SpareSlotsType.GasInjection, "Gas injection"},
                       };
        }

        /// <summary>
        /// Covers all six fluid types handled in this file. Any other value leaves the switch and
        /// reaches the throw.
        /// </summary>
        internal static string FluidTypeDisplayString(FlowlineFluidType flowlineFluidType)
        {
            switch (flowlineFluidType)
            {
                case FlowlineFluidType.Production: return "Production";
                case FlowlineFluidType.WaterInjection: return "Water injection";
                case FlowlineFluidType.GasInjection: return "Gas injection";
                case FlowlineFluidType.TestService: return "Test service";
                case FlowlineFluidType.GasLift: return "Gas lift";
                case FlowlineFluidType.ChemicalInjection: return "Chemical injection";
            }

            throw new ArgumentOutOfRangeException(flowlineFluidType.ToString(), "Unhandled flowline fluid type in Subsea.FluidTypeDisplayString");
        }

        /// <summary>
        /// The returned names are the prefixes of the per-flowline names handled in
        /// ProvideMissingQValue, such as ProductionFlowlineCoating. Unhandled types throw, as in
        /// FluidTypeDisplayString.
        /// </summary>
        internal static string FlowlineNameByFluidType(FlowlineFluidType flowlineFluidType)
        {
            switch (flowlineFluidType)
            {
                case FlowlineFluidType.Production: return "ProductionFlowline";
                case FlowlineFluidType.WaterInjection: return "WaterInjectionFlowline";
                case FlowlineFluidType.GasInjection: return "GasInjectionFlowline";
                case FlowlineFluidType.TestService: return "TestServiceFlowline";
                case FlowlineFluidType.GasLift: return "GasLiftFlowline";
                case FlowlineFluidType.ChemicalInjection: return "ChemicalInjectionFlowline";
            }

            throw new ArgumentOutOfRangeException(flowlineFluidType.ToString(), "Unhandled flowline fluid type in Subsea.FluidTypeDisplayString");
        }
        #endregion

        /// <summary>
        /// True only for SpecificType.SubseaTieback, and false for every other type.
        /// </summary>
        private static bool IsTieBack(QFieldDevComponent Component)
        {
            // Reading SpecificType from a null Component throws a NullReferenceException.
            if (Component.SpecificType == SpecificType.SubseaTieback)
                return true;
            return false;
        }
        
        #region QValue conversion
        /// <summary>
        /// Takes a property name that has no current property and returns the property to use for
        /// it. Some names map to a current property in _qPropTE, such as WaterDepth for
        /// "Waterdepth". Others get a new property created under the old name. Some cases also set
        /// a _loadingPre flag or register a migrator. Names not matched here go to
        /// HandleAnnotationQValues, so the result can be null.
        /// </summary>
        public QValue ProvideMissingQValue(string QValueName)
        {
            QValue qValue = null;
            switch (QValueName)
            {
                case "GasLiftRate":
                    {
                        // GasLiftRate and GLR both resolve to the same GasLiftRatio property.
                        qValue = _qPropTE["GasLiftRatio"];
                        break;
                    }
                case "ControlTubeMaterial":
                    {
                        // The migrator wraps both current tube materials, control and chemical.
                        // The caller receives the migrator's OldValue rather than a _qPropTE
                        // property, and AddMigrator keeps the migrator for later processing.
                        var migrator = new TubeMaterialMigrator(new[] {_qPropTE["MaterialControlTube"], _qPropTE["MaterialChemicalTube"]});
                        AddMigrator(migrator);
                        qValue = migrator.OldValue;
                        break;
                    }
                case "IsLabelButtonPushed":
                    {
                        // The old button state is loaded into HideAllLabels. The migrator gets
                        // this component so it can work on it later.
                        qValue = _qPropTE["HideAllLabels"];

                        AddMigrator(new LabelButtonPushedMigrator(this));

                        break;
                    }
                // The case label has to match the incoming name character for character. It maps
                // to WaterInjectionWells and sets _loadingPre9_2Case.
                case "WaterIinjectionWells":
                    {
                        _loadingPre9_2Case = true;
                        qValue = _qPropTE["WaterInjectionWells"];
                        break;
                    }
                case "ThermalInsulation":
                    {
                        // Creates an enum property with five options, values 0 to 4 and empty
                        // labels, under the old name.
                        var options = new[] { new QValueEnumOption(0, ""), new QValueEnumOption(1, ""), new QValueEnumOption(2, ""), new QValueEnumOption(3, ""), new QValueEnumOption(4, "") };
                        qValue = _qPropTE.CreateProperty(QValueName, options);
                        break;
                    }
                case "FlowlineMaterial":
                    {
                        // Same pattern as ThermalInsulation, but with four options, values 0 to 3.
                        var options = new[] { new QValueEnumOption(0, ""), new QValueEnumOption(1, ""), new QValueEnumOption(2, ""), new QValueEnumOption(3, "") };
                        qValue = _qPropTE.CreateProperty(QValueName, options);
                        break;
                    }
                case "DSV":
                    {
                        
                        // Creates a real, dimensionless property under the old name. SSCV, SSDV,
                        // Laybarge, Trench and Surveying below do the same.
                        qValue = _qPropTE.CreateProperty("DSV", QValueType.Real, QUnitCategoryID.Dimensionless);
                        break;
                    }
                case "SSCV":
                    {
                        qValue = _qPropTE.CreateProperty("SSCV", QValueType.Real, QUnitCategoryID.Dimensionless);
                        break;
                    }
                case "SSDV":
                    {
                        qValue = _qPropTE.CreateProperty("SSDV", QValueType.Real, QUnitCategoryID.Dimensionless);
                        break;
                    }
                case "Laybarge":
                    {
                        qValue = _qPropTE.CreateProperty("Laybarge", QValueType.Real, QUnitCategoryID.Dimensionless);
                        break;
                    }
                case "Trench":
                    {
                        qValue = _qPropTE.CreateProperty("Trench", QValueType.Real, QUnitCategoryID.Dimensionless);
                        break;
                    }
                case "Surveying":
                    {
                        qValue = _qPropTE.CreateProperty("Surveying", QValueType.Real, QUnitCategoryID.Dimensionless);
                        break;
                    }
                case "Waterdepth":
                    {
                        // String switch cases are case-sensitive, so "Waterdepth" is matched
                        // separately from the current WaterDepth property it maps to.
                        qValue = _qPropTE["WaterDepth"];
                        break;
                    }
                case "TotalSpares":
                    {
                        // SpareSlots takes the place of the old total, and _loadingPre9_9Case is
                        // set as well.
                        _loadingPre9_9Case = true;
                        qValue = _qPropTE["SpareSlots"];
                        break;
                    }
                case "UseESPs":
                    {
                        qValue = _qPropTE["PowerCable"];
                        break;
                    }
                case "ProductionFlow":
                    {
                        // The target depends on the production profile's MainProduct value: true
                        // maps to the liquid flow property and false to the gas flow property. The
                        // profile therefore has to be available before this name is handled.
                        if (_ProductionProfile.Properties["MainProduct"].ToBoolean())
                        {
                            qValue = _qPropTE["ProductionHCLiquidFlow"];
                        }
                        else
                        {
                            qValue = _qPropTE["ProductionGasFlow"];
                        }
                        break;
                    }
                case "LockConfiguration":
                    {
                        qValue = _qPropTE["ProtectedConfiguration"];
                        break;
                    }
                case "TestServiceLine":
                    {
                        qValue = _qPropTE["TestService"];
                        // Maps to TestService and also sets _loadingPre10_0Case.
                        _loadingPre10_0Case = true;
                        break;
                    }
                case "Gaslift":
                    {
                        qValue = _qPropTE["GasLiftService"];
                        break;
                    }
                case "GLR":
                    {
                        qValue = _qPropTE["GasLiftRatio"];
                        break;
                    }
                case "ChemicalInjection":
                    {
                        qValue = _qPropTE["ChemicalInjectionService"];
                        break;
                    }
                case "WeightCoat":
                case "Coating":
                case "CathodicProtection":
                    {
                        // The three general flowline settings set _loadingPre9_4Case. Each also
                        // stores its new boolean property in _legacyFlowlineUserSettings, keyed by
                        // its name.
                        _loadingPre9_4Case = true;
                        qValue = _qPropTE.CreateProperty(QValueName, QValueType.Boolean, QUnitCategoryID.Dimensionless);
                        _legacyFlowlineUserSettings.Add(qValue.Name, qValue);
                        break;
                    }
                case "ProductionFlowlineCathodicProtection":
                case "WaterInjectionFlowlineCathodicProtection":
                case "GasInjectionFlowlineCathodicProtection":
                case "ChemicalInjectionFlowlineWeightCoating":
                case "TestServiceFlowlineCathodicProtection":
                case "GasLiftFlowlineCathodicProtection":
                case "GasInjectionFlowlineWeightCoating":
                case "ChemicalInjectionFlowlineCathodicProtection":
                case "ProductionFlowlineCoating":
                case "WaterInjectionFlowlineCoating":
                case "GasInjectionFlowlineCoating":
                case "TestServiceFlowlineCoating":
                case "GasLiftFlowlineCoating":
                case "ChemicalInjectionFlowlineCoating":
                case "TestServiceFlowlineWeightCoating":
                case "ProductionFlowlineWeightCoating":
                case "WaterInjectionFlowlineWeightCoating":
                case "GasLiftFlowlineWeightCoating":
                    {
                        // The per-flowline variants are also stored in _legacyFlowlineUserSettings
                        // under their own names, but they leave _loadingPre9_4Case untouched.
                        qValue = _qPropTE.CreateProperty(QValueName, QValueType.Boolean, QUnitCategoryID.Dimensionless);
                        _legacyFlowlineUserSettings.Add(qValue.Name, qValue);
                        break;
                    }
                case "FlowlineType":
                    {
                        // Creates an integer, dimensionless property rather than an enum with
                        // options.
                        qValue = _qPropTE.CreateProperty(QValueName, QValueType.Integer, QUnitCategoryID.Dimensionless);
                        break;
                    }
                case "GasLiftFlowlineInsulation":
                case "TestServiceFlowlineInsulation":
                case "WaterInjectionFlowlineInsulation":
                case "ChemicalInjectionFlowlineInsulation":
                case "ProductionFlowlineInsulation":
                case "GasInjectionFlowlineInsulation":
                    {
                        // Each per-flowline insulation property gets the same five options, 0 to
                        // 4, as ThermalInsulation.
                        var options = new[] { new QValueEnumOption(0, ""), new QValueEnumOption(1, ""), new QValueEnumOption(2, ""), new QValueEnumOption(3, ""), new QValueEnumOption(4, "") };
                        qValue = _qPropTE.CreateProperty(QValueName, options);
                        break;
                    }
                case "RiserType":
                    {
                        // Creates an enum property with ten options, values 0 to 9 and empty
                        // labels.
                        var options = new[] { new QValueEnumOption(0, ""), new QValueEnumOption(1, ""), new QValueEnumOption(2, ""), new QValueEnumOption(3, ""), new QValueEnumOption(4, ""), new QValueEnumOption(5, ""), new QValueEnumOption(6, ""), new QValueEnumOption(7, ""), new QValueEnumOption(8, ""), new QValueEnumOption(9, "") };
                        qValue = _qPropTE.CreateProperty(QValueName, options);
                        break;
                    }
            }

            // Only names that no case above handled reach the annotation check; if that also
            // fails, null is returned.
            qValue = qValue ?? HandleAnnotationQValues(QValueName);

            return qValue;
        }

        /// <summary>
        /// Matches by substring, case-sensitively. A name containing AnnotationText gets a text
        /// property, and one containing AnnotationXPosition or AnnotationYPosition gets an integer
        /// property. Any other name returns null.
        /// </summary>
        private QValue HandleAnnotationQValues(string qValueName)
        {
            QValue qValue = null;

            if (qValueName.Contains("AnnotationText"))
                qValue = _qPropTE.CreateProperty(qValueName, QValueType.Text, QUnitCategoryID.Dimensionless);
            else if (qValueName.Contains("AnnotationXPosition") || qValueName.Contains("AnnotationYPosition"))
                qValue = _qPropTE.CreateProperty(qValueName, QValueType.Integer, QUnitCategoryID.Dimensionless);
            
            return qValue;
        }
        #endregion
    }
}
