using RalnoTo.Questor.Core;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Hands a semi-submersible's mooring properties to the mooring calculation; the semi-sub
    /// keeps them under the common floater mooring names, with its water depth, topsides weight
    /// and drilling facilities.
    /// </summary>
    internal class SemisubMooringAdapter : FloaterMooringAdapter
    {
        private readonly QProperties _properties;

        internal SemisubMooringAdapter(Semisub semisub)
            : base(((IQTechnicalEngine)semisub).Properties, MooringCalc.MooringVesselTypes.SemiSub,
                   Semisub.PropertyName.WaterDepth, Semisub.PropertyName.TopsidesWeight)
        {
            _properties = ((IQTechnicalEngine)semisub).Properties;
        }

        public override bool HasDrillingFacilities => _properties[Semisub.PropertyName.DrillingFacilities].ToBoolean();
    }
}
