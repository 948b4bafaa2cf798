/*
 * Computes well-scheduling durations and lags in days for platform, subsea, exploration and
 * appraisal drilling. GetDuration and GetLag hand off to a helper for each drill type. The helper
 * either sets the value directly through an out parameter or returns a data item, and a value that
 * is not set sends that item to SchedulingGetTime, which looks it up in a table by well count and
 * converts months to days. Direct durations come from the cost tree: each rig type's longest
 * activity plus waiting on weather, rounded up to whole months. The helpers call GetDuration and
 * GetLag recursively, so casing and completion must keep coming from the cost sheet for that
 * recursion to end.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Works out activity durations and lags, in days, for well scheduling. Values come from the
    /// cost sheet, from fixed month multiples, or from the technical database table looked up by
    /// well count.
    /// </summary>
    class SchedulingTimes
    {
        /// <summary>
        /// Calculate duration for specified activity code
        /// </summary>
        static internal double GetDuration(Drilling drilling, SchedulingActivityCode activityCode, Drilling.SchedulingDrillingType drillType, bool predrilling)
        {
            // Lookup value from Dimension Table.
            int dataItem = 0;
            // Each type's data item starts at -1, so only the helper that actually ran hands a
            // real key to the second switch.
            int platformDataItem = -1;
            int subseaDataItem = -1;
            int explorationDataItem = -1;
            int appraisalDataItem = -1;
            // Negative sentinel: a helper sets duration to a positive value only when it can
            // compute one. Otherwise the returned data item is looked up in the table.
            double duration = -0.5;

            // A drill type outside these four cases leaves duration at the sentinel and dataItem
            // at 0, and 0 is then passed to the table lookup.
            switch (drillType)
            {
                case Drilling.SchedulingDrillingType.Platform:
                    platformDataItem = GetDurationPlatform(drilling, activityCode, predrilling, out duration);

                    break;
                case Drilling.SchedulingDrillingType.Subsea:
                    subseaDataItem = GetDurationSubsea(drilling, activityCode, predrilling, out duration);

                    break;
                case Drilling.SchedulingDrillingType.Explorataion:
                    explorationDataItem = GetDurationExplo(drilling, activityCode, out duration);

                    break;
                case Drilling.SchedulingDrillingType.Appraisal:
                    appraisalDataItem = GetDurationAppraisal(drilling, activityCode, out duration);
                    
                    break;
            }

            // Only a strictly positive duration counts. A zero duration from the cost sheet would
            // also fall through to the table lookup.
            if (duration > 0)
            {
                return duration;
            }

            // Picks the data item from the same branch the first switch took; the other three
            // still hold -1.
            switch (drillType)
            {
                case Drilling.SchedulingDrillingType.Platform:
                    dataItem = platformDataItem;

                    break;
                case Drilling.SchedulingDrillingType.Subsea:
                    dataItem = subseaDataItem;

                    break;
                case Drilling.SchedulingDrillingType.Explorataion:
                    dataItem = explorationDataItem;

                    break;
                case Drilling.SchedulingDrillingType.Appraisal:
                    dataItem = appraisalDataItem;

                    break;
            }

            // Also reached with dataItem -1 when a cost-sheet duration comes out as 0, for example
            // platform casing when the jackup and floater lines hold no time.
            duration = SchedulingGetTime(drilling, drillType, predrilling, dataItem);

            return duration;
        }

        /// <summary>
        /// Returns a table data item for Workover, or -1 with the duration set directly for the
        /// other activities.
        /// </summary>
        static private int GetDurationPlatform(Drilling drilling, SchedulingActivityCode activityCode, bool predrilling, out double duration)
        {
            // Starts non-positive, so GetDuration falls back to the table unless a case below sets
            // a value.
            duration = -1;

            int dataItem = -1;

            switch (activityCode)
            {
                case SchedulingActivityCode.WorkoverText:
                    if (predrilling)
                    {                      
                        // Workover is the only platform activity read from the table. The
                        // predrilling flag picks which table's design-duration column is used.
                        dataItem = (int)tblDRSchedulePlatPreDrill.DesignDur;
                    }
                    else
                    {                        
                        dataItem = (int)tblDRSchedulePlat.DesignDur;
                    }

                    break;
                // Conductor setup and drilling share one span: completion lag + completion
                // duration − 3 months, never less than 1 month. The workover and conductor lags
                // are added and then subtracted, so they cancel out. With a 30-day month, a
                // completion of 180 days and a lag of 30 days gives 210 − 90 = 120 days.
                case SchedulingActivityCode.ConductorSetupText:
                case SchedulingActivityCode.DrillingText:
                    {
                        // Each GetLag call may itself reach the table through SchedulingGetTime.
                        // The completion lag call also runs GetDuration for completion with
                        // predrilling false.
                        double additionalPreDrillingText = GetLag(drilling, SchedulingActivityCode.WorkoverText, Drilling.SchedulingDrillingType.Platform, predrilling)
                            + GetLag(drilling, SchedulingActivityCode.ConductorSetupText, Drilling.SchedulingDrillingType.Platform, predrilling);
                        double conductorDuration = additionalPreDrillingText + GetLag(drilling, SchedulingActivityCode.CompletionText, Drilling.SchedulingDrillingType.Platform, predrilling);
                        // This recursion ends because completion is always read from the cost
                        // sheet. Making completion depend on conductor setup or drilling would
                        // loop forever.
                        double productionHoleSection = GetDuration(drilling, SchedulingActivityCode.CompletionText, Drilling.SchedulingDrillingType.Platform, predrilling);
                        // Lags plus completion: with the earlier example, 30 + 180 = 210 days
                        // before the three-month reduction.
                        double totalDrillingTime = conductorDuration + productionHoleSection;
                        // Month length as held by the unit database. It is used both for the
                        // three-month reduction and as the floor below.
                        double conductorSetupDrillingPeriod = CoreUnitDatabase.Convert(CoreUnitCategoryID.Duration, QUnitID.Month, QUnitID.Day, 1);

                        duration = totalDrillingTime - additionalPreDrillingText - (3 * conductorSetupDrillingPeriod);

                        // For example, completion 60 days with a lag of 0 gives 60 − 90 = −30,
                        // which is raised to one month.
                        if (duration < conductorSetupDrillingPeriod)
                        {
                            duration = conductorSetupDrillingPeriod;
                        }

                        break;
                    }
                case SchedulingActivityCode.CasingText:
                case SchedulingActivityCode.CompletionText:
                    // Casing and completion come from the cost sheet, not the table.
                    duration = SchedulingDurationFromCostSheet(predrilling, Drilling.SchedulingDrillingType.Platform, activityCode, drilling);

                    break;
            }

            // For every activity except workover this -1 is used only when the duration came out
            // non-positive.
            return dataItem;
        }

        /// <summary>
        /// Same scheme as GetDurationPlatform, but with the subsea tables and subsea lags.
        /// </summary>
        static private int GetDurationSubsea(Drilling drilling, SchedulingActivityCode activityCode, bool predrilling, out double duration)
        {
            duration = -1;

            int dataItem = -1;

            switch (activityCode)
            {
                case SchedulingActivityCode.WorkoverText:
                    if (predrilling)
                    {
                        // Predrilling picks the design duration of the subsea pre-drill table
                        // instead of the plain subsea table.
                        dataItem = (int)tblDRScheduleSSPreDrill.DesignDur;
                    }
                    else
                    {                       
                        dataItem = (int)tblDRScheduleSS.DesignDur;
                    }

                    break;
                case SchedulingActivityCode.ConductorSetupText:
                case SchedulingActivityCode.DrillingText:
                    {
                        double additionalPreDrillingText = GetLag(drilling, SchedulingActivityCode.WorkoverText, Drilling.SchedulingDrillingType.Subsea, predrilling)
                            + GetLag(drilling, SchedulingActivityCode.ConductorSetupText, Drilling.SchedulingDrillingType.Subsea, predrilling);
                        double conductorDuration = additionalPreDrillingText + GetLag(drilling, SchedulingActivityCode.CompletionText, Drilling.SchedulingDrillingType.Subsea, predrilling);
                        // Subsea completion comes from the cost sheet, so this recursive call ends
                        // there.
                        double productionHoleSection = GetDuration(drilling, SchedulingActivityCode.CompletionText, Drilling.SchedulingDrillingType.Subsea, predrilling);
                        double totalDrillingTime = conductorDuration + productionHoleSection;
                        double conductorSetupDrillingPeriod = CoreUnitDatabase.Convert(CoreUnitCategoryID.Duration, QUnitID.Month, QUnitID.Day, 1);

                        // Same formula as the platform case: completion lag plus completion minus
                        // three months, floored at one month.
                        duration = totalDrillingTime - additionalPreDrillingText - (3 * conductorSetupDrillingPeriod);

                        if (duration < conductorSetupDrillingPeriod)
                        {
                            duration = conductorSetupDrillingPeriod;
                        }

                        break;
                    }
                case SchedulingActivityCode.CasingText:
                case SchedulingActivityCode.CompletionText:
                    duration = SchedulingDurationFromCostSheet(predrilling, Drilling.SchedulingDrillingType.Subsea, activityCode, drilling);

                    break;
            }

            return dataItem;
        }

        /// <summary>
        /// Exploration has no predrilling: the table and the cost sheet are always read with
        /// predrilling false.
        /// </summary>
        static private int GetDurationExplo(Drilling drilling, SchedulingActivityCode activityCode, out double duration)
        {
            // Computed up front because conductor setup, drilling and the casing and completion
            // floor all use it.
            var conductorSetupDrillingPeriod = CoreUnitDatabase.Convert(CoreUnitCategoryID.Duration, QUnitID.Month, QUnitID.Day, 1);

            duration = -1;

            int dataItem = -1;

            switch (activityCode)
            {
                case SchedulingActivityCode.WorkoverText:
                    // Workover is the only exploration activity keyed into the exploration table.
                    dataItem = (int)tblDRScheduleExplo.DesignDur;

                    break;
                case SchedulingActivityCode.ConductorSetupText:
                    // Conductor setup and drilling are each fixed at 3 months.
                    duration = 3 * conductorSetupDrillingPeriod;

                    break;
                case SchedulingActivityCode.DrillingText:
                    duration = 3 * conductorSetupDrillingPeriod;

                    break;
                case SchedulingActivityCode.CasingText:
                case SchedulingActivityCode.CompletionText:
                    // Predrilling is passed as false, so completion here is the full rig time
                    // across all rig types, floored at 31 days.
                    duration = SchedulingDurationFromCostSheet(false, Drilling.SchedulingDrillingType.Explorataion, activityCode, drilling);

                    // This call returns the three-month value directly, with no table lookup. With
                    // a 30-day month, a cost-sheet casing of 45 days therefore becomes 90.
                    double drillingSpan = GetDuration(drilling, SchedulingActivityCode.ConductorSetupText, Drilling.SchedulingDrillingType.Explorataion, false);

                    // Casing and completion last at least the 3-month conductor span.
                    if (drillingSpan > duration)
                    {
                        duration = drillingSpan;
                    }

                    break;
            }

            return dataItem;
        }

        /// <summary>
        /// Identical to GetDurationExplo except for the drill type passed on.
        /// </summary>
        static private int GetDurationAppraisal(Drilling drilling, SchedulingActivityCode activityCode, out double duration)
        {
            var conductorSetupDrillingPeriod = CoreUnitDatabase.Convert(CoreUnitCategoryID.Duration, QUnitID.Month, QUnitID.Day, 1);

            duration = -1;

            int dataItem = -1;

            switch (activityCode)
            {
                case SchedulingActivityCode.WorkoverText:
                    // Appraisal workover reads the design-duration column of the exploration
                    // table.
                    dataItem = (int)tblDRScheduleExplo.DesignDur;

                    break;
                case SchedulingActivityCode.ConductorSetupText:
                    duration = 3 * conductorSetupDrillingPeriod;

                    break;
                case SchedulingActivityCode.DrillingText:
                    duration = 3 * conductorSetupDrillingPeriod;

                    break;
                case SchedulingActivityCode.CasingText:
                case SchedulingActivityCode.CompletionText:
                    duration = SchedulingDurationFromCostSheet(false, Drilling.SchedulingDrillingType.Appraisal, activityCode, drilling);

                    // The same three-month floor as exploration, computed through the appraisal
                    // branch of GetDuration.
                    double drillingSpan = GetDuration(drilling, SchedulingActivityCode.ConductorSetupText, Drilling.SchedulingDrillingType.Appraisal, false);

                    if (drillingSpan > duration)
                    {
                        duration = drillingSpan;
                    }

                    break;
            }

            return dataItem;
        }

        /// <summary>
        /// Fixed 60-day values apply only if this is called for conductor setup or drilling. Any
        /// activity other than the four listed throws.
        /// </summary>
        static private double SchedulingDurationFromCostSheet(bool HasPredrilling, Drilling.SchedulingDrillingType drillType, SchedulingActivityCode activityCode, Drilling drilling)
        {
            double duration = 0;


            // The callers in this class pass only casing or completion. Conductor setup and
            // drilling are computed in the per-type helpers before this point is reached.
            switch (activityCode)
            {
                case SchedulingActivityCode.ConductorSetupText:
                    duration = 60;

                    break;

                case SchedulingActivityCode.DrillingText:
                    duration = 60;

                    break;

                case SchedulingActivityCode.CasingText:                   
                    // For casing, only the jackup and floater rig time counts as predrilling.
                    duration = PreDrillingDuration(drilling);
                    
                    break;

                case SchedulingActivityCode.CompletionText:
                    // HasPredrilling is the caller's predrilling flag; exploration and appraisal
                    // always pass false.
                    if (HasPredrilling)
                    {
                        double preDrillingDuration = PreDrillingDuration(drilling);
                        double drlDuration = TotalDrillingDuration(drilling);

                        // With predrilling, completion is the total rig time minus the jackup and
                        // floater time. The 31-day floor keeps it positive when all rig time is
                        // predrilling.
                        duration = drlDuration - preDrillingDuration;
                        // For example, 240 days of total rig time with 180 days of jackup and
                        // floater time gives 60. If all 240 days are predrilling the result is 0,
                        // raised to 31.
                        duration = Math.Max(duration, 31);
                    }
                    else
                    {
                        // Without predrilling, all rig time counts as completion, jackup and
                        // floater included.
                        duration = TotalDrillingDuration(drilling);
                        duration = Math.Max(duration, 31);
                    }
                    break;

                default:
                    throw new ArgumentOutOfRangeException("activityCode", activityCode, "Activity code not known in SchedulingDurationFromCostSheet");
            }

            return duration;
        }

        static private double TotalDrillingDuration(Drilling drilling)
        {
            double duration = 0;

            // Each rig-type figure is already rounded up to whole months, so the sum is a whole
            // number of months in days.
            double platformDuration = PlatformDuration(drilling);
            double platformTSVDuration = PlatformTSVDuration(drilling);
            double tlpSparDuration = TlpSparDuration(drilling);
            double jackupDuration = JackupDuration(drilling);
            double floaterDuration = FloaterDuration(drilling);

            // Every rig type is summed, and a rig with no cost lines adds nothing but its
            // rounded-up waiting-on-weather time.
            duration = platformDuration + platformTSVDuration + tlpSparDuration + jackupDuration + floaterDuration;

            return duration;
        }

        /// <summary>
        /// Used directly for casing, and subtracted from the total for completion with predrilling.
        /// Both terms are recomputed from the cost tree on every call.
        /// </summary>
        static private double PreDrillingDuration(Drilling drilling)
        {
            double jackupDuration = JackupDuration(drilling);
            double floaterDuration = FloaterDuration(drilling);
            double duration = jackupDuration + floaterDuration;
            return duration;
        }

        #region Calculations

        /// <summary>
        /// Each array lists the indexes into drilling._lineItems for the seven activity lines of
        /// one rig type.
        /// </summary>
        static private double PlatformDuration(Drilling drilling)
        {
            // With no extra items, each activity's days come from its own cost line alone.
            return DrillingDaysFromCostSheet(new int[] { 94, 95, 96, 97, 98, 99, 100 }, drilling, CostValue.FromPlatformWow);
        }

        static private double PlatformTSVDuration(Drilling drilling)
        {
            return DrillingDaysFromCostSheet(new int[] { 103, 104, 105, 106, 107, 108, 109 },
                    drilling, CostValue.FromPlatformTSVWow);
        }

        static private double TlpSparDuration(Drilling drilling)
        {
            return DrillingDaysFromCostSheet(new int[] { 112, 113, 114, 115, 116, 117, 118 }, drilling, CostValue.FromTLPSparWow);
        }

        static private double JackupDuration(Drilling drilling)
        {
            // The second array pairs each activity with an extra line whose days are added, and 0
            // means none. Here the first, third and sixth activities also add the days of the line
            // at index 90.
            return DrillingDaysFromCostSheet(new int[] { 83, 84, 85, 86, 87, 88, 89 },
                new int[] { 90, 0, 90, 0, 0, 90, 0 }, drilling, CostValue.FromJackUpWow);
        }

        static private double FloaterDuration(Drilling drilling)
        {
            // Same pairing as for jackup, but the first, third and sixth activities add the line
            // at index 79.
            return DrillingDaysFromCostSheet(new int[] { 72, 73, 74, 75, 76, 77, 78 },
                new int[] { 79, 0, 79, 0, 0, 79, 0 }, drilling, CostValue.FromFloatingWow);
        }

        /// <summary>
        /// Longest activity plus waiting on weather, rounded up to whole months. For example, 40 +
        /// 5 days becomes 2 months, then converted back to days.
        /// </summary>
        static private double DrillingDaysFromCostSheet(int[] lineItems, int[] ExtraItems, Drilling drilling, string wowCostLineItemId)
        {
            // A null ExtraItems, passed by the overload below, means no activity adds an extra
            // line.
            double duration = MaximumDrillingDuration(lineItems, ExtraItems, drilling);
            double durationWaitingOnWeather = GetWaitingOnWeatherDays(drilling, wowCostLineItemId);

            // Waiting on weather is added once for each rig type, not once for each activity.
            return RoundUpDaysInMonths(duration + durationWaitingOnWeather);
        }

        static private double DrillingDaysFromCostSheet(int[] lineItems, Drilling drilling, string wowCostLineItemId)
        {
            // MaximumDrillingDuration checks for null before indexing, so passing null is how a
            // rig type goes without extras.
            return DrillingDaysFromCostSheet(lineItems, null, drilling, wowCostLineItemId);
        }

        private static double MaximumDrillingDuration(int[] lineItems, int[] ExtraItems, Drilling drilling)
        {
            // Starts at Double.MinValue, so an empty lineItems array would return that value
            // rather than 0.
            double maximumDuration = Double.MinValue;
        
            
            for (int i = 0; i < lineItems.Length; i++)
            {
                double duration = 0;
                int lineItem = lineItems[i];
                // The array holds positions in drilling._lineItems, whose entries are the
                // cost-line names searched for in the tree.
                string costValue = drilling._lineItems[lineItem];

                // ExtraItems must be at least as long as lineItems. An entry of 0 or less means
                // that activity has no extra line, so index 0 can never be used as an extra.
                if (ExtraItems != null && ExtraItems[i] > 0)
                {
                    int GroupExtraLineItem = ExtraItems[i];


                    string extraValueItem = drilling._lineItems[GroupExtraLineItem];
                    // For example, an activity line of 30 days plus an extra line of 10 days
                    // counts as 40 for this activity.
                    duration = GetDurationDaysFromCostSheet(drilling, costValue, extraValueItem);
                }
                else
                {
                    duration = GetDurationDaysFromCostSheet(drilling, costValue, null);
                }

                // Only the longest activity counts; shorter activities add nothing to the
                // duration.
                if (duration > maximumDuration)
                {
                    maximumDuration = duration;
                }
            }

            return maximumDuration;
        }

        static private double GetWaitingOnWeatherDays(Drilling drilling, string wowCostLineItemId)
        {
            // Searches the whole cost tree, from its root, for the single weather line name given.
            return GetActivityDurationFromCostSheet_Days((drilling as IQCostEngine).RootCostValue, wowCostLineItemId);
        }

        /// <summary>
        /// Walks the cost tree depth-first and sums matching leaves. Within one node, a match stops
        /// the scan of that node's remaining children, but sibling branches are still searched. A
        /// name with no match gives 0.
        /// </summary>
        static private double GetActivityDurationFromCostSheet_Days(QCostValue qcvTop, string costValue)
        {
            double result = 0;
            // Children are visited in the collection's own order, and that order decides which of
            // several same-named leaves is hit first.
            foreach (QCostValue qcv in qcvTop.LineItems.Values)
            {
                // A node with children is treated as a group and is never matched by name itself;
                // only leaves are compared.
                if (qcv.LineItems.Count > 0)
                {
                    result += GetActivityDurationFromCostSheet_Days(qcv, costValue);
                }
                else if (qcv.Name == costValue)
                {
                    // Converts from the line's own quantity unit to days.
                    result += CoreUnitDatabase.Convert(QUnitCategoryID.Duration, qcv.QuantityUnit.ID, QUnitID.Day, qcv.Quantity);
                    // Because of this break, two same-named leaves under one parent count once,
                    // while same-named leaves under different parents are both added.
                    break;
                }
            }

            return result;
        }

        static private double GetDurationDaysFromCostSheet(Drilling drilling, string costValue, string extraValue)
        {
            // A missing line name gives 0 days, so an absent cost line shortens the duration
            // rather than raising an error.
            double duration = GetActivityDurationFromCostSheet_Days((drilling as IQCostEngine).RootCostValue, costValue);

            // A null extraValue means only the main activity line counts.
            if (extraValue != null)
            {
                duration += GetActivityDurationFromCostSheet_Days((drilling as IQCostEngine).RootCostValue, extraValue);
            }

            return duration;
        }

        /// <summary>
        /// Uses the unit database's month length, so the result is a whole number of months
        /// expressed in days.
        /// </summary>
        static private double RoundUpDaysInMonths(double days)
        {
            // Because the value is converted to months first, where the rounding falls depends on
            // the month length held in the unit database.
            double monthDuration = CoreUnitDatabase.Convert(CoreUnitCategoryID.Duration, QUnitID.Day, QUnitID.Month, days);

            monthDuration = Maths.RoundUp(monthDuration, 0);
            return CoreUnitDatabase.Convert(CoreUnitCategoryID.Duration, QUnitID.Month, QUnitID.Day, monthDuration);
        }

        #endregion

        /// <summary>
        /// Returns the lag time for a given activity
        /// </summary>
        static internal double GetLag(Drilling drilling, SchedulingActivityCode activityCode, Drilling.SchedulingDrillingType drillType, bool predrilling)
        {
            // Lookup value from Dimension Table.
            int dataItem = 0;
            // Same two-switch scheme as GetDuration: a helper may set the lag directly, and
            // otherwise its data item is looked up in the table.
            int platformDataItem = -1;
            int subseaDataItem = -1;
            int explorationDataItem = -1;
            int appraisalDataItem = -1;
            // The same sentinel as in GetDuration, but here 0 is a valid lag and returns straight
            // away.
            double lag = -0.5;

            switch (drillType)
            {
                case Drilling.SchedulingDrillingType.Platform:
                    // Platform and subsea set a lag directly only for completion, and then only to
                    // 0.
                    platformDataItem = GetLagPlatform(drilling, activityCode, predrilling, out lag);
                    break;
                case Drilling.SchedulingDrillingType.Subsea:
                    subseaDataItem = GetLagSubsea(drilling, activityCode, predrilling, out lag);
                    break;
                case Drilling.SchedulingDrillingType.Explorataion:
                    // Exploration and appraisal never set a lag directly; they always use the
                    // table.
                    explorationDataItem = GetLagExplo(activityCode);
                    break;
                case Drilling.SchedulingDrillingType.Appraisal:
                    appraisalDataItem = GetLagExplo(activityCode);
                    break;
            }

            // For exploration and appraisal the lag stays at -0.5, so this branch never returns
            // for them.
            if (lag >= 0)
            {
                return lag;
            }

            switch (drillType)
            {
                case Drilling.SchedulingDrillingType.Platform:
                    dataItem = platformDataItem;
                    break;
                case Drilling.SchedulingDrillingType.Subsea:
                    dataItem = subseaDataItem;
                    break;
                case Drilling.SchedulingDrillingType.Explorataion:
                    dataItem = explorationDataItem;
                    break;
                case Drilling.SchedulingDrillingType.Appraisal:
                    dataItem = appraisalDataItem;
                    break;
            }

            // The table value is in months and is converted to days. Activities with no table key
            // reach this point with -1.
            lag = SchedulingGetTime(drilling, drillType, predrilling, dataItem);

            return lag;
        }

        /// <summary>
        /// Maps each activity to a column of the platform table, picked by predrilling: workover to
        /// design lag, conductor setup to equipment lag, drilling to materials lag, and casing to
        /// the pre-drill lag.
        /// </summary>
        static private int GetLagPlatform(Drilling drilling, SchedulingActivityCode activityCode, bool predrilling, out double Lag)
        {
            int dataItem = -1;
            // -1 tells GetLag to look up the data item; only the completion branch overrides it.
            Lag = -1;

            switch (activityCode)
            {
                case SchedulingActivityCode.WorkoverText:
                    if (predrilling)
                    {                        
                        dataItem = (int)tblDRSchedulePlatPreDrill.DesignLag;
                    }
                    else
                    {                       
                        dataItem = (int)tblDRSchedulePlat.DesignLag;
                    }
                    break;
                case SchedulingActivityCode.ConductorSetupText:
                    if (predrilling)
                    {                        
                        dataItem = (int)tblDRSchedulePlatPreDrill.EquipmentLag;
                    }
                    else
                    {                       
                        dataItem = (int)tblDRSchedulePlat.EquipmentLag;
                    }
                    break;
                case SchedulingActivityCode.DrillingText:
                    if (predrilling)
                    {                       
                        dataItem = (int)tblDRSchedulePlatPreDrill.MaterialsLag;
                    }
                    else
                    {                       
                        dataItem = (int)tblDRSchedulePlat.MaterialsLag;
                    }
                    break;
                // Without predrilling, casing returns no data item, leaving -1 as the lookup key.
                case SchedulingActivityCode.CasingText:
                    if (predrilling)
                    {                       
                        dataItem = (int)tblDRSchedulePlatPreDrill.PreDrillLag;
                    }
                    break;
                case SchedulingActivityCode.CompletionText:
                    {
                        // The completion lag is 0 unless completion runs longer than 3 months;
                        // only then is it read from the table.
                        double drlDuration = GetDuration(drilling, activityCode, Drilling.SchedulingDrillingType.Platform, false);
                        double conductorSetupDrillingPeriod = CoreUnitDatabase.Convert(CoreUnitCategoryID.Duration, QUnitID.Month, QUnitID.Day, 1);

                        // With a 30-day month, 120 days exceeds 90 and the DrillLag column is
                        // read, while exactly 90 days gives a lag of 0.
                        if (drlDuration > conductorSetupDrillingPeriod * 3)
                        {
                            if (predrilling)
                            {
                                dataItem = (int)tblDRSchedulePlatPreDrill.DrillLag;
                            }
                            else
                            {
                                dataItem = (int)tblDRSchedulePlat.DrillLag;
                            }
                        }
                        else
                        {
                            Lag = 0;
                        }
                        break;
                    }
                // Any other activity code leaves both the lag and the data item at -1.
                default:
                    break;
            }

            return dataItem;
        }

        /// <summary>
        /// Needs no drilling or predrilling input. The completion lag is always read from the
        /// table, whatever its duration, and casing is not mapped, so its key stays -1.
        /// </summary>
        static private int GetLagExplo(SchedulingActivityCode activityCode)
        {
            int dataItem = -1;

            switch (activityCode)
            {
                case SchedulingActivityCode.WorkoverText:                   
                    dataItem = (int)tblDRScheduleExplo.DesignLag;
                    break;
                case SchedulingActivityCode.ConductorSetupText:
                    dataItem = (int)tblDRScheduleExplo.EquipmentLag;
                    break;
                case SchedulingActivityCode.DrillingText:
                    dataItem = (int)tblDRScheduleExplo.MaterialsLag;
                    break;
                case SchedulingActivityCode.CompletionText:
                    dataItem = (int)tblDRScheduleExplo.DrillLag;
                    break;
                default:
                    break;
            }

            return dataItem;
        }

        /// <summary>
        /// Mirrors GetLagPlatform with the subsea tables, including the three-month completion
        /// test.
        /// </summary>
        static private int GetLagSubsea(Drilling drilling, SchedulingActivityCode activityCode, bool predrilling, out double Lag)
        {
            int dataItem = -1;
            Lag = -1;

            switch (activityCode)
            {
                case SchedulingActivityCode.WorkoverText:
                    if (predrilling)
                    {                       
                        dataItem = (int)tblDRScheduleSSPreDrill.DesignLag;
                    }
                    else
                    {                        
                        dataItem = (int)tblDRScheduleSS.DesignLag;
                    }

                    break;
                case SchedulingActivityCode.ConductorSetupText:
                    if (predrilling)
                    {                       
                        dataItem = (int)tblDRScheduleSSPreDrill.EquipmentLag;
                    }
                    else
                    {                      
                        dataItem = (int)tblDRScheduleSS.EquipmentLag;
                    }

                    break;
                case SchedulingActivityCode.DrillingText:
                    if (predrilling)
                    {                        
                        dataItem = (int)tblDRScheduleSSPreDrill.MaterialsLag;
                    }
                    else
                    {                       
                        dataItem = (int)tblDRScheduleSS.MaterialsLag;
                    }

                    break;
                case SchedulingActivityCode.CasingText:
                    if (predrilling)
                    {                        
                        dataItem = (int)tblDRScheduleSSPreDrill.PreDrillLag;
                    }

                    break;
                case SchedulingActivityCode.CompletionText:
                    {
                        // As for platform, the non-predrilling subsea completion duration decides
                        // whether a table lag applies.
                        double drlDuration = GetDuration(drilling, activityCode, Drilling.SchedulingDrillingType.Subsea, false);
                        double conductorSetupDrillingPeriod = CoreUnitDatabase.Convert(CoreUnitCategoryID.Duration, QUnitID.Month, QUnitID.Day, 1);

                        // Completion of three months or less gives a lag of 0 without any table
                        // lookup.
                        if (drlDuration > conductorSetupDrillingPeriod * 3)
                        {
                            if (predrilling)
                            {
                                dataItem = (int)tblDRScheduleSSPreDrill.DrillLag;
                            }
                            else
                            {                               
                                dataItem = (int)tblDRScheduleSS.DrillLag;
                            }
                        }
                        else
                        {
                            Lag = 0;
                        }

                        break;
                    }
                default:
                    break;
            }

            return dataItem;
        }

        // Get month/days from database.  
        static private double SchedulingGetTime(Drilling drilling, Drilling.SchedulingDrillingType drillType, bool predrilling, int dataItem)
        {
            // Well counts are read as properties through the technical engine interface.
            IQTechnicalEngine engine = (drilling as IQTechnicalEngine);
            int wellCount;

            if ((drillType == Drilling.SchedulingDrillingType.Explorataion)
                || (drillType == Drilling.SchedulingDrillingType.Appraisal))
            {
                // Exploration and appraisal count only their own wells; other types sum the
                // production, water-injection and gas-injection wells.
                wellCount = engine.Properties.Items("ExplorationAppraisalWells").ToInt();
            }
            else // Platform, Subsea, JackUp
            {
                var noprod = engine.Properties.Items("ProductionWells").ToInt();
                var noWI = engine.Properties.Items("WIWells").ToInt();
                var noGI = engine.Properties.Items("GIWells").ToInt();
                // For example, 6 production, 2 water-injection and 1 gas-injection wells give a
                // well count of 9.
                wellCount = noprod + noWI + noGI;
            }

            // These -1 values remain only for a drill type outside the four cases below.
            DataItem guidDimension = (DataItem)(-1);
            int columnHeading = -1;

            switch (drillType)
            {
                case Drilling.SchedulingDrillingType.Platform:
                    // Predrilling switches platform from the drilling dimension to the workover
                    // dimension, and subsea does the same below.
                    if (predrilling)
                    {
                        guidDimension = DataItem.PlatformWorkover;
                        columnHeading = (int)DataItem.PlatformWorkover;
                    }
                    else
                    {
                        guidDimension = DataItem.PlatformDrilling;
                        columnHeading = (int)DataItem.PlatformDrilling;
                    }
                    break;
                case Drilling.SchedulingDrillingType.Subsea:
                    if (predrilling)
                    {
                        guidDimension = DataItem.SubseaWorkover;
                        columnHeading = (int)DataItem.SubseaWorkover;
                    }
                    else
                    {
                        guidDimension = DataItem.SubseaDrilling;
                        columnHeading = (int)DataItem.SubseaDrilling;
                    }
                    break;
                case Drilling.SchedulingDrillingType.Explorataion:
                case Drilling.SchedulingDrillingType.Appraisal:
                    guidDimension = DataItem.ExplorationWells;
                    // Exploration tables are keyed with the PlatformDrilling column heading while
                    // using the ExplorationWells dimension.
                    columnHeading = (int)DataItem.PlatformDrilling;
                    break;
            }

            // Looked up by dimension, well count, column heading and data item, with the result
            // requested in months.
            double duration = drilling.TechnicalGlobalDatabase.GetItemFromTable<int>(guidDimension, wellCount, columnHeading, QUnitID.None, dataItem, QUnitID.Month);
            // For example, a table value of 4 months becomes 120 days with a 30-day month.
            duration = CoreUnitDatabase.Convert(CoreUnitCategoryID.Duration, QUnitID.Month, QUnitID.Day, duration);

            return duration;
        }
    }
}
