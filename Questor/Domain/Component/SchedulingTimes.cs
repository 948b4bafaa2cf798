/*
 * Looks up scheduling durations and lags, in seconds, for one activity of a topside from
 * weight-keyed schedule tables. GetDuration and GetLag follow one path. The substructure type and
 * deck configuration pick one of three base tables: fixed integrated, fixed modular or floater.
 * The topside operating weight then selects a row, and the per-activity map names the column to
 * read. When the topside has compression, a second time is read from the compression-extra table,
 * keyed on the summed gas compression weights, and added on. The eight static maps all hold the
 * same six activity codes, and HoldsActivity lets callers test a code before asking for a time.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

using System;
using System.Collections.Generic;

using DataItem = RalnoTo.Questor.DataAccess.DataItem;

namespace RalnoTo.Questor.Domain.Component
{
    internal static class SchedulingTimes
    {
        /// <summary>
        /// Returns the activity duration in seconds, rounded up in hours twice: once for the base
        /// table value inside GetTime and once more for the sum with the compression time. An
        /// activity code missing from the maps throws KeyNotFoundException at the dictionary
        /// indexer.
        /// </summary>
        public static double GetDuration(
            Topside topside,
            SchedulingActivityCode activityCode)
        {
            var fixedSubstructure = FixedSubstructure(topside);
            var integratedDeck = IntegratedDeck(topside);
            // Inside the fixed branch this flag equals integratedDeck alone, since
            // fixedSubstructure is already true there.
            var fixedIntegratedSubstructureWithIntegratedDeck = fixedSubstructure && integratedDeck;
            var compactDeck = IsCompactDeck(topside);

            var time = 0.0;

            // A Jacket with Configuration 4 reads the fixed integrated table, and a Jacket with
            // Configuration 2 reads the fixed modular table. Any substructure other than GBS or
            // Jacket reads the floater table, whatever its configuration.
            if (fixedSubstructure)
            {
                if (fixedIntegratedSubstructureWithIntegratedDeck || compactDeck)
                {
                    time = GetTime(
                        topside,
                        DataItem.tblTXScheduleFixedInt,
                        tblTXScheduleFixedInt.OperatingWeight_te_3_4,
                        _durationFixedIntegrated[activityCode]);
                }
                else
                {
                    time = GetTime(
                        topside,
                        DataItem.tblTXScheduleFixedMod,
                        tblTXScheduleFixedMod.OperatingWeight_te_3_4,
                        _durationFixedModular[activityCode]);
                }
            }
            else
            {
                time = GetTime(
                        topside,
                        DataItem.tblTXScheduleFloater,
                        tblTXScheduleFloater.OperatingWeight_te_3_4,
                        _durationFloater[activityCode]);
            }

            // Zero when the topside has no compression function, so the base time passes through
            // unchanged.
            var compressionTime = GetCompressionTime(
                topside,
                _durationCompression[activityCode]);

            time += compressionTime;

            // The sum goes back to hours so that the second RoundUp works on hours rather than
            // seconds. For example, 10800 s base plus 5400 s compression gives 16200 s, or 4.5 h,
            // which is rounded up and then converted back to seconds.
            var fromSeconds = CoreUnitDatabase.Convert(
                CoreUnitCategoryID.Time,
                QUnitID.Time_Seconds,
                QUnitID.Time_Hours,
                time);
            fromSeconds = Maths.RoundUp(fromSeconds);

            time = CoreUnitDatabase.Convert(
                CoreUnitCategoryID.Time,
                QUnitID.Time_Hours,
                QUnitID.Time_Seconds,
                fromSeconds);

            return time;
        }

        /// <summary>
        /// Returns the lag in seconds, choosing the table by the same rules as GetDuration but
        /// reading the _Lag_h columns. Only the base table value is rounded, inside GetTime; the
        /// sum with the compression lag is returned without a further rounding in hours.
        /// </summary>
        public static double GetLag(
            Topside topside,
            SchedulingActivityCode activityCode)
        {
            var fixedSubstructure = FixedSubstructure(topside);
            var integratedDeck = IntegratedDeck(topside);
            var fixedIntegratedSubstructureWithIntegratedDeck = fixedSubstructure && integratedDeck;
            var compactDeck = IsCompactDeck(topside);

            var time = 0.0;

            if (fixedSubstructure)
            {
                if (fixedIntegratedSubstructureWithIntegratedDeck || compactDeck)
                {
                    time = GetTime(
                        topside,
                        DataItem.tblTXScheduleFixedInt,
                        tblTXScheduleFixedInt.OperatingWeight_te_3_4,
                        _lagFixedIntegrated[activityCode]);
                }
                else
                {
                    time = GetTime(
                        topside,
                        DataItem.tblTXScheduleFixedMod,
                        tblTXScheduleFixedMod.OperatingWeight_te_3_4,
                        _lagFixedModular[activityCode]);
                }
            }
            else
            {
                time = GetTime(
                        topside,
                        DataItem.tblTXScheduleFloater,
                        tblTXScheduleFloater.OperatingWeight_te_3_4,
                        _lagFloater[activityCode]);
            }

            var compressionTime = GetCompressionTime(
                topside,
                _lagCompression[activityCode]);

            time += compressionTime;

            return time;
        }

        /// <summary>
        /// Whether the maps below hold times for the activity code.
        /// </summary>
        public static bool HoldsActivity(
            SchedulingActivityCode activityCode)
        {
            // Checking the floater duration map alone is enough because every map in this class
            // holds the same six activity codes, so a code that passes here can be looked up in
            // all of them.
            return _durationFloater.ContainsKey(activityCode);
        }

        #region Private

        /// <summary>
        /// Maps each activity code to a fixed-integrated duration column. In this map and in the
        /// seven that follow, Construction reads the Lifting column and HookUp reads the
        /// FinalHookup column.
        /// </summary>
        private static readonly IReadOnlyDictionary<SchedulingActivityCode, tblTXScheduleFixedInt>
            _durationFixedIntegrated =
            new Dictionary<SchedulingActivityCode, tblTXScheduleFixedInt>
            {
                { SchedulingActivityCode.MobilizeToSite, tblTXScheduleFixedInt.Moving_Duration_h },
                { SchedulingActivityCode.Positioning, tblTXScheduleFixedInt.Positioning_Duration_h },
                { SchedulingActivityCode.Jacking, tblTXScheduleFixedInt.Jacking_Duration_h },
                { SchedulingActivityCode.Construction, tblTXScheduleFixedInt.Lifting_Duration_h },
                { SchedulingActivityCode.BoltingAndPermanentWelding, tblTXScheduleFixedInt.AssemblyBoltingAndWelding_Duration_h },
                { SchedulingActivityCode.HookUp, tblTXScheduleFixedInt.FinalHookup_Duration_h },
            };

        private static readonly IReadOnlyDictionary<SchedulingActivityCode, tblTXScheduleFixedMod>
            _durationFixedModular =
            new Dictionary<SchedulingActivityCode, tblTXScheduleFixedMod>
            {
                { SchedulingActivityCode.MobilizeToSite, tblTXScheduleFixedMod.Moving_Duration_h },
                { SchedulingActivityCode.Positioning, tblTXScheduleFixedMod.Positioning_Duration_h },
                { SchedulingActivityCode.Jacking, tblTXScheduleFixedMod.Jacking_Duration_h },
                { SchedulingActivityCode.Construction, tblTXScheduleFixedMod.Lifting_Duration_h },
                { SchedulingActivityCode.BoltingAndPermanentWelding, tblTXScheduleFixedMod.AssemblyBoltingAndWelding_Duration_h },
                { SchedulingActivityCode.HookUp, tblTXScheduleFixedMod.FinalHookup_Duration_h },
            };

        private static readonly IReadOnlyDictionary<SchedulingActivityCode, tblTXScheduleFloater>
            _durationFloater =
            new Dictionary<SchedulingActivityCode, tblTXScheduleFloater>
            {
                { SchedulingActivityCode.MobilizeToSite, tblTXScheduleFloater.Moving_Duration_h },
                { SchedulingActivityCode.Positioning, tblTXScheduleFloater.Positioning_Duration_h },
                { SchedulingActivityCode.Jacking, tblTXScheduleFloater.Jacking_Duration_h },
                { SchedulingActivityCode.Construction, tblTXScheduleFloater.Lifting_Duration_h },
                { SchedulingActivityCode.BoltingAndPermanentWelding, tblTXScheduleFloater.AssemblyBoltingAndWelding_Duration_h },
                { SchedulingActivityCode.HookUp, tblTXScheduleFloater.FinalHookup_Duration_h },
            };

        /// <summary>
        /// Duration columns of the compression-extra table, whose rows are matched on
        /// TopsideTotalWeight_te rather than on operating weight.
        /// </summary>
        private static readonly IReadOnlyDictionary<SchedulingActivityCode, tblTXScheduleCExtra>
            _durationCompression =
            new Dictionary<SchedulingActivityCode, tblTXScheduleCExtra>
            {
                { SchedulingActivityCode.MobilizeToSite, tblTXScheduleCExtra.Moving_Duration_h },
                { SchedulingActivityCode.Positioning, tblTXScheduleCExtra.Positioning_Duration_h },
                { SchedulingActivityCode.Jacking, tblTXScheduleCExtra.Jacking_Duration_h },
                { SchedulingActivityCode.Construction, tblTXScheduleCExtra.Lifting_Duration_h },
                { SchedulingActivityCode.BoltingAndPermanentWelding, tblTXScheduleCExtra.AssemblyBoltingAndWelding_Duration_h },
                { SchedulingActivityCode.HookUp, tblTXScheduleCExtra.FinalHookup_Duration_h },
            };

        /// <summary>
        /// This map and the three after it are the lag counterparts of the duration maps above, and
        /// GetLag reads them in their place.
        /// </summary>
        private static readonly IReadOnlyDictionary<SchedulingActivityCode, tblTXScheduleFixedInt>
            _lagFixedIntegrated =
            new Dictionary<SchedulingActivityCode, tblTXScheduleFixedInt>
            {
                { SchedulingActivityCode.MobilizeToSite, tblTXScheduleFixedInt.Moving_Lag_h },
                { SchedulingActivityCode.Positioning, tblTXScheduleFixedInt.Positioning_Lag_h },
                { SchedulingActivityCode.Jacking, tblTXScheduleFixedInt.Jacking_Lag_h },
                { SchedulingActivityCode.Construction, tblTXScheduleFixedInt.Lifting_Lag_h },
                { SchedulingActivityCode.BoltingAndPermanentWelding, tblTXScheduleFixedInt.AssemblyBoltingAndWelding_Lag_h },
                { SchedulingActivityCode.HookUp, tblTXScheduleFixedInt.FinalHookup_Lag_h },
            };

        private static readonly IReadOnlyDictionary<SchedulingActivityCode, tblTXScheduleFixedMod>
            _lagFixedModular =
            new Dictionary<SchedulingActivityCode, tblTXScheduleFixedMod>
            {
                { SchedulingActivityCode.MobilizeToSite, tblTXScheduleFixedMod.Moving_Lag_h },
                { SchedulingActivityCode.Positioning, tblTXScheduleFixedMod.Positioning_Lag_h },
                { SchedulingActivityCode.Jacking, tblTXScheduleFixedMod.Jacking_Lag_h },
                { SchedulingActivityCode.Construction, tblTXScheduleFixedMod.Lifting_Lag_h },
                { SchedulingActivityCode.BoltingAndPermanentWelding, tblTXScheduleFixedMod.AssemblyBoltingAndWelding_Lag_h },
                { SchedulingActivityCode.HookUp, tblTXScheduleFixedMod.FinalHookup_Lag_h },
            };

        private static readonly IReadOnlyDictionary<SchedulingActivityCode, tblTXScheduleFloater>
            _lagFloater =
            new Dictionary<SchedulingActivityCode, tblTXScheduleFloater>
            {
                { SchedulingActivityCode.MobilizeToSite, tblTXScheduleFloater.Moving_Lag_h },
                { SchedulingActivityCode.Positioning, tblTXScheduleFloater.Positioning_Lag_h },
                { SchedulingActivityCode.Jacking, tblTXScheduleFloater.Jacking_Lag_h },
                { SchedulingActivityCode.Construction, tblTXScheduleFloater.Lifting_Lag_h },
                { SchedulingActivityCode.BoltingAndPermanentWelding, tblTXScheduleFloater.AssemblyBoltingAndWelding_Lag_h },
                { SchedulingActivityCode.HookUp, tblTXScheduleFloater.FinalHookup_Lag_h },
            };

        private static readonly IReadOnlyDictionary<SchedulingActivityCode, tblTXScheduleCExtra>
            _lagCompression =
            new Dictionary<SchedulingActivityCode, tblTXScheduleCExtra>
            {
                { SchedulingActivityCode.MobilizeToSite, tblTXScheduleCExtra.Moving_Lag_h },
                { SchedulingActivityCode.Positioning, tblTXScheduleCExtra.Positioning_Lag_h },
                { SchedulingActivityCode.Jacking, tblTXScheduleCExtra.Jacking_Lag_h },
                { SchedulingActivityCode.Construction, tblTXScheduleCExtra.Lifting_Lag_h },
                { SchedulingActivityCode.BoltingAndPermanentWelding, tblTXScheduleCExtra.AssemblyBoltingAndWelding_Lag_h },
                { SchedulingActivityCode.HookUp, tblTXScheduleCExtra.FinalHookup_Lag_h },
            };

        /// <summary>
        /// Reads property "SubstructureType1" as an integer and casts it to the enum. Only the
        /// GBS (concrete gravity) and jacket (steel tubular) types count as fixed.
        /// </summary>
        private static bool FixedSubstructure(
            Topside topside)
        {
            // Casting an int to an enum never throws, so any value other than GBS or Jacket,
            // including one outside the enum, reaches the false return.
            Topside.TopsideSubstructureType substructureType = (Topside.TopsideSubstructureType)((IQTechnicalEngine)topside).Properties["SubstructureType1"].ToInt();

            switch (substructureType)
            {
                case Topside.TopsideSubstructureType.GBS:
                case Topside.TopsideSubstructureType.Jacket:
                    return true;
            }

            return false;
        }

        private static bool IntegratedDeck(
            Topside topside)
        {
            // Configuration value 1 marks an integrated deck, which together with a fixed
            // substructure selects the integrated table.
            return ((IQTechnicalEngine)topside).Properties["Configuration"].ToInt() == 1;
        }

        private static bool IsCompactDeck(
            Topside topside)
        {
            // Configuration value 4 also routes a fixed substructure to the integrated table, even
            // though it does not count as an integrated deck here.
            return ((IQTechnicalEngine)topside).Properties["Configuration"].ToInt() == 4;
        }

        private static double OperatingWeightTe(
            Topside topside)
        {
            // Treated as tonnes, because GetTime passes it to the table lookup with
            // QUnitID.Mass_Tonnes.
            return topside.OperatingWeight;
        }

        /// <summary>
        /// Reads one time in hours from a schedule table by matching the topside operating weight
        /// against the operatingWeightItem column and returning the dataItem column. The value is
        /// rounded up in hours before conversion, so a table value of exactly 3 h comes back as
        /// 10800 s. The generic parameter forces both column arguments to share one enum type, and
        /// each caller pairs that enum with its matching table.
        /// </summary>
        private static double GetTime<TTableColumn>(
            Topside topside,
            DataItem table,
            TTableColumn operatingWeightItem,
            TTableColumn dataItem)
            where TTableColumn : IConvertible
        {
            var weight = OperatingWeightTe(topside);

            var time = topside.TechnicalGlobalDatabase.GetItemFromTable(
                table,
                weight,
                operatingWeightItem,
                QUnitID.Mass_Tonnes,
                dataItem,
                QUnitID.Time_Hours);

            time = Maths.RoundUp(time);

            return CoreUnitDatabase.Convert(
                CoreUnitCategoryID.Time,
                QUnitID.Time_Hours,
                QUnitID.Time_Seconds,
                time);
        }

        /// <summary>
        /// Returns the extra time in seconds from the compression-extra table when the topside's
        /// compression function is on, and 0 otherwise. The row is chosen by matching the summed
        /// compression weights against TopsideTotalWeight_te. Unlike GetTime, this method does not
        /// round the value, so it is rounded only in GetDuration's final hours rounding and not at
        /// all in GetLag.
        /// </summary>
        private static double GetCompressionTime(
            Topside topside,
            tblTXScheduleCExtra dataItem)
        {
            var table = DataItem.tblTXScheduleCExtra;
            var operatingWeightItem = tblTXScheduleCExtra.TopsideTotalWeight_te;

#pragma warning disable IDE0046 // Convert to conditional expression
            // The weight lookup runs only after this check, so a topside without compression never
            // reads the gas compression subcomponent.
            if (((IComponentSuperstructure)topside).functionCompression())
            {
                var weight = GetCompressionWeightTe(topside);

                var time = topside.TechnicalGlobalDatabase.GetItemFromTable(
                    table,
                    weight,
                    operatingWeightItem,
                    QUnitID.Mass_Tonnes,
                    dataItem,
                    QUnitID.Time_Hours);

                return CoreUnitDatabase.Convert(
                        CoreUnitCategoryID.Time,
                        QUnitID.Time_Hours,
                        QUnitID.Time_Seconds,
                        time);
            }
#pragma warning restore IDE0046 // Convert to conditional expression

            return 0.0;
        }

        /// <summary>
        /// Sums the export, flash, lift and injection weights of the gas compression subcomponent
        /// in tonnes, so 100 + 20 + 30 + 50 gives 200 t. Returns 0 when that subcomponent is absent
        /// or is not an IQTechnicalEngine, and the compression lookup is then keyed on zero weight.
        /// </summary>
        private static double GetCompressionWeightTe(
            Topside topside)
        {
            if (topside.GetSubComponent(Topside.TopsidesSubComponent.GasCompression) is IQTechnicalEngine compTE)
            {
                var compProps = compTE.Properties;

                return 0.0
                    + compProps.Items("ExportWeight").ToDouble(QUnitID.Mass_Tonnes)
                    + compProps.Items("FlashWeight").ToDouble(QUnitID.Mass_Tonnes)
                    + compProps.Items("LiftWeight").ToDouble(QUnitID.Mass_Tonnes)
                    + compProps.Items("InjectionWeight").ToDouble(QUnitID.Mass_Tonnes);
            }

            return 0.0;
        }

        #endregion Private
    }
}
