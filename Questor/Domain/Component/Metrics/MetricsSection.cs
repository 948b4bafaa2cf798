/*
 * Builds a tree of metrics for a report. A report holds heading name/value pairs, top-level items
 * and top-level sections, and each section holds its own items and nested sections to any depth.
 * Entries are only ever added, and every enumeration returns the list itself, so it shows later
 * additions too.
 */
namespace RalnoTo.Questor.Domain.Component.Metrics
{
    using System.Collections.Generic;

  public class MetricsSection {
    List<MetricsItem> _items = new List<MetricsItem>();
    List<MetricsSection> _sections = new List<MetricsSection>();
    public MetricsSection( string name ) { Name = name; }
    public string Name { get; private set; }
    public void AddMetricsSection(MetricsSection section)
    {
        _sections.Add(section);
    }

    public void AddMetricsItem(MetricsItem item)
    {
        _items.Add(item);
    }
      public IEnumerable<MetricsSection> Sections { get { return _sections; } }
      public IEnumerable<MetricsItem> Items { get { return _items; } }
    }

    public class MetricsHeading
    {
        public MetricsHeading(string name, string value)
        {
            Name = name;
            Value = value;    
        }

        public string Name { get; private set; }
        public string Value { get; private set; }
    }

    public class MetricsReport
    {
        private List<MetricsHeading> _headings = new List<MetricsHeading>();
        private List<MetricsSection> _sections = new List<MetricsSection>();
        private List<MetricsItem> _items = new List<MetricsItem>();

        /// <summary>
        /// Headings keep their insertion order, and two headings with the same name are both kept.
        /// </summary>
        public void AddHeading(string Name, string Value)
        {
            MetricsHeading heading = new MetricsHeading(Name, Value);
            _headings.Add(heading);
        }

        /// <summary>
        /// Returns the section that is already in the report, so the caller fills it in afterwards.
        /// </summary>
        public MetricsSection AddSection(string Name)
        {
            MetricsSection section = new MetricsSection(Name);
            _sections.Add(section);
            return section;
        }

        public void AddMetricItem(string name, string displayName, double value, string units, string description)
        {
            MetricsItem item = new MetricsItem(name, displayName, value, units, description);
            _items.Add(item);
        }

        public IEnumerable<MetricsHeading> Headings { get { return _headings; } }
        public IEnumerable<MetricsSection> Sections { get { return _sections; } }
        public IEnumerable<MetricsItem> Items { get { return _items; } }
  }
}
