/*
 * Read-only counts of separators, gas dehydrators and oil dehydrators.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface IEquipmentCount
    {
        int OilProcessingSeparators { get; }
        int GasProcessingGasDehydrators { get; }
        int OilProcessingOilDehydrators { get; }
    }
}
