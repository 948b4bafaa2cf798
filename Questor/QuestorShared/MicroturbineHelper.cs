using System.Collections.Generic;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.QuestorShared
{
    public static class MicroturbineHelper
    {
        /// <summary>
        /// Built once on first request and then shared by every caller, so each QValue gets the
        /// same option instances.
        /// </summary>
        private static QValueEnumOption[] _cachedMicroturbines;

        /// <summary>
        /// Add the enum options for microturbine configuration (e.g. C30, C60, etc.) to the qvalMicroturbineID QValue.
        /// Doing this with a utility method since this is used in several places and there is a bit that has to be done to add the enum options
        /// </summary>
        public static void AddMicroturbineEnumeratedValues(QValue qvalMicroturbineID)
        {
            var qvalEnumOptionsMicroturbines = GetMicroturbineEnumOptionsList();
            // Appends rather than replaces, so calling this twice on one QValue lists each model
            // twice.
            qvalMicroturbineID.EnumOptions.AddRange(qvalEnumOptionsMicroturbines);
        }

        public static QValueEnumOption[] GetMicroturbineEnumOptionsList()
        {
            if (_cachedMicroturbines == null)
            {
                _cachedMicroturbines = new[]
                {
                    new QValueEnumOption(3000, "C30"),
                    new QValueEnumOption(6500, "C65"),
                    new QValueEnumOption(20000, "C200"),
                    new QValueEnumOption(100000, "C1000")
                };
            }

            return _cachedMicroturbines;
        }
    }
}
