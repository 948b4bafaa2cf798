/*
 * Lists soil conditions and converts them to and from their English labels. Each Condition member
 * carries its label as an attribute, and the private constants are used for that attribute, the
 * forward switch and the reverse switch. UISoilTypes builds an option list for user selection.
 */
using RalnoTo.Questor.Core;
using System;
using System.Collections.Specialized;

namespace RalnoTo.Questor.QuestorShared
{
    public static class Soil
    {
        private const string SOILGOOD = "Good";
        private const string SOILAVERAGE = "Average";
        private const string SOILPOOR = "Poor";

        /// <summary>
        /// The attribute text and the switch text come from the same constants, so the two stay
        /// identical.
        /// </summary>
        public enum Condition
        {
	        [EnumOptionText(SOILGOOD)] SoilGood   = 1, 
	        [EnumOptionText(SOILAVERAGE)] SoilAverage = 2, 
	        [EnumOptionText(SOILPOOR)] SoilPoor    = 3
        }

        public static string ConditionTypeStringEn(Condition SoilConditionType)
        {
            switch (SoilConditionType)
            {
                case Condition.SoilGood: return SOILGOOD;
                case Condition.SoilAverage: return SOILAVERAGE;
                case Condition.SoilPoor: return SOILPOOR;
                default: throw new ArgumentOutOfRangeException("SoilConditionType", SoilConditionType, "Unknown soil condition type passed to Soil.ConditionTypeStringEn function.");
            }
        }

        /// <summary>
        /// The match is exact and case-sensitive, so "good" or a null string reaches the default
        /// case and throws.
        /// </summary>
        public static Condition ConditionType(string SoilTypeEn)
        {
            switch (SoilTypeEn)
            {
                case SOILGOOD: return Condition.SoilGood;
                case SOILAVERAGE: return Condition.SoilAverage;
                case SOILPOOR: return Condition.SoilPoor;
                default: throw new ArgumentOutOfRangeException("SoilTypeEn", SoilTypeEn, "Unknown soil type passed to Soil.ConditionType function.");
            }
        }

        /// <summary>
        /// ListDictionary keeps insertion order, so the options are listed Poor, Average, Good,
        /// which is the reverse of their enum values.
        /// </summary>
        public static ListDictionary UISoilTypes()
        {
            ListDictionary SoilTypeOption = new ListDictionary()
                              {
                                  { Condition.SoilPoor, ConditionTypeStringEn(Condition.SoilPoor) },
                                  { Condition.SoilAverage, ConditionTypeStringEn(Condition.SoilAverage) },
                                  { Condition.SoilGood, ConditionTypeStringEn(Condition.SoilGood) }
                              };
            return SoilTypeOption;
        }
    }
}
