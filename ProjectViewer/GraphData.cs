/*
 * Holds named, grouped value series and a list type that finds them by a "Group - Name" display
 * key. GraphData pairs per-point units with nullable values. GraphDataList adds lookup by that key
 * and a check that every name in a saved series set is present.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;

namespace RalnoTo.Questor.ProjectViewer {
    [DebuggerDisplay("{DisplayName}, {DebugValuesString}")]
    public class GraphData {

        public string Name { get; set; }
        public string Group { get; set; }
        public bool IsCurrency { get; set; }
        public string[] Units { get; set; }
        public double?[] Values { get; set; }

        /// <summary>
        /// Example: Group "Costs" and Name "Labour" give "Costs - Labour". GraphDataList and the
        /// tree collection match on this exact string.
        /// </summary>
        public string DisplayName {
            get { return string.Format("{0} - {1}", Group, Name); }
        }

        private string DebugValuesString {
            get {
                string result = "{";
                foreach (var d in Values) {
                    // Used only for the debugger display; values 1 and null give "{1,null,}",
                    // trailing comma included.
                    result += d.HasValue ? d.Value.ToString() : "null";
                    result += ",";
                }

                result += "}";
                return result;
            }
        }
    }

    public class GraphDataList : Collection<GraphData> {
        
        public bool Contains(UserSelectedSeriesSet set)
        {
            // The union removes duplicates, so a name used on both axes is checked once; the first
            // missing name returns false.
            foreach (var name in set.NamesY.Union(new[] { set.NameX })) {
                if (!this.Any(d => d.DisplayName == name)) {
                    return false;
                }
            }

            return true;
        }

        public GraphData this[string displayName] {
            get {
                // Returns null when no item matches, and throws InvalidOperationException if two
                // items share the display name.
                return this.SingleOrDefault(d => d.DisplayName == displayName);
            }
        }

        public void AddRange(IEnumerable<GraphData> dataCollection) {
            foreach (var d in dataCollection) {
                this.Add(d);
            }
        }
    }
}
