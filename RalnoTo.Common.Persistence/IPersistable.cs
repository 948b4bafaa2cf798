/*
 * Marks persisted root types, whose Version maps to a "version" XML attribute.
 */
using RalnoTo.Common.Persistence.Attribute.Xml;

namespace RalnoTo.Common.Persistence {
    public interface IPersistable {
        [XmlAttribute("version")]
        string Version { get; set; }
    }
}
