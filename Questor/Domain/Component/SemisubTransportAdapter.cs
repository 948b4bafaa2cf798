/*
 * Adapts a semi-submersible to the substructure transport interface, reading its transport method
 * and distance from the semi-sub's property set each time they are accessed. The preferred method
 * is a wet tow, no cargo barge trip count is given, and the regional distance is a technical
 * database item.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Gives the marine transport calculation a semi-submersible's transport properties; a
    /// semi-sub hull is wet-towed unless another method is chosen.
    /// </summary>
    internal class SemisubTransportAdapter : ISubstructureTransportAdapter
    {
        private readonly QProperties _properties;

        public SemisubTransportAdapter(Semisub semisub)
        {
            _properties = ((IQTechnicalEngine)semisub).Properties;
        }

        /// <summary>
        /// This is fixed for every semi-sub; a chosen method is read separately through
        /// TransportMethodProperty below.
        /// </summary>
        SubstructureTransportMethod ISubstructureTransportAdapter.PreferredTransportMethod => SubstructureTransportMethod.WetTow;
        QValue ISubstructureTransportAdapter.TransportMethodProperty => _properties[Semisub.PropertyName.MarineTransportMethod];
        QValue ISubstructureTransportAdapter.TransportDistanceProperty => _properties[Semisub.PropertyName.MarineTransportDistance];
        int? ISubstructureTransportAdapter.CargoBargeTrips => null;
        DataItem ISubstructureTransportAdapter.RegionalDistance => TechDb.TransportDistanceRegional;
    }
}
