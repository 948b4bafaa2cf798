/*
 * Exposes a power in MW and a cable length in km, both read-only.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface IComponentPowerCableOffshore
    {
        double Power_MW { get; }
        double CableLength_km { get; }
    }
}
