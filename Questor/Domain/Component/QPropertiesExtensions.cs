using System;
using System.Collections;
using System.Linq;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Helpers the components' technical engines use on their QProperties.
    /// </summary>
    internal static class QPropertiesExtensions
    {
        /// <summary>
        /// Parses a default into the named value while it is still empty.
        /// </summary>
        public static void Default(this QProperties properties, string name, Action<QValue> parse)
        {
            QValue qv = properties[name];
            if (qv.IsNull)
            {
                parse(qv);
            }
        }

        /// <summary>
        /// Parses the named value and returns it, so it can join the list of recalculated values.
        /// A locked value keeps its own, as Parse leaves it alone.
        /// </summary>
        public static QValue Set(this QProperties properties, string name, Action<QValue> parse)
        {
            QValue qv = properties[name];
            parse(qv);
            return qv;
        }

        /// <summary>
        /// The values as a project file stores them: by name, each with its unit and lock.
        /// </summary>
        public static Hashtable Persistable(this QProperties properties)
        {
            return new Hashtable(properties.Cast<QValue>().ToDictionary(qv => qv.Name, qv => new QValueProxy(qv)));
        }
    }
}
