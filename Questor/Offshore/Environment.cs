/*
 * Maps offshore environment classes between enum values and their English names. The names also
 * serve as row keys in the technical environmental-conditions table. GetEnvironmentalConditions
 * turns a class into its name and looks up wave height, wind speed and tidal current by that name.
 * It writes each one into a QValue supplied by the caller. UIConditions pairs each enum's integer
 * value with its name for display.
 */
using System;
using System.Collections.Specialized;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Offshore
{
    public static class Environment
    {
        /// <summary>
        /// UIConditions uses these integer values as keys, so changing them changes the keys the
        /// GUI receives.
        /// </summary>
        public enum Conditions { Mild = 1001, Moderate = 1101, Severe = 1201 }

        /// <summary>
        /// These strings serve both as display text and as the lookup keys for table rows, so
        /// editing one changes which table row is read.
        /// </summary>
        const string ConditionsMild = "Mild";
        const string ConditionsModerate = "Moderate";
        const string ConditionsSevere = "Severe";


        /// <summary>
        /// Any value outside the three members, for example an integer cast to Conditions, throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string ConditionsTypeStringEn(Conditions conditions)
        {
            switch (conditions)
            {
                case Conditions.Mild:
                    return ConditionsMild;

                case Conditions.Moderate:
                    return ConditionsModerate;

                case Conditions.Severe:
                    return ConditionsSevere;

                default:
                    throw new ArgumentOutOfRangeException("conditions", conditions, "Unknown offshore conditions type in ConditionsTypeStringEn");
            }
        }


        /// <summary>
        /// Returns conditions type for queried string.
        /// </summary>
        /// <param name="conditions">Conditions to return the type of.</param>
        /// <returns>Conditions type.</returns>
        public static Conditions ConditionsType(string conditions)
        {
            // The match is exact and case-sensitive, so "mild" or a null string reaches the
            // default and throws.
            switch (conditions)
            {
                case ConditionsMild:
                    return Conditions.Mild;

                case ConditionsModerate:
                    return Conditions.Moderate;

                case ConditionsSevere:
                    return Conditions.Severe;

                default:
                    throw new ArgumentOutOfRangeException("conditions", conditions, "Unknown conditions passed into Offshore.Environment.ConditionsType");
            }
        }


        /// <summary>
        /// Lists environment conditions passed to the GUI. Has to be changed everytime enum 'Conditions' is changed.
        /// </summary>
        /// <returns>Collection of environment tructures containing names and other information that will be passed to the GUI.</returns>
        public static ListDictionary UIConditions()
        {
            // The keys are the enum's integers and the values come from ConditionsTypeStringEn, so
            // a new enum member needs both a case there and an entry here.
            var conditions = new ListDictionary
                {
                    { (int) Conditions.Mild, ConditionsTypeStringEn(Conditions.Mild) },
                    { (int) Conditions.Moderate, ConditionsTypeStringEn(Conditions.Moderate) },
                    { (int) Conditions.Severe, ConditionsTypeStringEn(Conditions.Severe) }
                };

            return conditions;
        }


        /// <summary>
        /// Results are returned by parsing into the three caller-owned QValues, so these must be
        /// existing instances. Each is set in the unit its lookup was read in.
        /// </summary>
        public static void GetEnvironmentalConditions(Conditions conditionsType, DBReader technicalRegional, QValue WindSpeed, QValue WaveHeight, QValue TidalCurrent)
        {
            // A conditions value without a name throws here, before any QValue is modified.
            string conditionsType_str = ConditionsTypeStringEn(conditionsType);

            double waveHeight_m = GetWaveHeight_m(conditionsType_str);
            WaveHeight.Parse(waveHeight_m, Questor.Core.QUnitID.Length_Metres);


            double windSpeed_m_per_s = GetWindSpeed_m_per_s(conditionsType_str);
            WindSpeed.Parse(windSpeed_m_per_s, Questor.Core.QUnitID.Speed_Metres_per_second);


            double waterSpeed_m_per_s = GetTidalCurrent_m_per_s(conditionsType_str);
            TidalCurrent.Parse(waterSpeed_m_per_s, Questor.Core.QUnitID.Speed_Metres_per_second);
        }


        public static double GetWaveHeight_m(string conditionsType)
        {
            // TabJkEnvCond serves as both the table and the key column. The conditions name
            // selects the row, and the wave height column is read in metres.
            return JetDBReader.Technical.GetItemFromTable(
                (DataItem)TabJKEnvConditions.TabJkEnvCond,
                conditionsType,
                TabJKEnvConditions.TabJkEnvCond,
                TabJKEnvConditions.TabJkEnvWaveHeight,
                Questor.Core.QUnitID.Length_Metres);
        }


        public static double GetWindSpeed_m_per_s(string conditionsType)
        {
            // Same row lookup as wave height, reading the wind speed column in metres per second.
            return JetDBReader.Technical.GetItemFromTable(
                (DataItem)TabJKEnvConditions.TabJkEnvCond,
                conditionsType,
                TabJKEnvConditions.TabJkEnvCond,
                TabJKEnvConditions.TabJkEnvWindSpeed,
                Questor.Core.QUnitID.Speed_Metres_per_second);
        }


        public static double GetTidalCurrent_m_per_s(string conditionsType)
        {
            // Same row lookup, reading the tidal current column in metres per second.
            return JetDBReader.Technical.GetItemFromTable(
                (DataItem)TabJKEnvConditions.TabJkEnvCond,
                conditionsType,
                TabJKEnvConditions.TabJkEnvCond,
                TabJKEnvConditions.TabJkEnvTidalCurrent,
                Questor.Core.QUnitID.Speed_Metres_per_second);
        }
    }
}
