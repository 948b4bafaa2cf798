/*
 * Says whether gas lift needs external flow and at what pressure.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface IComponentGasLift
    {
        bool RequiresExternalFlow { get; }

        double RequiredPressureBara { get; }
    }
}
