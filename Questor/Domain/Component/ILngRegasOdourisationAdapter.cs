using RalnoTo.Questor.Core;
using RalnoTo.Questor.Lng;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by LngRegasOnshoreOdourisationAdapter.
    /// </summary>
    public interface ILngRegasOdourisationAdapter : ICompAdapter
    {
        double DesignCapacityLngMbblPerDay { get; }
        double CapacityGasMMscfd { get; }
    }
}
