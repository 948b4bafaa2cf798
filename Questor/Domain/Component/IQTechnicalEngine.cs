/*
 * Calculate plus settable QProperties, whose XmlElement attribute carries the name Values.
 */
using RalnoTo.Common.Persistence.Attribute.Xml;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    public interface IQTechnicalEngine
    {
        void Calculate();
        [XmlElement("Values")]
        QProperties Properties { get; set; }
    }
}
