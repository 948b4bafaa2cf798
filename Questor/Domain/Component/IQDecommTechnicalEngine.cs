/*
 * Calculate plus settable QProperties, like IQTechnicalEngine but without its XmlElement
 * attribute.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    public interface IQDecommTechnicalEngine
    {
        void Calculate();
        QProperties Properties { get; set; }
    }
}
